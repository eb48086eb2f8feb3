namespace CWHR {
    partial class parentMain {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(parentMain));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.speciesInfoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.singleConditionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.twoConditionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.elementInfoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.habitatInfoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bioViewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.configureHabitatDataFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createEditHabitatDataFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.windowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.UsrManToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.citationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutCWHRToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tooltipParent = new System.Windows.Forms.ToolStripStatusLabel();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.speciesInfoToolStripMenuItem,
            this.singleConditionToolStripMenuItem,
            this.twoConditionToolStripMenuItem,
            this.elementInfoToolStripMenuItem,
            this.habitatInfoToolStripMenuItem,
            this.bioViewToolStripMenuItem,
            this.windowToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(996, 24);
            this.menuStrip1.TabIndex = 1;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(92, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // speciesInfoToolStripMenuItem
            // 
            this.speciesInfoToolStripMenuItem.Name = "speciesInfoToolStripMenuItem";
            this.speciesInfoToolStripMenuItem.Size = new System.Drawing.Size(82, 20);
            this.speciesInfoToolStripMenuItem.Text = "Species Info";
            this.speciesInfoToolStripMenuItem.Click += new System.EventHandler(this.speciesInfoToolStripMenuItem_Click);
            this.speciesInfoToolStripMenuItem.MouseEnter += new System.EventHandler(this.speciesInfoToolStripMenuItem_MouseEnter);
            this.speciesInfoToolStripMenuItem.MouseLeave += new System.EventHandler(this.speciesInfoToolStripMenuItem_MouseLeave);
            // 
            // singleConditionToolStripMenuItem
            // 
            this.singleConditionToolStripMenuItem.Name = "singleConditionToolStripMenuItem";
            this.singleConditionToolStripMenuItem.Size = new System.Drawing.Size(107, 20);
            this.singleConditionToolStripMenuItem.Text = "Single Condition";
            this.singleConditionToolStripMenuItem.Click += new System.EventHandler(this.singleConditionToolStripMenuItem_Click);
            this.singleConditionToolStripMenuItem.MouseEnter += new System.EventHandler(this.singleConditionToolStripMenuItem_MouseEnter);
            this.singleConditionToolStripMenuItem.MouseLeave += new System.EventHandler(this.singleConditionToolStripMenuItem_MouseLeave);
            // 
            // twoConditionToolStripMenuItem
            // 
            this.twoConditionToolStripMenuItem.Name = "twoConditionToolStripMenuItem";
            this.twoConditionToolStripMenuItem.Size = new System.Drawing.Size(98, 20);
            this.twoConditionToolStripMenuItem.Text = "Two Condition";
            this.twoConditionToolStripMenuItem.Click += new System.EventHandler(this.twoConditionToolStripMenuItem_Click);
            this.twoConditionToolStripMenuItem.MouseEnter += new System.EventHandler(this.twoConditionToolStripMenuItem_MouseEnter);
            this.twoConditionToolStripMenuItem.MouseLeave += new System.EventHandler(this.twoConditionToolStripMenuItem_MouseLeave);
            // 
            // elementInfoToolStripMenuItem
            // 
            this.elementInfoToolStripMenuItem.Name = "elementInfoToolStripMenuItem";
            this.elementInfoToolStripMenuItem.Size = new System.Drawing.Size(86, 20);
            this.elementInfoToolStripMenuItem.Text = "Element Info";
            this.elementInfoToolStripMenuItem.Click += new System.EventHandler(this.elementInfoToolStripMenuItem_Click);
            this.elementInfoToolStripMenuItem.MouseEnter += new System.EventHandler(this.elementInfoToolStripMenuItem_MouseEnter);
            this.elementInfoToolStripMenuItem.MouseLeave += new System.EventHandler(this.elementInfoToolStripMenuItem_MouseLeave);
            // 
            // habitatInfoToolStripMenuItem
            // 
            this.habitatInfoToolStripMenuItem.Name = "habitatInfoToolStripMenuItem";
            this.habitatInfoToolStripMenuItem.Size = new System.Drawing.Size(82, 20);
            this.habitatInfoToolStripMenuItem.Text = "Habitat Info";
            this.habitatInfoToolStripMenuItem.Click += new System.EventHandler(this.habitatInfoToolStripMenuItem_Click);
            this.habitatInfoToolStripMenuItem.MouseEnter += new System.EventHandler(this.habitatInfoToolStripMenuItem_MouseEnter);
            this.habitatInfoToolStripMenuItem.MouseLeave += new System.EventHandler(this.habitatInfoToolStripMenuItem_MouseLeave);
            // 
            // bioViewToolStripMenuItem
            // 
            this.bioViewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.configureHabitatDataFileToolStripMenuItem,
            this.createEditHabitatDataFileToolStripMenuItem});
            this.bioViewToolStripMenuItem.Name = "bioViewToolStripMenuItem";
            this.bioViewToolStripMenuItem.Size = new System.Drawing.Size(61, 20);
            this.bioViewToolStripMenuItem.Text = "BioView";
            this.bioViewToolStripMenuItem.MouseEnter += new System.EventHandler(this.bioViewToolStripMenuItem_MouseEnter);
            this.bioViewToolStripMenuItem.MouseLeave += new System.EventHandler(this.bioViewToolStripMenuItem_MouseLeave);
            // 
            // configureHabitatDataFileToolStripMenuItem
            // 
            this.configureHabitatDataFileToolStripMenuItem.Name = "configureHabitatDataFileToolStripMenuItem";
            this.configureHabitatDataFileToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
            this.configureHabitatDataFileToolStripMenuItem.Text = "Run BioView";
            this.configureHabitatDataFileToolStripMenuItem.Click += new System.EventHandler(this.configureHabitatDataFileToolStripMenuItem_Click);
            // 
            // createEditHabitatDataFileToolStripMenuItem
            // 
            this.createEditHabitatDataFileToolStripMenuItem.Name = "createEditHabitatDataFileToolStripMenuItem";
            this.createEditHabitatDataFileToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
            this.createEditHabitatDataFileToolStripMenuItem.Text = "Create/Edit Habitat Data File";
            this.createEditHabitatDataFileToolStripMenuItem.Click += new System.EventHandler(this.createEditHabitatDataFileToolStripMenuItem_Click);
            // 
            // windowToolStripMenuItem
            // 
            this.windowToolStripMenuItem.Name = "windowToolStripMenuItem";
            this.windowToolStripMenuItem.Size = new System.Drawing.Size(63, 20);
            this.windowToolStripMenuItem.Text = "Window";
            this.windowToolStripMenuItem.MouseEnter += new System.EventHandler(this.windowToolStripMenuItem_MouseEnter);
            this.windowToolStripMenuItem.MouseLeave += new System.EventHandler(this.windowToolStripMenuItem_MouseLeave);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.UsrManToolStripMenuItem,
            this.citationToolStripMenuItem,
            this.aboutCWHRToolStripMenuItem}
            );
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "Help";
            this.helpToolStripMenuItem.MouseEnter += new System.EventHandler(this.helpToolStripMenuItem_MouseEnter);
            this.helpToolStripMenuItem.MouseLeave += new System.EventHandler(this.helpToolStripMenuItem_MouseLeave);
            // 
            // UsrManToolStripMenuItem
            // 
            this.UsrManToolStripMenuItem.Name = "UsrManToolStripMenuItem";
            this.UsrManToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.UsrManToolStripMenuItem.Text = "User's Manual";
            this.UsrManToolStripMenuItem.Click += new System.EventHandler(this.UserManToolStripMenuItem_Click);
            // 
            // citationToolStripMenuItem
            // 
            this.citationToolStripMenuItem.Name = "citationToolStripMenuItem";
            this.citationToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.citationToolStripMenuItem.Text = "Citation";
            this.citationToolStripMenuItem.Click += new System.EventHandler(this.citationToolStripMenuItem_Click);
            // 
            // aboutCWHRToolStripMenuItem
            // 
            this.aboutCWHRToolStripMenuItem.Name = "aboutCWHRToolStripMenuItem";
            this.aboutCWHRToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.aboutCWHRToolStripMenuItem.Text = "About CWHR";
            this.aboutCWHRToolStripMenuItem.Click += new System.EventHandler(this.aboutCWHRToolStripMenuItem_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tooltipParent});
            this.statusStrip1.Location = new System.Drawing.Point(0, 658);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(996, 22);
            this.statusStrip1.TabIndex = 3;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // tooltipParent
            // 
            this.tooltipParent.Name = "tooltipParent";
            this.tooltipParent.Size = new System.Drawing.Size(45, 17);
            this.tooltipParent.Text = "Tooltip";
            // 
            // parentMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(996, 680);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip1;
            this.MinimumSize = new System.Drawing.Size(400, 400);
            this.Name = "parentMain";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem speciesInfoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem singleConditionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem elementInfoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem habitatInfoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem bioViewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem windowToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem configureHabitatDataFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem createEditHabitatDataFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem UsrManToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem citationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutCWHRToolStripMenuItem;
        private System.Windows.Forms.StatusStrip statusStrip1;
        public System.Windows.Forms.ToolStripStatusLabel tooltipParent;
        private System.Windows.Forms.ToolStripMenuItem twoConditionToolStripMenuItem;

    }
}
