/*
 * Runs when the report worker finishes: it restores the form's controls, swaps in a new worker,
 * warns on failure and otherwise opens the generated report unless the run was cancelled.
 */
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
        void finished(object o, RunWorkerCompletedEventArgs args)
        {
            progressLab.Visible = false;
            enableAllButCancel(true);
            // The finished worker is disposed and replaced so the next report starts on a fresh
            // BackgroundWorker.
            bw.Dispose();
            bw = new BackgroundWorker();

            progressBar1.Value = 0;
            // Worker exceptions arrive here rather than in generateReport's catch, which
            // covers only setup on the UI thread.
            if(args.Error != null) {
                MessageBox.Show("Unable to load report.  Check that both the report file and CSV file are not open.", "CWHR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (!args.Cancelled){
                // Passes the saved report path, title and CSV path to the report form.
                appControl.openForm("reportForm", "multi", new string[] { savePath, "Single Condition Query Report", csvPath });
            }
        }
    }
}
