using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Threading;
using ZenveTro;

namespace NorvaZa
{
    /// <summary>
    /// The communication layer: the reader thread that polls what the Monitor* and Healthcheck
    /// flags select, and the block reads and writes, all through the Modbus master handed in.
    /// </summary>
    public partial class DTS305Data : INotifyPropertyChanged
    {
        #region Register map
        // The meter's registers are 32-bit "Reg32" registers; Reg32 n is the Modbus holding register
        // pair at reference 2n+1 (low word first), so Reg32 5000 is reference 10001 (the identity
        // block the discovery utility reads) and user map entry i, Reg32 i, is 400001 + 2i. Every
        // block is addressed here, once; the meter stand-in's seed file follows this list.
        public const int IDInfoReg32 = 5000;             // 64 16-bit registers, read by getIDInfo
        public const int CPUIDInfoReg32 = 5050;          // 8 16-bit registers
        public const int MEAIDInfoReg32 = 5060;          // 8 16-bit registers
        public const int IOMIDInfoReg32 = 5070;          // 8 16-bit registers
        public const int MEANameInfoReg32 = 5100;        // 32 16-bit registers, a character each
        public const int NetworkConfigReg32 = 5150;      // 4 words
        public const int CPUConfigReg32 = 5200;          // 16 words
        public const int MEAConfigReg32 = 5250;          // 4 words
        public const int DradeVikReg32 = 5300;           // 46 words, the configuration block
        public const int GainOffsetReg32 = 5400;         // 28 words
        public const int ValuesReg32 = 5500;             // 54 words; vals[k] at 5500+k, as DTSDisplay's default result map names them
        public const int TimeReg32 = 5600;               // UTC seconds since 1970, offset in minutes
        public const int ResetReg32 = 5610;              // write a Reset* code
        public const int IoChannelCoilsReg32 = 5620;     // bit n: IO channel n
        public const int DTSStatusReg32 = 5700;          // 48 words
        public const int MinValuesReg32 = 6100;          // 54 words
        public const int MaxValuesReg32 = 6200;          // 54 words
        public const int DemandsReg32 = 6300;            // 11 words
        public const int MinDemandsReg32 = 6320;         // 11 words
        public const int MaxDemandsReg32 = 6340;         // 11 words
        public const int RawsReg32 = 6500;               // 48 words
        public const int EnergiesReg32 = 7000;           // 24 words; energies[k] at 7000+k, as DTSDisplay's default result map names them
        public const int GeneralInputCounterReg32 = (int)DigitalInputBlk.GeneralInputCounterRegisterAddresses.GeneralInputCounter1RegisterAddress; // 7040-7043
        public const int MEAFactoryConfigReg32 = 7599;   // socket form; 7600 the fitted channels (MEAHW)
        public const int IOMTypeReg32 = 7700;            // 16 words, one an IO channel
        public const int IOMCalibReg32 = 7780;           // 32 words, C then M an IO channel
        public const int DACReg32 = 7750;                // 16 words, the DAC value of IO channel n at 7750 + n
        public const int FunctionsReg32 = 8000;          // 32 functions of 8 words
        public const int UserMapReg32 = 8400;            // 2 blocks of 54 words (4 header, 50 entries), 60 apart
        public const int DisplayRequestReg32 = 19050;       // the read request the display answers
        public const int DisplayParametersReg32 = 19200;    // 194 16-bit registers, the 388-byte image
        public const int TalkResMapReg32 = 19300;           // 40 words
        public const int CommandReg32 = 20000;           // identifier, address, status, length, data
        public const int CommandReplyReg32 = 20100;      // status, length, data

        private const int IDInfoRegs = 64;
        private const int ModuleIDRegs = 8;
        private const int MEANameRegs = 32;
        private const int NetworkConfigWords = 4;
        private const int CPUConfigWords = 16;
        private const int MEAConfigWords = 4;
        private const int MEAFactoryConfigWords = 2;
        private const int GainOffsetWords = 28;
        private const int DTSStatusWords = 48;
        private const int ValueWords = 54;
        private const int DemandWords = 11;
        private const int EnergyWords = 24;
        private const int RawWords = 48;
        private const int IOChannels = 16;   // IOM100_Factory_Configuration edits 16
        private const int FunctionCount = 32;
        private const int FunctionWords = 8;
        private const int FunctionBlockWords = 32;
        private const int UserMapEntries = 100;
        private const int UserMapBlockWords = 54;
        private const int UserMapBlockSpacing = 60;
        private const int DisplayParameterRegs = 194;
        private const int TalkResMapWords = 40;

        public const int ResetEnergiesCode = 1;
        public const int ResetMinimumsCode = 2;
        public const int ResetMaximumsCode = 3;

        private const uint CalcModbusUsesSecondaries = 0x01;
        private const uint CalcAutoDetectTopology = 0x02;
        private const uint CalcTwoQuadrantMode = 0x04;
        private const uint CalcCurrentOnlyMode = 0x08;
        private const uint CalcSimulate60Hz = 0x10;
        private const uint CalcCtOnPhaseAIsReversed = 0x20;
        private const uint CalcCtOnPhaseBIsReversed = 0x40;
        private const uint CalcCtOnPhaseCIsReversed = 0x80;

        private const int PollIntervalMs = 1000;
        private const int CommandConsumeTimeoutMs = 2000;

        /// <summary>
        /// The Modbus reference of Reg32 n.
        /// </summary>
        public static int Ref(int reg32)
        {
            return reg32 * 2 + 1;
        }
        #endregion

        #region Construction and lifecycle
        public DTS305Data(MbusMasterFunctions srv, int modbusAddress, bool enerPowDividerCalculationEnabled)
        {
            this.enerPowDividerCalculationEnabled = enerPowDividerCalculationEnabled;
            displayParameters = new ushort[DisplayParameterRegs];
            talkResMap = new int[TalkResMapWords];
            types = new int[IOChannels];
            for (int i = 0; i < userMap.Length; i++)
                userMap[i] = UInt16.MaxValue;
            correctDividersPrimarySecondary();
            setReportRatios();
            tmr_basic.Elapsed += (s, e) => pollNow.Set();
            mBAddress = modbusAddress;
            MbusSrv = srv;
        }

        /// <summary>
        /// Polling starts: the reader thread reads what the flags select now and every second.
        /// </summary>
        public void Start()
        {
            running = true;
            tmr_basic.Start();
            pollNow.Set();
        }

        /// <summary>
        /// Polling stops after the pass in progress; Threadbusy tells when it has ended. The health
        /// check goes off with it, so enableCheckStatus starts polling again.
        /// </summary>
        public void Stop()
        {
            running = false;
            healthcheck = false;
            tmr_basic.Stop();
        }

        /// <summary>
        /// The reader thread ends; the master stays open (its owner closes it).
        /// </summary>
        public void End()
        {
            Stop();
            ending = true;
            pollNow.Set();
            if (reader != null && reader != Thread.CurrentThread)
                reader.Join(2000);
        }

        private void readerThread()
        {
            // A background thread, so a program that never calls End can still exit.
            Thread.CurrentThread.IsBackground = true;
            while (!ending)
            {
                pollNow.WaitOne();
                if (ending || !running)
                    continue;
                threadcontrol.WaitOne();
                threadbusy = true;
                int err = 0;
                bool polled = false;
                try
                {
                    err = pollOnce(out polled);
                }
                catch (Exception ex)
                {
                    err = -1;
                    polled = true;
                    System.Diagnostics.Trace.WriteLine("DTS305Data reader: " + ex);
                }
                finally
                {
                    threadbusy = false;
                    threadcontrol.ReleaseMutex();
                }
                if (polled && !ending)
                    raiseCommStatus(err);
            }
        }

        /// <summary>
        /// One pass over the selected groups; stops at the first failure and returns its status.
        /// </summary>
        private int pollOnce(out bool polled)
        {
            polled = false;
            int err = 0;
            if (healthcheck && err == 0) { polled = true; err = readDTSStatus(); }
            if (monitorIDs && err == 0) { polled = true; err = decoded(readRegs(IDInfoReg32, IDInfo), getIDInfo); }
            if (monitorbasics && err == 0) { polled = true; err = decoded(readLongs(ValuesReg32, vals), getVals); }
            if (monitorminimums && err == 0) { polled = true; err = decoded(readLongs(MinValuesReg32, minvals), getminVals); }
            if (monitorminimums && err == 0) err = decoded(readLongs(MinDemandsReg32, mindmds), getMinDmds);
            if (monitormaximums && err == 0) { polled = true; err = decoded(readLongs(MaxValuesReg32, maxvals), getmaxVals); }
            if (monitormaximums && err == 0) err = decoded(readLongs(MaxDemandsReg32, maxdmds), getMaxDmds);
            if (monitordemands && err == 0) { polled = true; err = readDemands(); }
            if (monitorenergies && err == 0) { polled = true; err = decoded(readLongs(EnergiesReg32, energies), getEnergies); }
            if (monitorDigitalInputs && err == 0) { polled = true; err = readDigitalInputs(); }
            return err;
        }

        private void raiseCommStatus(int err)
        {
            EventHandler<DTS305CommStatusEventArgs> h = CommStatus;
            if (h != null)
                h(this, new DTS305CommStatusEventArgs(err, err == 0 ? "Communicating" : BusProtocolErrors.getBusProtocolErrorText(err)));
        }

        /// <summary>
        /// Raised by the single-block reads and writes that fail; returns the status for the
        /// caller.
        /// </summary>
        private int commResult(int err)
        {
            if (err != 0)
            {
                EventHandler<DTS305CommErrorEventArgs> h = CommError;
                if (h != null)
                    h(this, new DTS305CommErrorEventArgs(err));
            }
            return err;
        }

        /// <summary>
        /// Decodes a block that was read without fault; returns the read's status.
        /// </summary>
        private static int decoded(int err, Action decode)
        {
            if (err == 0) decode();
            return err;
        }

        private void progress(int percent, string message)
        {
            EventHandler<DTS305ProgressEventArgs> h = CommProgress;
            if (h != null)
                h(this, new DTS305ProgressEventArgs(percent, message));
        }
        #endregion

        #region Modbus transfers
        // A Modbus request carries at most 125 registers read and 123 written; blocks are moved in
        // pieces of 120 registers. Each request holds the lock alone, so the reader thread and the
        // screens never interleave on the master.
        private const int ChunkRegs = 120;

        private int readRegs(int reg32, int[] dest)
        {
            MbusMasterFunctions srv = mbusSrv;
            if (srv == null) return 2;   // the master's "port is not open"
            for (int done = 0; done < dest.Length; done += ChunkRegs)
            {
                short[] buf = new short[Math.Min(ChunkRegs, dest.Length - done)];
                int err;
                lock (_locker)
                {
                    err = srv.readMultipleRegisters(mBAddress, Ref(reg32) + done, buf);
                }
                if (err != 0) return err;
                for (int i = 0; i < buf.Length; i++)
                    dest[done + i] = (ushort)buf[i];
            }
            return 0;
        }

        private int writeRegs(int reg32, int[] src)
        {
            MbusMasterFunctions srv = mbusSrv;
            if (srv == null) return 2;   // the master's "port is not open"
            for (int done = 0; done < src.Length; done += ChunkRegs)
            {
                short[] buf = new short[Math.Min(ChunkRegs, src.Length - done)];
                for (int i = 0; i < buf.Length; i++)
                    buf[i] = (short)src[done + i];
                int err;
                lock (_locker)
                {
                    err = srv.writeMultipleRegisters(mBAddress, Ref(reg32) + done, buf);
                }
                if (err != 0) return err;
            }
            return 0;
        }

        private int readLongs(int reg32, int[] dest)
        {
            MbusMasterFunctions srv = mbusSrv;
            if (srv == null) return 2;   // the master's "port is not open"
            for (int done = 0; done < dest.Length; done += ChunkRegs / 2)
            {
                int[] buf = new int[Math.Min(ChunkRegs / 2, dest.Length - done)];
                int err;
                lock (_locker)
                {
                    err = srv.readMultipleLongInts(mBAddress, Ref(reg32 + done), buf);
                }
                if (err != 0) return err;
                Array.Copy(buf, 0, dest, done, buf.Length);
            }
            return 0;
        }

        private int writeLongs(int reg32, int[] src)
        {
            return writeLongs(reg32, src, 0, src.Length);
        }

        private int writeLongs(int reg32, int[] src, int offset, int count)
        {
            MbusMasterFunctions srv = mbusSrv;
            if (srv == null) return 2;   // the master's "port is not open"
            for (int done = 0; done < count; done += ChunkRegs / 2)
            {
                int[] buf = new int[Math.Min(ChunkRegs / 2, count - done)];
                Array.Copy(src, offset + done, buf, 0, buf.Length);
                int err;
                lock (_locker)
                {
                    err = srv.writeMultipleLongInts(mBAddress, Ref(reg32 + done), buf);
                }
                if (err != 0) return err;
            }
            return 0;
        }
        #endregion

        #region Reads
        public void readDTSIDInfo() { commResult(decoded(readRegs(IDInfoReg32, IDInfo), getIDInfo)); }
        public void readCPUIDInfo() { commResult(decoded(readRegs(CPUIDInfoReg32, CPUIDInfo), getCPUIDInfo)); }
        public void readMEAIDInfo() { commResult(decoded(readRegs(MEAIDInfoReg32, MEAIDInfo), getMEAIDInfo)); }
        public void readIOMIDInfo() { commResult(decoded(readRegs(IOMIDInfoReg32, IOMIDInfo), getIOMIDInfo)); }
        public void readMEANameInfo() { commResult(decoded(readRegs(MEANameInfoReg32, MEANameInfo), getMEANameInfo)); }
        public void readCPUConfigInfo() { commResult(decoded(readCPUConfig(), getCPUConfigInfo)); }
        public void ReadNetworkConfigInfo() { commResult(decoded(readLongs(NetworkConfigReg32, NetworkConfigInfo), getNetworkConfigInfo)); }
        public void readMEAConfigInfo() { commResult(decoded(readLongs(MEAConfigReg32, MEAConfigInfo), getMEAConfigInfo)); }
        public void readMEAFactoryConfig() { commResult(decoded(readLongs(MEAFactoryConfigReg32, MEAFactoryConfig), getMEAFactoryConfig)); }
        public void readDradeVik() { commResult(decoded(readLongs(DradeVikReg32, DradeVik), getDradeVik)); }
        public void readBasicValues() { commResult(decoded(readLongs(ValuesReg32, vals), getVals)); }
        public void readRawValues() { commResult(decoded(readLongs(RawsReg32, raws), getRaws)); }
        public void readEnergyValues() { commResult(decoded(readLongs(EnergiesReg32, energies), getEnergies)); }
        public void readDemandValues() { commResult(readDemands()); }
        public void readIOM_Type() { commResult(decoded(readLongs(IOMTypeReg32, types), getIOMTypes)); }
        public void readFunctions() { commResult(decoded(readFunctionBlocks(), getFunctions)); }
        public void readUserMap() { commResult(decoded(readUserMapBlocks(), getUserMap)); }
        public void readGeneralInputCounters() { commResult(readLongs(GeneralInputCounterReg32, generalInputCounters)); }

        /// <summary>
        /// Only the cycle time element (16) of the configuration block.
        /// </summary>
        public void readmeasurementcycletime()
        {
            int[] t = new int[1];
            if (commResult(readLongs(DradeVikReg32 + 16, t)) == 0)
                measurementCycleTime = DradeVik[16] = t[0];
        }

        /// <summary>
        /// The display parameter image alone (displaydownload reads it back and then writes the
        /// result map it holds; Upload reads the map); returns the Modbus status.
        /// </summary>
        public int readDisplayParameters()
        {
            int[] image = new int[displayParameters.Length];
            int err = readRegs(DisplayParametersReg32, image);
            if (err == 0)
            {
                for (int i = 0; i < image.Length; i++)
                    displayParameters[i] = (ushort)image[i];
            }
            return commResult(err);
        }

        private int readDemands()
        {
            return decoded(readLongs(DemandsReg32, dmds), getDmds);
        }

        private int readDigitalInputs()
        {
            int[] coils = new int[1];
            int err = readLongs(IoChannelCoilsReg32, coils);
            if (err == 0)
            {
                ioChannelCoils = coils[0];
                err = readLongs(GeneralInputCounterReg32, generalInputCounters);
            }
            if (err == 0)
            {
                NotifyPropertyChanged("DigitalInputCoils");
                NotifyPropertyChanged("GeneralInputCounters");
            }
            return err;
        }

        private int readCPUConfig()
        {
            int err = readLongs(CPUConfigReg32, CPUConfigInfo);
            if (err == 0)
                lastCPUSerialSettings = serial2Settings();
            return err;
        }

        /// <summary>
        /// Serial port 2's words of the CPU configuration image (protocol, baud rate, framing,
        /// address).
        /// </summary>
        private uint[] serial2Settings()
        {
            return new uint[] { (uint)CPUConfigInfo[8], (uint)CPUConfigInfo[9], (uint)CPUConfigInfo[10], (uint)CPUConfigInfo[11] };
        }

        private int readFunctionBlocks()
        {
            int err = 0;
            for (int b = 0; b < FunctionInfo.Length && err == 0; b++)
                err = readLongs(FunctionsReg32 + b * FunctionBlockWords, FunctionInfo[b]);
            return err;
        }

        private int readUserMapBlocks()
        {
            int err = 0;
            for (int b = 0; b < usermap.Length && err == 0; b++)
                err = readLongs(UserMapReg32 + b * UserMapBlockSpacing, usermap[b]);
            return err;
        }

        /// <summary>
        /// The DTS status block alone (display detected, alarms, errors).
        /// </summary>
        private int readDTSStatus()
        {
            return decoded(readLongs(DTSStatusReg32, DTSStatus), getDTSStatus);
        }
        #endregion

        #region Writes
        public void writeDTSIDInfo() { commResult(writeRegs(IDInfoReg32, encodeIDInfo())); }
        public void writeDTSCPUIDInfo() { commResult(writeRegs(CPUIDInfoReg32, encodeModuleID(cPUModelID, cPUSerialNumber, cPUHWVersion, cPUHWCapability))); }
        public void writeDTSMEAIDInfo() { commResult(writeRegs(MEAIDInfoReg32, encodeModuleID(mEAModelID, mEASerialNumber, mEAHWVersion, mEAHWCapability))); }
        public void writeDTSIOMIDInfo() { commResult(writeRegs(IOMIDInfoReg32, encodeModuleID(iOMModelID, iOMSerialNumber, iOMHWVersion, iOMHWCapability))); }
        public void writeDTSMEANameInfo() { commResult(writeRegs(MEANameInfoReg32, encodeMEANames())); }
        public void writeDTSMEAConfigInfo() { commResult(writeLongs(MEAConfigReg32, encodeMEAConfig())); }
        public void writeDTSMEAFactoryConfig() { commResult(writeLongs(MEAFactoryConfigReg32, encodeMEAFactoryConfig())); }
        /// <summary>
        /// The configuration block, then the serial ports' settings when they have been read from
        /// the meter (so settings never read are not overwritten with zeros).
        /// </summary>
        public void writeDradeVikuration()
        {
            int err = writeLongs(DradeVikReg32, encodeDradeVik());
            if (err == 0)
                err = writeCPUConfig();
            commResult(err);
        }
        public void writeGainOffset() { commResult(writeLongs(GainOffsetReg32, encodeGainOffset())); }
        public void writeDTSIOM_Type() { commResult(writeLongs(IOMTypeReg32, encodeIOMTypes())); }
        public void writeDTSIOM_Calibration() { commResult(writeLongs(IOMCalibReg32, encodeIOMCalib())); }
        public void writeFunction(int i) { commResult(writeLongs(FunctionsReg32 + i * FunctionWords, functions[i].Value, 0, FunctionWords)); }
        public void writeUserMap() { commResult(writeUserMapBlocks()); }
        public void writeTalkResultmap() { commResult(writeLongs(TalkResMapReg32, talkResMap)); }
        public void writeDisplayParameters() { commResult(writeRegs(DisplayParametersReg32, Array.ConvertAll(displayParameters, p => (int)p))); }

        /// <summary>
        /// The read request the display answers with its parameter image (388 bytes).
        /// </summary>
        public void writeReadDisplayParameters() { commResult(writeLongs(DisplayRequestReg32, new int[] { displayParameters.Length * 2 })); }

        /// <summary>
        /// Only the emulation: model ID1 (305 the user map, else the emulated meter's ID), the
        /// first two registers of the identity block.
        /// </summary>
        public void writeDTSEmulation() { commResult(writeRegs(IDInfoReg32, new int[] { (int)(dTSModel_ID1 & 0xFFFF), (int)(dTSModel_ID1 >> 16) })); }

        /// <summary>
        /// Only the cycle time element (16) of the configuration block.
        /// </summary>
        public void writemeasurmenttime() { commResult(writeLongs(DradeVikReg32 + 16, new int[] { measurementCycleTime })); }

        /// <summary>
        /// One user map entry: index 0-49 is block 0, 50-99 block 1.
        /// </summary>
        public void writeUserMap(int index)
        {
            int block = index / 50;
            commResult(writeLongs(UserMapReg32 + block * UserMapBlockSpacing + 4 + index % 50, new int[] { (UInt16)userMap[index] }));
        }

        /// <summary>
        /// The DAC value of the IO channel ch (index into IOM_Type) at Reg32 DACReg32 + ch.
        /// </summary>
        public void writeDAC(int ch, int value) { commResult(writeLongs(DACReg32 + ch, new int[] { value })); }

        public void resetEnergies() { commResult(writeLongs(ResetReg32, new int[] { ResetEnergiesCode })); }
        public void resetMinimums() { commResult(writeLongs(ResetReg32, new int[] { ResetMinimumsCode })); }
        public void resetMaximums() { commResult(writeLongs(ResetReg32, new int[] { ResetMaximumsCode })); }

        /// <summary>
        /// The display handshake: the command at sendReg (bytes to send to the display, bytes it
        /// answers with), a wait of waitMs for the display, then the reply word at recvReg.
        /// Returns the Modbus status.
        /// </summary>
        public int writeSendReceiveCommand(ushort sendReg, int sendCount, ushort recvReg, int recvCount, int waitMs)
        {
            int err = writeLongs(sendReg, new int[] { sendCount, recvCount });
            if (err == 0)
            {
                Thread.Sleep(waitMs);
                err = readLongs(recvReg, new int[1]);
            }
            return commResult(err);
        }

        private int writeUserMapBlocks()
        {
            int err = 0;
            for (int b = 0; b < usermap.Length && err == 0; b++)
            {
                usermap[b][0] = b;
                usermap[b][1] = 50;
                for (int a = 0; a < 50; a++)
                    usermap[b][4 + a] = (UInt16)userMap[b * 50 + a];
                err = writeLongs(UserMapReg32 + b * UserMapBlockSpacing, usermap[b]);
            }
            return err;
        }

        private int writeFunctions()
        {
            int err = 0;
            for (int i = 0; i < functions.Length && err == 0; i++)
                err = writeLongs(FunctionsReg32 + i * FunctionWords, functions[i].Value, 0, FunctionWords);
            return err;
        }

        /// <summary>
        /// The serial ports' settings, the inverse of getCPUConfigInfo. Words the program does not
        /// hold keep what was read; nothing is written while they have never been read.
        /// </summary>
        private int writeCPUConfig()
        {
            if (lastCPUSerialSettings == null)
                return 0;
            CPUConfigInfo[0] = (cPUSerial1Type << 16) | cPUSerial1Protocol;
            CPUConfigInfo[1] = cPUSerial1BaudRate;
            CPUConfigInfo[2] = (cPUSerial1Parity << 24) | (cPUSerial1DataBits << 16) | (cPUSerial1StopBits << 8) | cPUSerial1Handshake;
            CPUConfigInfo[3] = cPUSerial1Address;
            CPUConfigInfo[8] = (cPUSerial2Type << 16) | cPUSerial2Protocol;
            CPUConfigInfo[9] = cPUSerial2BaudRate;
            CPUConfigInfo[10] = (cPUSerial2Parity << 24) | (cPUSerial2DataBits << 16) | (cPUSerial2StopBits << 8) | cPUSerial2Handshake;
            CPUConfigInfo[11] = cPUSerial2Address;
            CPUConfigInfo[13] = (int)((cPUSerial2BacNetMacAddress << 16) | (cPUSerial2BacNetMaxMaster & 0xFFFF));
            CPUConfigInfo[14] = (int)((cPUSerial2BacNetApplicationPduSegmentTimeoutMs << 16) | (cPUSerial2BacNetApplicationPduTimeoutMs & 0xFFFF));
            CPUConfigInfo[15] = (int)(cPUSerial2BacNetApplicationPduRetries & 0xFFFF);
            int err = writeLongs(CPUConfigReg32, CPUConfigInfo);
            if (err == 0 && !serial2Settings().SequenceEqual(lastCPUSerialSettings))
            {
                // The meter now talks with other serial settings: the program follows them (5000
                // on a serial link, 5001 through a TCP gateway).
                lastCPUSerialSettings = serial2Settings();
                EventHandler<DTS305CommStatusEventArgs> h = CommStatus;
                if (h != null)
                {
                    if (mbusSrv is MbusTcpMasterProtocol)
                        h(this, new DTS305CommStatusEventArgs(5001, "TCP settings changed"));
                    else
                        h(this, new DTS305CommStatusEventArgs(5000, "RTU settings changed"));
                }
            }
            return err;
        }
        #endregion

        #region Encoders (the inverses of the get*() decoders)
        private static void putPair(int[] regs, int index, uint value)
        {
            regs[index] = (int)(value & 0xFFFF);
            regs[index + 1] = (int)(value >> 16);
        }

        private int[] encodeIDInfo()
        {
            int[] r = (int[])IDInfo.Clone();
            putPair(r, 0, dTSModel_ID1);
            putPair(r, 2, dTSSerialNumber);
            putPair(r, 4, dTSHWVersion);
            putPair(r, 6, dTSHWCapability);
            putPair(r, 8, dTSFWVersion);
            putPair(r, 10, dTSFWCapability);
            putPair(r, 12, dTSOptions);
            putPair(r, 14, dTSModel_ID2);
            putPair(r, 16, dTSDeviceClassID);
            putPair(r, 18, dTSFW_ModStatus);
            putPair(r, 20, dTSDeviceTypeNumber);
            // One character a register when both names fit in 16, else two a register, low byte
            // first (getIDInfo tells the two apart by the first register).
            string model = (dTSModelNumber ?? "").Trim(), instrument = (dTSInstrumentNumber ?? "").Trim();
            bool packed = model.Length > 16 || instrument.Length > 16;
            putName(r, 32, model, packed);
            putName(r, 48, instrument, packed);
            return r;
        }

        private static void putName(int[] regs, int index, string name, bool packed)
        {
            if (!packed)
            {
                name = Pad(name, 16);
                for (int i = 0; i < 16; i++)
                    regs[index + i] = name[i] & 0xFF;
            }
            else
            {
                name = Pad(name, 32);
                for (int i = 0; i < 16; i++)
                    regs[index + i] = (name[2 * i] & 0xFF) | ((name[2 * i + 1] & 0xFF) << 8);
            }
        }

        private static int[] encodeModuleID(uint model, uint serial, uint hwVersion, uint hwCapability)
        {
            int[] r = new int[ModuleIDRegs];
            putPair(r, 0, model);
            putPair(r, 2, serial);
            putPair(r, 4, hwVersion);
            putPair(r, 6, hwCapability);
            return r;
        }

        private int[] encodeMEANames()
        {
            string names = Pad(phaseNameA, 8) + Pad(phaseNameB, 8) + Pad(phaseNameC, 8) + Pad(phaseNameAll, 8);
            int[] r = new int[MEANameRegs];
            for (int i = 0; i < r.Length; i++)
                r[i] = names[i];
            return r;
        }

        private int[] encodeMEAConfig()
        {
            return new int[] { inputVoltageFullScale, inputCurrentFullScale, inputVoltageGain, inputCurrentGain };
        }

        private int[] encodeMEAFactoryConfig()
        {
            return new int[] { (int)frontEnd1_Form.Value, (int)frontEnd2_ChHw.HWReg };
        }

        private int[] encodeDradeVik()
        {
            int[] d = DradeVik;
            d[0] = vPrimary; d[1] = vSecondary; d[2] = vlnNominal; d[3] = vllNominal;
            d[4] = iPrimary; d[5] = iSecondary; d[6] = iNominal; d[7] = dradeVikReservedElement07;
            d[8] = iMultipliera; d[9] = iMultiplierb; d[10] = iMultiplierc; d[11] = dradeVikReservedElement11;
            d[12] = vThreshold; d[13] = iThreshold; d[14] = eThreshold; d[15] = dradeVikReservedElement15;
            d[16] = measurementCycleTime; d[17] = (int)calculationOptions; d[18] = zeroInputAngle; d[19] = dradeVikReservedElement19;
            d[20] = vDivider; d[21] = iDivider; d[22] = pDivider; d[23] = dradeVikReservedElement23;
            d[24] = dradeVikReservedElement24; d[25] = dradeVikReservedElement25; d[26] = dradeVikReservedElement26;
            d[27] = dradeVikReservedElement27; d[28] = dradeVikReservedElement28; d[29] = dradeVikReservedElement29;
            d[30] = iPrimary2; d[31] = iPrimary3;
            d[32] = (int)dTSTopology.Identification; d[33] = (int)dTSTopology.PhysicalConnection; d[34] = (int)dTSTopology.ChannelWeight;
            d[35] = dradeVikReservedElement35; d[36] = ropeSensitivity;
            d[37] = dradeVikReservedElement37; d[38] = dradeVikReservedElement38; d[39] = dradeVikReservedElement39;
            d[40] = dradeVikReservedElement40; d[41] = dradeVikReservedElement41; d[42] = dradeVikReservedElement42;
            d[43] = dradeVikReservedElement43; d[44] = loggingOptions; d[45] = loggingPeriod;
            return d;
        }

        private int[] encodeGainOffset()
        {
            return new int[]
            {
                xVrmsGaina, xVrmsGainb, xVrmsGainc, xIGaina, xIGainb, xIGainc,
                xWGaina, xWGainb, xWGainc, xVARGaina, xVARGainb, xVARGainc,
                xVrmsOSa, xVrmsOSb, xVrmsOSc, xIOSa, xIOSb, xIOSc,
                xWOSa, xWOSb, xWOSc, xVAROSa, xVAROSb, xVAROSc,
                xPhCala, xPhCalb, xPhCalc, tempOffset
            };
        }

        private int[] encodeIOMTypes()
        {
            for (int i = 0; i < iOM_Type.Length; i++)
                types[i] = (int)iOM_Type[i];
            return types;
        }

        private int[] encodeIOMCalib()
        {
            for (int i = 0; i < iOM_Calib.Length; i++)
            {
                IOMCalib[i * 2] = iOM_Calib[i].CalC;
                IOMCalib[i * 2 + 1] = iOM_Calib[i].CalM;
            }
            return IOMCalib;
        }
        #endregion

        #region Upload and download
        /// <summary>
        /// Reads every identification and configuration block into this object, stopping at the
        /// first failure (raised through CommError). The display parameters and the display's
        /// result map follow when the meter reports a display.
        /// </summary>
        public void Upload()
        {
            Func<int>[] steps =
            {
                () => decoded(readRegs(IDInfoReg32, IDInfo), getIDInfo),
                readDTSStatus,
                () => decoded(readRegs(CPUIDInfoReg32, CPUIDInfo), getCPUIDInfo),
                () => decoded(readCPUConfig(), getCPUConfigInfo),
                () => decoded(readLongs(NetworkConfigReg32, NetworkConfigInfo), getNetworkConfigInfo),
                () => decoded(readRegs(MEAIDInfoReg32, MEAIDInfo), getMEAIDInfo),
                () => decoded(readRegs(MEANameInfoReg32, MEANameInfo), getMEANameInfo),
                () => decoded(readLongs(MEAConfigReg32, MEAConfigInfo), getMEAConfigInfo),
                () => decoded(readLongs(MEAFactoryConfigReg32, MEAFactoryConfig), getMEAFactoryConfig),
                () => decoded(readRegs(IOMIDInfoReg32, IOMIDInfo), getIOMIDInfo),
                () => decoded(readLongs(IOMTypeReg32, types), getIOMTypes),
                () => decoded(readLongs(IOMCalibReg32, IOMCalib), getIOMCalib),
                () => decoded(readLongs(GainOffsetReg32, gainoffset), getgainoffsets),
                () => decoded(readLongs(DradeVikReg32, DradeVik), getDradeVik),
                () => decoded(readFunctionBlocks(), getFunctions),
                () => decoded(readUserMapBlocks(), getUserMap),
            };
            if (runSteps("Upload", steps) == 0 && dTSDisplayDetected != 0 && readDisplayParameters() == 0)
                commResult(readLongs(TalkResMapReg32, talkResMap));
        }

        /// <summary>
        /// Writes the user configuration back: the configuration block, the serial ports, the
        /// phase names, the functions and the user map.
        /// </summary>
        public void Download()
        {
            Func<int>[] steps =
            {
                () => writeLongs(DradeVikReg32, encodeDradeVik()),
                () => writeRegs(MEANameInfoReg32, encodeMEANames()),
                writeFunctions,
                writeUserMapBlocks,
                writeCPUConfig,
            };
            runSteps("Download", steps);
        }

        /// <summary>
        /// Writes the factory blocks back: identification, the modules' identities, the front end,
        /// the IO types and calibration and the electrical calibration.
        /// </summary>
        public void FactoryDownload()
        {
            Func<int>[] steps =
            {
                () => writeRegs(IDInfoReg32, encodeIDInfo()),
                () => writeRegs(CPUIDInfoReg32, encodeModuleID(cPUModelID, cPUSerialNumber, cPUHWVersion, cPUHWCapability)),
                () => writeRegs(MEAIDInfoReg32, encodeModuleID(mEAModelID, mEASerialNumber, mEAHWVersion, mEAHWCapability)),
                () => writeRegs(IOMIDInfoReg32, encodeModuleID(iOMModelID, iOMSerialNumber, iOMHWVersion, iOMHWCapability)),
                () => writeLongs(MEAConfigReg32, encodeMEAConfig()),
                () => writeLongs(MEAFactoryConfigReg32, encodeMEAFactoryConfig()),
                () => writeLongs(IOMTypeReg32, encodeIOMTypes()),
                () => writeLongs(IOMCalibReg32, encodeIOMCalib()),
                () => writeLongs(GainOffsetReg32, encodeGainOffset()),
            };
            runSteps("Factory download", steps);
        }

        private int runSteps(string name, Func<int>[] steps)
        {
            for (int i = 0; i < steps.Length; i++)
            {
                progress(i * 100 / steps.Length, name);
                int err = steps[i]();
                if (err != 0)
                {
                    progress(100, name);
                    return commResult(err);
                }
            }
            progress(100, name);
            return 0;
        }
        #endregion

        #region Time
        private static readonly DateTime Epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        /// <summary>
        /// Reads the meter's clock (UTC) and its time zone offset.
        /// </summary>
        public void GetUtcTimeAndTimeZone()
        {
            if (commResult(readLongs(TimeReg32, timeInfo)) == 0)
            {
                realTimeUtc = Epoch.AddSeconds((uint)timeInfo[0]);
                timeZoneOffset = TimeSpan.FromMinutes(timeInfo[1]);
                NotifyPropertyChanged("RealTimeUtc");
                NotifyPropertyChanged("TimeZoneOffset");
            }
        }

        public void SetDateTimeUtc(DateTime utc)
        {
            int seconds = (int)(uint)(utc.ToUniversalTime() - Epoch).TotalSeconds;
            commResult(writeLongs(TimeReg32, new int[] { seconds }));
        }

        public void SetTimeZoneOffset(TimeSpan offset)
        {
            commResult(writeLongs(TimeReg32 + 1, new int[] { (int)offset.TotalMinutes }));
        }
        #endregion

        #region Command interface
        /// <summary>
        /// Runs one command of the meter's command interface: the message (identifier, address,
        /// status, data length, data) goes to the command area, the meter takes it (clears the
        /// identifier) and leaves its answer (status, data length, data) in the reply area. Commands
        /// run one at a time.
        /// </summary>
        public ExecuteDTSCommandResults ExecuteDTSCommand(String CommandName, UInt32 CommandIdentifier, UInt32 Address,
            UInt32 CommandStatus, List<UInt32> MessageDataList, Boolean ResponseExpected, UInt32 ExpectedMaxResponseDataLength,
            UInt32 ResponseWaitTime, out UInt32 ResponseStatus, out List<UInt32> ResponseDataList)
        {
            ResponseStatus = 0;
            ResponseDataList = new List<UInt32>();
            List<UInt32> data = MessageDataList ?? new List<UInt32>();
            lock (DtsCommandLock)
            {
                ExecuteDTSCommandResults result = runCommand(CommandIdentifier, Address, CommandStatus, data, ResponseExpected,
                    ExpectedMaxResponseDataLength, ResponseWaitTime, out ResponseStatus, ResponseDataList);
                _LastDTSCommandExecutionError = result;
                if (result != ExecuteDTSCommandResults.NoError)
                    System.Diagnostics.Trace.WriteLine("DTS command " + CommandName + ": " + result);
                return result;
            }
        }

        private ExecuteDTSCommandResults runCommand(uint identifier, uint address, uint status, List<uint> data, bool responseExpected,
            uint expectedMaxLength, uint waitMs, out uint responseStatus, List<uint> responseData)
        {
            responseStatus = 0;
            if (data.Count > MaxDTSCommandMessageLength)
                return ExecuteDTSCommandResults.MessageDataListTooLong;
            // The data goes first and the header last: writing the identifier hands the message
            // over.
            int err = 0;
            if (data.Count > 0)
                err = writeLongs(CommandReg32 + 4, data.ConvertAll(d => (int)d).ToArray());
            if (err == 0)
                err = writeLongs(CommandReg32, new int[] { (int)identifier, (int)address, (int)status, data.Count });
            if (err != 0)
                return ExecuteDTSCommandResults.CommandNotConsumed;

            int[] head = new int[1];
            DateTime deadline = DateTime.UtcNow.AddMilliseconds(waitMs + CommandConsumeTimeoutMs);
            Thread.Sleep((int)waitMs);
            while (true)
            {
                if (readLongs(CommandReg32, head) != 0)
                    return ExecuteDTSCommandResults.LowLevelResponseReadError;
                if (head[0] == 0)
                    break;
                if (DateTime.UtcNow > deadline)
                    return ExecuteDTSCommandResults.CommandNotConsumed;
                Thread.Sleep(20);
            }

            int[] reply = new int[2];
            if (readLongs(CommandReplyReg32, reply) != 0)
                return ExecuteDTSCommandResults.LowLevelResponseReadError;
            responseStatus = (uint)reply[0];
            if (!responseExpected)
                return ExecuteDTSCommandResults.NoError;
            int length = reply[1];
            if (length < 0 || length > MaxDTSCommandMessageLength)
                return ExecuteDTSCommandResults.LowLevelResponseReadError;
            if (length > expectedMaxLength)
                return ExecuteDTSCommandResults.ResponseDataLengthGreaterThanExpectedMaximum;
            if (length > 0)
            {
                int[] words = new int[length];
                if (readLongs(CommandReplyReg32 + 2, words) != 0)
                    return ExecuteDTSCommandResults.LowLevelResponseReadError;
                foreach (int w in words)
                    responseData.Add((uint)w);
            }
            return ExecuteDTSCommandResults.NoError;
        }
        #endregion
    }
}
