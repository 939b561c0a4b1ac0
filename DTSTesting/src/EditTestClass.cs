using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Windows.Forms;

using NorvaZa;

namespace DTSTesting
{
    /// <summary>
    /// Shows the test held in Dstest (the DTSTestResult data set: a TestProc row, its Test rows,
    /// each a quantity measured in a step with its expected value and pass percentage, and their
    /// Result rows) and runs it against the meter of Dtsdata, every step at once or one step at a
    /// time. Each quantity measured adds a Result row: the sample, the expected value and whether
    /// the sample lies within the pass percentage of the expected value.
    /// </summary>
    public partial class EditTestClass : UserControl
    {
        public delegate void TestEventHandler();

        /// <summary>
        /// Raised when the user runs the test, before it runs here, so that a master can have its
        /// slaves run theirs.
        /// </summary>
        public event TestEventHandler RunTestEvent;
        /// <summary>
        /// Raised when the user executes the next step, before it runs here.
        /// </summary>
        public event TestEventHandler ExecuteNextTestStepEvent;
        /// <summary>
        /// Raised whenever a step waits for ExecuteNextTestStep.
        /// </summary>
        public event TestEventHandler NextTestStepPendingEvent;

        private DTS305Data dtsdata;
        private DataSet dstest;
        private DataSet dstags;

        private BindingSource bsTestProc = new BindingSource();
        private BindingSource bsTests = new BindingSource();
        private BindingSource bsResults = new BindingSource();

        /// <summary>
        /// The step numbers of the running test in ascending order and the index of the next
        /// one; steps is null while no test is running.
        /// </summary>
        private List<int> steps;
        private int nextstep;
        private int passed;
        private int failed;

        public EditTestClass()
        {
            InitializeComponent();
        }

        public DTS305Data Dtsdata
        {
            get { return dtsdata; }
            set { dtsdata = value; }
        }

        public DataSet Dstest
        {
            get { return dstest; }
            set
            {
                dstest = value;
                bsTestProc.DataSource = dstest;
                bsTestProc.DataMember = "TestProc";
                bsTests.DataSource = bsTestProc;
                bsTests.DataMember = "TestProc_Test";
                bsResults.DataSource = dstest;
                bsResults.DataMember = "Result";
                tb_TestProcName.DataBindings.Clear();
                tb_TestProcName.DataBindings.Add("Text", bsTestProc, "TestProcName");
                dgv_Tests.DataSource = bsTests;
                dgv_Results.DataSource = bsResults;
            }
        }

        public DataSet Dstags
        {
            get { return dstags; }
            set
            {
                dstags = value;
                qs_TagSelect.Filter = "Category='Measurement' AND SubGroup='Instantaneous'";
                qs_TagSelect.TagTable = dstags.Tables["Tag"];
                qs_TagSelect.Hierarchy = "QuantityName,QuantityType,InstanceName";
            }
        }

        /// <summary>
        /// Starts the test. With allSteps every step is measured now; otherwise the first step
        /// waits for ExecuteNextTestStep.
        /// </summary>
        public void RunTest(bool allSteps)
        {
            starttest();
            while (allSteps && nextstep < steps.Count)
            {
                measurestep();
            }
            showprogress();
        }

        /// <summary>
        /// Measures the step that waits, starting the test first if none is running.
        /// </summary>
        public void ExecuteNextTestStep()
        {
            if (steps == null)
            {
                starttest();
            }
            if (nextstep < steps.Count)
            {
                measurestep();
            }
            showprogress();
        }

        /// <summary>
        /// Ends the edits in progress and saves this part's settings.
        /// </summary>
        public void SaveProperties()
        {
            bsTestProc.EndEdit();
            bsTests.EndEdit();
            Properties.Settings.Default.Save();
        }

        private void starttest()
        {
            bsTestProc.EndEdit();
            bsTests.EndEdit();
            SortedList<int, int> stepnos = new SortedList<int, int>();
            foreach (DataRow test in testrows())
            {
                int stepno = Convert.ToInt32(test["StepNo"]);
                stepnos[stepno] = stepno;
            }
            steps = new List<int>(stepnos.Keys);
            nextstep = 0;
            passed = 0;
            failed = 0;
        }

        private DataRow[] testrows()
        {
            DataRowView proc = bsTestProc.Current as DataRowView;
            return (proc == null) ? new DataRow[0] : proc.Row.GetChildRows("TestProc_Test");
        }

        private void measurestep()
        {
            int stepno = steps[nextstep];
            nextstep++;
            foreach (DataRow test in testrows())
            {
                if (Convert.ToInt32(test["StepNo"]) == stepno)
                {
                    double sample = readsample(Convert.ToInt32(test["TagID"]));
                    double expected = number(test, "ExpectedValue");
                    bool pass = Math.Abs(sample - expected) <= Math.Abs(expected) * number(test, "PassPct") / 100;

                    DataRow result = dstest.Tables["Result"].NewRow();
                    result["TestID"] = test["TestID"];
                    result["TimeStamp"] = DateTime.Now;
                    result["Sample"] = sample;
                    result["ExpectedValue"] = expected;
                    result["Pass"] = pass;
                    dstest.Tables["Result"].Rows.Add(result);
                    if (pass)
                    {
                        passed++;
                    }
                    else
                    {
                        failed++;
                    }
                }
            }
        }

        private void showprogress()
        {
            if (nextstep < steps.Count)
            {
                lbl_Status.Text = "Step " + steps[nextstep].ToString() + " of " + steps.Count.ToString() + " steps pending";
                if (NextTestStepPendingEvent != null)
                {
                    NextTestStepPendingEvent();
                }
            }
            else
            {
                lbl_Status.Text = "Test complete: " + passed.ToString() + " passed, " + failed.ToString() + " failed";
                steps = null;
            }
        }

        private static double number(DataRow row, string column)
        {
            return row.IsNull(column) ? 0.0 : Convert.ToDouble(row[column], CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Reads the tag's register with the meter's Read Reg32 Registers command and scales it by
        /// the tag's resolution.
        /// </summary>
        private double readsample(int reg32)
        {
            uint status;
            List<uint> data;
            DTS305Data.ExecuteDTSCommandResults result = dtsdata.ExecuteDTSCommand("Read Reg32 Registers", 0x11000000u, (uint)reg32, 0u,
                new List<uint>(), true, 50u, 0u, out status, out data);
            if (result != DTS305Data.ExecuteDTSCommandResults.NoError || status != 0u || data.Count == 0)
            {
                throw new InvalidOperationException("Register " + reg32.ToString() + " could not be read: " + result.ToString() + ", status " + status.ToString());
            }
            double resolution = 1.0;
            DataRow[] tag = dstags.Tables["Tag"].Select("Reg32 = " + reg32.ToString());
            if (tag.Length > 0 && !tag[0].IsNull("Resolution"))
            {
                resolution = number(tag[0], "Resolution");
            }
            return (int)data[0] * resolution;
        }

        private void btn_AddQuantity_Click(object sender, EventArgs e)
        {
            DataRowView proc = bsTestProc.Current as DataRowView;
            if (qs_TagSelect.Reg32 != -1 && proc != null)
            {
                DataRow test = dstest.Tables["Test"].NewRow();
                test["TestProcID"] = proc["TestProcID"];
                test["StepNo"] = (int)nud_StepNo.Value;
                test["TagID"] = qs_TagSelect.Reg32;
                dstest.Tables["Test"].Rows.Add(test);
            }
        }

        private void btn_Run_Click(object sender, EventArgs e)
        {
            if (RunTestEvent != null)
            {
                RunTestEvent();
            }
            try
            {
                RunTest(true);
            }
            catch (Exception ex)
            {
                steps = null;
                MessageBox.Show("The test could not be run: " + ex.Message);
            }
        }

        private void btn_NextStep_Click(object sender, EventArgs e)
        {
            if (ExecuteNextTestStepEvent != null)
            {
                ExecuteNextTestStepEvent();
            }
            try
            {
                ExecuteNextTestStep();
            }
            catch (Exception ex)
            {
                steps = null;
                MessageBox.Show("The step could not be run: " + ex.Message);
            }
        }
    }
}
