//--------------------------------------------------------------------------------
// Program:		CWHR Database Access System
//
// File:	specInfo
//
// Purpose:		Provide a user friendly front-end access to search the CWHR database
//				for information about species and their habitat requirements
//
// Created:		4/2015
//
//--------------------------------------------------------------------------------
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;

namespace CWHR
{
    /// <summary>
    /// ===============================
    /// Form spec information
    /// primary form that provides access to all criteria
    /// and reports for species.
    /// 
    /// The species list will show only modeled species
    ///
    /// Selecting a species in the list will display relevant species
    /// attributes as seen in the Excel spreadsheet version of the CWHR database.
    /// 
    /// From this dialog you can look at one of 5 criteria or generate a report. Criteria clicked
    /// on will launch their respective dialog.
    /// 
    /// This form will remain open while other dialogs are called. Subsequent calls to open a selected
    /// criteria will do nothing if one is already open, or in other words, only one criteria
    /// dialog is open at a time.
    /// 
    /// The report button handles all the report generation from this form. No subsequenct dialogs for reports
    /// are launched.
    /// 
    /// Form specInfo 
    /// ===============================
    /// </summary>
    public class specInfo : Form
    {
        /// <summary>
        /// Shared by both queries on this form: the filtered list query in getSpeciesData and the
        /// single-species detail query in getSpecDetails.
        /// </summary>
        sqlControl query = new sqlControl();
        /// <summary>
        /// Stays false until the Load event, so getSpecDetails ignores any selection change raised
        /// earlier, such as while the constructor fills the list.
        /// </summary>
        bool loaded = false;
        /// <summary>
        /// Column shown as list text, also used in the not-null/not-empty condition; the initial
        /// values of these three fields match the Taxonomic radio button, which the designer checks
        /// by default.
        /// </summary>
        string displayVal = "NAME";
        string nameSearchVal = "NAME";
        /// <summary>
        /// Column passed as the ORDER BY value; sortSpecs switches it between TAXA_SORT, NAME and
        /// SCI_NAME.
        /// </summary>
        string orderVal = "TAXA_SORT";
        /// <summary>
        /// Cached enabled state that toggleButtons pushes onto the criteria and report buttons; it
        /// is written only by getSpecDetails.
        /// </summary>
        bool buttonsEnabled = false;

        //
        // Constructor for species information form
        //
        public specInfo()
        {
            // Controls must exist before getSpeciesData, because it writes into speciesList.
            InitializeComponent();
            
            // An empty filter loads every species whose display column is non-empty, in the
            // default taxonomic order.
            this.getSpeciesData("");
        }
        
        //======================================================
        // getSpeciesData()
        //
        // populates the species list box with modeled species
        //======================================================
        # region Species List/Filtering

        //
        // get list of specie to put into list box
        //
        private void getSpeciesData(string filter)
        {
            // An empty filter adds nothing, so the where clause only excludes rows with a null or
            // empty display column.
            string whereClause = "";

            if(filter != "")
                whereClause = " AND " + filter;

            // Arguments are table, fields joined by '|', where clause and order; e.g. filter "ID
            // LIKE '%12%'" with defaults gives "NAME IS NOT NULL AND NAME != '' AND ID LIKE
            // '%12%'" ordered by TAXA_SORT, fetching NAME and ID.
            string queryData = query.sqlDispatch("whereClauseQuery", new string[] {
                                                 "SPECIES2",
                                                 displayVal + "|ID",
                                                 displayVal +
                                                 " IS NOT NULL AND " + displayVal + " != ''"
                                                 + whereClause,
                                                 orderVal});

            // BeginUpdate/EndUpdate stop the list from redrawing per item while
            // appControl.populateList refills it.
            speciesList.BeginUpdate();
            appControl.populateList(speciesList, queryData);

            speciesList.EndUpdate();
        }
        
        //
        // filterSpeciesList
        //
        // initiate a search of the database based on user entry in the search fields
        //
        private void filterSpeciesList (TextBox filterTarget)
        {
            // Chosen from the control's Name, so a renamed search box no longer maps to a column
            // here.
            string searchOn = null;
                        
            if (filterTarget.Name == "tb_CWHRID")
                searchOn = "ID";

            if (filterTarget.Name == "tb_cName")
                searchOn = this.nameSearchVal;

            if (filterTarget.Name == "tb_TNCID")
                searchOn = "TNC_ID";

            try
            {
                // Single quotes are doubled before being embedded in the LIKE pattern, e.g.
                // "O'Neil" becomes '%O''Neil%'; an empty box gives '%%', which lists every row
                // whose column is not null.
                this.getSpeciesData(searchOn + " LIKE '%" + 
                                    filterTarget.Text.Replace("'", "''")
                                    + "%'");
            }
            catch
            {
                // Any exception from the query lands here; the user is warned and the last typed
                // character is dropped.
                if (!(filterTarget.Text == null) | filterTarget.Text != "" | filterTarget.Text != string.Empty)
                {
                    if (filterTarget.Text.Length > 0)
                    {
                        MessageBox.Show("Invalid special character detected!\n" +
                                        "Please enter a valid search term.",
                                        "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        // Changing Text raises TextChanged again, which re-runs this filter with
                        // the shortened text; the caret is then moved back to the end.
                        filterTarget.Text = filterTarget.Text.Remove(filterTarget.Text.Length - 1);
                        filterTarget.SelectionStart = filterTarget.Text.Length;
                    }
                }
            }
        }
        
        //==================================================
        // toggleButtons()
        //
        // enables or disable buttons that query species data
        // based on wheather CWHR has modeled this species
        //==================================================
        private void toggleButtons()
        {
            // Covers the five criteria buttons and the report button; button1 (Full Species List)
            // is never toggled. Before any species is selected the buttons keep their designer
            // state.
            but_activityStatus.Enabled = buttonsEnabled;
            but_Elements.Enabled = buttonsEnabled;
            but_habSuitability.Enabled = buttonsEnabled;
            but_lifeHistory.Enabled = buttonsEnabled;
            but_locations.Enabled = buttonsEnabled;
            but_print.Enabled = buttonsEnabled;
        }
        
        //
        // clearSearchBoxes
        //
        // clears all search boxes to be called after a
        // species has been found, to clear the box before
        // entering a new species
        //
        private void clearSearchBoxes()
        {
            // Each assignment raises that box's TextChanged, which re-runs filterSpeciesList with
            // an empty term.
            tb_cName.Text = "";
            tb_TNCID.Text = "";
            tb_CWHRID.Text = "";
        }
        
        //
        // get the details for species once one is selected
        //
        private void getSpecDetails()
        {
            // Runs only after Load and only with a selection, so the list being cleared or
            // refilled without a selected item is ignored.
            if(loaded)
            {
                if(speciesList.SelectedItem != null)
                {
                    customControls.listItem s_item =
                        (customControls.listItem)speciesList.SelectedItem;

                    string queryData = query.sqlDispatch("whereClauseQuery", new string[] {
                            "SPECIES2",
                            "NAME|SCI_NAME|ID|TNC_ID|MODEL",
                            "ID = '" + s_item.Value + "'",
                            ""});

                    // Takes the first '|'-separated row and splits it on ','; field order follows
                    // the requested columns, so [0]=NAME, [1]=SCI_NAME, [2]=ID, [3]=TNC_ID,
                    // [4]=MODEL.
                    string[] splitData = queryData.Split('|')[0].Split(',');

                    // Only the exact text "False" marks a species as not modeled; "True" or any
                    // other value enables the buttons and hides the Not Modeled label.
                    if(splitData[4] == "False")
                    {
                        buttonsEnabled = false;
                        toggleButtons();
                        label1.Visible = true;
                    }
                    else
                    {
                        buttonsEnabled = true;
                        toggleButtons();
                        label1.Visible = false;
                    }

                    // The result labels start hidden in the designer and are shown once the first
                    // species is selected.
                    cName.Text = splitData[0];
                    sName.Text = splitData[1];
                    cwhrID.Text = splitData[2];
                    tncID.Text = splitData[3];
                    cName.Visible = true;
                    sName.Visible = true;
                    cwhrID.Visible = true;
                    tncID.Visible = true;
                }
            }
        }

        // ======================================================
        // sortSpecs
        //
        // sorts species list based on selection in the sort
        // radio buttons
        //
        // ======================================================
        private void sortSpecs(RadioButton radio)
        {
            //do nothing if the radio button is not selected
            if (radio.Checked == false) return;
            else
            {
                // CheckedChanged fires for the button being cleared and the one being set, so the
                // early return above makes each switch requery once, from the newly checked
                // button. Alphabetic and Taxonomic both show common names and differ only in
                // order; Scientific shows, sorts and searches by SCI_NAME.
                if (radio == radioButton2)
                {
                    this.displayVal = "NAME";
                    this.orderVal = "NAME";
                    this.nameSearchVal = "NAME";
                    this.search_cName.Text = "Common Name";
                }
                else if (radio == radioButton1)
                {
                    this.displayVal = "NAME";
                    this.orderVal = "TAXA_SORT";
                    this.nameSearchVal = "NAME";
                    this.search_cName.Text = "Common Name";
                }
                else if (radio == radioButton3)
                {
                    this.displayVal = "SCI_NAME";
                    this.orderVal = "SCI_NAME";
                    this.nameSearchVal = "SCI_NAME";
                    this.search_cName.Text = "Scientific Name";
                }

                //clear all text in the search boxes prior to requery
                this.clearSearchBoxes();

                //refresh species list with proper order applied
                this.getSpeciesData("");
            }
        }
        # endregion

        #region Print Function

        // ===============================================
        // generateReport()
        // 
        // is used by mulitple dialogs to create
        // a pdf report of the selected species
        // 
        // ===============================================
        private void generateReport()
        {
            // Scans only check boxes directly inside groupBox1; all six start checked in the
            // designer.
            bool anyChecks = false;

            // OfType skips any non-CheckBox control in the group.
            foreach (CheckBox cb in groupBox1.Controls.OfType<CheckBox>())
            {
                if (cb.Checked)
                { anyChecks = true; }
            }

            //report must have at least one Criteria box selected   
            if (!anyChecks)
            {
                MessageBox.Show("Please select one or more reports to generate",
                                "CWHR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            //report must have a species selected
            else if (speciesList.SelectedItem != null)
            {
                customControls.listItem s_item =
                    (customControls.listItem)speciesList.SelectedItem;

                // The PDF is built on a worker thread so the form stays responsive; s_item is
                // captured before the worker starts.
                var bw = new BackgroundWorker();
                string report = "";
                
                // Disabled so a second report cannot start while this one is being built;
                // re-enabled in RunWorkerCompleted on success or failure.
                but_print.Enabled = false;

                // newReport receives the species ID followed by six "True"/"False" strings in the
                // order Activity/Status, Locations, Habitats, Elements, Life History, Range Map;
                // its result is stored in the captured report variable.
                bw.DoWork += delegate
                {
                    report = new pdfPrinter().newReport("specInfoReport", new string[] {
                                                        s_item.Value,
                                                        report_AS.Checked.ToString(),
                                                        report_L.Checked.ToString(),
                                                        report_H.Checked.ToString(),
                                                        report_E.Checked.ToString(),
                                                        report_LH.Checked.ToString(),
                                                        report_R.Checked.ToString()});
                };

                // Runs after DoWork has finished, so report is assigned before it is read; an
                // exception thrown in DoWork arrives here as args.Error.
                bw.RunWorkerCompleted += delegate(object o, RunWorkerCompletedEventArgs args)
                {
                    // A report that failed to build is not opened.
                    if (args.Error != null)
                    {
                        MessageBox.Show("Error writing to PDF.", "CWHR Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        // The returned report string is handed to a reportForm window with a fixed
                        // title.
                        appControl.openForm("reportForm", "multi", new string[] { report, "Species Information Report" });
                    }
                    // Reached on both branches, so the button comes back even when the PDF failed.
                    but_print.Enabled = true;
                };

                // Starts DoWork; generateReport returns at once and the result is handled in
                // RunWorkerCompleted.
                bw.RunWorkerAsync();
            }
            else
                MessageBox.Show("Please select a species",
                                    "CWHR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
        #endregion

        #region Events

        /// ========================
        /// Events for this Form
        /// ========================

        private void speciesList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Fires both for user clicks and for list refreshes; getSpecDetails filters out the
            // calls it cannot use.
            this.getSpecDetails();
        }

        private void tb_cName_TextChanged(object sender, EventArgs e)
        {
            // Each keystroke requeries the database; the common-name box searches the column
            // currently held in nameSearchVal.
            this.filterSpeciesList(tb_cName);            
        }

        private void tb_CWHRID_TextChanged(object sender, EventArgs e)
        {
            this.filterSpeciesList(tb_CWHRID);
        }

        private void tb_TNCID_TextChanged(object sender, EventArgs e)
        {
            filterSpeciesList(tb_TNCID);
        }

        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            appControl ac = new appControl();
            // The clicked menu item is passed to appControl.copyLabelText, and its returned text
            // goes to the clipboard.
            Clipboard.SetText(ac.copyLabelText((ToolStripMenuItem)sender));
        }

        private void radioButton_CheckedChanged(object sender, EventArgs e)
        {
            // All three radio buttons share this handler; sortSpecs tells them apart by reference.
            this.sortSpecs((RadioButton)sender);
        }

        private void tb_TNCID_GotFocus(object sender, EventArgs e)
        {
            // Entering one search box clears the other two, so only one search term applies at a
            // time; each clear also requeries with an empty term.
            this.tb_cName.Text = "";
            this.tb_CWHRID.Text = "";
        }

        private void tb_CWHRID_GotFocus(object sender, EventArgs e)
        {
            this.tb_cName.Text = "";
            this.tb_TNCID.Text = "";
        }

        private void tb_cName_GotFocus(object sender, EventArgs e)
        {
            this.tb_TNCID.Text = "";
            this.tb_CWHRID.Text = "";
        }

        //==============================
        // sub criteria forms
        //==============================

        //
        // handle activity/status button
        //
        private void activityStatus_Click (object sender, EventArgs e)
        {
            if (speciesList.SelectedItem != null)
            {
                customControls.listItem s_item =
                    (customControls.listItem)speciesList.SelectedItem;

                // Like the other criteria handlers, it passes only the selected species ID to
                // appControl.openForm with mode "multi".
                appControl.openForm("ActivityStatus", "multi", new string[] { s_item.Value}); 
            }
            else
                MessageBox.Show("Please select a species",
                                    "CWHR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        //
        // handle elements information button
        //
        private void button3_Click(object sender, EventArgs e)
        {
            if (speciesList.SelectedItem !=null)
            {
                customControls.listItem s_item =
                    (customControls.listItem)speciesList.SelectedItem;
                // Despite its name, button3_Click is the handler wired to but_Elements.
                appControl.openForm("specElementInfo", "multi", new string[] { s_item.Value}); 
            }
            else
                MessageBox.Show("Please select a species",
                                    "CWHR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        private void specInfo_Load(object sender, EventArgs e)
        {
            // Set before clearing the selection so later selection changes reach getSpecDetails.
            this.loaded = true;

            // With no selection, getSpecDetails returns without querying, so the result labels
            // stay hidden until the user picks a species.
            this.speciesList.SelectedItem = null;
        }

        private void but_habSuitability_Click(object sender, EventArgs e)
        {
            if (speciesList.SelectedItem != null)
            {
                customControls.listItem s_item =
                    (customControls.listItem)speciesList.SelectedItem;

                appControl.openForm("habitatSuitability", "multi", new string[] { s_item.Value });
            }
            else
                MessageBox.Show("Please select a species",
                                    "CWHR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        //
        // locations dialog
        //
        private void but_locations_Click(object sender, EventArgs e)
        {
            if (speciesList.SelectedItem != null)
            {
                customControls.listItem s_item =
                    (customControls.listItem)speciesList.SelectedItem;

                appControl.openForm("specLocationInfo", "multi", new string[] { s_item.Value});
            }
            else
                MessageBox.Show("Please select a species",
                                    "CWHR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        //
        // generate pdf report for species
        //
        private void but_print_Click(object sender, EventArgs e)
        {
            this.generateReport();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Opens a fixed document from appControl.documentServer in reportForm; it needs no
            // selected species.
            appControl.openForm("reportForm", "multi", new string[] { appControl.documentServer + "FileHandler.ashx?DocumentID=87155&inline=1",
                                                                      "Full Species List" });
        }

        //
        // open life history information dialog
        //
        private void but_lifeHistory_Click(object sender, EventArgs e)
        {
            if (speciesList.SelectedItem != null)
            {
                customControls.listItem s_item =
                    (customControls.listItem)speciesList.SelectedItem;
                
                appControl.openForm("specLifeHistory", "multi", new string[] { s_item.Value });
            }
            else
                MessageBox.Show("Please select a species",
                                    "CWHR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Holds components created with a container, such as copyMenu, so Dispose can release
        /// them.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            // components is released only on explicit disposal and only if it was created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and wires every control; search boxes hook TextChanged and GotFocus, all radio
        /// buttons share one CheckedChanged handler, and the four result labels share copyMenu for
        /// copying.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.searchBox = new System.Windows.Forms.GroupBox();
            this.search_tncID = new System.Windows.Forms.Label();
            this.search_cwhrID = new System.Windows.Forms.Label();
            this.search_cName = new System.Windows.Forms.Label();
            this.tb_TNCID = new System.Windows.Forms.TextBox();
            this.tb_CWHRID = new System.Windows.Forms.TextBox();
            this.tb_cName = new System.Windows.Forms.TextBox();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.speciesList = new System.Windows.Forms.ListBox();
            this.resultsBox = new System.Windows.Forms.GroupBox();
            this.tncID = new System.Windows.Forms.Label();
            this.copyMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cwhrID = new System.Windows.Forms.Label();
            this.tncID_label = new System.Windows.Forms.Label();
            this.cwhrID_label = new System.Windows.Forms.Label();
            this.sName = new System.Windows.Forms.Label();
            this.cName = new System.Windows.Forms.Label();
            this.but_activityStatus = new System.Windows.Forms.Button();
            this.but_lifeHistory = new System.Windows.Forms.Button();
            this.but_Elements = new System.Windows.Forms.Button();
            this.but_habSuitability = new System.Windows.Forms.Button();
            this.but_print = new System.Windows.Forms.Button();
            this.but_locations = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.report_LH = new System.Windows.Forms.CheckBox();
            this.report_R = new System.Windows.Forms.CheckBox();
            this.report_E = new System.Windows.Forms.CheckBox();
            this.report_H = new System.Windows.Forms.CheckBox();
            this.report_L = new System.Windows.Forms.CheckBox();
            this.report_AS = new System.Windows.Forms.CheckBox();
            this.button1 = new System.Windows.Forms.Button();
            this.searchBox.SuspendLayout();
            this.resultsBox.SuspendLayout();
            this.copyMenu.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // searchBox
            // 
            this.searchBox.Controls.Add(this.search_tncID);
            this.searchBox.Controls.Add(this.search_cwhrID);
            this.searchBox.Controls.Add(this.search_cName);
            this.searchBox.Controls.Add(this.tb_TNCID);
            this.searchBox.Controls.Add(this.tb_CWHRID);
            this.searchBox.Controls.Add(this.tb_cName);
            this.searchBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.searchBox.ForeColor = System.Drawing.Color.Maroon;
            this.searchBox.Location = new System.Drawing.Point(24, 25);
            this.searchBox.Name = "searchBox";
            this.searchBox.Size = new System.Drawing.Size(250, 129);
            this.searchBox.TabIndex = 0;
            this.searchBox.TabStop = false;
            this.searchBox.Text = "Search for Species by...";
            // 
            // search_tncID
            // 
            this.search_tncID.AutoSize = true;
            this.search_tncID.ForeColor = System.Drawing.Color.Maroon;
            this.search_tncID.Location = new System.Drawing.Point(117, 78);
            this.search_tncID.Name = "search_tncID";
            this.search_tncID.Size = new System.Drawing.Size(59, 13);
            this.search_tncID.TabIndex = 6;
            this.search_tncID.Text = "CNDDB ID";
            // 
            // search_cwhrID
            // 
            this.search_cwhrID.AutoSize = true;
            this.search_cwhrID.ForeColor = System.Drawing.Color.Maroon;
            this.search_cwhrID.Location = new System.Drawing.Point(13, 78);
            this.search_cwhrID.Name = "search_cwhrID";
            this.search_cwhrID.Size = new System.Drawing.Size(55, 13);
            this.search_cwhrID.TabIndex = 5;
            this.search_cwhrID.Text = "CWHR ID";
            // 
            // search_cName
            // 
            this.search_cName.AutoSize = true;
            this.search_cName.ForeColor = System.Drawing.Color.Maroon;
            this.search_cName.Location = new System.Drawing.Point(13, 29);
            this.search_cName.Name = "search_cName";
            this.search_cName.Size = new System.Drawing.Size(79, 13);
            this.search_cName.TabIndex = 3;
            this.search_cName.Text = "Common Name";
            // 
            // tb_TNCID
            // 
            this.tb_TNCID.Location = new System.Drawing.Point(115, 94);
            this.tb_TNCID.Name = "tb_TNCID";
            this.tb_TNCID.Size = new System.Drawing.Size(94, 20);
            this.tb_TNCID.TabIndex = 2;
            this.tb_TNCID.TextChanged += new System.EventHandler(this.tb_TNCID_TextChanged);
            this.tb_TNCID.GotFocus += new System.EventHandler(this.tb_TNCID_GotFocus);
            // 
            // tb_CWHRID
            // 
            this.tb_CWHRID.Location = new System.Drawing.Point(12, 94);
            this.tb_CWHRID.Name = "tb_CWHRID";
            this.tb_CWHRID.Size = new System.Drawing.Size(79, 20);
            this.tb_CWHRID.TabIndex = 1;
            this.tb_CWHRID.TextChanged += new System.EventHandler(this.tb_CWHRID_TextChanged);
            this.tb_CWHRID.GotFocus += new System.EventHandler(this.tb_CWHRID_GotFocus);
            // 
            // tb_cName
            // 
            this.tb_cName.Location = new System.Drawing.Point(12, 45);
            this.tb_cName.Name = "tb_cName";
            this.tb_cName.Size = new System.Drawing.Size(227, 20);
            this.tb_cName.TabIndex = 0;
            this.tb_cName.TextChanged += new System.EventHandler(this.tb_cName_TextChanged);
            this.tb_cName.GotFocus += new System.EventHandler(this.tb_cName_GotFocus);
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Checked = true;
            this.radioButton1.Location = new System.Drawing.Point(318, 196);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(77, 17);
            this.radioButton1.TabIndex = 2;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "Taxonomic";
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new System.Drawing.Point(404, 196);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(75, 17);
            this.radioButton2.TabIndex = 3;
            this.radioButton2.Text = "Alphabetic";
            this.radioButton2.UseVisualStyleBackColor = true;
            this.radioButton2.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButton3
            // 
            this.radioButton3.AutoSize = true;
            this.radioButton3.Location = new System.Drawing.Point(493, 196);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new System.Drawing.Size(68, 17);
            this.radioButton3.TabIndex = 4;
            this.radioButton3.Text = "Scientific";
            this.radioButton3.UseVisualStyleBackColor = true;
            this.radioButton3.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // speciesList
            // 
            this.speciesList.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.speciesList.FormattingEnabled = true;
            this.speciesList.ItemHeight = 12;
            this.speciesList.Location = new System.Drawing.Point(311, 27);
            this.speciesList.Name = "speciesList";
            this.speciesList.Size = new System.Drawing.Size(254, 160);
            this.speciesList.TabIndex = 5;
            this.speciesList.SelectedIndexChanged += new System.EventHandler(this.speciesList_SelectedIndexChanged);
            // 
            // resultsBox
            // 
            this.resultsBox.Controls.Add(this.tncID);
            this.resultsBox.Controls.Add(this.cwhrID);
            this.resultsBox.Controls.Add(this.tncID_label);
            this.resultsBox.Controls.Add(this.cwhrID_label);
            this.resultsBox.Controls.Add(this.sName);
            this.resultsBox.Controls.Add(this.cName);
            this.resultsBox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.resultsBox.Location = new System.Drawing.Point(24, 213);
            this.resultsBox.Name = "resultsBox";
            this.resultsBox.Size = new System.Drawing.Size(250, 99);
            this.resultsBox.TabIndex = 6;
            this.resultsBox.TabStop = false;
            this.resultsBox.Text = "Search Results";
            // 
            // tncID
            // 
            this.tncID.AutoSize = true;
            this.tncID.ContextMenuStrip = this.copyMenu;
            this.tncID.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tncID.Location = new System.Drawing.Point(77, 73);
            this.tncID.Name = "tncID";
            this.tncID.Size = new System.Drawing.Size(85, 13);
            this.tncID.TabIndex = 6;
            this.tncID.Text = "AAAATESTTNC";
            this.tncID.Visible = false;
            // 
            // copyMenu
            // 
            this.copyMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyToolStripMenuItem});
            this.copyMenu.Name = "copyMenu";
            this.copyMenu.Size = new System.Drawing.Size(103, 26);
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.Size = new System.Drawing.Size(102, 22);
            this.copyToolStripMenuItem.Text = "Copy";
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
            // 
            // cwhrID
            // 
            this.cwhrID.AutoSize = true;
            this.cwhrID.ContextMenuStrip = this.copyMenu;
            this.cwhrID.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cwhrID.Location = new System.Drawing.Point(77, 55);
            this.cwhrID.Name = "cwhrID";
            this.cwhrID.Size = new System.Drawing.Size(42, 13);
            this.cwhrID.TabIndex = 5;
            this.cwhrID.Text = "TXXXX";
            this.cwhrID.Visible = false;
            // 
            // tncID_label
            // 
            this.tncID_label.AutoSize = true;
            this.tncID_label.ForeColor = System.Drawing.Color.Maroon;
            this.tncID_label.Location = new System.Drawing.Point(13, 73);
            this.tncID_label.Name = "tncID_label";
            this.tncID_label.Size = new System.Drawing.Size(62, 13);
            this.tncID_label.TabIndex = 3;
            this.tncID_label.Text = "CNDDB ID:";
            // 
            // cwhrID_label
            // 
            this.cwhrID_label.AutoSize = true;
            this.cwhrID_label.ForeColor = System.Drawing.Color.Maroon;
            this.cwhrID_label.Location = new System.Drawing.Point(13, 55);
            this.cwhrID_label.Name = "cwhrID_label";
            this.cwhrID_label.Size = new System.Drawing.Size(58, 13);
            this.cwhrID_label.TabIndex = 2;
            this.cwhrID_label.Text = "CWHR ID:";
            // 
            // sName
            // 
            this.sName.AutoSize = true;
            this.sName.ContextMenuStrip = this.copyMenu;
            this.sName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
            this.sName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.sName.Location = new System.Drawing.Point(13, 37);
            this.sName.Name = "sName";
            this.sName.Size = new System.Drawing.Size(96, 13);
            this.sName.TabIndex = 1;
            this.sName.Text = "Scientific Name";
            this.sName.Visible = false;
            // 
            // cName
            // 
            this.cName.AutoSize = true;
            this.cName.ContextMenuStrip = this.copyMenu;
            this.cName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cName.Location = new System.Drawing.Point(13, 20);
            this.cName.Name = "cName";
            this.cName.Size = new System.Drawing.Size(90, 13);
            this.cName.TabIndex = 0;
            this.cName.Text = "COMMON NAME";
            this.cName.Visible = false;
            // 
            // but_activityStatus
            // 
            this.but_activityStatus.Location = new System.Drawing.Point(329, 229);
            this.but_activityStatus.Name = "but_activityStatus";
            this.but_activityStatus.Size = new System.Drawing.Size(106, 23);
            this.but_activityStatus.TabIndex = 7;
            this.but_activityStatus.Text = "Activity/Status";
            this.but_activityStatus.UseVisualStyleBackColor = true;
            this.but_activityStatus.Click += new System.EventHandler(this.activityStatus_Click);
            // 
            // but_lifeHistory
            // 
            this.but_lifeHistory.Location = new System.Drawing.Point(441, 229);
            this.but_lifeHistory.Name = "but_lifeHistory";
            this.but_lifeHistory.Size = new System.Drawing.Size(106, 23);
            this.but_lifeHistory.TabIndex = 12;
            this.but_lifeHistory.Text = "Life History";
            this.but_lifeHistory.UseVisualStyleBackColor = true;
            this.but_lifeHistory.Click += new System.EventHandler(this.but_lifeHistory_Click);
            // 
            // but_Elements
            // 
            this.but_Elements.Location = new System.Drawing.Point(441, 258);
            this.but_Elements.Name = "but_Elements";
            this.but_Elements.Size = new System.Drawing.Size(106, 23);
            this.but_Elements.TabIndex = 14;
            this.but_Elements.Text = "Elements";
            this.but_Elements.UseVisualStyleBackColor = true;
            this.but_Elements.Click += new System.EventHandler(this.button3_Click);
            // 
            // but_habSuitability
            // 
            this.but_habSuitability.Location = new System.Drawing.Point(329, 258);
            this.but_habSuitability.Name = "but_habSuitability";
            this.but_habSuitability.Size = new System.Drawing.Size(106, 23);
            this.but_habSuitability.TabIndex = 13;
            this.but_habSuitability.Text = "Habitat Suitability";
            this.but_habSuitability.UseVisualStyleBackColor = true;
            this.but_habSuitability.Click += new System.EventHandler(this.but_habSuitability_Click);
            // 
            // but_print
            // 
            this.but_print.Location = new System.Drawing.Point(597, 229);
            this.but_print.Name = "but_print";
            this.but_print.Size = new System.Drawing.Size(106, 23);
            this.but_print.TabIndex = 16;
            this.but_print.Text = "Generate Report";
            this.but_print.UseVisualStyleBackColor = true;
            this.but_print.Click += new System.EventHandler(this.but_print_Click);
            // 
            // but_locations
            // 
            this.but_locations.Location = new System.Drawing.Point(384, 286);
            this.but_locations.Name = "but_locations";
            this.but_locations.Size = new System.Drawing.Size(106, 23);
            this.but_locations.TabIndex = 15;
            this.but_locations.Text = "Locations";
            this.but_locations.UseVisualStyleBackColor = true;
            this.but_locations.Click += new System.EventHandler(this.but_locations_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(398, 213);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(79, 13);
            this.label1.TabIndex = 17;
            this.label1.Text = "Not Modeled";
            this.label1.Visible = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.report_LH);
            this.groupBox1.Controls.Add(this.report_R);
            this.groupBox1.Controls.Add(this.report_E);
            this.groupBox1.Controls.Add(this.report_H);
            this.groupBox1.Controls.Add(this.report_L);
            this.groupBox1.Controls.Add(this.report_AS);
            this.groupBox1.Location = new System.Drawing.Point(589, 64);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(123, 159);
            this.groupBox1.TabIndex = 18;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Reports";
            // 
            // report_LH
            // 
            this.report_LH.AutoSize = true;
            this.report_LH.Checked = true;
            this.report_LH.CheckState = System.Windows.Forms.CheckState.Checked;
            this.report_LH.Location = new System.Drawing.Point(17, 111);
            this.report_LH.Name = "report_LH";
            this.report_LH.Size = new System.Drawing.Size(78, 17);
            this.report_LH.TabIndex = 5;
            this.report_LH.Text = "Life History";
            this.report_LH.UseVisualStyleBackColor = true;
            // 
            // report_R
            // 
            this.report_R.AutoSize = true;
            this.report_R.Checked = true;
            this.report_R.CheckState = System.Windows.Forms.CheckState.Checked;
            this.report_R.Location = new System.Drawing.Point(17, 134);
            this.report_R.Name = "report_R";
            this.report_R.Size = new System.Drawing.Size(82, 17);
            this.report_R.TabIndex = 4;
            this.report_R.Text = "Range Map";
            this.report_R.UseVisualStyleBackColor = true;
            // 
            // report_E
            // 
            this.report_E.AutoSize = true;
            this.report_E.Checked = true;
            this.report_E.CheckState = System.Windows.Forms.CheckState.Checked;
            this.report_E.Location = new System.Drawing.Point(17, 88);
            this.report_E.Name = "report_E";
            this.report_E.Size = new System.Drawing.Size(69, 17);
            this.report_E.TabIndex = 3;
            this.report_E.Text = "Elements";
            this.report_E.UseVisualStyleBackColor = true;
            // 
            // report_H
            // 
            this.report_H.AutoSize = true;
            this.report_H.Checked = true;
            this.report_H.CheckState = System.Windows.Forms.CheckState.Checked;
            this.report_H.Location = new System.Drawing.Point(17, 65);
            this.report_H.Name = "report_H";
            this.report_H.Size = new System.Drawing.Size(65, 17);
            this.report_H.TabIndex = 2;
            this.report_H.Text = "Habitats";
            this.report_H.UseVisualStyleBackColor = true;
            // 
            // report_L
            // 
            this.report_L.AutoSize = true;
            this.report_L.Checked = true;
            this.report_L.CheckState = System.Windows.Forms.CheckState.Checked;
            this.report_L.Location = new System.Drawing.Point(17, 42);
            this.report_L.Name = "report_L";
            this.report_L.Size = new System.Drawing.Size(72, 17);
            this.report_L.TabIndex = 1;
            this.report_L.Text = "Locations";
            this.report_L.UseVisualStyleBackColor = true;
            // 
            // report_AS
            // 
            this.report_AS.AutoSize = true;
            this.report_AS.Checked = true;
            this.report_AS.CheckState = System.Windows.Forms.CheckState.Checked;
            this.report_AS.Location = new System.Drawing.Point(17, 19);
            this.report_AS.Name = "report_AS";
            this.report_AS.Size = new System.Drawing.Size(95, 17);
            this.report_AS.TabIndex = 0;
            this.report_AS.Text = "Activity/Status";
            this.report_AS.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(597, 258);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(106, 23);
            this.button1.TabIndex = 19;
            this.button1.Text = "Full Species List";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // specInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(741, 332);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.but_print);
            this.Controls.Add(this.but_locations);
            this.Controls.Add(this.but_Elements);
            this.Controls.Add(this.but_habSuitability);
            this.Controls.Add(this.but_lifeHistory);
            this.Controls.Add(this.but_activityStatus);
            this.Controls.Add(this.resultsBox);
            this.Controls.Add(this.speciesList);
            this.Controls.Add(this.radioButton3);
            this.Controls.Add(this.radioButton2);
            this.Controls.Add(this.radioButton1);
            this.Controls.Add(this.searchBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "specInfo";
            this.ShowIcon = false;
            this.Text = "Species Information";
            this.Load += new System.EventHandler(this.specInfo_Load);
            this.searchBox.ResumeLayout(false);
            this.searchBox.PerformLayout();
            this.resultsBox.ResumeLayout(false);
            this.resultsBox.PerformLayout();
            this.copyMenu.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Control fields assigned in InitializeComponent; the handlers above reach them by these
        /// names, and filterSpeciesList also matches the search boxes by their Name strings.
        /// </summary>
        private System.Windows.Forms.GroupBox searchBox;
        private System.Windows.Forms.Label search_cName;
        private System.Windows.Forms.TextBox tb_TNCID;
        private System.Windows.Forms.TextBox tb_CWHRID;
        private System.Windows.Forms.TextBox tb_cName;
        private System.Windows.Forms.Label search_tncID;
        private System.Windows.Forms.Label search_cwhrID;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.RadioButton radioButton3;
        private System.Windows.Forms.ListBox speciesList;
        private System.Windows.Forms.GroupBox resultsBox;
        private System.Windows.Forms.Button but_activityStatus;
        private System.Windows.Forms.Button but_lifeHistory;
        private System.Windows.Forms.Button but_Elements;
        private System.Windows.Forms.Button but_habSuitability;
        private System.Windows.Forms.Button but_print;
        private System.Windows.Forms.Button but_locations;
        private System.Windows.Forms.Label sName;
        private System.Windows.Forms.Label cName;
        private System.Windows.Forms.Label cwhrID_label;
        private System.Windows.Forms.Label tncID_label;
        private System.Windows.Forms.Label tncID;
        private System.Windows.Forms.Label cwhrID;
        private System.Windows.Forms.ContextMenuStrip copyMenu;
        private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox report_R;
        private System.Windows.Forms.CheckBox report_E;
        private System.Windows.Forms.CheckBox report_H;
        private System.Windows.Forms.CheckBox report_L;
        private System.Windows.Forms.CheckBox report_AS;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.CheckBox report_LH;

        #endregion
    }
}
