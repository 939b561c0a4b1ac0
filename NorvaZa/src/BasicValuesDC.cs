using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace NorvaZa
{
    /// <summary>
    /// Summary description for BasicValues.
    /// </summary>
    public partial class BasicValuesDC : System.Windows.Forms.UserControl
    {

		private delegate void SetPropertyValue(string PropertyName);
		
		public bool DataLoggingEnabled  { get; set; }
        #region member Variables
		public delegate EventHandler Reset_Clicked_Handler();
		public event EventHandler ResetMinMax_Clicked;

        bool resetMinMax_Visible;
        bool energy_Visible;
        bool demand_Visible;
        DTS305Data dtsdata;
		#endregion

		#region public Properties

        /// <summary>
        /// Gets or sets if the Min/Max Reset button will be shown
        /// </summary>
        public bool ResetMinMax_Visible
        {
            get
            {
                return this.resetMinMax_Visible;
            }
            set
            {
                resetMinMax_Visible = value;
                // Pushes the value straight to the button so the property and the control stay in
                // step.
                this.btn_ResetMinMax.Visible = resetMinMax_Visible;
            }
        }

        /// <summary>
        /// Gets or sets if the Energy panel will be shown
        /// </summary>
        public bool Energy_Visible
        {
            get
            {
                return this.energy_Visible;
            }
            set
            {
                energy_Visible = value;
                this.EnergyPanel.Visible = energy_Visible;
            }
        }

        /// <summary>
        /// Gets or sets if the Demand values will be shown
        /// </summary>
        public bool Demand_Visible
        {
            get
            {
                return this.demand_Visible;
            }
            set
            {
                demand_Visible = value;
                this.lbl_Pd.Visible = demand_Visible;
                this.lbl_Pdtot.Visible = demand_Visible;
                this.lbl_PdUnits.Visible = demand_Visible;
            }
        }

        /// <summary>
        /// Gets or sets the ralmedex305data object that the user control will bind to
        /// </summary>
        public DTS305Data Dtsdata
        {
            get { return dtsdata; }
            set {
                // Subscribes to change notifications of each non-null object assigned.
                dtsdata = value;
                if (value != null)
                {
                    dtsdata.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(dtsdata_PropertyChanged);
                }
            }
        }
		#endregion

        #region constructor

        public BasicValuesDC()
        {
            InitializeComponent();
            // Matches the designer, where the demand labels start hidden.
            demand_Visible = false;
            DataLoggingEnabled = false;
        }

        #endregion
        #region Destructor

        /// <summary>
        /// A new delegate with the same target and method compares equal, so this removes the
        /// handler that was added.
        /// </summary>
        ~BasicValuesDC()
        {
            if (dtsdata != null)
                dtsdata.PropertyChanged -= new System.ComponentModel.PropertyChangedEventHandler(dtsdata_PropertyChanged);   
        }

        #endregion

		#region Event Handlers

        /// <summary>
        /// Binds the ralmedex305Data values to their respective controls
        /// </summary>
		private void BasicValues_Load(object sender, System.EventArgs e)
        {
            if (dtsdata != null)
            {
                dtsdata.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(dtsdata_PropertyChanged);
                refreshUnits();
            }
        }

        /// <summary>
        /// Handles a change in the data received from the device
        /// </summary>
        /// <param name="sender">The ralmedex305Data object that has signaled a change in its data</param>
        private void dtsdata_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Serialises change notifications that may arrive on several threads while each one
            // decides whether to marshal to the UI thread.
            lock (this)
            {
                if (this.InvokeRequired)
                {
                    // BeginInvoke queues the update without making the notifying thread wait for
                    // the UI thread.
                    SetPropertyValue v_deleg = new SetPropertyValue(this.SetPropertyVal);
                    // BeginInvoke needs a window handle, so changes raised before the handle
                    // exists are dropped; a label catches up only on a later change of the same
                    // property.
                    if (this.IsHandleCreated)
                        this.BeginInvoke(v_deleg, new object[] { e.PropertyName });
                }
                else
                    SetPropertyVal(e.PropertyName);
            }
        }

        /// <summary>
        /// Handles a change in the value of a property of the ralmedex305data object
        /// </summary>
        /// <param name="propname">The name of the property</param>
        private void SetPropertyVal(string propname)
        {
            // Cases must match the property names raised by the data object exactly; any other
            // name is ignored.
            switch (propname)
            {
                case "T_vlna":
                    this.lbl_Vlna.Visible = true;
                    this.lbl_Vlna.Text = this.dtsdata.T_vlna;
                    break;
                case "T_ia":
                    this.lbl_Ia.Visible = true;
                    this.lbl_Ia.Text = this.dtsdata.T_ia;
                    break;
                case "T_pa":
                    this.lbl_Pa.Visible = true;
                    this.lbl_Pa.Text = this.dtsdata.T_pa;
                    break;
                // Live, minimum and maximum values share one label, so it shows whichever of them
                // changed last.
                case "Min_T_vlna":
                    this.lbl_Vlna.Visible = true;
                    this.lbl_Vlna.Text = this.dtsdata.Min_T_vlna;
                    break;
                case "Min_T_ia":
                    this.lbl_Ia.Visible = true;
                    this.lbl_Ia.Text = this.dtsdata.Min_T_ia;
                    break;
                case "Min_T_pa":
                    this.lbl_Pa.Visible = true;
                    this.lbl_Pa.Text = this.dtsdata.Min_T_pa;
                    break;
                case "Min_T_Ptotd":
                    // Demand follows Demand_Visible instead of being forced visible, so a hidden
                    // demand row stays hidden on updates.
                    this.lbl_Pdtot.Visible = demand_Visible;
                    this.lbl_Pdtot.Text = this.dtsdata.Min_T_Ptotd;
                    break;
                case "Max_T_vlna":
                    this.lbl_Vlna.Visible = true;
                    this.lbl_Vlna.Text = this.dtsdata.Max_T_vlna;
                    break;
                case "Max_T_ia":
                    this.lbl_Ia.Visible = true;
                    this.lbl_Ia.Text = this.dtsdata.Max_T_ia;
                    break;
                case "Max_T_pa":
                    this.lbl_Pa.Visible = true;
                    this.lbl_Pa.Text = this.dtsdata.Max_T_pa;
                    break;
                case "Max_T_Ptotd":
                    this.lbl_Pdtot.Visible = demand_Visible;
                    this.lbl_Pdtot.Text = this.dtsdata.Max_T_Ptotd;
                    break;
                case "T_wha":
                    this.lbl_Wha.Visible = true;
                    this.lbl_Wha.Text = this.dtsdata.T_wha;
                    break;
                case "T_whitot":
                    this.lbl_Whitot.Visible = true;
                    this.lbl_Whitot.Text = this.dtsdata.T_whitot;
                    break;
                case "T_whetot":
                    this.lbl_Whetot.Visible = true;
                    this.lbl_Whetot.Text = this.dtsdata.T_whetot;
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Displays the ralmedex305Data object's primary unit multipliers
        /// </summary>
        private void refreshUnits()
        {
            // Needs Dtsdata to be set.
            this.lbl_Vlnunits.Text = this.dtsdata.V_PrimaryUnitMultiplier + "V";
            this.lbl_Iunits.Text = this.dtsdata.I_PrimaryUnitMultiplier + "A";
            this.lbl_Punits.Text = this.dtsdata.P_PrimaryUnitMultiplier + "W";
            this.lbl_PdUnits.Text = this.dtsdata.P_PrimaryUnitMultiplier + "W";
            // Energy units reuse the power multiplier, so power and energy always show the same
            // prefix.
            this.lbl_WhEnergyUnitsNett.Text = this.dtsdata.P_PrimaryUnitMultiplier + "Wh";
            this.lbl_WhEnergyUnitsImport.Text = this.dtsdata.P_PrimaryUnitMultiplier + "Wh";
            this.lbl_WhEnergyUnitsExport.Text = this.dtsdata.P_PrimaryUnitMultiplier + "Wh";
        }

        /// <summary>
        /// Makes the voltage, current and demand value labels invisible
        /// </summary>
        private void makeValuesInvisible()
        {
            // Values reappear only when their next change notification arrives. The power label is
            // not hidden, so it keeps its last text.
            this.lbl_Vlna.Visible = false;
            this.lbl_Ia.Visible = false;
            this.lbl_Pdtot.Visible = false;
        }

        /// <summary>
        /// When the reset min/max button is clicked a reset min/max clicked event is fired
        /// </summary>
        private void btn_ResetMinMax_Click(object sender, EventArgs e)
        {
            // Raised only when a handler is attached.
            if (this.ResetMinMax_Clicked != null)
                this.ResetMinMax_Clicked.Invoke(this, new EventArgs());
        }

        /// <summary>
        /// Makes the values invisible until they are updated
        /// </summary>
        private void BasicValues_Enter(object sender, EventArgs e)
        {
            // Hides stale values, then reapplies units and the logging button state each time the
            // control gains focus.
            makeValuesInvisible();
            refreshUnits();
            SetStartStopDataLoggingButton();
        }

        /// <summary>
        /// When the reset energies is clicked the dtsdata.resetEnergies method is called
        /// </summary>
        private void btn_ResetEnergies_Click(object sender, EventArgs e)
        {
            // Needs Dtsdata to be set.
            this.dtsdata.resetEnergies();
        }

        private void StartStopDataLoggingButton_Click(object sender, EventArgs e)
        {
            // Toggles from the data object's own logging state rather than the button text.
            if (dtsdata.DataLoggingInProgress)
                dtsdata.StopDataLogging();
            else
                dtsdata.StartDataLogging();
            
            // Refreshes the button from the state after the start or stop call.
            SetStartStopDataLoggingButton();
        }

        /// <summary>
        /// Sets the Data Logging button text and visibility
        /// </summary>
        private void SetStartStopDataLoggingButton()
        {
            // DataLoggingEnabled is false after construction, so the button stays hidden until the
            // owner sets it and the control is entered again.
            StartStopDataLoggingButton.Visible = DataLoggingEnabled;
            StartStopDataLoggingButton.Text = (dtsdata.DataLoggingInProgress ? "Stop" : "Start") + " Data Logging";
        }
		#endregion
    }
}
