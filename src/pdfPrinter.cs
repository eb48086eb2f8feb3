/*
 * Builds a species report as a PDF with PdfSharp, saves it under a new GUID name in a CWHR folder
 * in the temp directory, and returns that path. newReport adds the first page, works out column
 * positions and draws the header. It then runs the section writers chosen by flags in p. Each
 * writer takes the running vertical position and returns the new one, and shares the gfx,
 * pageList, topLine and bottomLine fields; when the position passes a bottom margin, the writer
 * starts a new page. The life-history and range-map sections download PDFs and import or draw
 * them. Last, every collected page gets a title, date and page footer before the save.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using PdfSharp.Drawing;
using PdfSharp.Drawing.Layout;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Net;

namespace CWHR
{
    /// <summary>
    /// The document, page list and position fields are never cleared, so a second newReport call on
    /// the same instance adds its pages to the same document.
    /// </summary>
    class pdfPrinter
    {
        /// <summary>
        /// Data source for every section. The class reads each sqlDispatch result as rows split on
        /// '|' and fields split on ','.
        /// </summary>
        sqlControl query = new sqlControl();

        /// <summary>
        /// The single document that every section draws into and that newReport saves.
        /// </summary>
        PdfDocument doc = new PdfDocument();
        /// <summary>
        /// Fonts: header for section titles, headerU for column headings, header2 for sub-headings
        /// and group names, fontI for the scientific name, and the small fonts for the per-page
        /// title and date.
        /// </summary>
        XFont header = new XFont("Verdana", 9, XFontStyleEx.Bold);
        XFont headerU = new XFont("Verdana", 8, XFontStyleEx.BoldItalic | XFontStyleEx.Underline);
        XFont header2 = new XFont("Verdana", 8, XFontStyleEx.Bold);
        XFont font = new XFont("Verdana", 8);
        XFont fontI = new XFont("Verdana", 8, XFontStyleEx.Italic);
        XFont smallFont = new XFont("Verdana", 7);
        XFont smallFontI = new XFont("Verdana", 7, XFontStyleEx.Italic);
        /// <summary>
        /// Half-point pen used for box borders, rules and the dashed separators between sub-blocks.
        /// </summary>
        XPen pen = new XPen(XColors.DarkGray, .5);
        /// <summary>
        /// Graphics of the page being drawn. It is replaced whenever a new page is started, and
        /// each replacement is also appended to pageList.
        /// </summary>
        XGraphics gfx;
        /// <summary>
        /// One XGraphics per page, in the order pages are added. The footer loop walks this list,
        /// so a page added without an entry here would get no title or page number.
        /// </summary>
        List<XGraphics> pageList = new List<XGraphics>();
        /// <summary>
        /// Set only to the first page. Later pages never update it, so every height check and the
        /// footer position use the first page's height.
        /// </summary>
        PdfPage page;
        /// <summary>
        /// Assigned only in the specInfoReport branch and drawn at the top of every page by the
        /// footer loop.
        /// </summary>
        string docTitle;
        /// <summary>
        /// Y of the current box's top rule, and of its bottom when it is closed. Both are used to
        /// draw the side and bottom borders at a page break or at the end of a section.
        /// </summary>
        int topLine = 0; int bottomLine = 0;
        /// <summary>
        /// p[0] is the species ID. p[1] to p[6] are parsed with Convert.ToBoolean and turn on, in
        /// order: status, location, habitat, element, life history and range map. A string other
        /// than "True" or "False" (any case) makes Convert.ToBoolean throw.
        /// </summary>
        public string newReport(string report, params string[] p)
        {
            // A GUID file name gives each call its own output file in the shared temp folder.
            string outFile = System.IO.Path.GetTempPath() + @"CWHR\" + Guid.NewGuid() + ".pdf";

            // The folder must exist before doc.Save writes to it.
            if (!System.IO.Directory.Exists(System.IO.Path.GetTempPath() + @"CWHR"))
            {
                System.IO.Directory.CreateDirectory(System.IO.Path.GetTempPath() + @"CWHR");
            }

            // Add a page to the document
            page = doc.AddPage();

            // Get an XGraphics object for drawing
            rightEdge = page.Width - 35;
            // Column x positions come from the usable width, truncated to int before the division.
            // For a page 612 points wide: rightEdge is 577 and the width is 542, so oneThird =
            // 180, twoThird = 360, oneQuarter = 135, twoQuarter = 270 and threeQuarter = 405.
            // These are used directly as x coordinates and must be set before any section draws.
            oneThird = (int)(rightEdge - leftEdge) / 3;
            twoThird = (int)(rightEdge - leftEdge) / 3 * 2;
            oneQuarter = (int)(rightEdge - leftEdge) / 4;
            twoQuarter = (int)(rightEdge - leftEdge) / 4 * 2;
            threeQuarter = (int)(rightEdge - leftEdge) / 4 * 3;
            gfx = XGraphics.FromPdfPage(page);

            // The first page's graphics must be in pageList so that it also gets the footer.
            pageList.Add(gfx);

            doc.Info.Author = "Northwind State Resources Agency";


            // Only this report kind draws content; any other value leaves a single blank first
            // page that still gets the footer.
            if (report == "specInfoReport")
            {
                // The first row holds the common name and scientific name, read here as spec[0]
                // and spec[1] by splitting on ','.
                string[] spec = query.sqlDispatch("whereClauseQuery", new string[] { "SPECIES2",
                                                                            "NAME|SCI_NAME",
                                                                            "ID = '" + sqlEscape(p[0]) + "'",
                                                                            "" }).Split(',');
                docTitle = "Species Information Report for " + appControl.TitleCaseString(spec[0]);
                doc.Info.Title = "California Wildlife Habitat Relatinships Species Information Report";

                // generateHeader returns the y of its last drawn line. With both subtitles present
                // that is 155.
                int yPosition = generateHeader("SPECIES INFORMATION REPORT FOR:", spec[0], header, "(" + spec[1] + ")", fontI);
                // The logo is placed 100 points above the header's end. With the 155 returned
                // above, it sits at y 55, to the left of the centered header block.
                gfx.DrawImage(dorleviaLogo, new XPoint(65,yPosition-100));

                // Sections run in a fixed order. Each gets the running y and returns where it
                // ended, so the next one starts below it or on a later page.
                if (Convert.ToBoolean(p[1]))
                {
                    yPosition = statusReport(p[0],yPosition);
                }

                if (Convert.ToBoolean(p[2]))
                {
                    yPosition = locationReport(p[0], yPosition);
                }

                if (Convert.ToBoolean(p[3]))
                {
                    yPosition = habitatReport(p[0], yPosition);
                }

                if (Convert.ToBoolean(p[4]))
                {
                    yPosition = elementReport(p[0], yPosition);
                }

                if (Convert.ToBoolean(p[5]))
                {
                    // Any exception in the query, download or import is caught and shown as one
                    // message box, so the report is still saved without this section.
                    try
                    {
                        // The first field of the first row is used as the document ID for the
                        // download.
                        string lifeHist = query.sqlDispatch("whereClauseQuery", new string[] { "docIDs",
                                                                            "documentID",
                                                                            "CWHRCode = '" + sqlEscape(p[0]) + @"' AND title LIKE '%life history%'",
                                                                            "" });

                        // An empty or null result means no matching document, which is reported
                        // separately from a failed download.
                        if (lifeHist != null && lifeHist != "")
                        {
                            if (appControl.CheckForInternetConnection())
                            {
                                // Now reading Life History files
                                string downloadPath = System.IO.Path.GetTempPath() + @"CWHR\" + Guid.NewGuid() + ".pdf";
                                if (!System.IO.Directory.Exists(System.IO.Path.GetTempPath() + @"CWHR"))
                                {
                                    System.IO.Directory.CreateDirectory(System.IO.Path.GetTempPath() + @"CWHR");
                                }
                                using (WebClient client = new WebClient())
                                {
                                    client.DownloadFile(appControl.documentServer + "FileHandler.ashx?DocumentID=" + lifeHist.Split('|')[0].Split(',')[0], downloadPath);
                                }

                                try
                                {
                                    // Import mode is required so the downloaded pages can be copied
                                    // into doc with AddPage(importedPage).
                                    PdfDocument inputDocument = PdfReader.Open(downloadPath, PdfDocumentOpenMode.Import);

                                    // Each downloaded page is appended after every page the
                                    // sections created. Its graphics goes into pageList so it also
                                    // receives the title, date and page number.
                                    foreach (PdfPage importedPage in inputDocument.Pages)
                                    {
                                        gfx = XGraphics.FromPdfPage(doc.AddPage(importedPage));
                                        pageList.Add(gfx);
                                    }
                                }
                                finally
                                {
                                    // The download is deleted once its pages have been imported into
                                    // doc, or when it can't be opened. The saved report does not depend
                                    // on this file afterward.
                                    System.IO.File.Delete(downloadPath);
                                }
                            }
                            else
                            {
                                MessageBox.Show("No internet connection!  Cannot produce life history report.", "CWHR", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            }
                        }
                        else
                        {
                            MessageBox.Show("No Life History account for this species.", "CWHR", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                    }
                    catch
                    {
                        MessageBox.Show("Cannot produce life history report.", "CWHR", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
         
                // Range map: a page of the downloaded PDF is drawn as a form, scaled into a box on
                // one new page, rather than imported page by page.
                if (Convert.ToBoolean(p[6]))
                {
                    try
                    {
                        string rangeMap = query.sqlDispatch("whereClauseQuery", new string[] { "docIDs",
                                                                            "documentID",
                                                                            "CWHRCode = '" + sqlEscape(p[0]) + @"' AND title LIKE '%range map%'",
                                                                            "" });

                        if (rangeMap != null && rangeMap != "")
                        {
                            if (appControl.CheckForInternetConnection())
                            {
                                string downloadPath = System.IO.Path.GetTempPath() + @"CWHR\" + Guid.NewGuid() + ".pdf";
                                if (!System.IO.Directory.Exists(System.IO.Path.GetTempPath() + @"CWHR"))
                                {
                                    System.IO.Directory.CreateDirectory(System.IO.Path.GetTempPath() + @"CWHR");
                                }
                                using (WebClient client = new WebClient())
                                {
                                    client.DownloadFile(appControl.documentServer + "FileHandler.ashx?DocumentID=" + rangeMap.Split('|')[0].Split(',')[0], downloadPath);
                                }

                                try
                                {
                                    PdfDocument inputDocument = PdfReader.Open(downloadPath, PdfDocumentOpenMode.Import);

                                    XPdfForm form = XPdfForm.FromFile(downloadPath);

                                
                                    gfx = XGraphics.FromPdfPage(doc.AddPage());
                                    pageList.Add(gfx);
                                    // The box starts at x 35, y 35, and is rightEdge - leftEdge
                                    // wide and page.Height - 60 tall. On a page 792 points tall
                                    // that is 732 points, ending at y 767.
                                    gfx.DrawImage(form, new XRect(leftEdge, 35, rightEdge - leftEdge, page.Height - 60));
                                }
                                finally
                                {
                                    // The download is deleted even when it can't be opened or drawn.
                                    System.IO.File.Delete(downloadPath);
                                }
                            }
                            else
                            {
                                MessageBox.Show("No internet connection!  Cannot produce range map.", "CWHR", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            }
                        }
                        else
                        {
                            MessageBox.Show("No Range Map for this species.", "CWHR", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                    }
                    catch
                    {
                        MessageBox.Show("Cannot produce range map.", "CWHR", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    
                }
          }

            // This runs after every page exists, so doc.PageCount is the final total and each page
            // shows "n/total". pageNum follows the pageList order, which matches the order pages
            // were added.
            int pageNum = 1;
            foreach (XGraphics g in pageList)
            { 
                // The title goes at the top left and the date near the right edge, both at y 35.
                // The page number is centered 40 points above the first page's bottom.
                g.DrawString(docTitle, smallFontI, XBrushes.Black, new XRect(leftEdge, 35, rightEdge, 9), XStringFormats.TopLeft);
                g.DrawString(DateTime.Today.ToShortDateString(), smallFont, XBrushes.Black, new XRect(rightEdge-50, 35, 30, 9), XStringFormats.TopLeft);
                g.DrawString(pageNum.ToString() + "/" + doc.PageCount.ToString(), font, XBrushes.Black, new XRect(leftEdge, page.Height - 40, rightEdge, 9), XStringFormats.Center);
                pageNum++;
            }
            doc.Save(outFile);


            return outFile;
        }

        int leftEdge = 35;
        double rightEdge;
        int oneThird;
        int twoThird;
        int oneQuarter;
        int twoQuarter;
        int threeQuarter;
        

        /// <summary>
        /// Doubles single quotes so a value can sit inside a single-quoted SQL literal; for example
        /// a'b becomes a''b. Null passes through as null.
        /// </summary>
        private static string sqlEscape(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Draws six fixed centered lines, from y 60 in 10-point steps, then a 25-point gap, the
        /// title, and up to two subtitles. The returned y is that of the last line position
        /// reached, not below it, so callers add their own spacing. sub2 is drawn only when sub1 is
        /// not empty. With an empty sub1 the result is 145, one step below the title, with nothing
        /// drawn there.
        /// </summary>
        private int generateHeader(string title, string sub1, XFont sub1Font, string sub2, XFont sub2Font)
        {
            int yPosition = 60;
            gfx.DrawString("CALIFORNIA WILDLIFE HABITAT RELATIONSHIPS SYSTEM", header, XBrushes.Black, new XRect(leftEdge, yPosition, rightEdge, 9), XStringFormats.Center);
            yPosition += 10;
            gfx.DrawString("supported by the", font, XBrushes.Black, new XRect(leftEdge, yPosition, rightEdge, 9), XStringFormats.Center);
            yPosition += 10;
            gfx.DrawString("LAKESIDE JOINT ECOLOGY PANEL", header, XBrushes.Black, new XRect(leftEdge, yPosition, rightEdge, 9), XStringFormats.Center);
            yPosition += 10;
            gfx.DrawString("and maintained by the", font, XBrushes.Black, new XRect(leftEdge, yPosition, rightEdge, 9), XStringFormats.Center);
            yPosition += 10;
            gfx.DrawString("NORTHWIND STATE RESOURCES AGENCY", header, XBrushes.Black, new XRect(leftEdge, yPosition, rightEdge, 9), XStringFormats.Center);
            yPosition += 10;
            gfx.DrawString("Database Version: " + strings.version, header, XBrushes.Black, new XRect(leftEdge, yPosition, rightEdge, 9), XStringFormats.Center);

            yPosition += 25;

            gfx.DrawString(title, header, XBrushes.Black, new XRect(leftEdge, yPosition, rightEdge, 9), XStringFormats.Center);
            yPosition += 10;
            if (sub1 != "")
            {
                gfx.DrawString(sub1, sub1Font, XBrushes.Black, new XRect(leftEdge, yPosition, rightEdge, 9), XStringFormats.Center);
                if (sub2 != "")
                {
                    yPosition += 10;
                    gfx.DrawString(sub2, sub2Font, XBrushes.Black, new XRect(leftEdge, yPosition, rightEdge, 9), XStringFormats.Center);
                }
            }

            return yPosition;
        }

        /// <summary>
        /// Draws a bordered box with identification, taxonomy, life-history attributes and special
        /// status for each subspecies. It returns the y just below the box's bottom border.
        /// </summary>
        private int statusReport(string spec, int line)
        {
            line += 12;

            if (line + 24 >= (page.Height - 55))
            {
                gfx = XGraphics.FromPdfPage(doc.AddPage());
                pageList.Add(gfx);
                line = 60;
            }

            gfx.DrawLine(pen, leftEdge, line, rightEdge, line);
            // Records the box's top so the side borders can be drawn later from here.
            topLine = line;
            line += 2;

            gfx.DrawString("ACTIVITY/STATUS INFORMATION", header, XBrushes.Black, new XRect(leftEdge + 2, line, rightEdge, 9), XStringFormats.TopLeft);
            line += 12;

            gfx.DrawLine(pen, leftEdge, line, rightEdge, line);

            line += 10;

            // If the heading pushed the position past the margin, drawing continues at y 60 on a
            // new page.
            if (line >= (page.Height - 55))
            {
                gfx = XGraphics.FromPdfPage(doc.AddPage());
                pageList.Add(gfx);
                line = 60;
            }

            // The order here must match the column order of the SUBS query at 363. This list is
            // both that query's select list and the lookup that count indexes into.
            List<string> activities = new List<string> { "FED_END", "FED_THR", "CAL_END", "CAL_THR", "CAL_FU_PRO", "CAL_SSC", "FED_PR_END", "FED_PR_THR", "FED_CAN", "BLM_SEN", "FS_SEN", "CDF_SEN", "HARVEST" };

            // Fields 2 to 10 of this result are read by position below: the two IDs, class, order,
            // family, movement, and daily and seasonal activity.
            string[] specInfo = query.sqlDispatch("getSpecActivity", new string[] { spec }).Split('|');

            gfx.DrawString("IDENTIFICATION:", header2, XBrushes.Black, leftEdge + 10, line, XStringFormats.TopLeft);
            line += 10;
            gfx.DrawString("CWHR ID:  " + specInfo[2], font, XBrushes.Black, oneThird, line, XStringFormats.TopLeft);
            gfx.DrawString("CNDDB ID:  " + specInfo[3], font, XBrushes.Black, twoThird, line, XStringFormats.TopLeft);
            line += 20;
            // Dashed separator: a 2-point dash every 5 points across the inside of the box.
            for (int x = leftEdge + 2; x < rightEdge - 2; x += 5)
            {
                gfx.DrawLine(pen, x, line, x + 2, line);
            }
            line += 10;
            gfx.DrawString("TAXONOMY:", header2, XBrushes.Black, leftEdge + 10, line, XStringFormats.TopLeft);
            line += 10;
            gfx.DrawString("Class:  " + specInfo[4], font, XBrushes.Black, oneThird, line, XStringFormats.TopLeft);
            gfx.DrawString("Order:  " + specInfo[5], font, XBrushes.Black, twoThird, line, XStringFormats.TopLeft);
            line += 10;
            gfx.DrawString("Family:  " + specInfo[6], font, XBrushes.Black, oneThird, line, XStringFormats.TopLeft);
            
            line += 20;
            for (int x = leftEdge + 2; x < rightEdge - 2; x += 5)
            {
                gfx.DrawLine(pen, x, line, x + 2, line);
            }
            line += 10;
            gfx.DrawString("LIFE HISTORY ATTRIBUTES:", header2, XBrushes.Black, leftEdge + 10, line, XStringFormats.TopLeft);
            line += 10;
            gfx.DrawString("Daily Activity:  " + strings.getDailyString(specInfo[9]), font, XBrushes.Black, oneQuarter, line, XStringFormats.TopLeft);
            gfx.DrawString("Seasonal Activity:  " + strings.getSeasonalString(specInfo[10]), font, XBrushes.Black, twoQuarter, line, XStringFormats.TopLeft);
            gfx.DrawString("Migration:  " + strings.getMvmtString(specInfo[8]), font, XBrushes.Black, threeQuarter, line, XStringFormats.TopLeft);

            line += 20;
            for (int x = leftEdge + 2; x < rightEdge - 2; x += 5)
            {
                gfx.DrawLine(pen, x, line, x + 2, line);
            }
            line += 10;
            gfx.DrawString("SPECIAL STATUS:", header2, XBrushes.Black, leftEdge + 10, line, XStringFormats.TopLeft);
            line += 10;
            // Subspecies names for this species; the first field of each row is the name.
            string subListQuery = query.sqlDispatch("whereClauseQuery", new string[] { "SUBS",
                                                                                    "SUBSP_NAME", "ID = '" + sqlEscape(spec) + "'",
                                                                                    ""});

            if (subListQuery != "" && subListQuery != null)
            {
                foreach (string s in subListQuery.Split('|'))
                {
                    // Page-break pattern used throughout: close the open box with side and bottom
                    // borders at the current y, start a new page, then reopen the box with a top
                    // rule at y 60 and reset topLine. The box can then continue across pages.
                    if (line >= (page.Height - 55))
                    {
                        bottomLine = line;
                        gfx.DrawLine(pen, leftEdge, topLine, leftEdge, bottomLine);
                        gfx.DrawLine(pen, rightEdge, topLine, rightEdge, bottomLine);
                        gfx.DrawLine(pen, leftEdge, bottomLine, rightEdge, bottomLine);
                        gfx = XGraphics.FromPdfPage(doc.AddPage());
                        pageList.Add(gfx);
                        line = 60;
                        topLine = line;
                        gfx.DrawLine(pen, leftEdge, topLine, rightEdge, topLine);
                    }

                    // Rows with an empty name, such as the empty piece after a trailing '|', are
                    // skipped.
                    if (s.Split(',')[0] != "")
                    {
                        // Fetches one row of 13 status flags for this subspecies. Each field equal
                        // to "X" prints the label for the activity at the same index. For example,
                        // "X,,X,..." prints the labels for FED_END and CAL_END and moves down 10
                        // points for each.
                        string actInfo = query.sqlDispatch("whereClauseQuery", new string[] { "SUBS",
                                                                                    string.Join("|", activities.ToArray()), "ID = '" + sqlEscape(spec) + "' AND SUBSP_NAME = '" +
                                                                                    sqlEscape(s.Split(',')[0]) + "'",
                                                                                    ""});
                        gfx.DrawString(s.Split(',')[0], font, XBrushes.Black, oneThird, line, XStringFormats.TopLeft);
                        if (actInfo != "" && actInfo != null)
                        {
                            int count = 0;
                            foreach (string ac in actInfo.Split(','))
                            {
                                if (line >= (page.Height - 55))
                                {
                                    bottomLine = line;
                                    gfx.DrawLine(pen, leftEdge, topLine, leftEdge, bottomLine);
                                    gfx.DrawLine(pen, rightEdge, topLine, rightEdge, bottomLine);
                                    gfx.DrawLine(pen, leftEdge, bottomLine, rightEdge, bottomLine);
                                    gfx = XGraphics.FromPdfPage(doc.AddPage());
                                    pageList.Add(gfx);
                                    line = 60;
                                    topLine = line;
                                    gfx.DrawLine(pen, leftEdge, topLine, rightEdge, topLine);
                                }
                                if (ac == "X")
                                {
                                    gfx.DrawString(strings.getStatusString(activities[count]), font, XBrushes.Black, twoThird, line, XStringFormats.TopLeft);
                                    line += 10;
                                }
                                // count advances for every field, not only for "X", so it stays
                                // aligned with the activities list.
                                count++;
                            }
                        }
                        line += 10;
                    }
                }
            }
            else
            {
                // With no subspecies rows, a single note replaces the list.
                gfx.DrawString("No Special Status", font, XBrushes.Black, oneQuarter, line, XStringFormats.TopLeft);
                line += 10;
            }

            // Closes the box 10 points below the last entry; the returned y is this bottom border.
            line += 10;
            bottomLine = line;
            gfx.DrawLine(pen, leftEdge, topLine, leftEdge, bottomLine);
            gfx.DrawLine(pen, rightEdge, topLine, rightEdge, bottomLine);
            gfx.DrawLine(pen, leftEdge, bottomLine, rightEdge, bottomLine);

            return line;
        }

        /// <summary>
        /// Lists, for four fixed categories, each location name the species is recorded in, with
        /// its season. A null result shows a message and returns line unchanged. An empty result
        /// still draws the box with empty categories.
        /// </summary>
        private int locationReport(string spec, int line)
        {
            string locQuery = query.sqlDispatch("whereClauseQuery", new string[] { "LOCATION",
                                                                            "LOC_CODE|LOC_SEASON","ID = '"+sqlEscape(spec)+"\'",
                                                                            ""});

            if (locQuery != null)
            {
                line += 12;

                // Same 24-point check as in statusReport, so the heading and first row are not
                // left alone at the foot of a page.
                if (line + 24 >= (page.Height - 55))
                {
                    gfx = XGraphics.FromPdfPage(doc.AddPage());
                    pageList.Add(gfx);
                    line = 60;
                }

                topLine = line;
                gfx.DrawLine(pen, leftEdge, line, rightEdge, line);
                gfx.DrawString("LOCATION INFORMATION", header, XBrushes.Black, new XRect(leftEdge + 2, line, rightEdge, 9), XStringFormats.TopLeft);
                line += 12;
                gfx.DrawLine(pen, leftEdge, line, rightEdge, line);
                line += 12;

                if (line >= (page.Height - 55))
                {
                    gfx = XGraphics.FromPdfPage(doc.AddPage());
                    pageList.Add(gfx);
                    line = 60;
                }
                gfx.DrawString("LOCATION", headerU, XBrushes.Black, leftEdge + 10, line, XStringFormats.TopLeft);
                gfx.DrawString("SEASON", headerU, XBrushes.Black, twoQuarter - 50, line, XStringFormats.TopLeft);

                line += 10;

                List<string> categories = new List<string> { "COUNTY", "USDA ECOREGION", "HYDROLOGIC REGION", "NATIONAL FOREST" };
                Dictionary<string, string> locHabSeason = new Dictionary<string, string>();

                // Builds a map from location code to season from "code,season" rows.
                // Dictionary.Add throws on a repeated code, and nothing in this method catches it.
                foreach (string s in locQuery.Split('|'))
                {
                    if (s != "")
                    {
                        locHabSeason.Add(s.Split(',')[0], s.Split(',')[1]);
                    }
                }
                // count is used to leave out the dashed separator after the last category.
                int count = 1;
                foreach (string c in categories)
                {
                    if (line >= (page.Height - 55))
                    {
                        bottomLine = line;
                        gfx.DrawLine(pen, leftEdge, topLine, leftEdge, bottomLine);
                        gfx.DrawLine(pen, rightEdge, topLine, rightEdge, bottomLine);
                        gfx.DrawLine(pen, leftEdge, bottomLine, rightEdge, bottomLine);
                        gfx = XGraphics.FromPdfPage(doc.AddPage());
                        pageList.Add(gfx);
                        line = 60;
                        topLine = line;
                        gfx.DrawLine(pen, leftEdge, topLine, rightEdge, topLine);
                    }

                    gfx.DrawString(c, header2, XBrushes.Black, leftEdge +10, line, XStringFormats.TopLeft);
                    line += 10;
                    // All "code,name" pairs for category c. Empty pieces are removed so that the
                    // split on ',' below always has a name.
                    List<string> locs = query.sqlDispatch("whereClauseQuery", new string[] { "LOCNAMES",
                                                                            "LOC_CODE|LOC_NAME","CAT_NAME = '"+c+"'",
                                                                            ""}).Split('|').ToList();
                    locs.RemoveAll(x => x == "");
                    
                    foreach (string loc in locs)
                    {
                        if (line >= (page.Height - 55))
                        {
                            bottomLine = line;
                            gfx.DrawLine(pen, leftEdge, topLine, leftEdge, bottomLine);
                            gfx.DrawLine(pen, rightEdge, topLine, rightEdge, bottomLine);
                            gfx.DrawLine(pen, leftEdge, bottomLine, rightEdge, bottomLine);
                            gfx = XGraphics.FromPdfPage(doc.AddPage());
                            pageList.Add(gfx);
                            line = 60;
                            topLine = line;
                            gfx.DrawLine(pen, leftEdge, topLine, rightEdge, topLine);
                        }

                        string[] pair = loc.Split(',');
                        // Only codes present in this species' map are printed, so a category can
                        // show its heading with no rows.
                        if (locHabSeason.ContainsKey(pair[0]))
                        {
                            gfx.DrawString(pair[1], font, XBrushes.Black, leftEdge+15, line, XStringFormats.TopLeft);
                            gfx.DrawString(strings.getLocHabSeasString(locHabSeason[pair[0]]), font, XBrushes.Black, twoQuarter - 50, line, XStringFormats.TopLeft);
                            line += 10;
                        }
                    }
                    line += 10;
                    // The separator and its 10-point gap are drawn between categories only, not
                    // after the last.
                    if (count != categories.Count())
                    {
                        for (int x = leftEdge + 2; x < rightEdge - 2; x += 5)
                        {
                            gfx.DrawLine(pen, x, line, x + 2, line);
                        }
                        line += 10;
                    }
                    count++;
                }

                line += 10;
                bottomLine = line;
                gfx.DrawLine(pen, leftEdge, topLine, leftEdge, bottomLine);
                gfx.DrawLine(pen, rightEdge, topLine, rightEdge, bottomLine);
                gfx.DrawLine(pen, leftEdge, bottomLine, rightEdge, bottomLine);
            }
            else
            {
                MessageBox.Show("No location data for this species.", "CWHR", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            return line;
        }

        /// <summary>
        /// Groups habitat rows by name, code, season and seral type, then prints one line per size
        /// and canopy class, with repro, cover and feeding values. It uses bottom margins of 65
        /// and, for detail rows, 75. A null result shows a message and returns line unchanged.
        /// </summary>
        private int habitatReport(string spec, int line)
        {
            // The column order fixes the indexes below: 0 name, 1 code, 2 season, 3 size, 4
            // canopy, 5 repro, 6 cover, 7 feeding, 8 seral type.
            string habitatQuery = query.sqlDispatch("whereClauseQueryMulti", new string[] { "habitat h, habcodes hc",
                                                    "hc.hab_name, hc.hab_code, h.hab_season, h.hab_size, h.hab_cc, h.repro, h.cover, h.feeding, hc.seral_type",
                                                    "h.hab_code = hc.hab_code AND h.id = '"+ sqlEscape(spec)+"'",
                                                    "hc.hab_name, h.hab_size, h.hab_cc DESC"});

            if (habitatQuery != null)
            {
                line += 12;

                if (line + 24 >= (page.Height - 65))
                {
                    gfx = XGraphics.FromPdfPage(doc.AddPage());
                    pageList.Add(gfx);
                    line = 60;
                }

                topLine = line;
                gfx.DrawLine(pen, leftEdge, line, rightEdge, line);
                gfx.DrawString("HABITAT SUITABILITY INFORMATION", header, XBrushes.Black, new XRect(leftEdge + 2, line, rightEdge, 9), XStringFormats.TopLeft);
                line += 12;
                gfx.DrawLine(pen, leftEdge, line, rightEdge, line);
                line += 12;

                if (line >= (page.Height - 65))
                {
                    bottomLine = line;
                    gfx.DrawLine(pen, leftEdge, topLine, leftEdge, bottomLine);
                    gfx.DrawLine(pen, rightEdge, topLine, rightEdge, bottomLine);
                    gfx.DrawLine(pen, leftEdge, bottomLine, rightEdge, bottomLine);

                    gfx = XGraphics.FromPdfPage(doc.AddPage());
                    pageList.Add(gfx);
                    line = 60;
                    topLine = line;
                    gfx.DrawLine(pen, leftEdge, topLine, rightEdge, topLine);
                }

                gfx.DrawString("HABITAT", headerU, XBrushes.Black, leftEdge + 10, line, XStringFormats.TopLeft);
                gfx.DrawString("SEASON", headerU, XBrushes.Black, twoQuarter - 50, line, XStringFormats.TopLeft);
                gfx.DrawString("SIZE/AGE CLASS", headerU, XBrushes.Black, twoQuarter + 25, line, XStringFormats.TopLeft);
                gfx.DrawString("REPRO", headerU, XBrushes.Black, threeQuarter + 35, line, XStringFormats.TopLeft);
                gfx.DrawString("COVER", headerU, XBrushes.Black, threeQuarter + 75, line, XStringFormats.TopLeft);
                gfx.DrawString("FEEDING", headerU, XBrushes.Black, threeQuarter + 115, line, XStringFormats.TopLeft);
                line += 10;

                if (line >= (page.Height - 65))
                {
                    bottomLine = line;
                    gfx.DrawLine(pen, leftEdge, topLine, leftEdge, bottomLine);
                    gfx.DrawLine(pen, rightEdge, topLine, rightEdge, bottomLine);
                    gfx.DrawLine(pen, leftEdge, bottomLine, rightEdge, bottomLine);

                    gfx = XGraphics.FromPdfPage(doc.AddPage());
                    pageList.Add(gfx);
                    line = 60;
                    topLine = line;
                    gfx.DrawLine(pen, leftEdge, topLine, rightEdge, topLine);
                }

                Dictionary<string, List<Tuple<string, string, string , string>>> habDict =
                    new Dictionary<string, List<Tuple<string, string, string, string>>>();

                // The split on ',' assumes no field contains a comma.
                foreach (string s in habitatQuery.Split('|'))
                {
                    if (s != "")
                    {
                        string[] ar = s.Split(',');
                        // '~' joins the grouping fields so the key can be split again at 632. Rows
                        // sharing all four values become one printed group.
                        string key = ar[0] + "~" + ar[1] + "~" + ar[2] + "~" + ar[8];

                        if (!habDict.ContainsKey(key))
                            habDict.Add(key, new List<Tuple<string, string, string, string>> { });

                        string size = "";
                        // The size and canopy are combined into a two-character code to compare
                        // with stage entries. For example, "3" and "M" give "3M", and "3" with an
                        // empty canopy gives "3 ", padded with a space.
                        if (ar[4] == "")
                            size = ar[3] + " ";
                        else
                            size = ar[3] + ar[4];
                        
                        habDict[key].Add(new Tuple<string, string, string, string>(size, ar[5], ar[6], ar[7]));

                         
                    }
                }
                
                int count = 1;
                // Caches the stage descriptions per seral type, so each type is queried once for
                // the whole section.
                Dictionary<string, List<string>> serialCodeSeralDict = new Dictionary<string, List<string>>();
                foreach (string key in habDict.Keys)
                {
                    if (line >= (page.Height - 65))
                    {
                        bottomLine = line;
                        gfx.DrawLine(pen, leftEdge, topLine, leftEdge, bottomLine);
                        gfx.DrawLine(pen, rightEdge, topLine, rightEdge, bottomLine);
                        gfx.DrawLine(pen, leftEdge, bottomLine, rightEdge, bottomLine);
                        gfx = XGraphics.FromPdfPage(doc.AddPage());
                        pageList.Add(gfx);
                        line = 60;
                        topLine = line;
                        gfx.DrawLine(pen, leftEdge, topLine, rightEdge, topLine);
                    }
                    // This step also gives the gap after the previous group's separator, which has
                    // no gap of its own.
                    line += 10;

                    string[] bl = key.Split('~');

                    // serial code key for size class descriptors
                    if (bl[3] != "0")
                    {
                        if (!serialCodeSeralDict.ContainsKey(bl[3]))
                        {
                            serialCodeSeralDict.Add(bl[3], new List<string>());
                            // Reads column TYPE<n> of HABSTAGE for seral type n. Pieces are split
                            // on ',', '|' is stripped, and only entries longer than 2 characters
                            // are kept, so Substring(0, 2) at 672 is always valid.
                            foreach (string q in query.sqlDispatch("whereClauseQuery", new string[] { "HABSTAGE",
                                                                            "TYPE"+bl[3],"TYPE"+bl[3]+@" IS NOT NULL AND TYPE"+bl[3]+" != ''",
                                                                            ""}).Split(','))
                            {
                                if (q != "" && q.Length > 2)
                                {
                                    serialCodeSeralDict[bl[3]].Add(q.Replace("|",""));
                                }
                            }
                        }
                    }

                    gfx.DrawString(bl[0], font, XBrushes.Black, leftEdge+10, line, XStringFormats.TopLeft);
                    gfx.DrawString(strings.getLocHabSeasString(bl[2]), font, XBrushes.Black, twoQuarter - 50, line, XStringFormats.TopLeft); 
                    line += 10;
                    foreach (Tuple<string, string, string, string> tuple in habDict[key])
                    {
                        if (line >= (page.Height - 75))
                        {
                            bottomLine = line;
                            gfx.DrawLine(pen, leftEdge, topLine, leftEdge, bottomLine);
                            gfx.DrawLine(pen, rightEdge, topLine, rightEdge, bottomLine);
                            gfx.DrawLine(pen, leftEdge, bottomLine, rightEdge, bottomLine);
                            gfx = XGraphics.FromPdfPage(doc.AddPage());
                            pageList.Add(gfx);
                            line = 60;
                            topLine = line;
                            gfx.DrawLine(pen, leftEdge, topLine, rightEdge, topLine);
                        }
                        
                        string r = "No Size or Stage Data";
                        if (bl[3] != "0")
                            r = serialCodeSeralDict[bl[3]].Find(em => em.Substring(0, 2) == tuple.Item1) ?? r;
                        
                        gfx.DrawString(r, font, XBrushes.Black, twoQuarter+25, line, XStringFormats.TopLeft);
                        gfx.DrawString(strings.getImportanceString(tuple.Item2), font, XBrushes.Black, threeQuarter + 45, line, XStringFormats.TopLeft);
                        gfx.DrawString(strings.getImportanceString(tuple.Item3), font, XBrushes.Black, threeQuarter + 85, line, XStringFormats.TopLeft);
                        gfx.DrawString(strings.getImportanceString(tuple.Item4), font, XBrushes.Black, threeQuarter + 125, line, XStringFormats.TopLeft);
                        line += 10;
                    }
                    line += 10;
                    // No separator is drawn after the last group.
                    if (count != habDict.Keys.Count())
                    {
                        for (int x = leftEdge + 2; x < rightEdge - 2; x += 5)
                        {
                            gfx.DrawLine(pen, x, line, x + 2, line);
                        }
                    }
                    count++;
                }

                line += 10;
                bottomLine = line;
                gfx.DrawLine(pen, leftEdge, topLine, leftEdge, bottomLine);
                gfx.DrawLine(pen, rightEdge, topLine, rightEdge, bottomLine);
                gfx.DrawLine(pen, leftEdge, bottomLine, rightEdge, bottomLine);
            }
            else
            {
                MessageBox.Show("No habitat suitability data for this species.","CWHR", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }

            

            return line;
        }

        /// <summary>
        /// Element rows match on code and on decay, where both sides are equal or both are null or
        /// empty. Rows are grouped by category, with one line per element showing repro, cover and
        /// feeding. A null result shows a message and returns line unchanged.
        /// </summary>
        private int elementReport(string spec, int line)
        {
            string elementQuery = query.sqlDispatch("whereClauseQueryMulti", new string[] { "element e, elecodes ec",
                                                    "ec.cat_name, ec.elem_name, e.repro, e.cover, e.feeding",
                                                    "e.elem_code = ec.elem_code AND ((ec.decay = e.decay) OR ((ec.decay IS NULL or ec.decay = '') AND (e.decay IS NULL or e.decay = ''))) AND e.id = '"+ sqlEscape(spec)+"'",
                                                    "ec.cat_name, ec.elem_name"});

            if (elementQuery != null)
            {
                line += 12;

                if (line + 24 >= (page.Height - 55))
                {
                    gfx = XGraphics.FromPdfPage(doc.AddPage());
                    pageList.Add(gfx);
                    line = 60;
                }

                topLine = line;
                gfx.DrawLine(pen, leftEdge, line, rightEdge, line);
                gfx.DrawString("ELEMENT INFORMATION", header, XBrushes.Black, new XRect(leftEdge + 2, line, rightEdge, 9), XStringFormats.TopLeft);
                line += 12;
                gfx.DrawLine(pen, leftEdge, line, rightEdge, line);

                line += 12;
                if (line >= page.Height - 55)
                {
                    bottomLine = line;
                    gfx.DrawLine(pen, leftEdge, topLine, leftEdge, bottomLine);
                    gfx.DrawLine(pen, rightEdge, topLine, rightEdge, bottomLine);
                    gfx.DrawLine(pen, leftEdge, bottomLine, rightEdge, bottomLine);

                    gfx = XGraphics.FromPdfPage(doc.AddPage());
                    pageList.Add(gfx);
                    line = 60;
                    topLine = line;
                    gfx.DrawLine(pen, leftEdge, topLine, rightEdge, topLine);
                }

                gfx.DrawString("ELEMENT", headerU, XBrushes.Black, leftEdge + 10, line, XStringFormats.TopLeft);
                gfx.DrawString("REPRO", headerU, XBrushes.Black, twoQuarter - 10, line, XStringFormats.TopLeft);
                gfx.DrawString("COVER", headerU, XBrushes.Black, twoQuarter + 45, line, XStringFormats.TopLeft);
                gfx.DrawString("FEEDING", headerU, XBrushes.Black, twoQuarter + 100, line, XStringFormats.TopLeft);
                line += 20;

                // The 20-point step after the column headings can cross the margin, so it is
                // checked again here.
                if (line >= (page.Height - 65))
                {
                    bottomLine = line;
                    gfx.DrawLine(pen, leftEdge, topLine, leftEdge, bottomLine);
                    gfx.DrawLine(pen, rightEdge, topLine, rightEdge, bottomLine);
                    gfx.DrawLine(pen, leftEdge, bottomLine, rightEdge, bottomLine);

                    gfx = XGraphics.FromPdfPage(doc.AddPage());
                    pageList.Add(gfx);
                    line = 60;
                    topLine = line;
                    gfx.DrawLine(pen, leftEdge, topLine, rightEdge, topLine);
                }

                Dictionary<string, List<Tuple<string, string, string, string>>> elemDictionary =
                    new Dictionary<string, List<Tuple<string, string, string, string>>>();

                foreach (string s in elementQuery.Split('|'))
                {
                    // Pieces of 2 characters or fewer are skipped, along with empty ones.
                    if (s != "" && s.Length > 2)
                    {
                        string[] ar = s.Split(',');
                        if (!elemDictionary.ContainsKey(ar[0]))
                            elemDictionary.Add(ar[0], new List<Tuple<string, string, string, string>> { });

                        // Each tuple holds the element name, repro, cover and feeding, in the
                        // select-list order.
                        elemDictionary[ar[0]].Add(new Tuple<string, string, string, string>(ar[1], ar[2], ar[3], ar[4]));
                    }
                }

                int count = 1;

                foreach (string k in elemDictionary.Keys)
                {
                    if (line >= (page.Height - 65))
                    {
                        bottomLine = line;
                        gfx.DrawLine(pen, leftEdge, topLine, leftEdge, bottomLine);
                        gfx.DrawLine(pen, rightEdge, topLine, rightEdge, bottomLine);
                        gfx.DrawLine(pen, leftEdge, bottomLine, rightEdge, bottomLine);
                        gfx = XGraphics.FromPdfPage(doc.AddPage());
                        pageList.Add(gfx);
                        line = 60;
                        topLine = line;
                        gfx.DrawLine(pen, leftEdge, topLine, rightEdge, topLine);
                    }

                    // The category name is drawn first. Each element then moves down 10 points
                    // before drawing, so the first element sits one row below its category.
                    gfx.DrawString(k, header2, XBrushes.Black, leftEdge + 10, line, XStringFormats.TopLeft);

                    foreach (Tuple<string, string, string, string> t in elemDictionary[k])
                    {
                        line += 10;
                        if (line >= (page.Height - 65))
                        {
                            bottomLine = line;
                            gfx.DrawLine(pen, leftEdge, topLine, leftEdge, bottomLine);
                            gfx.DrawLine(pen, rightEdge, topLine, rightEdge, bottomLine);
                            gfx.DrawLine(pen, leftEdge, bottomLine, rightEdge, bottomLine);
                            gfx = XGraphics.FromPdfPage(doc.AddPage());
                            pageList.Add(gfx);
                            line = 60;
                            topLine = line;
                            gfx.DrawLine(pen, leftEdge, topLine, rightEdge, topLine);
                        }

                        gfx.DrawString(t.Item1, font, XBrushes.Black, leftEdge + 10, line, XStringFormats.TopLeft);
                        gfx.DrawString(strings.getElemImportanceString(t.Item2), font, XBrushes.Black, twoQuarter - 10, line, XStringFormats.TopLeft);
                        gfx.DrawString(strings.getElemImportanceString(t.Item3), font, XBrushes.Black, twoQuarter + 45, line, XStringFormats.TopLeft);
                        gfx.DrawString(strings.getElemImportanceString(t.Item4), font, XBrushes.Black, twoQuarter + 100, line, XStringFormats.TopLeft);
                    }
                    line += 20;
                    // The separator and its 10-point gap appear only between categories.
                    if (count != elemDictionary.Keys.Count())
                    {
                        for (int x = leftEdge + 2; x < rightEdge - 2; x += 5)
                        {
                            gfx.DrawLine(pen, x, line, x + 2, line);
                        }
                        line += 10;
                    }
                    count++;
                }

                line += 10;
                bottomLine = line;
                gfx.DrawLine(pen, leftEdge, topLine, leftEdge, bottomLine);
                gfx.DrawLine(pen, rightEdge, topLine, rightEdge, bottomLine);
                gfx.DrawLine(pen, leftEdge, bottomLine, rightEdge, bottomLine);
            }
            else
            {
                MessageBox.Show("No element data for this species.", "CWHR", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            return line;
        }

        /// <summary>
        /// Logo image from the project resources, drawn once on the first page by newReport.
        /// </summary>
        XImage dorleviaLogo = CWHR.Properties.Resources.la_sci_sn_california_department_of_fish_and_wi_001;
    }
}
