using System;
using System.Data;
using System.Windows.Forms;

namespace DTSTesting
{
    /// <summary>
    /// Edits test sets: named groups of test set settings (per phase A, B and C, as a test
    /// procedure step holds them), kept in a file of the user's choice.
    /// </summary>
    public partial class TestEditSet : UserControl
    {
        private DataSet dstestsets = new DataSet("DSTestSets");

        public TestEditSet()
        {
            InitializeComponent();
            DataTable sets = dstestsets.Tables.Add("TestSet");
            sets.Columns.Add("SetName", typeof(string));
            sets.Columns.Add("SettingName", typeof(string));
            sets.Columns.Add("A", typeof(double));
            sets.Columns.Add("B", typeof(double));
            sets.Columns.Add("C", typeof(double));
            dgv_TestSets.DataSource = dstestsets;
            dgv_TestSets.DataMember = "TestSet";
        }

        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog a = new OpenFileDialog();
            if (a.ShowDialog() == DialogResult.OK)
            {
                dstestsets.Clear();
                dstestsets.ReadXml(a.FileName);
            }
        }

        private void saveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            dgv_TestSets.EndEdit();
            // The row being typed is saved too.
            BindingContext[dstestsets, "TestSet"].EndCurrentEdit();
            SaveFileDialog a = new SaveFileDialog();
            if (a.ShowDialog() == DialogResult.OK)
            {
                dstestsets.WriteXml(a.FileName);
            }
        }
    }
}
