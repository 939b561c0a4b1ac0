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
        public void AQuantityTheMeterCannotReadStopsTheRun()
        {
            DataSet dstest = new DataSet("DTSTestResult");
            EditTestClass etc = Show(dstest, new object[] { 1, 99999, 1.0, 1.0 });

            Assert.Throws<InvalidOperationException>(() => etc.RunTest(true));
            Assert.Equal(0, dstest.Tables["Result"].Rows.Count);
        }
    }
}
