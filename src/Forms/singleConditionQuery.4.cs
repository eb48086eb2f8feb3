using System;
using System.ComponentModel;
using System.Windows.Forms;
using PdfSharp.Drawing;
using PdfSharp.Drawing.Layout;
using PdfSharp.Pdf;

namespace CWHR.Forms
{
    public partial class singleConditionQuery : Form
    {
        void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            string queryResults = query();
        }        
        void finished(object o, RunWorkerCompletedEventArgs args)
        {
            progressLab.Visible = false;
            enableAllButCancel(true);
            bw.Dispose();
            // A fresh worker replaces the disposed one, so the next query must attach its DoWork,
            // progress and completion handlers again.
            bw = new BackgroundWorker();

            progressBar1.Value = 0;
            // The report viewer opens only on completion without cancellation, and it gets the PDF
            // save path and the CSV path.
            if (!args.Cancelled){
                appControl.openForm("reportForm", "multi", new string[] { savePath, "Single Condition Query Report", csvPath });
            }
        }
    }
}
