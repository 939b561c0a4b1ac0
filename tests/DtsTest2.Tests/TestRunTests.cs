/*
 * Runs DtsTest2 procedures end to end against a MeterStandIn.exe process reached over Modbus TCP.
 * The Meter fixture starts that process and opens two connections to it: one for the tests' own
 * register reads and writes, and one used by DTS305Data. The fixture is shared by every test in
 * the class. Tests either build the run control form on a separate UI thread and drive it with a
 * timer, or step a StepExecutionControllerClass or ProgramEngineClass directly over procedures
 * built from the bundled template. Meter registers must be written before a run, since the
 * procedure's checks read them back.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Xml.Schema;
using NorvaZa;
using Xunit;
using ZenveTro;

namespace DtsTest2.Tests
{
    /// <summary>
    /// The meter stand-in (stubs/MeterStandIn, slave address 1) on a free loopback port, and the
    /// DTS305Data layer over it, with the meter's identity and configuration read.
    /// </summary>
    public sealed class Meter : IDisposable
    {
        /// <summary>
        /// The meter process; Dispose kills it if it is still running.
        /// </summary>
        readonly Process process;
        /// <summary>
        /// A connection of its own for Write and Read, so test setup does not share a protocol
        /// object with DTS305Data.
        /// </summary>
        readonly MbusTcpMasterProtocol testMaster = new MbusTcpMasterProtocol();
        readonly MbusTcpMasterProtocol dts305Master = new MbusTcpMasterProtocol();
        public readonly DTS305Data Dts305;

        public Meter()
        {
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MeterStandIn.exe");
            // Port 0 lets the process choose its port, which it reports on its first output line.
            process = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" --tcp 127.0.0.1:0")
            { UseShellExecute = false, RedirectStandardOutput = true });
            string ready = process.StandardOutput.ReadLine();   // READY tcp=127.0.0.1:PORT
            // The port is parsed from the text after the last colon of the ready line.
            short port = (short)int.Parse(ready.Substring(ready.LastIndexOf(':') + 1));
            // The test treats any nonzero return from openProtocol as a failure of the fixture.
            Assert.Equal(0, testMaster.openProtocol("127.0.0.1", port));
            Assert.Equal(0, dts305Master.openProtocol("127.0.0.1", port));
            // Slave address 1, the same address Write and Read use.
            Dts305 = new DTS305Data(dts305Master, 1, false);
            // Identity, measurement configuration and DradeVik data are read once here, so every
            // test starts from a DTS305Data that has already loaded them.
            Dts305.readDTSIDInfo();
            Dts305.readMEAConfigInfo();
            Dts305.readDradeVik();
        }

        public void Write(int reg32, int value)
        {
            // The register index goes through DTS305Data.Ref, and exactly one 32-bit value is
            // written to slave 1.
            Assert.Equal(0, testMaster.writeMultipleLongInts(1, DTS305Data.Ref(reg32), new int[] { value }));
        }

        /// <summary>
        /// Reads one 32-bit value back over the test connection, used to check what a run wrote to
        /// the meter.
        /// </summary>
        public int Read(int reg32)
        {
            int[] value = new int[1];
            Assert.Equal(0, testMaster.readMultipleLongInts(1, DTS305Data.Ref(reg32), value));
            return value[0];
        }

        public void Dispose()
        {
            // DTS305Data is ended before the connections it uses are closed. The process is killed
            // last, and WaitForExit makes sure it is gone before Dispose returns.
            Dts305.End();
            testMaster.closeProtocol();
            dts305Master.closeProtocol();
            if (!process.HasExited)
                process.Kill();
            process.WaitForExit();
        }
    }

    /// <summary>
    /// Every test shares the one Meter, so register values written by one test stay in the meter
    /// for later tests.
    /// </summary>
    public class TestRunTests : IClassFixture<Meter>
    {
        /// <summary>
        /// Procedure, bench and schema files are read from the test output folder.
        /// </summary>
        static readonly string dataDirectory = AppDomain.CurrentDomain.BaseDirectory;
        readonly Meter meter;

        public TestRunTests(Meter meter)
        {
            this.meter = meter;
        }

        /// <summary>
        /// A procedure file holding the given program steps.
        /// </summary>
        static string WriteProcedure(params string[] programSteps)
        {
            // The header elements come from the bundled procedure; only the children of program
            // are replaced, so test procedures differ only in their steps.
            XNamespace mns = XmlNamespacesClass.mns;
            XDocument procedure = XDocument.Load(Path.Combine(dataDirectory, "TestProcedure.xml"));
            XElement program = procedure.Root.Element(mns + "program");
            program.RemoveNodes();
            foreach (string programStep in programSteps)
                program.Add(XElement.Parse("<programStep xmlns='" + mns.NamespaceName + "'>" + programStep + "</programStep>"));
            // A GUID in the file name keeps files from different tests and repeated runs apart.
            string fileName = Path.Combine(Path.GetTempPath(), "DtsTest2Procedure" + Guid.NewGuid().ToString("N") + ".xml");
            procedure.Save(fileName);
            return fileName;
        }

        static T Field<T>(object owner, string name)
        {
            // Reads a private instance field by name. A misspelled name gives a null FieldInfo,
            // and GetValue then throws NullReferenceException.
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>
        /// Runs a procedure on the bench's frame through the run control form, as the launch panel
        /// opens it: Run (F5), each operator dialog answered with OK (the data entry one after typing
        /// entry), Close once the result is in. The dialogs shown on the form's thread, the
        /// program's one UI thread, are noted. Returns the results of the run.
        /// </summary>
        List<FunctionResultClass> Run(string procedureFile, string entry, List<Type> dialogsShown, out TestProcedureResultClass testProcedureResult)
        {
            TestBenchClass testBench = new TestBenchClass(Path.Combine(dataDirectory, "TestBench.xml"));
            // The frame's self-powered supply is placed in the process-wide singleton before the
            // form is created.
            SelfPoweredDutPowerSupplyClass.SingletonInstance = testBench.TestFrameDictionary["Frame A"].SelfPoweredDutPowerSupply;
            TestProcedureResultClass result = null;
            // The form runs on a thread with its own message loop, so the test thread can give up
            // on Join instead of blocking in ShowDialog.
            Thread ui = new Thread(() =>
            {
                using (RunControlForm form = new RunControlForm(RunControlForm.DutIdentificationSource.ExtractFromDut, procedureFile, testBench, "Frame A", "Tester", "Comment", "",
                    new Dictionary<string, object> { { "GenericDTS305", meter.Dts305 } },
                    new TestProcedureResultClass.CustomerInformationClass { Name = "Customer", AddressLine1 = "1 Road", AddressLine2 = "", City = "Town", State = "ST", Zip = "12345", Country = "Land", PurchaseOrder = "PO-1" },
                    new TestProcedureResultClass.EnvironmentClass { TemperatureDegreesF = 71.5, RelativeHumidityPercentage = 40 }, false, false))
                using (System.Windows.Forms.Timer operatorTimer = new System.Windows.Forms.Timer { Interval = 100, Enabled = true })
                {
                    // Makes sure F5 is sent only once, on the first tick where the run button is
                    // enabled.
                    bool started = false;
                    operatorTimer.Tick += (sender, e) =>
                    {
                        // ToList takes a snapshot of the open dialogs, because clicking OK closes
                        // them and changes OpenForms.
                        foreach (OperatorDialog dialog in Application.OpenForms.OfType<OperatorDialog>().Where(d => d.Visible).ToList())
                        {
                            // Only dialogs owned by this thread are recorded. Dialogs from other
                            // threads are still answered but not listed.
                            if (!dialog.InvokeRequired)
                                dialogsShown.Add(dialog.GetType());
                            foreach (TextBox textBox in dialog.Controls.OfType<TextBox>())
                                textBox.Text = entry;
                            dialog.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick();
                        }
                        // The assignment inside the condition sets started once the control is
                        // enabled. F5 is passed to the form's own KeyDown handler, as a real key
                        // press would be.
                        if (!started && (started = Field<RunButtonUserControl>(form, "RunButtonUserControl").ControlEnabled))
                            typeof(RunControlForm).GetMethod("RunControlForm_KeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form, new KeyEventArgs(Keys.F5) });
                        // An enabled save button is taken as the sign that the run has finished
                        // and its result is in, so the form is closed at that point.
                        if (Field<Button>(form, "LastResultSaveButton").Enabled)
                            Field<Button>(form, "CloseButton").PerformClick();
                    };
                    form.ShowDialog();
                    // Read after ShowDialog returns but before the using block disposes the form.
                    result = Field<TestProcedureResultClass>(form, "lastTestProcedureResult");
                }
            }) { IsBackground = true };
            ui.Start();
            // The whole run gets two minutes. Because the thread is a background thread, a hung
            // form does not keep the test process alive.
            Assert.True(ui.Join(TimeSpan.FromMinutes(2)), "The run control form froze or did not complete the run.");
            testProcedureResult = result;
            return result.FunctionResultList;
        }

        static bool[] Passes(List<FunctionResultClass> results, string testPointID)
        {
            // Returns one bool per verification of that point, in run order; a check inside a loop
            // gives several.
            return results.OfType<DutPointVerificationResultClass>().Where(r => r.TestPointID == testPointID).Select(r => r.Passed).ToArray();
        }

        /// <summary>
        /// Sets the register values that the bundled TestProcedure.xml checks; the note on each
        /// line gives the outcome it produces.
        /// </summary>
        void WriteMeterValues()
        {
            meter.Write(DTS305Data.ValuesReg32 + 0, 2301);          // Vln a 230.1 V: within 0.5 % of 300 V of 230 V
            meter.Write(DTS305Data.ValuesReg32 + 12, 4000);         // I a 4.000 A: 5 A expected, fails
            meter.Write(DTS305Data.ValuesReg32 + 20, 5000);         // frequency a 50.00 Hz: the loop's second pass
            meter.Write(DTS305Data.ValuesReg32 + 24, 9200);         // P a 920.0 W, what the calibration expects of 230 V, 4 A
            meter.Write(DTS305Data.RawsReg32 + 15, 100);            // zero crossings a, that the calibration divides by
            meter.Write(DTS305Data.DACReg32, 0x1234);               // read into a variable, written to the next register
            meter.Write(DTS305Data.DACReg32 + 2, 0x000F);           // bits 0x00F0 set, then 0x000F cleared
            meter.Write(DTS305Data.GeneralInputCounterReg32, 20);   // the looped-back counter saw the 20 pulses
        }

        [Fact]
        public void ProcedureWithEachGroupOfStepsRunsToCompletionOnTheStandIns()
        {
            WriteMeterValues();
            List<Type> dialogsShown = new List<Type>();

            TestProcedureResultClass testProcedureResult;
            // 4321 is typed into every data entry dialog, and the run writes it to DACReg32 + 3,
            // as a later assertion checks.
            List<FunctionResultClass> results = Run(Path.Combine(dataDirectory, "TestProcedure.xml"), "4321", dialogsShown, out testProcedureResult);

            Assert.Empty(results.OfType<StepExecutionErrorResultClass>().Select(r => r.Message));
            Assert.Equal(new[] { true }, Passes(results, "S_vlna"));
            Assert.Equal(new[] { false }, Passes(results, "S_ia"));
            Assert.Equal(new[] { true }, Passes(results, "DTSSerialNumber"));
            Assert.Equal(new[] { true }, Passes(results, "AO1"));
            Assert.Equal(new[] { true }, Passes(results, "GC1"));
            Assert.Equal(new[] { false }, Passes(results, "IO2"));   // no pulses reach the test set's counter
            Assert.Equal(new[] { false, true, false }, Passes(results, "S_frqa"));   // expected 40, 50, 60 Hz
            Assert.Equal(0x1234, meter.Read(DTS305Data.DACReg32 + 1));
            // Bits 0x00F0 set and 0x000F cleared on the starting value 0x000F give 0x00F0.
            Assert.Equal(0x00F0, meter.Read(DTS305Data.DACReg32 + 2));
            Assert.Equal(4321, meter.Read(DTS305Data.DACReg32 + 3));
            // Distinct keeps first appearances in order, so this also checks the order in which
            // each dialog type was first shown.
            Assert.Equal(new[] { typeof(ManualOutputSetDialog), typeof(PromptDialog), typeof(PromptForDataEntryDialog) }, dialogsShown.Distinct());
            Assert.False(testProcedureResult.AllTestsPassed);
            // Four failed point checks: S_ia, IO2, and the 40 Hz and 60 Hz frequency passes.
            Assert.Equal(4u, testProcedureResult.DutPointVerificationFailureCount);
        }

        [Fact]
        public void SavingTheResultWritesAValidResultFileAndAPdfReport()
        {
            WriteMeterValues();
            TestProcedureResultClass testProcedureResult;
            // Entry 1 answers the data entry dialog; this test only checks the saved files.
            Run(Path.Combine(dataDirectory, "TestProcedure.xml"), "1", new List<Type>(), out testProcedureResult);
            string resultFile = Path.Combine(Path.GetTempPath(), "DtsTest2Result" + Guid.NewGuid().ToString("N") + ".mltpr");
            string pdfFile = Path.ChangeExtension(resultFile, ".pdf");

            testProcedureResult.Save(resultFile);
            new PdfReportType2Class(testProcedureResult).Save(pdfFile);

            XmlSchemaSet schemas = new XmlSchemaSet();
            schemas.Add(null, Path.Combine(dataDirectory, "DTSTest2TestProcedureResult.xsd"));
            XDocument saved = XDocument.Load(resultFile);
            // Any schema error or warning fails the test through this callback.
            saved.Validate(schemas, (o, e) => Assert.Fail(e.Message));
            Assert.Contains("10305001", saved.Descendants(XmlNamespacesClass.mns + "serialNumber").First().Value);
            Assert.Equal("false", saved.Descendants(XmlNamespacesClass.mns + "allTestsPassed").Single().Value);
            byte[] pdf = File.ReadAllBytes(pdfFile);
            // Checks the PDF header bytes and a minimum size of 5000 bytes.
            Assert.Equal("%PDF", System.Text.Encoding.ASCII.GetString(pdf, 0, 4));
            Assert.True(pdf.Length > 5000);
        }

        [Fact]
        public void LoopRunsItsBodyUntilTheValuePassesTheEndValue()
        {
            // The loop goes from 0 to 1 in steps of 0.25 and takes the supply voltage from the
            // loop value. The delay after endLoop shows that the run continues past the loop.
            string procedure = WriteProcedure(
                "<startLoop startValue='0' endValue='1' increment='0.25' />",
                "<setDutPowerSupply testFrameNodeID='1'><voltage useLoopValue='true'>0</voltage></setDutPowerSupply>",
                "<endLoop />",
                "<delay timeMs='1' />");
            StepExecutionControllerClass controller = new StepExecutionControllerClass(new Dts305DutClass(meter.Dts305),
                new TestProcedureClass(procedure).ProgramStepList, new Dictionary<uint, TestInstrumentClass>());
            List<string> executed = new List<string>();
            // Only Executing messages are counted, so each step run adds exactly one name.
            controller.StepExecutionEvent += (type, step, sequenceNumber, message) => { if (message == "Executing") executed.Add(step.FunctionName); };

            bool pause, completed;
            do
            {
                // Each call runs one step, and the loop ends when the controller reports
                // completion.
                controller.ExecuteNextProgramStep(out pause, out completed);
            } while (!completed);

            Assert.Equal(5, executed.Count(name => name == "setDutPowerSupply"));   // 0, 0.25, 0.5, 0.75, 1
            // startLoop runs only once, the body follows it directly, and endLoop follows the
            // body.
            Assert.Equal(new[] { "startLoop", "setDutPowerSupply", "endLoop" }, executed.Take(3));
            Assert.Equal("delay", executed.Last());
        }

        [Fact]
        public void EndLoopWithoutAStartLoopEndsTheRunWithItsError()
        {
            string procedure = WriteProcedure("<delay timeMs='1' />", "<endLoop />", "<delay timeMs='2' />");
            StepExecutionControllerClass controller = new StepExecutionControllerClass(new Dts305DutClass(meter.Dts305),
                new TestProcedureClass(procedure).ProgramStepList, new Dictionary<uint, TestInstrumentClass>());

            bool pause, completed;
            // calls caps the loop at ten steps in case the error does not end the run.
            int calls = 0;
            do
            {
                controller.ExecuteNextProgramStep(out pause, out completed);
            } while (!completed && ++calls < 10);

            Assert.True(completed);
            StepExecutionErrorResultClass error = controller.ProgramFunctionResultList.OfType<StepExecutionErrorResultClass>().Single();
            // The error is tied to the endLoop, the second step executed.
            Assert.Equal(2u, error.TestExecutionSequenceNumber);
            Assert.StartsWith("Attempting to execute an End Loop function without a matching Start Loop.", error.Message);
        }

        /// <summary>
        /// An energy check of one second on the test set's counter, which sees no pulses: the step
        /// waits for its channel's own timeout (after the counter card's 5 s boot) and reports it.
        /// </summary>
        [Fact]
        public void PulseEnergyCheckWaitsForItsChannelsOwnTimeout()
        {
            string procedure = WriteProcedure(
                "<verifyDutPulseOutputSetEnergy testFrameNodeID='1'><testDescriptor>Energy</testDescriptor><measurementSet><measurement>" +
                "<pulseOutputSet><pulseOutput><pulseOutputName>IO1</pulseOutputName><pulseCounterChannel>1</pulseCounterChannel></pulseOutput></pulseOutputSet>" +
                "<expectedValue>1</expectedValue><energyPerPulseWattHours>0.1</energyPerPulseWattHours><tolerancePercentage>1</tolerancePercentage>" +
                "<preferredValueDisplayFormat><unitAbreviation>Wh</unitAbreviation><unitMultiplyingPrefix>none</unitMultiplyingPrefix><decimalPlaces>2</decimalPlaces></preferredValueDisplayFormat>" +
                "</measurement></measurementSet><accumulationTimeS>1</accumulationTimeS></verifyDutPulseOutputSetEnergy>");
            TestBenchClass testBench = new TestBenchClass(Path.Combine(dataDirectory, "TestBench.xml"));
            // Activated instruments for Frame A; they are deactivated once the run completes.
            Dictionary<uint, TestInstrumentClass> instruments = testBench.GetActivatedTestFrameInstrumentDictionary("Frame A");
            StepExecutionControllerClass controller = new StepExecutionControllerClass(new Dts305DutClass(meter.Dts305),
                new TestProcedureClass(procedure).ProgramStepList, instruments);

            bool pause, completed;
            do
            {
                controller.ExecuteNextProgramStep(out pause, out completed);
            } while (!completed);
            foreach (TestInstrumentClass instrument in instruments.Values)
                instrument.Deactivate();

            StepExecutionErrorResultClass error = controller.ProgramFunctionResultList.OfType<StepExecutionErrorResultClass>().Single();
            Assert.StartsWith("No starting pulse was detected on Channel 1 of the Pulse Counter.", error.Message);
        }

        [Fact]
        public void TenDigitEntryIsTakenOnlyWhereItsVariableHoldsIt()
        {
            // Digits10 allows ten digits, but OK is enabled only while the value fits in 32
            // unsigned bits: 4294967295 is the largest such value, and 5000000000 is beyond it.
            using (PromptForDataEntryDialog dialog = new PromptForDataEntryDialog("Serial number", PromptForDataEntryFunctionClass.EntryRestrictions.Digits10))
            {
                TextBox entry = dialog.Controls.OfType<TextBox>().Single();
                Button ok = dialog.Controls.OfType<Button>().Single(b => b.Text == "OK");

                entry.Text = "4294967295";
                Assert.True(ok.Enabled);
                entry.Text = "5000000000";
                Assert.False(ok.Enabled);
            }
        }

        [Fact]
        public void ProcedureThatBreaksItsSchemaIsRefusedWithTheSchemasMessage()
        {
            // soon is not a number, so the timeMs attribute breaks the schema.
            string procedure = WriteProcedure("<delay timeMs='soon' />");

            // The procedure is validated in the TestProcedureClass constructor.
            DtsTest2Exception refusal = Assert.Throws<DtsTest2Exception>(() => new TestProcedureClass(procedure));

            Assert.StartsWith("The Test Procedure failed to validate against the schema.", refusal.Message);
            Assert.Contains("timeMs", refusal.Message);
        }

        [Fact]
        public void SingleStepPausesAfterEachStepAndStopGoesBackToTheStart()
        {
            string procedure = WriteProcedure("<delay timeMs='1' />", "<delay timeMs='2' />", "<delay timeMs='3' />");
            TestBenchClass testBench = new TestBenchClass(Path.Combine(dataDirectory, "TestBench.xml"));
            List<string> events = new List<string>();
            using (ProgramEngineClass programEngine = new ProgramEngineClass(new Dts305DutClass(meter.Dts305), new TestProcedureClass(procedure), "Frame A", testBench))
            {
                // Events arrive from the engine's thread, so each add to the list is locked.
                programEngine.ProgramExecutionStateChangeEvent += state => { lock (events) events.Add(state.ToString()); };
                programEngine.StepExecutionEvent += (type, step, sequenceNumber, message) => { lock (events) events.Add(step.StepNumber + "/" + sequenceNumber); };
                programEngine.Activate();
                // Commands are spaced 400 ms apart so each can settle before the next; the
                // assertion depends on this timing.
                foreach (Action command in new Action[] { programEngine.SingleStep, programEngine.SingleStep, programEngine.Stop, programEngine.SingleStep })
                {
                    Thread.Sleep(400);
                    command();
                }
                Thread.Sleep(400);
            }

            // Consecutive duplicate events are dropped before comparing. Each SingleStep runs one
            // step and pauses. After Stop the engine is ReadyToStart, and the next SingleStep runs
            // sequence 1 again.
            Assert.Equal(new[] { "ReadyToStart", "0/1", "Paused", "0/2", "Paused", "ReadyToStart", "0/1", "Paused" }, events.Where((e, i) => i == 0 || e != events[i - 1]));
        }
    }
}
