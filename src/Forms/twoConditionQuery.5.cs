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
        /// with progress and cancellation. C1 and C2 hold space-separated rows. From their use
        /// here, token 1 is a season code, token 2 a habitat code matched against Value2, token 3 a
        /// stage, and tokens 4 to 6 are the three H/M/L ratings passed to getSuitValue.
        /// </summary>
        private void generateHabValCompReport(List<string> C1, List<string> C2, List<string> combined, string calc, bool weighted)
        {
            try
            {
                DoWorkEventHandler doWorkHandler = null;
                RunWorkerCompletedEventHandler workerCompletedHandler = null;
                ProgressChangedEventHandler progressChangedHandler = null;
                var csvLines = new List<string>();
                // A GUID file name in the shared temp folder lets repeated reports sit side by
                // side without overwriting each other.
                var csvPath = Path.GetTempPath() + "CWHR\\" + Guid.NewGuid() + ".csv";
                var pageList = new List<XGraphics>();
                var savePath = Path.GetTempPath() + "CWHR\\" + Guid.NewGuid() + ".pdf";
                // The folder has to exist before document.Save and File.WriteAllLines run on the
                // worker, because neither call creates directories.
                if (!Directory.Exists(Path.GetTempPath() + "CWHR"))
                {
                    Directory.CreateDirectory(Path.GetTempPath() + "CWHR");
                }
                if (savePath != null && savePath != ".pdf")
                {
                    bw.WorkerReportsProgress = true;
                    bw.WorkerSupportsCancellation = true;
                    // Each handler is kept in a local as well as attached, so the same delegate
                    // instance is available after the += completes.
                    bw.DoWork += doWorkHandler = (s, aa) =>
                    {
                        try
                        {
                            using (var cn = new SqlCeConnection("Data Source=\"" + Settings.Default.toStrip + "/Data/CWHR.sdf\""))
                            {
                                var sp = new SqlCeCommand();
                                sp.Connection = cn;
                                cn.Open();
                                var document = new PdfDocument();
                                document.Info.Title = "CWHR Habitat Value Comparison";
                                var tabPage = tabPage3;
                                var tabPageController = tabPage.Parent as TabControl;
                                tabPageController.SelectedTab = tabPage;

                                #region Report header info
                                var page = document.AddPage();
                                var gfx = XGraphics.FromPdfPage(page);
                                var headerXinit = gfx.PageSize.Width - 500;
                                // One unit is 72 points, which is one inch. All the vertical
                                // layout below is measured in units: 10 units is about the bottom
                                // of the content area, and each season row takes half a unit.
                                var unit = XUnit.FromPoint(72);
                                var Y = 35.0;
                                var rectLoc = new XRect(headerXinit, Y, 500, 100);
                                var addressLoc = new XRect(30, 125, 150, 450);
                                var filterLoc = new XRect(headerXinit, 125, 450, 650);
                                var filters = new XTextFormatter(gfx);
                                var headerBox = new XPen(XColor.FromArgb(Color.Black.ToArgb()), 1.5);
                                // The first species block starts two inches down, below the logo
                                // and address header.
                                var summaryLoc = unit * 2;

                                var compareTitle = "Habitat Value Comparison\n";
                                if (weighted)
                                {
                                    compareTitle = "Weighted Habitat Value Comparison\n";
                                }
                                var generated = compareTitle + "(" + DateTime.Now.ToString("MMM dd, yyyy h:mmtt") + ")";
                                var user = new XTextFormatter(gfx);
                                var statusBox = new XRect(15, 125, 120, 35);
                                user.DrawString(generated, new XFont("Verdana", 14, XFontStyleEx.Regular), XBrushes.Black, statusBox, XStringFormats.Center);
                                // The CSV title uses the default DateTime format, while the PDF
                                // title above uses the fixed "MMM dd, yyyy h:mmtt" pattern, so the
                                // two timestamps can be written differently.
                                var csvLine = "\"Habitat Value Comparison (" + DateTime.Now.ToString() + ")\"";
                                if (weighted)
                                {
                                    csvLine = "\"Weighted Habitat Value Comparison (" + DateTime.Now.ToString() + ")\"";
                                }
                                csvLines.Add(csvLine);
                                var headerLogo = Settings.Default.toStrip + "/Data/dorrivelH.png";
                                gfx.DrawImage(XImage.FromFile(headerLogo), 0, Y - 5, 120, 120);
                                var addressLogo = Settings.Default.toStrip + "/Data/dorrivel.png";
                                gfx.DrawImage(XImage.FromFile(addressLogo), 30, 10, 110, 110);
                                var address = new XTextFormatter(gfx);
                                var centered = XParagraphAlignment.Center;
                                var addFont = new XFont("Verdana", 10, XFontStyleEx.Regular);
                                var addressBox = new XRect(5, 125, 150, 450);
                                var addBox = new XRect(5, 125, 150, 450);
                                address.DrawString("\n\nExample Agency\nRecords Office\n100 Example Street\nExample City, ST 00000\nPhone: (555) 010-0000", addFont, XBrushes.Black, addBox, XStringFormats.TopCenter);
                                #endregion
                                Double colWidth = 40;

                                Double col1Width = 200;
                                Double yOffset = 150;
                                // There is one block per species entry. Empty entries are skipped
                                // for drawing but still count toward progress and the cancellation
                                // check at the bottom of the loop.
                                foreach (var r in combined)
                                {
                                    if (r != "")
                                    {
                                        if (csvLines.Count == 0)
                                        {
                                            csvLines.Add("\"Species\"," + "\"" + r + "\"," + "\"" + r + "\"");
                                            csvLines.Add("\"Season\",\"Habitat\",\"Stage\",\"C1\",\"C2\",\"Flag\"");
                                            Y = -5;
                                            rectLoc = new XRect(headerXinit, Y, 500, 100);
                                            gfx.DrawImage(XImage.FromFile(headerLogo), 0, Y, 120, 120);
                                            filters = new XTextFormatter(gfx);
                                            filters.DrawString("SPECIES:\t" + r, new XFont("Verdana", 14, XFontStyleEx.Bold), XBrushes.Black, rectLoc, XStringFormats.TopLeft);
                                            summaryLoc = unit * 2;
                                        }
                                        else
                                        {
                                            // Once a block would start more than 10 inches down, a
                                            // new page is opened and the cursor goes back to one
                                            // inch. Otherwise each new species adds a 12-point gap
                                            // (unit / 6).
                                            if (summaryLoc > (unit * 10))
                                            {
                                                page = document.AddPage();
                                                gfx = XGraphics.FromPdfPage(page);
                                                headerXinit = gfx.PageSize.Width - 500;
                                                // A new page restarts at one inch, not the two
                                                // inches used on the first page, because later pages
                                                // have no address header.
                                                summaryLoc = unit;
                                                Y = -5;
                                                headerBox = new XPen(XColor.FromArgb(Color.Black.ToArgb()), 1.5);
                                                unit = XUnit.FromPoint(72);
                                                rectLoc = new XRect(headerXinit, Y, 500, 100);
                                                gfx.DrawImage(XImage.FromFile(headerLogo), 0, Y, 120, 120);
                                                filters = new XTextFormatter(gfx);
                                                filters.DrawString("SPECIES:\t" + r, new XFont("Verdana", 14, XFontStyleEx.Bold), XBrushes.Black, rectLoc, XStringFormats.TopLeft);
                                            }
                                            else
                                            {
                                                // unit / 6 is 72 / 6 = 12 points of spacing between
                                                // consecutive species blocks on the same page.
                                                summaryLoc += unit / 6;
                                            }
                                            csvLines.Add("\"" + r + "\"" + "," + "\"" + r + "\"");
                                        }
                                        foreach (var season in C1)
                                        {
                                            List<string> C2Solved = null;
                                            if (C2 != null)
                                            {
                                                C2Solved = C2.Where(x => x.Split(' ')[0] == season).ToList();
                                            }
                                            var output = season.Split(' ');
                                            var seasonLongDisplay = getSeason(output[1]);
                                            // getSuitValue returns a value from 0 to 1.
                                            // habpercent1 keeps that value, or the weighted value,
                                            // for the C1-versus-C2 comparison below, because
                                            // hab1Score is changed further down.
                                            double hab1Score = getSuitValue(output[4], output[5], output[6], calc);
                                            double habpercent1 = hab1Score;
                                            var recentWidth = col1Width;
                                            var habText = output[2];
                                            if (weighted)
                                            {
                                                if (hab1Score > 0)
                                                {
                                                    habText = habText + " (WV:" + WHVAnalysis.getWeightedSuitability(output[2], output[1], output[4], output[5], output[6], calc) + ")";
                                                    habpercent1 = WHVAnalysis.getWeightedSuitability(output[2], output[1], output[4], output[5], output[6], calc);
                                                }
                                            }
                                            var habitatRect = new XRect(unit / 3, summaryLoc + (unit / 40), recentWidth, 10);
                                            // Replaces commas in every Value2 with " -" so that
                                            // habitat codes can be matched and written into the
                                            // CSV. Running it again on each iteration has no
                                            // further effect, since the commas are already gone.
                                            habitatsBoxSourceC2.Where(x => x.Value2 != null).Select(x => x.Value2 = x.Value2.Replace(",", " -")).ToList();
                                            gfx = XGraphics.FromPdfPage(page);
                                            // The pre-decrement changes hab1Score for the rest of
                                            // this iteration, except that a score of exactly 1 is
                                            // left as it is and shown as index 2 ("High").
                                            // Convert.ToInt32 rounds to the nearest integer, with
                                            // ties going to the even number. For example, 0.66
                                            // becomes -0.34 and rounds to 0, "Low".
                                            filters.DrawString(output[0] + "\t" + seasonLongDisplay + "\t" + habitatsBoxSourceC2.Where(x => x.Value2 == output[2]).Take(1).Single().Text + "\t" + output[3] + "\t" + getHabThresholdString(Convert.ToInt32(hab1Score == 1 ? 2 : --hab1Score)), new XFont("Verdana", 10), XBrushes.Black, habitatRect, XStringFormats.CenterLeft);
                                            // This test and the bar width use the already
                                            // decremented hab1Score, not the original 0-to-1
                                            // value.
                                            if (hab1Score != 0 && hab1Score < 2)
                                            {
                                                gfx = XGraphics.FromPdfPage(page);
                                                var barRect = new XRect(unit / 2 + 170, summaryLoc, 50, 5);
                                                gfx.DrawRectangle(XBrushes.White, barRect);
                                                // The bar width is 15 points per unit of score,
                                                // drawn over a 50-point white background.
                                                var win2minus = new XRect(unit / 2 + 170, summaryLoc, hab1Score * 15, 5);
                                                if (hab1Score != 0)
                                                {
                                                    gfx.DrawRectangle(new XPen(XColor.FromArgb(Color.Gray.ToArgb())), XBrushes.DimGray, win2minus);
                                                }
                                            }
                                            var habbreedText =
                                                    habitatsBoxSourceC2.Where(x => x.Value2 == output[2])
                                                        .Take(1)
                                                        .Single()
                                                        .Text.Replace(",", "");
                                            // hab1Score is used here after the decrement above, so
                                            // the CSV threshold comes from the adjusted value, not
                                            // the raw suitability.
                                            csvLine = "\"Combined\"," + "\"" + season + "\"," + "\"" + "\"," + "\"" + habbreedText + "\"," + "\"" + output[0] + "\"," + "\"" + output[1] + "\"," + "\"" + output[3] + "\"," + "\"" + getHabThresholdString(Convert.ToInt32(hab1Score)) + "\"";
                                            if (weighted)
                                            {
                                                csvLine += ",\"" + WHVAnalysis.getWeightedSuitability(output[2], output[0], output[4], output[5], output[6], calc) + "\"";
                                            }
                                            else
                                            {
                                                csvLine += ",\"" + "NA" + "\"";
                                            }
                                            csvLines.Add(csvLine);
                                            if (weighted)
                                            {
                                                habText = habText + " / Val: " + getHabThresholdString(Convert.ToInt32(hab1Score - 1));
                                            }
                                            var row1Rect =
                                                    new XRect(unit / 2, summaryLoc, recentWidth,
                                                        unit / 4);
                                            gfx.DrawString(habText, new XFont("Verdana", 10), new XSolidBrush(XColor.FromArgb(Color.Black.ToArgb())), row1Rect, XStringFormats.Center);
                                            var recentCenter =
                                                    ((recentWidth / 2) - unit -
                                                     gfx.MeasureString(habText, new XFont("Verdana", 10)).Width / 2);
                                            gfx.DrawString("__", new XFont("Verdana", 10), XBrushes.Black, new XPoint(recentCenter, unit * -5 + summaryLoc + 1));
                                            // These flags are reset for each C1 season row. They
                                            // make sure at most one "(-)" and one "(+)" marker is
                                            // drawn per row, and none after any C2 row scores
                                            // lower than C1.
                                            var greaterFound = false;
                                            var greaterThanChecked = false;
                                            var minusFound = false;
                                            var plusFound = false;
                                            foreach (var seas in C2Solved)
                                            {
                                                var numLines = 0;
                                                var line = "";
                                                var output2 = seas.Split(' ');
                                                // strikeThrough receives the flags by reference and
                                                // may set them before this row's values are
                                                // compared.
                                                strikeThrough(ref gfx, output2, output, ref greaterFound, ref plusFound, ref minusFound);
                                                string seasonName = getSeason(output2[1]);
                                                double hab2Score = getSuitValue(output2[4], output2[5], output2[6], calc);
                                                double habpercent2 = hab2Score;
                                                if (weighted)
                                                {
                                                    if (hab2Score > 0)
                                                    {
                                                        double?[] weights = new double?[3];
                                                        query.getSuitabilityValues(out weights, "habitat", output2[2], output2[1]);
                                                        var habText2 = output2[2] + " (WV:" + string.Format("{0:F4}", WHVAnalysis.getWeightedSuitability(output2[2], output2[1], output2[4], output2[5], output2[6], calc)) + ")";
                                                        habpercent2 = WHVAnalysis.getWeightedSuitability(output2[2], output2[1], output2[4], output2[5], output2[6], calc);
                                                        gfx = XGraphics.FromPdfPage(page);
                                                        // A raw score of exactly 1.000, compared after
                                                        // formatting to three decimals, maps to "High". Any
                                                        // other value is decremented and rounded the same
                                                        // way as for C1.
                                                        line = habitatsBoxSourceC2.Where(x => x.Value2 == habText2.Split(' ')[0]).Take(1).Single().Text.Replace(",", "") + " / Val: " + getHabThresholdString(Convert.ToInt32(string.Format("{0:F3}", getSuitValue(output2[4], output2[5], output2[6], calc)) == "1.000" ? 2 : --hab2Score));
                                                        var row2Rect =
                                                            new XRect(unit / 2 + 180, summaryLoc + (unit / 4) + ++numLines * (unit / 6) + unit / 40, recentWidth,
                                                                unit / 4);
                                                        gfx.DrawString(line, new XFont("Verdana", 10),
                                                            new XSolidBrush(XColor.FromArgb(Color.Black.ToArgb())), row2Rect, XStringFormats.Center);
                                                    }
                                                }
                                                if (hab2Score != 0 && hab2Score < 2)
                                                {
                                                    gfx = XGraphics.FromPdfPage(page);
                                                    var barRect = new XRect(unit / 2 + 170, summaryLoc, 50, 5);
                                                    gfx.DrawRectangle(XBrushes.White, barRect);
                                                    // The C2 bar sits 50 points to the right of the C1
                                                    // bar. Its width is the 0-to-1 value times 50
                                                    // points.
                                                    var barRect2 = new XRect(unit / 2 + 220, summaryLoc, habpercent2 * 50, 5);
                                                    if (hab2Score != 0)
                                                    {
                                                        gfx.DrawRectangle(new XPen(XColor.FromArgb(Color.Gray.ToArgb())), XBrushes.DimGray, barRect2);
                                                    }
                                                }
                                                // Values are compared in percentage points. Once C1
                                                // beats any matching C2 row, no marker is drawn for
                                                // the rest of this C1 row.
                                                if (100 * habpercent1 > 100 * habpercent2)
                                                {
                                                    greaterFound = true;
                                                }
                                                // A difference of more than 0 and less than 20
                                                // percentage points takes this branch, and 20 or
                                                // more takes the one below. Both draw the same
                                                // markers. Equal values draw nothing.
                                                if ((20 > Math.Abs((100 * habpercent1 - 100 * habpercent2)) && Math.Abs((100 * habpercent1 - 100 * habpercent2)) > 0) && !plusFound && !greaterFound)
                                                {
                                                    // 'checked' only affects integer arithmetic; every
                                                    // value in this block is a double, so no overflow
                                                    // exception can be raised here.
                                                    checked
                                                    {
                                                        if ((100 * habpercent1 - 100 * habpercent2) > 0 && !greaterThanChecked && !greaterFound)
                                                        {
                                                            var fnt = new XFont("Verdana", 10, XFontStyleEx.Bold);
                                                            // "(-)" is drawn 50 points left of the marker column
                                                            // and "(+)" 50 points right of it, so both can
                                                            // appear on the same row.
                                                            gfx.DrawString("(-)", fnt, XBrushes.Black, new XPoint(recentWidth + unit / 1.5 + 180 - (50), summaryLoc + unit/3)); 
                                                            minusFound = true;
                                                            greaterThanChecked = true;
                                                        }
                                                        else if ((100 * habpercent1 - 100 * habpercent2) < 0 && !plusFound && !greaterFound)
                                                        {
                                                            plusFound = true;
                                                            var fnt = new XFont("Verdana", 10, XFontStyleEx.Bold);
                                                           
                                                            gfx.DrawString("(+)", fnt, XBrushes.Black, new XPoint(recentWidth + unit/1.5+ 180 + 50, summaryLoc + unit/3)); 

                                                        }
                                                    }
                                                }
                                                else if (Math.Abs((100 * habpercent1 - 100 * habpercent2)) >= 20 && !plusFound && !greaterFound)
                                                {
                                                    checked
                                                    {
                                                        if ((100 * habpercent1 - 100 * habpercent2) > 0 && greaterThanChecked == false && !greaterFound)
                                                        {
                                                            var fnt = new XFont("Verdana", 10, XFontStyleEx.Bold);
                                                            gfx.DrawString("(-)", fnt, XBrushes.Black, new XPoint(recentWidth + unit / 1.5 + 180 -(50), summaryLoc + unit/3)); 
                                                            minusFound = true;
                                                            greaterThanChecked = true;
                                                        }
                                                        else if ((100 * habpercent1 - 100 * habpercent2) < 0 && !plusFound && !greaterFound)
                                                        {
                                                            plusFound = true;
                                                            var fnt = new XFont("Verdana", 10, XFontStyleEx.Bold);
                                                            gfx.DrawString("(+)", fnt, XBrushes.Black, new XPoint(recentWidth + unit / 1.5 + 180 + 50, summaryLoc + unit / 3)); 
                                                        }
                                                    }
                                                }
                                            }
                                            summaryLoc = summaryLoc + unit / 2;
                                        }
                                    }
                                    // Progress goes up by one per combined entry. The
                                    // ProgressChanged handler treats -1 as "increment", so the
                                    // bar's Maximum must already match the number of entries.
                                    yOffset = yOffset - 5;
                                    aa.Result = r;
                                    var worker = s as BackgroundWorker;
                                    worker.ReportProgress(-1);
                                    // Cancellation is checked only between species, so a cancel
                                    // takes effect after the current species block is finished.
                                    if (worker.CancellationPending)
                                    {
                                        aa.Cancel = true;
                                        return;
                                    }
                                }
                                // Cleanup runs in this order on every CSV line: newlines are
                                // removed, "Recency: " is stripped, the recency words are
                                // shortened to C and H, " /" becomes "-", and "[" is dropped.
                                csvLines = csvLines.Select(x => x.Replace("\n", "")).ToList();
                                csvLines = csvLines.Select(x => x.Replace("Recency: ", "")).ToList();
                                csvLines = csvLines.Select(x => x.Replace("Current", "C")).ToList();
                                csvLines = csvLines.Select(x => x.Replace("Historical", "H")).ToList();
                                csvLines = csvLines.Select(x => x.Replace(" /", "-")).ToList();
                                csvLines = csvLines.Select(x => x.Replace("[", "")).ToList();
                                var lines = csvLines.ToArray();

                                // Both files are written only here, after the whole loop has
                                // finished. A cancelled run returns before this point and writes
                                // neither file.
                                if (savePath != ".pdf")
                                {
                                    document.Save(savePath);
                                    File.WriteAllLines(csvPath, lines);
                                    cn.Close();
                                    aa.Result = "Normal!";
                                }
                                else
                                {
                                    aa.Result = "CANCELLED!";
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            MessageBox.Show(e.ToString(), "CWHR Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    };
                    bw.ProgressChanged += progressChangedHandler = (o, args) =>
                    {
                        // -1 means "advance by one". Any other value sets a new Maximum and resets
                        // the bar to 0.
                        if (args.ProgressPercentage == -1)
                        {
                            progressBar1.Value = progressBar1.Value + 1;
                        }
                        else
                        {
                            progressBar1.Maximum = args.ProgressPercentage;
                            progressBar1.Value = 0;
                        }
                    };
                    bw.RunWorkerCompleted += workerCompletedHandler = (s, aa) =>
                    {
                        progressBar1.Value = 0;
                        // Maximum is set to Count - 1 as the upper bound of the progress bar.
                        progressBar1.Maximum = combined.Count() - 1;
                        progressLab.Visible = true;
                        enableAllButCancel(true);
                        if (aa.Error == null)
                        {
                            if (aa.Result.ToString() == "Normal!")
                            {
                                progressBar1.Value = 0;
                                progressBar1.Maximum = combined.Count() - 1;
                                progressLab.Visible = true;
                                enableAllButCancel(true);
                                // Only the "Normal!" result opens the status form with both file
                                // paths. Any other result just re-enables the tabs.
                                appControl.openForm("statusForm", "single", new[] { savePath, csvPath, "Comparison" });
                            }
                            else
                            {
                                twoQueryTabControl.Enabled = true;
                                progressLab.Visible = false;
                            }
                            }
                        else
                        {
                            MessageBox.Show("Error has occurred during generation of PDF report. Please try again.", "CWHR Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            twoQueryTabControl.Enabled = true;
                        }
                    };
                    // The bar is reset and the input controls are locked before RunWorkerAsync, so
                    // the user cannot change the conditions while the report is being built.
                    progressBar1.Value = 0;
                    progressBar1.Maximum = combined.Count() - 1;
                    progressLab.Visible = true;
                    enableAllButCancel(false);
                    bw.RunWorkerAsync();
                }
            }
            catch
            {
                MessageBox.Show("Error writing to PDF.", "CWHR Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                twoQueryTabControl.Enabled = true;
            }
        }

        /// <summary>
        /// Combines three H/M/L ratings into one suitability value from 0 to 1. calcType "A" gives
        /// the arithmetic mean, and any other value gives the geometric mean. For H, M, L the
        /// arithmetic mean is (1 + 0.66 + 0.33) / 3 ≈ 0.663. The geometric mean is the cube root of
        /// 0.2178 ≈ 0.602.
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
                productVal = (rValue + cValue + fValue) / 3;
            }
            else
            {
                // With the geometric mean, a single unrated or zero input makes the whole result
                // 0. The arithmetic mean still gives a positive value in that case.
                productVal = Math.Pow(rValue * cValue * fValue, 1.0 / 3);
            }
                
            // Both branches give the same value, because productVal is already 0 whenever all
            // three ratings are 0.
            if ((double)productVal == 0 && (rValue == 0.0 && cValue == 0.0 && fValue == 0.0))
                val = 0.0;
            else
            {
                val = productVal;
            }
            
            return val;
        }

        /// <summary>
        /// Maps "H", "M" and "L" to 1.0, about 0.66 and about 0.33. Any other string, including
        /// null, maps to 0. M and L are float literals widened to double, so they are not exactly
        /// 0.66 and 0.33.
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
                rating = 0.66f;
            }
            if (val == "L")
            {
                rating = 0.33f;
            }
            return rating;
        }

        /// <summary>
        /// Index 0 is Low, 1 is Medium and 2 is High. Any other index, including the negative
        /// values the rounding above can produce, gives an empty string.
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
        /// Locks or unlocks the query tabs. On the report tab, Cancel, the progress label and the
        /// progress bar always get the opposite state, so Cancel is usable only while the inputs
        /// are locked.
        /// </summary>
        private void enableAllButCancel(bool stat)
        {
            tabPage1.Enabled = tabPage2.Enabled = tabPage5.Enabled = tabPage6.Enabled = tabPage7.Enabled = tabPage8.Enabled = stat;
            // The stages tab is only touched when stages are toggled on, so a hidden stages tab
            // stays disabled after a report.
            if (toggleStages.Checked == true)
            {
                tabPage4.Enabled = stat;
            }
            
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
        /// Returns null for any code other than Y, S, W or M.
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

        private string getNativeIntro(string status)
        {
            if (status == "NATIVE")
                return "NATIVE";
            else
                return "INTRODUCED";
        }

        /// <summary>
        /// Returns the text only when stat is non-empty. An empty stat gives an empty string.
        /// </summary>
        private string getStatus(string text, string stat)
        {
            if (stat != "")
                return text;
            else
                return String.Empty;
        }

        /// <summary>
        /// Returns the list or box for whichever condition the matching combo box shows: index 0 is
        /// C1, and anything else is C2. An unknown name returns null, which the "as ListBox" casts
        /// in the callers pass straight through.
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
        /// Shows the C1 or C2 set of controls for one condition and retitles and recenters its
        /// label. The C1 and C2 controls of a pair must be both non-null or both null, or the pair
        /// is skipped.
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
            if (comboBox.SelectedIndex == 0)
            {
                controlC1.Visible = true;
                controlC2.Visible = false;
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
            labeler.Text = label;
            reposition(labeler);
            // Flipping checkBox1 twice leaves its value unchanged but fires CheckedChanged twice.
            // That re-applies the Enabled state to whichever stage up-down controls are now
            // showing.
            if (comboBox == habStageConditionBox)
            {
                checkBox1.Checked = !checkBox1.Checked;
                checkBox1.Checked = !checkBox1.Checked;
            }
        }

        /// <summary>
        /// Centers the label horizontally in its parent. For example, a parent 400 wide and text
        /// 100 wide put the label at x = 150.
        /// </summary>
        private void reposition(Label label)
        {
            var parentWidth = label.Parent.Width;
            var myWidth = (int)(label.CreateGraphics().MeasureString(label.Text, label.Font)).Width;
            label.Location = new Point(parentWidth / 2 - myWidth / 2, label.Location.Y);
        }
        #endregion

        /// <summary>
        /// Copies the C1 locations into C2 and switches the view to C2. The same listItem objects
        /// are added to both lists, not copies.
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
        /// Checkboxes are copied by index, so both group boxes must hold the same number of
        /// CheckBox controls in the same order. Any other control type throws on the cast.
        /// </summary>
        private void button11_Click(object sender, EventArgs e)
        {
            int i;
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

        private void button10_Click(object sender, EventArgs e)
        {
            spec_selectedList_C2.Items.Clear();
            foreach (listItem item in spec_selectedList_C1.Items)
            {
                spec_selectedList_C2.Items.Add(item);
            }
            specConditionBox.SelectedIndex = 1;
        }

        private void button6_Click(object sender, EventArgs e)
        {
            habTreeViewC2.Nodes.Clear();
            foreach (TreeNode child in habTreeViewC1.Nodes)
            {
                // Clone copies each node together with its subtree and checked state. Checked
                // nodes have their parents expanded so they are visible in C2.
                var node = (TreeNode)child.Clone();
                habTreeViewC2.Nodes.Add(node);
                if (node.Checked)
                {
                    expandAllParents(node);
                }
            }
            // The data source is detached before clearing so that the list box does not keep
            // showing the old items. ready is false while C2 is rebuilt and set back to true
            // afterwards.
            habitatsBoxC2.DataSource = null;
            habitatsBoxSourceC2.Clear();
            ready = false;
            foreach (var item in habitatsBoxC1.Items)
            {
                habitatsBoxSourceC2.Add(new listItem { Text = ((listItem)item).Text, Value = ((listItem)item).Value, Value2 = ((listItem)item).Value2 });
                habitatsBoxSourceC2 = habitatsBoxSourceC2.OrderBy(x => x.Text).ToList();
                habitatsBoxC2.DataSource = habitatsBoxSourceC2;
            }
            habitatsBoxC2.DisplayMember = "Text";
            habitatsBoxC2.SelectedItem = null;
            ready = true;
            habConditionBox.SelectedIndex = 1;
            reproBoxC2.SelectedIndex = reproBoxC1.SelectedIndex;
            coverBoxC2.SelectedIndex = coverBoxC1.SelectedIndex;
            feedingBoxC2.SelectedIndex = feedingBoxC1.SelectedIndex;
        }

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
                var h = key;
                // A new list is created for each key so that later edits to C2 stages do not
                // change C1.
                habStageDictC2.Add(h, new List<string>(habStageDictC1[h]));
            }

            upDownDictC2.Clear();
            foreach (var key in upDownDictC1.Keys)
            {
                var m = key;
                var individualUpDown = new List<NumericUpDown>();
                foreach (var item in upDownDictC1[m])
                {
                    // New NumericUpDown controls are created instead of reusing the C1 ones,
                    // because a control can only have one parent. Only Name, Value, Bounds and
                    // Font are copied.
                    var n = new NumericUpDown();
                    n.Name = item.Name;
                    n.Value = item.Value;
                    n.Bounds = item.Bounds;
                    n.Font = item.Font;
                    individualUpDown.Add(n);
                }
                upDownDictC2.Add(m, new List<NumericUpDown>(individualUpDown));
            }
            habStageConditionBox.SelectedIndex = 1;
        }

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

        private void reportType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The calculation method is only meaningful for report types other than index 0, so it
            // is disabled for index 0.
            if (reportType.SelectedIndex!=0)
            {
                calcMethod.Enabled = true;
                label32.Enabled = true;
            } else {
                calcMethod.Enabled = false;
                label32.Enabled = false;
            }
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            foreach (NumericUpDown item in habStageBoxC1.Controls.OfType<NumericUpDown>())
                item.Enabled = checkBox1.Checked;
            foreach (NumericUpDown item in habStageBoxC2.Controls.OfType<NumericUpDown>())
                item.Enabled= checkBox1.Checked;
            // Item 1 of reportType is renamed to match whether weighted values are being used.
            if (checkBox1.Checked)
	        {
                reportType.Items[1] = "Weighted H V Comparisons";
	        } else{
                reportType.Items[1] = "Habitat Value Comparisons";
	        }
        }

        private void habStageBoxC2_BeforeCollapse(object sender, TreeViewCancelEventArgs e)
        {
            // Collapsing is always cancelled, which keeps the C2 stage tree fully expanded.
            e.Cancel = true;
        }

        private void elemTreeView_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            var tv = (TreeView)sender; 
            var tn = tv.SelectedNode;
            if (tn != null)
            {
                    // Only nodes whose names start with "e_" open the exclusion report.
                    // Substring(0, 2) throws for names shorter than two characters.
                    if (tn.Name.ToString().Substring(0, 2) == "e_")
                    {
                        appControl.openForm("potentialExclusionReport", "multi", new[] { tn.Name.ToString(), tn.Text.ToString() });
                    }
            }
        }

        private void button13_Click_1(object sender, EventArgs e)
        {
            appControl.openForm("statusSpecLists", "single", new string[0]);
        }

        private void button13_Click(object sender, EventArgs e)
        {
            twoQueryTabControl.SelectedTab = tabPage2;
        }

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

        private void loc_availableList_Enter(object sender, EventArgs e)
        {
            loc_selectedList_C1.SelectedItem = null;
            loc_selectedList_C2.SelectedItem = null;
        }

        private void loc_selectedList_Enter(object sender, EventArgs e)
        {
            loc_availableList.SelectedItem = null;
        }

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

        private void cancel_Click(object sender, EventArgs e)
        {
            // This only sets CancellationPending. The worker stops at its next between-species
            // check.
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

        private void runQuery_Click(object sender, EventArgs e)
        {
            combineQueriesAndReport();
        }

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
