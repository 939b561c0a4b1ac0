/*
 * Shows a device's readings in five tabs: Instantaneous, Minimum, Maximum, Digital Inputs and
 * Identification. The owner sets the three DTS305Data objects through Dtsdata, Dtsmindata and
 * Dtsmaxdata, and each setter passes its object on to the child controls. When a tab is selected,
 * the matching data object gets its Monitor flags set, the other data objects are stopped, and the
 * one behind the shown page is started. While data logging is in progress, only the Instantaneous
 * tab can be selected.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace NorvaZa 
{
  public partial class MonitorValuesDC3Phase :
           UserControl
  {
    /// <summary>
    /// Taken from the tab pages in the constructor and fetched again from the selected page in
    /// tabs_MonitorPages_Selected.
    /// </summary>
    private BasicValuesDC3Phase bv = null;
    private BasicValuesDC3Phase bvmin = null;
    private BasicValuesDC3Phase bvmax = null;
    private Identification id = null;
    /// <summary>
    /// Instantaneous data; it also backs the Digital Inputs and Identification tabs, which poll
    /// through bv.Dtsdata.
    /// </summary>
    private DTS305Data dtsdata = null;
    public DTS305Data Dtsdata
    {
      set
      {
        // The value is stored even when null; bv and id get it only if it is non-null, but
        // DigitalInputsUserControl always gets it.
        dtsdata = value;
        if (bv != null && dtsdata != null)
        {
          bv.Dtsdata = dtsdata;
        }
        if (id != null && dtsdata != null)
        {
          id.Dtsdata = dtsdata;
        }
        DigitalInputsUserControl.Dtsdata = dtsdata;

      }
      get
      {
        return dtsdata;
      }
    }

    private DigitalInputsMonitor digitalInputsMonitor = null;
    private DTS305Data dtsmindata = null;
    public DTS305Data Dtsmindata
    {
      set
      {
        // Feeds only the Minimum page; the Maximum page is fed the same way by Dtsmaxdata.
        dtsmindata = value;
        if (bvmin != null && dtsmindata != null)
        {
          bvmin.Dtsdata = dtsmindata;
        }
      }
      get
      {
        return dtsmindata;
      }
    }

    private DTS305Data dtsmaxdata = null;
    public DTS305Data Dtsmaxdata
    {
      set
      {
        dtsmaxdata = value;
        if (bvmax != null && dtsmaxdata != null)
        {
          bvmax.Dtsdata = dtsmaxdata;
        }
      }
      get
      {
        return dtsmaxdata;
      }
    }

    private bool factory = false;
    public bool Factory
    {
      set
      {
        factory = value;
        // Passes the flag on to the Identification control that the constructor looked up.
        id.Factory = value;
      }
      get
      {
        return factory;
      }
    }

    #region DataCollectorFormStuff
    public MonitorValuesDC3Phase()
    {
      InitializeComponent();

      // The dtsdata field is still null here, so each page gets null until the owner calls the
      // Dtsdata, Dtsmindata and Dtsmaxdata setters.
      bv = (BasicValuesDC3Phase)tab_Instantaneous.Controls["uc_BasicValues"];
      bv.Demand_Visible = false;
      bv.ResetMinMax_Visible = false;
      bv.Energy_Visible = true;
      bv.Dtsdata = dtsdata;

      bvmin = (BasicValuesDC3Phase)tab_Minimum.Controls["uc_MinValues"];
      bvmin.Dtsdata = dtsdata;
      // The Minimum and Maximum pages show the demand section and the reset button and hide
      // energy, the opposite of the Instantaneous page.
      bvmin.Demand_Visible = true;
      bvmin.ResetMinMax_Visible = true;
      bvmin.Energy_Visible = false;
      bvmin.ResetMinMax_Clicked += new EventHandler(bvmin_ResetMinMax_Clicked);

      bvmax = (BasicValuesDC3Phase)tab_Maximum.Controls["uc_MaxValues"];
      bvmax.Dtsdata = dtsdata;
      bvmax.Demand_Visible = true;
      bvmax.ResetMinMax_Visible = true;
      bvmax.Energy_Visible = false;
      bvmax.ResetMinMax_Clicked += new EventHandler(bvmax_ResetMinMax_Clicked);

      id = (Identification)tab_Identification.Controls["uc_Identification"];
      id.Dtsdata = dtsdata;
    }

    /// <summary>
    /// Both reset buttons act on dtsdata, the instantaneous data object, not on dtsmaxdata or
    /// dtsmindata.
    /// </summary>
    void bvmax_ResetMinMax_Clicked(object sender, EventArgs e)
    {
      dtsdata.resetMaximums();
    }

    void bvmin_ResetMinMax_Clicked(object sender, EventArgs e)
    {
      dtsdata.resetMinimums();
    }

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
    /// Tab indexes follow the order the designer adds the pages: 0 Instantaneous, 1 Minimum, 2
    /// Maximum, 3 Digital Inputs, 4 Identification. For example, selecting Maximum sets only
    /// Monitormaximums on bvmax's data, stops the bv and bvmin data, then starts bvmax's data.
    /// Every case reads .Dtsdata, so the data setters must have run before any tab is selected.
    /// </summary>
    private void tabs_MonitorPages_Selected(object sender, TabControlEventArgs e)
    {
      switch (e.TabPageIndex)
      {
        case 0:
          bv = (BasicValuesDC3Phase)e.TabPage.Controls["uc_BasicValues"];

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
          bvmin = (BasicValuesDC3Phase)e.TabPage.Controls["uc_MinValues"];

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
          bvmax = (BasicValuesDC3Phase)e.TabPage.Controls["uc_MaxValues"];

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

        // Digital inputs are polled through the instantaneous data object, which
        // DigitalInputsUserControl shares through the Dtsdata setter.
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

          // This case does not touch MonitorDigitalInputs, so the flag keeps whatever value an
          // earlier visit to index 3 gave it.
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

      }
    }

    private void MonitorValues_Load(object sender, EventArgs e)
    {
      // Runs on Load, so Dtsdata must already be set. Unlike case 0, demands are not monitored
      // here. Logging is turned on only for the Instantaneous page.
      tabs_MonitorPages.SelectedIndex = 0;
      bv.Dtsdata.Monitorbasics = true;
      bv.Dtsdata.Monitordemands = false;
      bv.Dtsdata.Monitorenergies = true;
      bv.Dtsdata.Monitormaximums = false;
      bv.Dtsdata.Monitorminimums = false;
      bv.Dtsdata.Start();
      uc_BasicValues.DataLoggingEnabled = true;
    }

    private void tabs_MonitorPages_Selecting(object sender, TabControlCancelEventArgs e)
    {
      // While logging runs, selecting any page other than Instantaneous is cancelled, so the
      // current tab stays and Selected does not fire. Dtsdata must be non-null for this check.
      if (Dtsdata.DataLoggingInProgress)
      {
        if (e.TabPage != tab_Instantaneous)
        {
          MessageBox.Show("Data logging is currently in progress and so only the Instantaneous values can be monitored");
          e.Cancel = true;
        }
      }
    }
    #endregion DataCollectorFormStuff
  }
}
