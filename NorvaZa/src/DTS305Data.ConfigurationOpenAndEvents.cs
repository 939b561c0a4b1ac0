/*
 * Loads a device configuration from an XML file into the fields of this partial class, raises
 * property-change notifications, and starts or stops the data logger and its reader thread.
 * OpenXMLConfig_V12x loads the document and tries to decrypt it, letting that step fail for
 * plain-text files. It then reads ConfigurationVersion and copies elements into fields, reading
 * the V1.1 and V1.2 blocks only when the version is high enough. Repeated IO and Function elements
 * fill the indexed iOM_Type, iOM_Calib and functions arrays, and the parsed document is kept in
 * configFile only at the end. StartDataLogging picks a logger class from the model signature, and
 * the finalizer signals shutdown and gives the reader thread a bounded time to finish.
 */
using System;
using System.Collections.Generic;

using System.IO;
using System.Xml;
using System.Globalization;

using System.Windows.Forms;
using System.ComponentModel;

using System.Security.Cryptography;

using System.Threading;
using System.Timers;

using System.Security.Authentication;

using System.Xml.Schema;



namespace NorvaZa
{
    public partial class DTS305Data : INotifyPropertyChanged
    {
        #region Delegates and Event Handlers

        //
        // Delegate for invoking commands on the DTS's command interface
        //
        public delegate ExecuteDTSCommandResults ExecuteDTSCommandDelegate(
                 String CommandName,
                 UInt32 CommandIdentifier,
                 UInt32 Address,
                 UInt32 CommandStatus,
                 List<UInt32> MessageDataList,
                 Boolean ResponseExpected,
                 UInt32 ExpectedMaxResponseDataLength,
                 UInt32 ResponseWaitTime,
                 out UInt32 ResponseStatus,
                 out List<UInt32> ResponseDataList);

        //
        // Objects to serialize thread access on the DTS Command Interface
        //
        private static readonly object _locker = new object();
        /// <summary>
        /// Both lock objects are static, so every DTS305Data instance shares them, and a lock taken
        /// on either serializes threads across all instances, not just within one.
        /// </summary>
        private static readonly object DtsCommandLock = new object();

        //
        // CommError event handler code
        //
        public delegate void CommErrorHandler(object sender, int err);

        //
        // CommProgress handler code
        //
        public delegate void CommProgressHandler(object sender, DTS305ProgressEventArgs args);

        //
        // CommStatus handler code
        //
        public delegate void CommStatusHandler(object sender, DTS305CommStatusEventArgs args);

        #endregion


        #region Data Logger IO Constants
        /// <summary>
        /// StartDataLogging compares dTSModel_ID2 against these signatures, and a match on DCM
        /// selects one of the DC logger classes.
        /// </summary>
        public enum DTSModelSignatures : int
        {
            DCM = 0x44434D        // "DCM" in ASCII
        }
        #endregion

        #region Configuration File
        /// <summary>
        /// Fields are written one after another as elements are read, so an exception part-way
        /// through leaves earlier fields updated, later ones untouched and configFile not replaced.
        /// Examples are Enum.Parse on a bad TopologyConnectionStyle or a non-numeric IO Number.
        /// Values read through Convert throw on text they cannot parse. The trygetX helpers are
        /// handed the field's current value as their second argument.
        /// </summary>
        public void OpenXMLConfig_V12x(string fqconfigfilename)
        {
            XmlDocument x = new XmlDocument();
            // The helper is built over x before Load fills it; because it holds the same document
            // object, Decrypt acts on the loaded content.
            DTSCommon.TripleDESDocumentEncryption ex = new DTSCommon.TripleDESDocumentEncryption(x, csp);
            // Version starts at 1.0, so a file with no ConfigurationVersion element, or an empty
            // one, reads only the V1.0 elements and skips every version-gated block.
            double version = 1.0;
            // PreserveWhitespace is set before Load so insignificant whitespace is dropped while
            // parsing. Load throws on a missing file or malformed XML before any field has been
            // changed.
            x.PreserveWhitespace = false;
            x.Load(fqconfigfilename);

            // the steps below will no-op in the case of clear text files
            try
            {
                // The key must be assigned before Decrypt runs. An exception from either step is
                // swallowed, so parsing always continues with whatever x holds afterwards.
                ex.Alg.Key = key;
                ex.Decrypt();
            }
            catch (Exception)
            {
                // when the file is clear text, we will end up catching an exception below
                // that's OK.  We haven't decrypted, but the plaintext file is in memory.
            }
            finally
            {
                // Because this sits in finally, it runs whether decryption succeeded, threw, or
                // had nothing to do.
                csp.Clear();        // kill the potentially sensitive information
            }
            // end of decryption part of open

            string ver = getchildelement(x, "ConfigurationVersion");
            // Example: "1.15" parses to 1.15, which passes the two 1.1 checks below but not the
            // 1.2 check.
            if (ver != null && ver != "")
            {
                // "1.2" is read on any machine, and "1,2" where the machine's culture wrote it.
                // TryParse writes 0 into version when it fails, so the reset to 1.0 below is
                // needed to keep the file from reading as older than V1.0.
                if (!double.TryParse(ver, NumberStyles.Float, CultureInfo.InvariantCulture, out version)
                    && !double.TryParse(ver, out version))
                {
                    version = 1.0;      // oops, something went awry, so just default to V1.0
                }
            }

            // Identification values are kept as text in the T_ properties. This method does not
            // parse them as numbers or check their range.
            T_DTSModel_ID1 = getchildelement(x, "DTSModelID");
            T_DTSSerialNumber = getchildelement(x, "DTSSerialNumber");
            T_DTSModelNumber = getchildelement(x, "DTSModelNumber");
            T_DTSModelNumber = getchildelement(x, "DTSModelNumber");
            T_DTSInstrumentNumber = getchildelement(x, "DTSInstrumentNumber");
            T_DTSHWVersion = getchildelement(x, "DTSHWVersion");
            T_DTSHWCapability = getchildelement(x, "DTSHWCapability");
            T_DTSFWVersion = getchildelement(x, "DTSFWVersion");
            T_DTSFWCapability = getchildelement(x, "DTSFWCapability");
            T_InputVoltageFullScale = getchildelement(x, "InputVoltageFullScale");
            T_InputCurrentFullScale = getchildelement(x, "InputCurrentFullScale");
            T_InputVoltageGain = getchildelement(x, "InputVoltageGain");
            T_InputCurrentGain = getchildelement(x, "InputCurrentGain");

            // cpu part

            T_CPUModelID = getchildelement(x, "CPUModelID");
            T_CPUSerialNumber = getchildelement(x, "CPUSerialNumber");
            T_CPUHWVersion = getchildelement(x, "CPUHWVersion");
            T_CPUHWCapability = getchildelement(x, "CPUHWCapability");

            cPUSerial1Type = trygetushort(getchildelement(x, "CPUSerial1Type"), cPUSerial1Type);
            cPUSerial2Type = trygetushort(getchildelement(x, "CPUSerial2Type"), cPUSerial2Type);

            // The unsigned fields pass through int for trygetInt32. Under C#'s default unchecked
            // conversion the bit pattern is kept, so a value above Int32.MaxValue comes back
            // unchanged.
            NetworkPrimaryProtocol = (UInt32)trygetInt32(getchildelement(x, "NetworkPrimaryProtocol"), (int)NetworkPrimaryProtocol);
            NetworkObjectID = (UInt32)trygetInt32(getchildelement(x, "NetworkObjectID"), (int)NetworkObjectID);

            // end cpu part

            T_MEAModelID = getchildelement(x, "MEAModelID");
            T_MEASerialNumber = getchildelement(x, "MEASerialNumber");
            T_MEAHWVersion = getchildelement(x, "MEAHWVersion");
            T_MEAHWCapability = getchildelement(x, "MEAHWCapability");

            // new for V1.1, post FFT changes
            if (version >= 1.1)
            {
                // Convert.ToByte and Convert.ToBoolean return 0 or false for a null string. They
                // throw FormatException on empty or unrecognised text, so any text present in
                // these elements must parse.
                frontEnd1_Form.Form = Convert.ToByte(getchildelement(x, "MEAFrontEndForm"));
                frontEnd1_Form.Ciht = trygetbyte(getchildelement(x, "MEAFrontEndCIHT"), frontEnd1_Form.Ciht);
                // Convert.ToBoolean accepts only "True" or "False" in any letter case, not 1 or 0.
                FrontEnd2_ChHw.HW.Va = Convert.ToBoolean(getchildelement(x, "MEAFrontEndVa"));
                FrontEnd2_ChHw.HW.Vb = Convert.ToBoolean(getchildelement(x, "MEAFrontEndVb"));
                FrontEnd2_ChHw.HW.Vc = Convert.ToBoolean(getchildelement(x, "MEAFrontEndVc"));
                FrontEnd2_ChHw.HW.Vn = Convert.ToBoolean(getchildelement(x, "MEAFrontEndVn"));
                FrontEnd2_ChHw.HW.Ia = Convert.ToBoolean(getchildelement(x, "MEAFrontEndIa"));
                FrontEnd2_ChHw.HW.Ib = Convert.ToBoolean(getchildelement(x, "MEAFrontEndIb"));
                FrontEnd2_ChHw.HW.Ic = Convert.ToBoolean(getchildelement(x, "MEAFrontEndIc"));
            }

            // IOM part

            T_IOMModelID = getchildelement(x, "IOMModelID");
            T_IOMSerialNumber = getchildelement(x, "IOMSerialNumber");
            T_IOMHWVersion = getchildelement(x, "IOMHWVersion");
            T_IOMHWCapability = getchildelement(x, "IOMHWCapability");

            #region Gain

            // Gain, offset and phase-calibration values for phases a, b and c are stored as raw
            // text. Nothing here checks that they are numbers.
            T_xVrmsGaina = getchildelement(x, "VrmsGaina");
            T_xVrmsGainb = getchildelement(x, "VrmsGainb");
            T_xVrmsGainc = getchildelement(x, "VrmsGainc");

            T_xIGaina = getchildelement(x, "IGaina");
            T_xIGainb = getchildelement(x, "IGainb");
            T_xIGainc = getchildelement(x, "IGainc");

            T_xWGaina = getchildelement(x, "WGaina");
            T_xWGainb = getchildelement(x, "WGainb");
            T_xWGainc = getchildelement(x, "WGainc");

            T_xVARGaina = getchildelement(x, "VARGaina");
            T_xVARGainb = getchildelement(x, "VARGainb");
            T_xVARGainc = getchildelement(x, "VARGainc");
            #endregion
            #region OffSet
            T_xVrmsOSa = getchildelement(x, "VrmsOSa");
            T_xVrmsOSb = getchildelement(x, "VrmsOSb");
            T_xVrmsOSc = getchildelement(x, "VrmsOSc");

            T_xIOSa = getchildelement(x, "IOSa");
            T_xIOSb = getchildelement(x, "IOSb");
            T_xIOSc = getchildelement(x, "IOSc");

            T_xWOSa = getchildelement(x, "WOSa");
            T_xWOSb = getchildelement(x, "WOSb");
            T_xWOSc = getchildelement(x, "WOSc");

            T_xVAROSa = getchildelement(x, "VAROSa");
            T_xVAROSb = getchildelement(x, "VAROSb");
            T_xVAROSc = getchildelement(x, "VAROSc");
            #endregion
            #region Phase Cal
            T_xPhCala = getchildelement(x, "PhCala");
            T_xPhCalb = getchildelement(x, "PhCalb");
            T_xPhCalc = getchildelement(x, "PhCalc");
            #endregion
            #region tempOffset
            T_tempOffset = getchildelement(x, "tempOffset");
            #endregion
            #region IO
            // GetElementsByTagName finds IO elements at any depth, in document order. A missing
            // child makes the XmlNode indexer return null, so InnerText throws. A Number outside
            // the bounds of iOM_Type throws IndexOutOfRangeException.
            XmlNodeList nIO = x.GetElementsByTagName("IO");
            foreach (XmlNode n in nIO)
            {
                int i = Convert.ToInt32(n["Number"].InnerText);
                // This Type value is overwritten two statements later by the value mapped from
                // Description, so Description decides what is stored. Type must still parse as
                // UInt32, or the load stops here.
                iOM_Type[i] = Convert.ToUInt32(n["Type"].InnerText);

                // convert the text form of the IOType to its enum equivalence.
                // there should be false values, so this is to protect us against
                // the typo problem.  We only historise the value if we were 
                // able to map it properly.
                FactoryIOConfiguration f = new FactoryIOConfiguration(n["Description"].InnerText);
                iOM_Type[i] = f.Value;

                // CalM and CalC are parsed as signed Int32, so negative calibration values are
                // accepted.
                iOM_Calib[i].CalM = Convert.ToInt32(n["CalM"].InnerText);
                iOM_Calib[i].CalC = Convert.ToInt32(n["CalC"].InnerText);
            }

            #endregion
            #region DTS Identification
            T_VlnNominal = getchildelement(x, "VlnNominal");
            T_VllNominal = getchildelement(x, "VllNominal");
            T_INominal = getchildelement(x, "INominal");
            T_PhaseNameA = getchildelement(x, "PhaseNameA");
            T_PhaseNameB = getchildelement(x, "PhaseNameB");
            T_PhaseNameC = getchildelement(x, "PhaseNameC");
            T_PhaseNameAll = getchildelement(x, "PhaseNameAll");
            T_VPrimary = getchildelement(x, "VPrimary");
            T_VSecondary = getchildelement(x, "VSecondary");
            T_IPrimary = getchildelement(x, "IPrimary");
            T_ISecondary = getchildelement(x, "ISecondary");
            // if missing, default to 0 as a number
            string retval = getchildelement(x, "IPrimary2");
            // Only an empty string is replaced by the default. Any other text, including
            // non-numeric text, is stored as it is, and the same rule applies to the divider
            // defaults below.
            T_IPrimary2 = (retval == "") ? "0" : retval;
            retval = getchildelement(x, "IPrimary3");
            T_IPrimary3 = (retval == "") ? "0" : retval;

            #region Topology Autodetect
            // import method expects all variables to be properly typed and not null at point of call
            DTSTopology.CtPrimary2DecoupledFrom1 = trygetbool(getchildelement(x, "CtPrimary2DecoupledFrom1"), DTSTopology.CtPrimary2DecoupledFrom1);
            DTSTopology.CtPrimary3DecoupledFrom1 = trygetbool(getchildelement(x, "CtPrimary3DecoupledFrom1"), DTSTopology.CtPrimary3DecoupledFrom1);
            #endregion

            retval = getchildelement(x, "VDivider");
            T_VDivider = (retval == "") ? "100" : retval;
            retval = getchildelement(x, "IDivider");
            T_IDivider = (retval == "") ? "1000" : retval;
            retval = getchildelement(x, "PDivider");
            T_PDivider = (retval == "") ? "100" : retval;
            #endregion
            #region Modbus Setup
            // This block is read only for V1.1 and later. For a V1.0 file, measurementCycleTime,
            // the thresholds and all topology fields keep whatever values they held before the
            // call.
            if (version >= 1.1)
            {
                measurementCycleTime = trygetInt32(getchildelement(x, "MeasurementCycleTime"), measurementCycleTime);
                T_VThreshold = getchildelement(x, "VoltageThreshold");
                T_IThreshold = getchildelement(x, "CurrentThreshold");
                T_EThreshold = getchildelement(x, "EnergyThreshold");
                ModbusUsesSecondaries = trygetbool(getchildelement(x, "ModbusUsesSecondaries"), ModbusUsesSecondaries);

                // Phases, Wires, SocketForm and Variation must fit in a byte; a value above 255
                // throws OverflowException.
                DTSTopology.Phases = Convert.ToByte(getchildelement(x, "TopologyPhases"));
                DTSTopology.Wires = Convert.ToByte(getchildelement(x, "TopologyWires"));
                DTSTopology.SocketForm = Convert.ToByte(getchildelement(x, "TopologySocketForm"));
                DTSTopology.Variation = Convert.ToByte(getchildelement(x, "TopologyVariation"));
                // Enum.Parse is case-sensitive, also accepts a numeric string, and throws on null
                // or an unknown name. Unlike the channel weights below it has no catch, so a bad
                // connection style stops the whole load.
                DTSTopology.ConnectionStyle = (TopologyClass.ConnectionStyles)Enum.Parse(typeof(TopologyClass.ConnectionStyles), getchildelement(x, "TopologyConnectionStyle"));
                DTSTopology.Connections.Va = Convert.ToBoolean(getchildelement(x, "TopologyVa"));
                DTSTopology.Connections.Vb = Convert.ToBoolean(getchildelement(x, "TopologyVb"));
                DTSTopology.Connections.Vc = Convert.ToBoolean(getchildelement(x, "TopologyVc"));
                DTSTopology.Connections.Vn = Convert.ToBoolean(getchildelement(x, "TopologyVn"));
                DTSTopology.Connections.Ia = Convert.ToBoolean(getchildelement(x, "TopologyIa"));
                DTSTopology.Connections.Ib = Convert.ToBoolean(getchildelement(x, "TopologyIb"));
                DTSTopology.Connections.Ic = Convert.ToBoolean(getchildelement(x, "TopologyIc"));

                // Each channel weight is parsed in its own try, so one missing or bad weight falls
                // back to UnityPositive without affecting the other two.
                try
                {
                    DTSTopology.ChannelWeight1 = (TopologyClass.ChannelWeights)Enum.Parse(typeof(TopologyClass.ChannelWeights), getchildelement(x, "TopologyChannelWeight1"));
                }
                catch (Exception)
                {
                    DTSTopology.ChannelWeight1 = TopologyClass.ChannelWeights.UnityPositive;
                }
                try
                {
                    DTSTopology.ChannelWeight2 = (TopologyClass.ChannelWeights)Enum.Parse(typeof(TopologyClass.ChannelWeights), getchildelement(x, "TopologyChannelWeight2"));
                }
                catch (Exception)
                {
                    DTSTopology.ChannelWeight2 = TopologyClass.ChannelWeights.UnityPositive;
                }
                try
                {
                    DTSTopology.ChannelWeight3 = (TopologyClass.ChannelWeights)Enum.Parse(typeof(TopologyClass.ChannelWeights), getchildelement(x, "TopologyChannelWeight3"));
                }
                catch (Exception)
                {
                    DTSTopology.ChannelWeight3 = TopologyClass.ChannelWeights.UnityPositive;
                }

                T_RopeSensitivity = getchildelement(x, "RopeSensitivity");

            }
            #endregion
            #region CPU
            // V1.1 CPU second part
            T_CPUSerial1BaudRate = getchildelement(x, "CPUSerial1BaudRate");
            T_CPUSerial2BaudRate = getchildelement(x, "CPUSerial2BaudRate");
            T_CPUSerial2Parity = getchildelement(x, "CPUSerial2Parity");
            T_CPUSerial2StopBits = getchildelement(x, "CPUSerial2StopBits");
            T_CPUSerial2Address = getchildelement(x, "CPUSerial2Address");

            // The serial and BACnet elements are read for every version. Convert.ToUInt16 throws
            // FormatException on empty or non-numeric text and OverflowException above 65535.
            cPUSerial2Protocol = Convert.ToUInt16(getchildelement(x, "CPUSerial2Protocol"));
            // BACnet fields
            UInt32.TryParse(getchildelement(x, "CPUSerial2BacNetMaxMaster"), out cPUSerial2BacNetMaxMaster);
            // When TryParse fails it writes 0, and the range check turns that into 127, as it does
            // any value above 127. For example, "200" and "abc" both end up 127, while "5" stays
            // 5.
            if ((cPUSerial2BacNetMaxMaster < 1) || (cPUSerial2BacNetMaxMaster > 127))
                cPUSerial2BacNetMaxMaster = 127;       // valid for 8-bit SMAC range
            UInt32.TryParse(getchildelement(x, "CPUSerial2BacNetMacAddress"), out cPUSerial2BacNetMacAddress);
            if ((cPUSerial2BacNetMacAddress < 1) || (cPUSerial2BacNetMacAddress > 127))
                cPUSerial2BacNetMacAddress = 127;       // valid for 8-bit SMAC range
            UInt32.TryParse(getchildelement(x, "CPUSerial2BacNetApplicationPduTimeoutMs"), out cPUSerial2BacNetApplicationPduTimeoutMs);
            // These fields are unsigned, so < 1 catches only 0, which is also what a failed parse
            // leaves. Any positive value is kept, however large.
            if (cPUSerial2BacNetApplicationPduTimeoutMs < 1)
                cPUSerial2BacNetApplicationPduTimeoutMs = 10000;       // ten second timeout  
            UInt32.TryParse(getchildelement(x, "CPUSerial2BacNetApplicationPduSegmentTimeoutMs"), out cPUSerial2BacNetApplicationPduSegmentTimeoutMs);
            if (cPUSerial2BacNetApplicationPduSegmentTimeoutMs < 1)
                cPUSerial2BacNetApplicationPduSegmentTimeoutMs = 5000;       // five second timeout  
            UInt32.TryParse(getchildelement(x, "CPUSerial2BacNetApplicationPduRetries"), out cPUSerial2BacNetApplicationPduRetries);
            if (cPUSerial2BacNetApplicationPduRetries < 1)
                cPUSerial2BacNetApplicationPduRetries = 3;       // three tries max
            #endregion
            #region V1.0 - v1.2 Changes
            // These mode flags are read only from V1.2 files, so older files leave them as they
            // were before the call.
            if (version >= 1.2)
            {
                AutoDetectTopology = trygetbool(getchildelement(x, "AutoDetectTopology"), AutoDetectTopology);
                TwoQuadrantMode = trygetbool(getchildelement(x, "TwoQuadrantMode"), TwoQuadrantMode);
                CurrentOnlyMode = trygetbool(getchildelement(x, "CurrentOnlyMode"), CurrentOnlyMode);
                Simulate60Hz = trygetbool(getchildelement(x, "Simulate60Hz"), Simulate60Hz);
                CtOnPhaseAIsReversed = trygetbool(getchildelement(x, "InvertIa"), CtOnPhaseAIsReversed);
                CtOnPhaseBIsReversed = trygetbool(getchildelement(x, "InvertIb"), CtOnPhaseBIsReversed);
                CtOnPhaseCIsReversed = trygetbool(getchildelement(x, "InvertIc"), CtOnPhaseCIsReversed);

            }
            #endregion
            #region Function/Analog
            // no version breaks in IO Block, as they were added after MEAs and configurations
            XmlNodeList nFunction = x.GetElementsByTagName("Function");
            // Function elements are read for every version. Number indexes functions directly, and
            // any missing child element makes InnerText throw on the null node.
            foreach (XmlNode n in nFunction)
            {
                int i = Convert.ToInt32(n["Number"].InnerText);
                functions[i].FunctionEx = Convert.ToByte(n["Ex"].InnerText);
                // Type names must match exactly, so any other text, including a different letter
                // case, becomes None.
                switch (n["Type"].InnerText)
                {
                    case "Analog":
                        functions[i].FunctionType = IOFuncBlk.IOFunctionBlkType.Analog;
                        break;
                    case "Digital":
                        functions[i].FunctionType = IOFuncBlk.IOFunctionBlkType.Digital;
                        break;
                    case "Function":
                        functions[i].FunctionType = IOFuncBlk.IOFunctionBlkType.Function;
                        break;
                    case "None":
                        functions[i].FunctionType = IOFuncBlk.IOFunctionBlkType.None;
                        break;
                    default:
                        functions[i].FunctionType = IOFuncBlk.IOFunctionBlkType.None;
                        break;
                }
                // Unlike the Type switch, this one has no default, so an unrecognised qualifier
                // leaves functions[i].FunctionQualifier at its previous value.
                switch (n["Qualifier"].InnerText)
                {
                    case "CounterFunction":
                        functions[i].FunctionQualifier = IOFuncBlk.IOFunctionBlkQualifier.CounterFunction;
                        break;
                    case "PowerFactorInput":
                        functions[i].FunctionQualifier = IOFuncBlk.IOFunctionBlkQualifier.PowerFactorInput;
                        break;
                    case "PowerFactorOutput":
                        functions[i].FunctionQualifier = IOFuncBlk.IOFunctionBlkQualifier.PowerFactorOutput;
                        break;
                    case "PulseInput":
                        functions[i].FunctionQualifier = IOFuncBlk.IOFunctionBlkQualifier.PulseInput;
                        break;
                    case "PulseOutput":
                        functions[i].FunctionQualifier = IOFuncBlk.IOFunctionBlkQualifier.PulseOutput;
                        break;
                    case "ScalarFunction":
                        functions[i].FunctionQualifier = IOFuncBlk.IOFunctionBlkQualifier.ScalarFunction;
                        break;
                    case "ScaledInput":
                        functions[i].FunctionQualifier = IOFuncBlk.IOFunctionBlkQualifier.ScaledInput;
                        break;
                    case "ScaledOutput":
                        functions[i].FunctionQualifier = IOFuncBlk.IOFunctionBlkQualifier.ScaledOutput;
                        break;
                    case "ThresholdInput":
                        functions[i].FunctionQualifier = IOFuncBlk.IOFunctionBlkQualifier.ThresholdInput;
                        break;
                    case "ThresholdOutput":
                        functions[i].FunctionQualifier = IOFuncBlk.IOFunctionBlkQualifier.ThresholdOutput;
                        break;
                }
                functions[i].IOChannel = Convert.ToByte(n["IOChannel"].InnerText);
                functions[i].Reg32 = Convert.ToInt32(n["QuantityID"].InnerText);
                // X1 through P6 fill Value slots 2 to 7, and this load does not touch slots 0 and
                // 1.
                functions[i].Value[2] = Convert.ToInt32(n["X1"].InnerText);
                functions[i].Value[3] = Convert.ToInt32(n["X2"].InnerText);
                functions[i].Value[4] = Convert.ToInt32(n["Y1"].InnerText);
                functions[i].Value[5] = Convert.ToInt32(n["Y2"].InnerText);
                functions[i].Value[6] = Convert.ToInt32(n["P5"].InnerText);
                functions[i].Value[7] = Convert.ToInt32(n["P6"].InnerText);
                // setFunctionAttributes runs after every field of entry i is assigned, so it sees
                // the fully loaded function.
                setFunctionAttributes(i);
            }
            #endregion
            // This line is reached only if no step above threw, so configFile is replaced only by
            // a completely parsed document, in the form it has after the decryption attempt.
            configFile = x;
        }

        #endregion


        #region Public PropertyChanged Implementation

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged with the given name. Only on a thread whose
        /// SynchronizationContext is the Windows Forms one does it then process pending window
        /// messages before returning to the caller.
        /// </summary>
        private void NotifyPropertyChanged(String info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
                // next for calibration windows 
                // (on their own thread only: Mono's X queue is not safe to pump from the reader)
                if (SynchronizationContext.Current is WindowsFormsSynchronizationContext)
                    Application.DoEvents();
            }
        }
        #endregion    // public IPC to tell the world when a property has changed



        #region Public Data Logger Methods


        //
        // Start data logging session.  This will create the correct type of DataLogger object
        // based on the model number.  Models other than DC get the AC logger.
        //
        public void StartDataLogging()
        {
            // The previous logger is disposed before a new one is created, so calling this again
            // restarts logging with a fresh object.
            if (DataLogger != null)
                DataLogger.Dispose();

            // A DC logger is chosen only when dTSModel_ID2 equals the DCM signature. Every other
            // value, including 0, takes the AC branch.
            if (this.dTSModel_ID2==(UInt32)DTSModelSignatures.DCM)
            {
                if (this.MeterIsMultiChannel)
                     DataLogger = new DataLoggerDC3PhaseClass(this);
                else
                    DataLogger = new DataLoggerDCClass(this);
            }
            else
            {
                DataLogger = new DataLoggerACClass(this);
            }

            // Start is called only after the new logger is stored in DataLogger.
            DataLogger.Start();
        }

        public void StopDataLogging()
        {
            // Stop leaves the logger object in DataLogger; it is disposed only when
            // StartDataLogging next replaces it.
            if (DataLogger != null)
                DataLogger.Stop();
        }

        #endregion

        #region Public Destructor
        /// <summary>
        /// Both wait loops share count, so the whole wait is at most ten 10 ms sleeps. If the
        /// reader exits after 30 ms, count is 3 at Abort and the second loop may wait 70 ms more;
        /// if the first loop uses all ten sleeps, the second loop does not wait at all.
        /// </summary>
        ~DTS305Data()
        {
            // give the threads up to 100ms to 'quit'
            // then we abort without mercy

            short count = 0;
            ending = true;

            tmr_basic.Stop();

            if (this.reader != null)
            {
                while (this.reader.IsAlive && count < 10)
                {
                    count++;
                    Thread.Sleep(10);
                }

                this.reader.Abort();

                while (this.reader.IsAlive && count < 10)
                {
                    count++;
                    Thread.Sleep(10);
                }
            }
            //
            // IGNORE if threads are are not 'quit' after 100ms, we just orphan them :(
            //
        }

        #endregion // destructor


        #region Internal Typedefs
        /// <summary>
        /// Calibration pair whose fields share their names with the CalM and CalC children of each
        /// IO element.
        /// </summary>
        public struct IOCalib
        {
            public int CalM;
            public int CalC;
        }

        // delayed construction mechanism for assigning into properties
        // from the specified node

        delegate object builder();
        delegate void extractor();

        /// <summary>
        /// Return type of ExecuteDTSCommandDelegate. NoError is the first member, so it has the
        /// value 0 and is the enum's default.
        /// </summary>
        public enum ExecuteDTSCommandResults
        {
            NoError,
            MessageDataListTooLong,
            CommandNotConsumed,
            ResponseDataLengthGreaterThanExpectedMaximum,
            LowLevelResponseReadError
        };
        #endregion  // internal typedefs

    }

}
