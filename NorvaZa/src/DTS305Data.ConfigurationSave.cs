/*
 * Writes and reads the device's XML files. One is a user map that pairs generated addresses with
 * register numbers. The other is a full configuration document built from this partial class's
 * factory, calibration, communication and user settings. The user map is saved as plain XML and
 * loaded back by reversing the address arithmetic into userMap indexes, after which the loaded
 * document is kept in userMapFile. Saving the configuration derives a configuration version from
 * the application version and adds version-gated elements under one root. Depending on the file
 * suffix, it then either saves plain text or first encrypts the DTS305Factory section with a
 * triple-DES helper.
 */
#region Namespaces
using System;
using System.ComponentModel;
using System.IO;
using System.Xml;
using System.Xml.Schema;
using System.Windows.Forms;
using System.Security.Cryptography;
using DTSCommon;
#endregion

/******************************************************************************/
/*  Class:      DTS305Data.cs                                                 */
/*                                                                            */
/*  Purpose:    Data Repository for DTS305                                    */
/*                                                                            */
/*                                                                            */ 
/*  Resources:  none                                                          */ 
/*                                                                            */ 
/*                                                                            */ 
/*  Assumptions: none                                                         */
/*                                                                            */
/*       Inputs: none                                                         */ 
/*      Outputs: none                                                         */ 
/*                                                                            */
/*      Returns: none                                                         */
/*                                                                            */
/******************************************************************************/
namespace NorvaZa
{
    public partial class DTS305Data : INotifyPropertyChanged
    {
        #region Methods
        #region Function Blocks and NOT Functions
        /// <summary>
        /// Rebuilds the whole user map in memory and overwrites the target file. Each userMap entry
        /// becomes one Mapping element that holds a generated address and the entry's value. The
        /// address is computed from the array position, which lets OpenXMLUserMap recover each
        /// index from the address alone.
        /// </summary>
        public void SaveUserMapAsXML(string fqusermapfilename)
        {
            System.Xml.XmlDocument xmldoc = new System.Xml.XmlDocument();
            // With whitespace not preserved, XmlDocument.Save writes the output indented.
            xmldoc.PreserveWhitespace = false;
            XmlProcessingInstruction xmlProcess = (XmlProcessingInstruction)xmldoc.CreateProcessingInstruction("xml", "version='1.0'");
            xmldoc.AppendChild(xmlProcess);
            // The stylesheet instruction names the transform by a relative file name only, so it
            // is looked up beside the saved file when a viewer applies it.
            xmlProcess = (XmlProcessingInstruction)xmldoc.CreateProcessingInstruction("xml-stylesheet", "type='text/xsl' href='UserMapTransform.xslt' ");
            xmldoc.AppendChild(xmlProcess);
            XmlComment xmlComment = xmldoc.CreateComment("DTS305 User Map Information");
            xmldoc.AppendChild(xmlComment);

            // Every Mapping element hangs under this single root, and the header nodes are
            // appended first so they come before it in the saved file.
            XmlElement xmlElem = xmldoc.CreateElement("UserMap");
            xmldoc.AppendChild(xmlElem);

            XmlElement xmlUserMap;
            for (int i = 0; i < userMap.Length ; i++)
            {
                xmlUserMap = xmldoc.CreateElement("Mapping");
                xmlElem.AppendChild(xmlUserMap);
               // Addresses step by two and are always odd: index 0 gives x = 1, index 1 gives 3
               // and index 4 gives 9, so no two entries share an address.
               int x = (i * 2) + 1;
                // Prefixing "4" to the five-digit pad turns x = 9 into "400009". An x above 99999
                // would print six digits and give a longer string.
                addchildelement(xmldoc, xmlUserMap,   "MBAddress",       "4" + x.ToString("00000"));
                // The "0000" pattern pads to at least four digits, so 5 is written as "0005",
                // while 12345 keeps all five digits and a negative value keeps its sign.
                addchildelement(xmldoc, xmlUserMap,   "Reg32",           userMap[i].ToString("0000"));
            }

            // Save replaces any existing file at this path, and file errors propagate to the
            // caller.
            xmldoc.Save(fqusermapfilename);
        }


        /// <summary>
        /// Loads a user map file and writes each Mapping's register value back into userMap at the
        /// index derived from its address. Entries the file does not mention keep their current
        /// values. The document is stored in userMapFile only after every mapping has been applied.
        /// </summary>
        public void OpenXMLUserMap(string fqusermapfilename)
        {
            System.Xml.XmlDocument xmldoc = new System.Xml.XmlDocument();
            xmldoc.PreserveWhitespace = false;
            // Malformed XML throws here, before any userMap entry is touched.
            xmldoc.Load(fqusermapfilename);
            // Mapping elements are matched at any depth, not only under UserMap, and are applied
            // in document order, so a later duplicate address overwrites an earlier one.
            XmlNodeList xmlnl = xmldoc.GetElementsByTagName("Mapping");

            foreach (XmlNode xmln in xmlnl)
            {
                // Inverts the save arithmetic: "400009" gives 9 here, and 9 / 2 = 4 below, the
                // index that produced it. A missing MBAddress child gives a null node and throws,
                // and non-numeric text throws a FormatException.
                int MBAdrs = (System.Convert.ToInt32(xmln["MBAddress"].InnerText)) - 400000;
                // Integer division lets an even address such as 400010 land on index 5 as well,
                // even though the save only ever writes odd addresses.
                int index = MBAdrs / 2;
                int reg32Map = System.Convert.ToInt32(xmln["Reg32"].InnerText);

                // An index outside userMap throws, leaving the entries already copied in place and
                // userMapFile unchanged. Because C# division truncates toward zero, 399999 gives
                // -1 / 2 = 0 and still lands on index 0.
                userMap[index] = reg32Map;
            }

            // Reached only when every Mapping was applied without error.
            userMapFile = xmldoc;
        }


        #endregion

        #region Config File Related Methods
        /// <summary>
        /// Public entry point for saving a configuration; it always writes the V12x layout.
        /// </summary>
        public void SaveConfigAsXml(string fqconfigfilename)
        {
            SaveConfigAsXml_V12x(fqconfigfilename);
        }

        /// <summary>
        /// Builds the complete configuration document, gating some elements on a configuration
        /// version computed from the running application's version. It then saves it to the given
        /// path, either plain or with the factory section encrypted.
        /// </summary>
        public void SaveConfigAsXml_V12x(string fqconfigfilename)
        {
            // Parts 0, 1 and 3 of the dot-split ProductVersion are parsed. Fewer than four parts,
            // or a non-numeric part, throws before any XML is built.
            string[] sAppVersion = Application.ProductVersion.Split(new char[] { '.' });
            int majorVersion = Convert.ToInt32(sAppVersion[0]);
            int minorVersion = Convert.ToInt32(sAppVersion[1]);
            int buildNum = Convert.ToInt32(sAppVersion[3]);
            System.Xml.XmlDocument xmldoc = new System.Xml.XmlDocument();

            XmlProcessingInstruction xmlProcess;
            XmlComment xmlComment;
            XmlElement xmlElem;
            XmlElement xmlFactoryTop;
            XmlElement xmlDradeVikTop;
            XmlElement xmlDTSAppTop;

            // The helper receives this document and csp now, while the document is still empty. It
            // is only used at the end, on the encrypting branch.
            DTSCommon.TripleDESDocumentEncryption enc = new DTSCommon.TripleDESDocumentEncryption(xmldoc, csp);

            double configVersion = 1.0;
            if (majorVersion == 1 && buildNum >= 70)
                configVersion = 1.1;
            if (majorVersion >= 1 && buildNum >= 113)
                configVersion = 1.2;

            xmldoc.PreserveWhitespace = false;
            xmlProcess = (XmlProcessingInstruction)xmldoc.CreateProcessingInstruction("xml", "version='1.0'");
            xmldoc.AppendChild(xmlProcess);
            xmlProcess = (XmlProcessingInstruction)xmldoc.CreateProcessingInstruction("xml-stylesheet", "type='text/xsl' href='ConfigTransform.xslt' ");
            xmldoc.AppendChild(xmlProcess);
            xmlComment = xmldoc.CreateComment("DTS305 Configuration Information");
            xmldoc.AppendChild(xmlComment);

            // The DTS305 root holds four sections in a fixed order: FileInfo, DTS305Factory,
            // DTS305Config and DTS305User.
            xmlElem = xmldoc.CreateElement("DTS305");
            xmldoc.AppendChild(xmlElem);

            // FileInfo records the application name, the full product version string and the
            // chosen configuration version, so a reader can tell which gated elements to expect.
            XmlElement fileInfo = xmldoc.CreateElement("FileInfo");
            xmlElem.AppendChild(fileInfo);
            addchildelement(xmldoc, fileInfo, "Application", "DradeVik");
            addchildelement(xmldoc, fileInfo, "ApplicationVersion", Application.ProductVersion);
            // The "#0.0" format always writes one decimal place, so 1.0 is saved as "1.0" rather
            // than "1".
            addchildelement(xmldoc, fileInfo, "ConfigurationVersion", configVersion.ToString("#0.0"));

            // Everything appended under this element, including the IODefinitions block further
            // down, ends up inside the part that is encrypted for non-dcg files.
            xmlFactoryTop = xmldoc.CreateElement("DTS305Factory");
            xmlElem.AppendChild(xmlFactoryTop);

            // CPUAssembly
            addchildelement(xmldoc, xmlFactoryTop, "DTSModelID",            T_DTSModel_ID1);
            addchildelement(xmldoc, xmlFactoryTop, "DTSSerialNumber",       T_DTSSerialNumber);
            addchildelement(xmldoc, xmlFactoryTop, "DTSModelNumber",        T_DTSModelNumber);
            addchildelement(xmldoc, xmlFactoryTop, "DTSInstrumentNumber",   T_DTSInstrumentNumber);
            addchildelement(xmldoc, xmlFactoryTop, "DTSHWVersion",          T_DTSHWVersion);
            addchildelement(xmldoc, xmlFactoryTop, "DTSHWCapability",       T_DTSHWCapability);
            addchildelement(xmldoc, xmlFactoryTop, "DTSFWVersion",          T_DTSFWVersion);
            addchildelement(xmldoc, xmlFactoryTop, "DTSFWCapability",       T_DTSFWCapability);
            addchildelement(xmldoc, xmlFactoryTop, "DTSOptions",            T_DTSOptions);

            addchildelement(xmldoc, xmlFactoryTop, "DTSModelID2",           T_DTSModel_ID2);
            addchildelement(xmldoc, xmlFactoryTop, "DTSDeviceClassID",      T_DTSDeviceClassID);
            addchildelement(xmldoc, xmlFactoryTop, "DTSFWModStatus",        T_DTSFW_ModStatus);
            addchildelement(xmldoc, xmlFactoryTop, "DTSDeviceTypeNumber",   T_DTSDeviceTypeNumber);

            addchildelement(xmldoc, xmlFactoryTop, "InputVoltageFullScale", T_InputVoltageFullScale);
            addchildelement(xmldoc, xmlFactoryTop, "InputCurrentFullScale", T_InputCurrentFullScale);
            addchildelement(xmldoc, xmlFactoryTop, "InputVoltageGain",      T_InputVoltageGain);
            addchildelement(xmldoc, xmlFactoryTop, "InputCurrentGain",      T_InputCurrentGain);

            addchildelement(xmldoc, xmlFactoryTop, "CPUModelID",            T_CPUModelID);
            addchildelement(xmldoc, xmlFactoryTop, "CPUSerialNumber",       T_CPUSerialNumber);
            addchildelement(xmldoc, xmlFactoryTop, "CPUHWVersion",          T_CPUHWVersion);
            addchildelement(xmldoc, xmlFactoryTop, "CPUHWCapability",       T_CPUHWCapability);
            // These serial and network values are converted with ToString here, while the T_
            // values are passed to addchildelement as they are.
            addchildelement(xmldoc, xmlFactoryTop, "CPUSerial1Type",        this.cPUSerial1Type.ToString());
            addchildelement(xmldoc, xmlFactoryTop, "CPUSerial2Type",        this.cPUSerial2Type.ToString());
            addchildelement(xmldoc, xmlFactoryTop, "NetworkPrimaryProtocol", NetworkPrimaryProtocol.ToString());
            addchildelement(xmldoc, xmlFactoryTop, "NetworkDeviceMACAddress1", NetworkDeviceMACAddress1.ToString());
            addchildelement(xmldoc, xmlFactoryTop, "NetworkDeviceMACAddress2", NetworkDeviceMACAddress2.ToString());
            addchildelement(xmldoc, xmlFactoryTop, "NetworkObjectID",       NetworkObjectID.ToString());

            // MEAssembly
            addchildelement(xmldoc, xmlFactoryTop, "MEAModelID",            T_MEAModelID);
            addchildelement(xmldoc, xmlFactoryTop, "MEASerialNumber",       T_MEASerialNumber);
            addchildelement(xmldoc, xmlFactoryTop, "MEAHWVersion",          T_MEAHWVersion);
            addchildelement(xmldoc, xmlFactoryTop, "MEAHWCapability",       T_MEAHWCapability);

            // The front-end form and channel hardware elements are written only from configuration
            // version 1.1; a 1.0 file omits them rather than writing defaults.
            if(configVersion >= 1.1)
            {
                addchildelement(xmldoc, xmlFactoryTop, "MEAFrontEndForm", frontEnd1_Form.Form.ToString());
                addchildelement(xmldoc, xmlFactoryTop, "MEAFrontEndCIHT", frontEnd1_Form.Ciht.ToString());

                addchildelement(xmldoc, xmlFactoryTop, "MEAFrontEndVa", frontEnd2_ChHw.HW.Va.ToString());
                addchildelement(xmldoc, xmlFactoryTop, "MEAFrontEndVb", frontEnd2_ChHw.HW.Vb.ToString());
                addchildelement(xmldoc, xmlFactoryTop, "MEAFrontEndVc", frontEnd2_ChHw.HW.Vc.ToString());
                addchildelement(xmldoc, xmlFactoryTop, "MEAFrontEndVn", frontEnd2_ChHw.HW.Vn.ToString());

                addchildelement(xmldoc, xmlFactoryTop, "MEAFrontEndIa", frontEnd2_ChHw.HW.Ia.ToString());
                addchildelement(xmldoc, xmlFactoryTop, "MEAFrontEndIb", frontEnd2_ChHw.HW.Ib.ToString());
                addchildelement(xmldoc, xmlFactoryTop, "MEAFrontEndIc", frontEnd2_ChHw.HW.Ic.ToString());
            }
            // IOMAssembly
            addchildelement(xmldoc, xmlFactoryTop, "IOMModelID",            T_IOMModelID);
            addchildelement(xmldoc, xmlFactoryTop, "IOMSerialNumber",       T_IOMSerialNumber);
            addchildelement(xmldoc, xmlFactoryTop, "IOMHWVersion",          T_IOMHWVersion);
            addchildelement(xmldoc, xmlFactoryTop, "IOMHWCapability",       T_IOMHWCapability);

            // CalibrationAssembly
            addchildelement(xmldoc, xmlFactoryTop, "VrmsGaina",             T_xVrmsGaina);
            addchildelement(xmldoc, xmlFactoryTop, "VrmsGainb",             T_xVrmsGainb);
            addchildelement(xmldoc, xmlFactoryTop, "VrmsGainc",             T_xVrmsGainc);

            addchildelement(xmldoc, xmlFactoryTop, "IGaina",                T_xIGaina);
            addchildelement(xmldoc, xmlFactoryTop, "IGainb",                T_xIGainb);
            addchildelement(xmldoc, xmlFactoryTop, "IGainc",                T_xIGainc);

            addchildelement(xmldoc, xmlFactoryTop, "WGaina",                T_xWGaina);
            addchildelement(xmldoc, xmlFactoryTop, "WGainb",                T_xWGainb);
            addchildelement(xmldoc, xmlFactoryTop, "WGainc",                T_xWGainc);

            addchildelement(xmldoc, xmlFactoryTop, "VARGaina",              T_xVARGaina);
            addchildelement(xmldoc, xmlFactoryTop, "VARGainb",              T_xVARGainb);
            addchildelement(xmldoc, xmlFactoryTop, "VARGainc",              T_xVARGainc);

            addchildelement(xmldoc, xmlFactoryTop, "VrmsOSa",               T_xVrmsOSa);
            addchildelement(xmldoc, xmlFactoryTop, "VrmsOSb",               T_xVrmsOSb);
            addchildelement(xmldoc, xmlFactoryTop, "VrmsOSc",               T_xVrmsOSc);

            addchildelement(xmldoc, xmlFactoryTop, "IOSa",                  T_xIOSa);
            addchildelement(xmldoc, xmlFactoryTop, "IOSb",                  T_xIOSb);
            addchildelement(xmldoc, xmlFactoryTop, "IOSc",                  T_xIOSc);

            addchildelement(xmldoc, xmlFactoryTop, "WOSa",                  T_xWOSa);
            addchildelement(xmldoc, xmlFactoryTop, "WOSb",                  T_xWOSb);
            addchildelement(xmldoc, xmlFactoryTop, "WOSc",                  T_xWOSc);

            addchildelement(xmldoc, xmlFactoryTop, "VAROSa",                T_xVAROSa);
            addchildelement(xmldoc, xmlFactoryTop, "VAROSb",                T_xVAROSb);
            addchildelement(xmldoc, xmlFactoryTop, "VAROSc",                T_xVAROSc);

            addchildelement(xmldoc, xmlFactoryTop, "PhCala",                T_xPhCala);
            addchildelement(xmldoc, xmlFactoryTop, "PhCalb",                T_xPhCalb);
            addchildelement(xmldoc, xmlFactoryTop, "PhCalc",                T_xPhCalc);

            addchildelement(xmldoc, xmlFactoryTop, "tempOffset", T_tempOffset);

            // InputData
            XmlElement xmlIOCalibAssembly = xmldoc.CreateElement("IODefinitions");
            xmlFactoryTop.AppendChild(xmlIOCalibAssembly);

            // Writes one IO element per iOM_Type entry. iOM_Calib is indexed by the same counter,
            // so it needs at least as many entries as iOM_Type or the loop throws partway through.
            for (int i = 0; i < iOM_Type.Length; i++)
            {
                // A FactoryIOConfiguration is built from each type only to supply the Description
                // text.
                FactoryIOConfiguration iofactory = new FactoryIOConfiguration(iOM_Type[i]);
                XmlElement xmlIOCalib       = xmldoc.CreateElement("IO");
                xmlIOCalibAssembly.AppendChild(xmlIOCalib);
                addchildelement(xmldoc, xmlIOCalib,    "Number",        i.ToString());
                addchildelement(xmldoc, xmlIOCalib,    "Type",          iOM_Type[i].ToString());
                addchildelement(xmldoc, xmlIOCalib,    "Description",   iofactory.ToString());
                addchildelement(xmldoc, xmlIOCalib,    "CalM",          iOM_Calib[i].CalM.ToString());
                addchildelement(xmldoc, xmlIOCalib,    "CalC",          iOM_Calib[i].CalC.ToString());
            }


            // Serial settings, nominal values and phase names go into DTS305Config, outside the
            // encrypted factory section.
            xmlDradeVikTop = xmldoc.CreateElement("DTS305Config");
            xmlElem.AppendChild(xmlDradeVikTop);
            
            addchildelement(xmldoc, xmlDradeVikTop, "CPUSerial1BaudRate",                          cPUSerial1BaudRate.ToString());
            addchildelement(xmldoc, xmlDradeVikTop, "CPUSerial2Protocol",                          cPUSerial2Protocol.ToString());
            addchildelement(xmldoc, xmlDradeVikTop, "CPUSerial2BaudRate",                          cPUSerial2BaudRate.ToString());
            addchildelement(xmldoc, xmlDradeVikTop, "CPUSerial2Parity",                            cPUSerial2Parity.ToString());
            addchildelement(xmldoc, xmlDradeVikTop, "CPUSerial2StopBits",                          cPUSerial2StopBits.ToString());
            addchildelement(xmldoc, xmlDradeVikTop, "CPUSerial2Address",                           cPUSerial2Address.ToString());
            addchildelement(xmldoc, xmlDradeVikTop, "CPUSerial2BacNetMaxMaster",                   cPUSerial2BacNetMaxMaster.ToString());
            addchildelement(xmldoc, xmlDradeVikTop, "CPUSerial2BacNetMacAddress",                  cPUSerial2BacNetMacAddress.ToString());
            addchildelement(xmldoc, xmlDradeVikTop, "CPUSerial2BacNetApplicationPduTimeoutMs",     cPUSerial2BacNetApplicationPduTimeoutMs.ToString());
            addchildelement(xmldoc, xmlDradeVikTop, "CPUSerial2BacNetApplicationPduSegmentTimeoutMs", cPUSerial2BacNetApplicationPduSegmentTimeoutMs.ToString());
            addchildelement(xmldoc, xmlDradeVikTop, "CPUSerial2BacNetApplicationPduRetries",       cPUSerial2BacNetApplicationPduRetries.ToString());


            addchildelement(xmldoc, xmlDradeVikTop, "VlnNominal",          T_VlnNominal);
            addchildelement(xmldoc, xmlDradeVikTop, "VllNominal",          T_VllNominal);
            addchildelement(xmldoc, xmlDradeVikTop, "INominal",            T_INominal);

            addchildelement(xmldoc, xmlDradeVikTop, "PhaseNameA",          T_PhaseNameA);
            addchildelement(xmldoc, xmlDradeVikTop, "PhaseNameB",          T_PhaseNameB);
            addchildelement(xmldoc, xmlDradeVikTop, "PhaseNameC",          T_PhaseNameC);
            addchildelement(xmldoc, xmlDradeVikTop, "PhaseNameAll",        T_PhaseNameAll);


            // User scaling, topology and function settings follow in DTS305User, also left
            // unencrypted.
            xmlDTSAppTop = xmldoc.CreateElement("DTS305User");
            xmlElem.AppendChild(xmlDTSAppTop);

            addchildelement(xmldoc, xmlDTSAppTop, "VPrimary",               T_VPrimary);
            addchildelement(xmldoc, xmlDTSAppTop, "VSecondary",             T_VSecondary);
            addchildelement(xmldoc, xmlDTSAppTop, "IPrimary",               T_IPrimary);
            addchildelement(xmldoc, xmlDTSAppTop, "ISecondary",             T_ISecondary);
            addchildelement(xmldoc, xmlDTSAppTop, "IPrimary2",              T_IPrimary2);
            addchildelement(xmldoc, xmlDTSAppTop, "IPrimary3",              T_IPrimary3);

            // The decoupling flags come from DTSTopology and are written at every configuration
            // version, unlike the other topology values that are gated below.
            addchildelement(xmldoc, xmlDTSAppTop, "CtPrimary2DecoupledFrom1",       DTSTopology.CtPrimary2DecoupledFrom1.ToString());
            addchildelement(xmldoc, xmlDTSAppTop, "CtPrimary3DecoupledFrom1",       DTSTopology.CtPrimary3DecoupledFrom1.ToString());

            addchildelement(xmldoc, xmlDTSAppTop, "VDivider",               T_VDivider);
            addchildelement(xmldoc, xmlDTSAppTop, "IDivider",               T_IDivider);
            addchildelement(xmldoc, xmlDTSAppTop, "PDivider",               T_PDivider);

            // Version 1.1 adds the cycle time, thresholds, secondary-value flag, topology and rope
            // sensitivity; a 1.0 file has none of these elements.
            if(configVersion >= 1.1)
            {
                addchildelement(xmldoc, xmlDTSAppTop, "MeasurementCycleTime",   MeasurementCycleTime.ToString());
                addchildelement(xmldoc, xmlDTSAppTop, "VoltageThreshold",       T_VThreshold);
                addchildelement(xmldoc, xmlDTSAppTop, "CurrentThreshold",       T_IThreshold);
                addchildelement(xmldoc, xmlDTSAppTop, "EnergyThreshold",        T_EThreshold);
                addchildelement(xmldoc, xmlDTSAppTop, "ModbusUsesSecondaries",  ModbusUsesSecondaries.ToString());
                
                addchildelement(xmldoc, xmlDTSAppTop, "TopologyPhases",         DTSTopology.Phases.ToString());
                addchildelement(xmldoc, xmlDTSAppTop, "TopologyWires",          DTSTopology.Wires.ToString());
                addchildelement(xmldoc, xmlDTSAppTop, "TopologySocketForm",     DTSTopology.SocketForm.ToString());
                addchildelement(xmldoc, xmlDTSAppTop, "TopologyVariation",      DTSTopology.Variation.ToString());
                addchildelement(xmldoc, xmlDTSAppTop, "TopologyConnectionStyle",DTSTopology.ConnectionStyle.ToString());

                addchildelement(xmldoc, xmlDTSAppTop, "TopologyVa",             DTSTopology.Connections.Va.ToString());
                addchildelement(xmldoc, xmlDTSAppTop, "TopologyVb",             DTSTopology.Connections.Vb.ToString());
                addchildelement(xmldoc, xmlDTSAppTop, "TopologyVc",             DTSTopology.Connections.Vc.ToString());
                addchildelement(xmldoc, xmlDTSAppTop, "TopologyVn",             DTSTopology.Connections.Vn.ToString());
                addchildelement(xmldoc, xmlDTSAppTop, "TopologyIa",             DTSTopology.Connections.Ia.ToString());
                addchildelement(xmldoc, xmlDTSAppTop, "TopologyIb",             DTSTopology.Connections.Ib.ToString());
                addchildelement(xmldoc, xmlDTSAppTop, "TopologyIc",             DTSTopology.Connections.Ic.ToString());

                // Enum.GetName stores the member name rather than its number. A weight that
                // matches no defined member yields null.
                addchildelement(xmldoc, xmlDTSAppTop,   "TopologyChannelWeight1",   (Enum.GetName(typeof(TopologyClass.ChannelWeights), DTSTopology.ChannelWeight1)));
                addchildelement(xmldoc, xmlDTSAppTop,   "TopologyChannelWeight2",   (Enum.GetName(typeof(TopologyClass.ChannelWeights), DTSTopology.ChannelWeight2)));
                addchildelement(xmldoc, xmlDTSAppTop,   "TopologyChannelWeight3",   (Enum.GetName(typeof(TopologyClass.ChannelWeights), DTSTopology.ChannelWeight3)));

                addchildelement(xmldoc, xmlDTSAppTop, "RopeSensitivity",        T_RopeSensitivity);
            }

            // The mode flags exist only from 1.2. The InvertIa to InvertIc elements carry the
            // CtOnPhase reversal flags under different names.
            if(configVersion >= 1.2)
            {
                addchildelement(xmldoc, xmlDTSAppTop, "AutoDetectTopology",     AutoDetectTopology.ToString());
                addchildelement(xmldoc, xmlDTSAppTop, "TwoQuadrantMode",        TwoQuadrantMode.ToString());
                addchildelement(xmldoc, xmlDTSAppTop, "CurrentOnlyMode",        CurrentOnlyMode.ToString());
                addchildelement(xmldoc, xmlDTSAppTop, "Simulate60Hz",           Simulate60Hz.ToString());
                addchildelement(xmldoc, xmlDTSAppTop, "InvertIa",               CtOnPhaseAIsReversed.ToString());
                addchildelement(xmldoc, xmlDTSAppTop, "InvertIb",               CtOnPhaseBIsReversed.ToString());
                addchildelement(xmldoc, xmlDTSAppTop, "InvertIc",               CtOnPhaseCIsReversed.ToString());
            }
            XmlElement xmlUserMap;
            XmlElement xmlUserMapTop;

            // Functions sits under DTS305User and is written at every configuration version.
            xmlUserMapTop = xmldoc.CreateElement("Functions");
            xmlDTSAppTop.AppendChild(xmlUserMapTop);
            // The loop bound comes from the functions field, while each value is read through
            // Functions. Each function's Value needs at least eight entries, because indexes 2 to
            // 7 are written as X1, X2, Y1, Y2, P5 and P6; entries 0 and 1 are not saved.
            for (int i = 0; i < functions.Length; i++)
            {
                xmlUserMap = xmldoc.CreateElement("Function");
                xmlUserMapTop.AppendChild(xmlUserMap);
                addchildelement(xmldoc, xmlUserMap, "Number",       i.ToString());
                // Name is the function's ToString text. Type, Ex and Qualifier are its separate
                // fields, and QuantityID holds its Reg32 value.
                addchildelement(xmldoc, xmlUserMap, "Name",         Functions[i].ToString());
                addchildelement(xmldoc, xmlUserMap, "Type",         Functions[i].FunctionType.ToString());
                addchildelement(xmldoc, xmlUserMap, "Ex",           Functions[i].FunctionEx.ToString());
                addchildelement(xmldoc, xmlUserMap, "Qualifier",    Functions[i].FunctionQualifier.ToString());
                addchildelement(xmldoc, xmlUserMap, "IOChannel",    Functions[i].IOChannel.ToString());
                addchildelement(xmldoc, xmlUserMap, "QuantityID",   Functions[i].Reg32.ToString());
                addchildelement(xmldoc, xmlUserMap, "X1",           Functions[i].Value[2].ToString());
                addchildelement(xmldoc, xmlUserMap, "X2",           Functions[i].Value[3].ToString());
                addchildelement(xmldoc, xmlUserMap, "Y1",           Functions[i].Value[4].ToString());
                addchildelement(xmldoc, xmlUserMap, "Y2",           Functions[i].Value[5].ToString());
                addchildelement(xmldoc, xmlUserMap, "P5",           Functions[i].Value[6].ToString());
                addchildelement(xmldoc, xmlUserMap, "P6",           Functions[i].Value[7].ToString());
            }
            
            // The suffix is whatever follows the last dot anywhere in the path: "site.dcg" gives
            // "dcg", but "C:\v1.2\site" gives "2\site" and takes the default branch.
            string[] split = fqconfigfilename.Split(new char[] { '.' });
            string suffix = split[split.Length - 1];
            switch (suffix)
            {
                // Only an exact, case-sensitive "dcg" is saved unencrypted; "DCG", or a path with
                // no dot at all, falls into the encrypting branch.
                case "dcg":
                    xmldoc.Save(fqconfigfilename);
                    break;

                // Default shares the dcf branch, so every suffix other than dcg is encrypted
                // before saving.
                default:
                case "dcf":
                    // key is applied to the algorithm just before encrypting, and the helper is
                    // pointed at the finished document.
                    enc.Alg.Key = key;
                    enc.Doc = xmldoc;
                    try
                    {
                        // Exceptions from Encrypt are caught and discarded, so the document is
                        // saved afterwards as it stands whether or not the factory section was
                        // replaced.
                        enc.Encrypt("DTS305Factory");
                    }
                    catch (Exception)
                    {
                    }
                    finally
                    {
                        // Clear is called on csp in every case, whether Encrypt returns or throws,
                        // and before the file is written.
                        csp.Clear();
                    }
                    // The save runs after the try block, so a file is written on this branch even
                    // when encryption threw.
                    xmldoc.Save(fqconfigfilename);
                    break;
            }
        }

        /// <summary>
        /// Loads a configuration file through OpenXMLConfig_V12x.
        /// </summary>
        public void OpenXMLConfig(string fqconfigfilename)
        {
            DTSCommon.SharedInfo info = DTSCommon.SharedInfo.Instance;
            string FWversion = Application.ProductVersion;
            // The unboxing cast requires AppProperties to hold a bool under "Factory". A missing
            // or non-bool entry throws before the file is opened.
            bool factory = (bool)SharedInfo.Instance.AppProperties["Factory"];
            OpenXMLConfig_V12x(fqconfigfilename);
        }
        #endregion

        #endregion

    }
}
