/*
 * Decodes register blocks read from a DTS305-type device into the typed fields of DTS305Data, then
 * raises PropertyChanged for the matching "T_"-prefixed properties so bound listeners re-read
 * them. Each get method reads one source buffer (energies, raws, gainoffset, IDInfo, DradeVik, the
 * CPU, MEA and IOM blocks, and others) at fixed indices, and many join two consecutive 16-bit
 * words into a 32-bit value, low word first. Decoding depends on shared state: S_DTSFWVersion,
 * dTSModel_ID2 and dTSTopology. getIDInfo sets dTSModel_ID2 and getDradeVik sets dTSTopology, and
 * getEnergies reads both, so getEnergies sees current values only when those two have run first.
 * Two small XML helpers read an element's text and append a text-valued child element.
 */
using System;
using System.Text;
using System.ComponentModel;
using System.Xml;
using System.Xml.Serialization;
using System.Linq;
using System.Linq.Expressions;
using ModbusCommon;

namespace NorvaZa
{
    public partial class DTS305Data : INotifyPropertyChanged
    {
        /// <summary>
        /// Copies the energy buffer into the per-phase and total energy fields, choosing the branch
        /// from the firmware version. Versions of 2.04 and up filter phases by topology. Versions
        /// below 2.01 copy everything. Versions from 2.01 up to below 2.04 filter by model ID; for
        /// example, 2.02 takes the final else branch. The buffer is laid out in groups of four
        /// (phase A, B, C, total) for Wh at 0–3, VAh at 4–7 and VARh at 8–11, followed by the
        /// totals at 12–15 and the quadrant values at 16–23.
        /// </summary>
        private void getEnergies()
        {
            if (S_DTSFWVersion >= 2.04)
            {
                int count = 0;
                // Phase A fields are refreshed only if the topology reports its voltage or current
                // connection, or if channel weight 1 is UnitSimulate. Otherwise the old phase A
                // values stay in place and no notification is raised for them.
                if (((((this.dTSTopology.Connections.Va) || (this.dTSTopology.Connections.Ia))))
                    || (this.dTSTopology.ChannelWeight1 == TopologyClass.ChannelWeights.UnitSimulate))
                {
                    // Phase A uses the first slot of each group of four: index 0 for Wh, 4 for VAh
                    // and 8 for VARh. Phases B and C use the same stride at offsets 1 and 2.
                    this.wha = this.energies[0];
                    this.vaha = this.energies[4];
                    this.varha = this.energies[8];
                    NotifyPropertyChanged("T_wha");
                    NotifyPropertyChanged("T_vaha");
                    NotifyPropertyChanged("T_varha");
                    ++count;
                }
                // Same test for phase B, using the B connections and ChannelWeight2.
                if ((((this.dTSTopology.Connections.Vb) || (this.dTSTopology.Connections.Ib)))
                    || (this.dTSTopology.ChannelWeight2 == TopologyClass.ChannelWeights.UnitSimulate))
                {
                    this.whb = this.energies[1];
                    this.vahb = this.energies[5];
                    this.varhb = this.energies[9];
                    NotifyPropertyChanged("T_whb");
                    NotifyPropertyChanged("T_vahb");
                    NotifyPropertyChanged("T_varhb");
                    ++count;
                }
                // Same test for phase C, using the C connections and ChannelWeight3.
                if ((((this.dTSTopology.Connections.Vc) || (this.dTSTopology.Connections.Ic)))
                    || (this.dTSTopology.ChannelWeight3 == TopologyClass.ChannelWeights.UnitSimulate))
                {
                    this.whc = this.energies[2];
                    this.vahc = this.energies[6];
                    this.varhc = this.energies[10];
                    NotifyPropertyChanged("T_whc");
                    NotifyPropertyChanged("T_vahc");
                    NotifyPropertyChanged("T_varhc");
                    ++count;
                }
                // The totals and quadrant values are copied on every pass through this branch,
                // whatever the per-phase checks above decided.
                this.whtot = this.energies[3];
                this.vahtot = this.energies[7];
                // The minimum-demand totals come from a different buffer, mindmds, at indices
                // 8–10. No change notification is raised for them in this method.
                this.minPtotd = this.mindmds[8];
                this.minStotd = this.mindmds[9];
                this.minQtotd = this.mindmds[10];
                this.varhtot = this.energies[11];
                this.whitot = this.energies[12];
                this.whetot = this.energies[13];
                this.varhiind = this.energies[14];
                this.varhecap = this.energies[15];
                // Quadrant values are interleaved in Wh/VARh pairs: quadrant n uses index
                // 16+2(n−1) for Wh and the next index for VARh. For example, Q3 reads 20 and 21,
                // and Q4 reads 22 and 23.
                this.whQ1 = this.energies[16];
                this.whQ2 = this.energies[18];
                this.whQ3 = this.energies[20];
                this.whQ4 = this.energies[22];
                this.varhQ1 = this.energies[17];
                this.varhQ2 = this.energies[19];
                this.varhQ3 = this.energies[21];
                this.varhQ4 = this.energies[23];
                NotifyPropertyChanged("T_whtot");
                NotifyPropertyChanged("T_vahtot");
                NotifyPropertyChanged("T_varhtot");
                NotifyPropertyChanged("T_whitot");
                NotifyPropertyChanged("T_whetot");
                NotifyPropertyChanged("T_varhiind");
                NotifyPropertyChanged("T_varhecap");
                NotifyPropertyChanged("T_whQ1");
                NotifyPropertyChanged("T_whQ2");
                NotifyPropertyChanged("T_whQ3");
                NotifyPropertyChanged("T_whQ4");
                NotifyPropertyChanged("T_varhQ1");
                NotifyPropertyChanged("T_varhQ2");
                NotifyPropertyChanged("T_varhQ3");
                NotifyPropertyChanged("T_varhQ4");
            }
            else if (this.S_DTSFWVersion < 2.01)
            {
                // Firmware below 2.01 gets no phase or model filtering. All 24 slots are copied,
                // and every property gets a notification.
                this.wha = this.energies[0];
                this.whb = this.energies[1];
                this.whc = this.energies[2];
                this.whtot = this.energies[3];
                this.vaha = this.energies[4];
                this.vahb = this.energies[5];
                this.vahc = this.energies[6];
                this.vahtot = this.energies[7];
                this.varha = this.energies[8];
                this.varhb = this.energies[9];
                this.varhc = this.energies[10];
                this.varhtot = this.energies[11];
                this.whitot = this.energies[12];
                this.whetot = this.energies[13];
                this.varhiind = this.energies[14];
                this.varhecap = this.energies[15];
                this.whQ1 = this.energies[16];
                this.whQ2 = this.energies[18];
                this.whQ3 = this.energies[20];
                this.whQ4 = this.energies[22];
                this.varhQ1 = this.energies[17];
                this.varhQ2 = this.energies[19];
                this.varhQ3 = this.energies[21];
                this.varhQ4 = this.energies[23];
                NotifyPropertyChanged("T_wha");
                NotifyPropertyChanged("T_whb");
                NotifyPropertyChanged("T_whc");
                NotifyPropertyChanged("T_whtot");
                NotifyPropertyChanged("T_vaha");
                NotifyPropertyChanged("T_vahb");
                NotifyPropertyChanged("T_vahc");
                NotifyPropertyChanged("T_varha");
                NotifyPropertyChanged("T_varhb");
                NotifyPropertyChanged("T_varhc");
                NotifyPropertyChanged("T_vahtot");
                NotifyPropertyChanged("T_varhtot");
                NotifyPropertyChanged("T_whitot");
                NotifyPropertyChanged("T_whetot");
                NotifyPropertyChanged("T_varhiind");
                NotifyPropertyChanged("T_varhecap");
                NotifyPropertyChanged("T_whQ1");
                NotifyPropertyChanged("T_whQ2");
                NotifyPropertyChanged("T_whQ3");
                NotifyPropertyChanged("T_whQ4");
                NotifyPropertyChanged("T_varhQ1");
                NotifyPropertyChanged("T_varhQ2");
                NotifyPropertyChanged("T_varhQ3");
                NotifyPropertyChanged("T_varhQ4"); 
            }
            else
            {
                // Models 101 and 105 take phases A and B plus all totals and quadrants, but skip
                // the phase C slots 2, 6 and 10. This leaves whc, vahc and varhc untouched and
                // unnotified.
                if ((this.dTSModel_ID2 == 101) || (this.dTSModel_ID2 == 105))
                {
                    this.wha = this.energies[0];
                    this.whb = this.energies[1];
                    this.whtot = this.energies[3];
                    this.vaha = this.energies[4];
                    this.vahb = this.energies[5];
                    this.vahtot = this.energies[7];
                    this.varha = this.energies[8];
                    this.varhb = this.energies[9];
                    this.varhtot = this.energies[11];
                    this.whitot = this.energies[12];
                    this.whetot = this.energies[13];
                    this.varhiind = this.energies[14];
                    this.varhecap = this.energies[15];
                    this.whQ1 = this.energies[16];
                    this.whQ2 = this.energies[18];
                    this.whQ3 = this.energies[20];
                    this.whQ4 = this.energies[22];
                    this.varhQ1 = this.energies[17];
                    this.varhQ2 = this.energies[19];
                    this.varhQ3 = this.energies[21];
                    this.varhQ4 = this.energies[23];
                    NotifyPropertyChanged("T_wha");
                    NotifyPropertyChanged("T_whb");
                    NotifyPropertyChanged("T_whtot");
                    NotifyPropertyChanged("T_vaha");
                    NotifyPropertyChanged("T_vahb");
                    NotifyPropertyChanged("T_varha");
                    NotifyPropertyChanged("T_varhb");
                    NotifyPropertyChanged("T_vahtot");
                    NotifyPropertyChanged("T_varhtot");
                    NotifyPropertyChanged("T_whitot");
                    NotifyPropertyChanged("T_whetot");
                    NotifyPropertyChanged("T_varhiind");
                    NotifyPropertyChanged("T_varhecap");
                    NotifyPropertyChanged("T_whQ1");
                    NotifyPropertyChanged("T_whQ2");
                    NotifyPropertyChanged("T_whQ3");
                    NotifyPropertyChanged("T_whQ4");
                    NotifyPropertyChanged("T_varhQ1");
                    NotifyPropertyChanged("T_varhQ2");
                    NotifyPropertyChanged("T_varhQ3");
                    NotifyPropertyChanged("T_varhQ4");
                }
                // These four model IDs take all three phases. The two ifs test different IDs, so
                // at most one of them runs. Any other model ID in this firmware range updates no
                // energy field and raises no notification.
                if ((this.dTSModel_ID2 == 305) || (this.dTSModel_ID2 == 5458772) || (this.dTSModel_ID2 == 5459288) || (this.dTSModel_ID2 == 4473677))
                {
                    this.wha = this.energies[0];
                    this.whb = this.energies[1];
                    this.whc = this.energies[2];
                    this.whtot = this.energies[3];
                    this.vaha = this.energies[4];
                    this.vahb = this.energies[5];
                    this.vahc = this.energies[6];
                    this.vahtot = this.energies[7];
                    this.varha = this.energies[8];
                    this.varhb = this.energies[9];
                    this.varhc = this.energies[10];
                    this.varhtot = this.energies[11];
                    this.whitot = this.energies[12];
                    this.whetot = this.energies[13];
                    this.varhiind = this.energies[14];
                    this.varhecap = this.energies[15];
                    this.whQ1 = this.energies[16];
                    this.whQ2 = this.energies[18];
                    this.whQ3 = this.energies[20];
                    this.whQ4 = this.energies[22];
                    this.varhQ1 = this.energies[17];
                    this.varhQ2 = this.energies[19];
                    this.varhQ3 = this.energies[21];
                    this.varhQ4 = this.energies[23];
                    NotifyPropertyChanged("T_wha");
                    NotifyPropertyChanged("T_whb");
                    NotifyPropertyChanged("T_whc");
                    NotifyPropertyChanged("T_whtot");
                    NotifyPropertyChanged("T_vaha");
                    NotifyPropertyChanged("T_vahb");
                    NotifyPropertyChanged("T_vahc");
                    NotifyPropertyChanged("T_varha");
                    NotifyPropertyChanged("T_varhb");
                    NotifyPropertyChanged("T_varhc");
                    NotifyPropertyChanged("T_vahtot");
                    NotifyPropertyChanged("T_varhtot");
                    NotifyPropertyChanged("T_whitot");
                    NotifyPropertyChanged("T_whetot");
                    NotifyPropertyChanged("T_varhiind");
                    NotifyPropertyChanged("T_varhecap");
                    NotifyPropertyChanged("T_whQ1");
                    NotifyPropertyChanged("T_whQ2");
                    NotifyPropertyChanged("T_whQ3");
                    NotifyPropertyChanged("T_whQ4");
                    NotifyPropertyChanged("T_varhQ1");
                    NotifyPropertyChanged("T_varhQ2");
                    NotifyPropertyChanged("T_varhQ3");
                    NotifyPropertyChanged("T_varhQ4");
                }
            }
        }

        /// <summary>
        /// Copies selected diagnostic words from the raws buffer into fields and notifies each one.
        /// Indices 12–14, 26–31 and 34–46 are not read, so raws must hold at least 48 elements for
        /// index 47.
        /// </summary>
        private void getRaws()
        {
            this.v7758a = this.raws[0];
            this.v7758b = this.raws[1];
            this.v7758c = this.raws[2];
            this.i7758a = this.raws[3];
            this.i7758b = this.raws[4];
            this.i7758c = this.raws[5];
            this.p7758a = this.raws[6];
            this.p7758b = this.raws[7];
            this.p7758c = this.raws[8];
            this.q7758a = this.raws[9];
            this.q7758b = this.raws[10];
            this.q7758c = this.raws[11];
            // The zx counts, zx delta times and et delta times occupy 15–23 in a, b, c order,
            // after the three-slot gap that follows the q values.
            this.zxCounta = this.raws[15];
            this.zxCountb = this.raws[16];
            this.zxCountc = this.raws[17];
            this.zxDeltaTimea = this.raws[18];
            this.zxDeltaTimeb = this.raws[19];
            this.zxDeltaTimec = this.raws[20];
            this.etDeltaTimea = this.raws[21];
            this.etDeltaTimeb = this.raws[22];
            this.etDeltaTimec = this.raws[23];
            this.interruptCount = this.raws[24];
            this.measurementCycleCount = this.raws[25];
            this.dieVersion = this.raws[32];
            this.temp7758 = this.raws[33];
            this.internalStatus = this.raws[47];
            NotifyPropertyChanged("T_v7758a");
            NotifyPropertyChanged("T_v7758b");
            NotifyPropertyChanged("T_v7758c");
            NotifyPropertyChanged("T_i7758a");
            NotifyPropertyChanged("T_i7758b");
            NotifyPropertyChanged("T_i7758c");
            NotifyPropertyChanged("T_p7758a");
            NotifyPropertyChanged("T_p7758b");
            NotifyPropertyChanged("T_p7758c");
            NotifyPropertyChanged("T_q7758a");
            NotifyPropertyChanged("T_q7758b");
            NotifyPropertyChanged("T_q7758c");
            NotifyPropertyChanged("T_zxCounta");
            NotifyPropertyChanged("T_zxCountb");
            NotifyPropertyChanged("T_zxCountc");
            NotifyPropertyChanged("T_zxDeltaTimea");
            NotifyPropertyChanged("T_zxDeltaTimeb");
            NotifyPropertyChanged("T_zxDeltaTimec");
            NotifyPropertyChanged("T_etDeltaTimea");
            NotifyPropertyChanged("T_etDeltaTimeb");
            NotifyPropertyChanged("T_etDeltaTimec");
            NotifyPropertyChanged("T_interruptCount");
            NotifyPropertyChanged("T_measurementCycleCount");
            NotifyPropertyChanged("T_dieVersion");
            NotifyPropertyChanged("T_temp7758");
            NotifyPropertyChanged("T_internalStatus");
        }
        /// <summary>
        /// Copies 28 contiguous calibration words from gainoffset. They are grouped in triples for
        /// phases a, b and c: gains at 0–11, offsets at 12–23 and phase calibration at 24–26. Index
        /// 27 is the temperature offset. A change notification is raised for each field.
        /// </summary>
        private void getgainoffsets()
        {
            this.xVrmsGaina = this.gainoffset[0];
            this.xVrmsGainb = this.gainoffset[1];
            this.xVrmsGainc = this.gainoffset[2];
            this.xIGaina = this.gainoffset[3];
            this.xIGainb = this.gainoffset[4];
            this.xIGainc = this.gainoffset[5];
            this.xWGaina = this.gainoffset[6];
            this.xWGainb = this.gainoffset[7];
            this.xWGainc = this.gainoffset[8];
            this.xVARGaina = this.gainoffset[9];
            this.xVARGainb = this.gainoffset[10];
            this.xVARGainc = this.gainoffset[11];
            this.xVrmsOSa = this.gainoffset[12];
            this.xVrmsOSb = this.gainoffset[13];
            this.xVrmsOSc = this.gainoffset[14];
            this.xIOSa = this.gainoffset[15];
            this.xIOSb = this.gainoffset[16];
            this.xIOSc = this.gainoffset[17];
            this.xWOSa = this.gainoffset[18];
            this.xWOSb = this.gainoffset[19];
            this.xWOSc = this.gainoffset[20];
            this.xVAROSa = this.gainoffset[21];
            this.xVAROSb = this.gainoffset[22];
            this.xVAROSc = this.gainoffset[23];
            this.xPhCala = this.gainoffset[24];
            this.xPhCalb = this.gainoffset[25];
            this.xPhCalc = this.gainoffset[26];
            this.tempOffset = this.gainoffset[27];
            NotifyPropertyChanged("T_xVrmsGaina");
            NotifyPropertyChanged("T_xVrmsGainb");
            NotifyPropertyChanged("T_xVrmsGainc");
            NotifyPropertyChanged("T_xIGaina");
            NotifyPropertyChanged("T_xIGainb");
            NotifyPropertyChanged("T_xIGainc");
            NotifyPropertyChanged("T_xWGaina");
            NotifyPropertyChanged("T_xWGainb");
            NotifyPropertyChanged("T_xWGainc");
            NotifyPropertyChanged("T_xVARGaina");
            NotifyPropertyChanged("T_xVARGainb");
            NotifyPropertyChanged("T_xVARGainc");
            NotifyPropertyChanged("T_xVrmsOSa");
            NotifyPropertyChanged("T_xVrmsOSb");
            NotifyPropertyChanged("T_xVrmsOSc");
            NotifyPropertyChanged("T_xIOSa");
            NotifyPropertyChanged("T_xIOSb");
            NotifyPropertyChanged("T_xIOSc");
            NotifyPropertyChanged("T_xWOSa");
            NotifyPropertyChanged("T_xWOSb");
            NotifyPropertyChanged("T_xWOSc");
            NotifyPropertyChanged("T_xVAROSa");
            NotifyPropertyChanged("T_xVAROSb");
            NotifyPropertyChanged("T_xVAROSc");
            NotifyPropertyChanged("T_xPhCala");
            NotifyPropertyChanged("T_xPhCalb");
            NotifyPropertyChanged("T_xPhCalc");
            NotifyPropertyChanged("T_tempOffset");
        }

        /// <summary>
        /// Decodes the identification block. It builds eleven 32-bit ID values from word pairs at
        /// 0–21, then two strings from 32–47 and 48–63, then applies the old-firmware model
        /// override and notifies.
        /// </summary>
        private void getIDInfo()
        {
            StringBuilder sb = new StringBuilder();
            StringBuilder sbi = new StringBuilder();
            // Each value joins an even-index low word with the next odd-index high word shifted up
            // by 16. For example, words 0x0131 and 0x0000 give 305. The (ushort) casts keep only
            // the low 16 bits of each element, so a negative element adds its 16-bit pattern
            // rather than sign-extending into the high half.
            this.dTSModel_ID1 = (uint)((ushort)this.IDInfo[0] + ((uint)((ushort)this.IDInfo[1]) << 16));
            this.dTSSerialNumber = (uint)((ushort)this.IDInfo[2] + ((uint)((ushort)this.IDInfo[3]) << 16));
            this.dTSHWVersion = (uint)((ushort)this.IDInfo[4] + ((uint)((ushort)this.IDInfo[5]) << 16));
            this.dTSHWCapability = (uint)((ushort)this.IDInfo[6] + ((uint)((ushort)this.IDInfo[7]) << 16));
            this.dTSFWVersion = (uint)((ushort)this.IDInfo[8] + ((uint)((ushort)this.IDInfo[9]) << 16));
            this.dTSFWCapability = (uint)((ushort)this.IDInfo[10] + ((uint)((ushort)this.IDInfo[11]) << 16));
            this.dTSOptions = (uint)((ushort)this.IDInfo[12] + ((uint)((ushort)this.IDInfo[13]) << 16));
            this.dTSModel_ID2 = (uint)((ushort)this.IDInfo[14] + ((uint)((ushort)this.IDInfo[15]) << 16));
            this.dTSDeviceClassID = (uint)((ushort)this.IDInfo[16] + ((uint)((ushort)this.IDInfo[17]) << 16));
            this.dTSFW_ModStatus = (uint)((ushort)this.IDInfo[18] + ((uint)((ushort)this.IDInfo[19]) << 16));
            this.dTSDeviceTypeNumber = (uint)((ushort)this.IDInfo[20] + ((uint)((ushort)this.IDInfo[21]) << 16));
            // The layout of both strings is decided once, from element 32 alone. Below 128 means
            // one character per element. Otherwise each element carries two characters, low byte
            // first, so 16 elements yield 32 characters.
            bool forwards = this.IDInfo[32] < 128;
            for (int i = 32; i < 48; ++i)
            {
                if (forwards)
                    sb.Append(this.converttochar((short)this.IDInfo[i]));
                else
                {
                    // In packed mode the low byte is appended first, then the byte above it. For
                    // example, element 0x4241 appends the character for 0x41 and then the one for
                    // 0x42.
                    sb.Append(this.converttochar((short)(this.IDInfo[i] & 255)));
                    sb.Append(this.converttochar((short)(this.IDInfo[i] >> 8)));
                }
            }
            this.T_DTSModelNumber = sb.ToString();
            // The instrument number uses the same forwards flag, taken from element 32, even
            // though its own first element is at 48.
            for (int i = 48; i < 64; ++i)
            {
                if (forwards)
                    sbi.Append(this.converttochar((short)this.IDInfo[i]));
                else
                {
                    sbi.Append(this.converttochar((short)(this.IDInfo[i] & 255)));
                    sbi.Append(this.converttochar((short)(this.IDInfo[i] >> 8)));
                }
            }
            this.T_DTSInstrumentNumber = sbi.ToString();
            // For firmware below 2.01, dTSModel_ID2 is replaced by dTSModel_ID1, overriding the
            // value decoded from words 14–15. This runs before the notifications, so listeners
            // only see the final value.
            if (this.S_DTSFWVersion < 2.01)
            {
                this.dTSModel_ID2 = dTSModel_ID1;
            }
            // The options, device class, modification status and device type number decoded above
            // get no notification here.
            NotifyPropertyChanged("T_DTSModel_ID1");
            NotifyPropertyChanged("T_DTSModel_ID2");
            NotifyPropertyChanged("T_DTSSerialNumber");
            NotifyPropertyChanged("T_DTSHWVersion");
            NotifyPropertyChanged("T_DTSHWCapability");
            NotifyPropertyChanged("T_DTSFWVersion");
            NotifyPropertyChanged("T_FacDTSFWVersion");
            NotifyPropertyChanged("T_DTSFWCapability");
            NotifyPropertyChanged("T_DTSModelNumber");
            NotifyPropertyChanged("T_DTSInstrumentNumber");
        }

        /// <summary>
        /// Loads the setup block into scaling, threshold, option, topology and logging fields,
        /// including the reserved slots. It then runs two follow-up calculations and notifies the
        /// scaling and threshold properties. DradeVik must hold at least 46 elements for index 45.
        /// </summary>
        private void getDradeVik()
        {
            this.vPrimary = DradeVik[0];
            this.vSecondary = DradeVik[1];
            this.vlnNominal = DradeVik[2];
            this.vllNominal = DradeVik[3];
            this.iPrimary = DradeVik[4];
            this.iSecondary = DradeVik[5];
            this.iNominal = DradeVik[6];
            this.dradeVikReservedElement07 = DradeVik[7];
            this.iMultipliera = DradeVik[8];
            this.iMultiplierb = DradeVik[9];
            this.iMultiplierc = DradeVik[10];
            this.dradeVikReservedElement11 = DradeVik[11];
            this.vThreshold = DradeVik[12];
            this.iThreshold = DradeVik[13];
            this.eThreshold = DradeVik[14];
            this.dradeVikReservedElement15 = DradeVik[15];
            this.measurementCycleTime = DradeVik[16];
            // calculationOptions is widened to UInt32 so the bit mask below works on an unsigned
            // 32-bit value.
            this.calculationOptions = (UInt32)DradeVik[17];
            this.zeroInputAngle = DradeVik[18];
            this.dradeVikReservedElement19 = DradeVik[19];
	    // For firmware below 2.06, bit 0 of the options just read is cleared; for example, 0x5
	    // becomes 0x4. Later firmware keeps the value exactly as read.
	    if (this.S_DTSFWVersion < 2.06) 
			this.calculationOptions &= 0xFFFFFFFE;
            this.vDivider = DradeVik[20];
            this.iDivider = DradeVik[21];
            this.pDivider = DradeVik[22];
            this.dradeVikReservedElement23 = DradeVik[23];
            this.dradeVikReservedElement24 = DradeVik[24];
            this.dradeVikReservedElement25 = DradeVik[25];
            this.dradeVikReservedElement26 = DradeVik[26];
            this.dradeVikReservedElement27 = DradeVik[27];
            this.dradeVikReservedElement28 = DradeVik[28];
            this.dradeVikReservedElement29 = DradeVik[29];
            this.iPrimary2 = DradeVik[30];
            this.iPrimary3 = DradeVik[31];
            // Slots 32–34 go into the same dTSTopology object whose connection and channel-weight
            // checks getEnergies uses.
            this.dTSTopology.Identification = (UInt32)DradeVik[32];
            this.dTSTopology.PhysicalConnection = (UInt32)DradeVik[33];
            this.dTSTopology.ChannelWeight = (UInt32)DradeVik[34];
            this.dradeVikReservedElement35 = DradeVik[35];
            this.ropeSensitivity = DradeVik[36];
            this.dradeVikReservedElement37 = DradeVik[37];
            this.dradeVikReservedElement38 = DradeVik[38];
            this.dradeVikReservedElement39 = DradeVik[39];
            this.dradeVikReservedElement40 = DradeVik[40];
            this.dradeVikReservedElement41 = DradeVik[41];
            this.dradeVikReservedElement42 = DradeVik[42];
            this.dradeVikReservedElement43 = DradeVik[43];
            this.loggingOptions = DradeVik[44];
            this.loggingPeriod = DradeVik[45];
            // correctDividersPrimarySecondary and setReportRatios run only after every field of
            // this read is loaded, so they see the new values. They also run before the
            // notifications, so listeners re-read results that include their changes.
            correctDividersPrimarySecondary();
            setReportRatios();
            // Cycle time, calculation options, zero input angle, rope sensitivity and the logging
            // fields get no notification here.
            NotifyPropertyChanged("T_VPrimary");
            NotifyPropertyChanged("T_VSecondary");
            NotifyPropertyChanged("T_VlnNominal");
            NotifyPropertyChanged("T_VllNominal");
            NotifyPropertyChanged("T_IPrimary");
            NotifyPropertyChanged("T_ISecondary");
            NotifyPropertyChanged("T_INominal");
            NotifyPropertyChanged("T_IMultiplierA");
            NotifyPropertyChanged("T_IMultiplierB");
            NotifyPropertyChanged("T_IMultiplierC");
            NotifyPropertyChanged("T_VThreshold");
            NotifyPropertyChanged("T_IThreshold");
            NotifyPropertyChanged("T_EThreshold");
            NotifyPropertyChanged("T_VDivider");
            NotifyPropertyChanged("T_IDivider");
            NotifyPropertyChanged("T_PDivider");
            NotifyPropertyChanged("T_IPrimary2");
            NotifyPropertyChanged("T_IPrimary3");
        }

        /// <summary>
        /// Copies status, error and alarm words, counters and timers from DTSStatus as unsigned
        /// values without raising notifications. One slot is addressed by the constant DradeVikSize
        /// instead of a literal, so the array must be longer than that constant.
        /// </summary>
        private void getDTSStatus()
        {
            this.dTSStatusBitmap = (uint)DTSStatus[0];
            this.dTSStatusValue = (uint)DTSStatus[1];
            this.dTSErrorBitmap = (uint)DTSStatus[2];
            this.dTSErrorValue = (uint)DTSStatus[3];
            this.dTSAlarmBitmap = (uint)DTSStatus[4];
            this.dTSAlarmValue = (uint)DTSStatus[5];
            this.dTSMeasurementCycleCnt = (uint)DTSStatus[8];
            this.dTSMAFDisableTimer = (uint)DTSStatus[16];
            this.dTSDisplayDetected = (uint)DTSStatus[17];
            this.dTStms_InitTimer = (uint)DTSStatus[DradeVikSize];
            this.dTSInternalStatus = (uint)DTSStatus[47];
        }

        /// <summary>
        /// Fills the 100-entry userMap from two 50-entry blocks, skipping the first four elements
        /// of each. For example, a=0 copies usermap[0][4] and usermap[1][4] into userMap[0] and
        /// userMap[50], and a=49 reads index 53. Each block therefore needs at least 54 elements,
        /// and the UInt16 cast keeps only the low 16 bits.
        /// </summary>
        private void getUserMap()
        {
            for (int a = 0; a < 50; a++)
            {
                this.userMap[a] = (UInt16)this.usermap[0][4 + a];
                this.userMap[a + 50] = (UInt16)this.usermap[1][4 + a];
            }
        }

        /// <summary>
        /// Builds the four CPU identity values from word pairs 0–7, low word first. This is the
        /// same join used in getIDInfo.
        /// </summary>
        private void getCPUIDInfo()
        {
            this.cPUModelID = (uint)((ushort)this.CPUIDInfo[0] + ((uint)((ushort)this.CPUIDInfo[1]) << 16));
            this.cPUSerialNumber = (uint)((ushort)this.CPUIDInfo[2] + ((uint)((ushort)this.CPUIDInfo[3]) << 16));
            this.cPUHWVersion = (uint)((ushort)this.CPUIDInfo[4] + ((uint)((ushort)this.CPUIDInfo[5]) << 16));
            this.cPUHWCapability = (uint)((ushort)this.CPUIDInfo[6] + ((uint)((ushort)this.CPUIDInfo[7]) << 16));
            NotifyPropertyChanged("T_CPUModelID");
            NotifyPropertyChanged("T_CPUSerialNumber");
            NotifyPropertyChanged("T_CPUHWVersion");
            NotifyPropertyChanged("T_CPUHWCapability");
        }

        /// <summary>
        /// Unpacks the serial port settings. Port 1 starts at element 0 and port 2 at element 8. A
        /// single notification, CpuSerialConfigurationInfoUpdated, stands for all of them instead
        /// of one per property.
        /// </summary>
        private void getCPUConfigInfo()
        {
            // Element 0 carries two halves: the high 16 bits are the type and the low 16 bits are
            // the protocol.
            this.cPUSerial1Type = (ushort)(this.CPUConfigInfo[0] >> 16);
            this.cPUSerial1Protocol = (ushort)(this.CPUConfigInfo[0] & 0x0000FFFF);
            this.cPUSerial1BaudRate = this.CPUConfigInfo[1];
            // Element 2 packs four bytes, highest first: parity, data bits, stop bits and
            // handshake. For example, 0x00080100 gives parity 0, data bits 8, stop bits 1 and
            // handshake 0. The byte casts drop everything above the shifted byte.
            this.cPUSerial1Parity = (byte)(this.CPUConfigInfo[2] >> 24);
            this.cPUSerial1DataBits = (byte)(this.CPUConfigInfo[2] >> 16);
            this.cPUSerial1StopBits = (byte)(this.CPUConfigInfo[2] >> 8);
            this.cPUSerial1Handshake = (byte)(this.CPUConfigInfo[2] & 0x000000FF);
            this.cPUSerial1Address = this.CPUConfigInfo[3];
            this.cPUSerial2Type = (ushort)(this.CPUConfigInfo[8] >> 16);
            this.cPUSerial2Protocol = (ushort)(this.CPUConfigInfo[8] & 0x0000FFFF);
            this.cPUSerial2BaudRate = this.CPUConfigInfo[9];
            this.cPUSerial2Parity = (byte)(this.CPUConfigInfo[10] >> 24);
            this.cPUSerial2DataBits = (byte)(this.CPUConfigInfo[10] >> 16);
            this.cPUSerial2StopBits = (byte)(this.CPUConfigInfo[10] >> 8);
            this.cPUSerial2Handshake = (byte)(this.CPUConfigInfo[10] & 0x000000FF);
            this.cPUSerial2Address = this.CPUConfigInfo[11];
            // The BACnet-only settings of port 2 sit at 13–15. Element 13 puts max master in the
            // low half and the MAC address in the high half, which is the reverse of the
            // type/protocol order in elements 0 and 8.
            this.cPUSerial2BacNetMaxMaster = (ushort)(this.CPUConfigInfo[13] & 0x0000FFFF);
            this.cPUSerial2BacNetMacAddress = (ushort)(this.CPUConfigInfo[13] >> 16);
            this.cPUSerial2BacNetApplicationPduTimeoutMs = (ushort)(this.CPUConfigInfo[14] & 0x0000FFFF);
            this.cPUSerial2BacNetApplicationPduSegmentTimeoutMs = (ushort)(this.CPUConfigInfo[14] >> 16);
            this.cPUSerial2BacNetApplicationPduRetries = (ushort)(this.CPUConfigInfo[15] & 0x0000FFFF);
            NotifyPropertyChanged("CpuSerialConfigurationInfoUpdated");
        }

        private void getNetworkConfigInfo()
        {
            // The device MAC address spans two words, 1 and 2, and one notification,
            // T_NetworkDeviceMACAddress, covers both.
            this._NetworkPrimaryProtocol = (uint)this.NetworkConfigInfo[0];
            this._NetworkDeviceMACAddress1 = (uint)this.NetworkConfigInfo[1];
            this._NetworkDeviceMACAddress2 = (uint)this.NetworkConfigInfo[2];
            this._NetworkObjectID = (uint)this.NetworkConfigInfo[3];
            NotifyPropertyChanged("T_NetworkPrimaryProtocol");
            NotifyPropertyChanged("T_NetworkDeviceMACAddress");
            NotifyPropertyChanged("T_NetworkObjectID");
        }

        private void getMEAIDInfo()
        {
            // Same low-word-first join as the other ID blocks, applied to MEAIDInfo words 0–7.
            this.mEAModelID = (uint)((ushort)this.MEAIDInfo[0] + ((uint)((ushort)this.MEAIDInfo[1]) << 16));
            this.mEASerialNumber = (uint)((ushort)this.MEAIDInfo[2] + ((uint)((ushort)this.MEAIDInfo[3]) << 16));
            this.mEAHWVersion = (uint)((ushort)this.MEAIDInfo[4] + ((uint)((ushort)this.MEAIDInfo[5]) << 16));
            this.mEAHWCapability = (uint)((ushort)this.MEAIDInfo[6] + ((uint)((ushort)this.MEAIDInfo[7]) << 16));
            NotifyPropertyChanged("T_MEAModelID");
            NotifyPropertyChanged("T_MEASerialNumber");
            NotifyPropertyChanged("T_MEAHWVersion");
            NotifyPropertyChanged("T_MEAHWCapability");
        }

        /// <summary>
        /// Builds the four 8-character names for phases A, B and C and the combined name, from
        /// consecutive 8-element slices of MEANameInfo (0–7, 8–15, 16–23, 24–31). Each element
        /// becomes one character; there is no packed two-byte mode as in getIDInfo.
        /// </summary>
        private void getMEANameInfo()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(this.converttochar((short)this.MEANameInfo[0]));
            sb.Append(this.converttochar((short)this.MEANameInfo[1]));
            sb.Append(this.converttochar((short)this.MEANameInfo[2]));
            sb.Append(this.converttochar((short)this.MEANameInfo[3]));
            sb.Append(this.converttochar((short)this.MEANameInfo[4]));
            sb.Append(this.converttochar((short)this.MEANameInfo[5]));
            sb.Append(this.converttochar((short)this.MEANameInfo[6]));
            sb.Append(this.converttochar((short)this.MEANameInfo[7]));
            this.phaseNameA = sb.ToString();
            // A new builder is created for each name so that the characters of one name do not
            // carry over into the next.
            sb = new StringBuilder();
            sb.Append(this.converttochar((short)this.MEANameInfo[8]));
            sb.Append(this.converttochar((short)this.MEANameInfo[9]));
            sb.Append(this.converttochar((short)this.MEANameInfo[10]));
            sb.Append(this.converttochar((short)this.MEANameInfo[11]));
            sb.Append(this.converttochar((short)this.MEANameInfo[12]));
            sb.Append(this.converttochar((short)this.MEANameInfo[13]));
            sb.Append(this.converttochar((short)this.MEANameInfo[14]));
            sb.Append(this.converttochar((short)this.MEANameInfo[15]));
            this.phaseNameB = sb.ToString();
            sb = new StringBuilder();
            sb.Append(this.converttochar((short)this.MEANameInfo[16]));
            sb.Append(this.converttochar((short)this.MEANameInfo[17]));
            sb.Append(this.converttochar((short)this.MEANameInfo[18]));
            sb.Append(this.converttochar((short)this.MEANameInfo[19]));
            sb.Append(this.converttochar((short)this.MEANameInfo[20]));
            sb.Append(this.converttochar((short)this.MEANameInfo[21]));
            sb.Append(this.converttochar((short)this.MEANameInfo[22]));
            sb.Append(this.converttochar((short)this.MEANameInfo[23]));
            this.phaseNameC = sb.ToString();
            sb = new StringBuilder();
            sb.Append(this.converttochar((short)this.MEANameInfo[24]));
            sb.Append(this.converttochar((short)this.MEANameInfo[25]));
            sb.Append(this.converttochar((short)this.MEANameInfo[26]));
            sb.Append(this.converttochar((short)this.MEANameInfo[27]));
            sb.Append(this.converttochar((short)this.MEANameInfo[28]));
            sb.Append(this.converttochar((short)this.MEANameInfo[29]));
            sb.Append(this.converttochar((short)this.MEANameInfo[30]));
            sb.Append(this.converttochar((short)this.MEANameInfo[31]));
            this.phaseNameAll = sb.ToString();
            NotifyPropertyChanged("T_PhaseNameA");
            NotifyPropertyChanged("T_PhaseNameB");
            NotifyPropertyChanged("T_PhaseNameC");
            NotifyPropertyChanged("T_PhaseNameAll");
        }

        private void getMEAConfigInfo()
        {
            // The four MEA input scaling values are taken directly from elements 0–3 with no
            // conversion.
            this.inputVoltageFullScale = this.MEAConfigInfo[0];
            this.inputCurrentFullScale = this.MEAConfigInfo[1];
            this.inputVoltageGain = this.MEAConfigInfo[2];
            this.inputCurrentGain = this.MEAConfigInfo[3];
            NotifyPropertyChanged("T_InputVoltageFullScale");
            NotifyPropertyChanged("T_InputCurrentFullScale");
            NotifyPropertyChanged("T_InputVoltageGain");
            NotifyPropertyChanged("T_InputCurrentGain");
        }

        private void getMEAFactoryConfig()
        {
            // Front-end form and hardware register values come from elements 0 and 1. The only
            // notification raised is for T_DTSModel_ID2, so listeners bound to that property
            // re-read it after these change.
            this.frontEnd1_Form.Value = (uint)this.MEAFactoryConfig[0];
            this.frontEnd2_ChHw.HWReg = (uint)this.MEAFactoryConfig[1];
            NotifyPropertyChanged("T_DTSModel_ID2");
        }

        private void getIOMIDInfo()
        {
            // Same low-word-first join as the other ID blocks, applied to IOMIDInfo words 0–7.
            this.iOMModelID = (uint)((ushort)this.IOMIDInfo[0] + ((uint)((ushort)this.IOMIDInfo[1]) << 16));
            this.iOMSerialNumber = (uint)((ushort)this.IOMIDInfo[2] + ((uint)((ushort)this.IOMIDInfo[3]) << 16));
            this.iOMHWVersion = (uint)((ushort)this.IOMIDInfo[4] + ((uint)((ushort)this.IOMIDInfo[5]) << 16));
            this.iOMHWCapability = (uint)((ushort)this.IOMIDInfo[6] + ((uint)((ushort)this.IOMIDInfo[7]) << 16));
            NotifyPropertyChanged("T_IOMModelID");
            NotifyPropertyChanged("T_IOMSerialNumber");
            NotifyPropertyChanged("T_IOMHWVersion");
            NotifyPropertyChanged("T_IOMHWCapability");
        }

        private void getIOMTypes()
        {
            // The loop count comes from iOM_Type, so types must have at least that many elements.
            // Each element is cast to uint and stored without notification.
            for (int i = 0; i < this.iOM_Type.Length; i++)
            {
                this.iOM_Type[i] = (uint)this.types[i];
            }
        }

        private void getIOMCalib()
        {

            // Calibration values are stored as pairs: module i takes CalC from index 2i and CalM
            // from 2i+1. For example, i=2 reads 4 and 5, so IOMCalib needs twice as many elements
            // as iOM_Calib.
            for (int i = 0; i < this.iOM_Calib.Length; i++)
            {
                this.iOM_Calib[i].CalC = IOMCalib[i * 2];
                this.iOM_Calib[i].CalM = IOMCalib[i * 2 + 1];
            }
        }

        /// <summary>
        /// Distributes function definitions stored in fixed-size blocks across the functions array.
        /// Each block holds num = len / chanlen functions, and function i lives in block i / num at
        /// offset (i % num) × chanlen. For example, with len 40 and chanlen 10, num is 4, and
        /// function 6 reads block 1, elements 20–29. If a function's Value is longer than the first
        /// block, num is 0 and the division throws DivideByZeroException.
        /// </summary>
        private void getFunctions()
        {
            int len = this.FunctionInfo[0].Length;
            int chanlen = this.functions[0].Value.Length;
            int num = len / chanlen;
            for (int i = 0; i < this.functions.Length; i++)
            {
                for (int j = 0; j < this.functions[i].Value.Length; j++)
                {
                    // Both sizes come from the first block and the first function, so every block
                    // and every Value array is assumed to share those lengths.
                    this.functions[i].Value[j] = this.FunctionInfo[i / num][((i % num) * chanlen) + j];
                }
                // setFunctionAttributes runs once per function, right after that function's Value
                // is filled, so it sees the new data.
                this.setFunctionAttributes(i);
            }
        }

        private void getnothing()
        {
        }

        public void SaveAsXml()
        {
            XmlTextWriter writer = new XmlTextWriter("DTS305.xml", null);
        }

        /// <summary>
        /// Returns the inner text of the first element with the given tag anywhere in the document,
        /// in document order, or an empty string if there is none. A missing element and an empty
        /// one therefore give the same result.
        /// </summary>
        private string getchildelement(XmlDocument xd, string elementname)
        {
            XmlNodeList nodeList = xd.GetElementsByTagName(elementname);
            if (nodeList.Count > 0)
            {
                XmlNode node = nodeList.Item(0);
                return node.InnerText;
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Creates an element owned by xd, appends it as the last child of parent, and gives it a
        /// single text node holding elementvalue. The new element is returned so callers can nest
        /// more children under it. parent must belong to xd, because XmlNode.AppendChild throws
        /// ArgumentException for a node created by a different document.
        /// </summary>
        private XmlElement addchildelement(
            XmlDocument xd,
            XmlElement parent,
            string elementname,
            string elementvalue)
        {
            XmlElement child = xd.CreateElement(elementname);
            parent.AppendChild(child);
            XmlText outertext = xd.CreateTextNode(elementvalue);
            child.AppendChild(outertext);

            return child;
        }
    }
}
