using System;
using System.Data;
using System.Windows.Forms;

namespace NorvaZa
{
    /// <summary>
    /// Tag picker over the rows of a tag table. Hierarchy names the columns that give the tree
    /// levels, e.g. "SubGroup,QuantityName,QuantityType,InstanceName": one branch per distinct value
    /// of each column and one leaf per row. Filter is a DataView row filter. Reg32 is the register of
    /// the chosen row, -1 while none is chosen.
    /// </summary>
    public partial class QtySelect : UserControl
    {
        /// <summary>
        /// TagRow is the tag table row of the node that was clicked.
        /// </summary>
        public class NodeClickedEventArgs : EventArgs
        {
            private DataRow tagRow;
            public DataRow TagRow
            {
                get { return tagRow; }
            }
            public NodeClickedEventArgs(DataRow tagRow)
            {
                this.tagRow = tagRow;
            }
        }

        public event EventHandler<NodeClickedEventArgs> NodeClicked;

        private DataTable tagTable;
        private string hierarchy;
        private string filter;
        private int reg32 = -1;
        private bool locked;
        /// <summary>
        /// Set while Reg32 selects its node, so that selection raises no NodeClicked.
        /// </summary>
        private bool selecting;

        /// <summary>
        /// TagTable, Hierarchy and Filter may be set in any order; the tree is rebuilt on each and
        /// stays empty until both the table and the hierarchy are set.
        /// </summary>
        public DataTable TagTable
        {
            get { return tagTable; }
            set
            {
                tagTable = value;
                buildTree();
            }
        }

        public string Hierarchy
        {
            get { return hierarchy; }
            set
            {
                hierarchy = value;
                buildTree();
            }
        }

        public string Filter
        {
            get { return filter; }
            set
            {
                filter = value;
                buildTree();
            }
        }

        /// <summary>
        /// Setting it selects the leaf of that register when the tree holds one.
        /// </summary>
        public int Reg32
        {
            get { return reg32; }
            set
            {
                reg32 = value;
                selectReg32();
            }
        }

        /// <summary>
        /// A locked selector shows its choice but cannot be changed.
        /// </summary>
        public bool Locked
        {
            get { return locked; }
            set
            {
                locked = value;
                tv_Tags.Enabled = !locked;
            }
        }

        public QtySelect()
        {
            InitializeComponent();
        }

        private void buildTree()
        {
            tv_Tags.BeginUpdate();
            tv_Tags.Nodes.Clear();
            if (tagTable != null && !string.IsNullOrEmpty(hierarchy))
            {
                string[] levels = hierarchy.Split(',');
                DataView view = new DataView(tagTable);
                if (!string.IsNullOrEmpty(filter))
                {
                    view.RowFilter = filter;
                }
                foreach (DataRowView rowView in view)
                {
                    TreeNodeCollection nodes = tv_Tags.Nodes;
                    // The branches are shared by the rows with the same values; an empty value
                    // adds no level, so "Current" with no QuantityType holds its instances itself.
                    for (int i = 0; i < levels.Length - 1; i++)
                    {
                        string text = rowView[levels[i].Trim()].ToString();
                        if (text == "")
                            continue;
                        TreeNode branch = nodes[text];
                        if (branch == null)
                        {
                            branch = nodes.Add(text, text);
                        }
                        nodes = branch.Nodes;
                    }
                    string leafText = rowView[levels[levels.Length - 1].Trim()].ToString();
                    TreeNode leaf = nodes.Add(leafText);
                    leaf.Tag = rowView.Row;
                }
            }
            tv_Tags.EndUpdate();
            selectReg32();
        }

        private void selectReg32()
        {
            TreeNode node = findReg32(tv_Tags.Nodes);
            if (node != null)
            {
                selecting = true;
                tv_Tags.SelectedNode = node;
                selecting = false;
            }
        }

        private TreeNode findReg32(TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                DataRow row = node.Tag as DataRow;
                if (row != null && row.Table.Columns.Contains("Reg32") && Convert.ToInt32(row["Reg32"]) == reg32)
                    return node;
                TreeNode found = findReg32(node.Nodes);
                if (found != null)
                    return found;
            }
            return null;
        }

        /// <summary>
        /// Only a leaf chooses a tag; a branch just opens.
        /// </summary>
        private void tv_Tags_AfterSelect(object sender, TreeViewEventArgs e)
        {
            DataRow row = e.Node.Tag as DataRow;
            if (row == null || selecting)
                return;
            reg32 = Convert.ToInt32(row["Reg32"]);
            if (NodeClicked != null)
            {
                NodeClicked(this, new NodeClickedEventArgs(row));
            }
        }
    }
}
