/*
 * Builds a two-condition habitat value comparison and drives the form's condition, copy and
 * navigation controls. generateHabValCompReport sets up the form's BackgroundWorker bw. Its DoWork
 * handler queries suitability rows for each species under C1 and C2 and draws them as a PdfSharp
 * table, collecting a CSV row for each species as it goes. It then prints each condition's query
 * parameters, which it reads from the form's stored fields by reflection, and finally numbers the
 * pages and saves both files to a temp folder. Scores come from getSuitValue, which turns H/M/L
 * letters into numbers through getRating. The other methods switch the visible inputs between C1
 * and C2, copy C1 choices into C2, route list and tab buttons, and lock the UI through
 * enableAllButCancel while On_ProgressChanged moves the bar.
 */
using System;
using System.IO;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlServerCe;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using PdfSharp;
using PdfSharp.Drawing;
using PdfSharp.Drawing.Layout;
using PdfSharp.Pdf;
using System.Collections.Concurrent;
using System.Linq;
using CWHR.Properties;
using CWHR.customControls;

namespace CWHR.Forms
{
    public partial class twoConditionQuery : Form
    {
        #region Other variables and methods
        /// <summary>
        /// Builds the habitat value comparison as a PDF plus a CSV on the background worker 'bw',
        /// with progress and cancellation: for each combined species the mean (or weighted mean)
        /// suitability of the stages chosen for C1 and for C2, and their difference.
        /// </summary>
        private void generateHabValCompReport(List<string> C1, List<string> C2, List<string> combined, string calc, bool weighted)
        {
            // Everything up to RunWorkerAsync runs on the UI thread inside this try. An exception
            // thrown later in the DoWork handler is caught by BackgroundWorker and passed to
            // RunWorkerCompleted instead, so it never reaches the catch at the end of this method.
            try
            {
                var csvLines = new List<string>();
                // Each output file gets a fresh GUID name in a CWHR folder under the user's temp
                // directory, so runs never collide. The paths go into the form fields csvPath and
                // savePath, not locals, so they outlive this call. For example, the CSV is named
                // like CWHR\GUID.csv under the temp path.
                csvPath = Path.GetTempPath() + "CWHR\\" + Guid.NewGuid() + ".csv";
                var pageList = new List<XGraphics>();
                savePath = Path.GetTempPath() + "CWHR\\" + Guid.NewGuid() + ".pdf";
                // The folder is created before anything is written, because both saves at the end
                // of the worker need it. CreateDirectory is skipped when the folder is already
                // there.
                if (!Directory.Exists(Path.GetTempPath() + "CWHR"))
                {
                    Directory.CreateDirectory(Path.GetTempPath() + "CWHR");
                }
                if (savePath != null && savePath != ".pdf")
                {
                    // BackgroundWorker throws InvalidOperationException from ReportProgress or
                    // CancelAsync unless these flags are set. The worker below calls
                    // ReportProgress and polls CancellationPending, and cancel_Click calls
                    // CancelAsync.
                    bw.WorkerReportsProgress = true;
                    bw.WorkerSupportsCancellation = true;
            #region bw_DoWork
            // ProgressChanged is raised on the thread that called RunWorkerAsync, here the UI
            // thread, so On_ProgressChanged can set progressBar1 directly.
            this.bw.ProgressChanged += new ProgressChangedEventHandler(this.On_ProgressChanged);
            // This handler runs off the UI thread once RunWorkerAsync below starts bw.
            this.bw.DoWork += delegate(object o, DoWorkEventArgs args)
            {
                #region SetVariables
                // The document, every XGraphics, the fonts and y are local to this run. Only
                // pageList, csvLines and the two path fields are shared with the enclosing method.
                PdfDocument document = new PdfDocument();
                document.Info.Title = "California Wildlife Habitat Relatinships Habitat Value Report";
                document.Info.Author = "Example Conservation Agency";

                //Add page 
                PdfPage page = document.AddPage();

                //Add Graphic
                XGraphics gfx = XGraphics.FromPdfPage(page);
                // pageList keeps each page's XGraphics in creation order, and every page break
                // below appends its new one. Page numbers in the form n/total are stamped through
                // this list only after the last page exists.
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
                // startPosition is the top of the current table row and previousStartPosition its
                // bottom once the row is finished. Together they bound the row's vertical grid
                // lines.
                int previousStartPosition = 0;

                //Set dimensions and margins
                int y = 35;
                // Coordinates are PDF points measured from the top-left corner. r_margin mirrors
                // the 35-point left margin, so on a page 612 points wide it is 577. The usable
                // width of an indented list line is r_margin - (leftMargin + 20) = 522.
                int leftMargin = 35;
                double r_margin = (double)page.Width - 35;

                //Setup report image
                XImage image = Resources.la_sci_sn_dornero_001;
                // The image is drawn at (75, 45) and y is not advanced for it. The header text is
                // laid out on its own, independent of the image's height.
                gfx.DrawImage(image, new XPoint() { X = 75, Y = 45 });

                //Current date
                gfx.DrawString(System.DateTime.Today.ToShortDateString(), bodyFont,
                    XBrushes.Black, new XRect((r_margin - 50), y, 30, 9), XStringFormats.TopLeft);

                //Publish information
                y += 25;

                // Each centred heading uses a rectangle that starts at leftMargin and is r_margin
                // wide and 9 points high. y steps by 10 after each line so consecutive lines do
                // not overlap.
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
                // The title depends only on weighted, and the subtitle below depends only on
                // calc. Any calc other than "A" is labelled geometric.
                string title = "";

                // The weighted flag chooses the title, the header labels, the extra left-hand
                // column block, the fifth vertical grid line and the extra CSV fields. All of
                // these branches must change together.
                if (weighted == true)
                    title = "WEIGHTED HABITAT VALUE COMPARISON REPORT";
                else
                    title = "HABITAT VALUE COMPARISON REPORT";

                gfx.DrawString(title, headingFont, XBrushes.Black,
                    new XRect(leftMargin, y, r_margin, 9), XStringFormats.Center);

                y += 10;
                // The rule sits 10 points under the title, and y moves only 2 more, so the
                // subtitle hangs just below the rule.
                gfx.DrawLine(pen, leftMargin, y, r_margin, y);
                y += 2;

                string subtitle = "";
                // calc is passed unchanged to getSuitValue for every row, so this subtitle names
                // the same choice that produces the printed numbers.
                if (calc == "A")
                    subtitle = "-Calculated Using Arithmetic Mean-";
                else
                    subtitle = "-Calculated Using Geometric Mean-";

                gfx.DrawString(subtitle, bodyFont,
                    XBrushes.Black, new XRect(leftMargin, y, r_margin, 9), XStringFormats.Center);

                y += 20;

                // The three disclaimer lines are separate fixed strings, each centred on its own.
                // A longer sentence would not wrap and would need its own DrawString and y step.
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
                // The first header row labels the column groups. Weighted reports label a left
                // block (x 340 to 410) and a right block (x 465 to 535). Unweighted reports have
                // only the right block, labelled at x 500.
                if (weighted == true)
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
                // Column positions are shared by header and data rows: ID at 40, name at 70, left
                // block C1/C2/difference at 340/380/410 (data difference at 420), right block at
                // 465/505/535 (data difference at 545). Vertical rules at 65, 325 and 450 and at
                // both margins frame these columns row by row.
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
                if (weighted == true)
                {
                    gfx.DrawString("C1", headingFont, XBrushes.Black, new XRect(340, y, 30, 8),
                            XStringFormats.TopLeft);
                    gfx.DrawString("C2", headingFont, XBrushes.Black, new XRect(380, y, 30, 8),
                            XStringFormats.TopLeft);
                    gfx.DrawString("C2 - C1", headingFont, XBrushes.Black, new XRect(410, y, 190, 8),
                            XStringFormats.TopLeft);
                }
                // After the column labels a rule is drawn, and startPosition marks it as the top
                // of the first data row.
                y += 15;
                gfx.DrawLine(pen, leftMargin, y, r_margin, y);
                startPosition = y;
                y += 2;
                #endregion

                // Sends the item count once before the loop, then -1 once per species further
                // down. On_ProgressChanged on the form receives these values exactly as sent. The same
                // count-then -1 pattern is repeated for locations, habitats, elements and species
                // below.
                this.bw.ReportProgress(combined.Count());

                // Each entry of combined is read as comma-separated fields, name first and ID
                // second. Only these two are used, and the ID drives both the printed row and
                // every SQL lookup below.
                foreach (string line in combined)
                {
                    string csvLine = "";

                    // After a cancel request the foreach still runs to the end of combined. Each
                    // remaining line only sets args.Cancel and draws or queries nothing.
                    if (this.bw.CancellationPending == true)
                    {
                        args.Cancel = true;
                    }
                    else
                    {
                        // Empty entries are skipped with no progress step, no table row and no CSV
                        // line.
                        if (line != "")
                        {
                            // One -1 per non-empty species keeps the bar in step with the rows
                            // actually drawn.
                            this.bw.ReportProgress(-1);
                            string[] data = line.Split(',');

                            #region newPage
                            // A new page starts when the next row would begin within 80 points of
                            // the first page's bottom edge. This limit is stricter than the 55
                            // used in the parameter sections and keeps rows clear of the page
                            // number printed at height - 40.
                            if (y >= (double)page.Height - 80)
                            {
                                //Add page 
                                gfx = XGraphics.FromPdfPage(document.AddPage());
                                // The new page's XGraphics is stored in pageList before anything
                                // is drawn on it, so it receives a page number later.
                                pageList.Add(gfx);
                                // The continuation page repeats only the two column header rows,
                                // not the publication block, starting again at y = 35. Resetting
                                // startPosition makes the grid lines on this page begin under its
                                // header.
                                y = 35;
                                if (weighted == true)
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
                                if (weighted == true)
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
                            // c1Avg gets one rounded score for each matching database row across
                            // all habitats in the C1 stage dictionary, and weightsC1 gets the
                            // matching weights. The C1 figure is therefore one average over every
                            // row pooled together, not an average of per-habitat averages.
                            List<double> c1Avg = new List<double>();
                            List<double> weightsC1 = new List<double>();
                            // habStageDictC1 maps a habitat code to the stage strings chosen for
                            // it under C1. A habitat whose stage list is empty adds nothing.
                            foreach (string hab in this.habStageDictC1.Keys)
                            {
                                // This mutates the form's own stage lists, dropping empty stage strings
                                // before they are turned into SQL terms. Each stage string must
                                // have at least two characters.
                                this.habStageDictC1[hab].RemoveAll(x => x == "");
                                List<string> whereHabitat = new List<string>();
                                if (this.habStageDictC1[hab].Count > 0)
                                {
                                    foreach (var stage in this.habStageDictC1[hab])
                                    {
                                        // Each stage string is read as two characters: the first
                                        // is matched to HAB_SIZE and the second to HAB_CC. Single
                                        // quotes are doubled inside the SQL literals.
                                        whereHabitat.Add("(HAB_SIZE = '" + stage[0].ToString().Replace("'", "''") + "'" + " AND " + "HAB_CC = '" + stage[1].ToString().Replace("'", "''") + "')");
                                    }

                                    // Example: ID "A1", habitat "XYZ" and stages "1S" and "2M"
                                    // give ID = 'A1' AND HAB_CODE = 'XYZ' AND ((HAB_SIZE = '1' AND
                                    // HAB_CC = 'S') OR (HAB_SIZE = '2' AND HAB_CC = 'M')). The OR
                                    // group always has at least one term, because the Count check
                                    // above skips habitats with no stages.
                                    string whereClause = "ID = '" + data[1].Replace("'", "''") + "'" + " AND " + "HAB_CODE = '" + hab.Replace("'", "''") + "'" + " AND " + "(" + string.Join(" OR ", whereHabitat) + ")";

                                    // The result is read as rows joined by '|', with fields joined
                                    // by ',' in the order requested here: REPRO, COVER, FEEDING,
                                    // HAB_SIZE, HAB_CC, ID. The indexes suit[0] to suit[4] below
                                    // depend on this order.
                                    string result = this.query.sqlDispatch("whereClauseQueryDistinct", "HABITAT", "REPRO|COVER|FEEDING|HAB_SIZE|" +
                                                    "HAB_CC|ID", whereClause, "");
                                    List<string> suitList = new List<string>();
                                    // A null or empty result leaves suitList empty, so a habitat
                                    // with no rows for this species adds neither scores nor
                                    // weights.
                                    if (result != "" && result != null)
                                    {
                                        suitList = result.Split('|').ToList<string>();
                                    }
                                    // Removing empty pieces drops any blank left by a trailing or
                                    // doubled '|', so no empty row is split and indexed.
                                    suitList.RemoveAll(x => x == "");

                                    // Each returned row is one distinct size and canopy
                                    // combination for this species and habitat, and each adds one
                                    // score.
                                    foreach (string row in suitList)
                                    {
                                        string[] suit = row.Split(',');

                                        // Reproduction, cover and feeding values are combined by
                                        // the form's getSuitValue using the arithmetic or geometric mode
                                        // in calc.
                                        double val = this.getSuitValue(suit[0], suit[1], suit[2], calc);

                                        // Only the weighted report needs a row's stage. suit[3]
                                        // and suit[4] rebuild the name of the weight control for
                                        // that size and canopy.
                                        if (weighted == true)
                                        {
                                            string name = "";
                                            // A row with an empty HAB_CC maps to a control name
                                            // ending in a space. For example, size "1" with no
                                            // canopy gives "s_1 ", while size "2" with canopy "M"
                                            // gives "s_2M".
                                            if (suit[4] == "")
                                                name = "s_" + suit[3] + " ";
                                            else
                                                name = "s_" + suit[3] + suit[4];
                                            // A control with exactly this name must exist in this
                                            // habitat's list in upDownDictC1, because Find returns
                                            // null when none matches and Value is then read from
                                            // null. The control's decimal Value is converted to
                                            // double for the arithmetic.
                                            double weight = (double)this.upDownDictC1[hab].Find(x => x.Name == name).Value;

                                            // weightsC1 keeps each weight rounded to two places.
                                            // Their total becomes the divisor of the weighted
                                            // average below.
                                            weightsC1.Add(Math.Round(weight, 2));
                                            val = val * weight;
                                        }

                                        // Each score is rounded to two places before it is stored,
                                        // so the averages below are built from rounded values. For
                                        // example, a geometric H, M, L score of about 0.6017 is
                                        // stored as 0.6.
                                        c1Avg.Add(Math.Round(val, 2));
                                    }
                                }
                            }
                            // Both figures stay 0 when no row matched, and the report then prints
                            // 0.00 rather than an empty cell.
                            double c1 = 0;
                            double c1Weighted = 0;
                            if (c1Avg.Count > 0)
                            {
                                if (weighted == true)
                                {
                                    // Weighted: c1 is the sum of value times weight divided by the
                                    // sum of weights, and c1Weighted is that sum alone. Example:
                                    // scores 0.66 and 1.0 with weights 2 and 1 give products 1.32
                                    // and 1.0, so c1Weighted = 2.32 and c1 = 2.32 / 3 = 0.77. If
                                    // every weight is 0 the division is 0/0, and the resulting NaN
                                    // is printed as is.
                                    c1 = Math.Round(c1Avg.Sum() / weightsC1.Sum(), 2);
                                    c1Weighted = Math.Round(c1Avg.Sum(), 2);
                                }
                                else
                                {
                                    // Unweighted: c1 is the plain mean of the rounded row scores.
                                    // For example, 0.66 and 1.0 give 0.83.
                                    c1 = Math.Round(c1Avg.Sum() / c1Avg.Count(), 2);
                                }
                            }
                            // c1 goes in the right block at x 465 and c1Weighted in the left block
                            // at x 340, both in the smaller dataFont.
                            gfx.DrawString(c1.ToString("0.00"), dataFont, XBrushes.Black,
                                new XRect(465, y, 30, 8), XStringFormats.TopLeft);
                            if (weighted == true)
                            {
                                gfx.DrawString(c1Weighted.ToString("0.00"), dataFont, XBrushes.Black,
                                    new XRect(340, y, 30, 8), XStringFormats.TopLeft);
                            }
                            #endregion
                            #region Compute C2 avg
                            // C2 repeats the C1 computation using habStageDictC2 and upDownDictC2.
                            // Any change to the query, to how weight controls are named or to the
                            // averaging must be made in both blocks to keep the two columns
                            // comparable.
                            List<double> c2Avg = new List<double>();
                            List<double> weightsC2 = new List<double>();
                            foreach (string hab in this.habStageDictC2.Keys)
                            {
                                // As for C1, this removes empty strings from the form's own C2
                                // stage lists, not from a copy.
                                this.habStageDictC2[hab].RemoveAll(x => x == "");
                                List<string> whereHabitat = new List<string>();
                                if (this.habStageDictC2[hab].Count > 0)
                                {
                                    foreach (var stage in this.habStageDictC2[hab])
                                    {
                                        whereHabitat.Add("(HAB_SIZE = '" + stage[0].ToString().Replace("'", "''") + "'" + " AND " + "HAB_CC = '" + stage[1].ToString().Replace("'", "''") + "')");
                                    }
                                    // The ID and habitat terms are built exactly as for C1, so
                                    // each condition sees the same species and differs only in its
                                    // stages.
                                    string whereClause = "ID = '" + data[1].Replace("'", "''") + "'" + " AND " + "HAB_CODE = '" + hab.Replace("'", "''") + "'" + " AND " + "(" + string.Join(" OR ", whereHabitat) + ")";

                                    string result = this.query.sqlDispatch("whereClauseQueryDistinct", "HABITAT", "REPRO|COVER|FEEDING|HAB_SIZE|" +
                                                    "HAB_CC|ID", whereClause, "");
                                    List<string> suitList = new List<string>();
                                    if (result != "" && result != null)
                                    {
                                        suitList = result.Split('|').ToList<string>();
                                    }
                                    suitList.RemoveAll(x => x == "");

                                    foreach (string row in suitList)
                                    {
                                        string[] suit = row.Split(',');

                                        double val = this.getSuitValue(suit[0], suit[1], suit[2], calc);

                                        if (weighted == true)
                                        {
                                            string name = "";
                                            if (suit[4] == "")
                                                name = "s_" + suit[3] + " ";
                                            else
                                                name = "s_" + suit[3] + suit[4];
                                            // The weight comes from the C2 weight controls, which
                                            // may differ from C1's even for the same stage.
                                            double weight = (double)this.upDownDictC2[hab].Find(x => x.Name == name).Value;

                                            weightsC2.Add(Math.Round(weight, 2));
                                            val = val * weight;
                                        }

                                        c2Avg.Add(Math.Round(val, 2));
                                    }
                                }
                            }
                            // As for C1, both figures stay 0 when no C2 row matched.
                            double c2 = 0;
                            double c2Weighted = 0;
                            if (c2Avg.Count > 0)
                            {
                                if (weighted == true)
                                {
                                    c2 = Math.Round(c2Avg.Sum() / weightsC2.Sum(), 2);
                                    c2Weighted = Math.Round(c2Avg.Sum(), 2);
                                }
                                else
                                {
                                    c2 = Math.Round(c2Avg.Sum() / c2Avg.Count(), 2);
                                }
                            }
                            // c2 is drawn at x 505 in the right block. c2Weighted is drawn further
                            // down, together with the weighted difference.
                            gfx.DrawString(c2.ToString("0.00"), dataFont, XBrushes.Black,
                                new XRect(505, y, 30, 8), XStringFormats.TopLeft);
                            #endregion
                            #region difference
                            // The difference is taken from the already rounded averages, and
                            // positive means C2 scores higher. For example, c1 = 0.77 and c2 =
                            // 0.55 print -0.22.
                            double difference = Math.Round((c2 - c1), 2);
                            // weightedDif stays 0 in unweighted reports. It is only appended to
                            // the CSV when weighted is true.
                            double weightedDif = 0;
                            gfx.DrawString(difference.ToString("0.00"), dataFont, XBrushes.Black,
                                new XRect(545, y, 30, 8), XStringFormats.TopLeft);
                            if (weighted == true)
                            {
                                gfx.DrawString(c2Weighted.ToString("0.00"), dataFont, XBrushes.Black,
                                    new XRect(380, y, 30, 8), XStringFormats.TopLeft);
                                // The weighted difference uses the sums, not the averages. For
                                // example, c1Weighted 2.32 and c2Weighted 1.5 give 1.5 - 2.32 =
                                // -0.82, drawn at x 420.
                                weightedDif = Math.Round((c2Weighted - c1Weighted), 2);
                                gfx.DrawString(weightedDif.ToString("0.00"), dataFont, XBrushes.Black,
                                    new XRect(420, y, 30, 8), XStringFormats.TopLeft);
                            }
                            #endregion

                            // CSV fields are written in the same order as the header chosen when
                            // the CSV is written: ID, name, the two weighted values and their
                            // difference when weighted, then c1, c2 and difference.
                            csvLine = csvLine + data[1] + "," + data[0] + ",";
                            // data[0] came from splitting on commas, so the name cannot contain
                            // one and is written without quoting. The doubles are appended with no
                            // format string, so 0.80 appears as 0.8 in the CSV while the PDF shows
                            // 0.80.
                            if (weighted == true)
                            {
                                csvLine = csvLine + c1Weighted + "," + c2Weighted + ",";
                                csvLine = csvLine + weightedDif + ",";
                            }
                            csvLine = csvLine + c1 + "," + c2 + "," + difference;
                            // csvLines is only collected here. It is written after both parameter
                            // passes, and only when no cancel was pending after the species loop.
                            csvLines.Add(csvLine);

                            // Each data row is 12 points high. The rule at its bottom also serves
                            // as the top of the next row after a 2-point gap.
                            y += 12;
                            gfx.DrawLine(pen, leftMargin, y, r_margin, y);
                            previousStartPosition = y;
                            // Vertical rules run from the row's top to its bottom at x 450, at x
                            // 65, at both margins and, for weighted reports, at x 325. Drawing
                            // them per row rather than once per page keeps them right across page
                            // breaks.
                            gfx.DrawLine(pen, 450, startPosition, 450, previousStartPosition);
                            gfx.DrawLine(pen, 65, startPosition, 65, previousStartPosition);
                            gfx.DrawLine(pen, leftMargin, startPosition, leftMargin, previousStartPosition);
                            gfx.DrawLine(pen, r_margin, startPosition, r_margin, previousStartPosition);
                            if (weighted == true)
                                gfx.DrawLine(pen, 325, startPosition, 325, previousStartPosition);
                            // The next row's grid lines start at this bottom rule.
                            startPosition = y;
                            y += 2;

                        }
                    }

                }

                // This reads as (!CancellationPending) == true. The summary, the parameter pages,
                // the CSV and the save run only if no cancel was requested by the end of the
                // species loop.
                if (!this.bw.CancellationPending == true)
                {
                    // From here on, page breaks use the 55-point limit and redraw no column
                    // headers, since no table follows.
                    y += 10;

                    if (y >= (double)page.Height - 55)
                    {
                        //Add page 
                        gfx = XGraphics.FromPdfPage(document.AddPage());
                        pageList.Add(gfx);
                        y = 35;
                    }

                    // The total counts every entry of combined, including any empty entries the
                    // loop skipped. It is centred across the full page width.
                    gfx.DrawString("Total Number of Species:  " + combined.Count, bodyFont, XBrushes.Black,
                            new XRect(0, y, page.Width, 8), XStringFormats.Center);

                    // A 25-point gap separates the total from the first parameter block.
                    y += 25;

                    if (y >= (double)page.Height - 55)
                    {
                        //Add page 
                        gfx = XGraphics.FromPdfPage(document.AddPage());
                        pageList.Add(gfx);
                        y = 35;
                    }

                    // The loop body runs exactly twice: first with cond "C1", then, after cond
                    // switches to "C2", once more before the break.
                    bool isFirstRun = true;
                    string cond = "C1";
                    while (true)
                    {
                        // These headings are reset on every pass because the sections below reuse
                        // the same variables for later headings. Without the reset, the C2 pass
                        // would open with the previous pass's last labels.
                        string spec_string = "Included Species";
                        string loc_string = "Included Locations";
                        string hab_string = "Included Habitats & (Stages)";
                        string elem_string = "Excluded Elements";


                        // The cond suffix in this heading is the only visible marker of which
                        // condition the following block describes.
                        gfx.DrawString("Query Parameters (" + cond + ")", headingFont, XBrushes.Black,
                                new XRect(0, y, page.Width, 9), XStringFormats.Center);

                        y += 11;
                        gfx.DrawLine(pen, leftMargin, y, r_margin, y);

                        y += 10;
                        // Each later section checks the 55-point limit again before drawing,
                        // because sections have no fixed height and y only grows on a page.
                        if (y >= (double)page.Height - 55)
                        {
                            //Add page 
                            gfx = XGraphics.FromPdfPage(document.AddPage());
                            pageList.Add(gfx);
                            y = 35;
                        }

                        // Reads the form's non-public instance fields by name, built as prefix +
                        // "C1"/"C2". Renaming any of these fields in the form makes this call fail at
                        // run time, not at compile time. Each field must hold the cast type.
                        List<string> loc = (List<string>)this.GetType().InvokeMember("storedLocs" + cond,
                                                      System.Reflection.BindingFlags.NonPublic |
                                                      System.Reflection.BindingFlags.GetField |
                                                      System.Reflection.BindingFlags.Instance,
                                                      null,
                                                      this, null);
                        // Habitats, elements, species, statuses, both season lists and the two
                        // thresholds are read the same way for the current condition. The two
                        // thresholds must be strings and all the others List of string.
                        List<string> hab = (List<string>)this.GetType().InvokeMember("storedHabs" + cond,
                                                   System.Reflection.BindingFlags.NonPublic |
                                                   System.Reflection.BindingFlags.GetField |
                                                   System.Reflection.BindingFlags.Instance,
                                                   null,
                                                   this, null);
                        List<string> elem = (List<string>)this.GetType().InvokeMember("storedElems" + cond,
                                                    System.Reflection.BindingFlags.NonPublic |
                                                    System.Reflection.BindingFlags.GetField |
                                                    System.Reflection.BindingFlags.Instance,
                                                    null,
                                                    this, null);
                        List<string> spec = (List<string>)this.GetType().InvokeMember("storedSpecs" + cond,
                                                    System.Reflection.BindingFlags.NonPublic |
                                                    System.Reflection.BindingFlags.GetField |
                                                    System.Reflection.BindingFlags.Instance,
                                                    null,
                                                    this, null);
                        List<string> stat = (List<string>)this.GetType().InvokeMember("storedStatus" + cond,
                                                     System.Reflection.BindingFlags.NonPublic |
                                                     System.Reflection.BindingFlags.GetField |
                                                     System.Reflection.BindingFlags.Instance,
                                                     null,
                                                     this, null);
                        List<string> locSea = (List<string>)this.GetType().InvokeMember("storedLocSeas" + cond,
                                                       System.Reflection.BindingFlags.NonPublic |
                                                       System.Reflection.BindingFlags.GetField |
                                                       System.Reflection.BindingFlags.Instance,
                                                       null,
                                                       this, null);
                        List<string> habSea = (List<string>)this.GetType().InvokeMember("storedHabSeas" + cond,
                                                       System.Reflection.BindingFlags.NonPublic |
                                                       System.Reflection.BindingFlags.GetField |
                                                       System.Reflection.BindingFlags.Instance,
                                                       null,
                                                       this, null);
                        string habThresh = (string)this.GetType().InvokeMember("storedHabThresh" + cond,
                                                          System.Reflection.BindingFlags.NonPublic |
                                                          System.Reflection.BindingFlags.GetField |
                                                          System.Reflection.BindingFlags.Instance,
                                                          null,
                                                          this, null);
                        string elemThresh = (string)this.GetType().InvokeMember("storedElemThresh" + cond,
                                                        System.Reflection.BindingFlags.NonPublic |
                                                        System.Reflection.BindingFlags.GetField |
                                                        System.Reflection.BindingFlags.Instance,
                                                        null,
                                                        this, null);

                        // When every available species is selected, the list is emptied so the
                        // report shows "All Species Included". Because reflection returns the form's own
                        // List instance, this also clears the stored selection on the form.
                        if (spec.Count == this.spec_availableList.Items.Count)
                        {
                            spec.Clear();
                        }

                        // OrderBy builds new lists, so sorting for display leaves the form's stored
                        // order unchanged.
                        loc = loc.OrderBy(x => x).ToList();
                        hab = hab.OrderBy(x => x).ToList();
                        elem = elem.OrderBy(x => x).ToList();
                        stat = stat.OrderBy(x => x).ToList();
                        // spec is left out of this sorting, so species print in the order stored
                        // on the form.
                        habSea = habSea.OrderBy(x => x).ToList();
                        locSea = locSea.OrderBy(x => x).ToList();

                        // Cancellation is checked once per pass. A cancel seen here skips this
                        // pass's drawing, but the loop still moves on to C2 and the CSV is still
                        // written below.
                        if (this.bw.CancellationPending == true)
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
                            // When the heading itself forces a new page, it goes at the top of
                            // that page. Both branches draw the same heading and advance y by 10.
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

                        // outputString is the line being filled and outputStringSize its measured
                        // size. Both are reset before every list section so text never carries
                        // over between sections.
                        string outputString = "";
                        XSize outputStringSize = new XSize();

                        // An empty list means no filter is stored for this condition, and it is
                        // shown in red as all included.
                        if (loc.Count == 0)
                        {
                            gfx.DrawString("All Locations Included", bodyFont, XBrushes.Red,
                                    new XRect(leftMargin + 20, y, r_margin, 8), XStringFormats.TopLeft);
                            y += 10;
                        }
                        else
                        {
                            int counter = 1;
                            string seperator = ", ";

                            // Locations start a new progress phase of loc.Count steps.
                            this.bw.ReportProgress(loc.Count);

                            foreach (string item in loc)
                            {
                                this.bw.ReportProgress(-1);

                                // counter equals loc.Count only on the last item, which is written
                                // without the trailing ", ".
                                if (counter == loc.Count)
                                    seperator = "";

                                // Page breaks can happen between items, so one list may continue
                                // at the top of the next page.
                                if (y >= (double)page.Height - 55)
                                {
                                    //Add page 
                                    gfx = XGraphics.FromPdfPage(document.AddPage());
                                    pageList.Add(gfx);
                                    y = 35;
                                }

                                // Items are title-cased before they are measured, so the width
                                // test uses the text actually drawn.
                                string stringItem = appControl.TitleCaseString(item) + seperator;

                                // This is a greedy wrap: if the line plus the next item would
                                // exceed r_margin - (leftMargin + 20), the line is drawn and the
                                // item starts a new one; otherwise the item is appended. Example:
                                // with 522 points available, a 500-point line and a 30-point item
                                // flush the line, and the new line holds just the item.
                                if (outputStringSize.Width + gfx.MeasureString(stringItem, bodyFont).Width >
                                    r_margin - (leftMargin + 20))
                                {
                                    gfx.DrawString(outputString, bodyFont, XBrushes.Black,
                                    new XRect(leftMargin + 20, y, r_margin, 8), XStringFormats.TopLeft);
                                    y += 10;
                                    // The item that did not fit becomes the start of the next
                                    // line, separator included.
                                    outputString = stringItem;
                                    outputStringSize = gfx.MeasureString(outputString, bodyFont);
                                }
                                else
                                {
                                    // The size is re-measured from the whole string rather than
                                    // added up item by item.
                                    outputString += stringItem;
                                    outputStringSize = gfx.MeasureString(outputString, bodyFont);
                                }
                                counter++;
                            }

                            // The loop only draws a line when an item does not fit, so the last
                            // partial line is drawn here.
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
                        // loc_string now holds this section's heading. It is reset to the location
                        // label at the top of the next pass.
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

                        // This extra check sits between the heading and the first item, so the
                        // season list can start on a new page away from its heading.
                        if (y >= (double)page.Height - 55)
                        {
                            //Add page 
                            gfx = XGraphics.FromPdfPage(document.AddPage());
                            pageList.Add(gfx);
                            y = 35;
                        }

                        outputString = "";
                        outputStringSize = new XSize();

                        // Location seasons wrap like locations but send no progress reports.
                        if (locSea.Count == 0)
                        {
                            gfx.DrawString("All Location Seasons Included", bodyFont, XBrushes.Red,
                                    new XRect(leftMargin + 20, y, r_margin, 8), XStringFormats.TopLeft);
                            y += 10;
                        }
                        else
                        {
                            int counter = 1;
                            string seperator = ", ";

                            foreach (string item in locSea)
                            {
                                if (counter == locSea.Count)
                                    seperator = "";

                                if (y >= (double)page.Height - 55)
                                {
                                    //Add page 
                                    gfx = XGraphics.FromPdfPage(document.AddPage());
                                    pageList.Add(gfx);
                                    y = 35;
                                }

                                string stringItem = appControl.TitleCaseString(item) + seperator;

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
                                counter++;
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

                        // Ten points of space precede the closing rules of the location block.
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
                        // Two rules 2 points apart close the location block. The same double rule
                        // later separates the habitat, element and species blocks.
                        y += 2;

                        //Light line
                        gfx.DrawLine(pen, leftMargin, y, r_margin, y);
                        y += 10;

                        // Weighted reports add the weight notation to the habitat heading,
                        // matching the bracketed weights added to each stage below.
                        if (weighted == true)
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

                        // hab entries are read as "name,code": the name is printed, and field 1,
                        // the code, is the key into the stage and weight dictionaries.
                        if (hab.Count == 0)
                        {
                            gfx.DrawString("All Habitats Included", bodyFont, XBrushes.Red,
                                    new XRect(leftMargin + 20, y, r_margin, 8), XStringFormats.TopLeft);
                            y += 10;
                        }
                        else
                        {
                            // The dictionary name is built from cond, so each pass reads its own
                            // condition's stage dictionary and weight controls.
                            Dictionary<string, List<string>> habStage = (Dictionary<string, List<string>>)this.GetType().InvokeMember("habStageDict" + cond,
                                              System.Reflection.BindingFlags.NonPublic |
                                              System.Reflection.BindingFlags.GetField |
                                              System.Reflection.BindingFlags.Instance,
                                              null,
                                              this, null);

                            #region Weight Stuff
                            Dictionary<string, List<NumericUpDown>> updown = (Dictionary<string, List<NumericUpDown>>)this.GetType().InvokeMember("upDownDict" + cond,
                                              System.Reflection.BindingFlags.NonPublic |
                                              System.Reflection.BindingFlags.GetField |
                                              System.Reflection.BindingFlags.Instance,
                                              null,
                                              this, null);
                            #endregion

                            // counter and seperator play the same role as in the other lists. Here
                            // the separator is attached after a habitat's last stage piece, not
                            // after its name.
                            int counter = 1;
                            string seperator = ", ";

                            // Habitats start a new progress phase of hab.Count steps.
                            this.bw.ReportProgress(hab.Count);

                            foreach (string item in hab)
                            {
                                this.bw.ReportProgress(-1);

                                if (counter == hab.Count)
                                    seperator = "";

                                if (y >= (double)page.Height - 55)
                                {
                                    //Add page 
                                    gfx = XGraphics.FromPdfPage(document.AddPage());
                                    pageList.Add(gfx);
                                    y = 35;
                                }

                                string stageString = "";
                                // A habitat whose code is not a key of the stage dictionary, or
                                // whose stage list is empty, gets no stage text and prints with
                                // its name only.
                                if (habStage.Keys.Contains(item.Split(',')[1]) == true)
                                {
                                    if (habStage[item.Split(',')[1]].Count > 0)
                                    {
                                        List<string> stages = habStage[item.Split(',')[1]];

                                        // Weighted reports write each stage as stage[weight], for
                                        // example "2M[3]", using the weight control that matches
                                        // the stage. A stage with no matching control is kept
                                        // bare.
                                        if (weighted == true)
                                        {
                                            List<string> stages_w = new List<string>();
                                            foreach (string stage in habStage[item.Split(',')[1]])
                                            {
                                                // If the weight dictionary has no entry for this
                                                // habitat, no stage is added to stages_w. The check
                                                // below then falls back to the plain stage list.
                                                if (updown.ContainsKey(item.Split(',')[1]))
                                                {
                                                    // The weight control of a stage is the one whose
                                                    // "s_" name ends in that stage's two characters.
                                                    NumericUpDown updown1 = updown[item.Split(',')[1]].Find(x => x.Name.Substring(2, 2) == stage);
                                                    // The control lookup reads two characters from index
                                                    // 2 of each name, so every control name in the list
                                                    // must be at least four characters long.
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
                                            // stages is replaced only when at least one weighted
                                            // or bare stage was collected.
                                            if (stages_w.Count > 0)
                                            {
                                                stages = stages_w;
                                            }
                                        }

                                        // Example: stages "1S" and "2M" give "(1S, 2M)", and with
                                        // weights 2 and 1 "(1S[2], 2M[1])".
                                        stageString = "(" + String.Join(", ", stages) + ")";
                                    }
                                }
                                // The habitat name is added without a separator. The separator
                                // follows its last stage piece below.
                                string stringItem = appControl.TitleCaseString(item.Split(',')[0]);

                                // The name is wrapped as a unit, like items in the other lists.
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

                                // The stage text is split again on commas so that a long stage
                                // list can wrap between stages.
                                int stageNum = 1;
                                string hab_seperator = ",";
                                // Example: "(1S, 2M)" splits into "(1S" and " 2M)". The first
                                // piece gets "," and the last gets seperator, so the text reads
                                // "Name(1S, 2M), " for every habitat but the last. An empty
                                // stageString splits into one empty piece that only adds
                                // seperator, giving "Name, ".
                                foreach (string stage in stageString.Split(','))
                                {
                                    // Only the last piece swaps the inner comma for the
                                    // between-habitats separator, which is empty after the final
                                    // habitat.
                                    if (stageNum == stageString.Split(',').Count())
                                    {
                                        hab_seperator = seperator;
                                    }
                                    // Wrapping is tested per stage piece, so a habitat's name and
                                    // its stages can end up on different lines.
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

                                counter++;
                            }

                            // As in the other lists, the last partial line is drawn after the
                            // loop.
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
                        // hab_string is reused for the threshold heading. It is reset at the top
                        // of the next pass.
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

                        // The threshold strings are printed as stored on the form, with no formatting.
                        gfx.DrawString(habThresh, bodyFont, XBrushes.Black,
                                new XRect(leftMargin + 20, y, r_margin, 8), XStringFormats.TopLeft);
                        // The 20-point step leaves a blank line after the single threshold value.
                        y += 20;
                        // The habitat seasons heading is followed by an 11-point step, one point
                        // more than most headings here.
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

                        // Habitat seasons wrap like the other lists and send no progress reports.
                        if (habSea.Count == 0)
                        {
                            gfx.DrawString("All Habitat Seasons Included", bodyFont, XBrushes.Red,
                                    new XRect(leftMargin + 20, y, r_margin, 8), XStringFormats.TopLeft);
                            y += 10;
                        }
                        else
                        {
                            int counter = 1;
                            string seperator = ", ";

                            foreach (string item in habSea)
                            {

                                if (counter == habSea.Count)
                                    seperator = "";

                                if (y >= (double)page.Height - 55)
                                {
                                    //Add page 
                                    gfx = XGraphics.FromPdfPage(document.AddPage());
                                    pageList.Add(gfx);
                                    y = 35;
                                }

                                string stringItem = appControl.TitleCaseString(item) + seperator;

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

                                counter++;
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

                        // Ten points of space, then the double rule that separates the habitat
                        // block from the elements.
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

                        // Elements are exclusions, so an empty list reads "No Elements Excluded"
                        // rather than all included.
                        if (elem.Count == 0)
                        {
                            gfx.DrawString("No Elements Excluded", bodyFont, XBrushes.Red,
                                    new XRect(leftMargin + 20, y, r_margin, 8), XStringFormats.TopLeft);
                            y += 10;
                        }
                        else
                        {
                            int counter = 1;
                            string seperator = ", ";

                            // Elements start a new progress phase of elem.Count steps.
                            this.bw.ReportProgress(elem.Count);

                            foreach (string item in elem)
                            {
                                this.bw.ReportProgress(-1);

                                if (counter == elem.Count)
                                    seperator = "";

                                if (y >= (double)page.Height - 55)
                                {
                                    //Add page 
                                    gfx = XGraphics.FromPdfPage(document.AddPage());
                                    pageList.Add(gfx);
                                    y = 35;
                                }

                                string stringItem = appControl.TitleCaseString(item) + seperator;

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

                                counter++;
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
                        // elem_string is reused for the threshold heading, in the same way as
                        // hab_string above.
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

                        gfx.DrawString(elemThresh, bodyFont, XBrushes.Black,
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

                        // When all species were selected, the Clear above makes this branch print
                        // "All Species Included".
                        if (spec.Count == 0)
                        {
                            gfx.DrawString("All Species Included", bodyFont, XBrushes.Red,
                                    new XRect(leftMargin + 20, y, r_margin, 8), XStringFormats.TopLeft);
                            y += 10;
                        }
                        else
                        {
                            int counter = 1;
                            string seperator = ", ";

                            // Species start a new progress phase of spec.Count steps. No phase
                            // starts when the list was cleared.
                            this.bw.ReportProgress(spec.Count);

                            foreach (string item in spec)
                            {
                                this.bw.ReportProgress(-1);

                                if (counter == spec.Count)
                                    seperator = "";

                                if (y >= (double)page.Height - 55)
                                {
                                    //Add page 
                                    gfx = XGraphics.FromPdfPage(document.AddPage());
                                    pageList.Add(gfx);
                                    y = 35;
                                }

                                string stringItem = appControl.TitleCaseString(item) + seperator;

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

                                counter++;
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
                        // spec_string is reused for the status heading.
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

                        // Statuses wrap like the other lists and report no progress.
                        if (stat.Count == 0)
                        {
                            gfx.DrawString("All Statuses Included", bodyFont, XBrushes.Red,
                                    new XRect(leftMargin + 20, y, r_margin, 8), XStringFormats.TopLeft);
                            y += 10;
                        }
                        else
                        {
                            int counter = 1;
                            string seperator = ", ";

                            foreach (string item in stat)
                            {

                                if (counter == stat.Count)
                                    seperator = "";

                                if (y >= (double)page.Height - 55)
                                {
                                    //Add page 
                                    gfx = XGraphics.FromPdfPage(document.AddPage());
                                    pageList.Add(gfx);
                                    y = 35;
                                }

                                string stringItem = appControl.TitleCaseString(item) + seperator;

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

                                counter++;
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

                        // A single rule closes each condition's block, and the loop then moves on
                        // to C2 or ends.
                        gfx.DrawLine(pen, leftMargin, y, r_margin, y);

                        y += 10;
                        }

                        if (isFirstRun == true)
                        {
                            isFirstRun = false;
                            // The second pass reads every stored field with the "C2" suffix.
                            cond = "C2";
                        }
                        else
                        {
                            break;
                        }
                    };

                    // StreamWriter creates the file at csvPath, or overwrites it. The GUID name
                    // makes it a new file on every run.
                    using (StreamWriter file = new StreamWriter(csvPath))
                    {
                        string header = "";
                        
                        // Weighted files have eight columns and unweighted files five. They must
                        // stay aligned with the csvLine order built in the species loop.
                        if(weighted == true)
                            header = "CWHR_ID, NAME, C1_RTG, C2_RTG, RTG_DIF, C1_WTD_AVG, C2_WTD_AVG, WTD_AVG_DIF";
                        else
                            header = "CWHR_ID, NAME, C1_AVG, C2_AVG, AVG_DIF";
                        // The header is written first, then one line per species in table order.
                        file.WriteLine(header);

                        foreach (string line in csvLines)
                        {
                            file.WriteLine(line);
                        }
                    }

                    // Checked again because a cancel during the two parameter passes still reaches
                    // this point. In that case the PDF is neither numbered nor saved, and the else
                    // branch below runs.
                    if (!this.bw.CancellationPending == true)
                    {
                        #region PageNumbers
                        // Page numbers go on last because document.PageCount is only final now.
                        // Each stored XGraphics draws "n/total" centred 40 points above the first
                        // page's bottom edge.
                        int pageNum = 1;
                        foreach (XGraphics g in pageList)
                        {
                            g.DrawString(pageNum.ToString() + "/" + document.PageCount, bodyFont,
                                XBrushes.Black, new XRect(0, (double)page.Height - 40, (double)page.Width, 9),
                                XStringFormats.Center);
                            pageNum++;
                        }
                        #endregion

                        #region savePDF
                        // The save is retried until it succeeds or the user declines. Retry goes
                        // round again, while Abort or Ignore set args.Cancel and leave the loop.
                        while (true)
                        {
                            try
                            {
                                // On success break leaves the loop at once, skipping the message
                                // box.
                                document.Save(savePath);
                                break;
                            }
                            catch
                            {
                                if (MessageBox.Show("Error saving PDF.  Please ensure that a PDF of the same name is not " +
                                "currently open and try again.", "CWHR Error", MessageBoxButtons.AbortRetryIgnore,
                                MessageBoxIcon.Error) == DialogResult.Retry)
                                    continue;
                                // A cancelled DoWork reaches RunWorkerCompleted with its Cancelled
                                // flag set, so a failed save is reported the same way as a user
                                // cancel.
                                args.Cancel = true;
                            }
                            break;
                        }
                        #endregion
                    }
                    else
                    {
                        // A cancel that comes after the species loop skips the save, so the run is
                        // marked cancelled and no report is opened on a PDF that was never written.
                        args.Cancel = true;
                    }
                }
            };
            #endregion
                    // bw_WorkerCompleted runs on the UI thread after DoWork returns. Cancelled is
                    // set whenever the handler set args.Cancel.
                    bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bw_WorkerCompleted);
                    // Value is reset before the worker starts so a previous run's bar does not
                    // carry over.
                    progressBar1.Value = 0;
                    // This maximum is provisional. The worker's first ReportProgress replaces it
                    // with combined.Count() and sets Value back to 0.
                    progressBar1.Maximum = combined.Count() - 1;
                    progressLab.Visible = true;
                    // Disables the input tabs and the tabPage3 controls, and enables cancel,
                    // progressLab and progressBar1, so cancel is the only button left to use
                    // during the run.
                    enableAllButCancel(false);
                    // DoWork starts on a thread-pool thread and this call returns at once, so the
                    // method ends while the report is still being built.
                    bw.RunWorkerAsync();
                }
            }
            catch
            {
                // Only exceptions raised on the UI thread before the worker starts land here.
                // Re-enabling the tab control gives the form back to the user.
                MessageBox.Show("Error writing to PDF.", "CWHR Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                twoQueryTabControl.Enabled = true;
            }
        }

        /// <summary>
        /// Progress of the habitat value worker: -1 steps the bar on, any other value is the number
        /// of steps to come.
        /// </summary>
        private void On_ProgressChanged(object o, ProgressChangedEventArgs args)
        {
            // -1 is a single step, and any other value starts a new phase with that many steps.
            // For example, 3 followed by three -1 values moves the bar from 0/3 to 3/3. The value
            // is a raw count, not a percentage; ReportProgress passes any integer through.
            if (args.ProgressPercentage == -1)
            {
                // ProgressBar throws ArgumentOutOfRangeException if Value exceeds Maximum, so a
                // phase must send no more -1 reports than the count it announced.
                progressBar1.Value = progressBar1.Value + 1;
            }
            else
            {
                // Maximum is set before Value is reset, so a shorter new phase never leaves Value
                // above the new limit.
                progressBar1.Maximum = args.ProgressPercentage;
                progressBar1.Value = 0;
            }
        }

        /// <summary>
        /// Combines three letter ratings into one score. Arithmetic: H, M, L give (1.0 + 0.66 +
        /// 0.33) / 3, about 0.663. Geometric: the cube root of 1.0 times 0.66 times 0.33, which is
        /// the cube root of 0.2178, about 0.602. A letter other than H, M or L counts as 0, which
        /// lowers the arithmetic mean and makes the geometric mean 0.
        /// </summary>
        private double getSuitValue(string R, string C, string F, string calcType)
        {
            var val = 0.0;
            var rValue = getRating(R);
            var cValue = getRating(C);
            var fValue = getRating(F);
            var productVal = 0.0;
            if (calcType == "A")
            {
                // The sum is a double, so the division by the integer 3 is done in floating point,
                // not integer division.
                productVal = (rValue + cValue + fValue) / 3;
            }
            else
            {
                productVal = Math.Pow(rValue * cValue * fValue, 1.0 / 3);
            }
                
            // When all three ratings are 0 the result is 0.0; in every other case it is
            // productVal. So the geometric mean of H, H and an unrated letter is 0, while the
            // arithmetic mean is 0.67.
            if (productVal == 0 && (rValue == 0.0 && cValue == 0.0 && fValue == 0.0))
                val = 0.0;
            else
            {
                val = productVal;
            }
            
            return val;
        }

        /// <summary>
        /// Maps "H", "M" and "L" to 1.0, 0.66 and 0.33. The comparisons are case-sensitive, so
        /// lower-case letters, null or any other string give 0.0.
        /// </summary>
        private double getRating(string val)
        {
            var rating = 0.0;
            if (val == "H")
            {
                rating = 1.0;
            }
            if (val == "M")
            {
                // 0.66f and 0.33f are float literals, so the stored doubles are the nearest float
                // values and differ from 0.66 and 0.33 in the last digits. The two-place rounding
                // in the report hides this.
                rating = 0.66f;
            }
            if (val == "L")
            {
                rating = 0.33f;
            }
            return rating;
        }

        /// <summary>
        /// Maps selection index 0, 1 or 2 to Low, Medium or High. Any other index, including -1 for
        /// no selection, gives an empty string.
        /// </summary>
        private string getHabThresholdString(int index)
        {
            if (index == 0)
                return "Low";
            else if (index == 1)
                return "Medium";
            else if (index == 2)
                return "High";
            return "";
        }

        /// <summary>
        /// Element thresholds follow the same scheme: 0 Essential, 1 Secondary, 2 Preferred, any
        /// other index empty.
        /// </summary>
        private string getElemThresholdString(int index)
        {
            if (index == 0)
                return "Essential";
            else if (index == 1)
                return "Secondary";
            else if (index == 2)
                return "Preferred";
            return "";
        }

        /// <summary>
        /// stat true enables the input tabs and the tabPage3 controls and disables cancel,
        /// progressLab and progressBar1; false does the reverse.
        /// </summary>
        private void enableAllButCancel(bool stat)
        {
            tabPage1.Enabled = tabPage2.Enabled = tabPage5.Enabled = tabPage6.Enabled = tabPage7.Enabled = tabPage8.Enabled = stat;
            // tabPage4 is changed only when toggleStages is checked, so it keeps its current state
            // otherwise.
            if (toggleStages.Checked == true)
            {
                tabPage4.Enabled = stat;
            }
            
            // Only direct children of tabPage3 are toggled. Controls nested inside them follow
            // their container's Enabled state.
            foreach (Control x in tabPage3.Controls)
            {
                if (x != cancel && x != progressLab && x != progressBar1)
                {
                    x.Enabled = stat;
                }
                else
                {
                    x.Enabled = !stat;
                }
                    
            }
        }

        /// <summary>
        /// Season codes Y, S, W and M map to names. Any other code returns null, whereas the
        /// threshold helpers return an empty string.
        /// </summary>
        private string getSeason(string seasonCode)
        {
            if (seasonCode == "Y")
                return "Yearlong";
            else if (seasonCode == "S")
                return "Summer";
            else if (seasonCode == "W")
                return "Winter";
            else if (seasonCode == "M")
                return "Migrant";
            return null;
        }

        /// <summary>
        /// Only the exact string "NATIVE" stays native. Everything else, including null and empty,
        /// is reported as INTRODUCED.
        /// </summary>
        private string getNativeIntro(string status)
        {
            if (status == "NATIVE")
                return "NATIVE";
            else
                return "INTRODUCED";
        }

        /// <summary>
        /// Returns text whenever stat is not the empty string, null included. An empty stat gives
        /// String.Empty.
        /// </summary>
        private string getStatus(string text, string stat)
        {
            if (stat != "")
                return text;
            else
                return String.Empty;
        }

        /// <summary>
        /// Returns the C1 or C2 control for the named list, chosen by whether that list's condition
        /// combo box is at index 0. An unknown name returns null, which the callers' "as ListBox"
        /// passes on unchanged.
        /// </summary>
        private Control getConControl(string control)
        {
            if (control == "location")
            {
                if (locConditionBox.SelectedIndex == 0)
                {
                    return loc_selectedList_C1;
                }
                else
                    return loc_selectedList_C2;

            }
            else if (control == "habBox")
            {
                if (habConditionBox.SelectedIndex == 0)
                {
                    return habitatsBoxC1;
                }
                else
                    return habitatsBoxC2;
            }
            else if (control == "habStage")
            {
                if (habStageConditionBox.SelectedIndex == 0)
                {
                    return habStageBoxC1;
                }
                else
                    return habStageBoxC2;
            }
            else if (control == "species")
            {
                if (specConditionBox.SelectedIndex == 0)
                {
                    return spec_selectedList_C1;
                }
                else
                    return spec_selectedList_C2;
            }
            return null;
        }
        /// <summary>
        /// Shows the C1 or C2 version of one criteria panel. The combo box chooses the label text,
        /// a primary pair of controls and an optional second pair. Index 0 shows C1 and hides C2,
        /// and any other index does the reverse. The combo box must be one of the seven tested
        /// below, or controlC1 and labeler stay null.
        /// </summary>
        private void toggleCondition(ComboBox comboBox)
        {
            var label = "";
            Control controlC1 = null;
            Control controlC2 = null;
            Control controlC1_2 = null;
            Control controlC2_2 = null;
            Control controlC1_3 = null;
            Control controlC2_3 = null;
            Label labeler = null;
            if (comboBox == locConditionBox)
            {
                label = "Select Locations";
                controlC1 = loc_selectedList_C1;
                controlC2 = loc_selectedList_C2;
                labeler = label1;
            }
            if (comboBox == habConditionBox)
            {
                label = "Select Habitats";
                controlC1 = habTreeViewC1;
                controlC2 = habTreeViewC2;
                controlC1_2 = habSuitBoxC1;
                controlC2_2 = habSuitBoxC2;
                labeler = label2;
            }
            if (comboBox == habStageConditionBox)
            {
                label = "Select Habitat Stages";
                controlC1 = habitatsBoxC1;
                controlC2 = habitatsBoxC2;
                controlC2_2 = habStageBoxC2;
                controlC1_2 = habStageBoxC1;
                labeler = label21;
            }
            if (comboBox == elemConditionBox)
            {
                label = "Exclude Elements";
                controlC1 = elemTreeViewC1;
                controlC2 = elemTreeViewC2;
                controlC1_2 = elemExludeThreshBoxC1;
                controlC2_2 = elemExludeThreshBoxC2;
                labeler = label3;
            }
            if (comboBox == specConditionBox)
            {
                label = "Select Species";
                controlC1 = spec_selectedList_C1;
                controlC2 = spec_selectedList_C2;
                labeler = label12;
            }
            if (comboBox == specStatConditionBox)
            {
                label = "Select Special Status Categories";
                controlC1 = ss_groupBox_C1;
                controlC2 = ss_groupBox_C2;
                controlC1_2 = os_groupBox_C1;
                controlC2_2 = os_groupBox_C2;
                labeler = label13;
            }
            if (comboBox == seasConditionBox)
            {
                label = "Select Seasonality Pattern";
                controlC1 = habitatSeasonBox_C1;
                controlC2 = habitatSeasonBox_C2;
                controlC1_2 = locationSeasonBox_C1;
                controlC2_2 = locationSeasonBox_C2;
                labeler = label14;
            }
            // Only the primary pair is always switched. The second pair is switched only when both
            // halves were assigned above.
            if (comboBox.SelectedIndex == 0)
            {
                controlC1.Visible = true;
                controlC2.Visible = false;
                // Panels with one pair, such as locations and species, leave the second pair null,
                // so this block is skipped for them.
                if (controlC1_2 != null && controlC2_2 != null)
                {
                    controlC1_2.Visible = true;
                    controlC2_2.Visible = false;
                }
                if (controlC1_3 != null && controlC2_3 != null)
                {
                    controlC1_3.Visible = true;
                    controlC2_3.Visible = false;
                }
                label = label + " (C1)";
            }
            else
            {
                controlC2.Visible = true;
                controlC1.Visible = false;
                if (controlC1_2 != null && controlC2_2 != null)
                {
                    controlC2_2.Visible = true;
                    controlC1_2.Visible = false;
                }
                if (controlC1_3 != null && controlC2_3 != null)
                {
                    controlC2_3.Visible = true;
                    controlC1_3.Visible = false;
                }
                label = label + " (C2)";
            }
            // The label gets a " (C1)" or " (C2)" suffix and is re-centred, because its width
            // changed.
            labeler.Text = label;
            reposition(labeler);
            if (comboBox == habStageConditionBox)
            {
                // Flipping checkBox1 twice leaves it as it was but raises CheckedChanged twice, so
                // its handlers run again for the stage panel now shown.
                checkBox1.Checked = !checkBox1.Checked;
                checkBox1.Checked = !checkBox1.Checked;
            }
        }

        /// <summary>
        /// Centres the label horizontally in its parent using the measured text width and keeps its
        /// vertical position. For example, a parent 400 wide and text 120 wide give x = 200 - 60 =
        /// 140.
        /// </summary>
        private void reposition(Label label)
        {
            var parentWidth = label.Parent.Width;
            using (Graphics graphics = label.CreateGraphics())
            {
                var myWidth = (int)(graphics.MeasureString(label.Text, label.Font)).Width;
                label.Location = new Point(parentWidth / 2 - myWidth / 2, label.Location.Y);
            }
        }
        #endregion

        /// <summary>
        /// Copies the C1 location selection into C2, reusing the same item objects, then selects
        /// the C2 view with index 1.
        /// </summary>
        private void button7_Click(object sender, EventArgs e)
        {
            loc_selectedList_C2.Items.Clear();
            foreach (listItem item in loc_selectedList_C1.Items)
            {
                loc_selectedList_C2.Items.Add(item);
            }
            locConditionBox.SelectedIndex = 1;
        }

        /// <summary>
        /// Copies the C1 special status check states into C2 and selects the C2 view.
        /// </summary>
        private void button11_Click(object sender, EventArgs e)
        {
            int i;
            // Check states are copied by position, so each C2 group box must hold CheckBoxes in
            // the same order as its C1 box and at least as many. A child that is not a CheckBox
            // fails the cast.
            for (i = 0; i < ss_groupBox_C1.Controls.Count; i++)
            {
                //Destination         =   Source
                ((CheckBox)ss_groupBox_C2.Controls[i]).Checked =
                    ((CheckBox)ss_groupBox_C1.Controls[i]).Checked;
            }
            for (i = 0; i < os_groupBox_C1.Controls.Count; i++)
            {
                //Destination         =   Source
                ((CheckBox)os_groupBox_C2.Controls[i]).Checked =
                    ((CheckBox)os_groupBox_C1.Controls[i]).Checked;
            }
            specStatConditionBox.SelectedIndex = 1;
        }

        /// <summary>
        /// Copies the habitat and location season check states by position, with the same ordering
        /// rule as the status copy, then selects the C2 view.
        /// </summary>
        private void button12_Click(object sender, EventArgs e)
        {
            int i;
            for (i = 0; i < habitatSeasonBox_C1.Controls.Count; i++)
            {
                //Destination         =   Source
                ((CheckBox)habitatSeasonBox_C2.Controls[i]).Checked =
                    ((CheckBox)habitatSeasonBox_C1.Controls[i]).Checked;
            }
            for (i = 0; i < locationSeasonBox_C1.Controls.Count; i++)
            {
                //Destination         =   Source
                ((CheckBox)locationSeasonBox_C2.Controls[i]).Checked =
                    ((CheckBox)locationSeasonBox_C1.Controls[i]).Checked;
            }
            seasConditionBox.SelectedIndex = 1;
        }

        /// <summary>
        /// Copies the species selection the same way as the location copy.
        /// </summary>
        private void button10_Click(object sender, EventArgs e)
        {
            spec_selectedList_C2.Items.Clear();
            foreach (listItem item in spec_selectedList_C1.Items)
            {
                spec_selectedList_C2.Items.Add(item);
            }
            specConditionBox.SelectedIndex = 1;
        }

        /// <summary>
        /// Copies the C1 habitat choices into C2: the tree, the habitat list and the three
        /// suitability combo boxes. It then selects the C2 view.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            habTreeViewC2.Nodes.Clear();
            foreach (TreeNode child in habTreeViewC1.Nodes)
            {
                // TreeNode.Clone copies the node with its child nodes and check state, so C2 gets
                // an independent tree. expandAllParents is called for each checked top-level
                // clone.
                var node = (TreeNode)child.Clone();
                habTreeViewC2.Nodes.Add(node);
                if (node.Checked)
                {
                    expandAllParents(node);
                }
            }
            // The DataSource is detached before its backing list is cleared, and ready is held
            // false while the C2 list is rebuilt.
            habitatsBoxC2.DataSource = null;
            habitatsBoxSourceC2.Clear();
            ready = false;
            foreach (var item in habitatsBoxC1.Items)
            {
                habitatsBoxSourceC2.Add(new listItem { Text = ((listItem)item).Text, Value = ((listItem)item).Value, Value2 = ((listItem)item).Value2 });
                // The list is re-sorted by Text and rebound after each added item, so the final
                // binding shows every item in alphabetical order. The items are new listItem
                // objects, not shared with C1.
                habitatsBoxSourceC2 = habitatsBoxSourceC2.OrderBy(x => x.Text).ToList();
                habitatsBoxC2.DataSource = habitatsBoxSourceC2;
            }
            habitatsBoxC2.DisplayMember = "Text";
            habitatsBoxC2.SelectedItem = null;
            // ready returns to true only after the list is bound and its selection cleared.
            ready = true;
            habConditionBox.SelectedIndex = 1;
            // Copying SelectedIndex assumes the C2 combo boxes list the same choices in the same
            // order as the C1 ones.
            reproBoxC2.SelectedIndex = reproBoxC1.SelectedIndex;
            coverBoxC2.SelectedIndex = coverBoxC1.SelectedIndex;
            feedingBoxC2.SelectedIndex = feedingBoxC1.SelectedIndex;
        }

        /// <summary>
        /// Copies the C1 stage selection and weights into C2. It clears both stage panels, copies
        /// each stage list, and builds new NumericUpDown controls with each C1 control's name,
        /// value, bounds and font.
        /// </summary>
        private void button8_Click(object sender, EventArgs e)
        {
            habitatsBoxC1.SelectedItem = null;
            habitatsBoxC2.SelectedItem = null;
            habStageBoxC1.Nodes.Clear();
            habStageBoxC2.Nodes.Clear();
            habStageBoxC1.Controls.Clear();
            habStageBoxC2.Controls.Clear();
            habStageDictC2.Clear();
            foreach (var key in habStageDictC1.Keys)
            {
                // A new list per habitat keeps later edits to the C1 stages from changing C2.
                habStageDictC2.Add(key, new List<string>(habStageDictC1[key]));
            }

            upDownDictC2.Clear();
            foreach (var key in upDownDictC1.Keys)
            {
                var individualUpDown = new List<NumericUpDown>();
                foreach (var item in upDownDictC1[key])
                {
                    // The new controls are only stored in upDownDictC2 and are not added to any
                    // container here. Keeping the names lets the report's "s_" name lookup find
                    // them.
                    var n = new NumericUpDown();
                    n.Name = item.Name;
                    n.Value = item.Value;
                    n.Bounds = item.Bounds;
                    n.Font = item.Font;
                    individualUpDown.Add(n);
                }
                upDownDictC2.Add(key, new List<NumericUpDown>(individualUpDown));
            }
            // Index 1 selects the C2 view of the stage panel.
            habStageConditionBox.SelectedIndex = 1;
        }

        /// <summary>
        /// Copies the C1 element tree and its three rating combo boxes into C2. Only the top-level
        /// nodes are expanded.
        /// </summary>
        private void button9_Click(object sender, EventArgs e)
        {
            elemTreeViewC2.Nodes.Clear();
            foreach (TreeNode parent in elemTreeViewC1.Nodes)
                elemTreeViewC2.Nodes.Add((TreeNode)parent.Clone());
            foreach (TreeNode parent in elemTreeViewC2.Nodes)
                parent.Expand();
            elemConditionBox.SelectedIndex = 1;
            elmReproBoxC2.SelectedIndex = elmReproBoxC1.SelectedIndex;
            elmCovBoxC2.SelectedIndex = elmCovBoxC1.SelectedIndex;
            elmFeedBoxC2.SelectedIndex = elmFeedBoxC1.SelectedIndex;
        }

        /// <summary>
        /// The calculation method applies only to report types other than the one at index 0, so it
        /// and its label are disabled for that type.
        /// </summary>
        private void reportType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (reportType.SelectedIndex!=0)
            {
                calcMethod.Enabled = true;
                label32.Enabled = true;
            } else {
                calcMethod.Enabled = false;
                label32.Enabled = false;
            }
        }

        /// <summary>
        /// checkBox1 enables or disables every weight control on both stage panels. It also renames
        /// report type 1 to its weighted or plain label.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            foreach (NumericUpDown item in habStageBoxC1.Controls.OfType<NumericUpDown>())
                item.Enabled = checkBox1.Checked;
            foreach (NumericUpDown item in habStageBoxC2.Controls.OfType<NumericUpDown>())
                item.Enabled= checkBox1.Checked;
            if (checkBox1.Checked)
	        {
                reportType.Items[1] = "Weighted H V Comparisons";
	        } else{
                reportType.Items[1] = "Habitat Value Comparisons";
	        }
        }

        /// <summary>
        /// Cancelling every collapse keeps the C2 stage tree fully expanded.
        /// </summary>
        private void habStageBoxC2_BeforeCollapse(object sender, TreeViewCancelEventArgs e)
        {
            e.Cancel = true;
        }

        private void elemTreeView_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            var tv = (TreeView)sender; 
            var tn = tv.SelectedNode;
            if (tn != null)
            {
                    // Only nodes whose name starts with "e_" open the exclusion report, which
                    // receives the node's name and text. Every node name must be at least two
                    // characters long for Substring.
                    if (tn.Name.Substring(0, 2) == "e_")
                    {
                        appControl.openForm("potentialExclusionReport", "multi", new[] { tn.Name, tn.Text });
                    }
            }
        }

        /// <summary>
        /// Opens the status species list form with no arguments.
        /// </summary>
        private void button13_Click_1(object sender, EventArgs e)
        {
            appControl.openForm("statusSpecLists", "single", new string[0]);
        }

        private void button13_Click(object sender, EventArgs e)
        {
            twoQueryTabControl.SelectedTab = tabPage2;
        }

        /// <summary>
        /// tabPage4 is a step in the tab sequence only when toggleStages is checked. Otherwise
        /// navigation goes straight to tabPage5.
        /// </summary>
        private void button16_Click(object sender, EventArgs e)
        {
            if (toggleStages.Checked == true)
            {
                twoQueryTabControl.SelectedTab = tabPage4;
            }
            else
                twoQueryTabControl.SelectedTab = tabPage5;
        }

        private void button15_Click(object sender, EventArgs e)
        {
            twoQueryTabControl.SelectedTab = tabPage1;
        }

        /// <summary>
        /// Going back also passes through tabPage4 only when toggleStages is checked. Otherwise it
        /// returns to tabPage2.
        /// </summary>
        private void button14_Click(object sender, EventArgs e)
        {
            if (toggleStages.Checked == true)
            {
                twoQueryTabControl.SelectedTab = tabPage4;
            }
            else
                twoQueryTabControl.SelectedTab = tabPage2;
        }

        private void button17_Click(object sender, EventArgs e)
        {
            twoQueryTabControl.SelectedTab = tabPage6;
        }

        private void button19_Click(object sender, EventArgs e)
        {
            twoQueryTabControl.SelectedTab = tabPage5;
        }

        private void button20_Click(object sender, EventArgs e)
        {
            twoQueryTabControl.SelectedTab = tabPage7;
        }

        private void button25_Click(object sender, EventArgs e)
        {
            twoQueryTabControl.SelectedTab = tabPage6;
        }

        private void button26_Click(object sender, EventArgs e)
        {
            twoQueryTabControl.SelectedTab = tabPage8;
        }

        private void button27_Click(object sender, EventArgs e)
        {
            twoQueryTabControl.SelectedTab = tabPage7;
        }

        private void button2_Click_2(object sender, EventArgs e)
        {
            twoQueryTabControl.SelectedTab = tabPage2;
        }

        private void button3_Click_1(object sender, EventArgs e)
        {
            twoQueryTabControl.SelectedTab = tabPage5;
        }

        private void button28_Click(object sender, EventArgs e)
        {
            twoQueryTabControl.SelectedTab = tabPage3;
        }

        private void button5_Click_1(object sender, EventArgs e)
        {
            twoQueryTabControl.SelectedTab = tabPage8;
        }

        /// <summary>
        /// The location handlers below act on whichever list locConditionBox currently selects,
        /// through getConControl.
        /// </summary>
        private void loc_counties_CheckedChanged(object sender, EventArgs e)
        {
            locationUpdate();
        }
        private void loc_addButton_Click(object sender, EventArgs e)
        {
            addToList(loc_availableList, getConControl("location") as ListBox);
        }

        private void loc_addAllButton_Click(object sender, EventArgs e)
        {
            addAllToList(loc_availableList, getConControl("location") as ListBox);
        }

        private void loc_removeButton_Click(object sender, EventArgs e)
        {
            removeFromList(getConControl("location") as ListBox);
        }

        private void loc_removeAllButton_Click(object sender, EventArgs e)
        {
            removeAllFromList(getConControl("location") as ListBox);
        }

        /// <summary>
        /// Entering one side of a list pair clears the selection on the other side, so the add and
        /// remove buttons act on one side only.
        /// </summary>
        private void loc_availableList_Enter(object sender, EventArgs e)
        {
            loc_selectedList_C1.SelectedItem = null;
            loc_selectedList_C2.SelectedItem = null;
        }

        private void loc_selectedList_Enter(object sender, EventArgs e)
        {
            loc_availableList.SelectedItem = null;
        }

        /// <summary>
        /// Both calls refill the available species list from SPECIES2 with the fields NAME and ID.
        /// They differ only in the last argument: "" when spec_taxonomic is checked, "NAME"
        /// otherwise.
        /// </summary>
        private void spec_taxonomic_CheckedChanged(object sender, EventArgs e)
        {
            if (spec_taxonomic.Checked)
                listUpdate(spec_availableList, spec_selectedList_C1, "SPECIES2", "NAME|ID", "");
            else
                listUpdate(spec_availableList, spec_selectedList_C1, "SPECIES2", "NAME|ID", "NAME");
        }

        private void spec_addButton_Click(object sender, EventArgs e)
        {
            addToList(spec_availableList, getConControl("species") as ListBox);
        }

        private void spec_removeButton_Click(object sender, EventArgs e)
        {
            removeFromList(getConControl("species") as ListBox);
        }

        private void spec_addAllButton_Click(object sender, EventArgs e)
        {
            addAllToList(spec_availableList, getConControl("species") as ListBox);
        }

        private void spec_removeAllButton_Click(object sender, EventArgs e)
        {
            removeAllFromList(getConControl("species") as ListBox);
        }

        private void spec_availableList_Enter(object sender, EventArgs e)
        {
            spec_selectedList_C1.SelectedItem = null;
            spec_selectedList_C2.SelectedItem = null;
        }

        private void spec_selectedList_Enter(object sender, EventArgs e)
        {
            spec_availableList.SelectedItem = null;
        }

        private void allCheck_CheckedChanged(object sender, EventArgs e)
        {
            var thisCheckBox = (CheckBox)sender;
            checkHandler(thisCheckBox);
        }

        /// <summary>
        /// This only requests cancellation. The worker acts on it at its next CancellationPending
        /// check.
        /// </summary>
        private void cancel_Click(object sender, EventArgs e)
        {
            bw.CancelAsync();
        }

        private void button1_Click_1(object sender, EventArgs e)
        {
            loadFile();
        }

        private void button4_Click_1(object sender, EventArgs e)
        {
            saveFile();
        }

        private void habitatsBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            var box = (ListBox)sender;
            getHabStages(box);
        }

        private void checkBox1_CheckedChanged_1(object sender, EventArgs e)
        {
            var chk = (CheckBox)sender;
            toggleStagesTab(chk);
        }

        private void saveQueryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            saveFile();
        }

        private void loadQueryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            loadFile();
        }

        private void treeView1_AfterCheck(object sender, TreeViewEventArgs e)
        {
            var treeviewChangedItem = (TreeView)sender;
            treeViewCheckHandler(treeviewChangedItem, e);
        }

        /// <summary>
        /// The run button hands off to combineQueriesAndReport.
        /// </summary>
        private void runQuery_Click(object sender, EventArgs e)
        {
            combineQueriesAndReport();
        }

        /// <summary>
        /// All condition combo boxes share this handler, and toggleCondition decides which panel to
        /// switch from the sender.
        /// </summary>
        private void ConditionBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            var thisBox = (ComboBox)sender;
            toggleCondition(thisBox);
        }

        private void loc_availableList_DoubleClick(object sender, EventArgs e)
        {
            addToList(loc_availableList, getConControl("location") as ListBox);
        }

        private void spec_availableList_DoubleClick(object sender, EventArgs e)
        {
            addToList(spec_availableList, getConControl("species") as ListBox);
        }

        /// <summary>
        /// Each link opens a reportForm showing a document from appControl.documentServer, with the
        /// display title as the second argument.
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            appControl.openForm("reportForm", "multi", new[] { appControl.documentServer + "FileHandler.ashx?DocumentID=68628&inline=1", "Counties" });
        }

        private void linkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            appControl.openForm("reportForm", "multi", new[] { appControl.documentServer + "FileHandler.ashx?DocumentID=68629&inline=1", "USDA Ecoregions (CIWTG Endorsed)" });
        }

        private void linkLabel3_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            appControl.openForm("reportForm", "multi", new[] { appControl.documentServer + "FileHandler.ashx?DocumentID=68630&inline=1", "Cal Water Hydrologic Regions" });
        }

        private void linkLabel4_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            appControl.openForm("reportForm", "multi", new[] { appControl.documentServer + "FileHandler.ashx?DocumentID=68631&inline=1", "USFS National Forests" });
        }
    }
}
