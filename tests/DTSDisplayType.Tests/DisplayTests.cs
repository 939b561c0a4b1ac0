/*
 * Tests the DTSDisplay device encoding, its XML config file and the DisplayConfig editor, all
 * starting from one hand-built register image. DeviceImage builds the bytes a display would send,
 * and Uploaded loads them into a fresh DTSDisplay. The tests then check what the lines report,
 * round-trip the image and a saved file, and drive the editor's buttons, checking the display and
 * the DTS305Data layer after each step.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using NorvaZa;
using Xunit;
using ZenveTro;

namespace DTSDisplayType.Tests
{
    public class DisplayTests
    {
        /// <summary>
        /// The 194 registers a display sends: all lines blank but line 0, 230.0 V (Decimal 1) on
        /// DTS 0 with set points -10.0 and 250.0.
        /// </summary>
        static ushort[] DeviceImage()
        {
            // 388 bytes packed two to a register make the 194 registers; the last byte is a
            // checksum.
            byte[] b = new byte[388];
            b[0] = 0xA5; b[1] = 0x55; b[2] = 0xAA;
            // Each of the 24 lines gets a byte at 3+i and another at 27+i. Its 5 unit characters
            // are stored 24 bytes apart, starting at 123+i.
            for (int i = 0; i < 24; i++)
            {
                b[3 + i] = 0xF0;
                b[27 + i] = 255;
                for (int j = 0; j < 5; j++) b[123 + j * 24 + i] = (byte)' ';
            }
            b[3] = 0x10; b[27] = 16; b[123] = (byte)'V';
            b[51] = 2300 & 0xFF; b[52] = 2300 >> 8;
            // A 3-byte little-endian value: 0x9C, 0xFF, 0xFF is -100 in 24-bit two's complement.
            b[243] = 0x9C; b[244] = 0xFF; b[245] = 0xFF;          // -100
            b[315] = 2500 & 0xFF; b[316] = 2500 >> 8;
            byte sum = 0;
            // The byte sum wraps modulo 256.
            for (int i = 0; i < 387; i++) sum += b[i];
            // Chosen so that all 388 bytes sum to 0 modulo 256; if the first 387 sum to 0x37, this
            // byte is 0xC9.
            b[387] = (byte)(0 - sum);
            ushort[] regs = new ushort[194];
            // Little-endian pairs: register 0 is 0xA5 | 0x55 << 8 = 0x55A5.
            for (int i = 0; i < 194; i++) regs[i] = (ushort)(b[2 * i] | b[2 * i + 1] << 8);
            return regs;
        }

        static DTSDisplay Uploaded()
        {
            DTSDisplay display = new DTSDisplay();
            // setTalkParmMBReg returns 0 when it accepts the image.
            Assert.Equal(0, display.setTalkParmMBReg(DeviceImage()));
            display.setResultMap(display.getResultMap());
            return display;
        }

        [Fact]
        public void DeviceEncodingRoundTripsAndRefusesACorruptImage()
        {
            DTSDisplay display = Uploaded();
            DisplayLine line = display.getDisplayLine(0);
            Assert.Equal(2300, line.Nominal);
            Assert.Equal(-100, line.LoSetPoint);
            Assert.Equal("V    ", line.Units);
            Assert.Equal(5500, line.Reg32);

            // Reading the image back must give exactly the registers that were loaded.
            ushort[] regs = display.getTalkParmMBReg();
            Assert.Equal(DeviceImage(), regs);

            // Flipping bit 8 of register 30 changes byte 61, so the checksum no longer balances.
            regs[30] ^= 0x0100;
            Assert.NotEqual(0, display.setTalkParmMBReg(regs));
            // A refused image leaves both the decoded lines and the stored image as they were.
            Assert.Equal(2300, display.getDisplayLine(0).Nominal);
            Assert.Equal(DeviceImage(), display.getTalkParmMBReg());
        }

        /// <summary>
        /// What each line shows; blank lines show nothing.
        /// </summary>
        static string[] Lines(DTSDisplay display)
        {
            string[] lines = new string[display.DisplayLineCount()];
            for (int i = 0; i < lines.Length; i++)
            {
                DisplayLine l = display.getDisplayLine(i);
                // Joins the line's fields with spaces so two displays compare line by line as
                // strings.
                lines[i] = l.Blank ? "" : string.Join(" ", l.DTSDec, l.ValNum, l.Nominal, l.LoSetPoint, l.HiSetPoint, l.Units, l.Reg32);
            }
            return lines;
        }

        [Fact]
        public void DcdFileRoundTrips()
        {
            DTSDisplay display = Uploaded();
            string file = Path.GetTempFileName();
            display.SaveConfigAsXml(file);
            DTSDisplay opened = new DTSDisplay();
            opened.OpenConfigAsXml(file);
            File.Delete(file);
            Assert.Equal(Lines(display), Lines(opened));
            Assert.Equal(display.getResultMap(), opened.getResultMap());
            Assert.Equal("5500", opened.getreginuselist());
        }

        static Control Find(Control parent, string name)
        {
            // Searches nested controls and takes the first match; a missing name throws rather
            // than returning null.
            return parent.Controls.Find(name, true)[0];
        }

        static void Click(Control parent, string name)
        {
            ((Button)Find(parent, name)).PerformClick();
        }

        [Fact]
        public void EditingALineSetsTheDeviceParametersAndFreesTheOldSlot()
        {
            DTS305TagList tags = new DTS305TagList();
            DataTable tagtable = new DataTable("Tag");
            foreach (string c in new[] { "Reg32", "QuantityName", "QuantityType", "InstanceName", "SubGroup", "Units", "Category" })
                tagtable.Columns.Add(c, c == "Reg32" ? typeof(int) : typeof(string));
            foreach (object[] t in new[] { new object[] { 5500, "Voltage", "Phase A" }, new object[] { 5501, "Voltage", "Phase B" }, new object[] { 5512, "Current", "Phase A" } })
            {
                tags.Add((int)t[0], new DTS305Tag { address = (int)t[0], quantityname = (string)t[1], instancename = (string)t[2], resolution = 0.1 });
                tagtable.Rows.Add(t[0], t[1], "RMS", t[2], "Instantaneous", "V", "Measurement");
            }
            DTSDisplay display = Uploaded();
            // The protocol object is never opened; the test only checks what DTS305Data is given.
            DTS305Data dts305 = new DTS305Data(new MbusTcpMasterProtocol(), 1, false);

            // The finally sits inside the using, so End runs before the form is disposed, even
            // when an assert fails.
            using (Form form = new Form())
            try
            {
                DisplayConfig dispconfig = new DisplayConfig();
                form.Controls.Add(dispconfig);
                dispconfig.Tags = tags;
                dispconfig.Display = display;
                dispconfig.Dts305 = dts305;
                dispconfig.TagTable = tagtable;
                dispconfig.Hierarchy = "SubGroup,QuantityName,QuantityType,InstanceName";
                form.Show();
                // The per-line views are a private field, so they are fetched by reflection.
                DisplayLineView[] lines = (DisplayLineView[])typeof(DisplayConfig).GetField("displine", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dispconfig);
                QtySelect qtySel = (QtySelect)Find(dispconfig, "qtySel");

                Click(lines[1], "btn_Edit");
                Assert.True(Find(dispconfig, "gb_EditLine").Visible);
                // With decimals index 2, the typed values are scaled by 100 (5 → 500, 0.55 → 55, 6
                // → 600), and the units are padded to 5 characters.
                qtySel.Reg32 = 5512;
                ((ComboBox)Find(dispconfig, "cb_UnitMultiplier")).SelectedIndex = 1;
                ((ComboBox)Find(dispconfig, "cb_Decimals")).SelectedIndex = 2;
                Find(dispconfig, "tb_Units").Text = "A";
                Find(dispconfig, "tb_Nominal").Text = "5";
                Find(dispconfig, "tb_LoSetPoint").Text = "0.55";
                Find(dispconfig, "tb_HiSetPoint").Text = "6";
                Click(dispconfig, "btn_Set");
                DisplayLine line = display.getDisplayLine(1);
                Assert.Equal(new object[] { 500, 55, 600, "A    ", (byte)17 }, new object[] { line.Nominal, line.LoSetPoint, line.HiSetPoint, line.Units, line.ValNum });
                Assert.Equal(display.getTalkParmMBReg(), dts305.DisplayParameters);
                Assert.Equal(5512, dts305.TalkResMap[1]);
                Assert.Equal("5500,5512", display.getreginuselist());

                // Picking another quantity for the line frees the slot it held; the set points shown
                // with their two decimals are set again as they were.
                Click(lines[1], "btn_Edit");
                // The stored 55 is shown again with two decimals as "0.55".
                Assert.Equal("0.55", Find(dispconfig, "tb_LoSetPoint").Text);
                qtySel.Reg32 = 5501;
                Click(dispconfig, "btn_Set");
                Assert.Equal("5500,5501", display.getreginuselist());
                Assert.Equal(55, display.getDisplayLine(1).LoSetPoint);

                // A set point that is no number is refused with its message, and the line, its
                // decimals and the edit stay as they were.
                bool shown = false;
                // A message box is modal, so it is answered from the Idle event: any visible form
                // other than the test form gets OK.
                EventHandler answer = (sender, e) =>
                {
                    foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f != form && f.Visible).ToList())
                    {
                        shown = true;
                        dialog.DialogResult = DialogResult.OK;
                    }
                };
                // The handler is removed straight after, so it answers no later dialog.
                Application.Idle += answer;
                Click(lines[1], "btn_Edit");
                ((ComboBox)Find(dispconfig, "cb_Decimals")).SelectedIndex = 1;
                Find(dispconfig, "tb_Nominal").Text = "5";
                Find(dispconfig, "tb_HiSetPoint").Text = "six";
                Click(dispconfig, "btn_Set");
                Application.Idle -= answer;
                Assert.True(shown);
                line = display.getDisplayLine(1);
                // The refused Set keeps decimals 2 and the earlier values, even though index 1 and
                // "six" were entered.
                Assert.Equal(new object[] { (byte)2, 500, 600 }, new object[] { line.Decimal, line.Nominal, line.HiSetPoint });
                Assert.True(Find(dispconfig, "gb_EditLine").Visible);
                Click(dispconfig, "btn_Cancel");

                // Clearing both lines empties the in-use list, and the cleared image is still sent
                // to DTS305Data.
                Click(lines[1], "btn_Edit");
                Click(dispconfig, "btn_Clear");
                Click(lines[0], "btn_Edit");
                Click(dispconfig, "btn_Clear");
                Assert.Equal("", display.getreginuselist());
                Assert.True(display.getDisplayLine(0).Blank);
                Assert.Equal(display.getTalkParmMBReg(), dts305.DisplayParameters);

                // With no slot in use the quantity filter still works, and Cancel leaves the line.
                Click(lines[2], "btn_Edit");
                Click(dispconfig, "btn_Cancel");
                Assert.False(Find(dispconfig, "gb_EditLine").Visible);
                Assert.True(display.getDisplayLine(2).Blank);
            }
            finally
            {
                dts305.End();
            }
        }
    }
}
