using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using CWHR.Properties;
using System.IO;


namespace CWHR.Forms
{
    public partial class twoConditionQuery : Form
    {
        public void generateReport()
        {
            #region bw_DoWork
            this.cf.bw = new BackgroundWorker();
            this.cf.bw.WorkerReportsProgress = true;
            this.cf.bw.WorkerSupportsCancellation = true;
            this.cf.bw.ProgressChanged += new ProgressChangedEventHandler(this.cf.On_ProgressChanged);
            // Only builds and wires the worker here; the report is produced when the caller starts
            // cf.bw, and this handler then runs off the UI thread.
            this.cf.bw.DoWork += delegate(object o, DoWorkEventArgs args)
            {
                #region SetVariables
                PdfDocument document = new PdfDocument();
                document.Info.Title = "California Wildlife Habitat Relatinships Habitat Value Report";
                document.Info.Author = "Example Conservation Agency";

                //Add page 
                PdfPage page = document.AddPage();

                //Add Graphic
                XGraphics gfx = XGraphics.FromPdfPage(page);
                // Every page's XGraphics is kept in pageList so the "n/total" footer can be drawn
                // on each page at the end, once document.PageCount is final.
                pageList.Add(gfx);

                //Set fonts to use
                XFont headingFont = new XFont("Verdana", 9, XFontStyleEx.Bold);
                XFont columnsFont = new XFont("Verdana", 8, XFontStyleEx.Bold);
                XFont secondaryColumnsFont = new XFont("Verdana", 7, XFontStyleEx.Bold);
                XFont bodyFont = new XFont("Verdana", 8);
                XFont bodyBoldFont = new XFont("Verdana", 9);
                XFont dataFont = new XFont("Verdana", 7);

                //Create lines
                XPen pen = new XPen(XColors.DarkGray, 0.5);

                //Initialize y coordinate
                int startPosition = 0;
                int previousStartPosition = 0;

                //Set dimensions and margins
                int y = 35;
                int leftMargin = 35;
                double r_margin = (double)page.Width - 35;

                //Setup report image
                XImage image = Resources.la_sci_sn_dornero_001;
                // The banner image is drawn at fixed coordinates on the first page only; later
                // pages start at y = 35 without it.
                gfx.DrawImage(image, new XPoint() { X = 75, Y = 45 });

                //Current date
                gfx.DrawString(System.DateTime.Today.ToShortDateString(), bodyFont,
                    XBrushes.Black, new XRect((r_margin - 50), y, 30, 9), XStringFormats.TopLeft);

                //Publish information
                y += 25;

                gfx.DrawString("CALIFORNIA WILDLIFE HABITAT RELATIONSHIPS SYSTEM", headingFont,
                    XBrushes.Black, new XRect(leftMargin, y, r_margin, 9), XStringFormats.Center);

                y += 10;

                gfx.DrawString("supported by the", bodyFont,
                    XBrushes.Black, new XRect(leftMargin, y, r_margin, 9), XStringFormats.Center);

                y += 10;

                gfx.DrawString("EXAMPLE PARTNER COUNCIL", headingFont,
                    XBrushes.Black, new XRect(leftMargin, y, r_margin, 9), XStringFormats.Center);

                y += 10;

                gfx.DrawString("and maintained by the", bodyFont,
                    XBrushes.Black, new XRect(leftMargin, y, r_margin, 9), XStringFormats.Center);

                y += 10;

                gfx.DrawString("EXAMPLE CONSERVATION AGENCY", headingFont,
                    XBrushes.Black, new XRect(leftMargin, y, r_margin, 9), XStringFormats.Center);

                y += 10;

                gfx.DrawString("Database Version: " + strings.version, headingFont,
                    XBrushes.Black, new XRect(leftMargin, y, r_margin, 9), XStringFormats.Center);

                //Titles
                y += 25;
                // The title depends only on this.weighted, and the subtitle below depends only on
                // this.calc. Any calc other than "A" is labelled geometric.
                string weighted = "";

                if (this.weighted == true)
                    weighted = "WEIGHTED HABITAT VALUE COMPARISON REPORT";
                else
                    weighted = "HABITAT VALUE COMPARISON REPORT";

                gfx.DrawString(weighted, headingFont, XBrushes.Black,
                    new XRect(leftMargin, y, r_margin, 9), XStringFormats.Center);

                y += 10;
                gfx.DrawLine(pen, leftMargin, y, r_margin, y);
                y += 2;

                string calc = "";
                if (this.calc == "A")
                    calc = "-Calculated Using Arithmetic Mean-";
                else
                    calc = "-Calculated Using Geometric Mean-";

                gfx.DrawString(calc, bodyFont,
                    XBrushes.Black, new XRect(leftMargin, y, r_margin, 9), XStringFormats.Center);

                y += 20;

                gfx.DrawString("The results of this report are meant to indicate trends only.  The numerical calculations are", bodyFont,
                    XBrushes.Black, new XRect(leftMargin, y, r_margin, 9), XStringFormats.Center);

                y += 10;

                gfx.DrawString("not intended to represent any generally accepted method of habitat evaluation (e.g. HEP).", bodyFont,
                    XBrushes.Black, new XRect(leftMargin, y, r_margin, 9), XStringFormats.Center);

                y += 10;
                gfx.DrawString("Predictions should be validated with field surveys by a professional wildlife biologist.", bodyFont,
                    XBrushes.Black, new XRect(leftMargin, y, r_margin, 9), XStringFormats.Center);

                y += 12;
                gfx.DrawLine(pen, leftMargin, y, r_margin, y);
                y += 15;
                // In weighted mode two groups of column headings are drawn. The left group holds
                // the weighted sums and the right group the normalised means.
                if (this.weighted == true)
                {
                    gfx.DrawString("Weighted Average", bodyBoldFont, XBrushes.Black, new XRect(470, y, 30, 8),
                            XStringFormats.TopLeft);
                    gfx.DrawString("Condition Rating", bodyBoldFont, XBrushes.Black, new XRect(350, y, 30, 8),
                            XStringFormats.TopLeft);
                }
                else
                {
                    gfx.DrawString("Average", bodyBoldFont, XBrushes.Black, new XRect(500, y, 30, 8),
                        XStringFormats.TopLeft);
                }

                y += 10;
                gfx.DrawString("ID", headingFont, XBrushes.Black,
                    new XRect(40, y, 30, 9), XStringFormats.TopLeft);
                gfx.DrawString("Species Name", headingFont, XBrushes.Black,
                    new XRect(70, y, 190, 9), XStringFormats.TopLeft);
                gfx.DrawString("C1", headingFont, XBrushes.Black,
                    new XRect(465, y, 30, 8), XStringFormats.TopLeft);
                gfx.DrawString("C2", headingFont, XBrushes.Black,
                    new XRect(505, y, 30, 8), XStringFormats.TopLeft);
                gfx.DrawString("C2 - C1", headingFont, XBrushes.Black,
                    new XRect(535, y, 30, 8), XStringFormats.TopLeft);
                if (this.weighted == true)
                {
                    gfx.DrawString("C1", headingFont, XBrushes.Black, new XRect(340, y, 30, 8),
                            XStringFormats.TopLeft);
                    gfx.DrawString("C2", headingFont, XBrushes.Black, new XRect(380, y, 30, 8),
                            XStringFormats.TopLeft);
                    gfx.DrawString("C2 - C1", headingFont, XBrushes.Black, new XRect(410, y, 190, 8),
                            XStringFormats.TopLeft);
                }
                y += 15;
                gfx.DrawLine(pen, leftMargin, y, r_margin, y);
                // startPosition marks the top of the table so the first row's vertical lines join
                // the header rule.
                startPosition = y;
                y += 2;
                #endregion

                // Sends the item count once before the loop, then -1 once per species further
                // down. On_ProgressChanged on cf receives these values exactly as sent. The same
                // count-then -1 pattern is repeated for locations, habitats, elements and species
                // below.
                this.cf.bw.ReportProgress(this.combined.Count());

                foreach (string i in this.combined)
                {
                    string str = i;
                    string csvLine = "";

                    // Cancellation is checked per item. After a cancel, the loop keeps iterating
                    // but draws and computes nothing more.
                    if (this.cf.bw.CancellationPending == true)
                    {
                        args.Cancel = true;
                    }
                    else
                    {
                        // Blank entries in combined produce no row and no CSV line.
                        if (str != "")
                        {
                            this.cf.bw.ReportProgress(-1);
                            // Each combined entry is "name,id"; data[1] is the ID used in the
                            // query and printed in the ID column, and data[0] is the name.
                            string[] data = str.Split(',');

                            #region newPage
                            // Table rows break at 80 points above the page bottom, while the
                            // parameter sections below use 55. The column header is redrawn on
                            // each new page so the table continues with the same layout.
                            if (y >= (double)page.Height - 80)
                            {
                                //Add page 
                                gfx = XGraphics.FromPdfPage(document.AddPage());
                                pageList.Add(gfx);
                                y = 35;
                                if (this.weighted == true)
                                {
                                    gfx.DrawString("Weighted Average", bodyBoldFont, XBrushes.Black, new XRect(470, y, 30, 8),
                                            XStringFormats.TopLeft);
                                    gfx.DrawString("Condition Rating", bodyBoldFont, XBrushes.Black, new XRect(350, y, 30, 8),
                                            XStringFormats.TopLeft);
                                }
                                else
                                {
                                    gfx.DrawString("Average", bodyBoldFont, XBrushes.Black, new XRect(500, y, 30, 8),
                                        XStringFormats.TopLeft);
                                }
                                y += 10;
                                gfx.DrawString("ID", headingFont, XBrushes.Black, new XRect(40, y, 30, 9),
                                    XStringFormats.TopLeft);
                                gfx.DrawString("Species", headingFont, XBrushes.Black, new XRect(70, y, 190, 9),
                                    XStringFormats.TopLeft);
                                gfx.DrawString("C1", headingFont, XBrushes.Black, new XRect(465, y, 30, 8),
                                    XStringFormats.TopLeft);
                                gfx.DrawString("C2", headingFont, XBrushes.Black, new XRect(505, y, 30, 8),
                                    XStringFormats.TopLeft);
                                gfx.DrawString("C2 - C1", headingFont, XBrushes.Black, new XRect(535, y, 190, 8),
                                    XStringFormats.TopLeft);
                                if (this.weighted == true)
                                {
                                    gfx.DrawString("C1", headingFont, XBrushes.Black, new XRect(340, y, 30, 8),
                                            XStringFormats.TopLeft);
                                    gfx.DrawString("C2", headingFont, XBrushes.Black, new XRect(380, y, 30, 8),
                                            XStringFormats.TopLeft);
                                    gfx.DrawString("C2 - C1", headingFont, XBrushes.Black, new XRect(410, y, 190, 8),
                                            XStringFormats.TopLeft);
                                }
                                y += 15;
                                gfx.DrawLine(pen, leftMargin, y, r_margin, y);
                                // Resetting startPosition below the repeated header keeps this
                                // page's vertical grid lines from reaching up to the previous
                                // page's coordinates.
                                startPosition = y;
                                y += 2;
                            }
                            #endregion

                            //MIR number
                            gfx.DrawString(data[1], bodyFont, XBrushes.Black,
                                new XRect(40, y, 30, 8), XStringFormats.TopLeft);

                            //Name
                            gfx.DrawString(data[0], bodyFont, XBrushes.Black,
                                new XRect(70, y, 190, 8), XStringFormats.TopLeft);

                            #region Compute C1 avg
                            List<double> c1Avg = new List<double>();
                            List<double> weightsC1 = new List<double>();
                            foreach (string v in this.cf.habStageDictC1.Keys)
                            {
                                string hab = v;
                                // This mutates cf's own stage lists, dropping empty stage strings
                                // before they are turned into SQL terms. Each stage string must
                                // have at least two characters.
                                this.cf.habStageDictC1[hab].RemoveAll(x => x == "");
                                List<string> whereHabitat = new List<string>();
                                if (this.cf.habStageDictC1[hab].Count > 0)
                                {
                                    foreach (var j in this.cf.habStageDictC1[hab])
                                    {
                                        string j1 = j;
                                        // The first character of a stage is its HAB_SIZE and the
                                        // second its HAB_CC. For example, "4M" becomes (HAB_SIZE =
                                        // '4' AND HAB_CC = 'M'). Single quotes are doubled so they
                                        // stay inside the SQL literals.
                                        whereHabitat.Add("(HAB_SIZE = '" + j1[0].ToString().Replace("'", "''") + "'" + " AND " + "HAB_CC = '" + j1[1].ToString().Replace("'", "''") + "')");
                                    }

                                    // Restricts to this species and habitat and to any of the
                                    // selected size/cover pairs joined by OR. The section is
                                    // skipped entirely when a habitat has no stages left.
                                    string whereClause = "ID = '" + data[1].Replace("'", "''") + "'" + " AND " + "HAB_CODE = '" + hab.Replace("'", "''") + "'" + " AND " + "(" + string.Join(" OR ", whereHabitat) + ")";

                                    string result = this.cf.query.sqlDispatch("whereClauseQueryDistinct", "HABITAT", "REPRO|COVER|FEEDING|HAB_SIZE|" +
                                                    "HAB_CC|ID", whereClause, "");
                                    List<string> suitList = new List<string>();
                                    // Rows come back separated by '|', and each row's fields are
                                    // comma-separated in the order requested: REPRO, COVER,
                                    // FEEDING, HAB_SIZE, HAB_CC, ID. A null or empty result leaves
                                    // suitList empty, so that habitat adds nothing.
                                    if (result != "" && result != null)
                                    {
                                        suitList = result.Split('|').ToList<string>();
                                    }
                                    suitList.RemoveAll(x => x == "");

                                    foreach (string h in suitList)
                                    {
                                        string s = h;
                                        string[] suit = s.Split(',');

                                        // Reproduction, cover and feeding values are combined by
                                        // cf.getSuitValue using the arithmetic or geometric mode
                                        // in this.calc.
                                        double val = this.cf.getSuitValue(suit[0], suit[1], suit[2], this.calc);

                                        if (this.weighted == true)
                                        {
                                            string name = "";
                                            // The weight control is looked up by "s_" + size +
                                            // cover. When cover is empty a trailing space takes
                                            // its place, so control names must follow the same
                                            // pattern. Find returns null when no control matches.
                                            if (suit[4] == "")
                                                name = "s_" + suit[3] + " ";
                                            else
                                                name = "s_" + suit[3] + suit[4];
                                            double weight = (double)this.cf.upDownDictC1[hab].Find(x => x.Name == name).Value;

                                            // Weights and weighted values are each rounded to 2
                                            // places before summing, so sums can differ slightly
                                            // from unrounded math.
                                            weightsC1.Add(Math.Round(weight, 2));
                                            val = val * weight;
                                        }

                                        c1Avg.Add(Math.Round(val, 2));
                                    }
                                }
                            }
                            double c1 = 0;
                            double c1Weighted = 0;
                            // A species with no matching rows keeps 0 for both values and still
                            // gets a row and a CSV line.
                            if (c1Avg.Count > 0)
                            {
                                if (this.weighted == true)
                                {
                                    // c1 is the weight-normalised mean,
                                    // sum(value*weight)/sum(weight), and c1Weighted is the raw sum
                                    // of products. For example, values 0.50 (weight 2) and 0.80
                                    // (weight 1) give products 1.00 and 0.80, so c1Weighted is
                                    // 1.80 and c1 is 1.80/3 = 0.60.
                                    c1 = Math.Round(c1Avg.Sum() / weightsC1.Sum(), 2);
                                    c1Weighted = Math.Round(c1Avg.Sum(), 2);
                                }
                                else
                                {
                                    // Unweighted mode uses the plain mean of the per-row values.
                                    // For example, 0.50 and 0.80 give 0.65.
                                    c1 = Math.Round(c1Avg.Sum() / c1Avg.Count(), 2);
                                }
                            }
                            gfx.DrawString(c1.ToString("0.00"), dataFont, XBrushes.Black,
                                new XRect(465, y, 30, 8), XStringFormats.TopLeft);
                            if (this.weighted == true)
                            {
                                gfx.DrawString(c1Weighted.ToString("0.00"), dataFont, XBrushes.Black,
                                    new XRect(340, y, 30, 8), XStringFormats.TopLeft);
                            }
                            #endregion
                            #region Compute C2 avg
                            // Repeats the C1 computation against the C2 dictionaries. Any change
                            // to one block must be mirrored here to keep the two conditions
                            // comparable.
                            List<double> c2Avg = new List<double>();
                            List<double> weightsC2 = new List<double>();
                            foreach (string w in this.cf.habStageDictC2.Keys)
                            {
                                string hab = w;
                                this.cf.habStageDictC2[hab].RemoveAll(x => x == "");
                                List<string> whereHabitat = new List<string>();
                                if (this.cf.habStageDictC2[hab].Count > 0)
                                {
                                    foreach (var j in this.cf.habStageDictC2[hab])
                                    {
                                        string j2 = j;
                                        whereHabitat.Add("(HAB_SIZE = '" + j2[0].ToString().Replace("'", "''") + "'" + " AND " + "HAB_CC = '" + j2[1].ToString().Replace("'", "''") + "')");
                                    }
                                    string whereClause = "ID = '" + data[1].Replace("'", "''") + "'" + " AND " + "HAB_CODE = '" + hab.Replace("'", "''") + "'" + " AND " + "(" + string.Join(" OR ", whereHabitat) + ")";

                                    string result = this.cf.query.sqlDispatch("whereClauseQueryDistinct", "HABITAT", "REPRO|COVER|FEEDING|HAB_SIZE|" +
                                                    "HAB_CC|ID", whereClause, "");
                                    List<string> suitList = new List<string>();
                                    if (result != "" && result != null)
                                    {
                                        suitList = result.Split('|').ToList<string>();
                                    }
                                    suitList.RemoveAll(x => x == "");

                                    foreach (string h in suitList)
                                    {
                                        string s = h;
                                        string[] suit = s.Split(',');

                                        double val = this.cf.getSuitValue(suit[0], suit[1], suit[2], this.calc);

                                        if (this.weighted == true)
                                        {
                                            string name = "";
                                            if (suit[4] == "")
                                                name = "s_" + suit[3] + " ";
                                            else
                                                name = "s_" + suit[3] + suit[4];
                                            double weight = (double)this.cf.upDownDictC2[hab].Find(x => x.Name == name).Value;

                                            weightsC2.Add(Math.Round(weight, 2));
                                            val = val * weight;
                                        }

                                        c2Avg.Add(Math.Round(val, 2));
                                    }
                                }
                            }
                            double c2 = 0;
                            double c2Weighted = 0;
                            if (c2Avg.Count > 0)
                            {
                                if (this.weighted == true)
                                {
                                    c2 = Math.Round(c2Avg.Sum() / weightsC2.Sum(), 2);
                                    c2Weighted = Math.Round(c2Avg.Sum(), 2);
                                }
                                else
                                {
                                    c2 = Math.Round(c2Avg.Sum() / c2Avg.Count(), 2);
                                }
                            }
                            gfx.DrawString(c2.ToString("0.00"), dataFont, XBrushes.Black,
                                new XRect(505, y, 30, 8), XStringFormats.TopLeft);
                            #endregion
                            #region difference
                            // Positive differences mean C2 scores higher than C1.
                            double difference = Math.Round((c2 - c1), 2);
                            double weightedDif = 0;
                            gfx.DrawString(difference.ToString("0.00"), dataFont, XBrushes.Black,
                                new XRect(545, y, 30, 8), XStringFormats.TopLeft);
                            if (this.weighted == true)
                            {
                                gfx.DrawString(c2Weighted.ToString("0.00"), dataFont, XBrushes.Black,
                                    new XRect(380, y, 30, 8), XStringFormats.TopLeft);
                                weightedDif = Math.Round((c2Weighted - c1Weighted), 2);
                                gfx.DrawString(weightedDif.ToString("0.00"), dataFont, XBrushes.Black,
                                    new XRect(420, y, 30, 8), XStringFormats.TopLeft);
                            }
                            #endregion

                            // CSV fields are written in the same order as the header chosen at
                            // 1400: ID, name, the two weighted values and their difference when
                            // weighted, then c1, c2 and difference.
                            csvLine = csvLine + data[1] + "," + data[0] + ",";
                            if (this.weighted == true)
                            {
                                csvLine = csvLine + c1Weighted + "," + c2Weighted + ",";
                                csvLine = csvLine + weightedDif + ",";
                            }
                            csvLine = csvLine + c1 + "," + c2 + "," + difference;
                            csvLines.Add(csvLine);

                            // Closes the row with a horizontal rule and draws the column
                            // separators for this row only, from the previous rule down to this
                            // one.
                            y += 12;
                            gfx.DrawLine(pen, leftMargin, y, r_margin, y);
                            previousStartPosition = y;
                            gfx.DrawLine(pen, 450, startPosition, 450, previousStartPosition);
                            gfx.DrawLine(pen, 65, startPosition, 65, previousStartPosition);
                            gfx.DrawLine(pen, leftMargin, startPosition, leftMargin, previousStartPosition);
                            gfx.DrawLine(pen, r_margin, startPosition, r_margin, previousStartPosition);
                            if (this.weighted == true)
                                gfx.DrawLine(pen, 325, startPosition, 325, previousStartPosition);
                            // The next row's vertical lines start from this row's bottom rule.
                            startPosition = y;
                            y += 2;

                        }
                    }

                }

                // The totals and query parameter sections are written only when the run was not
                // cancelled.
                if (!this.cf.bw.CancellationPending == true)
                {
                    y += 10;

                    // The totals line and each parameter heading move to a new page when within 55
                    // points of the bottom.
                    if (y >= (double)page.Height - 55)
                    {
                        //Add page 
                        gfx = XGraphics.FromPdfPage(document.AddPage());
                        pageList.Add(gfx);
                        y = 35;
                    }

                    gfx.DrawString("Total Number of Species:  " + this.combined.Count, bodyFont, XBrushes.Black,
                            new XRect(0, y, page.Width, 8), XStringFormats.Center);

                    y += 25;

                    if (y >= (double)page.Height - 55)
                    {
                        //Add page 
                        gfx = XGraphics.FromPdfPage(document.AddPage());
                        pageList.Add(gfx);
                        y = 35;
                    }

                    // The loop body runs exactly twice, first for C1 and then for C2. The flag at
                    // the end switches cond and then breaks.
                    bool isFirstRun = true;
                    string cond = "C1";
                    while (true)
                    {
                        string spec_string = "Included Species";
                        string loc_string = "Included Locations";
                        string hab_string = "Included Habitats & (Stages)";
                        string elem_string = "Excluded Elements";


                        gfx.DrawString("Query Parameters (" + cond + ")", headingFont, XBrushes.Black,
                                new XRect(0, y, page.Width, 9), XStringFormats.Center);

                        y += 11;
                        gfx.DrawLine(pen, leftMargin, y, r_margin, y);

                        y += 10;
                        if (y >= (double)page.Height - 55)
                        {
                            //Add page 
                            gfx = XGraphics.FromPdfPage(document.AddPage());
                            pageList.Add(gfx);
                            y = 35;
                        }

                        // Reads cf's non-public instance fields by name, built as prefix +
                        // "C1"/"C2". Renaming any of these fields in cf makes this call fail at
                        // run time, not at compile time. Each field must hold the cast type.
                        List<string> loc = (List<string>)cf.GetType().InvokeMember("storedLocs" + cond,
                                                      System.Reflection.BindingFlags.NonPublic |
                                                      System.Reflection.BindingFlags.GetField |
                                                      System.Reflection.BindingFlags.Instance,
                                                      null,
                                                      cf, null);
                        List<string> hab = (List<string>)cf.GetType().InvokeMember("storedHabs" + cond,
                                                   System.Reflection.BindingFlags.NonPublic |
                                                   System.Reflection.BindingFlags.GetField |
                                                   System.Reflection.BindingFlags.Instance,
                                                   null,
                                                   cf, null);
                        List<string> elem = (List<string>)cf.GetType().InvokeMember("storedElems" + cond,
                                                    System.Reflection.BindingFlags.NonPublic |
                                                    System.Reflection.BindingFlags.GetField |
                                                    System.Reflection.BindingFlags.Instance,
                                                    null,
                                                    cf, null);
                        List<string> spec = (List<string>)cf.GetType().InvokeMember("storedSpecs" + cond,
                                                    System.Reflection.BindingFlags.NonPublic |
                                                    System.Reflection.BindingFlags.GetField |
                                                    System.Reflection.BindingFlags.Instance,
                                                    null,
                                                    cf, null);
                        List<string> stat = (List<string>)cf.GetType().InvokeMember("storedStatus" + cond,
                                                     System.Reflection.BindingFlags.NonPublic |
                                                     System.Reflection.BindingFlags.GetField |
                                                     System.Reflection.BindingFlags.Instance,
                                                     null,
                                                     cf, null);
                        List<string> locSea = (List<string>)cf.GetType().InvokeMember("storedLocSeas" + cond,
                                                       System.Reflection.BindingFlags.NonPublic |
                                                       System.Reflection.BindingFlags.GetField |
                                                       System.Reflection.BindingFlags.Instance,
                                                       null,
                                                       cf, null);
                        List<string> habSea = (List<string>)cf.GetType().InvokeMember("storedHabSeas" + cond,
                                                       System.Reflection.BindingFlags.NonPublic |
                                                       System.Reflection.BindingFlags.GetField |
                                                       System.Reflection.BindingFlags.Instance,
                                                       null,
                                                       cf, null);
                        string thresh = (string)cf.GetType().InvokeMember("storedHabThresh" + cond,
                                                          System.Reflection.BindingFlags.NonPublic |
                                                          System.Reflection.BindingFlags.GetField |
                                                          System.Reflection.BindingFlags.Instance,
                                                          null,
                                                          cf, null);
                        string eval = (string)cf.GetType().InvokeMember("storedElemThresh" + cond,
                                                        System.Reflection.BindingFlags.NonPublic |
                                                        System.Reflection.BindingFlags.GetField |
                                                        System.Reflection.BindingFlags.Instance,
                                                        null,
                                                        cf, null);

                        // When every available species is selected, the list is emptied so the
                        // report shows "All Species Included". Because reflection returns cf's own
                        // List instance, this also clears the stored selection on cf.
                        if (spec.Count == this.cf.spec_availableList.Items.Count)
                        {
                            spec.Clear();
                        }

                        // OrderBy builds new lists, so sorting for display leaves cf's stored
                        // order unchanged.
                        loc = loc.OrderBy(x => x).ToList();
                        hab = hab.OrderBy(x => x).ToList();
                        elem = elem.OrderBy(x => x).ToList();
                        stat = stat.OrderBy(x => x).ToList();
                        habSea = habSea.OrderBy(x => x).ToList();
                        locSea = locSea.OrderBy(x => x).ToList();

                        // A cancel observed here skips the rest of the parameter output for this
                        // condition, but the loop still advances to C2.
                        if (this.cf.bw.CancellationPending == true)
                        {
                            args.Cancel = true;
                        }
                        else
                        {

                        //Output queries

                        #region Locations
                        if (y >= (double)page.Height - 55)
                        {
                            //Add page 
                            gfx = XGraphics.FromPdfPage(document.AddPage());
                            pageList.Add(gfx);
                            y = 35;
                            gfx.DrawString(loc_string, columnsFont, XBrushes.Black,
                                    new XRect(leftMargin, y, 75, 8), XStringFormats.TopLeft);

                            y += 10;
                        }
                        else
                        {
                            gfx.DrawString(loc_string, columnsFont, XBrushes.Black,
                                    new XRect(leftMargin, y, 75, 8), XStringFormats.TopLeft);
                            y += 10;
                        }

                        string outputString = "";
                        XSize outputStringSize = new XSize();

                        // An empty selection is shown as "all included", in red, rather than as an
                        // empty list.
                        if (loc.Count == 0)
                        {
                            gfx.DrawString("All Locations Included", bodyFont, XBrushes.Red,
                                    new XRect(leftMargin + 20, y, r_margin, 8), XStringFormats.TopLeft);
                            y += 10;
                        }
                        else
                        {
                            int num = 1;
                            string seperator = ", ";

                            this.cf.bw.ReportProgress(loc.Count);

                            foreach (string j in loc)
                            {
                                string l = j;
                                this.cf.bw.ReportProgress(-1);

                                // Only the last item gets no trailing separator.
                                if (num == loc.Count)
                                    seperator = "";

                                if (y >= (double)page.Height - 55)
                                {
                                    //Add page 
                                    gfx = XGraphics.FromPdfPage(document.AddPage());
                                    pageList.Add(gfx);
                                    y = 35;
                                }

                                // Items are packed onto a line until adding the next one would
                                // exceed the width between the indented left edge and r_margin.
                                // The line is then drawn and the item starts the next line.
                                string stringItem = appControl.TitleCaseString(l) + seperator;

                                if (outputStringSize.Width + gfx.MeasureString(stringItem, bodyFont).Width >
                                    r_margin - (leftMargin + 20))
                                {
                                    gfx.DrawString(outputString, bodyFont, XBrushes.Black,
                                    new XRect(leftMargin + 20, y, r_margin, 8), XStringFormats.TopLeft);
                                    y += 10;
                                    outputString = stringItem;
                                    outputStringSize = gfx.MeasureString(outputString, bodyFont);
                                }
                                else
                                {
                                    outputString += stringItem;
                                    outputStringSize = gfx.MeasureString(outputString, bodyFont);
                                }
                                num++;
                            }

                            // Flushes the last partly filled line, which the loop itself never
                            // draws.
                            if (outputString != "")
                            {
                                if (y >= (double)page.Height - 55)
                                {
                                    //Add page 
                                    gfx = XGraphics.FromPdfPage(document.AddPage());
                                    pageList.Add(gfx);
                                    y = 35;
                                }
                                gfx.DrawString(outputString, bodyFont, XBrushes.Black,
                                    new XRect(leftMargin + 20, y, r_margin, 8), XStringFormats.TopLeft);
                                y += 10;
                            }
                        }
                        #endregion
                        #region Location Seasons
                        y += 10;
                        loc_string = "Included Location Seasons";
                        if (y >= (double)page.Height - 55)
                        {
                            //Add page 
                            gfx = XGraphics.FromPdfPage(document.AddPage());
                            pageList.Add(gfx);
                            y = 35;
                            gfx.DrawString(loc_string, columnsFont, XBrushes.Black,
                                    new XRect(leftMargin, y, 75, 8), XStringFormats.TopLeft);

                            y += 10;
                        }
                        else
                        {
                            gfx.DrawString(loc_string, columnsFont, XBrushes.Black,
                                    new XRect(leftMargin, y, 75, 8), XStringFormats.TopLeft);
                            y += 10;
                        }

                        // Checked again after the heading, because the heading's own 10 points may
                        // have pushed y past the limit.
                        if (y >= (double)page.Height - 55)
                        {
                            //Add page 
                            gfx = XGraphics.FromPdfPage(document.AddPage());
                            pageList.Add(gfx);
                            y = 35;
                        }

                        outputString = "";
                        outputStringSize = new XSize();

                        if (locSea.Count == 0)
                        {
                            gfx.DrawString("All Location Seasons Included", bodyFont, XBrushes.Red,
                                    new XRect(leftMargin + 20, y, r_margin, 8), XStringFormats.TopLeft);
                            y += 10;
                        }
                        else
                        {
                            int num = 1;
                            string seperator = ", ";

                            foreach (string j in locSea)
                            {
                                string l = j;
                                if (num == locSea.Count)
                                    seperator = "";

                                if (y >= (double)page.Height - 55)
                                {
                                    //Add page 
                                    gfx = XGraphics.FromPdfPage(document.AddPage());
                                    pageList.Add(gfx);
                                    y = 35;
                                }

                                string stringItem = appControl.TitleCaseString(l) + seperator;

                                if (outputStringSize.Width + gfx.MeasureString(stringItem, bodyFont).Width >
                                    r_margin - (leftMargin + 20))
                                {
                                    gfx.DrawString(outputString, bodyFont, XBrushes.Black,
                                    new XRect(leftMargin + 20, y, r_margin, 8), XStringFormats.TopLeft);
                                    y += 10;
                                    outputString = stringItem;
                                    outputStringSize = gfx.MeasureString(outputString, bodyFont);
                                }
                                else
                                {
                                    outputString += stringItem;
                                    outputStringSize = gfx.MeasureString(outputString, bodyFont);
                                }
                                num++;
                            }

                            if (outputString != "")
                            {
                                if (y >= (double)page.Height - 55)
                                {
                                    //Add page 
                                    gfx = XGraphics.FromPdfPage(document.AddPage());
                                    pageList.Add(gfx);
                                    y = 35;
                                }
                                gfx.DrawString(outputString, bodyFont, XBrushes.Black,
                                    new XRect(leftMargin + 20, y, r_margin, 8), XStringFormats.TopLeft);
                                y += 10;
                            }
                        }
                        #endregion

                        y += 10;

                        if (y >= (double)page.Height - 55)
                        {
                            //Add page 
                            gfx = XGraphics.FromPdfPage(document.AddPage());
                            pageList.Add(gfx);
                            y = 35;
                        }

                        //Dark Line
                        gfx.DrawLine(pen, leftMargin, y, r_margin, y);
                        y += 2;

                        //Light line
                        gfx.DrawLine(pen, leftMargin, y, r_margin, y);
                        y += 10;

                        // The heading gains " & [Weights]" only in weighted mode, matching the
                        // bracketed weights appended to stages below.
                        if (this.weighted == true)
                        {
                            hab_string = hab_string + " & [Weights]";
                        }

                        if (y >= (double)page.Height - 55)
                        {
                            //Add page 
                            gfx = XGraphics.FromPdfPage(document.AddPage());
                            pageList.Add(gfx);
                            y = 35;
                            gfx.DrawString(hab_string, columnsFont, XBrushes.Black,
                                    new XRect(leftMargin, y, 75, 8), XStringFormats.TopLeft);
                            y += 10;
                        }
                        else
                        {
                            gfx.DrawString(hab_string, columnsFont, XBrushes.Black,
                                    new XRect(leftMargin, y, 75, 8), XStringFormats.TopLeft);
                            y += 10;
                        }

                        outputString = "";
                        outputStringSize = new XSize();

                        if (hab.Count == 0)
                        {
                            gfx.DrawString("All Habitats Included", bodyFont, XBrushes.Red,
                                    new XRect(leftMargin + 20, y, r_margin, 8), XStringFormats.TopLeft);
                            y += 10;
                        }
                        else
                        {
                            // habStageDict is read for the current condition. It is the same
                            // dictionary the score loop already filtered for empty stages.
                            Dictionary<string, List<string>> habStage = (Dictionary<string, List<string>>)cf.GetType().InvokeMember("habStageDict" + cond,
                                              System.Reflection.BindingFlags.NonPublic |
                                              System.Reflection.BindingFlags.GetField |
                                              System.Reflection.BindingFlags.Instance,
                                              null,
                                              cf, null);

                            #region Weight Stuff
                            Dictionary<string, List<NumericUpDown>> updown = (Dictionary<string, List<NumericUpDown>>)cf.GetType().InvokeMember("upDownDict" + cond,
                                              System.Reflection.BindingFlags.NonPublic |
                                              System.Reflection.BindingFlags.GetField |
                                              System.Reflection.BindingFlags.Instance,
                                              null,
                                              cf, null);
                            #endregion

                            int num = 1;
                            string seperator = ", ";

                            this.cf.bw.ReportProgress(hab.Count);

                            foreach (string j in hab)
                            {
                                string l = j;
                                this.cf.bw.ReportProgress(-1);

                                if (num == hab.Count)
                                    seperator = "";

                                if (y >= (double)page.Height - 55)
                                {
                                    //Add page 
                                    gfx = XGraphics.FromPdfPage(document.AddPage());
                                    pageList.Add(gfx);
                                    y = 35;
                                }

                                string stageString = "";
                                // Habitat entries are "name,code"; the code is the key into the
                                // stage and weight dictionaries. Habitats with no stages print the
                                // name alone.
                                if (habStage.Keys.Contains(l.Split(',')[1]) == true)
                                {
                                    if (habStage[l.Split(',')[1]].Count > 0)
                                    {
                                        List<string> stages = habStage[l.Split(',')[1]];

                                        if (this.weighted == true)
                                        {
                                            List<string> stages_w = new List<string>();
                                            foreach (string stage in habStage[l.Split(',')[1]])
                                            {
                                                // If the habitat has no weight controls, stages_w
                                                // stays empty and the plain stage list is used.
                                                if (updown.ContainsKey(l.Split(',')[1]))
                                                {
                                                    // The weight display looks up controls named "w_" +
                                                    // stage, a different prefix from the "s_" names used
                                                    // when computing scores.
                                                    NumericUpDown updown1 = updown[l.Split(',')[1]].Find(x => x.Name == "w_" + stage);
                                                    if (updown1 != null)
                                                    {
                                                        stages_w.Add(stage + "[" + updown1.Value.ToString() + "]");
                                                    }
                                                    else
                                                    {
                                                        stages_w.Add(stage);
                                                    }
                                                }
                                            }
                                            if (stages_w.Count > 0)
                                            {
                                                stages = stages_w;
                                            }
                                        }

                                        stageString = "(" + String.Join(", ", stages) + ")";
                                    }
                                }
                                // The habitat name is added without a separator; its stages and
                                // the item separator follow in the loop below.
                                string stringItem = appControl.TitleCaseString(l.Split(',')[0]);

                                if (outputStringSize.Width +
                                    gfx.MeasureString(stringItem, bodyFont).Width >
                                    r_margin - (leftMargin + 20))
                                {
                                    gfx.DrawString(outputString, bodyFont, XBrushes.Black,
                                    new XRect(leftMargin + 20, y, r_margin, 8), XStringFormats.TopLeft);
                                    y += 10;
                                    outputString = stringItem;
                                    outputStringSize = gfx.MeasureString(outputString, bodyFont);
                                }
                                else
                                {
                                    outputString += stringItem;
                                    outputStringSize = gfx.MeasureString(outputString, bodyFont);
                                }

                                int stageNum = 1;
                                string hab_seperator = ",";
                                // The "(...)" stage text is split back on commas so long stage
                                // lists can wrap. The last piece carries the item separator
                                // instead of a comma. With no stages, Split yields one empty
                                // piece, so only the separator is appended.
                                foreach (string s in stageString.Split(','))
                                {
                                    string stage = s;
                                    if (stageNum == stageString.Split(',').Count())
                                    {
                                        hab_seperator = seperator;
                                    }
                                    if (outputStringSize.Width + gfx.MeasureString(stage, bodyFont).Width >
                                        r_margin - (leftMargin + 20))
                                    {
                                        gfx.DrawString(outputString, bodyFont, XBrushes.Black,
                                        new XRect(leftMargin + 20, y, r_margin, 8), XStringFormats.TopLeft);
                                        y += 10;
                                        outputString = stage + hab_seperator;
                                        outputStringSize = gfx.MeasureString(outputString, bodyFont);
                                    }
                                    else
                                    {
                                        outputString = outputString + stage + hab_seperator;
                                        outputStringSize = gfx.MeasureString(outputString, bodyFont);
                                    }
                                    stageNum++;
                                }

                                num++;
                            }

                            if (outputString != "")
                            {
                                if (y >= (double)page.Height - 55)
                                {
                                    //Add page 
                                    gfx = XGraphics.FromPdfPage(document.AddPage());
                                    pageList.Add(gfx);
                                    y = 35;
                                }
                                gfx.DrawString(outputString, bodyFont, XBrushes.Black,
                                    new XRect(leftMargin + 20, y, r_margin, 8), XStringFormats.TopLeft);
                                y += 10;
                            }
                        }
                        #region Habitat Seasons
                        y += 10;
                        hab_string = "Habitat Suitability Threshold";

                        if (y >= (double)page.Height - 55)
                        {
                            //Add page 
                            gfx = XGraphics.FromPdfPage(document.AddPage());
                            pageList.Add(gfx);
                            y = 35;
                            gfx.DrawString(hab_string, columnsFont, XBrushes.Black,
                                    new XRect(leftMargin, y, 75, 8), XStringFormats.TopLeft);
                            y += 10;
                        }
                        else
                        {
                            gfx.DrawString(hab_string, columnsFont, XBrushes.Black,
                                    new XRect(leftMargin, y, 75, 8), XStringFormats.TopLeft);
                            y += 10;
                        }

                        if (y >= (double)page.Height - 55)
                        {
                            //Add page 
                            gfx = XGraphics.FromPdfPage(document.AddPage());
                            pageList.Add(gfx);
                            y = 35;
                        }

                        // The threshold strings are printed as stored on cf, with no formatting.
                        gfx.DrawString(thresh, bodyFont, XBrushes.Black,
                                new XRect(leftMargin + 20, y, r_margin, 8), XStringFormats.TopLeft);
                        y += 20;
                        hab_string = "Included Habitat Seasons";

                        if (y >= (double)page.Height - 55)
                        {
                            //Add page 
                            gfx = XGraphics.FromPdfPage(document.AddPage());
                            pageList.Add(gfx);
                            y = 35;
                            gfx.DrawString(hab_string, columnsFont, XBrushes.Black,
                                    new XRect(leftMargin, y, 75, 8), XStringFormats.TopLeft);
                            y += 11;
                        }
                        else
                        {
                            gfx.DrawString(hab_string, columnsFont, XBrushes.Black,
                                    new XRect(leftMargin, y, 75, 8), XStringFormats.TopLeft);
                            y += 11;
                        }

                        if (y >= (double)page.Height - 55)
                        {
                            //Add page 
                            gfx = XGraphics.FromPdfPage(document.AddPage());
                            pageList.Add(gfx);
                            y = 35;
                        }

                        outputString = "";
                        outputStringSize = new XSize();

                        if (habSea.Count == 0)
                        {
                            gfx.DrawString("All Habitat Seasons Included", bodyFont, XBrushes.Red,
                                    new XRect(leftMargin + 20, y, r_margin, 8), XStringFormats.TopLeft);
                            y += 10;
                        }
                        else
                        {
                            int num = 1;
                            string seperator = ", ";

                            foreach (string j in habSea)
                            {
                                string l = j;

                                if (num == habSea.Count)
                                    seperator = "";

                                if (y >= (double)page.Height - 55)
                                {
                                    //Add page 
                                    gfx = XGraphics.FromPdfPage(document.AddPage());
                                    pageList.Add(gfx);
                                    y = 35;
                                }

                                string stringItem = appControl.TitleCaseString(l) + seperator;

                                if (outputStringSize.Width +
                                    gfx.MeasureString(stringItem, bodyFont).Width >
                                    r_margin - (leftMargin + 20))
                                {
                                    gfx.DrawString(outputString, bodyFont, XBrushes.Black,
                                    new XRect(leftMargin + 20, y, r_margin, 8), XStringFormats.TopLeft);
                                    y += 10;
                                    outputString = stringItem;
                                    outputStringSize = gfx.MeasureString(outputString, bodyFont);
                                }
                                else
                                {
                                    outputString += stringItem;
                                    outputStringSize = gfx.MeasureString(outputString, bodyFont);
                                }

                                num++;
                            }

                            if (outputString != "")
                            {
                                if (y >= (double)page.Height - 55)
                                {
                                    //Add page 
                                    gfx = XGraphics.FromPdfPage(document.AddPage());
                                    pageList.Add(gfx);
                                    y = 35;
                                }
                                gfx.DrawString(outputString, bodyFont, XBrushes.Black,
                                    new XRect(leftMargin + 20, y, r_margin, 8), XStringFormats.TopLeft);
                                y += 10;
                            }
                        }
                        #endregion

                        y += 10;

                        if (y >= (double)page.Height - 55)
                        {
                            //Add page 
                            gfx = XGraphics.FromPdfPage(document.AddPage());
                            pageList.Add(gfx);
                            y = 35;
                        }
                        
                        //Dark Line
                        gfx.DrawLine(pen, leftMargin, y, r_margin, y);
                        y += 2;

                        //Light line
                        gfx.DrawLine(pen, leftMargin, y, r_margin, y);
                        y += 10;

                        #region Elements
                        if (y >= (double)page.Height - 55)
                        {
                            //Add page 
                            gfx = XGraphics.FromPdfPage(document.AddPage());
                            pageList.Add(gfx);
                            y = 35;
                            gfx.DrawString(elem_string, columnsFont, XBrushes.Black,
                                    new XRect(leftMargin, y, 75, 8), XStringFormats.TopLeft);
                            y += 10;
                        }
                        else
                        {
                            gfx.DrawString(elem_string, columnsFont, XBrushes.Black,
                                    new XRect(leftMargin, y, 75, 8), XStringFormats.TopLeft);
                            y += 10;
                        }

                        outputString = "";
                        outputStringSize = new XSize();

                        // For elements, an empty list means nothing is excluded, which is the
                        // opposite wording of the inclusion sections.
                        if (elem.Count == 0)
                        {
                            gfx.DrawString("No Elements Excluded", bodyFont, XBrushes.Red,
                                    new XRect(leftMargin + 20, y, r_margin, 8), XStringFormats.TopLeft);
                            y += 10;
                        }
                        else
                        {
                            int num = 1;
                            string seperator = ", ";

                            this.cf.bw.ReportProgress(elem.Count);

                            foreach (string j in elem)
                            {
                                string l = j;
                                this.cf.bw.ReportProgress(-1);

                                if (num == elem.Count)
                                    seperator = "";

                                if (y >= (double)page.Height - 55)
                                {
                                    //Add page 
                                    gfx = XGraphics.FromPdfPage(document.AddPage());
                                    pageList.Add(gfx);
                                    y = 35;
                                }

                                string stringItem = appControl.TitleCaseString(l) + seperator;

                                if (outputStringSize.Width +
                                    gfx.MeasureString(stringItem, bodyFont).Width >
                                    r_margin - (leftMargin + 20))
                                {
                                    gfx.DrawString(outputString, bodyFont, XBrushes.Black,
                                    new XRect(leftMargin + 20, y, r_margin, 8), XStringFormats.TopLeft);
                                    y += 10;
                                    outputString = stringItem;
                                    outputStringSize = gfx.MeasureString(outputString, bodyFont);
                                }
                                else
                                {
                                    outputString += stringItem;
                                    outputStringSize = gfx.MeasureString(outputString, bodyFont);
                                }

                                num++;
                            }

                            if (outputString != "")
                            {
                                if (y >= (double)page.Height - 55)
                                {
                                    //Add page 
                                    gfx = XGraphics.FromPdfPage(document.AddPage());
                                    pageList.Add(gfx);
                                    y = 35;
                                }

                                gfx.DrawString(outputString, bodyFont, XBrushes.Black,
                                    new XRect(leftMargin + 20, y, r_margin, 8), XStringFormats.TopLeft);
                                y += 10;
                            }
                        }
                        #endregion
                        #region Elem_thresh
                        y += 10;
                        elem_string = "Element Exclusion Threshold";
                        if (y >= (double)page.Height - 55)
                        {
                            //Add page 
                            gfx = XGraphics.FromPdfPage(document.AddPage());
                            pageList.Add(gfx);
                            y = 35;
                            gfx.DrawString(elem_string, columnsFont, XBrushes.Black,
                                    new XRect(leftMargin, y, 75, 8), XStringFormats.TopLeft);
                            y += 10;
                        }
                        else
                        {
                            gfx.DrawString(elem_string, columnsFont, XBrushes.Black,
                                    new XRect(leftMargin, y, 75, 8), XStringFormats.TopLeft);
                            y += 10;
                        }

                        if (y >= (double)page.Height - 55)
                        {
                            //Add page 
                            gfx = XGraphics.FromPdfPage(document.AddPage());
                            pageList.Add(gfx);
                            y = 35;
                        }

                        gfx.DrawString(eval, bodyFont, XBrushes.Black,
                                new XRect(leftMargin + 20, y, r_margin, 8), XStringFormats.TopLeft);
                        y += 20;
                        #endregion

                        if (y >= (double)page.Height - 55)
                        {
                            //Add page 
                            gfx = XGraphics.FromPdfPage(document.AddPage());
                            pageList.Add(gfx);
                            y = 35;
                        }

                        //Dark Line
                        gfx.DrawLine(pen, leftMargin, y, r_margin, y);
                        y += 2;

                        //Light line
                        gfx.DrawLine(pen, leftMargin, y, r_margin, y);
                        y += 10;

                        #region Spec
                        if (y >= (double)page.Height - 55)
                        {
                            //Add page 
                            gfx = XGraphics.FromPdfPage(document.AddPage());
                            pageList.Add(gfx);
                            y = 35;
                            gfx.DrawString(spec_string, columnsFont, XBrushes.Black,
                                    new XRect(leftMargin, y, 75, 8), XStringFormats.TopLeft);
                            y += 11;
                        }
                        else
                        {
                            gfx.DrawString(spec_string, columnsFont, XBrushes.Black,
                                    new XRect(leftMargin, y, 75, 8), XStringFormats.TopLeft);
                            y += 11;
                        }

                        outputString = "";
                        outputStringSize = new XSize();

                        if (spec.Count == 0)
                        {
                            gfx.DrawString("All Species Included", bodyFont, XBrushes.Red,
                                    new XRect(leftMargin + 20, y, r_margin, 8), XStringFormats.TopLeft);
                            y += 10;
                        }
                        else
                        {
                            int num = 1;
                            string seperator = ", ";

                            this.cf.bw.ReportProgress(spec.Count);

                            foreach (string j in spec)
                            {
                                string l = j;
                                this.cf.bw.ReportProgress(-1);

                                if (num == spec.Count)
                                    seperator = "";

                                if (y >= (double)page.Height - 55)
                                {
                                    //Add page 
                                    gfx = XGraphics.FromPdfPage(document.AddPage());
                                    pageList.Add(gfx);
                                    y = 35;
                                }

                                string stringItem = appControl.TitleCaseString(l) + seperator;

                                if (outputStringSize.Width +
                                    gfx.MeasureString(stringItem, bodyFont).Width >
                                    r_margin - (leftMargin + 20))
                                {
                                    gfx.DrawString(outputString, bodyFont, XBrushes.Black,
                                    new XRect(leftMargin + 20, y, r_margin, 8), XStringFormats.TopLeft);
                                    y += 10;
                                    outputString = stringItem;
                                    outputStringSize = gfx.MeasureString(outputString, bodyFont);
                                }
                                else
                                {
                                    outputString += stringItem;
                                    outputStringSize = gfx.MeasureString(outputString, bodyFont);
                                }

                                num++;
                            }

                            if (outputString != "")
                            {
                                if (y >= (double)page.Height - 55)
                                {
                                    //Add page 
                                    gfx = XGraphics.FromPdfPage(document.AddPage());
                                    pageList.Add(gfx);
                                    y = 35;
                                }
                                gfx.DrawString(outputString, bodyFont, XBrushes.Black,
                                    new XRect(leftMargin + 20, y, r_margin, 8), XStringFormats.TopLeft);

                                y += 10;
                            }
                        }
                        #endregion

                        #region Stat
                        y += 10;
                        spec_string = "Included Special Statuses";

                        if (y >= (double)page.Height - 55)
                        {
                            //Add page 
                            gfx = XGraphics.FromPdfPage(document.AddPage());
                            pageList.Add(gfx);
                            y = 35;
                            gfx.DrawString(spec_string, columnsFont, XBrushes.Black,
                                    new XRect(leftMargin, y, 75, 8), XStringFormats.TopLeft);
                            y += 10;
                        }
                        else
                        {
                            gfx.DrawString(spec_string, columnsFont, XBrushes.Black,
                                    new XRect(leftMargin, y, 75, 8), XStringFormats.TopLeft);
                            y += 10;
                        }

                        outputString = "";
                        outputStringSize = new XSize();

                        if (stat.Count == 0)
                        {
                            gfx.DrawString("All Statuses Included", bodyFont, XBrushes.Red,
                                    new XRect(leftMargin + 20, y, r_margin, 8), XStringFormats.TopLeft);
                            y += 10;
                        }
                        else
                        {
                            int num = 1;
                            string seperator = ", ";

                            foreach (string j in stat)
                            {
                                string l = j;

                                if (num == stat.Count)
                                    seperator = "";

                                if (y >= (double)page.Height - 55)
                                {
                                    //Add page 
                                    gfx = XGraphics.FromPdfPage(document.AddPage());
                                    pageList.Add(gfx);
                                    y = 35;
                                }

                                string stringItem = appControl.TitleCaseString(l) + seperator;

                                if (outputStringSize.Width +
                                    gfx.MeasureString(stringItem, bodyFont).Width >
                                    r_margin - (leftMargin + 20))
                                {
                                    gfx.DrawString(outputString, bodyFont, XBrushes.Black,
                                    new XRect(leftMargin + 20, y, r_margin, 8), XStringFormats.TopLeft);
                                    y += 10;
                                    outputString = stringItem;
                                    outputStringSize = gfx.MeasureString(outputString, bodyFont);
                                }
                                else
                                {
                                    outputString += stringItem;
                                    outputStringSize = gfx.MeasureString(outputString, bodyFont);
                                }

                                num++;
                            }

                            if (outputString != "")
                            {
                                if (y >= (double)page.Height - 55)
                                {
                                    //Add page 
                                    gfx = XGraphics.FromPdfPage(document.AddPage());
                                    pageList.Add(gfx);
                                    y = 35;
                                }
                                gfx.DrawString(outputString, bodyFont, XBrushes.Black,
                                    new XRect(leftMargin + 20, y, r_margin, 8), XStringFormats.TopLeft);
                                y += 10;
                            }
                        }
                        #endregion

                        //Dark line of end excluding page break
                        y += 10;

                        gfx.DrawLine(pen, leftMargin, y, r_margin, y);

                        y += 10;
                        }

                        // After C2 the loop ends. There is no other exit.
                        if (isFirstRun == true)
                        {
                            isFirstRun = false;
                            cond = "C2";
                        }
                        else
                        {
                            break;
                        }
                    };

                    // The CSV is written to csvPath after the parameter loop and replaces any
                    // existing file.
                    using (StreamWriter file = new StreamWriter(this.csvPath))
                    {
                        string header = "";
                        
                        // Weighted files have eight columns and unweighted files five. They must
                        // stay aligned with the csvLine order built at 411.
                        if(this.weighted == true)
                            header = "CWHR_ID, NAME, C1_RTG, C2_RTG, RTG_DIF, C1_WTD_AVG, C2_WTD_AVG, WTD_AVG_DIF";
                        else
                            header = "CWHR_ID, NAME, C1_AVG, C2_AVG, AVG_DIF";
                        file.WriteLine(header);

                        foreach (string i in csvLines)
                        {
                            string f = i;
                            file.WriteLine(f);
                        }
                    }

                    if (!this.cf.bw.CancellationPending == true)
                    {
                        #region PageNumbers
                        // Page numbers are drawn only after all pages exist, because
                        // document.PageCount keeps growing until the last section is written. For
                        // example, with 3 pages the footers read 1/3, 2/3 and 3/3.
                        int pageNum = 1;
                        foreach (XGraphics g in pageList)
                        {
                            // Takes the footer position from the first page's size, so every added
                            // page is assumed to have the same dimensions.
                            g.DrawString(pageNum.ToString() + "/" + document.PageCount, bodyFont,
                                XBrushes.Black, new XRect(0, (double)page.Height - 40, (double)page.Width, 9),
                                XStringFormats.Center);
                            pageNum++;
                        }
                        #endregion

                        #region savePDF
                        // Saving retries while the user chooses Retry. Abort or Ignore marks the
                        // work as cancelled and leaves the loop without a saved PDF.
                        while (true)
                        {
                            try
                            {
                                document.Save(savePath);
                                break;
                            }
                            catch
                            {
                                if (MessageBox.Show("Error saving PDF.  Please ensure that a PDF of the same name is not " +
                                "currently open and try again.", "CWHR Error", MessageBoxButtons.AbortRetryIgnore,
                                MessageBoxIcon.Error) == DialogResult.Retry)
                                    continue;
                                args.Cancel = true;
                            }
                            // Reached after a successful save or after Abort/Ignore, so the loop
                            // never spins without a prompt.
                            break;
                        }
                        #endregion
                    }
                }
            };
        }
    }
}
#endregion
