using System;
using System.ComponentModel;
using System.Data;
using System.Reflection;
using System.Windows.Forms;

using NorvaZa;

namespace DTSTesting
{
    public partial class TestProcedureEdit : UserControl
    {

        private DataSet dstags;
        public DataSet Dstags
        {
            get { return dstags; }
            set
            {
                dstags = value;
                // Setting null throws, because setqtySelector reads the "Tag" table at once.
                setqtySelector();
            } 
        }

        string fqtestprocfilename = DTSTesting.Properties.Settings.Default.FQTestProcFielName;

        private string apppath;
        private DataSet dstestproc;
        private string testprocfilepath;

        private BindingSource bsTestProcSteps = new BindingSource();
        private BindingSource bsTestProcStepSettings = new BindingSource();
        private BindingSource bsTestProcStepMeasurements = new BindingSource();

        public TestProcedureEdit()
        {
            InitializeComponent();
            apppath = Application.StartupPath;

            OpenFileDialog a = new OpenFileDialog();
            a.FileName = fqtestprocfilename;
            testprocfilepath = a.InitialDirectory;

            if (System.IO.File.Exists(fqtestprocfilename))
            {
                // Keep the name, because newtestprocedure resets fqtestprocfilename to "" and it
                // must be restored after the load.
                string fn = fqtestprocfilename;
                // This must run before ReadXml so that dstestproc exists with its schema and
                // bindings.
                newtestprocedure();
                readtestprocedure(fn);
                fqtestprocfilename = fn;
            }
            else
            { newtestprocedure(); }

            
            a = null;

            // Attached after the initial ReadXml, so loading the remembered file does not fire it
            // for every loaded step.
            dstestproc.Tables["TestSteps"].RowChanged += new DataRowChangeEventHandler( TestProcedureEdit_RowChanged);
        }

        private void  TestProcedureEdit_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            // The unboxing cast requires the schema to type StepNo as UInt32; any other type, or
            // DBNull, throws InvalidCastException.
            uint sn = (UInt32)e.Row["StepNo"];
            addTestSettings(sn);
        }

        /// <summary>
        /// A new step takes the number after the highest, so that a step row has its key before
        /// anything is typed in it (the steps grid adds it at once). The settings and quantity
        /// grids take no new rows: a step brings its settings and ">" adds a quantity; under Mono
        /// a detail grid's new row breaks moving between steps.
        /// </summary>
        private void TestProcedureEdit_TableNewRow(object sender, DataTableNewRowEventArgs e)
        {
            object max = e.Row.Table.Compute("MAX(StepNo)", "");
            e.Row["StepNo"] = (max == DBNull.Value) ? 1u : Convert.ToUInt32(max) + 1u;
        }

        /// <summary>
        /// Reads a procedure file into the data set. The steps grid takes no new row meanwhile:
        /// Mono's grid, finding its new row current while the steps load or the list changes,
        /// adds a step of its own or moves to a position the list no longer has. Under Mono the
        /// settings and quantities follow the loaded first step only once the steps are reset.
        /// </summary>
        private void readtestprocedure(string filename)
        {
            dgv_TstSteps.AllowUserToAddRows = false;
            dstestproc.ReadXml(filename);
            bsTestProcSteps.ResetBindings(false);
            dgv_TstSteps.AllowUserToAddRows = true;
            rebindgrids();
        }

        /// <summary>
        /// Binds the settings and quantity grids again: Mono's grid bound while no step was current
        /// shows the rows added later with empty cells, or not at all, and takes no value typed into
        /// them, until it is bound again.
        /// </summary>
        private void rebindgrids()
        {
            dgv_Settings.DataSource = null;
            dgv_Settings.DataSource = bsTestProcStepSettings;
            dgv_Tags.DataSource = null;
            dgv_Tags.DataSource = bsTestProcStepMeasurements;
        }

        private void setqtySelector()
        {
            qs_TagSelect.Filter = "Category='Measurement' AND SubGroup='Instantaneous'";
            qs_TagSelect.TagTable = dstags.Tables["Tag"];
            qs_TagSelect.Hierarchy = "QuantityName,QuantityType,InstanceName";
        }

        private void newToolStripMenuItem_Click(object sender, EventArgs e)
        {
            newtestprocedure();
            // The new procedure's steps get their default settings, as the first one's do.
            dstestproc.Tables["TestSteps"].RowChanged += new DataRowChangeEventHandler(TestProcedureEdit_RowChanged);
        }

        private void newtestprocedure()
        {
            // No new row while the grid is bound anew (see readtestprocedure).
            dgv_TstSteps.AllowUserToAddRows = false;
            dstestproc = new DataSet("dstestproc");

            // The schema is read from the startup directory, and a missing file throws here.
            dstestproc.ReadXmlSchema(apppath + @"\TestProcedure.xsd");
            dstestproc.Tables["TestSteps"].TableNewRow += new DataTableNewRowEventHandler(TestProcedureEdit_TableNewRow);

            bsTestProcSteps.DataSource = dstestproc;
            bsTestProcSteps.DataMember = "TestSteps";

            dgv_TstSteps.DataSource = bsTestProcSteps;

            bsTestProcStepSettings.DataSource = bsTestProcSteps;
            // This relation name must match the schema, so the settings grid shows only the rows
            // of the current step.
            bsTestProcStepSettings.DataMember =
                    "FK_TestSteps_TestSetSettings";

            dgv_Settings.DataSource = bsTestProcStepSettings;

            bsTestProcStepMeasurements.DataSource = bsTestProcSteps;
            bsTestProcStepMeasurements.DataMember = "FK_TestSteps_TestStepMeasurements";
            dgv_Tags.DataSource = bsTestProcStepMeasurements;
            dgv_TstSteps.AllowUserToAddRows = true;

            fqtestprocfilename = "";

        }

        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // An empty name means the procedure has never been saved, so Save falls back to Save
            // As.
            if (fqtestprocfilename == "")
            {
                saveAsToolStripMenuItem_Click(sender, e);
            }
            else
            {
                dstestproc.WriteXml(fqtestprocfilename);
            }

        }

        private void saveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {

            DialogResult rltDlg;

            SaveFileDialog a = new SaveFileDialog();
            a.InitialDirectory = testprocfilepath;
            rltDlg = a.ShowDialog();

            if (rltDlg == System.Windows.Forms.DialogResult.OK)
            {
                dstestproc.WriteXml(a.FileName);
                fqtestprocfilename = a.FileName;
                // Only Save As stores the remembered file; Open and Save leave the setting
                // unchanged.
                DTSTesting.Properties.Settings.Default.FQTestProcFielName = fqtestprocfilename;
                DTSTesting.Properties.Settings.Default.Save();
            }




        }

        private void btn_AddQuantity_Click(object sender, EventArgs e)
        {
            if (qs_TagSelect.Reg32 != -1 && bsTestProcSteps.Current != null)
            {
                DataRow a = dstestproc.Tables["TestStepMeasurements"].NewRow();
                a["TagID"] = qs_TagSelect.Reg32;
                // The quantity is measured in the step selected in the steps grid.
                a["StepNo"] = ((DataRowView)bsTestProcSteps.Current)["StepNo"];
                dstestproc.Tables["TestStepMeasurements"].Rows.Add(a);
            }

        }

        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DialogResult rltDlg;
            OpenFileDialog a = new OpenFileDialog();
            a.FileName = fqtestprocfilename;

            rltDlg = a.ShowDialog();
            if (rltDlg == System.Windows.Forms.DialogResult.OK)
            {
                // Clear removes rows but keeps tables and relations, so the existing bindings stay
                // valid for the file read next.
                dstestproc.Clear();
                readtestprocedure(a.FileName);
                testprocfilepath = a.InitialDirectory;
                fqtestprocfilename = a.FileName;
            }

            a = null;
        }

        private void dgv_TstSteps_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            dgv_TstSteps.Refresh();
        }

        private void dgv_TstSteps_UserAddedRow(object sender, DataGridViewRowEventArgs e)
        {

        }

        /// <summary>
        /// Mono's grid is "adding a row" while this is set; .NET's grid has no such field, and
        /// there the steps grid adds its steps itself.
        /// </summary>
        private static readonly FieldInfo newrowediting = typeof(DataGridView).GetField("new_row_editing", BindingFlags.NonPublic | BindingFlags.Instance);

        /// <summary>
        /// Under Mono, entering the steps grid's new row adds no step: the grid's own add makes two
        /// steps and a row with no step behind it. The grid is kept "adding a row" while it enters
        /// the new row, and on the cell entered (the grid moves to the last step meanwhile); the
        /// step is added when a cell of the new row is edited.
        /// </summary>
        private void dgv_TstSteps_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (newrowediting == null || e.RowIndex != dgv_TstSteps.NewRowIndex || (bool)newrowediting.GetValue(dgv_TstSteps))
                return;
            newrowediting.SetValue(dgv_TstSteps, true);
            dgv_TstSteps.CurrentCell = dgv_TstSteps[e.ColumnIndex, e.RowIndex];
            BeginInvoke((MethodInvoker)delegate { newrowediting.SetValue(dgv_TstSteps, false); });
        }

        /// <summary>
        /// Under Mono, editing a cell of the new row adds the step, with its number and settings,
        /// and edits that cell of it. The step's commit is not passed on to the grid, which would
        /// show it a second time.
        /// </summary>
        private void dgv_TstSteps_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (newrowediting == null || e.RowIndex != dgv_TstSteps.NewRowIndex)
                return;
            e.Cancel = true;
            newrowediting.SetValue(dgv_TstSteps, false);
            dgv_TstSteps.AllowUserToAddRows = false;
            bsTestProcSteps.CurrencyManager.AddNew();
            bsTestProcSteps.RaiseListChangedEvents = false;
            bsTestProcSteps.EndEdit();
            bsTestProcSteps.RaiseListChangedEvents = true;
            dgv_TstSteps.AllowUserToAddRows = true;
            dgv_TstSteps.CurrentCell = dgv_TstSteps[e.ColumnIndex, e.RowIndex];
            dgv_TstSteps.BeginEdit(true);
        }

        private void dgv_TstSteps_RowLeave(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void addTestSettings(UInt32 stepno)
        {
            DataView dv = new DataView(
                dstestproc.Tables["TestStepSettings"], "StepNo=" + stepno.ToString(), "", DataViewRowState.CurrentRows);

            // RowChanged fires on every add, edit and commit of a step, so defaults are added only
            // while the step has no current settings rows; otherwise each edit would duplicate
            // them.
            if (dv.Count == 0)
            {

                DataRow r0 = dstestproc.Tables["TestStepSettings"].NewRow();
                r0["StepNo"] = stepno;
                r0["SettingName"] = "Voltage";
                r0["A"] = 120;
                r0["B"] = 120;
                r0["C"] = 120;

                DataRow r1 = dstestproc.Tables["TestStepSettings"].NewRow();
                r1["StepNo"] = stepno;
                r1["SettingName"] = "V angle";
                // Phases are spaced 120 degrees apart: A=0, B=120, C=240.
                r1["A"] = 0;
                r1["B"] = 120;
                r1["C"] = 240;

                DataRow r2 = dstestproc.Tables["TestStepSettings"].NewRow();
                r2["StepNo"] = stepno;
                r2["SettingName"] = "Current";
                r2["A"] = 5;
                r2["B"] = 5;
                r2["C"] = 5;

                DataRow r3 = dstestproc.Tables["TestStepSettings"].NewRow();
                r3["StepNo"] = stepno;
                r3["SettingName"] = "I angle";
                r3["A"] = 0;
                r3["B"] = 120;
                r3["C"] = 240;

                DataRow r4 = dstestproc.Tables["TestStepSettings"].NewRow();
                r4["StepNo"] = stepno;
                r4["SettingName"] = "Frequency";
                r4["A"] = 60;
                r4["B"] = 60;
                r4["C"] = 60;

                dgv_Settings.CancelEdit();

                dgv_Settings.EndEdit();

                dstestproc.Tables["TestStepSettings"].BeginLoadData();
                dstestproc.Tables["TestStepSettings"].Rows.Add(r0);
                dstestproc.Tables["TestStepSettings"].Rows.Add(r1);
                dstestproc.Tables["TestStepSettings"].Rows.Add(r2);
                dstestproc.Tables["TestStepSettings"].Rows.Add(r3);
                dstestproc.Tables["TestStepSettings"].Rows.Add(r4);
                // EndLoadData re-enables constraints and can throw ConstraintException if the new
                // rows break a key or relation.
                dstestproc.Tables["TestStepSettings"].EndLoadData();

                dstestproc.GetChanges();

                rebindgrids();

                dgv_Settings.Refresh();

           }

        }

        private void dgv_TstSteps_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
        }
    }
}
