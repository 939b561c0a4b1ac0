/*
 * Binds a DTS305Data device object to an electrical-settings panel. Assigning Dts305 reads
 * configuration from the device, subscribes to its PropertyChanged event, and then shows, enables
 * and fills controls according to the firmware version and model. Change notifications may arrive
 * off the UI thread; they are marshalled to SetPropertyVal, which copies the voltage and CT text
 * values into the text boxes. The wiring topology combo box is filled from a fixed table that is
 * filtered by socket form and channel bits, and PresentedTopologiesList is kept index-parallel to
 * the combo items. Apply copies the edited values back onto dts305 after a warning prompt and
 * calls writeDradeVikuration, while Cancel reverts the text boxes. Dts305 must be assigned before
 * the Load event fires, because the Load handler reads it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace NorvaZa
{
    public partial class ElectricalSettingsUserControl : UserControl
    {
        /// <summary>
        /// When true, SetIPrimary2And3Visibilities always shows the CT rating 2 and 3 inputs, even
        /// when the selected topology leaves them disabled.
        /// </summary>
        private readonly bool factoryMode;
        /// <summary>
        /// Backing field for Dts305. It is null until the property is assigned, and every handler
        /// below except the constructor dereferences it.
        /// </summary>
        private DTS305Data dts305;
        /// <summary>
        /// Full topology table built in the constructor and only read afterwards.
        /// PopulateWiringComboBoxList filters it on each call.
        /// </summary>
        private List<TopologyClass> AvailableTopologiesList;
        /// <summary>
        /// Entries the combo box currently offers. Entry i always describes combo item i, because
        /// both are filled in the same loop. Apply and SetIPrimary2And3Visibilities index this list
        /// with WiringTopologyComboBox.SelectedIndex.
        /// </summary>
        private List<TopologyClass> PresentedTopologiesList;
        /// <summary>
        /// Recreated on each SetDts305 call, and only when the firmware is 2.04 or newer. It
        /// supplies the current sensor choices.
        /// </summary>
        private CurrentSensorRepository currentSensorRepository;

        /// <summary>
        /// Signature used to hand SetPropertyVal to BeginInvoke, so that a property name raised on
        /// another thread is processed on the UI thread.
        /// </summary>
        private delegate void SetPropertyValue(string propertyName);

        /// <summary>
        /// Setting this property is not a plain store. SetDts305 reads configuration from the
        /// device, subscribes to change events and rebuilds the visible controls.
        /// </summary>
        public DTS305Data Dts305
        {
            get { return dts305; }
            set { SetDts305(value); }
        }

        /// <summary>
        /// factoryMode is fixed for the life of the control. The controls hidden here stay hidden
        /// until SetDts305 finds a firmware version that supports them.
        /// </summary>
        public ElectricalSettingsUserControl(bool factoryMode)
        {

            // Must run first, because every control touched below is created inside
            // InitializeComponent.
            InitializeComponent();

            this.factoryMode = factoryMode;

            // These starting states assume a device without the newer firmware features. SetDts305
            // makes a control visible again only when the version checks pass.
            WiringTopologyComboBox.Visible = false;

            lbl_FormLbl.Visible = false;
            lbl_Form.Visible = false;

            chk_AutoTopology.Visible = false;
            chk_CorrectReversedCTInstallation.Visible = false;

            chk_CurrentOnly.Visible = false;
            rb_50Hz.Visible = false;
            rb_60Hz.Visible = false;

            // These are the available topologies from all firmware and hardware configurations. 
            // "Single Phase 2-Wire (B-N)" and "Single Phase 2-Wire (C-N)" support single phase meters
            // with the secondary connections on Channels B or C.
            // NOTE: This list is copied from the firmware team. Do not modify the values.
            AvailableTopologiesList = new List<TopologyClass>
                  {
                      new TopologyClass("3-Phase 3/4-Wire WYE (ABC&n)", 0x00340000, 0x00000F07, 0x00010101, true),
                      new TopologyClass("Single Phase 3-Wire 120V/240V (A-n-B)", 0x00130000, 0x20000B03, 0x00000101, true),
                      new TopologyClass("Single Phase 3-Wire 120V/240V (A-n-C)", 0x00130000, 0x20000D05, 0x00010001, false),
                      new TopologyClass("Single Phase 3-Wire 120V/240V (A-N-B) & 240V Inverter", 0x00240000, 0x22040F07, 0x00440101, true),
                      new TopologyClass("Single Phase 3-Wire 120V/240V (A-N-B) & 120V Inverter", 0x00240000, 0x24040F07, 0x00410101, true),
                      new TopologyClass("Single Phase 3-Wire 120V/208V Network (A-N-B)", 0x00230000, 0x10000B03, 0x00000101, true),
                      new TopologyClass("Single Phase 3-Wire 120V/208V Network (A-N-C)", 0x00230000, 0x10000D05, 0x00010001, false),
                      new TopologyClass("Single Phase 2-Wire (A-N)", 0x00120000, 0x20000901, 0x00000001, true),
                      new TopologyClass("Single Phase 2-Wire (B-N)", 0x00120000, 0x20000A02, 0x00000100, false),
                      new TopologyClass("Single Phase 2-Wire (C-N)", 0x00120000, 0x20000C04, 0x00010000, false),
                      new TopologyClass("3-Phase 4-Wire Delta (AB&C, MidAB=Vn)", 0x00340000, 0x40000F07, 0x00010101, true),
                      new TopologyClass("3-Phase 3-Wire Delta (AB, C=Vn)", 0x00330000, 0xC0000B03, 0x00000101, true),
                      new TopologyClass("3-Phase 3-Wire Delta (AC, B=Vn)", 0x00330000, 0xC0000D05, 0x00010001, false),

                      new TopologyClass("Single Phase 2-Wire (A-N)", 0x01120000, 0x20000901, 0x00000001, true),
                      new TopologyClass("Single Phase 3-Wire 120V/240V (AB)", 0x02130000, 0x20000303, 0x00000101, true),
                      new TopologyClass("Single Phase 3-Wire 120V/240V (AC)", 0x02130000, 0x20000505, 0x00010001, true),
                      new TopologyClass("Single Phase 2-Wire (A-N)", 0x03120000, 0x20000901, 0x00000001, true),
                      new TopologyClass("Single Phase 3-Wire 120V/240V (AB)", 0x04130000, 0x20000303, 0x00000101, true),
                      new TopologyClass("Single Phase 3-Wire 120V/240V (AC)", 0x04130000, 0x20000505, 0x00010001, true),

                      new TopologyClass("Single Phase 3-Wire 120V/240V (A-n-B)", 0x0C130000, 0x20000B03, 0x00000101, true),
                      new TopologyClass("Single Phase 3-Wire 120V/240V (A-n-C)", 0x0C130000, 0x20000D05, 0x00010001, true),
                      new TopologyClass("Single Phase 3-Wire 120V/208V Network (A-N-B)", 0x0C230000, 0x10000B03, 0x00000101, true),
                      new TopologyClass("Single Phase 3-Wire 120V/208V Network (A-N-C)", 0x0C230000, 0x10000D05, 0x00010001, true),
                      new TopologyClass("Single Phase 2-Wire (A-N)", 0x0C120000, 0x20000901, 0x00000001, true),
                      new TopologyClass("Single Phase 2-Wire (B-N)", 0x0C120000, 0x20000A02, 0x00000100, false),
                      new TopologyClass("Single Phase 2-Wire (C-N)", 0x0C120000, 0x20000C04, 0x00010000, false),
                      new TopologyClass("3-Phase 3-Wire Delta (AB, C=Vn)", 0x0C330000, 0xC0000B03, 0x00000101, true),
                      new TopologyClass("3-Phase 3-Wire Delta (AC, B=Vn)", 0x0C330000, 0xC0000D05, 0x00010001, true),

                      new TopologyClass("Single Phase 3-Wire 120V/240V (A-n-B)", 0x05130000, 0x20000B03, 0x00000101, true),
                      new TopologyClass("Single Phase 3-Wire 120V/240V (A-n-C)", 0x05130000, 0x20000D05, 0x00010001, true),
                      new TopologyClass("Single Phase 3-Wire 120V/208V Network (A-N-B)", 0x05230000, 0x10000B03, 0x00000101, true),
                      new TopologyClass("Single Phase 3-Wire 120V/208V Network (A-N-C)", 0x05230000, 0x10000D05, 0x00010001, true),
                      new TopologyClass("Single Phase 2-Wire (A-N)", 0x05120000, 0x20000901, 0x00000001, true),
                      new TopologyClass("Single Phase 2-Wire (B-N)", 0x05120000, 0x20000A02, 0x00000100, false),
                      new TopologyClass("Single Phase 2-Wire (C-N)", 0x05120000, 0x20000C04, 0x00010000, false),
                      new TopologyClass("3-Phase 3-Wire Delta (AB, C=Vn)", 0x05330000, 0xC0000B03, 0x00000101, true),
                      new TopologyClass("3-Phase 3-Wire Delta (AC, B=Vn)", 0x05330000, 0xC0000D05, 0x00010001, true),

                      new TopologyClass("3-Phase 4-Wire WYE (ABC&N)", 0x0F340000, 0x00000F07, 0x00010101, true),
                      new TopologyClass("3-Phase 4-Wire Delta (AB&C, MidAB=Vn)", 0x0F340000, 0x40000F07, 0x00010101, true),
                      new TopologyClass("Single Phase 3-Wire 120V/240V (A-n-B)", 0x0F130000, 0x20000B03, 0x00000101, false),
                      new TopologyClass("Single Phase 3-Wire 120V/240V (A-n-C)", 0x0F130000, 0x20000D05, 0x00010001, false),
                      new TopologyClass("Single Phase 3-Wire 120V/240V (A-N-B) & 240V Inverter", 0x0F240000, 0x22040F07, 0x00440101, false),
                      new TopologyClass("Single Phase 3-Wire 120V/240V (A-N-B) & 120V Inverter", 0x0F240000, 0x24040F07, 0x00410101, false),
                      new TopologyClass("Single Phase 3-Wire 120V/208V Network (A-N-B)", 0x0F230000, 0x10000B03, 0x00000101, false),
                      new TopologyClass("Single Phase 3-Wire 120V/208V Network (A-N-C)", 0x0F230000, 0x10000D05, 0x00010001, false),
                      new TopologyClass("Single Phase 2-Wire (A-N)", 0x0F120000, 0x20000901, 0x00000001, false),
                      new TopologyClass("Single Phase 2-Wire (B-N)", 0x0F120000, 0x20000A02, 0x00000100, false),
                      new TopologyClass("Single Phase 2-Wire (C-N)", 0x0F120000, 0x20000C04, 0x00010000, false),
                      new TopologyClass("3-Phase 3-Wire Delta (AB, C=Vn)", 0x0F330000, 0xC0000B03, 0x00000101, false),
                      new TopologyClass("3-Phase 3-Wire Delta (AC, B=Vn)", 0x0F330000, 0xC0000D05, 0x00010001, false),

                      new TopologyClass("3-Phase 4-Wire WYE (ABC&N)", 0x08340000, 0x00000F07, 0x00010101, true),
                      new TopologyClass("3-Phase 4-Wire Delta (AB&C, MidAB=Vn)", 0x08340000, 0x40000F07, 0x00010101, true),
                      new TopologyClass("Single Phase 3-Wire 120V/240V (A-n-B)", 0x08130000, 0x20000B03, 0x00000101, false),
                      new TopologyClass("Single Phase 3-Wire 120V/240V (A-n-C)", 0x08130000, 0x20000D05, 0x00010001, false),
                      new TopologyClass("Single Phase 3-Wire 120V/240V (A-N-B) & 240V Inverter", 0x08240000, 0x22040F07, 0x00440101, false),
                      new TopologyClass("Single Phase 3-Wire 120V/240V (A-N-B) & 120V Inverter", 0x08240000, 0x24040F07, 0x00410101, false),
                      new TopologyClass("Single Phase 3-Wire 120V/208V Network (A-N-B)", 0x08230000, 0x10000B03, 0x00000101, false),
                      new TopologyClass("Single Phase 3-Wire 120V/208V Network (A-N-C)", 0x08230000, 0x10000D05, 0x00010001, false),
                      new TopologyClass("Single Phase 2-Wire (A-N)", 0x08120000, 0x20000901, 0x00000001, false),
                      new TopologyClass("Single Phase 2-Wire (B-N)", 0x08120000, 0x20000A02, 0x00000100, false),
                      new TopologyClass("Single Phase 2-Wire (C-N)", 0x08120000, 0x20000C04, 0x00010000, false),
                      new TopologyClass("3-Phase 3-Wire Delta (AB, C=Vn)", 0x08330000, 0xC0000B03, 0x00000101, false),
                      new TopologyClass("3-Phase 3-Wire Delta (AC, B=Vn)", 0x08330000, 0xC0000D05, 0x00010001, false),

                      new TopologyClass("3-Phase 4-Wire WYE (ABC&n)", 0x0E340000, 0x00000F07, 0x00010101, true),
                      new TopologyClass("3-Phase 4-Wire WYE [2VT(A-N-C)+3CT(ABC)]", 0x06340000, 0x10000D05, 0x00010001, true),

                      new TopologyClass("3-Phase 3/4-Wire WYE (ABC&n)", 0x10340000, 0x00000F07, 0x00010101, true),
                      new TopologyClass("Single Phase 3-Wire 120V/240V (A-n-B)", 0x10130000, 0x20000B03, 0x00000101, true),
                      new TopologyClass("Single Phase 3-Wire 120V/240V (A-n-C)", 0x10130000, 0x20000D05, 0x00010001, false),
                      new TopologyClass("Single Phase 3-Wire 120V/240V (A-N-B) & 240V Inverter", 0x10240000, 0x22040F07, 0x00440101, true),
                      new TopologyClass("Single Phase 3-Wire 120V/240V (A-N-B) & 120V Inverter", 0x10240000, 0x24040F07, 0x00410101, true),
                      new TopologyClass("Single Phase 3-Wire 120V/208V Network (A-N-B)", 0x10230000, 0x10000B03, 0x00000101, true),
                      new TopologyClass("Single Phase 3-Wire 120V/208V Network (A-N-C)", 0x10230000, 0x10000D05, 0x00010001, false),
                      new TopologyClass("Single Phase 2-Wire (A-N)", 0x10120000, 0x20000901, 0x00000001, true),
                      new TopologyClass("Single Phase 2-Wire (B-N)", 0x10120000, 0x20000A02, 0x00000100, false),
                      new TopologyClass("Single Phase 2-Wire (C-N)", 0x10120000, 0x20000C04, 0x00010000, false),
                      new TopologyClass("3-Phase 4-Wire Delta (AB&C, MidAB=Vn)", 0x10340000, 0x40000F07, 0x00010101, true),
                      new TopologyClass("3-Phase 3-Wire Delta (AB, C=Vn)", 0x10330000, 0xC0000B03, 0x00000101, true),
                      new TopologyClass("3-Phase 3-Wire Delta (AC, B=Vn)", 0x10330000, 0xC0000D05, 0x00010001, false),

                      new TopologyClass("3-Phase 3/4-Wire WYE (ABC&n)", 0x09340000, 0x00000F07, 0x00010101, true),
                      new TopologyClass("Single Phase 3-Wire 120V/240V (A-n-B)", 0x09130000, 0x20000B03, 0x00000101, true),
                      new TopologyClass("Single Phase 3-Wire 120V/240V (A-n-C)", 0x09130000, 0x20000D05, 0x00010001, false),
                      new TopologyClass("Single Phase 3-Wire 120V/240V (A-N-B) & 240V Inverter", 0x09240000, 0x22040F07, 0x00440101, true),
                      new TopologyClass("Single Phase 3-Wire 120V/240V (A-N-B) & 120V Inverter", 0x09240000, 0x24040F07, 0x00410101, true),
                      new TopologyClass("Single Phase 3-Wire 120V/208V Network (A-N-B)", 0x09230000, 0x10000B03, 0x00000101, true),
                      new TopologyClass("Single Phase 3-Wire 120V/208V Network (A-N-C)", 0x09230000, 0x10000D05, 0x00010001, false),
                      new TopologyClass("Single Phase 2-Wire (A-N)", 0x09120000, 0x20000901, 0x00000001, true),
                      new TopologyClass("Single Phase 2-Wire (B-N)", 0x09120000, 0x20000A02, 0x00000100, false),
                      new TopologyClass("Single Phase 2-Wire (C-N)", 0x09120000, 0x20000C04, 0x00010000, false),
                      new TopologyClass("3-Phase 4-Wire Delta (AB&C, MidAB=Vn)", 0x09340000, 0x40000F07, 0x00010101, true),
                      new TopologyClass("3-Phase 3-Wire Delta (AB, C=Vn)", 0x09330000, 0xC0000B03, 0x00000101, true),
                      new TopologyClass("3-Phase 3-Wire Delta (AC, B=Vn)", 0x09330000, 0xC0000D05, 0x00010001, false)
                  };
            // Starts empty and is filled only by PopulateWiringComboBoxList.
            PresentedTopologiesList = new List<TopologyClass>();
        }

        /// <summary>
        /// Steps run in this order: store the object, subscribe, read configuration, then make
        /// version and model dependent controls visible, fill the lists, and finally select the
        /// active current sensor. For example, with S_DTSFWVersion 2.10 the topology combo box and
        /// sensor list are shown, the auto-topology and current-only controls stay hidden, and the
        /// CT reversal group is disabled.
        /// </summary>
        private void SetDts305(DTS305Data value)
        {
            dts305 = value; // Again, this has been set in PresentationLayer_FVControl.BuildCustomControlTabs, but do it here for completness incase someone changes calling functions

            // We don't need to unattach, the DTS305Data object is swapped out on PresentationLayer_FVControl.BuildCustomControlTabs
            dts305.PropertyChanged += dts305_PropertyChanged;

            // These three reads come before any of the dts305 values below are consulted for
            // version, model, form or channel checks.
            dts305.readDradeVik();
            dts305.readCPUConfigInfo();
            dts305.ReadNetworkConfigInfo();
            // Reset before the model switch, so that only a Model330 device ends up showing the
            // socket form labels.
            lbl_Form.Visible = false;
            lbl_FormLbl.Visible = false;

            // If the firmware version is >= 2.04 display the option to configure the wiring topology
            if (dts305.S_DTSFWVersion >= 2.04)
            {
                WiringTopologyComboBox.Visible = true;

                // Only Model330 changes the UI here, by showing the socket form read from
                // FrontEnd1_Form. The other listed models, and any unlisted model, leave the form
                // labels hidden.
                switch (dts305.DTSModel_ID2)
                {
                    case DTSModelId.Model305:
                        break;
                    case DTSModelId.Model101:
                    case DTSModelId.Model105:
                        break;
                    case DTSModelId.Model330:
                        lbl_FormLbl.Visible = true;
                        lbl_Form.Visible = true;
                        lbl_Form.Text = dts305.FrontEnd1_Form.Form.ToString();
                        break;
                }
                // Must follow the model switch, and it fills PresentedTopologiesList and the combo
                // box together. Below 2.04 it is never called, so both stay empty.
                PopulateWiringComboBoxList();

                currentSensorRepository = new CurrentSensorRepository(dts305);
                // Cleared each time so that reassigning Dts305 does not append a second copy of
                // the sensor set.
                CurrentSensorComboBox.Items.Clear();
                var currentSensorSet = currentSensorRepository.GetConfiguredCurrentSensorSet();
                if (currentSensorSet != null)
                {
                    CurrentSensorComboBox.Items.AddRange(currentSensorSet);
                } 
                else
                {
                    // No items are added in this branch, so the selection loop below finds no
                    // match for the sensor.
                    CurrentSensorComboBox.Text = "Invalid Current Input Hardware Type";
                }
            }

            // If the firmware version is >= 2.13 allow the user to configure the "correct reversed ct installation" setting
            if (dts305.S_DTSFWVersion >= 2.13)
            {
                chk_AutoTopology.Visible = true;
                chk_CorrectReversedCTInstallation.Visible = true;
                // Setting Checked raises CheckedChanged only if the value actually changes. For
                // chk_CurrentOnly this also shows the 50/60 Hz buttons and loads Simulate60Hz.
                chk_AutoTopology.Checked = dts305.AutoDetectTopology;
                chk_CorrectReversedCTInstallation.Checked = dts305.TwoQuadrantMode;
                chk_CurrentOnly.Visible = true;
                chk_CurrentOnly.Checked = dts305.CurrentOnlyMode;
            }

            // The three phase checkboxes are loaded from the device whatever the version. Below
            // 3.07 the group is only disabled, and Apply then writes false for all three phases.
            CtReversalGroupBox.Enabled = dts305.S_DTSFWVersion >= 3.07;
            ctOnPhaseAIsReversedCheckBox.Checked = dts305.CtOnPhaseAIsReversed;
            ctOnPhaseBIsReversedCheckBox.Checked = dts305.CtOnPhaseBIsReversed;
            ctOnPhaseCIsReversedCheckBox.Checked = dts305.CtOnPhaseCIsReversed;

            // Called explicitly because the Checked assignment above raises no event when the
            // value is unchanged. Without this call the combo box could stay enabled while
            // auto-detect is checked.
            SetWiringTopologyComboBoxVisibility();

            // Select RopeSensitivity in the combo box
            var indexOfActiveCurrentSensor = -1;
            for (int i = 0; i < CurrentSensorComboBox.Items.Count; i++)
            {
                // The cast requires every combo item to be a CurrentSensor, which holds because
                // only the repository's set is ever added.
                var sensitivity = ((CurrentSensorRepository.CurrentSensorSet.CurrentSensor)CurrentSensorComboBox.Items[i]).Sensitivity;
                if (Math.Abs(sensitivity - dts305.S_RopeSensitivity) < 1.0)
                {
                    indexOfActiveCurrentSensor = i;
                    break;
                }
            }
            // With no match, for example because the sensor list is empty below firmware 2.04, the
            // box shows a marker text and SelectedItem stays null. Apply then leaves
            // S_RopeSensitivity unchanged.
            if (indexOfActiveCurrentSensor != -1)
                CurrentSensorComboBox.SelectedIndex = indexOfActiveCurrentSensor;
            else
                CurrentSensorComboBox.Text = "-- UNDEFINED --";
        }

        /// <summary> Renews The User Control's Information. </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dts305_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The lock covers only the dispatch decision. The BeginInvoke path returns before
            // SetPropertyVal runs, so the UI update itself happens later on the UI thread, outside
            // the lock.
            lock (this) // Prevent multiple propertychange events from writing values until updates rates are reevalutated
            {
                if (InvokeRequired) // InvokeRequired required compares the thread ID of the calling thread to the thread ID of the creating thread.
                {
                    SetPropertyValue setDataValues = SetPropertyVal;
                    // If the window handle does not exist yet, the notification is dropped rather
                    // than queued.
                    if (IsHandleCreated) // The handle that was created
                    {
                        BeginInvoke(setDataValues, e.PropertyName); //thread safe call to update the data on an update
                    }
                }
                else
                {
                    // Here to prevent cross threading issues SYNCHRONOUS CALL
                    SetPropertyVal(e.PropertyName);
                }
            }
        }

        /// <summary>
        /// Only the six names below update a text box; any other property name is ignored. This
        /// runs only on the UI thread, either directly or through BeginInvoke.
        /// </summary>
        private void SetPropertyVal(string propname)
        {
            switch (propname)
            {
                case "T_VPrimary":
                    tb_VPrimary.Text = dts305.T_VPrimary;
                    break;
                case "T_VSecondary":
                    tb_VSecondary.Text = dts305.T_VSecondary;
                    break;
                case "T_IPrimary":
                    tb_IPrimary.Text = dts305.T_IPrimary;
                    break;
                case "T_IPrimary2":
                    tb_IPrimary2.Text = dts305.T_IPrimary2;
                    break;
                case "T_IPrimary3":
                    tb_IPrimary3.Text = dts305.T_IPrimary3;
                    break;
                case "T_ISecondary":
                    // A Model330Dc device always shows the fixed text 50mV here instead of the
                    // device value. Apply never writes this box back for that model.
                    if (dts305.DTSModel_ID2 == DTSModelId.Model330Dc) //330-951-G110I40
                        tb_ISecondary.Text = "50mV";
                    else
                        tb_ISecondary.Text = dts305.T_ISecondary;
                    break;

            }
        }

        /// <summary>
        /// Runs after SetDts305 must already have been called, because dts305 is dereferenced
        /// immediately.
        /// </summary>
        private void ElectricalSettingsUserControl_Load(object sender, EventArgs e)
        {
            //note that these two are used to discriiminate between the standard and DC models
            if (dts305.DTSModel_ID2 == DTSModelId.Model330Dc)
            {
                // For Model330Dc this overrides visibility that SetDts305 may already have granted
                // to the topology combo box and auto-topology checkbox. The reversed-CT checkbox
                // is relabelled but still maps to TwoQuadrantMode in Apply.
                lbl_Voltage.Text = "Voltage (DC)";
                tb_VPrimary.Enabled = false;
                tb_VSecondary.Visible = false;
                tb_ISecondary.Enabled = false;

                WiringTopologyComboBox.Visible = false;
                chk_AutoTopology.Visible = false;
                chk_CorrectReversedCTInstallation.Text = "Show All Measured Values as Positive";
            }

            // Only the model ID and model number are copied in, which is the data
            // IdentifiesMeterWithRopeCts works from here.
            var dtsModel = new ModelNumber
            {
                DTSModel_ID2 = dts305.DTSModel_ID2,
                DTSModelNumber = dts305.DTSModelNumber
            };
            // The CT rating 1 box is locked whenever the model is identified as using rope CTs. On
            // those meters the current sensor selection feeds S_RopeSensitivity instead.
            tb_IPrimary.Enabled = !dtsModel.IdentifiesMeterWithRopeCts;
        }

        /// <summary> Event Handler for Current Apply Buttons </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_ElectricalApply_Click(object sender, EventArgs e)
        {
            // Any result other than Cancel, which with OKCancel means OK, commits the values.
            // Cancel reverts the text boxes instead.
            var x = MessageBox.Show("              ***   WARNING   ***   " + "\n\n" + 
                "Changing the Primary Secondary values\n" +
                "does not automatically adjust or update\n\n" + 
                "  - Previously recorded Minimum or Maximum values.\n" + 
                "  - Accumulated Energy. The accumulation rate now differs.\n" + 
                "  - Output Configuration settings. The values should be checked.\n\n" + 
                "Recommendations\n\n" +
                "  - Reset Minimum and Maximum values.\n" +
                "  - Reset Energy accumulation values.\n" +
                "  - Set Output Configurations as required.\n", "Apply Electrical Settings", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
            if (x != DialogResult.Cancel)
            {
                // Text is handed to dts305 as typed. The control parses and checks nothing here.
                dts305.T_VPrimary = tb_VPrimary.Text;
                dts305.T_VSecondary = tb_VSecondary.Text;
                dts305.T_IPrimary = tb_IPrimary.Text;
                dts305.T_IPrimary2 = tb_IPrimary2.Text;
                dts305.T_IPrimary3 = tb_IPrimary3.Text;
                if (dts305.DTSModel_ID2 != DTSModelId.Model330Dc)
                {
                    dts305.T_ISecondary = tb_ISecondary.Text;
                }

                // This version check matches the one in SetDts305 that fills
                // PresentedTopologiesList. Below 2.04 the list is empty and the topology is
                // written as all zeros.
                if (dts305.S_DTSFWVersion >= 2.04)
                {
                    // SelectedIndex always has a value here, because the combo box is a drop-down
                    // list and PopulateWiringComboBoxList always selects an item, falling back to
                    // an appended unknown entry. The same index addresses PresentedTopologiesList
                    // because the two lists are parallel.
                    dts305.DTSTopology.Identification = PresentedTopologiesList[WiringTopologyComboBox.SelectedIndex].Identification;
                    dts305.DTSTopology.ChannelWeight = PresentedTopologiesList[WiringTopologyComboBox.SelectedIndex].ChannelWeight;
                    dts305.DTSTopology.PhysicalConnection = PresentedTopologiesList[WiringTopologyComboBox.SelectedIndex].PhysicalConnection;
                }
                else
                {
                    dts305.DTSTopology.Identification = 0;
                    dts305.DTSTopology.ChannelWeight = 0;
                    dts305.DTSTopology.PhysicalConnection = 0;
                }

                if (dts305.S_DTSFWVersion >= 2.13)
                {
                    dts305.AutoDetectTopology = chk_AutoTopology.Checked;
                    dts305.TwoQuadrantMode = chk_CorrectReversedCTInstallation.Checked;
                    dts305.CurrentOnlyMode = chk_CurrentOnly.Checked;
                    // Simulate60Hz is written only when current-only mode is on; otherwise the
                    // device's existing value is left as it was.
                    if (chk_CurrentOnly.Checked)
                    {
                        dts305.Simulate60Hz = rb_60Hz.Checked;
                    }
                }

                // setFunctionAttributes runs once for each entry in Functions, after the topology
                // and mode values above have already been assigned on dts305.
                for (int i = 0; i < dts305.Functions.Length; i++)
                {
                    dts305.setFunctionAttributes(i);
                }

                // Below 3.07 all three flags are forced to false, whatever the disabled checkboxes
                // show.
                if (dts305.S_DTSFWVersion >= 3.07)
                {
                    dts305.CtOnPhaseAIsReversed = ctOnPhaseAIsReversedCheckBox.Checked;
                    dts305.CtOnPhaseBIsReversed = ctOnPhaseBIsReversedCheckBox.Checked;
                    dts305.CtOnPhaseCIsReversed = ctOnPhaseCIsReversedCheckBox.Checked;
                }
                else
                {
                    dts305.CtOnPhaseAIsReversed = false;
                    dts305.CtOnPhaseBIsReversed = false;
                    dts305.CtOnPhaseCIsReversed = false;
                }
                
                if (CurrentSensorComboBox.SelectedItem != null)
                    Dts305.S_RopeSensitivity = ((CurrentSensorRepository.CurrentSensorSet.CurrentSensor) CurrentSensorComboBox.SelectedItem).Sensitivity;

                // Every assignment above only changes dts305. This call comes last so that the
                // write sees the complete set of new values.
                dts305.writeDradeVikuration();
            }
            else
            {
                // Reverts only the text boxes and the topology selection. Each box is reloaded
                // from the device values, with the same Model330Dc rule that SetPropertyVal uses.
                tb_VPrimary.Text = dts305.T_VPrimary;
                tb_VSecondary.Text = dts305.T_VSecondary;
                tb_IPrimary.Text = dts305.T_IPrimary;
                tb_IPrimary2.Text = dts305.T_IPrimary2;
                tb_IPrimary3.Text = dts305.T_IPrimary3;
                if (dts305.DTSModel_ID2 == DTSModelId.Model330Dc)
                    tb_ISecondary.Text = "50mV";
                else
                    tb_ISecondary.Text = dts305.T_ISecondary;
                // Rebuilding the list reselects the topology stored on the device, which discards
                // the user's pending choice.
                PopulateWiringComboBoxList();
            }
        }

        /// <summary>
        /// Raised both by the user and by SetDts305 when it loads CurrentOnlyMode. The radio
        /// buttons are refreshed from Simulate60Hz each time they appear, so an earlier unsaved
        /// choice is lost.
        /// </summary>
        private void chk_CurrentOnly_CheckedChanged(object sender, EventArgs e)
        {
            if (chk_CurrentOnly.Checked)
            {
                rb_50Hz.Visible = true;
                rb_60Hz.Visible = true;

                rb_50Hz.Checked = !dts305.Simulate60Hz;
                rb_60Hz.Checked = dts305.Simulate60Hz;
            }
            else
            {
                rb_50Hz.Visible = false;
                rb_60Hz.Visible = false;
            }
        }
        /// <summary>
        /// Raised whenever PopulateWiringComboBoxList assigns SelectedIndex, as well as by user
        /// selection.
        /// </summary>
        private void WiringTopologyComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetIPrimary2And3Visibilities();
        }

        /// <summary>
        /// The result is rebuilt from scratch on every call. A topology is kept only if its
        /// SocketForm equals the device form and all of its channel bits are present on the device.
        /// </summary>
        private void PopulateWiringComboBoxList()
        {
            byte form = dts305.FrontEnd1_Form.Form;
            ushort channels = dts305.FrontEnd2_ChHw.HW.Channels;
            var i = 0;
            var knownTopology = false;

            // FTCPS-179 - The wiring setup combo box should only list possible options.
            //             The firmware is now representing which CTs occupy which "channel slots" using the channel field for the connections.
            //             Therefore we can use channel configuration variable and form in the dts305 variable to determine what combo box options to present to the user.

            var allTopologiesForSocket = new List<TopologyClass>();
            foreach (var topology in AvailableTopologiesList)
            {
                // This is a subset test. With device channels 0b0111, a topology using 0b0011
                // gives 0b0111 | 0b0011 = 0b0111, which is equal, so it is kept. A topology using
                // 0b1000 gives 0b1111, which is not equal, so it is rejected.
                if (form == topology.SocketForm && (channels | topology.Connections.Channels) == channels)
                {
                    allTopologiesForSocket.Add(topology);
                }
            }

            // PresentedTopologiesList is filled completely before any combo item is selected.
            // Selecting an item raises SelectedIndexChanged, whose handler indexes this list.
            PresentedTopologiesList.Clear();
            // When the box is unchecked, only topologies whose IncludeOnlyInFullList is true are
            // presented.
            if (IncludeAllAvailableTopologiesCheckBox.Checked)
                PresentedTopologiesList.AddRange(allTopologiesForSocket);
            else
                PresentedTopologiesList.AddRange(allTopologiesForSocket.Where(t => t.IncludeOnlyInFullList));

            WiringTopologyComboBox.Items.Clear();
            foreach (var topology in PresentedTopologiesList)
            {
                WiringTopologyComboBox.Items.Add(topology.Name);
                // A match requires all three values to equal the device's current topology. i
                // counts only entries that did not match.
                if (topology.Identification == dts305.DTSTopology.Identification &&
                    topology.PhysicalConnection == dts305.DTSTopology.PhysicalConnection &&
                    topology.ChannelWeight == dts305.DTSTopology.ChannelWeight)
                {
                    WiringTopologyComboBox.SelectedIndex = i;
                    knownTopology = true;
                }
                else
                    i++;
            }

            // in the case where no suitable topology was found, i.e. a firmware file on the device has been created for a socket type and hw type configuration that
            // has not been considered then the next two lines have been added to populate the combo box withsomething rather than an invalid index condition.
            // It needs to be resolved in the firmware by making the topology values reasonable numbers.
            if (!knownTopology)
            {
                dts305.DTSTopology.Name = "Unknown topology";
                // The device's own topology object is appended and renamed on dts305 itself.
                // Applying with this entry selected writes its unchanged values back.
                PresentedTopologiesList.Add(dts305.DTSTopology);
                WiringTopologyComboBox.Items.Add(dts305.DTSTopology.Name);
                WiringTopologyComboBox.SelectedIndex = i;
            }

            // Called again here because SelectedIndexChanged fires only when the index actually
            // changes, and a repopulated list can end up with the same index.
            SetIPrimary2And3Visibilities();
        }

        /// <summary>
        /// Requires a current selection in WiringTopologyComboBox that indexes
        /// PresentedTopologiesList. Every control is hidden first, so each call derives visibility
        /// from scratch.
        /// </summary>
        private void SetIPrimary2And3Visibilities()
        {
            label_IPrimary2.Visible = false;
            label_IPrimary3.Visible = false;
            tb_IPrimary2.Visible = false;
            tb_IPrimary3.Visible = false;
            label_IPrimary2Units.Visible = false;
            label_IPrimary3Units.Visible = false;

            // The enabled state comes from the selected topology's decoupling flags and is set
            // before the visibility branch, which reads it back.
            tb_IPrimary2.Enabled = PresentedTopologiesList[WiringTopologyComboBox.SelectedIndex].CtPrimary2DecoupledFrom1;
            tb_IPrimary3.Enabled = PresentedTopologiesList[WiringTopologyComboBox.SelectedIndex].CtPrimary3DecoupledFrom1;

            // Factory mode shows both rating rows even when disabled. Otherwise a row is visible
            // only when its box is enabled, so a topology that leaves rating 2 coupled hides
            // rating 2 completely.
            if (factoryMode)
            {
                label_IPrimary2.Visible = true;
                label_IPrimary3.Visible = true;
                tb_IPrimary2.Visible = true;
                tb_IPrimary3.Visible = true;
                label_IPrimary2Units.Visible = true;
                label_IPrimary3Units.Visible = true;

            }
            else
            {
                label_IPrimary2.Visible = tb_IPrimary2.Enabled;
                label_IPrimary3.Visible = tb_IPrimary3.Enabled;
                tb_IPrimary2.Visible = tb_IPrimary2.Enabled;
                tb_IPrimary3.Visible = tb_IPrimary3.Enabled;
                label_IPrimary2Units.Visible = tb_IPrimary2.Enabled;
                label_IPrimary3Units.Visible = tb_IPrimary3.Enabled;              
            }
        }

        /// <summary>
        /// Toggles the advanced group and keeps the button caption in step with it. The group
        /// starts hidden in the designer, matching the initial Show caption.
        /// </summary>
        private void ShowAdvancedElectricalSettingsButton_Click(object sender, EventArgs e)
        {
            if (AdvancedElectricalSettingsGroupBox.Visible)
            {
                AdvancedElectricalSettingsGroupBox.Visible = false;
                ShowAdvancedElectricalSettingsButton.Text = "Show Advanced Electrical Settings";
            }
            else
            {
                AdvancedElectricalSettingsGroupBox.Visible = true;
                ShowAdvancedElectricalSettingsButton.Text = "Hide Advanced Electrical Settings";
            }
        }

        /// <summary>
        /// Repopulating reselects the device's stored topology and can append the unknown entry if
        /// that topology is filtered out of the new list.
        /// </summary>
        private void IncludeAllAvailableTopologiesCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            PopulateWiringComboBoxList();
        }

        private void chk_AutoTopology_CheckedChanged(object sender, EventArgs e)
        {
            SetWiringTopologyComboBoxVisibility();
        }

        /// <summary>
        /// Sets the enabled property of the wiring topology combo box.
        /// </summary>
        private void SetWiringTopologyComboBoxVisibility()
        {
            // Despite the method name this changes Enabled, not Visible. While auto-detect is
            // checked the user cannot change the topology, but Apply still writes the combo box's
            // current selection.
            WiringTopologyComboBox.Enabled = !chk_AutoTopology.Checked;
        }
    }
}
