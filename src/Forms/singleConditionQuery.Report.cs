/*
 * Builds a species report as a PDF, and a matching CSV, from the '|'-separated records in
 * queryResults. It runs on a BackgroundWorker so it can report progress and stop when cancelled.
 * One pass lays out a title block and status key, then a table row per species, and in detailed
 * mode the locations and habitats that extra database queries return for each species, then a
 * "Query Parameters" section listing the stored selections with width-based wrapping. Each page's
 * XGraphics is added to pageList as it is created, and the final step walks that list to stamp
 * page numbers before saving to savePath. Form fields are shared and changed along the way:
 * csvLocs and csvHabs gather CSV data during the table pass, the stored selection lists are
 * re-sorted, storedSpecs may be cleared, and the locHeader, habHeader and specHeader texts are
 * reassigned.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlServerCe;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;

using PdfSharp;
using PdfSharp.Pdf;
using PdfSharp.Drawing;

using CWHR.Properties;


namespace CWHR.Forms
{
    public partial class singleConditionQuery : Form
    {
        /// <summary>
        /// Runs on the background worker and lays out the whole report in one pass. y is the
        /// running vertical position on the current page, and gfx always points at the newest page.
        /// Pages only move forward, and nothing is drawn back onto an earlier page except the page
        /// numbers at the end.
        /// </summary>
        private void bw_DoWork(object sender, DoWorkEventArgs args)
        {   /* create and draw pdf page 1 */
            // The document exists only inside this method. It is written to disk only at the end,
            // and only when no cancellation is pending by then.
            PdfDocument PDFdoc = new PdfDocument();
            // Title and Author go into the PDF's document properties. They are metadata only and
            // are not drawn on any page.
            PDFdoc.Info.Title = "California Wildlife Habitat Relatinships Species Summary Report";
            PDFdoc.Info.Author = "Northwind Conservation Office";

            // newpage stays bound to the first page for the whole method. Every later page-break
            // test and the footer position read its Height and Width, so all pages are laid out as
            // if they had the first page's size.
            PdfPage newpage = PDFdoc.AddPage();
            XGraphics gfx = XGraphics.FromPdfPage(newpage);
            // Every page's graphics object has to go into pageList, because the
            // page-number loop at the end walks that list. Any new page added without this line
            // would get no "n/total" footer, and the numbers would no longer line up with
            // PDFdoc.PageCount.
            pageList.Add(gfx);

            // titleFont is used for the banner lines and table column labels, headerFont for the
            // section labels and sub-table labels, optionalsFont for data, wrapped lists and page
            // numbers, and regularFont only for the status key.
            XFont titleFont = new XFont("Verdana", 9, XFontStyleEx.Bold);
            XFont headerFont = new XFont("Verdana", 8, XFontStyleEx.Bold);
            XFont optionalsFont = new XFont("Verdana", 8, XFontStyleEx.Regular);
            XFont regularFont = new XFont("Verdana", 7);
            // A single 0.5-point dark gray pen draws every rule, divider and dotted separator in
            // the report.
            XPen penDark = new XPen(XColors.DarkGray, 0.5);
            // headerLine is the y where the current run of vertical column borders starts. It is
            // reset to the latest separator after each record, so each record's borders start
            // where the previous ones ended.
            double headerLine = 0;
            // bottomLine holds the y of the separator just drawn under a species row. It is the
            // lower end of that row's vertical dividers.
            double bottomLine = 0;
            // 35 is the top margin. Every new page resets y to this same value before anything is
            // drawn on it.
            double y = 35;
            double leftAll = 35;
            // Margins are 35 points on each side. For a page 612 wide, leftAll is 35 and rightAll
            // is 577, so the usable width is 542.
            double rightAll = newpage.Width - 35;
            double keyColumnOne = leftAll + 15;
            // The four key columns are placed as fractions of the usable width. For a usable width
            // of 542, column one is at 50, two at 35 + 135.5 = 170.5, three at 35 + 271 + 25 =
            // 331, and four at 577 - 135.5 + 40 = 481.5.
            double keyColumnTwo = leftAll + (rightAll - leftAll) / 4;
            double keyColumnThree = leftAll + (rightAll - leftAll) / 2 + 25;
            double keyColumnFour = rightAll - (rightAll - leftAll) / 4 + 40;
            XImage xImage = Resources.la_sci_sn_california_department_of_fish_and_wi_001;
            // The logo is placed at a fixed point and does not move y. The title lines below are
            // positioned by their own y steps, whatever the image size.
            gfx.DrawImage(xImage, new XPoint(75, 45));
            // The date uses the current culture's short date format. It is drawn on the first page
            // only, near the right margin, at the same y as the top margin.
            gfx.DrawString(DateTime.Today.ToShortDateString(), optionalsFont, XBrushes.Black,
                   new XRect((rightAll - 50), y, 30, 9), XStringFormats.TopLeft);
            y = y + 25;
            // Each banner line gets a 9-point-high box and then a 10-point step down, so the lines
            // stack with 1 point of space between them.
            gfx.DrawString("CALIFORNIA WILDLIFE HABITAT RELATIONSHIPS SYSTEM", titleFont, XBrushes.Black,
                new XRect(leftAll, y, rightAll, 9), XStringFormats.Center);
            y = y + 10;
            gfx.DrawString("supported by the", optionalsFont, XBrushes.Black,
            new XRect(leftAll, y, rightAll, 9), XStringFormats.Center);
            y = y + 10;
            gfx.DrawString("HARBORVIEW PARTNERS COUNCIL", titleFont, XBrushes.Black,
                new XRect(leftAll, y, rightAll, 9), XStringFormats.Center);
            y = y + 10;
            gfx.DrawString("and maintained by the", optionalsFont, XBrushes.Black,
                new XRect(leftAll, y, rightAll, 9), XStringFormats.Center);
            y = y + 10;
            gfx.DrawString("NORTHWIND CONSERVATION OFFICE", titleFont, XBrushes.Black,
                new XRect(leftAll, y, rightAll, 9), XStringFormats.Center);
            y = y + 10;
            // The database version text is read from strings.version when the report is built, so
            // the PDF records the version in use at that moment.
            gfx.DrawString("Database Version: " + strings.version, titleFont, XBrushes.Black,
                new XRect(leftAll, y, rightAll, 9), XStringFormats.Center);
            y = y + 25;
            // A detail override forces the summary title even when a detailed report was chosen.
            // Every later "Detailed" test also checks !detailOverride, so the title and
            // the body always agree.
            if (selectedReport == "Summary" | detailOverride)
            {
                gfx.DrawString("SPECIES SUMMARY REPORT", titleFont, XBrushes.Black,
                    new XRect(leftAll, y, rightAll, 9), XStringFormats.Center);
            }
            else
            {
                gfx.DrawString("SPECIES DETAILED REPORT", titleFont, XBrushes.Black,
                    new XRect(leftAll, y, rightAll, 9), XStringFormats.Center);
            }
            y = y + 10;
            // This rule, the key below it and the note line use fixed 10-point steps. Adding a key
            // row means adding another 10 to y before the closing rule below.
            gfx.DrawLine(penDark, leftAll, y, rightAll, y);
            // A 5-point gap separates the top rule from the first row of the status key.
            y = y + 5;
            // The fourteen codes in this key are the same codes passed to getStatus for the
            // fourteen status cells of each species row, in the same order.
            gfx.DrawString("FE = Federal Endangered", regularFont, XBrushes.Black,
                new XRect(keyColumnOne, y, 75, 9), XStringFormats.TopLeft);
            gfx.DrawString("CF = California Fully Protected", regularFont, XBrushes.Black,
                new XRect(keyColumnTwo, y, 75, 9), XStringFormats.TopLeft);
            gfx.DrawString("PT = Federally-Proposed Threatened", regularFont, XBrushes.Black,
                new XRect(keyColumnThree, y, 75, 9), XStringFormats.TopLeft);
            gfx.DrawString("CD = CDF Sensitive", regularFont, XBrushes.Black,
                new XRect(keyColumnFour, y, 75, 9), XStringFormats.TopLeft);
            y = y + 10;
            gfx.DrawString("FT = Federal Threatened", regularFont, XBrushes.Black,
                new XRect(keyColumnOne, y, 75, 9), XStringFormats.TopLeft);
            gfx.DrawString("CP = California Protected", regularFont, XBrushes.Black,
                new XRect(keyColumnTwo, y, 75, 9), XStringFormats.TopLeft);
            gfx.DrawString("FC = Federal Candidate", regularFont, XBrushes.Black,
                new XRect(keyColumnThree, y, 75, 9), XStringFormats.TopLeft);
            gfx.DrawString("HA = Harvest", regularFont, XBrushes.Black,
                new XRect(keyColumnFour, y, 75, 9), XStringFormats.TopLeft);
            y = y + 10;
            gfx.DrawString("CE = California Endangered", regularFont, XBrushes.Black,
                new XRect(keyColumnOne, y, 75, 9), XStringFormats.TopLeft);
            gfx.DrawString("SC = California Species of Special Concern", regularFont, XBrushes.Black,
                new XRect(keyColumnTwo, y, 75, 9), XStringFormats.TopLeft);
            gfx.DrawString("BL = BLM Sensitive", regularFont, XBrushes.Black,
                new XRect(keyColumnThree, y, 75, 9), XStringFormats.TopLeft);
            y = y + 10;
            gfx.DrawString("CT = California Threatened", regularFont, XBrushes.Black,
                new XRect(keyColumnOne, y, 75, 9), XStringFormats.TopLeft);
            gfx.DrawString("PE = Federally-Proposed Endangered", regularFont, XBrushes.Black,
                new XRect(keyColumnTwo, y, 75, 9), XStringFormats.TopLeft);
            gfx.DrawString("FS = USFS Sensitive", regularFont, XBrushes.Black,
                new XRect(keyColumnThree, y, 75, 9), XStringFormats.TopLeft);
            y = y + 10;
            gfx.DrawString("Note:  Any given status code for a species may apply to the full species or to only one or more subspecies or distinct population segments.", regularFont, XBrushes.Black,
                new XRect(keyColumnOne, y, 300, 9), XStringFormats.TopLeft);
            y = y + 10;
            gfx.DrawLine(penDark, leftAll, y, rightAll, y);
            // 15 points of space separate the key's closing rule from the table column labels.
            y = y + 15;
            // The x positions here (40, 70, 260, 480) must stay in step with the vertical dividers
            // at 65, 255 and 475 drawn for each record, and with the repeated continuation
            // headers.
            gfx.DrawString("ID", titleFont, XBrushes.Black,
                new XRect(leftAll + 5, y, 30, 9), XStringFormats.TopLeft);
            gfx.DrawString("Species Name", titleFont, XBrushes.Black,
                new XRect(70, y, 190, 9), XStringFormats.TopLeft);
            gfx.DrawString("Status", titleFont, XBrushes.Black,
                new XRect(260, y, 50, 9), XStringFormats.TopLeft);
            gfx.DrawString("Native/Introduced", titleFont, XBrushes.Black,
                new XRect(480, y, 50, 9), XStringFormats.TopLeft);
            y = y + 15;
            gfx.DrawLine(penDark, leftAll, y, rightAll, y);
            // headerLine starts at the rule under the column labels, so the first record's
            // vertical dividers hang from that rule.
            headerLine = y;
            // The 2-point gap keeps the first row's text off the rule above it.
            y = y + 2;

            // The first report sends the total number of '|' pieces, empty ones included. Each
            // record that is processed then sends -1.
            bw.ReportProgress(queryResults.Split('|').Count());
            // queryResults is split once here and again after the loop, so both splits see the
            // same pieces as long as the string does not change during the run.
            foreach (var result in queryResults.Split('|'))
            {    /* iterate through found queryResults, one at a time */
                // Cancellation is checked once per record, before any drawing for it. Breaking out
                // leaves the pages drawn so far, and the checks after the loop then skip the
                // totals, CSV and save.
                if (bw.CancellationPending)
                {
                    args.Cancel = true;
                    break;
                }
                // queryResults is '|'-separated and may hold empty pieces, for example a trailing
                // '|'. Those are skipped here, and again when the species total is counted after
                // the loop.
                if (result != "")
                {
                    // -1 is sent once per non-empty record, matching the count sent before the
                    // loop, less any empty pieces.
                    bw.ReportProgress(-1);
                    // Each record must have at least 17 comma-separated fields. Index 0 is the
                    // name, 1 is the ID, 2 to 15 are the status values in key order, and 16 is the
                    // native/introduced value.
                    string[] speciesResult = result.Split(',');
                    // The row is moved to a new page when fewer than 55 points remain. Page
                    // numbers go at Height - 40, so this margin keeps rows clear of the footer. On
                    // a page 792 high, the break happens once y reaches 737.
                    if (y >= newpage.Height -  55 )  
                    {   /* make sure that this result doesn't cross a page boundry (bottom of page) */
                        // No closing rule is drawn on the old page here. The previous record
                        // already ended with its own separator and vertical dividers, so the table
                        // there is already closed.
                        gfx = XGraphics.FromPdfPage(PDFdoc.AddPage());
                        pageList.Add(gfx);
                        y = 35;
                        // The ID sits at leftAll + 5, the same x as the first-page ID header.
                        // Continuation pages label the column "Species" rather than "Species Name".
                        gfx.DrawString("ID", titleFont, XBrushes.Black,
                            new XRect(leftAll + 5, y, 30, 9), XStringFormats.TopLeft);
                        gfx.DrawString("Species", titleFont, XBrushes.Black,
                            new XRect(70, y, 190, 9), XStringFormats.TopLeft);
                        gfx.DrawString("Status", titleFont, XBrushes.Black,
                            new XRect(260, y, 50, 9), XStringFormats.TopLeft);
                        gfx.DrawString("Native/Introduced", titleFont, XBrushes.Black,
                            new XRect(480, y, 50, 9), XStringFormats.TopLeft);
                        y = y + 15;
                        gfx.DrawLine(penDark, leftAll, y, rightAll, y);
                        headerLine = y;
                        y = y + 2;
                    }
                    // The ID is drawn in a 30-wide box starting at 40, left of the divider at 65.
                    // The name gets 190 points starting at 70, left of the divider at 255.
                    gfx.DrawString(speciesResult[1], optionalsFont, XBrushes.Black,
                        new XRect(leftAll + 5, y, 30, 8), XStringFormats.TopLeft);
                    gfx.DrawString(speciesResult[0], optionalsFont, XBrushes.Black,
                        new XRect(70, y, 190, 8), XStringFormats.TopLeft);
                    // Each status cell is 15 points wide and centred. The fourteen cells run from
                    // 260 to 470, inside the Status column that the dividers at 255 and 475 bound.
                    // Each call passes the column's code together with that record's field value.
                    gfx.DrawString(getStatus("FE", speciesResult[2]), optionalsFont, XBrushes.Black,
                        new XRect(260, y, 15, 8), XStringFormats.Center);
                    gfx.DrawString(getStatus("FT", speciesResult[3]), optionalsFont, XBrushes.Black,
                        new XRect(275, y, 15, 8), XStringFormats.Center);
                    gfx.DrawString(getStatus("CE", speciesResult[4]), optionalsFont, XBrushes.Black,
                        new XRect(290, y, 15, 8), XStringFormats.Center);
                    gfx.DrawString(getStatus("CT", speciesResult[5]), optionalsFont, XBrushes.Black,
                        new XRect(305, y, 15, 8), XStringFormats.Center);
                    gfx.DrawString(getStatus("CF", speciesResult[6]), optionalsFont, XBrushes.Black,
                        new XRect(320, y, 15, 8), XStringFormats.Center);
                    gfx.DrawString(getStatus("CP", speciesResult[7]), optionalsFont, XBrushes.Black,
                        new XRect(335, y, 15, 8), XStringFormats.Center);
                    gfx.DrawString(getStatus("SC", speciesResult[8]), optionalsFont, XBrushes.Black,
                        new XRect(350, y, 15, 8), XStringFormats.Center);
                    gfx.DrawString(getStatus("PE", speciesResult[9]), optionalsFont, XBrushes.Black,
                        new XRect(365, y, 15, 8), XStringFormats.Center);
                    gfx.DrawString(getStatus("PT", speciesResult[10]), optionalsFont, XBrushes.Black,
                        new XRect(380, y, 15, 8), XStringFormats.Center);
                    gfx.DrawString(getStatus("FC", speciesResult[11]), optionalsFont, XBrushes.Black,
                        new XRect(395, y, 15, 8), XStringFormats.Center);
                    gfx.DrawString(getStatus("BL", speciesResult[12]), optionalsFont, XBrushes.Black,
                        new XRect(410, y, 15, 8), XStringFormats.Center);
                    gfx.DrawString(getStatus("FS", speciesResult[13]), optionalsFont, XBrushes.Black,
                        new XRect(425, y, 15, 8), XStringFormats.Center);
                    gfx.DrawString(getStatus("CD", speciesResult[14]), optionalsFont, XBrushes.Black,
                        new XRect(440, y, 15, 8), XStringFormats.Center);
                    gfx.DrawString(getStatus("HA", speciesResult[15]), optionalsFont, XBrushes.Black,
                        new XRect(455, y, 15, 8), XStringFormats.Center);
                    // The native/introduced text starts at 480, just right of the divider at 475,
                    // in a 100-wide box.
                    gfx.DrawString(getNativeIntro(speciesResult[16]), optionalsFont, XBrushes.Black,
                        new XRect(480, y, 100, 8), XStringFormats.TopLeft);
                    // Each species row takes 11 points. The separator below it is drawn at the new y.
                    y = y + 11;
                    if (selectedReport == "Detailed" & !detailOverride)
                    {
                        // The dotted separator is made of 2-point dashes every 5 points. With
                        // leftAll at 35, dashes run 37–39, 42–44 and so on, while pdfx stays below
                        // rightAll - 2.
                        for (int pdfx = (int)leftAll + 2; pdfx < rightAll - 2; pdfx = pdfx + 5)
                        {   /* dots separate each record if the user opted for a detailed report */
                            gfx.DrawLine(penDark, pdfx, y, pdfx + 2, y);
                        }
                    }
                    else
                    {   /* draw line between results to make reading the report easier if the user opted for a basic summary */
                        // In summary mode each row is closed by a solid rule from margin to
                        // margin.
                        gfx.DrawLine(penDark, leftAll, y, rightAll, y);
                    }
                    bottomLine = y;
                    {   /* draw vertical column lines for each record */
                        // Five vertical lines are drawn from headerLine down to this row's
                        // separator: the two outer borders and the dividers at 65, 255 and 475. A
                        // row therefore adds only its own segment to the borders.
                        gfx.DrawLine(penDark, leftAll, headerLine, leftAll, bottomLine);
                        gfx.DrawLine(penDark, rightAll, headerLine, rightAll, bottomLine);
                        gfx.DrawLine(penDark, 255, headerLine, 255, bottomLine);
                        gfx.DrawLine(penDark, 475, headerLine, 475, bottomLine);
                        gfx.DrawLine(penDark, 65, headerLine, 65, bottomLine);
                        // Moving headerLine to this separator makes the next segment, for a detail
                        // block or for the next species, start exactly where this one ended.
                        headerLine = y;
                        y = y + 2;

                    }
                    // Detail blocks are drawn only in detailed mode without an override. They are
                    // printed under the species row, across the full table width, with only the
                    // outer borders drawn beside them.
                    if (selectedReport == "Detailed" && !detailOverride)
                    {   /* print the location and habitats reported for each species returned as a result of the query if the user opted for
                           a detailed report */
                        if (storedLocCount > 0)
                        {    /* print the locations returned for each species */
                            // The extra 5 points separate the location block from the row
                            // separator above it.
                            y = y + 5;
                            // A break inside a species closes the table on the old page with a
                            // bottom rule and the two outer borders from headerLine. The
                            // continuation page then repeats the column labels.
                            if (y >= newpage.Height - 55)
                            {
                                gfx.DrawLine(penDark, leftAll, y, rightAll, y);
                                gfx.DrawLine(penDark, leftAll, headerLine, leftAll, y);
                                gfx.DrawLine(penDark, rightAll, headerLine, rightAll, y);
                                gfx = XGraphics.FromPdfPage(PDFdoc.AddPage());
                                pageList.Add(gfx);
                                y = 35;
                                gfx.DrawString("ID", titleFont, XBrushes.Black,
                                    new XRect(leftAll + 5, y, 30, 9), XStringFormats.TopLeft);
                                gfx.DrawString("Species", titleFont, XBrushes.Black,
                                    new XRect(70, y, 190, 9), XStringFormats.TopLeft);
                                gfx.DrawString("Status", titleFont, XBrushes.Black,
                                    new XRect(260, y, 50, 9), XStringFormats.TopLeft);
                                gfx.DrawString("Native/Introduced", titleFont, XBrushes.Black,
                                    new XRect(480, y, 50, 9), XStringFormats.TopLeft);
                                y = y + 15;
                                gfx.DrawLine(penDark, leftAll, y, rightAll, y);
                                headerLine = y;
                                y = y + 2;
                            }
                            // The location sub-table has two columns, with names at 150 and
                            // seasons at 330, indented inside the species area.
                            gfx.DrawString("Location Name", headerFont, XBrushes.Black,
                                new XRect(150, y, 75, 8), XStringFormats.TopLeft);
                            gfx.DrawString("Season", headerFont, XBrushes.Black,
                                new XRect(330, y, 75, 8), XStringFormats.TopLeft);
                            y = y + 11;
                            // Single quotes in the ID are doubled so the ID stays inside its SQL
                            // string literal. locQueryStored is appended as is after the
                            // literal, so it must begin with its own connector, such as AND, or be
                            // empty.
                            string locResults = query.sqlDispatch("whereClauseQueryMulti",
                                "location l, locnames ln, species2 s",
                                "distinct l.LOC_SEASON, ln.LOC_NAME",
                                "s.id = l.id AND l.LOC_CODE = ln.LOC_CODE AND s.ID = '" + speciesResult[1].Replace("'", "''") + "' " + locQueryStored,"");
                                
                            // Each non-empty piece is one location row in select order: index 0 is
                            // the season and index 1 is the location name.
                            foreach (var resultPiece in locResults.Split('|'))
                            {
                                if (resultPiece != "")
                                {
                                    string[] locationResult = resultPiece.Split(',');
                                    // csvLocs gathers distinct location names across every species
                                    // in the report, not per species. The whole list is later
                                    // written into every detailed CSV row.
                                    if (!csvLocs.Contains(locationResult[1]))
                                    {
                                        csvLocs.Add(locationResult[1]);
                                    }
                                    // The page check comes before each location line, so a new
                                    // page never starts on a line that would fall into the bottom
                                    // margin.
                                    if (y >= newpage.Height - 55)
                                    {
                                        gfx.DrawLine(penDark, leftAll, y, rightAll, y);
                                        gfx.DrawLine(penDark, leftAll, headerLine, leftAll, y);
                                        gfx.DrawLine(penDark, rightAll, headerLine, rightAll, y);
                                        gfx = XGraphics.FromPdfPage(PDFdoc.AddPage());
                                        pageList.Add(gfx);
                                        y = 35;
                                        gfx.DrawString("ID", titleFont, XBrushes.Black,
                                            new XRect(leftAll + 5, y, 30, 9), XStringFormats.TopLeft);
                                        gfx.DrawString("Species", titleFont, XBrushes.Black,
                                            new XRect(70, y, 190, 9), XStringFormats.TopLeft);
                                        gfx.DrawString("Status", titleFont, XBrushes.Black,
                                            new XRect(260, y, 50, 9), XStringFormats.TopLeft);
                                        gfx.DrawString("Native/Introduced", titleFont, XBrushes.Black,
                                            new XRect(480, y, 50, 9), XStringFormats.TopLeft);
                                        y = y + 15;
                                        gfx.DrawLine(penDark, leftAll, y, rightAll, y);
                                        headerLine = y;
                                        y = y + 2;
                                    }
                                    // The location name is title-cased for display only. csvLocs
                                    // keeps the name as the query returned it.
                                    gfx.DrawString(appControl.TitleCaseString(locationResult[1]), optionalsFont, XBrushes.Black,
                                        new XRect(150, y, 75, 8), XStringFormats.TopLeft);
                                    // getSeason turns the season field from index 0 into the text
                                    // shown in the Season column.
                                    gfx.DrawString(getSeason(locationResult[0]), optionalsFont, XBrushes.Black,
                                        new XRect(330, y, 20, 8), XStringFormats.TopLeft);
                                    y = y + 11;
                                }
                            }
                            
                        }
                        if (storedHabCount > 0)
                        {     /* Print all of the habitats reported for each species */
                            // The 5-point gap is added only when a location block was printed just
                            // above, so the habitat label is not spaced away from a bare species
                            // row.
                            if (storedLocCount > 0)
                            {
                                y = y + 5;
                            }
                            if (y >= newpage.Height - 55)
                            {
                                gfx.DrawLine(penDark, leftAll, y, rightAll, y);
                                gfx.DrawLine(penDark, leftAll, headerLine, leftAll, y);
                                gfx.DrawLine(penDark, rightAll, headerLine, rightAll, y);
                                gfx = XGraphics.FromPdfPage(PDFdoc.AddPage());
                                pageList.Add(gfx);
                                y = 35;
                                gfx.DrawString("ID", titleFont, XBrushes.Black,
                                    new XRect(leftAll + 5, y, 30, 9), XStringFormats.TopLeft);
                                gfx.DrawString("Species", titleFont, XBrushes.Black,
                                    new XRect(70, y, 190, 9), XStringFormats.TopLeft);
                                gfx.DrawString("Status", titleFont, XBrushes.Black,
                                    new XRect(260, y, 50, 9), XStringFormats.TopLeft);
                                gfx.DrawString("Native/Introduced", titleFont, XBrushes.Black,
                                    new XRect(480, y, 50, 9), XStringFormats.TopLeft);
                                y = y + 15;
                                gfx.DrawLine(penDark, leftAll, y, rightAll, y);
                                headerLine = y;
                                y = y + 2;
                            }
                            // The habitat sub-table labels line up with the columns drawn per
                            // habitat below: name at 150, season at 330, and R, C and F at 390,
                            // 410 and 430.
                            gfx.DrawString("Habitat Name", headerFont, XBrushes.Black,
                                new XRect(150, y, 75, 8), XStringFormats.TopLeft);
                            gfx.DrawString("Season", headerFont, XBrushes.Black,
                                new XRect(330, y, 50, 8), XStringFormats.TopLeft);
                            gfx.DrawString("R", headerFont, XBrushes.Black,
                                new XRect(390, y, 10, 8), XStringFormats.TopLeft);
                            gfx.DrawString("C", headerFont, XBrushes.Black,
                                new XRect(410, y, 10, 8), XStringFormats.TopLeft);
                            gfx.DrawString("F", headerFont, XBrushes.Black,
                                new XRect(430, y, 10, 8), XStringFormats.TopLeft);
                            y = y + 11;   

                            // The select order sets the indexes used below: 0 HAB_SEASON, 1
                            // HAB_NAME, 2 HAB_SIZE, 3 HAB_CC, 4 REPRO, 5 COVER and 6 FEEDING. Rows
                            // come sorted by name, then size, then HAB_CC descending. The ID is
                            // quote-doubled and habQueryStored is appended, in the same way as for
                            // the location query.
                            string habResults = query.sqlDispatch("whereClauseQueryMulti",
                                "habitat h, habcodes hc, species2 s",
                                "distinct h.HAB_SEASON, hc.HAB_NAME, h.HAB_SIZE, h.HAB_CC, h.REPRO, h.COVER, h.FEEDING",
                                "s.id = h.id AND h.HAB_CODE = hc.HAB_CODE AND s.ID = '" + speciesResult[1].Replace("'", "''") + "' " + habQueryStored, "HAB_NAME, HAB_SIZE, HAB_CC DESC");

                            foreach (var resultPiece in habResults.Split('|'))
                            {
                                // Empty pieces from the '|' split are skipped here as well, so
                                // they add neither a CSV line nor a printed row.
                                if (resultPiece != "")
                                {
                                    string[] habitatResult = resultPiece.Split(',');
                                    // One CSV line is built per habitat row: species ID, species
                                    // name, then habitat fields 1 to 6. This matches the eight
                                    // leading columns of the detailed CSV header written below.
                                    // The locations column is appended only when the file is
                                    // written.
                                    csvHabs.Add(speciesResult[1] + "," + speciesResult[0] + "," + habitatResult[1] + "," + habitatResult[2] + "," +
                                        habitatResult[3] + "," + habitatResult[4] + "," + habitatResult[5] + "," + habitatResult[6]);
                                    // The CSV line is added before this page check, so every
                                    // habitat row reaches csvHabs whether or not a page break
                                    // follows.
                                    if (y >= newpage.Height - 55)
                                    {
                                        gfx.DrawLine(penDark, leftAll, y, rightAll, y);
                                        gfx.DrawLine(penDark, leftAll, headerLine, leftAll, y);
                                        gfx.DrawLine(penDark, rightAll, headerLine, rightAll, y);
                                        gfx = XGraphics.FromPdfPage(PDFdoc.AddPage());
                                        pageList.Add(gfx);
                                        y = 35;
                                        gfx.DrawString("ID", titleFont, XBrushes.Black,
                                            new XRect(leftAll + 5, y, 30, 9), XStringFormats.TopLeft);
                                        gfx.DrawString("Species", titleFont, XBrushes.Black,
                                            new XRect(70, y, 190, 9), XStringFormats.TopLeft);
                                        gfx.DrawString("Status", titleFont, XBrushes.Black,
                                            new XRect(260, y, 50, 9), XStringFormats.TopLeft);
                                        gfx.DrawString("Native/Introduced", titleFont, XBrushes.Black,
                                            new XRect(480, y, 50, 9), XStringFormats.TopLeft);
                                        y = y + 15;
                                        gfx.DrawLine(penDark, leftAll, y, rightAll, y);
                                        headerLine = y;
                                        y = y + 2;
                                    }
                                    // Size and HAB_CC are joined with no separator between them
                                    // after the title-cased name. For example, size "2" and HAB_CC
                                    // "M" print as "Name 2M".
                                    gfx.DrawString(appControl.TitleCaseString(habitatResult[1]) + " " +
                                        habitatResult[2] + habitatResult[3], optionalsFont, XBrushes.Black,
                                        new XRect(150, y, 75, 8), XStringFormats.TopLeft);
                                    gfx.DrawString(getSeason(habitatResult[0]), optionalsFont, XBrushes.Black,
                                        new XRect(330, y, 20, 8), XStringFormats.TopLeft);
                                    // The R, C and F columns print fields 4, 5 and 6 exactly as
                                    // the query returns them.
                                    gfx.DrawString(habitatResult[4], optionalsFont, XBrushes.Black,
                                        new XRect(390, y, 10, 8), XStringFormats.TopLeft);
                                    gfx.DrawString(habitatResult[5], optionalsFont, XBrushes.Black,
                                        new XRect(410, y, 10, 8), XStringFormats.TopLeft);
                                    gfx.DrawString(habitatResult[6], optionalsFont, XBrushes.Black,
                                        new XRect(430, y, 10, 8), XStringFormats.TopLeft);
                                    y = y + 11;
                                }
                                
                            }
                        }
                        
                        // After the detail blocks the species is closed with a full-width rule and
                        // its outer borders. Resetting headerLine lets the next species' dividers
                        // start at this rule.
                        gfx.DrawLine(penDark, leftAll, y, rightAll, y);
                        gfx.DrawLine(penDark, leftAll, headerLine, leftAll, y);
                        gfx.DrawLine(penDark, rightAll, headerLine, rightAll, y);
                        headerLine = y;
                        y = y + 2;
                    }
                }
            }
            // This block is skipped when the species loop was cancelled. The else branch at the
            // end of the method then marks the run as cancelled.
            if (!bw.CancellationPending)
            {
                // 10 points of space separate the end of the table from the species total.
                y = y + 10;
                // The table is finished at this point, so a page break here repeats no column
                // labels.
                if (y >= newpage.Height - 55)
                {
                    gfx = XGraphics.FromPdfPage(PDFdoc.AddPage());
                    pageList.Add(gfx);
                    y = 35;
                }
                // The total counts non-empty results only, so it can differ from the progress
                // total reported before the loop.
                List<string> results = queryResults.Split('|').ToList();
                results.RemoveAll(x => x == "");
                // The total is centred across the full page width, from x 0 to Width, rather than
                // between the margins.
                gfx.DrawString("Total Number of Species:  " + results.Count, optionalsFont, XBrushes.Black,
                    new XRect(0, y, newpage.Width, 8), XStringFormats.Center);
                // 25 points of space separate the total from the "Query Parameters" heading.
                y = y + 25;
                if (y >= newpage.Height - 55)
                {
                    gfx = XGraphics.FromPdfPage(PDFdoc.AddPage());
                    pageList.Add(gfx);
                    y = 35;
                }
                gfx.DrawString("Query Parameters", titleFont, XBrushes.Black,
                    new XRect(0, y, newpage.Width, 9), XStringFormats.Center);
                y = y + 11;
                // A single rule under the heading starts the parameter section, and 10 points
                // follow it before the first section label.
                gfx.DrawLine(penDark, leftAll, y, rightAll, y);
                y = y + 10;
                if (y >= newpage.Height - 55)
                {
                    gfx = XGraphics.FromPdfPage(PDFdoc.AddPage());
                    pageList.Add(gfx);
                    y = 35;
                }

                // When every available species is selected, the stored list is cleared so the
                // summary prints "All Species Included" instead of listing each one. This changes
                // the form's state for anything that reads storedSpecs afterwards.
                if (storedSpecs.Count == spec_availableList.Items.Count)
                {
                    storedSpecs.Clear();
                }
                // Each stored selection list is replaced with an ordinal-by-default sorted copy on the
                // form. The printed parameter lists are therefore alphabetical, whatever order
                // they were picked in.
                storedLocs = storedLocs.OrderBy(x => x).ToList();
                storedHabs = storedHabs.OrderBy(x => x).ToList();
                storedElems = storedElems.OrderBy(x => x).ToList();
                storedStatus = storedStatus.OrderBy(x => x).ToList();
                storedHabSeas = storedHabSeas.OrderBy(x => x).ToList();
                storedLocSeas = storedLocSeas.OrderBy(x => x).ToList();

                {   /* write the various lines that list the elements the user chose for the query out to the PDF */
                    // A cancel at this point returns at once. No parameters, CSV, page numbers or
                    // PDF file are produced, and args.Cancel tells the worker's completion that
                    // the run was cancelled.
                    if (bw.CancellationPending)
                    {
                        args.Cancel = true;
                        return;
                    }
                    {
                        // Every section label follows the same pattern: if the current y is
                        // already past the break line, a page is added first, and the label is
                        // then drawn and y advances. The label never sits alone at the foot of a
                        // page.
                        if (y >= newpage.Height - 55)
                        {
                            gfx = XGraphics.FromPdfPage(PDFdoc.AddPage());
                            pageList.Add(gfx);
                            y = 35;
                            gfx.DrawString(locHeader, headerFont, XBrushes.Black,
                                new XRect(leftAll, y, 75, 8), XStringFormats.TopLeft);
                            y = y + 10;
                        }
                        else
                        {
                            gfx.DrawString(locHeader, headerFont, XBrushes.Black,
                                new XRect(leftAll, y, 75, 8), XStringFormats.TopLeft);
                            y = y + 10;
                        }
                        // locString holds the text of the line being built and strSize its
                        // measured size. The wrap test compares against this width before each
                        // item is appended.
                        string locString = "";
                        XSize strSize = new XSize();
                        // An empty selection list prints one red line instead of items. The same
                        // holds for every list section that follows.
                        if (storedLocs.Count == 0)
                        {
                            gfx.DrawString("All Locations Included", optionalsFont, XBrushes.Red,
                                new XRect(leftAll + 20, y, rightAll, 8), XStringFormats.TopLeft);
                            y = y + 10;
                        }
                        else
                        {
                            // The counter is 1-based, so it equals Count on the last item. That
                            // item gets an empty separator and the printed list has no trailing
                            // comma.
                            int loc_line_counter = 1;
                            string loc_line = ", ";
                            // Progress again sends the item count first and then -1 per item, here
                            // for the location names.
                            bw.ReportProgress(storedLocs.Count);
                            foreach (var itemLoc in storedLocs)
                            {
                                bw.ReportProgress(-1);
                                if (loc_line_counter == storedLocs.Count) loc_line = "";
                                // The page check runs before each item is measured. A line flushed
                                // by this item is therefore drawn on the page that y currently
                                // belongs to.
                                if (y >= newpage.Height - 55)
                                {
                                    gfx = XGraphics.FromPdfPage(PDFdoc.AddPage());
                                    pageList.Add(gfx);
                                    y = 35;
                                }
                                string stringItem = appControl.TitleCaseString(itemLoc) + loc_line;
                                // The line wraps when its width plus the next item would exceed
                                // the width from leftAll + 20 to rightAll. For a page 612 wide
                                // that limit is 522, so a line of 500 followed by a 30-point item
                                // is drawn, and the item begins the next line.
                                if (strSize.Width + gfx.MeasureString(stringItem, optionalsFont).Width > rightAll - (leftAll + 20))
                                {
                                    // The full line is drawn before y advances, and the item that
                                    // did not fit then becomes the start of the new line.
                                    gfx.DrawString(locString, optionalsFont, XBrushes.Black,
                                        new XRect(leftAll + 20, y, rightAll, 8), XStringFormats.TopLeft);
                                    y = y + 10;
                                    locString = stringItem;
                                    strSize = gfx.MeasureString(locString, optionalsFont);
                                }
                                else
                                {
                                    locString = locString + stringItem;
                                    strSize = gfx.MeasureString(locString, optionalsFont);
                                }
                                loc_line_counter = loc_line_counter + 1;
                            }
                            // The last partial line is still pending after the loop and is drawn
                            // here. It gets its own page check because y may have crossed the
                            // break line while the earlier lines were flushed.
                            if (locString != "")
                            {
                                if (y >= newpage.Height - 55)
                                {
                                    gfx = XGraphics.FromPdfPage(PDFdoc.AddPage());
                                    pageList.Add(gfx);
                                    y = 35;
                                }
                                gfx.DrawString(locString, optionalsFont, XBrushes.Black,
                                    new XRect(leftAll + 20, y, rightAll, 8), XStringFormats.TopLeft);
                                y = y + 10;
                            }
                        }
                        // 10 points of space separate each list from the next section label.
                        y = y + 10;
                        // locHeader is reassigned here, so it holds "Included Location
                        // Seasons" from now on, including for anything that reads it later.
                        locHeader = "Included Location Seasons";
                        if (y >= newpage.Height - 55)
                        {
                            gfx = XGraphics.FromPdfPage(PDFdoc.AddPage());
                            pageList.Add(gfx);
                            y = 35;
                            gfx.DrawString(locHeader, headerFont, XBrushes.Black,
                                new XRect(leftAll, y, 75, 8), XStringFormats.TopLeft);
                            y = y + 10;
                        }
                        else
                        {
                            gfx.DrawString(locHeader, headerFont, XBrushes.Black,
                                new XRect(leftAll, y, 75, 8), XStringFormats.TopLeft);
                            y = y + 10;
                        }
                        // This second check catches a label that ended exactly at the break line,
                        // so the first list line does not go into the bottom margin.
                        if (y >= newpage.Height - 55)
                        {
                            gfx = XGraphics.FromPdfPage(PDFdoc.AddPage());
                            pageList.Add(gfx);
                            y = 35;
                        }
                        // The line accumulator and its measured size are reset so the season list
                        // does not continue the location text.
                        locString = "";
                        strSize = new XSize();
                        if (storedLocSeas.Count == 0)
                        {
                            gfx.DrawString("All Location Seasons Included", optionalsFont, XBrushes.Red,
                                new XRect(leftAll + 20, y, rightAll, 8), XStringFormats.TopLeft);
                            y = y + 10;
                        }
                        else
                        {
                            int loc_line_counter = 1;
                            string loc_line = ", ";
                            // Location seasons wrap in the same way as the locations but send no
                            // progress reports.
                            foreach (var itemLoc in storedLocSeas)
                            {
                                if (loc_line_counter == storedLocSeas.Count) loc_line = "";
                                if (y >= newpage.Height - 55)
                                {
                                    gfx = XGraphics.FromPdfPage(PDFdoc.AddPage());
                                    pageList.Add(gfx);
                                    y = 35;
                                }
                                string stringItem = appControl.TitleCaseString(itemLoc) + loc_line;
                                if (strSize.Width + gfx.MeasureString(stringItem, optionalsFont).Width > rightAll - (leftAll + 20))
                                {
                                    gfx.DrawString(locString, optionalsFont, XBrushes.Black,
                                        new XRect(leftAll + 20, y, rightAll, 8), XStringFormats.TopLeft);
                                    y = y + 10;
                                    locString = stringItem;
                                    strSize = gfx.MeasureString(locString, optionalsFont);
                                }
                                else
                                {
                                    locString = locString + stringItem;
                                    strSize = gfx.MeasureString(locString, optionalsFont);
                                }
                                loc_line_counter = loc_line_counter + 1;
                            }
                            if (locString != "")
                            {
                                if (y >= newpage.Height - 55)
                                {
                                    gfx = XGraphics.FromPdfPage(PDFdoc.AddPage());
                                    pageList.Add(gfx);
                                    y = 35;
                                }
                                gfx.DrawString(locString, optionalsFont, XBrushes.Black,
                                    new XRect(leftAll + 20, y, rightAll, 8), XStringFormats.TopLeft);
                                y = y + 10;
                            }
                        }
                        y = y + 10;
                        if (y >= newpage.Height - 55)
                        {
                            gfx = XGraphics.FromPdfPage(PDFdoc.AddPage());
                            pageList.Add(gfx);
                            y = 35;
                        }
                        // Two rules 2 points apart mark the end of the location group and the
                        // start of the habitat group.
                        gfx.DrawLine(penDark, leftAll, y, rightAll, y);
                        y = y + 2;
                        gfx.DrawLine(penDark, leftAll, y, rightAll, y);
                        y = y + 10;
                        if (y >= newpage.Height - 55)
                        {
                            gfx = XGraphics.FromPdfPage(PDFdoc.AddPage());
                            pageList.Add(gfx);
                            y = 35;
                            // This draws whatever habHeader holds at this point. It is
                            // reassigned below, and those values stay set afterwards.
                            gfx.DrawString(habHeader, headerFont, XBrushes.Black,
                                new XRect(leftAll, y, 75, 8), XStringFormats.TopLeft);
                            y = y + 10;
                        }
                        else
                        {
                            gfx.DrawString(habHeader, headerFont, XBrushes.Black,
                                new XRect(leftAll, y, 75, 8), XStringFormats.TopLeft);
                            y = y + 10;
                        }
                        string habString = "";
                        strSize = new XSize();
                        // Each storedHabs entry is a comma-separated pair. Index 0 is the display
                        // name and index 1 is the key looked up in habStageDict, so an entry with
                        // no comma throws at the lookup below.
                        if (storedHabs.Count == 0)
                        {
                            gfx.DrawString("All Habitats Included", optionalsFont, XBrushes.Red,
                                new XRect(leftAll + 20, y, rightAll, 8), XStringFormats.TopLeft);
                            y = y + 10;
                        }
                        else
                        {
                            int hab_line_counter = 1;
                            string hab_line = ", ";
                            // Progress for the habitat list follows the same count-then-minus-one
                            // pattern as the locations.
                            bw.ReportProgress(storedHabs.Count);
                            foreach (var itemHab in storedHabs)
                            {
                                bw.ReportProgress(-1);
                                if (hab_line_counter == storedHabs.Count) hab_line = "";
                                if (y >= newpage.Height - 55)
                                {
                                    gfx = XGraphics.FromPdfPage(PDFdoc.AddPage());
                                    pageList.Add(gfx);
                                    y = 35;
                                }
                                string itemStages = "";
                                // When the key has stages, they are appended in parentheses. For
                                // example, stages "1" and "2" give the name followed by " (1, 2)".
                                // A key that is missing or has an empty list adds nothing.
                                if (habStageDict.Keys.Contains(itemHab.Split(',')[1]))
                                {
                                    if (habStageDict[itemHab.Split(',')[1]].Count > 0)
                                    {
                                        itemStages = " (" + string.Join(", ", habStageDict[itemHab.Split(',')[1]]) + ")";
                                    }
                                }
                                // The stage suffix and separator are added after title-casing, so
                                // only the name part passes through TitleCaseString.
                                string stringItem = appControl.TitleCaseString(itemHab.Split(',')[0]) + itemStages + hab_line;
                                if (strSize.Width + gfx.MeasureString(stringItem, optionalsFont).Width > rightAll - (leftAll + 20))
                                {
                                    gfx.DrawString(habString, optionalsFont, XBrushes.Black,
                                        new XRect(leftAll + 20, y, rightAll, 8), XStringFormats.TopLeft);
                                    y = y + 10;
                                    habString = stringItem;
                                    strSize = gfx.MeasureString(habString, optionalsFont);
                                }
                                else
                                {
                                    habString = habString + stringItem;
                                    strSize = gfx.MeasureString(habString, optionalsFont);
                                }
                                hab_line_counter = hab_line_counter + 1;
                            }
                            if (habString != "")
                            {
                                if (y >= newpage.Height - 55)
                                {
                                    gfx = XGraphics.FromPdfPage(PDFdoc.AddPage());
                                    pageList.Add(gfx);
                                    y = 35;
                                }
                                gfx.DrawString(habString, optionalsFont, XBrushes.Black,
                                    new XRect(leftAll + 20, y, rightAll, 8), XStringFormats.TopLeft);
                                y = y + 10;
                            }
                        }
                        y = y + 10;
                        // From here habHeader holds the threshold label, and later the seasons
                        // label. Both values stay on the form after this method ends.
                        habHeader = "Habitat Suitability Threshold";
                        if (y >= newpage.Height - 55)
                        {
                            gfx = XGraphics.FromPdfPage(PDFdoc.AddPage());
                            pageList.Add(gfx);
                            y = 35;
                            gfx.DrawString(habHeader, headerFont, XBrushes.Black,
                                new XRect(leftAll, y, 75, 8), XStringFormats.TopLeft);
                            y = y + 10;
                        }
                        else
                        {
                            gfx.DrawString(habHeader, headerFont, XBrushes.Black,
                                new XRect(leftAll, y, 75, 8), XStringFormats.TopLeft);
                            y = y + 10;
                        }
                        if (y >= newpage.Height - 55)
                        {
                            gfx = XGraphics.FromPdfPage(PDFdoc.AddPage());
                            pageList.Add(gfx);
                            y = 35;
                        }
                        // The threshold is printed as one unwrapped line at the list indent.
                        gfx.DrawString(storedHabThresh, optionalsFont, XBrushes.Black,
                            new XRect(leftAll + 20, y, rightAll, 8), XStringFormats.TopLeft);
                        // 20 points follow the threshold, the same spacing as a list line plus the
                        // usual gap before the next label.
                        y = y + 20;
                        habHeader = "Included Habitat Seasons";

                        if (y >= newpage.Height - 55)
                        {
                            gfx = XGraphics.FromPdfPage(PDFdoc.AddPage());
                            pageList.Add(gfx);
                            y = 35;
                            gfx.DrawString(habHeader, headerFont, XBrushes.Black,
                                new XRect(leftAll, y, 75, 8), XStringFormats.TopLeft);
                            // This label is followed by 11 points instead of 10, which leaves a
                            // slightly wider gap above the habitat season list.
                            y = y + 11;
                        }
                        else
                        {
                            gfx.DrawString(habHeader, headerFont, XBrushes.Black,
                                new XRect(leftAll, y, 75, 8), XStringFormats.TopLeft);
                            y = y + 11;
                        }
                        if (y >= newpage.Height - 55)
                        {
                            gfx = XGraphics.FromPdfPage(PDFdoc.AddPage());
                            pageList.Add(gfx);
                            y = 35;
                        }
                        habString = "";
                        strSize = new XSize();
                        // An empty habitat season list prints the red "all included" line, like
                        // the other list sections.
                        if (storedHabSeas.Count == 0)
                        {
                            gfx.DrawString("All Habitat Seasons Included", optionalsFont, XBrushes.Red,
                                new XRect(leftAll + 20, y, rightAll, 8), XStringFormats.TopLeft);
                            y = y + 10;
                        }
                        else
                        {
                            int hab_line_counter = 1;
                            string hab_line = ", ";
                            // Habitat seasons wrap with the shared line-building steps and send no
                            // progress reports.
                            foreach (var item in storedHabSeas)
                            {
                                if (hab_line_counter == storedHabSeas.Count) hab_line = "";
                                if (y >= newpage.Height - 55)
                                {
                                    gfx = XGraphics.FromPdfPage(PDFdoc.AddPage());
                                    pageList.Add(gfx);
                                    y = 35;
                                }
                                string stringItem = appControl.TitleCaseString(item) + hab_line;
                                if (strSize.Width + gfx.MeasureString(stringItem, optionalsFont).Width > rightAll - (leftAll + 20))
                                {
                                    gfx.DrawString(habString, optionalsFont, XBrushes.Black,
                                        new XRect(leftAll + 20, y, rightAll, 8), XStringFormats.TopLeft);
                                    y = y + 10;
                                    habString = stringItem;
                                    strSize = gfx.MeasureString(habString, optionalsFont);
                                }
                                else
                                {
                                    habString = habString + stringItem;
                                    strSize = gfx.MeasureString(habString, optionalsFont);
                                }
                                hab_line_counter = hab_line_counter + 1;
                            }
                            if (habString != "")
                            {
                                if (y >= newpage.Height - 55)
                                {
                                    gfx = XGraphics.FromPdfPage(PDFdoc.AddPage());
                                    pageList.Add(gfx);
                                    y = 35;
                                }
                                gfx.DrawString(habString, optionalsFont, XBrushes.Black,
                                    new XRect(leftAll + 20, y, rightAll, 8), XStringFormats.TopLeft);
                                y = y + 10;
                            }
                        }
                        y = y + 10;
                        if (y >= newpage.Height - 55)
                        {
                            gfx = XGraphics.FromPdfPage(PDFdoc.AddPage());
                            pageList.Add(gfx);
                            y = 35;
                        }
                        // A double rule closes the habitat group before the element list starts.
                        gfx.DrawLine(penDark, leftAll, y, rightAll, y);
                        y = y + 2;
                        gfx.DrawLine(penDark, leftAll, y, rightAll, y);
                        y = y + 10;
                        if (y >= newpage.Height - 55)
                        {
                            gfx = XGraphics.FromPdfPage(PDFdoc.AddPage());
                            pageList.Add(gfx);
                            y = 35;
                            gfx.DrawString(elemHeader, headerFont, XBrushes.Black,
                                new XRect(leftAll, y, 75, 8), XStringFormats.TopLeft);
                            y = y + 10;
                        }
                        else
                        {
                            gfx.DrawString(elemHeader, headerFont, XBrushes.Black,
                                new XRect(leftAll, y, 75, 8), XStringFormats.TopLeft);
                            y = y + 10;
                        }
                        string elemString = "";
                        strSize = new XSize();
                        // For elements the empty-list message reads "No Elements Excluded" rather
                        // than "All ... Included", unlike the other sections.
                        if (storedElems.Count == 0)
                        {
                            gfx.DrawString("No Elements Excluded", optionalsFont, XBrushes.Red,
                                new XRect(leftAll + 20, y, rightAll, 8), XStringFormats.TopLeft);
                            y = y + 10;
                        }
                        else
                        {
                            int elem_line_counter = 1;
                            string elem_line = ", ";
                            // Element progress is reported as a count followed by -1 per item, as
                            // for locations and habitats.
                            bw.ReportProgress(storedElems.Count);
                            foreach (var itemElem in storedElems)
                            {
                                bw.ReportProgress(-1);
                                if (elem_line_counter == storedElems.Count) elem_line = "";
                                if (y >= newpage.Height - 55)
                                {
                                    gfx = XGraphics.FromPdfPage(PDFdoc.AddPage());
                                    pageList.Add(gfx);
                                    y = 35;
                                }
                                string stringItem = appControl.TitleCaseString(itemElem) + elem_line;
                                if (strSize.Width + gfx.MeasureString(stringItem, optionalsFont).Width > rightAll - (leftAll + 20))
                                {
                                    gfx.DrawString(elemString, optionalsFont, XBrushes.Black,
                                        new XRect(leftAll + 20, y, rightAll, 8), XStringFormats.TopLeft);
                                    y = y + 10;
                                    elemString = stringItem;
                                    strSize = gfx.MeasureString(elemString, optionalsFont);
                                }
                                else
                                {
                                    elemString = elemString + stringItem;
                                    strSize = gfx.MeasureString(elemString, optionalsFont);
                                }
                                elem_line_counter = elem_line_counter + 1;
                            }
                            if (elemString != "")
                            {
                                if (y >= newpage.Height - 55)
                                {
                                    gfx = XGraphics.FromPdfPage(PDFdoc.AddPage());
                                    pageList.Add(gfx);
                                    y = 35;
                                }
                                gfx.DrawString(elemString, optionalsFont, XBrushes.Black,
                                    new XRect(leftAll + 20, y, rightAll, 8), XStringFormats.TopLeft);
                                y = y + 10;
                            }
                        }
                        y = y + 10;
                        // A double rule separates the element group from the species group.
                        gfx.DrawLine(penDark, leftAll, y, rightAll, y);
                        y = y + 2;
                        gfx.DrawLine(penDark, leftAll, y, rightAll, y);
                        y = y + 10;
                        if (y >= newpage.Height - 55)
                        {
                            gfx = XGraphics.FromPdfPage(PDFdoc.AddPage());
                            pageList.Add(gfx);
                            y = 35;
                            gfx.DrawString(specHeader, headerFont, XBrushes.Black,
                                new XRect(leftAll, y, 75, 8), XStringFormats.TopLeft);
                            y = y + 11;
                        }
                        else
                        {
                            // The species label is followed by 11 points, which matches the
                            // spacing under the habitat seasons label.
                            gfx.DrawString(specHeader, headerFont, XBrushes.Black,
                                new XRect(leftAll, y, 75, 8), XStringFormats.TopLeft);
                            y = y + 11;
                        }
                        string specString = "";
                        strSize = new XSize();
                        // storedSpecs may have been cleared above, in which case this prints "All
                        // Species Included".
                        if (storedSpecs.Count == 0)
                        {
                            gfx.DrawString("All Species Included", optionalsFont, XBrushes.Red,
                                new XRect(leftAll + 20, y, rightAll, 8), XStringFormats.TopLeft);
                            y = y + 10;
                        }
                        else
                        {
                            int spec_line_counter = 1;
                            string spec_line = ", ";
                            // Species progress uses the same count-then-minus-one reports. None
                            // are sent when storedSpecs was cleared above.
                            bw.ReportProgress(storedSpecs.Count);
                            foreach (var itemSpec in storedSpecs)
                            {
                                bw.ReportProgress(-1);
                                if (spec_line_counter == storedSpecs.Count) spec_line = "";
                                if (y >= newpage.Height - 55)
                                {
                                    gfx = XGraphics.FromPdfPage(PDFdoc.AddPage());
                                    pageList.Add(gfx);
                                    y = 35;
                                }
                                // Each selected species is title-cased and joined with ", " and
                                // wrapped like the other lists.
                                string stringItem = appControl.TitleCaseString(itemSpec) + spec_line;
                                if (strSize.Width + gfx.MeasureString(stringItem, optionalsFont).Width > rightAll - (leftAll + 20))
                                {
                                    gfx.DrawString(specString, optionalsFont, XBrushes.Black,
                                        new XRect(leftAll + 20, y, rightAll, 8), XStringFormats.TopLeft);
                                    y = y + 10;
                                    specString = stringItem;
                                    strSize = gfx.MeasureString(specString, optionalsFont);
                                }
                                else
                                {
                                    specString = specString + stringItem;
                                    strSize = gfx.MeasureString(specString, optionalsFont);
                                }
                                spec_line_counter = spec_line_counter + 1;
                            }
                            if (specString != "")
                            {
                                if (y >= newpage.Height - 55)
                                {
                                    gfx = XGraphics.FromPdfPage(PDFdoc.AddPage());
                                    pageList.Add(gfx);
                                    y = 35;
                                }
                                gfx.DrawString(specString, optionalsFont, XBrushes.Black,
                                    new XRect(leftAll + 20, y, rightAll, 8), XStringFormats.TopLeft);
                                y = y + 10;
                            }
                        }
                        y = y + 10;
                        // specHeader is reassigned to the statuses header and keeps that
                        // value afterwards.
                        specHeader = "Included Special Statuses";
                        if (y >= newpage.Height - 55)
                        {
                            gfx = XGraphics.FromPdfPage(PDFdoc.AddPage());
                            pageList.Add(gfx);
                            y = 35;
                            gfx.DrawString(specHeader, headerFont, XBrushes.Black,
                                new XRect(leftAll, y, 75, 8), XStringFormats.TopLeft);
                            y = y + 10;
                        }
                        else
                        {
                            gfx.DrawString(specHeader, headerFont, XBrushes.Black,
                                new XRect(leftAll, y, 75, 8), XStringFormats.TopLeft);
                            y = y + 10;
                        }
                        specString = "";
                        strSize = new XSize();
                        // storedStatus reuses specString and strSize after they are reset, so the
                        // status list starts on a fresh line.
                        if (storedStatus.Count == 0)
                        {
                            gfx.DrawString("All Statuses Included", optionalsFont, XBrushes.Red,
                                new XRect(leftAll + 20, y, rightAll, 8), XStringFormats.TopLeft);
                            y = y + 10;
                        }
                        else
                        {
                            int spec_line_counter = 1;
                            string spec_line = ", ";
                            foreach (var itemSpec in storedStatus)
                            {
                                if (spec_line_counter == storedStatus.Count) spec_line = "";
                                if (y >= newpage.Height - 55)
                                {
                                    gfx = XGraphics.FromPdfPage(PDFdoc.AddPage());
                                    pageList.Add(gfx);
                                    y = 35;
                                }
                                string stringItem = appControl.TitleCaseString(itemSpec) + spec_line;
                                if (strSize.Width + gfx.MeasureString(stringItem, optionalsFont).Width > rightAll - (leftAll + 20))
                                {
                                    gfx.DrawString(specString, optionalsFont, XBrushes.Black,
                                        new XRect(leftAll + 20, y, rightAll, 8), XStringFormats.TopLeft);
                                    y = y + 10;
                                    specString = stringItem;
                                    strSize = gfx.MeasureString(specString, optionalsFont);
                                }
                                else
                                {
                                    specString = specString + stringItem;
                                    strSize = gfx.MeasureString(specString, optionalsFont);
                                }
                                spec_line_counter = spec_line_counter + 1;
                            }
                            if (specString != "")
                            {
                                if (y >= newpage.Height - 55)
                                {
                                    gfx = XGraphics.FromPdfPage(PDFdoc.AddPage());
                                    pageList.Add(gfx);
                                    y = 35;
                                }
                                gfx.DrawString(specString, optionalsFont, XBrushes.Black,
                                    new XRect(leftAll + 20, y, rightAll, 8), XStringFormats.TopLeft);
                                y = y + 10;
                            }
                        }
                        // One closing rule ends the parameter section. Nothing else is drawn on
                        // the pages after it except the page numbers.
                        y = y + 10;
                        gfx.DrawLine(penDark, leftAll, y, rightAll, y);
                    }
                }
                // The CSV is written before the PDF is saved. If the PDF save is later abandoned,
                // the CSV file is still on disk at csvPath.
                if (selectedReport == "Detailed" && !detailOverride)
                {   /* write the CSV in a format that's easy to copy to a spreadsheet if the user selected a detailed output report and the report
                       was valid to write at that length */
                    string locCSV = String.Join(",", csvLocs);
                    // Progress counts one step per habitat line written to the CSV.
                    bw.ReportProgress(csvHabs.Count);
                    // StreamWriter with a path overwrites any existing file at csvPath. A
                    // file that is locked or missing its folder throws inside the worker, with
                    // none of the retry prompt used for the PDF.
                    using (StreamWriter CSVwriter = new StreamWriter(csvPath))
                    {
                        // The header names nine columns: the eight built into each csvHabs line,
                        // followed by the locations.
                        CSVwriter.WriteLine("CWHR_ID, NAME, HAB_CODE, HAB_SIZE, HAB_CC, REPRO, COVER, FEEDING,LOCATIONS_QUERIED");
                        foreach (var result in csvHabs)
                        {
                            bw.ReportProgress(-1);
                            // The location list is wrapped in double quotes so a spreadsheet reads
                            // the comma-joined names as one cell. For example, csvLocs "A" and "B"
                            // end each row with ,"A,B".
                            CSVwriter.WriteLine(result + ",\"" + locCSV + "\"");
                        }
                    }
                }
                else
                {   /* write a simple output CSV if the user chose a basic report */
                    // The header row is joined to queryResults with '|', so splitting yields the
                    // header and then each record line exactly as stored. The seventeen names
                    // match fields 0 to 16 of a record, and empty pieces are written as blank
                    // lines.
                    string csvString = "NAME,ID,FED_END,FED_THR,CAL_END,CAL_THR,CAL_FU_PRO,CAL_PRO,CAL_SSC,FED_PR_END,FED_PR_THR,FED_CAN,BLM_SEN,FS_SEN," +
                        "CDF_SEN,HARVEST,INTRO|" + queryResults;
                    // The count includes the header line and any empty pieces, because each split
                    // piece is written and reported with -1.
                    bw.ReportProgress(csvString.Split('|').Count());
                    using (StreamWriter CSVwriter = new StreamWriter(csvPath))
                    {
                        foreach (string result in csvString.Split('|'))
                        {
                            bw.ReportProgress(-1);
                            CSVwriter.WriteLine(result);
                        }
                    }
                } 

            }

            if (!bw.CancellationPending)
            {   /* write page numbers at the bottom of each page */
                // pageList holds the pages in creation order, so the counter matches each page's
                // position. With three pages the footers read "1/3", "2/3" and "3/3" at Height -
                // 40.
                int page_number = 1;
                foreach (var page in pageList)
                {
                    page.DrawString(page_number + "/" + PDFdoc.PageCount, optionalsFont, XBrushes.Black,
                        new XRect(0, newpage.Height - 40, newpage.Width, 9), XStringFormats.Center);
                    page_number = page_number + 1;
                }
                
                // The save is retried for as long as the user picks Retry. Abort and Ignore both
                // leave the loop with args.Cancel set, so the run counts as cancelled and the PDF
                // is not written.
                while (true)
                {
                    try
                    {
                        // Saving can throw when savePath cannot be written, for example while a
                        // file of that name is open elsewhere. Any exception leads to the prompt
                        // below.
                        PDFdoc.Save(savePath);
                        break;
                    }
                    catch
                    {
                        // The prompt is shown from inside DoWork and blocks the worker until the
                        // user answers.
                        if (MessageBox.Show("Error saving PDF.  Please ensure that a PDF of the same name is not currently open and try again.",
                                "CWHR Error", MessageBoxButtons.AbortRetryIgnore, MessageBoxIcon.Error) == DialogResult.Retry)
                        {
                            continue;
                        }
                        // Reaching here means the user did not choose Retry. Marking the run
                        // cancelled lets the worker's completion tell a failed save apart from a
                        // finished report.
                        args.Cancel = true;
                        break;

                    }
                }
            }
            else
            {
                // A cancel that comes after the species loop skips the save, so the run is
                // marked cancelled and no report is opened on a PDF that was never written.
                args.Cancel = true;
            }
        }
    }
}
