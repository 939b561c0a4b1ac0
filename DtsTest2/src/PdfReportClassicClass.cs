using System;
using System.Collections.Generic;
using System.Linq;
using MigraDocCore.DocumentObjectModel;
using MigraDocCore.DocumentObjectModel.Shapes;
using MigraDocCore.DocumentObjectModel.Tables;
using MigraDocCore.Rendering;
using MigraDocCore.DocumentObjectModel.MigraDoc.DocumentObjectModel.Shapes;
using System.IO;
using System.Reflection;


namespace DtsTest2
{
    public class PdfReportClassicClass
    {
        // Report data.
        private TestProcedureResultClass testProcedureResult;

        // MigraDoc document.
        Document document;
        Section section;
        PdfDocumentRenderer pdfRenderer;

        // Defined colours.
        Color lineColour;
        Color tableBorderColour;
        Color tableErrorShadingColour;

        // Section number level 1
        uint sectionHeadingNumberLevel1;

        // Constructor
        public PdfReportClassicClass(TestProcedureResultClass testProcedureResult)
        {
      
            // Save the test procedure result.
            this.testProcedureResult = testProcedureResult;
            ImageSource.ImageSourceImpl = ImageSource.ImageSourceImpl ?? new PdfSharpCore.Utils.ImageSharpImageSource<SixLabors.ImageSharp.PixelFormats.Rgba32>();

            // Create a new MigraDoc document.
            this.document = new Document();
            this.document.Info.Title = "Lanbelor Test Procedure Result Report";
            this.document.Info.Author = "Lanbelor Test Engineer - " + testProcedureResult.TesterName;
            this.document.Info.Subject = "Summary and detailed results of a test procedure.";
            this.document.UseCmykColor = true;

            // Define styles.
            DefineStyles();

            // Create pages with header and footer.
            CreatePage();

            // Add main test procedure information.
            AddMainTestProcedureInformation();

            // Add results.
            AddResults();

            // Render PDF document.
            pdfRenderer = new PdfDocumentRenderer(false);
            pdfRenderer.Document = document;
            pdfRenderer.RenderDocument();

        } // end constructor.
 
        // Save report PDF to disk.
        public void Save(string filePathAndName)
        {

            try
            {
                // Save can be called more than once with different paths, because the rendered
                // document is kept in the renderer.
                pdfRenderer.PdfDocument.Save(filePathAndName);
            }
            catch (Exception e)
            {
                // Only the inner exception's message is carried into the new exception. The
                // original exception object and its stack trace are not attached.
                throw new DtsTest2Exception("An exception occured while attempting to save the PDF report. Detials = " + e.Message);
            }

        } // end Save


        // Define styles.
        void DefineStyles()
        {

            // Get the predefined style Normal.
            Style style = this.document.Styles["Normal"];
            // Because all styles are derived from Normal, the next line changes the 
            // font of the whole document. Or, more exactly, it changes the font of
            // all styles and paragraphs that do not redefine the font.
            style.Font.Name = "Verdana";
            style.Font.Size = 10;
            style.ParagraphFormat.LineSpacingRule = LineSpacingRule.Exactly;
            // Lines are fixed at exactly 12 pt for the 10 pt body font. Styles with larger fonts
            // switch back to Single spacing, otherwise a tall line would be clipped to 12 pt.
            style.ParagraphFormat.LineSpacing = 12; // Line Height
            style.ParagraphFormat.Font.Color = Color.FromCmyk(83.6, 39.1, 0, 56.9);
            style.ParagraphFormat.SpaceBefore = 0;
            style.ParagraphFormat.SpaceAfter = 0;

            // Clearing the inherited tab stops means each paragraph's own AddTabStop calls alone
            // decide its column positions.
            style.ParagraphFormat.TabStops.ClearAll();

            // Centre the predefined style Header.
            document.Styles["Header"].ParagraphFormat.Alignment = ParagraphAlignment.Center;


            // Get the predefined style Footer.
            Style stylefooter = this.document.Styles["Footer"];
            stylefooter.ParagraphFormat.Alignment = ParagraphAlignment.Center;              
            stylefooter.ParagraphFormat.LineSpacingRule = LineSpacingRule.Single;
            stylefooter.ParagraphFormat.SpaceBefore = 0;
            stylefooter.ParagraphFormat.SpaceAfter = 0;
            stylefooter.Font.Size = 9;


            // Create a new style called MainHeading based on style Normal.
            Style stylemainheading = this.document.Styles.AddStyle("MainHeading", "Normal");
            stylemainheading.Font.Name = "Verdana";
            stylemainheading.Font.Size = 30;
            // At 30 pt this heading would be cut off by the inherited exact 12 pt line height, so
            // Single spacing is restored here.
            stylemainheading.ParagraphFormat.LineSpacingRule = LineSpacingRule.Single;
            stylemainheading.ParagraphFormat.Font.Bold = true;
                 
            // Create a new style called HeadingLevel1 based on style Normal.
            Style styleheadinglevel1 = this.document.Styles.AddStyle("HeadingLevel1", "Normal");
            styleheadinglevel1.Font.Name = "Verdana";
            styleheadinglevel1.Font.Size = 18;
            styleheadinglevel1.ParagraphFormat.SpaceBefore = 30;
            styleheadinglevel1.ParagraphFormat.SpaceAfter = 10;
            // Set up tab stop for heading numbers.
            styleheadinglevel1.ParagraphFormat.AddTabStop("0cm", TabAlignment.Left);            
           styleheadinglevel1.ParagraphFormat.Font.Bold = true;

            // Create a new style called HeadingLevel2 based on style HeadingLevel1.
            Style styleheadinglevel2 = this.document.Styles.AddStyle("HeadingLevel2", "HeadingLevel1");
            styleheadinglevel2.Font.Size = 14;
            styleheadinglevel2.ParagraphFormat.SpaceBefore = 20;
                        

            // Create a new style called HeadingLevel3 based on style HeadingLevel1.
            Style styleheadinglevel3 = this.document.Styles.AddStyle("HeadingLevel3", "HeadingLevel1");
            styleheadinglevel3.Font.Size = 11;
            styleheadinglevel3.ParagraphFormat.SpaceBefore = 15;

            // Create a new style called Table based on style Normal.
            Style styletable = this.document.Styles.AddStyle("Table", "Normal");
            styletable.Font.Name = "Verdana";
            styletable.Font.Size = 9;
            
            // Create a new style called Reference based on style Normal.
            Style stylereference = this.document.Styles.AddStyle("Reference", "Normal");
            stylereference.ParagraphFormat.SpaceBefore = "5mm";
            stylereference.ParagraphFormat.SpaceAfter = "5mm";
            stylereference.ParagraphFormat.TabStops.AddTabStop("16cm", TabAlignment.Right);
                                                

            // Set line colour for the document.
            this.lineColour = new Color(0, 128, 128);
            // Set table border colour for the document.
            this.tableBorderColour = new Color(81, 125, 192);
            // Set shading colour for table cells showing an error.
            this.tableErrorShadingColour = new Color(255, 70, 96);

        } // end DefineStyles()

        // Create a page.
        void CreatePage()
        {
            
            // Add a section to the document.
            section = document.AddSection();

            // Base the new section on the default page setup that is defined on document level. 
            section.PageSetup = document.DefaultPageSetup.Clone();
                    
            // Set margins
            section.PageSetup.RightMargin = "1.0cm"; 
            section.PageSetup.BottomMargin = "2.5cm"; 

            // Require different header and footer for first page.
            section.PageSetup.DifferentFirstPageHeaderFooter = true;

            // Create a raw TextFram to hold logo and title in header.
            TextFrame tFrame = section.AddTextFrame();
            tFrame.Height = "2.0cm";
            tFrame.Width = "17.0cm";
            tFrame.Left = ShapePosition.Left;
            tFrame.RelativeHorizontal = RelativeHorizontal.Margin;
            tFrame.Top = "1.0cm";
            // The frame is placed relative to the page, not the text flow, so it sits 1 cm from
            // the top edge no matter what content follows.
            tFrame.RelativeVertical = RelativeVertical.Page;

            // Put logo in header.
            Image image = tFrame.AddImage(ImageSource.FromFile(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\Images\\LanbelorLogo.jpg"));
            image.Height = "2.5cm";
            image.LockAspectRatio = true;
            image.RelativeVertical = RelativeVertical.Line;
            image.RelativeHorizontal = RelativeHorizontal.Margin;
            image.Top = ShapePosition.Top;
            // Inside the frame the logo is pushed to the right edge while the title paragraph
            // stays on the left. WrapStyle.Through lets the title share the same vertical space.
            image.Left = ShapePosition.Right;
            image.WrapFormat.Style = WrapStyle.Through;

            // Put title in header.       
            // Insert a paragraph into the header.
            Paragraph paragraph = tFrame.AddParagraph();
            paragraph.Style = "MainHeading";


            // All borders are hidden first and then only the bottom one is shown. This draws a
            // single rule under the two-line title.
            paragraph.Format.Borders.Visible = false;
            paragraph.Format.Borders.Bottom.Visible = true;
            paragraph.Format.Borders.Color = this.lineColour;
            paragraph.Format.Borders.Bottom.Width = "0.5mm";
            paragraph.Format.Borders.Distance = 5;

            paragraph.AddText("Test");
            paragraph.AddLineBreak();
            paragraph.AddText("Report");


            // Create a paragraph header (the header is used for all subsequent pages).
            Paragraph paragraphHeader = section.Headers.Primary.AddParagraph();
            // This header appears on pages two onwards only, because of
            // DifferentFirstPageHeaderFooter.
            paragraphHeader.AddText("Lanbelor Test Report · " + testProcedureResult.Dut.ModelNumber + " · " + testProcedureResult.Dut.SerialNumber);


            // Create a page footer (only one separate one for first page but with same layout).
            Paragraph paragraphFooterFirstPage = section.Footers.FirstPage.AddParagraph();   
            paragraphFooterFirstPage.AddText("Lanbelor Inc · 100 Example Street · Springfield, ST  00000 · USA");
            paragraphFooterFirstPage.AddLineBreak();
            paragraphFooterFirstPage.AddText("Tel: (555) 010-0000 · Toll Free: (800) 555-0100 · www.testreports.example");

            Paragraph paragraphFooter = section.Footers.Primary.AddParagraph();        
            paragraphFooter.AddText("Page ");
            // The page and page count fields are filled in at render time, e.g. "Page 2 of 5".
            paragraphFooter.AddPageField();
            paragraphFooter.AddText(" of ");
            paragraphFooter.AddNumPagesField(); 

        } // end CreatePage

  

        // Add general details to next section.
        void AddMainTestProcedureInformation()
        {

            // Add lots of white space text at top of page of show below the PDF file bookmarks at left - Bad Hack!
            Paragraph paragraphtoptext = document.LastSection.AddParagraph();
            // These line breaks push the first heading down on page one so that it starts below
            // the header frame, which is 1 cm from the top and holds a 2.5 cm logo.
            paragraphtoptext.AddLineBreak();
            paragraphtoptext.AddLineBreak();
            paragraphtoptext.AddLineBreak();
            paragraphtoptext.AddLineBreak();

            // Add DUT details.
            document.LastSection.AddParagraph("Device Under Test", "HeadingLevel2");
            Paragraph paragraphDut = document.LastSection.AddParagraph();

            // The four stops align label, value, label, value as two columns. The first tab
            // indents by 0.5 cm.
            paragraphDut.Format.AddTabStop("0.5cm");
            paragraphDut.Format.AddTabStop("3.5cm");
            paragraphDut.Format.AddTabStop("10.0cm");
            paragraphDut.Format.AddTabStop("13.0cm");

            paragraphDut.AddTab();
            paragraphDut.AddText("Model Number:");
            paragraphDut.AddTab();
            paragraphDut.AddFormattedText(testProcedureResult.Dut.ModelNumber, TextFormat.Bold);
            paragraphDut.AddTab();
            paragraphDut.AddText("Serial Number:");
            paragraphDut.AddTab();
            paragraphDut.AddFormattedText(testProcedureResult.Dut.SerialNumber, TextFormat.Bold);

            // Add Test Procedure details.
            document.LastSection.AddParagraph("Test Procedure", "HeadingLevel2");
            Paragraph paragraphProcedure = document.LastSection.AddParagraph();

            paragraphProcedure.Format.AddTabStop("0.5cm");
            paragraphProcedure.Format.AddTabStop("3.5cm");
            paragraphProcedure.Format.AddTabStop("10.5cm");
            paragraphProcedure.Format.AddTabStop("13.0cm");

            paragraphProcedure.AddTab();
            paragraphProcedure.AddText("Test Name:");
            paragraphProcedure.AddTab();
            paragraphProcedure.AddText(testProcedureResult.TestProcedureTitle);
            paragraphProcedure.AddTab();
            paragraphProcedure.AddText("Test Date:");
            paragraphProcedure.AddTab();
            paragraphProcedure.AddText(testProcedureResult.TestDateTime.ToShortDateString());

            // A line break inside the same paragraph keeps the second row on the same tab stops as
            // the first.
            paragraphProcedure.AddLineBreak();

            paragraphProcedure.AddTab();
            paragraphProcedure.AddText("Test Engineer:");
            paragraphProcedure.AddTab();
            paragraphProcedure.AddText(testProcedureResult.TesterName);
            paragraphProcedure.AddTab();
            paragraphProcedure.AddText("Test Time:");
            paragraphProcedure.AddTab();
            paragraphProcedure.AddText(testProcedureResult.TestDateTime.ToShortTimeString());

            


            // Add comment if present.
            if (testProcedureResult.Comment != "")
            {

                Paragraph par = document.LastSection.AddParagraph();

                par.Format.LeftIndent = "0.5cm";
                // With the 0.5 cm left indent, the tab to 3.5 cm lines the comment text up with
                // the values in the paragraphs above.
                par.Format.AddTabStop("3.5cm");
  
                par.AddLineBreak();
                par.AddText("Comment:");
 
                par.AddTab();
                par.AddText(testProcedureResult.Comment);

            } // end if comment present.



            // Add test result details.
            document.LastSection.AddParagraph("Result Summary", "HeadingLevel2");
            Paragraph paragraphResult = document.LastSection.AddParagraph();

            paragraphResult.Format.AddTabStop("0.5cm");
            paragraphResult.Format.AddTabStop("5.5cm");
            paragraphResult.Format.AddTabStop("9.0cm");
            paragraphResult.Format.AddTabStop("11.0cm");

            paragraphResult.AddTab();
            paragraphResult.AddText("Total Verification Tests:");
            paragraphResult.AddTab();
            paragraphResult.AddText(testProcedureResult.DutPointVerificationCount.ToString());
            paragraphResult.AddTab();
            paragraphResult.AddText("Overall Result:");
            paragraphResult.AddTab();
            // The overall verdict is shown in bold next to the total count so it can be spotted
            // quickly.
            paragraphResult.AddFormattedText(testProcedureResult.AllTestsPassed? "PASSED" : "FAILED", TextFormat.Bold);
           
            
            paragraphResult.AddLineBreak();

            paragraphResult.AddTab();
            paragraphResult.AddText("Verification Failures:");
            paragraphResult.AddTab();
            paragraphResult.AddText(testProcedureResult.DutPointVerificationFailureCount.ToString());
            paragraphResult.AddTab();
            
            paragraphResult.AddLineBreak();

            paragraphResult.AddTab();
            paragraphResult.AddText("Test Execution Errors:");
            paragraphResult.AddTab();
            paragraphResult.AddText(testProcedureResult.StepExecutionErrorCount.ToString());
            
            // Add test instrumentation if test instrument linked.
            if (testProcedureResult.TestInstrumentList.Count > 0)
            {

                // Add general information.
                document.LastSection.AddParagraph("Test Instruments", "HeadingLevel2");
                
                // Add individual instrument details.
                foreach (TestInstrumentClass testInstrument in testProcedureResult.TestInstrumentList)
                {

                    // Add instrument namme.
                    Paragraph parName = document.LastSection.AddParagraph();
                    parName.Style = "HeadingLevel3";

                    parName.Format.AddTabStop("0.5cm");
                    parName.AddTab();
                    parName.AddText(testInstrument.Name);

                    // Add instrument details.
                    Paragraph parDetails = document.LastSection.AddParagraph();
                    
                    parDetails.Format.AddTabStop("1.0cm");
                    parDetails.Format.AddTabStop("3.0cm");
                    parDetails.Format.AddTabStop("9.0cm");
                    parDetails.Format.AddTabStop("12.0cm");
                    // One-and-a-half spacing overrides the exact 12 pt inherited from Normal for
                    // this paragraph only.
                    parDetails.Format.LineSpacingRule = LineSpacingRule.OnePtFive;


                    parDetails.AddTab();
                    parDetails.AddText("Model:");
                    parDetails.AddTab();
                    parDetails.AddText(testInstrument.Manufacturer + " " + testInstrument.ModelName);
                    parDetails.AddTab();
                    parDetails.AddText("Serial Number:");
                    parDetails.AddTab();
                    parDetails.AddText(testInstrument.SerialNumber);

                    

                    // Display accreditation details.
                    foreach (TestInstrumentAccreditationClass accreditation in testInstrument.AccreditationList)
                    {

                        // Add accreditation type.
                        Paragraph parTypeName = document.LastSection.AddParagraph();
                        parTypeName.Style = "HeadingLevel3";

                        // The 0 cm stop inherited from HeadingLevel1 is removed, so the single tab
                        // moves the accreditation category to 1.0 cm. This indents it one level
                        // under the instrument name at 0.5 cm.
                        parTypeName.Format.TabStops.ClearAll();
                        parTypeName.Format.AddTabStop("1.0cm");
                        parTypeName.AddTab();
                        parTypeName.AddText(accreditation.Category.ToString());

                        // Add accreditation details.
                        Paragraph parTypeDetails = document.LastSection.AddParagraph();

                        // These stops are shifted 0.5 cm right of the instrument details, so
                        // accreditation details read as nested under their instrument.
                        parTypeDetails.Format.AddTabStop("1.5cm");
                        parTypeDetails.Format.AddTabStop("4.0cm");
                        parTypeDetails.Format.AddTabStop("9.5cm");
                        parTypeDetails.Format.AddTabStop("12.0cm");
                        

                        parTypeDetails.AddTab();
                        parTypeDetails.AddText("Company:");
                        parTypeDetails.AddTab();
                        parTypeDetails.AddText(accreditation.CompanyName);
                        parTypeDetails.AddTab();
                        parTypeDetails.AddText("Grant Date:");
                        parTypeDetails.AddTab();
                        parTypeDetails.AddText(accreditation.GrantDate.ToShortDateString());
                        
                        parTypeDetails.AddLineBreak();
                        
                        parTypeDetails.AddTab();
                        parTypeDetails.AddText("Reference:");
                        parTypeDetails.AddTab();
                        parTypeDetails.AddText(accreditation.Reference);
                        parTypeDetails.AddTab();
                        parTypeDetails.AddText("Due Date:");
                        parTypeDetails.AddTab();
                        parTypeDetails.AddText(accreditation.NextDueDate.ToShortDateString());


                    } // end for each accreditation.

                    
                } // end for each instrument.

            } // end if instruments attached.




        } // end AddMainTestProcedureInformation

   

        // Add results.
        void AddResults()
        {

            // Add results heading.
            document.LastSection.AddParagraph("Test Result Details", "HeadingLevel1");

            // Keep track of current section (heading) number level1 number.
            this.sectionHeadingNumberLevel1 = 1;

            // Add test point verification test results with analog tests.
            AddDutPointVerificationResultsAnalog();

            // Add execution errors.
            AddExecutionErrorResults();

        } // end AddResults


        // Add any execution errors.
        void AddExecutionErrorResults()
        {

            // Check whether any execution errors occurred.
            IEnumerable<FunctionResultClass> stepExecutionErrorResults = from r in testProcedureResult.FunctionResultList where r is StepExecutionErrorResultClass select r;
            // Count() walks the whole filtered list. The section and its table are added only if
            // at least one step execution error exists; otherwise nothing is written and the
            // heading number is not used.
            if (stepExecutionErrorResults.Count() > 0)
            {

                // Add results heading.
                document.LastSection.AddParagraph(sectionHeadingNumberLevel1++ + " Execution Errors", "HeadingLevel2");


                // Add execution error results tbale.
                Table table = document.LastSection.AddTable();

                // The outer borders are 0.5 pt and the inner ones 0.25 pt, giving the table a
                // heavier frame than its grid.
                table.Style = "Table";
                table.Borders.Color = this.tableBorderColour;
                table.Borders.Width = 0.25;
                table.Borders.Left.Width = 0.5;
                table.Borders.Right.Width = 0.5;
                table.Rows.LeftIndent = 0;


                // Define columns for execution errors table.

                Column column;
                // The five column widths add up to 17.8 cm: 0.8 + 1 + 1 + 5 + 10. Changing a width
                // changes the table's overall width.
                column = table.AddColumn("0.8cm");
                column.Format.Alignment = ParagraphAlignment.Center;

                column = table.AddColumn("1cm");
                column.Format.Alignment = ParagraphAlignment.Center;

                column = table.AddColumn("1cm");
                column.Format.Alignment = ParagraphAlignment.Left;

                column = table.AddColumn("5cm");
                column.Format.Alignment = ParagraphAlignment.Left;

                column = table.AddColumn("10cm");


                // Create the header row of the first table.
                Row row = table.AddRow();
                // Heading rows repeat at the top of each page when the table breaks across pages.
                row.HeadingFormat = true;
                row.Format.Alignment = ParagraphAlignment.Center;
                row.Format.Font.Bold = true;
                
                row.Cells[0].AddParagraph("#");
                row.Cells[0].VerticalAlignment = VerticalAlignment.Center;
                // MergeDown = 1 makes this cell span both header rows, so the second header row
                // leaves cell 0 empty.
                row.Cells[0].MergeDown = 1;

                row.Cells[1].AddParagraph("Execution");
                // MergeRight = 1 spans columns 1 and 2. The second header row labels them Step and
                // Seq. underneath.
                row.Cells[1].MergeRight = 1;
                
                row.Cells[3].AddParagraph("Function Name");
                // Cells 3 and 4 span both header rows, so the second row fills only cells 1 and 2.
                row.Cells[3].MergeDown = 1;
                row.Cells[3].VerticalAlignment = VerticalAlignment.Center;
                
                row.Cells[4].AddParagraph("Error Message");
                row.Cells[4].MergeDown = 1;
                row.Cells[4].VerticalAlignment = VerticalAlignment.Center;


                // Create the second header row of the table.
                row = table.AddRow();
                row.HeadingFormat = true;
                row.Format.Alignment = ParagraphAlignment.Center;
                row.Cells[0].VerticalAlignment = VerticalAlignment.Center;
                row.Format.Font.Bold = true;

                row.Cells[1].AddParagraph("Step");
                row.Cells[2].AddParagraph("Seq.");
                
  

                // Add each of the step execution error results.
                uint n = 1;
                foreach (StepExecutionErrorResultClass result in stepExecutionErrorResults)
                {

                    // Add test point rows.
                    Row r = table.AddRow();
                    
                    // The running number starts at 1 and counts error rows only, separately from
                    // the step and sequence numbers.
                    r.Cells[0].AddParagraph(n.ToString());

                    r.Cells[1].AddParagraph(result.TestProcedureStepNumber.ToString());
                    r.Cells[2].AddParagraph(result.TestExecutionSequenceNumber.ToString());
                    r.Cells[3].AddParagraph(result.FunctionName);

                    r.Cells[4].AddParagraph(result.Message);

                    n++;

                } // end for each step execution error result.

        
            } // end if any step execution errors occured.


        } // end AddExecutionErrorResults


        // Add dut point verification test results with variations in results columns for analog.
        void AddDutPointVerificationResultsAnalog()
        {

            // This query is deferred. Count() below and every later use enumerate the result list
            // again, so the list must not change while the report is being built.
            var analogResults = from r in testProcedureResult.FunctionResultList
                    where r is DutPointVerificationResultAnalogClass select r;

            // Check if any analog results.
            if (analogResults.Count() > 0)
            {

                // Add results heading.
                document.LastSection.AddParagraph(sectionHeadingNumberLevel1 + " Analog Test Points", "HeadingLevel2");
                
                // Get distinct test point names.
                IEnumerable<string> testPointNames = from r in analogResults select ((DutPointVerificationResultAnalogClass) r).TestPointName;
                // Distinct keeps the order in which each name first appears, so the tables follow
                // the order of the first result for each test point.
                IEnumerable < string > distinctNames = testPointNames.Distinct( );

                // Add table for each distinct test point name.
                uint sectionNumberLevel2 = 1;
                foreach (var name in distinctNames)
                {

                    // Add sub section heading for table level 2.
                    document.LastSection.AddParagraph(this.sectionHeadingNumberLevel1 + "." + sectionNumberLevel2 + " " + name, "HeadingLevel3");
                    sectionNumberLevel2++;


                    // Define columns for the table for each distinct test point.

                    // Add the table.
                    Table table = document.LastSection.AddTable();

                    table.Style = "Table";
                    table.Borders.Color = this.tableBorderColour;
                    table.Borders.Width = 0.25;
                    table.Borders.Left.Width = 0.5;
                    table.Borders.Right.Width = 0.5;
                    table.Rows.LeftIndent = 0;


                    // Define the table columns.

                    Column column;
                    // The twelve columns add up to 16.8 cm. Cell indexes 0 to 11 below depend on
                    // this exact order.
                    column = table.AddColumn("0.8cm");
                    column.Format.Alignment = ParagraphAlignment.Center;

                    column = table.AddColumn("1cm");
                    column.Format.Alignment = ParagraphAlignment.Center;

                    column = table.AddColumn("1cm");
                    column.Format.Alignment = ParagraphAlignment.Center;

                    column = table.AddColumn("1.5cm");
                    column.Format.Alignment = ParagraphAlignment.Center;
                               
                    column = table.AddColumn("2.0cm");
                    column.Format.Alignment = ParagraphAlignment.Center;

                    column = table.AddColumn("2.0cm");
                    column.Format.Alignment = ParagraphAlignment.Center;

                    column = table.AddColumn("2.0cm");
                    column.Format.Alignment = ParagraphAlignment.Center;

                    column = table.AddColumn("1.5cm");
                    column.Format.Alignment = ParagraphAlignment.Center;

                    column = table.AddColumn("1.5cm");
                    column.Format.Alignment = ParagraphAlignment.Center;
                                              
                    column = table.AddColumn("1cm");
                    column.Format.Alignment = ParagraphAlignment.Center;

                    column = table.AddColumn("1cm");
                    column.Format.Alignment = ParagraphAlignment.Center;
                                                                  
                    column = table.AddColumn("1.5cm");
                    column.Format.Alignment = ParagraphAlignment.Center;



                    // Create the header row of the table.
                    Row row = table.AddRow();
                    row.HeadingFormat = true;
                    row.Format.Alignment = ParagraphAlignment.Center;
                    row.Format.Font.Bold = true;
                    
                    row.Cells[0].AddParagraph("#");
                    row.Cells[0].VerticalAlignment = VerticalAlignment.Center;
                    row.Cells[0].MergeDown = 1;

                    row.Cells[1].AddParagraph("Execution");
                    row.Cells[1].MergeRight = 1;
                    
                    row.Cells[3].AddParagraph("Value");
                    // MergeRight = 2 spans cells 3 to 5, covering ID, Expected and Measured.
                    row.Cells[3].MergeRight = 2;
                    
                    row.Cells[6].AddParagraph("Errors");
                    // MergeRight = 3 spans cells 6 to 9, covering Abs., Rel., Dev. and Set.
                    row.Cells[6].MergeRight = 3;
            
                    row.Cells[10].AddParagraph("Tol.");
                    row.Cells[10].VerticalAlignment = VerticalAlignment.Center;
                    // Tol. and Result span both header rows, so the second row leaves cells 10 and
                    // 11 empty.
                    row.Cells[10].MergeDown = 1;

                    row.Cells[11].AddParagraph("Result");
                    row.Cells[11].VerticalAlignment = VerticalAlignment.Center;
                    row.Cells[11].MergeDown = 1;
        

                    // Create the second header row of the table.
                    row = table.AddRow();
                    row.HeadingFormat = true;
                    row.Format.Alignment = ParagraphAlignment.Center;
                    row.Cells[0].VerticalAlignment = VerticalAlignment.Center;
                    row.Format.Font.Bold = true;

                    row.Cells[1].AddParagraph("Step");

                    row.Cells[2].AddParagraph("Seq.");
                    
                    row.Cells[3].AddParagraph("ID");

                    row.Cells[4].AddParagraph("Expected");

                    row.Cells[5].AddParagraph("Measured");

                    row.Cells[6].AddParagraph("Abs.");

                    row.Cells[7].AddParagraph("Rel.");

                    row.Cells[8].AddParagraph("Dev.");

                    row.Cells[9].AddParagraph("Set.");


                    // Add each of the verification results.
                    var ar = from r in analogResults where ((DutPointVerificationResultAnalogClass)r).TestPointName == name select r;

                    // Numbering restarts at 1 for each test point table.
                    uint n = 1;
                    foreach (DutPointVerificationResultAnalogClass result in ar)
                    {

                        // Add test point rows.
                        Row r = table.AddRow();
                   
                        r.Cells[0].AddParagraph(n.ToString());

                        r.Cells[1].AddParagraph(result.TestProcedureStepNumber.ToString());
                        r.Cells[2].AddParagraph(result.TestExecutionSequenceNumber.ToString());
                        r.Cells[3].AddParagraph(result.TestPointID);

                        // Values are shown with one decimal place, e.g. 4.96 becomes "5.0".
                        r.Cells[4].AddParagraph(result.ExpectedValue.ToString("F1"));
                        r.Cells[5].AddParagraph(result.MeasuredValue.ToString("F1"));
                        r.Cells[6].AddParagraph(result.AbsoluteError.ToString("F1"));
                        // The percentage values are printed as they are, with "%" appended, e.g.
                        // 1.26 becomes "1.3%". They are not multiplied by 100.
                        r.Cells[7].AddParagraph(result.RelativeErrorPercentage.ToString("F1") + "%");
                        r.Cells[8].AddParagraph(result.DeviceErrorPercentage.ToString("F1") + "%");
                        r.Cells[10].AddParagraph(result.TolerancePercentage.ToString("F1") + "%");

                        r.Cells[11].AddParagraph(result.Passed? "Pass" : "Fail");
                        // Only the Result cell of a failed row is shaded, so failures stand out
                        // without colouring the whole row.
                        if (!result.Passed)
                            r.Cells[11].Shading.Color = this.tableErrorShadingColour;


                        n++;

                    } // end for each result


                } // end for each distinct test point name

                // The level-1 number advances only when the analog section was written. The
                // execution error heading therefore reads "2" after analog results, or "1" when
                // there are none.
                this.sectionHeadingNumberLevel1++;

            } // end if any analog results

        } // end AddDutPointVerificationResultsAnalog


    } // end class

} // end namespace
