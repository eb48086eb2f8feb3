using System.ComponentModel;
using System.Windows.Forms;

namespace CWHR.Forms
{
    partial class specLifeHistory
    {
        sqlControl query = new sqlControl();

        private IContainer components = null;

        private Label divider1;
        private Label TNCID;
        private Label CWHRID;
        private Label SCINAME;
        private Label CNAME;
        private Label lbl_TNC;
        private Label lbl_CWHR;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private Panel panel1;
        private WebBrowser lifeHistoryBrowser;
        private TabPage tabPage2;
        private Panel panel2;
        private WebBrowser rangeMapBrowser;

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.divider1 = new System.Windows.Forms.Label();
        this.TNCID = new System.Windows.Forms.Label();
        this.CWHRID = new System.Windows.Forms.Label();
        this.SCINAME = new System.Windows.Forms.Label();
        this.CNAME = new System.Windows.Forms.Label();
        this.lbl_TNC = new System.Windows.Forms.Label();
        this.lbl_CWHR = new System.Windows.Forms.Label();
        this.tabControl1 = new System.Windows.Forms.TabControl();
        this.tabPage1 = new System.Windows.Forms.TabPage();
        this.tabPage2 = new System.Windows.Forms.TabPage();
        this.panel1 = new System.Windows.Forms.Panel();
        this.lifeHistoryBrowser = new System.Windows.Forms.WebBrowser();
        this.panel2 = new System.Windows.Forms.Panel();
        this.rangeMapBrowser = new System.Windows.Forms.WebBrowser();
        this.tabControl1.SuspendLayout();
        this.tabPage1.SuspendLayout();
        this.tabPage2.SuspendLayout();
        this.panel1.SuspendLayout();
        this.panel2.SuspendLayout();
        this.SuspendLayout();
        // 
        // divider1
        // 
        this.divider1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
					| System.Windows.Forms.AnchorStyles.Right)));
        this.divider1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
        this.divider1.Location = new System.Drawing.Point(9, 49);
        this.divider1.Name = "divider1";
        this.divider1.Size = new System.Drawing.Size(775, 2);
        this.divider1.TabIndex = 23;
        // 
        // TNCID
        // 
        this.TNCID.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.TNCID.AutoSize = true;
        this.TNCID.Location = new System.Drawing.Point(702, 31);
        this.TNCID.Name = "TNCID";
        this.TNCID.Size = new System.Drawing.Size(76, 13);
        this.TNCID.TabIndex = 22;
        this.TNCID.Text = "TNCID123456";
        // 
        // CWHRID
        // 
        this.CWHRID.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.CWHRID.AutoSize = true;
        this.CWHRID.Location = new System.Drawing.Point(702, 17);
        this.CWHRID.Name = "CWHRID";
        this.CWHRID.Size = new System.Drawing.Size(52, 13);
        this.CWHRID.TabIndex = 21;
        this.CWHRID.Text = "CWHRID";
        // 
        // SCINAME
        // 
        this.SCINAME.AutoSize = true;
        this.SCINAME.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))));
        this.SCINAME.Location = new System.Drawing.Point(11, 29);
        this.SCINAME.Name = "SCINAME";
        this.SCINAME.Size = new System.Drawing.Size(104, 15);
        this.SCINAME.TabIndex = 20;
        this.SCINAME.Text = "ScientificName";
        // 
        // CNAME
        // 
        this.CNAME.AutoSize = true;
        this.CNAME.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
        this.CNAME.Location = new System.Drawing.Point(10, 9);
        this.CNAME.Name = "CNAME";
        this.CNAME.Size = new System.Drawing.Size(127, 20);
        this.CNAME.TabIndex = 19;
        this.CNAME.Text = "COMMONNAME";
        // 
        // lbl_TNC
        // 
        this.lbl_TNC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.lbl_TNC.AutoSize = true;
        this.lbl_TNC.ForeColor = System.Drawing.Color.Maroon;
        this.lbl_TNC.Location = new System.Drawing.Point(634, 32);
        this.lbl_TNC.Name = "lbl_TNC";
        this.lbl_TNC.Size = new System.Drawing.Size(62, 13);
        this.lbl_TNC.TabIndex = 18;
        this.lbl_TNC.Text = "CNDDB ID:";
        // 
        // lbl_CWHR
        // 
        this.lbl_CWHR.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.lbl_CWHR.AutoSize = true;
        this.lbl_CWHR.ForeColor = System.Drawing.Color.Maroon;
        this.lbl_CWHR.Location = new System.Drawing.Point(598, 17);
        this.lbl_CWHR.Name = "lbl_CWHR";
        this.lbl_CWHR.Size = new System.Drawing.Size(98, 13);
        this.lbl_CWHR.TabIndex = 17;
        this.lbl_CWHR.Text = "CWHR ID Number:";
        // 
        // tabControl1
        // 
        this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
					| System.Windows.Forms.AnchorStyles.Left) 
					| System.Windows.Forms.AnchorStyles.Right)));
        this.tabControl1.Controls.Add(this.tabPage1);
        this.tabControl1.Controls.Add(this.tabPage2);
        this.tabControl1.Location = new System.Drawing.Point(9, 54);
        this.tabControl1.Name = "tabControl1";
        this.tabControl1.SelectedIndex = 0;
        this.tabControl1.Size = new System.Drawing.Size(775, 502);
        this.tabControl1.TabIndex = 24;
        // 
        // tabPage1
        // 
        this.tabPage1.Controls.Add(this.panel1);
        this.tabPage1.Location = new System.Drawing.Point(4, 22);
        this.tabPage1.Name = "tabPage1";
        this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
        this.tabPage1.Size = new System.Drawing.Size(767, 476);
        this.tabPage1.TabIndex = 0;
        this.tabPage1.Text = "Life History";
        this.tabPage1.UseVisualStyleBackColor = true;
        // 
        // tabPage2
        // 
        this.tabPage2.Controls.Add(this.panel2);
        this.tabPage2.Location = new System.Drawing.Point(4, 22);
        this.tabPage2.Name = "tabPage2";
        this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
        this.tabPage2.Size = new System.Drawing.Size(767, 476);
        this.tabPage2.TabIndex = 1;
        this.tabPage2.Text = "Range Map";
        this.tabPage2.UseVisualStyleBackColor = true;
        // 
        // panel1
        // 
        this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
        this.panel1.Controls.Add(this.lifeHistoryBrowser);
        this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.panel1.Location = new System.Drawing.Point(3, 3);
        this.panel1.Name = "panel1";
        this.panel1.Size = new System.Drawing.Size(761, 470);
        this.panel1.TabIndex = 0;
        // 
        // lifeHistoryBrowser
        // 
        this.lifeHistoryBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
        this.lifeHistoryBrowser.Location = new System.Drawing.Point(0, 0);
        this.lifeHistoryBrowser.MinimumSize = new System.Drawing.Size(20, 20);
        this.lifeHistoryBrowser.Name = "lifeHistoryBrowser";
        this.lifeHistoryBrowser.Size = new System.Drawing.Size(757, 466);
        this.lifeHistoryBrowser.TabIndex = 0;
        // 
        // panel2
        // 
        this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
        this.panel2.Controls.Add(this.rangeMapBrowser);
        this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
        this.panel2.Location = new System.Drawing.Point(3, 3);
        this.panel2.Name = "panel2";
        this.panel2.Size = new System.Drawing.Size(761, 470);
        this.panel2.TabIndex = 0;
        // 
        // rangeMapBrowser
        // 
        this.rangeMapBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
        this.rangeMapBrowser.Location = new System.Drawing.Point(0, 0);
        this.rangeMapBrowser.MinimumSize = new System.Drawing.Size(20, 20);
        this.rangeMapBrowser.Name = "rangeMapBrowser";
        this.rangeMapBrowser.Size = new System.Drawing.Size(757, 466);
        this.rangeMapBrowser.TabIndex = 0;
        // 
        // specLifeHistory
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(790, 568);
        this.Controls.Add(this.tabControl1);
        this.Controls.Add(this.divider1);
        this.Controls.Add(this.TNCID);
        this.Controls.Add(this.CWHRID);
        this.Controls.Add(this.SCINAME);
        this.Controls.Add(this.CNAME);
        this.Controls.Add(this.lbl_TNC);
        this.Controls.Add(this.lbl_CWHR);
        this.MinimumSize = new System.Drawing.Size(806, 606);
        this.Name = "specLifeHistory";
        this.ShowIcon = false;
        this.Text = "Life History and Range Map";
        this.tabControl1.ResumeLayout(false);
        this.tabPage1.ResumeLayout(false);
        this.tabPage2.ResumeLayout(false);
        this.panel1.ResumeLayout(false);
        this.panel2.ResumeLayout(false);
        this.ResumeLayout(false);
        this.PerformLayout();

    }
    #endregion
    }
}
