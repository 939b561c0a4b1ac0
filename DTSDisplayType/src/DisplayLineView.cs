using System;
using System.Drawing;
using System.Windows.Forms;

using NorvaZa;

namespace DTSDisplayType
{
    /// <summary>
    /// One line of the display image in DisplayConfig: page, line, quantity, units, nominal and
    /// set points, and an Edit button that raises Edit with this view as the sender.
    /// </summary>
    public partial class DisplayLineView : UserControl
    {
        public event EventHandler Edit;

        private DisplayLine line;
        private DTS305TagList tags;
        private int lineNum;
        private int pageNum;
        private bool selected;

        public DisplayLineView()
        {
            InitializeComponent();
        }

        public DisplayLine Line
        {
            get { return line; }
            set
            {
                line = value;
                RefreshLine();
            }
        }

        public DTS305TagList Tags
        {
            get { return tags; }
            set { tags = value; }
        }

        public int LineNum
        {
            get { return lineNum; }
            set
            {
                lineNum = value;
                lbl_Ln.Text = value.ToString();
            }
        }

        public int PageNum
        {
            get { return pageNum; }
            set
            {
                pageNum = value;
                lbl_Pg.Text = value.ToString();
            }
        }

        /// <summary>
        /// The line being edited is shown highlighted.
        /// </summary>
        public bool Selected
        {
            get { return selected; }
            set
            {
                selected = value;
                BackColor = value ? SystemColors.Highlight : SystemColors.Control;
                ForeColor = value ? SystemColors.HighlightText : SystemColors.ControlText;
            }
        }

        /// <summary>
        /// Shows the line as it stands. A blank line shows empty fields. The stored values are
        /// scaled integers with Decimal places, so 2305 with 1 decimal shows "230.5".
        /// </summary>
        public void RefreshLine()
        {
            if (line == null)
            {
                return;
            }
            if (line.Blank)
            {
                lbl_Qty.Text = "";
                lbl_Units.Text = "";
                lbl_Nominal.Text = "";
                lbl_LoSet.Text = "";
                lbl_HiSet.Text = "";
                return;
            }
            DTS305Tag tag = null;
            if (tags != null && tags.TryGetValue(line.Reg32, out tag))
            {
                lbl_Qty.Text = tag.ToString();
            }
            else
            {
                lbl_Qty.Text = line.Reg32.ToString();
            }
            lbl_Units.Text = line.Units;
            double factor = Math.Pow(10, -line.Decimal);
            string format = "F" + line.Decimal.ToString();
            lbl_Nominal.Text = (line.Nominal * factor).ToString(format);
            lbl_LoSet.Text = (line.LoSetPoint * factor).ToString(format);
            lbl_HiSet.Text = (line.HiSetPoint * factor).ToString(format);
        }

        private void btn_Edit_Click(object sender, EventArgs e)
        {
            if (Edit != null)
            {
                Edit(this, e);
            }
        }
    }
}
