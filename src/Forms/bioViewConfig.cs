/*
 * Runs BioView on a loaded habitat CSV: the user loads a file into csvTable, maps four of its
 * columns through the combo boxes, picks species and presses Run. runBioView checks the input,
 * asks for an export folder, disables the form and starts a BackgroundWorker. The worker groups
 * the rows by habitat code and hands them to either the class-data path or the fuzzy numeric path.
 * Each path queries the HABITAT table through the shared sqlControl once per selected species and
 * writes one CSV per species, named by its ID, with repro, cover and feeding ratings and their
 * arithmetic and geometric means. The first progress report sets the bar's maximum and each later
 * report of -1 advances it by one; the completed handler restores the controls and the Run handler
 * and reports the result.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Data.SqlServerCe;

namespace CWHR.Forms
{
    public partial class bioViewConfig : Form
    {
        /// <summary>
        /// Single sqlControl shared by the species list load and both BioView paths. Every query
        /// goes through sqlDispatch with a table, '|'-separated column names, a WHERE clause and an
        /// ORDER BY string.
        /// </summary>
        private sqlControl query = new sqlControl();
        /// <summary>
        /// Used with List.RemoveAll to drop the empty fragments that splitting a query result on
        /// '|' can leave, for example after a trailing separator.
        /// </summary>
        private static Predicate<string> isEmpty = (string x) => x == "";

        public bioViewConfig()
        {
            InitializeComponent();
            // Fills the available list in the order the query returns, with no ORDER BY, which
            // matches the Taxonomic radio button being checked by default; choosing Alphabetic
            // reloads it ordered by NAME.
            listUpdate(spec_availableList, spec_selectedList, "SPECIES2", "NAME|ID", "");
        }

        #region Run BioView
        /// <summary>
        /// Called from the Run button with type "class" or "numeric", which picks the processing
        /// path. The checks run in order, and the first one that fails shows a single message and
        /// starts nothing.
        /// </summary>
        private void runBioView(string type)
        {
            // csvTable holds only the records with at least one non-empty field, as loaded by
            // loadCSV, so zero rows means either no file or a file with no data.
            if (csvTable.Rows.Count == 0)
            {
                MessageBox.Show("Please load a valid habitat data file.", "CWHR", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else if (csvTable.Rows.Count > 1150)
            {
                // The limit is checked against the grid's row count after blank records were
                // skipped, so 1150 data rows pass and 1151 are refused.
                MessageBox.Show("BioView cannot run using habitat files with more than 1150 records.\nPlease truncate the input habitat data file to 1150 records or less and try again.", "CWHR", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else if (spec_selectedList.Items.Count == 0)
            {
                MessageBox.Show("Please select one or more species from the species list.", "CWHR", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                // Each of the four column combos (habitat code, size, cover, selection ID) must
                // point at a real column; index 0 is the 'Select Column...' entry added by
                // populateCombos. The Tag names the field in the message, and the first unmapped
                // combo ends the method.
                foreach (ComboBox c in groupBox1.Controls.OfType<ComboBox>())
                {
                    if (c.SelectedIndex == 0)
                    {
                        MessageBox.Show("Please select a column for " + c.Tag.ToString(), "CWHR", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                }

                // success is written by the worker and read in RunWorkerCompleted, which
                // BackgroundWorker raises only after DoWork has returned.
                bool success = false;
                string folderPath = null;
                using (FolderBrowserDialog folderDialog = new FolderBrowserDialog())
                {
                    folderDialog.Description = "Choose Export Location...";
                    folderDialog.ShowNewFolderButton = true;
                    folderDialog.SelectedPath = AppDomain.CurrentDomain.BaseDirectory;

                    // If the dialog is cancelled, folderPath stays null. The worker still starts,
                    // DoWork skips all work, success stays false and the completed handler shows
                    // the failure message.
                    if (folderDialog.ShowDialog() == DialogResult.OK)
                    {
                        folderPath = folderDialog.SelectedPath;
                    }
                }

                // CancelAsync only sets CancellationPending. Both paths poll it once per species,
                // so a cancel takes effect between species files and never in the middle of one.
                BackgroundWorker bw = new BackgroundWorker();
                bw.WorkerSupportsCancellation = true;
                bw.WorkerReportsProgress = true;

                // Disables every direct child of both tab pages except the Run button; disabling a
                // group box also disables the controls inside it. The Run button becomes Cancel:
                // runButton_Click is detached and a lambda that requests cancellation is attached,
                // so a click during a run cancels it instead of starting a second one.
                foreach (Control c in tabControl1.Controls)
                {
                    foreach (Control d in c.Controls)
                    {
                        if (d != runButton)
                        {
                            d.Enabled = false;
                        }
                        else
                        {
                            d.Text = "Cancel";
                            d.Click -= new EventHandler(runButton_Click);
                            d.Click += (button, clickE) => bw.CancelAsync();
                        }
                    }
                }

                // Index 0 of each combo is the placeholder, so combo index k maps to grid column
                // k-1; a combo showing the third column name (index 3) reads cell 2. The indexes
                // are read here, before the worker starts, and the DoWork lambda uses these
                // copies.
                int hcI = habCode.SelectedIndex - 1;
                int sI = size.SelectedIndex - 1;
                int cI = cov.SelectedIndex - 1;
                int seI = selID.SelectedIndex - 1;

                // Runs on a thread-pool thread. It builds habDict, which maps a habitat code to a
                // list of (size, cover, selection ID) strings with one entry per grid row and
                // duplicates kept.
                bw.DoWork += (bwsender, bwe) =>
                {
                    if (folderPath != null)
                    {
                        // create dictionary of species data
                        Dictionary<string, List<Tuple<string, string, string>>> habDict = new Dictionary<string, List<Tuple<string, string, string>>>();
                        foreach (DataGridViewRow d in csvTable.Rows)
                        {
                            // Rows with an empty habitat code are left out of every calculation
                            // and output.
                            if (d.Cells[hcI].Value.ToString() != "")
                            {
                                if (!habDict.ContainsKey(d.Cells[hcI].Value.ToString()))
                                {
                                    habDict.Add(d.Cells[hcI].Value.ToString(), new List<Tuple<string,string,string>>());
                                }

                                // Tuple order is Item1 = size, Item2 = cover, Item3 = selection
                                // ID; both processing paths depend on this order.
                                habDict[d.Cells[hcI].Value.ToString()].Add(new Tuple<string,string,string>(d.Cells[sI].Value.ToString(), d.Cells[cI].Value.ToString(), d.Cells[seI].Value.ToString()));
                            }
                        }

                        // Any other type string leaves success false, which the completed handler
                        // reports as a failure.
                        if (type == "class")
                        {
                            success = runBioViewClassData(bw, bwe, habDict, folderPath);
                        }
                        else if (type == "numeric")
                        {
                            success = runBioViewNumericData(bw, bwe, habDict, folderPath);
                        }
                    }
                };

                // Raised on the thread that called RunWorkerAsync, the UI thread here, so it can
                // touch controls. After a cancel the bar is reset, then all controls are
                // re-enabled and the Run button gets back its caption and single handler.
                bw.RunWorkerCompleted += (bwsender, bwe) =>
                {
                    if (bwe.Cancelled)
                    {
                        progressBar1.Value = 0;
                    }
                        
                    foreach (Control c in tabControl1.Controls)
                    {
                        foreach (Control d in c.Controls)
                        {
                            if (d != runButton)
                            {
                                d.Enabled = true;
                            }
                            else
                            {
                                d.Text = "Run";
                                // The Cancel lambda attached while running is anonymous and cannot
                                // be removed by reference. So this reads the Control's private
                                // EventClick key (ClickEvent under Mono) and Events list, and removes every Click handler
                                // on the button before runButton_Click is attached again. Without
                                // this, one click would both cancel and start a new run.
                                System.Reflection.FieldInfo f1 = typeof(Control).GetField("EventClick", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic) ?? typeof(Control).GetField("ClickEvent", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic);
                                object obj = f1.GetValue(d);
                                System.Reflection.PropertyInfo pi = d.GetType().GetProperty("Events", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                                EventHandlerList list = (EventHandlerList)pi.GetValue(d, null);
                                list.RemoveHandler(obj, list[obj]);
                                d.Click += new EventHandler(runButton_Click);
                            }
                        }
                    }

                    // A cancelled run reports neither success nor failure.
                    if (success == true && !bwe.Cancelled)
                    {
                        // success can be true even when some species produced no file, for example
                        // when a species' query returned null.
                        MessageBox.Show("BioView has finished running.  Results for selected species with valid associated values have been saved in the following location:\n\n" + folderPath, "CWHR", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        // Opens the export folder in Windows Explorer after a successful run, where the system has it.
                        string windir = Environment.GetEnvironmentVariable("WINDIR");
                        System.Diagnostics.Process prc = new System.Diagnostics.Process();
                        prc.StartInfo.FileName = windir + @"\explorer.exe";
                        prc.StartInfo.Arguments = folderPath;
                        if (File.Exists(prc.StartInfo.FileName)) prc.Start();
                    }
                    else if (!bwe.Cancelled)
                    {
                        // Shown when the chosen path returned false, when no folder was chosen, or
                        // when an exception escaped DoWork; BackgroundWorker captures such an
                        // exception in the event arguments and success is then still false.
                        MessageBox.Show("BioView failed to run successfully.  Please check input data and try again.", "CWHR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                };

                // Each path first reports the number of selected species, which becomes Maximum,
                // then reports -1 once per species to move the bar by one. With 5 species the bar
                // gets Maximum 5 and is full after five -1 reports. ProgressPercentage is used as
                // a raw count, not as a percentage.
                bw.ProgressChanged += (bwsender, e) =>
                {
                    if (e.ProgressPercentage == -1)
                    {
                        progressBar1.Value += 1;
                    }
                    else
                    {
                        progressBar1.Maximum = e.ProgressPercentage;
                    }
                };

                // Resets the bar before starting; the Maximum from an earlier run stays until the
                // worker's first report replaces it.
                progressBar1.Value = 0;
                bw.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Doubles each single quote so a value can sit inside a quoted SQL literal: a'b becomes
        /// a''b. null is returned unchanged.
        /// </summary>
        private string sqlEscape(string value)
        {
            if (value == null)
            {
                return value;
            }

            return value.Replace("'", "''");
        }

        /// <summary>
        /// Class-data path. It builds one WHERE clause that matches exactly the (habitat, size,
        /// cover) combinations in the file, queries each selected species' ratings, and writes one
        /// CSV per species with ratings on a 0..1 scale from getRating. It returns false only when
        /// a query throws; that ends the run, and the files of species already processed stay on
        /// disk.
        /// </summary>
        private bool runBioViewClassData(BackgroundWorker bw, DoWorkEventArgs bwe, Dictionary<string, List<Tuple<string, string, string>>> habDict, string folderPath)
        {
            //create query string for habitat relationships using species data
            List<string> dbQuery = new List<string>();
            foreach (string habString in habDict.Keys)
            {
                string mergequery = "HAB_CODE = '" + sqlEscape(habString) + "' AND ";
                List<string> querylist = new List<string>();
                
                foreach (Tuple<string,string,string> tuple in habDict[habString])
                {
                    string coverClass;
                    // An empty cover cell is queried as a single space, giving HAB_CC = ' ', not
                    // as an empty string.
                    if (tuple.Item2 == "")
                    {
                        coverClass = " ";
                    }
                    else
                        coverClass = tuple.Item2;
                    querylist.Add("(HAB_SIZE = '" + sqlEscape(tuple.Item1) + "' AND HAB_CC = '" + sqlEscape(coverClass) + "')");
                }

                // Builds one clause per habitat, e.g. HAB_CODE = 'X' AND ((HAB_SIZE = '1' AND
                // HAB_CC = 'S') OR (...)). All the habitat clauses are OR-ed together per species
                // in the species loop below.
                mergequery += "(" + string.Join(" OR ", querylist) + ")";
                dbQuery.Add(mergequery);
            }

            // Sets the bar's Maximum to the species count, as described at the ProgressChanged
            // handler.
            bw.ReportProgress(spec_selectedList.Items.Count);

            //build csv for each selected species
            foreach (customControls.listItem item in spec_selectedList.Items)
            {
                // The bar advances before the cancel check, so species skipped by a cancel still
                // move it and it ends at its Maximum.
                bw.ReportProgress(-1);

                if (bw.CancellationPending == true)
                {
                    // Marks the run as cancelled. Every remaining species in the loop also takes
                    // this branch, so no further files are written.
                    bwe.Cancel = true;
                }
                else
                {
                    // In SQL, AND binds tighter than OR, so each joined habitat clause keeps its
                    // HAB_CODE test tied to its own size and cover alternatives. The outer
                    // parentheses make the ID test apply to all of them.
                    string where_clause = "ID = '" + sqlEscape(item.Value) + "' AND (" + string.Join(" OR ", dbQuery) + ")";
                    string result = null;

                    try
                    {
                        // Reads six columns. The result is parsed below as rows split on '|' and
                        // fields split on ',' in the order HAB_CODE, HAB_SIZE, HAB_CC, REPRO,
                        // COVER, FEEDING.
                        result = query.sqlDispatch("whereClauseQuery", "HABITAT", "HAB_CODE|HAB_SIZE|HAB_CC|REPRO|COVER|FEEDING", where_clause, "");
                    }
                    catch (Exception ex)
                    {
                        // A query error stops the whole run: the message is shown and the path
                        // returns false.
                        MessageBox.Show(ex.Message);
                        return false;
                    }

                    // A null result writes no file for this species, and the loop moves on to the
                    // next one.
                    if (result != null)
                    {
                        // Retry loop around the file write. Retry on the error box repeats the
                        // whole write for this species, while Abort or Ignore leave the loop and
                        // go on to the next species. Any exception inside the try lands in this
                        // catch, including one raised while parsing a row.
                        while (true)
                        {
                            try
                            {
                                // The file is named by the species ID (item.Value) and overwrites
                                // any existing file of that name in the chosen folder.
                                using (StreamWriter sw = new StreamWriter(folderPath + "\\" + item.Value + ".csv"))
                                {
                                    sw.WriteLine("SELECTION_ID,HAB_CODE,HAB_SIZE,HAB_CC,REPRO,COVER,FEEDING,ARITH_MEAN,GEOM_MEAN");

                                    foreach (string i in result.Split('|'))
                                    {
                                        if (i != "")
                                        {
                                            string[] row = i.Split(',');
                                            string habitat = row[0];
                                            string sizeVal = row[1];
                                            string layerVal = row[2];
                                            string selectionID = "";

                                            // Finds the selection ID by matching the returned size
                                            // and cover against the file's tuples for this
                                            // habitat. The first match wins, and with no match the
                                            // ID is written empty.
                                            foreach (Tuple<string, string, string> rel in habDict[habitat])
                                            {
                                                if (rel.Item1 == sizeVal && rel.Item2 == layerVal)
                                                {
                                                    selectionID = rel.Item3;
                                                    break;
                                                }
                                            }

                                            // getRating maps H, M and L to 1.00, 0.66 and 0.33.
                                            // For H, M, L the arithmetic mean is (1 + 0.66 + 0.33)
                                            // / 3 = 0.66 and the geometric mean is (1 × 0.66 ×
                                            // 0.33)^(1/3) ≈ 0.60. Any rating of 0 makes the
                                            // geometric mean 0.00.
                                            double reproInt = getRating(row[3]);
                                            double coverInt = getRating(row[4]);
                                            double feedInt = getRating(row[5]);
                                            string arithAvg = getArithAvg(reproInt, coverInt, feedInt);
                                            string geomAvg = getGeomAvg(reproInt, coverInt, feedInt);
                                            // The three ratings are written with default double
                                            // formatting, while the two means are fixed to two
                                            // decimals.
                                            sw.WriteLine(selectionID + "," + habitat + "," + sizeVal + "," + layerVal + "," + reproInt + "," + coverInt + "," + feedInt + "," + arithAvg + "," + geomAvg);
                                        }

                                    }

                                    sw.Close();
                                    sw.Dispose();
                                }

                                // Leaves the retry loop after a successful write.
                                break;
                            }
                            catch
                            {
                                if (MessageBox.Show("Error saving csv to the following location:\n\n" + folderPath + "\\" + item.Value + ".csv" +
                                                        "\n\nPlease ensure that there is not an existing file by this name currently in use by another program.", "CWHR", MessageBoxButtons.AbortRetryIgnore, MessageBoxIcon.Error) == DialogResult.Retry)
                                {
                                    continue;
                                }

                                break;
                            }
                        }
                    }
                }
            }

            // Also returns true after a cancel; the completed handler checks Cancelled separately.
            return true;
        }

        /// <summary>
        /// Fuzzy numeric path. It turns each input row's numeric size and cover into memberships in
        /// size classes 1..6 and cover classes 0..6, using trapezoids from the FUZZYVAL table for
        /// that row's habitat. For each species it then averages the database ratings of all class
        /// pairs with non-zero membership, weighted by those memberships. It writes one output row
        /// per distinct input tuple and returns false only when the FUZZYVAL query returns null.
        /// </summary>
        private bool runBioViewNumericData(BackgroundWorker bw, DoWorkEventArgs bwe, Dictionary<string, List<Tuple<string, string, string>>> habDict, string folderPath)
        {
            //build fuzzy logic dictionary between 0 and 100
            Dictionary<string, Dictionary<string, Dictionary<string, double[]>>> fuzzyLGCDict = new Dictionary<string, Dictionary<string, Dictionary<string, double[]>>>();
            // Fetches the trapezoid corners for every habitat code in the file, ordered by
            // habitat, class type and class number. For codes A and B the clause reads HAB_CODE =
            // 'A' OR HAB_CODE = 'B'.
            string fuzzyCodes = query.sqlDispatch("whereClauseQuery", "FUZZYVAL", "HAB_CODE|CLASS_TYPE|CLASS_NUM|ONE|TWO|THREE|FOUR", "HAB_CODE = '" + string.Join("' OR HAB_CODE = '", habDict.Keys.Select(k => sqlEscape(k))) + "'", "HAB_CODE, CLASS_TYPE, CLASS_NUM");

            if (fuzzyCodes != null)
            {
                List<string> fuzzyList = fuzzyCodes.Split('|').ToList<string>();
                fuzzyList.RemoveAll(isEmpty);

                foreach (string i in fuzzyList)
                {
                    List<string> row = i.Split(',').ToList<string>();
                    string habitat = row[0];
                    string type = row[1];
                    string number = row[2];
                    double one;
                    double two;
                    double three;
                    double four;
                    // Columns ONE..FOUR are the trapezoid corners a, b, c, d; a corner that fails
                    // to parse stays 0.
                    double.TryParse(row[3], out one);
                    double.TryParse(row[4], out two);
                    double.TryParse(row[5], out three);
                    double.TryParse(row[6], out four);

                    // fuzzyLGCDict maps habitat, then class type ("SC" for size and "CC" for
                    // cover, as looked up below), then class number string, to the corners [a, b,
                    // c, d]. A repeated key overwrites the earlier corners.
                    if (!fuzzyLGCDict.ContainsKey(habitat))
                    {
                        fuzzyLGCDict.Add(habitat, new Dictionary<string, Dictionary<string, double[]>>());
                    }

                    if (!fuzzyLGCDict[habitat].ContainsKey(type))
                    {
                        fuzzyLGCDict[habitat].Add(type, new Dictionary<string, double[]>());
                    }

                    if (!fuzzyLGCDict[habitat][type].ContainsKey(number))
                    {
                        fuzzyLGCDict[habitat][type].Add(number, new double[4]);
                    }

                    fuzzyLGCDict[habitat][type][number][0] = one;
                    fuzzyLGCDict[habitat][type][number][1] = two;
                    fuzzyLGCDict[habitat][type][number][2] = three;
                    fuzzyLGCDict[habitat][type][number][3] = four;
                }

                // prelimFuzzyDict maps habitat, then input tuple (size, cover, selection ID), to a
                // pair of arrays: six size memberships and seven cover memberships.
                Dictionary<string, Dictionary<Tuple<string, string, string>, Tuple<double[], double[]>>> prelimFuzzyDict = new Dictionary<string, Dictionary<Tuple<string, string, string>, Tuple<double[], double[]>>>();

                // calculate fuzzy values for each habitat relationship
                foreach (string i in habDict.Keys)
                {
                    foreach (Tuple<string, string, string> tuple in habDict[i])
                    {
                        double[] sizeResults = new double[6];
                        double[] coverResults = new double[7];

                        double originalSize;

                        // A size that is not a number is treated as 0.
                        if (!double.TryParse(tuple.Item1, out originalSize))
                        {
                            originalSize = 0;
                        }

                        double originalCover;

                        // Aquatic habitats carry cover as a letter code, which getAquaticVal turns
                        // into class 0..6. Other habitats carry a number, and 1 is used when it
                        // does not parse.
                        if (isAquatic(i))
                        {
                            originalCover = getAquaticVal(tuple.Item2);
                        }
                        else
                        {
                            if (!double.TryParse(tuple.Item2, out originalCover))
                            {
                                originalCover = 1;
                            }
                        }

                        // Trapezoid membership of size class l: min((x-a)/(b-a), (d-x)/(d-c)),
                        // clamped at 0 and capped at 1. Example with a=0, b=10, c=20, d=30: x=5
                        // gives min(0.5, 2.5) = 0.5, and x=15 gives min(1.5, 1.5) capped to 1. A
                        // missing class throws KeyNotFound, which is caught so the value becomes
                        // 0, and the membership then works out to 0. A zero-width side has slope
                        // 0, so such a class counts only on its plateau b..c.
                        for (int l = 1; l <= 6; l++)
                        {
                            // a1 and a2 hold 1/(b-a) and 1/(d-c), and a3 and lb1 hold x-a and d-x.
                            double a1 = 0;
                            double a2 = 0;
                            double a3 = 0;
                            double lb1;
                            double lb2;

                            try
                            {
                                if ((fuzzyLGCDict[i]["SC"][l.ToString()][1] - fuzzyLGCDict[i]["SC"][l.ToString()][0]) != 0)
                                {
                                    a1 = 1 / (fuzzyLGCDict[i]["SC"][l.ToString()][1] - fuzzyLGCDict[i]["SC"][l.ToString()][0]);
                                }
                            }
                            catch
                            {
                                a1 = 0;
                            }

                            try
                            {
                                if ((fuzzyLGCDict[i]["SC"][l.ToString()][3] - fuzzyLGCDict[i]["SC"][l.ToString()][2]) != 0)
                                {
                                    a2 = 1 / (fuzzyLGCDict[i]["SC"][l.ToString()][3] - fuzzyLGCDict[i]["SC"][l.ToString()][2]);
                                }
                            }
                            catch
                            {
                                a2 = 0;
                            }

                            try
                            {
                                a3 = originalSize - fuzzyLGCDict[i]["SC"][l.ToString()][0];
                            }
                            catch
                            {
                                a3 = 0;
                            }

                            try
                            {
                                lb1 = fuzzyLGCDict[i]["SC"][l.ToString()][3] - originalSize;
                            }
                            catch
                            {
                                lb1 = 0;
                            }

                            if (a3 < 0) a3 = 0;
                            if (lb1 < 0) lb1 = 0;

                            try
                            {
                                if (((a3 * a1) < (lb1 * a2)))
                                {
                                    lb2 = a3 * a1;
                                }
                                else
                                {
                                    lb2 = lb1 * a2;
                                }
                            }
                            catch
                            {
                                lb2 = 0;
                            }

                            sizeResults[l - 1] = lb2;

                            if (sizeResults[l - 1] > 1)
                            {
                                sizeResults[l - 1] = 1;
                            }

                            // Values on the plateau b..c get full membership, as for cover below,
                            // so a class with a zero-width side is still weighted there.
                            try
                            {
                                if (originalSize >= fuzzyLGCDict[i]["SC"][l.ToString()][1] && originalSize <= fuzzyLGCDict[i]["SC"][l.ToString()][2])
                                {
                                    sizeResults[l - 1] = 1;
                                }
                            }
                            catch { }
                        }

                        // Cover classes run 0..6, one more than size, so coverResults has seven
                        // slots indexed directly by class number, while sizeResults is indexed by
                        // class minus one.
                        for (int l = 0; l <= 6; l++)
                        {
                            double a1 = 0;
                            double a2 = 0;
                            double a3 = 0;
                            double lb1;

                            if (isAquatic(i))
                            {
                                try
                                {
                                    // Aquatic cover is crisp rather than fuzzy: only the class
                                    // equal to the coded value gets 1. For example 'S' maps to 3
                                    // and gives memberships [0,0,0,1,0,0,0].
                                    if (l == originalCover)
                                    {
                                        coverResults[l] = 1;
                                    }
                                    else
                                    {
                                        coverResults[l] = 0;
                                    }
                                }
                                catch
                                {
                                    coverResults[l] = 0;
                                }
                            }
                            else
                            {
                                // Non-aquatic cover uses the same trapezoid as size, reading the
                                // "CC" corners for class l.
                                try
                                {
                                    if ((fuzzyLGCDict[i]["CC"][l.ToString()][1] - fuzzyLGCDict[i]["CC"][l.ToString()][0]) != 0)
                                    {
                                        a1 = 1 / (fuzzyLGCDict[i]["CC"][l.ToString()][1] - fuzzyLGCDict[i]["CC"][l.ToString()][0]);
                                    }
                                }
                                catch
                                {
                                    a1 = 0;
                                }

                                try
                                {
                                    if ((fuzzyLGCDict[i]["CC"][l.ToString()][3] - fuzzyLGCDict[i]["CC"][l.ToString()][2]) != 0)
                                    {
                                        a2 = 1 / (fuzzyLGCDict[i]["CC"][l.ToString()][3] - fuzzyLGCDict[i]["CC"][l.ToString()][2]);
                                    }
                                }
                                catch
                                {
                                    a2 = 0;
                                }

                                try
                                {
                                    a3 = originalCover - fuzzyLGCDict[i]["CC"][l.ToString()][0];
                                }
                                catch
                                {
                                    a3 = 0;
                                }

                                try
                                {
                                    lb1 = fuzzyLGCDict[i]["CC"][l.ToString()][3] - originalCover;
                                }
                                catch
                                {
                                    lb1 = 0;
                                }

                                if (a3 < 0) a3 = 0;
                                if (lb1 < 0) lb1 = 0;

                                try
                                {
                                    if (((a3 * a1) < (lb1 * a2)))
                                    {
                                        coverResults[l] = (a3 * a1);
                                    }
                                    else
                                    {
                                        coverResults[l] = (lb1 * a2);
                                    }
                                }
                                catch
                                {
                                    coverResults[l] = 0;
                                }

                                if (coverResults[l] > 1)
                                {
                                    coverResults[l] = 1;
                                }

                                try
                                {
                                    if (originalCover >= fuzzyLGCDict[i]["CC"][l.ToString()][1] && originalCover <= fuzzyLGCDict[i]["CC"][l.ToString()][2])
                                    {
                                        coverResults[l] = 1;
                                    }
                                }
                                catch
                                {
                                    // A missing cover class resets the membership to 0 here; the
                                    // ramps above already gave 0 for it, so the result is the
                                    // same.
                                    coverResults[l] = 0;
                                }
                            }
                        }

                        // Identical input tuples for one habitat share one entry, so duplicate
                        // rows in the file produce a single output line.
                        if (!prelimFuzzyDict.ContainsKey(i))
                        {
                            prelimFuzzyDict.Add(i, new Dictionary<Tuple<string, string, string>, Tuple<double[], double[]>>());
                        }

                        if (!prelimFuzzyDict[i].ContainsKey(tuple))
                        {
                            prelimFuzzyDict[i].Add(tuple, new Tuple<double[], double[]>(sizeResults, coverResults));
                        }
                    }
                }

                // Sets the bar's Maximum to the species count.
                bw.ReportProgress(spec_selectedList.Items.Count);

                //build csv for each selected species
                foreach (customControls.listItem item in spec_selectedList.Items)
                {
                    // Here the cancel check comes before the progress report, so species skipped
                    // by a cancel do not advance the bar.
                    if (bw.CancellationPending == true)
                    {
                        bwe.Cancel = true;
                    }
                    else
                    {
                        bw.ReportProgress(-1);

                        // Unlike the class path, this fetches every row for the file's habitat
                        // codes regardless of size and cover, since the weighted mean may use any
                        // class pair with non-zero membership.
                        string where_clause = "ID = '" + sqlEscape(item.Value) + "' AND (HAB_CODE = '" + string.Join("' OR HAB_CODE = '", habDict.Keys.Select(k => sqlEscape(k))) + "')";
                        string result = query.sqlDispatch("whereClauseQuery", "HABITAT", "HAB_CODE|HAB_SIZE|HAB_CC|REPRO|COVER|FEEDING", where_clause, "");

                        if (result != null)
                        {
                            List<string> keyList = result.Split('|').ToList<string>();
                            keyList.RemoveAll(isEmpty);

                            // habPrelimDict maps habitat, then size code as stored, then numeric
                            // cover class string, to the (REPRO, COVER, FEEDING) codes. The first
                            // row for a key wins.
                            Dictionary<string, Dictionary<string, Dictionary<string, Tuple<string, string, string>>>> habPrelimDict = new Dictionary<string, Dictionary<string, Dictionary<string, Tuple<string, string, string>>>>();

                            foreach (string i in keyList)
                            {
                                List<string> row = i.Split(',').ToList<string>();
                                string habitat = row[0];
                                string sizeVal = row[1];
                                string layerVal = row[2];
                                string repro = row[3];
                                string cover = row[4];
                                string feeding = row[5];

                                if (!habPrelimDict.ContainsKey(habitat))
                                {
                                    habPrelimDict.Add(habitat, new Dictionary<string, Dictionary<string, Tuple<string, string, string>>>());
                                }

                                if (!habPrelimDict[habitat].ContainsKey(sizeVal))
                                {
                                    habPrelimDict[habitat].Add(sizeVal, new Dictionary<string, Tuple<string, string, string>>());
                                }

                                string coverKey;

                                // The cover code is normalised to the same numeric class string
                                // (0..6) that the weighted-mean loop below looks up with
                                // j.ToString(). Size codes are used as stored and are expected to
                                // be "1".."6".
                                if (isAquatic(habitat))
                                {
                                    coverKey = getAquaticVal(layerVal).ToString();
                                }
                                else
                                {
                                    // Unknown non-aquatic codes become 6 and unknown aquatic codes
                                    // 0, so such rows land in an existing class and are not
                                    // dropped.
                                    coverKey = getNonAquaticVal(layerVal).ToString();
                                }

                                if (!habPrelimDict[habitat][sizeVal].ContainsKey(coverKey))
                                {
                                    habPrelimDict[habitat][sizeVal].Add(coverKey, new Tuple<string, string, string>(repro, cover, feeding));
                                }
                            }

                            // Written once for each species with a non-null result, overwriting
                            // any file with the same name.
                            using (StreamWriter sw = new StreamWriter(folderPath + "\\" + item.Value + ".csv"))
                            {
                                sw.WriteLine("SELECTION_ID, HAB_CODE,HAB_SIZE,HAB_CC,REPRO,COVER,FEEDING,ARITH_MEAN,GEOM_MEAN");

                                // Rows follow the input tuples in prelimFuzzyDict, not the
                                // database rows, and each tuple becomes at most one output line.
                                foreach (string habitat in prelimFuzzyDict.Keys)
                                {
                                    foreach (Tuple<string, string, string> habTuple in prelimFuzzyDict[habitat].Keys)
                                    {
                                        double reproInt = 0;
                                        double coverInt = 0;
                                        double feedInt = 0;
                                        double arraySum = 0;

                                        // For each size class i and cover class j where both
                                        // memberships are positive and the species has ratings for
                                        // that pair, each rating (L 33, M 66, H 100, else 1) is
                                        // added with weight sizeMembership + coverMembership, and
                                        // the same weight is added to arraySum. A pair with no
                                        // database row throws KeyNotFound before arraySum changes,
                                        // so it adds nothing.
                                        for (int i = 1; i <= 6; i++)
                                        {
                                            for (int j = 0; j <= 6; j++)
                                            {
                                                try
                                                {
                                                    if (prelimFuzzyDict[habitat][habTuple].Item1[i - 1] > 0 && prelimFuzzyDict[habitat][habTuple].Item2[j] > 0)
                                                    {
                                                        try
                                                        {
                                                            reproInt = reproInt + ((getFuzzyRating(habPrelimDict[habitat][i.ToString()][j.ToString()].Item1) * prelimFuzzyDict[habitat][habTuple].Item1[i - 1]) +
                                                                                           (getFuzzyRating(habPrelimDict[habitat][i.ToString()][j.ToString()].Item1) * prelimFuzzyDict[habitat][habTuple].Item2[j]));
                                                            coverInt = coverInt + ((getFuzzyRating(habPrelimDict[habitat][i.ToString()][j.ToString()].Item2) * prelimFuzzyDict[habitat][habTuple].Item1[i - 1]) +
                                                                                           (getFuzzyRating(habPrelimDict[habitat][i.ToString()][j.ToString()].Item2) * prelimFuzzyDict[habitat][habTuple].Item2[j]));
                                                            feedInt = feedInt + ((getFuzzyRating(habPrelimDict[habitat][i.ToString()][j.ToString()].Item3) * prelimFuzzyDict[habitat][habTuple].Item1[i - 1]) +
                                                                                         (getFuzzyRating(habPrelimDict[habitat][i.ToString()][j.ToString()].Item3) * prelimFuzzyDict[habitat][habTuple].Item2[j]));
                                                            arraySum = arraySum + (prelimFuzzyDict[habitat][habTuple].Item1[i - 1] + prelimFuzzyDict[habitat][habTuple].Item2[j]);
                                                        }
                                                        catch { }
                                                    }
                                                }
                                                catch { }
                                            }
                                        }

                                        // Example: one matched pair with size membership 1, cover
                                        // membership 0.5 and codes H, M, L adds 150, 99 and 49.5
                                        // with arraySum 1.5. That gives 100.00, 66.00 and 33.00,
                                        // an arithmetic mean of 66.33 and a geometric mean of
                                        // about 60.17. A matched pair always adds a positive
                                        // amount, so all three sums are zero only when no pair
                                        // matched, and such a tuple is left out.
                                        if (reproInt != 0 && coverInt != 0 && feedInt != 0)
                                        {
                                            // Values are on the 0..100 scale of getFuzzyRating,
                                            // not the 0..1 scale of the class path. The order is
                                            // selection ID, habitat, then the input size and cover
                                            // strings.
                                            sw.WriteLine(habTuple.Item3 + "," + habitat + "," + habTuple.Item1 + "," + habTuple.Item2 + "," + (reproInt / arraySum).ToString("0.00") + "," + (coverInt / arraySum).ToString("0.00") + "," + (feedInt / arraySum).ToString("0.00") + "," + getArithAvg(reproInt / arraySum, coverInt / arraySum, feedInt / arraySum) + "," + getGeomAvg(reproInt / arraySum, coverInt / arraySum, feedInt / arraySum));
                                        }
                                    }
                                }

                                sw.Close();
                                sw.Dispose();
                            }
                        }
                    }
                }

                return true;
            }
            else
            {
                // No fuzzy corners exist for any habitat in the file, so nothing is written and
                // the run is reported as failed.
                return false;
            }
        }

        /// <summary>
        /// Maps L, M and H to 33, 66 and 100. Any other code, including an empty one, gives 1
        /// rather than 0, so an unknown rating still counts slightly in the weighted mean.
        /// </summary>
        private double getFuzzyRating(string ratingCode)
        {
            double fuzzyInt = 1;

            if (ratingCode == "L")
            {
                fuzzyInt = 33;
            }

            if (ratingCode == "M")
            {
                fuzzyInt = 66;
            }

            if (ratingCode == "H")
            {
                fuzzyInt = 100;
            }

            return fuzzyInt;
        }

        /// <summary>
        /// Aquatic cover code to class number 0..6; "0", an empty code and any unknown code all
        /// give 0.
        /// </summary>
        private double getAquaticVal(string coverChar)
        {
            double coverVal = 0;

            switch (coverChar)
            {
                case "0":
                    coverVal = 0;
                    break;
                case "":
                    coverVal = 0;
                    break;
                case "O":
                    coverVal = 1;
                    break;
                case "M":
                    coverVal = 2;
                    break;
                case "S":
                    coverVal = 3;
                    break;
                case "G":
                    coverVal = 4;
                    break;
                case "R":
                    coverVal = 5;
                    break;
                case "B":
                    coverVal = 6;
                    break;
            }

            return coverVal;
        }

        /// <summary>
        /// Non-aquatic cover code to class 1..6. "1" and an empty code give 1, S, P, M and D give 2
        /// to 5, and any other code keeps the starting value 6.
        /// </summary>
        private double getNonAquaticVal(string coverChar)
        {
            double coverVal = 6;

            switch (coverChar)
            {
                case "1":
                    coverVal = 1;
                    break;
                case "":
                    coverVal = 1;
                    break;
                case "S":
                    coverVal = 2;
                    break;
                case "P":
                    coverVal = 3;
                    break;
                case "M":
                    coverVal = 4;
                    break;
                case "D":
                    coverVal = 5;
                    break;
            }

            return coverVal;
        }

        /// <summary>
        /// Case-insensitive test against the four codes RIV, MAR, EST and LAC. The result changes
        /// how cover is read both for memberships and for the rating lookups.
        /// </summary>
        private bool isAquatic(string hab)
        {
            bool aquatic = false;

            if (hab.ToUpper() == "RIV" || hab.ToUpper() == "MAR" || hab.ToUpper() == "EST" || hab.ToUpper() == "LAC")
            {
                aquatic = true;
            }

            return aquatic;
        }
        #endregion

        #region User Interface Logic
        /// <summary>
        /// Loads the chosen file into csvTable with its first record as headers, then rebuilds the
        /// column combos. Any exception while reading shows the invalid-file message, and habPath
        /// already shows the new path by then.
        /// </summary>
        private void loadCSV()
        {
            string filePath = null;
            using (OpenFileDialog openDialog = new OpenFileDialog())
            {
                openDialog.Filter = "CSV/Text File (*.csv; *.txt)|*.csv; *.txt|All Files|*.*";
                openDialog.RestoreDirectory = true;
                openDialog.Title = "Load Habitat Data File";

                if (openDialog.ShowDialog() == DialogResult.OK)
                {
                    filePath = openDialog.FileName;
                }
            }

            if (filePath != null)
            {
                habPath.Text = filePath;

                try
                {
                    // Columns are rebuilt from the new file's headers, each header used as both
                    // column name and header text; populateCombos then lists these names.
                    csvTable.Columns.Clear();

                    using (var csv = new LumenWorks.Framework.IO.Csv.CsvReader(new System.IO.StreamReader(filePath), true))
                    {
                        int fieldCount = csv.FieldCount;

                        string[] headers = csv.GetFieldHeaders();
                        foreach (string header in headers)
                        {
                            csvTable.Columns.Add(header, header);
                        }

                        while (csv.ReadNextRecord())
                        {
                            string[] dataArr = new string[fieldCount];
                            bool hasData = false;

                            for (int i = 0; i < fieldCount; i++)
                            {
                                dataArr[i] = csv[i];
                                // A record whose fields are all empty or null is skipped, so blank
                                // lines in the file do not become grid rows or count toward the
                                // 1150-row limit.
                                if (csv[i] != "" && csv[i] != null)
                                    hasData = true;
                            }

                            if (hasData)
                                csvTable.Rows.Add(dataArr);
                        }
                    }

                    populateCombos(csvTable.Columns);
                }
                catch
                {
                    MessageBox.Show("Invalid file type.  Please select a comma separated value file in CSV or TXT format.", "CWHR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Each combo in groupBox1 is reset to the 'Select Column...' entry at index 0 and then
        /// gets every column name in grid order, so item k+1 is column k. Columns named exactly
        /// HAB_CODE, SIZE, COVER and SELECTION (case-sensitive) are preselected in the matching
        /// combo; the others stay on index 0, which runBioView rejects.
        /// </summary>
        private void populateCombos(DataGridViewColumnCollection columns)
        {
            foreach (ComboBox c in groupBox1.Controls.OfType<ComboBox>())
            {
                c.Items.Clear();
                c.Items.Add("Select Column...");
                c.SelectedIndex = 0;
            }

            List<string> columnList = new List<string>();
            foreach (DataGridViewColumn c in columns)
            {
                columnList.Add(c.Name);
            }

            foreach (ComboBox c in groupBox1.Controls.OfType<ComboBox>())
            {
                foreach (string column in columnList)
                {
                    c.Items.Add(column);
                }
            }

            foreach (string item in habCode.Items)
            {
                if (item == "HAB_CODE")
                {
                    habCode.SelectedItem = item;
                }
            }

            foreach (string item in size.Items)
            {
                if (item == "SIZE")
                {
                    size.SelectedItem = item;
                }
            }

            foreach (string item in cov.Items)
            {
                if (item == "COVER")
                {
                    cov.SelectedItem = item;
                }
            }

            foreach (string item in selID.Items)
            {
                if (item == "SELECTION")
                {
                    selID.SelectedItem = item;
                }
            }
        }

        /// <summary>
        /// Copies each selected source item into the target unless an item with the same Text and
        /// Value is already there. Comparing fields rather than references finds duplicates even
        /// when the two lists hold distinct objects with equal values.
        /// </summary>
        private void addToList(ListBox sourceBox, ListBox targetBox)
        {
            bool oKToAdd = true;

            foreach (customControls.listItem item in sourceBox.SelectedItems)
            {
                bool alreadyThere = false;
                bool blank = true;

                foreach (customControls.listItem targetItem in targetBox.Items)
                {
                    if (targetItem.Text == item.Text && targetItem.Value == item.Value)
                    {
                        alreadyThere = true;
                    }
                }

                if (alreadyThere == false)
                {
                    if (oKToAdd == true || blank == true)
                    {
                        targetBox.Items.Add(item);
                    }
                }
            }
        }

        /// <summary>
        /// Same duplicate check as addToList, applied to every source item. alreadyThere is reset
        /// after each item so that one match does not block later items.
        /// </summary>
        private void addAllToList(ListBox sourceBox, ListBox targetBox)
        {
            bool alreadyThere = false;

            foreach (customControls.listItem item in sourceBox.Items)
            {
                foreach (customControls.listItem targetItem in targetBox.Items)
                {
                    if (targetItem.Text == item.Text && targetItem.Value == item.Value)
                    {
                        alreadyThere = true;
                    }
                }

                if (alreadyThere == false)
                    targetBox.Items.Add(item);

                alreadyThere = false;
            }
        }

        /// <summary>
        /// Removes the first selected item until none is selected; each removal also drops the item
        /// from SelectedItems, which ends the loop.
        /// </summary>
        private void removeFromList(ListBox sourceBox)
        {
            while (sourceBox.SelectedItems.Count != 0)
            {
                sourceBox.Items.Remove(sourceBox.SelectedItems[0]);
            }
        }

        /// <summary>
        /// Empties the list one item at a time from the front.
        /// </summary>
        private void removeAllFromList(ListBox sourceBox)
        {
            while (sourceBox.Items.Count != 0)
            {
                sourceBox.Items.Remove(sourceBox.Items[0]);
            }
        }

        /// <summary>
        /// Plain mean of the three ratings to two decimals; 100, 66 and 33 give 66.33.
        /// </summary>
        private string getArithAvg(double r, double c, double f)
        {
            string avgNumber = null;
            double mean = 0;

            mean = (r + c + f) / 3;
            avgNumber = mean.ToString("0.00");
            return avgNumber;
        }

        /// <summary>
        /// Cube root of the product to two decimals. A single zero rating makes it 0.00, while the
        /// arithmetic mean of the same values stays positive.
        /// </summary>
        private string getGeomAvg(double r, double c, double f)
        {
            string avgNumber = null;
            double mean = 0;

            mean = Math.Pow((r * c * f), (double)1 / 3);
            avgNumber = mean.ToString("0.00");
            return avgNumber;
        }

        /// <summary>
        /// Class-path rating scale: H 1.00, M 0.66, L 0.33, anything else 0.
        /// </summary>
        private double getRating(string val)
        {
            double intVal = 0.00;
            if (val == "H")
            {
                intVal = 1.00;
            }
            if (val == "M")
            {
                intVal = 0.66;
            }
            if (val == "L")
            {
                intVal = 0.33;
            }

            return intVal;
        }
        #endregion

        #region Misc
        /* methods */
        private void listUpdate(ListBox source, ListBox target, string table, string display, string orderby)
        {
            // Loads the rows of the given table whose MODEL is not 'False', with the given columns
            // and ORDER BY, and passes the raw result to appControl.populateList for the source
            // list. The target list only gets its DisplayMember here.
            string result = query.sqlDispatch("whereClauseQuery", table, display, "MODEL != 'False'", orderby);
            appControl.populateList(source, result);

            // Both lists show each item's Text property.
            source.DisplayMember = "Text";
            target.DisplayMember = "Text";
        }
        #endregion

        /* events */
        private void runButton_Click(object sender, EventArgs e)
        {
            string type = "";

            // radioButton1 (Class Data) is checked by default and selects the class path;
            // radioButton2 selects the fuzzy numeric path. The error branch runs only if neither
            // is checked.
            if (radioButton1.Checked)
            {
                type = "class";
            }
            else if (radioButton2.Checked)
            {
                type = "numeric";
            }
            else
            {
                MessageBox.Show("Error runnng BioView.  Recheck parameters and try again.");
                return;
            }

            runBioView(type);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            loadCSV();
        }

        private void spec_taxonomic_CheckedChanged(object sender, EventArgs e)
        {
            // Runs both when Taxonomic becomes checked and when choosing Alphabetic unchecks it,
            // so this one handler covers both orders: no ORDER BY for taxonomic and NAME for
            // alphabetic. The selected list is not changed.
            if (spec_taxonomic.Checked)
            {
                listUpdate(spec_availableList, spec_selectedList, "SPECIES2", "NAME|ID", "");
            }
            else
            {
                listUpdate(spec_availableList, spec_selectedList, "SPECIES2", "NAME|ID", "NAME");
            }
        }

        private void spec_addButton_Click(object sender, EventArgs e)
        {
            addToList(spec_availableList, spec_selectedList);
        }

        private void spec_removeButton_Click(object sender, EventArgs e)
        {
            removeFromList(spec_selectedList);
        }

        private void spec_addAllButton_Click(object sender, EventArgs e)
        {
            addAllToList(spec_availableList, spec_selectedList);
        }

        private void spec_removeAllButton_Click(object sender, EventArgs e)
        {
            removeAllFromList(spec_selectedList);
        }

        private void spec_availableList_Enter(object sender, EventArgs e)
        {
            // Entering one list clears the selection in the other, so only the list in use shows a
            // selection.
            spec_selectedList.SelectedItem = null;
        }

        private void spec_selectedList_Enter(object sender, EventArgs e)
        {
            spec_availableList.SelectedItem = null;
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // Next and Back only switch tabs; nothing is checked until Run.
            this.tabControl1.SelectedTab = this.tabPage2;
        }

        private void button4_Click(object sender, EventArgs e)
        {
            this.tabControl1.SelectedTab = this.tabPage1;
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Shows the fuzzy logic explanation modally and disposes the form when it closes.
            using (fuzzyLogic fuzzyForm = new fuzzyLogic())
            {
                fuzzyForm.ShowDialog();
            }
        }
    }
}
