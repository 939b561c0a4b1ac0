using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DradeVik.Properties;
using DTSTesting;
using DtsTest2;
using NorvaZa;

namespace DradeVik.Tests
{
    /// <summary>
    /// The Test menu (TestMenuTests) in factory mode, used through its menus, views and dialogs as a
    /// user would: the test view (new, save, open, run, step), the result file and its HTML view,
    /// the test procedure editor, the test sets and Test V2 to a saved result. Files go to the
    /// child's home folder (its working folder).
    /// </summary>
    public static partial class Scenarios
    {
        /// <summary>
        /// The names the next file dialogs are given, in turn ("" keeps the dialog's own name).
        /// </summary>
        static readonly Queue<string> filesToPick = new Queue<string>();

        static readonly HashSet<Form> answeredInTestMenu = new HashSet<Form>();

        static void TestMenu(string scenario)
        {
            Settings.Default.RunMode = "FaCtOrY19";
            Application.Idle += AnswerTestMenuDialogs;
            switch (scenario)
            {
                case "testmenu-test": TestView(); break;
                case "testmenu-result": TestResult(); break;
                case "testmenu-procedure": TestProcedureEditor(); break;
                case "testmenu-sets": TestSets(); break;
                case "testmenu-v2": TestV2(); break;
            }
        }

        /// <summary>
        /// File dialogs get the next name to pick (their filter is printed), message boxes are
        /// printed and confirmed, a test step's operator dialog is printed, given 4321 where it asks
        /// for a value and confirmed, and a run control form is run (F5), its result saved and closed.
        /// </summary>
        static void AnswerTestMenuDialogs(object sender, EventArgs e)
        {
            // Answered on the window's thread only, where the program's own UI work runs: Mono
            // raises Idle on every thread that runs a message loop.
            if (Application.OpenForms.Count == 0 || Application.OpenForms[0].InvokeRequired)
                return;
            foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Visible && !(f is DradeVikClass)).ToList())
            {
                FieldInfo text = dialog.GetType().GetField("msgbox_text", Own), owner = dialog.GetType().GetField("owner", Own);
                if (dialog is RunControlForm)
                    RunAndSave((RunControlForm)dialog);
                else if (!answeredInTestMenu.Add(dialog))
                    continue;
                else if (dialog is OperatorDialog)
                {
                    Console.WriteLine("operator=" + dialog.Text);
                    foreach (TextBox entry in dialog.Controls.OfType<TextBox>())
                        entry.Text = "4321";
                    ((Button)dialog.AcceptButton).PerformClick();
                }
                else if (text != null)
                {
                    Console.WriteLine("message=" + text.GetValue(dialog));
                    dialog.DialogResult = DialogResult.OK;
                }
                else if (owner != null && owner.GetValue(dialog) is FileDialog)
                {
                    FileDialog fileDialog = (FileDialog)owner.GetValue(dialog);
                    Console.WriteLine("filter=" + fileDialog.Filter);
                    string file = filesToPick.Dequeue();
                    if (file != "")
                        ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Own).GetValue(fileDialog)).Text = file;
                    ((Button)typeof(FileDialog).GetField("openSaveButton", Own).GetValue(fileDialog)).PerformClick();
                }
            }
        }

        static void RunAndSave(RunControlForm form)
        {
            if (answeredInTestMenu.Add(form))
            {
                Console.WriteLine("dut=" + Field<Control>(form, "DutSerialNumberLabel").Text);
                WaitFor(() => Field<RunButtonUserControl>(form, "RunButtonUserControl").ControlEnabled);
                typeof(RunControlForm).GetMethod("RunControlForm_KeyDown", Own).Invoke(form, new object[] { form, new KeyEventArgs(Keys.F5) });
            }
            else if (Field<Button>(form, "LastResultSaveButton").Enabled && filesToPick.Count > 0)
            {
                Console.WriteLine("log=" + form.LogBox.Lines.Single(line => line.Contains("Value saved")));
                Field<Button>(form, "LastResultSaveButton").PerformClick();
                Field<Button>(form, "CloseButton").PerformClick();
            }
        }

        static void PrintTable(DataTable table, params string[] columns)
        {
            Console.WriteLine(table.TableName + "=" + string.Join(" ", table.Rows.Cast<DataRow>().Select(row =>
                "[" + string.Join(" ", columns.Select(column => Convert.ToString(row[column], System.Globalization.CultureInfo.InvariantCulture))) + "]")));
        }

        /// <summary>
        /// A new test of a step 1 measuring Vln a (230 V within 1 %) and a step 2 measuring I a
        /// (5 A within 1 %), as the user adds them from the tag tree and types the expected values.
        /// </summary>
        static EditTestClass NewTest(DradeVikClass form)
        {
            Click(form, "newToolStripMenuItem");
            EditTestClass view = Find<EditTestClass>(form, "EditTestClass");
            DataTable tests = Field<DataSet>(form, "dstest").Tables["Test"];
            foreach (object[] quantity in new[] { new object[] { 1, DTS305Data.ValuesReg32, 230.0 }, new object[] { 2, DTS305Data.ValuesReg32 + 12, 5.0 } })
            {
                Find<NumericUpDown>(view, "nud_StepNo").Value = (int)quantity[0];
                Find<QtySelect>(view, "qs_TagSelect").Reg32 = (int)quantity[1];
                Find<Button>(view, "btn_AddQuantity").PerformClick();
                DataRow test = tests.Rows[tests.Rows.Count - 1];
                test["ExpectedValue"] = quantity[2];
                test["PassPct"] = 1.0;
            }
            return view;
        }

        static void TestView()
        {
            Write(VlnA, 2305);
            Write(VlnA + 12, 4000);
            DradeVikClass form = Start();
            DataSet dstest = Field<DataSet>(form, "dstest");
            EditTestClass view = NewTest(form);
            Find<Button>(view, "btn_Run").PerformClick();
            Console.WriteLine("run=" + Find<Label>(view, "lbl_Status").Text);
            PrintTable(dstest.Tables["Result"], "TestID", "Sample", "Pass");

            string file = Path.GetFullPath("first.mltst");
            filesToPick.Enqueue(file);
            Click(form, "testToolStripMenuItem2");
            Click(form, "newToolStripMenuItem");
            PrintTable(dstest.Tables["Test"], "StepNo");
            filesToPick.Enqueue(file);
            Click(form, "testToolStripMenuItem1");
            PrintTable(dstest.Tables["TestProc"], "TestProcName", "TestProcFileName");
            PrintTable(dstest.Tables["Test"], "StepNo", "TagID", "ExpectedValue");
            Console.WriteLine("setting=" + Settings.Default.TestFilePathAndName);

            view = Find<EditTestClass>(form, "EditTestClass");
            Console.WriteLine("shown=" + Find<Label>(view, "lbl_Status").Text);
            int results = dstest.Tables["Result"].Rows.Count;
            foreach (int step in new[] { 1, 2 })
            {
                Find<Button>(view, "btn_NextStep").PerformClick();
                Console.WriteLine("step" + step + "=" + Find<Label>(view, "lbl_Status").Text + ", " + (dstest.Tables["Result"].Rows.Count - results) + " new results");
            }
            form.Close();
        }

        static void TestResult()
        {
            Write(VlnA, 2305);
            Write(VlnA + 12, 4000);
            DradeVikClass form = Start();
            Find<Button>(NewTest(form), "btn_Run").PerformClick();
            string file = Path.GetFullPath("run.mltst");
            filesToPick.Enqueue(file);
            Click(form, "resultToolStripMenuItem1");
            Console.WriteLine("saved=" + File.Exists(file) + " setting=" + Settings.Default.TestResultFilePathAndName);
            filesToPick.Enqueue(file);
            Click(form, "resultToolStripMenuItem");
            Console.WriteLine("html=" + File.ReadAllText(Path.Combine(Application.UserAppDataPath, "index.html")));
            form.Close();
        }

        static void PrintProcedure(TestProcedureEdit editor)
        {
            DataSet procedure = Field<DataSet>(editor, "dstestproc");
            PrintTable(procedure.Tables["TestSteps"], "StepNo", "Name");
            PrintTable(procedure.Tables["TestStepSettings"], "StepNo", "SettingName");
            PrintTable(procedure.Tables["TestStepMeasurements"], "StepNo", "TagID");
        }

        /// <summary>
        /// A step added in the steps grid's new row (entered as a click does) and named, Vln a added
        /// to it from the tag tree, Save As; Edit Test Procedure again shows a new editor of the
        /// remembered file, with what its settings and quantity grids show.
        /// </summary>
        static void TestProcedureEditor()
        {
            DradeVikClass form = Start();
            Click(form, "editTestProcedureToolStripMenuItem");
            TestProcedureEdit editor = Find<TestProcedureEdit>(form, "tep");
            DataGridView steps = Find<DataGridView>(editor, "dgv_TstSteps");
            steps.CurrentCell = steps.Rows[steps.NewRowIndex].Cells[1];
            Application.DoEvents();
            steps.BeginEdit(true);
            steps.EditingControl.Text = "Nominal";
            steps.EndEdit();
            steps.CurrentCell = steps.Rows[0].Cells[0];
            Find<QtySelect>(editor, "qs_TagSelect").Reg32 = DTS305Data.ValuesReg32;
            Find<Button>(editor, "btn_AddQuantity").PerformClick();
            filesToPick.Enqueue(Path.GetFullPath("procedure.xml"));
            ((ToolStripMenuItem)Find<MenuStrip>(editor, "mnu_TstProc").Items["saveAsToolStripMenuItem"]).PerformClick();
            Application.DoEvents();

            Click(form, "editTestProcedureToolStripMenuItem");
            TestProcedureEdit opened = Find<TestProcedureEdit>(form, "tep");
            Console.WriteLine("fresh=" + (opened != editor) + " editors=" + form.Controls.Find("tep", true).Length);
            PrintProcedure(opened);
            foreach (string grid in new[] { "dgv_Settings", "dgv_Tags" })
                Console.WriteLine(grid + "=" + string.Join(" ", Find<DataGridView>(opened, grid).Rows.Cast<DataGridViewRow>().Select(row =>
                    "[" + string.Join(" ", row.Cells.Cast<DataGridViewCell>().Select(cell => cell.Value)) + "]")));
            form.Close();
        }

        static void TestSets()
        {
            DradeVikClass form = Start();
            Click(form, "toolStripMenuItem2");
            TestEditSet sets = Find<TestEditSet>(form, "tes");
            DataGridView grid = Find<DataGridView>(sets, "dgv_TestSets");
            ((DataSet)grid.DataSource).Tables["TestSet"].Rows.Add("Nominal", "Voltage", 230, 231, 232);
            string file = Path.GetFullPath("sets.xml");
            filesToPick.Enqueue(file);
            ((ToolStripMenuItem)Find<MenuStrip>(sets, "mnu_TestSets").Items["saveAsToolStripMenuItem"]).PerformClick();
            ((DataSet)grid.DataSource).Clear();
            filesToPick.Enqueue(file);
            ((ToolStripMenuItem)Find<MenuStrip>(sets, "mnu_TestSets").Items["openToolStripMenuItem"]).PerformClick();
            PrintTable(((DataSet)grid.DataSource).Tables["TestSet"], "SetName", "SettingName", "A", "B", "C");
            form.Close();
        }

        /// <summary>
        /// A procedure for the connected meter: Vln a 230 V within 0.5 % of 300 V, and its serial
        /// number; then a loop that fills the run's log past its height, an operator prompt and a
        /// label number asked for and written to the meter.
        /// </summary>
        const string V2Procedure =
            "<testProcedure xmlns='http://www.lanbelor.com/2013/XMLSchema/DradeVik'><title>Test V2 from DradeVik</title>" +
            "<description>Vln a and serial number.</description><dutDriverName>GenericDTS305</dutDriverName><version>1</version>" +
            "<authors>Test</authors><editDate>2025-06-01T10:00:00</editDate><program>" +
            "<programStep stepNumber='1'><refreshDutDriverValueSet><valueSetName>Basic</valueSetName><dutSettleTimeMs>0</dutSettleTimeMs></refreshDutDriverValueSet></programStep>" +
            "<programStep stepNumber='2'><verifyDutPointAnalog><testDescriptor>Voltage A</testDescriptor><pointName>Va</pointName>" +
            "<pointID dataType='TagName'>S_vlna</pointID><nominalMaxValue>300</nominalMaxValue><expectedValue>230</expectedValue>" +
            "<tolerancePercentage>0.5</tolerancePercentage><preferredValueDisplayFormat><unitAbreviation>V</unitAbreviation>" +
            "<unitMultiplyingPrefix>none</unitMultiplyingPrefix><decimalPlaces>2</decimalPlaces></preferredValueDisplayFormat></verifyDutPointAnalog></programStep>" +
            "<programStep stepNumber='3'><verifyDutPointUnsignedInteger32><testDescriptor>Serial number</testDescriptor><pointName>Serial</pointName>" +
            "<pointID dataType='TagName'>DTSSerialNumber</pointID><expectedValue>10305001</expectedValue><preferredValueDisplayFormat>" +
            "<unitAbreviation /><numberBase>decimal</numberBase><minimumDigits>8</minimumDigits></preferredValueDisplayFormat></verifyDutPointUnsignedInteger32></programStep>" +
            "<programStep stepNumber='4'><startLoop startValue='1' endValue='20' increment='1' /></programStep>" +
            "<programStep stepNumber='5'><delay timeMs='1' /></programStep><programStep stepNumber='6'><endLoop /></programStep>" +
            "<programStep stepNumber='7'><prompt><message>Check the DUT display.</message></prompt></programStep>" +
            "<programStep stepNumber='8'><promptForDataEntry><message>Enter the label number.</message><variableName>Label</variableName>" +
            "<entryRestriction>UnsignedInteger</entryRestriction></promptForDataEntry></programStep>" +
            "<programStep stepNumber='9'><setDutRegister32><address>7753</address><valueToken>Label</valueToken></setDutRegister32></programStep>" +
            "</program></testProcedure>";

        /// <summary>
        /// The launch panel opened from the Test2 settings, a tester name and result folder typed,
        /// Start Test: the run control form runs the procedure on the connected meter and saves
        /// the result under the folder; the panel then hides and its values are found saved.
        /// </summary>
        static void TestV2()
        {
            Write(VlnA, 2301);
            File.WriteAllText("procedure.xml", V2Procedure);
            Settings.Default.Test2TestProcedureFilePathAndName = Path.GetFullPath("procedure.xml");
            Settings.Default.Test2TestBenchFilePathAndName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TestBench.xml");
            Settings.Default.Test2TestFrameName = "Frame A";
            Settings.Default.Test2CustomerName = "Customer";
            DradeVikClass form = Start();
            Click(form, "testV2ToolStripMenuItem");
            LaunchPanel panel = Find<LaunchPanel>(form, "DtsTest2LaunchPanel");
            Console.WriteLine("panel=" + panel.TestFrameName + ", " + panel.CustomerName + ", " + panel.TestProcedureFilePathAndName);
            Field<TextBox>(panel, "testerNameTextBox").Text = "Tester";
            Field<TextBox>(panel, "testResultFilePathBaseTextBox").Text = Path.GetFullPath("results") + Path.DirectorySeparatorChar;
            filesToPick.Enqueue("");
            ((Button)panel.Controls[0].Controls.Cast<Control>().SelectMany(c => c.Controls.Cast<Control>()).First(c => c.Text == "Start Test...")).PerformClick();
            Console.WriteLine("visible=" + panel.Visible);
            foreach (string file in Directory.GetFiles("results", "*", SearchOption.AllDirectories).OrderBy(f => f))
                Console.WriteLine("file=" + file.Replace('\\', '/') + " " + string.Join(" ", File.ReadAllLines(file).Where(line =>
                    line.Contains("serialNumber>0") || line.Contains("allTestsPassed")).Select(line => line.Trim())));
            Settings.Default.Reload();
            Console.WriteLine("saved=" + Settings.Default.Test2TesterName + ", " + Settings.Default.Test2TestResultFilePathBase + ", " + Settings.Default.Test2CustomerName);
            form.Close();
        }
    }
}
