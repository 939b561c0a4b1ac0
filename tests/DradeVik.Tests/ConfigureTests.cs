/*
 * Checks the Configure window and its file, user map, logging and display work by running named
 * scenarios in a child process against the MeterStandIn fixture that the class shares. Run makes
 * each scenario run at most once per class and caches what it printed, so several facts read the
 * same run of "configure-tabs". A fact looks for lines in that text and reads the meter's 32-bit
 * registers back through the fixture. Those registers therefore show the meter as the scenario's
 * child left it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using NorvaZa;
using Xunit;

namespace DradeVik.Tests
{
    /// <summary>
    /// Configure, File open and save, the user map, in-meter logging and the display, each a
    /// scenario of ConfigureScenarios.cs run once in a child process against the meter stand-in.
    /// </summary>
    public class ConfigureTests : IClassFixture<MeterStandIn>
    {
        /// <summary>
        /// Static because xUnit builds a new instance of the class for each fact. It is keyed by
        /// scenario name only, since every fact here uses the one fixture meter.
        /// </summary>
        static readonly Dictionary<string, string> outputs = new Dictionary<string, string>();
        readonly MeterStandIn meter;

        public ConfigureTests(MeterStandIn meter)
        {
            this.meter = meter;
        }

        /// <summary>
        /// The first fact to ask for a scenario runs it while holding the lock. A fact asking at
        /// the same time waits, up to the 180000 ms timeout, and then gets the cached text instead
        /// of starting a second child.
        /// </summary>
        string Run(string scenario)
        {
            lock (outputs)
            {
                if (!outputs.ContainsKey(scenario))
                {
                    // A home of its own: the settings the window saves (file paths) stay there.
                    string home = Path.Combine(Path.GetTempPath(), "DradeVikHome" + meter.TcpPort + scenario);
                    // Child.Scenario wipes and recreates home before starting the child, kills it
                    // after 180000 ms, and returns whatever it printed by then.
                    outputs[scenario] = Child.Scenario(scenario, meter.TcpPort, home, 180000);
                    Directory.Delete(home, true);
                }
                return outputs[scenario];
            }
        }

        [Fact]
        public void ConfigureShowsEveryTabAndAPlugInFromLoadable()
        {
            string output = Run("configure-tabs");
            // The trailing \n makes Plug-In the last tab on the line, so any tab listed after it
            // would fail the match.
            Assert.Contains("tabs=Electrical,Communications,In / Out,Time,Other,Display,User Map,In-Meter Logging,Plug-In\n", output);
            Assert.Contains("plug-in meter=True", output);
            Assert.Contains("selected=Time focus in it=True", output);
            Assert.DoesNotContain("window got=Configure", output);
        }

        [Fact]
        public void EachTabDownloadsItsValueAndUploadShowsItAgain()
        {
            string output = Run("configure-tabs");
            Assert.Equal(100, meter.Read(DTS305Data.DradeVikReg32 + 4, 1)[0]);       // CT rating 1
            Assert.Equal(19200, meter.Read(DTS305Data.CPUConfigReg32 + 9, 1)[0]);    // serial port 2
            Assert.Equal(new[] { 0x20000000, DTS305Data.ValuesReg32 + 32 }, meter.Read(DTS305Data.FunctionsReg32, 2));   // IO 1 threshold on Q a
            Assert.Contains("uploaded=100 19200 " + (DTS305Data.ValuesReg32 + 32), output);
        }

        [Fact]
        public void AValueTheControlRefusesIsRefusedWithItsMessage()
        {
            string output = Run("configure-tabs");
            Assert.Contains("message=The Modbus address must be a number from 1 to 247.", output);
            Assert.Contains("threshold=Pick-up and drop-out must differ.", output);
            Assert.Equal(1, meter.Read(DTS305Data.CPUConfigReg32 + 11, 1)[0]);
        }

        [Fact]
        public void SetMeterTimeAndATimeZoneReachTheMeter()
        {
            Run("configure-tabs");
            int[] time = meter.Read(DTS305Data.TimeReg32, 2);
            // The seconds from the meter's clock register to now must lie between 0 and 300, so a
            // meter time ahead of the host clock fails as well.
            Assert.InRange(DateTimeOffset.UtcNow.ToUnixTimeSeconds() - time[0], 0, 300);
            Assert.Equal(210, time[1]);
        }

        [Fact]
        public void ResetIsSentAndEmulationTakesTheUserMapTabAway()
        {
            string output = Run("configure-tabs");
            Assert.Contains("COMMAND 0xF40055AA", meter.Commands);
            Assert.Contains("emulation tabs=Electrical,Communications,In / Out,Time,Other,Display,In-Meter Logging,Plug-In\n", output);
            Assert.Contains("user map tabs=Electrical,Communications,In / Out,Time,Other,Display,In-Meter Logging,Plug-In,User Map\n", output);
            // Only the low 16 bits of the ID register are compared.
            Assert.Equal(305, meter.Read(DTS305Data.IDInfoReg32, 1)[0] & 0xFFFF);
        }

        [Fact]
        public void MeterConfigurationIsSavedAndOpenedThroughItsXslt()
        {
            string output = Run("configure-tabs");
            Assert.Contains("dcf=True html=", output);
            // Without RegexOptions.Singleline the . does not cross newlines, so the heading and
            // the IPrimary cell must sit on one output line. The \s* still lets the two table
            // cells be split across lines.
            Assert.Matches("<h2>DTS305 Configuration</h2>.*IPrimary</td>\\s*<td>100<", output);
        }

        [Fact]
        public void UserMapIsMappedDownloadedSavedAndOpenedAgain()
        {
            string output = Run("configure-usermap");
            Assert.Equal(DTS305Data.ValuesReg32 + 12, meter.Read(DTS305Data.UserMapReg32 + 4 + 1, 1)[0]);
            Assert.Matches("ump=True html=.*400003</td>\\s*</tr>\\s*<tr>\\s*<td>Reg32</td>\\s*<td>5512<", output);
        }

        [Fact]
        public void InMeterLoggingRetrievesToCsvAndClears()
        {
            string output = Run("configure-logging");
            Assert.Contains("stored=1\nleft=0\nstored=1\nleft=0\n", output);
            // Trim drops the trailing newline so that $ anchors on the last field, 230.1 followed
            // by a literal |.
            Assert.Matches("csv=Lanbelor In-Meter Data Log.*Instantaneous Voltage : L-N Phase A\\|[^|]*,230.1\\|$", output.Trim());
        }

        [Fact]
        public void DisplayIsDownloadedUploadedAndItsFileOpened()
        {
            string output = Run("configure-display");
            Assert.Contains("message=Display Parameters Written", output);
            // This overload of Assert.Contains looks for ValuesReg32 anywhere among the 40
            // registers read from TalkResMapReg32.
            Assert.Contains(DTS305Data.ValuesReg32, meter.Read(DTS305Data.TalkResMapReg32, 40));
            Assert.Contains("line 1=" + DTS305Data.ValuesReg32 + " 230", output);
            Assert.Matches("html=.*<h2>DTS305 Display Configuration</h2>.*Reg32</td>\\s*<td>5500<", output);
        }
    }
}
