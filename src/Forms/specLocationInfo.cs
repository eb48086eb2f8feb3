/*
 * Shows one species' name and ID labels, then a two-column list of the location names recorded for
 * it with their season, limited to the location category of the checked radio button. The
 * constructor fills the labels with getSpecInfo and then loads the list with getLocations. The
 * radio buttons reload the list by location name, ascending. Column clicks go through setSort,
 * which toggles the sortCol/sortDir state and reloads the list with a matching ORDER value. A
 * double-click on a row shows the definition of its season.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CWHR.customControls;

namespace CWHR.Forms {
    public partial class specLocationInfo : Form {
        /// <summary>
        /// The code below reads each result from this helper as records separated by '|' whose
        /// fields are separated by ','.
        /// </summary>
        private sqlControl query = new sqlControl();
        public string specID = "";
        /// <summary>
        /// sortCol and sortDir together record the last sort, so setSort can tell a repeat click on
        /// the same column from a switch to another column.
        /// </summary>
        private string sortCol = "locName";
        private string sortDir = "ASC";
        /// <summary>
        /// Records whether the list is already widened for a scrollbar, so repeated reloads do not
        /// add the scrollbar width more than once.
        /// </summary>
        private bool scrollBarAccomodated = false;

        public specLocationInfo(string specIdPassed) {
            this.DoubleBuffered = true;
            InitializeComponent();
            specID = specIdPassed;
            // The first load sorts by name ascending, which matches the starting values of sortCol
            // and sortDir.
            getSpecInfo();
            getLocations("ln.LOC_NAME ASC");
        }

        #region Custom Methods

        /// <summary>
        /// Reads only the first record and expects its fields in the order name, ID, scientific
        /// name, TNC ID, filling one label per field. Single quotes in specID are doubled so the ID
        /// stays a single SQL string literal.
        /// </summary>
        private void getSpecInfo() {
            //get the names and ids of the species from the species table
            string specNameRaw = query.sqlDispatch("whereClauseQuery", new string[] { "SPECIES2", "NAME|ID|SCI_NAME|TNC_ID", "ID = '" + (specID ?? "").Replace("'", "''") + "'", "" });
            string specNameString = specNameRaw.Split('|')[0];
            string[] specNameStringArray = specNameString.Split(',');
            this.Text = "Location Information for " + specNameStringArray[0];
            CNAME.Text = specNameStringArray[0];
            CWHRID.Text = specNameStringArray[1];
            SCINAME.Text = specNameStringArray[2];
            TNCID.Text = specNameStringArray[3];
        }

        private void getLocations(string sortVal) {
            listView1.SuspendLayout();
            listView1.Items.Clear();
            listView1.SetSortIcon(0, SortOrder.Ascending);
            
            //get locations records using a Multitable WhereClause Query for species2, location, and locnames tables
            string locCat = getLocCategory();
            // Joins the three tables on species ID and location code, and keeps rows whose
            // category matches the checked radio's Tag and whose species is specID. sortVal is
            // passed as the ordering.
            string riData = query.sqlDispatch("whereClauseQueryMulti", new string[] { "SPECIES2 as s, LOCATION as l, LOCNAMES as ln", "ln.LOC_NAME, l.LOC_SEASON", "ln.CAT_NAME = '" + locCat + "' AND s.ID = l.ID  AND l.LOC_CODE = ln.LOC_CODE AND s.ID = '" + (specID ?? "").Replace("'", "''") + "'", sortVal });
            //did we get a valid return?
            if (riData != null) {
                // A trailing '|' yields an empty record, and those are skipped. Rows with an empty
                // location name are skipped as well.
                string[] riRecords = riData.Split('|');
                //iterate thruogh the records
                foreach (string record in riRecords) {
                    if (record != "") {
                        //separate fields
                        string[] field = record.Split(',');
                        if (field[0].Length > 0) {
                            //make riMaster row with locName Text
                            ListViewItem listRow = new ListViewItem(field[0]);
                            //add season in another subitem / segment of the row
                            string[] subRow = { getSeasonValue(field[1]) };
                            // The season subitem only keeps its HotTrack color because
                            // UseItemStyleForSubItems is set to false below.
                            listRow.SubItems.AddRange(subRow);

                            //color the season
                            listRow.SubItems[1].ForeColor = SystemColors.HotTrack;
                            //permit each sub element of the list item to have its own style
                            listRow.UseItemStyleForSubItems = false;
                            //make the tooltip for the riMasterLocation the Location Name
                            listRow.ToolTipText = listRow.Text;

                            //add the row to the listview
                            listView1.Items.Add(listRow);
                        }
                    }
                }
            } else {
                // Appears only for a null result, and the row has no season subitem.
                // displaySeasonDef checks for that subitem before it shows anything.
                ListViewItem listRow = new ListViewItem("No Locations");
                listView1.Items.Add(listRow);
            }
            //check the height of the listection view versus the count of items to see wether we need to add width for vertical scrollbar
            if (listView1.Items.Count > 0 && listView1.ClientSize.Height < ((listView1.Items.Count + 1) * listView1.Items[0].Bounds.Height)) {
                if (!scrollBarAccomodated) {
                    listView1.Width = listView1.Width + SystemInformation.VerticalScrollBarWidth;
                    scrollBarAccomodated = true;
                }
            } else {
                //we know that there is no need to accomodate for scrollbar - restore original width
                listView1.Width = 315;
                scrollBarAccomodated = false;
            }
            listView1.ResumeLayout();
        }

        /// <summary>
        /// The radios share one group, so normally one is checked. If none is checked, the result
        /// is null.
        /// </summary>
        private string getLocCategory() {
            string locCat = null;
            if (r_counties.Checked)
                locCat = r_counties.Tag.ToString();
            if (r_ecoregions.Checked)
                locCat = r_ecoregions.Tag.ToString();
            if (r_forests.Checked)
                locCat = r_forests.Tag.ToString();
            if (r_hydrologic.Checked)
                locCat = r_hydrologic.Tag.ToString();
            return locCat;
        }

        /// <summary>
        /// Returns null for any code other than Y, W, S or M.
        /// </summary>
        private string getSeasonValue(string seasonChar) {
            string seasonVal = null;
            if (seasonChar == "Y") { seasonVal = "Yearlong"; }
            if (seasonChar == "W") { seasonVal = "Winter"; }
            if (seasonChar == "S") { seasonVal = "Summer"; }
            if (seasonChar == "M") { seasonVal = "Migrant"; }
            return seasonVal;
        }

        /// <summary>
        /// A click on the column that is already sorted ascending switches it to DESC. Any other
        /// click sorts that column ASC. For example, Location ASC becomes Location DESC, then
        /// Location ASC again, and a Season click then gives Season ASC.
        /// </summary>
        private void setSort(int columnIndex) {
            if (columnIndex == 0) {
                if (sortCol == "locName" && sortDir == "ASC") {
                    sortDir = "DESC";
                } else {
                    sortCol = "locName";
                    sortDir = "ASC";
                }
                getLocations("ln.LOC_NAME " + sortDir);
            }
            if (columnIndex == 1) {
                if (sortCol == "season" && sortDir == "ASC") {
                    sortDir = "DESC";
                } else {
                    sortCol = "season";
                    sortDir = "ASC";
                }
                getLocations("l.LOC_SEASON " + sortDir);
            }

            SortOrder newSortDir = System.Windows.Forms.SortOrder.None;
            if (sortDir == "ASC")
                newSortDir = System.Windows.Forms.SortOrder.Ascending;
            else
                newSortDir = System.Windows.Forms.SortOrder.Descending;

            // This runs after getLocations, because getLocations resets the icon to column 0
            // ascending.
            this.listView1.SetSortIcon(columnIndex, newSortDir);
        }

        private void displaySeasonDef(ListView listview) {
            
            // With MultiSelect off at most one row is selected; a double-click that selects
            // nothing, or the "No Locations" row that has no season, shows no message.
            if (listview.SelectedItems.Count > 0 && listview.SelectedItems[0].SubItems.Count > 1) {
                string seasonVal = listview.SelectedItems[0].SubItems[1].Text;
                // Passes the displayed season word, such as "Winter", rather than the one-letter
                // code.
                string seasonDef = strings.getSeasonDef(seasonVal);
                MessageBox.Show(seasonDef, "Season Definition - " + seasonVal);
            }
        }

        #endregion Custom methods

        #region Events
        private void r_counties_CheckedChanged(object sender, EventArgs e) {
            // CheckedChanged fires both on the radio losing its check and on the one gaining it.
            // Checking Checked avoids a second reload.
            if (r_counties.Checked)
                getLocations("ln.LOC_NAME ASC");
        }

        private void r_ecoregions_CheckedChanged(object sender, EventArgs e) {
            if (r_ecoregions.Checked)
                getLocations("ln.LOC_NAME ASC");
        }

        private void r_hydrologic_CheckedChanged(object sender, EventArgs e) {
            if (r_hydrologic.Checked)
                getLocations("ln.LOC_NAME ASC");
        }

        private void r_forests_CheckedChanged(object sender, EventArgs e) {
            if (r_forests.Checked)
                getLocations("ln.LOC_NAME ASC");
        }
        #endregion Events

        private void listView1_ColumnWidthChanging(object sender, ColumnWidthChangingEventArgs e) {
            // Cancelling and restoring the current width keeps the columns fixed at their designer
            // widths.
            e.Cancel = true;
            e.NewWidth = listView1.Columns[e.ColumnIndex].Width;
        }

        private void listView1_ColumnClick(object sender, ColumnClickEventArgs e) {
            setSort(e.Column);
        }

        private void listView1_DoubleClick(object sender, EventArgs e) {
            displaySeasonDef((ListView)sender);
        }
    }
}
