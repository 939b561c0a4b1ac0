/*
 * Runs DTS305Data and its helpers against a meter process that is launched once per test class
 * through xUnit's IClassFixture. MeterStandIn starts the executable under mono on a free loopback
 * port, reads the port from the first line the process prints, and opens a new Modbus TCP master
 * for each test that asks. Tests read identity, wait on PropertyChanged or CommStatus with 5
 * second timeouts, upload and download configuration, run raw commands and retrieve logged events.
 * Tests in one class share the meter's registers, so a test that changes identity registers writes
 * the seeded values back in finally.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Xml;
using Xunit;
using ZenveTro;

namespace NorvaZa.Tests
{
    /// <summary>
    /// The meter stand-in (stubs/MeterStandIn, slave address 1, seeded from dts305.seed) on a free
    /// loopback port.
    /// </summary>
    public sealed class MeterStandIn : IDisposable
    {
        /// <summary>
        /// The child process; Dispose kills it if it is still running and then waits for it to
        /// exit.
        /// </summary>
        readonly Process process;
        /// <summary>
        /// Parsed from the process's ready line; every master made by Master() connects to this
        /// port.
        /// </summary>
        public readonly short TcpPort;

        public MeterStandIn()
        {
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MeterStandIn.exe");
            // Port 0 lets the process choose a free port, and standard output is redirected so the
            // ready line can be read, which needs UseShellExecute false.
            process = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" --tcp 127.0.0.1:0")
            { UseShellExecute = false, RedirectStandardOutput = true });
            // ReadLine blocks until the process prints its first line, so the fixture is ready
            // only once the meter is listening.
            string ready = process.StandardOutput.ReadLine();   // READY tcp=127.0.0.1:PORT
            // Takes the digits after the last colon of the ready line and narrows them to short
            // for TcpPort.
            TcpPort = (short)int.Parse(ready.Substring(ready.LastIndexOf(':') + 1));
        }

        /// <summary>
        /// A master open on the stand-in, as DradeVikClass makes one for Modbus TCP.
        /// </summary>
        public MbusTcpMasterProtocol Master()
        {
            MbusTcpMasterProtocol master = new MbusTcpMasterProtocol();
            // Each call opens its own connection, and a nonzero return fails the calling test
            // here.
            Assert.Equal(0, master.openProtocol("127.0.0.1", TcpPort));
            return master;
        }

        public void Dispose()
        {
            // Checking HasExited first avoids calling Kill on a process that has already ended, as
            // after DTS305DataLinkTests disposes the meter itself.
            if (!process.HasExited)
                process.Kill();
            process.WaitForExit();
        }
    }

    /// <summary>
    /// Each test builds its own DTS305Data on slave address 1 and calls End when it is done.
    /// </summary>
    public class DTS305DataTests : IClassFixture<MeterStandIn>
    {
        readonly MeterStandIn meter;

        public DTS305DataTests(MeterStandIn meter)
        {
            this.meter = meter;
        }

        [Fact]
        public void ReadDTSIDInfoGivesTheModelAndSerialNumberOfTheMeter()
        {
            DTS305Data dts305 = new DTS305Data(meter.Master(), 1, false);
            List<string> changed = new List<string>();
            // Collects every property name raised, so the test can check that readDTSIDInfo
            // announces the text form of the model ID.
            dts305.PropertyChanged += (s, e) => changed.Add(e.PropertyName);

            dts305.readDTSIDInfo();

            Assert.Equal(305u, dts305.DTSModel_ID2);
            Assert.Equal("305", dts305.T_DTSModel_ID1);
            Assert.Equal(10305001u, dts305.DTSSerialNumber);
            // The firmware word is shown divided by 1000: the seeded 3190 reads as 3.19, and the
            // 2000 written in the older-meter test reads as 2.0.
            Assert.Equal(3.19, dts305.S_DTSFWVersion);
            Assert.Contains("T_DTSModel_ID2", changed);
            dts305.End();
        }

        [Fact]
        public void MonitoringBasicsRaisesTheScaledValueOfTheRegisterWritten()
        {
            MbusTcpMasterProtocol master = meter.Master();
            DTS305Data dts305 = new DTS305Data(master, 1, false);
            dts305.readDTSIDInfo();
            dts305.readDradeVik();
            // Vln b, vals[1], 2345.6 V at the V divider of 100.
            Assert.Equal(0, master.writeMultipleLongInts(1, DTS305Data.Ref(DTS305Data.ValuesReg32 + 1), new int[] { 23456 }));
            // The write above comes before Start, so the first monitoring pass already reads the
            // new value.
            string text = null;
            ManualResetEvent seen = new ManualResetEvent(false);
            // The handler runs on the monitoring thread, so it only copies the text and signals;
            // the assertions stay on the test thread.
            dts305.PropertyChanged += (s, e) => { if (e.PropertyName == "T_vlnb") { text = dts305.T_vlnb; seen.Set(); } };

            dts305.Monitorbasics = true;
            dts305.Start();

            Assert.True(seen.WaitOne(5000));
            // Both sides are formatted with the same pattern, so the expected text follows the
            // current culture's separators.
            Assert.Equal(2345.6.ToString("#,##0.0"), text);
            dts305.Stop();
            dts305.End();
        }

        [Fact]
        public void UploadThenDownloadWritesAChangedConfigurationBack()
        {
            DTS305Data dts305 = new DTS305Data(meter.Master(), 1, false);
            // Upload fills the text properties from the meter; the seeded voltage primary is 120.
            dts305.Upload();
            Assert.Equal("120", dts305.T_VPrimary);

            dts305.T_VPrimary = "480";
            dts305.T_PhaseNameA = "Feeder 1";
            dts305.Download();

            // A second object on a new connection reads the configuration again, so the assertions
            // see what the meter stored and not the first object's values.
            DTS305Data other = new DTS305Data(meter.Master(), 1, false);
            other.Upload();
            Assert.Equal("480", other.T_VPrimary);
            // Trim is applied so that padding around the returned name does not affect the
            // comparison.
            Assert.Equal("Feeder 1", other.T_PhaseNameA.Trim());
            // A field left unchanged keeps its value after Download.
            Assert.Equal("100", other.T_VDivider);
            dts305.End();
            other.End();
        }

        [Fact]
        public void ExecuteDTSCommandCompletesWithTheMetersAnswer()
        {
            DTS305Data dts305 = new DTS305Data(meter.Master(), 1, false);
            uint status;
            List<uint> data;

            // "Read Reg32 Registers" of the model ID2 word of the identity block.
            DTS305Data.ExecuteDTSCommandResults result = dts305.ExecuteDTSCommand("Read Reg32 Registers", 0x11000000u,
                DTS305Data.IDInfoReg32 + 7, 0u, new List<uint>(), true, 50u, 0u, out status, out data);

            Assert.Equal(DTS305Data.ExecuteDTSCommandResults.NoError, result);
            Assert.Equal(0u, status);
            // The reply holds one word, the same 305 that readDTSIDInfo gives as DTSModel_ID2.
            Assert.Equal(new List<uint> { 305u }, data);
            // A data list of 58 words is rejected with MessageDataListTooLong.
            Assert.Equal(DTS305Data.ExecuteDTSCommandResults.MessageDataListTooLong,
                dts305.ExecuteDTSCommand("Write", 0x91000000u, 0, 0, new List<uint>(new uint[58]), false, 0, 0, out status, out data));
            dts305.End();
        }

        /// <summary>
        /// An older meter (firmware 2.000, model 100, which such firmware gives as its ID2 too)
        /// monitored for its minimums and maximums: both of its demand blocks reach the screen.
        /// </summary>
        [Fact]
        public void AnOlderMetersMaximumDemandsAreShownAsItsMinimumDemandsAre()
        {
            MbusTcpMasterProtocol master = meter.Master();
            // The firmware word at IDInfoReg32 + 4 becomes 2000, which reads back as version 2.0.
            Assert.Equal(0, master.writeMultipleLongInts(1, DTS305Data.Ref(DTS305Data.IDInfoReg32 + 4), new int[] { 2000 }));
            // The model word at IDInfoReg32 becomes 100.
            Assert.Equal(0, master.writeMultipleLongInts(1, DTS305Data.Ref(DTS305Data.IDInfoReg32), new int[] { 100 }));
            DTS305Data dts305 = new DTS305Data(master, 1, false);
            try
            {
                dts305.readDTSIDInfo();
                Assert.Equal(2.0, dts305.S_DTSFWVersion);
                List<string> changed = new List<string>();
                ManualResetEvent seen = new ManualResetEvent(false);
                // The lock guards the list, because the monitoring thread adds to it while the
                // test thread reads it; the event is set once the minimum demand total has been
                // raised.
                dts305.PropertyChanged += (s, e) => { lock (changed) { changed.Add(e.PropertyName); if (changed.Contains("Min_T_Itotd")) seen.Set(); } };

                dts305.Monitorminimums = true;
                dts305.Monitormaximums = true;
                dts305.Start();

                Assert.True(seen.WaitOne(5000));
                // Leaves time for further property changes, such as the maximum block, to arrive
                // before the check.
                Thread.Sleep(500);
                lock (changed)
                    Assert.Contains("Max_T_Itotd", changed);
            }
            finally
            {
                dts305.Stop();
                dts305.End();
                // Restores 3190 and 305 so the other tests on the shared meter still read firmware
                // 3.19 and model 305.
                master.writeMultipleLongInts(1, DTS305Data.Ref(DTS305Data.IDInfoReg32 + 4), new int[] { 3190 });
                master.writeMultipleLongInts(1, DTS305Data.Ref(DTS305Data.IDInfoReg32), new int[] { 305 });
            }
        }

        /// <summary>
        /// The In-Meter Logging tab opened on a meter that logs two tags: it reads the tags from the
        /// meter (the list ends with the 0xFFFFFFFF terminator) and retrieves the event.
        /// </summary>
        [Fact]
        public void LogEventsAreRetrievedForTheTagsReadFromTheMeter()
        {
            DTS305Data dts305 = new DTS305Data(meter.Master(), 1, false);
            // Each tag is 2 * register + 1, built from the first value register and the
            // thirteenth.
            List<uint> registers = new List<uint> { 2 * DTS305Data.ValuesReg32 + 1, 2 * (DTS305Data.ValuesReg32 + 12) + 1 };
            // One broker writes the tags, and a second broker made later reads them back, so the
            // check sees what the meter holds.
            new InMeterLoggingBroker(dts305).SetLoggingTags(registers);
            uint status;
            List<uint> data;
            // Logging is switched on for about 300 ms and then off, so the meter records an event
            // for the two tags.
            dts305.ExecuteDTSCommand("Turn Logging On", 0xA1000100, 0, 0, null, false, 0, 0, out status, out data);
            Thread.Sleep(300);
            dts305.ExecuteDTSCommand("Turn Logging Off", 0xA1000000, 0, 0, null, false, 0, 0, out status, out data);
            InMeterLoggingBroker broker = new InMeterLoggingBroker(dts305);
            string csv = Path.GetTempFileName();

            // The list that comes back leaves out the 0xFFFFFFFF terminator the meter ends it
            // with.
            Assert.Equal(registers, broker.GetLoggingTags());
            // One DTS305Tag is passed for each logged register.
            broker.InitiateRetrieveAndSaveOfLogEvents(csv, new List<DTS305Tag> { new DTS305Tag(), new DTS305Tag() });
            Assert.Equal(1u, broker.RetrieveAndSaveNextSetOfLogEvents());
            string[] lines = File.ReadAllLines(csv);
            // The file is deleted once its lines are in memory, before its content is checked.
            File.Delete(csv);
            Assert.Equal(3, lines[lines.Length - 1].Split(',').Length - 1);
            dts305.End();
        }

        [Fact]
        public void ScaledValuesFollowTheDividerAndTheUnitMultiplier()
        {
            // A null master is enough here, since these checks only set and read properties.
            DTS305Data dts305 = new DTS305Data(null, 1, false);
            // Defaults: V divider 100, one raw count 0.1 V; I divider 1000, 0.001 A.
            dts305.T_vlna = "229.9";
            // At 0.1 V per count, 229.9 V is stored as raw 2299.
            Assert.Equal(2299, dts305.Vlna);
            Assert.Equal(229.9.ToString("#,##0.0"), dts305.T_vlna);
            // At 0.001 A per count, raw -1234 shows as -1.234, with three decimals.
            dts305.Ia = -1234;
            Assert.Equal((-1.234).ToString("#,##0.000"), dts305.T_ia);

            // A primary of 11 kV shows voltages in kV.
            dts305.T_VPrimary = "11000";
            dts305.T_vlna = "6350.8";
            // With an 11000 V primary the multiplier is k, so 6350.8 V shows as 6.3508 kV, with
            // three decimals.
            Assert.Equal("k", dts305.V_PrimaryUnitMultiplier);
            Assert.Equal(6.3508.ToString("#,##0.000"), dts305.T_vlna);
            dts305.End();
        }

        [Fact]
        public void PowerFactorTextRoundTripsWithLeadAndLag()
        {
            // 0.9 lead is encoded as 29491, close to 0.9 × 32767, and lag parses to a different
            // raw value that formats back with its own suffix.
            Assert.Equal(29491, DTS305Data.ParsePF("0.9 lead"));
            Assert.Equal(0.9.ToString("0.000") + " lead", DTS305Data.FormatPF(29491, "0.000"));
            Assert.Equal(0.9.ToString("0.000") + " lag", DTS305Data.FormatPF(DTS305Data.ParsePF("0.9 lag"), "0.000"));
            DTS305Data dts305 = new DTS305Data(null, 1, false);
            // Raw 16385 reads as 16384 / 32767, about 0.5000 lead, so for lead the magnitude is
            // one less than the raw value.
            dts305.Pfa = 16385;
            Assert.Equal(16384 / 32767.0, dts305.S_pfa);
            Assert.Equal((16384 / 32767.0).ToString("0.0000") + " lead", dts305.T_pfa);
            dts305.End();
        }
    }

    /// <summary>
    /// A class of its own gets its own fixture, so disposing the meter in this test leaves the
    /// meter used by DTS305DataTests running.
    /// </summary>
    public class DTS305DataLinkTests : IClassFixture<MeterStandIn>
    {
        readonly MeterStandIn meter;

        public DTS305DataLinkTests(MeterStandIn meter)
        {
            this.meter = meter;
        }

        [Fact]
        public void WithTheMeterGoneCommStatusReportsTheMastersError()
        {
            MbusTcpMasterProtocol master = meter.Master();
            DTS305Data dts305 = new DTS305Data(master, 1, false);
            List<DTS305CommStatusEventArgs> statuses = new List<DTS305CommStatusEventArgs>();
            AutoResetEvent got = new AutoResetEvent(false);
            dts305.CommStatus += (s, e) => { lock (statuses) statuses.Add(e); got.Set(); };
            // Health checks raise CommStatus; the first event, with Err 0, shows the link is up.
            dts305.Healthcheck = true;
            dts305.Start();
            Assert.True(got.WaitOne(5000));
            Assert.Equal(0, statuses[0].Err);

            // After the process is killed, the loop waits up to ten times 3 s for a status with a
            // nonzero Err.
            meter.Dispose();
            DTS305CommStatusEventArgs failed = null;
            for (int i = 0; i < 10 && failed == null; i++)
            {
                got.WaitOne(3000);
                // The lock is needed because the handler adds to the list from the monitoring
                // thread.
                lock (statuses) failed = statuses.Find(e => e.Err != 0);
            }
            // End is called before the assertions, so monitoring stops whether or not they pass.
            dts305.End();

            Assert.NotNull(failed);
            // Msg must be the master's own text for that error code.
            Assert.Equal(BusProtocolErrors.getBusProtocolErrorText(failed.Err), failed.Msg);
            // A direct read on the same master now fails as well.
            Assert.NotEqual(0, master.readMultipleRegisters(1, DTS305Data.Ref(DTS305Data.IDInfoReg32), new short[2]));
        }
    }

    /// <summary>
    /// Runs DTSCommon.TripleDESDocumentEncryption on an in-memory document laid out like a saved
    /// configuration.
    /// </summary>
    public class ConfigurationFileTests
    {
        /// <summary>
        /// What SaveConfigAsXml_V12x and OpenXMLConfig_V12x do with a .dcf file's factory section:
        /// encrypt it with the run's key, clear the provider, and later decrypt it with the same
        /// provider after the key is put back.
        /// </summary>
        [Fact]
        public void TheFactorySectionIsHiddenAndComesBackWithTheSameKeyOnly()
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml("<DTS305><FileInfo><Application>DradeVik</Application></FileInfo>" +
                        "<DTS305Factory><DTSSerialNumber>10305001</DTSSerialNumber></DTS305Factory>" +
                        "<DTS305User><VPrimary>480</VPrimary></DTS305User></DTS305>");
            System.Security.Cryptography.TripleDES csp = System.Security.Cryptography.TripleDES.Create();
            // The key is copied before Clear wipes the provider, so it can be put back later.
            byte[] key = (byte[])csp.Key.Clone();
            DTSCommon.TripleDESDocumentEncryption enc = new DTSCommon.TripleDESDocumentEncryption(doc, csp);

            enc.Encrypt("DTS305Factory");
            csp.Clear();
            string saved = doc.OuterXml;
            // Only the factory element is replaced by EncryptedData; the user section stays
            // readable.
            Assert.DoesNotContain("10305001", saved);
            Assert.Contains("EncryptedData", saved);
            Assert.Contains("<VPrimary>480</VPrimary>", saved);

            XmlDocument other = new XmlDocument();
            other.LoadXml(saved);
            // A new TripleDES has a different random key, so Decrypt throws and the serial number
            // does not come back.
            DTSCommon.TripleDESDocumentEncryption wrongKey = new DTSCommon.TripleDESDocumentEncryption(other, System.Security.Cryptography.TripleDES.Create());
            Assert.ThrowsAny<Exception>(() => wrongKey.Decrypt());
            Assert.Equal(0, other.GetElementsByTagName("DTSSerialNumber").Count);

            DTSCommon.TripleDESDocumentEncryption dec = new DTSCommon.TripleDESDocumentEncryption(other, csp);
            // The copied key is set on dec.Alg before Decrypt, which is what lets the same key
            // recover the section.
            dec.Alg.Key = key;
            dec.Decrypt();
            Assert.Equal("10305001", other.GetElementsByTagName("DTSSerialNumber")[0].InnerText);

            // A clear-text file (.dcg) has nothing to decrypt.
            Assert.Throws<XmlException>(() => dec.Decrypt());
        }
    }
}
