using System;
using System.Data;
using System.Diagnostics;
using System.IO;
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
        /// Run as a program ("editor FILE"): edits a new procedure as a user does, saves it to FILE,
        /// opens FILE again as the remembered procedure and prints what the editor then holds.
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

                // A step is added, then selected in the steps grid, leaving its empty new row.
                BindingSource steps = (BindingSource)Field(tep, "bsTestProcSteps");
                ((DataSet)Field(tep, "dstestproc")).Tables["TestSteps"].Rows.Add(1u, "Nominal");
                steps.CancelEdit();
                steps.Position = 0;
                DataRowView voltage = (DataRowView)((BindingSource)Field(tep, "bsTestProcStepSettings"))[0];
                voltage["A"] = 230;
                voltage.EndEdit();
                ((QtySelect)Find(tep, "qs_TagSelect")).Reg32 = DTS305Data.ValuesReg32;
                ((Button)Find(tep, "btn_AddQuantity")).PerformClick();
                DataGridView tags = (DataGridView)Find(tep, "dgv_Tags");
                DataRowView quantity = (DataRowView)tags.Rows[0].DataBoundItem;
                Console.WriteLine("dgv_Tags: " + quantity["TagID"]);
                quantity["ExpectedValue"] = 230;
                quantity["PassPct"] = 1;
                quantity.EndEdit();

                tep.GetType().GetField("fqtestprocfilename", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(tep, file);
                ((ToolStripMenuItem)((MenuStrip)Find(tep, "mnu_TstProc")).Items["saveToolStripMenuItem"]).PerformClick();
            }

            Type settings = typeof(TestProcedureEdit).Assembly.GetType("DTSTesting.Properties.Settings");
            object defaults = settings.GetProperty("Default").GetValue(null);
            settings.GetProperty("FQTestProcFielName").SetValue(defaults, file);
            TestProcedureEdit opened = new TestProcedureEdit();
            StringBuilder text = new StringBuilder();
            foreach (DataTable table in ((DataSet)Field(opened, "dstestproc")).Tables)
            {
                text.Append(table.TableName + ":");
                foreach (DataRow row in table.Rows)
                    text.Append(" [" + string.Join(" ", row.ItemArray) + "]");
                text.AppendLine();
            }
            Console.Write(text.ToString());
            return 0;
        }

        [Fact]
        public void EditedProcedureKeepsItsStepsSettingsAndQuantitiesThroughSaveAndOpen()
        {
            string file = Path.GetTempFileName();
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DTSTesting.Tests.exe");
            Process child = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" editor \"" + file + "\"")
            { UseShellExecute = false, RedirectStandardOutput = true });
            string output = child.StandardOutput.ReadToEnd();
            child.WaitForExit();
            File.Delete(file);

            Assert.Equal(
                "dgv_Tags: " + DTS305Data.ValuesReg32 + "\n" +
                "TestSteps: [1 Nominal]\n" +
                "TestStepSettings: [1 Voltage 230 120 120] [1 V angle 0 120 240] [1 Current 5 5 5] [1 I angle 0 120 240] [1 Frequency 60 60 60]\n" +
                "TestStepMeasurements: [1 " + DTS305Data.ValuesReg32 + " 230 1]\n", output.Replace("\r", ""));
        }
    }
}
