/*
 * Lets the user lay out a display of 24 lines, shown as pages of three, and writes the result to a
 * DTS305 data object. The host supplies a tag table, a hierarchy, a tag list, the display and the
 * data object through the properties. Load builds one DisplayLineView per line, and
 * setdisplaylines fills each row from the display. Clicking a row opens the edit panel with a
 * quantity filter that hides any category already at its limit. Set turns the entries into scaled
 * integers and picks a category (ValNum) and a phase group (DTS) from the tag names. applysettings
 * then writes every line back to the display and copies the display's register data into the
 * DTS305 object.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using System.IO.Ports;
using System.Timers;

using NorvaZa;

namespace DTSDisplayType
{
    public partial class DisplayConfig : UserControl
    {
        /// <summary>
        /// Besides storing the table, the setter hands it to qtySel. DisplayConfig_Edit hands it
        /// over again after it changes the filter.
        /// </summary>
        public DataTable TagTable
        {
            get { return tagTable; }
            set
            {
                tagTable = value;
                qtySel.TagTable = tagTable;
            }
        }
        /// <summary>
        /// Stored and forwarded to qtySel unchanged.
        /// </summary>
        public string Hierarchy
        {
            get { return hierarchy; }
            set
            {
                hierarchy = value;
                qtySel.Hierarchy = hierarchy;
            }
        }

        /// <summary>
        /// Only stored here, but applysettings writes into it, so it must be set before Set or
        /// Clear is pressed.
        /// </summary>
        public DTS305Data Dts305
        {
            get { return dts305; }
            set
            {
                dts305 = value;
            }
        }
        /// <summary>
        /// setdisplaylines does nothing until both Tags and Display are set, so the two can be
        /// assigned in either order.
        /// </summary>
        public DTS305TagList Tags
        {
            get { return tags; }
            set
            {
                tags = value;
                setdisplaylines();
            }
        }
        /// <summary>
        /// The value must not be null, because its Locked flag is passed to qtySel straight away.
        /// </summary>
        public DTSDisplay Display
        {
            get { return display; }
            set
            {
                display = value;
                setdisplaylines();
                qtySel.Locked = display.Locked;
            }
        }

        /// <summary>
        /// The row being edited. It is null until the first Edit event, and the edit panel that
        /// calls Set, Clear and Cancel stays hidden until then.
        /// </summary>
        private DisplayLineView editLine;
        /// <summary>
        /// Row i shows display line i, on page i / 3 + 1 and line i % 3 + 1. The entries stay null
        /// until Load creates them.
        /// </summary>
        private DisplayLineView[] displine = new DisplayLineView[24];

        private DataTable tagTable;
        private string hierarchy;
        private DTS305Data dts305;
        private DTS305TagList tags;
        private DTSDisplay display;

        /// <summary>
        /// The number of non-blank lines per category. setdisplaylines counts them, and
        /// DisplayConfig_Edit then takes the counts from display.getinuseslots instead.
        /// </summary>
        private int voltagecount;
        private int currentcount;
        private int powercount;
        private int frequencycount;
        private int pfcount;
        private int energycount;

        /// <summary>
        /// Once a category reaches its maximum, its quantities are left out of the selector, unless
        /// the edited line already belongs to that category. The power and energy limits each cover
        /// three ValNums.
        /// </summary>
        private const int voltagecountmax = 4;
        private const int currentcountmax = 4;
        private const int powercountmax = 12;
        private const int frequencycountmax = 4;
        private const int pfcountmax = 4;
        private const int energycountmax = 12;

        /// <summary>
        /// The range of a signed 24-bit integer. Set clamps the scaled values into this range
        /// before storing them.
        /// </summary>
        private const int max24 = 8388607;
        private const int min24 = -8388608;

        private QtySelect qtySel;

        public DisplayConfig()
        {
            InitializeComponent();
            // Choosing a node copies the tag's Units text into tb_Units and leaves the multiplier
            // combo as it is.
            qtySel.NodeClicked += new EventHandler<QtySelect.NodeClickedEventArgs>(qtySel_NodeClicked);
        }
        void qtySel_NodeClicked(object sender, QtySelect.NodeClickedEventArgs e)
        {
            DataRow tagrow = e.TagRow;
            tb_Units.Text = tagrow["Units"].ToString();
        }

        /// <summary>
        /// The sender is the row whose Edit event fired. Any row selected before is unselected, so
        /// only one row is highlighted at a time.
        /// </summary>
        private void DisplayConfig_Edit(object sender, EventArgs e)
        {
            // A DataTable row-filter expression limited to measurement quantities. Later clauses
            // are added to it with AND.
            string filter = "Category='Measurement' AND NOT(QuantityName LIKE 'Acos%') AND NOT(QuantityName LIKE '%Unbalance%') AND NOT(QuantityName LIKE '%Single Cycle%') AND NOT(QuantityName LIKE '%Angle%') AND NOT(QuantityName LIKE 'Power Factor' AND QuantityType LIKE 'STD') ";
            if (editLine != null)
            {
                editLine.Selected = false;
            }
            editLine = (DisplayLineView)sender;
            editLine.Selected = true;

            // Reloads every row's Line from the display, so edits that were never applied are lost
            // before the counts are taken.
            setdisplaylines();
            // Slot groups 0 to 9 are summed into six categories, grouped the same way as ValNums
            // 16 to 25 in setdisplaylines. For example, groups 2, 3 and 4 together form the power
            // count.
            voltagecount = display.getinuseslots(0);
            currentcount = display.getinuseslots(1);
            powercount = display.getinuseslots(2) + display.getinuseslots(3) + display.getinuseslots(4);
            pfcount = display.getinuseslots(5);
            frequencycount = display.getinuseslots(6);
            energycount = display.getinuseslots(7) + display.getinuseslots(8) + display.getinuseslots(9);
            // For example, with four voltage lines in use and an edited line of ValNum 17, voltage
            // quantities are hidden. If the edited line has ValNum 16, they stay listed so it can
            // be chosen again.
            if (voltagecount >= voltagecountmax && editLine.Line.ValNum != 16)
            {
                filter += " AND NOT (QuantityName LIKE '%Voltage%')";
            }
            if (currentcount >= currentcountmax && editLine.Line.ValNum != 17)
            {
                filter += " AND NOT (QuantityName LIKE '%Current%')";
            }
            if (powercount >= powercountmax && (editLine.Line.ValNum < 18 || editLine.Line.ValNum > 20))
            {
                // The pattern '%Power' only matches names that end in Power, so power-factor
                // quantities are not hidden by this clause.
                filter += " AND NOT (QuantityName LIKE '%Power')";
            }
            if (pfcount >= pfcountmax && editLine.Line.ValNum != 21)
            {
                filter += " AND NOT (QuantityName LIKE '%Power Factor%')";
            }
            if (frequencycount >= frequencycountmax && editLine.Line.ValNum != 22)
            {
                filter += " AND NOT (QuantityName LIKE '%Frequency%')";
            }
            if (energycount >= energycountmax && (editLine.Line.ValNum < 23 || editLine.Line.ValNum > 25))
            {
                filter += " AND NOT (QuantityName LIKE '%Energy%')";
            }
            // AND binds tighter than OR, so registers that are already in use match the filter
            // even when their category has been excluded.
            string reginuse = display.getreginuselist();
            if (reginuse != "")
            {
                filter += "OR Reg32 IN (" + reginuse + ")";
            }
            qtySel.Filter = filter;
            qtySel.TagTable = tagTable;
            // Set later reads qtySel.Reg32 back as the chosen quantity.
            qtySel.Reg32 = editLine.Line.Reg32;

            bool foundit = false;
            // The stored units are split into a one-character multiplier and the rest. For "kW
            // ", "k" matches index 2 and tb_Units gets "W   ". Substring(1, 4) expects the
            // five-character units that Set stores, and the comparison is case-sensitive, so "m"
            // and "M" stay distinct.
            for (int i = 0; i < cb_UnitMultiplier.Items.Count; i++)
            {
                if (editLine.Line.Units.Substring(0,1) == (string)cb_UnitMultiplier.Items[i])
                {
                    cb_UnitMultiplier.SelectedIndex = i;
                    tb_Units.Text = editLine.Line.Units.Substring(1, 4);
                    foundit = true;
                }
            }
            // A first character that is not a multiplier, as in "V    ", puts the whole string in
            // the text box and leaves the multiplier empty.
            if (!foundit)
            {
                tb_Units.Text = editLine.Line.Units;
                cb_UnitMultiplier.Text = "";
            }

            // The stored values are scaled integers. For example, Decimal 2 and a stored 23000
            // give factor 0.01, value 230 and exponent -2, so the text shows "230.00", as many
            // decimals as are stored, and Set reads back the same values.
            double factor = Math.Pow(10, -editLine.Line.Decimal );
            double nominalval = editLine.Line.Nominal * factor;
            double losetval = editLine.Line.LoSetPoint * factor;
            double hisetval = editLine.Line.HiSetPoint * factor;
            // With Decimal 0, the factor is 1 and the exponent is 0, so the "##0" format shows a
            // whole number.
            int exponent = Convert.ToInt32(Math.Log10(factor));
            string format = "";
            if (exponent <= -1) format = "0." + new string('0', -exponent);
            else if (exponent <= 3) format = "##0";
            tb_Nominal.Text = nominalval.ToString(format);
            tb_LoSetPoint.Text = losetval.ToString(format);
            tb_HiSetPoint.Text = hisetval.ToString(format);
            // Combo indexes 0 to 5 match 0 to 5 decimals. A larger Decimal selects index 0,
            // although the text above was still scaled by the stored value.
            if (editLine.Line.Decimal <= 5 )
            {
                cb_Decimals.SelectedIndex = (int) editLine.Line.Decimal;
            }
            else
            {
                cb_Decimals.SelectedIndex = 0;
            }
            gb_EditLine.Visible = true;
        }

        /// <summary>
        /// Rows are stacked one row height apart, starting at y = 31, just under the header labels
        /// at y = 16 that are 15 pixels tall. Each row's Edit event opens the edit panel.
        /// </summary>
        private void DisplayConfig_Load(object sender, EventArgs e)
        {
            for (int i = 0; i < displine.Length; i++)
            {
                displine[i] = new DisplayLineView();
                displine[i].Location = new System.Drawing.Point(10, 31 + i * displine[i].Height);
                displine[i].Enabled = true;
                displine[i].Show();

                gb_ShowLines.Controls.Add(displine[i]);
                displine[i].Edit += new EventHandler(DisplayConfig_Edit);
            }
            setdisplaylines();
        }

        /// <summary>
        /// Does nothing until Display and Tags are set, and rows still null before Load are
        /// skipped, so it is safe to call from the setters and from Load. Blank lines are left out
        /// of the counts.
        /// </summary>
        private void setdisplaylines()
        {
            if (display != null)
            {
                if (tags != null)
                {
                    if (displine != null)
                    {
                        voltagecount = 0;
                        currentcount = 0;
                        powercount = 0;
                        frequencycount = 0;
                        pfcount = 0;
                        energycount = 0;
                        for (int i = 0; i < displine.Length; i++)
                        {
                            if (displine[i] != null)
                            {
                                displine[i].PageNum = (i / 3) + 1;
                                displine[i].LineNum = (i % 3) + 1;
                                displine[i].Tags = tags;
                                displine[i].Line = display.getDisplayLine(i);
                                if (!displine[i].Line.Blank)
                                {
                                    switch (displine[i].Line.ValNum)
                                    {
                                        case 16:
                                            voltagecount++;
                                            break;
                                        case 17:
                                            currentcount++;
                                            break;
                                        case 18:
                                        case 19:
                                        case 20:
                                            powercount++;
                                            break;
                                        case 21:
                                            pfcount++;
                                            break;
                                        case 22:
                                            frequencycount++;
                                            break;
                                        case 23:
                                        case 24:
                                        case 25:
                                            energycount++;
                                            break;
                                        default:
                                            break;
                                    }
                                }
                            }
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Marks the line blank, then writes every row back through applysettings. The second
        /// RefreshLine shows any blanking that applysettings did.
        /// </summary>
        private void btn_Clear_Click(object sender, EventArgs e)
        {
            editLine.Line.Blank = true;
            editLine.RefreshLine();
            editLine.Selected = false;
            gb_EditLine.Visible = false;
            applysettings();
            editLine.RefreshLine();
        }

        /// <summary>
        /// Closes the panel without writing anything. The entry fields only reach the line in Set.
        /// </summary>
        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            editLine.Selected = false;
            gb_EditLine.Visible = false;
        }

        private void btn_Set_Click(object sender, EventArgs e)
        {
            double factor = tags[qtySel.Reg32].resolution;
            // These start as the stored raw values. The entries are read first, at the chosen
            // number of decimals.
            double tempNominal_d = Convert.ToDouble(editLine.Line.Nominal);
            double tempLoSetPoint_d = Convert.ToDouble(editLine.Line.LoSetPoint);
            double tempHiSetPoint_d = Convert.ToDouble(editLine.Line.HiSetPoint);
            string tempunits = editLine.Line.Units;

            // The number of decimals chosen in the combo sets the scale. With index 2, the factor
            // is 0.01 and "230.00" becomes 23000.
            factor = Math.Pow(10, -cb_Decimals.SelectedIndex);
            try
            {
                tempNominal_d = Convert.ToDouble(tb_Nominal.Text)/factor;
                tempLoSetPoint_d = Convert.ToDouble(tb_LoSetPoint.Text)/factor;
                tempHiSetPoint_d = Convert.ToDouble(tb_HiSetPoint.Text)/factor;
                // The multiplier and the unit text are joined, then padded or cut to exactly five
                // characters. For example, "k" + "W" gives "kW   ".
                tempunits = (string)cb_UnitMultiplier.Items[cb_UnitMultiplier.SelectedIndex] + tb_Units.Text;
                tempunits = tempunits.PadRight(5, ' ');
                tempunits = tempunits.Substring(0, 5);
            }
            catch (Exception inner)
            {
                MessageBox.Show("Error: " + inner.Message);
                // A value that does not parse stops Set before the line changes; the edit stays
                // open to be put right.
                if (inner is FormatException || inner is OverflowException) return;
            }

            // The slot that the line held is released before the line changes, as Clear does.
            if (!editLine.Line.Blank)
            {
                // ValNum is put back after the release, so a quantity that matches no category
                // below keeps its earlier ValNum.
                byte valnum = editLine.Line.ValNum;
                editLine.Line.Blank = true;
                display.setDisplayLine(Array.IndexOf(displine, editLine), editLine.Line);
                editLine.Line.ValNum = valnum;
            }

            // Stored as the combo index, which is the same power of ten that DisplayConfig_Edit
            // uses to read the value back.
            editLine.Line.Decimal = (byte)cb_Decimals.SelectedIndex;

            editLine.Line.Reg32 = qtySel.Reg32;

            // Limit scaled values to 24-bit integer max and min
            if (tempNominal_d > max24) tempNominal_d = max24;
            if (tempLoSetPoint_d > max24) tempLoSetPoint_d = max24;
            if (tempHiSetPoint_d > max24) tempHiSetPoint_d = max24;
            if (tempNominal_d < min24) tempNominal_d = min24;
            if (tempLoSetPoint_d < min24) tempLoSetPoint_d = min24;
            if (tempHiSetPoint_d < min24) tempHiSetPoint_d = min24;

            // The values are already clamped. Convert.ToInt32 rounds to the nearest integer, and
            // an exact .5 goes to the even neighbour. For example, 9,000,000 was clamped to
            // 8,388,607 before this step.
            editLine.Line.Nominal = Convert.ToInt32(tempNominal_d);
            editLine.Line.LoSetPoint = Convert.ToInt32(tempLoSetPoint_d);
            editLine.Line.HiSetPoint = Convert.ToInt32(tempHiSetPoint_d);
            editLine.Line.Units = tempunits;

            // The checks run in order and a later match overwrites an earlier one. "Power Factor"
            // matches only "Factor" and gets 21.
            if (tags[qtySel.Reg32].quantityname.Contains("Voltage"))
            {
                editLine.Line.ValNum = 16;
            }
            if (tags[qtySel.Reg32].quantityname.Contains("Current"))
            {
                editLine.Line.ValNum = 17;
            }
            if (tags[qtySel.Reg32].quantityname.Contains("Active Power"))
            {
                editLine.Line.ValNum = 18;
            }
            if (tags[qtySel.Reg32].quantityname.Contains("Apparent Power"))
            {
                editLine.Line.ValNum = 19;
            }
            if (tags[qtySel.Reg32].quantityname.Contains("Reactive Power"))
            {
                editLine.Line.ValNum = 20;
            }
            if (tags[qtySel.Reg32].quantityname.Contains("Factor"))
            {
                editLine.Line.ValNum = 21;
            }
            if (tags[qtySel.Reg32].quantityname.Contains("Frequency"))
            {
                editLine.Line.ValNum = 22;
            }
            if (tags[qtySel.Reg32].quantityname.Contains("Active Energy"))
            {
                editLine.Line.ValNum = 23;
            }
            if (tags[qtySel.Reg32].quantityname.Contains("Apparent Energy"))
            {
                editLine.Line.ValNum = 24;
            }
            if (tags[qtySel.Reg32].quantityname.Contains("Reactive Energy"))
            {
                editLine.Line.ValNum = 25;
            }

            // The phase group comes from the instance name: Phase A or A-B gives 0, B gives 1, C
            // gives 2, and Total, Average, Overall or Worst give 3. A later match wins, and a name
            // with no match keeps the earlier DTS.
            if (tags[qtySel.Reg32].instancename.Contains("Phase A"))
            {
                editLine.Line.DTS = 0;
            }
            if (tags[qtySel.Reg32].instancename.Contains("A-B"))
            {
                editLine.Line.DTS = 0;
            }
            if (tags[qtySel.Reg32].instancename.Contains("Phase B"))
            {
                editLine.Line.DTS = 1;
            }
            if (tags[qtySel.Reg32].instancename.Contains("B-C"))
            {
                editLine.Line.DTS = 1;
            }
            if (tags[qtySel.Reg32].instancename.Contains("Phase C"))
            {
                editLine.Line.DTS = 2;
            }
            if (tags[qtySel.Reg32].instancename.Contains("C-A"))
            {
                editLine.Line.DTS = 2;
            }
            if (tags[qtySel.Reg32].instancename.Contains("Total"))
            {
                editLine.Line.DTS = 3;
            }
            if (tags[qtySel.Reg32].instancename.Contains("Average"))
            {
                editLine.Line.DTS = 3;
            }
            if (tags[qtySel.Reg32].instancename.Contains("Overall"))
            {
                editLine.Line.DTS = 3;
            }
            if (tags[qtySel.Reg32].instancename.Contains("Worst"))
            {
                editLine.Line.DTS = 3;
            }
            // Refreshes the row, writes all lines, refreshes again to show any line that was
            // blanked, and then closes the panel.
            editLine.RefreshLine();
            applysettings();
            editLine.RefreshLine();
            editLine.Selected = false;
            gb_EditLine.Visible = false;
        }
        private void applysettings()
        {
            bool success;
            int l;
            for (l = 0; l < display.DisplayLineCount(); l++)
            {
                success = display.setDisplayLine(l, displine[l].Line);
                if (!success)
                {
                    int p = (l / 3) + 1;
                    int ln = (l % 3) + 1;
                    MessageBox.Show("Could not perform setting for Page " + p.ToString() + " Line " + ln.ToString());
                    displine[l].Line.Blank = true;
                    success = display.setDisplayLine(l, displine[l].Line);
                }

            }
            // Runs after all lines are written, so the DTS305 object gets register data that
            // includes every line.
            dts305.DisplayParameters = display.getTalkParmMBReg();
            dts305.TalkResMap = display.getResultMap();
        }

   }
}
