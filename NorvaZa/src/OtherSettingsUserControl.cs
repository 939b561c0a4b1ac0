/*
 * Provides a settings panel for a DTS305 device with three actions: choosing between user map and
 * emulation modes, choosing whether Modbus reports secondary values, and sending a soft reset.
 * Assigning the Dts305 property reads the device configuration and fills the controls, and the
 * Apply buttons then write the chosen values back through the same object. Applying a mode also
 * raises UserMapChanged so the host can react. Device property-change notifications may arrive on
 * another thread and are marshalled to the UI thread before handling.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using ModbusCommon;
using DTSCommon;


namespace NorvaZa
{
    public partial class OtherSettingsUserControl : UserControl
    {
        #region Privates

        private bool factoryMode;
        /// <summary>
        /// Cached DTS305Data object set through the Dts305 property
        /// </summary>
        private DTS305Data dts305;

        #endregion

        #region Publics

        /// <summary>
        /// Delegate for userMapChanged event.
        /// </summary>
        /// <param name="sender">UserControl</param>
        /// <param name="args">args > Boolean UserMapActiveState</param>
        public delegate void UserMapChangedEventHandler(object sender, UserMapChangedEventArgs args);
        public event EventHandler<UserMapChangedEventArgs> UserMapChanged;

        /// <summary>
        /// Carries true when the user map was applied and false when emulation was applied.
        /// </summary>
        public class UserMapChangedEventArgs : EventArgs
        {
            private bool userMapActiveState;
            public bool UserMapActiveState
            {
                get { return userMapActiveState; }
                set { userMapActiveState = value; }
            }
            public UserMapChangedEventArgs(bool state)
            {
                userMapActiveState = state;
            }
        }

        #endregion

        #region Privates
        /// <summary>
        /// Setting this reads configuration from the device and fills the controls, rather than
        /// only storing the value.
        /// </summary>
        public DTS305Data Dts305
        {
            get { return dts305; }
            set { SetDts305(value); }
        }


        private delegate void SetPropertyValue(string PropertyName);

        #endregion Privates

        #region Methods

        /// <summary>
        /// The Modbus group stays hidden unless SetDts305 finds firmware 2.06 or later.
        /// </summary>
        public OtherSettingsUserControl(bool factoryMode)
        {
            InitializeComponent();
            this.factoryMode = factoryMode;
            grp_ModbusReporting.Visible = false;
        }

        /// <summary>
        /// Sets up the dts305 member variable, reads the configuration
        /// from the device and puts the values in the fields.
        /// </summary>
        /// <param name="value"></param>
        private void SetDts305(DTS305Data value)
        {
            dts305 = value;
            dts305.PropertyChanged += new PropertyChangedEventHandler(dts305_PropertyChanged);
            // These reads come first so that the model ID and Modbus flag used below hold the
            // device's values.
            dts305.readDradeVik();
            dts305.readCPUConfigInfo();
            dts305.ReadNetworkConfigInfo();

            // Model ID 305 selects User Map (index 0) and the other listed ID selects emulation
            // (index 1); any other model ID leaves the combo box selection unchanged.
            switch (dts305.DTSModel_ID1)
            {
                case 305:   // User Map
                    cb_Emulation.SelectedIndex = 0;
                    break;

                case 2327770120U:   //Emulation
                    cb_Emulation.SelectedIndex = 1;
                    break;
            }

            // Firmware below this level, e.g. 2.05, keeps the Modbus reporting group hidden.
            if (dts305.S_DTSFWVersion >= 2.06)
            {
                grp_ModbusReporting.Visible = true;
                chk_ModbusReporting.Checked = dts305.ModbusUsesSecondaries;
            }
        }

        #endregion Methods

        #region dts305 Event Handlers

        /// <summary>
        /// Called on whatever thread raises the event. Off the UI thread the update is queued with
        /// BeginInvoke, and it is dropped if the control handle does not exist yet, because
        /// BeginInvoke needs a handle.
        /// </summary>
        private void dts305_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            lock (this)
            {
                if (this.InvokeRequired)
                {
                    SetPropertyValue m = new SetPropertyValue(SetPropertyVal);
                    if (this.IsHandleCreated)
                    {
                        this.BeginInvoke(m, new Object[] { e.PropertyName });
                    }
                }
                else
                {
                    SetPropertyVal(e.PropertyName);
                }
            }
        }

        private void SetPropertyVal(string propname)
        {
            switch (propname)
            {
                case "T_NetworkPrimaryProtocol":
                    break;
                default:
                    return;
            }
        }

        #endregion dts305 Event Handlers


        private void OtherSettingsUserControl_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Writes the model ID for the chosen mode, notifies subscribers, then sends the emulation
        /// setting to the device. With no item selected (index -1) neither the ID nor the event
        /// changes, but writeDTSEmulation still runs.
        /// </summary>
        private void btn_Emulation_Click(object sender, EventArgs e)
        {
            //Modify the following settings:
            switch (cb_Emulation.SelectedIndex)
            {
                case 0: //User Map
                    dts305.DTSModel_ID1 = 305;
                    if (UserMapChanged != null)
                        this.UserMapChanged(this, new UserMapChangedEventArgs(true));
                    break;
                case 1: //CVM-MINI
                    dts305.DTSModel_ID1 = 2327770120U;
                    if (UserMapChanged != null)
                        this.UserMapChanged(this, new UserMapChangedEventArgs(false));
                    break;
            }

            //Apply Settings
            dts305.writeDTSEmulation();

        }

        private void btn_ModbusReporting_Click(object sender, EventArgs e)
        {
            // OK applies the checkbox value and writes the configuration. Cancel, or closing the
            // box, puts the checkbox back to the device's current value.
            DialogResult confirm = MessageBox.Show("              ***   WARNING   ***   \n\n" +
                "Setting Modbus to report as Primary or Secondary\n" +
                "does not automatically adjust or update\n\n" +
                "  - Previously recorded Minimum or Maximum values.\n" +
                "  - Accumulated Energy.\n" +
                "  - Output Configuration settings.\n\n" +
                "Recommendations\n\n" +
                "  - Reset Minimum and Maximum values.\n" +
                "  - Reset Accumulated Energy values.\n" +
                "  - Set Output Configurations as required.\n",
                "Set Modbus Reporting", MessageBoxButtons.OKCancel,
                MessageBoxIcon.Warning);

            if (confirm != DialogResult.Cancel)
            {
                dts305.ModbusUsesSecondaries = chk_ModbusReporting.Checked;
                dts305.writeDradeVikuration();
            }
            else
            {
                chk_ModbusReporting.Checked = dts305.ModbusUsesSecondaries;
            }
        }


        /// <summary>
        /// Sends a soft-reset command to the device through ExecuteDTSCommand, with input 0 and
        /// auth 0.
        /// </summary>
        private void ResetMeterButton_Click(object sender, EventArgs e)
        {
            //Reset the Energy Module
            uint errcode;
            List<uint> returns;
            uint auth = 0;
            uint id = 0xF40055AA; // SOFTRESETDEVICE - ResetMeter
            uint input1 = 0;
            dts305.ExecuteDTSCommand("SoftResetDevice", id, input1, 0, null, false, auth, 50, out errcode, out returns);
        }

    }
}
