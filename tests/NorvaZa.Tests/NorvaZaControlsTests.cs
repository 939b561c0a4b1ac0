/*
 * Drives NorvaZa controls hosted on real Windows Forms forms without user input: a QtySelect tree
 * built from a DataTable and the row its NodeClicked event reports, band checks in
 * ThresholdFunctionEdit, and analog output calibration under a German culture. Child controls are
 * found by name through Controls, or by type. One test calls ComboBox's protected OnTextUpdate
 * through reflection to imitate typing, and it restores the thread culture in finally.
 */
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace NorvaZa.Tests
{
    /// <summary>
    /// The rules inside the NorvaZa controls that the program's screens rest on.
    /// </summary>
    public class NorvaZaControlsTests
    {
        [Fact]
        public void QtySelectBuildsItsLevelsFromHierarchyAndRaisesNodeClickedWithTheRow()
        {
            // Reg32 is typed int, so selector.Reg32 can be compared with the integer 22.
            DataTable tags = new DataTable("Tag");
            foreach (string column in new[] { "SubGroup", "QuantityName", "QuantityType", "InstanceName", "Category", "Units" })
                tags.Columns.Add(column);
            tags.Columns.Add("Reg32", typeof(int));
            tags.Rows.Add("Instantaneous", "Voltage", "L-N", "Phase A", "Measurement", "V", 20);
            DataRow phaseB = tags.Rows.Add("Instantaneous", "Voltage", "L-N", "Phase B", "Measurement", "V", 22);
            // This row's empty QuantityType is what the check below on the missing level depends
            // on.
            tags.Rows.Add("Instantaneous", "Current", "", "Phase A", "Measurement", "A", 40);
            // The filter excludes the Configuration category, so this row's subgroup never becomes
            // a node.
            tags.Rows.Add("Configuration", "CT Primary", "", "Phase A", "Configuration", "A", 900);

            using (Form form = new Form())
            {
                QtySelect selector = new QtySelect();
                form.Controls.Add(selector);
                form.Show();
                // The order DradeVikClass and ConfigureUserMap use.
                selector.TagTable = tags;
                selector.Hierarchy = "SubGroup,QuantityName,QuantityType,InstanceName";
                selector.Filter = "Category='Measurement'";
                DataRow clicked = null;
                selector.NodeClicked += (sender, e) => clicked = e.TagRow;

                // Single fails the test unless the tree is the selector's only TreeView child.
                TreeView tree = selector.Controls.OfType<TreeView>().Single();
                Assert.Equal(new[] { "Instantaneous" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
                TreeNode instantaneous = tree.Nodes[0];
                Assert.Equal(new[] { "Voltage", "Current" }, instantaneous.Nodes.Cast<TreeNode>().Select(n => n.Text));
                // An empty QuantityType adds no level.
                Assert.Equal(new[] { "Phase A" }, instantaneous.Nodes[1].Nodes.Cast<TreeNode>().Select(n => n.Text));
                TreeNode lineToNeutral = instantaneous.Nodes[0].Nodes.Cast<TreeNode>().Single();
                Assert.Equal("L-N", lineToNeutral.Text);
                Assert.Equal(new[] { "Phase A", "Phase B" }, lineToNeutral.Nodes.Cast<TreeNode>().Select(n => n.Text));
                // Building the tree raises no NodeClicked.
                Assert.Null(clicked);

                // Setting SelectedNode in code raises the selection handling that reports the row.
                tree.SelectedNode = lineToNeutral.Nodes[1];

                Assert.Same(phaseB, clicked);
                // Reg32 follows the clicked row, whose value is 22.
                Assert.Equal(22, selector.Reg32);
            }
        }

        [Fact]
        public void ThresholdFunctionEditRefusesAnInvalidBandAndStoresAValidOne()
        {
            // A voltage threshold as ConfigureInputsAndOutputs hands it over: values in tenths of a
            // volt, delays unscaled.
            ThresholdBlk block = new ThresholdBlk();
            block.XUnitsMultiplier = "";
            block.XMultiplier = 0.1;
            block.XFormatStr = "0.0";
            block.DelayMultiplier = 1;
            block.DelayFormatStr = "0";
            block.Pickup = 2300;
            block.Dropout = 2200;
            block.PickupDelay = 500;
            ThresholdFunctionEdit editor = new ThresholdFunctionEdit();
            // Values are shown as raw × XMultiplier, so Pickup 2300 shows as 230.0.
            editor.ThresholdBlock = block;
            TextBox dropout = (TextBox)editor.Controls["tb_Dropout"];
            TextBox midBand = (TextBox)editor.Controls["tb_MidBandWidth"];

            // A dropout equal to the 230.0 pickup is refused.
            dropout.Text = "230.0";
            Assert.False(editor.ValidateAndSetFunctionBlock());
            dropout.Text = "220.0";
            // A negative mid-band width is refused.
            midBand.Text = "-5";
            Assert.False(editor.ValidateAndSetFunctionBlock());
            dropout.Text = "abc";
            midBand.Text = "0";
            Assert.False(editor.ValidateAndSetFunctionBlock());
            // None of the three refusals changed the block, so it still holds Dropout 2200.
            Assert.Equal(2200, block.Dropout);

            dropout.Text = "225.5";
            midBand.Text = "10";
            // 225.5 divided by 0.1 is stored as 2255, and the fields not edited keep their values.
            Assert.True(editor.ValidateAndSetFunctionBlock());
            Assert.Equal(2300, block.Pickup);
            Assert.Equal(2255, block.Dropout);
            // The width is kept as text in XFormatStr, so 10 becomes 10.0.
            Assert.Equal("10.0", block.MidBandWidthFormatted);
            Assert.Equal(500, block.PickupDelay);
        }

        /// <summary>
        /// A +/-5 V output as CalibrateAnalogOutputs shows it, on a machine whose decimal separator
        /// is a comma: its levels read in that culture, the low level picked equal to the high one,
        /// and a level typed into the high box a character at a time.
        /// </summary>
        [Fact]
        public void AnalogOutputCalibrationTakesCommaLevelsEqualLevelsAndTypedLevels()
        {
            // The current culture is saved so that finally can restore it.
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                using (Form form = new Form())
                {
                    CalibrateAnalogOutput output = new CalibrateAnalogOutput();
                    form.Controls.Add(output);
                    // CalM 2000 is the count shown for the 5 V high level.
                    output.IOM_Calib = new DTS305Data.IOCalib { CalM = 2000, CalC = 0 };
                    output.IOM_Type = new FactoryIOConfiguration(0x12000032);
                    form.Show();
                    ComboBox low = (ComboBox)output.Controls["cb_Min1"], high = (ComboBox)output.Controls["cb_Max1"];
                    // Under de-DE the level text uses a comma as its decimal separator.
                    Assert.Equal("5,0 V", high.Text);
                    Assert.Equal("2000", output.Controls["lbl_Max1"].Text);

                    // Picking the low level equal to the high one gives the same count, 2000, and
                    // leaves CalM unchanged.
                    low.SelectedIndex = 4;
                    Assert.Equal("2000", output.Controls["lbl_Min1"].Text);
                    Assert.Equal(2000, output.IOM_Calib.CalM);

                    Assert.True(high.Focus());
                    foreach (string typed in new[] { "2", "2,", "2,5" })
                    {
                        high.Text = typed;
                        // Setting Text in code does not raise TextUpdate, so OnTextUpdate is
                        // called through reflection, as a keystroke would call it.
                        typeof(ComboBox).GetMethod("OnTextUpdate", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(high, new object[] { EventArgs.Empty });
                        // Focus must stay in the box after each partial entry, including the
                        // unfinished 2,.
                        Assert.True(high.Focused, typed);
                    }
                    // 2,5 V against 5 V at 2000 counts gives 1000.
                    Assert.Equal("1000", output.Controls["lbl_Max1"].Text);
                }
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }
    }
}
