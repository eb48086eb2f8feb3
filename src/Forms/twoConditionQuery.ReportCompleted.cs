/*
 * Ends a background report run by restoring the form's controls and swapping in a fresh worker,
 * then opens the report form with the saved report and CSV paths if the run succeeded.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using PdfSharp.Pdf.IO;
using PdfSharp.Drawing;

namespace CWHR.Forms
{
    public partial class twoConditionQuery : System.Windows.Forms.Form
    {
        private void bw_WorkerCompleted(object sender, RunWorkerCompletedEventArgs args)
        {
            progressLab.Visible = false;
            enableAllButCancel(true);
            bw.Dispose();
            // The finished worker is disposed, so each later run uses a new instance.
            bw = new BackgroundWorker();
            progressBar1.Value = 0;
            // Worker exceptions arrive here; a failed run opens no report.
            if (args.Error != null)
            {
                MessageBox.Show("Unable to load report.  Check that both the report file and CSV file are not open.", "CWHR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // A cancelled run silently opens nothing.
            if (!args.Cancelled)
            {
                appControl.openForm("reportForm", "multi", new string[] { savePath, "Two Condition Query Report", csvPath });
            }
        }
    }
}
