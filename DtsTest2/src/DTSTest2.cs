/*
 * Runs a test program one step at a time, records each step's results, and loads the test bench
 * configuration from XML. StepExecutionControllerClass keeps a shared index into the step list.
 * Each step's Execute receives the controller, so loop steps can move that index through EnterLoop
 * and ExecuteLoopEnd. Results returned by a step are appended to ProgramFunctionResultList and
 * raised one by one through FunctionResultEvent. The result classes build nested XML and log text
 * by having each level wrap or extend its base level's output. TestBenchClass loads and
 * schema-validates a bench file, builds instruments and then frames, and hands out per-frame
 * instrument dictionaries keyed by node ID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;

namespace DtsTest2
{
    // This class contains the state and functions for controlling the execution of the
    // steps in a test procedure (program).
    public class StepExecutionControllerClass
    {
        /// <summary>
        /// Steps run in list order by index. The constructor stores the caller's list reference, so
        /// the controller walks the caller's own list.
        /// </summary>
        private readonly List<ProgramStepClass> programStepList;

        /// <summary>
        /// Set by GoToStart and cleared by the first ExecuteNextProgramStep call. The results list
        /// is therefore emptied at the start of the next run, not when a run ends, so a finished
        /// run's results stay readable until then.
        /// </summary>
        private bool newStart;

        /// <summary>
        /// Index of the next step to run. It is advanced after every step, including ones that
        /// throw or pause. ExecuteLoopEnd may move it back to loopReturnIndex.
        /// </summary>
        private int programStepListIndex;

        /// <summary>
        /// Holds the value of programStepListIndex at the moment EnterLoop is called.
        /// ExecuteLoopEnd jumps back to this index.
        /// </summary>
        private int loopReturnIndex;

        /// <summary>
        /// Counts executed steps in the current run. Loop passes count again, so unlike a step's
        /// StepNumber it keeps growing. GoToStart resets it to 0, so the first executed step is
        /// numbered 1.
        /// </summary>
        private uint _currentSequenceNumber;

        /// <summary>
        /// The step most recently fetched by ExecuteNextProgramStep. It stays null until the first
        /// step is fetched, and GoToStart does not clear it.
        /// </summary>
        private ProgramStepClass currentProgramStep;

        /// <summary>
        /// Only one loop level can be open, because the return index, loop value, end and increment
        /// are single fields.
        /// </summary>
        private bool insideLoop;

        /// <summary>
        /// Read through CurrentLoopValue, which only returns it while insideLoop is true.
        /// </summary>
        private double _currentLoopValue;

        /// <summary>
        /// The loop continues while the incremented value is not greater than this. For example,
        /// start 1, end 3, increment 1 runs the body with 1, 2 and 3, then exits when the value
        /// reaches 4.
        /// </summary>
        private double loopEndValue;

        /// <summary>
        /// Added to the loop value on each ExecuteLoopEnd call, before the comparison with
        /// loopEndValue.
        /// </summary>
        private double loopIncrementValue;

        /// <summary>
        /// Created once in the constructor with a reference back to this controller.
        /// </summary>
        private readonly LoopOverridableBase loopOverridableSetupObject;

        /// <summary>
        /// The device under test passed to the constructor; the constructor rejects null.
        /// </summary>
        public DutClass Dut { get; private set; }

        /// <summary>
        /// Has the same key and value types as the dictionary returned by
        /// TestBenchClass.GetActivatedTestFrameInstrumentDictionary, where the key is the test
        /// frame node ID.
        /// </summary>
        public Dictionary<uint, TestInstrumentClass> TestInstrumentDictionary { get; private set; }

        /// <summary>
        /// Accumulates both the results returned by steps and the error results created for failed
        /// steps, in execution order, across the whole run.
        /// </summary>
        public List<FunctionResultClass> ProgramFunctionResultList { get; private set; }

        /// <summary>
        /// Raised only through ReportExecutionEvent, which supplies the current step and sequence
        /// number.
        /// </summary>
        public event StepExecutionReportDelegate StepExecutionEvent;
        public delegate void StepExecutionReportDelegate(StepExecutionReportTypes stepExecutionEventType, ProgramStepClass programStep, uint executionSequenceNumber, string message);
        /// <summary>
        /// Within this class, Information is used for "Executing", Comment for the step comment,
        /// Warning for pauses, and ExecutionError for caught exceptions.
        /// </summary>
        public enum StepExecutionReportTypes
        {
            Information,
            Details,
            Comment,
            Warning,
            ExecutionError,
            TestValueVerificationFailure
        }

        /// <exception cref="System.ArgumentNullException"></exception>
        public StepExecutionControllerClass(
            DutClass dut,
            List<ProgramStepClass> programStepList,
            Dictionary<uint, TestInstrumentClass> testInstrumentDictionary
            )
        {
            ProgramFunctionResultList = new List<FunctionResultClass>();

            if (programStepList == null)
            {
                throw new ArgumentNullException("_programStepList");
            }
            this.programStepList = programStepList;

            if (dut == null)
            {
                throw new ArgumentNullException("dut");
            }
            Dut = dut;

            if (testInstrumentDictionary == null)
            {
                throw new ArgumentNullException("testInstrumentDictionary");
            }
            TestInstrumentDictionary = testInstrumentDictionary;

            loopOverridableSetupObject = new LoopOverridableBase(this);

            // Puts the index, sequence number, loop flag and variable set into their starting
            // state. It also sets newStart, so the first ExecuteNextProgramStep call clears the
            // results list.
            GoToStart();
        }

        /// <summary>
        /// After a loop exits, insideLoop is false, so reading this property throws even though the
        /// field still holds the last value.
        /// </summary>
        public double CurrentLoopValue
        {
            get
            {
                if (!insideLoop)
                {
                    throw new DtsTest2Exception("The loop value is being referenced outside of a loop; the value is indeterminate.");
                }
                return _currentLoopValue;
            }
            private set
            {
                _currentLoopValue = value;
            }
        }

        public uint CurrentSequenceNumber
        {
            get
            {
                return _currentSequenceNumber;
            }
        }
        
        /// <summary>
        /// GoToStart replaces this with a new VariableSet, so variables do not carry over from one
        /// run to the next. The public setter also lets outside code swap in its own set.
        /// </summary>
        public VariableSet VariableSet { get; set; }

        /// <summary>
        /// Resets position and per-run state but leaves ProgramFunctionResultList,
        /// currentProgramStep and the loop bounds alone. The loop bounds are harmless because
        /// EnterLoop overwrites them before they are used again.
        /// </summary>
        public void GoToStart()
        {
            newStart = true;

            programStepListIndex = 0;

            insideLoop = false;

            _currentSequenceNumber = 0;

            VariableSet = new VariableSet();
        }

        /// <summary>
        /// Runs at most one step per call, so the caller repeats calls until programCompleted is
        /// true. A pause does not hold the index back: the paused step counts as done, and resuming
        /// continues with the following step. With an empty step list, the first call runs nothing,
        /// reports completed and resets.
        /// </summary>
        public void ExecuteNextProgramStep(out bool pauseRequested, out bool programCompleted)
        {
            pauseRequested = false;

            // The clear happens here rather than in GoToStart, so the results of a finished run
            // survive the reset that ends it.
            if (newStart)
            {
                ProgramFunctionResultList.Clear();
            }
            newStart = false;

            // This test also covers an index that was pushed to the end by a loop error, in which
            // case no step runs and the run is reported complete.
            if (programStepListIndex < programStepList.Count)
            {
                // Incremented before the step runs, so the events and results for the step carry
                // its own 1-based sequence number.
                _currentSequenceNumber++;
                currentProgramStep = programStepList[programStepListIndex];

                ReportExecutionEvent(StepExecutionReportTypes.Information, "Executing");

                if (!string.IsNullOrEmpty(currentProgramStep.Comment))
                {
                    ReportExecutionEvent(StepExecutionReportTypes.Comment, currentProgramStep.Comment);
                }

                try
                {
                    // The step receives the controller itself, which gives it access to EnterLoop,
                    // ExecuteLoopEnd, CurrentLoopValue, VariableSet, Dut, the instruments and
                    // ReportExecutionEvent.
                    List<FunctionResultClass> functionResultList;
                    functionResultList = currentProgramStep.Execute(this); // THIS... is what really runs this step in the test program.

                    // A null list means the step produced no results; nothing is added and no
                    // pause is checked.
                    if (functionResultList != null)
                    {
                        foreach (FunctionResultClass functionResult in functionResultList)
                        {
                            ProgramFunctionResultList.Add(functionResult);

                            // Copying the delegate to a local before the null check keeps a
                            // concurrent unsubscribe from leaving a null delegate between the
                            // check and the call.
                            var functionResultEvent = FunctionResultEvent;
                            if (functionResultEvent != null)
                            {
                                functionResultEvent(functionResult);
                            }

                            // Only a failed point verification can trigger this pause; error
                            // results and other result types never do. Each failed verification in
                            // the same step logs its own warning, but pauseRequested is simply set
                            // to true again.
                            if (currentProgramStep.PauseExecutionOnFailure)
                            {
                                if (functionResult is DutPointVerificationResultClass)
                                {
                                    var dutPointVerificationResult = (DutPointVerificationResultClass)functionResult;
                                    
                                    if (!dutPointVerificationResult.Passed)
                                    {
                                        ReportExecutionEvent(StepExecutionReportTypes.Warning, "Test paused because the function failed");
                                        pauseRequested = true;
                                    }
                                }
                            }
                        }
                    }
                }
                catch (ManualTestPauseException)
                {
                    // An operator pause records no result. The index is still advanced below, so
                    // the step that threw is not run again on resume.
                    ReportExecutionEvent(StepExecutionReportTypes.Warning, "Test paused by operator");
                    pauseRequested = true;
                }
                catch (Exception ex)
                {
                    // Any other exception becomes an error result and an ExecutionError event, and
                    // the run continues with the next step. FunctionResultEvent is not raised for
                    // this result, so subscribers to that event do not see execution errors.
                    ProgramFunctionResultList.Add(new StepExecutionErrorResultClass(currentProgramStep.FunctionName, currentProgramStep.StepNumber, _currentSequenceNumber, ex.Message));
                    ReportExecutionEvent(StepExecutionReportTypes.ExecutionError, ex.Message);
                }

                // The increment comes after any loop jump made during the step. If ExecuteLoopEnd
                // set the index to loopReturnIndex, the next call therefore runs the step that
                // follows the loop start, not the loop start itself.
                programStepListIndex++;
            }

            // Completion is judged after the increment, so the call that runs the last step is
            // also the call that reports completion.
            programCompleted = (programStepListIndex >= programStepList.Count);

            if (programCompleted)
            {
                // Resetting here lets the next call begin a fresh run. The results list is kept
                // until that call clears it.
                GoToStart();
            }
        }

        /// <summary>
        /// The loop body runs at least once, because the end condition is only tested in
        /// ExecuteLoopEnd. For example, start 5 with end 3 runs the body once with 5, then exits
        /// when the value reaches 6.
        /// </summary>
        public void EnterLoop(double loopStartValue, double loopEndValue, double loopIncrementValue)
        {
            // Loops cannot be nested, because only one return index and one loop value are kept.
            // Moving the index to the last step before the throw ends the run, so the controller
            // returns to the start of the program, with no loop open, once the error result is logged.
            if (insideLoop)
            {
                programStepListIndex = programStepList.Count - 1;
                throw new DtsTest2Exception("Entering a loop when already inside a loop. Program step number = " + currentProgramStep.StepNumber.ToString());
            }
            if (programStepListIndex >= programStepList.Count)
            {
                GoToStart();
                throw new DtsTest2Exception("The last step in the program is a loop step.");
            }

            // When EnterLoop is called from a step's Execute, this is that step's own index.
            // Combined with the increment after the step, each jump back resumes at the first step
            // after the loop start.
            loopReturnIndex = programStepListIndex;

            // The parameters share names with the fields, so the this qualifier is what makes
            // these assignments go to the fields.
            this._currentLoopValue = loopStartValue;
            this.loopEndValue = loopEndValue;
            this.loopIncrementValue = loopIncrementValue;

            insideLoop = true;
        }

        /// <summary>
        /// Advances the loop value and either closes the loop or sends the next step back to the
        /// loop body.
        /// </summary>
        public void ExecuteLoopEnd()
        {
            if (!insideLoop)
            {
                // As in EnterLoop, forcing the index to the last position ends the run once the
                // caught error has been recorded.
                programStepListIndex = programStepList.Count - 1;
                throw new DtsTest2Exception("Attempting to execute an End Loop function without a matching Start Loop. Program stepXElement number = " + currentProgramStep.StepNumber.ToString());
            }

            // The increment is applied before the test. With end 3 and increment 1, a value of 3
            // becomes 4 here and closes the loop, so the pass with 3 was the last one.
            _currentLoopValue += loopIncrementValue;
            if (_currentLoopValue > loopEndValue)
            {
                insideLoop = false;
            }
            else
            {
                // The increment that follows in ExecuteNextProgramStep turns this into the index
                // of the first step inside the loop.
                programStepListIndex = loopReturnIndex;
            }
        }

        /// <summary>
        /// Public, so executing steps can report their own messages; each message is tagged with
        /// the current step and sequence number. Before the first step is fetched, the step passed
        /// to handlers is null.
        /// </summary>
        public void ReportExecutionEvent(StepExecutionReportTypes eventType, string message)
        {
            var stepExecutionEvent = StepExecutionEvent;
            if (stepExecutionEvent != null)
            {
                stepExecutionEvent(eventType, currentProgramStep, _currentSequenceNumber, message);
            }
        }

        /// <summary>
        /// Raised once for each result a step returns, right after that result is added to
        /// ProgramFunctionResultList.
        /// </summary>
        public event FunctionResultReportDelegate FunctionResultEvent;

        public delegate void FunctionResultReportDelegate(FunctionResultClass functionResult);

    }


    /// <summary>
    /// Base for every recorded result. It carries the step identity and the report-exclusion flag.
    /// Each subclass builds its own XML child and log text and passes them through the helpers
    /// below, which add the shared fields.
    /// </summary>
    public abstract class FunctionResultClass
    {
        public string FunctionName { get; private set; }
        public uint TestProcedureStepNumber { get; private set; }
        public uint TestExecutionSequenceNumber { get; private set; }
        /// <summary>
        /// The protected setter lets subclasses change the exclusion flag after construction.
        /// </summary>
        public bool ExcludeFromPrintedReport { get; protected set; }

        protected FunctionResultClass(string functionName, uint testProcedureStepNumber, uint testExecutionSequenceNumber, bool excludeFromPrintedReport)
        {
            FunctionName = functionName;
            TestProcedureStepNumber = testProcedureStepNumber;
            TestExecutionSequenceNumber = testExecutionSequenceNumber;
            ExcludeFromPrintedReport = excludeFromPrintedReport;
        }

        public abstract XElement GetXmlElement();

        public abstract string GetLogSummary();

        /// <summary>
        /// Wraps a subclass's element in a functionResult element whose attributes hold the step
        /// numbers and the exclusion flag. FunctionName is not written here; in the XML, the
        /// child's element name is what tells result kinds apart. XmlConvert writes the flag as
        /// "true" or "false".
        /// </summary>
        protected XElement GetParentXmlElement(XElement functionResultChildXElement)
        {
            return new XElement(XmlNamespacesClass.mns + "functionResult",
                new XAttribute("testProcedureStepNumber", XmlConvert.ToString(TestProcedureStepNumber)),
                new XAttribute("testExecutionSequenceNumber", XmlConvert.ToString(TestExecutionSequenceNumber)),
                new XAttribute("excludeFromPrintedReport", XmlConvert.ToString(ExcludeFromPrintedReport)),
                functionResultChildXElement);
        }

        /// <summary>
        /// Produces text such as "Step [3/7] = name", where 3 is the procedure step number and 7 is
        /// the execution sequence number.
        /// </summary>
        protected string GetBaseLogSummary()
        {
            return (new StringBuilder(
                "Step [" +
                TestProcedureStepNumber.ToString() + "/" +
                TestExecutionSequenceNumber.ToString() + "] = " +
                FunctionName)).ToString();
        }
    }


    /// <summary>
    /// Created by the controller for a step that threw. Its constructor always passes false, so
    /// execution errors are not marked for exclusion from the printed report.
    /// </summary>
    public class StepExecutionErrorResultClass : FunctionResultClass
    {
        public string Message { get; private set; }

        public StepExecutionErrorResultClass(
            string functionName,
            uint testProcedureStepNumber,
            uint testExecutionSequenceNumber,
            string message
            )
            : base(functionName, testProcedureStepNumber, testExecutionSequenceNumber, false)
        {
            Message = message;
        }

        /// <summary>
        /// The result nests as functionResult, then stepExecutionErrorResult, then a message
        /// element that holds the exception text.
        /// </summary>
        public override XElement GetXmlElement()
        {
            XElement stepExceptionResultXElement =
                new XElement( XmlNamespacesClass.mns + "stepExecutionErrorResult",
                    new XElement( XmlNamespacesClass.mns + "message", Message)
                );

            return GetParentXmlElement(stepExceptionResultXElement);
        }

        /// <summary>
        /// Gives text such as "Step [3/7] = name EXECUTION ERROR : message".
        /// </summary>
        public override string GetLogSummary()
        {
            StringBuilder summary = new StringBuilder( GetBaseLogSummary() );
            summary.Append(" EXECUTION ERROR : " + Message );
            return summary.ToString();
        }

    }


    /// <summary>
    /// Shared base for verification results. The controller reads Passed from it to decide whether
    /// to pause a step that has PauseExecutionOnFailure set.
    /// </summary>
    public abstract class DutPointVerificationResultClass : FunctionResultClass
    {
        public string TestDescriptor { get; private set; }
        public string TestPointName { get; private set; }
        public string TestPointID { get; private set; }
        public bool Passed { get; private set; }

        protected DutPointVerificationResultClass( string functionName, uint testProcedureStepNumber, uint testExecutionSequenceNumber, string testDescriptor, string testPointName, string testPointID, bool passed, bool excludeFromPrintedReport)
            : base( functionName, testProcedureStepNumber, testExecutionSequenceNumber, excludeFromPrintedReport)
        {
            TestDescriptor = testDescriptor;
            TestPointName = testPointName;
            TestPointID = testPointID;
            Passed = passed;
        }

        /// <summary>
        /// Marked new, not override, so this version is chosen at compile time only for calls made
        /// from this class and its subclasses. That produces three levels: functionResult wrapping
        /// dutPointVerificationResult wrapping the specific result. XAttribute rejects a null
        /// value, so the descriptor, point name and point ID must be non-null for serialization to
        /// succeed.
        /// </summary>
        protected new XElement GetParentXmlElement(XElement dutPointVerificationResultChildXElement)
        {
            XElement dutPointVerificationResult =
                new XElement( XmlNamespacesClass.mns + "dutPointVerificationResult",
                    new XAttribute("testDescriptor", TestDescriptor),
                    new XAttribute("testPointName", TestPointName),
                    new XAttribute("testPointID", TestPointID),
                    new XAttribute("passed", XmlConvert.ToString(Passed)),
                    dutPointVerificationResultChildXElement
                );
            
            return base.GetParentXmlElement(dutPointVerificationResult);
        }

        /// <summary>
        /// Hides the base version in the same way, appending the point ID and verdict, for example
        /// "Step [3/7] = name [ID] : FAIL".
        /// </summary>
        protected new string GetBaseLogSummary()
        {
            StringBuilder summary = new StringBuilder(base.GetBaseLogSummary());
            summary.Append(" [" + TestPointID + "] : ");
            summary.Append(Passed ? "PASS" : "FAIL");
            return summary.ToString();
        }
    }

    /// <summary>
    /// Records the expected value, measured value and error figures of an analog point check, and
    /// renders them to XML and to a log line.
    /// </summary>
    public class DutPointVerificationResultAnalogClass : DutPointVerificationResultClass
    {
        public double ExpectedValue { get; private set; }
        public double TolerancePercentage { get; private set; }
        public double NominalMaxValue { get; private set; }
        public double MeasuredValue { get; private set; }
        public double AbsoluteError { get; private set; }
        public double RelativeErrorPercentage { get; private set; }
        public double DeviceErrorPercentage { get; private set; }

        /// <summary>
        /// Dereferenced by both GetXmlElement and GetLogSummary, so it must be non-null for either
        /// call to work.
        /// </summary>
        public DecimalValueDisplayFormatClass PreferredValueDisplayFormat { get; private set; }

        public DutPointVerificationResultAnalogClass(
            string testDescriptor,
            string testPointName,
            string testPointID,
            uint testProcedureStepNumber,
            uint testExecutionSequenceNumber,
            bool passed,
            double expectedValue,
            double tolerancePercentage,
            double nominalMaxValue,
            double measuredValue,
            double absoluteError,
            double relativeErrorPercentage,
            double deviceErrorPercentage,
            DecimalValueDisplayFormatClass preferredValueDisplayFormat,
            bool excludeFromPrintedReport
            )
            : base( "verifyDutPointAnalog", testProcedureStepNumber, testExecutionSequenceNumber, testDescriptor, testPointName, testPointID, passed, excludeFromPrintedReport)
        {
            ExpectedValue = expectedValue;
            TolerancePercentage = tolerancePercentage;
            NominalMaxValue = nominalMaxValue;
            MeasuredValue = measuredValue;
            AbsoluteError = absoluteError;
            RelativeErrorPercentage = relativeErrorPercentage;
            DeviceErrorPercentage = deviceErrorPercentage;

            PreferredValueDisplayFormat = preferredValueDisplayFormat;
        }

        /// <summary>
        /// Writes each numeric field with XmlConvert, which uses culture-independent formatting,
        /// then appends the display format's own element.
        /// </summary>
        public override XElement GetXmlElement()
        {
            XElement resultXElement =
                new XElement( XmlNamespacesClass.mns + "dutPointVerificationResultAnalog",
                    new XElement( XmlNamespacesClass.mns + "expectedValue", XmlConvert.ToString(ExpectedValue)),
                    new XElement( XmlNamespacesClass.mns + "tolerancePercentage", XmlConvert.ToString(TolerancePercentage)),
                    new XElement( XmlNamespacesClass.mns + "nominalMaxValue", XmlConvert.ToString(NominalMaxValue)),
                    new XElement( XmlNamespacesClass.mns + "measuredValue", XmlConvert.ToString(MeasuredValue)),
                    new XElement( XmlNamespacesClass.mns + "absoluteError", XmlConvert.ToString(AbsoluteError)),
                    new XElement( XmlNamespacesClass.mns + "relativeErrorPercentage", XmlConvert.ToString(RelativeErrorPercentage)),
                    new XElement( XmlNamespacesClass.mns + "deviceErrorPercentage", XmlConvert.ToString(DeviceErrorPercentage)),
                    PreferredValueDisplayFormat.GetXmlElement()
                );

            return GetParentXmlElement(resultXElement);
        }

        /// <summary>
        /// Both values are formatted against NominalMaxValue by the display format. When that
        /// format applies normalization, a note naming the normalized maximum is appended so the
        /// printed numbers can be interpreted.
        /// </summary>
        public override string GetLogSummary()
        {
            StringBuilder summary = new StringBuilder( GetBaseLogSummary() );
            summary.Append(" - Expected " + this.PreferredValueDisplayFormat.GetFullString(ExpectedValue, NominalMaxValue));
            summary.Append(", measured " + this.PreferredValueDisplayFormat.GetFullString(MeasuredValue, NominalMaxValue));

            if (this.PreferredValueDisplayFormat.ApplyNormalization)
	        {
                 summary.Append(" (Values have been normalized to " + this.PreferredValueDisplayFormat.GetNormalizedMaxValueFullString() + ")");
            }

            return summary.ToString();
        }

    }

    /// <summary>
    /// Integer point check that holds the expected and actual values as long. The function name and
    /// element name are fixed in this class.
    /// </summary>
    public class DutPointVerificationResultIntegerClass : DutPointVerificationResultClass
    {
        public long ExpectedValue { get; private set; }
        public long ActualValue { get; private set; }
        public IntegerValueDisplayFormatClass PreferredValueDisplayFormat { get; private set; }

        public DutPointVerificationResultIntegerClass(
            string testDescriptor,
            string testPointName,
            string testPointID,
            uint testProcedureStepNumber,
            uint testExecutionSequenceNumber,
            bool passed,
            long expectedValue,
            long actualValue,
            IntegerValueDisplayFormatClass preferredValueDisplayFormat,
            bool excludeFromPrintedReport
            )
            : base( "verifyDutPointUnsignedInteger32", testProcedureStepNumber, testExecutionSequenceNumber, testDescriptor, testPointName, testPointID, passed, excludeFromPrintedReport)
        {
            ExpectedValue = expectedValue;
            ActualValue = actualValue;

            PreferredValueDisplayFormat = preferredValueDisplayFormat;
        }

        /// <summary>
        /// The element holds only the two values plus the display format element; there are no
        /// tolerance or error fields here.
        /// </summary>
        public override XElement GetXmlElement()
        {
            XElement resultXElement =
                new XElement( XmlNamespacesClass.mns + "dutPointVerificationResultUnsignedInteger32",
                    new XElement( XmlNamespacesClass.mns + "expectedValue", XmlConvert.ToString(ExpectedValue)),
                    new XElement( XmlNamespacesClass.mns + "actualValue", XmlConvert.ToString(ActualValue)),
                    PreferredValueDisplayFormat.GetXmlElement()
                );

            return GetParentXmlElement(resultXElement);
        }

        /// <summary>
        /// Gives text such as "... : PASS - Expected x, actual y", with both values formatted by
        /// the display format.
        /// </summary>
        public override string GetLogSummary()
        {
            StringBuilder summary = new StringBuilder( GetBaseLogSummary() );
            summary.Append(" - Expected " + this.PreferredValueDisplayFormat.GetFullString(ExpectedValue ) );
            summary.Append(", actual " + this.PreferredValueDisplayFormat.GetFullString(ActualValue));
            return summary.ToString();
        }

    }

    /// <summary>
    /// Energy point check. Unlike the analog result, it has no device error percentage, and its
    /// constructor passes false for the exclusion flag.
    /// </summary>
    public class DutPointVerificationResultEnergyClass : DutPointVerificationResultClass
    {
        public double ExpectedValue { get; private set; }
        public double TolerancePercentage { get; private set; }
        public double NominalMaxValue { get; private set; }
        public double MeasuredValue { get; private set; }
        public double AbsoluteError { get; private set; }
        public double RelativeErrorPercentage { get; private set; }

        public DecimalValueDisplayFormatClass PreferredValueDisplayFormat { get; private set; }

        public DutPointVerificationResultEnergyClass(
            string testDescriptor,
            string testPointName,
            string testPointID,
            uint testProcedureStepNumber,
            uint testExecutionSequenceNumber,
            bool passed,
            double expectedValue,
            double tolerancePercentage,
            double nominalMaxValue,
            double measuredValue,
            double absoluteError,
            double relativeErrorPercentage,
            DecimalValueDisplayFormatClass preferredValueDisplayFormat
            )
            : base( "verifyDutPointEnergy", testProcedureStepNumber, testExecutionSequenceNumber, testDescriptor, testPointName, testPointID, passed, false)
        {
            ExpectedValue = expectedValue;
            TolerancePercentage = tolerancePercentage;
            NominalMaxValue = nominalMaxValue;
            MeasuredValue = measuredValue;
            AbsoluteError = absoluteError;
            RelativeErrorPercentage = relativeErrorPercentage;

            PreferredValueDisplayFormat = preferredValueDisplayFormat;
        }

        /// <summary>
        /// Has the same structure as the analog element, minus deviceErrorPercentage.
        /// </summary>
        public override XElement GetXmlElement()
        {
            XElement resultXElement =
                new XElement( XmlNamespacesClass.mns + "dutPointVerificationResultEnergy",
                    new XElement( XmlNamespacesClass.mns + "expectedValue", XmlConvert.ToString(ExpectedValue)),
                    new XElement( XmlNamespacesClass.mns + "tolerancePercentage", XmlConvert.ToString(TolerancePercentage)),
                    new XElement( XmlNamespacesClass.mns + "nominalMaxValue", XmlConvert.ToString(NominalMaxValue)),
                    new XElement( XmlNamespacesClass.mns + "measuredValue", XmlConvert.ToString(MeasuredValue)),
                    new XElement( XmlNamespacesClass.mns + "absoluteError", XmlConvert.ToString(AbsoluteError)),
                    new XElement( XmlNamespacesClass.mns + "relativeErrorPercentage", XmlConvert.ToString(RelativeErrorPercentage)),
                    PreferredValueDisplayFormat.GetXmlElement()
                );

            return GetParentXmlElement(resultXElement);
        }

        /// <summary>
        /// Formats the values against NominalMaxValue like the analog summary, but never adds a
        /// normalization note.
        /// </summary>
        public override string GetLogSummary()
        {
            StringBuilder summary = new StringBuilder(GetBaseLogSummary());

            summary.Append(" - Expected " + this.PreferredValueDisplayFormat.GetFullString(ExpectedValue, NominalMaxValue));
            summary.Append(", measured " + this.PreferredValueDisplayFormat.GetFullString(MeasuredValue, NominalMaxValue));

            return summary.ToString();
        }

    }


    /// <summary>
    /// Holds the whole bench configuration. Instruments are built before frames because checking a
    /// frame's self-powered supply looks up instruments by name in the instrument dictionary.
    /// </summary>
    public class TestBenchClass
    {
        private XDocument testBenchXDocument;

        /// <summary>
        /// Keyed by each instrument's Name. Dictionary.Add throws ArgumentException on a duplicate
        /// name, so two instruments with the same Name fail the load.
        /// </summary>
        private Dictionary<string, TestInstrumentClass> _testInstrumentDictionary;
        /// <summary>
        /// Keyed by frame Name. As with instruments, a duplicate frame name throws when added.
        /// </summary>
        private Dictionary<string, TestFrameClass> _testFrameDictionary;

        public Dictionary<string, TestInstrumentClass> TestInstrumentDictionary { get { return _testInstrumentDictionary; } }
        public Dictionary<string, TestFrameClass> TestFrameDictionary { get { return _testFrameDictionary; } }

        public TestBenchClass( string filePathAndName)
        {
            // Loading and validation come first; everything below reads the validated document.
            LoadXDocAndValidateWithSchema(filePathAndName);

            _testInstrumentDictionary = new Dictionary<string, TestInstrumentClass>();
            // Every child element of testInstruments is treated as an instrument, whatever its
            // element name.
            foreach (var testInstrumentXElement in testBenchXDocument.Element(XmlNamespacesClass.mns + "testBench").Element(XmlNamespacesClass.mns + "testInstruments").Elements())
            {
                string driverName = testInstrumentXElement.Element(XmlNamespacesClass.mns + "driverName").Value;
                TestInstrumentClass testInstrument;
                // The driver name alone selects the instrument class, and the matching is
                // case-sensitive.
                switch( driverName )
                {
                    case "ManualGenerator3Phase":
                        testInstrument = new ManualGenerator3PhaseClass(testInstrumentXElement);
                        break;
                    case "VeltetoCMC":
                        // All CMCs share the same hardware, so they will share the same instrument instance
                        testInstrument = VeltetoCmcClass.GetSingletonInstance(testInstrumentXElement);
                        break;
                    default:
                        // One unknown driver name fails the whole bench load.
                        throw new DtsTest2Exception("The Test Bench file contains an instrument that has an unknown DriverName of \"" + driverName + "\".");
                }
                _testInstrumentDictionary.Add(testInstrument.Name, testInstrument);
            }

            _testFrameDictionary = new Dictionary<string, TestFrameClass>();
            foreach (var testFrameXElement in testBenchXDocument.Element(XmlNamespacesClass.mns + "testBench").Element(XmlNamespacesClass.mns + "testFrames").Elements())
            {
                // Each frame parses its own nodes and optional supply settings from its element.
                TestFrameClass testFrame = new TestFrameClass(testFrameXElement);

                _testFrameDictionary.Add(testFrame.Name, testFrame);

                // If this test frame has a self-powered DUT power supply, validate the reference in the node database
                if (testFrame.SelfPoweredDutPowerSupply != null)
                {
                    // Check that the Node ID for the self powered dut power supply exists in the test frame node database
                    if (!testFrame.NodeDictionary.Keys.Any(k => k == testFrame.SelfPoweredDutPowerSupply.TestFrameNodeID))
                    {
                        throw new DtsTest2Exception(
                            string.Format("The Test Frame \"{0}\" specifies a Self Powered DUT Power Supply at Node ID of {1} but no Node is defined with that ID.",
                            testFrame.Name,
                            testFrame.SelfPoweredDutPowerSupply.TestFrameNodeID)
                        );
                    }

                    // Get the instrument for that node
                    TestInstrumentClass testInstrument = TestInstrumentDictionary[testFrame.NodeDictionary[testFrame.SelfPoweredDutPowerSupply.TestFrameNodeID].TestInstrumentName];

                    // Check that the instrument specified in the self powered dut power supply configuration implements the appropriate interface
                    if (!(testInstrument is ISelfPoweredDutPowerSupply))
                    {
                        // The instrument must implement ISelfPoweredDutPowerSupply. Otherwise a
                        // frame that names it as its supply is rejected here, at load time.
                        throw new DtsTest2Exception(
                            string.Format("The Test Frame \"{0}\" specifies a Self Powered DUT Power Supply at Node ID of {1} but the Test Instrument at that Node does not implement a Self Powered DUT Poser Supply.",
                            testFrame.Name,
                            testFrame.SelfPoweredDutPowerSupply.TestFrameNodeID)
                        );
                    }

                    // Tie the instrument object from the test instrument dictionary to the configured self powered dut power supply
                    // so that it can be referenced during setup and loop program steps
                    testFrame.SelfPoweredDutPowerSupply.TestInstrument = testInstrument;

                    // Also tie the test instrument configuration in given for that instrument instance in the test frame for the
                    // same reason. (The instrument instances inside each program step can be modified by loops so it is necessary 
                    // to maintain one place where the configuration XML representation for this node can be referenced.)
                    testFrame.SelfPoweredDutPowerSupply.TestInstrumentConfigurationXElement =
                        testFrame.NodeDictionary[testFrame.SelfPoweredDutPowerSupply.TestFrameNodeID].TestInstrumentConfiguration;
                }
            }
        }

        /// <summary>
        /// Returns the frame's instruments keyed by node ID, after calling Activate on each one
        /// with that node's configuration element. The instruments are the shared objects held by
        /// the bench. An instrument used by two nodes is therefore activated once per node, in
        /// enumeration order, and both node IDs refer to the same object.
        /// </summary>
        public Dictionary<uint, TestInstrumentClass> GetActivatedTestFrameInstrumentDictionary(string testFrameName)
        {
            // Lookup the test frame
            if (!_testFrameDictionary.ContainsKey(testFrameName))
            {
                throw new DtsTest2Exception("The Test Bench does not contain a Test Frame with the name \"" + testFrameName + "\".");
            }

            // Keyed by node ID, which is the key type StepExecutionControllerClass expects for its
            // instrument dictionary.
            Dictionary <uint, TestInstrumentClass> testFrameInstrumentDictionary = new Dictionary<uint, TestInstrumentClass>();

            // For each instrument specified in the test frame, get that instance from the test bench
            // (keyed by instrument name), activate it, and add it to the test frame instrumentDictionary (keyed by Node ID)
            foreach (var testFrameNode in _testFrameDictionary[testFrameName].NodeDictionary.Values)
            {
                string installedInstrumentDriverName = testFrameNode.TestInstrumentName;
                // If the node names an instrument that is not in the bench, the dictionary indexer
                // throws KeyNotFoundException before that node is activated. Nodes handled earlier
                // in the loop have already been activated.
                TestInstrumentClass testInstrument = _testInstrumentDictionary[installedInstrumentDriverName];
                testInstrument.Activate(testFrameNode.TestInstrumentConfiguration);
                testFrameInstrumentDictionary.Add(testFrameNode.ID, testInstrument);
            }

            return testFrameInstrumentDictionary;
        }


        /// <summary>
        /// Performs the same lookup as the method above but does not activate anything. The list
        /// can contain the same instance more than once when several nodes name the same
        /// instrument.
        /// </summary>
        public List<TestInstrumentClass> GetTestFrameInstrumentList(string testFrameName)
        {
            // Look up the test frame
            if (!_testFrameDictionary.ContainsKey(testFrameName))
            {
                throw new DtsTest2Exception("The Test Bench does not contain a Test Frame with the name \"" + testFrameName + "\"");
            }

            List<TestInstrumentClass> testInstrumentList = new List<TestInstrumentClass>();

            // For each instrument specified in the test frame, get that instance from the test bench
            // (keyed by instrument name) and add it to the test instrument list
            foreach (var testFrameNode in _testFrameDictionary[testFrameName].NodeDictionary.Values)
            {
                string installedInstrumentDriverName = testFrameNode.TestInstrumentName;
                TestInstrumentClass testInstrument = _testInstrumentDictionary[installedInstrumentDriverName];
                testInstrumentList.Add(testInstrument);
            }

            return testInstrumentList;
        }


    /// <summary>
    /// Loads Test Bench XML file as an XML document and validates the XML file against the schema.
    /// </summary>
    /// <param name="filePathAndName">The Test Bench file to load.</param>
    private void LoadXDocAndValidateWithSchema(string filePathAndName)
        {
            // Cleared first so that a failed load leaves no document from an earlier call.
            testBenchXDocument = null;
            try
            {
                testBenchXDocument = XDocument.Load(filePathAndName);
            }
            catch (Exception ex)
            {
                // Any load failure, such as a missing file or malformed XML, is rethrown as
                // DtsTest2Exception with the original exception as its inner exception.
                throw new DtsTest2Exception( "The Test Bench database file could not be loaded", ex);
            }

            XmlSchemaSet schemaSet = new XmlSchemaSet();
            // The schema file must sit in the directory of the executing assembly. The path is
            // joined with a backslash.
            string schemaFilePathAndName = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + @"\DTSTest2TestBench.xsd";
            // Passing null as the target namespace makes the schema set use the namespace declared
            // inside the schema file.
            schemaSet.Add(null, schemaFilePathAndName);

            // The handler receives both errors and warnings and throws on the first one it sees.
            // Any validation event therefore stops the load, and the exception carries only that
            // one message.
            testBenchXDocument.Validate(schemaSet,
                (o, e) =>
                {
                    throw new DtsTest2Exception("The Test Bench database failed to validate against the schema. " + e.Message);
                }
            );
        }
    }

 
    /// <summary>
    /// Built from one testFrame element. Explicit string casts on XElement and XAttribute give null
    /// when the element or attribute is absent, so those properties can be null.
    /// </summary>
    public class TestFrameClass
    {
        private Dictionary<uint, TestFrameNodeClass>  _nodeDictionary;

        public string Name { get; private set; }
        public string TargetDutList { get; private set; }
        public string Description { get; private set; }
        public Dictionary<uint, TestFrameNodeClass> NodeDictionary { get { return _nodeDictionary; } }
        public SelfPoweredDutPowerSupplyClass SelfPoweredDutPowerSupply { get; private set; }

        public TestFrameClass(XElement testFrameXElement)
        {
            Name = (string)testFrameXElement.Attribute("name");
            TargetDutList = (string)testFrameXElement.Element(XmlNamespacesClass.mns + "targetDutList");
            Description = (string)testFrameXElement.Element(XmlNamespacesClass.mns + "description");

            // Nodes are keyed by ID. A repeated ID makes Dictionary.Add throw, which fails the
            // frame and with it the bench load.
            _nodeDictionary = new Dictionary<uint, TestFrameNodeClass>();
            var testInstallationNodeElementList = testFrameXElement.Element(XmlNamespacesClass.mns + "nodes").Elements();
            foreach (var nodeXElement in testInstallationNodeElementList)
            {
                TestFrameNodeClass testFrameNode = new TestFrameNodeClass(nodeXElement);
                _nodeDictionary.Add(testFrameNode.ID, testFrameNode);
            }

            // The element is optional. When it is absent the property stays null, which is the
            // condition TestBenchClass tests before validating the supply.
            var selfPoweredDutPowerSupplyXElement = testFrameXElement.Element(XmlNamespacesClass.mns + "selfPoweredDutPowerSupply");
            if (selfPoweredDutPowerSupplyXElement != null)
            {
                SelfPoweredDutPowerSupply = new SelfPoweredDutPowerSupplyClass(selfPoweredDutPowerSupplyXElement);
            }
        }

        /// <summary>
        /// Two frames are equal when their names match, which agrees with GetHashCode using Name.
        /// </summary>
        public override bool Equals(Object Other)
        {
            var otherTestFrame = Other as TestFrameClass;
            if (otherTestFrame == null) return false;
            return this.Name == otherTestFrame.Name;
        }

        public override int GetHashCode()
        {
            return Name.GetHashCode();
        }
    }

    /// <summary>
    /// One node of a frame, linking a numeric node ID to a named bench instrument and that node's
    /// configuration element.
    /// </summary>
    public class TestFrameNodeClass
    {
        public uint ID { get; private set; }
        public string TestInstrumentName { get; private set; }
        public XElement TestInstrumentConfiguration { get; private set; }

        public TestFrameNodeClass(XElement nodeXElement)
        {
            // The ID attribute must be present. XmlConvert.ToUInt32 throws on text that is not a
            // number and on values outside the uint range, for example "-1".
            ID = XmlConvert.ToUInt32(nodeXElement.Attribute("ID").Value);
            TestInstrumentName = (string)nodeXElement.Element(XmlNamespacesClass.mns + "testInstrumentName");
            // Keeps the configuration element itself. GetActivatedTestFrameInstrumentDictionary
            // passes it to Activate, and TestBenchClass also ties it to the self-powered supply.
            TestInstrumentConfiguration = nodeXElement.Element(XmlNamespacesClass.mns + "testInstrumentConfiguration");
        }

        /// <summary>
        /// Nodes compare equal by ID alone, which is consistent with the ID-based hash code.
        /// </summary>
        public override bool Equals(Object Other)
        {
            var otherTestFrameNode = Other as TestFrameNodeClass;
            if (otherTestFrameNode == null) return false;
            return this.ID == otherTestFrameNode.ID;
        }

        public override int GetHashCode()
        {
            return ID.GetHashCode();
        }
    }
}
