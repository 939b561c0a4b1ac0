/*
 * A user control that shows three-phase electrical readings held by a DTS305Data source: a Voltage
 * L-N, Voltage L-L, Current, Frequency, Active Power, Apparent Power, Reactive Power and Power
 * Factor row, each with A, B, C and Tot/Avg columns, plus neutral-current and active-demand rows.
 * Assigning Dtsdata attaches dtsdata_PropertyChanged, which moves each change notification onto
 * the UI thread and hands it to SetPropertyVal. SetPropertyVal copies the matching preformatted
 * string (live, Min_ or Max_ variant) into one value label and makes that label visible. The
 * designer creates every value label hidden, and makeValuesInvisible hides them again whenever the
 * secondaries view changes or the control is entered, so a label only reappears after its next
 * notification. refreshUnits rebuilds the unit captions from the source's multipliers, the Reset
 * button raises Reset_Clicked for the host, and the logging button starts or stops logging on the
 * source.
 */
using System;
using System.Windows.Forms;
using DTSCommon;

#pragma warning disable 1591

namespace NorvaZa
{
    public partial class BasicValuesAC : UserControl
    {
        /// <summary>
        /// Setter stores the flag and applies it directly to btn_Reset. The getter returns the
        /// stored field, not the button's current Visible state.
        /// </summary>
        public bool Reset_Visible
        {
            get { return reset_Visible; }
            set
            {
                reset_Visible = value;
                btn_Reset.Visible = reset_Visible;
            }
        }
        /// <summary>
        /// Shows or hides the whole demand row (caption, value and units) together. The same field
        /// also gates lbl_Pdtot when Min_T_Ptotd or Max_T_Ptotd notifications arrive in
        /// SetPropertyVal.
        /// </summary>
        public bool Demand_Visible
        {
            get { return demand_Visible; }
            set
            {
                demand_Visible = value;
                lbl_Pd.Visible = demand_Visible;
                lbl_Pdtot.Visible = demand_Visible;
                lbl_PdUnits.Visible = demand_Visible;
            }
        }
        /// <summary>
        /// Whether to show the start stop data logging button
        /// Off by default
        /// </summary>
        public bool DataLoggingEnabled { get; set; }

        /// <summary>
        /// Backing field for Reset_Visible, starting false.
        /// </summary>
        private bool reset_Visible = false;
        /// <summary>
        /// Backing field for Demand_Visible, starting false. SetPropertyVal reads it for the Min
        /// and Max demand cases.
        /// </summary>
        private bool demand_Visible = false;
        /// <summary>
        /// The data source every handler reads from. It is null until Dtsdata is assigned, and most
        /// handlers other than BasicValues_Load dereference it without checking.
        /// </summary>
        private DTS305Data dtsdata;

        /// <summary>
        /// Setter stores the new source and, when it is not null, attaches dtsdata_PropertyChanged
        /// so its notifications drive the labels. Assigning null only clears the field.
        /// </summary>
        public DTS305Data Dtsdata
        {
            get { return dtsdata; }
            set
            {
                // The field is written before the subscription so that a notification raised right
                // away finds dtsdata already set.
                dtsdata = value;
                if (value != null)
                {
                    dtsdata.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(dtsdata_PropertyChanged);
                }
            }
        }

        /// <summary>
        /// Raised only by btn_Reset_Click, with this control as sender and empty EventArgs. The
        /// control resets nothing itself; the host decides what a reset does.
        /// </summary>
        public event EventHandler Reset_Clicked;
        public delegate EventHandler Reset_Clicked_Handler();
        
        /// <summary>
        /// InitializeComponent must run first because it creates every control the following lines
        /// touch.
        /// </summary>
        public BasicValuesAC()
        {
            InitializeComponent();
            // The neutral-current caption and units start hidden. SetPropertyVal shows them once
            // the source qualifies for neutral reporting.
            labelINeutral.Visible = false;
            lbl_INeutralUnits.Visible = false;
            // Hides the logging button by default: SetStartStopDataLoggingButton copies this flag
            // into the button's Visible property.
            DataLoggingEnabled = false;
        }
        /// <summary>
        /// On finalization, detaches the handler from the current source. Delegate removal matches
        /// on target and method, so a freshly built delegate removes one earlier subscription.
        /// </summary>
        ~BasicValuesAC()
        {
            if (dtsdata != null)
                dtsdata.PropertyChanged -= new System.ComponentModel.PropertyChangedEventHandler(dtsdata_PropertyChanged);
        }

        /// <summary>
        /// Runs when the control is first loaded. With no source assigned, it does nothing.
        /// </summary>
        private void BasicValues_Load(object sender, EventArgs e)
        {
            if (dtsdata != null)
            {
                // Subscribes to the source here as well as in the Dtsdata setter.
                dtsdata.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(dtsdata_PropertyChanged);
                // Setting Checked raises CheckedChanged only when the value actually changes. When
                // it does, chk_ReportSecondaries_CheckedChanged writes the same flag back to the
                // source and hides all values.
                chk_ReportSecondaries.Checked = dtsdata.ShowAsSecondaries;
                // The checkbox is only usable when the source reports that the secondaries view is
                // available.
                chk_ReportSecondaries.Enabled = dtsdata.CanUseShowAsSecondaries;
                refreshUnits();
            }
        }

        /// <summary>
        /// Delegate with SetPropertyVal's signature, so that SetPropertyVal can be passed to
        /// BeginInvoke together with the property name.
        /// </summary>
        private delegate void SetPropertyValue(string PropertyName);
        /// <summary>
        /// The notification may arrive on a thread other than the one that owns the control, and
        /// WinForms controls may only be changed on their owning thread, hence the InvokeRequired
        /// branch.
        /// </summary>
        private void dtsdata_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            lock (this)
            {
                if (this.InvokeRequired)
                {
                    SetPropertyValue setPropsVal = new SetPropertyValue(SetPropertyVal);
                    // BeginInvoke needs a window handle. Without one, the notification is dropped
                    // and that label keeps its previous text until the property changes again.
                    if (this.IsHandleCreated)
                        this.BeginInvoke(setPropsVal, new object[] {e.PropertyName });
                }
                else
                    SetPropertyVal(e.PropertyName);
            }
        }

        /// <summary>
        /// Maps one property name to one label: it makes the label visible and copies the source's
        /// string into it. Names that match no case only trigger the neutral-caption check at the
        /// top. The strings arrive formatted from the source; this method does no number handling.
        /// </summary>
        private void SetPropertyVal(string propname)
        {
            // Neutral current is shown only when the firmware version is at least 2.4 and
            // MEAModelID is not 120758. For example, version 2.3 gives false for any model. The
            // check is recomputed on every notification, and nothing in this method hides the
            // captions again once they are shown.
            bool showINeutral = (dtsdata.S_DTSFWVersion >= 2.4 && dtsdata.MEAModelID != 120758) ? true : false;
            if (showINeutral)
            {
                labelINeutral.Visible = true;
                lbl_INeutralUnits.Visible = true;
            }
            // Names fall into three groups: live T_, Min_T_ and Max_T_. Each group writes the same
            // set of labels, so a label shows whichever of the three values arrived last. Matching
            // on strings is exact and case-sensitive, so a name that differs even in case is
            // ignored.
            switch (propname)
            {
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
                case "T_vllab":
                    lbl_Vlla.Visible = true;
                    lbl_Vlla.Text = dtsdata.T_vllab;
                    break;
                case "T_vllbc":
                    lbl_Vllb.Visible = true;
                    lbl_Vllb.Text = dtsdata.T_vllbc;
                    break;
                case "T_vllca":
                    lbl_Vllc.Visible = true;
                    lbl_Vllc.Text = dtsdata.T_vllca;
                    break;
                case "T_vllavg":
                    lbl_Vllavg.Visible = true;
                    lbl_Vllavg.Text = dtsdata.T_vllavg;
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
                // The neutral value label is written only when showINeutral holds. Otherwise it
                // stays hidden, as the designer left it.
                case "T_iNeutral":
                    if (showINeutral)
                    {
                        lbl_INeutral.Visible = true;
                        lbl_INeutral.Text = dtsdata.T_iNeutral;
                    }
                    break;
                case "T_frqa":
                    lbl_Fa.Visible = true;
                    lbl_Fa.Text = dtsdata.T_frqa;
                    break;
                case "T_frqb":
                    lbl_Fb.Visible = true;
                    lbl_Fb.Text = dtsdata.T_frqb;
                    break;
                case "T_frqc":
                    lbl_Fc.Visible = true;
                    lbl_Fc.Text = dtsdata.T_frqc;
                    break;
                case "T_frqavg":
                    lbl_Favg.Visible = true;
                    lbl_Favg.Text = dtsdata.T_frqavg;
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
                case "T_sa":
                    lbl_Sa.Visible = true;
                    lbl_Sa.Text = dtsdata.T_sa;
                    break;
                case "T_sb":
                    lbl_Sb.Visible = true;
                    lbl_Sb.Text = dtsdata.T_sb;
                    break;
                case "T_sc":
                    lbl_Sc.Visible = true;
                    lbl_Sc.Text = dtsdata.T_sc;
                    break;
                case "T_stot":
                    lbl_Stot.Visible = true;
                    lbl_Stot.Text = dtsdata.T_stot;
                    break;
                case "T_qa":
                    lbl_Qa.Visible = true;
                    lbl_Qa.Text = dtsdata.T_qa;
                    break;
                case "T_qb":
                    lbl_Qb.Visible = true;
                    lbl_Qb.Text = dtsdata.T_qb;
                    break;
                case "T_qc":
                    lbl_Qc.Visible = true;
                    lbl_Qc.Text = dtsdata.T_qc;
                    break;
                case "T_qtot":
                    lbl_Qtot.Visible = true;
                    lbl_Qtot.Text = dtsdata.T_qtot;
                    break;
                case "T_pfa":
                    lbl_PFa.Visible = true;
                    lbl_PFa.Text = dtsdata.T_pfa;
                    break;
                case "T_pfb":
                    lbl_PFb.Visible = true;
                    lbl_PFb.Text = dtsdata.T_pfb;
                    break;
                case "T_pfc":
                    lbl_PFc.Visible = true;
                    lbl_PFc.Text = dtsdata.T_pfc;
                    break;
                case "T_pfavg":
                    lbl_PFavg.Visible = true;
                    lbl_PFavg.Text = dtsdata.T_pfavg;
                    break;
                // The live demand value makes lbl_Pdtot visible unconditionally, whereas the
                // Min_T_Ptotd and Max_T_Ptotd cases below use demand_Visible.
                case "T_ptotd":
                    lbl_Pdtot.Visible = true;
                    lbl_Pdtot.Text = dtsdata.T_ptotd;
                    break;


                // Minimum values write into the same labels as the live values above, replacing
                // whatever they showed.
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
                case "Min_T_vllab":
                    lbl_Vlla.Visible = true;
                    lbl_Vlla.Text = dtsdata.Min_T_vllab;
                    break;
                case "Min_T_vllbc":
                    lbl_Vllb.Visible = true;
                    lbl_Vllb.Text = dtsdata.Min_T_vllbc;
                    break;
                case "Min_T_vllca":
                    lbl_Vllc.Visible = true;
                    lbl_Vllc.Text = dtsdata.Min_T_vllca;
                    break;
                case "Min_T_vllavg":
                    lbl_Vllavg.Visible = true;
                    lbl_Vllavg.Text = dtsdata.Min_T_vllavg;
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
                // Same neutral gate as the live case: the minimum neutral value is written only
                // when showINeutral is true.
                case "Min_T_iNeutral":
                    if (showINeutral)
                    {
                        lbl_INeutral.Visible = true;
                        lbl_INeutral.Text = dtsdata.Min_T_iNeutral;
                    }
                    break;
                case "Min_T_frqa":
                    lbl_Fa.Visible = true;
                    lbl_Fa.Text = dtsdata.Min_T_frqa;
                    break;
                case "Min_T_frqb":
                    lbl_Fb.Visible = true;
                    lbl_Fb.Text = dtsdata.Min_T_frqb;
                    break;
                case "Min_T_frqc":
                    lbl_Fc.Visible = true;
                    lbl_Fc.Text = dtsdata.Min_T_frqc;
                    break;
                case "Min_T_frqavg":
                    lbl_Favg.Visible = true;
                    lbl_Favg.Text = dtsdata.Min_T_frqavg;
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
                case "Min_T_sa":
                    lbl_Sa.Visible = true;
                    lbl_Sa.Text = dtsdata.Min_T_sa;
                    break;
                case "Min_T_sb":
                    lbl_Sb.Visible = true;
                    lbl_Sb.Text = dtsdata.Min_T_sb;
                    break;
                case "Min_T_sc":
                    lbl_Sc.Visible = true;
                    lbl_Sc.Text = dtsdata.Min_T_sc;
                    break;
                case "Min_T_stot":
                    lbl_Stot.Visible = true;
                    lbl_Stot.Text = dtsdata.Min_T_stot;
                    break;
                case "Min_T_qa":
                    lbl_Qa.Visible = true;
                    lbl_Qa.Text = dtsdata.Min_T_qa;
                    break;
                case "Min_T_qb":
                    lbl_Qb.Visible = true;
                    lbl_Qb.Text = dtsdata.Min_T_qb;
                    break;
                case "Min_T_qc":
                    lbl_Qc.Visible = true;
                    lbl_Qc.Text = dtsdata.Min_T_qc;
                    break;
                case "Min_T_qtot":
                    lbl_Qtot.Visible = true;
                    lbl_Qtot.Text = dtsdata.Min_T_qtot;
                    break;
                case "Min_T_pfa":
                    lbl_PFa.Visible = true;
                    lbl_PFa.Text = dtsdata.Min_T_pfa;
                    break;
                case "Min_T_pfb":
                    lbl_PFb.Visible = true;
                    lbl_PFb.Text = dtsdata.Min_T_pfb;
                    break;
                case "Min_T_pfc":
                    lbl_PFc.Visible = true;
                    lbl_PFc.Text = dtsdata.Min_T_pfc;
                    break;
                case "Min_T_pfavg":
                    lbl_PFavg.Visible = true;
                    lbl_PFavg.Text = dtsdata.Min_T_pfavg;
                    break;
                // This name is spelled with a capital P ("Ptotd"), unlike the live "T_ptotd". The
                // source must raise exactly this spelling for the case to match. Visibility
                // follows Demand_Visible rather than being forced on.
                case "Min_T_Ptotd":
                    lbl_Pdtot.Visible = demand_Visible;
                    lbl_Pdtot.Text = dtsdata.Min_T_Ptotd;
                    break;

                // Maximum values also share the live labels, so whichever of live, Min or Max
                // arrived last is what is displayed.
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
                case "Max_T_vllab":
                    lbl_Vlla.Visible = true;
                    lbl_Vlla.Text = dtsdata.Max_T_vllab;
                    break;
                case "Max_T_vllbc":
                    lbl_Vllb.Visible = true;
                    lbl_Vllb.Text = dtsdata.Max_T_vllbc;
                    break;
                case "Max_T_vllca":
                    lbl_Vllc.Visible = true;
                    lbl_Vllc.Text = dtsdata.Max_T_vllca;
                    break;
                case "Max_T_vllavg":
                    lbl_Vllavg.Visible = true;
                    lbl_Vllavg.Text = dtsdata.Max_T_vllavg;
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
                // Maximum neutral current follows the same showINeutral gate as the live and Min
                // cases.
                case "Max_T_iNeutral":
                    if (showINeutral)
                    {
                        lbl_INeutral.Visible = true;
                        lbl_INeutral.Text = dtsdata.Max_T_iNeutral;
                    }
                    break;
                case "Max_T_frqa":
                    lbl_Fa.Visible = true;
                    lbl_Fa.Text = dtsdata.Max_T_frqa;
                    break;
                case "Max_T_frqb":
                    lbl_Fb.Visible = true;
                    lbl_Fb.Text = dtsdata.Max_T_frqb;
                    break;
                case "Max_T_frqc":
                    lbl_Fc.Visible = true;
                    lbl_Fc.Text = dtsdata.Max_T_frqc;
                    break;
                case "Max_T_frqavg":
                    lbl_Favg.Visible = true;
                    lbl_Favg.Text = dtsdata.Max_T_frqavg;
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
                case "Max_T_sa":
                    lbl_Sa.Visible = true;
                    lbl_Sa.Text = dtsdata.Max_T_sa;
                    break;
                case "Max_T_sb":
                    lbl_Sb.Visible = true;
                    lbl_Sb.Text = dtsdata.Max_T_sb;
                    break;
                case "Max_T_sc":
                    lbl_Sc.Visible = true;
                    lbl_Sc.Text = dtsdata.Max_T_sc;
                    break;
                case "Max_T_stot":
                    lbl_Stot.Visible = true;
                    lbl_Stot.Text = dtsdata.Max_T_stot;
                    break;
                case "Max_T_qa":
                    lbl_Qa.Visible = true;
                    lbl_Qa.Text = dtsdata.Max_T_qa;
                    break;
                case "Max_T_qb":
                    lbl_Qb.Visible = true;
                    lbl_Qb.Text = dtsdata.Max_T_qb;
                    break;
                case "Max_T_qc":
                    lbl_Qc.Visible = true;
                    lbl_Qc.Text = dtsdata.Max_T_qc;
                    break;
                case "Max_T_qtot":
                    lbl_Qtot.Visible = true;
                    lbl_Qtot.Text = dtsdata.Max_T_qtot;
                    break;
                case "Max_T_pfa":
                    lbl_PFa.Visible = true;
                    lbl_PFa.Text = dtsdata.Max_T_pfa;
                    break;
                case "Max_T_pfb":
                    lbl_PFb.Visible = true;
                    lbl_PFb.Text = dtsdata.Max_T_pfb;
                    break;
                case "Max_T_pfc":
                    lbl_PFc.Visible = true;
                    lbl_PFc.Text = dtsdata.Max_T_pfc;
                    break;
                case "Max_T_pfavg":
                    lbl_PFavg.Visible = true;
                    lbl_PFavg.Text = dtsdata.Max_T_pfavg;
                    break;
                // Same spelling and Demand_Visible rule as the Min_T_Ptotd case.
                case "Max_T_Ptotd":
                    lbl_Pdtot.Visible = demand_Visible;
                    lbl_Pdtot.Text = dtsdata.Max_T_Ptotd;
                    break;
            }
        }
        private void refreshUnits()
        {
            lbl_Vlnunits.Text = dtsdata.V_PrimaryUnitMultiplier + "V";
            lbl_Vllunits.Text = dtsdata.V_PrimaryUnitMultiplier + "V";
            lbl_Iunits.Text = dtsdata.I_PrimaryUnitMultiplier + "A";
            lbl_INeutralUnits.Text = dtsdata.I_PrimaryUnitMultiplier + "A";
            lbl_Punits.Text = dtsdata.P_PrimaryUnitMultiplier + "W";
            lbl_Sunits.Text = dtsdata.P_PrimaryUnitMultiplier + "VA";
            lbl_Qunits.Text = dtsdata.P_PrimaryUnitMultiplier + "VAR";
            lbl_PdUnits.Text = dtsdata.P_PrimaryUnitMultiplier + "W";
        }
        /// <summary>
        /// Hides every value label, including neutral and demand, but leaves captions, units and
        /// buttons alone. Each label stays hidden until SetPropertyVal next receives a notification
        /// for one of its property names. The neutral caption and units are not touched.
        /// </summary>
        private void makeValuesInvisible()
        {
            lbl_Vlla.Visible = false;
            lbl_Vllavg.Visible = false;
            lbl_Vllb.Visible = false;
            lbl_Vllc.Visible = false;
            lbl_Vlna.Visible = false;
            lbl_Vlnavg.Visible = false;
            lbl_Vlnb.Visible = false;
            lbl_Vlnc.Visible = false;

            lbl_Ia.Visible = false;
            lbl_Ib.Visible = false;
            lbl_Ic.Visible = false;
            lbl_Itot.Visible = false;
            lbl_INeutral.Visible = false;

            lbl_Pa.Visible = false;
            lbl_Pb.Visible = false;
            lbl_Pc.Visible = false;
            lbl_Ptot.Visible = false;

            lbl_Fa.Visible = false;
            lbl_Fb.Visible = false;
            lbl_Fc.Visible = false;
            lbl_Favg.Visible = false;

            lbl_Qa.Visible = false;
            lbl_Qb.Visible = false;
            lbl_Qc.Visible = false;
            lbl_Qtot.Visible = false;

            lbl_Sa.Visible = false;
            lbl_Sb.Visible = false;
            lbl_Sc.Visible = false;
            lbl_Stot.Visible = false;

            lbl_Pdtot.Visible = false;

            lbl_PFa.Visible = false;
            lbl_PFavg.Visible = false;
            lbl_PFb.Visible = false;
            lbl_PFc.Visible = false;

        }

        /// <summary>
        /// With no subscriber, the click does nothing. The event is raised synchronously on the UI
        /// thread.
        /// </summary>
        private void btn_Reset_Click(object sender, EventArgs e)
        {
            if (Reset_Clicked != null)
                Reset_Clicked(this,new EventArgs());
        }
        /// <summary>
        /// Fires on user clicks and also when Load or Enter change Checked in code. The flag goes
        /// to the source first, so refreshUnits reads the multipliers after the new mode is set.
        /// All values are then hidden until fresh notifications arrive.
        /// </summary>
        private void chk_ReportSecondaries_CheckedChanged(object sender, EventArgs e)
        {
            dtsdata.ShowAsSecondaries = chk_ReportSecondaries.Checked;
            makeValuesInvisible();
            refreshUnits();
        }
        /// <summary>
        /// Runs each time the control becomes the active control. It dereferences dtsdata without a
        /// check, so Dtsdata must be assigned before the control can be entered.
        /// </summary>
        private void BasicValues_Enter(object sender, EventArgs e)
        {
            chk_ReportSecondaries.Checked = dtsdata.ShowAsSecondaries;
            chk_ReportSecondaries.Enabled = dtsdata.CanUseShowAsSecondaries;
            // Hides the values and refreshes the units after the checkbox sync, so that a
            // CheckedChanged raised by the sync cannot leave stale captions behind.
            makeValuesInvisible();
            refreshUnits();

            // Brings the logging button's visibility and text in line with DataLoggingEnabled and
            // the source's current logging state.
            SetStartStopDataLoggingButton();
        }

        /// <summary>
        /// Toggles logging according to the source's current state rather than the button text, so
        /// the action still matches the state if something else started or stopped logging.
        /// </summary>
        private void StartStopDataLoggingButton_Click(object sender, EventArgs e)
        {
            if(dtsdata.DataLoggingInProgress)
                dtsdata.StopDataLogging();
            else
                dtsdata.StartDataLogging();

            // Reads DataLoggingInProgress again after the call, so the caption reflects whatever
            // state the source reports afterwards.
            SetStartStopDataLoggingButton();
        }

        /// <summary>
        /// Visibility comes only from DataLoggingEnabled, which is false unless the host sets it.
        /// The caption comes from the source's DataLoggingInProgress, so dtsdata must be non-null.
        /// </summary>
        private void SetStartStopDataLoggingButton()
        {
            StartStopDataLoggingButton.Visible = DataLoggingEnabled;
            StartStopDataLoggingButton.Text = dtsdata.DataLoggingInProgress ? "Stop Data Logging" : "Start Data Logging";
        }

    }
}
#pragma warning restore 1591
