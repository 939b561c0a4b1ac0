/*
 * Edits and writes the factory identity of a connected meter held in a DTS305Data object: model,
 * hardware version and serial numbers for the meter and its MEA, CPU and IOM modules, plus
 * full-scale values, fitted channels, socket form and current input hardware type. On Load it
 * reads the device, adapts the controls to the firmware version and model ID, and fills them
 * either from saved application settings (when the serial number is 0) or from values read back.
 * Save copies the controls into the object, derives a wiring topology, calls the device write
 * methods in a fixed order, stores defaults in settings and re-reads two blocks. The dts305 field
 * is the state every handler shares.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.Logging;

namespace NorvaZa
{
    public partial class FactorySetup : UserControl
    {
        /// <summary>
        /// Device model shared by every handler; null puts Load into its no-device branch, which
        /// fills only a few boxes.
        /// </summary>
        private DTS305Data dts305;
        /// <summary>
        /// Running count of saves, loaded from the DTSSerialNumberRun setting on Load and written
        /// back after each save, so the count carries over between sessions on this PC.
        /// </summary>
        private uint serialrun;

        /// <summary>
        /// Must be assigned before the control's Load event fires, because FactorySetup_Load reads
        /// dts305 once to decide the whole layout and content.
        /// </summary>
        public DTS305Data Dts305
        {
            get { return dts305; }
            set { dts305 = value; }
        }

        public FactorySetup()
        {
            // Builds the designer controls; all six channel checkboxes start checked there, which
            // is the state kept when firmware is older than 2.04 and the boxes are hidden.
            InitializeComponent();
        }

        /// <summary>
        /// Runs once when the control loads: reads the device identity, shows or hides the channel
        /// and wiring controls, builds the CIHT list, then fills the text boxes from either saved
        /// defaults or device data.
        /// </summary>
        private void FactorySetup_Load(object sender, EventArgs e)
        {
            // Captured before any device access so the counter is available even in the no-device
            // branch.
            this.serialrun = Properties.Settings.Default.DTSSerialNumberRun;
            // With no device attached only the full-scale, model ID, hardware version and serial
            // number boxes of the meter row are filled.
            if (this.dts305 != null)
            {
                // Reads the identity block first; DTSModel_ID2, S_DTSFWVersion and DTSSerialNumber
                // used below all come from this read.
                this.dts305.readDTSIDInfo();
                // The wiring selector starts hidden and disabled; only the DTSSKT case with
                // firmware 2.04 or later turns it back on and fills its list.
                this.cb_Wiring.Enabled = false;
                this.cb_Wiring.Visible = false;
                this.lbl_SktFrm.Visible = false;

                // show hw fitted
                if (this.dts305.S_DTSFWVersion >= 2.04)
                {
                    this.chk_Ia.Visible = true;
                    this.chk_Ib.Visible = true;
                    this.chk_Ic.Visible = true;
                    this.chk_Va.Visible = true;
                    this.chk_Vb.Visible = true;
                    this.chk_Vc.Visible = true;
                }
                else
                {
                    this.chk_Ia.Visible = false;
                    this.chk_Ib.Visible = false;
                    this.chk_Ic.Visible = false;
                    this.chk_Va.Visible = false;
                    this.chk_Vb.Visible = false;
                    this.chk_Vc.Visible = false;
                }
                // The model label is hidden here; the switch below still assigns its text for each
                // recognised model ID, and an unlisted ID leaves the designer text.
                this.lbl_DTS305.Visible = false;
                // Only the DTSSKT case changes controls beyond the label text; the other cases set
                // the label text alone.
                switch (this.dts305.DTSModel_ID2)
                {
                    case 305:
                        this.lbl_DTS305.Text = "DTS305";
                        break;
                    case 5459288:
                        this.lbl_DTS305.Text = "DTSSMX";
                        break;
                    case 5458772:
                        this.lbl_DTS305.Text = "DTSSKT";
                        // The socket form list appears only for this model on firmware 2.04 or
                        // later; older firmware has no form setting, matching the else branch in
                        // Save.
                        if (this.dts305.S_DTSFWVersion >= 2.04)
                        {
                            this.lbl_SktFrm.Visible = true;
                            this.lbl_SktFrm.Text = "Form";
                            this.cb_Wiring.Visible = true;
                            this.cb_Wiring.Enabled = true;
                            // Items are boxed ints; the list is rebuilt on each Load of this
                            // model, so it assumes Load runs once per control instance or items
                            // would repeat.
                            this.cb_Wiring.Items.Add(1);
                            this.cb_Wiring.Items.Add(2);
                            this.cb_Wiring.Items.Add(3);
                            this.cb_Wiring.Items.Add(4);
                            this.cb_Wiring.Items.Add(5);
                            this.cb_Wiring.Items.Add(6);
                            this.cb_Wiring.Items.Add(8);
                            this.cb_Wiring.Items.Add(9);
                            this.cb_Wiring.Items.Add(12);
                            this.cb_Wiring.Items.Add(14);
                            this.cb_Wiring.Items.Add(15);
                            this.cb_Wiring.Items.Add(16);
                        }
                        break;
                    case 101:
                        this.lbl_DTS305.Text = "DTS101";
                        break;
                    case 105:
                        this.lbl_DTS305.Text = "DTS105";
                        break;
                }

                // CURRENT INPUT HARDWARE TYPE (CIHT)
                this.CihtComboBox.Items.Clear();

                // This one model ID gets a separate hardware-type list; every other ID, including
                // the five recognised above, falls to the else list.
                if (this.dts305.DTSModel_ID2 == 0x0044434D)
                {
                    // Each display string starts with the stored value in brackets, so the item
                    // text and CihtValue must be kept in step when editing an entry.
                    this.CihtComboBox.Items.Add(new CihtComboBoxItem(0x00, "[ 0] xx Legacy Meters"));
                    this.CihtComboBox.Items.Add(new CihtComboBoxItem(0x04, "[ 4] Tx External Current Shunt  100mV (125mVfs)"));
                    this.CihtComboBox.Items.Add(new CihtComboBoxItem(0x08, "[ 8] Jx External Hall Effect    20mA"));
                    this.CihtComboBox.Items.Add(new CihtComboBoxItem(0x0A, "[10] Vx External Hall Effect    10V"));
                    this.CihtComboBox.Items.Add(new CihtComboBoxItem(0x0C, "[12] Wx External Hall Effect    05V  MLG-HE9"));
                }
                else // DTS305-type meters
                {
                    // Values here (0, 1, 3, 4, 6) differ from the other list; value 4 exists in
                    // both with different meanings, so the list choice decides how a stored byte
                    // is shown.
                    this.CihtComboBox.Items.Add(new CihtComboBoxItem(0x00, "[0] xx Legacy Meters"));
                    this.CihtComboBox.Items.Add(new CihtComboBoxItem(0x01, "[1] 9x Burden for CT is internal in the meter"));
                    this.CihtComboBox.Items.Add(new CihtComboBoxItem(0x03, "[3] 5x Current Inputs     5A"));
                    this.CihtComboBox.Items.Add(new CihtComboBoxItem(0x04, "[4] 3x Voltage Inputs  333mV"));
                    this.CihtComboBox.Items.Add(new CihtComboBoxItem(0x06, "[6] 1x Voltage Inputs 1000mV"));
                }

                // Every item is a CihtComboBoxItem because the list was cleared just above, so the
                // cast cannot meet another type.
                var items = this.CihtComboBox.Items.Cast<CihtComboBoxItem>().ToList();
                // Matches by the stored byte read from the device, not by text; FirstOrDefault
                // returns null when the byte is in neither list entry.
                CihtComboBoxItem selected = items.FirstOrDefault(i => i.CihtValue == this.dts305.FrontEnd1_Form.Ciht);
                if (selected != null)
                    this.CihtComboBox.SelectedItem = selected;
                else
                {
                    // Example: a stored value of 7 on a DTS305-type meter matches nothing, so the
                    // text becomes "[7] -- Invalid CIHT Value  --"; the next line then selects
                    // index 0, so the first entry is shown and Save would write 0 unless another
                    // entry is chosen.
                    this.CihtComboBox.Text = $"[{this.dts305.FrontEnd1_Form.Ciht}] -- Invalid CIHT Value  --";
                    this.CihtComboBox.SelectedIndex = 0;
                }
                
                // A serial number of 0 is treated as an unprogrammed unit: boxes are prefilled
                // from the settings stored by the last save on this PC instead of from the device.
                if (this.dts305.DTSSerialNumber == 0)
                {
                    this.txt_VFS.Text = Properties.Settings.Default.FullScaleVoltage.ToString();
                    this.txt_IFS.Text = Properties.Settings.Default.FullScaleCurrent.ToString();
                    this.txt_ModelNumber.Text = Properties.Settings.Default.DTSModelNumber;
                    this.txt_InstrumentNumber.Text = Properties.Settings.Default.InstrumentNumber;

                    this.txt_DTS305Model.Text = Properties.Settings.Default.DTSModelID1.ToString();
                    this.txt_DTS305HWVersion.Text = Properties.Settings.Default.DTSHWVersion.ToString();
                    // The meter serial is set to "0" and copied into the three module serial
                    // boxes, so all four rows start equal; the Copy SN button repeats that copy
                    // after editing.
                    this.txt_DTS305SN.Text = "0";

                    this.txt_MEA_ModelID.Text = Properties.Settings.Default.MEAModelID.ToString();
                    this.txt_MEA_HWVersion.Text = Properties.Settings.Default.MEAHWVerison.ToString();
                    this.txt_MEA_SerialNumber.Text = this.txt_DTS305SN.Text;

                    this.txt_CPU_ModelID.Text = Properties.Settings.Default.CPUModelID.ToString();
                    this.txt_CPU_HWVersion.Text = Properties.Settings.Default.CPUHWVersion.ToString();
                    this.txt_CPU_SerialNumber.Text = this.txt_DTS305SN.Text;

                    this.txt_IOM_ModelID.Text = Properties.Settings.Default.IOMModelID.ToString();
                    this.txt_IOM_HWVersion.Text = Properties.Settings.Default.IOMHWVersion.ToString();
                    this.txt_IOM_SerialNumber.Text = this.txt_DTS305SN.Text;

                    // Default channel ticks are applied only where the checkboxes are visible; a
                    // model ID outside these four cases keeps whatever state the boxes already
                    // had.
                    if (this.dts305.S_DTSFWVersion >= 2.04)
                    {
                        switch (this.dts305.DTSModel_ID2)
                        {
                            case 305:  // DTS305
                                this.chk_Va.Checked = true;
                                this.chk_Vb.Checked = true;
                                this.chk_Vc.Checked = true;
                                this.chk_Ia.Checked = true;
                                this.chk_Ib.Checked = true;
                                this.chk_Ic.Checked = true;
                                break;

                            case 5458772:  // DTSSKT
                                this.chk_Va.Checked = true;
                                this.chk_Vb.Checked = true;
                                this.chk_Vc.Checked = true;
                                this.chk_Ia.Checked = true;
                                this.chk_Ib.Checked = true;
                                this.chk_Ic.Checked = true;
                                // IndexOf compares with Equals, so the boxed int 9 finds the item
                                // added earlier; with items 1,2,3,4,5,6,8,9 the result is index 7.
                                this.cb_Wiring.SelectedIndex = this.cb_Wiring.Items.IndexOf(9);
                                break;

                            case 101:  // DTS101
                                // DTS101 and DTS105 default to Va, Vb and Ia only; setTopologyByHW
                                // later counts two phases from this set (Va/Ia and Vb).
                                this.chk_Va.Checked = true;
                                this.chk_Vb.Checked = true;
                                this.chk_Vc.Checked = false;
                                this.chk_Ia.Checked = true;
                                this.chk_Ib.Checked = false;
                                this.chk_Ic.Checked = false;
                                break;

                            case 105:  // DTS105
                                this.chk_Va.Checked = true;
                                this.chk_Vb.Checked = true;
                                this.chk_Vc.Checked = false;
                                this.chk_Ia.Checked = true;
                                this.chk_Ib.Checked = false;
                                this.chk_Ic.Checked = false;
                                break;
                        }
                    }
                }
                else
                {
                    // Programmed unit: these reads fill the module, factory configuration and
                    // channel hardware fields that the assignments below copy into the boxes.
                    this.dts305.readMEAConfigInfo();
                    this.dts305.readMEAFactoryConfig();
                    this.dts305.readCPUIDInfo();
                    this.dts305.readIOMIDInfo();
                    this.dts305.readMEAIDInfo();

                    // DTS305
                    this.txt_VFS.Text = this.dts305.T_InputVoltageFullScale;
                    this.txt_IFS.Text = this.dts305.T_InputCurrentFullScale;
                    // Model and instrument numbers are trimmed for display, so padding on the
                    // device is not carried into the edit boxes or back on save.
                    this.txt_ModelNumber.Text = this.dts305.T_DTSModelNumber.Trim();
                    this.txt_InstrumentNumber.Text = this.dts305.T_DTSInstrumentNumber.Trim();
                    this.txt_DTS305Model.Text = this.dts305.T_DTSModel_ID1;
                    this.txt_DTS305HWVersion.Text = this.dts305.T_DTSHWVersion;
                    this.txt_DTS305SN.Text = this.dts305.T_DTSSerialNumber;

                    // MEA
                    this.txt_MEA_ModelID.Text = this.dts305.T_MEAModelID;
                    this.txt_MEA_HWVersion.Text = this.dts305.T_MEAHWVersion;
                    this.txt_MEA_SerialNumber.Text = this.dts305.T_MEASerialNumber;

                    // CPU
                    this.txt_CPU_ModelID.Text = this.dts305.T_CPUModelID;
                    this.txt_CPU_HWVersion.Text = this.dts305.T_CPUHWVersion;
                    this.txt_CPU_SerialNumber.Text = this.dts305.T_CPUSerialNumber;

                    // IOM
                    this.txt_IOM_ModelID.Text = this.dts305.T_IOMModelID;
                    this.txt_IOM_HWVersion.Text = this.dts305.T_IOMHWVersion;
                    this.txt_IOM_SerialNumber.Text = this.dts305.T_IOMSerialNumber;

                    // Hw Fitted
                    this.chk_Va.Checked = this.dts305.FrontEnd2_ChHw.HW.Va;
                    this.chk_Vb.Checked = this.dts305.FrontEnd2_ChHw.HW.Vb;
                    this.chk_Vc.Checked = this.dts305.FrontEnd2_ChHw.HW.Vc;
                    this.chk_Ia.Checked = this.dts305.FrontEnd2_ChHw.HW.Ia;
                    this.chk_Ib.Checked = this.dts305.FrontEnd2_ChHw.HW.Ib;
                    this.chk_Ic.Checked = this.dts305.FrontEnd2_ChHw.HW.Ic;
                    // Both the selected item and the editable text are set from the form byte read
                    // from the device, so the selector reflects the stored form.
                    this.cb_Wiring.SelectedItem = this.dts305.FrontEnd1_Form.Form;
                    this.cb_Wiring.SelectedText = this.dts305.FrontEnd1_Form.Form.ToString();
                }
            }
            else   // ...form being run in development without IO
            {
                // Development path without a device: only these boxes get values, and Save needs
                // dts305, so saving is not usable from here.
                this.txt_VFS.Text = Properties.Settings.Default.FullScaleVoltage.ToString();
                this.txt_IFS.Text = Properties.Settings.Default.FullScaleCurrent.ToString();

                this.txt_DTS305Model.Text = Properties.Settings.Default.DTSModelID1.ToString();
                this.txt_DTS305HWVersion.Text = Properties.Settings.Default.DTSHWVersion.ToString();
                // The "yyyyMM" pattern yields six digits, so the box shows year and month followed
                // by "001", nine characters in all.
                this.txt_DTS305SN.Text = DateTime.Now.ToString("yyyyMM")+"001";
            }
        }

        /// <summary>
        /// Copies every box into the device model, derives topology, writes all blocks to the
        /// device, stores defaults in settings and re-reads; it requires dts305 to be set, as the
        /// first assignment dereferences it.
        /// </summary>
        private void btn_Save_Click(object sender, EventArgs e)
        {
            Logger.Write("Factory Setup Save Begin", "User Interface", 10, 220);
            // Save values to the DTS305 Properties into the dts305 data
            // DTS305
            this.dts305.T_DTSModel_ID1 = this.txt_DTS305Model.Text;
            this.dts305.T_DTSHWVersion = this.txt_DTS305HWVersion.Text;
            this.dts305.T_DTSSerialNumber = this.txt_DTS305SN.Text;
            this.dts305.T_InputVoltageFullScale = this.txt_VFS.Text;
            this.dts305.T_InputCurrentFullScale = this.txt_IFS.Text;
            this.dts305.T_DTSModelNumber = this.txt_ModelNumber.Text;
            this.dts305.T_DTSInstrumentNumber = this.txt_InstrumentNumber.Text;

            // CPU
            this.dts305.T_CPUModelID = this.txt_CPU_ModelID.Text;
            this.dts305.T_CPUHWVersion = this.txt_CPU_HWVersion.Text;
            this.dts305.T_CPUSerialNumber = this.txt_CPU_SerialNumber.Text;

            // IOM
            this.dts305.T_IOMModelID = this.txt_IOM_ModelID.Text;
            this.dts305.T_IOMHWVersion = this.txt_IOM_HWVersion.Text;
            this.dts305.T_IOMSerialNumber = this.txt_IOM_SerialNumber.Text;

            // MEA
            this.dts305.T_MEAModelID = this.txt_MEA_ModelID.Text;
            this.dts305.T_MEAHWVersion = this.txt_MEA_HWVersion.Text;
            this.dts305.T_MEASerialNumber = this.txt_MEA_SerialNumber.Text;

            // The selected entry's byte, not its display text, is stored; Load always selects an
            // entry when a device is attached.
            this.dts305.FrontEnd1_Form.Ciht = ((CihtComboBoxItem)this.CihtComboBox.SelectedItem).CihtValue;

            // frontend 2 channel hardware fiited
            if (this.dts305.S_DTSFWVersion >= 2.04)
            {
                this.dts305.FrontEnd2_ChHw.HW.Va = this.chk_Va.Checked;
                this.dts305.FrontEnd2_ChHw.HW.Vb = this.chk_Vb.Checked;
                this.dts305.FrontEnd2_ChHw.HW.Vc = this.chk_Vc.Checked;
                // The neutral bit is always marked fitted; there is no checkbox for it.
                this.dts305.FrontEnd2_ChHw.HW.Vn = true;
                this.dts305.FrontEnd2_ChHw.HW.Ia = this.chk_Ia.Checked;
                this.dts305.FrontEnd2_ChHw.HW.Ib = this.chk_Ib.Checked;
                this.dts305.FrontEnd2_ChHw.HW.Ic = this.chk_Ic.Checked;
                // Runs after the HW bits are updated, because the DTSSKT path in setTopology reads
                // FrontEnd2_ChHw.HW rather than the checkboxes.
                setTopology();
            } 
            else //frontend did not have any form setting or channel fiitted for firmware before 2.04
            {
                // Older firmware has no form or channel setting, so these topology fields are sent
                // as zero.
                this.dts305.DTSTopology.Identification = 0;
                this.dts305.DTSTopology.PhysicalConnection = 0;
                this.dts305.DTSTopology.ChannelWeight = 0;
            }

            // manufacturing valies to the DTS305
            Logger.Write("Factory Setup Save writeDTSIDInfo", "User Interface", 10, 220);

            // Logs the meter identity values as held in the model just before they are written,
            // which records what the device should receive.
            Logger.Write("Factory Setup DTS Values: " + this.dts305.T_DTSModel_ID1 + ", " + this.dts305.T_DTSHWVersion + ", " + this.dts305.T_DTSSerialNumber + ", " + this.dts305.T_DTSModelNumber + ", " + this.dts305.T_DTSInstrumentNumber);
            // Writes run in this order: identity, the DradeVik configuration, MEA config, MEA
            // factory config, then CPU, MEA and IOM identity; each step is logged first so a
            // failure can be placed.
            this.dts305.writeDTSIDInfo();

            Logger.Write("Factory Setup Save writeDradeVikInfo", "User Interface", 10, 220);
            this.dts305.writeDradeVikuration();

            Logger.Write("Factory Setup Save writeDTSMEAConfigInfo", "User Interface", 10, 220);
            this.dts305.writeDTSMEAConfigInfo();

            Logger.Write("Factory Setup Save writeDTSMEAFactoryConfig", "User Interface", 10, 220);
            this.dts305.writeDTSMEAFactoryConfig();

            Logger.Write("Factory Setup Save writeDTSCPUIDInfo", "User Interface", 10, 220);
            this.dts305.writeDTSCPUIDInfo();

            Logger.Write("Factory Setup Save writeDTSMEAIDInfo", "User Interface", 10, 220);
            this.dts305.writeDTSMEAIDInfo();

            Logger.Write("Factory Setup Save writeDTSIOMIDInfo", "User Interface", 10, 220);
            this.dts305.writeDTSIOMIDInfo();

            Logger.Write("Factory Setup Save Properties", "User Interface", 10, 220);
            // Save the Default Properties that stay the same every time with this PC (need to be independent of each individual dts305)
            Properties.Settings.Default.FullScaleVoltage = this.dts305.S_InputVoltageFullScale;
            Properties.Settings.Default.FullScaleCurrent = this.dts305.S_InputCurrentFullScale;

            // Save to properties for next time
            this.serialrun++;
            Properties.Settings.Default.DTSSerialNumberRun = this.serialrun;

            // These per-type defaults are what the serial-number-0 branch of Load uses to prefill
            // the next unprogrammed unit; serial numbers are not stored.
            Properties.Settings.Default.DTSModelID1 = this.dts305.DTSModel_ID1;
            Properties.Settings.Default.DTSHWVersion = this.dts305.DTSHWVersion;
            Properties.Settings.Default.DTSModelNumber = this.dts305.DTSModelNumber;
            Properties.Settings.Default.InstrumentNumber = this.dts305.DTSInstrumentNumber;

            Properties.Settings.Default.CPUModelID = this.dts305.CPUModelID;
            Properties.Settings.Default.CPUHWVersion = this.dts305.CPUHWVersion;

            Properties.Settings.Default.IOMModelID = this.dts305.IOMModelID;
            Properties.Settings.Default.IOMHWVersion = this.dts305.IOMHWVersion;

            Properties.Settings.Default.MEAModelID = this.dts305.MEAModelID;
            Properties.Settings.Default.MEAHWVerison = this.dts305.MEAHWVersion;

            // Persists all the settings assigned above in one call; until this line they exist
            // only in memory.
            Properties.Settings.Default.Save();

            // re-read back from DTS to ensure integrity
            this.dts305.readDTSIDInfo();
            this.dts305.readMEAFactoryConfig();
            Logger.Write("Factory Setup Save End", "User Interface", 10, 220);
        }

        /// <summary>
        /// Fills DTSTopology from the model ID: DTS305, DTS101 and DTS105 derive it from the ticked
        /// channels, DTSSKT from the chosen socket form; any other ID leaves the topology
        /// unchanged.
        /// </summary>
        private void setTopology()
        {
            // Cleared whenever a channel that the chosen form needs is not fitted; the topology is
            // still assigned in that case and only a message is shown.
            bool Status = true;
            switch (dts305.DTSModel_ID2)
            {
                case 305:  // DTS305
                    setTopologyByHW();
                    break;
                case 5458772:  // DTSSKT
                    // cb_Wiring.Text must hold a number from 0 to 255; Convert.ToByte throws on
                    // empty or non-numeric text, and a number outside the listed forms matches no
                    // case below, leaving the rest of the topology untouched.
                    dts305.FrontEnd1_Form.Form = Convert.ToByte(this.cb_Wiring.Text);
                    dts305.DTSTopology.SocketForm = Convert.ToByte(this.cb_Wiring.Text);
                    switch (dts305.FrontEnd1_Form.Form)
                    {
                        // Forms 1 and 3 map to one phase, two wires, with only channel 1 at unity
                        // weight and Va, Ia and neutral connected.
                        case 1:
                        case 3:
                            dts305.DTSTopology.Phases = 1;
                            dts305.DTSTopology.Wires = 2;
                            dts305.DTSTopology.Variation = 0;
                            dts305.DTSTopology.ConnectionStyle = TopologyClass.ConnectionStyles.L_N_1Ph;
                            dts305.DTSTopology.ChannelWeight1 = TopologyClass.ChannelWeights.UnityPositive;
                            dts305.DTSTopology.ChannelWeight2 = TopologyClass.ChannelWeights.Disabled;
                            dts305.DTSTopology.ChannelWeight3 = TopologyClass.ChannelWeights.Disabled;
                            // Each needed connection follows its fitted bit: fitted gives true,
                            // unfitted gives false and marks the form as impossible with this
                            // hardware.
                            if (dts305.FrontEnd2_ChHw.HW.Va)
                            {
                                dts305.DTSTopology.Connections.Va = true;
                            }
                            else
                            {
                                dts305.DTSTopology.Connections.Va = false;
                                Status = false;
                            }
                            dts305.DTSTopology.Connections.Vb = false;
                            dts305.DTSTopology.Connections.Vc = false;
                            dts305.DTSTopology.Connections.Vn = true;
                            if (dts305.FrontEnd2_ChHw.HW.Ia)
                            {
                                dts305.DTSTopology.Connections.Ia = true;
                            }
                            else
                            {
                                dts305.DTSTopology.Connections.Ia = false;
                                Status = false;
                            }
                            dts305.DTSTopology.Connections.Ib = false;
                            dts305.DTSTopology.Connections.Ic = false;

                            break;
                        // Form 2 is the same single-phase layout as forms 1 and 3 except channel 1
                        // uses the DividePositive2 weight.
                        case 2:
                            dts305.DTSTopology.Phases = 1;
                            dts305.DTSTopology.Wires = 2;
                            dts305.DTSTopology.Variation = 0;
                            dts305.DTSTopology.ConnectionStyle = TopologyClass.ConnectionStyles.L_N_1Ph;
                            dts305.DTSTopology.ChannelWeight1 = TopologyClass.ChannelWeights.DividePositive2;
                            dts305.DTSTopology.ChannelWeight2 = TopologyClass.ChannelWeights.Disabled;
                            dts305.DTSTopology.ChannelWeight3 = TopologyClass.ChannelWeights.Disabled;
                            if (dts305.FrontEnd2_ChHw.HW.Va)
                            {
                                dts305.DTSTopology.Connections.Va = true;
                            }
                            else
                            {
                                dts305.DTSTopology.Connections.Va = false;
                                Status = false;
                            }
                            dts305.DTSTopology.Connections.Vb = false;
                            dts305.DTSTopology.Connections.Vc = false;
                            dts305.DTSTopology.Connections.Vn = true;
                            if (dts305.FrontEnd2_ChHw.HW.Ia)
                            {
                                dts305.DTSTopology.Connections.Ia = true;

                            }
                            else
                            {
                                dts305.DTSTopology.Connections.Ia = false;
                                Status = false;
                            }
                            dts305.DTSTopology.Connections.Ib = false;
                            dts305.DTSTopology.Connections.Ic = false;

                            break;
                        // Form 4: one phase, three wires, channels 1 and 2 at unity, needing Va,
                        // Vb, Ia and Ib with no neutral connection.
                        case 4:
                            dts305.DTSTopology.Phases = 1;
                            dts305.DTSTopology.Wires = 3;
                            dts305.DTSTopology.Variation = 0;
                            dts305.DTSTopology.ConnectionStyle = TopologyClass.ConnectionStyles.L_N_1Ph;
                            dts305.DTSTopology.ChannelWeight1 = TopologyClass.ChannelWeights.UnityPositive;
                            dts305.DTSTopology.ChannelWeight2 = TopologyClass.ChannelWeights.UnityPositive;
                            dts305.DTSTopology.ChannelWeight3 = TopologyClass.ChannelWeights.Disabled;
                            if (dts305.FrontEnd2_ChHw.HW.Va)
                            {
                                dts305.DTSTopology.Connections.Va = true;
                            }
                            else
                            {
                                dts305.DTSTopology.Connections.Va = false;
                                Status = false;
                            }
                            if (dts305.FrontEnd2_ChHw.HW.Vb)
                            {
                                dts305.DTSTopology.Connections.Vb = true;
                            }
                            else
                            {
                                dts305.DTSTopology.Connections.Vb = false;
                                Status = false;
                            }
                            dts305.DTSTopology.Connections.Vc = false;
                            dts305.DTSTopology.Connections.Vn = false;
                            if (dts305.FrontEnd2_ChHw.HW.Ia)
                            {
                                dts305.DTSTopology.Connections.Ia = true;
                                
                            }
                            else
                            {
                                dts305.DTSTopology.Connections.Ia = false;
                                Status = false;
                            }
                            if (dts305.FrontEnd2_ChHw.HW.Ib)
                            {
                                dts305.DTSTopology.Connections.Ib = true;
                            }
                            else
                            {
                                dts305.DTSTopology.Connections.Ib = false;
                                Status = false;
                            }
                            dts305.DTSTopology.Connections.Ic = false;
                            break;
                        // Forms 5 and 12: two-phase wye, three wires, channels 1 and 2 at unity,
                        // needing Va, Vb, Ia, Ib and the neutral.
                        case 5:
                        case 12:
                            dts305.DTSTopology.Phases = 2;
                            dts305.DTSTopology.Wires = 3;
                            dts305.DTSTopology.Variation = 0;
                            dts305.DTSTopology.ConnectionStyle = TopologyClass.ConnectionStyles.L_N_2Ph_WYE;
                            dts305.DTSTopology.ChannelWeight1 = TopologyClass.ChannelWeights.UnityPositive;
                            dts305.DTSTopology.ChannelWeight2 = TopologyClass.ChannelWeights.UnityPositive;
                            dts305.DTSTopology.ChannelWeight3 = TopologyClass.ChannelWeights.Disabled;
                            if (dts305.FrontEnd2_ChHw.HW.Va)
                            {
                                dts305.DTSTopology.Connections.Va = true;
                            }
                            else
                            {
                                dts305.DTSTopology.Connections.Va = false;
                                Status = false;
                            }
                            if (dts305.FrontEnd2_ChHw.HW.Vb)
                            {
                                dts305.DTSTopology.Connections.Vb = true;
                            }
                            else
                            {
                                dts305.DTSTopology.Connections.Vb = false;
                                Status = false;
                            }
                            dts305.DTSTopology.Connections.Vc = false;
                            dts305.DTSTopology.Connections.Vn = true;
                            if (dts305.FrontEnd2_ChHw.HW.Ia)
                            {
                                dts305.DTSTopology.Connections.Ia = true;
                            }
                            else
                            {
                                dts305.DTSTopology.Connections.Ia = false;
                                Status = false;
                            }
                            if (dts305.FrontEnd2_ChHw.HW.Ib)
                            {
                                dts305.DTSTopology.Connections.Ib = true;
                            }
                            else
                            {
                                dts305.DTSTopology.Connections.Ib = false;
                                Status = false;
                            }
                            dts305.DTSTopology.Connections.Ic = false;
                            break;
                        // Forms 6 and 14: three phases and four wires, but channels 1 and 3 only;
                        // Vb and Ib are set unconnected and channel 2 is disabled.
                        case 6:
                        case 14:
                            dts305.DTSTopology.Phases = 3;
                            dts305.DTSTopology.Wires = 4;
                            dts305.DTSTopology.Variation = 0;
                            dts305.DTSTopology.ConnectionStyle = TopologyClass.ConnectionStyles.L_N_2Ph_WYE;
                            dts305.DTSTopology.ChannelWeight1 = TopologyClass.ChannelWeights.UnityPositive;
                            dts305.DTSTopology.ChannelWeight2 = TopologyClass.ChannelWeights.Disabled;
                            dts305.DTSTopology.ChannelWeight3 = TopologyClass.ChannelWeights.UnityPositive;
                            if (dts305.FrontEnd2_ChHw.HW.Va)
                            {
                                dts305.DTSTopology.Connections.Va = true;
                            }
                            else
                            {
                                dts305.DTSTopology.Connections.Va = false;
                                Status = false;
                            }
                            dts305.DTSTopology.Connections.Vb = false;
                            if (dts305.FrontEnd2_ChHw.HW.Vc)
                            {
                                dts305.DTSTopology.Connections.Vc = true;
                            }
                            else
                            {
                                dts305.DTSTopology.Connections.Vc = false;
                                Status = false;
                            }
                            dts305.DTSTopology.Connections.Vn = true;
                            if (dts305.FrontEnd2_ChHw.HW.Ia)
                            {
                                dts305.DTSTopology.Connections.Ia = true;
                            }
                            else
                            {
                                dts305.DTSTopology.Connections.Ia = false;
                                Status = false;
                            }
                            dts305.DTSTopology.Connections.Ib = false;
                            if (dts305.FrontEnd2_ChHw.HW.Ic)
                            {
                                dts305.DTSTopology.Connections.Ic = true;
                            }
                            else
                            {
                                dts305.DTSTopology.Connections.Ic = false;
                                Status = false;
                            }
                            break;
                        // Forms 8 and 15 use the delta style with all three channels at unity and
                        // all six inputs plus neutral required.
                        case 8:
                        case 15:
                            dts305.DTSTopology.Phases = 3;
                            dts305.DTSTopology.Wires = 4;
                            dts305.DTSTopology.Variation = 0;
                            dts305.DTSTopology.ConnectionStyle = TopologyClass.ConnectionStyles.L_N_Delta;
                            dts305.DTSTopology.ChannelWeight1 = TopologyClass.ChannelWeights.UnityPositive;
                            dts305.DTSTopology.ChannelWeight2 = TopologyClass.ChannelWeights.UnityPositive;
                            dts305.DTSTopology.ChannelWeight3 = TopologyClass.ChannelWeights.UnityPositive;
                            if (dts305.FrontEnd2_ChHw.HW.Va)
                            {
                                dts305.DTSTopology.Connections.Va = true;
                            }
                            else
                            {
                                dts305.DTSTopology.Connections.Va = false;
                                Status = false;
                            }
                            if (dts305.FrontEnd2_ChHw.HW.Vb)
                            {
                                dts305.DTSTopology.Connections.Vb = true;
                            }
                            else
                            {
                                dts305.DTSTopology.Connections.Vb = false;
                                Status = false;
                            }
                            if (dts305.FrontEnd2_ChHw.HW.Vc)
                            {
                                dts305.DTSTopology.Connections.Vc = true;
                            }
                            else
                            {
                                dts305.DTSTopology.Connections.Vc = false;
                                Status = false;
                            }
                            dts305.DTSTopology.Connections.Vn = true;
                            if (dts305.FrontEnd2_ChHw.HW.Ia)
                            {
                                dts305.DTSTopology.Connections.Ia = true;
                                
                            }
                            else
                            {
                                dts305.DTSTopology.Connections.Ia = false;
                                Status = false;
                            }
                            if (dts305.FrontEnd2_ChHw.HW.Ib)
                            {
                                dts305.DTSTopology.Connections.Ib = true;
                                
                            }
                            else
                            {
                                dts305.DTSTopology.Connections.Ib = false;
                                Status = false;
                            }
                            if (dts305.FrontEnd2_ChHw.HW.Ic)
                            {
                                dts305.DTSTopology.Connections.Ic = true;
                                
                            }
                            else
                            {
                                dts305.DTSTopology.Connections.Ic = false;
                                Status = false;
                            }
                            break;
                        // Forms 9 and 16 use the three-phase wye style with all three channels at
                        // unity and all six inputs plus neutral required; this is the form Load
                        // preselects for an unprogrammed DTSSKT.
                        case 9:
                        case 16:
                            dts305.DTSTopology.Phases = 3;
                            dts305.DTSTopology.Wires = 4;
                            dts305.DTSTopology.Variation = 0;
                            dts305.DTSTopology.ConnectionStyle = TopologyClass.ConnectionStyles.L_N_3Ph_WYE;
                            dts305.DTSTopology.ChannelWeight1 = TopologyClass.ChannelWeights.UnityPositive;
                            dts305.DTSTopology.ChannelWeight2 = TopologyClass.ChannelWeights.UnityPositive;
                            dts305.DTSTopology.ChannelWeight3 = TopologyClass.ChannelWeights.UnityPositive;
                            if (dts305.FrontEnd2_ChHw.HW.Va)
                            {
                                dts305.DTSTopology.Connections.Va = true;
                            }
                            else
                            {
                                dts305.DTSTopology.Connections.Va = false;
                                Status = false;
                            }
                            if (dts305.FrontEnd2_ChHw.HW.Vb)
                            {
                                dts305.DTSTopology.Connections.Vb = true;
                            }
                            else
                            {
                                dts305.DTSTopology.Connections.Vb = false;
                                Status = false;
                            }
                            if (dts305.FrontEnd2_ChHw.HW.Vc)
                            {
                                dts305.DTSTopology.Connections.Vc = true;
                            }
                            else
                            {
                                dts305.DTSTopology.Connections.Vc = false;
                                Status = false;
                            }
                            dts305.DTSTopology.Connections.Vn = true;
                            if (dts305.FrontEnd2_ChHw.HW.Ia)
                            {
                                dts305.DTSTopology.Connections.Ia = true;
                                
                            }
                            else
                            {
                                dts305.DTSTopology.Connections.Ia = false;
                                Status = false;
                            }
                            if (dts305.FrontEnd2_ChHw.HW.Ib)
                            {
                                dts305.DTSTopology.Connections.Ib = true;
                                
                            }
                            else
                            {
                                dts305.DTSTopology.Connections.Ib = false;
                                Status = false;
                            }
                            if (dts305.FrontEnd2_ChHw.HW.Ic)
                            {
                                dts305.DTSTopology.Connections.Ic = true;

                            }
                            else
                            {
                                dts305.DTSTopology.Connections.Ic = false;
                                Status = false;
                            }
                            break;
                    }
                    break;
                case 101:  // DTS101:
                case 105:  // DTS105:
                    setTopologyByHW();
                    break;
            }
            // A missing channel only raises this message; setTopology returns normally and Save
            // goes on to write the topology as assigned.
            if (!Status)
            {
                MessageBox.Show("Cannot select this Form with available Hardware");
            }
        }
        /// <summary>
        /// Counts a phase for each of A, B and C where either its voltage or its current box is
        /// ticked, and picks wires, style and weights from that count.
        /// </summary>
        private void setTopologyByHW()
        {
            byte phase;
            // Socket form and variation are zeroed because these models have no form selector.
            this.dts305.DTSTopology.SocketForm = 0;
            this.dts305.DTSTopology.Variation = 0;

            phase = 0;
            // Example: Va and Ia ticked, Vb unticked, Ib ticked, C unticked gives phase 2, so 3
            // wires and channels 1 and 2 at unity.
            if (this.chk_Va.Checked || this.chk_Ia.Checked)
            {
                phase++;
            }

            if (this.chk_Vb.Checked || this.chk_Ib.Checked)
            {
                phase++;
            }

            if (this.chk_Vc.Checked || this.chk_Ic.Checked)
            {
                phase++;
            }

            // Phase is stored even when it is 0; with no boxes ticked none of the branches below
            // run, so wires, style and weights keep their previous values.
            this.dts305.DTSTopology.Phases = phase;

            if (phase == 1)
            {
                this.dts305.DTSTopology.Wires = 2;
                this.dts305.DTSTopology.ConnectionStyle = TopologyClass.ConnectionStyles.L_N_1Ph;
                this.dts305.DTSTopology.ChannelWeight1 = TopologyClass.ChannelWeights.UnityPositive;
                this.dts305.DTSTopology.ChannelWeight2 = TopologyClass.ChannelWeights.Disabled;
                this.dts305.DTSTopology.ChannelWeight3 = TopologyClass.ChannelWeights.Disabled;
            }
            if (phase == 2)
            {
                this.dts305.DTSTopology.Wires = 3;
                // Two counted phases still use the single-phase line-to-neutral style, with only
                // the third channel disabled.
                this.dts305.DTSTopology.ConnectionStyle = TopologyClass.ConnectionStyles.L_N_1Ph;
                this.dts305.DTSTopology.ChannelWeight1 = TopologyClass.ChannelWeights.UnityPositive;
                this.dts305.DTSTopology.ChannelWeight2 = TopologyClass.ChannelWeights.UnityPositive;
                this.dts305.DTSTopology.ChannelWeight3 = TopologyClass.ChannelWeights.Disabled;
            }
            if (phase == 3)
            {
                this.dts305.DTSTopology.Wires = 4;
                this.dts305.DTSTopology.ConnectionStyle = TopologyClass.ConnectionStyles.L_N_3Ph_WYE;
                this.dts305.DTSTopology.ChannelWeight1 = TopologyClass.ChannelWeights.UnityPositive;
                this.dts305.DTSTopology.ChannelWeight2 = TopologyClass.ChannelWeights.UnityPositive;
                this.dts305.DTSTopology.ChannelWeight3 = TopologyClass.ChannelWeights.UnityPositive;
            }
        }
        /// <summary>
        /// Opens the IOM factory configuration dialog modally on the same dts305 instance, so
        /// changes made there act on the object this control later saves.
        /// </summary>
        private void lbl_IOM_Click(object sender, EventArgs e)
        {
            IOM100_Factory_Configuration Form = new IOM100_Factory_Configuration();
            Form.DTS305 = dts305;
            Form.ShowDialog();

        }

        /// <summary>
        /// The designer wires this handler, so the method must exist even though its body is empty.
        /// </summary>
        private void txt_VFS_TextChanged(object sender, EventArgs e)
        {

        }

        private void lbl_Voltage_Click(object sender, EventArgs e)
        {

        }

        private void txt_IFS_TextChanged(object sender, EventArgs e)
        {

        }

        private void lbl_Current_Click(object sender, EventArgs e)
        {

        }

        private void lbl_FSValues_Click(object sender, EventArgs e)
        {

        }

        private void groupBox1_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Copies the meter serial number into the MEA, CPU and IOM boxes; nothing is written to
        /// the device until Save.
        /// </summary>
        private void CopySerialNumberButton_Click(object sender, EventArgs e)
        {
            this.txt_MEA_SerialNumber.Text = this.txt_DTS305SN.Text;
            this.txt_CPU_SerialNumber.Text = this.txt_DTS305SN.Text;
            this.txt_IOM_SerialNumber.Text = this.txt_DTS305SN.Text;
        }

        /// <summary>
        /// Combo entry pairing the byte stored on the device with its display text; ToString
        /// supplies the text the ComboBox shows.
        /// </summary>
        private class CihtComboBoxItem
        {
            /// <summary>
            /// Compared against FrontEnd1_Form.Ciht on Load and copied back to it on Save.
            /// </summary>
            public byte CihtValue;
            private readonly string text;

            public CihtComboBoxItem(byte cihtValue, string text)
            {
                CihtValue = cihtValue;
                this.text = text;
            }

            /// <summary>
            /// The ComboBox displays items through ToString, so this text is what the user sees and
            /// what appears when the entry is selected.
            /// </summary>
            public override string ToString()
            {
                return text;
            }
        }
    }
}
