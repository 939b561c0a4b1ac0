/*
 * Hosts five monitoring pages in a tab control and decides, as the user switches pages, which
 * device data object polls and which data categories it reads. Three DTS305Data objects come in
 * through properties. The main one feeds the instantaneous, demand/energy and identification
 * views, and separate min and max objects feed their own views. On each page selection the handler
 * sets the monitor flags on the object that page needs, stops the other objects and starts that
 * one. While data logging runs, page switches are blocked except to the two pages that read
 * through the main object.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ModbusCommon;
using DTSCommon;

namespace NorvaZa
{
    public partial class MonitorValuesInverter : UserControl
    {
        #region MonitorValues Variables
        /// <summary>
        /// Child views are found by name after InitializeComponent and are reassigned again by the
        /// selection handler, so they must be set before any page is selected.
        /// </summary>
        BasicValuesInverter bv = null;
        BasicValuesInverter bvmin = null;
        BasicValuesInverter bvmax = null;
        DemandEnergyValuesInverter de = null;
        Identification id = null;
        #endregion

        #region Publics

        private DTS305Data dtsdata;

        /// <summary>
        /// Forwards the main data object to the instantaneous, demand/energy and identification
        /// views. A null value is stored but not forwarded, so the views keep whatever object they
        /// had before.
        /// </summary>
        public DTS305Data Dtsdata
        {
            get { return dtsdata; }
            set
            {
                dtsdata = value;
                if (bv != null && dtsdata != null) // Instantaneous values
                    bv.Dtsdata = dtsdata;
                if (de != null && dtsdata != null) // Demand Energy values
                    de.Dtsdata = dtsdata;
                if (id != null && dtsdata != null) // Identification
                    id.Dtsdata = dtsdata;
            }
        }

        private DTS305Data dtsmindata;

        /// <summary>
        /// The minimum view gets its own data object, kept apart from the main one; Dtsmaxdata
        /// below does the same for the maximum view.
        /// </summary>
        public DTS305Data Dtsmindata
        {
            get { return dtsmindata; }
            set
            {
                dtsmindata = value;

                if (bvmin != null && dtsmindata != null) // Min values
                    bvmin.Dtsdata = dtsmindata;
            }
        }

        private DTS305Data dtsmaxdata;

        public DTS305Data Dtsmaxdata
        {
            get { return dtsmaxdata; }
            set
            {
                dtsmaxdata = value;

                if (bvmax != null && dtsmaxdata != null) // Max values
                    bvmax.Dtsdata = dtsmaxdata;
            }
        }

        bool factory = false;

        /// <summary>
        /// Set to TRUE for factory mode; passed on to the identification page.
        /// </summary>
        public bool Factory
        {
            get { return factory; }
            set
            {
                factory = value;
                // Depends on id having been set in the constructor.
                id.Factory = value;
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// dtsdata is still null here, so every child view starts with a null data object until the
        /// Dtsdata, Dtsmindata and Dtsmaxdata setters run. Controls are looked up by their Name
        /// key, and the WinForms ControlCollection key lookup ignores case, so
        /// "uc_DemandEnergyValues" and "uc_Identification" match the controls named with lowercase
        /// letters.
        /// </summary>
        public MonitorValuesInverter()
        {
            InitializeComponent();

            bv = (BasicValuesInverter)this.tab_Instantaneous.Controls["uc_BasicValues"];
            bv.Reset_Visible = false;
            bv.Demand_Visible = true;
            bv.Dtsdata = dtsdata;

            bvmin = (BasicValuesInverter)this.tab_Minimum.Controls["uc_MinValues"];
            bvmin.Dtsdata = dtsdata;
            bvmin.Reset_Visible = true;
            bvmin.Demand_Visible = true;
            // Only the min and max views show a reset button, and their clicks are routed to
            // device resets below.
            bvmin.Reset_Clicked += new EventHandler(bvmin_Reset_Clicked);

            bvmax = (BasicValuesInverter)this.tab_Maximum.Controls["uc_MaxValues"];
            bvmax.Dtsdata = dtsdata;
            bvmax.Reset_Visible = true;
            bvmax.Demand_Visible = true;
            bvmax.Reset_Clicked += new EventHandler(bvmax_Reset_Clicked);

            de = (DemandEnergyValuesInverter)this.tab_DemandEnergy.Controls["uc_DemandEnergyValues"];
            de.Dtsdata = dtsdata;
            de.ResetEnegiesVisible = true;

            id = (Identification)this.tab_Identification.Controls["uc_Identification"];
            id.Dtsdata = dtsdata;

        }

        /// <summary>
        /// Resets through the main data object rather than through Dtsmaxdata; the minimum handler
        /// below does the same.
        /// </summary>
        private void bvmax_Reset_Clicked(object sender, EventArgs e)
        {
            dtsdata.resetMaximums();
        }

        private void bvmin_Reset_Clicked(object sender, EventArgs e)
        {
            dtsdata.resetMinimums();
        }

        /// <summary>
        /// Gives the instantaneous view focus so it takes keyboard input when its page is entered.
        /// </summary>
        private void tab_Instantaneous_Enter(object sender, EventArgs e) //Align instantaneous view
        {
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
        /// Runs after a page becomes active. Each case turns on only the data categories its view
        /// needs, stops the data objects of the other views and starts the one it reads. For
        /// example, choosing Minimum (index 1) sets Monitorminimums alone, stops the main and max
        /// objects and starts the min object. Demand/Energy and Identification drive bv.Dtsdata
        /// because the Dtsdata setter gives those views the same object.
        /// </summary>
        private void tabs_MonitorPages_Selected(object sender, TabControlEventArgs e)
        {
            switch (e.TabPageIndex)
            {
                case 0: //Instantaneous
                    bv = (BasicValuesInverter)e.TabPage.Controls["uc_BasicValues"];
                    //Activate DATA Collection from dtsdata
                    bv.Dtsdata.Monitorbasics = true;
                    // Demand and energy stay on for the instantaneous page even though it mainly
                    // shows basic values.
                    bv.Dtsdata.Monitordemands = true; // need the demand values for the demand arrows
                    bv.Dtsdata.Monitorenergies = true; // need the energy values for the min/max reset and the %TDD arrow.
                    bv.Dtsdata.Monitormaximums = false;
                    bv.Dtsdata.Monitorminimums = false;
                    bv.Dtsdata.MonitorIDs = false;
                    bv.Demand_Visible = true;
                    bv.Focus();
                    bv.Select();
                    #region Stop Unused Data Collection

                    //Stop DATA Collection from other modules
                    bvmin.Dtsdata.Stop();
                    // The main object keeps running with its new flags; only the min and max
                    // objects are halted.
                    bvmax.Dtsdata.Stop();

                    #endregion Stop Unused Data Collection
                    bv.Dtsdata.Start();
                    break;

                case 1: //Minimum
                    bvmin = (BasicValuesInverter)e.TabPage.Controls["uc_MinValues"];
                    //Activate DATA Collection from dtsdata
                    bvmin.Dtsdata.Monitorbasics = false;
                    bvmin.Dtsdata.Monitordemands = false;
                    bvmin.Dtsdata.Monitorenergies = false;
                    bvmin.Dtsdata.Monitormaximums = false;
                    bvmin.Dtsdata.Monitorminimums = true;
                    bvmin.Dtsdata.MonitorIDs = false;
                    bvmin.Focus();
                    bvmin.Select();
                    #region Stop Unused Data Collection

                    //Stop DATA Collection from other modules
                    bv.Dtsdata.Stop();
                    bvmax.Dtsdata.Stop();

                    #endregion Stop Unused Data Collection
                    bvmin.Dtsdata.Start();
                    break;

                case 2: //Maximum
                    bvmax = (BasicValuesInverter)e.TabPage.Controls["uc_MaxValues"];
                    //Activate DATA Collection from dtsdata
                    bvmax.Dtsdata.Monitorbasics = false;
                    bvmax.Dtsdata.Monitordemands = false;
                    bvmax.Dtsdata.Monitorenergies = false;
                    bvmax.Dtsdata.Monitormaximums = true;
                    bvmax.Dtsdata.Monitorminimums = false;
                    bvmax.Dtsdata.MonitorIDs = false;
                    bvmax.Focus();
                    bvmax.Select();
                    #region Stop Unused Data Collection

                    //Stop DATA Collection from other modules
                    bv.Dtsdata.Stop();
                    bvmin.Dtsdata.Stop();


                    #endregion Stop Unused Data Collection
                    bvmax.Dtsdata.Start();
                    break;

                // Uses the same flags as the Instantaneous case, since this page shows demand and
                // energy values from the shared main object.
                case 3: //Demand/Energy
                    de = (DemandEnergyValuesInverter)e.TabPage.Controls["uc_demandEnergyValues"];
                    //Activate DATA Collection from dtsdata
                    bv.Dtsdata.Monitorbasics = true;
                    bv.Dtsdata.Monitordemands = true;
                    bv.Dtsdata.Monitorenergies = true;
                    bv.Dtsdata.Monitormaximums = false;
                    bv.Dtsdata.Monitorminimums = false;
                    bv.Dtsdata.MonitorIDs = false;
                    de.Focus();
                    de.Select();

                    #region Stop Unused Data Collection

                    //Stop DATA Collection from other modules
                    bvmin.Dtsdata.Stop();
                    bvmax.Dtsdata.Stop();


                    #endregion Stop Unused Data Collection
                    bv.Dtsdata.Start();
                    break;

                // Polling on the shared main object narrows to identification data only.
                case 4: //Identification
                    id = (Identification)e.TabPage.Controls["uc_Identification"];
                    //Activate DATA Collection from dtsdata
                    bv.Dtsdata.Monitorbasics = false;
                    bv.Dtsdata.Monitordemands = false;
                    bv.Dtsdata.Monitorenergies = false;
                    bv.Dtsdata.Monitormaximums = false;
                    bv.Dtsdata.Monitorminimums = false;
                    bv.Dtsdata.MonitorIDs = true;
                    id.Focus();
                    id.Select();

                    #region Stop Unused Data Collection

                    //Stop DATA Collection from other modules
                    bvmin.Dtsdata.Stop();
                    bvmax.Dtsdata.Stop();


                    #endregion Stop Unused Data Collection
                    bv.Dtsdata.Start();
                    break;
            }


        }

        /// <summary>
        /// Sets index 0, then configures and starts the main object directly, so instantaneous
        /// polling begins at load whether or not a Selected event fires. Data logging is enabled
        /// only on the instantaneous view.
        /// </summary>
        private void MonitorValues_Load(object sender, EventArgs e)
        {
            //reselect the selected tab to trigger the intracommunications.
           tabs_MonitorPages.SelectedIndex = 0;
           bv.Dtsdata.Monitorbasics = true;
           bv.Dtsdata.Monitordemands = true; // need the demand values for the demand arrows
           bv.Dtsdata.Monitorenergies = true; // need the energy values for the min/max reset and the %TDD arrow.
           bv.Dtsdata.Monitormaximums = false;
           bv.Dtsdata.Monitorminimums = false;
           bv.Dtsdata.Start();
           uc_BasicValues.DataLoggingEnabled = true;

        }

        #endregion Public Methods

        private void uc_BasicValues_Load(object sender, EventArgs e)
        {

        }

        private void MonitorValuesInverter_Enter(object sender, EventArgs e)
        {
        }

        private void tabs_MonitorPages_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Runs before a page change and can cancel it. While logging is in progress only the
        /// Instantaneous and Demand/Energy pages may be chosen; both read through the main data
        /// object with the same flags, so switching between them keeps that object polling. Any
        /// other target shows a message and cancels, and the current page stays active.
        /// </summary>
        private void tabs_MonitorPages_Selecting(object sender, TabControlCancelEventArgs e)
        {
            if (Dtsdata.DataLoggingInProgress)
            {
                if (e.TabPage != this.tab_Instantaneous && e.TabPage != this.tab_DemandEnergy)
                {
                    MessageBox.Show("Data logging is currently in progress and so only the Instantaneous and Demand/Energy values can be monitored");
                    e.Cancel = true;
                }
            }
        }

    }
}
