using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using NorvaZa;
using Xunit;

namespace DTSTesting.Tests
{
    public class ProcedureEditorTests
    {
        /// <summary>
        /// A tag table as DradeVik loads it (Reg32 is the key): phase A voltage and current.
        /// </summary>
        public static DataSet Tags()
        {
            DataSet dstags = new DataSet();
            DataTable tag = dstags.Tables.Add("Tag");
            foreach (string c in new[] { "Reg32", "QuantityName", "QuantityType", "InstanceName", "SubGroup", "Category", "Resolution" })
                tag.Columns.Add(c, c == "Reg32" ? typeof(int) : c == "Resolution" ? typeof(double) : typeof(string));
            tag.PrimaryKey = new[] { tag.Columns["Reg32"] };
            tag.Rows.Add(DTS305Data.ValuesReg32, "Voltage", "L-N", "Phase A", "Instantaneous", "Measurement", 0.1);
            tag.Rows.Add(DTS305Data.ValuesReg32 + 12, "Current", "RMS", "Phase A", "Instantaneous", "Measurement", 0.001);
            return dstags;
        }

        static object Field(object o, string name)
        {
            return o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        static Control Find(Control parent, string name)
        {
            return parent.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Types text into a cell of a grid as a user does: the cell made current, edited, ended.
        /// </summary>
        static void TypeInto(DataGridView grid, int row, int column, string text)
        {
            grid.CurrentCell = grid.Rows[row].Cells[column];
            grid.BeginEdit(true);
            grid.EditingControl.Text = text;
            grid.EndEdit();
        }

        /// <summary>
        /// What the settings and quantity grids show for each step chosen in the steps grid.
        /// </summary>
        static string Shown(TestProcedureEdit tep)
        {
            DataGridView steps = (DataGridView)Find(tep, "dgv_TstSteps");
            StringBuilder text = new StringBuilder();
            for (int step = 0; step < steps.NewRowIndex; step++)
            {
                steps.CurrentCell = steps.Rows[step].Cells[0];
                text.Append("step " + steps.CurrentCell.Value + ":");
                foreach (string grid in new[] { "dgv_Settings", "dgv_Tags" })
                    foreach (DataGridViewRow row in ((DataGridView)Find(tep, grid)).Rows)
                        text.Append(" [" + string.Join(" ", row.Cells.Cast<DataGridViewCell>().Select(cell => cell.Value)) + "]");
                text.AppendLine();
            }
            return text.ToString();
        }

        /// <summary>
        /// Run as a program ("editor FILE"): edits a new procedure in its grids as a user does (three
        /// steps typed in and the second deleted, printing the steps grid's rows; Voltage A of step
        /// 1, Vln a in step 1 and I a in step 3 with their expected values and tolerances), saves it
        /// to FILE, opens FILE in that editor (File > Open, then New and Open) and again as the
        /// remembered procedure, and prints what the grids show each time.
        /// </summary>
        public static int Main(string[] args)
        {
            string file = args[1];
            using (Form form = new Form())
            {
                TestProcedureEdit tep = new TestProcedureEdit();
                form.Controls.Add(tep);
                tep.Dstags = Tags();
                form.Show();

                // Three steps are added as a user does, from the first row: a click on the Name cell
                // of the steps grid's new row, the name typed and Return. The second step is deleted
                // (its row header and Delete), and Delete on the new row deletes nothing. In each
                // step left, a quantity is added with ">" and its values typed into the quantity
                // grid; Voltage A of step 1 is typed into the settings grid.
                DataGridView steps = (DataGridView)Find(tep, "dgv_TstSteps");
                DataGridView tags = (DataGridView)Find(tep, "dgv_Tags");
                MethodInfo key = typeof(Control).GetMethod("ProcessDialogKey", BindingFlags.NonPublic | BindingFlags.Instance);
                foreach (string name in new[] { "Nominal", "High", "Low" })
                {
                    steps.CurrentCell = steps.Rows[0].Cells[0];
                    steps.CurrentCell = steps.Rows[steps.NewRowIndex].Cells[1];
                    Application.DoEvents();
                    steps.BeginEdit(true);
                    steps.EditingControl.Text = name;
                    key.Invoke(steps, new object[] { Keys.Return });
                    Application.DoEvents();
                }
                foreach (int row in new[] { 1, 2 })
                {
                    steps.ClearSelection();
                    steps.Rows[row].Selected = true;
                    typeof(DataGridView).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(steps, new object[] { new KeyEventArgs(Keys.Delete) });
                }
                foreach (DataGridViewRow row in steps.Rows)
                    Console.Write("[" + string.Join(" ", row.Cells.Cast<DataGridViewCell>().Select(cell => cell.Value)) + "] ");
                Console.WriteLine(((DataSet)Field(tep, "dstestproc")).Tables["TestStepSettings"].Rows.Count + " settings");
                string[][] quantities = { new[] { "0", "230", "1" }, new[] { "12", "5", "2" } };   // Reg32 offset, expected, pass %
                for (int step = 0; step < 2; step++)
                {
                    steps.CurrentCell = steps.Rows[step].Cells[0];
                    if (step == 0)
                        TypeInto((DataGridView)Find(tep, "dgv_Settings"), 0, 1, "230");
                    ((QtySelect)Find(tep, "qs_TagSelect")).Reg32 = DTS305Data.ValuesReg32 + int.Parse(quantities[step][0]);
                    ((Button)Find(tep, "btn_AddQuantity")).PerformClick();
                    TypeInto(tags, 0, 2, quantities[step][1]);
                    TypeInto(tags, 0, 3, quantities[step][2]);
                }

                tep.GetType().GetField("fqtestprocfilename", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(tep, file);
                ToolStripItemCollection menu = ((MenuStrip)Find(tep, "mnu_TstProc")).Items;
                menu["saveToolStripMenuItem"].PerformClick();

                // The open dialog is given FILE.
                BindingFlags own = BindingFlags.NonPublic | BindingFlags.Instance;
                Application.Idle += (sender, e) =>
                {
                    foreach (Form dialog in Application.OpenForms)
                        if (dialog.Visible && dialog.GetType().GetField("owner", own)?.GetValue(dialog) is FileDialog open)
                        {
                            ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", own).GetValue(open)).Text = file;
                            ((Button)typeof(FileDialog).GetField("openSaveButton", own).GetValue(open)).PerformClick();
                            break;
                        }
                };
                menu["openToolStripMenuItem"].PerformClick();
                Console.Write(Shown(tep));
                menu["newToolStripMenuItem"].PerformClick();
                menu["openToolStripMenuItem"].PerformClick();
                Console.Write(Shown(tep));
            }

            Type settings = typeof(TestProcedureEdit).Assembly.GetType("DTSTesting.Properties.Settings");
            object defaults = settings.GetProperty("Default").GetValue(null);
            settings.GetProperty("FQTestProcFielName").SetValue(defaults, file);
            using (Form form = new Form())
            {
                TestProcedureEdit opened = new TestProcedureEdit();
                form.Controls.Add(opened);
                form.Show();
                Console.Write(Shown(opened));
            }
            return 0;
        }

        [Fact]
        public void EditedProcedureKeepsItsStepsSettingsAndQuantitiesThroughSaveAndOpen()
        {
            // A home of its own, where Mono's file dialog keeps its last folder (one with pictures
            // can hang it), holding FILE.
            string home = Path.Combine(Path.GetTempPath(), "ProcedureEditor" + Process.GetCurrentProcess().Id);
            string file = Path.Combine(home, "proc1.xml");
            Directory.CreateDirectory(home);
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DTSTesting.Tests.exe");
            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + exe + "\" editor \"" + file + "\"")
            { UseShellExecute = false, RedirectStandardOutput = true, WorkingDirectory = home };
            start.EnvironmentVariables["HOME"] = home;
            Process child = Process.Start(start);
            string output = child.StandardOutput.ReadToEnd();
            child.WaitForExit();
            Directory.Delete(home, true);

            Assert.Equal("[1 Nominal] [3 Low] [ ] 10 settings\n" + string.Concat(Enumerable.Repeat(
                "step 1: [Voltage 230 120 120 1] [V angle 0 120 240 1] [Current 5 5 5 1] [I angle 0 120 240 1] [Frequency 60 60 60 1] [1 " + DTS305Data.ValuesReg32 + " 230 1]\n" +
                "step 3: [Voltage 120 120 120 3] [V angle 0 120 240 3] [Current 5 5 5 3] [I angle 0 120 240 3] [Frequency 60 60 60 3] [3 " + (DTS305Data.ValuesReg32 + 12) + " 5 2]\n", 3)), output.Replace("\r", ""));
        }
    }
}
