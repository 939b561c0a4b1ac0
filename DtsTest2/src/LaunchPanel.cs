/*
 * Builds a scrolling entry form as a three-column table whose controls are prefilled from the
 * constructor arguments. The public properties read those controls live, so they give the current
 * entries whether or not a test was started. The frame list is rebuilt from the bench file at
 * construction, when the bench box loses focus, and after either Browse picks a file. Start
 * reloads the bench from its file and looks up the frame by the combo text. It then sets the
 * shared power supply singleton and passes everything, including the driver dictionary, to a modal
 * RunControlForm. Close, and a Start that returns from the run form, only hide the panel.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace DtsTest2
{
    /// <summary>
    /// Entry panel of a Test V2 run. The user picks the test procedure, the test bench and one of its
    /// test frames, and enters the tester, the environment, the customer and a comment. Start builds
    /// the result's customer and environment information, registers the frame's self-powered DUT
    /// power supply and runs the test in the run control form. When that form closes the panel hides
    /// itself, so its owner can store the values it reads back from the properties below.
    /// </summary>
    public class LaunchPanel : UserControl
    {
        /// <summary>
        /// Kept only to be handed on to RunControlForm; the panel itself never reads it.
        /// </summary>
        private readonly Dictionary<string, object> dutDriverDictionary;

        private readonly TableLayoutPanel layoutPanel;
        private readonly TextBox testProcedureTextBox;
        private readonly TextBox testBenchTextBox;
        private readonly ComboBox testFrameComboBox;
        private readonly TextBox testerNameTextBox;
        private readonly NumericUpDown temperatureNumericUpDown;
        private readonly NumericUpDown humidityNumericUpDown;
        private readonly TextBox customerNameTextBox;
        private readonly TextBox addressLine1TextBox;
        private readonly TextBox addressLine2TextBox;
        private readonly TextBox cityTextBox;
        private readonly TextBox stateTextBox;
        private readonly TextBox countryTextBox;
        private readonly TextBox zipTextBox;
        private readonly TextBox purchaseOrderTextBox;
        private readonly TextBox commentTextBox;
        private readonly TextBox testResultFilePathBaseTextBox;
        private readonly CheckBox viewPdfCheckBox;
        private readonly CheckBox appendDateTimeToNameCheckBox;

        public LaunchPanel(string testProcedureFilePathAndName, string testBenchFilePathAndName, string testFrameName, string testerName,
                           double temperatureDegreesF, double relativeHumidityPercentage,
                           string customerName, string customerAddressLine1, string customerAddressLine2, string customerCity, string customerState,
                           string customerCountry, string customerZip, string customerPurchaseOrder,
                           bool viewPdfAfterSavingResult, bool appendDateTimeToName, string comment, string testResultFilePathBase,
                           Dictionary<string, object> dutDriverDictionary)
        {
            this.dutDriverDictionary = dutDriverDictionary;

            AutoScroll = true;
            // Each row must fill exactly three cells because the table places controls cell by
            // cell from left to right: a label, then a field spanning the two remaining columns,
            // or a 420-pixel field followed by a Browse button.
            layoutPanel = new TableLayoutPanel { AutoSize = true, ColumnCount = 3, Location = new Point(10, 10) };
            layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 420));
            layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));

            AddHeading("Test");
            testProcedureTextBox = AddTextBox("Test procedure:", testProcedureFilePathAndName);
            // Must directly follow the AddTextBox call it belongs to, because the button takes the
            // next free cell, which is the third cell of that text box's row.
            AddBrowseButton(testProcedureTextBox, "Test procedure files (*.xml)|*.xml|All files (*.*)|*.*");
            testBenchTextBox = AddTextBox("Test bench:", testBenchFilePathAndName);
            AddBrowseButton(testBenchTextBox, "Test bench files (*.xml)|*.xml|All files (*.*)|*.*");
            // Leave fires when focus moves off the box, so a typed or pasted bench path also
            // refreshes the frame list.
            testBenchTextBox.Leave += (o, e) => LoadTestFrameNames();
            // The saved frame name is shown as text even when the bench does not list it, and the
            // default editable style lets the user type a name as well.
            testFrameComboBox = new ComboBox { Text = testFrameName, Dock = DockStyle.Fill };
            AddRow("Test frame:", testFrameComboBox);
            testerNameTextBox = AddTextBox("Tester name:", testerName);

            AddHeading("Environment");
            // A stored value outside these limits is clamped by AddNumber instead of failing.
            temperatureNumericUpDown = AddNumber("Temperature (deg F):", -100, 300, temperatureDegreesF);
            humidityNumericUpDown = AddNumber("Relative humidity (%):", 0, 100, relativeHumidityPercentage);

            AddHeading("Customer");
            customerNameTextBox = AddTextBox("Name:", customerName);
            addressLine1TextBox = AddTextBox("Address line 1:", customerAddressLine1);
            addressLine2TextBox = AddTextBox("Address line 2:", customerAddressLine2);
            cityTextBox = AddTextBox("City:", customerCity);
            stateTextBox = AddTextBox("State:", customerState);
            countryTextBox = AddTextBox("Country:", customerCountry);
            zipTextBox = AddTextBox("Zip:", customerZip);
            purchaseOrderTextBox = AddTextBox("Purchase order:", customerPurchaseOrder);

            AddHeading("Result");
            commentTextBox = AddTextBox("Comment:", comment);
            commentTextBox.Multiline = true;
            // Height is set after Multiline, since a single-line text box keeps its font-based
            // height.
            commentTextBox.Height = 60;
            // The run control form saves the result under this folder, in <model>\<year>\<week>.
            testResultFilePathBaseTextBox = AddTextBox("Result folder:", testResultFilePathBase);
            viewPdfCheckBox = new CheckBox { Text = "View the PDF report after saving the result", Checked = viewPdfAfterSavingResult, AutoSize = true };
            // The empty label fills the first cell so that the check box lands in the field
            // columns.
            AddRow("", viewPdfCheckBox);
            appendDateTimeToNameCheckBox = new CheckBox { Text = "Append the date and time to the result file name", Checked = appendDateTimeToName, AutoSize = true };
            AddRow("", appendDateTimeToNameCheckBox);

            FlowLayoutPanel buttonPanel = new FlowLayoutPanel { AutoSize = true };
            Button startButton = new Button { Text = "Start Test...", AutoSize = true };
            startButton.Click += (o, e) => StartTest();
            Button closeButton = new Button { Text = "Close", AutoSize = true };
            // Hiding keeps the control and its entries, so the owner can still read the
            // properties.
            closeButton.Click += (o, e) => Hide();
            buttonPanel.Controls.Add(startButton);
            buttonPanel.Controls.Add(closeButton);
            AddRow("", buttonPanel);

            Controls.Add(layoutPanel);
            // Fills the frame list from the bench path passed to the constructor; by this point
            // the bench text box already exists.
            LoadTestFrameNames();
        }

        /// <summary>
        /// Each property reads its control on every call, with no cached copy.
        /// </summary>
        public string TestProcedureFilePathAndName { get { return testProcedureTextBox.Text; } }
        public string TestBenchFilePathAndName { get { return testBenchTextBox.Text; } }
        public string TestFrameName { get { return testFrameComboBox.Text; } }
        public string TesterName { get { return testerNameTextBox.Text; } }
        public double TemperatureDegreesF { get { return (double)temperatureNumericUpDown.Value; } }
        public double RelativeHumidityPercentage { get { return (double)humidityNumericUpDown.Value; } }
        public string CustomerName { get { return customerNameTextBox.Text; } }
        public string CustomerAddressLine1 { get { return addressLine1TextBox.Text; } }
        public string CustomerAddressLine2 { get { return addressLine2TextBox.Text; } }
        public string CustomerCity { get { return cityTextBox.Text; } }
        public string CustomerState { get { return stateTextBox.Text; } }
        public string CustomerCountry { get { return countryTextBox.Text; } }
        public string CustomerZip { get { return zipTextBox.Text; } }
        public string CustomerPurchaseOrder { get { return purchaseOrderTextBox.Text; } }
        public bool ViewPdfAfterSavingResult { get { return viewPdfCheckBox.Checked; } }
        public bool AppendDateTimeToName { get { return appendDateTimeToNameCheckBox.Checked; } }
        public string Comment { get { return commentTextBox.Text; } }
        public string TestResultFilePathBase { get { return testResultFilePathBaseTextBox.Text; } }

        /// <summary>
        /// Runs the test with the values entered. Problems with the files (a procedure or bench that
        /// does not load or validate, an unknown frame) are shown to the user and leave the panel
        /// open.
        /// </summary>
        private void StartTest()
        {
            try
            {
                // The bench is loaded again from the file named in the box at this moment, not
                // taken from the frame list, so edits made since the list was filled still count.
                TestBenchClass testBench = new TestBenchClass(TestBenchFilePathAndName);
                TestFrameClass testFrame;
                // The lookup uses the combo box text, typed or picked, as the dictionary key.
                if (!testBench.TestFrameDictionary.TryGetValue(TestFrameName, out testFrame))
                {
                    throw new DtsTest2Exception("The Test Bench does not contain a Test Frame with the name \"" + TestFrameName + "\".");
                }
                // The CMC driver and the emergency off read the frame's supply from here.
                SelfPoweredDutPowerSupplyClass.SingletonInstance = testFrame.SelfPoweredDutPowerSupply;

                TestProcedureResultClass.CustomerInformationClass customerInformation = new TestProcedureResultClass.CustomerInformationClass
                {
                    Name = CustomerName,
                    AddressLine1 = CustomerAddressLine1,
                    AddressLine2 = CustomerAddressLine2,
                    City = CustomerCity,
                    State = CustomerState,
                    Zip = CustomerZip,
                    Country = CustomerCountry,
                    PurchaseOrder = CustomerPurchaseOrder
                };
                TestProcedureResultClass.EnvironmentClass environment = new TestProcedureResultClass.EnvironmentClass
                {
                    TemperatureDegreesF = TemperatureDegreesF,
                    RelativeHumidityPercentage = RelativeHumidityPercentage
                };

                // The using block disposes the run form only after the two choices below have been
                // read back from it.
                using (RunControlForm runControlForm = new RunControlForm(RunControlForm.DutIdentificationSource.ExtractFromDut,
                    TestProcedureFilePathAndName, testBench, TestFrameName, TesterName, Comment, TestResultFilePathBase,
                    dutDriverDictionary, customerInformation, environment, ViewPdfAfterSavingResult, AppendDateTimeToName))
                {
                    // Blocks until the run form closes, with the form that holds this panel as its
                    // owner.
                    runControlForm.ShowDialog(FindForm());
                    // The run control form may have changed these two choices.
                    viewPdfCheckBox.Checked = runControlForm.ViewPdfAfterSavingResult;
                    appendDateTimeToNameCheckBox.Checked = runControlForm.AppendDateTimeToName;
                }
                // Reached only when everything above ran without an exception.
                Hide();
            }
            catch (Exception exception)
            {
                // Every exception from loading, the lookup, or the run form ends up here as a
                // message box only.
                MessageBox.Show("The test could not be run. Details = " + exception.Message, "Test V2", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Lists the frames of the chosen bench. A bench that does not load leaves the list empty;
        /// Start reports why.
        /// </summary>
        private void LoadTestFrameNames()
        {
            // Cleared first so the list never mixes frames from two benches.
            testFrameComboBox.Items.Clear();
            try
            {
                // A missing file or an empty path skips loading, so no exception is raised and the
                // list stays empty.
                if (File.Exists(TestBenchFilePathAndName))
                {
                    // Loads a full TestBenchClass only to read its frame names; StartTest loads
                    // its own copy.
                    foreach (string testFrameName in new TestBenchClass(TestBenchFilePathAndName).TestFrameDictionary.Keys)
                    {
                        testFrameComboBox.Items.Add(testFrameName);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        private void AddRow(string labelText, Control control)
        {
            // An empty labelText still adds a label, keeping the row's first cell filled.
            layoutPanel.Controls.Add(new Label { Text = labelText, AutoSize = true, Anchor = AnchorStyles.Left });
            layoutPanel.Controls.Add(control);
            layoutPanel.SetColumnSpan(control, 2);
        }

        private void AddHeading(string text)
        {
            // Bold copy of the panel's font, with a larger top margin to set each section apart;
            // it spans all three columns, so it takes a row of its own.
            Label heading = new Label { Text = text, AutoSize = true, Font = new Font(Font, FontStyle.Bold), Margin = new Padding(3, 10, 3, 3) };
            layoutPanel.Controls.Add(heading);
            layoutPanel.SetColumnSpan(heading, 3);
        }

        private TextBox AddTextBox(string labelText, string text)
        {
            // Docked to fill its cell, so the width comes from the columns it spans.
            TextBox textBox = new TextBox { Text = text, Dock = DockStyle.Fill };
            AddRow(labelText, textBox);
            return textBox;
        }

        private NumericUpDown AddNumber(string labelText, int minimum, int maximum, double value)
        {
            // Minimum and Maximum are set before Value, so the limits are in place when the value
            // is checked against them.
            NumericUpDown numericUpDown = new NumericUpDown { Minimum = minimum, Maximum = maximum, DecimalPlaces = 1, Width = 100 };
            // Clamps into the range, so 350 becomes 300 and -120 becomes -100. A NaN, infinite or
            // very large double throws OverflowException at the decimal cast, before any clamping.
            numericUpDown.Value = Math.Max(minimum, Math.Min(maximum, (decimal)value));
            AddRow(labelText, numericUpDown);
            return numericUpDown;
        }

        /// <summary>
        /// Narrows the text box to the middle column and puts a Browse button beside it.
        /// </summary>
        private void AddBrowseButton(TextBox textBox, string filter)
        {
            // AddRow gave the text box two columns, so reducing it to one frees the third cell for
            // the button.
            layoutPanel.SetColumnSpan(textBox, 1);
            Button browseButton = new Button { Text = "Browse...", AutoSize = true };
            browseButton.Click += (o, e) =>
            {
                // Only the file name part is preset, and the folder is chosen separately below.
                using (OpenFileDialog openFileDialog = new OpenFileDialog { Filter = filter, FileName = Path.GetFileName(textBox.Text) })
                {
                    // Empty text yields null, and a bare file name yields an empty directory.
                    // Either case, or a folder that does not exist, leaves the dialog's own
                    // starting folder unchanged.
                    string directory = (textBox.Text.Length > 0) ? Path.GetDirectoryName(textBox.Text) : null;
                    if (!string.IsNullOrEmpty(directory) && Directory.Exists(directory))
                    {
                        openFileDialog.InitialDirectory = directory;
                    }
                    if (openFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        textBox.Text = openFileDialog.FileName;
                        // Reloads the frames from the bench box whichever Browse button was used,
                        // since Leave may not fire when the path changes through the dialog.
                        LoadTestFrameNames();
                    }
                }
            };
            // Added right after the narrowed text box, so it takes the third cell of the same row.
            layoutPanel.Controls.Add(browseButton);
        }
    }
}
