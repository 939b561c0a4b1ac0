/*
 * Copies raw metering arrays held by the class into its named per-phase and three-phase fields,
 * raising a change notification for each field it writes; it also offers a static parser that
 * packs a power-factor string into an integer. Six arrays feed the copy routines: vals, minvals
 * and maxvals for readings and their extremes, and dmds, mindmds and maxdmds for demand values.
 * Each top-level routine picks which phases to copy from S_DTSFWVersion: from version 2.04 on it
 * also checks the channel flags in dTSTopology, and from 2.01 up to 2.04 it checks dTSModel_ID2.
 * The arrays must be filled before these routines run, because every read indexes them directly
 * with fixed slot numbers.
 */
using System;
using System.Linq;
using System.ComponentModel;
using System.Data.SqlClient;

namespace NorvaZa
{
    public partial class DTS305Data : INotifyPropertyChanged
    {
        /// <summary>
        /// Encodes a power-factor text such as "0.9 lag" or "0.9 lead" as an integer. The number is
        /// scaled by 32767 and truncated. Bit 0 then carries the direction: 1 for lead, 0 for lag
        /// or for no suffix at all. Text that does not parse gives 32767.
        /// </summary>
        private static int parsepf(string pfstr)
        {
            // isLead starts false, so a value with neither suffix is encoded the same way as a lag
            // value.
            double res; int result; bool isLead = false;
            pfstr.Trim();
            // "lag" is tested before "lead". Text containing both takes this branch and keeps
            // "lead", so the parse below fails and the result is 32767. The suffix is removed from
            // a lowercased copy, so the text left over is lowercase.
            if (pfstr.ToLower().Contains("lag"))
            {
                pfstr = pfstr.ToLower().Replace("lag", "");
                isLead = false;
            }
            else if (pfstr.ToLower().Contains("lead"))
            {
                pfstr = pfstr.ToLower().Replace("lead", "");
                isLead = true;
            }
            // double.TryParse uses the current culture's number format, so the decimal separator
            // follows that culture. Surrounding whitespace, such as the space left before a
            // removed suffix, is accepted.
            bool success = double.TryParse(pfstr, out res);
            if (success)
            {
                // Scales a fraction onto the 16-bit range, with the cast truncating toward zero.
                // For example, 0.9 gives 0.9 * 32767 = 29490.3, which becomes 29490, and 0.5 gives
                // 16383.5, which becomes 16383.
                result = (int)(res * 32767);
                // Shifting right then left clears bit 0 so it can hold the lead flag. 16383
                // becomes 16382, 29490 stays 29490, and 1.0 turns 32767 into 32766. The shift is
                // arithmetic, so a negative value rounds down: -5 becomes -6.
                result = (result >> 1) << 1;
                // Lead sets bit 0. For example, "0.5 lead" gives 16382 | 1 = 16383, while "0.5
                // lag" stays 16382.
                if (isLead) result |= 0x01;
            }
            else result = 32767;

            // Parse failure returns 32767, which is odd. Its bit 0 therefore reads as lead, and it
            // cannot come from parsing 1.0, which yields 32766.
            return result;
        }
        
        /// <summary>
        /// Public entry point that returns exactly what parsepf returns. A null argument throws a
        /// NullReferenceException, because pfstr.Trim() is called on it before any check.
        /// </summary>
        public static int ParsePF(string pfstr)
        {
            return parsepf(pfstr);
        }


        /// <summary>
        /// Publishes the present readings from vals. The firmware version and the meter setup
        /// decide which of the phase copy routines run. The three-phase group is copied on every
        /// path except firmware from 2.01 up to 2.04 with a model ID outside both lists.
        /// </summary>
        private void getVals()
        {
            // From 2.04 on, the choice of phases comes from the topology, not the model ID.
            if (S_DTSFWVersion >= 2.04)
            {
                int count = 0;
                // Phase A is copied when its voltage or current input is connected, or when
                // channel weight 1 is UnitSimulate. Otherwise the phase A fields keep their
                // previous values and raise no notification. Phases B and C follow the same rule
                // with their own flags and channel weights.
                if (dTSTopology.Connections.Va || dTSTopology.Connections.Ia || dTSTopology.ChannelWeight1 == TopologyClass.ChannelWeights.UnitSimulate)
                {
                    getValsA(); count++;
                }
                if (dTSTopology.Connections.Vb || dTSTopology.Connections.Ib || dTSTopology.ChannelWeight2 == TopologyClass.ChannelWeights.UnitSimulate)
                {
                    getValsB(); count++;
                }
                if (dTSTopology.Connections.Vc || dTSTopology.Connections.Ic || dTSTopology.ChannelWeight3 == TopologyClass.ChannelWeights.UnitSimulate)
                {
                    getValsC(); count++;
                }
                // The three-phase group is copied whatever phase flags are set, even when no phase
                // is.
                getVals3Ph();
            }
            else
            {
                // Firmware below 2.01 always copies all three phases plus the three-phase group,
                // with no check of model or topology.
                if (S_DTSFWVersion < 2.01)
                {
                    getValsA(); getValsB(); getValsC(); getVals3Ph();
                }
                else
                {
                    // From 2.01 up to 2.04, model IDs 101 and 105 copy only phases A and B plus
                    // the three-phase group. Any model ID in neither list copies nothing.
                    if (dTSModel_ID2 == 101 || dTSModel_ID2 == 105)
                    { getValsA(); getValsB(); getVals3Ph(); }

                    // These model IDs copy all three phases. No ID appears in both lists, so at
                    // most one of the two blocks runs.
                    if (dTSModel_ID2 == 305 || dTSModel_ID2 == 5458772 || dTSModel_ID2 == 5459288 || dTSModel_ID2 == 4473677)
                    { getValsA(); getValsB(); getValsC(); getVals3Ph(); }
                }
            }
        }

        /// <summary>
        /// vals is laid out in groups of four slots per quantity, ordered A, B, C and then the
        /// three-phase value. The groups start at 0, 4, 12, 20, 24, 28, 32 and 50, and phase A
        /// takes the first slot of each. vals must therefore hold at least 54 entries.
        /// </summary>
        private void getValsA()
        {
            vlna = vals[0]; vllab = vals[4]; ia = vals[12]; frqa = vals[20]; pa = vals[24]; sa = vals[28]; qa = vals[32]; pfa = vals[50];
            // Notifications are raised after all eight fields are assigned, so a listener that
            // reacts to any of them already sees the whole phase updated. Each name is "T_"
            // followed by the field name.
            NotifyPropertyChanged("T_vlna"); NotifyPropertyChanged("T_vllab"); NotifyPropertyChanged("T_ia"); NotifyPropertyChanged("T_frqa"); NotifyPropertyChanged("T_pa"); NotifyPropertyChanged("T_sa"); NotifyPropertyChanged("T_qa"); NotifyPropertyChanged("T_pfa"); 
        }

        /// <summary>
        /// Same as phase A, but each read is one slot higher: 1, 5, 13, 21, 25, 29, 33 and 51.
        /// </summary>
        private void getValsB()
        {
            vlnb = vals[1]; vllbc = vals[5]; ib = vals[13]; frqb = vals[21]; pb = vals[25]; sb = vals[29]; qb = vals[33]; pfb = vals[51];
            NotifyPropertyChanged("T_vlnb"); NotifyPropertyChanged("T_vllbc"); NotifyPropertyChanged("T_ib"); NotifyPropertyChanged("T_frqb"); NotifyPropertyChanged("T_pb"); NotifyPropertyChanged("T_sb"); NotifyPropertyChanged("T_qb"); NotifyPropertyChanged("T_pfb"); 
        }

        /// <summary>
        /// Same as phase A, but each read is two slots higher: 2, 6, 14, 22, 26, 30, 34 and 52.
        /// </summary>
        private void getValsC()
        {
            vlnc = vals[2]; vllca = vals[6]; ic = vals[14]; frqc = vals[22]; pc = vals[26]; sc = vals[30]; qc = vals[34]; pfc = vals[52];
            NotifyPropertyChanged("T_vlnc"); NotifyPropertyChanged("T_vllca"); NotifyPropertyChanged("T_ic"); NotifyPropertyChanged("T_frqc"); NotifyPropertyChanged("T_pc"); NotifyPropertyChanged("T_sc"); NotifyPropertyChanged("T_qc"); NotifyPropertyChanged("T_pfc"); 
        }

        /// <summary>
        /// Reads the fourth slot of each group, which is 3, 7, 23, 27, 31, 35 and 53. It also reads
        /// slots 15, 16 and 17 of the current group.
        /// </summary>
        private void getVals3Ph()
        {
            vlnavg = vals[3]; vllavg = vals[7]; iavg = vals[15]; itot = vals[16]; iNeutral = vals[17]; frqavg = vals[23]; ptot = vals[27]; stot = vals[31]; qtot = vals[35]; pfavg = vals[53];
            NotifyPropertyChanged("T_vlnavg"); NotifyPropertyChanged("T_vllavg"); NotifyPropertyChanged("T_iavg"); NotifyPropertyChanged("T_itot"); NotifyPropertyChanged("T_iNeutral"); NotifyPropertyChanged("T_frqavg"); NotifyPropertyChanged("T_ptot"); NotifyPropertyChanged("T_stot"); NotifyPropertyChanged("T_qtot"); NotifyPropertyChanged("T_pfavg");
        }

        /// <summary>
        /// Uses the same version, topology and model selection as getVals, but reads minvals into
        /// the min_ fields and raises names prefixed "Min_T_".
        /// </summary>
        private void getminVals()
        {
            if (S_DTSFWVersion >= 2.04)
            {
                int count = 0;
                if (dTSTopology.Connections.Va || dTSTopology.Connections.Ia || dTSTopology.ChannelWeight1 == TopologyClass.ChannelWeights.UnitSimulate)
                {
                    getminValsA(); count++;
                }
                if (dTSTopology.Connections.Vb || dTSTopology.Connections.Ib || dTSTopology.ChannelWeight2 == TopologyClass.ChannelWeights.UnitSimulate)
                {
                    getminValsB(); count++;
                }
                if (dTSTopology.Connections.Vc || dTSTopology.Connections.Ic || dTSTopology.ChannelWeight3 == TopologyClass.ChannelWeights.UnitSimulate)
                {
                    getminValsC(); count++;
                }
                getminVals3Ph();
            }
            else
            {
                if (S_DTSFWVersion < 2.01)
                {
                    getminValsA(); getminValsB(); getminValsC(); getminVals3Ph();
                }
                else
                {
                    if (dTSModel_ID2 == 101 || dTSModel_ID2 == 105)
                    { getminValsA(); getminValsB(); getminVals3Ph(); }

                    if (dTSModel_ID2 == 305 || dTSModel_ID2 == 5458772 || dTSModel_ID2 == 5459288 || dTSModel_ID2 == 4473677)
                    { getminValsA(); getminValsB(); getminValsC(); getminVals3Ph(); }
                }
            }
        }

        /// <summary>
        /// minvals follows the vals slot layout, so phase A reads slots 0, 4, 12, 20, 24, 28, 32
        /// and 50.
        /// </summary>
        private void getminValsA()
        {
            min_vlna = minvals[0]; min_vllab = minvals[4]; min_ia = minvals[12]; min_frqa = minvals[20]; min_pa = minvals[24]; min_sa = minvals[28]; min_qa = minvals[32]; min_pfa = minvals[50];
            NotifyPropertyChanged("Min_T_vlna"); NotifyPropertyChanged("Min_T_vllab"); NotifyPropertyChanged("Min_T_ia"); NotifyPropertyChanged("Min_T_frqa"); NotifyPropertyChanged("Min_T_pa"); NotifyPropertyChanged("Min_T_sa"); NotifyPropertyChanged("Min_T_qa"); NotifyPropertyChanged("Min_T_pfa");
        }

        private void getminValsB()
        {
            min_vlnb = minvals[1]; min_vllbc = minvals[5]; min_ib = minvals[13]; min_frqb = minvals[21]; min_pb = minvals[25]; min_sb = minvals[29]; min_qb = minvals[33]; min_pfb = minvals[51];
            NotifyPropertyChanged("Min_T_vlnb"); NotifyPropertyChanged("Min_T_vllbc"); NotifyPropertyChanged("Min_T_ib"); NotifyPropertyChanged("Min_T_frqb"); NotifyPropertyChanged("Min_T_pb"); NotifyPropertyChanged("Min_T_sb"); NotifyPropertyChanged("Min_T_qb"); NotifyPropertyChanged("Min_T_pfb");
        }

        private void getminValsC()
        {
            min_vlnc = minvals[2]; min_vllca = minvals[6]; min_ic = minvals[14]; min_frqc = minvals[22]; min_pc = minvals[26]; min_sc = minvals[30]; min_qc = minvals[34]; min_pfc = minvals[52];
            NotifyPropertyChanged("Min_T_vlnc"); NotifyPropertyChanged("Min_T_vllca"); NotifyPropertyChanged("Min_T_ic"); NotifyPropertyChanged("Min_T_frqc"); NotifyPropertyChanged("Min_T_pc"); NotifyPropertyChanged("Min_T_sc"); NotifyPropertyChanged("Min_T_qc"); NotifyPropertyChanged("Min_T_pfc");
        }

        private void getminVals3Ph()
        {
            // Reads slots 3, 7, 16, 17, 23, 27, 31, 35 and 53 of minvals.
            min_vlnavg = minvals[3]; min_vllavg = minvals[7]; min_itot = minvals[16]; min_iNeutral = minvals[17]; min_frqavg = minvals[23]; min_ptot = minvals[27]; min_stot = minvals[31]; min_qtot = minvals[35]; min_pfavg = minvals[53];
            NotifyPropertyChanged("Min_T_vlnavg"); NotifyPropertyChanged("Min_T_vllavg"); NotifyPropertyChanged("Min_T_itot"); NotifyPropertyChanged("Min_T_iNeutral"); NotifyPropertyChanged("Min_T_frqavg"); NotifyPropertyChanged("Min_T_ptot"); NotifyPropertyChanged("Min_T_stot"); NotifyPropertyChanged("Min_T_qtot"); NotifyPropertyChanged("Min_T_pfavg");
        }

        /// <summary>
        /// Uses the same selection as getVals, but reads maxvals into the max_ fields and raises
        /// names prefixed "Max_T_".
        /// </summary>
        private void getmaxVals()
        {
            if (S_DTSFWVersion >= 2.04)
            {
                int count = 0;
                if (dTSTopology.Connections.Va || dTSTopology.Connections.Ia || dTSTopology.ChannelWeight1 == TopologyClass.ChannelWeights.UnitSimulate)
                {
                    getmaxValsA(); count++;
                }
                if (dTSTopology.Connections.Vb || dTSTopology.Connections.Ib || dTSTopology.ChannelWeight2 == TopologyClass.ChannelWeights.UnitSimulate)
                {
                    getmaxValsB(); count++;
                }
                if (dTSTopology.Connections.Vc || dTSTopology.Connections.Ic || dTSTopology.ChannelWeight3 == TopologyClass.ChannelWeights.UnitSimulate)
                {
                    getmaxValsC(); count++;
                }
                getmaxVals3Ph();
            }
            else
            {
                if (S_DTSFWVersion < 2.01)
                {
                    getmaxValsA(); getmaxValsB(); getmaxValsC(); getmaxVals3Ph();
                }
                else
                {
                    if (dTSModel_ID2 == 101 || dTSModel_ID2 == 105)
                    { getmaxValsA(); getmaxValsB(); getmaxVals3Ph(); }

                    if (dTSModel_ID2 == 305 || dTSModel_ID2 == 5458772 || dTSModel_ID2 == 5459288 || dTSModel_ID2 == 4473677)
                    { getmaxValsA(); getmaxValsB(); getmaxValsC(); getmaxVals3Ph(); }
                }
            }
        }

        /// <summary>
        /// maxvals uses the same slot layout as vals, with phases B and C one and two slots higher.
        /// </summary>
        private void getmaxValsA()
        {
            max_vlna = maxvals[0]; max_vllab = maxvals[4]; max_ia = maxvals[12]; max_frqa = maxvals[20]; max_pa = maxvals[24]; max_sa = maxvals[28]; max_qa = maxvals[32]; max_pfa = maxvals[50];
            NotifyPropertyChanged("Max_T_vlna"); NotifyPropertyChanged("Max_T_vllab"); NotifyPropertyChanged("Max_T_ia"); NotifyPropertyChanged("Max_T_frqa"); NotifyPropertyChanged("Max_T_pa"); NotifyPropertyChanged("Max_T_sa"); NotifyPropertyChanged("Max_T_qa"); NotifyPropertyChanged("Max_T_pfa");
        }

        private void getmaxValsB()
        {
            max_vlnb = maxvals[1]; max_vllbc = maxvals[5]; max_ib = maxvals[13]; max_frqb = maxvals[21]; max_pb = maxvals[25]; max_sb = maxvals[29]; max_qb = maxvals[33]; max_pfb = maxvals[51];
            NotifyPropertyChanged("Max_T_vlnb"); NotifyPropertyChanged("Max_T_vllbc"); NotifyPropertyChanged("Max_T_ib"); NotifyPropertyChanged("Max_T_frqb"); NotifyPropertyChanged("Max_T_pb"); NotifyPropertyChanged("Max_T_sb"); NotifyPropertyChanged("Max_T_qb"); NotifyPropertyChanged("Max_T_pfb");
        }

        private void getmaxValsC()
        {
            max_vlnc = maxvals[2]; max_vllca = maxvals[6]; max_ic = maxvals[14]; max_frqc = maxvals[22]; max_pc = maxvals[26]; max_sc = maxvals[30]; max_qc = maxvals[34]; max_pfc = maxvals[52];
            NotifyPropertyChanged("Max_T_vlnc"); NotifyPropertyChanged("Max_T_vllca"); NotifyPropertyChanged("Max_T_ic"); NotifyPropertyChanged("Max_T_frqc"); NotifyPropertyChanged("Max_T_pc"); NotifyPropertyChanged("Max_T_sc"); NotifyPropertyChanged("Max_T_qc"); NotifyPropertyChanged("Max_T_pfc");
        }

        private void getmaxVals3Ph()
        {
            // Reads slots 3, 7, 16, 17, 23, 27, 31, 35 and 53 of maxvals.
            max_vlnavg = maxvals[3]; max_vllavg = maxvals[7]; max_itot = maxvals[16]; max_iNeutral = maxvals[17]; max_frqavg = maxvals[23]; max_ptot = maxvals[27]; max_stot = maxvals[31]; max_qtot = maxvals[35]; max_pfavg = maxvals[53];
            NotifyPropertyChanged("Max_T_vlnavg"); NotifyPropertyChanged("Max_T_vllavg"); NotifyPropertyChanged("Max_T_itot"); NotifyPropertyChanged("Max_T_iNeutral"); NotifyPropertyChanged("Max_T_frqavg"); NotifyPropertyChanged("Max_T_ptot"); NotifyPropertyChanged("Max_T_stot"); NotifyPropertyChanged("Max_T_qtot"); NotifyPropertyChanged("Max_T_pfavg");
        }

        /// <summary>
        /// Publishes demand values from dmds. Slots 0, 1 and 2 are the per-phase demands, slots 3
        /// and 4 the average and total current demands, and slots 8, 9 and 10 the total demands
        /// behind ptotd, stotd and qtotd. dmds must hold at least 11 entries.
        /// </summary>
        private void getDmds()
        {
            if (S_DTSFWVersion >= 2.04)
            {
                int count = 0;
                if (dTSTopology.Connections.Va || dTSTopology.Connections.Ia || dTSTopology.ChannelWeight1 == TopologyClass.ChannelWeights.UnitSimulate)
                {
                    // Uses the same connection test as getValsA. An unconnected phase leaves its
                    // demand field and notification untouched.
                    iad = dmds[0]; NotifyPropertyChanged("T_iad"); count++;
                }
                if (dTSTopology.Connections.Vb || dTSTopology.Connections.Ib || dTSTopology.ChannelWeight2 == TopologyClass.ChannelWeights.UnitSimulate)
                {
                    ibd = dmds[1]; NotifyPropertyChanged("T_ibd"); count++;
                }
                if (dTSTopology.Connections.Vc || dTSTopology.Connections.Ic || dTSTopology.ChannelWeight3 == TopologyClass.ChannelWeights.UnitSimulate)
                {
                    icd = dmds[2]; NotifyPropertyChanged("T_icd"); count++;
                }
                // From 2.04 on, the totals are copied whatever phase flags are set.
                iavgd = dmds[3]; itotd = dmds[4]; ptotd = dmds[8]; stotd = dmds[9]; qtotd = dmds[10];
                NotifyPropertyChanged("T_iavgd"); NotifyPropertyChanged("T_itotd"); NotifyPropertyChanged("T_ptotd"); NotifyPropertyChanged("T_stotd"); NotifyPropertyChanged("T_qtotd");
            }
            else
            {
                if (S_DTSFWVersion < 2.01)
                {
                    iad = dmds[0]; ibd = dmds[1]; icd = dmds[2]; NotifyPropertyChanged("T_iad"); NotifyPropertyChanged("T_ibd"); NotifyPropertyChanged("T_icd");
                    // Before 2.04, this path also calls getVals3Ph, which copies the three-phase
                    // present readings from vals and raises their notifications. The 2.04 branch
                    // does not make this call.
                    getVals3Ph();
                    iavgd = dmds[3]; itotd = dmds[4]; ptotd = dmds[8]; stotd = dmds[9]; qtotd = dmds[10];
                    NotifyPropertyChanged("T_iavgd"); NotifyPropertyChanged("T_itotd"); NotifyPropertyChanged("T_ptotd"); NotifyPropertyChanged("T_stotd"); NotifyPropertyChanged("T_qtotd");
                }
                else
                {
                    // Models 101 and 105 copy only phases A and B demands. Any model outside both
                    // lists copies no demands at all.
                    if (dTSModel_ID2 == 101 || dTSModel_ID2 == 105)
                    {
                        iad = dmds[0]; ibd = dmds[1]; NotifyPropertyChanged("T_iad"); NotifyPropertyChanged("T_ibd");
                        getVals3Ph();
                        iavgd = dmds[3]; itotd = dmds[4]; ptotd = dmds[8]; stotd = dmds[9]; qtotd = dmds[10];
                        NotifyPropertyChanged("T_iavgd"); NotifyPropertyChanged("T_itotd"); NotifyPropertyChanged("T_ptotd"); NotifyPropertyChanged("T_stotd"); NotifyPropertyChanged("T_qtotd");
                    }
                    if (dTSModel_ID2 == 305 || dTSModel_ID2 == 5458772 || dTSModel_ID2 == 5459288 || dTSModel_ID2 == 4473677)
                    {
                        iad = dmds[0]; ibd = dmds[1]; icd = dmds[2]; NotifyPropertyChanged("T_iad"); NotifyPropertyChanged("T_ibd"); NotifyPropertyChanged("T_icd");
                        getVals3Ph();
                        iavgd = dmds[3]; itotd = dmds[4]; ptotd = dmds[8]; stotd = dmds[9]; qtotd = dmds[10];
                        NotifyPropertyChanged("T_iavgd"); NotifyPropertyChanged("T_itotd"); NotifyPropertyChanged("T_ptotd"); NotifyPropertyChanged("T_stotd"); NotifyPropertyChanged("T_qtotd");
                    }
                }
            }
        }

        /// <summary>
        /// Reads mindmds using the same slot layout and selection as getDmds. Unlike getDmds, no
        /// path here calls getVals3Ph.
        /// </summary>
        private void getMinDmds()
        {
            if (S_DTSFWVersion >= 2.04)
            {
                int count = 0;
                if (dTSTopology.Connections.Va || dTSTopology.Connections.Ia || dTSTopology.ChannelWeight1 == TopologyClass.ChannelWeights.UnitSimulate)
                {
                    // The notification names use a capital I, as in "Min_T_Iad", unlike the
                    // lowercase "T_iad" used for present demands.
                    minIad = mindmds[0]; NotifyPropertyChanged("Min_T_Iad"); count++;
                }
                if (dTSTopology.Connections.Vb || dTSTopology.Connections.Ib || dTSTopology.ChannelWeight2 == TopologyClass.ChannelWeights.UnitSimulate)
                {
                    minIbd = mindmds[1]; NotifyPropertyChanged("Min_T_Ibd"); count++;
                }
                if (dTSTopology.Connections.Vc || dTSTopology.Connections.Ic || dTSTopology.ChannelWeight3 == TopologyClass.ChannelWeights.UnitSimulate)
                {
                    minIcd = mindmds[2]; NotifyPropertyChanged("Min_T_Icd"); count++;
                }
                // The totals come from slots 3, 4, 8, 9 and 10, regardless of which phases were
                // copied above.
                minIavgd = mindmds[3]; minItotd = mindmds[4]; minPtotd = mindmds[8]; minStotd = mindmds[9]; minQtotd = mindmds[10];
                NotifyPropertyChanged("Min_T_Iavgd"); NotifyPropertyChanged("Min_T_Itotd"); NotifyPropertyChanged("Min_T_Ptotd"); NotifyPropertyChanged("Min_T_Stotd"); NotifyPropertyChanged("Min_T_Qtotd");
            }
            else
            {
                if (S_DTSFWVersion < 2.01)
                {
                    minIad = mindmds[0]; minIbd = mindmds[1]; minIcd = mindmds[2]; NotifyPropertyChanged("Min_T_Iad"); NotifyPropertyChanged("Min_T_Ibd"); NotifyPropertyChanged("Min_T_Icd");
                    minIavgd = mindmds[3]; minItotd = mindmds[4]; minPtotd = mindmds[8]; minStotd = mindmds[9]; minQtotd = mindmds[10];
                    NotifyPropertyChanged("Min_T_Iavgd"); NotifyPropertyChanged("Min_T_Itotd"); NotifyPropertyChanged("Min_T_Ptotd"); NotifyPropertyChanged("Min_T_Stotd"); NotifyPropertyChanged("Min_T_Qtotd");
                }
                else
                {
                    // Between 2.01 and 2.04, only models 101 and 105 and the four-ID list are
                    // handled. Other IDs leave every minimum demand field as it was.
                    if (dTSModel_ID2 == 101 || dTSModel_ID2 == 105)
                    {
                        minIad = mindmds[0]; minIbd = mindmds[1]; NotifyPropertyChanged("Min_T_Iad"); NotifyPropertyChanged("Min_T_Ibd");
                        minIavgd = mindmds[3]; minItotd = mindmds[4]; minPtotd = mindmds[8]; minStotd = mindmds[9]; minQtotd = mindmds[10];
                        NotifyPropertyChanged("Min_T_Iavgd"); NotifyPropertyChanged("Min_T_Itotd"); NotifyPropertyChanged("Min_T_Ptotd"); NotifyPropertyChanged("Min_T_Stotd"); NotifyPropertyChanged("Min_T_Qtotd");
                    }
                    if (dTSModel_ID2 == 305 || dTSModel_ID2 == 5458772 || dTSModel_ID2 == 5459288 || dTSModel_ID2 == 4473677)
                    {
                        minIad = mindmds[0]; minIbd = mindmds[1]; minIcd = mindmds[2]; NotifyPropertyChanged("Min_T_Iad"); NotifyPropertyChanged("Min_T_Ibd"); NotifyPropertyChanged("Min_T_Icd");
                        minIavgd = mindmds[3]; minItotd = mindmds[4]; minPtotd = mindmds[8]; minStotd = mindmds[9]; minQtotd = mindmds[10];
                        NotifyPropertyChanged("Min_T_Iavgd"); NotifyPropertyChanged("Min_T_Itotd"); NotifyPropertyChanged("Min_T_Ptotd"); NotifyPropertyChanged("Min_T_Stotd"); NotifyPropertyChanged("Min_T_Qtotd");
                    }
                }
            }
        }

        /// <summary>
        /// Reads maxdmds using the same slot layout and selection as getMinDmds, and raises names
        /// prefixed "Max_T_".
        /// </summary>
        private void getMaxDmds()
        {
            if (S_DTSFWVersion >= 2.04)
            {
                int count = 0;
                if (dTSTopology.Connections.Va || dTSTopology.Connections.Ia || dTSTopology.ChannelWeight1 == TopologyClass.ChannelWeights.UnitSimulate)
                {
                    maxIad = maxdmds[0]; NotifyPropertyChanged("Max_T_Iad"); count++;
                }
                if (dTSTopology.Connections.Vb || dTSTopology.Connections.Ib || dTSTopology.ChannelWeight2 == TopologyClass.ChannelWeights.UnitSimulate)
                {
                    maxIbd = maxdmds[1]; NotifyPropertyChanged("Max_T_Ibd"); count++;
                }
                if (dTSTopology.Connections.Vc || dTSTopology.Connections.Ic || dTSTopology.ChannelWeight3 == TopologyClass.ChannelWeights.UnitSimulate)
                {
                    maxIcd = maxdmds[2]; NotifyPropertyChanged("Max_T_Icd"); count++;
                }
                // The totals come from slots 3, 4, 8, 9 and 10, regardless of which phases were
                // copied above.
                maxIavgd = maxdmds[3]; maxItotd = maxdmds[4]; maxPtotd = maxdmds[8]; maxStotd = maxdmds[9]; maxQtotd = maxdmds[10];
                NotifyPropertyChanged("Max_T_Iavgd"); NotifyPropertyChanged("Max_T_Itotd"); NotifyPropertyChanged("Max_T_Ptotd"); NotifyPropertyChanged("Max_T_Stotd"); NotifyPropertyChanged("Max_T_Qtotd");
            }
            else
            {
                if (S_DTSFWVersion < 2.01)
                {
                    maxIad = maxdmds[0]; maxIbd = maxdmds[1]; maxIcd = maxdmds[2]; NotifyPropertyChanged("Max_T_Iad"); NotifyPropertyChanged("Max_T_Ibd"); NotifyPropertyChanged("Max_T_Icd");
                    maxIavgd = maxdmds[3]; maxItotd = maxdmds[4]; maxPtotd = maxdmds[8]; maxStotd = maxdmds[9]; maxQtotd = maxdmds[10];
                    NotifyPropertyChanged("Max_T_Iavgd"); NotifyPropertyChanged("Max_T_Itotd"); NotifyPropertyChanged("Max_T_Ptotd"); NotifyPropertyChanged("Max_T_Stotd"); NotifyPropertyChanged("Max_T_Qtotd");
                }
                else
                {
                    // Models 101 and 105 copy only phases A and B. The phase C maximum is left
                    // unchanged.
                    if (dTSModel_ID2 == 101 || dTSModel_ID2 == 105)
                    {
                        maxIad = maxdmds[0]; maxIbd = maxdmds[1]; NotifyPropertyChanged("Max_T_Iad"); NotifyPropertyChanged("Max_T_Ibd");
                        maxIavgd = maxdmds[3]; maxItotd = maxdmds[4]; maxPtotd = maxdmds[8]; maxStotd = maxdmds[9]; maxQtotd = maxdmds[10];
                        NotifyPropertyChanged("Max_T_Iavgd"); NotifyPropertyChanged("Max_T_Itotd"); NotifyPropertyChanged("Max_T_Ptotd"); NotifyPropertyChanged("Max_T_Stotd"); NotifyPropertyChanged("Max_T_Qtotd");
                    }
                    if (dTSModel_ID2 == 305 || dTSModel_ID2 == 5458772 || dTSModel_ID2 == 5459288 || dTSModel_ID2 == 4473677)
                    {
                        maxIad = maxdmds[0]; maxIbd = maxdmds[1]; maxIcd = maxdmds[2]; NotifyPropertyChanged("Max_T_Iad"); NotifyPropertyChanged("Max_T_Ibd"); NotifyPropertyChanged("Max_T_Icd");
                        maxIavgd = maxdmds[3]; maxItotd = maxdmds[4]; maxPtotd = maxdmds[8]; maxStotd = maxdmds[9]; maxQtotd = maxdmds[10];
                        NotifyPropertyChanged("Max_T_Iavgd"); NotifyPropertyChanged("Max_T_Itotd"); NotifyPropertyChanged("Max_T_Ptotd"); NotifyPropertyChanged("Max_T_Stotd"); NotifyPropertyChanged("Max_T_Qtotd");
                    }
                }
            }
        }
    }
}
