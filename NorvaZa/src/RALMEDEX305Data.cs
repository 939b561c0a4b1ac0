using System;

namespace NorvaZa
{
    public partial class DTS305Data: System.ComponentModel.INotifyPropertyChanged
    {
        #region Min/Max
        /// <summary>
        /// Raw long properties hold the meter's values exactly as stored, in meter counts. The _S_
        /// properties scale these same fields and the _T_ properties format them, so a write here
        /// shows up in all three views.
        /// </summary>
        public long Min_Vlnc
        {
            // Raw access returns and stores the field with no conversion and no range check. Any
            // long, negative values included, is kept as given and later passed unchanged to the
            // scaling and formatting paths.
            get { return min_vlnc; }
            // This setter raises no PropertyChanged event, even though the class implements
            // INotifyPropertyChanged. Nothing in it tells listeners that the scaled and text views
            // built from this field now read differently.
            set { min_vlnc = value; }
        }
        /// <summary>
        /// The average is a field of its own. Writing a phase value does not recompute it, and
        /// writing the average does not touch the phase fields.
        /// </summary>
        public long Min_Vlnavg
        {
            get { return min_vlnavg; }
            set { min_vlnavg = value; }
        }
        public long Min_Vllab
        {
            get { return min_vllab; }
            set { min_vllab = value; }
        }
        public long Min_Vllbc
        {
            get { return min_vllbc; }
            set { min_vllbc = value; }
        }
        public long Min_Vllca
        {
            get { return min_vllca; }
            set { min_vllca = value; }
        }
        public long Min_Vllavg
        {
            get { return min_vllavg; }
            set { min_vllavg = value; }
        }
        /// <summary>
        /// Current counts are later read through the current factor, not the voltage one. The same
        /// raw count therefore means a different scaled value here than in a voltage field.
        /// </summary>
        public long Min_Ia
        {
            get { return min_ia; }
            set { min_ia = value; }
        }
        public long Min_Ib
        {
            get { return min_ib; }
            set { min_ib = value; }
        }
        public long Min_Ic
        {
            get { return min_ic; }
            set { min_ic = value; }
        }
        /// <summary>
        /// The total is stored as given. It is not a sum of the Ia, Ib and Ic fields worked out by
        /// this code.
        /// </summary>
        public long Min_Itot
        {
            get { return min_itot; }
            set { min_itot = value; }
        }
        /// <summary>
        /// The neutral current is stored separately from the phase currents, but it is read through
        /// the same current factor and text settings as they are.
        /// </summary>
        public long Min_INeutral
        {
            get { return min_iNeutral; }
            set { min_iNeutral = value; }
        }
        /// <summary>
        /// Frequency counts are later read with the fixed 0.01 factor. Unlike voltage, current and
        /// power, their scaled meaning does not shift when divider or ratio settings change.
        /// </summary>
        public long Min_Frqa
        {
            get { return min_frqa; }
            set { min_frqa = value; }
        }
        public long Min_Frqb
        {
            get { return min_frqb; }
            set { min_frqb = value; }
        }
        public long Min_Frqc
        {
            get { return min_frqc; }
            set { min_frqc = value; }
        }
        public long Min_Frqavg
        {
            get { return min_frqavg; }
            set { min_frqavg = value; }
        }
        public long Min_Pa
        {
            get { return min_pa; }
            set { min_pa = value; }
        }
        public long Min_Pb
        {
            get { return min_pb; }
            set { min_pb = value; }
        }
        public long Min_Pc
        {
            get { return min_pc; }
            set { min_pc = value; }
        }
        public long Min_Ptot
        {
            get { return min_ptot; }
            set { min_ptot = value; }
        }
        public long Min_Sa
        {
            get { return min_sa; }
            set { min_sa = value; }
        }
        public long Min_Sb
        {
            get { return min_sb; }
            set { min_sb = value; }
        }
        public long Min_Sc
        {
            get { return min_sc; }
            set { min_sc = value; }
        }
        /// <summary>
        /// The total apparent power is its own stored count, so it can disagree with the phase
        /// counts without any error being raised here.
        /// </summary>
        public long Min_Stot
        {
            get { return min_stot; }
            set { min_stot = value; }
        }
        public long Min_Qa
        {
            get { return min_qa; }
            set { min_qa = value; }
        }
        public long Min_Qb
        {
            get { return min_qb; }
            set { min_qb = value; }
        }
        public long Min_Qc
        {
            get { return min_qc; }
            set { min_qc = value; }
        }
        public long Min_Qtot
        {
            get { return min_qtot; }
            set { min_qtot = value; }
        }
        public long Min_Pfa
        {
            get { return min_pfa; }
            set { min_pfa = value; }
        }
        public long Min_Pfb
        {
            get { return min_pfb; }
            set { min_pfb = value; }
        }
        public long Min_Pfc
        {
            get { return min_pfc; }
            set { min_pfc = value; }
        }
        /// <summary>
        /// The average power factor is kept as its own count, like the other averages. Nothing here
        /// derives it from the three phase power factor counts.
        /// </summary>
        public long Min_Pfavg
        {
            get { return min_pfavg; }
            set { min_pfavg = value; }
        }
        public double Min_S_vlna
        {
            // The factor is vDivider * 0.001 * reportRatioV, and it is worked out again on every
            // get and set. For example, vDivider = 100 and reportRatioV = 1 give 100 * 0.001 * 1 =
            // 0.1. Changing either setting later changes what this returns for a raw value that is
            // already stored.
            get { return scaleval(min_vlna, vDivider * 0.001 * reportRatioV); }
            // The setter passes rawval the same factor the getter passes scaleval. If one side's
            // factor changes and the other's does not, a value will no longer read back as it was
            // written. The raw value stored depends on the ratios in force at the moment of the
            // set.
            set { min_vlna = rawval(value, vDivider * 0.001 * reportRatioV); }

        }
        public double Min_S_vlnb
        {
            // This uses the same voltage factor as Min_S_vlna. With vDivider = 1000 and
            // reportRatioV = 2 it is 1000 * 0.001 * 2 = 2. With either setting at 0 the factor is
            // 0, and that 0 is what scaleval and rawval receive.
            get { return scaleval(min_vlnb, vDivider * 0.001 * reportRatioV); }
            // The result of rawval is assigned to a long field, so only whole raw counts are kept.
            // A scaled value that does not match a whole count cannot be held exactly as entered,
            // and reading it back may give a nearby value.
            set { min_vlnb = rawval(value, vDivider * 0.001 * reportRatioV); }

        }
        public double Min_S_vlnc
        {
            get { return scaleval(min_vlnc, vDivider * 0.001 * reportRatioV); }
            set { min_vlnc = rawval(value, vDivider * 0.001 * reportRatioV); }

        }
        public double Min_S_vlnavg
        {
            get { return scaleval(min_vlnavg, vDivider * 0.001 * reportRatioV); }
            set { min_vlnavg = rawval(value, vDivider * 0.001 * reportRatioV); }

        }
        public double Min_S_vllab
        {
            // Line-to-line voltages use exactly the same factor as line-to-neutral ones. One
            // vDivider and one reportRatioV setting govern all eight voltage views on each side.
            get { return scaleval(min_vllab, vDivider * 0.001 * reportRatioV); }
            set { min_vllab = rawval(value, vDivider * 0.001 * reportRatioV); }

        }
        public double Min_S_vllbc
        {
            get { return scaleval(min_vllbc, vDivider * 0.001 * reportRatioV); }
            set { min_vllbc = rawval(value, vDivider * 0.001 * reportRatioV); }

        }
        public double Min_S_vllca
        {
            get { return scaleval(min_vllca, vDivider * 0.001 * reportRatioV); }
            set { min_vllca = rawval(value, vDivider * 0.001 * reportRatioV); }

        }
        public double Min_S_vllavg
        {
            get { return scaleval(min_vllavg, vDivider * 0.001 * reportRatioV); }
            set { min_vllavg = rawval(value, vDivider * 0.001 * reportRatioV); }

        }
        /// <summary>
        /// Current factors use 0.000001 where voltage and power use 0.001. For example, iDivider =
        /// 1000 and reportRatioI = 1 give 1000 * 0.000001 * 1 = 0.001.
        /// </summary>
        public double Min_S_ia
        {
            // With iDivider = 100 and reportRatioI = 50 the factor is 100 * 0.000001 * 50 = 0.005.
            // A voltage factor built from the same divider and ratio numbers would be 100 * 0.001
            // * 50 = 5, a thousand times larger.
            get { return scaleval(min_ia, iDivider * 0.000001 * reportRatioI); }
            // This writes through the same current factor as the getter, so any edit to the
            // current factor must change both lines together.
            set { min_ia = rawval(value, iDivider * 0.000001 * reportRatioI); }

        }
        public double Min_S_ib
        {
            get { return scaleval(min_ib, iDivider * 0.000001 * reportRatioI); }
            set { min_ib = rawval(value, iDivider * 0.000001 * reportRatioI); }

        }
        public double Min_S_ic
        {
            get { return scaleval(min_ic, iDivider * 0.000001 * reportRatioI); }
            set { min_ic = rawval(value, iDivider * 0.000001 * reportRatioI); }

        }
        public double Min_S_itot
        {
            get { return scaleval(min_itot, iDivider * 0.000001 * reportRatioI); }
            set { min_itot = rawval(value, iDivider * 0.000001 * reportRatioI); }

        }
        public double Min_S_iNeutral
        {
            // The neutral current uses reportRatioI, the same ratio as the phase currents.
            // Changing that ratio rescales the neutral and phase views together.
            get { return scaleval(min_iNeutral, iDivider * 0.000001 * reportRatioI); }
            set { min_iNeutral = rawval(value, iDivider * 0.000001 * reportRatioI); }

        }
        /// <summary>
        /// Frequency uses a fixed factor of 0.01 and takes no divider or ratio setting, so the
        /// configured ratios never affect it.
        /// </summary>
        public double Min_S_frqa
        {
            get { return scaleval(min_frqa, 0.01); }
            // A frequency entered in engineering units goes through rawval with the same fixed
            // 0.01 factor that the getter uses.
            set { min_frqa = rawval(value, 0.01); }

        }
        public double Min_S_frqb
        {
            // The literal 0.01 is written out separately in each frequency getter and setter on
            // both sides. Changing it in one place only would make that property read and write on
            // different scales.
            get { return scaleval(min_frqb, 0.01); }
            set { min_frqb = rawval(value, 0.01); }

        }
        public double Min_S_frqc
        {
            get { return scaleval(min_frqc, 0.01); }
            set { min_frqc = rawval(value, 0.01); }

        }
        public double Min_S_frqavg
        {
            get { return scaleval(min_frqavg, 0.01); }
            set { min_frqavg = rawval(value, 0.01); }

        }
        /// <summary>
        /// Real, apparent and reactive power (p, s, q) all share pDivider * 0.001 * reportRatioP.
        /// For example, pDivider = 10 and reportRatioP = 2 give 10 * 0.001 * 2 = 0.02.
        /// </summary>
        public double Min_S_pa
        {
            // A negative reportRatioP gives a negative factor. For example, pDivider = 1 and
            // reportRatioP = -1 give 1 * 0.001 * -1 = -0.001, and that sign is passed on to
            // scaleval and rawval.
            get { return scaleval(min_pa, pDivider * 0.001 * reportRatioP); }
            set { min_pa = rawval(value, pDivider * 0.001 * reportRatioP); }

        }
        public double Min_S_pb
        {
            get { return scaleval(min_pb, pDivider * 0.001 * reportRatioP); }
            set { min_pb = rawval(value, pDivider * 0.001 * reportRatioP); }

        }
        public double Min_S_pc
        {
            get { return scaleval(min_pc, pDivider * 0.001 * reportRatioP); }
            set { min_pc = rawval(value, pDivider * 0.001 * reportRatioP); }

        }
        public double Min_S_ptot
        {
            get { return scaleval(min_ptot, pDivider * 0.001 * reportRatioP); }
            set { min_ptot = rawval(value, pDivider * 0.001 * reportRatioP); }

        }
        public double Min_S_sa
        {
            get { return scaleval(min_sa, pDivider * 0.001 * reportRatioP); }
            set { min_sa = rawval(value, pDivider * 0.001 * reportRatioP); }

        }
        public double Min_S_sb
        {
            get { return scaleval(min_sb, pDivider * 0.001 * reportRatioP); }
            set { min_sb = rawval(value, pDivider * 0.001 * reportRatioP); }

        }
        public double Min_S_sc
        {
            get { return scaleval(min_sc, pDivider * 0.001 * reportRatioP); }
            set { min_sc = rawval(value, pDivider * 0.001 * reportRatioP); }

        }
        public double Min_S_stot
        {
            get { return scaleval(min_stot, pDivider * 0.001 * reportRatioP); }
            set { min_stot = rawval(value, pDivider * 0.001 * reportRatioP); }

        }
        public double Min_S_qa
        {
            // Reactive power uses the real-power divider and ratio, because these members have no
            // setting of their own for q. Changing pDivider or reportRatioP therefore rescales the
            // p, s and q views together.
            get { return scaleval(min_qa, pDivider * 0.001 * reportRatioP); }
            set { min_qa = rawval(value, pDivider * 0.001 * reportRatioP); }

        }
        public double Min_S_qb
        {
            get { return scaleval(min_qb, pDivider * 0.001 * reportRatioP); }
            set { min_qb = rawval(value, pDivider * 0.001 * reportRatioP); }

        }
        public double Min_S_qc
        {
            get { return scaleval(min_qc, pDivider * 0.001 * reportRatioP); }
            set { min_qc = rawval(value, pDivider * 0.001 * reportRatioP); }

        }
        public double Min_S_qtot
        {
            // The total reactive power goes through the same p factor as the phases, so the total
            // and phase views stay on one scale while the settings are unchanged.
            get { return scaleval(min_qtot, pDivider * 0.001 * reportRatioP); }
            set { min_qtot = rawval(value, pDivider * 0.001 * reportRatioP); }

        }
        /// <summary>
        /// Power factor has no setter at any level, so it can only change through the raw long
        /// property. It is converted by scalepf rather than by scaleval with a factor.
        /// </summary>
        public double Min_S_pfa
        {
            get { return scalepf(min_pfa); }

        }
        public double Min_S_pfb
        {
            get { return scalepf(min_pfb); }

        }
        public double Min_S_pfc
        {
            get { return scalepf(min_pfc); }

        }
        public double Min_S_pfavg
        {
            get { return scalepf(min_pfavg); }

        }
        public string Min_T_vlna
        {
            // Display uses the configured voltage format string and unit multiplier. Setting the
            // text does not apply v_PrimaryUnitMultiplier in reverse, so the entered text is taken
            // as the value for the _S_ property.
            get { return formatval(Min_S_vlna, v_PrimaryFmtStr, v_PrimaryUnitMultiplier); }
            set { Min_S_vlna = Convert.ToDouble(value); }

        }
        public string Min_T_vlnb
        {
            get { return formatval(Min_S_vlnb, v_PrimaryFmtStr, v_PrimaryUnitMultiplier); }
            set { Min_S_vlnb = Convert.ToDouble(value); }

        }
        public string Min_T_vlnc
        {
            get { return formatval(Min_S_vlnc, v_PrimaryFmtStr, v_PrimaryUnitMultiplier); }
            set { Min_S_vlnc = Convert.ToDouble(value); }

        }
        public string Min_T_vlnavg
        {
            get { return formatval(Min_S_vlnavg, v_PrimaryFmtStr, v_PrimaryUnitMultiplier); }
            set { Min_S_vlnavg = Convert.ToDouble(value); }

        }
        public string Min_T_vllab
        {
            // The displayed text depends on five inputs: the raw field, vDivider, reportRatioV,
            // v_PrimaryFmtStr and v_PrimaryUnitMultiplier. A change to any one of them changes
            // this string without the field being written.
            get { return formatval(Min_S_vllab, v_PrimaryFmtStr, v_PrimaryUnitMultiplier); }
            set { Min_S_vllab = Convert.ToDouble(value); }

        }
        public string Min_T_vllbc
        {
            get { return formatval(Min_S_vllbc, v_PrimaryFmtStr, v_PrimaryUnitMultiplier); }
            set { Min_S_vllbc = Convert.ToDouble(value); }

        }
        public string Min_T_vllca
        {
            get { return formatval(Min_S_vllca, v_PrimaryFmtStr, v_PrimaryUnitMultiplier); }
            set { Min_S_vllca = Convert.ToDouble(value); }

        }
        public string Min_T_vllavg
        {
            get { return formatval(Min_S_vllavg, v_PrimaryFmtStr, v_PrimaryUnitMultiplier); }
            set { Min_S_vllavg = Convert.ToDouble(value); }

        }
        public string Min_T_ia
        {
            // Currents use their own format string and unit multiplier, separate from voltage and
            // power.
            get { return formatval(Min_S_ia, i_PrimaryFmtStr, i_PrimaryUnitMultiplier); }
            set { Min_S_ia = Convert.ToDouble(value); }

        }
        public string Min_T_ib
        {
            get { return formatval(Min_S_ib, i_PrimaryFmtStr, i_PrimaryUnitMultiplier); }
            set { Min_S_ib = Convert.ToDouble(value); }

        }
        public string Min_T_ic
        {
            get { return formatval(Min_S_ic, i_PrimaryFmtStr, i_PrimaryUnitMultiplier); }
            set { Min_S_ic = Convert.ToDouble(value); }

        }
        public string Min_T_itot
        {
            get { return formatval(Min_S_itot, i_PrimaryFmtStr, i_PrimaryUnitMultiplier); }
            set { Min_S_itot = Convert.ToDouble(value); }

        }
        public string Min_T_iNeutral
        {
            get { return formatval(Min_S_iNeutral, i_PrimaryFmtStr, i_PrimaryUnitMultiplier); }
            set { Min_S_iNeutral = Convert.ToDouble(value); }

        }
        public string Min_T_frqa
        {
            // Frequency text ignores any configured format or unit multiplier. It calls the
            // two-argument formatval with a fixed "#,##0.00" pattern, which in .NET custom
            // formatting means group separators and exactly two decimals.
            get { return formatval(Min_S_frqa, "#,##0.00"); }
            set { Min_S_frqa = Convert.ToDouble(value); }

        }
        public string Min_T_frqb
        {
            get { return formatval(Min_S_frqb, "#,##0.00"); }
            set { Min_S_frqb = Convert.ToDouble(value); }

        }
        public string Min_T_frqc
        {
            get { return formatval(Min_S_frqc, "#,##0.00"); }
            set { Min_S_frqc = Convert.ToDouble(value); }

        }
        public string Min_T_frqavg
        {
            get { return formatval(Min_S_frqavg, "#,##0.00"); }
            set { Min_S_frqavg = Convert.ToDouble(value); }

        }
        /// <summary>
        /// All power quantities share the p_ format string and unit multiplier.
        /// </summary>
        public string Min_T_pa
        {
            // Power text reads Min_S_pa, so the p factor is applied first and
            // p_PrimaryUnitMultiplier is applied afterwards inside formatval.
            get { return formatval(Min_S_pa, p_PrimaryFmtStr, p_PrimaryUnitMultiplier); }
            // A written power value goes to the scaled setter as parsed. As with voltage, the unit
            // multiplier used for display is not applied to text on the way in.
            set { Min_S_pa = Convert.ToDouble(value); }

        }
        public string Min_T_pb
        {
            get { return formatval(Min_S_pb, p_PrimaryFmtStr, p_PrimaryUnitMultiplier); }
            set { Min_S_pb = Convert.ToDouble(value); }

        }
        public string Min_T_pc
        {
            get { return formatval(Min_S_pc, p_PrimaryFmtStr, p_PrimaryUnitMultiplier); }
            set { Min_S_pc = Convert.ToDouble(value); }

        }
        public string Min_T_ptot
        {
            get { return formatval(Min_S_ptot, p_PrimaryFmtStr, p_PrimaryUnitMultiplier); }
            set { Min_S_ptot = Convert.ToDouble(value); }

        }
        public string Min_T_sa
        {
            get { return formatval(Min_S_sa, p_PrimaryFmtStr, p_PrimaryUnitMultiplier); }
            set { Min_S_sa = Convert.ToDouble(value); }

        }
        public string Min_T_sb
        {
            get { return formatval(Min_S_sb, p_PrimaryFmtStr, p_PrimaryUnitMultiplier); }
            set { Min_S_sb = Convert.ToDouble(value); }

        }
        public string Min_T_sc
        {
            get { return formatval(Min_S_sc, p_PrimaryFmtStr, p_PrimaryUnitMultiplier); }
            set { Min_S_sc = Convert.ToDouble(value); }

        }
        public string Min_T_stot
        {
            get { return formatval(Min_S_stot, p_PrimaryFmtStr, p_PrimaryUnitMultiplier); }
            set { Min_S_stot = Convert.ToDouble(value); }

        }
        public string Min_T_qa
        {
            get { return formatval(Min_S_qa, p_PrimaryFmtStr, p_PrimaryUnitMultiplier); }
            set { Min_S_qa = Convert.ToDouble(value); }

        }
        public string Min_T_qb
        {
            get { return formatval(Min_S_qb, p_PrimaryFmtStr, p_PrimaryUnitMultiplier); }
            set { Min_S_qb = Convert.ToDouble(value); }

        }
        public string Min_T_qc
        {
            get { return formatval(Min_S_qc, p_PrimaryFmtStr, p_PrimaryUnitMultiplier); }
            set { Min_S_qc = Convert.ToDouble(value); }

        }
        public string Min_T_qtot
        {
            // The total reactive power uses the same p_ format string and unit multiplier as the
            // phases, so all q text on this side is formatted alike.
            get { return formatval(Min_S_qtot, p_PrimaryFmtStr, p_PrimaryUnitMultiplier); }
            set { Min_S_qtot = Convert.ToDouble(value); }

        }
        /// <summary>
        /// Power factor text is formatted from the raw field with a fixed "0.000" pattern, not from
        /// Min_S_pfa, and has no setter.
        /// </summary>
        public string Min_T_pfa
        {
            // formatpf receives the raw count and a fixed "0.000" pattern. Neither the p_ format
            // settings nor any divider or ratio setting reaches power factor text.
            get { return formatpf(min_pfa, "0.000"); }

        }
        public string Min_T_pfb
        {
            get { return formatpf(min_pfb, "0.000"); }

        }
        public string Min_T_pfc
        {
            get { return formatpf(min_pfc, "0.000"); }

        }
        public string Min_T_pfavg
        {
            get { return formatpf(min_pfavg, "0.000"); }

        }
        /// <summary>
        /// Max values mirror the Min set field for field. Each Max member must use the same factor
        /// and format as its Min counterpart so that the two ends of a range stay comparable.
        /// </summary>
        public long Max_Vlna
        {
            // No setter here compares a Max field with its Min field. A maximum below the matching
            // minimum is stored as given.
            get { return max_vlna; }
            set { max_vlna = value; }
        }
        public long Max_Vlnb
        {
            get { return max_vlnb; }
            set { max_vlnb = value; }
        }
        public long Max_Vlnc
        {
            get { return max_vlnc; }
            set { max_vlnc = value; }
        }
        public long Max_Vlnavg
        {
            get { return max_vlnavg; }
            set { max_vlnavg = value; }
        }
        public long Max_Vllab
        {
            get { return max_vllab; }
            set { max_vllab = value; }
        }
        public long Max_Vllbc
        {
            get { return max_vllbc; }
            set { max_vllbc = value; }
        }
        public long Max_Vllca
        {
            get { return max_vllca; }
            set { max_vllca = value; }
        }
        public long Max_Vllavg
        {
            get { return max_vllavg; }
            set { max_vllavg = value; }
        }
        /// <summary>
        /// Max current counts are stored unconverted, like the Min ones. The current factor is
        /// applied only when the _S_ or _T_ view is read or written.
        /// </summary>
        public long Max_Ia
        {
            get { return max_ia; }
            set { max_ia = value; }
        }
        public long Max_Ib
        {
            get { return max_ib; }
            set { max_ib = value; }
        }
        public long Max_Ic
        {
            get { return max_ic; }
            set { max_ic = value; }
        }
        public long Max_Itot
        {
            get { return max_itot; }
            set { max_itot = value; }
        }
        public long Max_INeutral
        {
            get { return max_iNeutral; }
            set { max_iNeutral = value; }
        }
        /// <summary>
        /// Max frequency counts are stored raw and are read later with the same fixed 0.01 factor
        /// as the Min frequencies.
        /// </summary>
        public long Max_Frqa
        {
            get { return max_frqa; }
            set { max_frqa = value; }
        }
        public long Max_Frqb
        {
            get { return max_frqb; }
            set { max_frqb = value; }
        }
        public long Max_Frqc
        {
            get { return max_frqc; }
            set { max_frqc = value; }
        }
        public long Max_Frqavg
        {
            get { return max_frqavg; }
            set { max_frqavg = value; }
        }
        public long Max_Pa
        {
            get { return max_pa; }
            set { max_pa = value; }
        }
        public long Max_Pb
        {
            get { return max_pb; }
            set { max_pb = value; }
        }
        public long Max_Pc
        {
            get { return max_pc; }
            set { max_pc = value; }
        }
        public long Max_Ptot
        {
            get { return max_ptot; }
            set { max_ptot = value; }
        }
        public long Max_Sa
        {
            get { return max_sa; }
            set { max_sa = value; }
        }
        public long Max_Sb
        {
            get { return max_sb; }
            set { max_sb = value; }
        }
        public long Max_Sc
        {
            get { return max_sc; }
            set { max_sc = value; }
        }
        public long Max_Stot
        {
            get { return max_stot; }
            set { max_stot = value; }
        }
        public long Max_Qa
        {
            get { return max_qa; }
            set { max_qa = value; }
        }
        public long Max_Qb
        {
            get { return max_qb; }
            set { max_qb = value; }
        }
        public long Max_Qc
        {
            get { return max_qc; }
            set { max_qc = value; }
        }
        public long Max_Qtot
        {
            get { return max_qtot; }
            set { max_qtot = value; }
        }
        /// <summary>
        /// The maximum power factor count feeds scalepf and formatpf separately, as on the Min
        /// side. Each read of the double and of the text goes back to this field.
        /// </summary>
        public long Max_Pfa
        {
            get { return max_pfa; }
            set { max_pfa = value; }
        }
        public long Max_Pfb
        {
            get { return max_pfb; }
            set { max_pfb = value; }
        }
        public long Max_Pfc
        {
            get { return max_pfc; }
            set { max_pfc = value; }
        }
        public long Max_Pfavg
        {
            get { return max_pfavg; }
            set { max_pfavg = value; }
        }
        /// <summary>
        /// This uses the same voltage factor as the Min side, vDivider * 0.001 * reportRatioV.
        /// </summary>
        public double Max_S_vlna
        {
            // With vDivider = 10 and reportRatioV = 100 the factor is 10 * 0.001 * 100 = 1. Each
            // access works the factor out afresh, so a Min and a Max read at different times can
            // be scaled by different factors if a setting changes in between.
            get { return scaleval(max_vlna, vDivider * 0.001 * reportRatioV); }
            // The raw count stored here depends on the ratios in force at the moment of writing. A
            // maximum written before a ratio change and one written after it are stored on
            // different scales.
            set { max_vlna = rawval(value, vDivider * 0.001 * reportRatioV); }

        }
        public double Max_S_vlnb
        {
            get { return scaleval(max_vlnb, vDivider * 0.001 * reportRatioV); }
            set { max_vlnb = rawval(value, vDivider * 0.001 * reportRatioV); }

        }
        public double Max_S_vlnc
        {
            get { return scaleval(max_vlnc, vDivider * 0.001 * reportRatioV); }
            set { max_vlnc = rawval(value, vDivider * 0.001 * reportRatioV); }

        }
        public double Max_S_vlnavg
        {
            get { return scaleval(max_vlnavg, vDivider * 0.001 * reportRatioV); }
            set { max_vlnavg = rawval(value, vDivider * 0.001 * reportRatioV); }

        }
        public double Max_S_vllab
        {
            get { return scaleval(max_vllab, vDivider * 0.001 * reportRatioV); }
            set { max_vllab = rawval(value, vDivider * 0.001 * reportRatioV); }

        }
        public double Max_S_vllbc
        {
            get { return scaleval(max_vllbc, vDivider * 0.001 * reportRatioV); }
            set { max_vllbc = rawval(value, vDivider * 0.001 * reportRatioV); }

        }
        public double Max_S_vllca
        {
            get { return scaleval(max_vllca, vDivider * 0.001 * reportRatioV); }
            set { max_vllca = rawval(value, vDivider * 0.001 * reportRatioV); }

        }
        public double Max_S_vllavg
        {
            get { return scaleval(max_vllavg, vDivider * 0.001 * reportRatioV); }
            set { max_vllavg = rawval(value, vDivider * 0.001 * reportRatioV); }

        }
        /// <summary>
        /// This uses the same current factor as the Min side, iDivider * 0.000001 * reportRatioI.
        /// </summary>
        public double Max_S_ia
        {
            // With iDivider = 1000 and reportRatioI = 1000 the factor is 1000 * 0.000001 * 1000 =
            // 1. The current factor is the only factor here that uses 0.000001.
            get { return scaleval(max_ia, iDivider * 0.000001 * reportRatioI); }
            set { max_ia = rawval(value, iDivider * 0.000001 * reportRatioI); }

        }
        public double Max_S_ib
        {
            get { return scaleval(max_ib, iDivider * 0.000001 * reportRatioI); }
            set { max_ib = rawval(value, iDivider * 0.000001 * reportRatioI); }

        }
        public double Max_S_ic
        {
            get { return scaleval(max_ic, iDivider * 0.000001 * reportRatioI); }
            set { max_ic = rawval(value, iDivider * 0.000001 * reportRatioI); }

        }
        public double Max_S_itot
        {
            get { return scaleval(max_itot, iDivider * 0.000001 * reportRatioI); }
            set { max_itot = rawval(value, iDivider * 0.000001 * reportRatioI); }

        }
        public double Max_S_iNeutral
        {
            get { return scaleval(max_iNeutral, iDivider * 0.000001 * reportRatioI); }
            set { max_iNeutral = rawval(value, iDivider * 0.000001 * reportRatioI); }

        }
        /// <summary>
        /// Frequency uses the fixed 0.01 factor here as well.
        /// </summary>
        public double Max_S_frqa
        {
            // Frequency is not affected by vDivider, iDivider, pDivider or any reportRatio, so its
            // Min and Max always read on the same 0.01 scale.
            get { return scaleval(max_frqa, 0.01); }
            set { max_frqa = rawval(value, 0.01); }

        }
        public double Max_S_frqb
        {
            get { return scaleval(max_frqb, 0.01); }
            set { max_frqb = rawval(value, 0.01); }

        }
        public double Max_S_frqc
        {
            get { return scaleval(max_frqc, 0.01); }
            set { max_frqc = rawval(value, 0.01); }

        }
        public double Max_S_frqavg
        {
            get { return scaleval(max_frqavg, 0.01); }
            set { max_frqavg = rawval(value, 0.01); }

        }
        /// <summary>
        /// This uses the same power factor as the Min side, pDivider * 0.001 * reportRatioP.
        /// </summary>
        public double Max_S_pa
        {
            // Max real power uses pDivider and reportRatioP, exactly as Min_S_pa does. Editing
            // this factor on one side only would put the two ends of a range on different scales.
            get { return scaleval(max_pa, pDivider * 0.001 * reportRatioP); }
            set { max_pa = rawval(value, pDivider * 0.001 * reportRatioP); }

        }
        public double Max_S_pb
        {
            get { return scaleval(max_pb, pDivider * 0.001 * reportRatioP); }
            set { max_pb = rawval(value, pDivider * 0.001 * reportRatioP); }

        }
        public double Max_S_pc
        {
            get { return scaleval(max_pc, pDivider * 0.001 * reportRatioP); }
            set { max_pc = rawval(value, pDivider * 0.001 * reportRatioP); }

        }
        public double Max_S_ptot
        {
            get { return scaleval(max_ptot, pDivider * 0.001 * reportRatioP); }
            set { max_ptot = rawval(value, pDivider * 0.001 * reportRatioP); }

        }
        public double Max_S_sa
        {
            get { return scaleval(max_sa, pDivider * 0.001 * reportRatioP); }
            set { max_sa = rawval(value, pDivider * 0.001 * reportRatioP); }

        }
        public double Max_S_sb
        {
            get { return scaleval(max_sb, pDivider * 0.001 * reportRatioP); }
            set { max_sb = rawval(value, pDivider * 0.001 * reportRatioP); }

        }
        public double Max_S_sc
        {
            get { return scaleval(max_sc, pDivider * 0.001 * reportRatioP); }
            set { max_sc = rawval(value, pDivider * 0.001 * reportRatioP); }

        }
        public double Max_S_stot
        {
            get { return scaleval(max_stot, pDivider * 0.001 * reportRatioP); }
            set { max_stot = rawval(value, pDivider * 0.001 * reportRatioP); }

        }
        public double Max_S_qa
        {
            get { return scaleval(max_qa, pDivider * 0.001 * reportRatioP); }
            set { max_qa = rawval(value, pDivider * 0.001 * reportRatioP); }

        }
        public double Max_S_qb
        {
            get { return scaleval(max_qb, pDivider * 0.001 * reportRatioP); }
            set { max_qb = rawval(value, pDivider * 0.001 * reportRatioP); }

        }
        public double Max_S_qc
        {
            get { return scaleval(max_qc, pDivider * 0.001 * reportRatioP); }
            set { max_qc = rawval(value, pDivider * 0.001 * reportRatioP); }

        }
        public double Max_S_qtot
        {
            // The total reactive power reads and writes through the shared p factor, as the phase
            // q properties do.
            get { return scaleval(max_qtot, pDivider * 0.001 * reportRatioP); }
            set { max_qtot = rawval(value, pDivider * 0.001 * reportRatioP); }

        }
        /// <summary>
        /// Power factor is read-only and is converted by scalepf.
        /// </summary>
        public double Max_S_pfa
        {
            get { return scalepf(max_pfa); }

        }
        public double Max_S_pfb
        {
            get { return scalepf(max_pfb); }

        }
        public double Max_S_pfc
        {
            get { return scalepf(max_pfc); }

        }
        public double Max_S_pfavg
        {
            get { return scalepf(max_pfavg); }

        }
        /// <summary>
        /// Parsing here behaves as on the Min side: it depends on the culture, a null string gives
        /// 0, and bad text throws FormatException before the field is touched.
        /// </summary>
        public string Max_T_vlna
        {
            // Reading builds the text in two steps: Max_S_vlna first applies the voltage factor to
            // the raw field, then formatval applies v_PrimaryFmtStr and v_PrimaryUnitMultiplier.
            get { return formatval(Max_S_vlna, v_PrimaryFmtStr, v_PrimaryUnitMultiplier); }
            // The parsed number goes to Max_S_vlna and then to rawval. The raw count stored
            // therefore depends on vDivider and reportRatioV as they are at the moment of writing.
            set { Max_S_vlna = Convert.ToDouble(value); }

        }
        public string Max_T_vlnb
        {
            get { return formatval(Max_S_vlnb, v_PrimaryFmtStr, v_PrimaryUnitMultiplier); }
            set { Max_S_vlnb = Convert.ToDouble(value); }

        }
        public string Max_T_vlnc
        {
            get { return formatval(Max_S_vlnc, v_PrimaryFmtStr, v_PrimaryUnitMultiplier); }
            set { Max_S_vlnc = Convert.ToDouble(value); }

        }
        public string Max_T_vlnavg
        {
            get { return formatval(Max_S_vlnavg, v_PrimaryFmtStr, v_PrimaryUnitMultiplier); }
            set { Max_S_vlnavg = Convert.ToDouble(value); }

        }
        public string Max_T_vllab
        {
            get { return formatval(Max_S_vllab, v_PrimaryFmtStr, v_PrimaryUnitMultiplier); }
            set { Max_S_vllab = Convert.ToDouble(value); }

        }
        public string Max_T_vllbc
        {
            get { return formatval(Max_S_vllbc, v_PrimaryFmtStr, v_PrimaryUnitMultiplier); }
            set { Max_S_vllbc = Convert.ToDouble(value); }

        }
        public string Max_T_vllca
        {
            get { return formatval(Max_S_vllca, v_PrimaryFmtStr, v_PrimaryUnitMultiplier); }
            set { Max_S_vllca = Convert.ToDouble(value); }

        }
        public string Max_T_vllavg
        {
            get { return formatval(Max_S_vllavg, v_PrimaryFmtStr, v_PrimaryUnitMultiplier); }
            set { Max_S_vllavg = Convert.ToDouble(value); }

        }
        public string Max_T_ia
        {
            // Max current text uses the i_ format string and unit multiplier, separate from the
            // voltage and power settings.
            get { return formatval(Max_S_ia, i_PrimaryFmtStr, i_PrimaryUnitMultiplier); }
            set { Max_S_ia = Convert.ToDouble(value); }

        }
        public string Max_T_ib
        {
            get { return formatval(Max_S_ib, i_PrimaryFmtStr, i_PrimaryUnitMultiplier); }
            set { Max_S_ib = Convert.ToDouble(value); }

        }
        public string Max_T_ic
        {
            get { return formatval(Max_S_ic, i_PrimaryFmtStr, i_PrimaryUnitMultiplier); }
            set { Max_S_ic = Convert.ToDouble(value); }

        }
        public string Max_T_itot
        {
            get { return formatval(Max_S_itot, i_PrimaryFmtStr, i_PrimaryUnitMultiplier); }
            set { Max_S_itot = Convert.ToDouble(value); }

        }
        public string Max_T_iNeutral
        {
            get { return formatval(Max_S_iNeutral, i_PrimaryFmtStr, i_PrimaryUnitMultiplier); }
            set { Max_S_iNeutral = Convert.ToDouble(value); }

        }
        public string Max_T_frqa
        {
            // Max frequency text uses the same fixed "#,##0.00" pattern as the Min side, with no
            // configured format or unit multiplier.
            get { return formatval(Max_S_frqa, "#,##0.00"); }
            set { Max_S_frqa = Convert.ToDouble(value); }

        }
        public string Max_T_frqb
        {
            get { return formatval(Max_S_frqb, "#,##0.00"); }
            set { Max_S_frqb = Convert.ToDouble(value); }

        }
        public string Max_T_frqc
        {
            get { return formatval(Max_S_frqc, "#,##0.00"); }
            set { Max_S_frqc = Convert.ToDouble(value); }

        }
        #endregion
    }
}
