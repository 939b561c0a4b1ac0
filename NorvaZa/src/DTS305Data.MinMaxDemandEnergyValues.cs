/*
 * Exposes a metering device's demand, min/max, energy and calibration readings as bindable
 * properties, in up to three layers: raw long or int fields, scaled doubles and display strings. A
 * raw counter such as iad is read through a plain getter, turned into a double by scaleval with a
 * factor built from a divider and a report ratio, then passed to formatval with a format string
 * and unit multiplier. Every string and double getter recomputes from the fields on each read, so
 * nothing is cached. The setters here write fields directly and raise no PropertyChanged event
 * themselves.
 */
using System;
using System.ComponentModel;

namespace NorvaZa
{
    public partial class DTS305Data : INotifyPropertyChanged
    {
        // per channel
        public String Max_T_frqavg
        {
            // The frequency string passes the literal format "#,##0.00" and no unit multiplier,
            // unlike the power strings below, which take p_PrimaryFmtStr and
            // p_PrimaryUnitMultiplier.
            get { return formatval(Max_S_frqavg, "#,##0.00"); }
            set { Max_S_frqavg = System.Convert.ToDouble(value); }
        }

        public String Max_T_pa
        {
            // The getter passes p_PrimaryUnitMultiplier to formatval, but the setter stores the
            // parsed number in Max_S_pa as is, with no multiplier applied or reversed. This getter
            // and setter pattern repeats for every per-phase and total P, S and Q maximum below.
            get { return formatval(Max_S_pa, p_PrimaryFmtStr, p_PrimaryUnitMultiplier); }
            set { Max_S_pa = System.Convert.ToDouble(value); }
        }

        public String Max_T_pb
        {
            get { return formatval(Max_S_pb, p_PrimaryFmtStr, p_PrimaryUnitMultiplier); }
            set { Max_S_pb = System.Convert.ToDouble(value); }
        }

        public String Max_T_pc
        {
            get { return formatval(Max_S_pc, p_PrimaryFmtStr, p_PrimaryUnitMultiplier); }
            set { Max_S_pc = System.Convert.ToDouble(value); }
        }
        /// <summary>
        /// The total uses the same p_ format and multiplier as the per-phase values, so totals and
        /// phases display in the same units.
        /// </summary>
        public String Max_T_ptot
        {
            get { return formatval(Max_S_ptot, p_PrimaryFmtStr, p_PrimaryUnitMultiplier); }
            set { Max_S_ptot = System.Convert.ToDouble(value); }
        }

        /// <summary>
        /// The s group follows the same pattern: the getter formats through the p_ settings, and
        /// the setter parses with the current culture into the matching Max_S_ value.
        /// </summary>
        public String Max_T_sa
        {
            get { return formatval(Max_S_sa, p_PrimaryFmtStr, p_PrimaryUnitMultiplier); }
            set { Max_S_sa = System.Convert.ToDouble(value); }
        }

        public String Max_T_sb
        {
            get { return formatval(Max_S_sb, p_PrimaryFmtStr, p_PrimaryUnitMultiplier); }
            set { Max_S_sb = System.Convert.ToDouble(value); }
        }

        public String Max_T_sc
        {
            get { return formatval(Max_S_sc, p_PrimaryFmtStr, p_PrimaryUnitMultiplier); }
            set { Max_S_sc = System.Convert.ToDouble(value); }
        }

        public String Max_T_stot
        {
            get { return formatval(Max_S_stot, p_PrimaryFmtStr, p_PrimaryUnitMultiplier); }
            set { Max_S_stot = System.Convert.ToDouble(value); }
        }

        /// <summary>
        /// The q group is identical in form. A parse failure in any of these setters throws and
        /// leaves the earlier value in place.
        /// </summary>
        public String Max_T_qa
        {
            get { return formatval(Max_S_qa, p_PrimaryFmtStr, p_PrimaryUnitMultiplier); }
            set { Max_S_qa = System.Convert.ToDouble(value); }
        }

        public String Max_T_qb
        {
            get { return formatval(Max_S_qb, p_PrimaryFmtStr, p_PrimaryUnitMultiplier); }
            set { Max_S_qb = System.Convert.ToDouble(value); }
        }

        public String Max_T_qc
        {
            get { return formatval(Max_S_qc, p_PrimaryFmtStr, p_PrimaryUnitMultiplier); }
            set { Max_S_qc = System.Convert.ToDouble(value); }
        }

        public String Max_T_qtot
        {
            get { return formatval(Max_S_qtot, p_PrimaryFmtStr, p_PrimaryUnitMultiplier); }
            set { Max_S_qtot = System.Convert.ToDouble(value); }
        }

        /// <summary>
        /// The power factor strings have no setter and format through formatpf with a fixed
        /// three-decimal pattern. They read the max_pf fields directly rather than a scaled double.
        /// </summary>
        public String Max_T_pfa
        {
            get { return formatpf(max_pfa, "0.000"); }
        }
        public String Max_T_pfb
        {
            get { return formatpf(max_pfb, "0.000"); }
        }
        public String Max_T_pfc
        {
            get { return formatpf(max_pfc, "0.000"); }
        }
        public String Max_T_pfavg
        {
            get { return formatpf(max_pfavg, "0.000"); }
        }

        /// <summary>
        /// These are the raw demand counters exactly as stored, with no divider or report ratio
        /// applied. The S_ and T_ properties below read the same fields.
        /// </summary>
        public long Iad { get { return iad; } }
        public long Ibd { get { return ibd; } }
        public long Icd { get { return icd; } }
        public long Iavgd { get { return iavgd; } }
        public long Itotd { get { return itotd; } }
        public long Ptotd { get { return ptotd; } }
        public long Stotd { get { return stotd; } }
        public long Qtotd { get { return qtotd; } }

        /// <summary>
        /// The raw minimum counters mirror the current set field for field, so indexes a, b, c,
        /// avg, tot line up across Iad, MinIad and MaxIad.
        /// </summary>
        public long MinIad { get { return minIad; } }
        public long MinIbd { get { return minIbd; } }
        public long MinIcd { get { return minIcd; } }
        public long MinIavgd { get { return minIavgd; } }
        public long MinItotd { get { return minItotd; } }
        public long MinPtotd { get { return minPtotd; } }
        public long MinStotd { get { return minStotd; } }
        public long MinQtotd { get { return minQtotd; } }

        /// <summary>
        /// The raw maximum counters complete the current, minimum and maximum trio for each
        /// quantity.
        /// </summary>
        public long MaxIad { get { return maxIad; } }
        public long MaxIbd { get { return maxIbd; } }
        public long MaxIcd { get { return maxIcd; } }
        public long MaxIavgd { get { return maxIavgd; } }
        public long MaxItotd { get { return maxItotd; } }
        public long MaxPtotd { get { return maxPtotd; } }
        public long MaxStotd { get { return maxStotd; } }
        public long MaxQtotd { get { return maxQtotd; } }

        /// <summary>
        /// The current factor is iDivider * 1e-6 * reportRatioI, recomputed on every read. For
        /// example, iDivider 1000 with reportRatioI 1 passes 0.001 to scaleval; the same divider
        /// with reportRatioI 200 passes 0.2.
        /// </summary>
        public double S_iad { get { return scaleval(iad, (iDivider * 1e-6) * reportRatioI); } }
        public double S_ibd { get { return scaleval(ibd, (iDivider * 1e-6) * reportRatioI); } }
        public double S_icd { get { return scaleval(icd, (iDivider * 1e-6) * reportRatioI); } }
        public double S_iavgd { get { return scaleval(iavgd, (iDivider * 1e-6) * reportRatioI); } }
        public double S_itotd { get { return scaleval(itotd, (iDivider * 1e-6) * reportRatioI); } }
        /// <summary>
        /// The P, Q and S demands take pDivider * 1e-3 and reportRatioP instead of the current
        /// divider and ratio. For example, pDivider 10 with reportRatioP 100 passes 1.0. Changing
        /// iDivider or reportRatioI has no effect on these three.
        /// </summary>
        public double S_ptotd { get { return scaleval(ptotd, (pDivider * 1e-3) * reportRatioP); } }
        public double S_qtotd { get { return scaleval(qtotd, (pDivider * 1e-3) * reportRatioP); } }
        public double S_stotd { get { return scaleval(stotd, (pDivider * 1e-3) * reportRatioP); } }

        /// <summary>
        /// Minimums use exactly the same factors as the current demands, so a minimum, current and
        /// maximum of one quantity stay directly comparable after scaling.
        /// </summary>
        public double Min_S_Iad { get { return scaleval(minIad, (iDivider * 1e-6) * reportRatioI); } }
        public double Min_S_Ibd { get { return scaleval(minIbd, (iDivider * 1e-6) * reportRatioI); } }
        public double Min_S_Icd { get { return scaleval(minIcd, (iDivider * 1e-6) * reportRatioI); } }
        public double Min_S_Iavgd { get { return scaleval(minIavgd, (iDivider * 1e-6) * reportRatioI); } }
        public double Min_S_Itotd { get { return scaleval(minItotd, (iDivider * 1e-6) * reportRatioI); } }
        public double Min_S_Ptotd { get { return scaleval(minPtotd, (pDivider * 1e-3) * reportRatioP); } }
        public double Min_S_Qtotd { get { return scaleval(minQtotd, (pDivider * 1e-3) * reportRatioP); } }
        public double Min_S_Stotd { get { return scaleval(minStotd, (pDivider * 1e-3) * reportRatioP); } }

        /// <summary>
        /// Maximums again repeat the same factors. Any change to a divider or ratio formula must be
        /// made in all three groups to keep them aligned.
        /// </summary>
        public double Max_S_Iad { get { return scaleval(maxIad, (iDivider * 1e-6) * reportRatioI); } }
        public double Max_S_Ibd { get { return scaleval(maxIbd, (iDivider * 1e-6) * reportRatioI); } }
        public double Max_S_Icd { get { return scaleval(maxIcd, (iDivider * 1e-6) * reportRatioI); } }
        public double Max_S_Iavgd { get { return scaleval(maxIavgd, (iDivider * 1e-6) * reportRatioI); } }
        public double Max_S_Itotd { get { return scaleval(maxItotd, (iDivider * 1e-6) * reportRatioI); } }
        public double Max_S_Ptotd { get { return scaleval(maxPtotd, (pDivider * 1e-3) * reportRatioP); } }
        public double Max_S_Qtotd { get { return scaleval(maxQtotd, (pDivider * 1e-3) * reportRatioP); } }
        public double Max_S_Stotd { get { return scaleval(maxStotd, (pDivider * 1e-3) * reportRatioP); } }

        /// <summary>
        /// Each string getter chains two calls: the S_ property runs scaleval, and formatval then
        /// applies the format. Current demands use the i_ format and multiplier.
        /// </summary>
        public String T_iad { get { return formatval(S_iad, i_PrimaryFmtStr, i_PrimaryUnitMultiplier); } }
        public String T_ibd { get { return formatval(S_ibd, i_PrimaryFmtStr, i_PrimaryUnitMultiplier); } }
        public String T_icd { get { return formatval(S_icd, i_PrimaryFmtStr, i_PrimaryUnitMultiplier); } }
        public String T_iavgd { get { return formatval(S_iavgd, i_PrimaryFmtStr, i_PrimaryUnitMultiplier); } }
        public String T_itotd { get { return formatval(S_itotd, i_PrimaryFmtStr, i_PrimaryUnitMultiplier); } }
        /// <summary>
        /// The P, Q and S totals switch to the p_ format and multiplier, matching the p_ divider
        /// used in their S_ properties.
        /// </summary>
        public String T_ptotd { get { return formatval(S_ptotd, p_PrimaryFmtStr, p_PrimaryUnitMultiplier); } }
        public String T_qtotd { get { return formatval(S_qtotd, p_PrimaryFmtStr, p_PrimaryUnitMultiplier); } }
        public String T_stotd { get { return formatval(S_stotd, p_PrimaryFmtStr, p_PrimaryUnitMultiplier); } }

        /// <summary>
        /// The minimum strings use the same i_ and p_ split as the current strings, so a given
        /// quantity displays identically across the three sets.
        /// </summary>
        public String Min_T_Iad { get { return formatval(Min_S_Iad, i_PrimaryFmtStr, i_PrimaryUnitMultiplier); } }
        public String Min_T_Ibd { get { return formatval(Min_S_Ibd, i_PrimaryFmtStr, i_PrimaryUnitMultiplier); } }
        public String Min_T_Icd { get { return formatval(Min_S_Icd, i_PrimaryFmtStr, i_PrimaryUnitMultiplier); } }
        public String Min_T_Iavgd { get { return formatval(Min_S_Iavgd, i_PrimaryFmtStr, i_PrimaryUnitMultiplier); } }
        public String Min_T_Itotd { get { return formatval(Min_S_Itotd, i_PrimaryFmtStr, i_PrimaryUnitMultiplier); } }
        public String Min_T_Ptotd { get { return formatval(Min_S_Ptotd, p_PrimaryFmtStr, p_PrimaryUnitMultiplier); } }
        public String Min_T_Qtotd { get { return formatval(Min_S_Qtotd, p_PrimaryFmtStr, p_PrimaryUnitMultiplier); } }
        public String Min_T_Stotd { get { return formatval(Min_S_Stotd, p_PrimaryFmtStr, p_PrimaryUnitMultiplier); } }

        /// <summary>
        /// The maximum strings use the same split again. Each read re-runs both scaleval and
        /// formatval.
        /// </summary>
        public String Max_T_Iad { get { return formatval(Max_S_Iad, i_PrimaryFmtStr, i_PrimaryUnitMultiplier); } }
        public String Max_T_Ibd { get { return formatval(Max_S_Ibd, i_PrimaryFmtStr, i_PrimaryUnitMultiplier); } }
        public String Max_T_Icd { get { return formatval(Max_S_Icd, i_PrimaryFmtStr, i_PrimaryUnitMultiplier); } }
        public String Max_T_Iavgd { get { return formatval(Max_S_Iavgd, i_PrimaryFmtStr, i_PrimaryUnitMultiplier); } }
        public String Max_T_Itotd { get { return formatval(Max_S_Itotd, i_PrimaryFmtStr, i_PrimaryUnitMultiplier); } }
        public String Max_T_Ptotd { get { return formatval(Max_S_Ptotd, p_PrimaryFmtStr, p_PrimaryUnitMultiplier); } }
        public String Max_T_Qtotd { get { return formatval(Max_S_Qtotd, p_PrimaryFmtStr, p_PrimaryUnitMultiplier); } }
        public String Max_T_Stotd { get { return formatval(Max_S_Stotd, p_PrimaryFmtStr, p_PrimaryUnitMultiplier); } }

        // Energy

        public long Wha { get { return wha; } }
        /// <summary>
        /// These are the raw energy accumulators per phase and total, returned unscaled.
        /// </summary>
        public long Whb { get { return whb; } }
        public long Whc { get { return whc; } }
        public long Whtot { get { return whtot; } }
        public long VAha { get { return vaha; } }
        public long VAhb { get { return vahb; } }
        public long VAhc { get { return vahc; } }
        public long VAhtot { get { return vahtot; } }
        public long VARha { get { return varha; } }
        public long VARhb { get { return varhb; } }
        public long VARhc { get { return varhc; } }
        public long VARhtot { get { return varhtot; } }

        /// <summary>
        /// The Whitot, Whetot, VARhiind and VARhecap counters are raw values, like the per-phase
        /// ones.
        /// </summary>
        public long Whitot { get { return whitot; } }
        public long Whetot { get { return whetot; } }
        public long VARhiind { get { return varhiind; } }
        public long VARhecap { get { return varhecap; } }

        /// <summary>
        /// The quadrant counters are raw values as well. Their scaled and formatted forms follow
        /// below in the same Q1 to Q4 order.
        /// </summary>
        public long WhQ1 { get { return whQ1; } }
        public long WhQ2 { get { return whQ2; } }
        public long WhQ3 { get { return whQ3; } }
        public long WhQ4 { get { return whQ4; } }
        public long VARhQ1 { get { return varhQ1; } }
        public long VARhQ2 { get { return varhQ2; } }
        public long VARhQ3 { get { return varhQ3; } }
        public long VARhQ4 { get { return varhQ4; } }

        /// <summary>
        /// Energy shares pDivider * 1e-3 with the power demands but uses reportRatioE, so changing
        /// reportRatioP leaves energy scaling unchanged. For example, pDivider 1 with reportRatioE
        /// 50 passes 0.05.
        /// </summary>
        public double S_wha { get { return scaleval(wha, (pDivider * 1e-3) * reportRatioE); } }
        public double S_whb { get { return scaleval(whb, (pDivider * 1e-3) * reportRatioE); } }
        public double S_whc { get { return scaleval(whc, (pDivider * 1e-3) * reportRatioE); } }
        public double S_whtot { get { return scaleval(whtot, (pDivider * 1e-3) * reportRatioE); } }
        public double S_vaha { get { return scaleval(vaha, (pDivider * 1e-3) * reportRatioE); } }
        public double S_vahb { get { return scaleval(vahb, (pDivider * 1e-3) * reportRatioE); } }
        public double S_vahc { get { return scaleval(vahc, (pDivider * 1e-3) * reportRatioE); } }
        public double S_vahtot { get { return scaleval(vahtot, (pDivider * 1e-3) * reportRatioE); } }
        public double S_varha { get { return scaleval(varha, (pDivider * 1e-3) * reportRatioE); } }
        public double S_varhb { get { return scaleval(varhb, (pDivider * 1e-3) * reportRatioE); } }
        public double S_varhc { get { return scaleval(varhc, (pDivider * 1e-3) * reportRatioE); } }
        public double S_varhtot { get { return scaleval(varhtot, (pDivider * 1e-3) * reportRatioE); } }

        /// <summary>
        /// The same energy factor applies to these four totals.
        /// </summary>
        public double S_whitot { get { return scaleval(whitot, (pDivider * 1e-3) * reportRatioE); } }
        public double S_whetot { get { return scaleval(whetot, (pDivider * 1e-3) * reportRatioE); } }
        public double S_varhiind { get { return scaleval(varhiind, (pDivider * 1e-3) * reportRatioE); } }
        public double S_varhecap { get { return scaleval(varhecap, (pDivider * 1e-3) * reportRatioE); } }

        /// <summary>
        /// The quadrant energies also use the pDivider and reportRatioE factor, so their scaled
        /// values sum on the same basis as the per-phase ones.
        /// </summary>
        public double S_whQ1 { get { return scaleval(whQ1, (pDivider * 1e-3) * reportRatioE); } }
        public double S_whQ2 { get { return scaleval(whQ2, (pDivider * 1e-3) * reportRatioE); } }
        public double S_whQ3 { get { return scaleval(whQ3, (pDivider * 1e-3) * reportRatioE); } }
        public double S_whQ4 { get { return scaleval(whQ4, (pDivider * 1e-3) * reportRatioE); } }
        public double S_varhQ1 { get { return scaleval(varhQ1, (pDivider * 1e-3) * reportRatioE); } }
        public double S_varhQ2 { get { return scaleval(varhQ2, (pDivider * 1e-3) * reportRatioE); } }
        public double S_varhQ3 { get { return scaleval(varhQ3, (pDivider * 1e-3) * reportRatioE); } }
        public double S_varhQ4 { get { return scaleval(varhQ4, (pDivider * 1e-3) * reportRatioE); } }
        
        // Formatted versions of T_??? data. This is primarily so the display will show thousands separators
        public String T_wha { get { return formatval(S_wha, e_PrimaryFmtStr, e_PrimaryUnitMultiplier); } }
        /// <summary>
        /// Energy strings format through the e_ format string and multiplier rather than p_, even
        /// though their scaling starts from pDivider.
        /// </summary>
        public String T_whb { get { return formatval(S_whb, e_PrimaryFmtStr, e_PrimaryUnitMultiplier); } }
        public String T_whc { get { return formatval(S_whc, e_PrimaryFmtStr, e_PrimaryUnitMultiplier); } }
        public String T_whtot { get { return formatval(S_whtot, e_PrimaryFmtStr, e_PrimaryUnitMultiplier); } }
        public String T_vaha { get { return formatval(S_vaha, e_PrimaryFmtStr, e_PrimaryUnitMultiplier); } }
        public String T_vahb { get { return formatval(S_vahb, e_PrimaryFmtStr, e_PrimaryUnitMultiplier); } }
        public String T_vahc { get { return formatval(S_vahc, e_PrimaryFmtStr, e_PrimaryUnitMultiplier); } }
        public String T_vahtot { get { return formatval(S_vahtot, e_PrimaryFmtStr, e_PrimaryUnitMultiplier); } }
        public String T_varha { get { return formatval(S_varha, e_PrimaryFmtStr, e_PrimaryUnitMultiplier); } }
        public String T_varhb { get { return formatval(S_varhb, e_PrimaryFmtStr, e_PrimaryUnitMultiplier); } }
        public String T_varhc { get { return formatval(S_varhc, e_PrimaryFmtStr, e_PrimaryUnitMultiplier); } }
        public String T_varhtot { get { return formatval(S_varhtot, e_PrimaryFmtStr, e_PrimaryUnitMultiplier); } }

        /// <summary>
        /// The same e_ settings apply to these four totals.
        /// </summary>
        public String T_whitot { get { return formatval(S_whitot, e_PrimaryFmtStr, e_PrimaryUnitMultiplier); } }
        public String T_whetot { get { return formatval(S_whetot, e_PrimaryFmtStr, e_PrimaryUnitMultiplier); } }
        public String T_varhiind { get { return formatval(S_varhiind, e_PrimaryFmtStr, e_PrimaryUnitMultiplier); } }
        public String T_varhecap { get { return formatval(S_varhecap, e_PrimaryFmtStr, e_PrimaryUnitMultiplier); } }

        /// <summary>
        /// The quadrant strings use e_ as well. Each is a chain of two calls with no stored result.
        /// </summary>
        public String T_whQ1 { get { return formatval(S_whQ1, e_PrimaryFmtStr, e_PrimaryUnitMultiplier); } }
        public String T_whQ2 { get { return formatval(S_whQ2, e_PrimaryFmtStr, e_PrimaryUnitMultiplier); } }
        public String T_whQ3 { get { return formatval(S_whQ3, e_PrimaryFmtStr, e_PrimaryUnitMultiplier); } }
        public String T_whQ4 { get { return formatval(S_whQ4, e_PrimaryFmtStr, e_PrimaryUnitMultiplier); } }
        public String T_varhQ1 { get { return formatval(S_varhQ1, e_PrimaryFmtStr, e_PrimaryUnitMultiplier); } }
        public String T_varhQ2 { get { return formatval(S_varhQ2, e_PrimaryFmtStr, e_PrimaryUnitMultiplier); } }
        public String T_varhQ3 { get { return formatval(S_varhQ3, e_PrimaryFmtStr, e_PrimaryUnitMultiplier); } }
        public String T_varhQ4 { get { return formatval(S_varhQ4, e_PrimaryFmtStr, e_PrimaryUnitMultiplier); } }

        /// <summary>
        /// These expression-bodied getters expose raw per-phase fields read-only. The S_ properties
        /// further down write the same fields through their setters.
        /// </summary>
        public long V7758a => v7758a;
        public long V7758b => v7758b;
        public long V7758c => v7758c;
        public long I7758a => i7758a;
        public long I7758b => i7758b;
        public long I7758c => i7758c;
        public long P7758a => p7758a;
        public long P7758b => p7758b;
        public long P7758c => p7758c;
        public long Q7758a => q7758a;
        public long Q7758b => q7758b;
        public long Q7758c => q7758c;
        /// <summary>
        /// The zero-crossing counts are read-only here but writable through S_zxCounta, S_zxCountb
        /// and S_zxCountc.
        /// </summary>
        public long ZxCounta => zxCounta;
        public long ZxCountb => zxCountb;
        public long ZxCountc => zxCountc;

        /// <summary>
        /// Calibration gains are plain int fields. The setter stores the value unchanged, with no
        /// range check and no change notification, and the S_ double properties below write the
        /// same fields.
        /// </summary>
        public int XVrmsGaina { get { return xVrmsGaina; } set { xVrmsGaina = value; } }
        public int XVrmsGainb { get { return xVrmsGainb; } set { xVrmsGainb = value; } }
        public int XVrmsGainc { get { return xVrmsGainc; } set { xVrmsGainc = value; } }
        public int XIGaina { get { return xIGaina; } set { xIGaina = value; } }
        public int XIGainb { get { return xIGainb; } set { xIGainb = value; } }
        public int XIGainc { get { return xIGainc; } set { xIGainc = value; } }
        public int XWGaina { get { return xWGaina; } set { xWGaina = value; } }
        public int XWGainb { get { return xWGainb; } set { xWGainb = value; } }
        public int XWGainc { get { return xWGainc; } set { xWGainc = value; } }
        public int XVARGaina { get { return xVARGaina; } set { xVARGaina = value; } }
        public int XVARGainb { get { return xVARGainb; } set { xVARGainb = value; } }
        public int XVARGainc { get { return xVARGainc; } set { xVARGainc = value; } }
        /// <summary>
        /// The offset properties follow the same plain pattern as the gains.
        /// </summary>
        public int XVrmsOSa { get { return xVrmsOSa; } set { xVrmsOSa = value; } }
        public int XVrmsOSb { get { return xVrmsOSb; } set { xVrmsOSb = value; } }
        public int XVrmsOSc { get { return xVrmsOSc; } set { xVrmsOSc = value; } }
        public int XIOSa { get { return xIOSa; } set { xIOSa = value; } }
        public int XIOSb { get { return xIOSb; } set { xIOSb = value; } }
        public int XIOSc { get { return xIOSc; } set { xIOSc = value; } }
        public int XWOSa { get { return xWOSa; } set { xWOSa = value; } }
        public int XWOSb { get { return xWOSb; } set { xWOSb = value; } }
        public int XWOSc { get { return xWOSc; } set { xWOSc = value; } }
        public int XVAROSa { get { return xVAROSa; } set { xVAROSa = value; } }
        public int XVAROSb { get { return xVAROSb; } set { xVAROSb = value; } }
        public int XVAROSc { get { return xVAROSc; } set { xVAROSc = value; } }
        /// <summary>
        /// The phase calibration properties are plain, like the gains and offsets above.
        /// </summary>
        public int XPhCala { get { return xPhCala; } set { xPhCala = value; } }
        public int XPhCalb { get { return xPhCalb; } set { xPhCalb = value; } }
        public int XPhCalc { get { return xPhCalc; } set { xPhCalc = value; } }

        /// <summary>
        /// TempOffset is stored as given, with no scaling.
        /// </summary>
        public int TempOffset { get { return tempOffset; } set { tempOffset = value; } }

        /// <summary>
        /// The raw cycle count. S_measurementCycleCount reads the same field as a double.
        /// </summary>
        public long MeasurementCycleCount => measurementCycleCount;

        /// <summary>
        /// A factor of 1 makes these doubles track the raw fields. The setter converts back through
        /// rawval, and the cast to long drops any fractional part rawval returns.
        /// </summary>
        public double S_v7758a { get {return scaleval(v7758a, 1);} set { v7758a = (long)rawval(value, 1); } }
        public double S_v7758b { get {return scaleval(v7758b, 1);} set { v7758b = (long)rawval(value, 1); } }
        public double S_v7758c { get {return scaleval(v7758c, 1);} set { v7758c = (long)rawval(value, 1); } }
        public double S_i7758a { get {return scaleval(i7758a, 1);} set { i7758a = (long)rawval(value, 1); } }
        public double S_i7758b { get {return scaleval(i7758b, 1);} set { i7758b = (long)rawval(value, 1); } }
        public double S_i7758c { get {return scaleval(i7758c, 1);} set { i7758c = (long)rawval(value, 1); } }
        public double S_p7758a { get {return scaleval(p7758a, 1);} set { p7758a = (long)rawval(value, 1); } }
        public double S_p7758b { get {return scaleval(p7758b, 1);} set { p7758b = (long)rawval(value, 1); } }
        public double S_p7758c { get {return scaleval(p7758c, 1);} set { p7758c = (long)rawval(value, 1); } }
        public double S_q7758a { get {return scaleval(q7758a, 1);} set { q7758a = (long)rawval(value, 1); } }
        public double S_q7758b { get {return scaleval(q7758b, 1);} set { q7758b = (long)rawval(value, 1); } }
        public double S_q7758c { get {return scaleval(q7758c, 1);} set { q7758c = (long)rawval(value, 1); } }
        /// <summary>
        /// The zero-crossing counts can be written here, unlike the read-only ZxCount properties
        /// above.
        /// </summary>
        public double S_zxCounta { get {return scaleval(zxCounta, 1);} set { zxCounta = (long)rawval(value, 1); } }
        public double S_zxCountb { get {return scaleval(zxCountb, 1);} set { zxCountb = (long)rawval(value, 1); } }
        public double S_zxCountc { get {return scaleval(zxCountc, 1);} set { zxCountc = (long)rawval(value, 1); } }
        /// <summary>
        /// The delta times have no setter and no raw long property in this part, so this double is
        /// their only accessor here.
        /// </summary>
        public double S_zxDeltaTimea { get {return scaleval(zxDeltaTimea, 1);} }
        public double S_zxDeltaTimeb { get {return scaleval(zxDeltaTimeb, 1);} }
        public double S_zxDeltaTimec { get {return scaleval(zxDeltaTimec, 1);} }
        public double S_etDeltaTimea { get {return scaleval(etDeltaTimea, 1);} }
        public double S_etDeltaTimeb { get {return scaleval(etDeltaTimeb, 1);} }
        public double S_etDeltaTimec { get {return scaleval(etDeltaTimec, 1);} }
        /// <summary>
        /// Interrupt and cycle counts are exposed read-only as doubles with factor 1.
        /// </summary>
        public double S_interruptCount { get {return scaleval(interruptCount, 1);} }
        public double S_measurementCycleCount { get {return scaleval(measurementCycleCount, 1);} }
        /// <summary>
        /// The die version, temperature and internal status are read-only doubles with factor 1.
        /// </summary>
        public double S_dieVersion { get {return scaleval(dieVersion, 1);} }
        public double S_temp7758 { get {return scaleval(temp7758, 1);} }
        public double S_internalStatus { get {return scaleval(internalStatus, 1);} }

        /// <summary>
        /// This is a second write path to xVrmsGaina. It goes through rawval and then an int cast,
        /// while XVrmsGaina assigns the int directly, so both must stay consistent if either
        /// changes.
        /// </summary>
        public double S_xVrmsGaina { get {return scaleval(xVrmsGaina, 1);} set { xVrmsGaina = (int)rawval(value,1); } }
        public double S_xVrmsGainb { get {return scaleval(xVrmsGainb, 1);}  set { xVrmsGainb = (int)rawval(value, 1); } }
        public double S_xVrmsGainc { get {return scaleval(xVrmsGainc, 1);}  set { xVrmsGainc = (int)rawval(value, 1); } }
        public double S_xIGaina { get {return scaleval(xIGaina, 1);}  set { xIGaina = (int)rawval(value, 1); } }
        public double S_xIGainb { get {return scaleval(xIGainb, 1);}  set { xIGainb = (int)rawval(value, 1); } }
        public double S_xIGainc { get {return scaleval(xIGainc, 1);}  set { xIGainc = (int)rawval(value, 1); } }
        public double S_xWGaina { get {return scaleval(xWGaina, 1);}  set { xWGaina = (int)rawval(value, 1); } }
        public double S_xWGainb { get {return scaleval(xWGainb, 1);}  set { xWGainb = (int)rawval(value, 1); } }
        public double S_xWGainc { get {return scaleval(xWGainc, 1);}  set { xWGainc = (int)rawval(value, 1); } }
        public double S_xVARGaina { get {return scaleval(xVARGaina, 1);}  set { xVARGaina = (int)rawval(value, 1); } }
        public double S_xVARGainb { get {return scaleval(xVARGainb, 1);}  set { xVARGainb = (int)rawval(value, 1); } }
        public double S_xVARGainc { get {return scaleval(xVARGainc, 1);}  set { xVARGainc = (int)rawval(value, 1); } }
        /// <summary>
        /// The offset doubles cast rawval's result to int, so a fractional input such as 3.7 cannot
        /// be stored with its fraction.
        /// </summary>
        public double S_xVrmsOSa { get {return scaleval(xVrmsOSa, 1);}  set { xVrmsOSa = (int)rawval(value, 1); } }
        public double S_xVrmsOSb { get {return scaleval(xVrmsOSb, 1);}  set { xVrmsOSb = (int)rawval(value, 1); } }
        public double S_xVrmsOSc { get {return scaleval(xVrmsOSc, 1);}  set { xVrmsOSc = (int)rawval(value, 1); } }
        public double S_xIOSa { get {return scaleval(xIOSa, 1);}  set { xIOSa = (int)rawval(value, 1); } }
        public double S_xIOSb { get {return scaleval(xIOSb, 1);}  set { xIOSb = (int)rawval(value, 1); } }
        public double S_xIOSc { get {return scaleval(xIOSc, 1);}  set { xIOSc = (int)rawval(value, 1); } }
        /// <summary>
        /// Same pattern for xWOSa and xWOSb, which XWOSa and XWOSb also expose as plain ints.
        /// </summary>
        public double S_xWOSa { get {return scaleval(xWOSa, 1);}  set { xWOSa = (int)rawval(value, 1); } }
        public double S_xWOSb { get {return scaleval(xWOSb, 1);}  set { xWOSb = (int)rawval(value, 1); } }
    }
}
