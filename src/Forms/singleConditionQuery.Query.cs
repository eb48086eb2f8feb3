/*
 * Turns the form's species, status, location, habitat and element selections into a SQL WHERE
 * clause, runs it through query.sqlDispatch, and hands the '|'-separated result to a background
 * worker that builds the report. startQuery first clears the stored* lists that hold readable
 * labels of the current selections. It then builds three clause variants (a full species filter, a
 * location-oriented one and a habitat-oriented one) and keeps them in fields along with the
 * location and habitat counts. generateReport reads those counts to decide whether a detailed
 * report is possible, then attaches handlers to bw before calling RunWorkerAsync. The remaining
 * methods map codes to labels, lock the controls while the worker runs, and route button and
 * checkbox events to tab switches and shared helpers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Text;
using System.IO;
using System.Linq;
using System.Reflection.Emit;
using System.Runtime.InteropServices;
using System.Security.Principal;
using System.Windows.Forms;

using PdfSharp;
using PdfSharp.Pdf;
using PdfSharp.Drawing;


namespace CWHR.Forms {
    public partial class singleConditionQuery : Form {

        /// <summary>
        /// Builds every clause from the current control state, saves them to the *Stored fields,
        /// and runs the main query; a null result stops here with a warning instead of a report.
        /// </summary>
        private void startQuery() {
            // The stored lists hold the readable labels of this run's selections, so they are
            // emptied first to avoid mixing in labels from an earlier query.
            storedLocs.Clear();
            storedHabs.Clear();
            storedElems.Clear();
            storedSpecs.Clear();
            storedStatus.Clear();
            storedLocSeas.Clear();
            storedHabSeas.Clear();
            // Reset because the thresholds are appended to this string with += further down.
            storedHabThresh = "";

            List<string> fullQuery = new List<string>();
            List<string> locQuery = new List<string>();
            List<string> habQuery = new List<string>();
            string whereClauseQuery = "";
            string locationWhereClause = "";
            string habitatWhereClause = "";

            // Emptied before habTreeView is walked with getNodes; the habitat block below splits
            // it on '|' and only reads entries that start with "h_".
            selectedHabitats = "";

            #region prepare Hab/Elem
            foreach(TreeNode node in habTreeView.Nodes) {
                getNodes(node, "hab");
            }

            // Same as for habitats: the element block below splits this on '|' and reads entries
            // that start with "e_".
            selectedElements = "";

            foreach(TreeNode node in elemTreeView.Nodes) {
                getNodes(node, "elm");
            }
            #endregion

            #region Query Build
            List<string> SpeciesQuery = new List<string>();
            List<string> StatusQuery = new List<string>();
            List<string> IntroQuery = new List<string>();
            List<string> LocCountyQuery = new List<string>();
            List<string> LocSeasonQuery = new List<string>();
            List<string> HabSeasonQuery = new List<string>();
            List<string> reproArgs = new List<string>();
            List<string> habCodeQuery = new List<string>();
            List<string> elemExcludeQuery = new List<string>();
            List<string> elemIncludeQuery = new List<string>();
            bool hasSpeciesClause = false;
            bool hasStatusClause = false;

            // A species filter is only built when the selected list holds fewer or more items than
            // the available list. For example, 10 available and 10 selected adds no s.ID
            // condition, which gives the same result as selecting none.
            if(!(spec_availableList.Items.Count == spec_selectedList.Items.Count)) {
                foreach(customControls.listItem selected in spec_selectedList.Items) {
                    SpeciesQuery.Add(selected.Value);
                    storedSpecs.Add(selected.Text);
                }
            }
            string[] speciesArray = SpeciesQuery.ToArray();

            // Each checked status box other than "all" has a column name in its Tag. It adds "(COL
            // IS NOT NULL AND COL != '' )", so a species passes if that column holds any non-blank
            // value, and the boxes are ORed together.
            foreach(CheckBox c in ss_groupBox.Controls.OfType<CheckBox>()) {
                if(c.Checked) {
                    if(c.Tag.ToString() != "all") {
                        StatusQuery.Add("(" + c.Tag.ToString() + " IS NOT NULL AND " + c.Tag.ToString() + " != '' )");
                        storedStatus.Add(c.Text);
                    }
                }
            }

            foreach(CheckBox c in os_groupBox.Controls.OfType<CheckBox>()) {
                if(c.Checked) {
                    // os_HA is tested like a status column; every other box in this group compares
                    // INTRO to its Tag, and those conditions are ORed as a separate group.
                    if(c.Name == "os_HA") {
                        StatusQuery.Add("(" + c.Tag.ToString() + " IS NOT NULL AND " + c.Tag.ToString() + " != '')");
                        storedStatus.Add(c.Text);
                    } else {
                        IntroQuery.Add("(INTRO = '" + c.Tag.ToString() + "')");
                        storedStatus.Add(c.Text);
                    }
                }
            }
            string[] statusArray = StatusQuery.ToArray();
            string[] introArray = IntroQuery.ToArray();

            whereClauseQuery = "";

            // hasSpeciesClause and hasStatusClause track whether an earlier group was written, so
            // " AND " is only inserted between non-empty groups. For example species and intro
            // selected but no status gives "(s.ID = ... ) AND (INTRO = ...)".
            if(SpeciesQuery.Count > 0) {
                // For example, species values A and B give " (s.ID = 'A' OR s.ID = 'B')".
                whereClauseQuery += " (s.ID = '" + String.Join("' OR s.ID = '", speciesArray) + "')";
                hasSpeciesClause = true;
            }
            if(StatusQuery.Count > 0) {
                hasStatusClause = true;
                if(hasSpeciesClause) {
                    whereClauseQuery = whereClauseQuery + " AND ";
                }
                whereClauseQuery = whereClauseQuery + "(" + String.Join(" OR ", statusArray) + ")";
            }
            if(IntroQuery.Count > 0) {

                // The non-short-circuit | gives the same result as || here because both operands
                // are plain bools.
                if(hasSpeciesClause | hasStatusClause) {
                    whereClauseQuery = whereClauseQuery + " AND ";
                }
                whereClauseQuery = whereClauseQuery + "(" + String.Join(" OR ", introArray) + ")";
            }
            if(whereClauseQuery != "") {
                // The whole species/status/intro group is wrapped so its inner ORs stay grouped
                // once the pieces are joined with " AND" at the end.
                whereClauseQuery = "(" + whereClauseQuery + ")";
                fullQuery.Add(whereClauseQuery);
            }

            foreach(customControls.listItem selected in loc_selectedList.Items) {
                LocCountyQuery.Add(selected.Value);
                storedLocs.Add(selected.Text);
            }
            foreach(CheckBox c in locationSeasonBox.Controls.OfType<CheckBox>()) {
                if(c.Checked) {
                    if(c.Tag.ToString() != "all") {
                        LocSeasonQuery.Add("(l.LOC_SEASON = '" + c.Tag.ToString() + "')");
                        storedLocSeas.Add(getSeason(c.Tag.ToString()));
                    }
                }
            }

            if(LocCountyQuery.Count > 0 | LocSeasonQuery.Count > 0) {
                whereClauseQuery = "";
                // Only the text before the first space of each location value is used as LOC_CODE
                // here; the cohabs clause in the habitat block uses the full values from
                // LocCountyQuery.
                string[] locArray = LocCountyQuery.Select(x => x.Split(' ')[0]).ToArray();
                string[] locSeasonArray = LocSeasonQuery.ToArray();
                if(LocCountyQuery.Count > 0) {
                    // Each fragment begins with " AND " so it can follow "s.id = l.id" inside the
                    // EXISTS.
                    whereClauseQuery += " AND (l.LOC_CODE = '" + String.Join("' OR l.LOC_CODE = '", locArray) + "')";
                }
                if(LocSeasonQuery.Count > 0) {
                    whereClauseQuery += " AND (" + String.Join(" OR ", locSeasonArray) + ")";
                }

                // locQuery keeps only the bare " AND ..." fragment, fullQuery gets the complete
                // EXISTS, and habQuery gets " AND EXISTS(...)" so it can be appended after a
                // habitat condition. For example, county "X" with Summer checked gives "
                // EXISTS(select s.ID from location l where s.id = l.id AND (l.LOC_CODE = 'X') AND
                // ((l.LOC_SEASON = 'S')))".
                locQuery.Add(whereClauseQuery);
                whereClauseQuery = " EXISTS(select s.ID from location l where s.id = l.id" + whereClauseQuery + ")";

                fullQuery.Add(whereClauseQuery);

                habQuery.Add(" AND " + whereClauseQuery);
            }

            foreach(CheckBox c in habitatSeasonBox.Controls.OfType<CheckBox>()) {
                if(c.Checked) {
                    if(c.Tag.ToString() != "all") {
                        HabSeasonQuery.Add("(h.HAB_SEASON = '" + c.Tag.ToString() + "')");
                        storedHabSeas.Add(getSeason(c.Tag.ToString()));
                    }
                }
            }

            // The threshold labels are recorded even when no habitat filter is built; an index
            // outside 0–2, such as -1 for no selection, records an empty label.
            storedHabThresh += "Reproduction - " + getHabThresholdString(reproBox.SelectedIndex);
            storedHabThresh += ", Cover - " + getHabThresholdString(coverBox.SelectedIndex);
            storedHabThresh += ", Feeding - " + getHabThresholdString(feedingBox.SelectedIndex);

            // The habitat subquery is built when at least one habitat entry exists or at least one
            // habitat season is checked.
            if((selectedHabitats.Length > 0) | (HabSeasonQuery.Count > 0)) {

                // Cleared so that tempHabitatWhereClause is built from an empty start.
                whereClauseQuery = "";
                string tempHabitatWhereClause = "";
                string coHabString = "";
                string stageString = "";
                string[] locArray = LocCountyQuery.ToArray();

                if(LocCountyQuery.Count > 0) {
                    coHabString = "(ch.LOC_CODE = '" + String.Join("' OR ch.LOC_CODE = '", locArray) + "')";
                }

                // In each entry the habitat code is the text before the first comma with its
                // two-character prefix removed; for example, "h_ABC,..." gives "ABC". Empty pieces
                // from Split fail the checks below and are skipped.
                foreach(string s in selectedHabitats.Split('|')) {
                    stageString = "";

                    // With stages turned on and a non-empty habStageDict list for the code, each
                    // stored entry gives a size from its first character and a HAB_CC value from
                    // its second. For example, {"2S","3P"} gives " AND ((h.HAB_SIZE = '2' AND
                    // h.HAB_CC = 'S') OR (h.HAB_SIZE = '3' AND h.HAB_CC = 'P'))". Every entry must
                    // have at least two characters, or Substring throws.
                    if(toggleStages.Checked) {
                        if((s != "") && (habStageDict.ContainsKey(s.Split(',')[0].Substring(2, s.Split(',')[0].Length - 2))) && (habStageDict[s.Split(',')[0].Substring(2, s.Split(',')[0].Length - 2)].Count > 0)) {

                            List<Tuple<string, string>> sizeAndCCCodes = new List<Tuple<string, string>>();
                            foreach(string size_CC in habStageDict[s.Split(',')[0].Substring(2, s.Split(',')[0].Length - 2)]) {
                                sizeAndCCCodes.Add(new Tuple<string, string>(size_CC.Substring(0, 1), size_CC.Substring(1, 1)));
                            }

                            stageString = "";
                            stageString += " AND (";
                            for(int i = 0; i < sizeAndCCCodes.Count; i++) {
                                if(i != sizeAndCCCodes.Count - 1) {
                                    stageString += "(h.HAB_SIZE = '" + sizeAndCCCodes[i].Item1 + "' AND h.HAB_CC = '" + sizeAndCCCodes[i].Item2 + "') OR ";
                                } else {
                                    stageString += "(h.HAB_SIZE = '" + sizeAndCCCodes[i].Item1 + "' AND h.HAB_CC = '" + sizeAndCCCodes[i].Item2 + "')";
                                }
                            }
                            stageString += ")";
                        }
                    }

                    // Only entries with the "h_" prefix and more than two characters become
                    // HAB_CODE clauses; the stage string built above is attached to the same
                    // clause.
                    if(s.Length > 2 && s.Substring(0, 2) == "h_") {
                        string cohabClause = "";
                        // The cohabs check is added only when locations are selected: the species'
                        // habitat row must have a cohabs row for this habitat code whose LOC_CODE
                        // matches one of the selected location values.
                        if(coHabString != "") {
                            cohabClause = " AND EXISTS (select h.hab_code from cohabs ch where h.hab_code = ch.hab_code AND ch.hab_code = '" + s.Split(',')[0].Substring(2, s.Split(',')[0].Length - 2) + "' AND " + coHabString + ")";
                        }
                        habCodeQuery.Add("((h.HAB_CODE = '" + s.Split(',')[0].Substring(2, s.Split(',')[0].Length - 2) + "')" + cohabClause + stageString + ")");
                    }
                }

                string[] habArray = habCodeQuery.ToArray();

                // For each of REPRO, COVER and FEEDING, index 0 accepts blank, null, L, M or H,
                // index 1 accepts M or H, and index 2 accepts only H; any other index adds
                // nothing.
                if(reproBox.SelectedIndex == 0) {
                    reproArgs.Add("(h.REPRO = '' OR h.REPRO is null OR h.REPRO = 'L' OR h.REPRO = 'M' OR h.REPRO = 'H')");
                }
                if(reproBox.SelectedIndex == 1) {
                    reproArgs.Add("(h.REPRO = 'M' OR h.REPRO = 'H')");
                } else if(reproBox.SelectedIndex == 2) {
                    reproArgs.Add("h.REPRO = 'H'");
                }
                if(coverBox.SelectedIndex == 0) {
                    reproArgs.Add("(h.COVER = '' OR h.COVER is null OR h.COVER = 'L' OR h.COVER = 'M' OR h.COVER = 'H')");
                }
                if(coverBox.SelectedIndex == 1) {
                    reproArgs.Add("(h.COVER = 'M' OR h.COVER = 'H')");
                } else if(coverBox.SelectedIndex == 2) {
                    reproArgs.Add("h.COVER = 'H'");
                }
                if(feedingBox.SelectedIndex == 0) {
                    reproArgs.Add("(h.FEEDING = '' OR h.FEEDING is null OR h.FEEDING = 'L' OR h.FEEDING = 'M' OR h.FEEDING = 'H')");
                }
                if(feedingBox.SelectedIndex == 1) {
                    reproArgs.Add("(h.FEEDING = 'M' OR h.FEEDING = 'H')");
                } else if(feedingBox.SelectedIndex == 2) {
                    reproArgs.Add("h.FEEDING = 'H'");
                }

                // The three threshold conditions are joined with OR, so a habitat row qualifies if
                // any one rating meets its threshold. For example, repro High with cover Low gives
                // "(h.REPRO = 'H' OR (h.COVER = '' OR ...) OR ...)".
                string[] reproArray = reproArgs.ToArray();
                string reproAdd = "";

                if(reproArray.Length > 0) {
                    reproAdd = " AND (" + string.Join(" OR ", reproArray) + ")";
                }

                // The thresholds are only applied together with habitat codes. If only seasons are
                // checked, the clause holds just the season condition and no rating is tested.
                if(habCodeQuery.Count > 0) {
                    tempHabitatWhereClause = whereClauseQuery + " AND (" + String.Join(" OR ", habArray) + ")" + reproAdd;
                }

                if(HabSeasonQuery.Count > 0) {
                    tempHabitatWhereClause = tempHabitatWhereClause + " AND (" + String.Join(" OR ", HabSeasonQuery) + ")";
                }

                // fullQuery and locQuery get the same habitat EXISTS, while habQuery gets the bare
                // fragment, which starts with " AND" or is empty.
                fullQuery.Add(" EXISTS(select s.ID from habitat h where s.id = h.id" + tempHabitatWhereClause + ")");
                locQuery.Add(" EXISTS(select s.ID from habitat h where s.id = h.id" + tempHabitatWhereClause + ")");
                habQuery.Add(tempHabitatWhereClause);
            }

            // Each "e_" entry has the form "e_CODE,DECAY" and must contain a comma, because
            // subString[1] is read. An empty decay part matches a null or blank DECAY.
            if(selectedElements.Length > 0) {
                foreach(string s in selectedElements.Split('|')) {
                    string[] subString = s.Split(',');
                    string decayCondition = "";
                    if(subString[0].Length > 2
                        && subString[0].Substring(0, 2) == "e_") {

                        if(subString[1] == "") {
                            decayCondition = "(e.DECAY IS NULL OR e.DECAY = '')";
                        } else {
                            decayCondition = "e.DECAY = '" + subString[1] + "'";
                        }

                        // The exclude clause matches a chosen element and decay; the include
                        // clause matches a row with a different element code under the same decay
                        // condition.
                        elemExcludeQuery.Add("(e.ELEM_CODE = '" + subString[0].Substring(2, subString[0].Length - 2) + "' AND " + decayCondition + ")");
                        elemIncludeQuery.Add("(e.ELEM_CODE != '" + subString[0].Substring(2, subString[0].Length - 2) + "' AND " + decayCondition + ")");
                    }
                }

                string[] elemExclusionArray = elemExcludeQuery.ToArray();
                // A species is removed if one of its rows matches a selected element and is rated
                // 'E' for any use. It is also removed if such a row is rated 'S' for some use
                // while, for at least one of REPRO, COVER or FEEDING, the species has rows rated
                // 'S' for that use but none of them passes every include clause. The include
                // clauses are joined with AND, so the alternative row must differ from all
                // selected elements.
                fullQuery.Add(" NOT EXISTS(select s.ID from element as e where s.ID = e.ID AND((" +
                    string.Join("OR", elemExclusionArray) +
                    ") AND (((e.REPRO = 'E' or e.COVER = 'E' or e.FEEDING = 'E')) or ((e.FEEDING = 'S' or e.COVER = 'S' or e.REPRO = 'S')AND (NOT EXISTS(select s.ID from element as e where s.ID = e.ID AND (((" +
                    string.Join("AND", elemIncludeQuery) +
                    ") AND (e.repro = 'S')) OR NOT EXISTS( select s.ID from element as e where s.ID = e.ID AND (e.repro = 'S'))))" +
                    "OR NOT EXISTS(select s.ID from element as e where s.ID = e.ID AND (((" +
                    string.Join("AND", elemIncludeQuery) +
                    ") AND (e.cover = 'S')) OR NOT EXISTS( select s.ID from element as e where s.ID = e.ID AND (e.cover = 'S'))))" +
                    "OR NOT EXISTS(select s.ID from element as e where s.ID = e.ID AND (((" +
                    string.Join("AND", elemIncludeQuery) +
                    ") AND (e.feeding = 'S')) OR NOT EXISTS( select s.ID from element as e where s.ID = e.ID AND (e.feeding = 'S')))))))))");
            }

            // Always added, so fullQuery is never empty and the final clause always contains this
            // MODEL test.
            fullQuery.Add(" s.MODEL != 'False'");

            #endregion

            string[] fullArray = fullQuery.ToArray();
            string[] locArray_full = locQuery.ToArray();
            string[] habArray_full = habQuery.ToArray();
            if(fullArray.Length > 0) {
                // Every piece begins with a space, so joining with " AND" still yields "... AND
                // EXISTS(...)". habQuery pieces already start with " AND", so they are joined with
                // a single space instead.
                whereClauseQuery = string.Join(" AND", fullArray);
            }
            if(locArray_full.Length > 0) {
                locationWhereClause = string.Join(" AND", locArray_full);
            }
            if(habArray_full.Length > 0) {
                habitatWhereClause = string.Join(" ", habArray_full);
            }

            // generateReport uses these counts to tell whether a detailed report has any location
            // or habitat to work with.
            storedLocCount = LocCountyQuery.Count;
            storedHabCount = habCodeQuery.Count;

            simpleQueryStored = whereClauseQuery;
            locQueryStored = locationWhereClause;
            habQueryStored = habitatWhereClause;

            //main query - used for detailed report and csv
            string queryResults = query.sqlDispatch("whereClauseQuery",
                  "species2 s",
                  "NAME|ID|FED_END|FED_THR|CAL_END|CAL_THR|CAL_FU_PRO|CAL_PRO|CAL_SSC|FED_PR_END|FED_PR_THR|FED_CAN|BLM_SEN|FS_SEN|CDF_SEN|HARVEST|INTRO",
                  whereClauseQuery,
                  "ID");

            // Kept so button2_Click can rebuild the report from these results without querying
            // again.
            storedResults = queryResults;

            this.Cursor = Cursors.Default;

            if(queryResults != null) {
                generateReport(queryResults);
            } else {
                MessageBox.Show("All Species Eliminated!  Please check the query parameters to ensure the intended query is being performed.", "CWHR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

        }

        /// <summary>
        /// Prepares the output paths and progress UI, then starts bw; the actual report work is
        /// done by bw_DoWork and finished, with queryResults passed through the field of the same
        /// name.
        /// </summary>
        private void generateReport(string queryResults) {

            try {

                specHeader = "Included Species";
                locHeader = "Included Locations";
                habHeader = "Included Habitats & (Stages)";
                elemHeader = "Excluded Elements";

                // A new GUID for each call gives every run its own CSV and PDF file names under
                // the temp CWHR folder.
                csvPath = Path.GetTempPath() + "CWHR\\" + Guid.NewGuid() + ".csv";
                savePath = Path.GetTempPath() + "CWHR\\" + Guid.NewGuid() + ".pdf";
                pageList = new List<PdfSharp.Drawing.XGraphics>();

                detailOverride = false;

                #region Check For Invalid Detailed Report

                // With neither a location nor a habitat selected, a detailed report is marked as
                // not possible. Answering Yes continues with detailOverride still true; answering
                // No returns before anything starts.
                if(storedLocCount == 0 && storedHabCount == 0) {
                    detailOverride = true;
                }
                if(selectedReport == "Detailed" && detailOverride) {
                    if(MessageBox.Show("Not enough parameters have been selected to generate a detailed report.  Would you like to generate a species summary report instead?", "CWHR", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No) {
                        return;
                    }
                }

                #endregion

                // Created here because both csvPath and savePath point inside this folder.
                if(!Directory.Exists(Path.GetTempPath() + "CWHR")) {
                    Directory.CreateDirectory(Path.GetTempPath() + "CWHR");
                }
                // savePath was assigned just above, so this branch always runs.
                if(savePath != null) {

                    #region CSV Cache
                    // Fresh lists for each run so rows cached from an earlier report are not
                    // carried over.
                    csvLocs = new List<string>();
                    csvHabs = new List<string>();

                    #endregion
                    this.queryResults = queryResults;
                    // Handlers are added on every call; finished replaces bw with a fresh worker
                    // after each run, so each worker has DoWork, ProgressChanged and
                    // RunWorkerCompleted once.
                    bw.WorkerReportsProgress = true;
                    bw.WorkerSupportsCancellation = true;
                    bw.DoWork += bw_DoWork;
                    // The worker's progress reports follow a fixed protocol: -1 means one step is
                    // done, and any other value sets a new Maximum and resets Value to 0.
                    bw.ProgressChanged += (o, args) => {
                        if(args.ProgressPercentage == -1) {
                            progressBar1.Value += 1;
                        } else {
                            progressBar1.Maximum = args.ProgressPercentage;
                            progressBar1.Value = 0;
                        }
                    };
                    bw.RunWorkerCompleted += finished;

                    //reset progress bar
                    progressBar1.Value = 0;
                    // The worker's first report sets the maximum to the number of records
                    // before any step is counted.
                    progressBar1.Maximum = queryResults.Split('|').Count() - 1;
                    progressLab.Visible = true;
                    // Locks navigation and report controls and enables Cancel and the progress
                    // display until the worker finishes.
                    enableAllButCancel(false);

                    bw.RunWorkerAsync();
                }
            } catch(Exception) {
                MessageBox.Show("Error writing to PDF.", "CWHR Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                singleQueryTabControl.Enabled = true;
            }
        }

        /// <summary>
        /// Maps a threshold combo index to its label; -1 or any other index gives an empty string.
        /// </summary>
        private string getHabThresholdString(int index) {
            switch(index) {
                case 0:
                    return "Low";
                case 1:
                    return "Medium";
                case 2:
                    return "High";
                default:
                    return "";
            }
        }
        /// <summary>
        /// Maps an element combo index to its label in the same way; an index outside 0–2 gives an
        /// empty string.
        /// </summary>
        private string getElemThresholdString(int index) {
            switch(index) {
                case 0:
                    return "Essential";
                case 1:
                    return "Secondary";
                case 2:
                    return "Preferred";
                default:
                    return "";
            }
        }
        /// <summary>
        /// false disables the listed tabs and every report-page control except cancel, progressLab
        /// and progressBar1, which are enabled instead; true reverses this. tabPage4 is only
        /// changed while toggleStages is checked.
        /// </summary>
        private void enableAllButCancel(bool stat) {
            foreach(TabPage t in new TabPage[]{tabPage1,//location
                                              tabPage2,//habitat
                                              tabPage5,//query report type
                                              tabPage6,//mass
                                              tabPage7,//edge
                                              tabPage8}) {//help
                t.Enabled = stat;
            }

            if(toggleStages.Checked) {
                tabPage4.Enabled = stat;
            }

            //Report TabPage
            foreach(Control c in tabPage3.Controls) {
                if(c != cancel && c != progressLab && c != progressBar1) {
                    c.Enabled = stat;
                } else {
                    c.Enabled = !stat;
                }
            }
        }
        /// <summary>
        /// Any code other than Y, S, W or M returns null, and that null is what gets added to
        /// storedLocSeas or storedHabSeas.
        /// </summary>
        private string getSeason(string seasonCode) {
            if(seasonCode == "Y") return "Yearlong";
            else if(seasonCode == "S") return "Summer";
            else if(seasonCode == "W") return "Winter";
            else if(seasonCode == "M") return "Migrant";
            else return null;
        }
        /// <summary>
        /// Only the exact string "NATIVE" maps to NATIVE; any other value, including null or an
        /// empty string, gives INTRODUCED.
        /// </summary>
        private string getNativeIntro(string status) {
            if(status == "NATIVE") return "NATIVE";
            else return "INTRODUCED";
        }
        /// <summary>
        /// Returns the text whenever stat is not the empty string, so a null stat also returns the
        /// text.
        /// </summary>
        private string getStatus(string text, string stat) {
            if(stat != "") return text;
            else return String.Empty;
        }

        #region Button Clicks
        private void button13_Click(object sender, EventArgs e) {
            singleQueryTabControl.SelectedTab = tabPage2;
        }
        /// <summary>
        /// The stage tab is skipped while toggleStages is unchecked, so forward navigation follows
        /// whether stages are on.
        /// </summary>
        private void button16_Click(object sender, EventArgs e) {
            if(toggleStages.Checked) {
                singleQueryTabControl.SelectedTab = tabPage4;
            } else {
                singleQueryTabControl.SelectedTab = tabPage5;
            }
        }
        private void button15_Click(object sender, EventArgs e) {
            singleQueryTabControl.SelectedTab = tabPage1;
        }
        /// <summary>
        /// The backward route uses the same rule: it goes to the stage tab only while stages are
        /// enabled.
        /// </summary>
        private void button14_Click(object sender, EventArgs e) {
            if(toggleStages.Checked) {
                singleQueryTabControl.SelectedTab = tabPage4;
            } else {
                singleQueryTabControl.SelectedTab = tabPage2;
            }
        }
        private void button17_Click(object sender, EventArgs e) {
            singleQueryTabControl.SelectedTab = tabPage6;
        }
        private void button19_Click(object sender, EventArgs e) {
            singleQueryTabControl.SelectedTab = tabPage5;
        }
        private void button20_Click(object sender, EventArgs e) {
            singleQueryTabControl.SelectedTab = tabPage7;
        }
        private void button25_Click(object sender, EventArgs e) {
            singleQueryTabControl.SelectedTab = tabPage6;
        }
        private void button26_Click(object sender, EventArgs e) {
            singleQueryTabControl.SelectedTab = tabPage8;
        }
        private void button27_Click(object sender, EventArgs e) {
            singleQueryTabControl.SelectedTab = tabPage7;
        }
        private void button2_Click_2(object sender, EventArgs e) {
            singleQueryTabControl.SelectedTab = tabPage2;
        }
        private void button3_Click_1(object sender, EventArgs e) {
            singleQueryTabControl.SelectedTab = tabPage5;
        }
        private void button28_Click(object sender, EventArgs e) {
            singleQueryTabControl.SelectedTab = tabPage3;
        }
        private void button5_Click_1(object sender, EventArgs e) {
            singleQueryTabControl.SelectedTab = tabPage8;
        }
        #endregion

        #region Event Handling

        //List Box Event Handling

        #region Location Event Handling
        private void loc_counties_CheckedChanged(object sender, EventArgs e) {
            locationUpdate();
        }
        private void loc_addButton_Click(object sender, EventArgs e) {
            addToList(loc_availableList, loc_selectedList);
        }
        private void loc_addAllButton_Click(object sender, EventArgs e) {
            addAllToList(loc_availableList, loc_selectedList);
        }
        private void loc_removeButton_Click(object sender, EventArgs e) {
            removeFromList(loc_selectedList);
        }
        private void loc_removeAllButton_Click(object sender, EventArgs e) {
            removeAllFromList(loc_selectedList);
        }
        /// <summary>
        /// Clearing the other list's selection means at most one of the two lists has a selected
        /// item at a time.
        /// </summary>
        private void loc_availableList_Enter(object sender, EventArgs e) {
            loc_selectedList.SelectedItem = null;
        }
        private void loc_selectedList_Enter(object sender, EventArgs e) {
            loc_availableList.SelectedItem = null;
        }
        #endregion

        #region Species Event Handling
        private void spec_taxonomic_CheckedChanged(object sender, EventArgs e) {
            if(spec_taxonomic.Checked) {
                // The same table and fields are loaded in both cases; only the last argument
                // differs, an empty string when taxonomic is checked and "NAME" otherwise.
                listUpdate(spec_availableList, spec_selectedList, "SPECIES2", "NAME|ID", "");
            } else {
                listUpdate(spec_availableList, spec_selectedList, "SPECIES2", "NAME|ID", "NAME");
            }
        }
        private void spec_addButton_Click(object sender, EventArgs e) {
            addToList(spec_availableList, spec_selectedList);
        }
        private void spec_removeButton_Click(object sender, EventArgs e) {
            removeFromList(spec_selectedList);
        }
        private void spec_addAllButton_Click(object sender, EventArgs e) {
            addAllToList(spec_availableList, spec_selectedList);
        }
        private void spec_removeAllButton_Click(object sender, EventArgs e) {
            removeAllFromList(spec_selectedList);
        }
        private void spec_availableList_Enter(object sender, EventArgs e) {
            spec_selectedList.SelectedItem = null;
        }
        private void spec_selectedList_Enter(object sender, EventArgs e) {
            spec_availableList.SelectedItem = null;
        }
        #endregion

        //Check Box Event Handling

        #region Species Status Event Handling
        private void allCheck_CheckedChanged(object sender, EventArgs e) {
            // Every checkbox in this region passes itself to the shared checkHandler.
            CheckBox c = (CheckBox)sender;
            checkHandler(c);
        }
        private void h_allCheck_CheckedChanged(object sender, EventArgs e) {
            CheckBox c = (CheckBox)sender;
            checkHandler(c);
        }
        private void h_yearlong_CheckedChanged(object sender, EventArgs e) {
            CheckBox c = (CheckBox)sender;
            checkHandler(c);
        }
        private void h_winter_CheckedChanged(object sender, EventArgs e) {
            CheckBox c = (CheckBox)sender;
            checkHandler(c);
        }
        private void h_summer_CheckedChanged(object sender, EventArgs e) {
            CheckBox c = (CheckBox)sender;
            checkHandler(c);
        }
        private void h_migrants_CheckedChanged(object sender, EventArgs e) {
            CheckBox c = (CheckBox)sender;
            checkHandler(c);
        }
        private void l_allCheck_CheckedChanged(object sender, EventArgs e) {
            CheckBox c = (CheckBox)sender;
            checkHandler(c);
        }
        private void checkBox10_CheckedChanged(object sender, EventArgs e) {
            CheckBox c = (CheckBox)sender;
            checkHandler(c);
        }
        private void checkBox8_CheckedChanged(object sender, EventArgs e) {
            CheckBox c = (CheckBox)sender;
            checkHandler(c);
        }
        private void checkBox4_CheckedChanged(object sender, EventArgs e) {
            CheckBox c = (CheckBox)sender;
            checkHandler(c);
        }
        private void checkBox1_CheckedChanged(object sender, EventArgs e) {
            CheckBox c = (CheckBox)sender;
            checkHandler(c);
        }
        #endregion

        //Misc Event Handling

        #region Misc. Event Handling
        private void button2_Click(object sender, EventArgs e) {
            // Rebuilds the report from the last stored results; an empty or null result set only
            // shows a message.
            if(storedResults != "" && storedResults != null) {
                generateReport(storedResults);
            } else {
                MessageBox.Show("No species to report!");
            }
        }
        private void cancel_Click(object sender, EventArgs e) {
            // CancelAsync only sets a cancellation request on the worker; the work ends only when
            // the worker checks for it.
            bw.CancelAsync();
        }
        private void reportType_SelectedIndexChanged(object sender, EventArgs e) {
            // The loaded flag ignores index changes raised before the form's Load event has run.
            if(loaded) {
                selectedReport = ((ComboBox)sender).SelectedItem.ToString();
            }
        }
        private void singleConditionQuery_Load(object sender, EventArgs e) {
            loaded = true;
        }
        #endregion

        //Menu Strip Event Handling
        #region Menu Strip Event Handling

        private void button1_Click_1(object sender, EventArgs e) {
            loadFile();
        }
        private void button4_Click_1(object sender, EventArgs e) {
            saveFile();
        }
        private void elemTreeView_MouseDoubleClick(object sender, MouseEventArgs e) {
            TreeView treeView = (TreeView)sender;
            TreeNode node = treeView.SelectedNode;
            if(node != null) {
                // Only nodes whose Tag starts with "e_" open the exclusion report, and the tag and
                // node text are passed to it. A Tag shorter than two characters makes Substring
                // throw.
                if(node.Tag.ToString().Substring(0, 2) == "e_") {
                    appControl.openForm("potentialExclusionReport", "multi", new string[] { node.Tag.ToString(), node.Text });
                }
            }
        }

        private void button6_Click(object sender, EventArgs e) {
            appControl.openForm("statusSpecLists", "single", new string[0]);
        }

        #endregion
        private void habitatsBox_SelectedIndexChanged(object sender, EventArgs e) {
            // Any change in the habitat list box reloads its stages through getHabStages.
            getHabStages((ListBox)sender);
        }
        private void checkBox1_CheckedChanged_1(object sender, EventArgs e) {
            // This second checkbox handler goes to toggleStageTab instead of checkHandler.
            toggleStageTab((CheckBox)sender);
        }
        private void saveQueryToolStripMenuItem_Click(object sender, EventArgs e) {
            saveFile();
        }
        private void loadQueryToolStripMenuItem_Click(object sender, EventArgs e) {
            loadFile();
        }
        #endregion
    }
}
