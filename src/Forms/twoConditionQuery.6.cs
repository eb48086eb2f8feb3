using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using LumenWorks.Framework.IO.Csv;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using System.IO;
using System.Reflection;

namespace CWHR.Forms {
    public partial class twoConditionQuery : Form {

        private void compare_Button_Click(object sender, EventArgs e)
        {
            bw = new BackgroundWorker();

            bw.WorkerReportsProgress = true;
            bw.WorkerSupportsCancellation = true;

            bw.DoWork += new DoWorkEventHandler(delegate(object o, DoWorkEventArgs args) {

                //Specify pdf Object, info, add page
                PdfDocument pdf = new PdfDocument();
                pdf.Info.Title = "California Wildlife Habitat Relatinships Species Comparison Report";
                pdf.Info.Author = "Regional Nature Agency";
                PdfPage page = pdf.AddPage();
                XGraphics gfx = XGraphics.FromPdfPage(page);
                // Each page's XGraphics is kept so that the "n/total" footer can be stamped on
                // every page at the end. Every later AddPage must also add its graphics here, or
                // that page gets no number.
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
                // x2 is the right margin, mirroring the 35-point left margin. For a 595-point-wide
                // page, x2 = 560 and the span is 525. That gives col2 = 166.25, col3 = 322.5 and
                // col4 = 468.75 for the legend columns.
                double x2 = page.Width - 35;

                // The legend columns are fractions of the span, offset by small fixed nudges, so
                // they scale with page width. The table columns below use fixed coordinates
                // instead.
                double col1 = x + 15;
                double col2 = x + ((x2 - x) / 4);
                double col3 = x + ((x2 - x) / 2) + 25;
                double col4 = x2 - ((x2 - x) / 4) + 40;

                //Draw header
                XImage img = (XImage)CWHR.Properties.Resources.la_sci_sn_california_department_of_fish_and_wi_001;
                // The logo is drawn at a fixed point, independent of the margins, above the
                // centred title lines.
                gfx.DrawImage(img, new XPoint(75, 45));
                // The date is placed near the right margin in a 30-point box. Longer date formats
                // overflow the box to the right.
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
                // This note is one line in a 300-point box, so it is not wrapped.
                gfx.DrawString("Note:  Any given status code for a species may apply to the full species or to only one or more subspecies or distinct population segments.", smallFont, XBrushes.Black, new XRect(col1, y, 300, 9), XStringFormats.TopLeft);
                y += 10;
                gfx.DrawLine(linePen, new XPoint(x, y), new XPoint(x2, y));
                y += 15;
                gfx.DrawString("C1", titleFont, XBrushes.Black, new XRect(36, y, 30, 9), XStringFormats.TopLeft);
                gfx.DrawString("C2", titleFont, XBrushes.Black, new XRect(51, y, 30, 9), XStringFormats.TopLeft);
                gfx.DrawString("ID", titleFont, XBrushes.Black, new XRect(70, y, 30, 9), XStringFormats.TopLeft);
                gfx.DrawString("Species Name", titleFont, XBrushes.Black, new XRect(100, y, 190, 9), XStringFormats.TopLeft);
                gfx.DrawString("Status", titleFont, XBrushes.Black, new XRect(290, y, 50, 9), XStringFormats.TopLeft);
                gfx.DrawString("Native/Intro", titleFont, XBrushes.Black, new XRect(510, y, 50, 9), XStringFormats.TopLeft);
                y += 15;
                gfx.DrawLine(linePen, new XPoint(x, y), new XPoint(x2, y));
                // This starts the first segment of the table's vertical rules at the header
                // underline.
                topLineCounter = y;
                y += 2;

                //Provide a count of species in the progress bar
                bw.ReportProgress(combined.Count());

                //Species loop
                foreach (string s in combined)
                {

                    string line = s;
                    if (bw.CancellationPending)
                    {
                        // Cancelling does not leave the loop. The remaining lines are iterated but
                        // nothing more is drawn or added to csvLines.
                        args.Cancel = true;
                    }
                    else
                    {
                        //Process line from array
                        //Advance progress bar
                        if (line != "")
                        {
                            bw.ReportProgress(-1);
                            // Each line must split into at least 17 comma-separated fields
                            // (indexes 0 to 16), or the indexing below throws. A comma inside a
                            // field shifts every later column. Field 0 is the name, 1 is the ID, 2
                            // to 15 are the status flags in legend order, and 16 is the origin.
                            string[] subs = line.Split(',');


                            //Check for space for new line of text; provide header on a new page if there is none
                            if (y >= page.Height - 55)
                            {
                                // Each new page repeats the table header. It resets topLineCounter
                                // so that the vertical rules on this page start at the new
                                // header's underline, not at a coordinate from the previous page.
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
                            if (C1.Contains(s))
                            {
                                gfx.DrawString("X", regFont, XBrushes.Black, new XRect(40, y, 30, 8), XStringFormats.TopLeft);
                                csvLine += "X,";
                            }
                            else
                            {
                                csvLine += ",";
                            }

                            //Fill out if an included species
                            if (C2.Contains(s))
                            {
                                gfx.DrawString("X", regFont, XBrushes.Black, new XRect(55, y, 30, 8), XStringFormats.TopLeft);
                                csvLine += "X,";
                            }
                            else
                            {
                                csvLine += ",";
                            }

                            // Field 1 (ID) is written before field 0 (name) to match the header
                            // order at line 901. Fields are joined without quoting, so the row has
                            // 19 columns only if no field itself holds a comma.
                            csvLine += subs[1] + "," + subs[0] + "," + subs[2] + "," + subs[3] + "," + subs[4] + "," + subs[5] + "," + subs[6] + "," + subs[7] + "," + subs[8] + "," + subs[9] + "," + subs[10] + "," + subs[11] + "," + subs[12] + "," + subs[13] + "," + subs[14] + "," + subs[15] + "," + subs[16];

                            //Add to csv writer list
                            csvLines.Add(csvLine);

                            //continue drawing the species parameters, including status elements and whether s native/exotic
                            gfx.DrawString(subs[1], regFont, XBrushes.Black, new XRect(70, y, 30, 8), XStringFormats.TopLeft);
                            gfx.DrawString(subs[0], regFont, XBrushes.Black, new XRect(100, y, 190, 8), XStringFormats.TopLeft);
                            // The fourteen status cells are 15 points wide, starting at 290 and
                            // stepping by 15. The last cell (HA) spans 485 to 500, which stays
                            // left of the 505 divider. Adding a code means shifting the origin
                            // column and dividers.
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
                            // Rows are 11 points tall. The extra 2 points added after the rule
                            // give the next row's text clearance from the line.
                            y += 11;
                            gfx.DrawLine(linePen, new XPoint(x, y), new XPoint(x2, y));
                            // The rules are drawn one row at a time, from the previous row's
                            // bottom line to this row's bottom line. Moving topLineCounter down
                            // afterwards makes the segments join into continuous columns, and a
                            // page break restarts them cleanly.
                            botLineCounter = y;

                            //Draw the outer boundaries
                            gfx.DrawLine(linePen, x, topLineCounter, x, botLineCounter);
                            gfx.DrawLine(linePen, x2, topLineCounter, x2, botLineCounter);
                            // Each vertical rule sits just left of a column's text rectangle. The
                            // pairs are 50 and C2 at 51, 65 and ID at 70, 95 and name at 100, 285
                            // and status at 290, and 505 and origin at 510. Move them together
                            // with the column x values.
                            gfx.DrawLine(linePen, 285, topLineCounter, 285, botLineCounter);
                            gfx.DrawLine(linePen, 505, topLineCounter, 505, botLineCounter);
                            gfx.DrawLine(linePen, 95, topLineCounter, 95, botLineCounter);
                            gfx.DrawLine(linePen, 65, topLineCounter, 65, botLineCounter);
                            gfx.DrawLine(linePen, 50, topLineCounter, 50, botLineCounter);

                            topLineCounter = y;
                            y += 2;

                        }
                    }

                }

                // The parameter pages, the CSV file and the PDF save happen only if no
                // cancellation is pending when the species loop ends.
                if (!bw.CancellationPending)
                {
                    //Add some whitespace and check for overflow
                    y += 10;
                    if (y >= page.Height - 55)
                    {
                        gfx = XGraphics.FromPdfPage(pdf.AddPage());
                        pageList.Add(gfx);
                        y = 35;
                    }

                    //provide totals before moving on to parameters
                    gfx.DrawString("Total Number of Species:  " + combined.Count.ToString(), regFont, XBrushes.Black, new XRect(0, y, page.Width, 8), XStringFormats.Center);
                    // Space is left before the parameter sections. The check after it keeps the
                    // first section heading off the footer area.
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
                        List<string> habs = (List<string>)this.GetType().InvokeMember("storedHabs" + tabName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.GetField, null, this, null);
                        List<string> elems = (List<string>)this.GetType().InvokeMember("storedElems" + tabName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.GetField, null, this, null);
                        List<string> specs = (List<string>)this.GetType().InvokeMember("storedSpecs" + tabName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.GetField, null, this, null);
                        List<string> status = (List<string>)this.GetType().InvokeMember("storedStatus" + tabName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.GetField, null, this, null);
                        List<string> locSeas = (List<string>)this.GetType().InvokeMember("storedLocSeas" + tabName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.GetField, null, this, null);
                        List<string> habSeas = (List<string>)this.GetType().InvokeMember("storedHabSeas" + tabName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.GetField, null, this, null);
                        string habThresh = (string)this.GetType().InvokeMember("storedHabThresh" + tabName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.GetField, null, this, null);
                        string elemThresh = (string)this.GetType().InvokeMember("storedElemThresh" + tabName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.GetField, null, this, null);

                        //Check for whether All boxes such as locations are checked
                        if (specs.Count == spec_availableList.Items.Count)
                        {
                            specs.Clear();
                        }
                        // OrderBy returns new lists, so only these local copies are sorted and the
                        // stored fields keep their order. The sort uses the default
                        // culture-sensitive string comparison.
                        locs = locs.OrderBy(item => item).ToList();
                        habs = habs.OrderBy(item => item).ToList();
                        elems = elems.OrderBy(item => item).ToList();
                        status = status.OrderBy(item => item).ToList();
                        habSeas = habSeas.OrderBy(item => item).ToList();
                        locSeas = locSeas.OrderBy(item => item).ToList();

                        // A cancellation here skips drawing this tab's parameters, but the loop
                        // still goes on to the other tab.
                        if (bw.CancellationPending)
                        {
                            args.Cancel = true;
                        }
                        else
                        {
                            // Both branches draw the section header. They differ only in starting
                            // a new page first, so the header is never left alone at the bottom of
                            // a page.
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

                            string locString = "";
                            XSize currentSize = new XSize();
                            // An empty list means the query placed no restriction, so a red "all
                            // included" note replaces the list. The same convention is used for
                            // every parameter list below.
                            if (locs.Count == 0)
                            {
                                gfx.DrawString("All Locations Included", regFont, XBrushes.Red, new XRect(x + 20, y, x2, 8), XStringFormats.TopLeft);
                                y += 10;
                            }
                            else
                            {
                                int counter = 1;
                                string spacer = ", ";
                                bw.ReportProgress(locs.Count);
                                foreach (string l in locs)
                                {
                                    string i = l;
                                    bw.ReportProgress(-1);
                                    // The last item gets no trailing ", " separator.
                                    if (counter == locs.Count) spacer = "";
                                    // The page check runs before measuring, so the measurement and
                                    // the drawing both use the current page's graphics.
                                    if (y >= page.Height - 55)
                                    {
                                        gfx = XGraphics.FromPdfPage(pdf.AddPage());
                                        pageList.Add(gfx);
                                        y = 35;
                                    }
                                    string newLocString = appControl.TitleCaseString(i) + spacer;
                                    // The usable line width is x2 - (x + 20), which is 505 points
                                    // for a 595-point page. An item that does not fit flushes the
                                    // text built so far and starts a new line. An item wider than
                                    // a whole line is still drawn on one line.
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
                                // This draws the last partly filled line, which the loop itself
                                // never flushes.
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
                            // The header variable is reused for the next subsection, so the first
                            // header text is no longer available after this line.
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

                            // A second check is needed because drawing the header may have moved y
                            // past the limit.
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
                                foreach (string l in locSeas)
                                {
                                    string i = l;
                                    if (counter == locSeas.Count) spacer = "";
                                    if (y >= page.Height - 55)
                                    {
                                        gfx = XGraphics.FromPdfPage(pdf.AddPage());
                                        pageList.Add(gfx);
                                        y = 35;
                                    }
                                    string newLocString = appControl.TitleCaseString(i) + spacer;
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
                                // The stage dictionary is read by reflection like the lists above.
                                // It must be a non-public field named "habStageDict" followed by
                                // the tab name.
                                Dictionary<string, List<string>> habStageDict = (Dictionary<string, List<string>>)this.GetType().InvokeMember("habStageDict" + tabName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.GetField, null, this, null);
                                int counter = 1;
                                string spacer = ", ";
                                bw.ReportProgress(habs.Count);
                                foreach (string l in habs)
                                {
                                    string i = l;
                                    bw.ReportProgress(-1);
                                    if (counter == habs.Count) spacer = "";
                                    if (y >= page.Height - 55)
                                    {
                                        gfx = XGraphics.FromPdfPage(pdf.AddPage());
                                        pageList.Add(gfx);
                                        y = 35;
                                    }
                                    string stageString = "";
                                    // Habitat entries must have the form "name,key", or the [1]
                                    // index throws. The key looks up that habitat's selected
                                    // stages. Stages are shown in parentheses only when the key
                                    // exists and its list is not empty.
                                    if (habStageDict.Keys.Contains(i.Split(',')[1]))
                                    {
                                        if (habStageDict[i.Split(',')[1]].Count > 0)
                                        {
                                            stageString =  " (" + string.Join(", ", habStageDict[i.Split(',')[1]]) + ")";
                                        }
                                    }
                                        // Only the part before the comma is shown, in title case,
                                        // followed by any stage list.
                                        string newHabString = appControl.TitleCaseString(i.Split(',')[0]) + stageString + spacer;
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
                            // The threshold string is drawn as stored. No "all" or default text is
                            // used for it.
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
                                // This header is followed by 11 points rather than 10.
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
                                foreach (string l in habSeas)
                                {
                                    string i = l;
                                    if (counter == habSeas.Count) spacer = "";
                                    if (y >= page.Height - 55)
                                    {
                                        gfx = XGraphics.FromPdfPage(pdf.AddPage());
                                        pageList.Add(gfx);
                                        y = 35;
                                    }
                                    string newHabString = appControl.TitleCaseString(i) + spacer;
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
                            if (elems.Count == 0)
                            {
                                // For exclusions an empty list means nothing is excluded, so the
                                // red note reads the opposite way from the inclusion lists.
                                gfx.DrawString("No Elements Excluded", regFont, XBrushes.Red, new XRect(x + 20, y, x2, 8), XStringFormats.TopLeft);
                                y += 10;
                            }
                            else
                            {
                                int counter = 1;
                                string spacer = ", ";
                                bw.ReportProgress(elems.Count);
                                foreach (string l in elems)
                                {
                                    string i = l;
                                    bw.ReportProgress(-1);
                                    if (counter == elems.Count) spacer = "";
                                    if (y >= page.Height - 55)
                                    {
                                        gfx = XGraphics.FromPdfPage(pdf.AddPage());
                                        pageList.Add(gfx);
                                        y = 35;
                                    }
                                    string newElemString = appControl.TitleCaseString(i) + spacer;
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
                                foreach (string l in specs)
                                {
                                    string i = l;
                                    bw.ReportProgress(-1);
                                    if (counter == specs.Count) spacer = "";
                                    if (y >= page.Height - 55)
                                    {
                                        gfx = XGraphics.FromPdfPage(pdf.AddPage());
                                        pageList.Add(gfx);
                                        y = 35;
                                    }
                                    string newSpecString = appControl.TitleCaseString(i) + spacer;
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

                            if (status.Count == 0)
                            {
                                gfx.DrawString("All Statuses Included", regFont, XBrushes.Red, new XRect(x + 20, y, x2, 8), XStringFormats.TopLeft);
                                y += 10;
                            }
                            else
                            {

                                int counter = 1;
                                string spacer = ", ";
                                foreach (string l in status)
                                {
                                    string i = l;
                                    if (counter == status.Count) spacer = "";
                                    if (y >= page.Height - 55)
                                    {
                                        gfx = XGraphics.FromPdfPage(pdf.AddPage());
                                        pageList.Add(gfx);
                                        y = 35;
                                    }
                                    string newSpecString = appControl.TitleCaseString(i) + spacer;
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


                            // A single rule closes each tab's parameter block before the second
                            // pass or the CSV step.
                            y += 10;

                            //draw divider
                            gfx.DrawLine(linePen, new XPoint(x, y), new XPoint(x2, y));
                            y += 10;


                        }

                        //Switch Tabs
                        if (firstTab) firstTab = false;
                        else break;
                        tabName = "C2";
                    }

                    //Save custom CSV file
                    StreamWriter streamWriter = new StreamWriter(csvPath);
                    try
                    {
                        // The column order here must stay in step with the csvLine assembly in the
                        // species loop. That gives 19 columns: two set markers, ID, name, 14
                        // status flags, and the origin.
                        streamWriter.WriteLine("C1, C2, ID, NAME, FED_END, FED_THR, CAL_END, CAL_THR, CAL_FU_PRO, CAL_PRO, CAL_SSC,FED_PR_END, FED_PR_THR, FED_CAN, BLM_SEN, FS_SEN, CDF_SEN, HARVEST, INTRO");

                        foreach (string l in csvLines)
                        {
                            string i = l;
                            streamWriter.WriteLine(i);
                        }
                    }
                    finally
                    {
                        if (streamWriter != null) streamWriter.Dispose();
                    }

                    //Then provide overall page count
                    if (!bw.CancellationPending)
                    {
                        int counter = 1;
                        foreach (XGraphics s in pageList)
                        {
                            // Page numbers are drawn only now because the total page count is
                            // known only after every page exists. pageList holds one XGraphics per
                            // page in page order, so the counter gives "1/N", "2/N" and so on.
                            // Every page is assumed to have the first page's height.
                            s.DrawString(counter.ToString() + "/" + pdf.PageCount.ToString(), regFont, XBrushes.Black, new XRect(0, page.Height - 40, page.Width, 9), XStringFormats.Center);
                            counter++;
                        }

                        //Save pdf to disk
                        while (true)
                        {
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

                }

            });
        }
    }
}
