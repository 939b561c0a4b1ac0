/*
 * Shows the model, serial number and firmware and hardware versions of the instrument and its CPU,
 * measurement and I/O modules, read from a DTS305Data object. Assigning Dtsdata subscribes to its
 * PropertyChanged and asks it to read the identification info. Each notification is passed to the
 * UI thread and sent by property name to the matching label. The instrument model label is filled
 * through the binding source instead, which Load points at the assigned instance, so Dtsdata must
 * be set before the control loads. Factory shows or hides the module columns and chooses which
 * firmware property is displayed.
 */
using System;
using System.Windows.Forms;

namespace NorvaZa
{
    public partial class Identification : UserControl
    {
        #region Member Variables

        #region Public Propeties

        /// <summary>
        /// DTS305 data
        /// </summary>
        public DTS305Data Dtsdata
        {
            get { return this.dtsdata; }
            set
            {
                this.dtsdata = value;

                // A null assignment only clears the field, with no subscription and no read.
                if (value != null)
                {
                    // The handler is attached before readDTSIDInfo, so any PropertyChanged raised
                    // while reading reaches the labels.
                    this.dtsdata.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(dtsdata_PropertyChanged);
                    //set the dts data
                    this.dtsdata.readDTSIDInfo();
                }

            }
        }

        private DTS305Data dtsdata;
        private bool factory = false;

        /// <summary>
        /// Delegate for BeginInvoke, so SetPropertyVal can be queued onto the UI thread with the
        /// property name as its only argument.
        /// </summary>
        private delegate void SetPropertyValue(string PropertyName);

        public bool Factory
        {
            get { return this.factory; }
            // Factory only changes visibility here. The firmware label keeps its current text
            // until the next T_DTSFWVersion notification, which then reads this flag.
            set { this.factory = value; 
                    // True shows the CPU, I/O and measurement columns plus the H/W version caption
                    // and the instrument's H/W version label, which the designer starts hidden.
                    if (this.factory)
                    {
                        lbl_CPU_Model.Visible = true;
                        lbl_CPU_SerialNumber.Visible = true;
                        lbl_CPU_HWVersion.Visible = true;
                        lbl_cpu.Visible = true;
             
                        lbl_IO_HWVersion.Visible = true;
                        lbl_IO_Model.Visible = true;
                        lbl_IO_SerialNumber.Visible = true;
                        lbl_io.Visible = true;
                   
                        lbl_Measurement_HWVersion.Visible = true;
                        lbl_Measurement_Model.Visible = true;
                        lbl_Measurement_SerialNumber.Visible = true;
                        lbl_measurement.Visible = true;
                    
                        lbl_hw_version.Visible = true;
           
                        lbl_DTS305_HWVersion.Visible = true;
                      
                        
             
                    }
                    else
                    {
                        // False hides the three module columns. The H/W caption and the
                        // instrument's H/W label are not touched here.
                        lbl_CPU_Model.Visible = false;
                        lbl_CPU_SerialNumber.Visible = false;
                        lbl_CPU_HWVersion.Visible = false;
                        lbl_cpu.Visible = false;
             
                        lbl_IO_HWVersion.Visible = false;
                        lbl_IO_Model.Visible = false;
                        lbl_IO_SerialNumber.Visible = false;
                        lbl_io.Visible = false;
                
                        lbl_Measurement_HWVersion.Visible = false;
                        lbl_Measurement_Model.Visible = false;
                        lbl_Measurement_SerialNumber.Visible = false;
                        lbl_measurement.Visible = false;
    
                    }
            }
        }

        #endregion

        #endregion

        /// <summary>
        /// Default constructor
        /// </summary>
        public Identification()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Replaces the design-time type with the live instance. If Dtsdata is assigned after Load,
        /// the model label stays unbound.
        /// </summary>
        private void Identification_Load(object sender, EventArgs e)
        {
            if (this.dtsdata != null)
            {
                //set the binding source's data source to load the initial data
                this.dTS305DataBindingSource.DataSource = this.dtsdata;
            }    
        }

        private void dtsdata_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            //set the value of the properties to the UI controls
            if(this.InvokeRequired)
            {
                SetPropertyValue d = new SetPropertyValue(SetPropertyVal);
                // BeginInvoke queues the update and returns at once, so the thread raising the
                // event is not blocked.
                this.BeginInvoke(d, new object[] { e.PropertyName });
            }
            else
            {
                SetPropertyVal(e.PropertyName);
            }
        }

        private void SetPropertyVal(string PropertyName)
        {
            // Names with no case are ignored.
            switch (PropertyName)
            {
                // Nothing is set here because lbl_DTS305_Model gets this value through its data
                // binding.
                case "T_DTSModel_ID2":
                    break;
                case "T_DTSSerialNumber":
                    this.lbl_DTS305_SerialNumber.Text = this.dtsdata.T_DTSSerialNumber;
                    break;
                case "T_DTSHWVersion":
                    this.lbl_DTS305_HWVersion.Text = this.dtsdata.T_DTSHWVersion;
                    break;
                case "T_DTSFWVersion":
                    // Outside factory mode the firmware label shows T_DTSFWVersion; in factory
                    // mode it shows T_FacDTSFWVersion.
                    if (!this.factory)
                        this.lbl_DTS305_FWVersion.Text = this.dtsdata.T_DTSFWVersion;
                    else
                        this.lbl_DTS305_FWVersion.Text = this.dtsdata.T_FacDTSFWVersion;
                    break;

                case "T_CPUModelID":
                    this.lbl_CPU_Model.Text = this.dtsdata.T_CPUModelID;
                    break;
                case "T_CPUSerialNumber":
                    this.lbl_CPU_SerialNumber.Text = this.dtsdata.T_CPUSerialNumber;
                    break;
                case "T_CPUHWVersion":
                    this.lbl_CPU_HWVersion.Text = this.dtsdata.T_CPUHWVersion;
                    break;

                case "T_MEAModelID":
                    this.lbl_Measurement_Model.Text = this.dtsdata.T_MEAModelID;
                    break;
                case "T_MEASerialNumber":
                    this.lbl_Measurement_SerialNumber.Text = this.dtsdata.T_MEASerialNumber;
                    break;
                case "T_MEAHWVersion":
                    this.lbl_Measurement_HWVersion.Text = this.dtsdata.T_MEAHWVersion;
                    break;

                case "T_IOMModelID":
                    this.lbl_IO_Model.Text = this.dtsdata.T_IOMModelID;
                    break;
                case "T_IOMSerialNumber":
                    this.lbl_IO_SerialNumber.Text = this.dtsdata.T_IOMSerialNumber;
                    break;
                case "T_IOMHWVersion":
                    this.lbl_IO_HWVersion.Text = this.dtsdata.T_IOMHWVersion;
                    break;


            }
        }
    }
}
