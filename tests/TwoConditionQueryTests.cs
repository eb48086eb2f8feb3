/*
 * Tests the Two Condition query window, where two sets of criteria, C1 and C2, are built on tab
 * pages of locations, habitats, stages, elements, species, statuses and seasonality and then
 * compared in a report. Each test opens the window from the main menu on a fresh database and
 * drives its controls by name on the UI thread. Reports are checked through the CSV and PDF files
 * whose paths the report window keeps in private fields, and the PDF text is read from the page
 * content streams. The copy buttons, saving and loading query files, cancelling, and the links to
 * other windows are tested too.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CWHR.customControls;
using CWHR.Forms;
using PdfSharp.Pdf;
using PdfSharp.Pdf.Content;
using PdfSharp.Pdf.Content.Objects;
using PdfSharp.Pdf.IO;
using Xunit;

namespace CWHR.Tests
{
    public class TwoConditionQueryTests
    {
        public TwoConditionQueryTests()
        {
            // xUnit makes a new instance for every test, so each starts with the sample database
            // restored, child windows closed and the dialog log empty.
            Ui.Reset();
        }

        private static twoConditionQuery Open()
        {
            Ui.ClickMenu("Two Condition");
            return Ui.Child<twoConditionQuery>();
        }

        /// <summary>
        /// Short alias for Ui.Find, used on almost every line below.
        /// </summary>
        private static T C<T>(Form form, string name) where T : Control
        {
            return Ui.Find<T>(form, name);
        }

        // Shows a tab, as a user does before using its controls.
        private static void Tab(Form form, string page)
        {
            C<TabControl>(form, "twoQueryTabControl").SelectedTab = C<TabPage>(form, page);
        }

        private static void Check(Form form, string tree, string node)
        {
            // Find searches the whole tree, and [0] throws if no node has this name; setting
            // Checked raises the tree's check handling just as a user's tick would.
            C<TreeView>(form, tree).Nodes.Find(node, true)[0].Checked = true;
        }

        private static void Add(Form form, string list, string button, params int[] indexes)
        {
            // Clearing first keeps items selected by an earlier call from being added again.
            C<ListBox>(form, list).ClearSelected();
            foreach (int i in indexes)
            {
                C<ListBox>(form, list).SetSelected(i, true);
            }
            C<Button>(form, button).PerformClick();
        }

        private static IEnumerable<TreeNode> Nodes(TreeNodeCollection nodes)
        {
            // Flattens a tree depth first, each node before its children, so checked nodes at any
            // level can be listed.
            return nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(Nodes(n.Nodes)));
        }

        // Runs the report of the Run Query tab and returns the report window it opens.
        private static reportForm Report(Form form)
        {
            Ui.Run(() =>
            {
                Tab(form, "tabPage3");
                C<Button>(form, "runQuery").PerformClick();
            });
            // The query runs in the background, so this waits until a report window has been added
            // to the main window.
            Ui.WaitFor(() => Ui.Child<reportForm>() != null);
            return Ui.Child<reportForm>();
        }

        // The strings drawn on the pages of a PDF, one a line.
        private static string PdfText(string path)
        {
            List<string> words = new List<string>();
            using (PdfDocument document = PdfReader.Open(path, PdfDocumentOpenMode.Import))
            {
                foreach (PdfPage page in document.Pages)
                {
                    // Strings are gathered in the order the content stream draws them, so the
                    // Contains checks below rely on drawing order as well as text.
                    collect(ContentReader.ReadContent(page), words);
                }
            }
            return string.Join("\n", words);
        }

        private static void collect(CObject item, List<string> words)
        {
            // Text operators hold their strings as operands, so operators and nested sequences are
            // walked down until CString values are reached.
            if (item is CString) words.Add(((CString)item).Value);
            if (item is CSequence) foreach (CObject inner in (CSequence)item) collect(inner, words);
            if (item is COperator) collect(((COperator)item).Operands, words);
        }

        [Fact]
        public void OpenFillsLocationsTreesAndSpecies()
        {
            twoConditionQuery form = Open();
            Ui.Run(() =>
            {
                // Counties are listed first; switching to hydroregions refills the same list.
                Assert.Equal(new[] { "ALAMEDA CO", "LOS ANGELES CO", "SANTA BARBARA CO" }, C<ListBox>(form, "loc_availableList").Items.Cast<listItem>().Select(i => i.Text));
                C<RadioButton>(form, "loc_hydroregions").Checked = true;
                Assert.Equal(new[] { "SAN FRANCISCO BAY HR", "CENTRAL COAST HR" }, C<ListBox>(form, "loc_availableList").Items.Cast<listItem>().Select(i => i.Text));
                foreach (string tree in new[] { "habTreeViewC1", "habTreeViewC2" })
                {
                    // Both condition trees hold the same habitat nodes; only names starting with
                    // h_ are compared, so category nodes are left out, and sorting makes tree
                    // order irrelevant.
                    Assert.Equal(new[] { "h_AGS,2", "h_LAC,3", "h_SMC,1", "h_URB,0", "h_VOW,1" }, Nodes(C<TreeView>(form, tree).Nodes).Select(n => n.Name).Where(n => n.StartsWith("h_")).OrderBy(n => n));
                }
                foreach (string tree in new[] { "elemTreeViewC1", "elemTreeViewC2" })
                {
                    Assert.Equal(9, Nodes(C<TreeView>(form, tree).Nodes).Count(n => n.Name.StartsWith("e_")));
                }
                // Every species in the sample data is offered at start, including R001 from the
                // other tests.
                Assert.Equal(new[] { "A001", "B001", "B002", "M001" }, C<ListBox>(form, "spec_availableList").Items.Cast<listItem>().Select(i => i.Value));
            });
        }

        [Fact]
        public void CopyButtonsMakeC2TheSameQueryAsC1()
        {
            twoConditionQuery form = Open();
            Ui.Run(() =>
            {
                // Each block below sets a C1 criterion on its tab and presses that tab's copy
                // button, which copies it to C2.
                Add(form, "loc_availableList", "loc_addButton", 0);
                C<Button>(form, "button7").PerformClick();
                Tab(form, "tabPage2");
                Check(form, "habTreeViewC1", "h_AGS,2");
                C<ComboBox>(form, "coverBoxC1").SelectedIndex = 1;
                C<Button>(form, "button6").PerformClick();
                C<CheckBox>(form, "toggleStages").Checked = true;
                Tab(form, "tabPage4");
                C<ListBox>(form, "habitatsBoxC1").SelectedIndex = 0;
                Check(form, "habStageBoxC1", "s_1S");
                C<CheckBox>(form, "checkBox1").Checked = true;
                // Ticking checkBox1 shows a weight box for each checked stage; Single also asserts
                // that only 1S has one, and its weight of 5 must be copied.
                C<TreeView>(form, "habStageBoxC1").Controls.OfType<NumericUpDown>().Single().Value = 5;
                C<Button>(form, "button8").PerformClick();
                Tab(form, "tabPage5");
                Check(form, "elemTreeViewC1", "e_ACORN,");
                C<ComboBox>(form, "elmFeedBoxC1").SelectedIndex = 2;
                C<Button>(form, "button9").PerformClick();
                Tab(form, "tabPage6");
                Add(form, "spec_availableList", "spec_addButton", 0, 1, 2);
                C<Button>(form, "button10").PerformClick();
                Tab(form, "tabPage7");
                // A chained assignment: both check boxes are set to true.
                C<CheckBox>(form, "os_NA_C1").Checked = C<CheckBox>(form, "os_IN_C1").Checked = true;
                C<Button>(form, "button11").PerformClick();
                Tab(form, "tabPage8");
                C<CheckBox>(form, "h_yearlong_C1").Checked = C<CheckBox>(form, "l_yearlong_C1").Checked = true;
                C<Button>(form, "button12").PerformClick();

                // After the last copy the seasonality tab shows its C2 controls.
                Assert.Equal("Select Seasonality Pattern (C2)", C<Label>(form, "label14").Text);
                Assert.True(C<GroupBox>(form, "habitatSeasonBox_C2").Visible);
                Assert.Equal("ALAMEDA CO", C<ListBox>(form, "loc_selectedList_C2").Items.Cast<listItem>().Single().Text);
                Assert.True(C<TreeView>(form, "habTreeViewC2").Nodes.Find("h_AGS,2", true)[0].Checked);
                // Only the cover and element feeding choices were changed in C1, so C2 must match
                // index by index, with 0 left for the rest.
                Assert.Equal(new[] { 0, 1, 0, 0, 0, 2 }, new[] { "reproBoxC2", "coverBoxC2", "feedingBoxC2", "elmReproBoxC2", "elmCovBoxC2", "elmFeedBoxC2" }.Select(b => C<ComboBox>(form, b).SelectedIndex));
                Assert.Equal("AGS", ((listItem)C<ListBox>(form, "habitatsBoxC2").Items[0]).Value);
                Assert.Equal(new[] { "1S" }, Ui.Field<Dictionary<string, List<string>>>(form, "habStageDictC2")["AGS"]);
                Assert.Equal(5, Ui.Field<Dictionary<string, List<NumericUpDown>>>(form, "upDownDictC2")["AGS"].Single().Value);
                Assert.True(C<TreeView>(form, "elemTreeViewC2").Nodes.Find("e_ACORN,", true)[0].Checked);
                Assert.Equal(3, C<ListBox>(form, "spec_selectedList_C2").Items.Count);
                Assert.True(C<CheckBox>(form, "os_NA_C2").Checked && C<CheckBox>(form, "os_IN_C2").Checked && C<CheckBox>(form, "h_yearlong_C2").Checked && C<CheckBox>(form, "l_yearlong_C2").Checked);
            });
            reportForm report = Report(form);
            // The first 8 characters are the C1 and C2 marks and the id: with C2 equal to C1, each
            // species kept is marked by both, and only A001 and B002 are kept.
            Assert.Equal(new[] { "X,X,A001", "X,X,B002" }, File.ReadAllLines(Ui.Field<string>(report, "csvPath")).Skip(1).Select(l => l.Substring(0, 8)));
        }

        [Fact]
        public void SpeciesComparisonMarksEachConditionAndListsBothConditionsParameters()
        {
            twoConditionQuery form = Open();
            Ui.Run(() =>
            {
                // With locConditionBox at its second entry the added county goes to C2: the PDF
                // shows Los Angeles Co for C2 while C1 keeps all locations.
                C<ComboBox>(form, "locConditionBox").SelectedIndex = 1;
                Add(form, "loc_availableList", "loc_addButton", 1);
                Tab(form, "tabPage2");
                Check(form, "habTreeViewC1", "h_AGS,2");
            });
            reportForm report = Report(form);
            Assert.Equal("Two Condition Query Report", Ui.Get(() => report.Text));
            // C1 and C2 mark the condition or conditions under which each species is kept; B002
            // meets both, and status columns carry X where a status applies.
            Assert.Equal(new[] {
                "C1, C2, ID, NAME, FED_END, FED_THR, CAL_END, CAL_THR, CAL_FU_PRO, CAL_PRO, CAL_SSC,FED_PR_END, FED_PR_THR, FED_CAN, BLM_SEN, FS_SEN, CDF_SEN, HARVEST, INTRO",
                "X,,A001,CALIFORNIA TIGER SALAMANDER,,X,,X,,,,,,,,,,,NATIVE",
                ",X,B001,BALD EAGLE,,,X,,X,,,,,,,X,X,,NATIVE",
                "X,X,B002,EUROPEAN STARLING,,,,,,,,,,,,,,,INTROD",
                "X,,M001,MULE DEER,,,,,,,,,,,,,,X,NATIVE" }, File.ReadAllLines(Ui.Field<string>(report, "csvPath")));
            string text = PdfText(Ui.Field<string>(report, "reportPath"));
            // The PDF spells out INTRODUCED where the CSV has INTROD, prints HA for the harvest
            // mark and ends with the species count.
            Assert.Contains("X\nX\nB002\nEUROPEAN STARLING\nINTRODUCED\nX\nM001\nMULE DEER\nHA\nNATIVE\nTotal Number of Species:  4", text);
            Assert.Contains("Query Parameters (C1)\nIncluded Locations\nAll Locations Included", text);
            Assert.Contains("Included Habitats & (Stages)\nAnnual Grassland\n", text);
            Assert.Contains("Query Parameters (C2)\nIncluded Locations\nLos Angeles Co\n", text);
        }

        [Fact]
        public void SpeciesComparisonWarnsWhenBothConditionsEliminateEverySpecies()
        {
            twoConditionQuery form = Open();
            Ui.Run(() =>
            {
                Tab(form, "tabPage7");
                // FE chosen for C1 and copied to C2 leaves no species under either condition, so a
                // warning shows and no report opens.
                C<CheckBox>(form, "ss_FE_C1").Checked = true;
                C<Button>(form, "button11").PerformClick();
                Tab(form, "tabPage3");
                C<Button>(form, "runQuery").PerformClick();
            });
            Assert.Equal(new[] { "CWHR: All Species Eliminated!  Please check the query parameters to ensure the intended query is being performed." }, Ui.DialogTexts());
            Assert.Null(Ui.Child<reportForm>());
        }

        [Fact]
        public void HabitatValueComparisonGivesBothConditionsAndTheirDifference()
        {
            twoConditionQuery form = Open();
            Ui.Run(() =>
            {
                Tab(form, "tabPage2");
                Check(form, "habTreeViewC1", "h_VOW,1");
                C<Button>(form, "button6").PerformClick();
                // toggleStages opens the stages tab and its per-habitat stage trees; habitatsBoxC1
                // then chooses which habitat's stages are shown.
                C<CheckBox>(form, "toggleStages").Checked = true;
                Tab(form, "tabPage4");
                C<ListBox>(form, "habitatsBoxC1").SelectedIndex = 0;
                Check(form, "habStageBoxC1", "s_4P");
                Check(form, "habStageBoxC1", "s_4M");
                // Switching habStageConditionBox to its second entry makes the C2 stage controls
                // the ones that take the next selections.
                C<ComboBox>(form, "habStageConditionBox").SelectedIndex = 1;
                C<ListBox>(form, "habitatsBoxC2").SelectedIndex = 0;
                Check(form, "habStageBoxC2", "s_5M");
                C<CheckBox>(form, "checkBox1").Checked = true;
                // Two stages are checked for C1, so its weight boxes are picked by name; C2 has
                // only 5M, so Single fits.
                C<TreeView>(form, "habStageBoxC1").Controls.OfType<NumericUpDown>().First(n => n.Name == "s_4P").Value = 3;
                C<TreeView>(form, "habStageBoxC1").Controls.OfType<NumericUpDown>().First(n => n.Name == "s_4M").Value = 2;
                C<TreeView>(form, "habStageBoxC2").Controls.OfType<NumericUpDown>().Single().Value = 4;
                Tab(form, "tabPage3");
                // reportType index 1 asks for the habitat value comparison; calcMethod index 1 is
                // the geometric mean, matching the PDF title checked below.
                C<ComboBox>(form, "reportType").SelectedIndex = 1;
                C<ComboBox>(form, "calcMethod").SelectedIndex = 1;
            });
            // Geometric means, weighted: A001 has 4P (L,M,M), B002 4M (M,M,M), M001 4M (M,H,H) and 5M (H,H,H).
            reportForm report = Report(form);
            // RTG is the weighted average times the weight of the stage the species has: A001 0.52
            // x 3 = 1.57, B002 0.66 x 2 = 1.32, M001 0.87 x 2 = 1.74 and 1 x 4 = 4 for C2. Each
            // difference is C2 minus C1: 4 - 1.74 = 2.26, 1 - 0.87 = 0.13, 0 - 1.57 = -1.57.
            Assert.Equal(new[] {
                "CWHR_ID, NAME, C1_RTG, C2_RTG, RTG_DIF, C1_WTD_AVG, C2_WTD_AVG, WTD_AVG_DIF",
                "A001,CALIFORNIA TIGER SALAMANDER,1.57,0,-1.57,0.52,0,-0.52",
                "B002,EUROPEAN STARLING,1.32,0,-1.32,0.66,0,-0.66",
                "M001,MULE DEER,1.74,4,2.26,0.87,1,0.13" }, File.ReadAllLines(Ui.Field<string>(report, "csvPath")));
            string text = PdfText(Ui.Field<string>(report, "reportPath"));
            Assert.Contains("WEIGHTED HABITAT VALUE COMPARISON REPORT\n-Calculated Using Geometric Mean-", text);
            // The PDF prints values with two decimals, so 1 and 4 from the CSV show as 1.00 and
            // 4.00.
            Assert.Contains("M001\nMULE DEER\n0.87\n1.74\n1.00\n0.13\n4.00\n2.26", text);
            // Each condition's stages are listed after the habitat name with their weights in
            // brackets.
            Assert.Contains("Valley Oak Woodland(4P[3], 4M[2])", text);
            Assert.Contains("Valley Oak Woodland(5M[4])", text);

            Ui.Run(() =>
            {
                // Closing the first report lets Report wait for the new window rather than return
                // the old one.
                report.Close();
                C<CheckBox>(form, "checkBox1").Checked = false;
                C<ComboBox>(form, "calcMethod").SelectedIndex = 0;
            });
            report = Report(form);
            // Without weights only plain averages and their difference are reported, for example 1
            // - 0.89 = 0.11 for M001.
            Assert.Equal(new[] {
                "CWHR_ID, NAME, C1_AVG, C2_AVG, AVG_DIF",
                "A001,CALIFORNIA TIGER SALAMANDER,0.55,0,-0.55",
                "B002,EUROPEAN STARLING,0.66,0,-0.66",
                "M001,MULE DEER,0.89,1,0.11" }, File.ReadAllLines(Ui.Field<string>(report, "csvPath")));
            Assert.Contains("HABITAT VALUE COMPARISON REPORT\n-Calculated Using Arithmetic Mean-", PdfText(Ui.Field<string>(report, "reportPath")));
        }

        [Fact]
        public void CancelStopsARunningReport()
        {
            // A recursive query adds 1000 modeled species, so the query runs long enough for
            // Cancel to arrive while it is still running.
            Ui.Sql("WITH RECURSIVE n(i) AS (SELECT 1 UNION ALL SELECT i + 1 FROM n WHERE i < 1000) INSERT INTO SPECIES2 (ID, NAME, MODEL, INTRO) SELECT 'Z' || i, 'ZZ SPECIES ' || i, 'True', 'NATIVE' FROM n");
            twoConditionQuery form = Open();
            Ui.Run(() =>
            {
                Tab(form, "tabPage3");
                C<Button>(form, "runQuery").PerformClick();
                // Cancel is enabled only while a query runs, so this also shows that the click
                // started one.
                Assert.True(C<Button>(form, "cancel").Enabled);
                C<Button>(form, "cancel").PerformClick();
            });
            Ui.WaitFor(() => C<Button>(form, "runQuery").Enabled);
            Ui.Run(() => Assert.False(C<Button>(form, "cancel").Enabled));
            // The pause gives a report that was not really stopped time to open before its absence
            // is asserted.
            System.Threading.Thread.Sleep(500);
            Assert.Null(Ui.Child<reportForm>());
        }

        // Everything a query file keeps: lists, checked nodes, thresholds, check boxes, stages and weights.
        private static string Selections(twoConditionQuery form)
        {
            // The available lists are left out because they are refilled from the database, and
            // combo boxes with Condition in their names are left out of the comparison.
            return Ui.Get(() => string.Join("\n",
                Ui.All<ListBox>(form).Where(l => l.Name != "loc_availableList" && l.Name != "spec_availableList").Select(l => l.Name + ":" + string.Join("|", l.Items.Cast<listItem>().Select(i => i.Text + "," + i.Value))).Concat(
                new[] { "habTreeViewC1", "habTreeViewC2", "elemTreeViewC1", "elemTreeViewC2" }.Select(t => t + ":" + string.Join("|", Nodes(C<TreeView>(form, t).Nodes).Where(n => n.Checked).Select(n => n.Name)))).Concat(
                Ui.All<ComboBox>(form).Where(b => !b.Name.Contains("Condition")).Select(b => b.Name + ":" + b.SelectedIndex)).Concat(
                Ui.All<CheckBox>(form).Select(b => b.Name + ":" + b.Checked)).Concat(
                new[] { "C1", "C2" }.Select(c => string.Join("|", Ui.Field<Dictionary<string, List<string>>>(form, "habStageDict" + c).Select(d => d.Key + "-" + string.Join(",", d.Value))))).Concat(
                new[] { "C1", "C2" }.Select(c => string.Join("|", Ui.Field<Dictionary<string, List<NumericUpDown>>>(form, "upDownDict" + c).Select(d => d.Key + "-" + string.Join(",", d.Value.Select(u => u.Name + "=" + u.Value))))))));
        }

        [Fact]
        public void SavedQueryLoadsBackWithTheSameSelections()
        {
            string path = Path.Combine(Path.GetTempPath(), "two-condition-test.tcq");
            // Deleting any earlier file makes the save start from nothing.
            File.Delete(path);
            twoConditionQuery form = Open();
            Ui.Run(() =>
            {
                Add(form, "loc_availableList", "loc_addButton", 0, 2);
                Tab(form, "tabPage2");
                Check(form, "habTreeViewC1", "h_VOW,1");
                Check(form, "habTreeViewC1", "cat_AGR");
                C<ComboBox>(form, "reproBoxC1").SelectedIndex = 2;
                C<ComboBox>(form, "habConditionBox").SelectedIndex = 1;
                Check(form, "habTreeViewC2", "h_SMC,1");
                C<CheckBox>(form, "toggleStages").Checked = true;
                Tab(form, "tabPage4");
                C<CheckBox>(form, "checkBox1").Checked = true;
                C<ListBox>(form, "habitatsBoxC1").SelectedIndex = 1;
                Check(form, "habStageBoxC1", "s_4P");
                C<TreeView>(form, "habStageBoxC1").Controls.OfType<NumericUpDown>().Single().Value = 7;
                Tab(form, "tabPage5");
                Check(form, "elemTreeViewC1", "e_SNAG,1");
                C<ComboBox>(form, "elmCovBoxC1").SelectedIndex = 1;
                Tab(form, "tabPage6");
                C<ComboBox>(form, "specConditionBox").SelectedIndex = 1;
                Add(form, "spec_availableList", "spec_addButton", 3);
                Tab(form, "tabPage7");
                // Ticking the all box and then unticking CT checks that one exception to a
                // select-all is saved.
                C<CheckBox>(form, "ss_allCheck_C1").Checked = true;
                C<CheckBox>(form, "ss_CT_C1").Checked = false;
                C<CheckBox>(form, "os_HA_C2").Checked = true;
                Tab(form, "tabPage8");
                C<CheckBox>(form, "h_winter_C1").Checked = C<CheckBox>(form, "l_allCheck_C2").Checked = true;
                Tab(form, "tabPage3");
                // The answer is queued before the click, because the save dialog is modal and the
                // watcher answers it as soon as it shows.
                Ui.AnswerFile(path);
                C<Button>(form, "button4").PerformClick();
            });
            string saved = Selections(form);
            // The state before saving must include the weight of 7 and the unticked CT box, so the
            // round trip below compares them.
            Assert.Contains("VOW-s_4P=7", saved);
            Assert.Contains("ss_CT_C1:False", saved);

            // The reset closes the window and restores the database, so the selections below can
            // only come from the loaded file.
            Ui.Reset();
            form = Open();
            Ui.Run(() =>
            {
                Tab(form, "tabPage3");
                Ui.AnswerFile(path);
                C<Button>(form, "button1").PerformClick();
            });
            Assert.Equal(saved, Selections(form));
            // Loading must show no CWHR message, so a warning or error during the load fails the
            // test.
            Assert.Empty(Ui.DialogTexts().Where(d => d.StartsWith("CWHR")));
        }

        [Fact]
        public void StatusListsElementReportAndMapLinksOpenTheirWindows()
        {
            twoConditionQuery form = Open();
            Ui.Run(() =>
            {
                Tab(form, "tabPage7");
                C<Button>(form, "button18").PerformClick();
                Tab(form, "tabPage5");
                TreeView tree = C<TreeView>(form, "elemTreeViewC1");
                tree.SelectedNode = tree.Nodes.Find("e_SNAG,3", true)[0];
                // OnMouseDoubleClick is protected, so it is called by reflection with the snag
                // node selected, as a user's double-click on it would.
                Ui.Call(tree, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
            });
            Assert.NotNull(Ui.Child<statusSpecLists>());
            potentialExclusionReport exclusion = Ui.Child<potentialExclusionReport>();
            // The report window keeps the double-clicked node's name and its text.
            Assert.Equal("e_SNAG,3", exclusion.elemID);
            Assert.Equal("Snags", exclusion.elemName);

            Ui.Run(() =>
            {
                Tab(form, "tabPage1");
                LinkLabel link = C<LinkLabel>(form, "linkLabel1");
                // OnLinkClicked is protected; calling it with the label's first link opens the
                // linked document in a report window.
                Ui.Call(link, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(link.Links[0]));
            });
            reportForm report = Ui.Child<reportForm>();
            Assert.Equal(appControl.documentServer + "FileHandler.ashx?DocumentID=68628&inline=1", Ui.Field<string>(report, "reportPath"));
            Assert.Equal("Counties", Ui.Get(() => report.Text));
        }
    }
}
