/*
 * Hosts five tabs for watching DTS305Data values: instantaneous, minimum, maximum, digital inputs
 * and identification. The host passes in three data objects through Dtsdata, Dtsmindata and
 * Dtsmaxdata, and each setter hands its object to the matching child control. The instantaneous
 * object also feeds the digital inputs and identification tabs. On each tab switch, the Selected
 * handler sets the Monitor flags on that tab's data object, stops the other two objects and starts
 * the one in use. All three objects must be set before Load or any tab change, because those
 * handlers use them without null checks.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace NorvaZa
{
    public partial class MonitorValuesDC : UserControl
    {
        /// <summary>
        /// The constructor finds these child controls by name, and the Selected handler looks them
        /// up again from the selected page.
        /// </summary>
        BasicValuesDC bv = null;
        BasicValuesDC bvmin = null;
        BasicValuesDC bvmax = null;
        Identification id = null;
        /// <summary>
        /// Besides the instantaneous tab, this object feeds the digital inputs and identification
        /// tabs. The reset buttons on the minimum and maximum tabs also call into it.
        /// </summary>
        DTS305Data dtsdata = null;
        DigitalInputsMonitor digitalInputsMonitor = null;
        DTS305Data dtsmindata = null;
        DTS305Data dtsmaxdata = null;
        public DTS305Data Dtsdata
        {
            get { return dtsdata; }
            set
            {
                dtsdata = value;
                // Only non-null values reach bv and id, so assigning null leaves those children
                // holding their previous object.
                if (bv != null)
                {
                    if (dtsdata != null)
                    {
                        bv.Dtsdata = dtsdata;
                    }
                }
                if (id != null)
                {
                    if (dtsdata != null)
                    {
                        id.Dtsdata = dtsdata;
                    }
                }
                // Unlike bv and id, the digital inputs control receives the value even when it is
                // null.
                DigitalInputsUserControl.Dtsdata = dtsdata;
            }
        }

        public DTS305Data Dtsmindata
        {
            get { return dtsmindata; }
            set
            {
                dtsmindata = value;
                // A null value is stored here but not passed on, so bvmin keeps whatever object it
                // had before.
                if (bvmin != null)
                {
                    if (dtsmindata != null)
                    {
                        bvmin.Dtsdata = dtsmindata;
                    }
                }
            }
        }
        public DTS305Data Dtsmaxdata
        {
            get { return dtsmaxdata; }
            set
            {
                dtsmaxdata = value;
                if (bvmax != null)
                {
                    if (dtsmaxdata != null)
                    {
                        bvmax.Dtsdata = dtsmaxdata;
                    }
                }
            }
        }

        bool factory = false;
        public bool Factory
        {
            get { return factory; }
            set
            {
                factory = value;
                // id is assigned in the constructor, so this setter works on any constructed
                // instance.
                id.Factory = value;
            }
        }    
        public MonitorValuesDC()
        {
           // This must run first, because the lookups below read pages and controls that
           // InitializeComponent creates.
           InitializeComponent();

            bv = (BasicValuesDC)tab_Instantaneous.Controls["uc_BasicValues"];
            bv.Demand_Visible = false;
            bv.ResetMinMax_Visible = false;
            bv.Energy_Visible = true;
            // dtsdata is still null at this point, so every child starts without data until the
            // host assigns the properties.
            bv.Dtsdata = dtsdata;

            bvmin = (BasicValuesDC)tab_Minimum.Controls["uc_MinValues"];
            bvmin.Dtsdata = dtsdata;
            bvmin.Demand_Visible = true;
            bvmin.ResetMinMax_Visible = true;
            bvmin.Energy_Visible = false;
            // The minimum and maximum tabs show demand values and a reset button. The
            // instantaneous tab hides both and shows energy instead.
            bvmin.ResetMinMax_Clicked += new EventHandler(bvmin_ResetMinMax_Clicked);

            bvmax = (BasicValuesDC)tab_Maximum.Controls["uc_MaxValues"];
            bvmax.Dtsdata = dtsdata;
            bvmax.Demand_Visible = true;
            bvmax.ResetMinMax_Visible = true;
            bvmax.Energy_Visible = false;
            bvmax.ResetMinMax_Clicked += new EventHandler(bvmax_ResetMinMax_Clicked);

            id = (Identification)tab_Identification.Controls["uc_Identification"];
            id.Dtsdata = dtsdata;
        }

        void bvmax_ResetMinMax_Clicked(object sender, EventArgs e)
        {
            // Clears maximums through the object given to Dtsdata, not Dtsmaxdata. This throws if
            // Dtsdata has not been set.
            dtsdata.resetMaximums();
        }

        void bvmin_ResetMinMax_Clicked(object sender, EventArgs e)
        {
            // Clears minimums through the object given to Dtsdata, so Dtsdata must be set before
            // the button is used.
            dtsdata.resetMinimums();
        }


        private void tab_Instantaneous_Enter(object sender, EventArgs e)
        {
            // Moves keyboard focus to the values control hosted on this page.
            uc_BasicValues.Focus();
        }

        private void tab_Instantaneous_Leave(object sender, EventArgs e)
        {
        }

        private void tab_Minimum_Enter(object sender, EventArgs e)
        {
            uc_MinValues.Focus();
        }

        private void tab_Minimum_Leave(object sender, EventArgs e)
        {
        }

        private void tab_Maximum_Enter(object sender, EventArgs e)
        {
            uc_MaxValues.Focus();
        }

        private void tab_Maximum_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Indices follow the order in which the designer adds the pages: 0 instantaneous, 1
        /// minimum, 2 maximum, 3 digital inputs, 4 identification. For example, selecting index 2
        /// sets only Monitormaximums, stops the bv and bvmin sources and starts the bvmax source.
        /// </summary>
        private void tabs_MonitorPages_Selected(object sender, TabControlEventArgs e)
        {
            switch (e.TabPageIndex)
            {
                case 0:
                    bv = (BasicValuesDC)e.TabPage.Controls["uc_BasicValues"];                       
                        bv.Dtsdata.Monitorbasics = true;
                        bv.Dtsdata.Monitordemands = true;
                        bv.Dtsdata.Monitorenergies = true;
                        bv.Dtsdata.Monitormaximums = false;
                        bv.Dtsdata.Monitorminimums = false;
                        bv.Dtsdata.MonitorIDs = false;
                    bv.Demand_Visible = false;
                        bv.Energy_Visible = true;
                        bv.Focus();
                        bv.Select();
                        bvmin.Dtsdata.Stop();
                        bvmax.Dtsdata.Stop();
                        bv.Dtsdata.Start();
                    break;
                case 1:
                    bvmin = (BasicValuesDC)e.TabPage.Controls["uc_MinValues"];                       
                        bvmin.Dtsdata.Monitorbasics = false;
                        bvmin.Dtsdata.Monitordemands = false;
                        bvmin.Dtsdata.Monitorenergies = false;
                        bvmin.Dtsdata.Monitormaximums = false;
                        bvmin.Dtsdata.Monitorminimums = true;
                        bvmin.Dtsdata.MonitorIDs = false;
                        bvmin.Focus();
                        bvmin.Select();
                        bv.Dtsdata.Stop();
                        bvmax.Dtsdata.Stop();
                        bvmin.Dtsdata.Start();
                    break;
                case 2:
                    bvmax = (BasicValuesDC)e.TabPage.Controls["uc_MaxValues"];                       
                        bvmax.Dtsdata.Monitorbasics = false;
                        bvmax.Dtsdata.Monitordemands = false;
                        bvmax.Dtsdata.Monitorenergies = false;
                        bvmax.Dtsdata.Monitormaximums = true;
                        bvmax.Dtsdata.Monitorminimums = false;
                        bvmax.Dtsdata.MonitorIDs = false;
                        bvmax.Focus();
                        bvmax.Select();
                        bv.Dtsdata.Stop();
                        bvmin.Dtsdata.Stop();
                        bvmax.Dtsdata.Start();
                    break;
                // The digital inputs and identification tabs reuse the instantaneous data object.
                // They switch off every value group and switch on ID reading, and this case also
                // switches on digital input reading.
                case 3:
                    digitalInputsMonitor = (DigitalInputsMonitor)e.TabPage.Controls["DigitalInputsUserControl"];
                    bv.Dtsdata.Monitorbasics = false;
                    bv.Dtsdata.Monitordemands = false;
                    bv.Dtsdata.Monitorenergies = false;
                    bv.Dtsdata.Monitormaximums = false;
                    bv.Dtsdata.Monitorminimums = false;
                    bv.Dtsdata.MonitorIDs = true;
                    bv.Dtsdata.MonitorDigitalInputs = true;
                    digitalInputsMonitor.Focus();
                    digitalInputsMonitor.Select();
                    bvmin.Dtsdata.Stop();
                    bvmax.Dtsdata.Stop();
                    bv.Dtsdata.Start();
                break;
                case 4:
                    id = (Identification)e.TabPage.Controls["uc_Identification"];
                        bv.Dtsdata.Monitorbasics = false;
                        bv.Dtsdata.Monitordemands = false;
                        bv.Dtsdata.Monitorenergies = false;
                        bv.Dtsdata.Monitormaximums = false;
                        bv.Dtsdata.Monitorminimums = false;
                        bv.Dtsdata.MonitorIDs = true;
                        id.Focus();
                        id.Select();
                        bvmin.Dtsdata.Stop();
                        bvmax.Dtsdata.Stop();
                        bv.Dtsdata.Start();
                    break;
                default:
                    break;
            }
        }

        private void MonitorValues_Load(object sender, EventArgs e)
        {
            // The flags are set directly below as well. Unlike index 0 in the Selected handler,
            // demands are left off here.
            tabs_MonitorPages.SelectedIndex = 0;
            bv.Dtsdata.Monitorbasics = true;
            bv.Dtsdata.Monitordemands = false;
            bv.Dtsdata.Monitorenergies = true;
            bv.Dtsdata.Monitormaximums = false;
            bv.Dtsdata.Monitorminimums = false;
            bv.Dtsdata.Start();

            // Only the instantaneous control gets data logging enabled. This matches the Selecting
            // handler, which keeps that tab in view while logging runs.
            uc_BasicValues.DataLoggingEnabled = true;
        }

        private void tabs_MonitorPages_Selecting(object sender, TabControlCancelEventArgs e)
        {
            // Selecting fires before Selected, so cancelling here also skips the stop and start
            // calls, and the current source keeps running. Dtsdata must be non-null for this
            // check.
            if (Dtsdata.DataLoggingInProgress)
            {
                if (e.TabPage != tab_Instantaneous)
                {
                    MessageBox.Show("Data logging is currently in progress and so only the Instantaneous values can be monitored");
                    e.Cancel = true;
                }
            }
        }
    }
}
