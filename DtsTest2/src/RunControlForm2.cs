/*
 * Runs one test procedure against one DUT and shows its progress. The constructor stores the run
 * settings and loads the procedure, and Load builds the DUT from the driver dictionary, creates
 * the program engine, subscribes to its events and hooks up the four control buttons. Run, Stop,
 * Pause and SingleStep come from those buttons or from F5–F8, and each is passed on to the engine.
 * Engine events may arrive on worker threads; they are moved to the UI thread and become colored
 * log lines, button states and a last-result summary. Save writes a result file and a PDF into a
 * folder per model, year and week. Escape or the red button switches the equipment off and stops
 * the engine.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Text;
using System.IO;
using System.Diagnostics;
using System.Globalization;
using NorvaZa;

namespace DtsTest2
{
    public partial class RunControlForm : System.Windows.Forms.Form
    {
        //===============================================================

        public enum DutIdentificationSource { ManualEntry, ExtractFromDut, ExtractFromDatabaseManualLookup, ExtractFromDatabaseBarcodeLookup };

        /// <summary>
        /// Chooses whether Load reads identification from the DUT itself; the only value the shown
        /// code acts on is ExtractFromDut.
        /// </summary>
        private DutIdentificationSource dutIdentificationSource;
        private TestBenchClass testBench;
        private String testerName;
        private String resultComment;
        private TestProcedureClass testProcedure;
        private String testFrameName;
        private ProgramEngineClass programEngine;
        private DutClass dut;
        /// <summary>
        /// Set each time a run completes and used by Save to write files; it is null until the
        /// first completion, and Save stays disabled until then.
        /// </summary>
        private TestProcedureResultClass lastTestProcedureResult;
        private String testResultFilePathBase;
        /// <summary>
        /// Lookup of driver objects keyed by driver name; only the "GenericDTS305" entry is read,
        /// and it must hold a NorvaZa.DTS305Data or null.
        /// </summary>
        private Dictionary<String, Object> dutDriverDictionary;
        private TestProcedureResultClass.CustomerInformationClass customerInformation;
        private TestProcedureResultClass.EnvironmentClass environment;
        /// <summary>
        /// True only after a run in which all tests passed and before that result is saved;
        /// CloseButton_Click checks it to decide whether to warn before closing.
        /// </summary>
        private Boolean lastPassedTestHasNotBeenSaved;

        //===============================================================
        // Constructor

        public RunControlForm()
        {
            // Only creates the controls and leaves every field at its default, while Load reads
            // testProcedure and dutDriverDictionary. A form built this way therefore cannot load;
            // use the other constructor.
            InitializeComponent();
        }

        //===============================================================

        public bool ViewPdfAfterSavingResult { get { return ViewPdfCheckBox.Checked; } }
        /// <summary>
        /// These getters read the check boxes live, so after the form closes the caller sees the
        /// user's final choices, not the values it passed in.
        /// </summary>
        public bool AppendDateTimeToName { get { return AppendDateTimeToNameCheckBox.Checked; } }
        /// <summary>
        /// Base folder for saved results; the save path is appended to it without a separator, so
        /// it must end in a backslash.
        /// </summary>
        public string TestResultFilePathBase { get { return testResultFilePathBase; } }

        //===============================================================
        // Constructor

        public RunControlForm(DutIdentificationSource dutIdentificationSource, 
                              String testProcedureFilePathAndName,
                              TestBenchClass testBench,
                              String testFrameName,
                              String testerName,
                              String resultComment,
                              String testResultFilePathBase,
                              Dictionary<String, Object> dutDriverDictionary,
                              TestProcedureResultClass.CustomerInformationClass customerInformation,
                              TestProcedureResultClass.EnvironmentClass environment,
                              bool viewPdfAfterSavingResult, bool appendDateTimeToName)
        {
            // Must run before the check boxes are set below, because InitializeComponent is what
            // creates them.
            InitializeComponent();
            this.dutIdentificationSource = dutIdentificationSource;
            this.testerName = testerName;
            this.resultComment = resultComment;
            this.testBench = testBench;
            this.testFrameName = testFrameName;
            this.testResultFilePathBase = testResultFilePathBase;
            this.dutDriverDictionary = dutDriverDictionary;
            this.customerInformation = customerInformation;
            this.environment = environment;
            // Seeds the designer defaults (PDF viewing on, date/time off) with the caller's
            // settings.
            ViewPdfCheckBox.Checked = viewPdfAfterSavingResult;
            AppendDateTimeToNameCheckBox.Checked = appendDateTimeToName;
            //- - - - - - - - - - - - - - - - - - - - - - - - - - 

            this.testProcedure = new TestProcedureClass(testProcedureFilePathAndName);
        }

        //===============================================================

        private void RunControlForm_Load(object sender, EventArgs e)
        {
            // Exact, case-sensitive match. Any other driver name throws out of Load, before the
            // engine exists and before any button is wired, so no control on the form can start a
            // run.
            if (testProcedure.DutDriverName == "GenericDTS305")
            {
                CreateDts305Dut();
            }
            else
            {
                // The thrown message names the unknown driver so the procedure file can be
                // corrected.
                throw new DtsTest2Exception("The DUT driver name of \"" + testProcedure.DutDriverName + "\" specified in the test procedure is unknown.");
            }

            //- - - - - - - - - - - - - - - - - - - - 

            programEngine = new ProgramEngineClass(dut, testProcedure, testFrameName, testBench);
            if (programEngine != null)   // Always be true?
            {
                // Events are subscribed before Activate so that any state change Activate reports
                // (for example ReadyToStart, which enables Run) is not missed.
                programEngine.ProgramCompleteEvent += new ProgramEngineClass.ProgramCompleteDelegate(programEngine_ProgramCompleteEvent);
                programEngine.ProgramExecutionStateChangeEvent += new ProgramEngineClass.ProgramExecutionStateChangeDelegate(programEngine_ProgramExecutionStateChangeEvent);
                programEngine.StepExecutionEvent += new StepExecutionControllerClass.StepExecutionReportDelegate(programEngine_StepExecutionEvent);
                programEngine.FunctionResultEvent += new StepExecutionControllerClass.FunctionResultReportDelegate(programEngine_FunctionResultEvent);
                programEngine.Activate();

                // Clicks on the custom buttons share the same handlers as the F5–F8 keys, so mouse
                // and keyboard behave the same.
                RunButtonUserControl.ClickEvent += new RunButtonUserControl.ClickDelegate(RunButtonUserControl_ClickEvent);
                StopButtonUserControl.ClickEvent += new StopButtonUserControl.ClickDelegate(StopButtonUserControl_ClickEvent);
                PauseButtonUserControl.ClickEvent += new PauseButtonUserControl.ClickDelegate(PauseButtonUserControl_ClickEvent);
                SingleStepButtonUserControl.ClickEvent += new SingleStepButtonUserControl.ClickDelegate(SingleStepButtonUserControl_ClickEvent);
            }

            // For ExtractFromDut these values were read from the device in CreateDts305Dut; for
            // other sources they are whatever Dts305DutClass holds after construction.
            DutModelNumberLabel.Text = dut.ModelNumber;
            DutSerialNumberLabel.Text = dut.SerialNumber;
            DutFirmwareVersionLabel.Text = dut.FirmwareVersion;
        }

        //===============================================================

        private void CreateDts305Dut()
        {
            // Fetched from the shared driver dictionary rather than created here, so the same
            // object may be used elsewhere in the program.
            NorvaZa.DTS305Data dtsDataLayerObject;

            try
            {
                // A missing key throws KeyNotFoundException and a wrong type throws
                // InvalidCastException; both are wrapped below. A null stored under the key passes
                // the cast and skips the stop block further down.
                dtsDataLayerObject = (NorvaZa.DTS305Data)dutDriverDictionary["GenericDTS305"];
            }
            catch (Exception e)
            {
                throw new DtsTest2Exception("An exception occured attempting to a obtain a DTS305Data reference from the DUT Driver Dictionary. Details = " + e.Message);
            }

            // Every DUT built here is a Dts305DutClass, so later casts of dut to that type, as in
            // the Save handler, rely on this being the only branch in Load.
            dut = new Dts305DutClass(dtsDataLayerObject);

            // Identification is read from the DUT only for this source; it runs before the data
            // layer object is stopped below.
            if (dutIdentificationSource == DutIdentificationSource.ExtractFromDut)
            {
                ((Dts305DutClass)dut).ExtractIdentification();
            }

            //- - - - - - - - - - - - - - - - - - -

            if (dtsDataLayerObject != null)
            {
                // Stops the data layer's own activity and turns off its health check before the
                // engine takes over the device.
                dtsDataLayerObject.Stop();
                dtsDataLayerObject.Healthcheck = false;

                // Polls every 100 ms until Threadbusy reads false. DoEvents pumps window messages
                // in between so the form keeps repainting, and the loop waits as long as the flag
                // stays set.
                while (dtsDataLayerObject.Threadbusy)
                {
                    Application.DoEvents();
                    Thread.Sleep(100);
                }
            }
        }

        //===============================================================

        private void RunButtonUserControl_ClickEvent()
        {
            HandleUserCommandRun();
        }

        //===============================================================

        private void StopButtonUserControl_ClickEvent()
        {
            HandleUserCommandStop();
        }

        //===============================================================

        private void PauseButtonUserControl_ClickEvent()
        {
            HandleUserCommandPause();
        }

        //===============================================================

        private void SingleStepButtonUserControl_ClickEvent()
        {
            HandleUserCommandSingleStep();
        }
         
        //===============================================================

        private void programEngine_FunctionResultEvent(FunctionResultClass functionResult)
        {
            //This may be an worker thread event in which case we should make it
            //into a UI thread on the GUI
            if (this.InvokeRequired)
            {
                // BeginInvoke queues this same handler with the same argument on the UI thread and
                // returns at once, so the worker never waits; on that second call InvokeRequired
                // is false and the body runs.
                StepExecutionControllerClass.FunctionResultReportDelegate d = new StepExecutionControllerClass.FunctionResultReportDelegate(programEngine_FunctionResultEvent);
                this.BeginInvoke(d, new Object[] { functionResult });
                return; //May return more than once since it is a multithreaded UI program.
            }

            //- - - - - - - - - - - - - - - - - - - - - - - 
            // Runs on main thread

            if (LogFunctionResultsCheckBox.Checked && functionResult is DutPointVerificationResultClass)
            {
                // Only DutPointVerificationResultClass results are logged. Passes are shown in
                // green unless "only failures" is ticked, and failures are always shown in red
                // while function-result logging is on.
                if (((DutPointVerificationResultClass)functionResult).Passed)
                {
                    if (!OnlyLogVerificationFailuresCheckBox.Checked)
                    {
                        LogBoxEntryInformation(functionResult.GetLogSummary());
                    }
                }
                else
                {
                    LogBoxEntryError(functionResult.GetLogSummary());
                }
            }
        }

        //===============================================================

        private void programEngine_ProgramCompleteEvent(List<FunctionResultClass> functionResultList)
        {
            //This may be an worker thread event in which case we should make it
            //into a UI thread on the GUI
            if (this.InvokeRequired)
            {
                // Same marshalling as the other engine handlers: a call from a worker thread is
                // re-posted to the UI thread and the worker's call returns.
                ProgramEngineClass.ProgramCompleteDelegate d = new ProgramEngineClass.ProgramCompleteDelegate(programEngine_ProgramCompleteEvent);
                this.BeginInvoke(d, new Object[] { functionResultList });
                return; //May return more than once since it is a multithreaded UI program.
            }

            //- - - - - - - - - - - - - - - - - - - - - - - 
            // Runs on main thread

            RevertVeltetoToNominalOff();
            // The result's date and time is taken when completion is handled on the UI thread, not
            // when the run started.
            lastTestProcedureResult = new TestProcedureResultClass(testProcedure.Title, dut, DateTime.Now, testerName, resultComment, environment, customerInformation, testBench.GetTestFrameInstrumentList(testFrameName), functionResultList);
            LastResultTitleLabel.Text = lastTestProcedureResult.TestProcedureTitle;
            // Shows the date and time in the current culture's short formats joined by one space.
            LastResultDateTimeLabel.Text = lastTestProcedureResult.TestDateTime.ToShortDateString() + " " + lastTestProcedureResult.TestDateTime.ToShortTimeString();
            LastResultVerificationTestCountLabel.Text = lastTestProcedureResult.DutPointVerificationCount.ToString();
            LastresultVerificationFailureCountLabel.Text = lastTestProcedureResult.DutPointVerificationFailureCount.ToString();
            LastResultStepExecutionErrorCountLabel.Text = lastTestProcedureResult.StepExecutionErrorCount.ToString();
            DutModelNumberLabel.Text = lastTestProcedureResult.Dut.ModelNumber;
            DutSerialNumberLabel.Text = lastTestProcedureResult.Dut.SerialNumber;
            DutFirmwareVersionLabel.Text = lastTestProcedureResult.Dut.FirmwareVersion;
            // The indicator shows Pass only when AllTestsPassed; any failure or error shows Fail.
            LastResultPassFailIndicator.State = (lastTestProcedureResult.AllTestsPassed) ? PassFailIndicator.States.Pass : PassFailIndicator.States.Fail;
            // Saving becomes possible only from here; ClearLastResultDisplay disables it again
            // when a new run or single step starts.
            LastResultSaveButton.Enabled = true;
            // A failed run sets the flag to false, so closing after an unsaved failed result gives
            // no warning.
            lastPassedTestHasNotBeenSaved = lastTestProcedureResult.AllTestsPassed;
        }

        //===============================================================

        private static void RevertVeltetoToNominalOff()
        {
            // GetExistingSingletonInstance does not create an instance. A null result casts to
            // null and the check skips the call, so this is harmless when no generator is in use.
            IOutputSwitchableGenerator outputSwitchableGenerator = (IOutputSwitchableGenerator)VeltetoCmcClass.GetExistingSingletonInstance();
            if (outputSwitchableGenerator != null)
            {
                outputSwitchableGenerator.SetOutputOn(1, false);
            }
        }

        //===============================================================

        private void ClearLastResultDisplay()
        {
           // Only the summary fields, indicator and Save button are reset. The DUT labels,
           // lastTestProcedureResult and the unsaved flag keep their values until the next
           // completion.
           LastResultTitleLabel.Text = "";
           LastResultDateTimeLabel.Text = "";
           LastResultVerificationTestCountLabel.Text = "";
           LastResultStepExecutionErrorCountLabel.Text  = "";
           LastresultVerificationFailureCountLabel.Text   = "";
           LastResultPassFailIndicator.State = PassFailIndicator.States.Off;
           LastResultSaveButton.Enabled = false;
        }

        //===============================================================

        private void programEngine_ProgramExecutionStateChangeEvent(ProgramEngineClass.ProgramExecutionStates newProgramExecutionState)
        {
            //This may be an worker thread event in which case we should make it
            //into a UI thread on the GUI
            if (this.InvokeRequired)
            {
                // Re-posts the state change to the UI thread so the button updates below always
                // touch controls on their own thread.
                ProgramEngineClass.ProgramExecutionStateChangeDelegate d = new ProgramEngineClass.ProgramExecutionStateChangeDelegate(programEngine_ProgramExecutionStateChangeEvent);
                this.BeginInvoke(d, new Object[] { newProgramExecutionState });
                return; //May return more than once since it is a multithreaded UI program.
            }

            //- - - - - - - - - - - - - - - - - - - - - - - 
            // Runs on main thread

            LogBoxEntryInformation("New execution state = " + newProgramExecutionState.ToString());
            // These enable rules also govern the F5–F8 keys, which check ControlEnabled. Any state
            // not listed leaves the buttons as they are.
            switch (newProgramExecutionState)
            {
                case ProgramEngineClass.ProgramExecutionStates.ReadyToStart:
                    StopButtonUserControl.ControlEnabled = false;
                    PauseButtonUserControl.ControlEnabled = false;
                    SingleStepButtonUserControl.ControlEnabled = true;
                    RunButtonUserControl.ControlEnabled = true;
                break;

                case ProgramEngineClass.ProgramExecutionStates.Running:
                    RunButtonUserControl.ControlEnabled = false;
                    StopButtonUserControl.ControlEnabled = true;
                    PauseButtonUserControl.ControlEnabled = true;
                    SingleStepButtonUserControl.ControlEnabled = false;
                break;

                case ProgramEngineClass.ProgramExecutionStates.Paused:
                    RunButtonUserControl.ControlEnabled = true;
                    StopButtonUserControl.ControlEnabled = true;
                    PauseButtonUserControl.ControlEnabled = false;
                    SingleStepButtonUserControl.ControlEnabled = true;
                break;
            }
        }

        //===============================================================

        private void programEngine_StepExecutionEvent(StepExecutionControllerClass.StepExecutionReportTypes stepExecutionEventType,
                                                      ProgramStepClass programStep,
                                                      uint executionSequenceNumber,
                                                      String message)
        {
            //This may be an worker thread event in which case we should make it
            //into a UI thread on the GUI
            if (this.InvokeRequired)
            {
                // All four arguments are boxed into the array in the delegate's parameter order
                // for the re-posted call.
                StepExecutionControllerClass.StepExecutionReportDelegate d = new StepExecutionControllerClass.StepExecutionReportDelegate(programEngine_StepExecutionEvent);
                this.BeginInvoke(d, new Object[] { stepExecutionEventType, programStep, executionSequenceNumber, message });
                return; //May return more than once since it is a multithreaded UI program.
            }

            //- - - - - - - - - - - - - - - - - - - - - - - 
            // Runs on main thread

            if (LogStepExecutionEventsCheckBox.Checked)
            {

                // Example: step 12 at sequence 3 calling function "Measure" with message "done"
                // gives "Step [12/3] = Measure - done".
                StringBuilder logLine = new StringBuilder("Step [" + programStep.StepNumber.ToString() + "/" + executionSequenceNumber.ToString() + "] = " + programStep.FunctionName + " - ");

                switch (stepExecutionEventType)
                {
                    case StepExecutionControllerClass.StepExecutionReportTypes.Information:
                        // Information lines are suppressed when only execution errors are wanted.
                        if (!OnlyLogExecutionErrorsCheckBox.Checked)
                        {
                            logLine.Append(message);
                            LogBoxEntryInformation(logLine.ToString());
                        }
                        break;

                    case StepExecutionControllerClass.StepExecutionReportTypes.Details:
                        // Details need their own box ticked and are also suppressed by the
                        // errors-only box.
                        if (LogStepDetailsCheckBox.Checked && !OnlyLogExecutionErrorsCheckBox.Checked)
                        {
                            logLine.Append(message);
                            LogBoxEntryDetails(logLine.ToString());
                        }
                        break;

                    case StepExecutionControllerClass.StepExecutionReportTypes.Comment:
                        if (LogStepCommentsCheckBox.Checked && !OnlyLogExecutionErrorsCheckBox.Checked)
                        {
                            logLine.Append(message);
                            LogBoxEntryComment(logLine.ToString());
                        }
                        break;

                    case StepExecutionControllerClass.StepExecutionReportTypes.Warning:
                        if (!OnlyLogExecutionErrorsCheckBox.Checked)
                        {
                            logLine.Append("WARNING - ");
                            logLine.Append(message);
                            LogBoxEntryWarning(logLine.ToString());
                        }
                        break;

                    // Execution errors bypass every filter except the master step-events box, so
                    // they appear even with errors-only ticked.
                    case StepExecutionControllerClass.StepExecutionReportTypes.ExecutionError:
                        logLine.Append("ERROR - ");
                        logLine.Append(message);
                        LogBoxEntryError(logLine.ToString());
                        break;
                }
            }
        }
        //===============================================================



        private void RunControlForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Disposed on any close, whether from the Close button or the window frame; null when
            // Load did not get as far as creating the engine.
            if (programEngine != null)
            {
                programEngine.Dispose();
            }
        }

        //===============================================================

        public void LogBoxEntryInformation(string Text)
        {
            // Each LogBoxEntry method adds a newline and a color and passes false for the
            // timestamp, so no entry from these helpers is time-stamped.
            Log(Text + "\n", false, Color.Green);
        }

        //===============================================================

        public void LogBoxEntryDetails(string Text)
        {
            Log(Text + "\n", false, Color.DarkGreen);
        }

        //===============================================================

        public void LogBoxEntryComment(string Text)
        {
            Log(Text + "\n", false, Color.Blue);
        }

        //===============================================================

        public void LogBoxEntryWarning(string Text)
        {
            Log(Text + "\n", false, Color.DarkOrange);
        }

        //===============================================================

        public void LogBoxEntryError(string Text)
        {
            Log(Text + "\n", false, Color.Red);
        }

        //===============================================================

        private void Log(string logString, bool enterTime, Color color)
        {
            // Keeps the log bounded. Above 100,000 characters the first 1,000 are cut, so a box at
            // 100,050 drops to 99,050 before the new text is added. The cut may split a line, and
            // it leaves the box read-only from then on.
            if (LogBox.Text.Length > 100000)
            {
                LogBox.ReadOnly = false;
                LogBox.SelectionStart = 0;
                LogBox.SelectionLength = 1000;
                LogBox.SelectedText = "";
                LogBox.ReadOnly = true;
            }

            // The caret was left at the end by the previous call, so this color applies to the
            // text appended next.
            LogBox.SelectionColor = color;
            if (enterTime)
            {
                DateTime stamp = DateTime.Now;
                LogBox.AppendText(stamp.ToString());
                LogBox.AppendText(" - ");
            }

            LogBox.AppendText(logString);
            // Moving the caret to the end and scrolling keeps the newest entry visible and sets
            // the insertion point for the next color.
            LogBox.SelectionStart = LogBox.Text.Length;
            LogBox.ScrollToCaret();
        }    
        
        //===============================================================

        private void LogClearButton_Click_1(object sender, EventArgs e)
        {
            LogBox.Clear();
        }

        //===============================================================

        private void LogStepExecutionEventsCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Its sub-options are greyed out while step-event logging is off; the Details box is
            // not tied to it.
            OnlyLogExecutionErrorsCheckBox.Enabled = LogStepExecutionEventsCheckBox.Checked;
            LogStepCommentsCheckBox.Enabled = LogStepExecutionEventsCheckBox.Checked;
        }

        //===============================================================

        private void LogFunctionResultsCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // The failures-only box only matters while function results are logged, so it follows
            // that box's state.
            OnlyLogVerificationFailuresCheckBox.Enabled = LogFunctionResultsCheckBox.Checked;
        }
        
        //===============================================================

        private void LastResultSaveButton_Click(object sender, EventArgs e)
        {
            DateTime now = DateTime.Now;
            // Week 1 is the week containing January 1, and weeks start on Monday. If January 1 is
            // a Wednesday, January 1–5 is week 1 and the following Monday starts week 2.
            int weekNumber = CultureInfo.CurrentCulture.Calendar.GetWeekOfYear(now, CalendarWeekRule.FirstDay, DayOfWeek.Monday);
            // Relies on dut being a Dts305DutClass, which Load guarantees.
            String modelIdentifier = ((Dts305DutClass)dut).Dts305Data.T_DTSModel_ID2;
            // Ids of three characters or fewer are used whole; for example "ABCDE" becomes "ABC".
            String modelIdentifier3Characters =  modelIdentifier.Length > 3 ? modelIdentifier.Substring(0, 3) : modelIdentifier;

            // Example: model "ABCDE" in week 5 gives base + "ABC\<year>\05", where "D2" pads the
            // week to two digits.
            string testResultFilePath = this.testResultFilePathBase + modelIdentifier3Characters + "\\" + now.ToString("yyyy")
                                                                   + "\\" + weekNumber.ToString("D2");
            // Creates any missing folders along the path and does nothing if the folder already
            // exists.
            Directory.CreateDirectory(testResultFilePath);

            // The full default path is only built to be split into folder and file name for the
            // dialog.
            FileInfo defaultFileInfo = new FileInfo(testResultFilePath + "\\" + lastTestProcedureResult.GetDefaultFileName(AppendDateTimeToNameCheckBox.Checked) + ".mltpr");

            SaveFileDialog saveFileDialog = new SaveFileDialog();

            saveFileDialog.InitialDirectory = defaultFileInfo.DirectoryName;
            saveFileDialog.FileName = defaultFileInfo.Name;
            saveFileDialog.Filter = "Test result files (*.mltpr)|*.mltpr";

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                if (saveFileDialog.FileName != "")
                {
                    try
                    {
                        // The result file is written first and the PDF second. If either throws,
                        // the error is shown in a message box and the unsaved flag keeps its
                        // value.
                        lastTestProcedureResult.Save(saveFileDialog.FileName);

                        // Save the PDF now.

                        PdfReportType2Class pdfReport = new PdfReportType2Class(lastTestProcedureResult);
                        // The PDF shares the chosen name and folder, with its extension replaced
                        // by .pdf.
                        String pdfFilePathAndName = Path.ChangeExtension(saveFileDialog.FileName, ".pdf");
                        pdfReport.Save(pdfFilePathAndName);
                        if (ViewPdfCheckBox.Checked)
                        {
                            // Starting a process on a file path opens it in the application
                            // registered for .pdf files.
                            System.Diagnostics.Process.Start(pdfFilePathAndName);
                        }

                        lastPassedTestHasNotBeenSaved = false;
                    }
                    catch (Exception exception)
                    {
                        MessageBox.Show("An exception occured while compiling and saving the test result. Details = " + exception.Message, "Result Save Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        //===============================================================

        private void CloseButton_Click(object sender, EventArgs e)
        {
            // Only an unsaved passing result triggers the warning, and Cancel keeps the form open.
            // Closing through the window frame goes directly to FormClosing, which does not read
            // this flag.
            if (lastPassedTestHasNotBeenSaved)
            {
                if (MessageBox.Show("The last test passed but the result file has not yet been saved. Click OK to continue to close the form (and lose the result), otherwise click Cancel to go back to the form and save the result.", "Test Result Not Saved", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
                {
                    Close();
                }
            }
            else
            {
                Close();
            }
        }

        //===============================================================

        private void RunControlForm_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set on the form, so these keys reach it even when a child control has
            // focus.
            switch (e.KeyCode)
            {
                case Keys.F5:
                    // Each function key acts only when its button is enabled, so keys follow the
                    // same state rules as the buttons.
                    if (RunButtonUserControl.ControlEnabled)
                    {
                        HandleUserCommandRun();
                    }
                    break;

                case Keys.F6:
                    if (StopButtonUserControl.ControlEnabled)
                    {
                        HandleUserCommandStop();
                    }
                    break;

                case Keys.F7:
                    if (PauseButtonUserControl.ControlEnabled)
                    {
                        HandleUserCommandPause();
                    }
                    break;

                case Keys.F8:
                    if (SingleStepButtonUserControl.ControlEnabled)
                    {
                        HandleUserCommandSingleStep();
                    }
                    break;

                case Keys.Escape:
                    // Escape has no enable check and works in any state.
                    SetVeltetoEmergencyOff();
                    break;

            }
        }

        //===============================================================

        private void HandleUserCommandRun()
        {
            // Clears the old summary so it is not shown as if it came from the new run.
            ClearLastResultDisplay(); 
            programEngine.Run();
        }

        //===============================================================

        private void HandleUserCommandStop()
        {
            // The engine is stopped before the generator output is set off.
            programEngine.Stop();
            RevertVeltetoToNominalOff();
        }

        //===============================================================

        private void HandleUserCommandPause()
        {
            programEngine.Pause();
        }

        //===============================================================

        private void HandleUserCommandSingleStep()
        {
            ClearLastResultDisplay(); 
            programEngine.SingleStep();
        }

        //===============================================================

        private void EmergencyVeltetoOffButton_Click(object sender, EventArgs e)
        {
            SetVeltetoEmergencyOff();
        }

        //===============================================================

        private void SetVeltetoEmergencyOff()
        {
            // N.B. Don't create instance (use the static method)
            VeltetoCmcClass omcmc = VeltetoCmcClass.GetExistingSingletonInstance();
            // Null when no instance exists, in which case only the engine stop and power supply
            // steps run.
            if (omcmc != null)
            {
                omcmc.EmergencyOff();
            }
            //- - - - - - - -

            programEngine.Stop();

            //- - - - - - - -

            SelfPoweredDutPowerSupplyClass selfPoweredDutPowerSupply = SelfPoweredDutPowerSupplyClass.SingletonInstance;
            // The power supply is switched off before its instrument is deactivated, and both
            // steps are skipped when there is no instance.
            if (selfPoweredDutPowerSupply != null)
            {
                ((ISelfPoweredDutPowerSupply)selfPoweredDutPowerSupply.TestInstrument).SwitchOff();
                selfPoweredDutPowerSupply.TestInstrument.Deactivate();
            }
            //- - - - - - - -
        }

    }
}
