/*
 * Runs each Test menu scenario in a child process through Child.Scenario, with the shared
 * MeterStandIn's TCP port and a home folder for that scenario, and checks the lines the scenario
 * prints with Console.WriteLine. Every test calls Run first, which sets the home field, so the
 * assertions after it can build expected paths from that folder.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using NorvaZa;
using Xunit;

namespace DradeVik.Tests
{
    /// <summary>
    /// The Test menu, each job a scenario of TestMenuScenarios.cs run in a child process against the
    /// meter stand-in, with a home folder of its own (its settings and files).
    /// </summary>
    public class TestMenuTests : IClassFixture<MeterStandIn>
    {
        readonly MeterStandIn meter;

        public TestMenuTests(MeterStandIn meter)
        {
            this.meter = meter;
        }

        /// <summary>
        /// Set by Run and read by the assertions that follow it, so it only holds the folder of the
        /// scenario last run by this instance.
        /// </summary>
        string home;

        string Run(string scenario)
        {
            // The folder name joins the meter's port and the scenario name, so each scenario run
            // against a given port has its own path.
            home = Path.Combine(Path.GetTempPath(), "DradeVikHome" + meter.TcpPort + scenario);
            // Carriage returns are removed so the expectations can use "\n" alone, whatever line
            // ends the child writes.
            return Child.Scenario(scenario, meter.TcpPort, home, 120000).Replace("\r", "");
        }

        [Fact]
        public void TheTestViewRunsAndStepsATestKeptThroughSaveAndOpen()
        {
            string output = Run("testmenu-test");
            // The scenario writes 2305 and 4000, read back as 230.5 V and 4 A: 230.5 lies within 1
            // % of 230 and passes, while 4 is 20 % under 5 and fails.
            Assert.Contains("run=Test complete: 1 passed, 1 failed\nResult=[1 230.5 True] [2 4 False]\n", output);
            // After New, the Test table prints empty, and the filter line comes from the save
            // dialog being answered.
            Assert.Contains("filter=Test files (*.mltst)|*.mltst\nTest=\n", output);
            Assert.Contains("TestProc=[NewTest first.mltst]\nTest=[1 " + DTS305Data.ValuesReg32 + " 230] [2 " + (DTS305Data.ValuesReg32 + 12) + " 5]\n", output);
            Assert.Contains("setting=" + Path.Combine(home, "first.mltst"), output);
            // An empty status shows that the view found after Open is a new one, not the one that
            // ran the test.
            Assert.Contains("shown=\n", output);   // the view of the test opened, not the earlier one
            // Each Next Step press adds one result row, so the count goes from 1 to 2 as the test
            // completes.
            Assert.Contains("step1=Step 2 of 2 steps pending, 1 new results\nstep2=Test complete: 1 passed, 1 failed, 2 new results\n", output);
        }

        [Fact]
        public void ResultsAreSavedAsResultFilesAndShownWithTheirValues()
        {
            string output = Run("testmenu-result");
            // Both the save and the open of the result show the same .mltst filter, so it appears
            // twice.
            Assert.Equal(2, Regex.Matches(output, @"filter=Test files \(\*\.mltst\)\|\*\.mltst\n").Count);
            Assert.Contains("saved=True setting=" + Path.Combine(home, "run.mltst"), output);
            Assert.Contains("<td>1</td><td>" + DTS305Data.ValuesReg32 + "</td><td>230</td><td>1</td>", output);
            // The deviation is 230.5 - 230 = 0.5, and 0.5 / 230 × 100 ≈ 0.2174 %, so the pattern
            // allows further digits after 0.217.
            Assert.Matches("<td>230.5</td><td>0.5</td><td>0.217[0-9]*</td><td>true</td>", output);
            // For the failing step, 4 - 5 = -1 and -1 / 5 × 100 = -20 %.
            Assert.Contains("<td>4</td><td>-1</td><td>-20</td><td>false</td>", output);
        }

        [Fact]
        public void TheProcedureEditorAddsAStepInItsGridAndOpensTheSavedProcedureAgain()
        {
            string output = Run("testmenu-procedure");
            Assert.Contains("TestSteps=[1 Nominal]", output);
            Assert.Contains("TestStepSettings=[1 Voltage] [1 V angle] [1 Current] [1 I angle] [1 Frequency]", output);
            Assert.Contains("TestStepMeasurements=[1 " + DTS305Data.ValuesReg32 + "]\n", output);
            Assert.Contains("fresh=True editors=1\n", output);
            Assert.Contains("dgv_Settings=[Voltage 120 120 120 1] [V angle 0 120 240 1] [Current 5 5 5 1] [I angle 0 120 240 1] [Frequency 60 60 60 1]\n", output);
            // The row's last two cells hold no text, so joining them with spaces leaves two spaces
            // before the closing bracket.
            Assert.Contains("dgv_Tags=[1 " + DTS305Data.ValuesReg32 + "  ]\n", output);
        }

        [Fact]
        public void TestSetsAreSavedAndOpened()
        {
            // The row is added to the grid, saved, cleared from the data set and read back from
            // the file, so this line proves it came from the file.
            Assert.Contains("TestSet=[Nominal Voltage 230 231 232]", Run("testmenu-sets"));
        }

        [Fact]
        public void TestV2RunsTheConnectedMeterToASavedResultAndPdfAndKeepsThePanelsValues()
        {
            string output = Run("testmenu-v2");
            Assert.Contains("panel=Frame A, Customer, " + Path.Combine(home, "procedure.xml") + "\n", output);
            // The serial number 10305001 is printed with ten digits, zero-padded.
            Assert.Contains("dut=0010305001\n", output);
            Assert.Contains("operator=Test Prompt\noperator=Test Data Entry\n", output);
            // Step 8 is the data entry prompt, and 4321 is the value the scenario's dialog handler
            // types into it.
            Assert.Matches(@"log=Step \[8/\d+\] = promptForDataEntry - Value saved = 4321\n", output);
            Assert.Contains("filter=Test result files (*.mltpr)|*.mltpr\n", output);
            Assert.Contains("visible=False\n", output);
            Assert.Matches(@"file=results/305/\d{4}/\d\d/0010305001 [0-9_]+\.mltpr <mns:serialNumber>0010305001</mns:serialNumber> <mns:allTestsPassed>true</mns:allTestsPassed>\nfile=results/305/\d{4}/\d\d/0010305001 [0-9_]+\.pdf", output);
            // The separator appended by the scenario is Path.DirectorySeparatorChar, which is "/"
            // on the platform these tests expect.
            Assert.Contains("saved=Tester, " + Path.Combine(home, "results") + "/, Customer\n", output);
        }
    }
}
