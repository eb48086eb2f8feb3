/*
 * Opens a resizable window whose browser control fills the client area, then navigates straight to
 * the manual PDF in the Data folder once the layout is built.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace CWHR.Forms
{
    // The program's manual (Data/UserManual.pdf beside the program).
    public class UserMan : Form
    {
        private WebBrowser manualBrowser;

        private IContainer components = null;

        public UserMan()
        {
            InitializeComponent();

            // The path is built from the application's base directory, so it does not depend on
            // the current working directory.
            manualBrowser.Navigate(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "UserManual.pdf"));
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
            this.manualBrowser = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // manualBrowser
            // 
            this.manualBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.manualBrowser.Location = new System.Drawing.Point(0, 0);
            this.manualBrowser.Name = "manualBrowser";
            this.manualBrowser.Size = new System.Drawing.Size(800, 600);
            this.manualBrowser.TabIndex = 0;
            // 
            // UserMan
            // 
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.manualBrowser);
            this.Name = "UserMan";
            this.Text = "User's Manual";
            this.ResumeLayout(false);
        }
    }
}
