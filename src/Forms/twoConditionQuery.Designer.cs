namespace CWHR.Forms
{
    partial class twoConditionQuery
    {
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            this.components = new System.ComponentModel.Container();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.queryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveQueryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadQueryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.twoQueryTabControl = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.label1 = new System.Windows.Forms.Label();
            this.locConditionBox = new System.Windows.Forms.ComboBox();
            this.locationOptBox = new System.Windows.Forms.GroupBox();
            this.loc_counties = new System.Windows.Forms.RadioButton();
            this.loc_ecoregions = new System.Windows.Forms.RadioButton();
            this.loc_hydroregions = new System.Windows.Forms.RadioButton();
            this.loc_forrests = new System.Windows.Forms.RadioButton();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.linkLabel2 = new System.Windows.Forms.LinkLabel();
            this.linkLabel3 = new System.Windows.Forms.LinkLabel();
            this.linkLabel4 = new System.Windows.Forms.LinkLabel();
            this.loc_availableList = new System.Windows.Forms.ListBox();
            this.loc_addButton = new System.Windows.Forms.Button();
            this.loc_addAllButton = new System.Windows.Forms.Button();
            this.loc_removeButton = new System.Windows.Forms.Button();
            this.loc_removeAllButton = new System.Windows.Forms.Button();
            this.loc_selectedList_C1 = new System.Windows.Forms.ListBox();
            this.loc_selectedList_C2 = new System.Windows.Forms.ListBox();
            this.button7 = new System.Windows.Forms.Button();
            this.button13 = new System.Windows.Forms.Button();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.label2 = new System.Windows.Forms.Label();
            this.habConditionBox = new System.Windows.Forms.ComboBox();
            this.habTreeViewC1 = new System.Windows.Forms.TreeView();
            this.habTreeViewC2 = new System.Windows.Forms.TreeView();
            this.habSuitBoxC1 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.reproBoxC1 = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.coverBoxC1 = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.feedingBoxC1 = new System.Windows.Forms.ComboBox();
            this.habSuitBoxC2 = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.reproBoxC2 = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.coverBoxC2 = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.feedingBoxC2 = new System.Windows.Forms.ComboBox();
            this.toggleStages = new System.Windows.Forms.CheckBox();
            this.button6 = new System.Windows.Forms.Button();
            this.button15 = new System.Windows.Forms.Button();
            this.button16 = new System.Windows.Forms.Button();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.label21 = new System.Windows.Forms.Label();
            this.habStageConditionBox = new System.Windows.Forms.ComboBox();
            this.habitatsBoxC1 = new System.Windows.Forms.ListBox();
            this.habitatsBoxC2 = new System.Windows.Forms.ListBox();
            this.habStageBoxC1 = new System.Windows.Forms.TreeView();
            this.habStageBoxC2 = new System.Windows.Forms.TreeView();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.button8 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.label3 = new System.Windows.Forms.Label();
            this.elemConditionBox = new System.Windows.Forms.ComboBox();
            this.elemTreeViewC1 = new System.Windows.Forms.TreeView();
            this.elemTreeViewC2 = new System.Windows.Forms.TreeView();
            this.elemExludeThreshBoxC1 = new System.Windows.Forms.GroupBox();
            this.label10 = new System.Windows.Forms.Label();
            this.elmReproBoxC1 = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.elmCovBoxC1 = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.elmFeedBoxC1 = new System.Windows.Forms.ComboBox();
            this.elemExludeThreshBoxC2 = new System.Windows.Forms.GroupBox();
            this.label16 = new System.Windows.Forms.Label();
            this.elmReproBoxC2 = new System.Windows.Forms.ComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.elmCovBoxC2 = new System.Windows.Forms.ComboBox();
            this.label18 = new System.Windows.Forms.Label();
            this.elmFeedBoxC2 = new System.Windows.Forms.ComboBox();
            this.button9 = new System.Windows.Forms.Button();
            this.button14 = new System.Windows.Forms.Button();
            this.button17 = new System.Windows.Forms.Button();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.label12 = new System.Windows.Forms.Label();
            this.specConditionBox = new System.Windows.Forms.ComboBox();
            this.spec_taxonomic = new System.Windows.Forms.RadioButton();
            this.spec_alphabetic = new System.Windows.Forms.RadioButton();
            this.spec_availableList = new System.Windows.Forms.ListBox();
            this.spec_addButton = new System.Windows.Forms.Button();
            this.spec_addAllButton = new System.Windows.Forms.Button();
            this.spec_removeButton = new System.Windows.Forms.Button();
            this.spec_removeAllButton = new System.Windows.Forms.Button();
            this.spec_selectedList_C1 = new System.Windows.Forms.ListBox();
            this.spec_selectedList_C2 = new System.Windows.Forms.ListBox();
            this.button10 = new System.Windows.Forms.Button();
            this.button19 = new System.Windows.Forms.Button();
            this.button20 = new System.Windows.Forms.Button();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.label13 = new System.Windows.Forms.Label();
            this.specStatConditionBox = new System.Windows.Forms.ComboBox();
            this.ss_groupBox_C1 = new System.Windows.Forms.GroupBox();
            this.ss_allCheck_C1 = new System.Windows.Forms.CheckBox();
            this.ss_FE_C1 = new System.Windows.Forms.CheckBox();
            this.ss_FT_C1 = new System.Windows.Forms.CheckBox();
            this.ss_PE_C1 = new System.Windows.Forms.CheckBox();
            this.ss_PT_C1 = new System.Windows.Forms.CheckBox();
            this.ss_CA_C1 = new System.Windows.Forms.CheckBox();
            this.ss_BM_C1 = new System.Windows.Forms.CheckBox();
            this.ss_FS_C1 = new System.Windows.Forms.CheckBox();
            this.ss_CE_C1 = new System.Windows.Forms.CheckBox();
            this.ss_CT_C1 = new System.Windows.Forms.CheckBox();
            this.ss_CF_C1 = new System.Windows.Forms.CheckBox();
            this.ss_CP_C1 = new System.Windows.Forms.CheckBox();
            this.ss_SC_C1 = new System.Windows.Forms.CheckBox();
            this.ss_CD_C1 = new System.Windows.Forms.CheckBox();
            this.ss_groupBox_C2 = new System.Windows.Forms.GroupBox();
            this.ss_allCheck_C2 = new System.Windows.Forms.CheckBox();
            this.ss_FE_C2 = new System.Windows.Forms.CheckBox();
            this.ss_FT_C2 = new System.Windows.Forms.CheckBox();
            this.ss_PE_C2 = new System.Windows.Forms.CheckBox();
            this.ss_PT_C2 = new System.Windows.Forms.CheckBox();
            this.ss_CA_C2 = new System.Windows.Forms.CheckBox();
            this.ss_BM_C2 = new System.Windows.Forms.CheckBox();
            this.ss_FS_C2 = new System.Windows.Forms.CheckBox();
            this.ss_CE_C2 = new System.Windows.Forms.CheckBox();
            this.ss_CT_C2 = new System.Windows.Forms.CheckBox();
            this.ss_CF_C2 = new System.Windows.Forms.CheckBox();
            this.ss_CP_C2 = new System.Windows.Forms.CheckBox();
            this.ss_SC_C2 = new System.Windows.Forms.CheckBox();
            this.ss_CD_C2 = new System.Windows.Forms.CheckBox();
            this.os_groupBox_C1 = new System.Windows.Forms.GroupBox();
            this.os_NA_C1 = new System.Windows.Forms.CheckBox();
            this.os_IN_C1 = new System.Windows.Forms.CheckBox();
            this.os_HA_C1 = new System.Windows.Forms.CheckBox();
            this.os_groupBox_C2 = new System.Windows.Forms.GroupBox();
            this.os_NA_C2 = new System.Windows.Forms.CheckBox();
            this.os_IN_C2 = new System.Windows.Forms.CheckBox();
            this.os_HA_C2 = new System.Windows.Forms.CheckBox();
            this.button18 = new System.Windows.Forms.Button();
            this.button11 = new System.Windows.Forms.Button();
            this.button25 = new System.Windows.Forms.Button();
            this.button26 = new System.Windows.Forms.Button();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.label14 = new System.Windows.Forms.Label();
            this.seasConditionBox = new System.Windows.Forms.ComboBox();
            this.habitatSeasonBox_C1 = new System.Windows.Forms.GroupBox();
            this.h_allCheck_C1 = new System.Windows.Forms.CheckBox();
            this.h_yearlong_C1 = new System.Windows.Forms.CheckBox();
            this.h_summer_C1 = new System.Windows.Forms.CheckBox();
            this.h_winter_C1 = new System.Windows.Forms.CheckBox();
            this.h_migrants_C1 = new System.Windows.Forms.CheckBox();
            this.habitatSeasonBox_C2 = new System.Windows.Forms.GroupBox();
            this.h_allCheck_C2 = new System.Windows.Forms.CheckBox();
            this.h_yearlong_C2 = new System.Windows.Forms.CheckBox();
            this.h_summer_C2 = new System.Windows.Forms.CheckBox();
            this.h_winter_C2 = new System.Windows.Forms.CheckBox();
            this.h_migrants_C2 = new System.Windows.Forms.CheckBox();
            this.locationSeasonBox_C1 = new System.Windows.Forms.GroupBox();
            this.l_allCheck_C1 = new System.Windows.Forms.CheckBox();
            this.l_yearlong_C1 = new System.Windows.Forms.CheckBox();
            this.l_summer_C1 = new System.Windows.Forms.CheckBox();
            this.l_winter_C1 = new System.Windows.Forms.CheckBox();
            this.l_migrants_C1 = new System.Windows.Forms.CheckBox();
            this.locationSeasonBox_C2 = new System.Windows.Forms.GroupBox();
            this.l_allCheck_C2 = new System.Windows.Forms.CheckBox();
            this.l_yearlong_C2 = new System.Windows.Forms.CheckBox();
            this.l_summer_C2 = new System.Windows.Forms.CheckBox();
            this.l_winter_C2 = new System.Windows.Forms.CheckBox();
            this.l_migrants_C2 = new System.Windows.Forms.CheckBox();
            this.button12 = new System.Windows.Forms.Button();
            this.button27 = new System.Windows.Forms.Button();
            this.button28 = new System.Windows.Forms.Button();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.label19 = new System.Windows.Forms.Label();
            this.reportType = new System.Windows.Forms.ComboBox();
            this.label32 = new System.Windows.Forms.Label();
            this.calcMethod = new System.Windows.Forms.ComboBox();
            this.runQuery = new System.Windows.Forms.Button();
            this.cancel = new System.Windows.Forms.Button();
            this.progressLab = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.button4 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.menuStrip1.SuspendLayout();
            this.twoQueryTabControl.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.locationOptBox.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.habSuitBoxC1.SuspendLayout();
            this.habSuitBoxC2.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.elemExludeThreshBoxC1.SuspendLayout();
            this.elemExludeThreshBoxC2.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.ss_groupBox_C1.SuspendLayout();
            this.ss_groupBox_C2.SuspendLayout();
            this.os_groupBox_C1.SuspendLayout();
            this.os_groupBox_C2.SuspendLayout();
            this.tabPage8.SuspendLayout();
            this.habitatSeasonBox_C1.SuspendLayout();
            this.habitatSeasonBox_C2.SuspendLayout();
            this.locationSeasonBox_C1.SuspendLayout();
            this.locationSeasonBox_C2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.AllowMerge = false;
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.queryToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(760, 24);
            this.menuStrip1.TabIndex = 0;
            // 
            // queryToolStripMenuItem
            // 
            this.queryToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveQueryToolStripMenuItem,
            this.loadQueryToolStripMenuItem});
            this.queryToolStripMenuItem.Name = "queryToolStripMenuItem";
            this.queryToolStripMenuItem.Size = new System.Drawing.Size(52, 20);
            this.queryToolStripMenuItem.Text = "Query";
            // 
            // saveQueryToolStripMenuItem
            // 
            this.saveQueryToolStripMenuItem.Name = "saveQueryToolStripMenuItem";
            this.saveQueryToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.saveQueryToolStripMenuItem.Text = "Save Query...";
            this.saveQueryToolStripMenuItem.Click += new System.EventHandler(this.saveQueryToolStripMenuItem_Click);
            // 
            // loadQueryToolStripMenuItem
            // 
            this.loadQueryToolStripMenuItem.Name = "loadQueryToolStripMenuItem";
            this.loadQueryToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.loadQueryToolStripMenuItem.Text = "Load Query...";
            this.loadQueryToolStripMenuItem.Click += new System.EventHandler(this.loadQueryToolStripMenuItem_Click);
            // 
            // twoQueryTabControl
            // 
            this.twoQueryTabControl.Controls.Add(this.tabPage1);
            this.twoQueryTabControl.Controls.Add(this.tabPage2);
            this.twoQueryTabControl.Controls.Add(this.tabPage4);
            this.twoQueryTabControl.Controls.Add(this.tabPage5);
            this.twoQueryTabControl.Controls.Add(this.tabPage6);
            this.twoQueryTabControl.Controls.Add(this.tabPage7);
            this.twoQueryTabControl.Controls.Add(this.tabPage8);
            this.twoQueryTabControl.Controls.Add(this.tabPage3);
            this.twoQueryTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.twoQueryTabControl.Location = new System.Drawing.Point(0, 24);
            this.twoQueryTabControl.Name = "twoQueryTabControl";
            this.twoQueryTabControl.Size = new System.Drawing.Size(760, 536);
            this.twoQueryTabControl.TabIndex = 1;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.locConditionBox);
            this.tabPage1.Controls.Add(this.locationOptBox);
            this.tabPage1.Controls.Add(this.linkLabel1);
            this.tabPage1.Controls.Add(this.linkLabel2);
            this.tabPage1.Controls.Add(this.linkLabel3);
            this.tabPage1.Controls.Add(this.linkLabel4);
            this.tabPage1.Controls.Add(this.loc_availableList);
            this.tabPage1.Controls.Add(this.loc_addButton);
            this.tabPage1.Controls.Add(this.loc_addAllButton);
            this.tabPage1.Controls.Add(this.loc_removeButton);
            this.tabPage1.Controls.Add(this.loc_removeAllButton);
            this.tabPage1.Controls.Add(this.loc_selectedList_C1);
            this.tabPage1.Controls.Add(this.loc_selectedList_C2);
            this.tabPage1.Controls.Add(this.button7);
            this.tabPage1.Controls.Add(this.button13);
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(752, 510);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Locations";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(300, 12);
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            this.label1.Text = "Select Locations (C1)";
            // 
            // locConditionBox
            // 
            this.locConditionBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.locConditionBox.FormattingEnabled = true;
            this.locConditionBox.Items.AddRange(new object[] {
            "C1",
            "C2"});
            this.locConditionBox.Location = new System.Drawing.Point(665, 8);
            this.locConditionBox.Name = "locConditionBox";
            this.locConditionBox.Size = new System.Drawing.Size(70, 21);
            this.locConditionBox.TabIndex = 1;
            this.locConditionBox.SelectedIndexChanged += new System.EventHandler(this.ConditionBox_SelectedIndexChanged);
            // 
            // locationOptBox
            // 
            this.locationOptBox.Controls.Add(this.loc_counties);
            this.locationOptBox.Controls.Add(this.loc_ecoregions);
            this.locationOptBox.Controls.Add(this.loc_hydroregions);
            this.locationOptBox.Controls.Add(this.loc_forrests);
            this.locationOptBox.Location = new System.Drawing.Point(10, 40);
            this.locationOptBox.Name = "locationOptBox";
            this.locationOptBox.Size = new System.Drawing.Size(200, 125);
            this.locationOptBox.TabIndex = 2;
            this.locationOptBox.Text = "Location Type";
            // 
            // loc_counties
            // 
            this.loc_counties.Checked = true;
            this.loc_counties.AutoSize = true;
            this.loc_counties.Location = new System.Drawing.Point(10, 20);
            this.loc_counties.Name = "loc_counties";
            this.loc_counties.TabIndex = 0;
            this.loc_counties.Text = "Counties";
            this.loc_counties.TabStop = true;
            this.loc_counties.UseVisualStyleBackColor = true;
            this.loc_counties.CheckedChanged += new System.EventHandler(this.loc_counties_CheckedChanged);
            // 
            // loc_ecoregions
            // 
            this.loc_ecoregions.AutoSize = true;
            this.loc_ecoregions.Location = new System.Drawing.Point(10, 45);
            this.loc_ecoregions.Name = "loc_ecoregions";
            this.loc_ecoregions.TabIndex = 1;
            this.loc_ecoregions.Text = "USDA Ecoregions";
            this.loc_ecoregions.UseVisualStyleBackColor = true;
            this.loc_ecoregions.CheckedChanged += new System.EventHandler(this.loc_counties_CheckedChanged);
            // 
            // loc_hydroregions
            // 
            this.loc_hydroregions.AutoSize = true;
            this.loc_hydroregions.Location = new System.Drawing.Point(10, 70);
            this.loc_hydroregions.Name = "loc_hydroregions";
            this.loc_hydroregions.TabIndex = 2;
            this.loc_hydroregions.Text = "Hydrologic Regions";
            this.loc_hydroregions.UseVisualStyleBackColor = true;
            this.loc_hydroregions.CheckedChanged += new System.EventHandler(this.loc_counties_CheckedChanged);
            // 
            // loc_forrests
            // 
            this.loc_forrests.AutoSize = true;
            this.loc_forrests.Location = new System.Drawing.Point(10, 95);
            this.loc_forrests.Name = "loc_forrests";
            this.loc_forrests.TabIndex = 3;
            this.loc_forrests.Text = "National Forests";
            this.loc_forrests.UseVisualStyleBackColor = true;
            this.loc_forrests.CheckedChanged += new System.EventHandler(this.loc_counties_CheckedChanged);
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new System.Drawing.Point(15, 180);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.TabIndex = 3;
            this.linkLabel1.Text = "Counties Map";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // linkLabel2
            // 
            this.linkLabel2.AutoSize = true;
            this.linkLabel2.Location = new System.Drawing.Point(15, 200);
            this.linkLabel2.Name = "linkLabel2";
            this.linkLabel2.TabIndex = 4;
            this.linkLabel2.Text = "USDA Ecoregions Map";
            this.linkLabel2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel2_LinkClicked);
            // 
            // linkLabel3
            // 
            this.linkLabel3.AutoSize = true;
            this.linkLabel3.Location = new System.Drawing.Point(15, 220);
            this.linkLabel3.Name = "linkLabel3";
            this.linkLabel3.TabIndex = 5;
            this.linkLabel3.Text = "Hydrologic Regions Map";
            this.linkLabel3.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel3_LinkClicked);
            // 
            // linkLabel4
            // 
            this.linkLabel4.AutoSize = true;
            this.linkLabel4.Location = new System.Drawing.Point(15, 240);
            this.linkLabel4.Name = "linkLabel4";
            this.linkLabel4.TabIndex = 6;
            this.linkLabel4.Text = "National Forests Map";
            this.linkLabel4.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel4_LinkClicked);
            // 
            // loc_availableList
            // 
            this.loc_availableList.FormattingEnabled = true;
            this.loc_availableList.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.loc_availableList.Location = new System.Drawing.Point(220, 40);
            this.loc_availableList.Name = "loc_availableList";
            this.loc_availableList.Size = new System.Drawing.Size(220, 420);
            this.loc_availableList.TabIndex = 7;
            this.loc_availableList.DoubleClick += new System.EventHandler(this.loc_availableList_DoubleClick);
            this.loc_availableList.Enter += new System.EventHandler(this.loc_availableList_Enter);
            // 
            // loc_addButton
            // 
            this.loc_addButton.UseVisualStyleBackColor = true;
            this.loc_addButton.Location = new System.Drawing.Point(450, 150);
            this.loc_addButton.Name = "loc_addButton";
            this.loc_addButton.Size = new System.Drawing.Size(50, 23);
            this.loc_addButton.TabIndex = 8;
            this.loc_addButton.Text = ">";
            this.loc_addButton.Click += new System.EventHandler(this.loc_addButton_Click);
            // 
            // loc_addAllButton
            // 
            this.loc_addAllButton.UseVisualStyleBackColor = true;
            this.loc_addAllButton.Location = new System.Drawing.Point(450, 180);
            this.loc_addAllButton.Name = "loc_addAllButton";
            this.loc_addAllButton.Size = new System.Drawing.Size(50, 23);
            this.loc_addAllButton.TabIndex = 9;
            this.loc_addAllButton.Text = ">>";
            this.loc_addAllButton.Click += new System.EventHandler(this.loc_addAllButton_Click);
            // 
            // loc_removeButton
            // 
            this.loc_removeButton.UseVisualStyleBackColor = true;
            this.loc_removeButton.Location = new System.Drawing.Point(450, 210);
            this.loc_removeButton.Name = "loc_removeButton";
            this.loc_removeButton.Size = new System.Drawing.Size(50, 23);
            this.loc_removeButton.TabIndex = 10;
            this.loc_removeButton.Text = "<";
            this.loc_removeButton.Click += new System.EventHandler(this.loc_removeButton_Click);
            // 
            // loc_removeAllButton
            // 
            this.loc_removeAllButton.UseVisualStyleBackColor = true;
            this.loc_removeAllButton.Location = new System.Drawing.Point(450, 240);
            this.loc_removeAllButton.Name = "loc_removeAllButton";
            this.loc_removeAllButton.Size = new System.Drawing.Size(50, 23);
            this.loc_removeAllButton.TabIndex = 11;
            this.loc_removeAllButton.Text = "<<";
            this.loc_removeAllButton.Click += new System.EventHandler(this.loc_removeAllButton_Click);
            // 
            // loc_selectedList_C1
            // 
            this.loc_selectedList_C1.FormattingEnabled = true;
            this.loc_selectedList_C1.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.loc_selectedList_C1.Location = new System.Drawing.Point(510, 40);
            this.loc_selectedList_C1.Name = "loc_selectedList_C1";
            this.loc_selectedList_C1.Size = new System.Drawing.Size(230, 420);
            this.loc_selectedList_C1.TabIndex = 12;
            this.loc_selectedList_C1.Enter += new System.EventHandler(this.loc_selectedList_Enter);
            // 
            // loc_selectedList_C2
            // 
            this.loc_selectedList_C2.FormattingEnabled = true;
            this.loc_selectedList_C2.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.loc_selectedList_C2.Location = new System.Drawing.Point(510, 40);
            this.loc_selectedList_C2.Name = "loc_selectedList_C2";
            this.loc_selectedList_C2.Size = new System.Drawing.Size(230, 420);
            this.loc_selectedList_C2.TabIndex = 13;
            this.loc_selectedList_C2.Visible = false;
            this.loc_selectedList_C2.Enter += new System.EventHandler(this.loc_selectedList_Enter);
            // 
            // button7
            // 
            this.button7.UseVisualStyleBackColor = true;
            this.button7.Location = new System.Drawing.Point(300, 478);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(150, 23);
            this.button7.TabIndex = 14;
            this.button7.Text = "Copy C1 to C2";
            this.button7.Click += new System.EventHandler(this.button7_Click);
            // 
            // button13
            // 
            this.button13.UseVisualStyleBackColor = true;
            this.button13.Location = new System.Drawing.Point(665, 478);
            this.button13.Name = "button13";
            this.button13.Size = new System.Drawing.Size(75, 23);
            this.button13.TabIndex = 15;
            this.button13.Text = "Next >";
            this.button13.Click += new System.EventHandler(this.button13_Click);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.label2);
            this.tabPage2.Controls.Add(this.habConditionBox);
            this.tabPage2.Controls.Add(this.habTreeViewC1);
            this.tabPage2.Controls.Add(this.habTreeViewC2);
            this.tabPage2.Controls.Add(this.habSuitBoxC1);
            this.tabPage2.Controls.Add(this.habSuitBoxC2);
            this.tabPage2.Controls.Add(this.toggleStages);
            this.tabPage2.Controls.Add(this.button6);
            this.tabPage2.Controls.Add(this.button15);
            this.tabPage2.Controls.Add(this.button16);
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(752, 510);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Habitats";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(300, 12);
            this.label2.Name = "label2";
            this.label2.TabIndex = 0;
            this.label2.Text = "Select Habitats (C1)";
            // 
            // habConditionBox
            // 
            this.habConditionBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.habConditionBox.FormattingEnabled = true;
            this.habConditionBox.Items.AddRange(new object[] {
            "C1",
            "C2"});
            this.habConditionBox.Location = new System.Drawing.Point(665, 8);
            this.habConditionBox.Name = "habConditionBox";
            this.habConditionBox.Size = new System.Drawing.Size(70, 21);
            this.habConditionBox.TabIndex = 1;
            this.habConditionBox.SelectedIndexChanged += new System.EventHandler(this.ConditionBox_SelectedIndexChanged);
            // 
            // habTreeViewC1
            // 
            this.habTreeViewC1.CheckBoxes = true;
            this.habTreeViewC1.Location = new System.Drawing.Point(10, 40);
            this.habTreeViewC1.Name = "habTreeViewC1";
            this.habTreeViewC1.Size = new System.Drawing.Size(420, 420);
            this.habTreeViewC1.TabIndex = 2;
            this.habTreeViewC1.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterCheck);
            // 
            // habTreeViewC2
            // 
            this.habTreeViewC2.CheckBoxes = true;
            this.habTreeViewC2.Location = new System.Drawing.Point(10, 40);
            this.habTreeViewC2.Name = "habTreeViewC2";
            this.habTreeViewC2.Size = new System.Drawing.Size(420, 420);
            this.habTreeViewC2.TabIndex = 3;
            this.habTreeViewC2.Visible = false;
            this.habTreeViewC2.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterCheck);
            // 
            // habSuitBoxC1
            // 
            this.habSuitBoxC1.Controls.Add(this.label4);
            this.habSuitBoxC1.Controls.Add(this.reproBoxC1);
            this.habSuitBoxC1.Controls.Add(this.label5);
            this.habSuitBoxC1.Controls.Add(this.coverBoxC1);
            this.habSuitBoxC1.Controls.Add(this.label6);
            this.habSuitBoxC1.Controls.Add(this.feedingBoxC1);
            this.habSuitBoxC1.Location = new System.Drawing.Point(440, 40);
            this.habSuitBoxC1.Name = "habSuitBoxC1";
            this.habSuitBoxC1.Size = new System.Drawing.Size(300, 115);
            this.habSuitBoxC1.TabIndex = 4;
            this.habSuitBoxC1.Text = "Minimum Habitat Suitability";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 23);
            this.label4.Name = "label4";
            this.label4.TabIndex = 0;
            this.label4.Text = "Reproduction";
            // 
            // reproBoxC1
            // 
            this.reproBoxC1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.reproBoxC1.FormattingEnabled = true;
            this.reproBoxC1.Items.AddRange(new object[] {
            "Low",
            "Medium",
            "High"});
            this.reproBoxC1.Location = new System.Drawing.Point(110, 20);
            this.reproBoxC1.Name = "reproBoxC1";
            this.reproBoxC1.Size = new System.Drawing.Size(120, 21);
            this.reproBoxC1.TabIndex = 1;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(10, 53);
            this.label5.Name = "label5";
            this.label5.TabIndex = 2;
            this.label5.Text = "Cover";
            // 
            // coverBoxC1
            // 
            this.coverBoxC1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.coverBoxC1.FormattingEnabled = true;
            this.coverBoxC1.Items.AddRange(new object[] {
            "Low",
            "Medium",
            "High"});
            this.coverBoxC1.Location = new System.Drawing.Point(110, 50);
            this.coverBoxC1.Name = "coverBoxC1";
            this.coverBoxC1.Size = new System.Drawing.Size(120, 21);
            this.coverBoxC1.TabIndex = 3;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(10, 83);
            this.label6.Name = "label6";
            this.label6.TabIndex = 4;
            this.label6.Text = "Feeding";
            // 
            // feedingBoxC1
            // 
            this.feedingBoxC1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.feedingBoxC1.FormattingEnabled = true;
            this.feedingBoxC1.Items.AddRange(new object[] {
            "Low",
            "Medium",
            "High"});
            this.feedingBoxC1.Location = new System.Drawing.Point(110, 80);
            this.feedingBoxC1.Name = "feedingBoxC1";
            this.feedingBoxC1.Size = new System.Drawing.Size(120, 21);
            this.feedingBoxC1.TabIndex = 5;
            // 
            // habSuitBoxC2
            // 
            this.habSuitBoxC2.Controls.Add(this.label7);
            this.habSuitBoxC2.Controls.Add(this.reproBoxC2);
            this.habSuitBoxC2.Controls.Add(this.label8);
            this.habSuitBoxC2.Controls.Add(this.coverBoxC2);
            this.habSuitBoxC2.Controls.Add(this.label9);
            this.habSuitBoxC2.Controls.Add(this.feedingBoxC2);
            this.habSuitBoxC2.Location = new System.Drawing.Point(440, 40);
            this.habSuitBoxC2.Name = "habSuitBoxC2";
            this.habSuitBoxC2.Size = new System.Drawing.Size(300, 115);
            this.habSuitBoxC2.TabIndex = 5;
            this.habSuitBoxC2.Text = "Minimum Habitat Suitability";
            this.habSuitBoxC2.Visible = false;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(10, 23);
            this.label7.Name = "label7";
            this.label7.TabIndex = 0;
            this.label7.Text = "Reproduction";
            // 
            // reproBoxC2
            // 
            this.reproBoxC2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.reproBoxC2.FormattingEnabled = true;
            this.reproBoxC2.Items.AddRange(new object[] {
            "Low",
            "Medium",
            "High"});
            this.reproBoxC2.Location = new System.Drawing.Point(110, 20);
            this.reproBoxC2.Name = "reproBoxC2";
            this.reproBoxC2.Size = new System.Drawing.Size(120, 21);
            this.reproBoxC2.TabIndex = 1;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(10, 53);
            this.label8.Name = "label8";
            this.label8.TabIndex = 2;
            this.label8.Text = "Cover";
            // 
            // coverBoxC2
            // 
            this.coverBoxC2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.coverBoxC2.FormattingEnabled = true;
            this.coverBoxC2.Items.AddRange(new object[] {
            "Low",
            "Medium",
            "High"});
            this.coverBoxC2.Location = new System.Drawing.Point(110, 50);
            this.coverBoxC2.Name = "coverBoxC2";
            this.coverBoxC2.Size = new System.Drawing.Size(120, 21);
            this.coverBoxC2.TabIndex = 3;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(10, 83);
            this.label9.Name = "label9";
            this.label9.TabIndex = 4;
            this.label9.Text = "Feeding";
            // 
            // feedingBoxC2
            // 
            this.feedingBoxC2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.feedingBoxC2.FormattingEnabled = true;
            this.feedingBoxC2.Items.AddRange(new object[] {
            "Low",
            "Medium",
            "High"});
            this.feedingBoxC2.Location = new System.Drawing.Point(110, 80);
            this.feedingBoxC2.Name = "feedingBoxC2";
            this.feedingBoxC2.Size = new System.Drawing.Size(120, 21);
            this.feedingBoxC2.TabIndex = 5;
            // 
            // toggleStages
            // 
            this.toggleStages.AutoSize = true;
            this.toggleStages.Location = new System.Drawing.Point(445, 170);
            this.toggleStages.Name = "toggleStages";
            this.toggleStages.TabIndex = 6;
            this.toggleStages.Text = "Select habitat stages";
            this.toggleStages.UseVisualStyleBackColor = true;
            this.toggleStages.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged_1);
            // 
            // button6
            // 
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Location = new System.Drawing.Point(300, 478);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(150, 23);
            this.button6.TabIndex = 7;
            this.button6.Text = "Copy C1 to C2";
            this.button6.Click += new System.EventHandler(this.button6_Click);
            // 
            // button15
            // 
            this.button15.UseVisualStyleBackColor = true;
            this.button15.Location = new System.Drawing.Point(10, 478);
            this.button15.Name = "button15";
            this.button15.Size = new System.Drawing.Size(75, 23);
            this.button15.TabIndex = 8;
            this.button15.Text = "< Back";
            this.button15.Click += new System.EventHandler(this.button15_Click);
            // 
            // button16
            // 
            this.button16.UseVisualStyleBackColor = true;
            this.button16.Location = new System.Drawing.Point(665, 478);
            this.button16.Name = "button16";
            this.button16.Size = new System.Drawing.Size(75, 23);
            this.button16.TabIndex = 9;
            this.button16.Text = "Next >";
            this.button16.Click += new System.EventHandler(this.button16_Click);
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.label21);
            this.tabPage4.Controls.Add(this.habStageConditionBox);
            this.tabPage4.Controls.Add(this.habitatsBoxC1);
            this.tabPage4.Controls.Add(this.habitatsBoxC2);
            this.tabPage4.Controls.Add(this.habStageBoxC1);
            this.tabPage4.Controls.Add(this.habStageBoxC2);
            this.tabPage4.Controls.Add(this.checkBox1);
            this.tabPage4.Controls.Add(this.button8);
            this.tabPage4.Controls.Add(this.button2);
            this.tabPage4.Controls.Add(this.button3);
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(752, 510);
            this.tabPage4.TabIndex = 2;
            this.tabPage4.Text = "Habitat Stages";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label21.Location = new System.Drawing.Point(300, 12);
            this.label21.Name = "label21";
            this.label21.TabIndex = 0;
            this.label21.Text = "Select Habitat Stages (C1)";
            // 
            // habStageConditionBox
            // 
            this.habStageConditionBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.habStageConditionBox.FormattingEnabled = true;
            this.habStageConditionBox.Items.AddRange(new object[] {
            "C1",
            "C2"});
            this.habStageConditionBox.Location = new System.Drawing.Point(665, 8);
            this.habStageConditionBox.Name = "habStageConditionBox";
            this.habStageConditionBox.Size = new System.Drawing.Size(70, 21);
            this.habStageConditionBox.TabIndex = 1;
            this.habStageConditionBox.SelectedIndexChanged += new System.EventHandler(this.ConditionBox_SelectedIndexChanged);
            // 
            // habitatsBoxC1
            // 
            this.habitatsBoxC1.FormattingEnabled = true;
            this.habitatsBoxC1.Location = new System.Drawing.Point(10, 40);
            this.habitatsBoxC1.Name = "habitatsBoxC1";
            this.habitatsBoxC1.Size = new System.Drawing.Size(250, 420);
            this.habitatsBoxC1.TabIndex = 2;
            this.habitatsBoxC1.SelectedIndexChanged += new System.EventHandler(this.habitatsBox_SelectedIndexChanged);
            // 
            // habitatsBoxC2
            // 
            this.habitatsBoxC2.FormattingEnabled = true;
            this.habitatsBoxC2.Location = new System.Drawing.Point(10, 40);
            this.habitatsBoxC2.Name = "habitatsBoxC2";
            this.habitatsBoxC2.Size = new System.Drawing.Size(250, 420);
            this.habitatsBoxC2.TabIndex = 3;
            this.habitatsBoxC2.Visible = false;
            this.habitatsBoxC2.SelectedIndexChanged += new System.EventHandler(this.habitatsBox_SelectedIndexChanged);
            // 
            // habStageBoxC1
            // 
            this.habStageBoxC1.CheckBoxes = true;
            this.habStageBoxC1.ShowNodeToolTips = true;
            this.habStageBoxC1.Location = new System.Drawing.Point(270, 40);
            this.habStageBoxC1.Name = "habStageBoxC1";
            this.habStageBoxC1.Size = new System.Drawing.Size(330, 420);
            this.habStageBoxC1.TabIndex = 4;
            this.habStageBoxC1.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterCheck);
            this.habStageBoxC1.BeforeCollapse += new System.Windows.Forms.TreeViewCancelEventHandler(this.habStageBoxC2_BeforeCollapse);
            // 
            // habStageBoxC2
            // 
            this.habStageBoxC2.CheckBoxes = true;
            this.habStageBoxC2.ShowNodeToolTips = true;
            this.habStageBoxC2.Location = new System.Drawing.Point(270, 40);
            this.habStageBoxC2.Name = "habStageBoxC2";
            this.habStageBoxC2.Size = new System.Drawing.Size(330, 420);
            this.habStageBoxC2.TabIndex = 5;
            this.habStageBoxC2.Visible = false;
            this.habStageBoxC2.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterCheck);
            this.habStageBoxC2.BeforeCollapse += new System.Windows.Forms.TreeViewCancelEventHandler(this.habStageBoxC2_BeforeCollapse);
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(610, 40);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.TabIndex = 6;
            this.checkBox1.Text = "Use stage weights";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // button8
            // 
            this.button8.UseVisualStyleBackColor = true;
            this.button8.Location = new System.Drawing.Point(300, 478);
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(150, 23);
            this.button8.TabIndex = 7;
            this.button8.Text = "Copy C1 to C2";
            this.button8.Click += new System.EventHandler(this.button8_Click);
            // 
            // button2
            // 
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Location = new System.Drawing.Point(10, 478);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 8;
            this.button2.Text = "< Back";
            this.button2.Click += new System.EventHandler(this.button2_Click_2);
            // 
            // button3
            // 
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Location = new System.Drawing.Point(665, 478);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(75, 23);
            this.button3.TabIndex = 9;
            this.button3.Text = "Next >";
            this.button3.Click += new System.EventHandler(this.button3_Click_1);
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.label3);
            this.tabPage5.Controls.Add(this.elemConditionBox);
            this.tabPage5.Controls.Add(this.elemTreeViewC1);
            this.tabPage5.Controls.Add(this.elemTreeViewC2);
            this.tabPage5.Controls.Add(this.elemExludeThreshBoxC1);
            this.tabPage5.Controls.Add(this.elemExludeThreshBoxC2);
            this.tabPage5.Controls.Add(this.button9);
            this.tabPage5.Controls.Add(this.button14);
            this.tabPage5.Controls.Add(this.button17);
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new System.Drawing.Size(752, 510);
            this.tabPage5.TabIndex = 3;
            this.tabPage5.Text = "Elements";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(300, 12);
            this.label3.Name = "label3";
            this.label3.TabIndex = 0;
            this.label3.Text = "Exclude Elements (C1)";
            // 
            // elemConditionBox
            // 
            this.elemConditionBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.elemConditionBox.FormattingEnabled = true;
            this.elemConditionBox.Items.AddRange(new object[] {
            "C1",
            "C2"});
            this.elemConditionBox.Location = new System.Drawing.Point(665, 8);
            this.elemConditionBox.Name = "elemConditionBox";
            this.elemConditionBox.Size = new System.Drawing.Size(70, 21);
            this.elemConditionBox.TabIndex = 1;
            this.elemConditionBox.SelectedIndexChanged += new System.EventHandler(this.ConditionBox_SelectedIndexChanged);
            // 
            // elemTreeViewC1
            // 
            this.elemTreeViewC1.CheckBoxes = true;
            this.elemTreeViewC1.ShowNodeToolTips = true;
            this.elemTreeViewC1.Location = new System.Drawing.Point(10, 40);
            this.elemTreeViewC1.Name = "elemTreeViewC1";
            this.elemTreeViewC1.Size = new System.Drawing.Size(420, 420);
            this.elemTreeViewC1.TabIndex = 2;
            this.elemTreeViewC1.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterCheck);
            this.elemTreeViewC1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.elemTreeView_MouseDoubleClick);
            // 
            // elemTreeViewC2
            // 
            this.elemTreeViewC2.CheckBoxes = true;
            this.elemTreeViewC2.ShowNodeToolTips = true;
            this.elemTreeViewC2.Location = new System.Drawing.Point(10, 40);
            this.elemTreeViewC2.Name = "elemTreeViewC2";
            this.elemTreeViewC2.Size = new System.Drawing.Size(420, 420);
            this.elemTreeViewC2.TabIndex = 3;
            this.elemTreeViewC2.Visible = false;
            this.elemTreeViewC2.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterCheck);
            this.elemTreeViewC2.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.elemTreeView_MouseDoubleClick);
            // 
            // elemExludeThreshBoxC1
            // 
            this.elemExludeThreshBoxC1.Controls.Add(this.label10);
            this.elemExludeThreshBoxC1.Controls.Add(this.elmReproBoxC1);
            this.elemExludeThreshBoxC1.Controls.Add(this.label11);
            this.elemExludeThreshBoxC1.Controls.Add(this.elmCovBoxC1);
            this.elemExludeThreshBoxC1.Controls.Add(this.label15);
            this.elemExludeThreshBoxC1.Controls.Add(this.elmFeedBoxC1);
            this.elemExludeThreshBoxC1.Location = new System.Drawing.Point(440, 40);
            this.elemExludeThreshBoxC1.Name = "elemExludeThreshBoxC1";
            this.elemExludeThreshBoxC1.Size = new System.Drawing.Size(300, 115);
            this.elemExludeThreshBoxC1.TabIndex = 4;
            this.elemExludeThreshBoxC1.Text = "Exclusion Threshold";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(10, 23);
            this.label10.Name = "label10";
            this.label10.TabIndex = 0;
            this.label10.Text = "Reproduction";
            // 
            // elmReproBoxC1
            // 
            this.elmReproBoxC1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.elmReproBoxC1.FormattingEnabled = true;
            this.elmReproBoxC1.Items.AddRange(new object[] {
            "Essential",
            "Secondary",
            "Preferred"});
            this.elmReproBoxC1.Location = new System.Drawing.Point(110, 20);
            this.elmReproBoxC1.Name = "elmReproBoxC1";
            this.elmReproBoxC1.Size = new System.Drawing.Size(120, 21);
            this.elmReproBoxC1.TabIndex = 1;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(10, 53);
            this.label11.Name = "label11";
            this.label11.TabIndex = 2;
            this.label11.Text = "Cover";
            // 
            // elmCovBoxC1
            // 
            this.elmCovBoxC1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.elmCovBoxC1.FormattingEnabled = true;
            this.elmCovBoxC1.Items.AddRange(new object[] {
            "Essential",
            "Secondary",
            "Preferred"});
            this.elmCovBoxC1.Location = new System.Drawing.Point(110, 50);
            this.elmCovBoxC1.Name = "elmCovBoxC1";
            this.elmCovBoxC1.Size = new System.Drawing.Size(120, 21);
            this.elmCovBoxC1.TabIndex = 3;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(10, 83);
            this.label15.Name = "label15";
            this.label15.TabIndex = 4;
            this.label15.Text = "Feeding";
            // 
            // elmFeedBoxC1
            // 
            this.elmFeedBoxC1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.elmFeedBoxC1.FormattingEnabled = true;
            this.elmFeedBoxC1.Items.AddRange(new object[] {
            "Essential",
            "Secondary",
            "Preferred"});
            this.elmFeedBoxC1.Location = new System.Drawing.Point(110, 80);
            this.elmFeedBoxC1.Name = "elmFeedBoxC1";
            this.elmFeedBoxC1.Size = new System.Drawing.Size(120, 21);
            this.elmFeedBoxC1.TabIndex = 5;
            // 
            // elemExludeThreshBoxC2
            // 
            this.elemExludeThreshBoxC2.Controls.Add(this.label16);
            this.elemExludeThreshBoxC2.Controls.Add(this.elmReproBoxC2);
            this.elemExludeThreshBoxC2.Controls.Add(this.label17);
            this.elemExludeThreshBoxC2.Controls.Add(this.elmCovBoxC2);
            this.elemExludeThreshBoxC2.Controls.Add(this.label18);
            this.elemExludeThreshBoxC2.Controls.Add(this.elmFeedBoxC2);
            this.elemExludeThreshBoxC2.Location = new System.Drawing.Point(440, 40);
            this.elemExludeThreshBoxC2.Name = "elemExludeThreshBoxC2";
            this.elemExludeThreshBoxC2.Size = new System.Drawing.Size(300, 115);
            this.elemExludeThreshBoxC2.TabIndex = 5;
            this.elemExludeThreshBoxC2.Text = "Exclusion Threshold";
            this.elemExludeThreshBoxC2.Visible = false;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(10, 23);
            this.label16.Name = "label16";
            this.label16.TabIndex = 0;
            this.label16.Text = "Reproduction";
            // 
            // elmReproBoxC2
            // 
            this.elmReproBoxC2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.elmReproBoxC2.FormattingEnabled = true;
            this.elmReproBoxC2.Items.AddRange(new object[] {
            "Essential",
            "Secondary",
            "Preferred"});
            this.elmReproBoxC2.Location = new System.Drawing.Point(110, 20);
            this.elmReproBoxC2.Name = "elmReproBoxC2";
            this.elmReproBoxC2.Size = new System.Drawing.Size(120, 21);
            this.elmReproBoxC2.TabIndex = 1;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(10, 53);
            this.label17.Name = "label17";
            this.label17.TabIndex = 2;
            this.label17.Text = "Cover";
            // 
            // elmCovBoxC2
            // 
            this.elmCovBoxC2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.elmCovBoxC2.FormattingEnabled = true;
            this.elmCovBoxC2.Items.AddRange(new object[] {
            "Essential",
            "Secondary",
            "Preferred"});
            this.elmCovBoxC2.Location = new System.Drawing.Point(110, 50);
            this.elmCovBoxC2.Name = "elmCovBoxC2";
            this.elmCovBoxC2.Size = new System.Drawing.Size(120, 21);
            this.elmCovBoxC2.TabIndex = 3;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(10, 83);
            this.label18.Name = "label18";
            this.label18.TabIndex = 4;
            this.label18.Text = "Feeding";
            // 
            // elmFeedBoxC2
            // 
            this.elmFeedBoxC2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.elmFeedBoxC2.FormattingEnabled = true;
            this.elmFeedBoxC2.Items.AddRange(new object[] {
            "Essential",
            "Secondary",
            "Preferred"});
            this.elmFeedBoxC2.Location = new System.Drawing.Point(110, 80);
            this.elmFeedBoxC2.Name = "elmFeedBoxC2";
            this.elmFeedBoxC2.Size = new System.Drawing.Size(120, 21);
            this.elmFeedBoxC2.TabIndex = 5;
            // 
            // button9
            // 
            this.button9.UseVisualStyleBackColor = true;
            this.button9.Location = new System.Drawing.Point(300, 478);
            this.button9.Name = "button9";
            this.button9.Size = new System.Drawing.Size(150, 23);
            this.button9.TabIndex = 6;
            this.button9.Text = "Copy C1 to C2";
            this.button9.Click += new System.EventHandler(this.button9_Click);
            // 
            // button14
            // 
            this.button14.UseVisualStyleBackColor = true;
            this.button14.Location = new System.Drawing.Point(10, 478);
            this.button14.Name = "button14";
            this.button14.Size = new System.Drawing.Size(75, 23);
            this.button14.TabIndex = 7;
            this.button14.Text = "< Back";
            this.button14.Click += new System.EventHandler(this.button14_Click);
            // 
            // button17
            // 
            this.button17.UseVisualStyleBackColor = true;
            this.button17.Location = new System.Drawing.Point(665, 478);
            this.button17.Name = "button17";
            this.button17.Size = new System.Drawing.Size(75, 23);
            this.button17.TabIndex = 8;
            this.button17.Text = "Next >";
            this.button17.Click += new System.EventHandler(this.button17_Click);
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.label12);
            this.tabPage6.Controls.Add(this.specConditionBox);
            this.tabPage6.Controls.Add(this.spec_taxonomic);
            this.tabPage6.Controls.Add(this.spec_alphabetic);
            this.tabPage6.Controls.Add(this.spec_availableList);
            this.tabPage6.Controls.Add(this.spec_addButton);
            this.tabPage6.Controls.Add(this.spec_addAllButton);
            this.tabPage6.Controls.Add(this.spec_removeButton);
            this.tabPage6.Controls.Add(this.spec_removeAllButton);
            this.tabPage6.Controls.Add(this.spec_selectedList_C1);
            this.tabPage6.Controls.Add(this.spec_selectedList_C2);
            this.tabPage6.Controls.Add(this.button10);
            this.tabPage6.Controls.Add(this.button19);
            this.tabPage6.Controls.Add(this.button20);
            this.tabPage6.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage6.Location = new System.Drawing.Point(4, 22);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Size = new System.Drawing.Size(752, 510);
            this.tabPage6.TabIndex = 4;
            this.tabPage6.Text = "Species";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(300, 12);
            this.label12.Name = "label12";
            this.label12.TabIndex = 0;
            this.label12.Text = "Select Species (C1)";
            // 
            // specConditionBox
            // 
            this.specConditionBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.specConditionBox.FormattingEnabled = true;
            this.specConditionBox.Items.AddRange(new object[] {
            "C1",
            "C2"});
            this.specConditionBox.Location = new System.Drawing.Point(665, 8);
            this.specConditionBox.Name = "specConditionBox";
            this.specConditionBox.Size = new System.Drawing.Size(70, 21);
            this.specConditionBox.TabIndex = 1;
            this.specConditionBox.SelectedIndexChanged += new System.EventHandler(this.ConditionBox_SelectedIndexChanged);
            // 
            // spec_taxonomic
            // 
            this.spec_taxonomic.Checked = true;
            this.spec_taxonomic.AutoSize = true;
            this.spec_taxonomic.Location = new System.Drawing.Point(10, 12);
            this.spec_taxonomic.Name = "spec_taxonomic";
            this.spec_taxonomic.TabIndex = 2;
            this.spec_taxonomic.Text = "Taxonomic";
            this.spec_taxonomic.TabStop = true;
            this.spec_taxonomic.UseVisualStyleBackColor = true;
            this.spec_taxonomic.CheckedChanged += new System.EventHandler(this.spec_taxonomic_CheckedChanged);
            // 
            // spec_alphabetic
            // 
            this.spec_alphabetic.AutoSize = true;
            this.spec_alphabetic.Location = new System.Drawing.Point(100, 12);
            this.spec_alphabetic.Name = "spec_alphabetic";
            this.spec_alphabetic.TabIndex = 3;
            this.spec_alphabetic.Text = "Alphabetic";
            this.spec_alphabetic.UseVisualStyleBackColor = true;
            // 
            // spec_availableList
            // 
            this.spec_availableList.FormattingEnabled = true;
            this.spec_availableList.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.spec_availableList.Location = new System.Drawing.Point(10, 40);
            this.spec_availableList.Name = "spec_availableList";
            this.spec_availableList.Size = new System.Drawing.Size(300, 420);
            this.spec_availableList.TabIndex = 4;
            this.spec_availableList.DoubleClick += new System.EventHandler(this.spec_availableList_DoubleClick);
            this.spec_availableList.Enter += new System.EventHandler(this.spec_availableList_Enter);
            // 
            // spec_addButton
            // 
            this.spec_addButton.UseVisualStyleBackColor = true;
            this.spec_addButton.Location = new System.Drawing.Point(320, 150);
            this.spec_addButton.Name = "spec_addButton";
            this.spec_addButton.Size = new System.Drawing.Size(50, 23);
            this.spec_addButton.TabIndex = 5;
            this.spec_addButton.Text = ">";
            this.spec_addButton.Click += new System.EventHandler(this.spec_addButton_Click);
            // 
            // spec_addAllButton
            // 
            this.spec_addAllButton.UseVisualStyleBackColor = true;
            this.spec_addAllButton.Location = new System.Drawing.Point(320, 180);
            this.spec_addAllButton.Name = "spec_addAllButton";
            this.spec_addAllButton.Size = new System.Drawing.Size(50, 23);
            this.spec_addAllButton.TabIndex = 6;
            this.spec_addAllButton.Text = ">>";
            this.spec_addAllButton.Click += new System.EventHandler(this.spec_addAllButton_Click);
            // 
            // spec_removeButton
            // 
            this.spec_removeButton.UseVisualStyleBackColor = true;
            this.spec_removeButton.Location = new System.Drawing.Point(320, 210);
            this.spec_removeButton.Name = "spec_removeButton";
            this.spec_removeButton.Size = new System.Drawing.Size(50, 23);
            this.spec_removeButton.TabIndex = 7;
            this.spec_removeButton.Text = "<";
            this.spec_removeButton.Click += new System.EventHandler(this.spec_removeButton_Click);
            // 
            // spec_removeAllButton
            // 
            this.spec_removeAllButton.UseVisualStyleBackColor = true;
            this.spec_removeAllButton.Location = new System.Drawing.Point(320, 240);
            this.spec_removeAllButton.Name = "spec_removeAllButton";
            this.spec_removeAllButton.Size = new System.Drawing.Size(50, 23);
            this.spec_removeAllButton.TabIndex = 8;
            this.spec_removeAllButton.Text = "<<";
            this.spec_removeAllButton.Click += new System.EventHandler(this.spec_removeAllButton_Click);
            // 
            // spec_selectedList_C1
            // 
            this.spec_selectedList_C1.FormattingEnabled = true;
            this.spec_selectedList_C1.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.spec_selectedList_C1.Location = new System.Drawing.Point(380, 40);
            this.spec_selectedList_C1.Name = "spec_selectedList_C1";
            this.spec_selectedList_C1.Size = new System.Drawing.Size(355, 420);
            this.spec_selectedList_C1.TabIndex = 9;
            this.spec_selectedList_C1.Enter += new System.EventHandler(this.spec_selectedList_Enter);
            // 
            // spec_selectedList_C2
            // 
            this.spec_selectedList_C2.FormattingEnabled = true;
            this.spec_selectedList_C2.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.spec_selectedList_C2.Location = new System.Drawing.Point(380, 40);
            this.spec_selectedList_C2.Name = "spec_selectedList_C2";
            this.spec_selectedList_C2.Size = new System.Drawing.Size(355, 420);
            this.spec_selectedList_C2.TabIndex = 10;
            this.spec_selectedList_C2.Visible = false;
            this.spec_selectedList_C2.Enter += new System.EventHandler(this.spec_selectedList_Enter);
            // 
            // button10
            // 
            this.button10.UseVisualStyleBackColor = true;
            this.button10.Location = new System.Drawing.Point(300, 478);
            this.button10.Name = "button10";
            this.button10.Size = new System.Drawing.Size(150, 23);
            this.button10.TabIndex = 11;
            this.button10.Text = "Copy C1 to C2";
            this.button10.Click += new System.EventHandler(this.button10_Click);
            // 
            // button19
            // 
            this.button19.UseVisualStyleBackColor = true;
            this.button19.Location = new System.Drawing.Point(10, 478);
            this.button19.Name = "button19";
            this.button19.Size = new System.Drawing.Size(75, 23);
            this.button19.TabIndex = 12;
            this.button19.Text = "< Back";
            this.button19.Click += new System.EventHandler(this.button19_Click);
            // 
            // button20
            // 
            this.button20.UseVisualStyleBackColor = true;
            this.button20.Location = new System.Drawing.Point(665, 478);
            this.button20.Name = "button20";
            this.button20.Size = new System.Drawing.Size(75, 23);
            this.button20.TabIndex = 13;
            this.button20.Text = "Next >";
            this.button20.Click += new System.EventHandler(this.button20_Click);
            // 
            // tabPage7
            // 
            this.tabPage7.Controls.Add(this.label13);
            this.tabPage7.Controls.Add(this.specStatConditionBox);
            this.tabPage7.Controls.Add(this.ss_groupBox_C1);
            this.tabPage7.Controls.Add(this.ss_groupBox_C2);
            this.tabPage7.Controls.Add(this.os_groupBox_C1);
            this.tabPage7.Controls.Add(this.os_groupBox_C2);
            this.tabPage7.Controls.Add(this.button18);
            this.tabPage7.Controls.Add(this.button11);
            this.tabPage7.Controls.Add(this.button25);
            this.tabPage7.Controls.Add(this.button26);
            this.tabPage7.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage7.Location = new System.Drawing.Point(4, 22);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Size = new System.Drawing.Size(752, 510);
            this.tabPage7.TabIndex = 5;
            this.tabPage7.Text = "Special Status";
            this.tabPage7.UseVisualStyleBackColor = true;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new System.Drawing.Point(300, 12);
            this.label13.Name = "label13";
            this.label13.TabIndex = 0;
            this.label13.Text = "Select Special Status Categories (C1)";
            // 
            // specStatConditionBox
            // 
            this.specStatConditionBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.specStatConditionBox.FormattingEnabled = true;
            this.specStatConditionBox.Items.AddRange(new object[] {
            "C1",
            "C2"});
            this.specStatConditionBox.Location = new System.Drawing.Point(665, 8);
            this.specStatConditionBox.Name = "specStatConditionBox";
            this.specStatConditionBox.Size = new System.Drawing.Size(70, 21);
            this.specStatConditionBox.TabIndex = 1;
            this.specStatConditionBox.SelectedIndexChanged += new System.EventHandler(this.ConditionBox_SelectedIndexChanged);
            // 
            // ss_groupBox_C1
            // 
            this.ss_groupBox_C1.Controls.Add(this.ss_allCheck_C1);
            this.ss_groupBox_C1.Controls.Add(this.ss_FE_C1);
            this.ss_groupBox_C1.Controls.Add(this.ss_FT_C1);
            this.ss_groupBox_C1.Controls.Add(this.ss_PE_C1);
            this.ss_groupBox_C1.Controls.Add(this.ss_PT_C1);
            this.ss_groupBox_C1.Controls.Add(this.ss_CA_C1);
            this.ss_groupBox_C1.Controls.Add(this.ss_BM_C1);
            this.ss_groupBox_C1.Controls.Add(this.ss_FS_C1);
            this.ss_groupBox_C1.Controls.Add(this.ss_CE_C1);
            this.ss_groupBox_C1.Controls.Add(this.ss_CT_C1);
            this.ss_groupBox_C1.Controls.Add(this.ss_CF_C1);
            this.ss_groupBox_C1.Controls.Add(this.ss_CP_C1);
            this.ss_groupBox_C1.Controls.Add(this.ss_SC_C1);
            this.ss_groupBox_C1.Controls.Add(this.ss_CD_C1);
            this.ss_groupBox_C1.Location = new System.Drawing.Point(10, 40);
            this.ss_groupBox_C1.Name = "ss_groupBox_C1";
            this.ss_groupBox_C1.Size = new System.Drawing.Size(480, 230);
            this.ss_groupBox_C1.TabIndex = 2;
            this.ss_groupBox_C1.Text = "Special Status";
            // 
            // ss_allCheck_C1
            // 
            this.ss_allCheck_C1.AutoSize = true;
            this.ss_allCheck_C1.Location = new System.Drawing.Point(10, 20);
            this.ss_allCheck_C1.Name = "ss_allCheck_C1";
            this.ss_allCheck_C1.TabIndex = 0;
            this.ss_allCheck_C1.Text = "All";
            this.ss_allCheck_C1.Tag = "all";
            this.ss_allCheck_C1.UseVisualStyleBackColor = true;
            this.ss_allCheck_C1.CheckedChanged += new System.EventHandler(this.allCheck_CheckedChanged);
            // 
            // ss_FE_C1
            // 
            this.ss_FE_C1.AutoSize = true;
            this.ss_FE_C1.Location = new System.Drawing.Point(10, 45);
            this.ss_FE_C1.Name = "ss_FE_C1";
            this.ss_FE_C1.TabIndex = 1;
            this.ss_FE_C1.Text = "Federal Endangered";
            this.ss_FE_C1.Tag = "FED_END";
            this.ss_FE_C1.UseVisualStyleBackColor = true;
            this.ss_FE_C1.CheckedChanged += new System.EventHandler(this.allCheck_CheckedChanged);
            // 
            // ss_FT_C1
            // 
            this.ss_FT_C1.AutoSize = true;
            this.ss_FT_C1.Location = new System.Drawing.Point(10, 70);
            this.ss_FT_C1.Name = "ss_FT_C1";
            this.ss_FT_C1.TabIndex = 2;
            this.ss_FT_C1.Text = "Federal Threatened";
            this.ss_FT_C1.Tag = "FED_THR";
            this.ss_FT_C1.UseVisualStyleBackColor = true;
            this.ss_FT_C1.CheckedChanged += new System.EventHandler(this.allCheck_CheckedChanged);
            // 
            // ss_PE_C1
            // 
            this.ss_PE_C1.AutoSize = true;
            this.ss_PE_C1.Location = new System.Drawing.Point(10, 95);
            this.ss_PE_C1.Name = "ss_PE_C1";
            this.ss_PE_C1.TabIndex = 3;
            this.ss_PE_C1.Text = "Federal Proposed Endangered";
            this.ss_PE_C1.Tag = "FED_PR_END";
            this.ss_PE_C1.UseVisualStyleBackColor = true;
            this.ss_PE_C1.CheckedChanged += new System.EventHandler(this.allCheck_CheckedChanged);
            // 
            // ss_PT_C1
            // 
            this.ss_PT_C1.AutoSize = true;
            this.ss_PT_C1.Location = new System.Drawing.Point(10, 120);
            this.ss_PT_C1.Name = "ss_PT_C1";
            this.ss_PT_C1.TabIndex = 4;
            this.ss_PT_C1.Text = "Federal Proposed Threatened";
            this.ss_PT_C1.Tag = "FED_PR_THR";
            this.ss_PT_C1.UseVisualStyleBackColor = true;
            this.ss_PT_C1.CheckedChanged += new System.EventHandler(this.allCheck_CheckedChanged);
            // 
            // ss_CA_C1
            // 
            this.ss_CA_C1.AutoSize = true;
            this.ss_CA_C1.Location = new System.Drawing.Point(10, 145);
            this.ss_CA_C1.Name = "ss_CA_C1";
            this.ss_CA_C1.TabIndex = 5;
            this.ss_CA_C1.Text = "Federal Candidate";
            this.ss_CA_C1.Tag = "FED_CAN";
            this.ss_CA_C1.UseVisualStyleBackColor = true;
            this.ss_CA_C1.CheckedChanged += new System.EventHandler(this.allCheck_CheckedChanged);
            // 
            // ss_BM_C1
            // 
            this.ss_BM_C1.AutoSize = true;
            this.ss_BM_C1.Location = new System.Drawing.Point(10, 170);
            this.ss_BM_C1.Name = "ss_BM_C1";
            this.ss_BM_C1.TabIndex = 6;
            this.ss_BM_C1.Text = "BLM Sensitive";
            this.ss_BM_C1.Tag = "BLM_SEN";
            this.ss_BM_C1.UseVisualStyleBackColor = true;
            this.ss_BM_C1.CheckedChanged += new System.EventHandler(this.allCheck_CheckedChanged);
            // 
            // ss_FS_C1
            // 
            this.ss_FS_C1.AutoSize = true;
            this.ss_FS_C1.Location = new System.Drawing.Point(10, 195);
            this.ss_FS_C1.Name = "ss_FS_C1";
            this.ss_FS_C1.TabIndex = 7;
            this.ss_FS_C1.Text = "USFS Sensitive";
            this.ss_FS_C1.Tag = "FS_SEN";
            this.ss_FS_C1.UseVisualStyleBackColor = true;
            this.ss_FS_C1.CheckedChanged += new System.EventHandler(this.allCheck_CheckedChanged);
            // 
            // ss_CE_C1
            // 
            this.ss_CE_C1.AutoSize = true;
            this.ss_CE_C1.Location = new System.Drawing.Point(250, 45);
            this.ss_CE_C1.Name = "ss_CE_C1";
            this.ss_CE_C1.TabIndex = 8;
            this.ss_CE_C1.Text = "California Endangered";
            this.ss_CE_C1.Tag = "CAL_END";
            this.ss_CE_C1.UseVisualStyleBackColor = true;
            this.ss_CE_C1.CheckedChanged += new System.EventHandler(this.allCheck_CheckedChanged);
            // 
            // ss_CT_C1
            // 
            this.ss_CT_C1.AutoSize = true;
            this.ss_CT_C1.Location = new System.Drawing.Point(250, 70);
            this.ss_CT_C1.Name = "ss_CT_C1";
            this.ss_CT_C1.TabIndex = 9;
            this.ss_CT_C1.Text = "California Threatened";
            this.ss_CT_C1.Tag = "CAL_THR";
            this.ss_CT_C1.UseVisualStyleBackColor = true;
            this.ss_CT_C1.CheckedChanged += new System.EventHandler(this.allCheck_CheckedChanged);
            // 
            // ss_CF_C1
            // 
            this.ss_CF_C1.AutoSize = true;
            this.ss_CF_C1.Location = new System.Drawing.Point(250, 95);
            this.ss_CF_C1.Name = "ss_CF_C1";
            this.ss_CF_C1.TabIndex = 10;
            this.ss_CF_C1.Text = "California Fully Protected";
            this.ss_CF_C1.Tag = "CAL_FU_PRO";
            this.ss_CF_C1.UseVisualStyleBackColor = true;
            this.ss_CF_C1.CheckedChanged += new System.EventHandler(this.allCheck_CheckedChanged);
            // 
            // ss_CP_C1
            // 
            this.ss_CP_C1.AutoSize = true;
            this.ss_CP_C1.Location = new System.Drawing.Point(250, 120);
            this.ss_CP_C1.Name = "ss_CP_C1";
            this.ss_CP_C1.TabIndex = 11;
            this.ss_CP_C1.Text = "California Protected";
            this.ss_CP_C1.Tag = "CAL_PRO";
            this.ss_CP_C1.UseVisualStyleBackColor = true;
            this.ss_CP_C1.CheckedChanged += new System.EventHandler(this.allCheck_CheckedChanged);
            // 
            // ss_SC_C1
            // 
            this.ss_SC_C1.AutoSize = true;
            this.ss_SC_C1.Location = new System.Drawing.Point(250, 145);
            this.ss_SC_C1.Name = "ss_SC_C1";
            this.ss_SC_C1.TabIndex = 12;
            this.ss_SC_C1.Text = "California Species of Special Concern";
            this.ss_SC_C1.Tag = "CAL_SSC";
            this.ss_SC_C1.UseVisualStyleBackColor = true;
            this.ss_SC_C1.CheckedChanged += new System.EventHandler(this.allCheck_CheckedChanged);
            // 
            // ss_CD_C1
            // 
            this.ss_CD_C1.AutoSize = true;
            this.ss_CD_C1.Location = new System.Drawing.Point(250, 170);
            this.ss_CD_C1.Name = "ss_CD_C1";
            this.ss_CD_C1.TabIndex = 13;
            this.ss_CD_C1.Text = "CDF Sensitive";
            this.ss_CD_C1.Tag = "CDF_SEN";
            this.ss_CD_C1.UseVisualStyleBackColor = true;
            this.ss_CD_C1.CheckedChanged += new System.EventHandler(this.allCheck_CheckedChanged);
            // 
            // ss_groupBox_C2
            // 
            this.ss_groupBox_C2.Controls.Add(this.ss_allCheck_C2);
            this.ss_groupBox_C2.Controls.Add(this.ss_FE_C2);
            this.ss_groupBox_C2.Controls.Add(this.ss_FT_C2);
            this.ss_groupBox_C2.Controls.Add(this.ss_PE_C2);
            this.ss_groupBox_C2.Controls.Add(this.ss_PT_C2);
            this.ss_groupBox_C2.Controls.Add(this.ss_CA_C2);
            this.ss_groupBox_C2.Controls.Add(this.ss_BM_C2);
            this.ss_groupBox_C2.Controls.Add(this.ss_FS_C2);
            this.ss_groupBox_C2.Controls.Add(this.ss_CE_C2);
            this.ss_groupBox_C2.Controls.Add(this.ss_CT_C2);
            this.ss_groupBox_C2.Controls.Add(this.ss_CF_C2);
            this.ss_groupBox_C2.Controls.Add(this.ss_CP_C2);
            this.ss_groupBox_C2.Controls.Add(this.ss_SC_C2);
            this.ss_groupBox_C2.Controls.Add(this.ss_CD_C2);
            this.ss_groupBox_C2.Location = new System.Drawing.Point(10, 40);
            this.ss_groupBox_C2.Name = "ss_groupBox_C2";
            this.ss_groupBox_C2.Size = new System.Drawing.Size(480, 230);
            this.ss_groupBox_C2.TabIndex = 3;
            this.ss_groupBox_C2.Text = "Special Status";
            this.ss_groupBox_C2.Visible = false;
            // 
            // ss_allCheck_C2
            // 
            this.ss_allCheck_C2.AutoSize = true;
            this.ss_allCheck_C2.Location = new System.Drawing.Point(10, 20);
            this.ss_allCheck_C2.Name = "ss_allCheck_C2";
            this.ss_allCheck_C2.TabIndex = 0;
            this.ss_allCheck_C2.Text = "All";
            this.ss_allCheck_C2.Tag = "all";
            this.ss_allCheck_C2.UseVisualStyleBackColor = true;
            this.ss_allCheck_C2.CheckedChanged += new System.EventHandler(this.allCheck_CheckedChanged);
            // 
            // ss_FE_C2
            // 
            this.ss_FE_C2.AutoSize = true;
            this.ss_FE_C2.Location = new System.Drawing.Point(10, 45);
            this.ss_FE_C2.Name = "ss_FE_C2";
            this.ss_FE_C2.TabIndex = 1;
            this.ss_FE_C2.Text = "Federal Endangered";
            this.ss_FE_C2.Tag = "FED_END";
            this.ss_FE_C2.UseVisualStyleBackColor = true;
            this.ss_FE_C2.CheckedChanged += new System.EventHandler(this.allCheck_CheckedChanged);
            // 
            // ss_FT_C2
            // 
            this.ss_FT_C2.AutoSize = true;
            this.ss_FT_C2.Location = new System.Drawing.Point(10, 70);
            this.ss_FT_C2.Name = "ss_FT_C2";
            this.ss_FT_C2.TabIndex = 2;
            this.ss_FT_C2.Text = "Federal Threatened";
            this.ss_FT_C2.Tag = "FED_THR";
            this.ss_FT_C2.UseVisualStyleBackColor = true;
            this.ss_FT_C2.CheckedChanged += new System.EventHandler(this.allCheck_CheckedChanged);
            // 
            // ss_PE_C2
            // 
            this.ss_PE_C2.AutoSize = true;
            this.ss_PE_C2.Location = new System.Drawing.Point(10, 95);
            this.ss_PE_C2.Name = "ss_PE_C2";
            this.ss_PE_C2.TabIndex = 3;
            this.ss_PE_C2.Text = "Federal Proposed Endangered";
            this.ss_PE_C2.Tag = "FED_PR_END";
            this.ss_PE_C2.UseVisualStyleBackColor = true;
            this.ss_PE_C2.CheckedChanged += new System.EventHandler(this.allCheck_CheckedChanged);
            // 
            // ss_PT_C2
            // 
            this.ss_PT_C2.AutoSize = true;
            this.ss_PT_C2.Location = new System.Drawing.Point(10, 120);
            this.ss_PT_C2.Name = "ss_PT_C2";
            this.ss_PT_C2.TabIndex = 4;
            this.ss_PT_C2.Text = "Federal Proposed Threatened";
            this.ss_PT_C2.Tag = "FED_PR_THR";
            this.ss_PT_C2.UseVisualStyleBackColor = true;
            this.ss_PT_C2.CheckedChanged += new System.EventHandler(this.allCheck_CheckedChanged);
            // 
            // ss_CA_C2
            // 
            this.ss_CA_C2.AutoSize = true;
            this.ss_CA_C2.Location = new System.Drawing.Point(10, 145);
            this.ss_CA_C2.Name = "ss_CA_C2";
            this.ss_CA_C2.TabIndex = 5;
            this.ss_CA_C2.Text = "Federal Candidate";
            this.ss_CA_C2.Tag = "FED_CAN";
            this.ss_CA_C2.UseVisualStyleBackColor = true;
            this.ss_CA_C2.CheckedChanged += new System.EventHandler(this.allCheck_CheckedChanged);
            // 
            // ss_BM_C2
            // 
            this.ss_BM_C2.AutoSize = true;
            this.ss_BM_C2.Location = new System.Drawing.Point(10, 170);
            this.ss_BM_C2.Name = "ss_BM_C2";
            this.ss_BM_C2.TabIndex = 6;
            this.ss_BM_C2.Text = "BLM Sensitive";
            this.ss_BM_C2.Tag = "BLM_SEN";
            this.ss_BM_C2.UseVisualStyleBackColor = true;
            this.ss_BM_C2.CheckedChanged += new System.EventHandler(this.allCheck_CheckedChanged);
            // 
            // ss_FS_C2
            // 
            this.ss_FS_C2.AutoSize = true;
            this.ss_FS_C2.Location = new System.Drawing.Point(10, 195);
            this.ss_FS_C2.Name = "ss_FS_C2";
            this.ss_FS_C2.TabIndex = 7;
            this.ss_FS_C2.Text = "USFS Sensitive";
            this.ss_FS_C2.Tag = "FS_SEN";
            this.ss_FS_C2.UseVisualStyleBackColor = true;
            this.ss_FS_C2.CheckedChanged += new System.EventHandler(this.allCheck_CheckedChanged);
            // 
            // ss_CE_C2
            // 
            this.ss_CE_C2.AutoSize = true;
            this.ss_CE_C2.Location = new System.Drawing.Point(250, 45);
            this.ss_CE_C2.Name = "ss_CE_C2";
            this.ss_CE_C2.TabIndex = 8;
            this.ss_CE_C2.Text = "California Endangered";
            this.ss_CE_C2.Tag = "CAL_END";
            this.ss_CE_C2.UseVisualStyleBackColor = true;
            this.ss_CE_C2.CheckedChanged += new System.EventHandler(this.allCheck_CheckedChanged);
            // 
            // ss_CT_C2
            // 
            this.ss_CT_C2.AutoSize = true;
            this.ss_CT_C2.Location = new System.Drawing.Point(250, 70);
            this.ss_CT_C2.Name = "ss_CT_C2";
            this.ss_CT_C2.TabIndex = 9;
            this.ss_CT_C2.Text = "California Threatened";
            this.ss_CT_C2.Tag = "CAL_THR";
            this.ss_CT_C2.UseVisualStyleBackColor = true;
            this.ss_CT_C2.CheckedChanged += new System.EventHandler(this.allCheck_CheckedChanged);
            // 
            // ss_CF_C2
            // 
            this.ss_CF_C2.AutoSize = true;
            this.ss_CF_C2.Location = new System.Drawing.Point(250, 95);
            this.ss_CF_C2.Name = "ss_CF_C2";
            this.ss_CF_C2.TabIndex = 10;
            this.ss_CF_C2.Text = "California Fully Protected";
            this.ss_CF_C2.Tag = "CAL_FU_PRO";
            this.ss_CF_C2.UseVisualStyleBackColor = true;
            this.ss_CF_C2.CheckedChanged += new System.EventHandler(this.allCheck_CheckedChanged);
            // 
            // ss_CP_C2
            // 
            this.ss_CP_C2.AutoSize = true;
            this.ss_CP_C2.Location = new System.Drawing.Point(250, 120);
            this.ss_CP_C2.Name = "ss_CP_C2";
            this.ss_CP_C2.TabIndex = 11;
            this.ss_CP_C2.Text = "California Protected";
            this.ss_CP_C2.Tag = "CAL_PRO";
            this.ss_CP_C2.UseVisualStyleBackColor = true;
            this.ss_CP_C2.CheckedChanged += new System.EventHandler(this.allCheck_CheckedChanged);
            // 
            // ss_SC_C2
            // 
            this.ss_SC_C2.AutoSize = true;
            this.ss_SC_C2.Location = new System.Drawing.Point(250, 145);
            this.ss_SC_C2.Name = "ss_SC_C2";
            this.ss_SC_C2.TabIndex = 12;
            this.ss_SC_C2.Text = "California Species of Special Concern";
            this.ss_SC_C2.Tag = "CAL_SSC";
            this.ss_SC_C2.UseVisualStyleBackColor = true;
            this.ss_SC_C2.CheckedChanged += new System.EventHandler(this.allCheck_CheckedChanged);
            // 
            // ss_CD_C2
            // 
            this.ss_CD_C2.AutoSize = true;
            this.ss_CD_C2.Location = new System.Drawing.Point(250, 170);
            this.ss_CD_C2.Name = "ss_CD_C2";
            this.ss_CD_C2.TabIndex = 13;
            this.ss_CD_C2.Text = "CDF Sensitive";
            this.ss_CD_C2.Tag = "CDF_SEN";
            this.ss_CD_C2.UseVisualStyleBackColor = true;
            this.ss_CD_C2.CheckedChanged += new System.EventHandler(this.allCheck_CheckedChanged);
            // 
            // os_groupBox_C1
            // 
            this.os_groupBox_C1.Controls.Add(this.os_NA_C1);
            this.os_groupBox_C1.Controls.Add(this.os_IN_C1);
            this.os_groupBox_C1.Controls.Add(this.os_HA_C1);
            this.os_groupBox_C1.Location = new System.Drawing.Point(500, 40);
            this.os_groupBox_C1.Name = "os_groupBox_C1";
            this.os_groupBox_C1.Size = new System.Drawing.Size(240, 110);
            this.os_groupBox_C1.TabIndex = 4;
            this.os_groupBox_C1.Text = "Origin";
            // 
            // os_NA_C1
            // 
            this.os_NA_C1.AutoSize = true;
            this.os_NA_C1.Location = new System.Drawing.Point(10, 20);
            this.os_NA_C1.Name = "os_NA_C1";
            this.os_NA_C1.TabIndex = 0;
            this.os_NA_C1.Text = "Native";
            this.os_NA_C1.Tag = "NATIVE";
            this.os_NA_C1.UseVisualStyleBackColor = true;
            // 
            // os_IN_C1
            // 
            this.os_IN_C1.AutoSize = true;
            this.os_IN_C1.Location = new System.Drawing.Point(10, 45);
            this.os_IN_C1.Name = "os_IN_C1";
            this.os_IN_C1.TabIndex = 1;
            this.os_IN_C1.Text = "Introduced";
            this.os_IN_C1.Tag = "INTROD";
            this.os_IN_C1.UseVisualStyleBackColor = true;
            // 
            // os_HA_C1
            // 
            this.os_HA_C1.AutoSize = true;
            this.os_HA_C1.Location = new System.Drawing.Point(10, 70);
            this.os_HA_C1.Name = "os_HA_C1";
            this.os_HA_C1.TabIndex = 2;
            this.os_HA_C1.Text = "Harvest";
            this.os_HA_C1.Tag = "HARVEST";
            this.os_HA_C1.UseVisualStyleBackColor = true;
            // 
            // os_groupBox_C2
            // 
            this.os_groupBox_C2.Controls.Add(this.os_NA_C2);
            this.os_groupBox_C2.Controls.Add(this.os_IN_C2);
            this.os_groupBox_C2.Controls.Add(this.os_HA_C2);
            this.os_groupBox_C2.Location = new System.Drawing.Point(500, 40);
            this.os_groupBox_C2.Name = "os_groupBox_C2";
            this.os_groupBox_C2.Size = new System.Drawing.Size(240, 110);
            this.os_groupBox_C2.TabIndex = 5;
            this.os_groupBox_C2.Text = "Origin";
            this.os_groupBox_C2.Visible = false;
            // 
            // os_NA_C2
            // 
            this.os_NA_C2.AutoSize = true;
            this.os_NA_C2.Location = new System.Drawing.Point(10, 20);
            this.os_NA_C2.Name = "os_NA_C2";
            this.os_NA_C2.TabIndex = 0;
            this.os_NA_C2.Text = "Native";
            this.os_NA_C2.Tag = "NATIVE";
            this.os_NA_C2.UseVisualStyleBackColor = true;
            // 
            // os_IN_C2
            // 
            this.os_IN_C2.AutoSize = true;
            this.os_IN_C2.Location = new System.Drawing.Point(10, 45);
            this.os_IN_C2.Name = "os_IN_C2";
            this.os_IN_C2.TabIndex = 1;
            this.os_IN_C2.Text = "Introduced";
            this.os_IN_C2.Tag = "INTROD";
            this.os_IN_C2.UseVisualStyleBackColor = true;
            // 
            // os_HA_C2
            // 
            this.os_HA_C2.AutoSize = true;
            this.os_HA_C2.Location = new System.Drawing.Point(10, 70);
            this.os_HA_C2.Name = "os_HA_C2";
            this.os_HA_C2.TabIndex = 2;
            this.os_HA_C2.Text = "Harvest";
            this.os_HA_C2.Tag = "HARVEST";
            this.os_HA_C2.UseVisualStyleBackColor = true;
            // 
            // button18
            // 
            this.button18.UseVisualStyleBackColor = true;
            this.button18.Location = new System.Drawing.Point(500, 170);
            this.button18.Name = "button18";
            this.button18.Size = new System.Drawing.Size(150, 23);
            this.button18.TabIndex = 6;
            this.button18.Text = "Status Species Lists";
            this.button18.Click += new System.EventHandler(this.button13_Click_1);
            // 
            // button11
            // 
            this.button11.UseVisualStyleBackColor = true;
            this.button11.Location = new System.Drawing.Point(300, 478);
            this.button11.Name = "button11";
            this.button11.Size = new System.Drawing.Size(150, 23);
            this.button11.TabIndex = 7;
            this.button11.Text = "Copy C1 to C2";
            this.button11.Click += new System.EventHandler(this.button11_Click);
            // 
            // button25
            // 
            this.button25.UseVisualStyleBackColor = true;
            this.button25.Location = new System.Drawing.Point(10, 478);
            this.button25.Name = "button25";
            this.button25.Size = new System.Drawing.Size(75, 23);
            this.button25.TabIndex = 8;
            this.button25.Text = "< Back";
            this.button25.Click += new System.EventHandler(this.button25_Click);
            // 
            // button26
            // 
            this.button26.UseVisualStyleBackColor = true;
            this.button26.Location = new System.Drawing.Point(665, 478);
            this.button26.Name = "button26";
            this.button26.Size = new System.Drawing.Size(75, 23);
            this.button26.TabIndex = 9;
            this.button26.Text = "Next >";
            this.button26.Click += new System.EventHandler(this.button26_Click);
            // 
            // tabPage8
            // 
            this.tabPage8.Controls.Add(this.label14);
            this.tabPage8.Controls.Add(this.seasConditionBox);
            this.tabPage8.Controls.Add(this.habitatSeasonBox_C1);
            this.tabPage8.Controls.Add(this.habitatSeasonBox_C2);
            this.tabPage8.Controls.Add(this.locationSeasonBox_C1);
            this.tabPage8.Controls.Add(this.locationSeasonBox_C2);
            this.tabPage8.Controls.Add(this.button12);
            this.tabPage8.Controls.Add(this.button27);
            this.tabPage8.Controls.Add(this.button28);
            this.tabPage8.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage8.Location = new System.Drawing.Point(4, 22);
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Size = new System.Drawing.Size(752, 510);
            this.tabPage8.TabIndex = 6;
            this.tabPage8.Text = "Seasonality";
            this.tabPage8.UseVisualStyleBackColor = true;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new System.Drawing.Point(300, 12);
            this.label14.Name = "label14";
            this.label14.TabIndex = 0;
            this.label14.Text = "Select Seasonality Pattern (C1)";
            // 
            // seasConditionBox
            // 
            this.seasConditionBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.seasConditionBox.FormattingEnabled = true;
            this.seasConditionBox.Items.AddRange(new object[] {
            "C1",
            "C2"});
            this.seasConditionBox.Location = new System.Drawing.Point(665, 8);
            this.seasConditionBox.Name = "seasConditionBox";
            this.seasConditionBox.Size = new System.Drawing.Size(70, 21);
            this.seasConditionBox.TabIndex = 1;
            this.seasConditionBox.SelectedIndexChanged += new System.EventHandler(this.ConditionBox_SelectedIndexChanged);
            // 
            // habitatSeasonBox_C1
            // 
            this.habitatSeasonBox_C1.Controls.Add(this.h_allCheck_C1);
            this.habitatSeasonBox_C1.Controls.Add(this.h_yearlong_C1);
            this.habitatSeasonBox_C1.Controls.Add(this.h_summer_C1);
            this.habitatSeasonBox_C1.Controls.Add(this.h_winter_C1);
            this.habitatSeasonBox_C1.Controls.Add(this.h_migrants_C1);
            this.habitatSeasonBox_C1.Location = new System.Drawing.Point(10, 40);
            this.habitatSeasonBox_C1.Name = "habitatSeasonBox_C1";
            this.habitatSeasonBox_C1.Size = new System.Drawing.Size(300, 160);
            this.habitatSeasonBox_C1.TabIndex = 2;
            this.habitatSeasonBox_C1.Text = "Habitat Seasonality";
            // 
            // h_allCheck_C1
            // 
            this.h_allCheck_C1.AutoSize = true;
            this.h_allCheck_C1.Location = new System.Drawing.Point(10, 20);
            this.h_allCheck_C1.Name = "h_allCheck_C1";
            this.h_allCheck_C1.TabIndex = 0;
            this.h_allCheck_C1.Text = "All";
            this.h_allCheck_C1.Tag = "all";
            this.h_allCheck_C1.UseVisualStyleBackColor = true;
            this.h_allCheck_C1.CheckedChanged += new System.EventHandler(this.allCheck_CheckedChanged);
            // 
            // h_yearlong_C1
            // 
            this.h_yearlong_C1.AutoSize = true;
            this.h_yearlong_C1.Location = new System.Drawing.Point(10, 45);
            this.h_yearlong_C1.Name = "h_yearlong_C1";
            this.h_yearlong_C1.TabIndex = 1;
            this.h_yearlong_C1.Text = "Yearlong";
            this.h_yearlong_C1.Tag = "Y";
            this.h_yearlong_C1.UseVisualStyleBackColor = true;
            this.h_yearlong_C1.CheckedChanged += new System.EventHandler(this.allCheck_CheckedChanged);
            // 
            // h_summer_C1
            // 
            this.h_summer_C1.AutoSize = true;
            this.h_summer_C1.Location = new System.Drawing.Point(10, 70);
            this.h_summer_C1.Name = "h_summer_C1";
            this.h_summer_C1.TabIndex = 2;
            this.h_summer_C1.Text = "Summer";
            this.h_summer_C1.Tag = "S";
            this.h_summer_C1.UseVisualStyleBackColor = true;
            this.h_summer_C1.CheckedChanged += new System.EventHandler(this.allCheck_CheckedChanged);
            // 
            // h_winter_C1
            // 
            this.h_winter_C1.AutoSize = true;
            this.h_winter_C1.Location = new System.Drawing.Point(10, 95);
            this.h_winter_C1.Name = "h_winter_C1";
            this.h_winter_C1.TabIndex = 3;
            this.h_winter_C1.Text = "Winter";
            this.h_winter_C1.Tag = "W";
            this.h_winter_C1.UseVisualStyleBackColor = true;
            this.h_winter_C1.CheckedChanged += new System.EventHandler(this.allCheck_CheckedChanged);
            // 
            // h_migrants_C1
            // 
            this.h_migrants_C1.AutoSize = true;
            this.h_migrants_C1.Location = new System.Drawing.Point(10, 120);
            this.h_migrants_C1.Name = "h_migrants_C1";
            this.h_migrants_C1.TabIndex = 4;
            this.h_migrants_C1.Text = "Migrant";
            this.h_migrants_C1.Tag = "M";
            this.h_migrants_C1.UseVisualStyleBackColor = true;
            this.h_migrants_C1.CheckedChanged += new System.EventHandler(this.allCheck_CheckedChanged);
            // 
            // habitatSeasonBox_C2
            // 
            this.habitatSeasonBox_C2.Controls.Add(this.h_allCheck_C2);
            this.habitatSeasonBox_C2.Controls.Add(this.h_yearlong_C2);
            this.habitatSeasonBox_C2.Controls.Add(this.h_summer_C2);
            this.habitatSeasonBox_C2.Controls.Add(this.h_winter_C2);
            this.habitatSeasonBox_C2.Controls.Add(this.h_migrants_C2);
            this.habitatSeasonBox_C2.Location = new System.Drawing.Point(10, 40);
            this.habitatSeasonBox_C2.Name = "habitatSeasonBox_C2";
            this.habitatSeasonBox_C2.Size = new System.Drawing.Size(300, 160);
            this.habitatSeasonBox_C2.TabIndex = 3;
            this.habitatSeasonBox_C2.Text = "Habitat Seasonality";
            this.habitatSeasonBox_C2.Visible = false;
            // 
            // h_allCheck_C2
            // 
            this.h_allCheck_C2.AutoSize = true;
            this.h_allCheck_C2.Location = new System.Drawing.Point(10, 20);
            this.h_allCheck_C2.Name = "h_allCheck_C2";
            this.h_allCheck_C2.TabIndex = 0;
            this.h_allCheck_C2.Text = "All";
            this.h_allCheck_C2.Tag = "all";
            this.h_allCheck_C2.UseVisualStyleBackColor = true;
            this.h_allCheck_C2.CheckedChanged += new System.EventHandler(this.allCheck_CheckedChanged);
            // 
            // h_yearlong_C2
            // 
            this.h_yearlong_C2.AutoSize = true;
            this.h_yearlong_C2.Location = new System.Drawing.Point(10, 45);
            this.h_yearlong_C2.Name = "h_yearlong_C2";
            this.h_yearlong_C2.TabIndex = 1;
            this.h_yearlong_C2.Text = "Yearlong";
            this.h_yearlong_C2.Tag = "Y";
            this.h_yearlong_C2.UseVisualStyleBackColor = true;
            this.h_yearlong_C2.CheckedChanged += new System.EventHandler(this.allCheck_CheckedChanged);
            // 
            // h_summer_C2
            // 
            this.h_summer_C2.AutoSize = true;
            this.h_summer_C2.Location = new System.Drawing.Point(10, 70);
            this.h_summer_C2.Name = "h_summer_C2";
            this.h_summer_C2.TabIndex = 2;
            this.h_summer_C2.Text = "Summer";
            this.h_summer_C2.Tag = "S";
            this.h_summer_C2.UseVisualStyleBackColor = true;
            this.h_summer_C2.CheckedChanged += new System.EventHandler(this.allCheck_CheckedChanged);
            // 
            // h_winter_C2
            // 
            this.h_winter_C2.AutoSize = true;
            this.h_winter_C2.Location = new System.Drawing.Point(10, 95);
            this.h_winter_C2.Name = "h_winter_C2";
            this.h_winter_C2.TabIndex = 3;
            this.h_winter_C2.Text = "Winter";
            this.h_winter_C2.Tag = "W";
            this.h_winter_C2.UseVisualStyleBackColor = true;
            this.h_winter_C2.CheckedChanged += new System.EventHandler(this.allCheck_CheckedChanged);
            // 
            // h_migrants_C2
            // 
            this.h_migrants_C2.AutoSize = true;
            this.h_migrants_C2.Location = new System.Drawing.Point(10, 120);
            this.h_migrants_C2.Name = "h_migrants_C2";
            this.h_migrants_C2.TabIndex = 4;
            this.h_migrants_C2.Text = "Migrant";
            this.h_migrants_C2.Tag = "M";
            this.h_migrants_C2.UseVisualStyleBackColor = true;
            this.h_migrants_C2.CheckedChanged += new System.EventHandler(this.allCheck_CheckedChanged);
            // 
            // locationSeasonBox_C1
            // 
            this.locationSeasonBox_C1.Controls.Add(this.l_allCheck_C1);
            this.locationSeasonBox_C1.Controls.Add(this.l_yearlong_C1);
            this.locationSeasonBox_C1.Controls.Add(this.l_summer_C1);
            this.locationSeasonBox_C1.Controls.Add(this.l_winter_C1);
            this.locationSeasonBox_C1.Controls.Add(this.l_migrants_C1);
            this.locationSeasonBox_C1.Location = new System.Drawing.Point(330, 40);
            this.locationSeasonBox_C1.Name = "locationSeasonBox_C1";
            this.locationSeasonBox_C1.Size = new System.Drawing.Size(300, 160);
            this.locationSeasonBox_C1.TabIndex = 4;
            this.locationSeasonBox_C1.Text = "Location Seasonality";
            // 
            // l_allCheck_C1
            // 
            this.l_allCheck_C1.AutoSize = true;
            this.l_allCheck_C1.Location = new System.Drawing.Point(10, 20);
            this.l_allCheck_C1.Name = "l_allCheck_C1";
            this.l_allCheck_C1.TabIndex = 0;
            this.l_allCheck_C1.Text = "All";
            this.l_allCheck_C1.Tag = "all";
            this.l_allCheck_C1.UseVisualStyleBackColor = true;
            this.l_allCheck_C1.CheckedChanged += new System.EventHandler(this.allCheck_CheckedChanged);
            // 
            // l_yearlong_C1
            // 
            this.l_yearlong_C1.AutoSize = true;
            this.l_yearlong_C1.Location = new System.Drawing.Point(10, 45);
            this.l_yearlong_C1.Name = "l_yearlong_C1";
            this.l_yearlong_C1.TabIndex = 1;
            this.l_yearlong_C1.Text = "Yearlong";
            this.l_yearlong_C1.Tag = "Y";
            this.l_yearlong_C1.UseVisualStyleBackColor = true;
            this.l_yearlong_C1.CheckedChanged += new System.EventHandler(this.allCheck_CheckedChanged);
            // 
            // l_summer_C1
            // 
            this.l_summer_C1.AutoSize = true;
            this.l_summer_C1.Location = new System.Drawing.Point(10, 70);
            this.l_summer_C1.Name = "l_summer_C1";
            this.l_summer_C1.TabIndex = 2;
            this.l_summer_C1.Text = "Summer";
            this.l_summer_C1.Tag = "S";
            this.l_summer_C1.UseVisualStyleBackColor = true;
            this.l_summer_C1.CheckedChanged += new System.EventHandler(this.allCheck_CheckedChanged);
            // 
            // l_winter_C1
            // 
            this.l_winter_C1.AutoSize = true;
            this.l_winter_C1.Location = new System.Drawing.Point(10, 95);
            this.l_winter_C1.Name = "l_winter_C1";
            this.l_winter_C1.TabIndex = 3;
            this.l_winter_C1.Text = "Winter";
            this.l_winter_C1.Tag = "W";
            this.l_winter_C1.UseVisualStyleBackColor = true;
            this.l_winter_C1.CheckedChanged += new System.EventHandler(this.allCheck_CheckedChanged);
            // 
            // l_migrants_C1
            // 
            this.l_migrants_C1.AutoSize = true;
            this.l_migrants_C1.Location = new System.Drawing.Point(10, 120);
            this.l_migrants_C1.Name = "l_migrants_C1";
            this.l_migrants_C1.TabIndex = 4;
            this.l_migrants_C1.Text = "Migrant";
            this.l_migrants_C1.Tag = "M";
            this.l_migrants_C1.UseVisualStyleBackColor = true;
            this.l_migrants_C1.CheckedChanged += new System.EventHandler(this.allCheck_CheckedChanged);
            // 
            // locationSeasonBox_C2
            // 
            this.locationSeasonBox_C2.Controls.Add(this.l_allCheck_C2);
            this.locationSeasonBox_C2.Controls.Add(this.l_yearlong_C2);
            this.locationSeasonBox_C2.Controls.Add(this.l_summer_C2);
            this.locationSeasonBox_C2.Controls.Add(this.l_winter_C2);
            this.locationSeasonBox_C2.Controls.Add(this.l_migrants_C2);
            this.locationSeasonBox_C2.Location = new System.Drawing.Point(330, 40);
            this.locationSeasonBox_C2.Name = "locationSeasonBox_C2";
            this.locationSeasonBox_C2.Size = new System.Drawing.Size(300, 160);
            this.locationSeasonBox_C2.TabIndex = 5;
            this.locationSeasonBox_C2.Text = "Location Seasonality";
            this.locationSeasonBox_C2.Visible = false;
            // 
            // l_allCheck_C2
            // 
            this.l_allCheck_C2.AutoSize = true;
            this.l_allCheck_C2.Location = new System.Drawing.Point(10, 20);
            this.l_allCheck_C2.Name = "l_allCheck_C2";
            this.l_allCheck_C2.TabIndex = 0;
            this.l_allCheck_C2.Text = "All";
            this.l_allCheck_C2.Tag = "all";
            this.l_allCheck_C2.UseVisualStyleBackColor = true;
            this.l_allCheck_C2.CheckedChanged += new System.EventHandler(this.allCheck_CheckedChanged);
            // 
            // l_yearlong_C2
            // 
            this.l_yearlong_C2.AutoSize = true;
            this.l_yearlong_C2.Location = new System.Drawing.Point(10, 45);
            this.l_yearlong_C2.Name = "l_yearlong_C2";
            this.l_yearlong_C2.TabIndex = 1;
            this.l_yearlong_C2.Text = "Yearlong";
            this.l_yearlong_C2.Tag = "Y";
            this.l_yearlong_C2.UseVisualStyleBackColor = true;
            this.l_yearlong_C2.CheckedChanged += new System.EventHandler(this.allCheck_CheckedChanged);
            // 
            // l_summer_C2
            // 
            this.l_summer_C2.AutoSize = true;
            this.l_summer_C2.Location = new System.Drawing.Point(10, 70);
            this.l_summer_C2.Name = "l_summer_C2";
            this.l_summer_C2.TabIndex = 2;
            this.l_summer_C2.Text = "Summer";
            this.l_summer_C2.Tag = "S";
            this.l_summer_C2.UseVisualStyleBackColor = true;
            this.l_summer_C2.CheckedChanged += new System.EventHandler(this.allCheck_CheckedChanged);
            // 
            // l_winter_C2
            // 
            this.l_winter_C2.AutoSize = true;
            this.l_winter_C2.Location = new System.Drawing.Point(10, 95);
            this.l_winter_C2.Name = "l_winter_C2";
            this.l_winter_C2.TabIndex = 3;
            this.l_winter_C2.Text = "Winter";
            this.l_winter_C2.Tag = "W";
            this.l_winter_C2.UseVisualStyleBackColor = true;
            this.l_winter_C2.CheckedChanged += new System.EventHandler(this.allCheck_CheckedChanged);
            // 
            // l_migrants_C2
            // 
            this.l_migrants_C2.AutoSize = true;
            this.l_migrants_C2.Location = new System.Drawing.Point(10, 120);
            this.l_migrants_C2.Name = "l_migrants_C2";
            this.l_migrants_C2.TabIndex = 4;
            this.l_migrants_C2.Text = "Migrant";
            this.l_migrants_C2.Tag = "M";
            this.l_migrants_C2.UseVisualStyleBackColor = true;
            this.l_migrants_C2.CheckedChanged += new System.EventHandler(this.allCheck_CheckedChanged);
            // 
            // button12
            // 
            this.button12.UseVisualStyleBackColor = true;
            this.button12.Location = new System.Drawing.Point(300, 478);
            this.button12.Name = "button12";
            this.button12.Size = new System.Drawing.Size(150, 23);
            this.button12.TabIndex = 6;
            this.button12.Text = "Copy C1 to C2";
            this.button12.Click += new System.EventHandler(this.button12_Click);
            // 
            // button27
            // 
            this.button27.UseVisualStyleBackColor = true;
            this.button27.Location = new System.Drawing.Point(10, 478);
            this.button27.Name = "button27";
            this.button27.Size = new System.Drawing.Size(75, 23);
            this.button27.TabIndex = 7;
            this.button27.Text = "< Back";
            this.button27.Click += new System.EventHandler(this.button27_Click);
            // 
            // button28
            // 
            this.button28.UseVisualStyleBackColor = true;
            this.button28.Location = new System.Drawing.Point(665, 478);
            this.button28.Name = "button28";
            this.button28.Size = new System.Drawing.Size(75, 23);
            this.button28.TabIndex = 8;
            this.button28.Text = "Next >";
            this.button28.Click += new System.EventHandler(this.button28_Click);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.label19);
            this.tabPage3.Controls.Add(this.reportType);
            this.tabPage3.Controls.Add(this.label32);
            this.tabPage3.Controls.Add(this.calcMethod);
            this.tabPage3.Controls.Add(this.runQuery);
            this.tabPage3.Controls.Add(this.cancel);
            this.tabPage3.Controls.Add(this.progressLab);
            this.tabPage3.Controls.Add(this.progressBar1);
            this.tabPage3.Controls.Add(this.button4);
            this.tabPage3.Controls.Add(this.button1);
            this.tabPage3.Controls.Add(this.button5);
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(752, 510);
            this.tabPage3.TabIndex = 7;
            this.tabPage3.Text = "Run Query";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(20, 43);
            this.label19.Name = "label19";
            this.label19.TabIndex = 0;
            this.label19.Text = "Report Type";
            // 
            // reportType
            // 
            this.reportType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.reportType.FormattingEnabled = true;
            this.reportType.Items.AddRange(new object[] {
            "Species Comparison",
            "Habitat Value Comparisons"});
            this.reportType.Location = new System.Drawing.Point(150, 40);
            this.reportType.Name = "reportType";
            this.reportType.Size = new System.Drawing.Size(250, 21);
            this.reportType.TabIndex = 1;
            this.reportType.SelectedIndexChanged += new System.EventHandler(this.reportType_SelectedIndexChanged);
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(20, 78);
            this.label32.Name = "label32";
            this.label32.TabIndex = 2;
            this.label32.Text = "Calculation Method";
            // 
            // calcMethod
            // 
            this.calcMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.calcMethod.FormattingEnabled = true;
            this.calcMethod.Items.AddRange(new object[] {
            "Arithmetic Mean",
            "Geometric Mean"});
            this.calcMethod.Location = new System.Drawing.Point(150, 75);
            this.calcMethod.Name = "calcMethod";
            this.calcMethod.Size = new System.Drawing.Size(250, 21);
            this.calcMethod.TabIndex = 3;
            // 
            // runQuery
            // 
            this.runQuery.UseVisualStyleBackColor = true;
            this.runQuery.Location = new System.Drawing.Point(150, 120);
            this.runQuery.Name = "runQuery";
            this.runQuery.Size = new System.Drawing.Size(120, 30);
            this.runQuery.TabIndex = 4;
            this.runQuery.Text = "Run Query";
            this.runQuery.Click += new System.EventHandler(this.runQuery_Click);
            // 
            // cancel
            // 
            this.cancel.Location = new System.Drawing.Point(280, 120);
            this.cancel.Name = "cancel";
            this.cancel.Size = new System.Drawing.Size(120, 30);
            this.cancel.TabIndex = 5;
            this.cancel.Text = "Cancel";
            this.cancel.Enabled = false;
            this.cancel.UseVisualStyleBackColor = true;
            this.cancel.Click += new System.EventHandler(this.cancel_Click);
            // 
            // progressLab
            // 
            this.progressLab.AutoSize = true;
            this.progressLab.Location = new System.Drawing.Point(150, 165);
            this.progressLab.Name = "progressLab";
            this.progressLab.TabIndex = 6;
            this.progressLab.Text = "Generating report...";
            this.progressLab.Visible = false;
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(150, 185);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(400, 23);
            this.progressBar1.TabIndex = 7;
            // 
            // button4
            // 
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Location = new System.Drawing.Point(150, 240);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(120, 30);
            this.button4.TabIndex = 8;
            this.button4.Text = "Save Query";
            this.button4.Click += new System.EventHandler(this.button4_Click_1);
            // 
            // button1
            // 
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Location = new System.Drawing.Point(280, 240);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(120, 30);
            this.button1.TabIndex = 9;
            this.button1.Text = "Load Query";
            this.button1.Click += new System.EventHandler(this.button1_Click_1);
            // 
            // button5
            // 
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Location = new System.Drawing.Point(10, 478);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(75, 23);
            this.button5.TabIndex = 10;
            this.button5.Text = "< Back";
            this.button5.Click += new System.EventHandler(this.button5_Click_1);
            // 
            // twoConditionQuery
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(760, 560);
            this.Controls.Add(this.twoQueryTabControl);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "twoConditionQuery";
            this.Text = "Two Condition Query";
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.twoQueryTabControl.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.locationOptBox.ResumeLayout(false);
            this.locationOptBox.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.habSuitBoxC1.ResumeLayout(false);
            this.habSuitBoxC1.PerformLayout();
            this.habSuitBoxC2.ResumeLayout(false);
            this.habSuitBoxC2.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.elemExludeThreshBoxC1.ResumeLayout(false);
            this.elemExludeThreshBoxC1.PerformLayout();
            this.elemExludeThreshBoxC2.ResumeLayout(false);
            this.elemExludeThreshBoxC2.PerformLayout();
            this.tabPage6.ResumeLayout(false);
            this.tabPage6.PerformLayout();
            this.tabPage7.ResumeLayout(false);
            this.tabPage7.PerformLayout();
            this.ss_groupBox_C1.ResumeLayout(false);
            this.ss_groupBox_C1.PerformLayout();
            this.ss_groupBox_C2.ResumeLayout(false);
            this.ss_groupBox_C2.PerformLayout();
            this.os_groupBox_C1.ResumeLayout(false);
            this.os_groupBox_C1.PerformLayout();
            this.os_groupBox_C2.ResumeLayout(false);
            this.os_groupBox_C2.PerformLayout();
            this.tabPage8.ResumeLayout(false);
            this.tabPage8.PerformLayout();
            this.habitatSeasonBox_C1.ResumeLayout(false);
            this.habitatSeasonBox_C1.PerformLayout();
            this.habitatSeasonBox_C2.ResumeLayout(false);
            this.habitatSeasonBox_C2.PerformLayout();
            this.locationSeasonBox_C1.ResumeLayout(false);
            this.locationSeasonBox_C1.PerformLayout();
            this.locationSeasonBox_C2.ResumeLayout(false);
            this.locationSeasonBox_C2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem queryToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveQueryToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem loadQueryToolStripMenuItem;
        private System.Windows.Forms.TabControl twoQueryTabControl;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox locConditionBox;
        private System.Windows.Forms.GroupBox locationOptBox;
        private System.Windows.Forms.RadioButton loc_counties;
        private System.Windows.Forms.RadioButton loc_ecoregions;
        private System.Windows.Forms.RadioButton loc_hydroregions;
        private System.Windows.Forms.RadioButton loc_forrests;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.LinkLabel linkLabel2;
        private System.Windows.Forms.LinkLabel linkLabel3;
        private System.Windows.Forms.LinkLabel linkLabel4;
        private System.Windows.Forms.ListBox loc_availableList;
        private System.Windows.Forms.Button loc_addButton;
        private System.Windows.Forms.Button loc_addAllButton;
        private System.Windows.Forms.Button loc_removeButton;
        private System.Windows.Forms.Button loc_removeAllButton;
        private System.Windows.Forms.ListBox loc_selectedList_C1;
        private System.Windows.Forms.ListBox loc_selectedList_C2;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.Button button13;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox habConditionBox;
        private System.Windows.Forms.TreeView habTreeViewC1;
        private System.Windows.Forms.TreeView habTreeViewC2;
        private System.Windows.Forms.GroupBox habSuitBoxC1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox reproBoxC1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox coverBoxC1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox feedingBoxC1;
        private System.Windows.Forms.GroupBox habSuitBoxC2;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox reproBoxC2;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox coverBoxC2;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox feedingBoxC2;
        private System.Windows.Forms.CheckBox toggleStages;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.Button button15;
        private System.Windows.Forms.Button button16;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.ComboBox habStageConditionBox;
        private System.Windows.Forms.ListBox habitatsBoxC1;
        private System.Windows.Forms.ListBox habitatsBoxC2;
        private System.Windows.Forms.TreeView habStageBoxC1;
        private System.Windows.Forms.TreeView habStageBoxC2;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.Button button8;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox elemConditionBox;
        private System.Windows.Forms.TreeView elemTreeViewC1;
        private System.Windows.Forms.TreeView elemTreeViewC2;
        private System.Windows.Forms.GroupBox elemExludeThreshBoxC1;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox elmReproBoxC1;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox elmCovBoxC1;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.ComboBox elmFeedBoxC1;
        private System.Windows.Forms.GroupBox elemExludeThreshBoxC2;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.ComboBox elmReproBoxC2;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.ComboBox elmCovBoxC2;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.ComboBox elmFeedBoxC2;
        private System.Windows.Forms.Button button9;
        private System.Windows.Forms.Button button14;
        private System.Windows.Forms.Button button17;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox specConditionBox;
        private System.Windows.Forms.RadioButton spec_taxonomic;
        private System.Windows.Forms.RadioButton spec_alphabetic;
        private System.Windows.Forms.ListBox spec_availableList;
        private System.Windows.Forms.Button spec_addButton;
        private System.Windows.Forms.Button spec_addAllButton;
        private System.Windows.Forms.Button spec_removeButton;
        private System.Windows.Forms.Button spec_removeAllButton;
        private System.Windows.Forms.ListBox spec_selectedList_C1;
        private System.Windows.Forms.ListBox spec_selectedList_C2;
        private System.Windows.Forms.Button button10;
        private System.Windows.Forms.Button button19;
        private System.Windows.Forms.Button button20;
        private System.Windows.Forms.TabPage tabPage7;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ComboBox specStatConditionBox;
        private System.Windows.Forms.GroupBox ss_groupBox_C1;
        private System.Windows.Forms.CheckBox ss_allCheck_C1;
        private System.Windows.Forms.CheckBox ss_FE_C1;
        private System.Windows.Forms.CheckBox ss_FT_C1;
        private System.Windows.Forms.CheckBox ss_PE_C1;
        private System.Windows.Forms.CheckBox ss_PT_C1;
        private System.Windows.Forms.CheckBox ss_CA_C1;
        private System.Windows.Forms.CheckBox ss_BM_C1;
        private System.Windows.Forms.CheckBox ss_FS_C1;
        private System.Windows.Forms.CheckBox ss_CE_C1;
        private System.Windows.Forms.CheckBox ss_CT_C1;
        private System.Windows.Forms.CheckBox ss_CF_C1;
        private System.Windows.Forms.CheckBox ss_CP_C1;
        private System.Windows.Forms.CheckBox ss_SC_C1;
        private System.Windows.Forms.CheckBox ss_CD_C1;
        private System.Windows.Forms.GroupBox ss_groupBox_C2;
        private System.Windows.Forms.CheckBox ss_allCheck_C2;
        private System.Windows.Forms.CheckBox ss_FE_C2;
        private System.Windows.Forms.CheckBox ss_FT_C2;
        private System.Windows.Forms.CheckBox ss_PE_C2;
        private System.Windows.Forms.CheckBox ss_PT_C2;
        private System.Windows.Forms.CheckBox ss_CA_C2;
        private System.Windows.Forms.CheckBox ss_BM_C2;
        private System.Windows.Forms.CheckBox ss_FS_C2;
        private System.Windows.Forms.CheckBox ss_CE_C2;
        private System.Windows.Forms.CheckBox ss_CT_C2;
        private System.Windows.Forms.CheckBox ss_CF_C2;
        private System.Windows.Forms.CheckBox ss_CP_C2;
        private System.Windows.Forms.CheckBox ss_SC_C2;
        private System.Windows.Forms.CheckBox ss_CD_C2;
        private System.Windows.Forms.GroupBox os_groupBox_C1;
        private System.Windows.Forms.CheckBox os_NA_C1;
        private System.Windows.Forms.CheckBox os_IN_C1;
        private System.Windows.Forms.CheckBox os_HA_C1;
        private System.Windows.Forms.GroupBox os_groupBox_C2;
        private System.Windows.Forms.CheckBox os_NA_C2;
        private System.Windows.Forms.CheckBox os_IN_C2;
        private System.Windows.Forms.CheckBox os_HA_C2;
        private System.Windows.Forms.Button button18;
        private System.Windows.Forms.Button button11;
        private System.Windows.Forms.Button button25;
        private System.Windows.Forms.Button button26;
        private System.Windows.Forms.TabPage tabPage8;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.ComboBox seasConditionBox;
        private System.Windows.Forms.GroupBox habitatSeasonBox_C1;
        private System.Windows.Forms.CheckBox h_allCheck_C1;
        private System.Windows.Forms.CheckBox h_yearlong_C1;
        private System.Windows.Forms.CheckBox h_summer_C1;
        private System.Windows.Forms.CheckBox h_winter_C1;
        private System.Windows.Forms.CheckBox h_migrants_C1;
        private System.Windows.Forms.GroupBox habitatSeasonBox_C2;
        private System.Windows.Forms.CheckBox h_allCheck_C2;
        private System.Windows.Forms.CheckBox h_yearlong_C2;
        private System.Windows.Forms.CheckBox h_summer_C2;
        private System.Windows.Forms.CheckBox h_winter_C2;
        private System.Windows.Forms.CheckBox h_migrants_C2;
        private System.Windows.Forms.GroupBox locationSeasonBox_C1;
        private System.Windows.Forms.CheckBox l_allCheck_C1;
        private System.Windows.Forms.CheckBox l_yearlong_C1;
        private System.Windows.Forms.CheckBox l_summer_C1;
        private System.Windows.Forms.CheckBox l_winter_C1;
        private System.Windows.Forms.CheckBox l_migrants_C1;
        private System.Windows.Forms.GroupBox locationSeasonBox_C2;
        private System.Windows.Forms.CheckBox l_allCheck_C2;
        private System.Windows.Forms.CheckBox l_yearlong_C2;
        private System.Windows.Forms.CheckBox l_summer_C2;
        private System.Windows.Forms.CheckBox l_winter_C2;
        private System.Windows.Forms.CheckBox l_migrants_C2;
        private System.Windows.Forms.Button button12;
        private System.Windows.Forms.Button button27;
        private System.Windows.Forms.Button button28;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.ComboBox reportType;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.ComboBox calcMethod;
        private System.Windows.Forms.Button runQuery;
        private System.Windows.Forms.Button cancel;
        private System.Windows.Forms.Label progressLab;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
