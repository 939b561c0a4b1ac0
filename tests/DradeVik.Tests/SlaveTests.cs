/*
 * Tests the slave side of DradeVik and its installer with xUnit. One test hosts SlaveServiceClass
 * on a net.tcp endpoint and calls it through the generated client. Another starts this test
 * assembly as a child process in launch mode, passes it the fixture's TCP port and matches the
 * lines it prints. A third runs DradeVikInstaller on a copied executable and config file. The
 * MeterStandIn fixture is created once and shared by every test in the class; each test builds and
 * tears down its own hosts, processes and folders.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration.Install;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Xunit;

namespace DradeVik.Tests
{
    /// <summary>
    /// IClassFixture hands each test the same MeterStandIn instance, created once for the whole
    /// class.
    /// </summary>
    public class SlaveTests : IClassFixture<MeterStandIn>
    {
        /// <summary>
        /// The shipped config holds this text in plain form inside its settings section. Once the
        /// section is protected, its content is encrypted and the text no longer appears.
        /// </summary>
        const string ZeroGuid = "00000000-0000-0000-0000-000000000000";

        readonly MeterStandIn meter;

        public SlaveTests(MeterStandIn meter)
        {
            this.meter = meter;
        }

        /// <summary>
        /// The slave's service on the binding SetupSlaveService gives it (a free loopback port
        /// here), called through the generated client: each operation raises its event, then the
        /// count.
        /// </summary>
        [Fact]
        public void EachServiceOperationRaisesItsEventThroughNetTcp()
        {
            // Binding to port 0 lets the system pick a free loopback port. The listener is stopped
            // again before the host opens, so the host can take that port.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            Uri address = new Uri("net.tcp://localhost:" + ((IPEndPoint)free.LocalEndpoint).Port + "/DradeVik.SlaveService");
            free.Stop();
            SlaveServiceClass service = new SlaveServiceClass();
            List<string> raised = new List<string>();
            // Every handler appends in call order, so the final assertion checks both which events
            // fire and how they interleave with the count event.
            service.FunctionCallCountEvent += count => raised.Add("count " + count);
            service.PresentTestEvent += path => raised.Add("present " + path);
            service.RunTestEvent += () => raised.Add("run");
            service.ExecuteNextTestStepEvent += () => raised.Add("next");
            service.PresentMonitorEvent += () => raised.Add("monitor");
            // ServiceHost is given this instance, so the handlers attached above see the calls the
            // client makes.
            ServiceHost host = new ServiceHost(service);
            host.AddServiceEndpoint(typeof(ISlaveService), new NetTcpBinding(), address);
            host.Open();
            try
            {
                // The client uses a plain NetTcpBinding, the same as the endpoint, so the two
                // sides agree on transport settings.
                SlaveServiceReference.SlaveServiceClient client = new SlaveServiceReference.SlaveServiceClient(new NetTcpBinding(), new EndpointAddress(address));
                client.TestFunction();
                client.PresentTest("/tmp/slave test.mltst");
                client.RunTest();
                client.ExecuteNextTestStep();
                client.PresentMonitor();
                client.Close();
            }
            finally
            {
                // The host is closed in finally, so the port is released even if a client call
                // throws.
                host.Close();
            }
            // TestFunction raises only the count event. Each later operation raises its own event
            // before the count, so five calls give counts 1 through 5.
            Assert.Equal(new[] { "count 1", "present /tmp/slave test.mltst", "count 2", "run", "count 3", "next", "count 4", "monitor", "count 5" }, raised);
        }

        /// <summary>
        /// Factory > Launch Slaves in a child process: the controller starts two slave instances
        /// (grandchildren) and is closed; the master's Monitor, Open Test, Run Test and Next Step
        /// then reach both.
        /// </summary>
        [Fact]
        public void LaunchSlavesStartsSlavesThatTheMasterDrivesAfterTheControllerCloses()
        {
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DradeVik.Tests.exe");
            // The test assembly is itself an executable. Started with launch and the meter's port,
            // it prints key=value lines that the assertions below match.
            Process child = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" launch " + meter.TcpPort)
            { UseShellExecute = false, RedirectStandardOutput = true, WorkingDirectory = Path.GetTempPath() });
            // Output is read asynchronously before waiting, so a child that fills its output pipe
            // cannot block while the test waits for it to exit.
            Task<string> read = child.StandardOutput.ReadToEndAsync();
            // The child gets up to three minutes and is killed if it runs longer. The reader then
            // gets a minute to finish; otherwise the output is empty and the assertions fail.
            if (!child.WaitForExit(180000))
            {
                child.Kill();
            }
            string output = read.Wait(60000) ? read.Result : "";

            Assert.Contains("launched=ready, ready\n", output);
            Assert.Contains("closed=True, DTS Config\n", output);
            Assert.Contains("forwarded=Master Events = 4, ready, next test step done, ready, next test step done\n", output);
            // Exactly two matching lines are expected, one for each slave instance started.
            Assert.Equal(2, Regex.Matches(output, @"slave \d=Slave Events = 5, new monitor, Step 2 of 2 steps pending\n").Count);
        }

        /// <summary>
        /// What an install tool does with the installer class (Mono's installutil gives it no
        /// parameters): the shipped config's settings section loses its zero GUID mark to
        /// protection; given the wrong section, the install fails.
        /// </summary>
        [Fact]
        public void TheInstallerProtectsTheSettingsSection()
        {
            // A unique folder per run keeps the copied files apart from the build output and from
            // other runs.
            string folder = Path.Combine(Path.GetTempPath(), "DradeVikInstall" + Guid.NewGuid().ToString("N"));
            string exe = Path.Combine(folder, "DradeVik.exe");
            Directory.CreateDirectory(folder);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DradeVik.exe"), exe);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DradeVik.exe.config"), exe + ".config");
            Assert.Contains(ZeroGuid, File.ReadAllText(exe + ".config"));

            DradeVikInstaller installer = new DradeVikInstaller();
            // A new InstallContext starts with an empty Parameters dictionary, so each value the
            // installer reads is set here by hand.
            installer.Context = new InstallContext();
            // A section name that misses the settings section fails the install.
            installer.Context.Parameters["sectionName"] = "appSettings";
            installer.Context.Parameters["provName"] = "RsaProtectedConfigurationProvider";
            installer.Context.Parameters["assemblypath"] = exe;
            // The failed install must leave the config unchanged, as the next line checks.
            Assert.ThrowsAny<Exception>(() => installer.Install(new Hashtable()));
            Assert.Contains(ZeroGuid, File.ReadAllText(exe + ".config"));

            installer.Context.Parameters["sectionName"] = "userSettings/DradeVik.Properties.Settings";
            installer.Context.Parameters["provName"] = "RsaProtectedConfigurationProvider";
            installer.Context.Parameters["assemblypath"] = exe;
            // The section is named by its group path under userSettings.
            installer.Install(new Hashtable());
            string config = File.ReadAllText(exe + ".config");
            // The config text is captured before the folder is deleted, so the assertions below
            // work on that copy.
            Directory.Delete(folder, true);

            // After protection, the section element carries the provider attribute and its plain
            // content is gone.
            Assert.Contains("<DradeVik.Properties.Settings configProtectionProvider=\"RsaProtectedConfigurationProvider\">", config);
            Assert.DoesNotContain(ZeroGuid, config);
        }
    }
}
