using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace CWHR.Forms
{
    // Shows a report or document (a PDF path or address) and lets the user save a report the program wrote, and the
    // CSV written beside a query report, to a file of their choice: the temp CWHR folder they live in is emptied at exit.
    public class reportForm : Form
    {
        private ToolStrip toolStrip1;
        private ToolStripButton savePdfButton;
        private ToolStripButton saveCsvButton;
        private WebBrowser reportBrowser;

        private IContainer components = null;

        // The document shown, and the CSV path when the caller passed one.
        private string reportPath;
        private string csvPath;

        public reportForm(string pathOrAddress, string title, string[] extra)
        {
            InitializeComponent();

            reportPath = pathOrAddress;
            csvPath = extra.Length > 0 ? extra[0] : null;

            Text = title;
            savePdfButton.Visible = !pathOrAddress.StartsWith("http");
            saveCsvButton.Visible = csvPath != null;

            reportBrowser.Navigate(pathOrAddress);
        }

        // Dispose (clean up) any resources being used
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.savePdfButton = new System.Windows.Forms.ToolStripButton();
            this.saveCsvButton = new System.Windows.Forms.ToolStripButton();
            this.reportBrowser = new System.Windows.Forms.WebBrowser();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.savePdfButton,
            this.saveCsvButton});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(800, 25);
            this.toolStrip1.TabIndex = 0;
            // 
            // savePdfButton
            // 
            this.savePdfButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.savePdfButton.Name = "savePdfButton";
            this.savePdfButton.Size = new System.Drawing.Size(70, 22);
            this.savePdfButton.Text = "Save PDF...";
            this.savePdfButton.Click += new System.EventHandler(this.savePdfButton_Click);
            // 
            // saveCsvButton
            // 
            this.saveCsvButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.saveCsvButton.Name = "saveCsvButton";
            this.saveCsvButton.Size = new System.Drawing.Size(70, 22);
            this.saveCsvButton.Text = "Save CSV...";
            this.saveCsvButton.Click += new System.EventHandler(this.saveCsvButton_Click);
            // reportBrowser
            // 
            this.reportBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.reportBrowser.Location = new System.Drawing.Point(0, 25);
            this.reportBrowser.Name = "reportBrowser";
            this.reportBrowser.Size = new System.Drawing.Size(800, 575);
            this.reportBrowser.TabIndex = 1;
            // 
            // reportForm
            // 
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.reportBrowser);
            this.Controls.Add(this.toolStrip1);
            this.Name = "reportForm";
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void savePdfButton_Click(object sender, EventArgs e)
        {
            saveCopy(reportPath, "PDF File (*.pdf)|*.pdf");
        }

        private void saveCsvButton_Click(object sender, EventArgs e)
        {
            saveCopy(csvPath, "CSV File (*.csv)|*.csv");
        }

        // Asks for a file name and copies the file there.
        private void saveCopy(string source, string filter)
        {
            using (SaveFileDialog saveDialog = new SaveFileDialog())
            {
                saveDialog.Filter = filter;
                saveDialog.RestoreDirectory = true;
                saveDialog.Title = "Save " + Text;

                if (saveDialog.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        File.Copy(source, saveDialog.FileName, true);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("The file could not be saved: " + ex.Message, "CWHR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }
    }
}
