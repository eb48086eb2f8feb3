/*
 * Builds and runs one species query for each condition tab (C1 and C2) from the form's selections,
 * then merges the two result sets and draws a comparison report. runTwoConQuery takes one tab's
 * controls and turns its species, status, location, habitat and element choices into SQL predicate
 * strings. It also saves readable copies of those choices in per-condition fields and returns the
 * rows as one '|'-joined string. combineQueriesAndReport calls it for C1 and then C2, unions and
 * sorts the rows, and passes them to a report generator. generateSpecCompReport draws the PDF and
 * CSV on the worker bw and reads the saved per-condition fields back by reflection, so both
 * queries must have run first.
 */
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
		/// Returns one condition's rows ("C1" or "C2") as the raw dispatch string, or an empty
		/// string when the dispatch yields null. It also rewrites that condition's stored lists and
		/// threshold strings and clears all four selectedHabitats/selectedElements fields. It
		/// overwrites the shared storedLocCount, storedHabCount, simpleQueryStored, locQueryStored,
		/// habQueryStored and storedResults fields too.
		/// </summary>
		private string runTwoConQuery(string condition)
		{
			// These fresh controls are placeholders that the matching tab's controls replace
			// below. Any condition other than "C1" or "C2" leaves them empty, and the reflection
			// reads that follow then need a field named with that suffix.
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

			// Both branches bind the same set of locals, so the rest of the method reads the tab
			// only through them. toggleStages and spec_availableList are used directly because
			// both conditions share them.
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
				// The local holds the form's own dictionary instance, keyed by habitat code with
				// the list of stages chosen for that habitat. combineQueriesAndReport and the
				// report read the same instance later.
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
			// Fetches the private per-condition list fields by name ("storedLocsC1",
			// "storedLocsC2", ...). A field renamed without this suffix pattern makes InvokeMember
			// throw here. The lists are then cleared and refilled in place, so the form's own
			// fields receive the new values.
			List<string> storedLocs = (List<string>)this.GetType().InvokeMember("storedLocs" + condition, BindingFlags.NonPublic | BindingFlags.GetField | BindingFlags.Instance, null, this, null);
			List<string> storedHabs = (List<string>)this.GetType().InvokeMember("storedHabs" + condition, BindingFlags.NonPublic | BindingFlags.GetField | BindingFlags.Instance, null, this, null);
			List<string> storedElems = (List<string>)this.GetType().InvokeMember("storedElems" + condition, BindingFlags.NonPublic | BindingFlags.GetField | BindingFlags.Instance, null, this, null);
			List<string> storedSpecs = (List<string>)this.GetType().InvokeMember("storedSpecs" + condition, BindingFlags.NonPublic | BindingFlags.GetField | BindingFlags.Instance, null, this, null);
			List<string> storedStatus = (List<string>)this.GetType().InvokeMember("storedStatus" + condition, BindingFlags.NonPublic | BindingFlags.GetField | BindingFlags.Instance, null, this, null);
			List<string> storedLocSeas = (List<string>)this.GetType().InvokeMember("storedLocSeas" + condition, BindingFlags.NonPublic | BindingFlags.GetField | BindingFlags.Instance, null, this, null);
			List<string> storedHabSeas = (List<string>)this.GetType().InvokeMember("storedHabSeas" + condition, BindingFlags.NonPublic | BindingFlags.GetField | BindingFlags.Instance, null, this, null);

			string report = "";
			string elemReportString = "";

			// Clearing before refilling keeps reruns from piling up. Every Add below appends to
			// these form-level lists, and the report later prints them as this condition's
			// parameters.
			storedLocs.Clear();
			storedHabs.Clear();
			storedElems.Clear();
			storedSpecs.Clear();
			storedStatus.Clear();
			storedLocSeas.Clear();
			storedHabSeas.Clear();

			report = "";
			elemReportString = "";
			
			// All four selection strings are emptied, not just this condition's, so the tree walks
			// below start from an empty string. After a C2 run the C1 strings are left empty as
			// well.
			selectedHabitatsC1 = "";
			selectedHabitatsC2 = "";
			selectedElementsC1 = "";
			selectedElementsC2 = "";

			// clauseList gathers the top-level predicates that are ANDed into the final WHERE
			// text. locCodeList and queryPartList gather the pieces that end up in locQueryStored
			// and habQueryStored.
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

			// The habitat tree walk has to finish before selectedHabitats is read, because the
			// string is taken from whatever the walk leaves in the per-condition field.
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

			// The element tree is walked the same way, and its result is read from the matching
			// selectedElements field just after.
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
					// escapeSql doubles any quote in the ID before the value is placed between
					// single quotes in the SQL text.
					specIDList.Add(escapeSql(item.Value));
					storedSpecs.Add(item.Text);
				}
			}

			var specIDArray = specIDList.ToArray();

			foreach(CheckBox box in statusGroupBox.Controls.OfType<CheckBox>())
			{
				// The box tagged "all" is a select-all control with no column of its own. Every
				// other status box's Tag is used as a column name, so a box tagged C yields (C IS
				// NOT NULL AND C != ''), which is true when the species has any value for that
				// status.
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
					// Boxes whose Name contains os_HA are treated like status columns and join the
					// same OR group. Every other checked box filters on the INTRO column's value,
					// and those clauses form a separate OR group.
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

			// The species, status and origin groups are ANDed, with OR inside each group. For
			// example, IDs 1 and 2 plus one status clause P give " (s.ID = '1' OR s.ID = '2') AND
			// (P)", which is then wrapped in one more pair of parentheses. firstAdded and
			// firstStatusAdded only decide whether an " AND " joiner goes before the next group.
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

			// An empty searchStatus means there is no species, status or origin filter, so nothing
			// is added to clauseList.
			if(searchStatus != "")
			{
				searchStatus = "(" + searchStatus + ")";
				clauseList.Add(searchStatus);
			}
			
			// Location codes are collected even when no season is chosen. locClauseList is used
			// again for the co-occurring habitat test and for storedLocCount.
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
					// getSeason turns the tag into the label saved for the report, while the SQL
					// keeps the escaped raw tag.
					storedLocSeas.Add(getSeason(box.Tag.ToString()));
				}
			}

			// Location codes and location seasons share one EXISTS subquery, so a species passes
			// only if a single location row matches both. For example, codes A and B with season
			// tag S give " EXISTS(select s.ID from location l where s.id = l.id AND (l.LOC_CODE =
			// 'A' OR l.LOC_CODE = 'B') AND ((l.LOC_SEASON = 'S')))".
			if(locClauseList.Count > 0 | locSeasonList.Count > 0)
			{
				// searchStatus is reused as a scratch buffer here, because its species clause has
				// already been copied into clauseList.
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

 				// locCodeList keeps the bare " AND ..." fragment without the EXISTS wrapper, while
 				// queryPartList keeps the wrapped form with a leading AND.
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

			// The habitat threshold text is saved even when no habitat is selected, because the
			// parameters page prints it for each condition either way.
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

			// A habitat subquery is built when habitats or habitat seasons are chosen. Each
			// '|'-separated token's part before the first comma, minus its two-character prefix,
			// is the habitat code.
			if(selectedHabitats.Length > 0 | habSeasonList.Count > 0)
			{
				searchStatus = "";
				var locCodeArray = locClauseList.ToArray();
				string coHabString = "";
				if(locClauseList.Count > 0)
				{
					// When locations are chosen, each habitat clause also requires a cohabs row
					// that pairs that habitat code with one of the selected location codes.
					coHabString = "(ch.LOC_CODE = '" + String.Join("' OR ch.LOC_CODE = '", locCodeArray) + "')";
				}

				foreach(var hab in selectedHabitats.Split('|'))
				{
					string stageString = "";
					// Stages filter only when toggleStages is checked and habStageDict has a
					// non-empty list for this code. The first character of each stage string is
					// compared to HAB_SIZE and the second to HAB_CC, so a stage "xy" becomes
					// (h.HAB_SIZE = 'x' AND h.HAB_CC = 'y'). The pairs are ORed and ANDed onto
					// that habitat's clause, and a stage shorter than two characters makes
					// Substring throw.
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
									// " OR " goes after every pair but the last, so two stages
									// give "(p1) OR (p2)" inside the added parentheses.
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
					// Tokens of two characters or fewer, such as the empty one from a trailing
					// '|', and tokens without the "h_" prefix add no clause.
					if(hab.Length > 2)
					{
						if(hab.Substring(0, 2) == "h_")
						{
							// add cohab string if we are checking for co-occurring habitats
							var cohabStringFin = "";
							if(coHabString != "")
							{
								cohabStringFin = " AND EXISTS (select h.hab_code from cohabs ch where h.hab_code = ch.hab_code AND ch.hab_code = '" + escapeSql(hab.Split(',')[0].Substring(2, hab.Split(',')[0].Length-2)) + "' AND " + coHabString + ")";
							}

							// For example, the token "h_ABC,..." with no locations and no stages
							// gives "((h.HAB_CODE = 'ABC'))". The code is cut from the same split
							// again inside each expression.
							habClauseList.Add("((h.HAB_CODE = '" + escapeSql(hab.Split(',')[0].Substring(2, hab.Split(',')[0].Length-2)) + "')" + cohabStringFin + stageString + ")");
						}
					}
				}

				var habStringFin = habClauseList.ToArray();

				// Each suitability box maps index 0 to any value including blank or null, 1 to M
				// or H, and 2 to H alone. Any other index, such as -1 with nothing selected, adds
				// no clause for that category.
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

				// The three threshold clauses are joined with OR, so a habitat row passes if any
				// one of reproduction, cover or feeding meets its own threshold. For example,
				// indices 2, 1 and 0 yield " AND (h.REPRO = 'H' OR (h.COVER = 'M' OR h.COVER =
				// 'H') OR (h.FEEDING = '' OR ...))".
				var habFinArray = habClauseFin.ToArray();
				var habFinArrayString = "";
				if(habFinArray.Length > 0)
				{
					habFinArrayString = " AND (" + String.Join(" OR ", habFinArray) + ")";
				}

				// The thresholds are attached only together with habitat codes. When only habitat
				// seasons are selected, the subquery tests the seasons alone.
				if(habClauseList.Count > 0)
				{
					searchStatus = searchStatus + " AND (" + String.Join(" OR ", habStringFin) + ")" + habFinArrayString;
				}

				var habSeasonArray = habSeasonList.ToArray();
				if(habSeasonList.Count > 0)
				{	
					searchStatus = searchStatus + " AND (" + String.Join(" OR ", habSeasonArray) + ")";
				}
				// Codes, stages, thresholds and seasons sit in one EXISTS over habitat, so all of
				// them must hold on the same habitat row. The same EXISTS also goes to
				// locCodeList, and queryPartList gets the fragment without the wrapper.
				clauseList.Add(" EXISTS(select s.ID from habitat h where s.id = h.id" + searchStatus + ")");


				locCodeList.Add(" EXISTS(select s.ID from habitat h where s.id = h.id" + searchStatus + ")");

                queryPartList.Add(searchStatus);
			}

			var elemClauseList = new List<string>();
			var elemClauseNotList = new List<string>();

			// As with habitats, the element threshold text is saved for the report whether or not
			// any element is selected.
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

			// Element tokens are read as a prefixed code, a comma, then a decay value. "e_AB,2"
			// gives (e.ELEM_CODE = 'AB' AND e.DECAY = '2'), and an empty decay matches a null or
			// blank DECAY. A token with the "e_" prefix but no comma makes e[1] throw.
			if(selectedElements.Length > 0)
			{
				foreach(var elem in selectedElements.Split('|'))
				{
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
						// The negated list pairs each selected decay test with ELEM_CODE != code.
						// The index-0 tests below join it with "AND" and no spaces, which SQL
						// accepts between parentheses, to describe element rows outside the
						// selection.
						elemClauseNotList.Add("(e.ELEM_CODE != '" + escapeSql(e[0].Substring(2, e[0].Length-2)) + "' AND " + strip + ")");
						}
					}
				}

				var elemStringFin = elemClauseList.ToArray();

				var USE_Elem = new List<string>();
				var USEP_Elem = new List<string>();
				var needNotExistString = new List<string>();
				var needNotExistString2 = new List<string>();
				// Each element box adds to one list by index. Index 2 excludes on a P or S rating,
				// index 1 on an S rating, and index 0 on an S rating only when its
				// needNotExistString2 guard also holds.
				if(elmReproBox.SelectedIndex == 0)
				{
					USE_Elem.Add("e.REPRO = 'S'");
					// The guard holds only when the species has some element row rated S for
					// reproduction and none of its rows matching the negated list is rated S. With
					// one selected element X, a species whose X is rated S is removed only if no
					// other element row with X's decay test is also rated S. The inner alias e
					// shadows the outer one, and each subquery stays tied to the same s.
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

				// reqUSE pairs the index-0 tests with their guards as ((tests ORed) AND (guards
				// ORed)). With reproduction and cover both at index 0 this gives ((e.REPRO = 'S'
				// OR e.COVER = 'S') AND (guardR OR guardC)).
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

				// A species is removed when one of its element rows matches a selected code and
				// decay and is rated E in any category or meets a threshold test above. For
				// example, "e_AB," with all boxes at index 2 gives "NOT EXISTS(... ((e.ELEM_CODE =
				// 'AB' AND (e.DECAY IS NULL or e.DECAY = '')) AND ((e.REPRO = 'E' or ...) OR
				// (e.REPRO = 'P' or e.REPRO = 'S' OR ...))))".
				clauseList.Add(" NOT EXISTS(select s.ID from element as e where s.ID = e.ID AND((" + String.Join("OR", elemStringFin) + ") AND ((e.REPRO = 'E' or e.COVER = 'E' or e.FEEDING = 'E')" + reqUSE + reqUSEP + reqNNE + ")))");
			}

			// This clause is always added, so clauseList is never empty and every query leaves out
			// species whose MODEL is 'False'.
			clauseList.Add(" s.MODEL != 'False'");

			var clauseListArray = clauseList.ToArray();
			var locCodeFinArray = locCodeList.ToArray();
			var queryPartArray = queryPartList.ToArray();

			if(clauseListArray.Length > 0)
			{
				// Each clause starts with a space or an opening parenthesis, so joining with "
				// AND" yields text such as "(...) AND EXISTS(...) AND s.MODEL != 'False'".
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
			
			// These fields are shared rather than kept per condition, so the C2 run in
			// combineQueriesAndReport overwrites what the C1 run stored.
			storedLocCount = locClauseList.Count;
			storedHabCount = habClauseList.Count;
			simpleQueryStored = whereClauseQuery;
			locQueryStored = locQuery;
			habQueryStored = habQuery;

			// The seventeen columns are requested in the order the report reads them by index:
			// NAME at 0, ID at 1, status columns at 2 to 15, and INTRO at 16. The result is
			// handled as rows separated by '|' with fields separated by ','.
			string output = query.sqlDispatch("whereClauseQuery", "species2 s", "NAME|ID|FED_END|FED_THR|CAL_END|CAL_THR|CAL_FU_PRO|CAL_PRO|CAL_SSC|FED_PR_END|FED_PR_THR|FED_CAN|BLM_SEN|FS_SEN|CDF_SEN|HARVEST|INTRO", whereClauseQuery, "ID");

			storedResults = output;

			// Turning null into an empty string lets callers Split without a null check. An empty
			// string splits into one empty entry, which combineQueriesAndReport removes.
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
		/// Runs C1 and then C2 and reports on the union of their rows. Rows are compared as whole
		/// strings, so resultslist1 and resultslist2 show which condition returned each row in
		/// combined.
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
			// Union drops duplicate rows within and across the two lists and keeps the order in
			// which rows are first seen. The empty entries left by empty results or trailing
			// separators are then removed.
			var combined = resultslist1.Union(resultslist2).ToList();
			combined.RemoveAll(x => x=="");
			// Rows are sorted by their second field, the ID, compared as text with the default
			// string comparer. For example, "10" sorts before "9".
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
					// Counts the stages selected across all habitats for each condition. A zero
					// for either condition brings up the question, and answering No skips the
					// report with no further message.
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
					if(stagesSelectedCount1 == 0 | stagesSelectedCount2 == 0)
					{
						if(MessageBox.Show("Habitat stages have not been selected for one or both conditions.  Would you still like to continue?", "CWHR", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
						{
							genReport = false;
						}
					}
					if(genReport)
					{
						// calcMethod index 0 passes "A" and any other index passes "G".
						// checkBox1's state is passed on unchanged.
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

			// The wait cursor is reset as soon as a report has been handed off.
			// generateSpecCompReport only starts the worker and returns, so drawing goes on after
			// this line.
			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Draws the species comparison table (one row per combined species, marked for C1 and/or
		/// C2) and both conditions' parameters on the background worker, writing the PDF to
		/// savePath and the CSV to csvPath in %TEMP%\CWHR; bw_WorkerCompleted then opens them.
		/// Fields are read by fixed index from each 17-field row string, so a field holding a
		/// comma would shift them all.
		/// </summary>
		private void generateSpecCompReport(List<string> C1, List<string> C2, List<string> combined)
		{
			// Only the setup before RunWorkerAsync runs inside this try. An exception thrown in
			// DoWork is raised on the worker thread and goes to the RunWorkerCompleted handler
			// instead of this catch.
			try
			{
				var csvLines = new List<string>();

				// Each run gets new GUID-named files in a fixed subfolder of the temp path, so the
				// new paths never clash with an earlier report's files. The paths are kept in form
				// fields where the completion handler can reach them.
				csvPath = System.IO.Path.GetTempPath() + @"CWHR\" + Guid.NewGuid() + ".csv";
				// pageList keeps every page's XGraphics in the order the pages are made, because
				// the "n/total" page numbers can be drawn only after the last page exists.
				var pageList = new List<XGraphics>();
				savePath = System.IO.Path.GetTempPath() + @"CWHR\" + Guid.NewGuid() + ".pdf";

				// The folder is created before the worker starts, since the PDF and CSV writes
				// inside DoWork expect it to exist.
				if(!Directory.Exists(System.IO.Path.GetTempPath() + @"CWHR"))
				{
					Directory.CreateDirectory(System.IO.Path.GetTempPath() + @"CWHR");
				}

				if(savePath != null && savePath != ".pdf")
				{
					// Progress is reported as counts, not percentages. A non-negative value sets
					// the bar's maximum and -1 moves it on by one, as the ProgressChanged delegate
					// below handles.
					bw.WorkerReportsProgress = true;
					bw.WorkerSupportsCancellation = true;
            bw.DoWork += new DoWorkEventHandler(delegate(object o, DoWorkEventArgs args) {

                //Specify pdf Object, info, add page
                PdfDocument pdf = new PdfDocument();
                // Everything in this delegate runs on the worker thread. One y cursor tracks
                // points from the top of the page, and before drawing, each block starts a new
                // page at y = 35 once y reaches page.Height - 55.
                pdf.Info.Title = "California Wildlife Habitat Relatinships Species Comparison Report";
                pdf.Info.Author = "Regional Nature Agency";
                PdfPage page = pdf.AddPage();
                XGraphics gfx = XGraphics.FromPdfPage(page);
                pageList.Add(gfx);

                //Fonts
                XFont titleFont = new XFont("Verdana", 9, XFontStyleEx.Bold);
                XFont subTitleFont = new XFont("Verdana", 8, XFontStyleEx.Bold);
                XFont regFont = new XFont("Verdana", 8);
                XFont smallFont = new XFont("Verdana", 7);

                //Pens
                XPen linePen = new XPen(XColors.DarkGray, 0.5);

                //Indexes for column top and bottom coords
                int topLineCounter = 0;
                int botLineCounter = 0;

                //Initial vertical placement position
                int y = 35;

                //Horizontal lines beginning and extent
                int x = 35;
                // x and x2 leave a 35-point margin on each side. For a page 612 points wide, x2 =
                // 577 and a quarter of the span is 135.5, so col2 = 170.5, col3 = 331 and col4 =
                // 481.5. The four col values are used only by the legend.
                double x2 = page.Width - 35;

                double col1 = x + 15;
                double col2 = x + ((x2 - x) / 4);
                double col3 = x + ((x2 - x) / 2) + 25;
                double col4 = x2 - ((x2 - x) / 4) + 40;

                //Draw header
                XImage img = CWHR.Properties.Resources.la_sci_sn_california_department_of_fish_and_wi_001;
                gfx.DrawImage(img, new XPoint(75, 45));
                gfx.DrawString(DateTime.Today.ToShortDateString(), regFont, XBrushes.Black, new XRect(x2 - 50, y, 30, 9), XStringFormats.TopLeft);
                y += 25;
                gfx.DrawString("CALIFORNIA WILDLIFE HABITAT RELATIONSHIPS SYSTEM", titleFont, XBrushes.Black, new XRect(x, y, x2, 9), XStringFormats.Center);
                y += 10;
                gfx.DrawString("supported by the", regFont, XBrushes.Black, new XRect(x, y, x2, 9), XStringFormats.Center);
                y += 10;
                gfx.DrawString("JOINT HABITAT ADVISORY PANEL", titleFont, XBrushes.Black, new XRect(x, y, x2, 9), XStringFormats.Center);
                y += 10;
                gfx.DrawString("and maintained by the", regFont, XBrushes.Black, new XRect(x, y, x2, 9), XStringFormats.Center);
                y += 10;
                gfx.DrawString("REGIONAL NATURE AGENCY", titleFont, XBrushes.Black, new XRect(x, y, x2, 9), XStringFormats.Center);
                y += 10;
                gfx.DrawString("Database Version: " + strings.version, titleFont, XBrushes.Black, new XRect(x, y, x2, 9), XStringFormats.Center);
                y += 25;
                gfx.DrawString("SPECIES COMPARISON REPORT", titleFont, XBrushes.Black, new XRect(x, y, x2, 9), XStringFormats.Center);
                
                y += 10;
                gfx.DrawLine(linePen, new XPoint(x, y), new XPoint(x2, y));
                y += 5;

                // The legend codes are the same codes passed to getStatus in the row loop, one for
                // each status column.
                gfx.DrawString("FE = Federal Endangered", smallFont, XBrushes.Black, new XRect(col1, y, 75, 9), XStringFormats.TopLeft);
                gfx.DrawString("CF = California Fully Protected", smallFont, XBrushes.Black, new XRect(col2, y, 75, 9), XStringFormats.TopLeft);
                gfx.DrawString("PT = Federally-Proposed Threatened", smallFont, XBrushes.Black, new XRect(col3, y, 75, 9), XStringFormats.TopLeft);
                gfx.DrawString("CD = CDF Sensitive", smallFont, XBrushes.Black, new XRect(col4, y, 75, 9), XStringFormats.TopLeft);
                y += 10;
                gfx.DrawString("FT = Federal Threatened", smallFont, XBrushes.Black, new XRect(col1, y, 75, 9), XStringFormats.TopLeft);
                gfx.DrawString("CP = California Protected", smallFont, XBrushes.Black, new XRect(col2, y, 75, 9), XStringFormats.TopLeft);
                gfx.DrawString("FC = Federal Candidate", smallFont, XBrushes.Black, new XRect(col3, y, 75, 9), XStringFormats.TopLeft);
                gfx.DrawString("HA = Harvest", smallFont, XBrushes.Black, new XRect(col4, y, 75, 9), XStringFormats.TopLeft);
                y += 10;
                gfx.DrawString("CE = California Endangered", smallFont, XBrushes.Black, new XRect(col1, y, 75, 9), XStringFormats.TopLeft);
                gfx.DrawString("SC = California Species of Special Concern", smallFont, XBrushes.Black, new XRect(col2, y, 75, 9), XStringFormats.TopLeft);
                gfx.DrawString("BL = BLM Sensitive", smallFont, XBrushes.Black, new XRect(col3, y, 75, 9), XStringFormats.TopLeft);
                y += 10;
                gfx.DrawString("CT = California Threatened", smallFont, XBrushes.Black, new XRect(col1, y, 75, 9), XStringFormats.TopLeft);
                gfx.DrawString("PE = Federally-Proposed Endangered", smallFont, XBrushes.Black, new XRect(col2, y, 75, 9), XStringFormats.TopLeft);
                gfx.DrawString("FS = USFS Sensitive", smallFont, XBrushes.Black, new XRect(col3, y, 75, 9), XStringFormats.TopLeft);

                y += 10;
                gfx.DrawString("Note:  Any given status code for a species may apply to the full species or to only one or more subspecies or distinct population segments.", smallFont, XBrushes.Black, new XRect(col1, y, 300, 9), XStringFormats.TopLeft);
                y += 10;
                gfx.DrawLine(linePen, new XPoint(x, y), new XPoint(x2, y));
                y += 15;
                // The header x positions line up with the row cells: the C1 and C2 marks at 40 and
                // 55, the ID at 70, the name at 100, status cells from 290 to 485 in 15-point
                // steps, and origin at 510. The vertical rules at 50, 65, 95, 285 and 505 separate
                // them.
                gfx.DrawString("C1", titleFont, XBrushes.Black, new XRect(36, y, 30, 9), XStringFormats.TopLeft);
                gfx.DrawString("C2", titleFont, XBrushes.Black, new XRect(51, y, 30, 9), XStringFormats.TopLeft);
                gfx.DrawString("ID", titleFont, XBrushes.Black, new XRect(70, y, 30, 9), XStringFormats.TopLeft);
                gfx.DrawString("Species Name", titleFont, XBrushes.Black, new XRect(100, y, 190, 9), XStringFormats.TopLeft);
                gfx.DrawString("Status", titleFont, XBrushes.Black, new XRect(290, y, 50, 9), XStringFormats.TopLeft);
                gfx.DrawString("Native/Intro", titleFont, XBrushes.Black, new XRect(510, y, 50, 9), XStringFormats.TopLeft);
                y += 15;
                gfx.DrawLine(linePen, new XPoint(x, y), new XPoint(x2, y));
                // topLineCounter marks the top of the current row, and each row draws its own
                // vertical rules from it down to the row's bottom line, so the grid is built one
                // row at a time. The first ReportProgress then sets the bar's maximum to the
                // species count.
                topLineCounter = y;
                y += 2;

                //Provide a count of species in the progress bar
                bw.ReportProgress(combined.Count());

                //Species loop
                foreach (string line in combined)
                {

                    // A cancel sets args.Cancel, and the loop goes on through the remaining rows
                    // without drawing them.
                    if (bw.CancellationPending)
                    {
                        args.Cancel = true;
                    }
                    else
                    {
                        //Process line from array
                        //Advance progress bar
                        if (line != "")
                        {
                            bw.ReportProgress(-1);
                            string[] subs = line.Split(',');


                            //Check for space for new line of text; provide header on a new page if there is none
                            if (y >= page.Height - 55)
                            {
                                // The column header is drawn again on each new page, and
                                // topLineCounter restarts under it so the vertical rules stay on
                                // the new page.
                                gfx = XGraphics.FromPdfPage(pdf.AddPage());
                                pageList.Add(gfx);
                                y = 35;
                                gfx.DrawString("C1", titleFont, XBrushes.Black, new XRect(36, y, 30, 9), XStringFormats.TopLeft);
                                gfx.DrawString("C2", titleFont, XBrushes.Black, new XRect(51, y, 30, 9), XStringFormats.TopLeft);
                                gfx.DrawString("ID", titleFont, XBrushes.Black, new XRect(70, y, 30, 9), XStringFormats.TopLeft);
                                gfx.DrawString("Species", titleFont, XBrushes.Black, new XRect(100, y, 190, 9), XStringFormats.TopLeft);
                                gfx.DrawString("Status", titleFont, XBrushes.Black, new XRect(290, y, 50, 9), XStringFormats.TopLeft);
                                gfx.DrawString("Native/Intro", titleFont, XBrushes.Black, new XRect(510, y, 50, 9), XStringFormats.TopLeft);
                                y += 15;
                                gfx.DrawLine(linePen, new XPoint(x, y), new XPoint(x2, y));
                                topLineCounter = y;
                                y += 2;
                            }

                            //String for CSV Row
                            string csvLine = "";

                            //Fill out if an included species
                            if (C1.Contains(line))
                            {
                                // Contains compares whole row strings, so a row is marked only if
                                // that condition's run returned exactly the same text.
                                gfx.DrawString("X", regFont, XBrushes.Black, new XRect(40, y, 30, 8), XStringFormats.TopLeft);
                                csvLine += "X,";
                            }
                            else
                            {
                                csvLine += ",";
                            }

                            //Fill out if an included species
                            if (C2.Contains(line))
                            {
                                gfx.DrawString("X", regFont, XBrushes.Black, new XRect(55, y, 30, 8), XStringFormats.TopLeft);
                                csvLine += "X,";
                            }
                            else
                            {
                                csvLine += ",";
                            }

                            // Field 1 (ID) is written before field 0 (name) to match the order of
                            // the CSV header written below. Fields are joined without quoting, so
                            // the row has 19 columns only if no field itself holds a comma.
                            csvLine += subs[1] + "," + subs[0] + "," + subs[2] + "," + subs[3] + "," + subs[4] + "," + subs[5] + "," + subs[6] + "," + subs[7] + "," + subs[8] + "," + subs[9] + "," + subs[10] + "," + subs[11] + "," + subs[12] + "," + subs[13] + "," + subs[14] + "," + subs[15] + "," + subs[16];

                            //Add to csv writer list
                            csvLines.Add(csvLine);

                            //continue drawing the species parameters, including status elements and whether s native/exotic
                            gfx.DrawString(subs[1], regFont, XBrushes.Black, new XRect(70, y, 30, 8), XStringFormats.TopLeft);
                            gfx.DrawString(subs[0], regFont, XBrushes.Black, new XRect(100, y, 190, 8), XStringFormats.TopLeft);
                            // Status fields 2 to 15 go to getStatus with their legend codes and
                            // are centered in 15-point cells. The cell order follows the requested
                            // column order, FED_END through HARVEST.
                            gfx.DrawString(getStatus("FE", subs[2]), regFont, XBrushes.Black, new XRect(290, y, 15, 8), XStringFormats.Center);
                            gfx.DrawString(getStatus("FT", subs[3]), regFont, XBrushes.Black, new XRect(305, y, 15, 8), XStringFormats.Center);
                            gfx.DrawString(getStatus("CE", subs[4]), regFont, XBrushes.Black, new XRect(320, y, 15, 8), XStringFormats.Center);
                            gfx.DrawString(getStatus("CT", subs[5]), regFont, XBrushes.Black, new XRect(335, y, 15, 8), XStringFormats.Center);
                            gfx.DrawString(getStatus("CF", subs[6]), regFont, XBrushes.Black, new XRect(350, y, 15, 8), XStringFormats.Center);
                            gfx.DrawString(getStatus("CP", subs[7]), regFont, XBrushes.Black, new XRect(365, y, 15, 8), XStringFormats.Center);
                            gfx.DrawString(getStatus("SC", subs[8]), regFont, XBrushes.Black, new XRect(380, y, 15, 8), XStringFormats.Center);
                            gfx.DrawString(getStatus("PE", subs[9]), regFont, XBrushes.Black, new XRect(395, y, 15, 8), XStringFormats.Center);
                            gfx.DrawString(getStatus("PT", subs[10]), regFont, XBrushes.Black, new XRect(410, y, 15, 8), XStringFormats.Center);
                            gfx.DrawString(getStatus("FC", subs[11]), regFont, XBrushes.Black, new XRect(425, y, 15, 8), XStringFormats.Center);
                            gfx.DrawString(getStatus("BL", subs[12]), regFont, XBrushes.Black, new XRect(440, y, 15, 8), XStringFormats.Center);
                            gfx.DrawString(getStatus("FS", subs[13]), regFont, XBrushes.Black, new XRect(455, y, 15, 8), XStringFormats.Center);
                            gfx.DrawString(getStatus("CD", subs[14]), regFont, XBrushes.Black, new XRect(470, y, 15, 8), XStringFormats.Center);
                            gfx.DrawString(getStatus("HA", subs[15]), regFont, XBrushes.Black, new XRect(485, y, 15, 8), XStringFormats.Center);
                            gfx.DrawString(getNativeIntro(subs[16]), regFont, XBrushes.Black, new XRect(510, y, 100, 8), XStringFormats.TopLeft);
                            // Each row is 11 points tall plus a 2-point gap. The bottom rule is
                            // drawn first, then the vertical rules run from topLineCounter down to
                            // this y.
                            y += 11;
                            gfx.DrawLine(linePen, new XPoint(x, y), new XPoint(x2, y));
                            botLineCounter = y;

                            //Draw the outer boundaries
                            gfx.DrawLine(linePen, x, topLineCounter, x, botLineCounter);
                            gfx.DrawLine(linePen, x2, topLineCounter, x2, botLineCounter);
                            gfx.DrawLine(linePen, 285, topLineCounter, 285, botLineCounter);
                            gfx.DrawLine(linePen, 505, topLineCounter, 505, botLineCounter);
                            gfx.DrawLine(linePen, 95, topLineCounter, 95, botLineCounter);
                            gfx.DrawLine(linePen, 65, topLineCounter, 65, botLineCounter);
                            gfx.DrawLine(linePen, 50, topLineCounter, 50, botLineCounter);

                            // The bottom of this row becomes the top of the next, so neighbouring
                            // rows share one horizontal rule.
                            topLineCounter = y;
                            y += 2;

                        }
                    }

                }

                // The total line, the parameter sections, the CSV and the page numbers are all
                // skipped when a cancel came during the species loop.
                if (!bw.CancellationPending)
                {
                    //Add some whitespace and check for overflow
                    y += 10;
                    // Ten points of space, then a page check so the total line never starts below
                    // the margin. The total is combined.Count, which equals the number of rows
                    // drawn because combineQueriesAndReport removed the empty rows.
                    if (y >= page.Height - 55)
                    {
                        gfx = XGraphics.FromPdfPage(pdf.AddPage());
                        pageList.Add(gfx);
                        y = 35;
                    }

                    //provide totals before moving on to parameters
                    gfx.DrawString("Total Number of Species:  " + combined.Count.ToString(), regFont, XBrushes.Black, new XRect(0, y, page.Width, 8), XStringFormats.Center);
                    y += 25;
                    if (y >= page.Height - 55)
                    {
                        gfx = XGraphics.FromPdfPage(pdf.AddPage());
                        pageList.Add(gfx);
                        y = 35;
                    }

                    //Now add the parameters (both tabs)  Draw header files, write the string array with wrapping
                    bool firstTab = true;
                    string tabName = "C1";
                    // The loop body runs once for "C1" and once for "C2". The header strings are
                    // declared again at the top of each pass because the body reassigns them to
                    // the titles of later sub-sections.
                    while (true) {

                        string incSpeciesHeader = "Included Species";
                        string incLocsHeader = "Included Locations";
                        string incHabsHeader = "Included Habitats & (Stages)";
                        string exclElemsHeader = "Excluded Elements";

                        //Find the parameters for the given tab
                        gfx.DrawString("Query Parameters (" + tabName + ")", titleFont, XBrushes.Black, new XRect(0, y, page.Width, 9), XStringFormats.Center);
                        y += 11;
                        gfx.DrawLine(linePen, new XPoint(x, y), new XPoint(x2, y));
                        y += 10;
                        if (y >= page.Height - 55)
                        {
                            gfx = XGraphics.FromPdfPage(pdf.AddPage());
                            pageList.Add(gfx);
                            y = 35;
                        }

                        //start to write the text
                        //first, locations...use app control and loops to go through each location, checking against wrapping

                        //Generate query lists
                        List<string> locs = (List<string>)this.GetType().InvokeMember("storedLocs" + tabName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.GetField, null, this, null);
                        // These reads return the same list instances that runTwoConQuery filled
                        // for this tab, so the report shows the parameters of the last query run,
                        // not the current state of the controls.
                        List<string> habs = (List<string>)this.GetType().InvokeMember("storedHabs" + tabName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.GetField, null, this, null);
                        List<string> elems = (List<string>)this.GetType().InvokeMember("storedElems" + tabName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.GetField, null, this, null);
                        List<string> specs = (List<string>)this.GetType().InvokeMember("storedSpecs" + tabName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.GetField, null, this, null);
                        List<string> status = (List<string>)this.GetType().InvokeMember("storedStatus" + tabName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.GetField, null, this, null);
                        List<string> locSeas = (List<string>)this.GetType().InvokeMember("storedLocSeas" + tabName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.GetField, null, this, null);
                        List<string> habSeas = (List<string>)this.GetType().InvokeMember("storedHabSeas" + tabName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.GetField, null, this, null);
                        // The threshold strings are read the same way and were built by
                        // runTwoConQuery from the combo box indices.
                        string habThresh = (string)this.GetType().InvokeMember("storedHabThresh" + tabName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.GetField, null, this, null);
                        string elemThresh = (string)this.GetType().InvokeMember("storedElemThresh" + tabName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.GetField, null, this, null);

                        //Check for whether All boxes such as locations are checked
                        if (specs.Count == spec_availableList.Items.Count)
                        {
                            // Clear acts on the form's own list, so storedSpecs for this tab is
                            // also left empty for later readers. An empty list is printed as all
                            // species included.
                            specs.Clear();
                        }
                        // OrderBy returns new sorted lists, so the stored fields keep their order.
                        // specs is not sorted and stays in the order the species were selected.
                        locs = locs.OrderBy(item => item).ToList();
                        habs = habs.OrderBy(item => item).ToList();
                        elems = elems.OrderBy(item => item).ToList();
                        status = status.OrderBy(item => item).ToList();
                        habSeas = habSeas.OrderBy(item => item).ToList();
                        locSeas = locSeas.OrderBy(item => item).ToList();

                        // A cancel pending here skips this tab's sections, but the loop still
                        // moves on to the next tab, and the CSV is still written afterward.
                        if (bw.CancellationPending)
                        {
                            args.Cancel = true;
                        }
                        else
                        {
                            // A section header on a new page is drawn at its top, so the header
                            // stays with its first line of text.
                            if (y >= page.Height - 55)
                            {
                                gfx = XGraphics.FromPdfPage(pdf.AddPage());
                                pageList.Add(gfx);
                                y = 35;
                                gfx.DrawString(incLocsHeader, subTitleFont, XBrushes.Black, new XRect(35, y, 75, 8), XStringFormats.TopLeft);
                                y += 10;
                            }
                            else
                            {
                                gfx.DrawString(incLocsHeader, subTitleFont, XBrushes.Black, new XRect(35, y, 75, 8), XStringFormats.TopLeft);
                                y += 10;
                            }

                            // Every list in this section is wrapped the same way. Items are added
                            // to a line buffer until the measured width would pass x2 - (x + 20),
                            // then the buffer is drawn and the item starts a new one. For a
                            // 612-point page that limit is 577 - 55 = 522 points, so a 500-point
                            // buffer followed by a 30-point item is drawn first.
                            string locString = "";
                            XSize currentSize = new XSize();
                            if (locs.Count == 0)
                            {
                                gfx.DrawString("All Locations Included", regFont, XBrushes.Red, new XRect(x + 20, y, x2, 8), XStringFormats.TopLeft);
                                y += 10;
                            }
                            else
                            {
                                int counter = 1;
                                string spacer = ", ";
                                // Progress for this list uses the same count-then-step scheme as
                                // the species loop.
                                bw.ReportProgress(locs.Count);
                                foreach (string loc in locs)
                                {
                                    bw.ReportProgress(-1);
                                    // The last item gets no trailing ", " separator.
                                    if (counter == locs.Count) spacer = "";
                                    if (y >= page.Height - 55)
                                    {
                                        gfx = XGraphics.FromPdfPage(pdf.AddPage());
                                        pageList.Add(gfx);
                                        y = 35;
                                    }
                                    string newLocString = appControl.TitleCaseString(loc) + spacer;
                                    if (currentSize.Width + gfx.MeasureString(newLocString, regFont).Width > x2 - (x + 20))
                                    {
                                        gfx.DrawString(locString, regFont, XBrushes.Black, new XRect(x + 20, y, x2, 8), XStringFormats.TopLeft);
                                        y += 10;
                                        locString = newLocString;
                                        currentSize = gfx.MeasureString(locString, regFont);
                                    }
                                    else
                                    {
                                        locString += newLocString;
                                        currentSize = gfx.MeasureString(locString, regFont);
                                    }
                                    counter++;
                                }
                                // The last partial line is still in the buffer after the loop and
                                // is drawn here, with its own page check.
                                if (locString != "")
                                {
                                    if (y >= page.Height - 55)
                                    {
                                        gfx = XGraphics.FromPdfPage(pdf.AddPage());
                                        pageList.Add(gfx);
                                        y = 35;
                                    }
                                    gfx.DrawString(locString, regFont, XBrushes.Black, new XRect(x + 20, y, x2, 8), XStringFormats.TopLeft);
                                    y += 10;
                                }
                            }

                            //add to y, then location seasons
                            y += 10;
                            incLocsHeader = "Included Location Seasons";
                            if (y >= page.Height - 55)
                            {
                                gfx = XGraphics.FromPdfPage(pdf.AddPage());
                                pageList.Add(gfx);
                                y = 35;
                                gfx.DrawString(incLocsHeader, subTitleFont, XBrushes.Black, new XRect(35, y, 75, 8), XStringFormats.TopLeft);
                                y += 10;
                            }
                            else
                            {
                                gfx.DrawString(incLocsHeader, subTitleFont, XBrushes.Black, new XRect(35, y, 75, 8), XStringFormats.TopLeft);
                                y += 10;
                            }

                            if (y >= page.Height - 55)
                            {
                                gfx = XGraphics.FromPdfPage(pdf.AddPage());
                                pageList.Add(gfx);
                                y = 35;
                            }
                            locString = "";
                            currentSize = new XSize();
                            if (locSeas.Count == 0)
                            {
                                gfx.DrawString("All Location Seasons Included", regFont, XBrushes.Red, new XRect(x + 20, y, x2, 8), XStringFormats.TopLeft);
                                y += 10;
                            }
                            else
                            {
                                int counter = 1;
                                string spacer = ", ";
                                foreach (string locSeason in locSeas)
                                {
                                    if (counter == locSeas.Count) spacer = "";
                                    if (y >= page.Height - 55)
                                    {
                                        gfx = XGraphics.FromPdfPage(pdf.AddPage());
                                        pageList.Add(gfx);
                                        y = 35;
                                    }
                                    string newLocString = appControl.TitleCaseString(locSeason) + spacer;
                                    if (currentSize.Width + gfx.MeasureString(newLocString, regFont).Width > x2 - (x + 20))
                                    {
                                        gfx.DrawString(locString, regFont, XBrushes.Black, new XRect(x + 20, y, x2, 8), XStringFormats.TopLeft);
                                        y += 10;
                                        locString = newLocString;
                                        currentSize = gfx.MeasureString(locString, regFont);
                                    }
                                    else
                                    {
                                        locString += newLocString;
                                        currentSize = gfx.MeasureString(locString, regFont);
                                    }
                                    counter++;
                                }
                                if (locString != "")
                                {
                                    if (y >= page.Height - 55)
                                    {
                                        gfx = XGraphics.FromPdfPage(pdf.AddPage());
                                        pageList.Add(gfx);
                                        y = 35;
                                    }
                                    gfx.DrawString(locString, regFont, XBrushes.Black, new XRect(x + 20, y, x2, 8), XStringFormats.TopLeft);
                                    y += 10;
                                }
                            }

                            //Draw dividing lines
                            y += 10;
                            if (y >= page.Height - 55)
                            {
                                gfx = XGraphics.FromPdfPage(pdf.AddPage());
                                pageList.Add(gfx);
                                y = 35;
                            }
                            // Two rules 2 points apart mark the end of the location sub-sections
                            // and the start of the habitat ones.
                            gfx.DrawLine(linePen, new XPoint(x, y), new XPoint(x2, y));
                            y += 2;

                            gfx.DrawLine(linePen, new XPoint(x, y), new XPoint(x2, y));
                            y += 10;

                            //Header
                            if (y >= page.Height - 55)
                            {
                                gfx = XGraphics.FromPdfPage(pdf.AddPage());
                                pageList.Add(gfx);
                                y = 35;
                                gfx.DrawString(incHabsHeader, subTitleFont, XBrushes.Black, new XRect(35, y, 75, 8), XStringFormats.TopLeft);
                                y += 10;
                            }
                            else
                            {
                                gfx.DrawString(incHabsHeader, subTitleFont, XBrushes.Black, new XRect(35, y, 75, 8), XStringFormats.TopLeft);
                                y += 10;
                            }

                            //Habs
                            string habString = "";
                            currentSize = new XSize();
                            if (habs.Count == 0)
                            {
                                gfx.DrawString("All Habitats Included", regFont, XBrushes.Red, new XRect(x + 20, y, x2, 8), XStringFormats.TopLeft);
                                y += 10;
                            }
                            else
                            {
                                // Each stored habitat entry is split at its comma: the part before
                                // it is shown as the name, and the part after it is the key into
                                // this same dictionary. An entry "Name,ABC" with stages s1 and s2
                                // prints as "Name (s1, s2)". An entry with no comma makes
                                // Split(',')[1] throw.
                                Dictionary<string, List<string>> habStageDict = (Dictionary<string, List<string>>)this.GetType().InvokeMember("habStageDict" + tabName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.GetField, null, this, null);
                                int counter = 1;
                                string spacer = ", ";
                                bw.ReportProgress(habs.Count);
                                foreach (string hab in habs)
                                {
                                    bw.ReportProgress(-1);
                                    if (counter == habs.Count) spacer = "";
                                    if (y >= page.Height - 55)
                                    {
                                        gfx = XGraphics.FromPdfPage(pdf.AddPage());
                                        pageList.Add(gfx);
                                        y = 35;
                                    }
                                    string stageString = "";
                                    // A habitat with no entry, or with an empty stage list, prints
                                    // without parentheses.
                                    if (habStageDict.Keys.Contains(hab.Split(',')[1]))
                                    {
                                        if (habStageDict[hab.Split(',')[1]].Count > 0)
                                        {
                                            stageString =  " (" + string.Join(", ", habStageDict[hab.Split(',')[1]]) + ")";
                                        }
                                    }
                                        string newHabString = appControl.TitleCaseString(hab.Split(',')[0]) + stageString + spacer;
                                    if (currentSize.Width + gfx.MeasureString(newHabString, regFont).Width > x2 - (x + 20))
                                    {
                                        gfx.DrawString(habString, regFont, XBrushes.Black, new XRect(x + 20, y, x2, 8), XStringFormats.TopLeft);
                                        y += 10;
                                        habString = newHabString;
                                        currentSize = gfx.MeasureString(habString, regFont);
                                    }
                                    else
                                    {
                                        habString += newHabString;
                                        currentSize = gfx.MeasureString(habString, regFont);
                                    }
                                    counter++;
                                }
                                if (habString != "")
                                {
                                    if (y >= page.Height - 55)
                                    {
                                        gfx = XGraphics.FromPdfPage(pdf.AddPage());
                                        pageList.Add(gfx);
                                        y = 35;
                                    }
                                    gfx.DrawString(habString, regFont, XBrushes.Black, new XRect(x + 20, y, x2, 8), XStringFormats.TopLeft);
                                    y += 10;
                                }
                            }

                            //Hab Thresholds

                            y += 10;
                            incHabsHeader = "Habitat Suitability Threshold";
                            if (y >= page.Height - 55)
                            {
                                gfx = XGraphics.FromPdfPage(pdf.AddPage());
                                pageList.Add(gfx);
                                y = 35;
                                gfx.DrawString(incHabsHeader, subTitleFont, XBrushes.Black, new XRect(35, y, 75, 8), XStringFormats.TopLeft);
                                y += 10;
                            }
                            else
                            {
                                gfx.DrawString(incHabsHeader, subTitleFont, XBrushes.Black, new XRect(35, y, 75, 8), XStringFormats.TopLeft);
                                y += 10;
                            }

                            if (y >= page.Height - 55)
                            {
                                gfx = XGraphics.FromPdfPage(pdf.AddPage());
                                pageList.Add(gfx);
                                y = 35;
                            }
                            // habThresh is drawn as one line without wrapping, and y moves on by
                            // 20 to leave a gap before the next header.
                            gfx.DrawString(habThresh, regFont, XBrushes.Black, new XRect(x + 20, y, x2, 8), XStringFormats.TopLeft);
                            y += 20;

                            //Hab Seasons
                            incHabsHeader = "Included Habitat Seasons";
                            if (y >= page.Height - 55)
                            {
                                gfx = XGraphics.FromPdfPage(pdf.AddPage());
                                pageList.Add(gfx);
                                y = 35;
                                gfx.DrawString(incHabsHeader, subTitleFont, XBrushes.Black, new XRect(35, y, 75, 8), XStringFormats.TopLeft);
                                y += 11;
                            }
                            else
                            {
                                gfx.DrawString(incHabsHeader, subTitleFont, XBrushes.Black, new XRect(35, y, 75, 8), XStringFormats.TopLeft);
                                y += 11;
                            }

                            if (y >= page.Height - 55)
                            {
                                gfx = XGraphics.FromPdfPage(pdf.AddPage());
                                pageList.Add(gfx);
                                y = 35;
                            }

                            habString = "";
                            currentSize = new XSize();
                            if (habSeas.Count == 0)
                            {
                                gfx.DrawString("All Habitat Seasons Included", regFont, XBrushes.Red, new XRect(x + 20, y, x2, 8), XStringFormats.TopLeft);
                                y += 10;
                            }
                            else
                            {
                                int counter = 1;
                                string spacer = ", ";
                                foreach (string habSeason in habSeas)
                                {
                                    if (counter == habSeas.Count) spacer = "";
                                    if (y >= page.Height - 55)
                                    {
                                        gfx = XGraphics.FromPdfPage(pdf.AddPage());
                                        pageList.Add(gfx);
                                        y = 35;
                                    }
                                    string newHabString = appControl.TitleCaseString(habSeason) + spacer;
                                    if (currentSize.Width + gfx.MeasureString(newHabString, regFont).Width > x2 - (x + 20))
                                    {
                                        gfx.DrawString(habString, regFont, XBrushes.Black, new XRect(x + 20, y, x2, 8), XStringFormats.TopLeft);
                                        y += 10;
                                        habString = newHabString;
                                        currentSize = gfx.MeasureString(habString, regFont);
                                    }
                                    else
                                    {
                                        habString += newHabString;
                                        currentSize = gfx.MeasureString(habString, regFont);
                                    }
                                    counter++;
                                }
                                if (habString != "")
                                {
                                    if (y >= page.Height - 55)
                                    {
                                        gfx = XGraphics.FromPdfPage(pdf.AddPage());
                                        pageList.Add(gfx);
                                        y = 35;
                                    }
                                    gfx.DrawString(habString, regFont, XBrushes.Black, new XRect(x + 20, y, x2, 8), XStringFormats.TopLeft);
                                    y += 10;
                                }
                            }


                            //Draw dividers and move to Elems
                            y += 10;
                            if (y >= page.Height - 55)
                            {
                                gfx = XGraphics.FromPdfPage(pdf.AddPage());
                                pageList.Add(gfx);
                                y = 35;
                            }
                            gfx.DrawLine(linePen, new XPoint(x, y), new XPoint(x2, y));
                            y += 2;

                            gfx.DrawLine(linePen, new XPoint(x, y), new XPoint(x2, y));
                            y += 10;

                            //Elems header
                            if (y >= page.Height - 55)
                            {
                                gfx = XGraphics.FromPdfPage(pdf.AddPage());
                                pageList.Add(gfx);
                                y = 35;
                                gfx.DrawString(exclElemsHeader, subTitleFont, XBrushes.Black, new XRect(35, y, 75, 8), XStringFormats.TopLeft);
                                y += 10;
                            }
                            else
                            {
                                gfx.DrawString(exclElemsHeader, subTitleFont, XBrushes.Black, new XRect(35, y, 75, 8), XStringFormats.TopLeft);
                                y += 10;
                            }

                            //Elems
                            string elemString = "";
                            currentSize = new XSize();
                            // An empty element list means nothing was excluded, so this red line
                            // reads the opposite way from the "All ... Included" lines of the
                            // other sections.
                            if (elems.Count == 0)
                            {
                                gfx.DrawString("No Elements Excluded", regFont, XBrushes.Red, new XRect(x + 20, y, x2, 8), XStringFormats.TopLeft);
                                y += 10;
                            }
                            else
                            {
                                int counter = 1;
                                string spacer = ", ";
                                bw.ReportProgress(elems.Count);
                                foreach (string elem in elems)
                                {
                                    bw.ReportProgress(-1);
                                    if (counter == elems.Count) spacer = "";
                                    if (y >= page.Height - 55)
                                    {
                                        gfx = XGraphics.FromPdfPage(pdf.AddPage());
                                        pageList.Add(gfx);
                                        y = 35;
                                    }
                                    string newElemString = appControl.TitleCaseString(elem) + spacer;
                                    if (currentSize.Width + gfx.MeasureString(newElemString, regFont).Width > x2 - (x + 20))
                                    {
                                        gfx.DrawString(elemString, regFont, XBrushes.Black, new XRect(x + 20, y, x2, 8), XStringFormats.TopLeft);
                                        y += 10;
                                        elemString = newElemString;
                                        currentSize = gfx.MeasureString(elemString, regFont);
                                    }
                                    else
                                    {
                                        elemString += newElemString;
                                        currentSize = gfx.MeasureString(elemString, regFont);
                                    }
                                    counter++;
                                }
                                if (elemString != "")
                                {
                                    if (y >= page.Height - 55)
                                    {
                                        gfx = XGraphics.FromPdfPage(pdf.AddPage());
                                        pageList.Add(gfx);
                                        y = 35;
                                    }
                                    gfx.DrawString(elemString, regFont, XBrushes.Black, new XRect(x + 20, y, x2, 8), XStringFormats.TopLeft);
                                    y += 10;
                                }
                            }

                            y += 10;
                            exclElemsHeader = "Element Exclusion Threshold";
                            if (y >= page.Height - 55)
                            {
                                gfx = XGraphics.FromPdfPage(pdf.AddPage());
                                pageList.Add(gfx);
                                y = 35;
                                gfx.DrawString(exclElemsHeader, subTitleFont, XBrushes.Black, new XRect(35, y, 75, 8), XStringFormats.TopLeft);
                                y += 10;
                            }
                            else
                            {
                                gfx.DrawString(exclElemsHeader, subTitleFont, XBrushes.Black, new XRect(35, y, 75, 8), XStringFormats.TopLeft);
                                y += 10;
                            }

                            if (y >= page.Height - 55)
                            {
                                gfx = XGraphics.FromPdfPage(pdf.AddPage());
                                pageList.Add(gfx);
                                y = 35;
                            }
                            gfx.DrawString(elemThresh, regFont, XBrushes.Black, new XRect(x + 20, y, x2, 8), XStringFormats.TopLeft);
                            y += 20;

                            if (y >= page.Height - 55)
                            {
                                gfx = XGraphics.FromPdfPage(pdf.AddPage());
                                pageList.Add(gfx);
                                y = 35;
                            }
                            gfx.DrawLine(linePen, new XPoint(x, y), new XPoint(x2, y));
                            y += 2;

                            gfx.DrawLine(linePen, new XPoint(x, y), new XPoint(x2, y));
                            y += 10;
                            //Species and Statuses
                            if (y >= page.Height - 55)
                            {
                                gfx = XGraphics.FromPdfPage(pdf.AddPage());
                                pageList.Add(gfx);
                                y = 35;
                                gfx.DrawString(incSpeciesHeader, subTitleFont, XBrushes.Black, new XRect(35, y, 75, 8), XStringFormats.TopLeft);
                                y += 11;
                            }
                            else
                            {
                                gfx.DrawString(incSpeciesHeader, subTitleFont, XBrushes.Black, new XRect(35, y, 75, 8), XStringFormats.TopLeft);
                                y += 11;
                            }

                            //Specs
                            string specString = "";
                            currentSize = new XSize();
                            // specs is empty either because no species filter was built or because
                            // the check above cleared it.
                            if (specs.Count == 0)
                            {
                                gfx.DrawString("All Species Included", regFont, XBrushes.Red, new XRect(x + 20, y, x2, 8), XStringFormats.TopLeft);
                                y += 10;
                            }
                            else
                            {
                                int counter = 1;
                                string spacer = ", ";
                                bw.ReportProgress(specs.Count);
                                foreach (string spec in specs)
                                {
                                    bw.ReportProgress(-1);
                                    if (counter == specs.Count) spacer = "";
                                    if (y >= page.Height - 55)
                                    {
                                        gfx = XGraphics.FromPdfPage(pdf.AddPage());
                                        pageList.Add(gfx);
                                        y = 35;
                                    }
                                    string newSpecString = appControl.TitleCaseString(spec) + spacer;
                                    if (currentSize.Width + gfx.MeasureString(newSpecString, regFont).Width > x2 - (x + 20))
                                    {
                                        gfx.DrawString(specString, regFont, XBrushes.Black, new XRect(x + 20, y, x2, 8), XStringFormats.TopLeft);
                                        y += 10;
                                        specString = newSpecString;
                                        currentSize = gfx.MeasureString(specString, regFont);
                                    }
                                    else
                                    {
                                        specString += newSpecString;
                                        currentSize = gfx.MeasureString(specString, regFont);
                                    }
                                    counter++;
                                }
                                if (specString != "")
                                {
                                    if (y >= page.Height - 55)
                                    {
                                        gfx = XGraphics.FromPdfPage(pdf.AddPage());
                                        pageList.Add(gfx);
                                        y = 35;
                                    }
                                    gfx.DrawString(specString, regFont, XBrushes.Black, new XRect(x + 20, y, x2, 8), XStringFormats.TopLeft);
                                    y += 10;
                                }
                            }
                            y += 10;
                            incSpeciesHeader = "Included Special Statuses";
                            if (y >= page.Height - 55)
                            {
                                gfx = XGraphics.FromPdfPage(pdf.AddPage());
                                pageList.Add(gfx);
                                y = 35;
                                gfx.DrawString(incSpeciesHeader, subTitleFont, XBrushes.Black, new XRect(35, y, 75, 8), XStringFormats.TopLeft);
                                y += 10;
                            }
                            else
                            {
                                gfx.DrawString(incSpeciesHeader, subTitleFont, XBrushes.Black, new XRect(35, y, 75, 8), XStringFormats.TopLeft);
                                y += 10;
                            }
                            specString = "";
                            currentSize = new XSize();

                            // status holds both the special-status box labels and the origin box
                            // labels, because runTwoConQuery adds both to storedStatus.
                            if (status.Count == 0)
                            {
                                gfx.DrawString("All Statuses Included", regFont, XBrushes.Red, new XRect(x + 20, y, x2, 8), XStringFormats.TopLeft);
                                y += 10;
                            }
                            else
                            {

                                int counter = 1;
                                string spacer = ", ";
                                foreach (string stat in status)
                                {
                                    if (counter == status.Count) spacer = "";
                                    if (y >= page.Height - 55)
                                    {
                                        gfx = XGraphics.FromPdfPage(pdf.AddPage());
                                        pageList.Add(gfx);
                                        y = 35;
                                    }
                                    string newSpecString = appControl.TitleCaseString(stat) + spacer;
                                    if (currentSize.Width + gfx.MeasureString(newSpecString, regFont).Width > x2 - (x + 20))
                                    {
                                        gfx.DrawString(specString, regFont, XBrushes.Black, new XRect(x + 20, y, x2, 8), XStringFormats.TopLeft);
                                        y += 10;
                                        specString = newSpecString;
                                        currentSize = gfx.MeasureString(specString, regFont);
                                    }
                                    else
                                    {
                                        specString += newSpecString;
                                        currentSize = gfx.MeasureString(specString, regFont);
                                    }
                                    counter++;
                                }
                                if (specString != "")
                                {
                                    if (y >= page.Height - 55)
                                    {
                                        gfx = XGraphics.FromPdfPage(pdf.AddPage());
                                        pageList.Add(gfx);
                                        y = 35;
                                    }
                                    gfx.DrawString(specString, regFont, XBrushes.Black, new XRect(x + 20, y, x2, 8), XStringFormats.TopLeft);
                                    y += 10;
                                }
                            }


                            y += 10;

                            //draw divider
                            gfx.DrawLine(linePen, new XPoint(x, y), new XPoint(x2, y));
                            y += 10;


                        }

                        //Switch Tabs
                        if (firstTab) firstTab = false;
                        else break;
                        // This is reached only after the first pass, and the second pass leaves
                        // through the break above instead.
                        tabName = "C2";
                    }

                    //Save custom CSV file
                    StreamWriter streamWriter = new StreamWriter(csvPath);
                    // The CSV is written after both parameter passes, even if a cancel came during
                    // them, as long as the species loop finished without one.
                    try
                    {
                        // The header has 19 names: the two mark columns plus the 17 fields of each
                        // row. Most names are separated by ", ", so most header cells after the
                        // first start with a space.
                        streamWriter.WriteLine("C1, C2, ID, NAME, FED_END, FED_THR, CAL_END, CAL_THR, CAL_FU_PRO, CAL_PRO, CAL_SSC,FED_PR_END, FED_PR_THR, FED_CAN, BLM_SEN, FS_SEN, CDF_SEN, HARVEST, INTRO");

                        foreach (string line in csvLines)
                        {
                            streamWriter.WriteLine(line);
                        }
                    }
                    finally
                    {
                        // Disposing in finally flushes and closes the file even if a WriteLine
                        // throws.
                        if (streamWriter != null) streamWriter.Dispose();
                    }

                    //Then provide overall page count
                    if (!bw.CancellationPending)
                    {
                        // Every page is stamped with "n/total" at page.Height - 40, inside the
                        // bottom margin that the page checks keep free. The first page's size is
                        // used for all pages, since every page is added the same way.
                        int counter = 1;
                        foreach (XGraphics g in pageList)
                        {
                            g.DrawString(counter.ToString() + "/" + pdf.PageCount.ToString(), regFont, XBrushes.Black, new XRect(0, page.Height - 40, page.Width, 9), XStringFormats.Center);
                            counter++;
                        }

                        //Save pdf to disk
                        while (true)
                        {
                            // A failed save is tried again for as long as the user picks Retry.
                            // Abort and Ignore both mark the run cancelled and leave the loop, and
                            // a successful save reaches the final break.
                            try
                            {
                                pdf.Save(savePath);
                            }
                            catch
                            {
                                if (MessageBox.Show("Error saving PDF.  Please ensure that a PDF of the same name is not currently open and try again.", "CWHR Error", MessageBoxButtons.AbortRetryIgnore, MessageBoxIcon.Error) == DialogResult.Retry)
                                {
                                    continue;
                                }
                                else
                                {
                                    args.Cancel = true;
                                    break;
                                }
                            }
                            break;
                        }
                    }
                    else
                    {
                        // A cancel that comes after the species loop skips the save, so the run is
                        // marked cancelled and no report is opened on a PDF that was never written.
                        args.Cancel = true;
                    }

                }

            });
					bw.ProgressChanged += new ProgressChangedEventHandler(
					delegate(object o, ProgressChangedEventArgs args)
					{
						// A value other than -1 is a new item count, so it becomes the maximum and
						// the bar is reset. The empty catch swallows any step past the maximum,
						// which ProgressBar rejects.
						if(args.ProgressPercentage != -1)
						{
							progressBar1.Maximum = args.ProgressPercentage;
							progressBar1.Value = 0;
						}
						else
						{
							try { progressBar1.Value += 1; }
							catch { }
						}
					});

					bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bw_WorkerCompleted);

					progressBar1.Value = 0;
					// This first maximum is replaced when the worker's first ReportProgress sets
					// it to the species count.
					progressBar1.Maximum = combined.Count - 1;
					progressLab.Visible = true;
					enableAllButCancel(false);

					// RunWorkerAsync returns at once. If bw is already busy it throws
					// InvalidOperationException, which the catch below receives.
					bw.RunWorkerAsync();
				}
			}
			catch
			{
				// This catch handles only failures before the worker starts and turns
				// twoQueryTabControl back on.
				MessageBox.Show("Error writing to PDF.", "CWHR Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				twoQueryTabControl.Enabled = true;
			}
		}

		/// <summary>
		/// Doubles every single quote so the value can sit between single quotes in the SQL text,
		/// for example "it's" becomes "it''s". Null is returned unchanged, and string concatenation
		/// then puts an empty string in its place.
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
