/*
 * Builds a PDF report of one test procedure result with MigraDocCore and renders it with
 * PdfSharpCore's renderer. The constructor does all the work in a fixed order: it defines named
 * styles, creates the one page section with its headers and footers, writes the summary and
 * information blocks, adds the detailed result sections, then renders. Save only writes the
 * already-rendered PDF to a file. Styles and colour fields set in DefineStyles are read by name or
 * value in every later builder, so it must run first. The detail sections share one running
 * level-2 heading counter, so only sections that have results take a number, and each verification
 * result type is grouped by descriptor, then by point name, into one table per group.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using MigraDocCore.DocumentObjectModel;
using MigraDocCore.DocumentObjectModel.Shapes;
using MigraDocCore.DocumentObjectModel.Tables;     
using MigraDocCore.Rendering;
using PdfSharpCore.Pdf;
using MigraDocCore.DocumentObjectModel.MigraDoc.DocumentObjectModel.Shapes;

namespace DtsTest2
{
    /// <summary>
    /// One instance produces one report: all building and rendering happen in the constructor, so
    /// the fields below are filled by the time it returns and Save can be called on the finished
    /// PDF.
    /// </summary>
    public class PdfReportType2Class
    {
        /// <summary>
        /// Source of every value printed in the report; each builder method reads from it and none
        /// writes to it.
        /// </summary>
        private TestProcedureResultClass testProcedureResult;
        /// <summary>
        /// Document object model that the builder methods add to; it is handed to the renderer once
        /// complete.
        /// </summary>
        private MigraDocCore.DocumentObjectModel.Document document;
        /// <summary>
        /// The one section created in CreatePage; later methods reach the same section through
        /// document.LastSection.
        /// </summary>
        private MigraDocCore.DocumentObjectModel.Section section;
        /// <summary>
        /// Created and run only after the document is complete; Save reads its PdfDocument.
        /// </summary>
        private PdfDocumentRenderer pdfRenderer;
        /// <summary>
        /// The three colours below are assigned at the end of DefineStyles, so CreatePage and the
        /// table builders must run after it to get those values rather than default ones.
        /// </summary>
        private MigraDocCore.DocumentObjectModel.Color lineColour;
        private MigraDocCore.DocumentObjectModel.Color tableBorderColour;
        private MigraDocCore.DocumentObjectModel.Color tableErrorShadingColour;
        /// <summary>
        /// Running number for level-2 result headings; AddResults resets it to zero, and each
        /// section that has results adds one before printing its heading.
        /// </summary>
        private uint sectionHeadingLevel2Number;
        /// <summary>
        /// Printed in the italic end note at the bottom of the report.
        /// </summary>
        private String reportTemplateRevision = "0.8";
        /// <summary>
        /// Assigned at the start of DefineStyles, before the header, footer and heading styles that
        /// copy it.
        /// </summary>
        private MigraDocCore.DocumentObjectModel.Color blueColour;

        public PdfReportType2Class(TestProcedureResultClass testProcedureResult)
        {
            this.testProcedureResult = testProcedureResult;
            // The image loader is a static setting shared by all instances; the ?? keeps any
            // implementation already set and only installs the ImageSharp-based one, with Rgba32
            // pixels, when none exists, so the logo and pass/fail icons can be loaded.
            ImageSource.ImageSourceImpl = ImageSource.ImageSourceImpl ?? new PdfSharpCore.Utils.ImageSharpImageSource<SixLabors.ImageSharp.PixelFormats.Rgba32>();
            document = new MigraDocCore.DocumentObjectModel.Document();
            // Metadata stored in the PDF document properties; the author entry ends with the
            // tester name.
            document.Info.Title = "Lanbelor Test Procedure Result Report";
            document.Info.Author = "Lanbelor Test Engineer - " + testProcedureResult.TesterName;
            document.Info.Subject = "Summary and detailed results of a test procedure.";
            // Colours are written as CMYK, which matches blueColour being built with FromCmyk
            // below.
            document.UseCmykColor = true;
            // The order matters: styles and colours first, then the page section that everything
            // else goes into, then the front page content, then the detail sections after a page
            // break.
            DefineStyles();
            CreatePage();
            AddMainTestProcedureInformation();
            AddResults();
            // The false argument turns off Unicode text encoding in the renderer.
            pdfRenderer = new PdfDocumentRenderer(false);
            pdfRenderer.Document = document;
            // Rendering lays out the pages and resolves the page number fields now, so changes
            // made to document after this point would not reach the PDF that Save writes.
            pdfRenderer.RenderDocument();
        }

        /// <summary>
        /// Writes the PDF that the constructor rendered; it does no layout of its own, so it can be
        /// called again to write the same report to another path.
        /// </summary>
        public void Save(String filePathAndName)
        {
            // Any failure while writing, such as a bad path or a locked file, is caught so that
            // callers only need to handle the project's own exception type.
            try
            {
                 // Save the document...
                pdfRenderer.PdfDocument.Save(filePathAndName);
            }
            catch (System.Exception exception)
            {
                // Only the original message text is copied into the new exception; the original
                // exception object is not passed on.
                throw new DtsTest2Exception("An exception occurred while attempting to save the PDF report. Details = " + exception.Message);
            }
        }

        /// <summary>
        /// Sets up the base Normal style and adds named styles that the other methods apply by
        /// name. Derived styles inherit every property they do not override: for example,
        /// HeadingLevel2 keeps Bold, KeepWithNext, SpaceAfter 10 and the 0cm tab from
        /// HeadingLevel1, but changes the size to 12, adds italic and underline, and sets
        /// SpaceBefore to 12.
        /// </summary>
        private void DefineStyles()
        {
            // Get the predefined style Normal.
            MigraDocCore.DocumentObjectModel.Style style = this.document.Styles["Normal"];
            // Colour used by the header, footer, main heading and result summary styles; it must
            // be set before those styles are defined, since each one is assigned this value.
            blueColour = MigraDocCore.DocumentObjectModel.Color.FromCmyk(83.6, 39.1, 0.0, 56.9);
            // Because all styles are derived from Normal, the next line changes the 
            // font of the whole document. Or, more exactly, it changes the font of
            // all styles and paragraphs that do not redefine the font.
            style.Font.Name = "Arial";
            // Read more about fonts at http://www.pdfsharp.com/PDFsharp/?FontManagement
            style.Font.Size = 10;
            // Fixed 12pt line height for 10pt text. MainHeading and Footer switch back to Single
            // spacing so their lines are sized by their own font.
            style.ParagraphFormat.LineSpacingRule = LineSpacingRule.Exactly;
            style.ParagraphFormat.LineSpacing = 12;
            style.ParagraphFormat.SpaceBefore = 0;
            style.ParagraphFormat.SpaceAfter = 0;
            // Removes inherited default tab stops so that a tab in a paragraph jumps only to the
            // stops that paragraph adds itself, which the column layouts of the information blocks
            // rely on.
            style.ParagraphFormat.TabStops.ClearAll();

            // Header and footer styles.
            MigraDocCore.DocumentObjectModel.Style stHeader = this.document.Styles["Header"];
            // Header and Footer are built-in styles that header and footer paragraphs use
            // automatically; both are centred and coloured here.
            stHeader.ParagraphFormat.Alignment = ParagraphAlignment.Center;
            stHeader.ParagraphFormat.Font.Color = blueColour;
            MigraDocCore.DocumentObjectModel.Style stFooter = this.document.Styles["Footer"];
            stFooter.ParagraphFormat.Alignment = ParagraphAlignment.Center;
            stFooter.ParagraphFormat.Font.Color = blueColour;
            // Single spacing with 9pt text for the footer, which holds two lines on the first
            // page.
            stFooter.ParagraphFormat.LineSpacingRule = LineSpacingRule.Single;
            stFooter.ParagraphFormat.SpaceBefore = 0;
            stFooter.ParagraphFormat.SpaceAfter = 0;
            stFooter.Font.Size = 9;

            // Document main heading.
            MigraDocCore.DocumentObjectModel.Style mainHeadingStyle = document.Styles.AddStyle("MainHeading", "Normal");
            // Large bold font for the two-line title in the first-page text frame.
            mainHeadingStyle.Font.Name = "Verdana";
            mainHeadingStyle.Font.Size = 25;
            mainHeadingStyle.ParagraphFormat.LineSpacingRule = LineSpacingRule.Single;
            mainHeadingStyle.ParagraphFormat.Font.Bold = true;
            mainHeadingStyle.ParagraphFormat.Font.Color = blueColour;

            // Style for heading level 1.
            MigraDocCore.DocumentObjectModel.Style headingLevel1Style = document.Styles.AddStyle("HeadingLevel1", "Normal");
            // Base for heading levels 2 to 4 and, through level 2, for the result summary heading.
            headingLevel1Style.Font.Size = 18;
            headingLevel1Style.ParagraphFormat.SpaceBefore = 30.0;
            headingLevel1Style.ParagraphFormat.SpaceAfter = 10.0;
            // A left tab stop at 0cm, which the heading styles derived from this one inherit.
            headingLevel1Style.ParagraphFormat.AddTabStop("0cm", TabAlignment.Left);
            headingLevel1Style.ParagraphFormat.Font.Bold = true;
            // Keeps each heading on the same page as the paragraph that follows it; every style
            // derived from this one inherits the setting.
            headingLevel1Style.ParagraphFormat.KeepWithNext = true;

            // Style for heading level 2.
            MigraDocCore.DocumentObjectModel.Style headingLevel2Style = document.Styles.AddStyle("HeadingLevel2", "HeadingLevel1");
            // Level 2 keeps level 1's bold and KeepWithNext, and adds italic and underline at 12pt
            // with less space above.
            headingLevel2Style.Font.Size = 12;
            headingLevel2Style.Font.Italic = true;
            headingLevel2Style.Font.Underline = Underline.Single;
            headingLevel2Style.ParagraphFormat.SpaceBefore = 12.0;

            // Style for heading level 3.
            MigraDocCore.DocumentObjectModel.Style headingLevel3Style = document.Styles.AddStyle("HeadingLevel3", "HeadingLevel1");
            // Level 3 is italic at 11pt and is not underlined, because it derives straight from
            // level 1 and not from level 2.
            headingLevel3Style.Font.Size = 11;
            headingLevel3Style.Font.Italic = true;
            headingLevel3Style.ParagraphFormat.SpaceBefore = 12.0;

            // Style for heading level 4.
            MigraDocCore.DocumentObjectModel.Style headingLevel4Style = document.Styles.AddStyle("HeadingLevel4", "HeadingLevel1");
            // Level 4 matches level 3 at the body text size of 10pt.
            headingLevel4Style.Font.Size = 10;
            headingLevel4Style.Font.Italic = true;
            headingLevel4Style.ParagraphFormat.SpaceBefore = 12.0;

            // Style for the result summary heading items.
            MigraDocCore.DocumentObjectModel.Style resultSummaryHeadingStyle = document.Styles.AddStyle("ResultSummaryHeadingStyle", "HeadingLevel2");
            // Derives from HeadingLevel2, so it keeps the italic, underline and 12pt size and only
            // adds the colour.
            resultSummaryHeadingStyle.Font.Color = blueColour;

            // Style for the result summary text.
            MigraDocCore.DocumentObjectModel.Style resultSummaryTextStyle = document.Styles.AddStyle("ResultSummaryTextStyle", "Normal");
            // Text style for the summary block; its tab stops are added to the paragraph itself
            // rather than to the style.
            resultSummaryTextStyle.Font.Color = blueColour;
            // Applied as a character style to the PASSED or FAILED word only; it enlarges and
            // bolds that word within the summary line.
            MigraDocCore.DocumentObjectModel.Style resultSummaryOverallResultTestStyle = document.Styles.AddStyle("OverallResultStyle", "ResultSummaryTextStyle");
            resultSummaryOverallResultTestStyle.Font.Size = 14;
            resultSummaryOverallResultTestStyle.Font.Bold = true;

            // Speciel table style.
            MigraDocCore.DocumentObjectModel.Style style1 = document.Styles.AddStyle("Table", "Normal");
            // Named Table style assigned to every result table; it makes table text 9pt Verdana,
            // one point smaller than body text.
            style1.Font.Name = "Verdana";
            style1.Font.Size = 9;

            // Style for references (i.e. links in text).
            MigraDocCore.DocumentObjectModel.Style styleReference = document.Styles.AddStyle("Reference", "Normal");
            // Paragraphs in this style get 5mm of space above and below and a right-aligned tab
            // stop at 16cm.
            styleReference.ParagraphFormat.SpaceBefore = "5mm";
            styleReference.ParagraphFormat.SpaceAfter = "5mm";
            styleReference.ParagraphFormat.TabStops.AddTabStop("16cm", TabAlignment.Right);

            // Define colours.
            lineColour = new Color(0, 128, 128);
            // Border colour for all result tables; the next colour shades the Result cell of
            // failing rows and is only applied when a row fails.
            tableBorderColour = new Color(81, 125, 192);
            tableErrorShadingColour = new Color(255, 70, 96);
        }

        /// <summary>
        /// Creates the single section and its page furniture: a first-page title frame with the
        /// logo, a running header for the later pages, a contact footer on the first page and page
        /// numbers on the others.
        /// </summary>
        private void CreatePage()
        {
            // Each MigraDoc document needs at least one section.
            section = document.AddSection();

            // Cloning gives the section its own page setup, so the edits below do not change the
            // document-wide default object.
            section.PageSetup = this.document.DefaultPageSetup.Clone();

            // US Letter size; the width and height are 8.5 by 11 inches converted to millimetres.
            section.PageSetup.PageFormat = PageFormat.Letter;
            section.PageSetup.PageWidth = "215.9mm";
            section.PageSetup.PageHeight = "279.4mm";
            // With these margins the text area is 215.9 - 20 - 10 = 185.9mm wide, which the table
            // column widths below stay within.
            section.PageSetup.LeftMargin = "2.0cm";
            section.PageSetup.RightMargin = "1.0cm";
            section.PageSetup.BottomMargin = "2.5cm";
            
            // With this set, the first page uses the FirstPage header and footer and the later
            // pages use Primary. No FirstPage header is added, so the first page shows only the
            // title frame at the top.
            section.PageSetup.DifferentFirstPageHeaderFooter = true;

            // First page header
            TextFrame textframe = section.AddTextFrame();
            // The frame sits at a fixed position on the page, 1cm from the top, rather than in the
            // text flow; because it is the first thing added to the section, it lands on page one.
            textframe.Height = "1.5cm";
            textframe.Width = "18.5cm";
            textframe.Left = ShapePosition.Left;
            textframe.RelativeHorizontal = RelativeHorizontal.Page;
            textframe.Top = "1.0cm";
            textframe.RelativeVertical = RelativeVertical.Page;

            // The logo file is found in an Images folder next to the running assembly, with the
            // path joined using a backslash separator.
            Image img = textframe.AddImage(ImageSource.FromFile(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\Images\\LanbelorLogo.jpg"));
            // Height is fixed at 2cm and the width follows from the aspect ratio.
            img.Height = "2.0cm";
            img.LockAspectRatio = true;
            img.RelativeVertical = RelativeVertical.Line;
            img.RelativeHorizontal = RelativeHorizontal.Page;
            // Placed at the right edge of the page, measured from the top of its line; Through
            // wrapping lets the heading text run under the image instead of moving around it.
            img.Top = ShapePosition.Top;
            img.Left = ShapePosition.Right;
            img.WrapFormat.Style = WrapStyle.Through;

            // Two-line title in the MainHeading style, underlined by a paragraph border rather
            // than by font underline.
            MigraDocCore.DocumentObjectModel.Paragraph paragraph = textframe.AddParagraph();
            paragraph.Style = "MainHeading";
            // Turning all borders off first and then the bottom one back on leaves only a rule
            // under the title.
            paragraph.Format.Borders.Visible = false;
            paragraph.Format.Borders.Bottom.Visible = true;
            paragraph.Format.Borders.Color = lineColour;
            paragraph.Format.Borders.Bottom.Width = "0.5mm";
            paragraph.Format.Borders.Distance = 5.0; // Gives separation from text below underline.
            paragraph.AddText("Test");
            paragraph.AddLineBreak();
            paragraph.AddText("Report");

            // Header for the remaining pages.
            Paragraph header = this.section.Headers.Primary.AddParagraph();
            // Running header for pages after the first, showing the model and serial number of the
            // device under test.
            header.AddText("Lanbelor Test Report · " + testProcedureResult.Dut.ModelNumber + " · " + testProcedureResult.Dut.SerialNumber);

            // Footer (only on first page).
            Paragraph footerFirst = this.section.Footers.FirstPage.AddParagraph();
            // Contact footer shown only on page one, as set up by DifferentFirstPageHeaderFooter
            // above.
            footerFirst.AddText("Lanbelor Inc · 100 Example Street · Sampletown, ST  00000 · USA");
            footerFirst.AddLineBreak();
            footerFirst.AddText("Tel: (555) 010-0100 · Toll Free: (800) 555-0199 · www.lanbelor.example");

            // Footer for remaining pages.
            Paragraph footerRemaining = this.section.Footers.Primary.AddParagraph();
            // Builds "Page n of m"; both numbers are fields that are filled in when the document
            // is rendered, not when this method runs.
            footerRemaining.AddText("Page ");
            footerRemaining.AddPageField();
            footerRemaining.AddText(" of ");
            footerRemaining.AddNumPagesField();
        }

        /// <summary>
        /// Writes the front page content in order: the result summary, the device, the procedure
        /// and environment, the customer, and then one block per test instrument. Each block is a
        /// heading followed by one paragraph that uses tabs to set label and value columns and ends
        /// with a bottom border as a separator.
        /// </summary>
        private void AddMainTestProcedureInformation()
        {
            // An empty paragraph with two line breaks adds blank space before the summary heading.
            Paragraph paragraph = document.LastSection.AddParagraph();
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();
            // Result summary section.
            document.LastSection.AddParagraph("Result Summary", "ResultSummaryHeadingStyle");
            // The summary line positions come from these tab stops. Tracing the tabs below: row
            // one goes label, then count at 4.5cm; row two goes label, count at 4.5cm, "Overall
            // Result:" at 7.5cm, and the result word at 10.5cm; row three goes label, count at
            // 4.5cm, then three tabs that place the pass or fail icon at 14.5cm.
            paragraph = document.LastSection.AddParagraph("", "ResultSummaryTextStyle");
            paragraph.Format.AddTabStop("4.5cm");
            paragraph.Format.AddTabStop("7.5cm");
            paragraph.Format.AddTabStop("10.5cm");
            paragraph.Format.AddTabStop("14.5cm");

            paragraph.AddFormattedText("Total Verification Tests:", TextFormat.Bold);
            paragraph.AddTab();
            paragraph.AddText(testProcedureResult.DutPointVerificationCount.ToString());
            paragraph.AddLineBreak();
            paragraph.AddFormattedText("Verification Failures:", TextFormat.Bold);
            paragraph.AddTab();
            paragraph.AddText(testProcedureResult.DutPointVerificationFailureCount.ToString());
            paragraph.AddTab();
            paragraph.AddFormattedText("Overall Result:", TextFormat.Bold);
            paragraph.AddTab();
            String imageFilePathAndName;
            // One flag picks both the printed word and the icon file, so the two always agree.
            if (testProcedureResult.AllTestsPassed)
            {
                paragraph.AddFormattedText("PASSED", "OverallResultStyle");
                imageFilePathAndName = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\Images\\TestPassed.png";
            }
            else
            {
                paragraph.AddFormattedText("FAILED", "OverallResultStyle");
                imageFilePathAndName = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\Images\\TestFailed.png";
            }
            paragraph.AddLineBreak();
            paragraph.AddFormattedText("Test Execution Errors:", TextFormat.Bold);
            paragraph.AddTab();
            paragraph.AddText(testProcedureResult.StepExecutionErrorCount.ToString());
            paragraph.AddTab();
            paragraph.AddTab();
            paragraph.AddTab();
            // The icon is an inline image inside the summary paragraph, loaded from the same
            // Images folder as the logo.
            paragraph.AddImage(ImageSource.FromFile(imageFilePathAndName));

            paragraph.AddLineBreak();
            paragraph.AddLineBreak();
            // The bottom border of the summary paragraph is the separator line; the two line
            // breaks just above add space between the text and the rule.
            paragraph.Format.Borders.Bottom.Visible = true;
            paragraph.Format.Borders.Bottom.Width = "0.5mm";
            paragraph.Format.Borders.Bottom.Color = lineColour;
            // Shared column positions for the information blocks: the first value starts at 3.7cm,
            // the second label at 10cm and the second value at 13.5cm. Every block adds these same
            // three stops, so their columns line up.
            String column1Indent = "3.7cm"; // All rows are right justified up to this and then left justified.
            String column2Start = "10.0cm";
            String column3Start = "13.5cm";

            // Lists the device under test.
            document.LastSection.AddParagraph("Device Under Test", "HeadingLevel2");
            // Pattern used by every block: label, tab, value, tab, second label, tab, second
            // value, then a line break for the next row.
            paragraph = document.LastSection.AddParagraph();
            paragraph.Format.AddTabStop(column1Indent);
            paragraph.Format.AddTabStop(column2Start);
            paragraph.Format.AddTabStop(column3Start);
            paragraph.AddFormattedText("Model Number:", TextFormat.Bold);
            paragraph.AddTab();
            paragraph.AddText(testProcedureResult.Dut.ModelNumber);
            paragraph.AddTab();
            paragraph.AddFormattedText("Serial Number:", TextFormat.Bold);
            paragraph.AddTab();
            paragraph.AddText(testProcedureResult.Dut.SerialNumber);
            paragraph.AddLineBreak();
            paragraph.AddFormattedText("Firmware Version:", TextFormat.Bold);
            paragraph.AddTab();
            paragraph.AddText(testProcedureResult.Dut.FirmwareVersion);
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();
            paragraph.Format.Borders.Bottom.Visible = true;

            // Information about the test procedure executed and environment.
            document.LastSection.AddParagraph("Test Procedure & Environment", "HeadingLevel2");
            paragraph = document.LastSection.AddParagraph();
            paragraph.Format.AddTabStop(column1Indent);
            paragraph.Format.AddTabStop(column2Start);
            paragraph.Format.AddTabStop(column3Start);
            paragraph.AddFormattedText("Test Engineer:", TextFormat.Bold);
            paragraph.AddTab();
            paragraph.AddText(testProcedureResult.TesterName);
            paragraph.AddTab();
            paragraph.AddFormattedText("Test Date/Time:", TextFormat.Bold);
            paragraph.AddTab();
            // Fixed year-month-day and 24-hour time pattern, so the printed date layout does not
            // depend on the user's date settings.
            paragraph.AddText(testProcedureResult.TestDateTime.ToString("yyyy-MM-dd HH:mm:ss"));
            paragraph.AddLineBreak();
            paragraph.AddFormattedText("Test Temperature:", TextFormat.Bold);
            paragraph.AddTab();
            // F1 rounds to one decimal place, for example 72.46 prints as 72.5°F; the decimal
            // separator comes from the current culture.
            paragraph.AddText(testProcedureResult.Environment.TemperatureDegreesF.ToString("F1") + "°F");
            paragraph.AddTab();
            paragraph.AddFormattedText("Test Rel. Humidity:", TextFormat.Bold);
            paragraph.AddTab();
            paragraph.AddText(testProcedureResult.Environment.RelativeHumidityPercentage.ToString("F1") + "%");
            paragraph.AddLineBreak();
            paragraph.AddFormattedText("Test Name:", TextFormat.Bold);
            paragraph.AddTab();
            paragraph.AddText(testProcedureResult.TestProcedureTitle);
            paragraph.AddLineBreak();
            // A comment gets its own paragraph only when it is not the empty string. When there is
            // no comment, paragraph still points to the environment paragraph, so the line breaks
            // and border below land on that paragraph instead.
            if (testProcedureResult.Comment != "")
            {
                paragraph = document.LastSection.AddParagraph();
                // A hanging indent: the first line starts at the margin with the Comment label,
                // and wrapped lines of a long comment line up 3.7cm in, under the value column.
                paragraph.Format.LeftIndent = column1Indent;
                paragraph.Format.FirstLineIndent = "-" + column1Indent;
                paragraph.AddFormattedText("Comment:", TextFormat.Bold);
                paragraph.AddTab();
                paragraph.AddText(testProcedureResult.Comment);
            }
            // These breaks and the border apply to whichever paragraph is current, which is the
            // comment paragraph or the environment paragraph.
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();
            paragraph.Format.Borders.Bottom.Visible = true;

            // Lists the customer information.
            document.LastSection.AddParagraph("Customer Information", "HeadingLevel2");
            paragraph = document.LastSection.AddParagraph();
            paragraph.Format.AddTabStop(column1Indent);
            paragraph.Format.AddTabStop(column2Start);
            paragraph.Format.AddTabStop(column3Start);
            paragraph.AddFormattedText("Company Name:", TextFormat.Bold);
            paragraph.AddTab();
            paragraph.AddText(testProcedureResult.CustomerInformation.Name);
            paragraph.AddTab();
            paragraph.AddFormattedText("Purchase Order:", TextFormat.Bold);
            paragraph.AddTab();
            paragraph.AddText(testProcedureResult.CustomerInformation.PurchaseOrder);
            paragraph.AddLineBreak();
            // Build address string.
            paragraph.AddFormattedText("Company Address:", TextFormat.Bold);
            paragraph.AddTab();
            // Joins only the non-empty address parts, with ", " between them except before the
            // zip, which gets a space. For example, AddressLine1 "A", an empty AddressLine2, City
            // "B", State "C" and Zip "D" give "A, B, C D". If every part is empty, the printed
            // value is the empty string.
            StringBuilder addressStringBuilder = new StringBuilder();
            if (testProcedureResult.CustomerInformation.AddressLine1.Length > 0)
            {
                addressStringBuilder.Append(testProcedureResult.CustomerInformation.AddressLine1);
            }
            if (testProcedureResult.CustomerInformation.AddressLine2.Length > 0)
            {
                if (addressStringBuilder.Length > 0)
                {
                    addressStringBuilder.Append(", ");
                }
                addressStringBuilder.Append(testProcedureResult.CustomerInformation.AddressLine2);
            }
            if (testProcedureResult.CustomerInformation.City.Length > 0)
            {
                if (addressStringBuilder.Length > 0)
                {
                    addressStringBuilder.Append(", ");
                }
                addressStringBuilder.Append(testProcedureResult.CustomerInformation.City);
            }
            if (testProcedureResult.CustomerInformation.State.Length > 0)
            {
                if (addressStringBuilder.Length > 0)
                {
                    addressStringBuilder.Append(", ");
                }
                addressStringBuilder.Append(testProcedureResult.CustomerInformation.State);
            }
            // The zip follows the state after a single space instead of a comma.
            if (testProcedureResult.CustomerInformation.Zip.Length > 0)
            {
                if (addressStringBuilder.Length > 0)
                {
                    addressStringBuilder.Append(" ");
                }
                addressStringBuilder.Append(testProcedureResult.CustomerInformation.Zip);
            }
            paragraph.AddText(addressStringBuilder.ToString());
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();
            paragraph.Format.Borders.Bottom.Visible = true;

            // Lists the test instrumentation.
            if (testProcedureResult.TestInstrumentList.Count>0)            
            {
                foreach (TestInstrumentClass testInstrument in testProcedureResult.TestInstrumentList)
                {
                    // Each instrument starts a new paragraph: a blank line, then the label in
                    // HeadingLevel2 character formatting and the instrument name in bold italic
                    // after a tab at the 3.7cm column.
                    paragraph = document.LastSection.AddParagraph();                  
                    paragraph.Format.AddTabStop(column1Indent);
                    paragraph.AddLineBreak();
                    paragraph.AddFormattedText("Test Instrument:", "HeadingLevel2");
                    paragraph.AddTab();
                    paragraph.AddFormattedText(testInstrument.Name, TextFormat.Bold | TextFormat.Italic);
                    // A second paragraph holds the model and serial row followed by every
                    // accreditation of this instrument, so the border added after the loop falls
                    // under the whole instrument.
                    paragraph = document.LastSection.AddParagraph();
                    paragraph.AddLineBreak();
                    paragraph.Format.AddTabStop(column1Indent);
                    paragraph.Format.AddTabStop(column2Start);
                    paragraph.Format.AddTabStop(column3Start);
                    paragraph.AddFormattedText("Model Number:", TextFormat.Bold);
                    paragraph.AddTab();
                    // Manufacturer and model name are joined with a space and printed in the model
                    // column.
                    paragraph.AddText(testInstrument.Manufacturer + " " + testInstrument.ModelName);
                    paragraph.AddTab();
                    paragraph.AddFormattedText("Serial Number:", TextFormat.Bold);
                    paragraph.AddTab();
                    paragraph.AddText(testInstrument.SerialNumber);
                    foreach (TestInstrumentAccreditationClass accreditation in testInstrument.AccreditationList)
                    {
                        // Build accreditation type string.
                        String TypeString;
                        // The category only sets the label prefix. For example, Calibration gives
                        // "Calibration Date:" and "Calibration Due:", and any category other than
                        // the two listed prints "Accreditation".
                        switch (accreditation.Category)
                        {
                            case TestInstrumentAccreditationClass.Categories.Calibration:
                                TypeString = "Calibration";
                            break;

                            case TestInstrumentAccreditationClass.Categories.Certification:
                                TypeString = "Certification";
                            break;

                            default:
                                TypeString = "Accreditation";
                            break;
                        }
                        // Two breaks leave a blank line before each accreditation, which then
                        // fills three rows of the same two-column tab layout: dates, company and
                        // report reference, then type and procedure.
                        paragraph.AddLineBreak();
                        paragraph.AddLineBreak();
                        paragraph.AddFormattedText(TypeString + " Date:", TextFormat.Bold);
                        paragraph.AddTab();
                        // Dates print as year-month-day with no time part.
                        paragraph.AddText(accreditation.GrantDate.ToString("yyyy-MM-dd"));
                        paragraph.AddTab();
                        paragraph.AddFormattedText(TypeString + " Due:", TextFormat.Bold);
                        paragraph.AddTab();
                        paragraph.AddText(accreditation.NextDueDate.ToString("yyyy-MM-dd"));
                        paragraph.AddLineBreak();
                        paragraph.AddFormattedText("Company:", TextFormat.Bold);
                        paragraph.AddTab();
                        paragraph.AddText(accreditation.CompanyName);
                        paragraph.AddTab();
                        paragraph.AddFormattedText("Report #:", TextFormat.Bold);
                        paragraph.AddTab();
                        paragraph.AddText(accreditation.Reference);
                        paragraph.AddLineBreak();
                        paragraph.AddFormattedText("Type:", TextFormat.Bold);
                        paragraph.AddTab();
                        paragraph.AddText(accreditation.Type);
                        paragraph.AddTab();
                        paragraph.AddFormattedText("Procedure:", TextFormat.Bold);
                        paragraph.AddTab();
                        paragraph.AddText(accreditation.Procedure);
                    }
                    // Space and a bottom rule close each instrument, separating it from the next
                    // one.
                    paragraph.AddLineBreak();
                    paragraph.AddLineBreak();
                    paragraph.Format.Borders.Bottom.Visible = true;
                }
            }
        }

        /// <summary>
        /// Starts the detail part on a new page and resets the heading counter. The call order sets
        /// the numbering: with no analog results but with energy, integer and error results, energy
        /// is section 1, integer 2 and execution errors 3.
        /// </summary>
        private void AddResults()
        {
            document.LastSection.AddPageBreak();
            document.LastSection.AddParagraph("Test Result Details", "HeadingLevel1");
            this.sectionHeadingLevel2Number = 0;
            AddDutPointVerificationResultsAnalog();
            AddDutPointVerificationResultsEnergy();
            AddDutPointVerificationResultsInteger();
            AddExecutionErrorResults();
            AddEndNote();
        }

        /// <summary>
        /// Three blank lines, then a top rule and an italic line naming this report class and its
        /// template revision.
        /// </summary>
        private void AddEndNote()
        {
            // This paragraph only carries the blank lines; the next one holds the rule and the
            // text.
            Paragraph paragraph = document.LastSection.AddParagraph();
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();
            paragraph.AddLineBreak();
            paragraph = document.LastSection.AddParagraph();
            paragraph.Format.Borders.Top.Visible = true;
            // The class does not override ToString here, so object.ToString supplies the full type
            // name of this class.
            paragraph.AddFormattedText("Report template: " + this.ToString() + " Rev: " + this.reportTemplateRevision, TextFormat.Italic);
        }
        
        /// <summary>
        /// Lists step execution errors in one table under its own numbered level-2 heading, with no
        /// grouping by descriptor or point. The section is skipped when there are no such results.
        /// </summary>
        private void AddExecutionErrorResults()
        {
            // Selects results by type only, without the ExcludeFromPrintedReport check that the
            // verification sections apply. The query is deferred, so it is run once by Count and
            // again by the foreach below.
            IEnumerable<FunctionResultClass> stepExecutionErrorResultQuery = testProcedureResult.FunctionResultList.Where(r => r is StepExecutionErrorResultClass);
            if (stepExecutionErrorResultQuery.Count() > 0)
            {
                sectionHeadingLevel2Number += 1;
                // The printed number is the counter after adding one, so the section follows on
                // from any verification sections before it.
                document.LastSection.AddParagraph((sectionHeadingLevel2Number++).ToString() + " Execution Errors", "HeadingLevel2");

                // Column widths sum to 0.8 + 1 + 1 + 5 + 10 = 17.8cm, within the 18.59cm text
                // width set in CreatePage.
                MigraDocCore.DocumentObjectModel.Tables.Table table = document.LastSection.AddTable();
                table.Style = "Table";
                table.Borders.Color = tableBorderColour;
                table.Borders.Width = 0.25;
                table.Borders.Left.Width = 0.5;
                table.Borders.Right.Width = 0.5;
                table.Rows.LeftIndent = 0;

                // Define table columns.
                table.AddColumn("0.8cm").Format.Alignment = ParagraphAlignment.Center;
                table.AddColumn("1cm").Format.Alignment = ParagraphAlignment.Center;
                table.AddColumn("1cm").Format.Alignment = ParagraphAlignment.Left;
                table.AddColumn("5cm").Format.Alignment = ParagraphAlignment.Left; // Function Name
                table.AddColumn("10cm"); // Error Message
                // Create the header of the table.
                MigraDocCore.DocumentObjectModel.Tables.Row row;
                // Two header rows: in row one, "#", "Function Name" and "Error Message" each span
                // both rows through MergeDown, and "Execution" spans the Step and Seq. columns
                // through MergeRight. Row two only fills the Step and Seq. cells. HeadingFormat
                // repeats both rows at the top of each page the table spans.
                row = table.AddRow();
                row.HeadingFormat = true;
                row.Format.Alignment = ParagraphAlignment.Center;
                row.Format.Font.Bold = true;
                row.Cells[0].AddParagraph("#");      
                row.Cells[0].VerticalAlignment = MigraDocCore.DocumentObjectModel.Tables.VerticalAlignment.Center;
                // MergeDown of 1 means the cell covers one extra row below it; MergeRight counts
                // extra columns in the same way.
                row.Cells[0].MergeDown = 1;
                row.Cells[1].AddParagraph("Execution");
                row.Cells[1].MergeRight = 1;
                row.Cells[3].AddParagraph("Function Name");
                row.Cells[3].MergeDown = 1;
                row.Cells[3].VerticalAlignment = MigraDocCore.DocumentObjectModel.Tables.VerticalAlignment.Center;
                row.Cells[4].AddParagraph("Error Message");
                row.Cells[4].MergeDown = 1;
                row.Cells[4].VerticalAlignment = MigraDocCore.DocumentObjectModel.Tables.VerticalAlignment.Center;
                row = table.AddRow();
                row.HeadingFormat = true;
                row.Format.Alignment = ParagraphAlignment.Center;
                row.Cells[0].VerticalAlignment = MigraDocCore.DocumentObjectModel.Tables.VerticalAlignment.Center;
                row.Format.Font.Bold = true;
                row.Cells[1].AddParagraph("Step");
                row.Cells[2].AddParagraph("Seq.");
                // Row numbers in the first column start at 1 for each table.
                UInt32 rowCount = 1;
                // The cast in the foreach cannot fail, because the query kept only results of this
                // type.
                foreach (StepExecutionErrorResultClass result in stepExecutionErrorResultQuery)
                {
                    row = table.AddRow();
                    row.Cells[0].AddParagraph(rowCount.ToString());
                    row.Cells[1].AddParagraph(result.TestProcedureStepNumber.ToString());
                    row.Cells[2].AddParagraph(result.TestExecutionSequenceNumber.ToString());
                    row.Cells[3].AddParagraph(result.FunctionName);
                    row.Cells[4].AddParagraph(result.Message);
                    rowCount += 1;
                }
            }
        }

        /// <summary>
        /// Prints analog verification results under one level-2 heading, with a level-3 heading for
        /// each distinct test descriptor and a level-4 heading and table for each distinct point
        /// name within it. Results marked ExcludeFromPrintedReport are left out, and nothing is
        /// added when none remain.
        /// </summary>
        private void AddDutPointVerificationResultsAnalog()
        {
            IEnumerable<FunctionResultClass> analogResultQuery = testProcedureResult.FunctionResultList.Where(r => r is DutPointVerificationResultAnalogClass && !r.ExcludeFromPrintedReport);
            if (analogResultQuery.Count() > 0)
            {
                sectionHeadingLevel2Number += 1;
                document.LastSection.AddParagraph(sectionHeadingLevel2Number.ToString() + " Digital Measurement Verification", "HeadingLevel2");
                // For each measurement descriptor.
                IEnumerable<String> testDescriptorQuery = analogResultQuery.Select(r => ((DutPointVerificationResultAnalogClass)r).TestDescriptor).Distinct();
                UInt32 sectionHeadingLevel3Number = 0;
                foreach (String testDecriptor in testDescriptorQuery)
                {
                    sectionHeadingLevel3Number += 1;
                    document.LastSection.AddParagraph(sectionHeadingLevel2Number.ToString() + "." + sectionHeadingLevel3Number.ToString() + " " + testDecriptor, "HeadingLevel3");
                    // Get all the test point names that exist for this test descriptor.
                    IEnumerable<String> testPointNameQuery = analogResultQuery.Where(r => ((DutPointVerificationResultAnalogClass)r).TestDescriptor == testDecriptor).Select(r => ((DutPointVerificationResultAnalogClass)r).TestPointName).Distinct();
                    UInt32 sectionHeadingLevel4Number = 0;
                    foreach (String pointName in testPointNameQuery)
                    {
                        sectionHeadingLevel4Number += 1;
                        document.LastSection.AddParagraph(sectionHeadingLevel2Number.ToString() + "." + sectionHeadingLevel3Number.ToString() + "." + sectionHeadingLevel4Number.ToString() + " " + pointName, "HeadingLevel4");
                        // Get all the test point results for this point name and descriptor.
                        IEnumerable<FunctionResultClass> testPointResultQuery = analogResultQuery.Where(r => ((DutPointVerificationResultAnalogClass)r).TestPointName == pointName && ((DutPointVerificationResultAnalogClass)r).TestDescriptor == testDecriptor);
                        // First cannot fail here, because this descriptor and point pair was taken
                        // from at least one result. Only the first result's display format
                        // supplies the unit in the table header; each row formats its values with
                        // its own format.
                        DecimalValueDisplayFormatClass preferredDisplayFormat = ((DutPointVerificationResultAnalogClass)testPointResultQuery.First()).PreferredValueDisplayFormat;

                        MigraDocCore.DocumentObjectModel.Tables.Table table = document.LastSection.AddTable();
                        table.Style = "Table";
                        table.Borders.Color = tableBorderColour;
                        table.Borders.Width = 0.25;
                        table.Borders.Left.Width = 0.5;
                        table.Borders.Right.Width = 0.5;
                        table.Rows.LeftIndent = 0;

                        // Define table columns.
                        table.AddColumn("0.8cm").Format.Alignment = ParagraphAlignment.Center;
                        // Eleven columns totalling 18.2cm: #, Step, Seq., ID, Expected, Measured,
                        // three error columns, Dev. Tol. % and Result.
                        table.AddColumn("1cm").Format.Alignment = ParagraphAlignment.Center;
                        table.AddColumn("1cm").Format.Alignment = ParagraphAlignment.Center;
                        table.AddColumn("1.5cm").Format.Alignment = ParagraphAlignment.Center;
                        table.AddColumn("2.4cm").Format.Alignment = ParagraphAlignment.Center;
                        table.AddColumn("2.4cm").Format.Alignment = ParagraphAlignment.Center;
                        table.AddColumn("2.4cm").Format.Alignment = ParagraphAlignment.Center;
                        table.AddColumn("1.8cm").Format.Alignment = ParagraphAlignment.Center;
                        table.AddColumn("1.8cm").Format.Alignment = ParagraphAlignment.Center;
                        table.AddColumn("1.6cm").Format.Alignment = ParagraphAlignment.Center;
                        table.AddColumn("1.5cm").Format.Alignment = ParagraphAlignment.Center;
                        // Create the header of the table.
                        MigraDocCore.DocumentObjectModel.Tables.Row row;
                        // In header row one, "Value" with the unit spans ID, Expected and Measured
                        // (cells 3 to 5), "Errors" spans Absolute, Rel. % and Dev. % (cells 6 to
                        // 8), and the tolerance and Result headers span both rows.
                        row = table.AddRow();
                        row.HeadingFormat = true;
                        row.Format.Alignment = ParagraphAlignment.Center;
                        row.Format.Font.Bold = true;
                        row.Cells[0].AddParagraph("#");      
                        row.Cells[0].VerticalAlignment = MigraDocCore.DocumentObjectModel.Tables.VerticalAlignment.Center;
                        row.Cells[0].MergeDown = 1;
                        row.Cells[1].AddParagraph("Execution");
                        row.Cells[1].MergeRight = 1;
                        row.Cells[3].AddParagraph("Value (" + preferredDisplayFormat.FormattedUnit + ")");
                        row.Cells[3].MergeRight = 2;
                        row.Cells[6].AddParagraph("Errors");
                        row.Cells[6].MergeRight = 2;
                        row.Cells[9].AddParagraph("Dev. Tol. %");
                        row.Cells[9].VerticalAlignment = MigraDocCore.DocumentObjectModel.Tables.VerticalAlignment.Center;
                        row.Cells[9].MergeDown = 1;
                        row.Cells[10].AddParagraph("Result");
                        row.Cells[10].VerticalAlignment = MigraDocCore.DocumentObjectModel.Tables.VerticalAlignment.Center;
                        row.Cells[10].MergeDown = 1;
                        row = table.AddRow();
                        row.HeadingFormat = true;
                        row.Format.Alignment = ParagraphAlignment.Center;
                        row.Cells[0].VerticalAlignment = MigraDocCore.DocumentObjectModel.Tables.VerticalAlignment.Center;
                        row.Format.Font.Bold = true;
                        row.Cells[1].AddParagraph("Step");
                        row.Cells[2].AddParagraph("Seq.");
                        row.Cells[3].AddParagraph("ID");
                        row.Cells[4].AddParagraph("Expected");
                        row.Cells[5].AddParagraph("Measured");
                        row.Cells[6].AddParagraph("Absolute");
                        row.Cells[7].AddParagraph("Rel. %");
                        row.Cells[8].AddParagraph("Dev. %");
                        // Row numbers start at 1 in every table, so each point's table is numbered
                        // on its own.
                        UInt32 rowCount = 1;
                        // The cast in the foreach cannot fail, because the query kept only analog
                        // results.
                        foreach (DutPointVerificationResultAnalogClass result in testPointResultQuery)
                        {
                            row = table.AddRow();
                            row.Cells[0].AddParagraph(rowCount.ToString());
                            row.Cells[1].AddParagraph(result.TestProcedureStepNumber.ToString());
                            row.Cells[2].AddParagraph(result.TestExecutionSequenceNumber.ToString());
                            row.Cells[3].AddParagraph(result.TestPointID);
                            // The value, error and tolerance cells, columns 4 to 9, are
                            // right-aligned with a 2mm right indent so that numbers line up; the
                            // count, step, sequence, ID and Result cells keep the centred column
                            // alignment.
                            for (int columnCount = 4; columnCount < 10; columnCount++)
                            {
                                row.Cells[columnCount].Format.Alignment = ParagraphAlignment.Right;
                                row.Cells[columnCount].Format.RightIndent = "2mm";
                            }
                            // Expected, measured and absolute error are each formatted by the
                            // row's own display format, with the row's NominalMaxValue passed as
                            // the second argument.
                            row.Cells[4].AddParagraph(result.PreferredValueDisplayFormat.GetScaledNormalizedFormattedValueString(result.ExpectedValue, result.NominalMaxValue));
                            row.Cells[5].AddParagraph(result.PreferredValueDisplayFormat.GetScaledNormalizedFormattedValueString(result.MeasuredValue, result.NominalMaxValue));
                            row.Cells[6].AddParagraph(result.PreferredValueDisplayFormat.GetScaledNormalizedFormattedValueString(result.AbsoluteError, result.NominalMaxValue));
                            // The three percentage columns all go through the same shared
                            // percentage formatter.
                            row.Cells[7].AddParagraph(ValueFormat.DtsTest2PercentageFormat(result.RelativeErrorPercentage));
                            row.Cells[8].AddParagraph(ValueFormat.DtsTest2PercentageFormat(result.DeviceErrorPercentage));
                            row.Cells[9].AddParagraph(ValueFormat.DtsTest2PercentageFormat(result.TolerancePercentage));
                            // Failing rows get the error shading in the Result cell only; passing
                            // rows are not shaded.
                            if (result.Passed)
                            {
                                row.Cells[10].AddParagraph("Pass");
                            }
                            else
                            {
                                row.Cells[10].AddParagraph("Fail");
                                row.Cells[10].Shading.Color = tableErrorShadingColour;
                            }
                            rowCount += 1;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same grouping, numbering and table pattern as the analog section, but for energy
        /// results, whose tables have no device error percentage column.
        /// </summary>
        private void AddDutPointVerificationResultsEnergy()
        {
            // Results marked ExcludeFromPrintedReport are left out here too.
            IEnumerable<FunctionResultClass> energyResultQuery = testProcedureResult.FunctionResultList.Where(r => r is DutPointVerificationResultEnergyClass && !r.ExcludeFromPrintedReport);
            if (energyResultQuery.Count() > 0)
            {
                sectionHeadingLevel2Number += 1;
                document.LastSection.AddParagraph(sectionHeadingLevel2Number.ToString() + " Digital Measurement Verification", "HeadingLevel2");
                // For each measurement descriptor.
                IEnumerable<String> testDescriptorQuery = energyResultQuery.Select(r => ((DutPointVerificationResultEnergyClass)r).TestDescriptor).Distinct();
                UInt32 sectionHeadingLevel3Number = 0;
                foreach (String testDecriptor in testDescriptorQuery)
                {
                    sectionHeadingLevel3Number += 1;
                    document.LastSection.AddParagraph(sectionHeadingLevel2Number.ToString() + "." + sectionHeadingLevel3Number.ToString() + " " + testDecriptor, "HeadingLevel3");
                    // Get all the test point names that exist for this test descriptor.
                    IEnumerable<String> testPointNameQuery = energyResultQuery.Where(r => ((DutPointVerificationResultEnergyClass)r).TestDescriptor == testDecriptor).Select(r => ((DutPointVerificationResultEnergyClass)r).TestPointName).Distinct();
                    UInt32 sectionHeadingLevel4Number = 0;
                    foreach (String pointName in testPointNameQuery)
                    {
                        sectionHeadingLevel4Number += 1;
                        document.LastSection.AddParagraph(sectionHeadingLevel2Number.ToString() + "." + sectionHeadingLevel3Number.ToString() + "." + sectionHeadingLevel4Number.ToString() + " " + pointName, "HeadingLevel4");
                        // Get all the test point results for this point name and descriptor.
                        IEnumerable<FunctionResultClass> testPointResultQuery = energyResultQuery.Where(r => ((DutPointVerificationResultEnergyClass)r).TestPointName == pointName && ((DutPointVerificationResultEnergyClass)r).TestDescriptor == testDecriptor);
                        // Unit for the header comes from the first matching result, as in the
                        // analog section.
                        DecimalValueDisplayFormatClass preferredDisplayFormat = ((DutPointVerificationResultEnergyClass)testPointResultQuery.First()).PreferredValueDisplayFormat;

                        MigraDocCore.DocumentObjectModel.Tables.Table table = document.LastSection.AddTable();
                        table.Style = "Table";
                        table.Borders.Color = tableBorderColour;
                        table.Borders.Width = 0.25;
                        table.Borders.Left.Width = 0.5;
                        table.Borders.Right.Width = 0.5;
                        table.Rows.LeftIndent = 0;

                        // Define table columns.
                        table.AddColumn("0.8cm").Format.Alignment = ParagraphAlignment.Center;
                        // Ten columns totalling 16.4cm; compared with the analog table there is no
                        // Dev. % column.
                        table.AddColumn("1cm").Format.Alignment = ParagraphAlignment.Center;
                        table.AddColumn("1cm").Format.Alignment = ParagraphAlignment.Center;
                        table.AddColumn("1.5cm").Format.Alignment = ParagraphAlignment.Center;
                        table.AddColumn("2.4cm").Format.Alignment = ParagraphAlignment.Center;
                        table.AddColumn("2.4cm").Format.Alignment = ParagraphAlignment.Center;
                        table.AddColumn("2.4cm").Format.Alignment = ParagraphAlignment.Center;
                        table.AddColumn("1.8cm").Format.Alignment = ParagraphAlignment.Center;
                        table.AddColumn("1.6cm").Format.Alignment = ParagraphAlignment.Center;
                        table.AddColumn("1.5cm").Format.Alignment = ParagraphAlignment.Center;
                        // Create the header of the table.
                        MigraDocCore.DocumentObjectModel.Tables.Row row;
                        row = table.AddRow();
                        row.HeadingFormat = true;
                        row.Format.Alignment = ParagraphAlignment.Center;
                        row.Format.Font.Bold = true;
                        row.Cells[0].AddParagraph("#");      
                        row.Cells[0].VerticalAlignment = MigraDocCore.DocumentObjectModel.Tables.VerticalAlignment.Center;
                        row.Cells[0].MergeDown = 1;
                        row.Cells[1].AddParagraph("Execution");
                        row.Cells[1].MergeRight = 1;
                        // "Errors" spans only Absolute and Rel. % (cells 6 and 7), so Tol. % moves
                        // to column 8 and Result to column 9.
                        row.Cells[3].AddParagraph("Value (" + preferredDisplayFormat.FormattedUnit + ")");
                        row.Cells[3].MergeRight = 2;
                        row.Cells[6].AddParagraph("Errors");
                        row.Cells[6].MergeRight = 1;
                        row.Cells[8].AddParagraph("Tol. %");
                        row.Cells[8].VerticalAlignment = MigraDocCore.DocumentObjectModel.Tables.VerticalAlignment.Center;
                        row.Cells[8].MergeDown = 1;
                        row.Cells[9].AddParagraph("Result");
                        row.Cells[9].VerticalAlignment = MigraDocCore.DocumentObjectModel.Tables.VerticalAlignment.Center;
                        row.Cells[9].MergeDown = 1;
                        row = table.AddRow();
                        row.HeadingFormat = true;
                        row.Format.Alignment = ParagraphAlignment.Center;
                        row.Cells[0].VerticalAlignment = MigraDocCore.DocumentObjectModel.Tables.VerticalAlignment.Center;
                        row.Format.Font.Bold = true;
                        row.Cells[1].AddParagraph("Step");
                        row.Cells[2].AddParagraph("Seq.");
                        row.Cells[3].AddParagraph("ID");
                        row.Cells[4].AddParagraph("Expected");
                        row.Cells[5].AddParagraph("Measured");
                        row.Cells[6].AddParagraph("Absolute");
                        row.Cells[7].AddParagraph("Rel. %");
                        // Row numbers restart at 1 for each point's table.
                        UInt32 rowCount = 1;
                        foreach (DutPointVerificationResultEnergyClass result in testPointResultQuery)
                        {
                            row = table.AddRow();
                            row.Cells[0].AddParagraph(rowCount.ToString());
                            row.Cells[1].AddParagraph(result.TestProcedureStepNumber.ToString());
                            row.Cells[2].AddParagraph(result.TestExecutionSequenceNumber.ToString());
                            row.Cells[3].AddParagraph(result.TestPointID);
                            // This loop covers columns 4 to 9, which here includes the Result
                            // column, so Pass and Fail are right-aligned with the numbers.
                            for (int columnCount = 4; columnCount <=9; columnCount++)
                            {
                                row.Cells[columnCount].Format.Alignment = ParagraphAlignment.Right;
                                row.Cells[columnCount].Format.RightIndent = "2mm";
                            }
                            // Expected, measured and absolute error values use the row's own
                            // display format, with the row's NominalMaxValue passed as the second
                            // argument.
                            row.Cells[4].AddParagraph(result.PreferredValueDisplayFormat.GetScaledNormalizedFormattedValueString(result.ExpectedValue, result.NominalMaxValue));
                            row.Cells[5].AddParagraph(result.PreferredValueDisplayFormat.GetScaledNormalizedFormattedValueString(result.MeasuredValue, result.NominalMaxValue));
                            row.Cells[6].AddParagraph(result.PreferredValueDisplayFormat.GetScaledNormalizedFormattedValueString(result.AbsoluteError, result.NominalMaxValue));
                            // The relative error and the tolerance both use the shared percentage
                            // formatter.
                            row.Cells[7].AddParagraph(ValueFormat.DtsTest2PercentageFormat(result.RelativeErrorPercentage));
                            row.Cells[8].AddParagraph(ValueFormat.DtsTest2PercentageFormat(result.TolerancePercentage));
                            // Result is in column 9 here, one column left of where the analog
                            // table puts it.
                            if (result.Passed)
                            {
                                row.Cells[9].AddParagraph("Pass");
                            }
                            else
                            {
                                row.Cells[9].AddParagraph("Fail");
                                row.Cells[9].Shading.Color = tableErrorShadingColour;
                            }
                            rowCount += 1;
                        }
                    }
                }
            }
        }



        /// <summary>
        /// Same grouping and numbering as the analog and energy sections, for integer results. The
        /// tables compare only expected and actual values, with no error or tolerance columns.
        /// </summary>
        private void AddDutPointVerificationResultsInteger()
        {
            // Results marked ExcludeFromPrintedReport are left out, and the section is skipped if
            // none remain.
            IEnumerable<FunctionResultClass> integerResultQuery = testProcedureResult.FunctionResultList.Where(r => r is DutPointVerificationResultIntegerClass && !r.ExcludeFromPrintedReport);
            if (integerResultQuery.Count() > 0)
            {
                sectionHeadingLevel2Number += 1;
                document.LastSection.AddParagraph(sectionHeadingLevel2Number.ToString() + " Digital Measurement Verification", "HeadingLevel2");
                // For each measurement descriptor.
                IEnumerable<String> testDescriptorQuery = integerResultQuery.Select(r => ((DutPointVerificationResultIntegerClass)r).TestDescriptor).Distinct();
                UInt32 sectionHeadingLevel3Number = 0;
                foreach (String testDecriptor in testDescriptorQuery)
                {
                    sectionHeadingLevel3Number += 1;
                    document.LastSection.AddParagraph(sectionHeadingLevel2Number.ToString() + "." + sectionHeadingLevel3Number.ToString() + " " + testDecriptor, "HeadingLevel3");
                    // Get all the test point names that exist for this test descriptor.
                    IEnumerable<String> testPointNameQuery = integerResultQuery.Where(r => ((DutPointVerificationResultIntegerClass)r).TestDescriptor == testDecriptor).Select(r => ((DutPointVerificationResultIntegerClass)r).TestPointName).Distinct();
                    UInt32 sectionHeadingLevel4Number = 0;
                    foreach (String pointName in testPointNameQuery)
                    {
                        sectionHeadingLevel4Number += 1;
                        document.LastSection.AddParagraph(sectionHeadingLevel2Number.ToString() + "." + sectionHeadingLevel3Number.ToString() + "." + sectionHeadingLevel4Number.ToString() + " " + pointName, "HeadingLevel4");
                        // Get all the test point results for this point name and descriptor.
                        IEnumerable<FunctionResultClass> testPointResultQuery = integerResultQuery.Where(r => ((DutPointVerificationResultIntegerClass)r).TestPointName == pointName && ((DutPointVerificationResultIntegerClass)r).TestDescriptor == testDecriptor);
                        // The integer display format exposes the unit through UnitAbreviation
                        // rather than FormattedUnit.
                        IntegerValueDisplayFormatClass preferredDisplayFormat = ((DutPointVerificationResultIntegerClass)testPointResultQuery.First()).PreferredValueDisplayFormat;
                        MigraDocCore.DocumentObjectModel.Tables.Table table = document.LastSection.AddTable();
                        table.Style = "Table";
                        table.Borders.Color = tableBorderColour;
                        table.Borders.Width = 0.25;
                        table.Borders.Left.Width = 0.5;
                        table.Borders.Right.Width = 0.5;
                        table.Rows.LeftIndent = 0;

                        // Define table columns.
                        table.AddColumn("0.8cm").Format.Alignment = ParagraphAlignment.Center;
                        // Seven columns totalling 13.8cm: #, Step, Seq., ID, Expected, Actual and
                        // Result.
                        table.AddColumn("1cm").Format.Alignment = ParagraphAlignment.Center;
                        table.AddColumn("1cm").Format.Alignment = ParagraphAlignment.Center;
                        table.AddColumn("2.5cm").Format.Alignment = ParagraphAlignment.Center;
                        table.AddColumn("3.5cm").Format.Alignment = ParagraphAlignment.Center;
                        table.AddColumn("3.5cm").Format.Alignment = ParagraphAlignment.Center;
                        table.AddColumn("1.5cm").Format.Alignment = ParagraphAlignment.Center;
                        // Create the header of the table.
                        MigraDocCore.DocumentObjectModel.Tables.Row row;
                        row = table.AddRow();
                        row.HeadingFormat = true;
                        row.Format.Alignment = ParagraphAlignment.Center;
                        row.Format.Font.Bold = true;
                        row.Cells[0].AddParagraph("#");      
                        row.Cells[0].VerticalAlignment = MigraDocCore.DocumentObjectModel.Tables.VerticalAlignment.Center;
                        row.Cells[0].MergeDown = 1;
                        row.Cells[1].AddParagraph("Execution");
                        row.Cells[1].MergeRight = 1;
                        // "Value" with the unit spans ID, Expected and Actual (cells 3 to 5);
                        // Result spans both header rows.
                        row.Cells[3].AddParagraph("Value (" + preferredDisplayFormat.UnitAbreviation + ")");
                        row.Cells[3].MergeRight = 2;
                        row.Cells[6].AddParagraph("Result");
                        row.Cells[6].VerticalAlignment = MigraDocCore.DocumentObjectModel.Tables.VerticalAlignment.Center;
                        row.Cells[6].MergeDown = 1;
                        row = table.AddRow();
                        row.HeadingFormat = true;
                        row.Format.Alignment = ParagraphAlignment.Center;
                        row.Cells[0].VerticalAlignment = MigraDocCore.DocumentObjectModel.Tables.VerticalAlignment.Center;
                        row.Format.Font.Bold = true;
                        row.Cells[1].AddParagraph("Step");
                        row.Cells[2].AddParagraph("Seq.");
                        row.Cells[3].AddParagraph("ID");
                        row.Cells[4].AddParagraph("Expected");
                        row.Cells[5].AddParagraph("Actual");
                        // Row numbers restart at 1 for each point's table.
                        UInt32 rowCount = 1;
                        foreach (DutPointVerificationResultIntegerClass result in testPointResultQuery)
                        {
                            row = table.AddRow();
                            row.Cells[0].AddParagraph(rowCount.ToString());
                            row.Cells[1].AddParagraph(result.TestProcedureStepNumber.ToString());
                            row.Cells[2].AddParagraph(result.TestExecutionSequenceNumber.ToString());
                            row.Cells[3].AddParagraph(result.TestPointID);
                            // Only the Expected and Actual cells are right-aligned; Result stays
                            // centred.
                            for (int columnCount = 4; columnCount <= 5; columnCount++)
                            {
                                row.Cells[columnCount].Format.Alignment = ParagraphAlignment.Right;
                                row.Cells[columnCount].Format.RightIndent = "2mm";
                            }
                            // Values are formatted directly by the row's display format, with no
                            // nominal maximum passed.
                            row.Cells[4].AddParagraph(result.PreferredValueDisplayFormat.GetFormattedValueString(result.ExpectedValue));
                            row.Cells[5].AddParagraph(result.PreferredValueDisplayFormat.GetFormattedValueString(result.ActualValue));
                            // Failing rows shade the Result cell in column 6 with the error
                            // colour.
                            if (result.Passed)
                            {
                                row.Cells[6].AddParagraph("Pass");
                            }
                            else
                            {
                                row.Cells[6].AddParagraph("Fail");
                                row.Cells[6].Shading.Color = tableErrorShadingColour;
                            }
                            rowCount += 1;
                        }
                    }
                }
            }
        }

    }
}
