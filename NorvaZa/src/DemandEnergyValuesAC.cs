/*
 * Shows demand and energy readings from a DTS305Data object in a grid of labels, updating one
 * label each time that object raises PropertyChanged with a matching property name. The value
 * boxes start hidden and each one becomes visible only when its first value arrives. Entering the
 * control or toggling "View as Secondaries" hides them again and rebuilds the unit captions from
 * the object's multipliers. Change notifications are moved onto the UI thread before any label is
 * touched. The buttons reset energies, show or hide the advanced group, and start or stop data
 * logging. All of this works through Dtsdata, so it is expected to be set before the user
 * interacts with the control.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace NorvaZa
{
    /// <summary>
    /// This Class displays basic Demand and Energy Readings
    /// </summary>
    public partial class DemandEnergyValuesAC : UserControl
    {
        
        #region User Variables
        /// <summary>
        /// Backing field for ResetEnegiesVisible; its setter also copies the value onto
        /// btn_ResetEnergies.Visible.
        /// </summary>
        private bool resetEnergiesVisible = false;
        /// <summary>
        /// Supplies every displayed value, unit multiplier and action. It stays null until the
        /// Dtsdata property is assigned.
        /// </summary>
        private DTS305Data dtsdata = null;
        #endregion

        #region Properties
        /// <summary>
        /// Gets or sets whether "Reset Energies" button is visible at the bottom right of this form
        /// </summary>
        public bool ResetEnegiesVisible
        {
            get
            {
                return resetEnergiesVisible;
            }
            set
            {
                resetEnergiesVisible = value;
                btn_ResetEnergies.Visible = resetEnergiesVisible;
            }
        }

        public DTS305Data Dtsdata {
            get { return dtsdata; }
            set 
            {
                dtsdata = value;
                // A null value only clears the reference. A non-null object gets
                // dtsdata_PropertyChanged attached, so each of its property changes reaches
                // SetPropertyVal.
                if (value != null)
                {
                    dtsdata.PropertyChanged += new PropertyChangedEventHandler(dtsdata_PropertyChanged);
                }
            }
        }

        #endregion

        /// <summary>
        /// Constructor. Creates the control and runs the load routine.
        /// </summary>
        public DemandEnergyValuesAC()
        {
            InitializeComponent();
            // dtsdata is still null here, so this call only hides the value boxes and collapses
            // the advanced group. Subscription and units happen later, when Load runs with Dtsdata
            // set.
            DemandEnergyValues_Load(this, new EventArgs());
        }

        /// <summary>
        /// Executes when the form loads.
        /// </summary>
        public void DemandEnergyValues_Load(object sender, EventArgs e)
        {
            // Hides every value box so none shows an old or empty reading until a fresh
            // notification sets its text again.
            makeValuesInvisible();

            if (dtsdata != null)
            {
                dtsdata.PropertyChanged += new PropertyChangedEventHandler(dtsdata_PropertyChanged);
                refreshUnits();
            }
            
            // The advanced group always starts collapsed, with the button text matching that state
            // for btn_AdvancedEnergy_Click.
            gb_AdvancedEnergy.Visible = false;
            btn_AdvancedEnergy.Text = "Show Advanced Energy";
            
        }

        /// <summary>
        /// Executes when the outside program tells this form about a property value change.
        /// </summary>
        /// <param name="sender">Identifies the object sending information.</param>
        /// <param name="e">Contains the actual new parameter information.</param>
        private void dtsdata_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The data object may raise PropertyChanged from a non-UI thread. In that case
            // InvokeRequired is true and SetPropertyVal must run on the control's own thread
            // before it can touch labels.
            if (this.InvokeRequired)
            {
                try
                {
                    SetPropertyValue del = new SetPropertyValue(SetPropertyVal);
                    // BeginInvoke queues the call and returns without waiting. The label therefore
                    // shows whatever value dtsdata holds when the queued call runs, not
                    // necessarily the value at the moment of the event.
                    BeginInvoke(del, new object[] { e.PropertyName });
                }
                catch (Exception ex)
                {
                    // Exceptions from queuing or from updating a label are shown to the user and
                    // not rethrown to the data object.
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                try
                {
                    SetPropertyVal(e.PropertyName);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        ///  Delegate used to allow commands to be sent to this form from another program.
        /// </summary>
        /// <param name="PropertyName">The command being sent.</param>
        private delegate void SetPropertyValue(string PropertyName);

        /// <summary>
        /// Sets the form label strings to the new values.
        /// </summary>
        /// <param name="propname">The new command.</param>
        private void SetPropertyVal(string propname)
        {
            // Maps a property name to its label, makes that label visible, then copies the current
            // string from the matching dtsdata property. For example, "T_whb" reveals lbl_Whb and
            // sets it to dtsdata.T_whb. Names with no case are ignored.
            switch (propname)
            {
                case "T_ptotd":
                    lbl_Wdtot.Visible = true;
                    lbl_Wdtot.Text = dtsdata.T_ptotd;
                    break;

                case "T_stotd":
                    lbl_VAdtot.Visible = true;
                    lbl_VAdtot.Text = dtsdata.T_stotd;
                    break;

                case "T_qtotd":
                    lbl_VARdtot.Visible = true;
                    lbl_VARdtot.Text = dtsdata.T_qtotd;
                    break;  
                    
                case "T_wha":
                    lbl_Wha.Visible = true;
                    lbl_Wha.Text = dtsdata.T_wha;
                    break;

                case "T_whb":
                    lbl_Whb.Visible = true;
                    lbl_Whb.Text = dtsdata.T_whb;
                    break;
                                        
                case "T_whc":
                    lbl_Whc.Visible = true;
                    lbl_Whc.Text = dtsdata.T_whc;
                    break;
                    
                case "T_whtot":
                    lbl_Whtot.Visible = true;
                    lbl_Whtot.Text = dtsdata.T_whtot;
                    break;

                case "T_vaha":
                    lbl_VAha.Visible = true;
                    lbl_VAha.Text = dtsdata.T_vaha;
                    break;

                case "T_vahb":
                    lbl_VAhb.Visible = true;
                    lbl_VAhb.Text = dtsdata.T_vahb;
                    break;

                case "T_vahc":
                    lbl_VAhc.Visible = true;
                    lbl_VAhc.Text = dtsdata.T_vahc;
                    break;

                case "T_vahtot":
                    lbl_VAhtot.Visible = true;
                    lbl_VAhtot.Text = dtsdata.T_vahtot;
                    break;

                case "T_varha":
                    lbl_VARha.Visible = true;
                    lbl_VARha.Text = dtsdata.T_varha;
                    break;

                case "T_varhb":
                    lbl_VARhb.Visible = true;
                    lbl_VARhb.Text = dtsdata.T_varhb;
                    break;
                    
                case "T_varhc":
                    lbl_VARhc.Visible = true;
                    lbl_VARhc.Text = dtsdata.T_varhc;
                    break;

                case "T_varhtot":
                    lbl_VARhtot.Visible = true;
                    lbl_VARhtot.Text = dtsdata.T_varhtot;
                    break;

                // Labels from this case on belong to gb_AdvancedEnergy. They are updated even
                // while that group is hidden, so showing it displays current values.
                case "T_whitot":
                    lbl_Whitot.Visible = true;
                    lbl_Whitot.Text = dtsdata.T_whitot;
                    break;

                case "T_whetot":
                    lbl_Whetot.Visible = true;
                    lbl_Whetot.Text = dtsdata.T_whetot;
                    break;

                case "T_varhiind":
                    lbl_VARhind.Visible = true;
                    lbl_VARhind.Text = dtsdata.T_varhiind;
                    break;

                case "T_varhecap":
                    lbl_VARhcap.Visible = true;
                    lbl_VARhcap.Text = dtsdata.T_varhecap;
                    break;

                case "T_whQ1":
                    lbl_WhQ1.Visible = true;
                    lbl_WhQ1.Text = dtsdata.T_whQ1;
                    break;

                case "T_whQ2":
                    lbl_WhQ2.Visible = true;
                    lbl_WhQ2.Text = dtsdata.T_whQ2;
                    break;

                case "T_whQ3":
                    lbl_WhQ3.Visible = true;
                    lbl_WhQ3.Text = dtsdata.T_whQ3;
                    break;

                case "T_whQ4":
                    lbl_WhQ4.Visible = true;
                    lbl_WhQ4.Text = dtsdata.T_whQ4;
                    break;

                case "T_varhQ1":
                    lbl_VARQ1.Visible = true;
                    lbl_VARQ1.Text = dtsdata.T_varhQ1;
                    break;


                case "T_varhQ2":
                    lbl_VARQ2.Visible = true;
                    lbl_VARQ2.Text = dtsdata.T_varhQ2;
                    break;


                case "T_varhQ3":
                    lbl_VARQ3.Visible = true;
                    lbl_VARQ3.Text = dtsdata.T_varhQ3;
                    break;


                case "T_varhQ4":
                    lbl_VARQ4.Visible = true;
                    lbl_VARQ4.Text = dtsdata.T_varhQ4;
                    break;
                                        
            }
        }

        /// <summary>
        /// Administers reseting of energy readings.
        /// </summary>
        private void btn_ResetEnergies_Click(object sender, EventArgs e)
        {
            // Only delegates the reset to the data object; this handler changes no labels itself.
            dtsdata.resetEnergies();
        }

        private void DemandEnergyValues_Enter(object sender, EventArgs e)
        {
            // If this sets Checked to a different value, CheckedChanged fires, writes the same
            // value back to dtsdata, and hides and refreshes the labels again.
            chk_ReportSecondaries.Checked = dtsdata.ShowAsSecondaries;
            // Disables the checkbox when the data object reports that secondaries cannot be used.
            chk_ReportSecondaries.Enabled = dtsdata.CanUseShowAsSecondaries;

            // Hides the values, re-reads the units and syncs the logging button text each time the
            // control gains focus.
            makeValuesInvisible();
            refreshUnits();
            SetStartStopDataLoggingButton();
        }

        /// <summary>
        /// Builds each unit caption by prefixing a base unit with one of three multipliers: I_ for
        /// current, P_ for power and demand, E_ for energy. If P_PrimaryUnitMultiplier were "k",
        /// lbl_Wdunits would read "kW". Nothing changes while dtsdata is null.
        /// </summary>
        private void refreshUnits()
        {
            if (dtsdata != null)
            {
                lbl_IdmdUnits.Text = dtsdata.I_PrimaryUnitMultiplier + "A";
                lbl_Wdunits.Text = dtsdata.P_PrimaryUnitMultiplier + "W";
                lbl_VAdunits.Text = dtsdata.P_PrimaryUnitMultiplier + "VA";
                lbl_VARdunits.Text = dtsdata.P_PrimaryUnitMultiplier + "VAR";
                lbl_Whunits.Text = dtsdata.E_PrimaryUnitMultiplier + "Wh";
                lbl_VAhunits.Text = dtsdata.E_PrimaryUnitMultiplier + "VAh";
                lbl_VARhunits.Text = dtsdata.E_PrimaryUnitMultiplier + "VARh";
                lbl_Whieunits.Text = dtsdata.E_PrimaryUnitMultiplier + "Wh";
                lbl_VARhicunits.Text = dtsdata.E_PrimaryUnitMultiplier + "VARh";
            }
        }

        /// <summary>
        /// Affects only the value boxes and the two "Total" captions. The current-demand boxes and
        /// the two Total captions have no case in SetPropertyVal, so they stay hidden after this
        /// runs.
        /// </summary>
        private void makeValuesInvisible()
        {
            lbl_Idmda.Visible = false;
            lbl_Idmdb.Visible = false;
            lbl_Idmdc.Visible = false;
            lbl_Idmdtot.Visible = false;
            lbl_TotalVARh.Visible = false;
            lbl_TotalWh.Visible = false;
            lbl_VAdtot.Visible = false;
            lbl_VAha.Visible = false;
            lbl_VAhb.Visible = false;
            lbl_VAhc.Visible = false;
            lbl_VAhtot.Visible = false;
            lbl_VARdtot.Visible = false;
            lbl_VARha.Visible = false;
            lbl_VARhb.Visible = false;
            lbl_VARhc.Visible = false;
            lbl_VARhcap.Visible = false;
            lbl_VARhind.Visible = false;
            lbl_VARhtot.Visible = false;
            lbl_VARQ1.Visible = false;
            lbl_VARQ2.Visible = false;
            lbl_VARQ3.Visible = false;
            lbl_VARQ4.Visible = false;
            lbl_Wdtot.Visible = false;
            lbl_Wha.Visible = false;
            lbl_Whb.Visible = false;
            lbl_Whc.Visible = false;
            lbl_Whetot.Visible = false;
            lbl_Whitot.Visible = false;
            lbl_WhQ1.Visible = false;
            lbl_WhQ2.Visible = false;
            lbl_WhQ3.Visible = false;
            lbl_WhQ4.Visible = false;
            lbl_Whtot.Visible = false;
        }

        /// <summary>
        /// Displays or hides some information related to advanced energy.
        /// </summary>
        private void btn_AdvancedEnergy_Click(object sender, EventArgs e)
        {
            // Toggles the advanced group and flips the button text, so the text always names the
            // next action.
            if (gb_AdvancedEnergy.Visible)
            {
                gb_AdvancedEnergy.Visible = false;
                btn_AdvancedEnergy.Text = "Show Advanced Energy";
            }
            else
            {
                gb_AdvancedEnergy.Visible = true;
                btn_AdvancedEnergy.Text = "Hide Advanced Energy";
            }
        }

        /// <summary>
        /// Handles the changing of the value of the "View as Secondaries"
        /// </summary>
        private void chk_ReportSecondaries_CheckedChanged(object sender, EventArgs e)
        {

            // After the setting changes, the displayed values are hidden until new notifications
            // arrive. The unit captions are rebuilt from the multipliers the data object reports
            // now.
            dtsdata.ShowAsSecondaries = chk_ReportSecondaries.Checked;
            makeValuesInvisible();
            refreshUnits();
        }

        private void StartStopDataLogginButton_Click(object sender, EventArgs e)
        {
            // Chooses the action from the data object's current logging state rather than from the
            // button text.
            if (dtsdata.DataLoggingInProgress) dtsdata.StopDataLogging();
            else dtsdata.StartDataLogging();

            // Re-reads DataLoggingInProgress after the call, so the button text follows whatever
            // state the data object ended up in.
            SetStartStopDataLoggingButton();
        }

        /// <summary>
        /// Sets the text for the StartStopDataLogging button to match the approprate next action
        /// </summary>
        private void SetStartStopDataLoggingButton()
        {
            // "Stop Data Logging" while logging is in progress, otherwise "Start Data Logging".
            StartStopDataLoggingButton.Text = (dtsdata.DataLoggingInProgress ? "Stop Data Logging" : "Start Data Logging");
        }
    }
}
