namespace NorvaZa
{
    public class BasicValuesDC3Phase : System.Windows.Forms.UserControl
    {
        public delegate System.EventHandler Reset_Clicked_Handler();

        public bool ResetMinMax_Visible
        {
            get
            {
                return resetMinMax_Visible;
            }
            set
            {
                resetMinMax_Visible = value;
                btn_ResetMinMax.Visible = resetMinMax_Visible;
            }
        }

        public bool Energy_Visible
        {
            get
            {
                return energy_Visible;
            }
            set
            {
                energy_Visible = value;
                EnergyPanel.Visible = energy_Visible;
            }
        }

        public bool Demand_Visible
        {

            get
            {
                return demand_Visible;
            }

            set
            {
                demand_Visible = value;
                lbl_Pd.Visible = demand_Visible;
                lbl_Pdtot.Visible = demand_Visible;
                lbl_PdUnits.Visible = demand_Visible;
            }
        }

        public bool DataLoggingEnabled
        {
            get;
            set;
        }

        public DTS305Data Dtsdata
        {
            get
            {
                return dtsdata;
            }

            set
            {
                dtsdata = value;
                if (value != null)
                {
                    dtsdata.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(this.dtsdata_PropertyChanged);
                }

            }
        }

        #region Member Variables

        bool resetMinMax_Visible;
        bool energy_Visible;
        bool demand_Visible;
        DTS305Data dtsdata;
        
        #endregion
        #region Constructor & Destructor

        // Constructor
        public BasicValuesDC3Phase()
        {
            //constructor initializatioons take place here
            InitializeComponent();
            demand_Visible = false;

            DataLoggingEnabled = false;
        }

        // Destructor
        ~BasicValuesDC3Phase()
        {
            if (dtsdata != null)
            {
                dtsdata.PropertyChanged -= new System.ComponentModel.PropertyChangedEventHandler(this.dtsdata_PropertyChanged);
            }
        }

        #endregion

        #region Events & delegator

        private delegate void SetPropertyValue(string PropertyName);

        public event System.EventHandler ResetMinMax_Clicked;

        private void BasicValues_Load(object sender, System.EventArgs e)
        {
            if (dtsdata != null)
            {
                dtsdata.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(this.dtsdata_PropertyChanged);
                refreshUnits();
            }
        }

        //Event handler for custom PropertyChanged event of the core data object.
        //We only want to respond to changes of the values actually displayed on screen here,
        //since the display is not refreshed otherwise
        private void dtsdata_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            lock (this)
            {
                //If the update request came from a different thread, we will need to trigger a call back to the GUI thread to actually update the display
                if (this.InvokeRequired)
                {
                    SetPropertyValue SetProperty = new SetPropertyValue(this.SetPropertyVal);

                    if (this.IsHandleCreated)
                    {
                        this.BeginInvoke(SetProperty, new object[] { e.PropertyName });  //BeginInvoke means 'fire and forget'; the calling thread does not need data back from this callback
                    }
                }
                else
                {
                    this.SetPropertyVal(e.PropertyName);
                }
            }
        }

        /// <summary>
        /// Checks the name of the parameter supplied and updates the appropriate control on the form
        /// It is assumed at this point that any thread-related issues are taken care of, and that this method is 
        /// being called on the correct thread
        /// </summary>
        private void SetPropertyVal(string propname)
        {
            switch (propname)
            {   /*Ideally, these strings wouldn't be hard-coded (because the code is brittle and needs maintaining in two places)
                 * but they appear to be the only way this delegator / event handler method actually works.
                 */
                case "T_vlna":
                    lbl_Vlna.Visible = true;
                    lbl_Vlna.Text = dtsdata.T_vlna;
                    break;
                case "T_vlnb":
                    lbl_Vlnb.Visible = true;
                    lbl_Vlnb.Text = dtsdata.T_vlnb;
                    break;
                case "T_vlnc":
                    lbl_Vlnc.Visible = true;
                    lbl_Vlnc.Text = dtsdata.T_vlnc;
                    break;
                case "T_vlnavg":
                    lbl_Vlnavg.Visible = true;
                    lbl_Vlnavg.Text = dtsdata.T_vlnavg;
                    break;
                case "T_ia":
                    lbl_Ia.Visible = true;
                    lbl_Ia.Text = dtsdata.T_ia;
                    break;
                case "T_ib":
                    lbl_Ib.Visible = true;
                    lbl_Ib.Text = dtsdata.T_ib;
                    break;
                case "T_ic":
                    lbl_Ic.Visible = true;
                    lbl_Ic.Text = dtsdata.T_ic;
                    break;
                case "T_itot":
                    lbl_Itot.Visible = true;
                    lbl_Itot.Text = dtsdata.T_itot;
                    break;
                case "T_pa":
                    lbl_Pa.Visible = true;
                    lbl_Pa.Text = dtsdata.T_pa;
                    break;
                case "T_pb":
                    lbl_Pb.Visible = true;
                    lbl_Pb.Text = dtsdata.T_pb;
                    break;
                case "T_pc":
                    lbl_Pc.Visible = true;
                    lbl_Pc.Text = dtsdata.T_pc;
                    break;
                case "T_ptot":
                    lbl_Ptot.Visible = true;
                    lbl_Ptot.Text = dtsdata.T_ptot;
                    break;
                case "T_ptotd":
                    lbl_Pdtot.Visible = demand_Visible;
                    lbl_Pdtot.Text = dtsdata.T_ptotd;
                    break;
                case "Min_T_vlna":
                    lbl_Vlna.Visible = true;
                    lbl_Vlna.Text = dtsdata.Min_T_vlna;
                    break;
                case "Min_T_vlnb":
                    lbl_Vlnb.Visible = true;
                    lbl_Vlnb.Text = dtsdata.Min_T_vlnb;
                    break;
                case "Min_T_vlnc":
                    lbl_Vlnc.Visible = true;
                    lbl_Vlnc.Text = dtsdata.Min_T_vlnc;
                    break;
                case "Min_T_vlnavg":
                    lbl_Vlnavg.Visible = true;
                    lbl_Vlnavg.Text = dtsdata.Min_T_vlnavg;
                    break;
                case "Min_T_ia":
                    lbl_Ia.Visible = true;
                    lbl_Ia.Text = dtsdata.Min_T_ia;
                    break;
                case "Min_T_ib":
                    lbl_Ib.Visible = true;
                    lbl_Ib.Text = dtsdata.Min_T_ib;
                    break;
                case "Min_T_ic":
                    lbl_Ic.Visible = true;
                    lbl_Ic.Text = dtsdata.Min_T_ic;
                    break;
                case "Min_T_itot":
                    lbl_Itot.Visible = true;
                    lbl_Itot.Text = dtsdata.Min_T_itot;
                    break;
                case "Min_T_pa":
                    lbl_Pa.Visible = true;
                    lbl_Pa.Text = dtsdata.Min_T_pa;
                    break;
                case "Min_T_pb":
                    lbl_Pb.Visible = true;
                    lbl_Pb.Text = dtsdata.Min_T_pb;
                    break;
                case "Min_T_pc":
                    lbl_Pc.Visible = true;
                    lbl_Pc.Text = dtsdata.Min_T_pc;
                    break;
                case "Min_T_ptot":
                    lbl_Ptot.Visible = true;
                    lbl_Ptot.Text = dtsdata.Min_T_ptot;
                    break;
                case "Min_T_Ptotd":
                    lbl_Pdtot.Visible = demand_Visible;
                    lbl_Pdtot.Text = dtsdata.Min_T_Ptotd;
                    break;
                case "Max_T_vlna":
                    lbl_Vlna.Visible = true;
                    lbl_Vlna.Text = dtsdata.Max_T_vlna;
                    break;
                case "Max_T_vlnb":
                    lbl_Vlnb.Visible = true;
                    lbl_Vlnb.Text = dtsdata.Max_T_vlnb;
                    break;
                case "Max_T_vlnc":
                    lbl_Vlnc.Visible = true;
                    lbl_Vlnc.Text = dtsdata.Max_T_vlnc;
                    break;
                case "Max_T_vlnavg":
                    lbl_Vlnavg.Visible = true;
                    lbl_Vlnavg.Text = dtsdata.Max_T_vlnavg;
                    break;
                case "Max_T_ia":
                    lbl_Ia.Visible = true;
                    lbl_Ia.Text = dtsdata.Max_T_ia;
                    break;
                case "Max_T_ib":
                    lbl_Ib.Visible = true;
                    lbl_Ib.Text = dtsdata.Max_T_ib;
                    break;
                case "Max_T_ic":
                    lbl_Ic.Visible = true;
                    lbl_Ic.Text = dtsdata.Max_T_ic;
                    break;
                case "Max_T_itot":
                    lbl_Itot.Visible = true;
                    lbl_Itot.Text = dtsdata.Max_T_itot;
                    break;
                case "Max_T_pa":
                    lbl_Pa.Visible = true;
                    lbl_Pa.Text = dtsdata.Max_T_pa;
                    break;
                case "Max_T_pb":
                    lbl_Pb.Visible = true;
                    lbl_Pb.Text = dtsdata.Max_T_pb;
                    break;
                case "Max_T_pc":
                    lbl_Pc.Visible = true;
                    lbl_Pc.Text = dtsdata.Max_T_pc;
                    break;
                case "Max_T_ptot":
                    lbl_Ptot.Visible = true;
                    lbl_Ptot.Text = dtsdata.Max_T_ptot;
                    break;
                case "Max_T_Ptotd":
                    lbl_Pdtot.Visible = demand_Visible;
                    lbl_Pdtot.Text = dtsdata.Max_T_Ptotd;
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
                case "T_whitot":
                    lbl_Whitot.Visible = true;
                    lbl_Whitot.Text = dtsdata.T_whitot;
                    break;
                case "T_whetot":
                    lbl_Whetot.Visible = true;
                    lbl_Whetot.Text = dtsdata.T_whetot;
                    break;

            }

        }
        #endregion

        //Update the units shown on the screen to be calibrated with the latest data from the meter
        private void refreshUnits()
        {
            lbl_Vlnunits.Text = dtsdata.V_PrimaryUnitMultiplier + "V";
            lbl_Iunits.Text = dtsdata.I_PrimaryUnitMultiplier + "A";
            lbl_Punits.Text = dtsdata.P_PrimaryUnitMultiplier + "W";

            lbl_PdUnits.Text = dtsdata.P_PrimaryUnitMultiplier + "W";
            lbl_WhEnergyUnitsNett.Text = dtsdata.P_PrimaryUnitMultiplier + "Wh";
            lbl_WhEnergyUnitsImport.Text = dtsdata.P_PrimaryUnitMultiplier + "Wh";
            lbl_WhEnergyUnitsExport.Text = dtsdata.P_PrimaryUnitMultiplier + "Wh";
        }

        private void makeValuesInvisible()
        {
            lbl_Vlna.Visible = false;
            lbl_Vlnavg.Visible = false;
            lbl_Vlnb.Visible = false;
            lbl_Vlnc.Visible = false;
            lbl_Ia.Visible = false;
            lbl_Ib.Visible = false;
            lbl_Ic.Visible = false;
            lbl_Itot.Visible = false;
            lbl_Pa.Visible = false;
            lbl_Pb.Visible = false;
            lbl_Pc.Visible = false;
            lbl_Ptot.Visible = false;
            lbl_Pdtot.Visible = false;
        }

        private void btn_ResetMinMax_Click(object sender, System.EventArgs e)
        {
            // reset MinMax values in dtsdata
            if (ResetMinMax_Clicked != null)
            {
                ResetMinMax_Clicked(this, new System.EventArgs());
            }
        }

        /// <summary>
        /// Ensure up-to-date unit names are displayed when the control is selected and displayed
        /// </summary>
        private void BasicValues_Enter(object sender, System.EventArgs e)
        {
            makeValuesInvisible();
            refreshUnits();
            SetStartStopDataLoggingButton();
        }

        private void btn_ResetEnergies_Click(object sender, System.EventArgs e)
        {
            dtsdata.resetEnergies();
        }

        private void StartStopDataLoggingButton_Click(object sender, System.EventArgs e)
        {
            if (dtsdata.DataLoggingInProgress)
                dtsdata.StopDataLogging();
            else
                dtsdata.StartDataLogging();
            
            SetStartStopDataLoggingButton();
        }

        private void SetStartStopDataLoggingButton()
        {
            StartStopDataLoggingButton.Visible = DataLoggingEnabled ? true : false;
            StartStopDataLoggingButton.Text = dtsdata.DataLoggingInProgress ? "Stop Data Logging" : "Start Data Logging";
        }

        #region Component Designer generated code

        /// <summary>
        /// Component Designer generated code
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        #region
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #endregion
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tmr_Basic = new System.Windows.Forms.Timer(this.components);
            this.gb_Values = new System.Windows.Forms.GroupBox();
            this.lbl_Ptot = new System.Windows.Forms.Label();
            this.lbl_Itot = new System.Windows.Forms.Label();
            this.lbl_Vlnavg = new System.Windows.Forms.Label();
            this.lbl_Pc = new System.Windows.Forms.Label();
            this.lbl_Ic = new System.Windows.Forms.Label();
            this.lbl_Vlnc = new System.Windows.Forms.Label();
            this.lbl_Pb = new System.Windows.Forms.Label();
            this.lbl_Ib = new System.Windows.Forms.Label();
            this.lbl_Vlnb = new System.Windows.Forms.Label();
            this.lbl_A = new System.Windows.Forms.Label();
            this.lbl_3Ph = new System.Windows.Forms.Label();
            this.lbl_C = new System.Windows.Forms.Label();
            this.lbl_B = new System.Windows.Forms.Label();
            this.StartStopDataLoggingButton = new System.Windows.Forms.Button();
            this.btn_ResetMinMax = new System.Windows.Forms.Button();
            this.EnergyPanel = new System.Windows.Forms.Panel();
            this.lbl_Whtot = new System.Windows.Forms.Label();
            this.lbl_Whc = new System.Windows.Forms.Label();
            this.lbl_Whb = new System.Windows.Forms.Label();
            this.lbl_WhEnergyUnitsExport = new System.Windows.Forms.Label();
            this.lbl_WhEnergyUnitsImport = new System.Windows.Forms.Label();
            this.lbl_Wh = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btn_ResetEnergies = new System.Windows.Forms.Button();
            this.lbl_Whitot = new System.Windows.Forms.Label();
            this.lbl_Whetot = new System.Windows.Forms.Label();
            this.lbl_WhEnergyUnitsNett = new System.Windows.Forms.Label();
            this.lbl_Import = new System.Windows.Forms.Label();
            this.lbl_Export = new System.Windows.Forms.Label();
            this.lbl_Wha = new System.Windows.Forms.Label();
            this.lbl_Pdtot = new System.Windows.Forms.Label();
            this.lbl_Pa = new System.Windows.Forms.Label();
            this.lbl_Ia = new System.Windows.Forms.Label();
            this.lbl_Vlna = new System.Windows.Forms.Label();
            this.lbl_Pd = new System.Windows.Forms.Label();
            this.lbl_PdUnits = new System.Windows.Forms.Label();
            this.lbl_Punits = new System.Windows.Forms.Label();
            this.lbl_P = new System.Windows.Forms.Label();
            this.lbl_Iunits = new System.Windows.Forms.Label();
            this.lbl_Vlnunits = new System.Windows.Forms.Label();
            this.lbl_I = new System.Windows.Forms.Label();
            this.lbl_Vln = new System.Windows.Forms.Label();
            this.gb_Values.SuspendLayout();
            this.EnergyPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // tmr_Basic
            // 
            this.tmr_Basic.Enabled = true;
            this.tmr_Basic.Interval = 1000;
            // 
            // gb_Values
            // 
            this.gb_Values.Controls.Add(this.lbl_Ptot);
            this.gb_Values.Controls.Add(this.lbl_Itot);
            this.gb_Values.Controls.Add(this.lbl_Vlnavg);
            this.gb_Values.Controls.Add(this.lbl_Pc);
            this.gb_Values.Controls.Add(this.lbl_Ic);
            this.gb_Values.Controls.Add(this.lbl_Vlnc);
            this.gb_Values.Controls.Add(this.lbl_Pb);
            this.gb_Values.Controls.Add(this.lbl_Ib);
            this.gb_Values.Controls.Add(this.lbl_Vlnb);
            this.gb_Values.Controls.Add(this.lbl_A);
            this.gb_Values.Controls.Add(this.lbl_3Ph);
            this.gb_Values.Controls.Add(this.lbl_C);
            this.gb_Values.Controls.Add(this.lbl_B);
            this.gb_Values.Controls.Add(this.StartStopDataLoggingButton);
            this.gb_Values.Controls.Add(this.btn_ResetMinMax);
            this.gb_Values.Controls.Add(this.EnergyPanel);
            this.gb_Values.Controls.Add(this.lbl_Pdtot);
            this.gb_Values.Controls.Add(this.lbl_Pa);
            this.gb_Values.Controls.Add(this.lbl_Ia);
            this.gb_Values.Controls.Add(this.lbl_Vlna);
            this.gb_Values.Controls.Add(this.lbl_Pd);
            this.gb_Values.Controls.Add(this.lbl_PdUnits);
            this.gb_Values.Controls.Add(this.lbl_Punits);
            this.gb_Values.Controls.Add(this.lbl_P);
            this.gb_Values.Controls.Add(this.lbl_Iunits);
            this.gb_Values.Controls.Add(this.lbl_Vlnunits);
            this.gb_Values.Controls.Add(this.lbl_I);
            this.gb_Values.Controls.Add(this.lbl_Vln);
            this.gb_Values.Location = new System.Drawing.Point(0, 0);
            this.gb_Values.Name = "gb_Values";
            this.gb_Values.Size = new System.Drawing.Size(786, 446);
            this.gb_Values.TabIndex = 0;
            this.gb_Values.TabStop = false;
            this.gb_Values.Text = "Values";
            // 
            // lbl_Ptot
            // 
            this.lbl_Ptot.BackColor = System.Drawing.Color.Black;
            this.lbl_Ptot.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_Ptot.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Ptot.ForeColor = System.Drawing.Color.Lime;
            this.lbl_Ptot.Location = new System.Drawing.Point(525, 124);
            this.lbl_Ptot.Name = "lbl_Ptot";
            this.lbl_Ptot.Size = new System.Drawing.Size(130, 23);
            this.lbl_Ptot.TabIndex = 180;
            this.lbl_Ptot.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_Ptot.Visible = false;
            // 
            // lbl_Itot
            // 
            this.lbl_Itot.BackColor = System.Drawing.Color.Black;
            this.lbl_Itot.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_Itot.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Itot.ForeColor = System.Drawing.Color.Lime;
            this.lbl_Itot.Location = new System.Drawing.Point(525, 88);
            this.lbl_Itot.Name = "lbl_Itot";
            this.lbl_Itot.Size = new System.Drawing.Size(130, 23);
            this.lbl_Itot.TabIndex = 179;
            this.lbl_Itot.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_Itot.Visible = false;
            // 
            // lbl_Vlnavg
            // 
            this.lbl_Vlnavg.BackColor = System.Drawing.Color.Black;
            this.lbl_Vlnavg.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_Vlnavg.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Vlnavg.ForeColor = System.Drawing.Color.Lime;
            this.lbl_Vlnavg.Location = new System.Drawing.Point(525, 51);
            this.lbl_Vlnavg.Name = "lbl_Vlnavg";
            this.lbl_Vlnavg.Size = new System.Drawing.Size(130, 23);
            this.lbl_Vlnavg.TabIndex = 178;
            this.lbl_Vlnavg.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_Vlnavg.Visible = false;
            // 
            // lbl_Pc
            // 
            this.lbl_Pc.BackColor = System.Drawing.Color.Black;
            this.lbl_Pc.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_Pc.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Pc.ForeColor = System.Drawing.Color.Lime;
            this.lbl_Pc.Location = new System.Drawing.Point(385, 124);
            this.lbl_Pc.Name = "lbl_Pc";
            this.lbl_Pc.Size = new System.Drawing.Size(130, 23);
            this.lbl_Pc.TabIndex = 177;
            this.lbl_Pc.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_Pc.Visible = false;
            // 
            // lbl_Ic
            // 
            this.lbl_Ic.BackColor = System.Drawing.Color.Black;
            this.lbl_Ic.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_Ic.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Ic.ForeColor = System.Drawing.Color.Lime;
            this.lbl_Ic.Location = new System.Drawing.Point(385, 88);
            this.lbl_Ic.Name = "lbl_Ic";
            this.lbl_Ic.Size = new System.Drawing.Size(130, 23);
            this.lbl_Ic.TabIndex = 176;
            this.lbl_Ic.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_Ic.Visible = false;
            // 
            // lbl_Vlnc
            // 
            this.lbl_Vlnc.BackColor = System.Drawing.Color.Black;
            this.lbl_Vlnc.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_Vlnc.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Vlnc.ForeColor = System.Drawing.Color.Lime;
            this.lbl_Vlnc.Location = new System.Drawing.Point(385, 51);
            this.lbl_Vlnc.Name = "lbl_Vlnc";
            this.lbl_Vlnc.Size = new System.Drawing.Size(130, 23);
            this.lbl_Vlnc.TabIndex = 175;
            this.lbl_Vlnc.Tag = "";
            this.lbl_Vlnc.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_Vlnc.Visible = false;
            // 
            // lbl_Pb
            // 
            this.lbl_Pb.BackColor = System.Drawing.Color.Black;
            this.lbl_Pb.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_Pb.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Pb.ForeColor = System.Drawing.Color.Lime;
            this.lbl_Pb.Location = new System.Drawing.Point(245, 124);
            this.lbl_Pb.Name = "lbl_Pb";
            this.lbl_Pb.Size = new System.Drawing.Size(130, 23);
            this.lbl_Pb.TabIndex = 173;
            this.lbl_Pb.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_Pb.Visible = false;
            // 
            // lbl_Ib
            // 
            this.lbl_Ib.BackColor = System.Drawing.Color.Black;
            this.lbl_Ib.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_Ib.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Ib.ForeColor = System.Drawing.Color.Lime;
            this.lbl_Ib.Location = new System.Drawing.Point(245, 88);
            this.lbl_Ib.Name = "lbl_Ib";
            this.lbl_Ib.Size = new System.Drawing.Size(130, 23);
            this.lbl_Ib.TabIndex = 172;
            this.lbl_Ib.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_Ib.Visible = false;
            // 
            // lbl_Vlnb
            // 
            this.lbl_Vlnb.BackColor = System.Drawing.Color.Black;
            this.lbl_Vlnb.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_Vlnb.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Vlnb.ForeColor = System.Drawing.Color.Lime;
            this.lbl_Vlnb.Location = new System.Drawing.Point(245, 51);
            this.lbl_Vlnb.Name = "lbl_Vlnb";
            this.lbl_Vlnb.Size = new System.Drawing.Size(130, 23);
            this.lbl_Vlnb.TabIndex = 171;
            this.lbl_Vlnb.Tag = "";
            this.lbl_Vlnb.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_Vlnb.Visible = false;
            // 
            // lbl_A
            // 
            this.lbl_A.AutoSize = true;
            this.lbl_A.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_A.Location = new System.Drawing.Point(154, 14);
            this.lbl_A.Name = "lbl_A";
            this.lbl_A.Size = new System.Drawing.Size(20, 24);
            this.lbl_A.TabIndex = 167;
            this.lbl_A.Text = "1";
            this.lbl_A.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_3Ph
            // 
            this.lbl_3Ph.AutoSize = true;
            this.lbl_3Ph.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_3Ph.Location = new System.Drawing.Point(560, 14);
            this.lbl_3Ph.Name = "lbl_3Ph";
            this.lbl_3Ph.Size = new System.Drawing.Size(75, 24);
            this.lbl_3Ph.TabIndex = 170;
            this.lbl_3Ph.Text = "Tot/Avg";
            this.lbl_3Ph.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_C
            // 
            this.lbl_C.AutoSize = true;
            this.lbl_C.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_C.Location = new System.Drawing.Point(442, 14);
            this.lbl_C.Name = "lbl_C";
            this.lbl_C.Size = new System.Drawing.Size(20, 24);
            this.lbl_C.TabIndex = 169;
            this.lbl_C.Text = "3";
            this.lbl_C.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_B
            // 
            this.lbl_B.AutoSize = true;
            this.lbl_B.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_B.Location = new System.Drawing.Point(298, 14);
            this.lbl_B.Name = "lbl_B";
            this.lbl_B.Size = new System.Drawing.Size(20, 24);
            this.lbl_B.TabIndex = 168;
            this.lbl_B.Text = "2";
            this.lbl_B.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // StartStopDataLoggingButton
            // 
            this.StartStopDataLoggingButton.Location = new System.Drawing.Point(459, 415);
            this.StartStopDataLoggingButton.Name = "StartStopDataLoggingButton";
            this.StartStopDataLoggingButton.Size = new System.Drawing.Size(105, 23);
            this.StartStopDataLoggingButton.TabIndex = 166;
            this.StartStopDataLoggingButton.Text = "Start Data Logging";
            this.StartStopDataLoggingButton.UseVisualStyleBackColor = true;
            this.StartStopDataLoggingButton.Click += new System.EventHandler(this.StartStopDataLoggingButton_Click);
            // 
            // btn_ResetMinMax
            // 
            this.btn_ResetMinMax.Location = new System.Drawing.Point(552, 189);
            this.btn_ResetMinMax.Name = "btn_ResetMinMax";
            this.btn_ResetMinMax.Size = new System.Drawing.Size(75, 23);
            this.btn_ResetMinMax.TabIndex = 165;
            this.btn_ResetMinMax.Text = "Reset";
            this.btn_ResetMinMax.UseVisualStyleBackColor = true;
            this.btn_ResetMinMax.Visible = false;
            this.btn_ResetMinMax.Click += new System.EventHandler(this.btn_ResetMinMax_Click);
            // 
            // EnergyPanel
            // 
            this.EnergyPanel.Controls.Add(this.lbl_Whtot);
            this.EnergyPanel.Controls.Add(this.lbl_Whc);
            this.EnergyPanel.Controls.Add(this.lbl_Whb);
            this.EnergyPanel.Controls.Add(this.lbl_WhEnergyUnitsExport);
            this.EnergyPanel.Controls.Add(this.lbl_WhEnergyUnitsImport);
            this.EnergyPanel.Controls.Add(this.lbl_Wh);
            this.EnergyPanel.Controls.Add(this.label1);
            this.EnergyPanel.Controls.Add(this.btn_ResetEnergies);
            this.EnergyPanel.Controls.Add(this.lbl_Whitot);
            this.EnergyPanel.Controls.Add(this.lbl_Whetot);
            this.EnergyPanel.Controls.Add(this.lbl_WhEnergyUnitsNett);
            this.EnergyPanel.Controls.Add(this.lbl_Import);
            this.EnergyPanel.Controls.Add(this.lbl_Export);
            this.EnergyPanel.Controls.Add(this.lbl_Wha);
            this.EnergyPanel.Location = new System.Drawing.Point(15, 218);
            this.EnergyPanel.Name = "EnergyPanel";
            this.EnergyPanel.Size = new System.Drawing.Size(718, 191);
            this.EnergyPanel.TabIndex = 164;
            // 
            // lbl_Whtot
            // 
            this.lbl_Whtot.BackColor = System.Drawing.Color.Black;
            this.lbl_Whtot.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_Whtot.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Whtot.ForeColor = System.Drawing.Color.Lime;
            this.lbl_Whtot.Location = new System.Drawing.Point(510, 35);
            this.lbl_Whtot.Name = "lbl_Whtot";
            this.lbl_Whtot.Size = new System.Drawing.Size(130, 23);
            this.lbl_Whtot.TabIndex = 172;
            this.lbl_Whtot.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_Whtot.Visible = false;
            // 
            // lbl_Whc
            // 
            this.lbl_Whc.BackColor = System.Drawing.Color.Black;
            this.lbl_Whc.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_Whc.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Whc.ForeColor = System.Drawing.Color.Lime;
            this.lbl_Whc.Location = new System.Drawing.Point(370, 35);
            this.lbl_Whc.Name = "lbl_Whc";
            this.lbl_Whc.Size = new System.Drawing.Size(130, 23);
            this.lbl_Whc.TabIndex = 171;
            this.lbl_Whc.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_Whb
            // 
            this.lbl_Whb.BackColor = System.Drawing.Color.Black;
            this.lbl_Whb.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_Whb.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Whb.ForeColor = System.Drawing.Color.Lime;
            this.lbl_Whb.Location = new System.Drawing.Point(230, 35);
            this.lbl_Whb.Name = "lbl_Whb";
            this.lbl_Whb.Size = new System.Drawing.Size(130, 23);
            this.lbl_Whb.TabIndex = 168;
            this.lbl_Whb.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_WhEnergyUnitsExport
            // 
            this.lbl_WhEnergyUnitsExport.AutoSize = true;
            this.lbl_WhEnergyUnitsExport.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_WhEnergyUnitsExport.Location = new System.Drawing.Point(646, 107);
            this.lbl_WhEnergyUnitsExport.Name = "lbl_WhEnergyUnitsExport";
            this.lbl_WhEnergyUnitsExport.Size = new System.Drawing.Size(39, 24);
            this.lbl_WhEnergyUnitsExport.TabIndex = 165;
            this.lbl_WhEnergyUnitsExport.Text = "Wh";
            this.lbl_WhEnergyUnitsExport.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_WhEnergyUnitsImport
            // 
            this.lbl_WhEnergyUnitsImport.AutoSize = true;
            this.lbl_WhEnergyUnitsImport.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_WhEnergyUnitsImport.Location = new System.Drawing.Point(646, 70);
            this.lbl_WhEnergyUnitsImport.Name = "lbl_WhEnergyUnitsImport";
            this.lbl_WhEnergyUnitsImport.Size = new System.Drawing.Size(39, 24);
            this.lbl_WhEnergyUnitsImport.TabIndex = 164;
            this.lbl_WhEnergyUnitsImport.Text = "Wh";
            this.lbl_WhEnergyUnitsImport.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_Wh
            // 
            this.lbl_Wh.AutoSize = true;
            this.lbl_Wh.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Wh.Location = new System.Drawing.Point(-1, 3);
            this.lbl_Wh.Name = "lbl_Wh";
            this.lbl_Wh.Size = new System.Drawing.Size(89, 24);
            this.lbl_Wh.TabIndex = 159;
            this.lbl_Wh.Text = "ENERGY";
            this.lbl_Wh.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(36, 34);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(48, 24);
            this.label1.TabIndex = 163;
            this.label1.Text = "Nett:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btn_ResetEnergies
            // 
            this.btn_ResetEnergies.Location = new System.Drawing.Point(537, 146);
            this.btn_ResetEnergies.Name = "btn_ResetEnergies";
            this.btn_ResetEnergies.Size = new System.Drawing.Size(93, 24);
            this.btn_ResetEnergies.TabIndex = 161;
            this.btn_ResetEnergies.Text = "Reset Energies";
            this.btn_ResetEnergies.UseVisualStyleBackColor = true;
            this.btn_ResetEnergies.Click += new System.EventHandler(this.btn_ResetEnergies_Click);
            // 
            // lbl_Whitot
            // 
            this.lbl_Whitot.BackColor = System.Drawing.Color.Black;
            this.lbl_Whitot.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_Whitot.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Whitot.ForeColor = System.Drawing.Color.Lime;
            this.lbl_Whitot.Location = new System.Drawing.Point(510, 72);
            this.lbl_Whitot.Name = "lbl_Whitot";
            this.lbl_Whitot.Size = new System.Drawing.Size(130, 23);
            this.lbl_Whitot.TabIndex = 151;
            this.lbl_Whitot.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_Whetot
            // 
            this.lbl_Whetot.BackColor = System.Drawing.Color.Black;
            this.lbl_Whetot.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_Whetot.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Whetot.ForeColor = System.Drawing.Color.Lime;
            this.lbl_Whetot.Location = new System.Drawing.Point(510, 108);
            this.lbl_Whetot.Name = "lbl_Whetot";
            this.lbl_Whetot.Size = new System.Drawing.Size(130, 23);
            this.lbl_Whetot.TabIndex = 152;
            this.lbl_Whetot.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_WhEnergyUnitsNett
            // 
            this.lbl_WhEnergyUnitsNett.AutoSize = true;
            this.lbl_WhEnergyUnitsNett.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_WhEnergyUnitsNett.Location = new System.Drawing.Point(646, 34);
            this.lbl_WhEnergyUnitsNett.Name = "lbl_WhEnergyUnitsNett";
            this.lbl_WhEnergyUnitsNett.Size = new System.Drawing.Size(39, 24);
            this.lbl_WhEnergyUnitsNett.TabIndex = 154;
            this.lbl_WhEnergyUnitsNett.Text = "Wh";
            this.lbl_WhEnergyUnitsNett.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_Import
            // 
            this.lbl_Import.AutoSize = true;
            this.lbl_Import.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Import.Location = new System.Drawing.Point(17, 71);
            this.lbl_Import.Name = "lbl_Import";
            this.lbl_Import.Size = new System.Drawing.Size(67, 24);
            this.lbl_Import.TabIndex = 155;
            this.lbl_Import.Text = "Import:";
            this.lbl_Import.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_Export
            // 
            this.lbl_Export.AutoSize = true;
            this.lbl_Export.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Export.Location = new System.Drawing.Point(14, 107);
            this.lbl_Export.Name = "lbl_Export";
            this.lbl_Export.Size = new System.Drawing.Size(70, 24);
            this.lbl_Export.TabIndex = 156;
            this.lbl_Export.Text = "Export:";
            this.lbl_Export.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_Wha
            // 
            this.lbl_Wha.BackColor = System.Drawing.Color.Black;
            this.lbl_Wha.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_Wha.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Wha.ForeColor = System.Drawing.Color.Lime;
            this.lbl_Wha.Location = new System.Drawing.Point(87, 35);
            this.lbl_Wha.Name = "lbl_Wha";
            this.lbl_Wha.Size = new System.Drawing.Size(130, 23);
            this.lbl_Wha.TabIndex = 158;
            this.lbl_Wha.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_Pdtot
            // 
            this.lbl_Pdtot.BackColor = System.Drawing.Color.Black;
            this.lbl_Pdtot.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_Pdtot.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Pdtot.ForeColor = System.Drawing.Color.Lime;
            this.lbl_Pdtot.Location = new System.Drawing.Point(525, 160);
            this.lbl_Pdtot.Name = "lbl_Pdtot";
            this.lbl_Pdtot.Size = new System.Drawing.Size(130, 23);
            this.lbl_Pdtot.TabIndex = 162;
            this.lbl_Pdtot.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_Pdtot.Visible = false;
            // 
            // lbl_Pa
            // 
            this.lbl_Pa.BackColor = System.Drawing.Color.Black;
            this.lbl_Pa.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_Pa.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Pa.ForeColor = System.Drawing.Color.Lime;
            this.lbl_Pa.Location = new System.Drawing.Point(105, 125);
            this.lbl_Pa.Name = "lbl_Pa";
            this.lbl_Pa.Size = new System.Drawing.Size(130, 23);
            this.lbl_Pa.TabIndex = 84;
            this.lbl_Pa.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_Pa.Visible = false;
            // 
            // lbl_Ia
            // 
            this.lbl_Ia.BackColor = System.Drawing.Color.Black;
            this.lbl_Ia.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_Ia.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Ia.ForeColor = System.Drawing.Color.Lime;
            this.lbl_Ia.Location = new System.Drawing.Point(105, 89);
            this.lbl_Ia.Name = "lbl_Ia";
            this.lbl_Ia.Size = new System.Drawing.Size(130, 23);
            this.lbl_Ia.TabIndex = 70;
            this.lbl_Ia.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_Ia.Visible = false;
            // 
            // lbl_Vlna
            // 
            this.lbl_Vlna.BackColor = System.Drawing.Color.Black;
            this.lbl_Vlna.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_Vlna.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Vlna.ForeColor = System.Drawing.Color.Lime;
            this.lbl_Vlna.Location = new System.Drawing.Point(105, 52);
            this.lbl_Vlna.Name = "lbl_Vlna";
            this.lbl_Vlna.Size = new System.Drawing.Size(130, 23);
            this.lbl_Vlna.TabIndex = 56;
            this.lbl_Vlna.Tag = "";
            this.lbl_Vlna.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_Vlna.Visible = false;
            // 
            // lbl_Pd
            // 
            this.lbl_Pd.AutoSize = true;
            this.lbl_Pd.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Pd.Location = new System.Drawing.Point(11, 159);
            this.lbl_Pd.Name = "lbl_Pd";
            this.lbl_Pd.Size = new System.Drawing.Size(87, 24);
            this.lbl_Pd.TabIndex = 111;
            this.lbl_Pd.Text = "Demand:";
            this.lbl_Pd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_Pd.Visible = false;
            // 
            // lbl_PdUnits
            // 
            this.lbl_PdUnits.AutoSize = true;
            this.lbl_PdUnits.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_PdUnits.Location = new System.Drawing.Point(661, 159);
            this.lbl_PdUnits.Name = "lbl_PdUnits";
            this.lbl_PdUnits.Size = new System.Drawing.Size(55, 24);
            this.lbl_PdUnits.TabIndex = 110;
            this.lbl_PdUnits.Text = "Watts";
            this.lbl_PdUnits.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_PdUnits.Visible = false;
            // 
            // lbl_Punits
            // 
            this.lbl_Punits.AutoSize = true;
            this.lbl_Punits.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Punits.Location = new System.Drawing.Point(661, 124);
            this.lbl_Punits.Name = "lbl_Punits";
            this.lbl_Punits.Size = new System.Drawing.Size(55, 24);
            this.lbl_Punits.TabIndex = 104;
            this.lbl_Punits.Text = "Watts";
            this.lbl_Punits.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_P
            // 
            this.lbl_P.AutoSize = true;
            this.lbl_P.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_P.Location = new System.Drawing.Point(30, 126);
            this.lbl_P.Name = "lbl_P";
            this.lbl_P.Size = new System.Drawing.Size(69, 24);
            this.lbl_P.TabIndex = 88;
            this.lbl_P.Text = "Power:";
            this.lbl_P.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_Iunits
            // 
            this.lbl_Iunits.AutoSize = true;
            this.lbl_Iunits.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Iunits.Location = new System.Drawing.Point(661, 88);
            this.lbl_Iunits.Name = "lbl_Iunits";
            this.lbl_Iunits.Size = new System.Drawing.Size(59, 24);
            this.lbl_Iunits.TabIndex = 82;
            this.lbl_Iunits.Text = "Amps";
            this.lbl_Iunits.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_Vlnunits
            // 
            this.lbl_Vlnunits.AutoSize = true;
            this.lbl_Vlnunits.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Vlnunits.Location = new System.Drawing.Point(661, 51);
            this.lbl_Vlnunits.Name = "lbl_Vlnunits";
            this.lbl_Vlnunits.Size = new System.Drawing.Size(51, 24);
            this.lbl_Vlnunits.TabIndex = 80;
            this.lbl_Vlnunits.Text = "Volts";
            this.lbl_Vlnunits.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_I
            // 
            this.lbl_I.AutoSize = true;
            this.lbl_I.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_I.Location = new System.Drawing.Point(22, 88);
            this.lbl_I.Name = "lbl_I";
            this.lbl_I.Size = new System.Drawing.Size(77, 24);
            this.lbl_I.TabIndex = 74;
            this.lbl_I.Text = "Current:";
            this.lbl_I.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_Vln
            // 
            this.lbl_Vln.AutoSize = true;
            this.lbl_Vln.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Vln.Location = new System.Drawing.Point(22, 51);
            this.lbl_Vln.Name = "lbl_Vln";
            this.lbl_Vln.Size = new System.Drawing.Size(79, 24);
            this.lbl_Vln.TabIndex = 64;
            this.lbl_Vln.Text = "Voltage:";
            this.lbl_Vln.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // BasicValuesDC3Phase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoSize = true;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.gb_Values);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "BasicValuesDC3Phase";
            this.Size = new System.Drawing.Size(789, 591);
            this.Load += new System.EventHandler(this.BasicValues_Load);
            this.Enter += new System.EventHandler(this.BasicValues_Enter);
            this.gb_Values.ResumeLayout(false);
            this.gb_Values.PerformLayout();
            this.EnergyPanel.ResumeLayout(false);
            this.EnergyPanel.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

		#region Controls


		private System.Windows.Forms.Timer tmr_Basic;
        private System.Windows.Forms.GroupBox gb_Values;
        private System.Windows.Forms.Label lbl_Pa;
        private System.Windows.Forms.Label lbl_Ia;
        private System.Windows.Forms.Label lbl_Vlna;
        private System.Windows.Forms.Label lbl_Pd;
        private System.Windows.Forms.Label lbl_PdUnits;
        private System.Windows.Forms.Label lbl_Punits;
        private System.Windows.Forms.Label lbl_P;
        private System.Windows.Forms.Label lbl_Iunits;
        private System.Windows.Forms.Label lbl_Vlnunits;
        private System.Windows.Forms.Label lbl_I;
        private System.Windows.Forms.Label lbl_Vln;
        private System.Windows.Forms.Label lbl_Export;
        private System.Windows.Forms.Label lbl_Import;
        private System.Windows.Forms.Label lbl_WhEnergyUnitsNett;
        private System.Windows.Forms.Label lbl_Whetot;
        private System.Windows.Forms.Label lbl_Whitot;
        private System.Windows.Forms.Label lbl_Wha;
        private System.Windows.Forms.Button btn_ResetEnergies;
        private System.Windows.Forms.Label lbl_Pdtot;
        private System.Windows.Forms.Panel EnergyPanel;
        private System.Windows.Forms.Label lbl_WhEnergyUnitsExport;
        private System.Windows.Forms.Label lbl_WhEnergyUnitsImport;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btn_ResetMinMax;
        private System.Windows.Forms.Button StartStopDataLoggingButton;
        private System.Windows.Forms.Label lbl_A;
        private System.Windows.Forms.Label lbl_3Ph;
        private System.Windows.Forms.Label lbl_C;
        private System.Windows.Forms.Label lbl_B;
        private System.Windows.Forms.Label lbl_Pc;
        private System.Windows.Forms.Label lbl_Ic;
        private System.Windows.Forms.Label lbl_Vlnc;
        private System.Windows.Forms.Label lbl_Pb;
        private System.Windows.Forms.Label lbl_Ib;
        private System.Windows.Forms.Label lbl_Vlnb;
        private System.Windows.Forms.Label lbl_Whc;
        private System.Windows.Forms.Label lbl_Whb;
        private System.Windows.Forms.Label lbl_Wh;
        private System.Windows.Forms.Label lbl_Vlnavg;
        private System.Windows.Forms.Label lbl_Itot;
        private System.Windows.Forms.Label lbl_Ptot;
        private System.Windows.Forms.Label lbl_Whtot;
		#endregion
		#region Member variables

		private System.ComponentModel.IContainer components = null;
		
		#endregion

    }
}
