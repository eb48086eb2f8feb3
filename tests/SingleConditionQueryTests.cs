/*
 * Exercises the Single Condition query window tab by tab: locations, habitats with thresholds and
 * stages, elements, species, statuses and seasons, and finally the Report tab, where button1 runs
 * the query, button2 rebuilds the other report type from the last run, and button4 and button8
 * save and load the choices. The helpers act as a user would: pick selects list items by text,
 * check ticks tree nodes found by Tag, tick sets check boxes, and report waits until a new
 * reportForm child appears. Results are read from the files named by the report window's csvPath
 * and reportPath fields, with PDF text taken from raw page content through PdfSharp.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CWHR.customControls;
using CWHR.Forms;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using Xunit;

namespace CWHR.Tests
{
    public class SingleConditionQueryTests
    {
        public SingleConditionQueryTests()
        {
            // Runs before each test, since xUnit makes a new instance per test.
            Ui.Reset();
        }

        private static singleConditionQuery open()
        {
            Ui.ClickMenu("Single Condition");
            return Ui.Child<singleConditionQuery>();
        }

        private static void click(Form form, string button)
        {
            // Button.PerformClick raises Click only when the button can be selected, which needs
            // it visible and enabled, so tests bring a button's tab to the front first, either
            // through tab or through the Next buttons.
            Ui.Run(() => Ui.Find<Button>(form, button).PerformClick());
        }

        // Selects the items of the list whose text is given, as a user who picks them.
        private static void pick(Form form, string list, params string[] texts)
        {
            // ClearSelected runs first so only the named items end up selected; a text that
            // matches no item is skipped without error, and every item is cast to listItem.
            Ui.Run(() =>
            {
                ListBox box = Ui.Find<ListBox>(form, list);
                box.ClearSelected();
                for (int i = 0; i < box.Items.Count; i++)
                {
                    if (texts.Contains(((listItem)box.Items[i]).Text))
                    {
                        box.SetSelected(i, true);
                    }
                }
            });
        }

        private static TreeNode node(TreeNodeCollection nodes, string tag)
        {
            // Depth-first search in tree order that returns the first node whose Tag string equals
            // tag, or null; a null Tag is compared as "".
            foreach (TreeNode n in nodes)
            {
                if ((n.Tag ?? "").ToString() == tag)
                {
                    return n;
                }
                TreeNode inner = node(n.Nodes, tag);
                if (inner != null)
                {
                    return inner;
                }
            }
            return null;
        }

        private static void check(Form form, string tree, params string[] tags)
        {
            Ui.Run(() =>
            {
                foreach (string tag in tags)
                {
                    // node returns null for an unknown tag, so a wrong tag throws
                    // NullReferenceException here.
                    node(Ui.Find<TreeView>(form, tree).Nodes, tag).Checked = true;
                }
            });
        }

        private static void tick(Form form, params string[] boxes)
        {
            Ui.Run(() =>
            {
                foreach (string box in boxes)
                {
                    Ui.Find<CheckBox>(form, box).Checked = true;
                }
            });
        }

        // Runs the query (or regenerates the report) and returns the report window it opens.
        private static reportForm report(Form form, string button)
        {
            // The count is taken before the click, and the wait lasts until it grows, because the
            // report window opens some time after the click returns.
            int before = Ui.Get(() => Ui.Main.MdiChildren.OfType<reportForm>().Count());
            click(form, button);
            Ui.WaitFor(() => Ui.Main.MdiChildren.OfType<reportForm>().Count() > before);
            return Ui.Child<reportForm>();
        }

        // The text drawn on the PDF's pages.
        private static string pdfText(string path)
        {
            StringBuilder text = new StringBuilder();
            // Import mode opens the file read-only. CreateSingleContent merges each page's content
            // streams, and UnfilteredValue gives them decoded, where shown text sits in PDF
            // literal strings inside parentheses. That is why the assertions wrap text as
            // "(Shrubs)" and escape inner parentheses, as in "Annual Grassland \(2P\)".
            using (PdfDocument document = PdfReader.Open(path, PdfDocumentOpenMode.Import))
            {
                foreach (PdfPage page in document.Pages)
                {
                    text.Append(Encoding.ASCII.GetString(page.Contents.CreateSingleContent().Stream.UnfilteredValue));
                }
            }
            return text.ToString();
        }

        // Locations, habitats with thresholds, stages and seasons, an excluded element, species and statuses, chosen
        // tab by tab with the Next buttons, down to the Report tab.
        private static singleConditionQuery chooseQuery()
        {
            singleConditionQuery form = open();
            pick(form, "loc_availableList", "ALAMEDA CO");
            click(form, "loc_addButton");
            click(form, "button13");
            // Habitat node tags join "h_", the habitat code, a comma and a number.
            check(form, "habTreeView", "h_AGS,2", "h_VOW,1");
            // The threshold indexes 1, 1 and 2 show up in the PDF as "Reproduction - Medium, Cover
            // - Medium, Feeding - High".
            Ui.Run(() =>
            {
                Ui.Find<ComboBox>(form, "reproBox").SelectedIndex = 1;
                Ui.Find<ComboBox>(form, "coverBox").SelectedIndex = 1;
                Ui.Find<ComboBox>(form, "feedingBox").SelectedIndex = 2;
            });
            // toggleStages is ticked only after habitats are checked; the next test shows that
            // with none checked it just shows a dialog.
            tick(form, "toggleStages");
            click(form, "button16");
            // Selecting AGS in habitatsBox loads its stages into treeView3 before s_2P is checked,
            // so only Annual Grassland gets a stage, reported as "Annual Grassland (2P)".
            Ui.Run(() =>
            {
                ListBox habitats = Ui.Find<ListBox>(form, "habitatsBox");
                habitats.SelectedItem = habitats.Items.Cast<listItem>().First(i => i.Value == "AGS");
            });
            check(form, "treeView3", "s_2P");
            click(form, "button3");
            check(form, "elemTreeView", "e_SHRUB,");
            click(form, "button17");
            // Three species are chosen; the bald eagle is expected to drop out of the results.
            pick(form, "spec_availableList", "CALIFORNIA TIGER SALAMANDER", "BALD EAGLE", "EUROPEAN STARLING");
            click(form, "spec_addButton");
            click(form, "button20");
            // NA and IN are the status boxes reported as "Introduced, Native".
            tick(form, "os_NA", "os_IN");
            click(form, "button26");
            tick(form, "l_yearlong", "h_yearlong");
            click(form, "button28");
            return form;
        }

        private static void tab(Form form, string page)
        {
            Ui.Run(() => Ui.Find<TabControl>(form, "singleQueryTabControl").SelectedTab = Ui.Find<TabPage>(form, page));
        }

        private static string[] csv(reportForm report)
        {
            // Blank lines are dropped so the arrays compare only lines with content.
            return File.ReadAllLines(Ui.Field<string>(report, "csvPath")).Where(l => l != "").ToArray();
        }

        [Fact]
        public void OpenFillsLocationsTreesAndSpecies()
        {
            singleConditionQuery form = open();
            Ui.Run(() =>
            {
                Func<string, string[]> texts = name => Ui.Find<ListBox>(form, name).Items.Cast<listItem>().Select(i => i.Text).ToArray();
                // Counties fill the list at first; checking the hydroregions radio button refills
                // the same list.
                Assert.Equal(new[] { "ALAMEDA CO", "LOS ANGELES CO", "SANTA BARBARA CO" }, texts("loc_availableList"));
                Ui.Find<RadioButton>(form, "loc_hydroregions").Checked = true;
                Assert.Equal(new[] { "SAN FRANCISCO BAY HR", "CENTRAL COAST HR" }, texts("loc_availableList"));
                // MODEL 'False' species (the pond turtle) are left out
                Assert.Equal(new[] { "CALIFORNIA TIGER SALAMANDER", "BALD EAGLE", "EUROPEAN STARLING", "MULE DEER" }, texts("spec_availableList"));
                TreeNodeCollection habitats = Ui.Find<TreeView>(form, "habTreeView").Nodes;
                // Category nodes are tagged "cat_" plus a code, other habitats sit under
                // "otherHabs", and an element's definition is shown as its node's ToolTipText.
                Assert.Equal("Sierran Mixed Conifer", node(habitats, "cat_TCO").Nodes[0].Text);
                Assert.Equal("h_URB,0", node(habitats, "otherHabs").Nodes[0].Tag);
                TreeNode snag = node(Ui.Find<TreeView>(form, "elemTreeView").Nodes, "e_SNAG,3");
                Assert.Equal("c_deadVeg", snag.Parent.Tag);
                Assert.Equal("Standing dead tree, soft, most bark and limbs gone", snag.ToolTipText);
            });
        }

        [Fact]
        public void CheckedHabitatsListTheirStagesAndAllBoxesTickTheirGroup()
        {
            singleConditionQuery form = open();
            tab(form, "tabPage2");
            tick(form, "toggleStages");
            // With no habitat checked, ticking toggleStages brings up this dialog.
            Assert.Contains("CWHR: Please select at least one habitat to enable habitat stage selection", Ui.DialogTexts());
            // Checking the cat_AGR category checks its habitat AGS, which puts Annual Grassland in
            // habitatsBox and enables tabPage4.
            check(form, "habTreeView", "cat_AGR");
            tick(form, "toggleStages");
            Ui.Run(() =>
            {
                Assert.True(Ui.Find<TabPage>(form, "tabPage4").Enabled);
                ListBox habitats = Ui.Find<ListBox>(form, "habitatsBox");
                Assert.Equal(new[] { "Annual Grassland" }, habitats.Items.Cast<listItem>().Select(i => i.Text).ToArray());
                habitats.SelectedIndex = 0;
                TreeView stages = Ui.Find<TreeView>(form, "treeView3");
                // Each habitat's stages are one root with a child per size and canopy, here sizes
                // 1 and 2 each with S, P, M and D.
                Assert.Equal(new[] { "s_1S", "s_1P", "s_1M", "s_1D", "s_2S", "s_2P", "s_2M", "s_2D" }, stages.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Tag).ToArray());
                // "allnode" checks all eight stages, and unchecking s_1M then removes one of them.
                node(stages.Nodes, "allnode").Checked = true;
                node(stages.Nodes, "s_1M").Checked = false;
                // Deselecting and reselecting the habitat rebuilds the stage tree from the kept
                // choices: 7 of 8 stay checked, and the root is unchecked because not every child
                // is.
                habitats.SelectedIndex = -1;
                habitats.SelectedIndex = 0;
                Assert.Equal(7, stages.Nodes[0].Nodes.Cast<TreeNode>().Count(n => n.Checked));
                Assert.False(stages.Nodes[0].Checked);
                // Unchecking the habitat takes it, and its stages, off the list, and unchecks its categories.
                TreeView tree = Ui.Find<TreeView>(form, "habTreeView");
                // Unchecking the habitat empties both lists and unchecks its category and group
                // nodes up the tree.
                node(tree.Nodes, "h_AGS,2").Checked = false;
                Assert.Empty(habitats.Items);
                Assert.Empty(stages.Nodes);
                Assert.False(node(tree.Nodes, "cat_AGR").Checked);
                Assert.False(node(tree.Nodes, "agHabs").Checked);
                Ui.Find<CheckBox>(form, "ss_allCheck").Checked = true;
                Assert.True(Ui.All<CheckBox>(Ui.Find<GroupBox>(form, "ss_groupBox")).All(c => c.Checked));
                // Unchecking one box after "all" leaves 12 checked in the group, so the others
                // keep their state.
                Ui.Find<CheckBox>(form, "ss_FE").Checked = false;
                Assert.Equal(12, Ui.All<CheckBox>(Ui.Find<GroupBox>(form, "ss_groupBox")).Count(c => c.Checked));
                // l_allCheck ticks only the l_ boxes and leaves the h_ season boxes alone.
                Ui.Find<CheckBox>(form, "l_allCheck").Checked = true;
                Assert.True(Ui.Find<CheckBox>(form, "l_migrants").Checked);
                Assert.False(Ui.Find<CheckBox>(form, "h_migrants").Checked);
            });
        }

        [Fact]
        public void RunWritesSummaryAndDetailedReports()
        {
            singleConditionQuery form = chooseQuery();
            // The summary CSV has one row per species that passed: the tiger salamander and the
            // starling, not the bald eagle. Status columns are marked X, and HARVEST/INTRO holds
            // NATIVE or INTROD.
            reportForm summary = report(form, "button1");
            Assert.Equal("Single Condition Query Report", Ui.Get(() => summary.Text));
            Assert.Equal(new[] { "NAME,ID,FED_END,FED_THR,CAL_END,CAL_THR,CAL_FU_PRO,CAL_PRO,CAL_SSC,FED_PR_END,FED_PR_THR,FED_CAN,BLM_SEN,FS_SEN,CDF_SEN,HARVEST,INTRO",
                "CALIFORNIA TIGER SALAMANDER,A001,,X,,X,,,,,,,,,,,NATIVE,", "EUROPEAN STARLING,B002,,,,,,,,,,,,,,,INTROD," }, csv(summary));
            string pdf = pdfText(Ui.Field<string>(summary, "reportPath"));
            // "(1/1)" is the page number, and the parameter lines repeat the choices from
            // chooseQuery in title case.
            foreach (string text in new[] { "(SPECIES SUMMARY REPORT)", "(A001)", "(EUROPEAN STARLING)", "(Total Number of Species:  2)", "(Query Parameters)",
                "(Alameda Co)", @"(Annual Grassland \(2P\), Valley Oak Woodland)", "(Reproduction - Medium, Cover - Medium, Feeding - High)", "(Shrubs)",
                "(California Tiger Salamander, Bald Eagle, European Starling)", "(Introduced, Native)", "(1/1)" })
            {
                Assert.Contains(text, pdf);
            }
            Assert.DoesNotContain("(B001)", pdf);

            // The detailed CSV has one row per species and habitat that passed, with size, canopy,
            // three ratings and the quoted location.
            Ui.Run(() => Ui.Find<ComboBox>(form, "reportType").SelectedItem = "Detailed");
            reportForm detailed = report(form, "button1");
            Assert.Equal(new[] { "CWHR_ID, NAME, HAB_CODE, HAB_SIZE, HAB_CC, REPRO, COVER, FEEDING,LOCATIONS_QUERIED",
                "A001,CALIFORNIA TIGER SALAMANDER,ANNUAL GRASSLAND,2,P,M,H,M,\"ALAMEDA\"", "A001,CALIFORNIA TIGER SALAMANDER,VALLEY OAK WOODLAND,4,P,L,M,M,\"ALAMEDA\"",
                "B002,EUROPEAN STARLING,VALLEY OAK WOODLAND,4,M,M,M,M,\"ALAMEDA\"" }, csv(detailed));
            pdf = pdfText(Ui.Field<string>(detailed, "reportPath"));
            Assert.Contains("(SPECIES DETAILED REPORT)", pdf);
            Assert.Contains("(Valley Oak Woodland 4M)", pdf);

            // Save PDF and Save CSV copy the report's files where the user chooses.
            string saved = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            // Both answers are queued before the toolbar buttons are clicked in strip order, so
            // the first file dialog gets the .pdf name and the second the .csv.
            Ui.AnswerFile(saved + ".pdf");
            Ui.AnswerFile(saved + ".csv");
            Ui.Run(() =>
            {
                foreach (ToolStripItem button in Ui.Find<ToolStrip>(detailed, "toolStrip1").Items)
                {
                    button.PerformClick();
                }
            });
            // Saved copies must match the report's files byte for byte.
            Assert.Equal(File.ReadAllBytes(Ui.Field<string>(detailed, "reportPath")), File.ReadAllBytes(saved + ".pdf"));
            Assert.Equal(File.ReadAllText(Ui.Field<string>(detailed, "csvPath")), File.ReadAllText(saved + ".csv"));
        }

        [Fact]
        public void NoSpeciesLeftShowsAllSpeciesEliminated()
        {
            singleConditionQuery form = open();
            tab(form, "tabPage5");
            // Excluding the ponds element while only the tiger salamander is chosen is expected to
            // leave no species; the tabs are switched so each button can be clicked.
            check(form, "elemTreeView", "e_PONDS,");
            tab(form, "tabPage6");
            pick(form, "spec_availableList", "CALIFORNIA TIGER SALAMANDER");
            click(form, "spec_addButton");
            tab(form, "tabPage3");
            click(form, "button1");
            Assert.Contains(Ui.DialogTexts(), d => d.StartsWith("CWHR: All Species Eliminated!"));
            // No report window opens when every species is eliminated.
            Assert.Empty(Ui.Get(() => Ui.Main.MdiChildren.OfType<reportForm>().ToList()));
        }

        [Fact]
        public void RegenerateMakesTheOtherReportWithoutQuerying()
        {
            singleConditionQuery form = chooseQuery();
            report(form, "button1");
            // Without Alameda the query would also pass the mule deer; regenerating keeps the results of the run.
            tab(form, "tabPage1");
            // Locations are cleared after the run; if button2 queried again, the results would
            // change.
            click(form, "loc_removeAllButton");
            tab(form, "tabPage3");
            Ui.Run(() => Ui.Find<ComboBox>(form, "reportType").SelectedItem = "Detailed");
            reportForm detailed = report(form, "button2");
            // The species ids in the detailed CSV still come from the earlier run: A001 twice and
            // B002.
            Assert.Equal(new[] { "A001", "A001", "B002" }, csv(detailed).Skip(1).Select(l => l.Split(',')[0]).ToArray());
            Assert.Contains("(SPECIES DETAILED REPORT)", pdfText(Ui.Field<string>(detailed, "reportPath")));
        }

        [Fact]
        public void CancelStopsARunningReport()
        {
            // The recursive CTE makes rows 1 to 2000, adding species T1 to T2000 so drawing the
            // report takes long enough for Cancel to arrive in time.
            Ui.Sql("INSERT INTO SPECIES2 (ID, NAME, MODEL, INTRO) WITH RECURSIVE n(i) AS (SELECT 1 UNION ALL SELECT i + 1 FROM n WHERE i < 2000) " +
                "SELECT 'T' || i, 'TEST SPECIES ' || i, 'True', 'NATIVE' FROM n");
            singleConditionQuery form = open();
            tab(form, "tabPage3");
            // Cancel is pressed while the worker is drawing the species rows.
            Ui.Run(() =>
            {
                // Run and Cancel happen inside one Ui.Run call, while progressLab is showing and
                // the tabs are disabled.
                Ui.Find<Button>(form, "button1").PerformClick();
                Assert.False(Ui.Find<TabPage>(form, "tabPage1").Enabled);
                Assert.True(Ui.Find<Label>(form, "progressLab").Visible);
                Ui.Find<Button>(form, "cancel").PerformClick();
            });
            // Once progressLab hides, the form is expected back in its idle state: tabs and Run
            // enabled, Cancel disabled, no report opened.
            Ui.WaitFor(() => !Ui.Find<Label>(form, "progressLab").Visible);
            Ui.Run(() =>
            {
                Assert.True(Ui.Find<TabPage>(form, "tabPage1").Enabled);
                Assert.True(Ui.Find<Button>(form, "button1").Enabled);
                Assert.False(Ui.Find<Button>(form, "cancel").Enabled);
                Assert.Empty(Ui.Main.MdiChildren.OfType<reportForm>());
            });
        }

        [Fact]
        public void SaveAndLoadRestoreTheQuery()
        {
            // Snapshot of every choice as a single string: list text=value pairs, habitats,
            // checked tree tags, combo indexes and checked box names. AGS is selected first so
            // treeView3 shows its stages, s_2P among them.
            Func<singleConditionQuery, string> selections = form => Ui.Get(() =>
            {
                Func<TreeNodeCollection, IEnumerable<string>> ticked = null;
                // The lambda is declared as null first so its body can call itself for child
                // nodes.
                ticked = nodes => nodes.Cast<TreeNode>().SelectMany(n => (n.Checked ? new[] { n.Tag.ToString() } : new string[0]).Concat(ticked(n.Nodes)));
                ListBox habitats = Ui.Find<ListBox>(form, "habitatsBox");
                habitats.SelectedItem = habitats.Items.Cast<listItem>().FirstOrDefault(i => i.Value == "AGS");
                return string.Join(";", Ui.Find<ListBox>(form, "loc_selectedList").Items.Cast<listItem>().Select(i => i.Text + "=" + i.Value)
                    .Concat(Ui.Find<ListBox>(form, "spec_selectedList").Items.Cast<listItem>().Select(i => i.Text + "=" + i.Value))
                    .Concat(habitats.Items.Cast<listItem>().Select(i => i.Text))
                    .Concat(ticked(Ui.Find<TreeView>(form, "habTreeView").Nodes)).Concat(ticked(Ui.Find<TreeView>(form, "elemTreeView").Nodes))
                    .Concat(ticked(Ui.Find<TreeView>(form, "treeView3").Nodes))
                    .Concat(Ui.All<ComboBox>(form).Select(c => c.Name + c.SelectedIndex))
                    .Concat(Ui.All<CheckBox>(form).Where(c => c.Checked).Select(c => c.Name)));
            });
            singleConditionQuery first = chooseQuery();
            string saved = selections(first);
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".scq");
            Ui.AnswerFile(path);
            click(first, "button4");
            // The first window is closed so the choices can only reach the new window through the
            // saved file.
            Ui.Run(() => first.Close());

            singleConditionQuery fresh = open();
            Assert.NotSame(first, fresh);
            tab(fresh, "tabPage3");
            Ui.AnswerFile(path);
            // button8 loads the file named by the queued answer into the fresh window.
            click(fresh, "button8");
            Assert.Equal(saved, selections(fresh));
            // The stage and location pairs are checked directly so an empty snapshot cannot pass
            // the equality test.
            Assert.Contains("s_2P", saved);
            Assert.Contains("ALAMEDA CO=06001", saved);
            File.Delete(path);
        }

        [Fact]
        public void StatusListsElementReportAndMapLinksOpenTheirWindows()
        {
            singleConditionQuery form = open();
            tab(form, "tabPage7");
            // button6 on tabPage7 opens the status species lists window.
            click(form, "button6");
            statusSpecLists lists = Ui.Child<statusSpecLists>();
            Ui.Run(() =>
            {
                ComboBox status = Ui.Find<ComboBox>(lists, "comboBox1");
                Assert.Equal(16, status.Items.Count);
                // The status box has 16 entries; the last one, "Introduced", lists only the
                // European starling.
                status.SelectedIndex = 15;
                Assert.Equal("Introduced", status.Text);
                Assert.Equal(new object[] { "EUROPEAN STARLING" }, Ui.Find<ListBox>(lists, "listBox1").Items.Cast<object>().ToArray());
            });

            tab(form, "tabPage5");
            Ui.Run(() =>
            {
                TreeView elements = Ui.Find<TreeView>(form, "elemTreeView");
                elements.SelectedNode = node(elements.Nodes, "e_SNAG,3");
                // Double-clicking the selected element opens its exclusion report with the node's
                // tag and its name.
                Ui.Call(elements, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 10, 10, 0));
            });
            potentialExclusionReport exclusion = Ui.Child<potentialExclusionReport>();
            Assert.Equal("e_SNAG,3", exclusion.elemID);
            Assert.Equal("Snags", exclusion.elemName);

            tab(form, "tabPage1");
            Ui.Run(() =>
            {
                LinkLabel link = Ui.Find<LinkLabel>(form, "linkLabel1");
                // The link opens a reportForm whose reportPath is a document address on
                // appControl.documentServer.
                Ui.Call(link, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(link.Links[0]));
            });
            Assert.Equal(appControl.documentServer + "FileHandler.ashx?DocumentID=68628&inline=1", Ui.Field<string>(Ui.Child<reportForm>(), "reportPath"));
        }
    }
}
