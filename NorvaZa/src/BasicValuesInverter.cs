/*
 * Shows live, minimum and maximum electrical readings from one DTS305Data as a grid of value
 * boxes, split between a Panel group (a, b and total or average columns, plus neutral current and
 * demand) and an Inverter group (the c column). The data object raises PropertyChanged, possibly
 * off the UI thread; dtsdata_PropertyChanged either queues the property name onto the UI thread or
 * runs SetPropertyVal directly, and SetPropertyVal maps that name to one label. refreshUnits
 * rebuilds unit captions from the data object's multipliers, and makeValuesInvisible hides every
 * value box so numbers in old units vanish until new ones arrive. Toggling the secondaries check
 * box and focus entering the control both run that hide-then-relabel sequence. Dtsdata must be
 * assigned before the control gets focus or the logging button is clicked, because those paths
 * read it without a null check.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;

namespace NorvaZa
{
  /// <summary>
  /// Shows panel and inverter readings from one DTS305Data. Value boxes start hidden and fill in as
  /// property-change notifications arrive.
  /// </summary>
  public class BasicValuesInverter : UserControl
  {
    public delegate EventHandler Reset_Clicked_Handler();
    /// <summary>
    /// Signature used to queue SetPropertyVal onto the UI thread with the property name.
    /// </summary>
    private delegate void SetPropertyValue(string PropertyName);

    /// <summary>
    /// Raised only by btn_Reset_Click, with this control as sender and a fresh empty EventArgs, so
    /// handlers learn nothing about which readings to reset.
    /// </summary>
    public event EventHandler Reset_Clicked;

    /// <summary>
    /// demand_Visible also gates lbl_Pdtot inside SetPropertyVal, and a bool field starts false, so
    /// the demand box stays hidden until a caller sets Demand_Visible to true. Until that setter
    /// runs, the demand caption and units keep their designer visibility.
    /// </summary>
    private Boolean reset_Visible, demand_Visible;
    /// <summary>
    /// Every reading, unit multiplier and logging state is read from this object, and the check box
    /// writes ShowAsSecondaries back into it.
    /// </summary>
    private DTS305Data dtsdata;

    /// <summary>
    /// Shows or hides the Reset button.
    /// </summary>
    public bool Reset_Visible
    {
      get { return this.reset_Visible; }
      set
      {
        // The field and the button stay in step only through this setter; the designer leaves the
        // button visible, so it shows until the property is first set to false.
        this.reset_Visible = value;
        this.btn_Reset.Visible = this.reset_Visible;
      }
    }

    /// <summary>
    /// Hides the demand caption, value box and units together.
    /// </summary>
    public bool Demand_Visible
    {
      get { return this.demand_Visible; }
      set
      {
        this.demand_Visible = value;
        this.lbl_Pd.Visible = this.demand_Visible;
        this.lbl_Pdtot.Visible = this.demand_Visible;
        this.lbl_PdUnits.Visible = this.demand_Visible;
      }
    }

    /// <summary>
    /// Getter and setter work on the same field that Load, Enter, the finalizer and the logging
    /// handlers read, so replacing the object redirects all of them at once.
    /// </summary>
    public DTS305Data Dtsdata
    {
      get { return this.dtsdata; }
      set
      {
        // The field is stored even when null; Load and the finalizer then skip their work, but
        // Enter and the logging button would dereference it.
        this.dtsdata = value;
        // Subscribes only when a non-null object is given.
        if (value != null) dtsdata.PropertyChanged += new PropertyChangedEventHandler(dtsdata_PropertyChanged);
      }
    }

    /// <summary>
    /// Auto-property with no side effects: setting it changes nothing on screen until
    /// SetStartStopDataLoggingButton runs.
    /// </summary>
    public bool DataLoggingEnabled { get; set; }

    /// <summary>
    /// The neutral current caption and units stay hidden until SetPropertyVal finds the device
    /// supports them.
    /// </summary>
    public BasicValuesInverter()
    {
      // Must run first, because the next lines and every handler touch controls that
      // InitializeComponent creates.
      this.InitializeComponent();
      this.labelINeutral.Visible = false;
      this.lbl_INeutralUnits.Visible = false;
      // The logging button is hidden until a caller enables logging and focus enters the control.
      this.DataLoggingEnabled = false;
    }

    /// <summary>
    /// A new delegate with the same target and method removes the earlier subscription, because
    /// delegate equality compares target and method.
    /// </summary>
    ~BasicValuesInverter()
    {
      // Runs on the finalizer thread, not the UI thread, and detaches only from whatever object
      // dtsdata holds at that moment.
      if (this.dtsdata != null)
        this.dtsdata.PropertyChanged -= new PropertyChangedEventHandler(this.dtsdata_PropertyChanged);
    }

    /// <summary>
    /// Fires once, when the control is first loaded; with a null dtsdata it does nothing, so units
    /// keep their designer texts and value boxes stay hidden.
    /// </summary>
    private void BasicValues_Load(object sender, EventArgs e)
    {
      if (this.dtsdata != null)
      {
        this.dtsdata.PropertyChanged += new PropertyChangedEventHandler(this.dtsdata_PropertyChanged);
        // Setting Checked here raises CheckedChanged if the value differs, which writes
        // ShowAsSecondaries back and hides the value boxes.
        this.chk_ReportSecondaries.Checked = this.dtsdata.ShowAsSecondaries;
        // Disabling the box leaves its Checked state as read from the data object, so a device
        // that cannot switch still shows which mode it is in.
        this.chk_ReportSecondaries.Enabled = this.dtsdata.CanUseShowAsSecondaries;
        // Called after Checked is set, so the multipliers read here belong to the current mode. If
        // Checked changed, CheckedChanged has already refreshed the units once and this repeats
        // it.
        refreshUnits();
      }
    }
    /// <summary>
    /// Handles changes from DTS305Data, which may be raised on a worker thread. The lock only
    /// serializes choosing between queueing and running directly. A queued update runs later on the
    /// UI thread, outside the lock.
    /// </summary>
    private void dtsdata_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
      // Locks on the control instance itself, so any other code that locks this control contends
      // with these notifications.
      lock (this)
      {
        // InvokeRequired is false on the UI thread. It is also false when neither this control nor
        // any parent has a window handle, so the update then runs directly on the calling thread.
        if (this.InvokeRequired)
        {
          // The delegate carries only the property name, matching SetPropertyVal's single
          // parameter.
          SetPropertyValue m = new SetPropertyValue(SetPropertyVal);
          // BeginInvoke needs this control's own handle. Without one the change is dropped instead
          // of throwing, and the label catches up on the next change of that property.
          if (this.IsHandleCreated)
          {
            // This is asynchronous, so the device thread never waits on the UI. Only the name is
            // queued, and the value is read when the update runs, so it may be newer than the one
            // that raised the event.
            this.BeginInvoke(m, e.PropertyName);
          }
        }
        else
        {
          // On the UI thread, or when no control in the parent chain has a handle yet, the labels
          // are written synchronously while the lock is still held.
          SetPropertyVal(e.PropertyName);
        }
      }
    }
    /// <summary>
    /// Maps one property name to its value box. Live, Min_T_ and Max_T_ names write the same label,
    /// so the box shows whichever of the three arrived last.
    /// </summary>
    private void SetPropertyVal(string propname)
    {
      //Need to check to see if the neutral current should be shown
      bool showINeutral = this.dtsdata.S_DTSFWVersion < 2.4 ||
          this.dtsdata.MEAModelID == 120758 ? false : true;
      //Update labelINeutral and lbl_INeutralUnits visibility
      if (showINeutral)
      {
        // Because || binds tighter than ?:, showINeutral is true only when S_DTSFWVersion is at
        // least 2.4 and MEAModelID is not 120758. Example: version 2.5 with another model gives
        // true; version 2.3 with any model gives false. It is evaluated on every call before the
        // switch, so any property name can reveal the caption, and nothing here ever hides it
        // again.
        this.labelINeutral.Visible = true;
        this.lbl_INeutralUnits.Visible = true;
      }

      // Case labels must match the raised property names exactly, including case, as in
      // "Min_T_Ptotd". A name with no case changes nothing.
      switch (propname)
      {
        case "T_vlna":
          // Every case sets Visible because makeValuesInvisible hides all boxes on a unit switch
          // or on Enter. A box reappears only once a value in the current units arrives.
          this.lbl_Vlna.Visible = true;
          // The property value is assigned straight to Text, so any number formatting or rounding
          // is whatever DTS305Data returns.
          this.lbl_Vlna.Text = this.dtsdata.T_vlna;
          break;
        case "T_vlnb":
          this.lbl_Vlnb.Visible = true;
          this.lbl_Vlnb.Text = this.dtsdata.T_vlnb;
          break;
        // The c boxes live in InverterGroupBox while the a, b and avg or tot boxes live in
        // PanelGroupBox, so every c case fills the Inverter column.
        case "T_vlnc":
          this.lbl_Vlnc.Visible = true;
          this.lbl_Vlnc.Text = this.dtsdata.T_vlnc;
          break;
        case "T_vlnavg":
          this.lbl_Vlnavg.Visible = true;
          this.lbl_Vlnavg.Text = this.dtsdata.T_vlnavg;
          break;
        // Line-to-line pair names map to column boxes in order: vllab to Vlla, vllbc to Vllb,
        // vllca to Vllc.
        case "T_vllab":
          this.lbl_Vlla.Visible = true;
          this.lbl_Vlla.Text = this.dtsdata.T_vllab;
          break;
        case "T_vllbc":
          this.lbl_Vllb.Visible = true;
          this.lbl_Vllb.Text = this.dtsdata.T_vllbc;
          break;
        case "T_vllca":
          this.lbl_Vllc.Visible = true;
          this.lbl_Vllc.Text = this.dtsdata.T_vllca;
          break;
        case "T_vllavg":
          this.lbl_Vllavg.Visible = true;
          this.lbl_Vllavg.Text = this.dtsdata.T_vllavg;
          break;

        // Current, frequency, power and power-factor groups below follow the same pattern: a, b, c
        // to their column boxes and tot or avg to the right-hand Panel box.
        case "T_ia":
          this.lbl_Ia.Visible = true;
          this.lbl_Ia.Text = this.dtsdata.T_ia;
          break;
        case "T_ib":
          this.lbl_Ib.Visible = true;
          this.lbl_Ib.Text = this.dtsdata.T_ib;
          break;
        case "T_ic":
          this.lbl_Ic.Visible = true;
          this.lbl_Ic.Text = this.dtsdata.T_ic;
          break;
        case "T_itot":
          this.lbl_Itot.Visible = true;
          this.lbl_Itot.Text = this.dtsdata.T_itot;
          break;
        // The value box stays hidden on devices where the neutral current is not shown, even if
        // the property is raised.
        case "T_iNeutral":
          if (showINeutral)
          {
            this.lbl_INeutral.Visible = true;
            this.lbl_INeutral.Text = this.dtsdata.T_iNeutral;
          }
          break;

        case "T_frqa":
          this.lbl_Fa.Visible = true;
          this.lbl_Fa.Text = this.dtsdata.T_frqa;
          break;
        case "T_frqb":
          this.lbl_Fb.Visible = true;
          this.lbl_Fb.Text = this.dtsdata.T_frqb;
          break;
        case "T_frqc":
          this.lbl_Fc.Visible = true;
          this.lbl_Fc.Text = this.dtsdata.T_frqc;
          break;
        case "T_frqavg":
          this.lbl_Favg.Visible = true;
          this.lbl_Favg.Text = this.dtsdata.T_frqavg;
          break;

        // Active power cases; their unit label shares P_PrimaryUnitMultiplier with apparent,
        // reactive and demand power in refreshUnits.
        case "T_pa":
          this.lbl_Pa.Visible = true;
          this.lbl_Pa.Text = this.dtsdata.T_pa;
          break;
        case "T_pb":
          this.lbl_Pb.Visible = true;
          this.lbl_Pb.Text = this.dtsdata.T_pb;
          break;
        case "T_pc":
          this.lbl_Pc.Visible = true;
          this.lbl_Pc.Text = this.dtsdata.T_pc;
          break;
        case "T_ptot":
          this.lbl_Ptot.Visible = true;
          this.lbl_Ptot.Text = this.dtsdata.T_ptot;
          break;
        case "T_sa":
          this.lbl_Sa.Visible = true;
          this.lbl_Sa.Text = this.dtsdata.T_sa;
          break;
        case "T_sb":
          this.lbl_Sb.Visible = true;
          this.lbl_Sb.Text = this.dtsdata.T_sb;
          break;
        case "T_sc":
          this.lbl_Sc.Visible = true;
          this.lbl_Sc.Text = this.dtsdata.T_sc;
          break;
        case "T_stot":
          this.lbl_Stot.Visible = true;
          this.lbl_Stot.Text = this.dtsdata.T_stot;
          break;

        case "T_qa":
          this.lbl_Qa.Visible = true;
          this.lbl_Qa.Text = this.dtsdata.T_qa;
          break;
        case "T_qb":
          this.lbl_Qb.Visible = true;
          this.lbl_Qb.Text = this.dtsdata.T_qb;
          break;
        case "T_qc":
          this.lbl_Qc.Visible = true;
          this.lbl_Qc.Text = this.dtsdata.T_qc;
          break;
        case "T_qtot":
          this.lbl_Qtot.Visible = true;
          this.lbl_Qtot.Text = this.dtsdata.T_qtot;
          break;

        // Power factor boxes have no visible unit label; lbl_PFunits stays hidden and refreshUnits
        // never sets it.
        case "T_pfa":
          this.lbl_PFa.Visible = true;
          this.lbl_PFa.Text = this.dtsdata.T_pfa;
          break;
        case "T_pfb":
          this.lbl_PFb.Visible = true;
          this.lbl_PFb.Text = this.dtsdata.T_pfb;
          break;
        case "T_pfc":
          this.lbl_PFc.Visible = true;
          this.lbl_PFc.Text = this.dtsdata.T_pfc;
          break;
        case "T_pfavg":
          this.lbl_PFavg.Visible = true;
          this.lbl_PFavg.Text = this.dtsdata.T_pfavg;
          break;
        case "T_ptotd":
          // The live demand name is lower-case ptotd while the min and max names use Ptotd, and
          // each must match the name the data object actually raises.
          this.lbl_Pdtot.Visible = this.demand_Visible;
          this.lbl_Pdtot.Text = this.dtsdata.T_ptotd;
          break;

        // Min cases reuse the live boxes, so adding a reading means adding a box that appears in
        // all three blocks and in makeValuesInvisible.
        case "Min_T_vlna":
          this.lbl_Vlna.Visible = true;
          this.lbl_Vlna.Text = this.dtsdata.Min_T_vlna;
          break;
        case "Min_T_vlnb":
          this.lbl_Vlnb.Visible = true;
          this.lbl_Vlnb.Text = this.dtsdata.Min_T_vlnb;
          break;
        case "Min_T_vlnc":
          this.lbl_Vlnc.Visible = true;
          this.lbl_Vlnc.Text = this.dtsdata.Min_T_vlnc;
          break;
        case "Min_T_vlnavg":
          this.lbl_Vlnavg.Visible = true;
          this.lbl_Vlnavg.Text = this.dtsdata.Min_T_vlnavg;
          break;
        case "Min_T_vllab":
          this.lbl_Vlla.Visible = true;
          this.lbl_Vlla.Text = this.dtsdata.Min_T_vllab;
          break;
        case "Min_T_vllbc":
          this.lbl_Vllb.Visible = true;
          this.lbl_Vllb.Text = this.dtsdata.Min_T_vllbc;
          break;
        case "Min_T_vllca":
          this.lbl_Vllc.Visible = true;
          this.lbl_Vllc.Text = this.dtsdata.Min_T_vllca;
          break;
        case "Min_T_vllavg":
          this.lbl_Vllavg.Visible = true;
          this.lbl_Vllavg.Text = this.dtsdata.Min_T_vllavg;
          break;

        case "Min_T_ia":
          this.lbl_Ia.Visible = true;
          this.lbl_Ia.Text = this.dtsdata.Min_T_ia;
          break;
        case "Min_T_ib":
          this.lbl_Ib.Visible = true;
          this.lbl_Ib.Text = this.dtsdata.Min_T_ib;
          break;
        case "Min_T_ic":
          this.lbl_Ic.Visible = true;
          this.lbl_Ic.Text = this.dtsdata.Min_T_ic;
          break;
        case "Min_T_itot":
          this.lbl_Itot.Visible = true;
          this.lbl_Itot.Text = this.dtsdata.Min_T_itot;
          break;
        // Gated by showINeutral exactly as the live neutral case, so a min value cannot reveal the
        // box on devices where the caption stays hidden.
        case "Min_T_iNeutral":
          if (showINeutral)
          {
            this.lbl_INeutral.Visible = true;
            this.lbl_INeutral.Text = this.dtsdata.Min_T_iNeutral;
          }
          break;

        case "Min_T_frqa":
          this.lbl_Fa.Visible = true;
          this.lbl_Fa.Text = this.dtsdata.Min_T_frqa;
          break;
        case "Min_T_frqb":
          this.lbl_Fb.Visible = true;
          this.lbl_Fb.Text = this.dtsdata.Min_T_frqb;
          break;
        case "Min_T_frqc":
          this.lbl_Fc.Visible = true;
          this.lbl_Fc.Text = this.dtsdata.Min_T_frqc;
          break;
        case "Min_T_frqavg":
          this.lbl_Favg.Visible = true;
          this.lbl_Favg.Text = this.dtsdata.Min_T_frqavg;
          break;

        case "Min_T_pa":
          this.lbl_Pa.Visible = true;
          this.lbl_Pa.Text = this.dtsdata.Min_T_pa;
          break;
        case "Min_T_pb":
          this.lbl_Pb.Visible = true;
          this.lbl_Pb.Text = this.dtsdata.Min_T_pb;
          break;
        case "Min_T_pc":
          this.lbl_Pc.Visible = true;
          this.lbl_Pc.Text = this.dtsdata.Min_T_pc;
          break;
        case "Min_T_ptot":
          this.lbl_Ptot.Visible = true;
          this.lbl_Ptot.Text = this.dtsdata.Min_T_ptot;
          break;

        case "Min_T_sa":
          this.lbl_Sa.Visible = true;
          this.lbl_Sa.Text = this.dtsdata.Min_T_sa;
          break;
        case "Min_T_sb":
          this.lbl_Sb.Visible = true;
          this.lbl_Sb.Text = this.dtsdata.Min_T_sb;
          break;
        case "Min_T_sc":
          this.lbl_Sc.Visible = true;
          this.lbl_Sc.Text = this.dtsdata.Min_T_sc;
          break;
        case "Min_T_stot":
          this.lbl_Stot.Visible = true;
          this.lbl_Stot.Text = this.dtsdata.Min_T_stot;
          break;

        case "Min_T_qa":
          this.lbl_Qa.Visible = true;
          this.lbl_Qa.Text = this.dtsdata.Min_T_qa;
          break;
        case "Min_T_qb":
          this.lbl_Qb.Visible = true;
          this.lbl_Qb.Text = this.dtsdata.Min_T_qb;
          break;
        case "Min_T_qc":
          this.lbl_Qc.Visible = true;
          this.lbl_Qc.Text = this.dtsdata.Min_T_qc;
          break;
        case "Min_T_qtot":
          this.lbl_Qtot.Visible = true;
          this.lbl_Qtot.Text = this.dtsdata.Min_T_qtot;
          break;

        case "Min_T_pfa":
          this.lbl_PFa.Visible = true;
          this.lbl_PFa.Text = this.dtsdata.Min_T_pfa;
          break;
        case "Min_T_pfb":
          this.lbl_PFb.Visible = true;
          this.lbl_PFb.Text = this.dtsdata.Min_T_pfb;
          break;
        case "Min_T_pfc":
          this.lbl_PFc.Visible = true;
          this.lbl_PFc.Text = this.dtsdata.Min_T_pfc;
          break;
        case "Min_T_pfavg":
          this.lbl_PFavg.Visible = true;
          this.lbl_PFavg.Text = this.dtsdata.Min_T_pfavg;
          break;

        // Visibility follows Demand_Visible here, so hidden demand stays hidden when min values
        // arrive.
        case "Min_T_Ptotd":
          this.lbl_Pdtot.Visible = this.demand_Visible;
          this.lbl_Pdtot.Text = this.dtsdata.Min_T_Ptotd;
          break;

        // Max cases mirror the min block name for name; any name missing here simply leaves the
        // box at its previous text.
        case "Max_T_vlna":
          this.lbl_Vlna.Visible = true;
          this.lbl_Vlna.Text = this.dtsdata.Max_T_vlna;
          break;
        case "Max_T_vlnb":
          this.lbl_Vlnb.Visible = true;
          this.lbl_Vlnb.Text = this.dtsdata.Max_T_vlnb;
          break;
        case "Max_T_vlnc":
          this.lbl_Vlnc.Visible = true;
          this.lbl_Vlnc.Text = this.dtsdata.Max_T_vlnc;
          break;
        case "Max_T_vlnavg":
          this.lbl_Vlnavg.Visible = true;
          this.lbl_Vlnavg.Text = this.dtsdata.Max_T_vlnavg;
          break;
        case "Max_T_vllab":
          this.lbl_Vlla.Visible = true;
          this.lbl_Vlla.Text = this.dtsdata.Max_T_vllab;
          break;
        case "Max_T_vllbc":
          this.lbl_Vllb.Visible = true;
          this.lbl_Vllb.Text = this.dtsdata.Max_T_vllbc;
          break;
        case "Max_T_vllca":
          this.lbl_Vllc.Visible = true;
          this.lbl_Vllc.Text = this.dtsdata.Max_T_vllca;
          break;
        case "Max_T_vllavg":
          this.lbl_Vllavg.Visible = true;
          this.lbl_Vllavg.Text = this.dtsdata.Max_T_vllavg;
          break;

        case "Max_T_ia":
          this.lbl_Ia.Visible = true;
          this.lbl_Ia.Text = this.dtsdata.Max_T_ia;
          break;
        case "Max_T_ib":
          this.lbl_Ib.Visible = true;
          this.lbl_Ib.Text = this.dtsdata.Max_T_ib;
          break;
        case "Max_T_ic":
          this.lbl_Ic.Visible = true;
          this.lbl_Ic.Text = this.dtsdata.Max_T_ic;
          break;
        case "Max_T_itot":
          this.lbl_Itot.Visible = true;
          this.lbl_Itot.Text = this.dtsdata.Max_T_itot;
          break;
        // Same neutral gate as the live and min cases.
        case "Max_T_iNeutral":
          if (showINeutral)
          {
            this.lbl_INeutral.Visible = true;
            this.lbl_INeutral.Text = this.dtsdata.Max_T_iNeutral;
          }
          break;

        case "Max_T_frqa":
          this.lbl_Fa.Visible = true;
          this.lbl_Fa.Text = this.dtsdata.Max_T_frqa;
          break;
        case "Max_T_frqb":
          this.lbl_Fb.Visible = true;
          this.lbl_Fb.Text = this.dtsdata.Max_T_frqb;
          break;
        case "Max_T_frqc":
          this.lbl_Fc.Visible = true;
          this.lbl_Fc.Text = this.dtsdata.Max_T_frqc;
          break;
        case "Max_T_frqavg":
          this.lbl_Favg.Visible = true;
          this.lbl_Favg.Text = this.dtsdata.Max_T_frqavg;
          break;

        case "Max_T_pa":
          this.lbl_Pa.Visible = true;
          this.lbl_Pa.Text = this.dtsdata.Max_T_pa;
          break;
        case "Max_T_pb":
          this.lbl_Pb.Visible = true;
          this.lbl_Pb.Text = this.dtsdata.Max_T_pb;
          break;
        case "Max_T_pc":
          this.lbl_Pc.Visible = true;
          this.lbl_Pc.Text = this.dtsdata.Max_T_pc;
          break;
        case "Max_T_ptot":
          this.lbl_Ptot.Visible = true;
          this.lbl_Ptot.Text = this.dtsdata.Max_T_ptot;
          break;

        case "Max_T_sa":
          this.lbl_Sa.Visible = true;
          this.lbl_Sa.Text = this.dtsdata.Max_T_sa;
          break;
        case "Max_T_sb":
          this.lbl_Sb.Visible = true;
          this.lbl_Sb.Text = this.dtsdata.Max_T_sb;
          break;
        case "Max_T_sc":
          this.lbl_Sc.Visible = true;
          this.lbl_Sc.Text = this.dtsdata.Max_T_sc;
          break;
        case "Max_T_stot":
          this.lbl_Stot.Visible = true;
          this.lbl_Stot.Text = this.dtsdata.Max_T_stot;
          break;

        case "Max_T_qa":
          this.lbl_Qa.Visible = true;
          this.lbl_Qa.Text = this.dtsdata.Max_T_qa;
          break;
        case "Max_T_qb":
          this.lbl_Qb.Visible = true;
          this.lbl_Qb.Text = this.dtsdata.Max_T_qb;
          break;
        case "Max_T_qc":
          this.lbl_Qc.Visible = true;
          this.lbl_Qc.Text = this.dtsdata.Max_T_qc;
          break;
        case "Max_T_qtot":
          this.lbl_Qtot.Visible = true;
          this.lbl_Qtot.Text = this.dtsdata.Max_T_qtot;
          break;

        case "Max_T_pfa":
          this.lbl_PFa.Visible = true;
          this.lbl_PFa.Text = this.dtsdata.Max_T_pfa;
          break;
        case "Max_T_pfb":
          this.lbl_PFb.Visible = true;
          this.lbl_PFb.Text = this.dtsdata.Max_T_pfb;
          break;
        case "Max_T_pfc":
          this.lbl_PFc.Visible = true;
          this.lbl_PFc.Text = this.dtsdata.Max_T_pfc;
          break;
        case "Max_T_pfavg":
          this.lbl_PFavg.Visible = true;
          this.lbl_PFavg.Text = this.dtsdata.Max_T_pfavg;
          break;

        // Same rule as the min case: a hidden demand row is not shown by max values.
        case "Max_T_Ptotd":
          this.lbl_Pdtot.Visible = this.demand_Visible;
          this.lbl_Pdtot.Text = this.dtsdata.Max_T_Ptotd;
          break;
      }
    }
    /// <summary>
    /// Builds each unit text from a prefix and a base unit. For example, a multiplier of "k" gives
    /// "kV". Apparent, reactive and demand power share the active power multiplier. This replaces
    /// the designer texts such as "Volts".
    /// </summary>
    private void refreshUnits()
    {
      // Both voltage rows use the same V multiplier. Example: a power multiplier of "M" gives
      // "MW", "MVA", "MVAR" and "MW" for demand. Frequency units are not touched, so lbl_Funits
      // keeps its designer text.
      this.lbl_Vlnunits.Text = this.dtsdata.V_PrimaryUnitMultiplier + "V";
      this.lbl_Vllunits.Text = this.dtsdata.V_PrimaryUnitMultiplier + "V";
      this.lbl_Iunits.Text = this.dtsdata.I_PrimaryUnitMultiplier + "A";
      // The neutral units text is refreshed even while the caption is hidden, so it is already
      // correct if SetPropertyVal later reveals it.
      this.lbl_INeutralUnits.Text = this.dtsdata.I_PrimaryUnitMultiplier + "A";
      this.lbl_Punits.Text = this.dtsdata.P_PrimaryUnitMultiplier + "W";
      this.lbl_Sunits.Text = this.dtsdata.P_PrimaryUnitMultiplier + "VA";
      this.lbl_Qunits.Text = this.dtsdata.P_PrimaryUnitMultiplier + "VAR";
      this.lbl_PdUnits.Text = this.dtsdata.P_PrimaryUnitMultiplier + "W";
    }
    /// <summary>
    /// Hides only value boxes, not captions or units. This keeps numbers scaled for the previous
    /// unit choice from sitting next to the new unit labels.
    /// </summary>
    private void makeValuesInvisible()
    {
      // Hides 34 value boxes in all. A new value box must be added here, or it keeps showing a
      // number scaled for the previous units after a mode switch.
      this.lbl_Vlla.Visible = false;
      this.lbl_Vllavg.Visible = false;
      this.lbl_Vllb.Visible = false;
      this.lbl_Vllc.Visible = false;
      this.lbl_Vlna.Visible = false;
      this.lbl_Vlnavg.Visible = false;
      this.lbl_Vlnb.Visible = false;
      this.lbl_Vlnc.Visible = false;
      this.lbl_Ia.Visible = false;
      this.lbl_Ib.Visible = false;
      this.lbl_Ic.Visible = false;
      this.lbl_Itot.Visible = false;
      this.lbl_INeutral.Visible = false;
      this.lbl_Pa.Visible = false;
      this.lbl_Pb.Visible = false;
      this.lbl_Pc.Visible = false;
      this.lbl_Ptot.Visible = false;
      this.lbl_Fa.Visible = false;
      this.lbl_Fb.Visible = false;
      this.lbl_Fc.Visible = false;
      this.lbl_Favg.Visible = false;
      this.lbl_Qa.Visible = false;
      this.lbl_Qb.Visible = false;
      this.lbl_Qc.Visible = false;
      this.lbl_Qtot.Visible = false;
      this.lbl_Sa.Visible = false;
      this.lbl_Sb.Visible = false;
      this.lbl_Sc.Visible = false;
      this.lbl_Stot.Visible = false;
      // Hidden here even when Demand_Visible is true; it comes back with the next demand value,
      // following demand_Visible.
      this.lbl_Pdtot.Visible = false;
      this.lbl_PFa.Visible = false;
      this.lbl_PFavg.Visible = false;
      this.lbl_PFb.Visible = false;
      this.lbl_PFc.Visible = false;
    }
    /// <summary>
    /// Raises Reset_Clicked. The button is visible only when Reset_Visible is true.
    /// </summary>
    private void btn_Reset_Click(object sender, EventArgs e)
    {
      // Copying the delegate to a local first means a subscriber removed after the null check
      // cannot cause a null call.
      EventHandler handler = Reset_Clicked;
      if (handler != null)
        handler(this, new EventArgs());
    }
    /// <summary>
    /// ShowAsSecondaries is written before the units are refreshed, so the unit labels read the
    /// multipliers for the new mode.
    /// </summary>
    private void chk_ReportSecondaries_CheckedChanged(object sender, EventArgs e)
    {
      // Runs for user clicks and for Checked assignments in Load and Enter; assigning the value
      // the box already has raises nothing.
      this.dtsdata.ShowAsSecondaries = this.chk_ReportSecondaries.Checked;
      // Hiding before refreshing units means there is no moment where old numbers sit beside new
      // unit text.
      this.makeValuesInvisible();
      refreshUnits();
    }
    /// <summary>
    /// Re-reads the shared state each time focus enters. ShowAsSecondaries or the logging state may
    /// have changed elsewhere. Unlike Load, this assumes dtsdata is set.
    /// </summary>
    private void BasicValues_Enter(object sender, EventArgs e)
    {
      // This assignment may raise CheckedChanged, which already hides values and refreshes units;
      // the calls below cover the case where Checked did not change.
      this.chk_ReportSecondaries.Checked = this.dtsdata.ShowAsSecondaries;
      this.chk_ReportSecondaries.Enabled = this.dtsdata.CanUseShowAsSecondaries;
      makeValuesInvisible();
      refreshUnits();
      // Refreshing here is what makes a changed DataLoggingEnabled or a logging state changed
      // elsewhere show up.
      SetStartStopDataLoggingButton();
    }
    /// <summary>
    /// The button text is taken from DataLoggingInProgress after the call, so it shows the state
    /// the data object reports, not the state that was requested.
    /// </summary>
    private void StartStopDataLoggingButton_Click(object sender, EventArgs e)
    {
      // The branch reads DataLoggingInProgress before toggling; if StartDataLogging or
      // StopDataLogging throws, the button text below is not refreshed.
      if (dtsdata.DataLoggingInProgress)
        dtsdata.StopDataLogging();
      else
        dtsdata.StartDataLogging();
      SetStartStopDataLoggingButton();
    }
    /// <summary>
    /// Hidden unless DataLoggingEnabled is true. That property is only read here, so a change to it
    /// shows after the next Enter or click.
    /// </summary>
    private void SetStartStopDataLoggingButton()
    {
      this.StartStopDataLoggingButton.Visible = this.DataLoggingEnabled;
      // Text depends only on DataLoggingInProgress, so it updates even while the button is hidden.
      this.StartStopDataLoggingButton.Text = dtsdata.DataLoggingInProgress ? "Stop Data Logging" : "Start Data Logging";
    }

    /// <summary>
    /// Container for designer components; tmr_Basic is the only component added to it, so disposing
    /// it disposes the timer.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Disposes designer components such as the timer, then the control's own resources.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // components is null only if InitializeComponent never ran; child controls are disposed by
      // base.Dispose, not by this container.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Designer layout. Value boxes are black Fixed3D labels with lime text that start hidden;
    /// captions and units are AutoSize labels. Load, Enter, CheckedChanged and the two button Click
    /// events are wired here and, with PropertyChanged, are the control's only entry points.
    /// tmr_Basic is enabled with a 1000 ms interval.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.tmr_Basic = new System.Windows.Forms.Timer(this.components);
      this.gb_Values = new System.Windows.Forms.GroupBox();
      this.labelINeutral = new System.Windows.Forms.Label();
      this.lbl_INeutralUnits = new System.Windows.Forms.Label();
      this.lbl_INeutral = new System.Windows.Forms.Label();
      this.chk_ReportSecondaries = new System.Windows.Forms.CheckBox();
      this.lbl_PFa = new System.Windows.Forms.Label();
      this.lbl_Qa = new System.Windows.Forms.Label();
      this.lbl_Sa = new System.Windows.Forms.Label();
      this.lbl_Pa = new System.Windows.Forms.Label();
      this.lbl_Fa = new System.Windows.Forms.Label();
      this.lbl_Ia = new System.Windows.Forms.Label();
      this.lbl_Vlla = new System.Windows.Forms.Label();
      this.lbl_A = new System.Windows.Forms.Label();
      this.lbl_Vlna = new System.Windows.Forms.Label();
      this.lbl_Pd = new System.Windows.Forms.Label();
      this.lbl_PdUnits = new System.Windows.Forms.Label();
      this.lbl_Pdtot = new System.Windows.Forms.Label();
      this.StartStopDataLoggingButton = new System.Windows.Forms.Button();
      this.btn_Reset = new System.Windows.Forms.Button();
      this.lbl_PFunits = new System.Windows.Forms.Label();
      this.lbl_Qunits = new System.Windows.Forms.Label();
      this.lbl_Sunits = new System.Windows.Forms.Label();
      this.lbl_Punits = new System.Windows.Forms.Label();
      this.lbl_PF = new System.Windows.Forms.Label();
      this.lbl_PFavg = new System.Windows.Forms.Label();
      this.lbl_PFc = new System.Windows.Forms.Label();
      this.lbl_PFb = new System.Windows.Forms.Label();
      this.lbl_Q = new System.Windows.Forms.Label();
      this.lbl_Qtot = new System.Windows.Forms.Label();
      this.lbl_Qc = new System.Windows.Forms.Label();
      this.lbl_Qb = new System.Windows.Forms.Label();
      this.lbl_S = new System.Windows.Forms.Label();
      this.lbl_Stot = new System.Windows.Forms.Label();
      this.lbl_Sc = new System.Windows.Forms.Label();
      this.lbl_Sb = new System.Windows.Forms.Label();
      this.lbl_P = new System.Windows.Forms.Label();
      this.lbl_Ptot = new System.Windows.Forms.Label();
      this.lbl_Pc = new System.Windows.Forms.Label();
      this.lbl_Pb = new System.Windows.Forms.Label();
      this.lbl_Funits = new System.Windows.Forms.Label();
      this.lbl_Iunits = new System.Windows.Forms.Label();
      this.lbl_Vllunits = new System.Windows.Forms.Label();
      this.lbl_Vlnunits = new System.Windows.Forms.Label();
      this.lbl_F = new System.Windows.Forms.Label();
      this.lbl_Favg = new System.Windows.Forms.Label();
      this.lbl_Fc = new System.Windows.Forms.Label();
      this.lbl_Fb = new System.Windows.Forms.Label();
      this.lbl_I = new System.Windows.Forms.Label();
      this.lbl_Itot = new System.Windows.Forms.Label();
      this.lbl_Ic = new System.Windows.Forms.Label();
      this.lbl_Ib = new System.Windows.Forms.Label();
      this.lbl_Vll = new System.Windows.Forms.Label();
      this.lbl_Vllavg = new System.Windows.Forms.Label();
      this.lbl_Vllc = new System.Windows.Forms.Label();
      this.lbl_Vllb = new System.Windows.Forms.Label();
      this.lbl_Vln = new System.Windows.Forms.Label();
      this.lbl_3Ph = new System.Windows.Forms.Label();
      this.lbl_C = new System.Windows.Forms.Label();
      this.lbl_B = new System.Windows.Forms.Label();
      this.lbl_Vlnavg = new System.Windows.Forms.Label();
      this.lbl_Vlnc = new System.Windows.Forms.Label();
      this.lbl_Vlnb = new System.Windows.Forms.Label();
      this.PanelGroupBox = new System.Windows.Forms.GroupBox();
      this.InverterGroupBox = new System.Windows.Forms.GroupBox();
      this.gb_Values.SuspendLayout();
      this.PanelGroupBox.SuspendLayout();
      this.InverterGroupBox.SuspendLayout();
      this.SuspendLayout();
      // 
      // tmr_Basic
      // 
      this.tmr_Basic.Enabled = true;
      this.tmr_Basic.Interval = 1000;
      // 
      // gb_Values
      // 
      this.gb_Values.Controls.Add(this.InverterGroupBox);
      this.gb_Values.Controls.Add(this.PanelGroupBox);
      this.gb_Values.Controls.Add(this.labelINeutral);
      this.gb_Values.Controls.Add(this.lbl_INeutralUnits);
      this.gb_Values.Controls.Add(this.chk_ReportSecondaries);
      this.gb_Values.Controls.Add(this.lbl_Pd);
      this.gb_Values.Controls.Add(this.lbl_PdUnits);
      this.gb_Values.Controls.Add(this.StartStopDataLoggingButton);
      this.gb_Values.Controls.Add(this.btn_Reset);
      this.gb_Values.Controls.Add(this.lbl_Qunits);
      this.gb_Values.Controls.Add(this.lbl_Sunits);
      this.gb_Values.Controls.Add(this.lbl_Punits);
      this.gb_Values.Controls.Add(this.lbl_PF);
      this.gb_Values.Controls.Add(this.lbl_Q);
      this.gb_Values.Controls.Add(this.lbl_S);
      this.gb_Values.Controls.Add(this.lbl_P);
      this.gb_Values.Controls.Add(this.lbl_Funits);
      this.gb_Values.Controls.Add(this.lbl_Iunits);
      this.gb_Values.Controls.Add(this.lbl_Vllunits);
      this.gb_Values.Controls.Add(this.lbl_Vlnunits);
      this.gb_Values.Controls.Add(this.lbl_F);
      this.gb_Values.Controls.Add(this.lbl_I);
      this.gb_Values.Controls.Add(this.lbl_Vll);
      this.gb_Values.Controls.Add(this.lbl_Vln);
      this.gb_Values.Location = new System.Drawing.Point(5, 10);
      this.gb_Values.Name = "gb_Values";
      this.gb_Values.Size = new System.Drawing.Size(856, 492);
      this.gb_Values.TabIndex = 0;
      this.gb_Values.TabStop = false;
      this.gb_Values.Text = "Values";
      // 
      // labelINeutral
      // 
      this.labelINeutral.AutoSize = true;
      this.labelINeutral.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.labelINeutral.Location = new System.Drawing.Point(14, 389);
      this.labelINeutral.Name = "labelINeutral";
      this.labelINeutral.Size = new System.Drawing.Size(142, 24);
      this.labelINeutral.TabIndex = 115;
      this.labelINeutral.Text = "Neutral Current:";
      this.labelINeutral.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // lbl_INeutralUnits
      // 
      this.lbl_INeutralUnits.AutoSize = true;
      this.lbl_INeutralUnits.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lbl_INeutralUnits.Location = new System.Drawing.Point(790, 389);
      this.lbl_INeutralUnits.Name = "lbl_INeutralUnits";
      this.lbl_INeutralUnits.Size = new System.Drawing.Size(59, 24);
      this.lbl_INeutralUnits.TabIndex = 114;
      this.lbl_INeutralUnits.Text = "Amps";
      this.lbl_INeutralUnits.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // lbl_INeutral
      // 
      this.lbl_INeutral.BackColor = System.Drawing.Color.Black;
      this.lbl_INeutral.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.lbl_INeutral.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lbl_INeutral.ForeColor = System.Drawing.Color.Lime;
      this.lbl_INeutral.Location = new System.Drawing.Point(304, 371);
      this.lbl_INeutral.Name = "lbl_INeutral";
      this.lbl_INeutral.Size = new System.Drawing.Size(130, 23);
      this.lbl_INeutral.TabIndex = 113;
      this.lbl_INeutral.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.lbl_INeutral.Visible = false;
      // 
      // chk_ReportSecondaries
      // 
      this.chk_ReportSecondaries.AutoSize = true;
      this.chk_ReportSecondaries.Location = new System.Drawing.Point(232, 455);
      this.chk_ReportSecondaries.Name = "chk_ReportSecondaries";
      this.chk_ReportSecondaries.Size = new System.Drawing.Size(125, 17);
      this.chk_ReportSecondaries.TabIndex = 112;
      this.chk_ReportSecondaries.Text = "View as Secondaries";
      this.chk_ReportSecondaries.UseVisualStyleBackColor = true;
      this.chk_ReportSecondaries.CheckedChanged += new System.EventHandler(this.chk_ReportSecondaries_CheckedChanged);
      // 
      // lbl_PFa
      // 
      this.lbl_PFa.BackColor = System.Drawing.Color.Black;
      this.lbl_PFa.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.lbl_PFa.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lbl_PFa.ForeColor = System.Drawing.Color.Lime;
      this.lbl_PFa.Location = new System.Drawing.Point(16, 305);
      this.lbl_PFa.Name = "lbl_PFa";
      this.lbl_PFa.Size = new System.Drawing.Size(130, 23);
      this.lbl_PFa.TabIndex = 99;
      this.lbl_PFa.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.lbl_PFa.Visible = false;
      // 
      // lbl_Qa
      // 
      this.lbl_Qa.BackColor = System.Drawing.Color.Black;
      this.lbl_Qa.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.lbl_Qa.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lbl_Qa.ForeColor = System.Drawing.Color.Lime;
      this.lbl_Qa.Location = new System.Drawing.Point(16, 269);
      this.lbl_Qa.Name = "lbl_Qa";
      this.lbl_Qa.Size = new System.Drawing.Size(130, 23);
      this.lbl_Qa.TabIndex = 94;
      this.lbl_Qa.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.lbl_Qa.Visible = false;
      // 
      // lbl_Sa
      // 
      this.lbl_Sa.BackColor = System.Drawing.Color.Black;
      this.lbl_Sa.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.lbl_Sa.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lbl_Sa.ForeColor = System.Drawing.Color.Lime;
      this.lbl_Sa.Location = new System.Drawing.Point(16, 229);
      this.lbl_Sa.Name = "lbl_Sa";
      this.lbl_Sa.Size = new System.Drawing.Size(130, 23);
      this.lbl_Sa.TabIndex = 89;
      this.lbl_Sa.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.lbl_Sa.Visible = false;
      // 
      // lbl_Pa
      // 
      this.lbl_Pa.BackColor = System.Drawing.Color.Black;
      this.lbl_Pa.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.lbl_Pa.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lbl_Pa.ForeColor = System.Drawing.Color.Lime;
      this.lbl_Pa.Location = new System.Drawing.Point(16, 193);
      this.lbl_Pa.Name = "lbl_Pa";
      this.lbl_Pa.Size = new System.Drawing.Size(130, 23);
      this.lbl_Pa.TabIndex = 84;
      this.lbl_Pa.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.lbl_Pa.Visible = false;
      // 
      // lbl_Fa
      // 
      this.lbl_Fa.BackColor = System.Drawing.Color.Black;
      this.lbl_Fa.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.lbl_Fa.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lbl_Fa.ForeColor = System.Drawing.Color.Lime;
      this.lbl_Fa.Location = new System.Drawing.Point(16, 156);
      this.lbl_Fa.Name = "lbl_Fa";
      this.lbl_Fa.Size = new System.Drawing.Size(130, 23);
      this.lbl_Fa.TabIndex = 75;
      this.lbl_Fa.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.lbl_Fa.Visible = false;
      // 
      // lbl_Ia
      // 
      this.lbl_Ia.BackColor = System.Drawing.Color.Black;
      this.lbl_Ia.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.lbl_Ia.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lbl_Ia.ForeColor = System.Drawing.Color.Lime;
      this.lbl_Ia.Location = new System.Drawing.Point(16, 120);
      this.lbl_Ia.Name = "lbl_Ia";
      this.lbl_Ia.Size = new System.Drawing.Size(130, 23);
      this.lbl_Ia.TabIndex = 70;
      this.lbl_Ia.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.lbl_Ia.Visible = false;
      // 
      // lbl_Vlla
      // 
      this.lbl_Vlla.BackColor = System.Drawing.Color.Black;
      this.lbl_Vlla.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.lbl_Vlla.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lbl_Vlla.ForeColor = System.Drawing.Color.Lime;
      this.lbl_Vlla.Location = new System.Drawing.Point(16, 80);
      this.lbl_Vlla.Name = "lbl_Vlla";
      this.lbl_Vlla.Size = new System.Drawing.Size(130, 23);
      this.lbl_Vlla.TabIndex = 65;
      this.lbl_Vlla.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.lbl_Vlla.Visible = false;
      // 
      // lbl_A
      // 
      this.lbl_A.AutoSize = true;
      this.lbl_A.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lbl_A.Location = new System.Drawing.Point(70, 10);
      this.lbl_A.Name = "lbl_A";
      this.lbl_A.Size = new System.Drawing.Size(23, 24);
      this.lbl_A.TabIndex = 60;
      this.lbl_A.Text = "A";
      this.lbl_A.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // lbl_Vlna
      // 
      this.lbl_Vlna.BackColor = System.Drawing.Color.Black;
      this.lbl_Vlna.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.lbl_Vlna.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lbl_Vlna.ForeColor = System.Drawing.Color.Lime;
      this.lbl_Vlna.Location = new System.Drawing.Point(16, 44);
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
      this.lbl_Pd.Location = new System.Drawing.Point(14, 355);
      this.lbl_Pd.Name = "lbl_Pd";
      this.lbl_Pd.Size = new System.Drawing.Size(143, 24);
      this.lbl_Pd.TabIndex = 111;
      this.lbl_Pd.Text = "Active Demand:";
      this.lbl_Pd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // lbl_PdUnits
      // 
      this.lbl_PdUnits.AutoSize = true;
      this.lbl_PdUnits.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lbl_PdUnits.Location = new System.Drawing.Point(790, 355);
      this.lbl_PdUnits.Name = "lbl_PdUnits";
      this.lbl_PdUnits.Size = new System.Drawing.Size(55, 24);
      this.lbl_PdUnits.TabIndex = 110;
      this.lbl_PdUnits.Text = "Watts";
      this.lbl_PdUnits.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // lbl_Pdtot
      // 
      this.lbl_Pdtot.BackColor = System.Drawing.Color.Black;
      this.lbl_Pdtot.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.lbl_Pdtot.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lbl_Pdtot.ForeColor = System.Drawing.Color.Lime;
      this.lbl_Pdtot.Location = new System.Drawing.Point(304, 337);
      this.lbl_Pdtot.Name = "lbl_Pdtot";
      this.lbl_Pdtot.Size = new System.Drawing.Size(130, 23);
      this.lbl_Pdtot.TabIndex = 109;
      this.lbl_Pdtot.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.lbl_Pdtot.Visible = false;
      // 
      // StartStopDataLoggingButton
      // 
      this.StartStopDataLoggingButton.Location = new System.Drawing.Point(454, 451);
      this.StartStopDataLoggingButton.Name = "StartStopDataLoggingButton";
      this.StartStopDataLoggingButton.Size = new System.Drawing.Size(105, 23);
      this.StartStopDataLoggingButton.TabIndex = 108;
      this.StartStopDataLoggingButton.Text = "Start Data Logging";
      this.StartStopDataLoggingButton.UseVisualStyleBackColor = true;
      this.StartStopDataLoggingButton.Click += new System.EventHandler(this.StartStopDataLoggingButton_Click);
      // 
      // btn_Reset
      // 
      this.btn_Reset.Location = new System.Drawing.Point(669, 449);
      this.btn_Reset.Name = "btn_Reset";
      this.btn_Reset.Size = new System.Drawing.Size(75, 23);
      this.btn_Reset.TabIndex = 108;
      this.btn_Reset.Text = "Reset";
      this.btn_Reset.UseVisualStyleBackColor = true;
      this.btn_Reset.Click += new System.EventHandler(this.btn_Reset_Click);
      // 
      // lbl_PFunits
      // 
      this.lbl_PFunits.AutoSize = true;
      this.lbl_PFunits.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lbl_PFunits.Location = new System.Drawing.Point(354, 304);
      this.lbl_PFunits.Name = "lbl_PFunits";
      this.lbl_PFunits.Size = new System.Drawing.Size(0, 24);
      this.lbl_PFunits.TabIndex = 107;
      this.lbl_PFunits.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.lbl_PFunits.Visible = false;
      // 
      // lbl_Qunits
      // 
      this.lbl_Qunits.AutoSize = true;
      this.lbl_Qunits.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lbl_Qunits.Location = new System.Drawing.Point(790, 287);
      this.lbl_Qunits.Name = "lbl_Qunits";
      this.lbl_Qunits.Size = new System.Drawing.Size(58, 24);
      this.lbl_Qunits.TabIndex = 106;
      this.lbl_Qunits.Text = "VARs";
      this.lbl_Qunits.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // lbl_Sunits
      // 
      this.lbl_Sunits.AutoSize = true;
      this.lbl_Sunits.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lbl_Sunits.Location = new System.Drawing.Point(790, 247);
      this.lbl_Sunits.Name = "lbl_Sunits";
      this.lbl_Sunits.Size = new System.Drawing.Size(36, 24);
      this.lbl_Sunits.TabIndex = 105;
      this.lbl_Sunits.Text = "VA";
      this.lbl_Sunits.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // lbl_Punits
      // 
      this.lbl_Punits.AutoSize = true;
      this.lbl_Punits.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lbl_Punits.Location = new System.Drawing.Point(790, 211);
      this.lbl_Punits.Name = "lbl_Punits";
      this.lbl_Punits.Size = new System.Drawing.Size(55, 24);
      this.lbl_Punits.TabIndex = 104;
      this.lbl_Punits.Text = "Watts";
      this.lbl_Punits.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // lbl_PF
      // 
      this.lbl_PF.AutoSize = true;
      this.lbl_PF.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lbl_PF.Location = new System.Drawing.Point(30, 323);
      this.lbl_PF.Name = "lbl_PF";
      this.lbl_PF.Size = new System.Drawing.Size(127, 24);
      this.lbl_PF.TabIndex = 103;
      this.lbl_PF.Text = "Power Factor:";
      this.lbl_PF.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // lbl_PFavg
      // 
      this.lbl_PFavg.BackColor = System.Drawing.Color.Black;
      this.lbl_PFavg.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.lbl_PFavg.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lbl_PFavg.ForeColor = System.Drawing.Color.Lime;
      this.lbl_PFavg.Location = new System.Drawing.Point(304, 305);
      this.lbl_PFavg.Name = "lbl_PFavg";
      this.lbl_PFavg.Size = new System.Drawing.Size(130, 23);
      this.lbl_PFavg.TabIndex = 102;
      this.lbl_PFavg.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.lbl_PFavg.Visible = false;
      // 
      // lbl_PFc
      // 
      this.lbl_PFc.BackColor = System.Drawing.Color.Black;
      this.lbl_PFc.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.lbl_PFc.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lbl_PFc.ForeColor = System.Drawing.Color.Lime;
      this.lbl_PFc.Location = new System.Drawing.Point(20, 305);
      this.lbl_PFc.Name = "lbl_PFc";
      this.lbl_PFc.Size = new System.Drawing.Size(130, 23);
      this.lbl_PFc.TabIndex = 101;
      this.lbl_PFc.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.lbl_PFc.Visible = false;
      // 
      // lbl_PFb
      // 
      this.lbl_PFb.BackColor = System.Drawing.Color.Black;
      this.lbl_PFb.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.lbl_PFb.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lbl_PFb.ForeColor = System.Drawing.Color.Lime;
      this.lbl_PFb.Location = new System.Drawing.Point(160, 305);
      this.lbl_PFb.Name = "lbl_PFb";
      this.lbl_PFb.Size = new System.Drawing.Size(130, 23);
      this.lbl_PFb.TabIndex = 100;
      this.lbl_PFb.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.lbl_PFb.Visible = false;
      // 
      // lbl_Q
      // 
      this.lbl_Q.AutoSize = true;
      this.lbl_Q.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lbl_Q.Location = new System.Drawing.Point(11, 287);
      this.lbl_Q.Name = "lbl_Q";
      this.lbl_Q.Size = new System.Drawing.Size(146, 24);
      this.lbl_Q.TabIndex = 98;
      this.lbl_Q.Text = "Reactive Power:";
      this.lbl_Q.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // lbl_Qtot
      // 
      this.lbl_Qtot.BackColor = System.Drawing.Color.Black;
      this.lbl_Qtot.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.lbl_Qtot.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lbl_Qtot.ForeColor = System.Drawing.Color.Lime;
      this.lbl_Qtot.Location = new System.Drawing.Point(304, 269);
      this.lbl_Qtot.Name = "lbl_Qtot";
      this.lbl_Qtot.Size = new System.Drawing.Size(130, 23);
      this.lbl_Qtot.TabIndex = 97;
      this.lbl_Qtot.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.lbl_Qtot.Visible = false;
      // 
      // lbl_Qc
      // 
      this.lbl_Qc.BackColor = System.Drawing.Color.Black;
      this.lbl_Qc.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.lbl_Qc.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lbl_Qc.ForeColor = System.Drawing.Color.Lime;
      this.lbl_Qc.Location = new System.Drawing.Point(20, 269);
      this.lbl_Qc.Name = "lbl_Qc";
      this.lbl_Qc.Size = new System.Drawing.Size(130, 23);
      this.lbl_Qc.TabIndex = 96;
      this.lbl_Qc.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.lbl_Qc.Visible = false;
      // 
      // lbl_Qb
      // 
      this.lbl_Qb.BackColor = System.Drawing.Color.Black;
      this.lbl_Qb.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.lbl_Qb.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lbl_Qb.ForeColor = System.Drawing.Color.Lime;
      this.lbl_Qb.Location = new System.Drawing.Point(160, 269);
      this.lbl_Qb.Name = "lbl_Qb";
      this.lbl_Qb.Size = new System.Drawing.Size(130, 23);
      this.lbl_Qb.TabIndex = 95;
      this.lbl_Qb.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.lbl_Qb.Visible = false;
      // 
      // lbl_S
      // 
      this.lbl_S.AutoSize = true;
      this.lbl_S.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lbl_S.Location = new System.Drawing.Point(6, 247);
      this.lbl_S.Name = "lbl_S";
      this.lbl_S.Size = new System.Drawing.Size(151, 24);
      this.lbl_S.TabIndex = 93;
      this.lbl_S.Text = "Apparent Power:";
      this.lbl_S.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // lbl_Stot
      // 
      this.lbl_Stot.BackColor = System.Drawing.Color.Black;
      this.lbl_Stot.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.lbl_Stot.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lbl_Stot.ForeColor = System.Drawing.Color.Lime;
      this.lbl_Stot.Location = new System.Drawing.Point(304, 229);
      this.lbl_Stot.Name = "lbl_Stot";
      this.lbl_Stot.Size = new System.Drawing.Size(130, 23);
      this.lbl_Stot.TabIndex = 92;
      this.lbl_Stot.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.lbl_Stot.Visible = false;
      // 
      // lbl_Sc
      // 
      this.lbl_Sc.BackColor = System.Drawing.Color.Black;
      this.lbl_Sc.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.lbl_Sc.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lbl_Sc.ForeColor = System.Drawing.Color.Lime;
      this.lbl_Sc.Location = new System.Drawing.Point(20, 229);
      this.lbl_Sc.Name = "lbl_Sc";
      this.lbl_Sc.Size = new System.Drawing.Size(130, 23);
      this.lbl_Sc.TabIndex = 91;
      this.lbl_Sc.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.lbl_Sc.Visible = false;
      // 
      // lbl_Sb
      // 
      this.lbl_Sb.BackColor = System.Drawing.Color.Black;
      this.lbl_Sb.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.lbl_Sb.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lbl_Sb.ForeColor = System.Drawing.Color.Lime;
      this.lbl_Sb.Location = new System.Drawing.Point(160, 229);
      this.lbl_Sb.Name = "lbl_Sb";
      this.lbl_Sb.Size = new System.Drawing.Size(130, 23);
      this.lbl_Sb.TabIndex = 90;
      this.lbl_Sb.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.lbl_Sb.Visible = false;
      // 
      // lbl_P
      // 
      this.lbl_P.AutoSize = true;
      this.lbl_P.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lbl_P.Location = new System.Drawing.Point(32, 211);
      this.lbl_P.Name = "lbl_P";
      this.lbl_P.Size = new System.Drawing.Size(125, 24);
      this.lbl_P.TabIndex = 88;
      this.lbl_P.Text = "Active Power:";
      this.lbl_P.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // lbl_Ptot
      // 
      this.lbl_Ptot.BackColor = System.Drawing.Color.Black;
      this.lbl_Ptot.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.lbl_Ptot.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lbl_Ptot.ForeColor = System.Drawing.Color.Lime;
      this.lbl_Ptot.Location = new System.Drawing.Point(304, 193);
      this.lbl_Ptot.Name = "lbl_Ptot";
      this.lbl_Ptot.Size = new System.Drawing.Size(130, 23);
      this.lbl_Ptot.TabIndex = 87;
      this.lbl_Ptot.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.lbl_Ptot.Visible = false;
      // 
      // lbl_Pc
      // 
      this.lbl_Pc.BackColor = System.Drawing.Color.Black;
      this.lbl_Pc.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.lbl_Pc.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lbl_Pc.ForeColor = System.Drawing.Color.Lime;
      this.lbl_Pc.Location = new System.Drawing.Point(20, 193);
      this.lbl_Pc.Name = "lbl_Pc";
      this.lbl_Pc.Size = new System.Drawing.Size(130, 23);
      this.lbl_Pc.TabIndex = 86;
      this.lbl_Pc.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.lbl_Pc.Visible = false;
      // 
      // lbl_Pb
      // 
      this.lbl_Pb.BackColor = System.Drawing.Color.Black;
      this.lbl_Pb.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.lbl_Pb.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lbl_Pb.ForeColor = System.Drawing.Color.Lime;
      this.lbl_Pb.Location = new System.Drawing.Point(160, 193);
      this.lbl_Pb.Name = "lbl_Pb";
      this.lbl_Pb.Size = new System.Drawing.Size(130, 23);
      this.lbl_Pb.TabIndex = 85;
      this.lbl_Pb.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.lbl_Pb.Visible = false;
      // 
      // lbl_Funits
      // 
      this.lbl_Funits.AutoSize = true;
      this.lbl_Funits.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lbl_Funits.Location = new System.Drawing.Point(790, 174);
      this.lbl_Funits.Name = "lbl_Funits";
      this.lbl_Funits.Size = new System.Drawing.Size(54, 24);
      this.lbl_Funits.TabIndex = 83;
      this.lbl_Funits.Text = "Hertz";
      this.lbl_Funits.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // lbl_Iunits
      // 
      this.lbl_Iunits.AutoSize = true;
      this.lbl_Iunits.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lbl_Iunits.Location = new System.Drawing.Point(790, 138);
      this.lbl_Iunits.Name = "lbl_Iunits";
      this.lbl_Iunits.Size = new System.Drawing.Size(59, 24);
      this.lbl_Iunits.TabIndex = 82;
      this.lbl_Iunits.Text = "Amps";
      this.lbl_Iunits.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // lbl_Vllunits
      // 
      this.lbl_Vllunits.AutoSize = true;
      this.lbl_Vllunits.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lbl_Vllunits.Location = new System.Drawing.Point(790, 98);
      this.lbl_Vllunits.Name = "lbl_Vllunits";
      this.lbl_Vllunits.Size = new System.Drawing.Size(51, 24);
      this.lbl_Vllunits.TabIndex = 81;
      this.lbl_Vllunits.Text = "Volts";
      this.lbl_Vllunits.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // lbl_Vlnunits
      // 
      this.lbl_Vlnunits.AutoSize = true;
      this.lbl_Vlnunits.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lbl_Vlnunits.Location = new System.Drawing.Point(790, 62);
      this.lbl_Vlnunits.Name = "lbl_Vlnunits";
      this.lbl_Vlnunits.Size = new System.Drawing.Size(51, 24);
      this.lbl_Vlnunits.TabIndex = 80;
      this.lbl_Vlnunits.Text = "Volts";
      this.lbl_Vlnunits.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // lbl_F
      // 
      this.lbl_F.AutoSize = true;
      this.lbl_F.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lbl_F.Location = new System.Drawing.Point(50, 174);
      this.lbl_F.Name = "lbl_F";
      this.lbl_F.Size = new System.Drawing.Size(107, 24);
      this.lbl_F.TabIndex = 79;
      this.lbl_F.Text = "Frequency:";
      this.lbl_F.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // lbl_Favg
      // 
      this.lbl_Favg.BackColor = System.Drawing.Color.Black;
      this.lbl_Favg.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.lbl_Favg.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lbl_Favg.ForeColor = System.Drawing.Color.Lime;
      this.lbl_Favg.Location = new System.Drawing.Point(304, 156);
      this.lbl_Favg.Name = "lbl_Favg";
      this.lbl_Favg.Size = new System.Drawing.Size(130, 23);
      this.lbl_Favg.TabIndex = 78;
      this.lbl_Favg.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.lbl_Favg.Visible = false;
      // 
      // lbl_Fc
      // 
      this.lbl_Fc.BackColor = System.Drawing.Color.Black;
      this.lbl_Fc.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.lbl_Fc.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lbl_Fc.ForeColor = System.Drawing.Color.Lime;
      this.lbl_Fc.Location = new System.Drawing.Point(20, 156);
      this.lbl_Fc.Name = "lbl_Fc";
      this.lbl_Fc.Size = new System.Drawing.Size(130, 23);
      this.lbl_Fc.TabIndex = 77;
      this.lbl_Fc.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.lbl_Fc.Visible = false;
      // 
      // lbl_Fb
      // 
      this.lbl_Fb.BackColor = System.Drawing.Color.Black;
      this.lbl_Fb.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.lbl_Fb.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lbl_Fb.ForeColor = System.Drawing.Color.Lime;
      this.lbl_Fb.Location = new System.Drawing.Point(160, 156);
      this.lbl_Fb.Name = "lbl_Fb";
      this.lbl_Fb.Size = new System.Drawing.Size(130, 23);
      this.lbl_Fb.TabIndex = 76;
      this.lbl_Fb.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.lbl_Fb.Visible = false;
      // 
      // lbl_I
      // 
      this.lbl_I.AutoSize = true;
      this.lbl_I.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lbl_I.Location = new System.Drawing.Point(80, 138);
      this.lbl_I.Name = "lbl_I";
      this.lbl_I.Size = new System.Drawing.Size(77, 24);
      this.lbl_I.TabIndex = 74;
      this.lbl_I.Text = "Current:";
      this.lbl_I.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // lbl_Itot
      // 
      this.lbl_Itot.BackColor = System.Drawing.Color.Black;
      this.lbl_Itot.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.lbl_Itot.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lbl_Itot.ForeColor = System.Drawing.Color.Lime;
      this.lbl_Itot.Location = new System.Drawing.Point(304, 120);
      this.lbl_Itot.Name = "lbl_Itot";
      this.lbl_Itot.Size = new System.Drawing.Size(130, 23);
      this.lbl_Itot.TabIndex = 73;
      this.lbl_Itot.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.lbl_Itot.Visible = false;
      // 
      // lbl_Ic
      // 
      this.lbl_Ic.BackColor = System.Drawing.Color.Black;
      this.lbl_Ic.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.lbl_Ic.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lbl_Ic.ForeColor = System.Drawing.Color.Lime;
      this.lbl_Ic.Location = new System.Drawing.Point(20, 120);
      this.lbl_Ic.Name = "lbl_Ic";
      this.lbl_Ic.Size = new System.Drawing.Size(130, 23);
      this.lbl_Ic.TabIndex = 72;
      this.lbl_Ic.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.lbl_Ic.Visible = false;
      // 
      // lbl_Ib
      // 
      this.lbl_Ib.BackColor = System.Drawing.Color.Black;
      this.lbl_Ib.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.lbl_Ib.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lbl_Ib.ForeColor = System.Drawing.Color.Lime;
      this.lbl_Ib.Location = new System.Drawing.Point(160, 120);
      this.lbl_Ib.Name = "lbl_Ib";
      this.lbl_Ib.Size = new System.Drawing.Size(130, 23);
      this.lbl_Ib.TabIndex = 71;
      this.lbl_Ib.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.lbl_Ib.Visible = false;
      // 
      // lbl_Vll
      // 
      this.lbl_Vll.AutoSize = true;
      this.lbl_Vll.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lbl_Vll.Location = new System.Drawing.Point(47, 98);
      this.lbl_Vll.Name = "lbl_Vll";
      this.lbl_Vll.Size = new System.Drawing.Size(110, 24);
      this.lbl_Vll.TabIndex = 69;
      this.lbl_Vll.Text = "Voltage L-L:";
      this.lbl_Vll.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // lbl_Vllavg
      // 
      this.lbl_Vllavg.BackColor = System.Drawing.Color.Black;
      this.lbl_Vllavg.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.lbl_Vllavg.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lbl_Vllavg.ForeColor = System.Drawing.Color.Lime;
      this.lbl_Vllavg.Location = new System.Drawing.Point(304, 80);
      this.lbl_Vllavg.Name = "lbl_Vllavg";
      this.lbl_Vllavg.Size = new System.Drawing.Size(130, 23);
      this.lbl_Vllavg.TabIndex = 68;
      this.lbl_Vllavg.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.lbl_Vllavg.Visible = false;
      // 
      // lbl_Vllc
      // 
      this.lbl_Vllc.BackColor = System.Drawing.Color.Black;
      this.lbl_Vllc.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.lbl_Vllc.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lbl_Vllc.ForeColor = System.Drawing.Color.Lime;
      this.lbl_Vllc.Location = new System.Drawing.Point(20, 80);
      this.lbl_Vllc.Name = "lbl_Vllc";
      this.lbl_Vllc.Size = new System.Drawing.Size(130, 23);
      this.lbl_Vllc.TabIndex = 67;
      this.lbl_Vllc.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.lbl_Vllc.Visible = false;
      // 
      // lbl_Vllb
      // 
      this.lbl_Vllb.BackColor = System.Drawing.Color.Black;
      this.lbl_Vllb.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.lbl_Vllb.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lbl_Vllb.ForeColor = System.Drawing.Color.Lime;
      this.lbl_Vllb.Location = new System.Drawing.Point(160, 80);
      this.lbl_Vllb.Name = "lbl_Vllb";
      this.lbl_Vllb.Size = new System.Drawing.Size(130, 23);
      this.lbl_Vllb.TabIndex = 66;
      this.lbl_Vllb.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.lbl_Vllb.Visible = false;
      // 
      // lbl_Vln
      // 
      this.lbl_Vln.AutoSize = true;
      this.lbl_Vln.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lbl_Vln.Location = new System.Drawing.Point(43, 62);
      this.lbl_Vln.Name = "lbl_Vln";
      this.lbl_Vln.Size = new System.Drawing.Size(114, 24);
      this.lbl_Vln.TabIndex = 64;
      this.lbl_Vln.Text = "Voltage L-N:";
      this.lbl_Vln.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // lbl_3Ph
      // 
      this.lbl_3Ph.AutoSize = true;
      this.lbl_3Ph.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lbl_3Ph.Location = new System.Drawing.Point(332, 10);
      this.lbl_3Ph.Name = "lbl_3Ph";
      this.lbl_3Ph.Size = new System.Drawing.Size(75, 24);
      this.lbl_3Ph.TabIndex = 63;
      this.lbl_3Ph.Text = "Tot/Avg";
      this.lbl_3Ph.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // lbl_C
      // 
      this.lbl_C.AutoSize = true;
      this.lbl_C.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lbl_C.Location = new System.Drawing.Point(50, 10);
      this.lbl_C.Name = "lbl_C";
      this.lbl_C.Size = new System.Drawing.Size(72, 24);
      this.lbl_C.TabIndex = 62;
      this.lbl_C.Text = "Inverter";
      this.lbl_C.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // lbl_B
      // 
      this.lbl_B.AutoSize = true;
      this.lbl_B.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lbl_B.Location = new System.Drawing.Point(214, 10);
      this.lbl_B.Name = "lbl_B";
      this.lbl_B.Size = new System.Drawing.Size(22, 24);
      this.lbl_B.TabIndex = 61;
      this.lbl_B.Text = "B";
      this.lbl_B.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // lbl_Vlnavg
      // 
      this.lbl_Vlnavg.BackColor = System.Drawing.Color.Black;
      this.lbl_Vlnavg.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.lbl_Vlnavg.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lbl_Vlnavg.ForeColor = System.Drawing.Color.Lime;
      this.lbl_Vlnavg.Location = new System.Drawing.Point(304, 44);
      this.lbl_Vlnavg.Name = "lbl_Vlnavg";
      this.lbl_Vlnavg.Size = new System.Drawing.Size(130, 23);
      this.lbl_Vlnavg.TabIndex = 59;
      this.lbl_Vlnavg.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.lbl_Vlnavg.Visible = false;
      // 
      // lbl_Vlnc
      // 
      this.lbl_Vlnc.BackColor = System.Drawing.Color.Black;
      this.lbl_Vlnc.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.lbl_Vlnc.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lbl_Vlnc.ForeColor = System.Drawing.Color.Lime;
      this.lbl_Vlnc.Location = new System.Drawing.Point(20, 44);
      this.lbl_Vlnc.Name = "lbl_Vlnc";
      this.lbl_Vlnc.Size = new System.Drawing.Size(130, 23);
      this.lbl_Vlnc.TabIndex = 58;
      this.lbl_Vlnc.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.lbl_Vlnc.Visible = false;
      // 
      // lbl_Vlnb
      // 
      this.lbl_Vlnb.BackColor = System.Drawing.Color.Black;
      this.lbl_Vlnb.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.lbl_Vlnb.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lbl_Vlnb.ForeColor = System.Drawing.Color.Lime;
      this.lbl_Vlnb.Location = new System.Drawing.Point(160, 44);
      this.lbl_Vlnb.Name = "lbl_Vlnb";
      this.lbl_Vlnb.Size = new System.Drawing.Size(130, 23);
      this.lbl_Vlnb.TabIndex = 57;
      this.lbl_Vlnb.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.lbl_Vlnb.Visible = false;
      // 
      // PanelGroupBox
      // 
      this.PanelGroupBox.Controls.Add(this.lbl_INeutral);
      this.PanelGroupBox.Controls.Add(this.lbl_PFa);
      this.PanelGroupBox.Controls.Add(this.lbl_Qa);
      this.PanelGroupBox.Controls.Add(this.lbl_Sa);
      this.PanelGroupBox.Controls.Add(this.lbl_Pa);
      this.PanelGroupBox.Controls.Add(this.lbl_Fa);
      this.PanelGroupBox.Controls.Add(this.lbl_Ia);
      this.PanelGroupBox.Controls.Add(this.lbl_Vlla);
      this.PanelGroupBox.Controls.Add(this.lbl_A);
      this.PanelGroupBox.Controls.Add(this.lbl_Vlna);
      this.PanelGroupBox.Controls.Add(this.lbl_Pdtot);
      this.PanelGroupBox.Controls.Add(this.lbl_PFunits);
      this.PanelGroupBox.Controls.Add(this.lbl_PFavg);
      this.PanelGroupBox.Controls.Add(this.lbl_PFb);
      this.PanelGroupBox.Controls.Add(this.lbl_Qtot);
      this.PanelGroupBox.Controls.Add(this.lbl_Qb);
      this.PanelGroupBox.Controls.Add(this.lbl_Stot);
      this.PanelGroupBox.Controls.Add(this.lbl_Sb);
      this.PanelGroupBox.Controls.Add(this.lbl_Ptot);
      this.PanelGroupBox.Controls.Add(this.lbl_Pb);
      this.PanelGroupBox.Controls.Add(this.lbl_Favg);
      this.PanelGroupBox.Controls.Add(this.lbl_Fb);
      this.PanelGroupBox.Controls.Add(this.lbl_Itot);
      this.PanelGroupBox.Controls.Add(this.lbl_Ib);
      this.PanelGroupBox.Controls.Add(this.lbl_Vllavg);
      this.PanelGroupBox.Controls.Add(this.lbl_Vllb);
      this.PanelGroupBox.Controls.Add(this.lbl_3Ph);
      this.PanelGroupBox.Controls.Add(this.lbl_B);
      this.PanelGroupBox.Controls.Add(this.lbl_Vlnavg);
      this.PanelGroupBox.Controls.Add(this.lbl_Vlnb);
      this.PanelGroupBox.Location = new System.Drawing.Point(158, 19);
      this.PanelGroupBox.Name = "PanelGroupBox";
      this.PanelGroupBox.Size = new System.Drawing.Size(451, 406);
      this.PanelGroupBox.TabIndex = 116;
      this.PanelGroupBox.TabStop = false;
      this.PanelGroupBox.Text = "Panel";
      // 
      // InverterGroupBox
      // 
      this.InverterGroupBox.Controls.Add(this.lbl_PFc);
      this.InverterGroupBox.Controls.Add(this.lbl_Qc);
      this.InverterGroupBox.Controls.Add(this.lbl_Sc);
      this.InverterGroupBox.Controls.Add(this.lbl_Pc);
      this.InverterGroupBox.Controls.Add(this.lbl_Fc);
      this.InverterGroupBox.Controls.Add(this.lbl_Ic);
      this.InverterGroupBox.Controls.Add(this.lbl_Vllc);
      this.InverterGroupBox.Controls.Add(this.lbl_C);
      this.InverterGroupBox.Controls.Add(this.lbl_Vlnc);
      this.InverterGroupBox.Location = new System.Drawing.Point(615, 19);
      this.InverterGroupBox.Name = "InverterGroupBox";
      this.InverterGroupBox.Size = new System.Drawing.Size(169, 406);
      this.InverterGroupBox.TabIndex = 117;
      this.InverterGroupBox.TabStop = false;
      this.InverterGroupBox.Text = "Inverter";
      // 
      // BasicValuesInverter
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.AutoScroll = true;
      this.AutoSize = true;
      this.BackColor = System.Drawing.SystemColors.Control;
      this.Controls.Add(this.gb_Values);
      this.Margin = new System.Windows.Forms.Padding(0);
      this.Name = "BasicValuesInverter";
      this.Size = new System.Drawing.Size(868, 591);
      this.Load += new System.EventHandler(this.BasicValues_Load);
      this.Enter += new System.EventHandler(this.BasicValues_Enter);
      this.gb_Values.ResumeLayout(false);
      this.gb_Values.PerformLayout();
      this.PanelGroupBox.ResumeLayout(false);
      this.PanelGroupBox.PerformLayout();
      this.InverterGroupBox.ResumeLayout(false);
      this.InverterGroupBox.PerformLayout();
      this.ResumeLayout(false);
    }

    #endregion

    /// <summary>
    /// Created with this.components as its container, so Dispose releases it.
    /// </summary>
    private System.Windows.Forms.Timer tmr_Basic;
    private System.Windows.Forms.GroupBox gb_Values;
    private System.Windows.Forms.Label lbl_PFa;
    private System.Windows.Forms.Label lbl_Qa;
    private System.Windows.Forms.Label lbl_Sa;
    private System.Windows.Forms.Label lbl_Pa;
    private System.Windows.Forms.Label lbl_Fa;
    private System.Windows.Forms.Label lbl_Ia;
    private System.Windows.Forms.Label lbl_Vlla;
    private System.Windows.Forms.Label lbl_A;
    private System.Windows.Forms.Label lbl_Vlna;
    private System.Windows.Forms.Label lbl_Pd;
    private System.Windows.Forms.Label lbl_PdUnits;
    private System.Windows.Forms.Label lbl_Pdtot;
    private System.Windows.Forms.Button btn_Reset;
    private System.Windows.Forms.Label lbl_PFunits;
    private System.Windows.Forms.Label lbl_Qunits;
    private System.Windows.Forms.Label lbl_Sunits;
    private System.Windows.Forms.Label lbl_Punits;
    private System.Windows.Forms.Label lbl_PF;
    private System.Windows.Forms.Label lbl_PFavg;
    private System.Windows.Forms.Label lbl_PFc;
    private System.Windows.Forms.Label lbl_PFb;
    private System.Windows.Forms.Label lbl_Q;
    private System.Windows.Forms.Label lbl_Qtot;
    private System.Windows.Forms.Label lbl_Qc;
    private System.Windows.Forms.Label lbl_Qb;
    private System.Windows.Forms.Label lbl_S;
    private System.Windows.Forms.Label lbl_Stot;
    private System.Windows.Forms.Label lbl_Sc;
    private System.Windows.Forms.Label lbl_Sb;
    private System.Windows.Forms.Label lbl_P;
    private System.Windows.Forms.Label lbl_Ptot;
    private System.Windows.Forms.Label lbl_Pc;
    private System.Windows.Forms.Label lbl_Pb;
    private System.Windows.Forms.Label lbl_Funits;
    private System.Windows.Forms.Label lbl_Iunits;
    private System.Windows.Forms.Label lbl_Vllunits;
    private System.Windows.Forms.Label lbl_Vlnunits;
    private System.Windows.Forms.Label lbl_F;
    private System.Windows.Forms.Label lbl_Favg;
    private System.Windows.Forms.Label lbl_Fc;
    private System.Windows.Forms.Label lbl_Fb;
    private System.Windows.Forms.Label lbl_I;
    private System.Windows.Forms.Label lbl_Itot;
    private System.Windows.Forms.Label lbl_Ic;
    private System.Windows.Forms.Label lbl_Ib;
    private System.Windows.Forms.Label lbl_Vll;
    private System.Windows.Forms.Label lbl_Vllavg;
    private System.Windows.Forms.Label lbl_Vllc;
    private System.Windows.Forms.Label lbl_Vllb;
    private System.Windows.Forms.Label lbl_Vln;
    private System.Windows.Forms.Label lbl_3Ph;
    private System.Windows.Forms.Label lbl_C;
    private System.Windows.Forms.Label lbl_B;
    private System.Windows.Forms.Label lbl_Vlnavg;
    private System.Windows.Forms.Label lbl_Vlnc;
    private System.Windows.Forms.Label lbl_Vlnb;
    /// <summary>
    /// Its CheckedChanged writes ShowAsSecondaries on the data object, so this box is the control's
    /// only writer of that setting.
    /// </summary>
    private System.Windows.Forms.CheckBox chk_ReportSecondaries;
    private System.Windows.Forms.Label labelINeutral;
    private System.Windows.Forms.Label lbl_INeutralUnits;
    /// <summary>
    /// Shown only through SetPropertyVal when showINeutral holds; makeValuesInvisible hides it
    /// again on every mode switch or Enter.
    /// </summary>
    private System.Windows.Forms.Label lbl_INeutral;
    /// <summary>
    /// Visibility and text are owned by SetStartStopDataLoggingButton; its designer text shows
    /// until that method first runs.
    /// </summary>
    private System.Windows.Forms.Button StartStopDataLoggingButton;
    /// <summary>
    /// Holds only the c-column value boxes and the lbl_C header, whose text reads Inverter.
    /// </summary>
    private System.Windows.Forms.GroupBox InverterGroupBox;
    /// <summary>
    /// Holds the a, b and tot or avg boxes plus lbl_INeutral and lbl_Pdtot, so the neutral and
    /// demand values appear in the Panel group.
    /// </summary>
    private System.Windows.Forms.GroupBox PanelGroupBox;
  }
}
