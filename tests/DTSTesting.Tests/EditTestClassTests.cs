using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using NorvaZa;
using Xunit;
using ZenveTro;

namespace DTSTesting.Tests
{
    /// <summary>
    /// The meter stand-in (stubs/MeterStandIn, slave address 1) on a free loopback port, with the
    /// DTS305Data layer over it as DradeVik makes it, and a master of the test's own to set the
    /// values the meter measures.
    /// </summary>
    public sealed class Meter : IDisposable
    {
        readonly Process process;
        readonly MbusTcpMasterProtocol testMaster = new MbusTcpMasterProtocol();
        public readonly DTS305Data Dts305;

        public Meter()
        {
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MeterStandIn.exe");
            process = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" --tcp 127.0.0.1:0")
            { UseShellExecute = false, RedirectStandardOutput = true });
            string ready = process.StandardOutput.ReadLine();   // READY tcp=127.0.0.1:PORT
            short port = (short)int.Parse(ready.Substring(ready.LastIndexOf(':') + 1));
            Assert.Equal(0, testMaster.openProtocol("127.0.0.1", port));
            MbusTcpMasterProtocol master = new MbusTcpMasterProtocol();
            Assert.Equal(0, master.openProtocol("127.0.0.1", port));
            Dts305 = new DTS305Data(master, 1, false);
        }

        public void Write(int reg32, int value)
        {
            Assert.Equal(0, testMaster.writeMultipleLongInts(1, DTS305Data.Ref(reg32), new int[] { value }));
        }

        public void Dispose()
        {
            Dts305.End();
            if (!process.HasExited)
                process.Kill();
            process.WaitForExit();
        }
    }

    public class EditTestClassTests : IClassFixture<Meter>
    {
        const int VlnA = DTS305Data.ValuesReg32, Ia = DTS305Data.ValuesReg32 + 12;
        readonly Meter meter;

        public EditTestClassTests(Meter meter)
        {
            this.meter = meter;
        }

        /// <summary>
        /// The test data set as DradeVik loads it, holding a test of the given Test rows
        /// (step, tag, expected value, pass percentage), shown in an EditTestClass.
        /// </summary>
        EditTestClass Show(DataSet dstest, params object[][] tests)
        {
            dstest.ReadXmlSchema(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DTSTestResult.xsd"));
            dstest.Tables["TestProc"].Columns["TestProcID"].AutoIncrement = true;
            dstest.Tables["Result"].Columns["AbsoluteError"].Expression = "Sample - ExpectedValue";
            dstest.Tables["Result"].Columns["RelativeError"].Expression = "AbsoluteError / (ExpectedValue) * 100";
            DataRow proc = dstest.Tables["TestProc"].Rows.Add(null, "NewTest", "NewTest.xml");
            foreach (object[] test in tests)
                dstest.Tables["Test"].Rows.Add(null, proc["TestProcID"], test[0], test[1], test[2], test[3]);

            EditTestClass etc = new EditTestClass();
            etc.Dtsdata = meter.Dts305;
            etc.Dstest = dstest;
            etc.Dstags = ProcedureEditorTests.Tags();
            return etc;
        }

        [Fact]
        public void RunningAStepRecordsAPassWithinThePercentageAndAFailOutsideIt()
        {
            meter.Write(VlnA, 2305);    // 230.5 V
            meter.Write(Ia, 5200);      // 5.2 A
            DataSet dstest = new DataSet("DTSTestResult");
            EditTestClass etc = Show(dstest, new object[] { 1, VlnA, 230.0, 1.0 }, new object[] { 1, Ia, 5.0, 1.0 });

            etc.RunTest(true);

            DataTable results = dstest.Tables["Result"];
            Assert.Equal(2, results.Rows.Count);
            Assert.Equal(new object[] { 230.5, 230.0, true }, new[] { results.Rows[0]["Sample"], results.Rows[0]["ExpectedValue"], results.Rows[0]["Pass"] });
            Assert.Equal(5.2, (double)results.Rows[1]["Sample"], 9);
            Assert.False((bool)results.Rows[1]["Pass"]);
            Assert.Equal(4.0, (double)results.Rows[1]["RelativeError"], 9);

            // The result is saved as DradeVik saves it, the results nested in their tests.
            string file = Path.GetTempFileName();
            dstest.Tables["TestProc"].WriteXml(file, true);
            etc.SaveProperties();
            DataSet saved = new DataSet();
            saved.ReadXmlSchema(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DTSTestResult.xsd"));
            saved.Tables["TestProc"].ReadXml(file);
            File.Delete(file);
            Assert.Equal(2, saved.Tables["Result"].Rows.Count);
            Assert.Equal(false, saved.Tables["Test"].Rows[1].GetChildRows("Test_Result")[0]["Pass"]);
        }

        [Fact]
        public void SteppingMeasuresOneStepAtATime()
        {
            meter.Write(VlnA, 1200);
            DataSet dstest = new DataSet("DTSTestResult");
            EditTestClass etc = Show(dstest, new object[] { 2, VlnA, 120.0, 1.0 }, new object[] { 1, VlnA, 230.0, 1.0 });
            int pending = 0;
            etc.NextTestStepPendingEvent += () => pending++;

            etc.RunTest(false);
            Assert.Equal(1, pending);
            Assert.Equal(0, dstest.Tables["Result"].Rows.Count);

            etc.ExecuteNextTestStep();
            Assert.Equal(2, pending);
            DataRow step1 = dstest.Tables["Result"].Rows[0];
            Assert.Equal(new object[] { 1, 120.0, false }, new[] { dstest.Tables["Test"].Rows.Find(step1["TestID"])["StepNo"], step1["Sample"], step1["Pass"] });

            etc.ExecuteNextTestStep();
            Assert.Equal(2, pending);
            Assert.Equal(2, dstest.Tables["Result"].Rows.Count);
            Assert.Equal(true, dstest.Tables["Result"].Rows[1]["Pass"]);
        }

        [Fact]
        public void AQuantityTheMeterCannotReadStopsTheRun()
        {
            DataSet dstest = new DataSet("DTSTestResult");
            EditTestClass etc = Show(dstest, new object[] { 1, 99999, 1.0, 1.0 });

            Assert.Throws<InvalidOperationException>(() => etc.RunTest(true));
            Assert.Equal(0, dstest.Tables["Result"].Rows.Count);
        }
    }
}
