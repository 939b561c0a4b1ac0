/*
 * Hosts six tabs of meter readings and decides which DTS305Data object polls the device for the
 * tab on show. The main object feeds the Instantaneous, Demand/Energy, Digital Inputs and
 * Identification tabs, while separate objects feed the Minimum and Maximum tabs. On each tab
 * change the Selected handler sets the Monitor flags on that tab's object, stops the other two and
 * then starts it. The three data properties must be set before Load runs, because Load and the tab
 * handlers dereference them with no null checks. While data logging is in progress, the Selecting
 * handler allows only two of the tabs.
 */
using System;
using System.Data;
using System.Windows.Forms;
using NorvaZa.Properties;
namespace NorvaZa
{
    public partial class MonitorValuesAC : UserControl
    {
        /// <summary>
        /// Cached child views. The constructor fills them from the tab pages, and the Selected
        /// handler fetches them again by key; digitalInputsMonitor is only assigned when the
        /// Digital Inputs tab is selected.
        /// </summary>
        private BasicValuesAC bv;
        private BasicValuesAC bvmin;
        private BasicValuesAC bvmax;
        private DemandEnergyValuesAC de;
        private Identification id;
        private DigitalInputsMonitor digitalInputsMonitor;
        bool factory = false;
        /// <summary>
        /// Main data object, shared by the instantaneous, demand/energy, digital inputs and
        /// identification views; both reset handlers also call into it.
        /// </summary>
        private DTS305Data dtsdata;
        /// <summary>
        /// Separate data objects, each passed only to the Minimum or the Maximum view.
        /// </summary>
        private DTS305Data dtsmindata;
        private DTS305Data dtsmaxdata;
        /// <summary>
        /// The setter pushes the object into the child views that share it. A null value is stored
        /// in the field but is only forwarded to the digital inputs control, so the other children
        /// keep their previous object.
        /// </summary>
        public DTS305Data Dtsdata
        {
            get { return dtsdata; }
            set
            {
                dtsdata = value;
                if (bv != null && dtsdata != null) { bv.Dtsdata = dtsdata; }
                if (de != null && dtsdata != null) { de.Dtsdata = dtsdata; }
                if (id != null && dtsdata != null) { id.Dtsdata = dtsdata; }
                DigitalInputsUserControl.Dtsdata = dtsdata;
            }
        }
        /// <summary>
        /// Forwarded only to the Minimum view; a null value is stored but not passed on.
        /// </summary>
        public DTS305Data Dtsmindata
        {
            get { return dtsmindata; }
            set
            {
                dtsmindata = value;
                if (bvmin != null && dtsmindata != null) { bvmin.Dtsdata = dtsmindata; }
            }
        }

        /// <summary>
        /// Forwarded only to the Maximum view; a null value is stored but not passed on.
        /// </summary>
        public DTS305Data Dtsmaxdata
        {
            get { return dtsmaxdata; }
            set
            {
                dtsmaxdata = value;
                if (bvmax != null && dtsmaxdata != null) { bvmax.Dtsdata = dtsmaxdata; }
            }
        }
        /// <summary>
        /// Also copies the flag to the Identification view, which relies on id having been assigned
        /// by the constructor.
        /// </summary>
        public bool Factory
        {
            get { return factory; }
            set
            {
                factory = value;
                id.Factory = value;
            }
        }
        /// <summary>
        /// Each child view is looked up by key inside its own tab page. ControlCollection key
        /// lookup ignores case, so "uc_DemandEnergyValues" finds the control named
        /// "uc_demandEnergyValues". At this point dtsdata is still null, so the Dtsdata assignments
        /// only clear the children; the real objects arrive later through the properties.
        /// </summary>
        public MonitorValuesAC()
        {
            InitializeComponent();

            bv = ((BasicValuesAC)this.tab_Instantaneous.Controls["uc_BasicValues"]);
            bv.Reset_Visible = false;
            bv.Demand_Visible = true;
            bv.Dtsdata = dtsdata;

            bvmin = (BasicValuesAC)this.tab_Minimum.Controls["uc_MinValues"];
            bvmin.Dtsdata = dtsdata;
            // The Minimum and Maximum views show a reset button and route its click to the
            // handlers below; the Instantaneous view keeps it hidden.
            bvmin.Reset_Visible = true;
            bvmin.Demand_Visible = true;
            bvmin.Reset_Clicked += new EventHandler(bvmin_Reset_Clicked);

            bvmax = (BasicValuesAC)this.tab_Maximum.Controls["uc_MaxValues"];
            bvmax.Dtsdata = dtsdata;
            bvmax.Reset_Visible = true;
            bvmax.Demand_Visible = true;
            bvmax.Reset_Clicked += new EventHandler(bvmax_Reset_Clicked);

            de = (DemandEnergyValuesAC)this.tab_DemandEnergy.Controls["uc_DemandEnergyValues"];
            de.Dtsdata = dtsdata;
            de.ResetEnegiesVisible = true;
            
            id = (Identification)tab_Identification.Controls["uc_Identification"];
            id.Dtsdata = dtsdata;
        }



        /// <summary>
        /// Calls resetMaximums on the main data object dtsdata, so Dtsdata must have been set
        /// before the button is used.
        /// </summary>
        void bvmax_Reset_Clicked(object sender, EventArgs e)
        {
            dtsdata.resetMaximums();
        }

        /// <summary>
        /// Same as above, but calls resetMinimums on dtsdata.
        /// </summary>
        void bvmin_Reset_Clicked(object sender, EventArgs e)
        {
            dtsdata.resetMinimums();
        }


        /// <summary>
        /// Each Enter handler moves focus into its tab's view; the matching Leave handlers are
        /// empty.
        /// </summary>
        private void tab_Instantaneous_Enter(object sender, EventArgs e)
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
        /// Runs after the selection has changed and Selecting did not cancel it. The case numbers
        /// follow the order in which the pages were added to the TabControl: 0 Instantaneous, 1
        /// Minimum, 2 Maximum, 3 Demand/Energy, 4 Digital Inputs, 5 Identification. For example,
        /// choosing Maximum turns on only Monitormaximums on bvmax's object, stops bv's and bvmin's
        /// objects, and then starts bvmax's.
        /// </summary>
        private void tabs_MonitorPages_Selected(object sender, TabControlEventArgs e)
        {
            switch (e.TabPageIndex)
            {
                case 0:
                    {
                        bv = (BasicValuesAC)e.TabPage.Controls["uc_BasicValues"];
                        // Basics, demands and energies are polled for the instantaneous view, the
                        // same groups that Load sets at start-up.
                        bv.Dtsdata.Monitorbasics = true;
                        bv.Dtsdata.Monitordemands = true;
                        bv.Dtsdata.Monitorenergies = true;
                        bv.Dtsdata.Monitormaximums = false;
                        bv.Dtsdata.Monitorminimums = false;
                        bv.Dtsdata.MonitorIDs = false;

                        bv.Demand_Visible = true;
                        bv.Focus();
                        bv.Select();

                        bvmin.Dtsdata.Stop();
                        bvmax.Dtsdata.Stop();
                        bv.Dtsdata.Start();
                        break;
                    }
                case 1:
                    {
                        bvmin = (BasicValuesAC)e.TabPage.Controls["uc_MinValues"];
 
                        // The flags are set on the minimum data object before it starts below.
                        bvmin.Dtsdata.Monitorbasics = false;
                        bvmin.Dtsdata.Monitordemands = false;
                        bvmin.Dtsdata.Monitorenergies = false;
                        bvmin.Dtsdata.Monitormaximums = false;
                        bvmin.Dtsdata.Monitorminimums = true;
                        bvmin.Dtsdata.MonitorIDs = false;
                        bvmin.Dtsdata.MonitorDigitalInputs = false;
                        bvmin.Focus();
                        bvmin.Select();

                        bv.Dtsdata.Stop();
                        bvmax.Dtsdata.Stop();
                        bvmin.Dtsdata.Start();
                        break;
                    }
                case 2:
                    {
                        bvmax = (BasicValuesAC)e.TabPage.Controls["uc_MaxValues"];

                        bvmax.Dtsdata.Monitorbasics = false;
                        bvmax.Dtsdata.Monitordemands = false;
                        bvmax.Dtsdata.Monitorenergies = false;
                        bvmax.Dtsdata.Monitormaximums = true;
                        bvmax.Dtsdata.Monitorminimums = false;
                        bvmax.Dtsdata.MonitorIDs = false;
                        bvmax.Dtsdata.MonitorDigitalInputs = false;
                        bvmax.Focus();
                        bvmax.Select();

                        bv.Dtsdata.Stop();
                        bvmin.Dtsdata.Stop();
                        bvmax.Dtsdata.Start();
                        break;
                    }
                case 3:
                    {
                        de = (DemandEnergyValuesAC)e.TabPage.Controls["uc_demandEnergyValues"];

                        // Demand/Energy runs on the main data object, so the flags are set through
                        // bv rather than de, with the same groups as the Instantaneous tab.
                        bv.Dtsdata.Monitorbasics = true;
                        bv.Dtsdata.Monitordemands = true;
                        bv.Dtsdata.Monitorenergies = true;
                        bv.Dtsdata.Monitormaximums = false;
                        bv.Dtsdata.Monitorminimums = false;
                        bv.Dtsdata.MonitorIDs = false;
                        bv.Dtsdata.MonitorDigitalInputs = false;
                        de.Focus();
                        de.Select();

                        bvmin.Dtsdata.Stop();
                        bvmax.Dtsdata.Stop();
                        bv.Dtsdata.Start();
                        break;
                    }
                        
                case 4:
                    {
                        digitalInputsMonitor = (DigitalInputsMonitor)e.TabPage.Controls["DigitalInputsUserControl"];

                        // Digital Inputs also uses the main data object and polls only IDs and
                        // digital inputs.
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
                    }
                case 5:
                    {
                        id = (Identification)e.TabPage.Controls["uc_Identification"];

                        // Identification polls only IDs on the main data object; the key
                        // "uc_Identification" above matches "uc_identification" because key lookup
                        // ignores case.
                        bv.Dtsdata.Monitorbasics = false;
                        bv.Dtsdata.Monitordemands = false;
                        bv.Dtsdata.Monitorenergies = false;
                        bv.Dtsdata.Monitormaximums = false;
                        bv.Dtsdata.Monitorminimums = false;
                        bv.Dtsdata.MonitorIDs = true;
                        bv.Dtsdata.MonitorDigitalInputs = false;
                        id.Focus();
                        id.Select();

                        bvmin.Dtsdata.Stop();
                        bvmax.Dtsdata.Stop();
                        bv.Dtsdata.Start();
                        break;
                    }
            }
        }

        /// <summary>
        /// Selects the Instantaneous tab, then starts the main data object with the same groups as
        /// case 0 of the Selected handler, and finally enables data logging on the instantaneous
        /// view. If Dtsdata is still null here, bv.Dtsdata is null and the first flag assignment
        /// throws.
        /// </summary>
        private void MonitorValues_Load(object sender, EventArgs e)
        {
            tabs_MonitorPages.SelectedIndex = 0;
            bv.Dtsdata.Monitorbasics = true;
            bv.Dtsdata.Monitordemands = true;
            bv.Dtsdata.Monitorenergies = true;
            bv.Dtsdata.Monitormaximums = false;
            bv.Dtsdata.Monitorminimums = false;
            bv.Dtsdata.Start();
            uc_BasicValues.DataLoggingEnabled = true;
        }

        private void uc_BasicValues_Load(object sender, EventArgs e)
        {

        }

        private void MonitorValuesAC_Enter(object sender, EventArgs e)
        {
            
        }

        private void tabs_MonitorPages_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Runs before the tab changes. While the main object reports that logging is in progress,
        /// any page other than Instantaneous or Demand/Energy is refused with a message and
        /// e.Cancel. The Selected handler then does not run, so the data objects keep running as
        /// they were.
        /// </summary>
        private void tabs_MonitorPages_Selecting(object sender, TabControlCancelEventArgs e)
        {
            if (Dtsdata.DataLoggingInProgress)
            {
                if ((e.TabPage != tab_Instantaneous) && (e.TabPage != tab_DemandEnergy))
                {
                    MessageBox.Show("Data logging is currently in progress and so only the Instantaneous and Demand/Energy values can be monitored");
                    e.Cancel = true;
                }
            }
        }
    }
    /// <summary>
    /// Value type that pairs a name and an abbreviation with two unsigned counts, all set by its
    /// constructor.
    /// </summary>
    struct quantity
    {
        public string Name, Abbreviation;
        public uint Subgroup, Instances;
        public quantity(string name, string abbr, uint subgroup, uint instances)
        {
            Name = name;
            Abbreviation = abbr;
            Subgroup = subgroup;
            Instances = instances;
        }
    }
}
