using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Data.SqlServerCe;
using PdfSharp;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using System.IO;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Text;
using CWHR.customControls;

namespace CWHR.Forms
{
	public partial class twoConditionQuery : Form
	{
		/// <summary>
		/// Builds and runs the species query for one condition ("C1" or "C2") and returns the rows
		/// as one '|'-separated string, or an empty string when the dispatch returns null. Any
		/// other condition string leaves every control as a fresh empty placeholder, and the
		/// reflection lookups below then ask for fields named with that suffix. Side effects:
		/// clears and refills the stored lists for this condition, and overwrites the shared stored
		/// query strings and counts, so after both conditions run those shared values hold the last
		/// condition's values.
		/// </summary>
		private string runTwoConQuery(string condition)
		{
			var locList = new ListBox();
			var specList = new ListBox();
			var habTreeView = new TreeView();
			var elemTreeView = new TreeView();
			var habPrefix = "";
			var elemPrefix = "";
			var statusGroupBox = new GroupBox();
			var osGroupBox = new GroupBox();
			var locSeasonGroupBox = new GroupBox();
			var habSeasonGroupBox = new GroupBox();
			var reproBox = new ComboBox();
			var coverBox = new ComboBox();
			var feedingBox = new ComboBox();
			var elmReproBox = new ComboBox();
			var elmCovBox = new ComboBox();
			var elmFeedBox = new ComboBox();
			var habStageDict = new Dictionary<string, List<string>>();

			if(condition == "C1")
			{
				//get index variables for condition 1
				locList = loc_selectedList_C1;
				specList = spec_selectedList_C1;
				habTreeView = habTreeViewC1;
				elemTreeView = elemTreeViewC1;
				habPrefix = "habC1";
				elemPrefix = "elmC1";
				statusGroupBox = ss_groupBox_C1;
				osGroupBox = os_groupBox_C1;
				locSeasonGroupBox = locationSeasonBox_C1;
				habSeasonGroupBox = habitatSeasonBox_C1;
				reproBox = reproBoxC1;
				coverBox = coverBoxC1;
				feedingBox = feedingBoxC1;
				elmReproBox = elmReproBoxC1;
				elmCovBox = elmCovBoxC1;
				elmFeedBox = elmFeedBoxC1;
				habStageDict = habStageDictC1;
			}
			if(condition == "C2")
			{
				//get index variables for condition 2
				locList = loc_selectedList_C2;
				specList = spec_selectedList_C2;
				habTreeView = habTreeViewC2;
				elemTreeView = elemTreeViewC2;
				habPrefix = "habC2";
				elemPrefix = "elmC2";
				statusGroupBox = ss_groupBox_C2;
				osGroupBox = os_groupBox_C2;
				locSeasonGroupBox = locationSeasonBox_C2;
				habSeasonGroupBox = habitatSeasonBox_C2;
				reproBox = reproBoxC2;
				coverBox = coverBoxC2;
				feedingBox = feedingBoxC2;
				elmReproBox = elmReproBoxC2;
				elmCovBox = elmCovBoxC2;
				elmFeedBox = elmFeedBoxC2;
				habStageDict = habStageDictC2;
			}

			//reset output string
			string storedLocsBecauseDirectReflectionDoesntWorkInVisualBasic = "storedLocs" + condition;
			// Fetches the private per-condition list fields by name ("storedLocsC1",
			// "storedLocsC2", ...). A field renamed without this suffix pattern makes InvokeMember
			// throw here. The lists are then cleared and refilled in place, so the form's own
			// fields receive the new values.
			List<string> storedLocs = (List<string>)this.GetType().InvokeMember(storedLocsBecauseDirectReflectionDoesntWorkInVisualBasic, BindingFlags.NonPublic | BindingFlags.GetField | BindingFlags.Instance, null, this, null);
			string storedHabsBecauseDirectReflectionDoesntWorkInVisualBasic = "storedHabs" + condition;
			List<string> storedHabs = (List<string>)this.GetType().InvokeMember(storedHabsBecauseDirectReflectionDoesntWorkInVisualBasic, BindingFlags.NonPublic | BindingFlags.GetField | BindingFlags.Instance, null, this, null);
			string storedElemsBecauseDirectReflectionDoesntWorkInVisualBasic = "storedElems" + condition;
			List<string> storedElems = (List<string>)this.GetType().InvokeMember(storedElemsBecauseDirectReflectionDoesntWorkInVisualBasic, BindingFlags.NonPublic | BindingFlags.GetField | BindingFlags.Instance, null, this, null);
			string storedSpecsBecauseDirectReflectionDoesntWorkInVisualBasic = "storedSpecs" + condition;
			List<string> storedSpecs = (List<string>)this.GetType().InvokeMember(storedSpecsBecauseDirectReflectionDoesntWorkInVisualBasic, BindingFlags.NonPublic | BindingFlags.GetField | BindingFlags.Instance, null, this, null);
			string storedStatusBecauseDirectReflectionDoesntWorkInVisualBasic = "storedStatus" + condition;
			List<string> storedStatus = (List<string>)this.GetType().InvokeMember(storedStatusBecauseDirectReflectionDoesntWorkInVisualBasic, BindingFlags.NonPublic | BindingFlags.GetField | BindingFlags.Instance, null, this, null);
			string storedLocSeasBecauseDirectReflectionDoesntWorkInVisualBasic = "storedLocSeas" + condition;
			List<string> storedLocSeas = (List<string>)this.GetType().InvokeMember(storedLocSeasBecauseDirectReflectionDoesntWorkInVisualBasic, BindingFlags.NonPublic | BindingFlags.GetField | BindingFlags.Instance, null, this, null);
			string storedHabSeasBecauseDirectReflectionDoesntWorkInVisualBasic = "storedHabSeas" + condition;
			List<string> storedHabSeas = (List<string>)this.GetType().InvokeMember(storedHabSeasBecauseDirectReflectionDoesntWorkInVisualBasic, BindingFlags.NonPublic | BindingFlags.GetField | BindingFlags.Instance, null, this, null);

			string report = "";
			string elemReportString = "";

			storedLocs.Clear();
			storedHabs.Clear();
			storedElems.Clear();
			storedSpecs.Clear();
			storedStatus.Clear();
			storedLocSeas.Clear();
			storedHabSeas.Clear();

			report = "";
			elemReportString = "";
			
			// Both conditions' selection strings are emptied, not just this one. getNodes then
			// rebuilds only the prefix it is given, so they must be read right after each
			// traversal below.
			selectedHabitatsC1 = "";
			selectedHabitatsC2 = "";
			selectedElementsC1 = "";
			selectedElementsC2 = "";

			var clauseList = new List<string>();
			var locCodeList = new List<string>();
			var queryPartList = new List<string>();
			var locClauseList = new List<string>();
			var locSeasonList = new List<string>();
			string selectedHabitats = "";
			string selectedElements = "";
			string habQuery = "";
			string locQuery = "";
			string whereClauseQuery = "";

			// getNodes appends checked nodes to selectedHabitatsC1 or C2 according to the prefix.
			// The switch below then copies the right one into a local variable.
			foreach(TreeNode node in habTreeView.Nodes)
			{
				getNodes(node, habPrefix);
			}

			if(condition == "C1")
			{
				selectedHabitats = selectedHabitatsC1;
			}

			if(condition == "C2")
			{
				selectedHabitats = selectedHabitatsC2;
			}

			foreach(TreeNode node in elemTreeView.Nodes)
			{
				getNodes(node, elemPrefix);
			}

			if(condition == "C1")
			{
				selectedElements = selectedElementsC1;
			}

			if(condition == "C2")
			{
				selectedElements = selectedElementsC2;
			}

			// ...obtain species based upon conditions independently to allow
			// for intersection/union operations with differing stage/threshold
			// values

			// character | is separator for nodes

			// build first query into list
			var whereClauseList = new List<string>();
			var introClauseList = new List<string>();
			var specIDList = new List<string>();
			bool firstAdded = false;
			bool firstStatusAdded = false;

			// check if all possible species are selected, if they are, don't bother querying on them
			if(spec_availableList.Items.Count != specList.Items.Count)
			{
				foreach(listItem item in specList.Items)
				{
					specIDList.Add(escapeSql(item.Value));
					storedSpecs.Add(item.Text);
				}
			}

			var specIDArray = specIDList.ToArray();

			foreach(CheckBox box in statusGroupBox.Controls.OfType<CheckBox>())
			{
				// The "all" checkbox only toggles the others and stands for no column. Every other
				// Tag is used as a column name and concatenated unescaped, so Tags must be plain
				// column names.
				if(box.Checked && box.Tag.ToString() != "all")
				{
					whereClauseList.Add("(" + box.Tag.ToString() + " IS NOT NULL AND " + box.Tag.ToString() + " != '')");
					storedStatus.Add(box.Text);
				}
			}

            foreach (CheckBox box in osGroupBox.Controls.OfType<CheckBox>())
			{
				if(box.Checked)
				{
					// Boxes named "os_HA..." test a column for being non-empty, like the status
					// boxes. Every other origin box matches a value of INTRO instead.
					if(box.Name.Contains("os_HA"))
					{
						whereClauseList.Add("(" + box.Tag.ToString() + " IS NOT NULL AND " + box.Tag.ToString() + " != '')");
						storedStatus.Add(box.Text);
					}
					else
					{
						introClauseList.Add("(INTRO = '" + escapeSql(box.Tag.ToString()) + "')");
						storedStatus.Add(box.Text);
					}
				}
			}

			var whereClauseArray = whereClauseList.ToArray();

			var searchStatus = "";

			// create search strings using the contingency status,
			// operational status, and populationstatus checkboxes
			if(specIDList.Count > 0)
			{
				searchStatus = searchStatus + " (s.ID = '" + String.Join("' OR s.ID = '", specIDArray) + "')";
				firstAdded = true;
			}
			if(whereClauseList.Count > 0)
			{
				firstStatusAdded = true;
				if(firstAdded)
				{
					searchStatus = searchStatus + " AND ";
				}
				searchStatus = searchStatus + "(" + String.Join(" OR ", whereClauseArray) + ")";
			}
			var introArray = introClauseList.ToArray();
			if(introClauseList.Count > 0)
			{
				if(firstAdded || firstStatusAdded)
				{
					searchStatus = searchStatus + " AND ";
				}
				searchStatus = searchStatus + "(" + String.Join(" OR ", introArray) + ")";
			}

			if(searchStatus != "")
			{
				searchStatus = "(" + searchStatus + ")";
				clauseList.Add(searchStatus);
			}
			
			foreach(customControls.listItem item in locList.Items)
			{
				locClauseList.Add(escapeSql(item.Value));
				storedLocs.Add(item.Text);
			}

			foreach(CheckBox box in locSeasonGroupBox.Controls.OfType<CheckBox>())
			{
				if(box.Checked && box.Tag.ToString() != "all")
				{
					locSeasonList.Add("(l.LOC_SEASON = '" + escapeSql(box.Tag.ToString()) + "')");
					storedLocSeas.Add(getSeason(box.Tag.ToString()));
				}
			}

			// The non-short-circuit | is harmless here because both sides are plain counts.
			// Locations and seasons become one EXISTS subquery, so a species passes when a single
			// location row matches both a code and a season.
			if(locClauseList.Count > 0 | locSeasonList.Count > 0)
			{
				searchStatus = "";
				var locCodeArray = locClauseList.ToArray();

				if(locClauseList.Count > 0)
				{
					searchStatus = searchStatus + " AND (l.LOC_CODE = '" + String.Join("' OR l.LOC_CODE = '", locCodeArray) + "')";
				}

				var locSeasonArray = locSeasonList.ToArray();
				if(locSeasonList.Count > 0)
				{
					searchStatus = searchStatus + " AND (" + String.Join(" OR ", locSeasonArray) + ")";
				}

 				// locCodeList keeps only the inner " AND ..." filter, without the EXISTS wrapper.
 				locCodeList.Add(searchStatus);
                searchStatus = " EXISTS(select s.ID from location l where s.id = l.id" + searchStatus + ")";
				clauseList.Add(searchStatus);
				queryPartList.Add(" AND " + searchStatus);
			}

			var habClauseList = new List<string>();
			var habClauseFin = new List<string>();
			var habSeasonList = new List<string>();

			foreach(CheckBox box in habSeasonGroupBox.Controls.OfType<CheckBox>())
			{
				if(box.Checked && box.Tag.ToString() != "all")
				{
					habSeasonList.Add("(h.HAB_SEASON = '" + escapeSql(box.Tag.ToString()) + "')");
					storedHabSeas.Add(getSeason(box.Tag.ToString()));
				}
			}

			// The threshold text is built even when no habitat is selected, so the report always
			// shows what the boxes were set to.
			report = report + "Reproduction - " + getHabThresholdString(reproBox.SelectedIndex);
			report = report + ", Cover - " + getHabThresholdString(coverBox.SelectedIndex);
			report = report + ", Feeding - " + getHabThresholdString(feedingBox.SelectedIndex);

			if(condition == "C1")
			{
				storedHabThreshC1 = report;
			}
			if(condition == "C2")
			{
				storedHabThreshC2 = report;
			}

			if(selectedHabitats.Length > 0 | habSeasonList.Count > 0)
			{
				searchStatus = "";
				var locCodeArray = locClauseList.ToArray();
				string coHabString = "";
				if(locClauseList.Count > 0)
				{
					coHabString = "(ch.LOC_CODE = '" + String.Join("' OR ch.LOC_CODE = '", locCodeArray) + "')";
				}

				// Each entry looks like "h_<code>,...". Taking the part before the first comma and
				// dropping two characters gives the habitat code, so "h_ABC,x" gives "ABC". Empty
				// entries from a trailing '|' are skipped by the length checks.
				foreach(var hab in selectedHabitats.Split('|'))
				{
					string stageString = "";
					// Stage strings are two characters, size then canopy, so "3M" gives
					// HAB_SIZE='3' AND HAB_CC='M'. A shorter stage string would throw in
					// Substring.
					if(toggleStages.Checked)
					{
						if(hab != "")
						{
							if(habStageDict.ContainsKey(hab.Split(',')[0].Substring(2, hab.Split(',')[0].Length-2)))
							{
								if(habStageDict[hab.Split(',')[0].Substring(2, hab.Split(',')[0].Length-2)].Count > 0)
								{
									var tupleList = new List<Tuple<string, string>>();
									foreach(string stage in habStageDict[hab.Split(',')[0].Substring(2, hab.Split(',')[0].Length-2)])
									{
										tupleList.Add(new Tuple<string,string>(escapeSql(stage.Substring(0, 1)), escapeSql(stage.Substring(1, 1))));
									}

									stageString = stageString + " AND (";
									for(int i = 0; i < tupleList.Count; i++)
									{
										if(i != (tupleList.Count - 1))
										{
											stageString = stageString + "(h.HAB_SIZE = '" + tupleList[i].Item1 + "' AND h.HAB_CC = '" + tupleList[i].Item2 + "') OR ";
										}
										else
										{
											stageString = stageString + "(h.HAB_SIZE = '" + tupleList[i].Item1 + "' AND h.HAB_CC = '" + tupleList[i].Item2 + "')";
										}
									}
									stageString = stageString + ")";
								}
							}
						}
					}
					if(hab.Length > 2)
					{
						if(hab.Substring(0, 2) == "h_")
						{
							// add cohab string if we are checking for co-occurring habitats
							var cohabStringFin = "";
							// Co-occurrence is checked only when locations were picked. The
							// habitat row must then also appear in cohabs for one of those
							// location codes.
							if(coHabString != "")
							{
								cohabStringFin = " AND EXISTS (select h.hab_code from cohabs ch where h.hab_code = ch.hab_code AND ch.hab_code = '" + escapeSql(hab.Split(',')[0].Substring(2, hab.Split(',')[0].Length-2)) + "' AND " + coHabString + ")";
							}

							habClauseList.Add("((h.HAB_CODE = '" + escapeSql(hab.Split(',')[0].Substring(2, hab.Split(',')[0].Length-2)) + "')" + cohabStringFin + stageString + ")");
						}
					}
				}

				var habStringFin = habClauseList.ToArray();

				// Index 0 accepts any value, including empty or null. 1 means M or H, and 2 means
				// H only. Other indexes add nothing.
				if(reproBox.SelectedIndex == 0)
				{
					habClauseFin.Add("(h.REPRO = '' OR h.REPRO is null OR h.REPRO = 'L' OR h.REPRO = 'M' OR h.REPRO = 'H')");
				}
				if(reproBox.SelectedIndex == 1)
				{
					habClauseFin.Add("(h.REPRO = 'M' OR h.REPRO = 'H')");
				}
				else if(reproBox.SelectedIndex == 2)
				{
					habClauseFin.Add("h.REPRO = 'H'");
				}
				if(coverBox.SelectedIndex == 0)
				{
					habClauseFin.Add("(h.COVER = '' OR h.COVER is null OR h.COVER = 'L' OR h.COVER = 'M' OR h.COVER = 'H')");
				}
				if(coverBox.SelectedIndex == 1)
				{
					habClauseFin.Add("(h.COVER = 'M' OR h.COVER = 'H')");
				}
				else if(coverBox.SelectedIndex == 2)
				{
					habClauseFin.Add("h.COVER = 'H'");
				}
				if(feedingBox.SelectedIndex == 0)
				{
					habClauseFin.Add("(h.FEEDING = '' OR h.FEEDING is null OR h.FEEDING = 'L' OR h.FEEDING = 'M' OR h.FEEDING = 'H')");
				}
				if(feedingBox.SelectedIndex == 1)
				{
					habClauseFin.Add("(h.FEEDING = 'M' OR h.FEEDING = 'H')");
				}
				else if(feedingBox.SelectedIndex == 2)
				{
					habClauseFin.Add("h.FEEDING = 'H'");
				}

				var habFinArray = habClauseFin.ToArray();
				var habFinArrayString = "";
				// The three threshold clauses are ORed, so a habitat row passes when any one of
				// repro, cover or feeding meets its level. They are attached only when at least
				// one habitat code was chosen.
				if(habFinArray.Length > 0)
				{
					habFinArrayString = " AND (" + String.Join(" OR ", habFinArray) + ")";
				}

				if(habClauseList.Count > 0)
				{
					searchStatus = searchStatus + " AND (" + String.Join(" OR ", habStringFin) + ")" + habFinArrayString;
				}

				var habSeasonArray = habSeasonList.ToArray();
				if(habSeasonList.Count > 0)
				{	
					searchStatus = searchStatus + " AND (" + String.Join(" OR ", habSeasonArray) + ")";
				}
				// Habitat codes, thresholds and seasons all sit in one EXISTS, so they must hold
				// on the same habitat row. With only seasons selected, the subquery filters on
				// season alone.
				clauseList.Add(" EXISTS(select s.ID from habitat h where s.id = h.id" + searchStatus + ")");


				locCodeList.Add(" EXISTS(select s.ID from habitat h where s.id = h.id" + searchStatus + ")");

                queryPartList.Add(searchStatus);
			}

			var elemClauseList = new List<string>();
			var elemClauseNotList = new List<string>();

			elemReportString = elemReportString + "Reproduction - " + getElemThresholdString(elmReproBox.SelectedIndex);
			elemReportString = elemReportString + ", Cover - " + getElemThresholdString(elmCovBox.SelectedIndex);
			elemReportString = elemReportString + ", Feeding - " + getElemThresholdString(elmFeedBox.SelectedIndex);

			if(condition == "C1")
			{
				storedElemThreshC1 = elemReportString;
			}
			if(condition == "C2")
			{
				storedElemThreshC2 = elemReportString;
			}

			if(selectedElements.Length > 0)
			{
				foreach(var elem in selectedElements.Split('|'))
				{
					// Element entries look like "e_<code>,<decay>". An empty decay matches null or
					// empty DECAY. An entry without a comma would throw on e[1].
					var e = elem.Split(',');
					var strip = "";
					if(e[0].Length > 2)
					{
						if(e[0].Substring(0, 2) == "e_")
						{
							if(e[1] == "")
							{
								strip = "(e.DECAY IS NULL or e.DECAY = '')";
							}
							else
							{
								strip = "e.DECAY = '" + escapeSql(e[1]) + "'";
							}
						elemClauseList.Add("(e.ELEM_CODE = '" + escapeSql(e[0].Substring(2, e[0].Length-2)) + "' AND " + strip + ")");
						elemClauseNotList.Add("(e.ELEM_CODE != '" + escapeSql(e[0].Substring(2, e[0].Length-2)) + "' AND " + strip + ")");
						}
					}
				}

				var elemStringFin = elemClauseList.ToArray();

				var USE_Elem = new List<string>();
				var USEP_Elem = new List<string>();
				var needNotExistString = new List<string>();
				var needNotExistString2 = new List<string>();
				// Per-use level for elements: index 0 also rejects 'S' rows unless the species has
				// an 'S' row that is not one of the selected elements. Index 1 rejects plain 'S'
				// rows. Index 2 rejects 'P' or 'S' rows.
				if(elmReproBox.SelectedIndex == 0)
				{
					USE_Elem.Add("e.REPRO = 'S'");
					// Joined with "AND" without spaces. It works only because each item is wrapped
					// in parentheses, so keep those wrappers.
					needNotExistString2.Add("NOT EXISTS(select s.ID from element as e where s.ID = e.ID AND (((" + String.Join("AND", elemClauseNotList) + ") AND (e.repro = 'S')) OR NOT EXISTS( select s.ID from element as e where s.ID = e.ID AND (e.repro = 'S'))))");
				}
				if(elmReproBox.SelectedIndex == 1)
				{
					USEP_Elem.Add("e.REPRO = 'S'");
				}
				if(elmReproBox.SelectedIndex == 2)
				{
					needNotExistString.Add("e.REPRO = 'P' or e.REPRO = 'S'");
				}
				if(elmCovBox.SelectedIndex == 0)
				{
					USE_Elem.Add("e.COVER = 'S'");
					needNotExistString2.Add("NOT EXISTS(select s.ID from element as e where s.ID = e.ID AND (((" + String.Join("AND", elemClauseNotList) + ") AND (e.cover = 'S')) OR NOT EXISTS( select s.ID from element as e where s.ID = e.ID AND (e.cover = 'S'))))");
				}
				if(elmCovBox.SelectedIndex == 1)
				{
					USEP_Elem.Add("e.COVER = 'S'");
				}
				if(elmCovBox.SelectedIndex == 2)
				{
					needNotExistString.Add("e.COVER = 'P' OR e.COVER = 'S'");
				}
				if(elmFeedBox.SelectedIndex == 0)
				{
					USE_Elem.Add("e.FEEDING = 'S'");
					needNotExistString2.Add("NOT EXISTS(select s.ID from element as e where s.ID = e.ID AND (((" + String.Join("AND", elemClauseNotList) + ") AND (e.feeding = 'S')) OR NOT EXISTS( select s.ID from element as e where s.ID = e.ID AND (e.feeding = 'S'))))");
				}
				if(elmFeedBox.SelectedIndex == 1)
				{
					USEP_Elem.Add("e.FEEDING = 'S'");
				}
				if(elmFeedBox.SelectedIndex == 2)
				{
					needNotExistString.Add("e.FEEDING = 'P' OR e.FEEDING = 'S'");
				}

				string reqUSE = "";
				if(USE_Elem.Count > 0)
				{
					reqUSE = " OR ((" + String.Join(" OR ", USE_Elem) + ") AND (" + String.Join(" OR ", needNotExistString2) + "))";
				}
				string reqUSEP = "";
				if(USEP_Elem.Count > 0)
				{
					reqUSEP = " OR (" + String.Join(" OR ", USEP_Elem) + ")";
				}
				string reqNNE = "";
				if(needNotExistString.Count > 0)
				{
					reqNNE = " OR (" + String.Join(" OR ", needNotExistString) + ")";
				}

				// The species is excluded when any selected element row for it is essential ('E')
				// in any use, or meets the rejection rules above. Adding a new rule means adding
				// another OR term inside this NOT EXISTS.
				clauseList.Add(" NOT EXISTS(select s.ID from element as e where s.ID = e.ID AND((" + String.Join("OR", elemStringFin) + ") AND ((e.REPRO = 'E' or e.COVER = 'E' or e.FEEDING = 'E')" + reqUSE + reqUSEP + reqNNE + ")))");
			}

			// Always present, so clauseList is never empty and the WHERE clause always has at
			// least this test.
			clauseList.Add(" s.MODEL != 'False'");

			var clauseListArray = clauseList.ToArray();
			var locCodeFinArray = locCodeList.ToArray();
			var queryPartArray = queryPartList.ToArray();

			if(clauseListArray.Length > 0)
			{
				whereClauseQuery = String.Join(" AND", clauseListArray);
			}
			if(locCodeFinArray.Length > 0)
			{
				locQuery = String.Join(" AND", locCodeFinArray);
			}
			if(queryPartArray.Length > 0)
			{
				habQuery = String.Join(" ", queryPartArray);
			}
			
			storedLocCount = locClauseList.Count;
			storedHabCount = habClauseList.Count;
			simpleQueryStored = whereClauseQuery;
			locQueryStored = locQuery;
			habQueryStored = habQuery;

			// The column list order sets the comma-field positions that the report code reads by
			// index, such as [1] for ID. Reordering or inserting columns shifts every one of those
			// positions.
			string output = query.sqlDispatch("whereClauseQuery", "species2 s", "NAME|ID|FED_END|FED_THR|CAL_END|CAL_THR|CAL_FU_PRO|CAL_PRO|CAL_SSC|FED_PR_END|FED_PR_THR|FED_CAN|BLM_SEN|FS_SEN|CDF_SEN|HARVEST|INTRO", whereClauseQuery, "ID");

			storedResults = output;

			if(output != null)
			{
				return(output);
			}
			else
			{
				return(String.Empty);
			}
		}

		/// <summary>
		/// Runs both conditions, unions the rows and removes blanks, then sorts by the second field
		/// (ID). A species counts as the same in both lists only when its whole row string is
		/// identical.
		/// </summary>
		private void combineQueriesAndReport()
		{
			//main sub that runs both queries and combines their lists
			//then generate a report

			this.Cursor = Cursors.WaitCursor;
			var output1 = runTwoConQuery("C1");
			var resultslist1 = output1.Split('|').ToList();
			var output2 = runTwoConQuery("C2");
			var resultslist2 = output2.Split('|').ToList();
			var combined = resultslist1.Union(resultslist2).ToList();
			combined.RemoveAll(x => x=="");
			combined = combined.OrderBy(x => x.Split(',')[1]).ToList();

			if(combined.Count > 0)
			{
				// query only species that pass conditions
				if(reportType.SelectedIndex == 0)
				{
					generateSpecCompReport(resultslist1, resultslist2, combined);
				}

				if(reportType.SelectedIndex == 1)
				{
					int stagesSelectedCount1 = 0;

					foreach(string key in habStageDictC1.Keys)
					{
						stagesSelectedCount1 = stagesSelectedCount1 + habStageDictC1[key].Count;
					}

					int stagesSelectedCount2 = 0;

					foreach(string key in habStageDictC2.Keys)
					{
						stagesSelectedCount2 = stagesSelectedCount2 + habStageDictC2[key].Count;
					}

					bool genReport = true;
					// A habitat value comparison with no stages chosen for a condition may be run
					// only after the user confirms.
					if(stagesSelectedCount1 == 0 | stagesSelectedCount2 == 0)
					{
						if(MessageBox.Show("Habitat stages have not been selected for one or both conditions.  Would you still like to continue?", "CWHR", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
						{
							genReport = false;
						}
					}
					if(genReport)
					{
						// Index 0 passes "A" and any other index passes "G" as the calculation
						// method.
						if(calcMethod.SelectedIndex == 0)
						{
							generateHabValCompReport(resultslist1, resultslist2, combined, "A", checkBox1.Checked);
						}
						else
						{
							generateHabValCompReport(resultslist1, resultslist2, combined, "G", checkBox1.Checked);
						}
					}
				}
			}
			else
			{
				MessageBox.Show("All Species Eliminated!  Please check the query parameters to ensure the intended query is being performed.", "CWHR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}

			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Draws one landscape letter page per combined species on the background worker, then on
		/// completion joins the pages into a PDF in %TEMP%\CWHR and opens it. Fields are read by
		/// fixed index from each row string, so the rows must carry at least 57 comma-separated
		/// fields. A field holding a comma would shift them all.
		/// </summary>
		private void generateSpecCompReport(List<string> C1, List<string> C2, List<string> combined)
		{
			try
			{
				var csvLines = new List<string>();

				var csvPath = System.IO.Path.GetTempPath() + @"CWHR\" + Guid.NewGuid() + ".csv";
				var pageList = new List<XGraphics>();
				var savePath = System.IO.Path.GetTempPath() + @"CWHR\" + Guid.NewGuid() + ".pdf";

				if(!Directory.Exists(System.IO.Path.GetTempPath() + @"CWHR"))
				{
					Directory.CreateDirectory(System.IO.Path.GetTempPath() + @"CWHR");
				}

				if(savePath != null && savePath != ".pdf")
				{
					bw.WorkerReportsProgress = true;
					bw.WorkerSupportsCancellation = true;
					// Handlers are added to the shared bw on each call and never removed. Running
					// this again attaches another copy of every handler.
					bw.DoWork += new DoWorkEventHandler((object bwsender, DoWorkEventArgs e) =>
					{
						//create PDF page list
						double headerHeight = 0.2;
						double footerHeight = 0.2;
						// Sizes here are in inches and are scaled to points by
						// preferences.pointInInches when drawn. 8.5 - 0.2 - 0.2 = 8.1 inches are
						// available.
						double totalHeight = 8.5;
						double availableHeight = totalHeight - headerHeight - footerHeight;
 						double leftMargin = 0.33;
						// These widths are already multiplied by 72, and some later uses multiply
						// by pointInInches again.
						double widthOne = 0.35 * 72;
						double widthRest = 0.15 * 72;

						double widthName = 2.5 * 72;
						double localHeight = 0.175 * 72;
						double heightMap = availableHeight - localHeight * 3;

						for(int i = 0; i < combined.Count; i++)
						{
							PdfSharp.Pdf.PdfPage page = new PdfSharp.Pdf.PdfPage();
							page.Size = PageSize.Letter;
							page.Orientation = PageOrientation.Landscape;

							XGraphics gfx = XGraphics.FromPdfPage(page);

							XSize pageSize = new XSize();
							pageSize.Height = totalHeight - headerHeight - footerHeight;
							pageSize.Width = 11 - leftMargin;

							double left = leftMargin * preferences.pointInInches;
							double top = headerHeight * preferences.pointInInches;

							XRect rect = new XRect();
							rect.X = left;
							rect.Y = top;
							rect.Size = pageSize;

							var font = new XFont("Arial", 14, XFontStyleEx.Regular);

							double fontHeight;
							XRect infoRect;

							fontHeight = font.GetHeight(gfx);
							infoRect = new XRect(0, 0, rect.Width, fontHeight);
							infoRect.X = rect.X;
							infoRect.Y = rect.Y;

							// draw species name in center of page
							gfx.DrawString(combined[i].Split(',')[0], font, XBrushes.Black, infoRect, XStringFormats.Center);

							font = new XFont("Arial", 8, XFontStyleEx.Regular);

							fontHeight = font.GetHeight(gfx);
							infoRect = new XRect(0, 0, rect.Width, fontHeight);

							// add headers
							infoRect.X = rect.X;
							infoRect.Y = fontHeight + rect.Y;
							gfx.DrawString("Parameters:", font, XBrushes.Black, infoRect, XStringFormats.TopLeft);
							gfx.DrawString("Common Name: " + combined[i].Split(',')[2], font, XBrushes.Black, infoRect, XStringFormats.Center);
							// Assumes getReportSpecies returns at least one entry for the ID.
							// First() throws otherwise.
							gfx.DrawString("Code: " + query.getReportSpecies(combined[i].Split(',')[1]).First().ABBREV, font, XBrushes.Black, infoRect, XStringFormats.TopRight);
							lineDrawer(gfx, rect.X + (0 * preferences.pointInInches), rect.Y + fontHeight, rect.X + (availableHeight * preferences.pointInInches), rect.Y + fontHeight);

							// add descriptions
							XRect newRect = new XRect(rect.X, rect.Y + fontHeight + heightMap * preferences.pointInInches - (0.4 * preferences.pointInInches), (widthRest * preferences.pointInInches) * 4 + (widthOne), (0.4 * preferences.pointInInches));

							font = new XFont("Arial", 8, XFontStyleEx.Regular);

							shapeDrawer(gfx, newRect.X, newRect.Y, widthRest * preferences.pointInInches, 0.4 * preferences.pointInInches);

							XRect newRect2 = new XRect(newRect.X + (widthRest * preferences.pointInInches), newRect.Y, widthRest * preferences.pointInInches, 0.4 * preferences.pointInInches);

							shapeDrawer(gfx, newRect2.X, newRect2.Y, widthRest * preferences.pointInInches, 0.4 * preferences.pointInInches);

							XRect newRect3 = new XRect(newRect2.X + (widthRest * preferences.pointInInches), newRect2.Y, widthRest * preferences.pointInInches, 0.4 * preferences.pointInInches);

							shapeDrawer(gfx, newRect3.X, newRect3.Y, widthRest * preferences.pointInInches, 0.4 * preferences.pointInInches);

							XRect newRect4 = new XRect(newRect3.X + (widthRest * preferences.pointInInches), newRect3.Y, widthRest * preferences.pointInInches, 0.4 * preferences.pointInInches);

							shapeDrawer(gfx, newRect4.X, newRect4.Y, widthRest * preferences.pointInInches, 0.4 * preferences.pointInInches);

							XRect newRect5 = new XRect(newRect2.X, newRect2.Y + (0.1 * preferences.pointInInches), (widthRest * preferences.pointInInches) + (2 * preferences.pointInInches), (0.2 * preferences.pointInInches));

							infoRect = new XRect(0, 0, (widthRest * preferences.pointInInches), 0.4 * preferences.pointInInches);
							infoRect.X = newRect.X;
							infoRect.Y = newRect.Y;
							gfx.DrawString("Fed", font, XBrushes.Black, infoRect, XStringFormats.TopCenter);
							infoRect.X = newRect2.X;
							infoRect.Y = newRect2.Y;
							gfx.DrawString("Cal", font, XBrushes.Black, infoRect, XStringFormats.TopCenter);
							infoRect.X = newRect3.X;
							infoRect.Y = newRect3.Y;
							gfx.DrawString("Fedpr", font, XBrushes.Black, infoRect, XStringFormats.TopCenter);
							infoRect.X = newRect4.X;
							infoRect.Y = newRect4.Y;
							gfx.DrawString("Canprey", font, XBrushes.Black, infoRect, XStringFormats.TopCenter);
							infoRect.X = newRect5.X;
							infoRect.Y = newRect5.Y;
							gfx.DrawString("Habitat Suitability", font, XBrushes.Black, infoRect, XStringFormats.TopCenter);

							infoRect = new XRect(0, 0, (widthRest * preferences.pointInInches), 0.2 * preferences.pointInInches);
							infoRect.X = newRect.X;
							infoRect.Y = newRect.Y + (0.2 * preferences.pointInInches);
							gfx.DrawString("Repro: " + combined[i].Split(',')[3]
								+ "\nCover: " + combined[i].Split(',')[5]
								+ "\nRest: " + combined[i].Split(',')[7], font, XBrushes.Black, infoRect, XStringFormats.TopLeft);
							infoRect.X = newRect2.X;
							infoRect.Y = newRect2.Y + (0.2 * preferences.pointInInches);
							gfx.DrawString("Repro End: " + combined[i].Split(',')[8]
								+ "\nCover End: " + combined[i].Split(',')[9], font, XBrushes.Black, infoRect, XStringFormats.TopLeft);
							infoRect.X = newRect3.X;
							infoRect.Y = newRect3.Y + (0.2 * preferences.pointInInches);
							gfx.DrawString("Repro: " + combined[i].Split(',')[10]
								+ "\nCover: " + combined[i].Split(',')[12]
								+ "\nRest: " + combined[i].Split(',')[14], font, XBrushes.Black, infoRect, XStringFormats.TopLeft);
							infoRect.X = newRect4.X;
							infoRect.Y = newRect4.Y + (0.2 * preferences.pointInInches);
							gfx.DrawString("Repro: " + combined[i].Split(',')[17]
								+ "\nCover: " + combined[i].Split(',')[19]
								+ "\nRest: " + combined[i].Split(',')[21], font, XBrushes.Black, infoRect, XStringFormats.TopLeft);
							infoRect.X = newRect5.X;
							infoRect.Y = newRect5.Y + (0.1 * preferences.pointInInches);
							// Field 56 holds tenths as an integer, so 37 prints as 3.7 and 40 as
							// 4. A non-numeric value throws.
							gfx.DrawString(((decimal)((decimal)Convert.ToInt32(combined[i].Split(',')[56]) / 10)).ToString("0.#"), font, XBrushes.Black, infoRect, XStringFormats.TopCenter);

						    var locString = "";
						    if (rLoc.Checked)
						    {
						        locString = "Range of Geologic Locations: ";
						    }
						    if (rHab.Checked)
						    {
						        locString = "Range of Habitats: ";

						    }
						    var status = "Rare/Unknown";
							// Field 55 "0" defers to field 54: "0" there means Rare/Unknown,
							// anything else Common. Field 55 "1" means Rare, and any other value
							// means Common.
							if(combined[i].Split(',')[55].Trim() == "0")
							{
								if(combined[i].Split(',')[54].Trim() == "0")
								{
									status = "Rare/Unknown";
								}
								else
								{
									status = "Common";
								}
							}
							else if(combined[i].Split(',')[55].Trim() == "1")
							{
								status = "Rare";
							}
							else
							{
								status = "Common";
							}
							XRect newRectX = new XRect(rect.X, newRect5.Y + (0.2 * preferences.pointInInches) + (2 * preferences.pointInInches), widthName + (0.7 * preferences.pointInInches) + (6 * 72), 3 * preferences.pointInInches);

							infoRect.X = newRectX.X;
							infoRect.Y = newRectX.Y - (3 * preferences.pointInInches);
							gfx.DrawString("Total Habitat Score: ", font, XBrushes.Black, infoRect, XStringFormats.TopLeft);
							gfx.DrawString(combined[i].Split(',')[55], font, XBrushes.Black, infoRect, XStringFormats.Center);

							infoRect.X = newRectX.X;
							infoRect.Y = newRectX.Y - (2 * preferences.pointInInches);
							gfx.DrawString("Specific or Nonspecific Species: " , font, XBrushes.Black, infoRect, XStringFormats.TopLeft);
							var commonRare = "Nonspecific";
							if(combined[i].Split(',')[53].Trim() == "0")
							{
								commonRare = "Nonspecific";
							}
							else
							{
								commonRare = "Specific";
							}
							gfx.DrawString(commonRare, font, XBrushes.Black, infoRect, XStringFormats.Center);

							infoRect.X = newRectX.X;
							infoRect.Y = newRectX.Y - (1 * preferences.pointInInches);
							gfx.DrawString("Overall Status: ", font, XBrushes.Black, infoRect, XStringFormats.TopLeft);
							gfx.DrawString(status, font, XBrushes.Black, infoRect, XStringFormats.Center);

							infoRect.X = newRectX.X;
							infoRect.Y = newRectX.Y + (0.5 * preferences.pointInInches);
							gfx.DrawString(locString + "\n" + "Developing AS: " + "\n" + "Harvested: " + "\n" + "Introduced", font, XBrushes.Black, infoRect, XStringFormats.TopLeft);
							string specialRays = "";
							if(combined[i].Split(',')[20].Trim() == "N")
							{
								specialRays = "";
							}
							else if(combined[i].Split(',')[20].Trim() == "F")
							{
								specialRays = "Feral";
							}
							else if(combined[i].Split(',')[20].Trim() == "R")
							{
								specialRays = "Reintroduced";
							}
							else
							{
								specialRays = "Recently Extirpated";
							}
							gfx.DrawString("\n" + "\n" + rayNa(combined[i].Split(',')[16]) + "\n" + rayNa(combined[i].Split(',')[18]) + "\n" + rayNa(combined[i].Split(',')[17]) + "\n" + specialRays, font, XBrushes.Black, infoRect, XStringFormats.TopCenter);

							XRect newRectC1 = new XRect(newRectX.X + widthName + (0.7 * preferences.pointInInches), newRectX.Y, (6 * 72), 3 * preferences.pointInInches);

							infoRect.X = newRectC1.X;
							infoRect.Y = newRectC1.Y - (3 * preferences.pointInInches);
							gfx.DrawString("Condition 1", font, XBrushes.Black, infoRect, XStringFormats.TopLeft);

							string locStringC1 = "";
							// Condition membership is found by exact row match in each result
							// list. Rows missing from that list show "To Be Determined".
							if(!(C1.IndexOf(combined[i]) == -1))
							{
								// storedLocCount, storedLocs and storedHabs are shared values last
								// written by the C2 run, so both columns show the same data.
								if(storedLocCount == 0)
								{
									locStringC1 = "None";
								}
								else
								{
									if(rLoc.Checked)
									{
										foreach(string item in storedLocs)
										{
											locStringC1 = locStringC1 + item + " ";
										}
									}
									if(rHab.Checked)
									{
										foreach(string item in storedHabs)
										{
											locStringC1 = locStringC1 + item + " ";
										}
									}
								}
							}
							else
							{
								locStringC1 = "To Be Determined";
							}

							infoRect.X = newRectX.X;
							infoRect.Y = newRectX.Y - (2 * preferences.pointInInches);
							gfx.DrawString("Spatial Stage", font, XBrushes.Black, infoRect, XStringFormats.TopLeft);
							gfx.DrawString("Temporal Stage", font, XBrushes.Black, infoRect, XStringFormats.Center);

							infoRect.X = newRectX.X - (0.5 * preferences.pointInInches);
							infoRect.Y = newRectX.Y - (0.5 * preferences.pointInInches);
							var height = pageDrawer(gfx, infoRect.X, infoRect.Y, 0, locStringC1, 0, preferences.pointInInches * (double)4.5, 10, 8, true);
							var height2 = pageDrawer(gfx, infoRect.X, infoRect.Y+height+(0.5 * preferences.pointInInches), 0, locStringC1, 0, preferences.pointInInches * (double)4.5, 10, 8, true);
							if(!(C1.IndexOf(combined[i]) == -1))
							{
								gfx.DrawString("\n" + storedLocSeason, font, XBrushes.Black, infoRect, XStringFormats.TopCenter);
							}
							else
							{
								gfx.DrawString("\n" + "To Be Determined", font, XBrushes.Black, infoRect, XStringFormats.TopCenter);
							}

							XRect newRectCond2 = new XRect(newRectC1.X + (6 * 72) + (0.7 * preferences.pointInInches), newRectX.Y, (6 * 72), 3 * preferences.pointInInches);

							infoRect.X = newRectCond2.X;
							infoRect.Y = newRectCond2.Y - (3 * preferences.pointInInches);
							gfx.DrawString("Condition 2", font, XBrushes.Black, infoRect, XStringFormats.TopLeft);

							string locStringC2 = "";
							if(!(C2.IndexOf(combined[i]) == -1))
							{
								if (storedLocCount == 0)
								{
									locStringC2 = "None";
								}
								else
								{
									if(rLoc.Checked)
									{
										foreach (string item in storedLocs)
										{
											locStringC2 = locStringC2 + item + " ";
										}
									}
									if(rHab.Checked)
									{
										foreach (string item in storedHabs)
										{
											locStringC2 = locStringC2 + item + " ";
										}
									}
								}
							}
							else
							{
								locStringC2 = "To Be Determined";
							}

							infoRect.X = newRectCond2.X;
							infoRect.Y = newRectCond2.Y - (2 * preferences.pointInInches);
							gfx.DrawString("Spatial Stage", font, XBrushes.Black, infoRect, XStringFormats.TopLeft);
							gfx.DrawString("Temporal Stage", font, XBrushes.Black, infoRect, XStringFormats.Center);

							infoRect.X = newRectCond2.X - (0.5 * preferences.pointInInches);
							infoRect.Y = newRectCond2.Y - (0.5 * preferences.pointInInches);
							height = pageDrawer(gfx, infoRect.X, infoRect.Y, 0, locStringC2, 0, preferences.pointInInches * (double)4.5, 10, 8, true);
							height2 = pageDrawer(gfx, infoRect.X, infoRect.Y + height + (0.5 * preferences.pointInInches), 0, locStringC2, 0, preferences.pointInInches * (double)4.5, 10, 8, true);
							if(!(C2.IndexOf(combined[i]) == -1))
							{
								gfx.DrawString("\n" + storedLocSeason, font, XBrushes.Black, infoRect, XStringFormats.TopCenter);
							}
							else
							{
								gfx.DrawString("\n" + "To Be Determined", font, XBrushes.Black, infoRect, XStringFormats.TopCenter);
							}

							// Keeps each XGraphics so the completed handler can reach its PdfPage.
							// The pages are added to the document only after the worker finishes.
							pageList.Add(gfx);

							// -1 marks a step rather than a new maximum, and the handler then
							// increments the bar.
							bw.ReportProgress(-1);
						}
					});
					bw.ProgressChanged += new ProgressChangedEventHandler(
					delegate(object o, ProgressChangedEventArgs args)
					{
						if(args.ProgressPercentage != -1)
						{
							progressBar1.Maximum = args.ProgressPercentage;
							progressBar1.Value = 0;
						}
						else
						{
							// Over-incrementing past Maximum throws. It is swallowed here because
							// the maximum is Count - 1 while Count steps are reported.
							try { progressBar1.Value += 1; }
							catch { }
						}
					});

					bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(
					delegate(object bwsender, RunWorkerCompletedEventArgs e)
					{
						if (e.Cancelled)
						{
							enableAllButCancel(true);
						}
						else
						{
							// saved listed pages to savepath
							if (savePath != "")
							{
								// generate a new document
								PdfDocument outputDocument = new PdfDocument();

								// loop over all current pages, saving them into output document
								foreach (XGraphics page in pageList)
								{
									// Pages created standalone are added here. Their graphics were
									// never disposed, and the pages are saved in creation order.
									outputDocument.Pages.Add(page.PdfPage);
								}
								// save the document...
								outputDocument.Save(savePath);
							}
							else
							{
								MessageBox.Show("Problem saving report.", "CWHR Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
								twoQueryTabControl.Enabled = true;
							}
							if(savePath != "")
							{
								System.Diagnostics.Process.Start(savePath);
							}
							enableAllButCancel(false);
							progressLab.Visible = false;
						}
					});

					progressBar1.Value = 0;
					// Set before the worker starts so the first step has a maximum to count
					// toward.
					progressBar1.Maximum = combined.Count - 1;
					progressLab.Visible = true;
					enableAllButCancel(false);

					bw.RunWorkerAsync();
				}
			}
			catch
			{
				MessageBox.Show("Error writing to PDF.", "CWHR Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				twoQueryTabControl.Enabled = true;
			}
		}

		/// <summary>
		/// Doubles every single quote so a value can sit inside a '...' SQL literal; O'Brien
		/// becomes O''Brien. Null passes through unchanged.
		/// </summary>
		private static string escapeSql(string value)
		{
			if(value == null)
			{
				return value;
			}
			return value.Replace("'", "''");
		}
	}
}
