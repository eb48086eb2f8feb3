/*
 * Drives the BioView windows through their controls and checks both the files they write and the
 * texts Ui.DialogTexts returns. FileMadeInCreateRunsInClassAndNumericMode edits and saves a
 * habitat file in the create window, then runs BioView on it once per mode and compares each
 * species' result CSV. RunChecksStopWithTheirMessages presses Run at each stage of setup and
 * compares the refusal messages. The helpers find controls by their designer names, such as
 * button4, spec_addButton and runButton, so renaming a control breaks them. Each test writes only
 * under its own temporary folder.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CWHR.customControls;
using CWHR.Forms;
using Xunit;

namespace CWHR.Tests
{
    public class BioViewTests
    {
        /// <summary>
        /// The trailing '/' lets paths be built by plain concatenation, as in dir + "old.csv". The
        /// expected finishing message also ends with dir followed by the folder name.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "bioview-" + Guid.NewGuid().ToString("N")) + "/";

        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets a fresh dir and a Ui.Reset
        /// call before it starts.
        /// </summary>
        public BioViewTests()
        {
            Ui.Reset();
            Directory.CreateDirectory(dir);
        }

        private static void click(Form form, string button)
        {
            Ui.Run(() => Ui.Find<Button>(form, button).PerformClick());
        }

        // Back to tab 1, Browse for file, then Next to tab 2.
        private static void browse(bioViewConfig config, string file)
        {
            click(config, "button4");
            Ui.AnswerFile(file);
            click(config, "button1");
            click(config, "button2");
        }

        private static void select(bioViewConfig config, params string[] ids)
        {
            Ui.Run(() =>
            {
                ListBox available = Ui.Find<ListBox>(config, "spec_availableList");
                // Items match on listItem.Value, which holds species ids such as A001. An id that
                // is not in the list is passed over without failing.
                foreach (listItem item in available.Items.Cast<listItem>().Where(i => ids.Contains(i.Value)).ToList())
                {
                    available.SelectedItems.Add(item);
                }
                Ui.Find<Button>(config, "spec_addButton").PerformClick();
            });
        }

        // Presses Run, answers Mono's folder dialog with folder (its tree's dialog takes the path, then OK)
        // and waits for the run's closing message.
        private static void run(bioViewConfig config, string folder)
        {
            // before records how many texts exist, so the wait only counts texts added after this
            // click. Otherwise the first run's finishing message would end the second run's wait
            // at once.
            int before = Ui.DialogTexts().Count;
            Directory.CreateDirectory(folder);
            Ui.Answer(f =>
            {
                Ui.Field<FolderBrowserDialog>(Ui.All<TreeView>(f).First(), "parentDialog").SelectedPath = folder;
                Ui.All<Button>(f).First(b => b.Text == "OK").PerformClick();
            });
            click(config, "runButton");
            Ui.WaitFor(() => Ui.DialogTexts().Skip(before).Any(t => t.StartsWith("CWHR: BioView")));
        }

        [Fact]
        public void FileMadeInCreateRunsInClassAndNumericMode()
        {
            // In this file SELECTION comes first and NOTE holds a quoted comma. The saved file
            // checked below puts HAB_CODE, SIZE and COVER first and SELECTION before NOTE, and
            // keeps the quotes.
            File.WriteAllText(dir + "old.csv", "SELECTION,HAB_CODE,SIZE,COVER,NOTE\nP1,AGS,1,S,\"dry, open\"\n");
            Ui.ClickMenu("BioView", "Create/Edit Habitat Data File");
            bioViewCreate create = Ui.Child<bioViewCreate>();
            Assert.Equal("Create/Edit Habitat Data File", create.Text);
            Ui.AnswerFile(dir + "old.csv");
            click(create, "openButton");
            Ui.Run(() =>
            {
                DataGridView grid = Ui.Find<DataGridView>(create, "habTable");
                grid.Rows.Add("VOW", "1", "", "P2");
                grid.Rows.Add("AGS", "5", "30", "N1");
                grid.Rows.Add("VOW", "15", "45", "");
                // The indexer is [column, row], so this is SELECTION on the fourth row (VOW 15
                // 45), whose value is typed into the editing control instead of being given to
                // Rows.Add.
                grid.CurrentCell = grid[3, 3];
                grid.BeginEdit(true);
                grid.EditingControl.Text = "N2";
            });
            Ui.AnswerFile(dir + "survey.csv");
            click(create, "saveButton");
            // Removing '\r' makes the comparison independent of line endings.
            Assert.Equal("HAB_CODE,SIZE,COVER,SELECTION,NOTE\nAGS,1,S,P1,\"dry, open\"\nVOW,1,,P2,\nAGS,5,30,N1,\nVOW,15,45,N2,\n",
                File.ReadAllText(dir + "survey.csv").Replace("\r", ""));

            // Loaded with no remapping; class rows (P) match HABITAT codes, numeric rows (N) the FUZZYVAL scales.
            Ui.ClickMenu("BioView", "Run BioView");
            bioViewConfig config = Ui.Child<bioViewConfig>();
            browse(config, dir + "survey.csv");
            select(config, "A001", "B002");
            run(config, dir + "class");
            // For A001's P2, the arithmetic mean is (0 + 0.33 + 0.66) / 3 = 0.33, and the
            // geometric mean is 0.00 because reproduction is 0. B002's file holds only P1, whose
            // arithmetic mean is (0 + 0.33 + 1) / 3 = 0.44.
            Assert.Equal("SELECTION_ID,HAB_CODE,HAB_SIZE,HAB_CC,REPRO,COVER,FEEDING,ARITH_MEAN,GEOM_MEAN\nP1,AGS,1,S,1,1,1,1.00,1.00\nP2,VOW,1,,0,0.33,0.66,0.33,0.00\n",
                File.ReadAllText(dir + "class/A001.csv").Replace("\r", ""));
            Assert.Equal("SELECTION_ID,HAB_CODE,HAB_SIZE,HAB_CC,REPRO,COVER,FEEDING,ARITH_MEAN,GEOM_MEAN\nP1,AGS,1,S,0,0.33,1,0.44,0.00\n",
                File.ReadAllText(dir + "class/B002.csv").Replace("\r", ""));

            // AGS size 5 lies on size class 1's plateau (0, 0, 10, 20); VOW size 15 and cover 45 on classes 4 and 3.
            Ui.Run(() => Ui.Find<RadioButton>(config, "radioButton2").Checked = true);
            run(config, dir + "numeric");
            // For N2, the arithmetic mean is (33 + 66 + 66) / 3 = 55.00, and the geometric mean is
            // the cube root of 33 × 66 × 66 = 143748, about 52.38. B002's N1 gives (1 + 33 + 100)
            // / 3 = 44.67 and the cube root of 3300, about 14.89.
            Assert.Equal("SELECTION_ID, HAB_CODE,HAB_SIZE,HAB_CC,REPRO,COVER,FEEDING,ARITH_MEAN,GEOM_MEAN\nN1,AGS,5,30,100.00,100.00,100.00,100.00,100.00\nN2,VOW,15,45,33.00,66.00,66.00,55.00,52.38\n",
                File.ReadAllText(dir + "numeric/A001.csv").Replace("\r", ""));
            Assert.Equal("SELECTION_ID, HAB_CODE,HAB_SIZE,HAB_CC,REPRO,COVER,FEEDING,ARITH_MEAN,GEOM_MEAN\nN1,AGS,5,30,1.00,33.00,100.00,44.67,14.89\n",
                File.ReadAllText(dir + "numeric/B002.csv").Replace("\r", ""));

            // The last expected text, the fuzzy-logic one, follows from calling this link handler
            // with null arguments.
            Ui.Run(() => Ui.Call(config, "linkLabel1_LinkClicked", null, null));
            string done = "CWHR: BioView has finished running.  Results for selected species with valid associated values have been saved in the following location:\n\n" + dir;
            // Each run adds one folder dialog text, then the finishing message naming the folder
            // it chose.
            Assert.Equal(new[] { "DialogForm: Open Habitat Data File", "DialogForm: Save Habitat Data File", "DialogForm: Load Habitat Data File",
                "DialogForm: Browse For Folder", done + "class", "DialogForm: Browse For Folder", done + "numeric", "fuzzyLogic: What is Fuzzy Logic?" }, Ui.DialogTexts());
        }

        [Fact]
        public void RunChecksStopWithTheirMessages()
        {
            // 1151 rows, one over the 1150-record limit named in the expected message.
            File.WriteAllText(dir + "big.csv", "HAB_CODE,SIZE,COVER,SELECTION\n" + string.Concat(Enumerable.Repeat("AGS,1,S,1\n", 1151)));
            // This header names HAB instead of HAB_CODE, which leads to the last expected message
            // asking for a Habitat Code column.
            File.WriteAllText(dir + "one.csv", "HAB,SIZE,COVER,SELECTION\nAGS,1,S,1\n");
            Ui.ClickMenu("BioView", "Run BioView");
            bioViewConfig config = Ui.Child<bioViewConfig>();
            // Run is pressed four times in turn: with no file loaded, with the 1151-row file, with
            // no species chosen, and with a file lacking HAB_CODE. These give the four expected
            // messages in that order.
            click(config, "button2");
            click(config, "runButton");
            browse(config, dir + "big.csv");
            click(config, "runButton");
            browse(config, dir + "one.csv");
            click(config, "runButton");
            select(config, "A001");
            click(config, "runButton");

            // Each browse also adds a text starting "DialogForm: Load". The filter drops those, so
            // only the run messages are compared.
            Assert.Equal(new[] { "CWHR: Please load a valid habitat data file.",
                "CWHR: BioView cannot run using habitat files with more than 1150 records.\nPlease truncate the input habitat data file to 1150 records or less and try again.",
                "CWHR: Please select one or more species from the species list.", "CWHR: Please select a column for Habitat Code" },
                Ui.DialogTexts().Where(t => !t.StartsWith("DialogForm: Load")));
        }
    }
}
