namespace CWHR.Forms {
    partial class specLocationInfo {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.divider1 = new System.Windows.Forms.Label();
            this.TNCID = new System.Windows.Forms.Label();
            this.CWHRID = new System.Windows.Forms.Label();
            this.SCINAME = new System.Windows.Forms.Label();
            this.CNAME = new System.Windows.Forms.Label();
            this.lbl_TNC = new System.Windows.Forms.Label();
            this.lbl_CWHR = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.r_forests = new System.Windows.Forms.RadioButton();
            this.r_hydrologic = new System.Windows.Forms.RadioButton();
            this.r_ecoregions = new System.Windows.Forms.RadioButton();
            this.r_counties = new System.Windows.Forms.RadioButton();
            this.listView1 = new CWHR.customControls.MyListView();
            this.locCol = new System.Windows.Forms.ColumnHeader();
            this.seasCol = new System.Windows.Forms.ColumnHeader();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // divider1
            // 
            this.divider1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.divider1.Location = new System.Drawing.Point(11, 51);
            this.divider1.Name = "divider1";
            this.divider1.Size = new System.Drawing.Size(560, 2);
            this.divider1.TabIndex = 23;
            // 
            // TNCID
            // 
            this.TNCID.AutoSize = true;
            this.TNCID.Location = new System.Drawing.Point(495, 33);
            this.TNCID.Name = "TNCID";
            this.TNCID.Size = new System.Drawing.Size(76, 13);
            this.TNCID.TabIndex = 22;
            this.TNCID.Text = "TNCID123456";
            // 
            // CWHRID
            // 
            this.CWHRID.AutoSize = true;
            this.CWHRID.Location = new System.Drawing.Point(495, 19);
            this.CWHRID.Name = "CWHRID";
            this.CWHRID.Size = new System.Drawing.Size(52, 13);
            this.CWHRID.TabIndex = 21;
            this.CWHRID.Text = "CWHRID";
            // 
            // SCINAME
            // 
            this.SCINAME.AutoSize = true;
            this.SCINAME.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SCINAME.Location = new System.Drawing.Point(13, 31);
            this.SCINAME.Name = "SCINAME";
            this.SCINAME.Size = new System.Drawing.Size(104, 15);
            this.SCINAME.TabIndex = 20;
            this.SCINAME.Text = "ScientificName";
            // 
            // CNAME
            // 
            this.CNAME.AutoSize = true;
            this.CNAME.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.CNAME.Location = new System.Drawing.Point(12, 11);
            this.CNAME.Name = "CNAME";
            this.CNAME.Size = new System.Drawing.Size(127, 20);
            this.CNAME.TabIndex = 19;
            this.CNAME.Text = "COMMONNAME";
            // 
            // lbl_TNC
            // 
            this.lbl_TNC.AutoSize = true;
            this.lbl_TNC.ForeColor = System.Drawing.Color.Maroon;
            this.lbl_TNC.Location = new System.Drawing.Point(427, 33);
            this.lbl_TNC.Name = "lbl_TNC";
            this.lbl_TNC.Size = new System.Drawing.Size(62, 13);
            this.lbl_TNC.TabIndex = 18;
            this.lbl_TNC.Text = "CNDDB ID:";
            // 
            // lbl_CWHR
            // 
            this.lbl_CWHR.AutoSize = true;
            this.lbl_CWHR.ForeColor = System.Drawing.Color.Maroon;
            this.lbl_CWHR.Location = new System.Drawing.Point(391, 19);
            this.lbl_CWHR.Name = "lbl_CWHR";
            this.lbl_CWHR.Size = new System.Drawing.Size(98, 13);
            this.lbl_CWHR.TabIndex = 17;
            this.lbl_CWHR.Text = "CWHR ID Number:";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.r_forests);
            this.groupBox1.Controls.Add(this.r_hydrologic);
            this.groupBox1.Controls.Add(this.r_ecoregions);
            this.groupBox1.Controls.Add(this.r_counties);
            this.groupBox1.ForeColor = System.Drawing.Color.Maroon;
            this.groupBox1.Location = new System.Drawing.Point(12, 56);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(221, 190);
            this.groupBox1.TabIndex = 24;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Location Options";
            // 
            // r_forests
            // 
            this.r_forests.AutoSize = true;
            this.r_forests.ForeColor = System.Drawing.SystemColors.ControlText;
            this.r_forests.Location = new System.Drawing.Point(12, 151);
            this.r_forests.Name = "r_forests";
            this.r_forests.Size = new System.Drawing.Size(132, 17);
            this.r_forests.TabIndex = 3;
            this.r_forests.Tag = "NATIONAL FOREST";
            this.r_forests.Text = "USFS National Forests";
            this.r_forests.UseVisualStyleBackColor = true;
            this.r_forests.CheckedChanged += new System.EventHandler(this.r_forests_CheckedChanged);
            // 
            // r_hydrologic
            // 
            this.r_hydrologic.AutoSize = true;
            this.r_hydrologic.ForeColor = System.Drawing.SystemColors.ControlText;
            this.r_hydrologic.Location = new System.Drawing.Point(12, 112);
            this.r_hydrologic.Name = "r_hydrologic";
            this.r_hydrologic.Size = new System.Drawing.Size(167, 17);
            this.r_hydrologic.TabIndex = 2;
            this.r_hydrologic.Tag = "HYDROLOGIC REGION";
            this.r_hydrologic.Text = "Cal Water Hydrologic Regions";
            this.r_hydrologic.UseVisualStyleBackColor = true;
            this.r_hydrologic.CheckedChanged += new System.EventHandler(this.r_hydrologic_CheckedChanged);
            // 
            // r_ecoregions
            // 
            this.r_ecoregions.AutoSize = true;
            this.r_ecoregions.ForeColor = System.Drawing.SystemColors.ControlText;
            this.r_ecoregions.Location = new System.Drawing.Point(12, 73);
            this.r_ecoregions.Name = "r_ecoregions";
            this.r_ecoregions.Size = new System.Drawing.Size(204, 17);
            this.r_ecoregions.TabIndex = 1;
            this.r_ecoregions.Tag = "USDA ECOREGION";
            this.r_ecoregions.Text = "USDA Ecoregions (CIWTG Endorsed)";
            this.r_ecoregions.UseVisualStyleBackColor = true;
            this.r_ecoregions.CheckedChanged += new System.EventHandler(this.r_ecoregions_CheckedChanged);
            // 
            // r_counties
            // 
            this.r_counties.AutoSize = true;
            this.r_counties.Checked = true;
            this.r_counties.ForeColor = System.Drawing.SystemColors.ControlText;
            this.r_counties.Location = new System.Drawing.Point(12, 34);
            this.r_counties.Name = "r_counties";
            this.r_counties.Size = new System.Drawing.Size(66, 17);
            this.r_counties.TabIndex = 0;
            this.r_counties.TabStop = true;
            this.r_counties.Tag = "COUNTY";
            this.r_counties.Text = "Counties";
            this.r_counties.UseVisualStyleBackColor = true;
            this.r_counties.CheckedChanged += new System.EventHandler(this.r_counties_CheckedChanged);
            // 
            // listView1
            // 
            this.listView1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.locCol,
            this.seasCol});
            this.listView1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.listView1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listView1.FullRowSelect = true;
            this.listView1.Location = new System.Drawing.Point(239, 63);
            this.listView1.MultiSelect = false;
            this.listView1.Name = "listView1";
            this.listView1.ShowItemToolTips = true;
            this.listView1.Size = new System.Drawing.Size(315, 183);
            this.listView1.TabIndex = 0;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listView1_ColumnClick);
            this.listView1.ColumnWidthChanging += new System.Windows.Forms.ColumnWidthChangingEventHandler(this.listView1_ColumnWidthChanging);
            this.listView1.DoubleClick += new System.EventHandler(this.listView1_DoubleClick);
            // 
            // locCol
            // 
            this.locCol.Text = "Location";
            this.locCol.Width = 243;
            // 
            // seasCol
            // 
            this.seasCol.Text = "Season";
            this.seasCol.Width = 70;
            // 
            // specLocationInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(582, 257);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.divider1);
            this.Controls.Add(this.TNCID);
            this.Controls.Add(this.CWHRID);
            this.Controls.Add(this.SCINAME);
            this.Controls.Add(this.CNAME);
            this.Controls.Add(this.lbl_TNC);
            this.Controls.Add(this.lbl_CWHR);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "specLocationInfo";
            this.ShowIcon = false;
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label divider1;
        private System.Windows.Forms.Label TNCID;
        private System.Windows.Forms.Label CWHRID;
        private System.Windows.Forms.Label SCINAME;
        private System.Windows.Forms.Label CNAME;
        private System.Windows.Forms.Label lbl_TNC;
        private System.Windows.Forms.Label lbl_CWHR;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton r_forests;
        private System.Windows.Forms.RadioButton r_hydrologic;
        private System.Windows.Forms.RadioButton r_ecoregions;
        private System.Windows.Forms.RadioButton r_counties;
        private customControls.MyListView listView1;
        private System.Windows.Forms.ColumnHeader locCol;
        private System.Windows.Forms.ColumnHeader seasCol;
    }
}
