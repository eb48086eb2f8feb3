using System;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace CWHR.Forms
{
    // Shows a report or document (a PDF path or address) and lets the user save it, and the CSV written beside a
    // query report, to a file of their choice: the temp CWHR folder they live in is emptied at exit.
    public class reportForm : Form
    {
        private MenuStrip menuStrip1;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem savePdfToolStripMenuItem;
        private ToolStripMenuItem saveCsvToolStripMenuItem;
        private WebBrowser reportBrowser;

        private IContainer components = null;

        // The document shown, and the CSV path when the caller passed one.
        public string reportPath;
        public string csvPath;

        public reportForm(string pathOrAddress, string title, string[] extra)
        {
            InitializeComponent();

            reportPath = pathOrAddress;
            csvPath = extra.Length > 0 ? extra[0] : null;

            Text = title;
            saveCsvToolStripMenuItem.Visible = csvPath != null;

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
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.savePdfToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveCsvToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reportBrowser = new System.Windows.Forms.WebBrowser();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(800, 24);
            this.menuStrip1.TabIndex = 0;
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.savePdfToolStripMenuItem,
            this.saveCsvToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(57, 20);
            this.fileToolStripMenuItem.Text = "Report";
            // 
            // savePdfToolStripMenuItem
            // 
            this.savePdfToolStripMenuItem.Name = "savePdfToolStripMenuItem";
            this.savePdfToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.savePdfToolStripMenuItem.Text = "Save PDF...";
            this.savePdfToolStripMenuItem.Click += new System.EventHandler(this.savePdfToolStripMenuItem_Click);
            // 
            // saveCsvToolStripMenuItem
            // 
            this.saveCsvToolStripMenuItem.Name = "saveCsvToolStripMenuItem";
            this.saveCsvToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.saveCsvToolStripMenuItem.Text = "Save CSV...";
            this.saveCsvToolStripMenuItem.Click += new System.EventHandler(this.saveCsvToolStripMenuItem_Click);
            // 
            // reportBrowser
            // 
            this.reportBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.reportBrowser.Location = new System.Drawing.Point(0, 24);
            this.reportBrowser.Name = "reportBrowser";
            this.reportBrowser.Size = new System.Drawing.Size(800, 576);
            this.reportBrowser.TabIndex = 1;
            // 
            // reportForm
            // 
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.reportBrowser);
            this.Controls.Add(this.menuStrip1);
            this.Name = "reportForm";
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void savePdfToolStripMenuItem_Click(object sender, EventArgs e)
        {
            saveCopy(reportPath, "PDF File (*.pdf)|*.pdf");
        }

        private void saveCsvToolStripMenuItem_Click(object sender, EventArgs e)
        {
            saveCopy(csvPath, "CSV File (*.csv)|*.csv");
        }

        // Asks for a file name and copies the file there; a document from the server is downloaded.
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
                        if (source.StartsWith("http"))
                        {
                            using (WebClient client = new WebClient())
                            {
                                client.DownloadFile(source, saveDialog.FileName);
                            }
                        }
                        else
                        {
                            File.Copy(source, saveDialog.FileName, true);
                        }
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
