/*
 * Shows the citation in a read-only multi-line text box, with the version taken from
 * strings.version in the constructor. An OK button closes the dialog and also serves as the accept
 * button.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace CWHR.Forms
{
    // The citation of the system, with the bodies that the report headers name.
    public class citation : Form
    {
        private TextBox citationText;
        private Button okButton;

        private IContainer components = null;

        public citation()
        {
            InitializeComponent();

            // Environment.NewLine supplies the line break, because a multi-line TextBox does not
            // break on a bare \n.
            citationText.Text = "California Wildlife Habitat Relationships System, Version " + strings.version + "." + Environment.NewLine +
                "Supported by the Lakeside Joint Ecology Panel and maintained by the Northwind State Resources Agency.";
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
            this.citationText = new System.Windows.Forms.TextBox();
            this.okButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // citationText
            // 
            this.citationText.Location = new System.Drawing.Point(12, 12);
            this.citationText.Multiline = true;
            this.citationText.Name = "citationText";
            this.citationText.ReadOnly = true;
            this.citationText.Size = new System.Drawing.Size(400, 80);
            this.citationText.TabIndex = 0;
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(337, 102);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 1;
            this.okButton.Text = "OK";
            // 
            // citation
            // 
            this.AcceptButton = this.okButton;
            this.ClientSize = new System.Drawing.Size(424, 137);
            this.Controls.Add(this.citationText);
            this.Controls.Add(this.okButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "citation";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Citation";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
