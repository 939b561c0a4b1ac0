/*
 * Holds one meter's readings and settings as raw integer fields and exposes each reading at three
 * levels: the raw long property, a scaled double property prefixed S_, and a formatted string
 * property prefixed T_. Each S_ getter passes its raw field to scaleval with a factor built from
 * the group's divider, a fixed power of ten and the group's report ratio, and each S_ setter
 * passes the same factor to rawval to turn a value back into raw form. The T_ getters hand the
 * scaled value to formatval with the group's format string and unit multiplier, and the T_ setters
 * parse text into the S_ setters, so every write ends in the raw field. Which ratios apply depends
 * on ShowAsSecondaries, which is honoured only while CanUseShowAsSecondaries holds and otherwise
 * falls back to ModbusUsesSecondaries. Assigning MbusSrv the first time starts a background reader
 * thread, and the Monitor and health flags that thread shares are written under the threadcontrol
 * mutex.
 */
using System;
using System.ComponentModel;
using System.Xml;
using System.Threading;
using DTSCommon;
using ZenveTro;
namespace NorvaZa
{
    public partial class DTS305Data: INotifyPropertyChanged
    {
        /// <summary>
        /// May be null; DataLoggingInProgress checks for null before asking the logger anything, so
        /// the object works with no logger attached and then reports that no logging runs.
        /// </summary>
        DataLoggerClass DataLogger;
        bool enerPowDividerCalculationEnabled;
        DTS305TagList tags;
        public DTS305TagList Tags
        {
            get { return tags; }
            set { tags = value; }
        }
        /// <summary>
        /// Has a getter only, so callers cannot set it directly. It scales every voltage S_
        /// property through the factor (vDivider * 0.001) * reportRatioV. For example, vDivider 10
        /// with ratio 1 gives 0.01, and the same divider with ratio 120 gives 1.2.
        /// </summary>
        double reportRatioV;
        public double ReportRatioV 
        {
            get { return reportRatioV; } 
        }
        /// <summary>
        /// Enters every current S_ property through (iDivider * 0.000001) * reportRatioI. For
        /// example, iDivider 1000 and ratio 40 give a factor of 0.04, while ratio 1 gives 0.001.
        /// </summary>
        double reportRatioI;
        public double ReportRatioI
        {
            get { return reportRatioI; } 
        }
        /// <summary>
        /// Shared by the real, apparent and reactive power groups. All twelve S_ properties from
        /// S_pa to S_qtot use (pDivider * 0.001) * reportRatioP, so one change to this ratio moves
        /// all of them together.
        /// </summary>
        double reportRatioP;
        public double ReportRatioP 
        {
            get { return reportRatioP; } 
        }
        double reportRatioE;
        public double ReportRatioE 
        { 
            get { return reportRatioE; } 
        }
        /// <summary>
        /// The getter returns the stored choice only while CanUseShowAsSecondaries is true.
        /// Otherwise it returns ModbusUsesSecondaries, so the answer can change when the CT
        /// primaries or topology change even though nobody assigned this property.
        /// </summary>
        public bool ShowAsSecondaries { get {
            if (CanUseShowAsSecondaries)
                return showAsSecondaries;
            else
                return ModbusUsesSecondaries;
            } set {
                    // When the check fails, the assigned value is dropped without notice and the
                    // ratios are left alone. A caller reading back afterwards gets
                    // ModbusUsesSecondaries, not what it wrote.
                    if (CanUseShowAsSecondaries)
                    {
                        showAsSecondaries = value;
                        // Runs after the flag is stored so that setReportRatios sees the new
                        // choice. Swapping these two lines would compute the ratios from the old
                        // value.
                        setReportRatios();
                    }
        }}

        public bool CanUseShowAsSecondaries { get
        {
            // Each of the second and third CT primaries must pass one of three tests: it is 0, it
            // equals IPrimary, or the topology does not decouple it from the first. For example,
            // IPrimary 100, IPrimary2 200 and CtPrimary2DecoupledFrom1 true give false, whatever
            // IPrimary3 is. Changing IPrimary2 to 100 or to 0 would make the first clause true.
            return (this.IPrimary2 == 0 || this.IPrimary2 == this.IPrimary || ! DTSTopology.CtPrimary2DecoupledFrom1) &&
                   (this.IPrimary3 == 0 || this.IPrimary3 == this.IPrimary || ! DTSTopology.CtPrimary3DecoupledFrom1);
        }}
        public bool DataLoggingInProgress
        {
            // Asks the attached logger object. This differs from LoggingIsInProgress, which reads
            // a bit of the stored loggingOptions instead.
            get { return DataLogger != null && DataLogger.LoggingInProgress; }
        }
        public bool MeterIsMultiChannel
        {
            // True when the hardware description of the second front end reports any of the b or c
            // channels for voltage or current. A front end with only Va and Ia gives false.
            get { return frontEnd2_ChHw.HW.Vb || frontEnd2_ChHw.HW.Ib || frontEnd2_ChHw.HW.Vc || frontEnd2_ChHw.HW.Ic; }
        }
        public bool IsInverterMeter
        {
            get
            {
                // Only the two inverter connection styles count, the 120 and the 240 variant;
                // every other ConnectionStyle gives false.
                return DTSTopology.ConnectionStyle == TopologyClass.ConnectionStyles.L_N_1Ph_3W_120_Inverter ||
                       DTSTopology.ConnectionStyle == TopologyClass.ConnectionStyles.L_N_1Ph_3W_240_Inverter;
            }
        }
        public bool LoggingIsInProgress
        {
            // Tests only bit 0 of loggingOptions: a value of 3 gives true and a value of 2 gives
            // false. Other bits do not affect the result.
            get { return (loggingOptions & 1) > 0; }
        }
        public uint LoggingPeriodSeconds
        {
            // The signed field is cast to uint on read and back to int on write. In an unchecked
            // context, a negative loggingPeriod reads as a large uint, and a value above
            // int.MaxValue is stored as a negative int.
            get { return (uint)loggingPeriod; }
            set { loggingPeriod = (int)value; }
        }
        /// <summary>
        /// Three separate events for status, error and progress; each has its own event args type,
        /// so a listener subscribes only to the kinds it needs.
        /// </summary>
        public event EventHandler<DTS305CommStatusEventArgs> CommStatus;
        public event EventHandler<DTS305CommErrorEventArgs> CommError;   
        public event EventHandler<DTS305ProgressEventArgs> CommProgress;
        /// <summary>
        /// Created and started by the MbusSrv setter and never replaced there. Its existence is
        /// what stops later MbusSrv assignments from starting a second thread.
        /// </summary>
        Thread reader;
        /// <summary>
        /// Exposed read-only through Threadbusy, so outside code can observe it but only the class
        /// itself changes it.
        /// </summary>
        bool threadbusy;
        public bool Threadbusy
        {
            get { return threadbusy; }
        }
        XmlDocument configFile;
        public XmlDocument ConfigFile
        {
            get { return configFile; }
            set { configFile = value; }
        }
        XmlDocument userMapFile;
        public XmlDocument UserMapFile
        {
            get { return userMapFile; }
            set { userMapFile = value; }
        }
        MbusMasterFunctions mbusSrv;
        public MbusMasterFunctions MbusSrv
        {
            get { return mbusSrv; }
            set
            {
                mbusSrv = value;
                // Only the first assignment starts the thread. Later assignments just replace the
                // mbusSrv reference, so the running readerThread has to pick up the new server
                // from this field, and assigning null does not stop it.
                if (reader == null)
                {
                    // The thread is started as soon as it is built, before this setter returns, so
                    // readerThread can run before the caller has finished any other setup that
                    // follows the assignment.
                    reader = new Thread(new ThreadStart(readerThread));
                    reader.Start();
                }
            }
        }


        public bool Monitorbasics
        {
            get { return monitorbasics; }
            // The setter waits on the threadcontrol mutex before writing. Any code holding that
            // mutex therefore sees the flag keep its value until it releases it, while the getter
            // reads without waiting. Because a mutex can be re-entered by the thread that owns it,
            // calling this setter from code already holding threadcontrol does not deadlock.
            set { threadcontrol.WaitOne(); monitorbasics = value; threadcontrol.ReleaseMutex(); }
        }
        public bool Monitorminimums
        {
            get { return monitorminimums; }
            // Same locking rule as Monitorbasics: written under threadcontrol, read without it.
            set { threadcontrol.WaitOne(); monitorminimums = value; threadcontrol.ReleaseMutex(); }
        }
        public bool Monitormaximums
        {
            get { return monitormaximums; }
            set { threadcontrol.WaitOne(); monitormaximums = value; threadcontrol.ReleaseMutex(); }
        }
        public bool Monitordemands
        {
            get { return monitordemands; }
            set { threadcontrol.WaitOne(); monitordemands = value; threadcontrol.ReleaseMutex();  }
        }
        public bool Monitorenergies
        {
            get { return monitorenergies; }
            set { threadcontrol.WaitOne(); monitorenergies = value; threadcontrol.ReleaseMutex(); }
        }
        public bool Healthcheck
        {
            get { return healthcheck; }
            // The health check flag follows the same pattern, so it too changes only between
            // holders of threadcontrol.
            set { threadcontrol.WaitOne(); healthcheck = value; threadcontrol.ReleaseMutex(); }
        }
        public bool MonitorIDs
        {
            get { return monitorIDs; }
            // The ID and digital input flags below use the same mutex as the others, so all eight
            // flags share one lock and a writer of any flag waits for the same holder.
            set { threadcontrol.WaitOne(); monitorIDs = value; threadcontrol.ReleaseMutex(); }
        }
        public bool MonitorDigitalInputs
        {
            get { return monitorDigitalInputs; }
            set { threadcontrol.WaitOne(); monitorDigitalInputs = value; threadcontrol.ReleaseMutex(); }
        }

        int mBAddress;
        public int MBAddress
        {
            get { return mBAddress; }
            // Stored with no range check, so any int, including 0 or a negative value, is accepted
            // here.
            set { mBAddress = value; }
        }
        public int StartAddress
        {
            get { return startAddress; }
            set { startAddress = value; }
        }
        private const int DradeVikSize = 46;
        private int[] types;
        public string V_PrimaryFmtStr
        {
            // The four format strings have getters only. They are passed with the scaled value to
            // formatval by every T_ property in their group, so whatever sets the backing fields
            // controls how all of that group's text looks.
            get { return v_PrimaryFmtStr; }
        }
        public string I_PrimaryFmtStr
        {
            get { return i_PrimaryFmtStr; }
        }
        public string P_PrimaryFmtStr
        {
            get { return p_PrimaryFmtStr; }
        }
        public string E_PrimaryFmtStr
        {
            get { return e_PrimaryFmtStr; }
        }
        public string V_PrimaryUnitMultiplier
        {
            // The unit multiplier strings are passed to formatval as its third argument for the
            // voltage, current and power groups. The frequency and power factor text properties do
            // not use them.
            get { return v_PrimaryUnitMultiplier; }
        }
        public string I_PrimaryUnitMultiplier
        {
            get { return i_PrimaryUnitMultiplier; }
        }
        public string P_PrimaryUnitMultiplier
        {
            get { return p_PrimaryUnitMultiplier; }
        }
        public string E_PrimaryUnitMultiplier
        {
            get { return e_PrimaryUnitMultiplier; }
        }

        //  current mesaurements
        private long vlna;
        /// <summary>
        /// The raw properties store and return the field unchanged, with no scaling and no ratio.
        /// Code that sets Vlna directly must supply the raw form that the S_ getters expect.
        /// </summary>
        public long Vlna { get { return vlna; } set { vlna = value; } }
        private long vlnb;
        public long Vlnb { get { return vlnb; } set { vlnb = value; } }
        private long vlnc;
        public long Vlnc { get { return vlnc; } set { vlnc = value; } }
        private long vlnavg;
        public long Vlnavg { get { return vlnavg; } set { vlnavg = value; } }
        private long vllab;
        public long Vllab { get { return vllab; } set { vllab = value; } }
        private long vllbc;
        public long Vllbc { get { return vllbc; } set { vllbc = value; } }
        private long vllca;
        public long Vllca { get { return vllca; } set { vllca = value; } }
        private long vllavg;
        public long Vllavg { get { return vllavg; } set { vllavg = value; } }
        private long ia;
        public long Ia { get { return ia; } set { ia = value; } }
        private long ib;
        public long Ib { get { return ib; } set { ib = value; } }
        private long ic;
        public long Ic { get { return ic; } set { ic = value; } }
        private long iavg;
        public long Iavg { get { return iavg; } set { iavg = value; } }
        private long itot;
        public long Itot { get { return itot; } set { itot = value; } }
        private long iNeutral;
        public long INeutral { get { return iNeutral; } set { iNeutral = value; } }
        private long frqa;
        public long Frqa { get { return frqa; } set { frqa = value; } }
        private long frqb;
        public long Frqb { get { return frqb; } set { frqb = value; } }
        private long frqc;
        public long Frqc { get { return frqc; } set { frqc = value; } }
        private long frqavg;
        public long Frqavg { get { return frqavg; } set { frqavg = value; } }
        private long pa;
        public long Pa { get { return pa; } set { pa = value; } }
        private long pb;
        public long Pb { get { return pb; } set { pb = value; } }
        private long pc;
        public long Pc { get { return pc; } set { pc = value; } }
        private long ptot;
        public long Ptot { get { return ptot; } set { ptot = value; } }
        private long sa;
        public long Sa { get { return sa; } set { sa = value; } }
        private long sb;
        public long Sb { get { return sb; } set { sb = value; } }
        private long sc;
        public long Sc { get { return sc; } set { sc = value; } }
        private long stot;
        public long Stot { get { return stot; } set { stot = value; } }
        private long qa;
        public long Qa { get { return qa; } set { qa = value; } }
        private long qb;
        public long Qb { get { return qb; } set { qb = value; } }
        private long qc;
        public long Qc { get { return qc; } set { qc = value; } }
        private long qtot;
        public long Qtot { get { return qtot; } set { qtot = value; } }
        private long pfa;
        public long Pfa { get { return pfa; } set { pfa = value; } }
        private long pfb;
        public long Pfb { get { return pfb; } set { pfb = value; } }
        private long pfc;
        public long Pfc { get { return pfc; } set { pfc = value; } }
        private long pfavg;
        public long Pfavg { get { return pfavg; } set { pfavg = value; } }
        public double S_vlna
        {
            // The factor is rebuilt on every read from the current vDivider and reportRatioV, so a
            // change to either affects the next read of every voltage value without touching the
            // raw fields.
            get { return scaleval(vlna, (vDivider * 0.001) * reportRatioV); }
            // Writes back through rawval with the same factor the getter uses. If a ratio or
            // divider changes between a read and a write, the raw value stored reflects the factor
            // in force at the time of the write.
            set { vlna = rawval(value, (vDivider * 0.001) * reportRatioV); }
        }
        public double S_vlnb
        {
            get { return scaleval(vlnb, (vDivider * 0.001) * reportRatioV); }
            set { vlnb = rawval(value, (vDivider * 0.001) * reportRatioV); }
        }
        public double S_vlnc
        {
            get { return scaleval(vlnc, (vDivider * 0.001) * reportRatioV); }
            set { vlnc = rawval(value, (vDivider * 0.001) * reportRatioV); }
        }
        public double S_vlnavg
        {
            get { return scaleval(vlnavg, (vDivider * 0.001) * reportRatioV); }
            set { vlnavg = rawval(value, (vDivider * 0.001) * reportRatioV); }
        }
        public double S_vllab
        {
            get { return scaleval(vllab, (vDivider * 0.001) * reportRatioV); }
            set { vllab = rawval(value, (vDivider * 0.001) * reportRatioV); }
        }
        public double S_vllbc
        {
            get { return scaleval(vllbc, (vDivider * 0.001) * reportRatioV); }
            set { vllbc = rawval(value, (vDivider * 0.001) * reportRatioV); }
        }
        public double S_vllca
        {
            get { return scaleval(vllca, (vDivider * 0.001) * reportRatioV); }
            set { vllca = rawval(value, (vDivider * 0.001) * reportRatioV); }
        }
        public double S_vllavg
        {
            get { return scaleval(vllavg, (vDivider * 0.001) * reportRatioV); }
            set { vllavg = rawval(value, (vDivider * 0.001) * reportRatioV); }
        }
        public double S_ia
        {
            // Current uses 0.000001 where voltage and power use 0.001. For example, an iDivider of
            // 1000 gives 0.001 before the ratio is applied.
            get { return scaleval(ia, (iDivider * 0.000001) * reportRatioI); }
            set { ia = rawval(value, (iDivider * 0.000001) * reportRatioI); }
        }
        public double S_ib
        {
            get { return scaleval(ib, (iDivider * 0.000001) * reportRatioI); }
            set { ib = rawval(value, (iDivider * 0.000001) * reportRatioI); }
        }
        public double S_ic
        {
            get { return scaleval(ic, (iDivider * 0.000001) * reportRatioI); }
            set { ic = rawval(value, (iDivider * 0.000001) * reportRatioI); }
        }
        public double S_iavg
        {
            get { return scaleval(iavg, (iDivider * 0.000001) * reportRatioI); }
            set { iavg = rawval(value, (iDivider * 0.000001) * reportRatioI); }
        }
        public double S_itot
        {
            get { return scaleval(itot, (iDivider * 0.000001) * reportRatioI); }
            set { itot = rawval(value, (iDivider * 0.000001) * reportRatioI); }
        }
        public double S_iNeutral
        {
            // The neutral current goes through the same divider and ratio as the phase currents,
            // so it follows ShowAsSecondaries exactly as Ia does.
            get { return scaleval(iNeutral, (iDivider * 0.000001) * reportRatioI); }
            set { iNeutral = rawval(value, (iDivider * 0.000001) * reportRatioI); }
        }
        public double S_frqa
        {
            // Frequency uses a fixed factor of 0.01 with no divider and no report ratio, so
            // neither ShowAsSecondaries nor the dividers ever change it.
            get { return scaleval(frqa, 0.01); }
            set { frqa = rawval(value, 0.01); }
        }
        public double S_frqb
        {
            get { return scaleval(frqb, 0.01); }
            set { frqb = rawval(value, 0.01); }
        }
        public double S_frqc
        {
            get { return scaleval(frqc, 0.01); }
            set { frqc = rawval(value, 0.01); }
        }
        public double S_frqavg
        {
            get { return scaleval(frqavg, 0.01); }
            set { frqavg = rawval(value, 0.01); }
        }
        public double S_pa
        {
            // Real power per phase and the total share one factor. With pDivider 100 and ratio 1
            // the factor is 0.1.
            get { return scaleval(pa, (pDivider * 0.001) * reportRatioP); }
            set { pa = rawval(value, (pDivider * 0.001) * reportRatioP); }
        }
        public double S_pb
        {
            get { return scaleval(pb, (pDivider * 0.001) * reportRatioP); }
            set { pb = rawval(value, (pDivider * 0.001) * reportRatioP); }
        }
        public double S_pc
        {
            get { return scaleval(pc, (pDivider * 0.001) * reportRatioP); }
            set { pc = rawval(value, (pDivider * 0.001) * reportRatioP); }
        }
        public double S_ptot
        {
            get { return scaleval(ptot, (pDivider * 0.001) * reportRatioP); }
            set { ptot = rawval(value, (pDivider * 0.001) * reportRatioP); }
        }
        public double S_sa
        {
            // Apparent power reuses the power divider and power ratio; there is no separate
            // divider for it.
            get { return scaleval(sa, (pDivider * 0.001) * reportRatioP); }
            set { sa = rawval(value, (pDivider * 0.001) * reportRatioP); }
        }
        public double S_sb
        {
            get { return scaleval(sb, (pDivider * 0.001) * reportRatioP); }
            set { sb = rawval(value, (pDivider * 0.001) * reportRatioP); }
        }
        public double S_sc
        {
            get { return scaleval(sc, (pDivider * 0.001) * reportRatioP); }
            set { sc = rawval(value, (pDivider * 0.001) * reportRatioP); }
        }
        public double S_stot
        {
            get { return scaleval(stot, (pDivider * 0.001) * reportRatioP); }
            set { stot = rawval(value, (pDivider * 0.001) * reportRatioP); }
        }
        public double S_qa
        {
            // Reactive power also reuses pDivider and reportRatioP, so all three power kinds scale
            // identically.
            get { return scaleval(qa, (pDivider * 0.001) * reportRatioP); }
            set { qa = rawval(value, (pDivider * 0.001) * reportRatioP); }
        }
        public double S_qb
        {
            get { return scaleval(qb, (pDivider * 0.001) * reportRatioP); }
            set { qb = rawval(value, (pDivider * 0.001) * reportRatioP); }
        }
        public double S_qc
        {
            get { return scaleval(qc, (pDivider * 0.001) * reportRatioP); }
            set { qc = rawval(value, (pDivider * 0.001) * reportRatioP); }
        }
        public double S_qtot
        {
            get { return scaleval(qtot, (pDivider * 0.001) * reportRatioP); }
            set { qtot = rawval(value, (pDivider * 0.001) * reportRatioP); }
        }
        public double S_pfa
        {
            // Read-only and scaled by scalepf from the raw field alone, with no divider or ratio,
            // so the power factor is unaffected by ShowAsSecondaries.
            get { return scalepf(pfa);}
        }
        public double S_pfb
        {
            get { return scalepf(pfb); }
        }
        public double S_pfc
        {
            get { return scalepf(pfc); }
        }
        public double S_pfavg
        {
            get { return scalepf(pfavg); }
        }
        public string T_vlna
        {
            // Formats the scaled value rather than the raw field, so the text shows whatever ratio
            // is in force at the moment of the read.
            get { return this.formatval(S_vlna, v_PrimaryFmtStr, v_PrimaryUnitMultiplier); }
            set { S_vlna = Convert.ToDouble(value); }
        }

        public string T_vlnb
        {
            get { return this.formatval(S_vlnb, v_PrimaryFmtStr, v_PrimaryUnitMultiplier); }
            set { S_vlnb = Convert.ToDouble(value); }
        }
        public string T_vlnc
        {
            get { return this.formatval(S_vlnc, v_PrimaryFmtStr, v_PrimaryUnitMultiplier); }
            set { S_vlnc = Convert.ToDouble(value); }
        }
        public string T_vlnavg
        {
            get { return this.formatval(S_vlnavg, v_PrimaryFmtStr, v_PrimaryUnitMultiplier); }
            set { S_vlnavg = Convert.ToDouble(value); }
        }
        public string T_vllab
        {
            get { return this.formatval(S_vllab, v_PrimaryFmtStr, v_PrimaryUnitMultiplier); }
            set { S_vllab = Convert.ToDouble(value); }
        }
        public string T_vllbc
        {
            get { return this.formatval(S_vllbc, v_PrimaryFmtStr, v_PrimaryUnitMultiplier); }
            set { S_vllbc = Convert.ToDouble(value); }
        }
        public string T_vllca
        {
            get { return this.formatval(S_vllca, v_PrimaryFmtStr, v_PrimaryUnitMultiplier); }
            set { S_vllca = Convert.ToDouble(value); }
        }
        public string T_vllavg
        {
            get { return this.formatval(S_vllavg, v_PrimaryFmtStr, v_PrimaryUnitMultiplier); }
            set { S_vllavg = Convert.ToDouble(value); }
        }
        public string T_ia
        {
            // The current group text uses the current format string and unit multiplier. It
            // follows the current scaling, including the 0.000001 factor.
            get { return this.formatval(S_ia, i_PrimaryFmtStr, i_PrimaryUnitMultiplier); }
            set { S_ia = Convert.ToDouble(value); }
        }
        public string T_ib
        {
            get { return this.formatval(S_ib, i_PrimaryFmtStr, i_PrimaryUnitMultiplier); }
            set { S_ib = Convert.ToDouble(value); }
        }
        public string T_ic
        {
            get { return this.formatval(S_ic, i_PrimaryFmtStr, i_PrimaryUnitMultiplier); }
            set { S_ic = Convert.ToDouble(value); }
        }
        public string T_iavg
        {
            get { return this.formatval(S_iavg, i_PrimaryFmtStr, i_PrimaryUnitMultiplier); }
            set { S_iavg = Convert.ToDouble(value); }
        }
        public string T_itot
        {
            get { return this.formatval(S_itot, i_PrimaryFmtStr, i_PrimaryUnitMultiplier); }
            set { S_itot = Convert.ToDouble(value); }
        }
        public string T_iNeutral
        {
            get { return this.formatval(S_iNeutral, i_PrimaryFmtStr, i_PrimaryUnitMultiplier); }
            set { S_iNeutral = Convert.ToDouble(value); }
        }
        public string T_frqa
        {
            // Passes a fixed format string and no unit multiplier, so frequency text does not
            // follow the primary format settings used by the other groups.
            get { return this.formatval(S_frqa, "#,##0.00"); }
            set { S_frqa = Convert.ToDouble(value); }
        }
        public string T_frqb
        {
            get { return this.formatval(S_frqb, "#,##0.00"); }
            set { S_frqb = Convert.ToDouble(value); }
        }
        public string T_frqc
        {
            get { return this.formatval(S_frqc, "#,##0.00"); }
            set { S_frqc = Convert.ToDouble(value); }
        }
        public string T_frqavg
        {
            get { return this.formatval(S_frqavg, "#,##0.00"); }
            set { S_frqavg = Convert.ToDouble(value); }
        }
        public string T_pa
        {
            // The power text properties for real, apparent and reactive power all use the single
            // power format string and multiplier.
            get { return this.formatval(S_pa, p_PrimaryFmtStr, p_PrimaryUnitMultiplier); }
            set { S_pa = Convert.ToDouble(value); }
        }
        public string T_pb
        {
            get { return this.formatval(S_pb, p_PrimaryFmtStr, p_PrimaryUnitMultiplier); }
            set { S_pb = Convert.ToDouble(value); }
        }
        public string T_pc
        {
            get { return this.formatval(S_pc, p_PrimaryFmtStr, p_PrimaryUnitMultiplier); }
            set { S_pc = Convert.ToDouble(value); }
        }
        public string T_ptot
        {
            get { return this.formatval(S_ptot, p_PrimaryFmtStr, p_PrimaryUnitMultiplier); }
            set { S_ptot = Convert.ToDouble(value); }
        }
        public string T_sa
        {
            get { return this.formatval(S_sa, p_PrimaryFmtStr, p_PrimaryUnitMultiplier); }
            set { S_sa = Convert.ToDouble(value); }
        }
        public string T_sb
        {
            get { return this.formatval(S_sb, p_PrimaryFmtStr, p_PrimaryUnitMultiplier); }
            set { S_sb = Convert.ToDouble(value); }
        }
        public string T_sc
        {
            get { return this.formatval(S_sc, p_PrimaryFmtStr, p_PrimaryUnitMultiplier); }
            set { S_sc = Convert.ToDouble(value); }
        }
        public string T_stot
        {
            get { return this.formatval(S_stot, p_PrimaryFmtStr, p_PrimaryUnitMultiplier); }
            set { S_stot = Convert.ToDouble(value); }
        }
        public string T_qa
        {
            get { return this.formatval(S_qa, p_PrimaryFmtStr, p_PrimaryUnitMultiplier); }
            set { S_qa = Convert.ToDouble(value); }
        }
        public string T_qb
        {
            get { return this.formatval(S_qb, p_PrimaryFmtStr, p_PrimaryUnitMultiplier); }
            set { S_qb = Convert.ToDouble(value); }
        }
        public string T_qc
        {
            get { return this.formatval(S_qc, p_PrimaryFmtStr, p_PrimaryUnitMultiplier); }
            set { S_qc = Convert.ToDouble(value); }
        }
        public string T_qtot
        {
            get { return this.formatval(S_qtot, p_PrimaryFmtStr, p_PrimaryUnitMultiplier); }
            set { S_qtot = Convert.ToDouble(value); }
        }
        public string T_pfa
        {
            // Unlike the other text properties, this one passes the raw pfa to formatpf, not
            // S_pfa, and it has no setter, so power factor cannot be entered as text.
            get { return formatpf(pfa, "0.0000"); }
        }
        public string T_pfb
        {
            get { return formatpf(pfb, "0.0000"); }
        }
        public string T_pfc
        {
            get { return formatpf(pfc, "0.0000"); }
        }
        public string T_pfavg
        {
            get { return formatpf(pfavg, "0.0000"); }
        }
        //  minimum values start here
        private long min_vlna;
        /// <summary>
        /// Only the first two minimum fields have public accessors. The remaining minimum and
        /// maximum fields are private, so only the class itself reads or writes them.
        /// </summary>
        public long Min_Vlna { get { return min_vlna; } set { min_vlna = value; } }
        private long min_vlnb;
        public long Min_Vlnb { get { return min_vlnb; } set { min_vlnb = value; } }
        private long min_vlnc;
        private long min_vlnavg;
        private long min_vllab;
        private long min_vllbc;
        private long min_vllca;
        private long min_vllavg;
        private long min_ia;
        private long min_ib;
        private long min_ic;
        private long min_itot;
        private long min_iNeutral;
        private long min_frqa;
        private long min_frqb;
        private long min_frqc;
        private long min_frqavg;
        private long min_pa;
        private long min_pb;
        private long min_pc;
        private long min_ptot;
        private long min_sa;
        private long min_sb;
        private long min_sc;
        private long min_stot;
        private long min_qa;
        private long min_qb;
        private long min_qc;
        private long min_qtot;
        private long min_pfa;
        private long min_pfb;
        private long min_pfc;
        private long min_pfavg;
        /// <summary>
        /// The maximum fields mirror the minimum list in the same order and naming, one for each
        /// measured quantity, including the averages and totals.
        /// </summary>
        private long max_vlna;
        private long max_vlnb;
        private long max_vlnc;
        private long max_vlnavg;
        private long max_vllab;
        private long max_vllbc;
        private long max_vllca;
        private long max_vllavg;
        private long max_ia;
        private long max_ib;
        private long max_ic;
        private long max_itot;
        private long max_iNeutral;
        private long max_frqa;
        private long max_frqb;
        private long max_frqc;
        private long max_frqavg;
        private long max_pa;
        private long max_pb;
        private long max_pc;
        private long max_ptot;
        private long max_sa;
        private long max_sb;
        private long max_sc;
        private long max_stot;
        private long max_qa;
        private long max_qb;
        private long max_qc;
        private long max_qtot;
        private long max_pfa;
        private long max_pfb;
        private long max_pfc;
        private long max_pfavg;
        /// <summary>
        /// These eight fields, each ending in d, cover the three phase currents, the average and
        /// total current, and the totals of real, reactive and apparent power. Each has a minimum
        /// twin and a maximum twin below.
        /// </summary>
        private long iad;
        private long ibd;
        private long icd;
        private long iavgd;
        private long itotd;
        private long ptotd;
        private long qtotd;
        private long stotd;
        private long minIad;
        private long minIbd;
        private long minIcd;
        private long minIavgd;
        private long minItotd;
        private long minPtotd;
        private long minQtotd;
        private long minStotd;
        private long maxIad;
        private long maxIbd;
        private long maxIcd;
        private long maxIavgd;
        private long maxItotd;
        private long maxPtotd;
        private long maxQtotd;
        private long maxStotd;
        /// <summary>
        /// Each energy kind keeps one counter per phase plus a total. The fields after varhtot hold
        /// further totals and a four-way split for the wh and varh families.
        /// </summary>
        private long wha;
        private long whb;
        private long whc;
        private long whtot;
        private long vaha;
        private long vahb;
        private long vahc;
        private long vahtot;
        private long varha;
        private long varhb;
        private long varhc;
        private long varhtot;
        private long whitot;
        private long whetot;
        private long varhiind;
        private long varhecap;
        private long whQ1;
        private long whQ2;
        private long whQ3;
        private long whQ4;
        private long varhQ1;
        private long varhQ2;
        private long varhQ3;
        private long varhQ4;
        /// <summary>
        /// The fields that share the number 7758 keep one raw long per phase a, b and c for
        /// voltage, current, real power and reactive power.
        /// </summary>
        private long v7758a;
        private long v7758b;
        private long v7758c;
        private long i7758a;
        private long i7758b;
        private long i7758c;
        private long p7758a;
        private long p7758b;
        private long p7758c;
        private long q7758a;
        private long q7758b;
        private long q7758c;
        /// <summary>
        /// The zero-crossing counts and delta times are kept per phase, in the same a, b, c order
        /// as the measurements.
        /// </summary>
        private long zxCounta;
        private long zxCountb;
        private long zxCountc;
        private long zxDeltaTimea;
        private long zxDeltaTimeb;
        private long zxDeltaTimec;
        private long etDeltaTimea;
        private long etDeltaTimeb;
        private long etDeltaTimec;
        /// <summary>
        /// These counters are single values, not per phase.
        /// </summary>
        private long interruptCount;
        private long measurementCycleCount;
        private long dieVersion;
        private long temp7758;
        private long internalStatus;
        /// <summary>
        /// Unlike the measurements, these per-phase fields are int, not long. They run as Vrms, I,
        /// W and VAR gain, then the matching OS fields, then PhCal, each in a, b, c order.
        /// </summary>
        private int xVrmsGaina;
        private int xVrmsGainb;
        private int xVrmsGainc;
        private int xIGaina;
        private int xIGainb;
        private int xIGainc;
        private int xWGaina;
        private int xWGainb;
        private int xWGainc;
        private int xVARGaina;
        private int xVARGainb;
        private int xVARGainc;
        private int xVrmsOSa;
        private int xVrmsOSb;
        private int xVrmsOSc;
        private int xIOSa;
        private int xIOSb;
        private int xIOSc;
        private int xWOSa;
        private int xWOSb;
        private int xWOSc;
        private int xVAROSa;
        private int xVAROSb;
        private int xVAROSc;
        private int xPhCala;
        private int xPhCalb;
        private int xPhCalc;
        private int tempOffset;
        /// <summary>
        /// The identity and capability values are held as uint, so they cannot go negative.
        /// </summary>
        private uint dTSModel_ID1;
        private uint dTSModel_ID2;
        private uint dTSSerialNumber;
        private uint dTSHWVersion;
        private uint dTSHWCapability;
        private uint dTSFWVersion;
        private uint dTSFWCapability;
        private uint dTSOptions;
        private uint dTSDeviceClassID;
        private uint dTSFW_ModStatus;
        private uint dTSDeviceTypeNumber;
        private int vPrimary;
        private int vSecondary;
        private int iPrimary;
        private int iSecondary;
        /// <summary>
        /// These three dividers feed the scale factors above. A divider of 0 makes the factor 0 for
        /// every value in its group, whatever the report ratio is.
        /// </summary>
        private int vDivider;
        private int iDivider;
        private int pDivider;
        /// <summary>
        /// CanUseShowAsSecondaries compares the second and third CT primaries with the first
        /// through the IPrimary2, IPrimary3 and IPrimary properties. A value of 0 here counts as
        /// unset in that check.
        /// </summary>
        private int iPrimary2;
        private int iPrimary3;
        /// <summary>
        /// Each phase has its own current multiplier, in a, b, c order.
        /// </summary>
        private int iMultipliera;
        private int iMultiplierb;
        private int iMultiplierc;
        private int vThreshold;
        private int iThreshold;
        private int eThreshold;
        private int measurementCycleTime;
        private uint calculationOptions;
        private int zeroInputAngle;
        private int ropeSensitivity;
        /// <summary>
        /// LoggingIsInProgress looks only at bit 0 of this value.
        /// </summary>
        private int loggingOptions;
        /// <summary>
        /// Signed storage behind LoggingPeriodSeconds, which casts it to uint and back.
        /// </summary>
        private int loggingPeriod;
        private int dradeVikReservedElement07;
        private int dradeVikReservedElement11;
        private int dradeVikReservedElement15;
        private int dradeVikReservedElement19;
        private int dradeVikReservedElement23;
        private int dradeVikReservedElement24;
        private int dradeVikReservedElement25;
        private int dradeVikReservedElement26;
        private int dradeVikReservedElement27;
        private int dradeVikReservedElement28;
        private int dradeVikReservedElement29;
        private int dradeVikReservedElement35;
        private int dradeVikReservedElement37;
        private int dradeVikReservedElement38;
        private int dradeVikReservedElement39;
        private int dradeVikReservedElement40;
        private int dradeVikReservedElement41;
        private int dradeVikReservedElement42;
        private int dradeVikReservedElement43;
        /// <summary>
        /// Each of the status, error and alarm groups pairs a bitmap with a value field, all
        /// unsigned.
        /// </summary>
        private uint dTSStatusBitmap;
        private uint dTSStatusValue;
        private uint dTSErrorBitmap;
        private uint dTSErrorValue;
        private uint dTSAlarmBitmap;
        private uint dTSAlarmValue;
        private uint dTSMeasurementCycleCnt;
        private uint dTSMAFDisableTimer;
        private uint dTSDisplayDetected;
        private uint dTStms_InitTimer;
        private uint dTSInternalStatus;
        /// <summary>
        /// The nominal voltage and current values are int, like the primaries and dividers above.
        /// </summary>
        private int vlnNominal;
        private int vllNominal;
        private int iNominal;
        private uint cPUModelID;
        private uint cPUSerialNumber;
        private uint cPUHWVersion;
        private uint cPUHWCapability;
        /// <summary>
        /// Each serial port keeps its type and protocol as ushort, its baud rate and address as
        /// int, and its parity, data bits, stop bits and handshake as single bytes.
        /// </summary>
        private ushort cPUSerial1Type;
        private ushort cPUSerial1Protocol;
        private int cPUSerial1BaudRate;
        private byte cPUSerial1Parity;
        private byte cPUSerial1DataBits;
        private byte cPUSerial1StopBits;
        private byte cPUSerial1Handshake;
        private int cPUSerial1Address;
        private ushort cPUSerial2Type;
        private ushort cPUSerial2Protocol;
        private int cPUSerial2BaudRate;
        private byte cPUSerial2Parity;
        private byte cPUSerial2DataBits;
        private byte cPUSerial2StopBits;
        private byte cPUSerial2Handshake;
        private int cPUSerial2Address;
        /// <summary>
        /// The BACnet settings exist only for the second serial port; the first port has no
        /// matching fields.
        /// </summary>
        private uint cPUSerial2BacNetMaxMaster;
        private uint cPUSerial2BacNetMacAddress;
        private uint cPUSerial2BacNetApplicationPduTimeoutMs;
        private uint cPUSerial2BacNetApplicationPduSegmentTimeoutMs;
        private uint cPUSerial2BacNetApplicationPduRetries;
        /// <summary>
        /// The network settings are uint values. The MAC address is split across two fields.
        /// </summary>
        private uint _NetworkPrimaryProtocol;
        private uint _NetworkDeviceMACAddress1;
        private uint _NetworkDeviceMACAddress2;
        private uint _NetworkObjectID;
        private uint mEAModelID;
        private uint mEASerialNumber;
        private uint mEAHWVersion;
        private uint mEAHWCapability;
        /// <summary>
        /// The input scale, gain, topology and active channel settings are int.
        /// </summary>
        private int inputVoltageFullScale;
        private int inputCurrentFullScale;
        private int inputVoltageGain;
        private int inputCurrentGain;
        private int inputTopology;
        private int inputActiveChannels;
        /// <summary>
        /// The ADE settings are six separate int fields, one for each mode or gain.
        /// </summary>
        private int aDE_Gain;
        private int aDE_OpMode;
        private int aDE_CompMode;
        private int aDE_Mmode;
        private int aDE_LCyMode;
        private int aDE_WavMode;
        private uint iOMModelID;
        private uint iOMSerialNumber;
        private uint iOMHWVersion;
        private uint iOMHWCapability;
        /// <summary>
        /// Neither array has an initializer at its declaration, so each stays null until something
        /// assigns it.
        /// </summary>
        private int[] talkResMap;
        private ushort[] displayParameters;
        /// <summary>
        /// A public const is copied into the code of any assembly that reads it, so changing 57
        /// requires rebuilding those assemblies as well.
        /// </summary>
        public const int MaxDTSCommandMessageLength = 57;
        private ExecuteDTSCommandResults _LastDTSCommandExecutionError;
    }
}
