/*
 * Loads a Modbus tag table from an XML file into a dataset and builds two filtered, sorted views
 * over it, split by register range. It then builds a few in-memory tags, indexed both by name and
 * by location, writes them to an XML file and reads that file back. DTS305Tag is a separate record
 * whose ToString joins subgroup, quantity name, quantity type and instance name into one label.
 */
using System;
using System.Collections;
using System.Text;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Collections.ObjectModel;
using System.Data;
using System.Threading;
using System.Net.Sockets;
using System.Windows.Forms;

using ModbusCommon;
using DTSCommon;

namespace NorvaZa
{
    /// <summary>
    /// All setup happens in the constructor; pollproc and GetType are its helpers.
    /// </summary>
    public class NorvaZaController
    {
        private Thread monitorthread;
        private XmlSerializer xs;
        private StreamWriter sw;
        /// <summary>
        /// Keyed by TagName; the same Tag objects are also stored in tdb under their location.
        /// </summary>
        private Hashtable tagdb;
        /// <summary>
        /// Keyed by TagLocationIdentifier; the XML export at the end of the constructor iterates
        /// this table.
        /// </summary>
        private Hashtable tdb;
        Collection<DTSCommon.Tag> td;
        DTSCommon.Tag t;

        #region Class Scope Declarations
        private string TagFileName = NorvaZa.Properties.Resources.TagFileName;
        private MBDataSet MBTags = new MBDataSet();
        /// <summary>
        /// Read-only access to the dataset; the two views below filter its MBTag table.
        /// </summary>
        public MBDataSet MBTAGS
        {
            get
            {
                return MBTags;
            }
        }
        private DataView MB3xTags = new DataView();
        private DataView MB4xTags = new DataView();
        #endregion

        public NorvaZaController()
        {
            // Wraps pollproc; nothing in this class calls Start on it.
            monitorthread = new Thread(new ThreadStart(pollproc));
            tagdb = new Hashtable();
            tdb = new Hashtable();
            td = new Collection<DTSCommon.Tag>();
            t = new DTSCommon.Tag();

            System.UInt16 val = 15;

            MBTags.ReadXml(TagFileName);
            MB4xTags.Table = MBTags.Tables["MBTag"];
            // A row is kept if any one of its four register columns falls in 400001..465536; for
            // example TagRegister3 = 400010 is enough even when the other three are outside. Rows
            // are ordered by scan rate, then by first register.
            MB4xTags.RowFilter = "(TagRegister1 >= 400001 and TagRegister1 <= 465536) or" +
                                    "(TagRegister2 >= 400001 and TagRegister2 <= 465536) or" +
                                    "(TagRegister3 >= 400001 and TagRegister3 <= 465536) or" +
                                    "(TagRegister4 >= 400001 and TagRegister4 <= 465536)";
            MB4xTags.Sort = "TagScanRate, TagRegister1";
            MB3xTags.Table = MBTags.Tables["MBTag"];
            // Same test for 300001..365536; a row with registers in both ranges appears in both
            // views.
            MB3xTags.RowFilter = "(TagRegister1 >= 300001 and TagRegister1 <= 365536) or" +
                                    "(TagRegister2 >= 300001 and TagRegister2 <= 365536) or" +
                                    "(TagRegister3 >= 300001 and TagRegister3 <= 365536) or" +
                                    "(TagRegister4 >= 300001 and TagRegister4 <= 365536)";
            MB3xTags.Sort = "TagScanRate, TagRegister1";

            // GetType("Int16") gives typeof(short), but the next line replaces it with UInt16.
            t.TagDataType = GetType("Int16");
            t.TagDataType = typeof(System.UInt16);
            t.TagDescription = "Channel 1 Status";
            t.TagScanRate = 1000;
            t.TagName = "MyDevice.Ch1Status";
            t.TagLocationIdentifier = "COM12.1.30001";
            t.TagValue = val;
            // Hashtable.Add throws ArgumentException on a duplicate key, so every name and
            // location must be unique.
            tagdb.Add(t.TagName, t);
            tdb.Add(t.TagLocationIdentifier, t);
            DTSCommon.Tag at = (DTSCommon.Tag)tagdb["MyDevice.Ch1Status"];
            at.TagValue = 17;
            at = (DTSCommon.Tag)tdb["COM12.1.30001"];
            
            t = new DTSCommon.Tag();
            val = 5999;

            t.TagDataType = typeof(System.UInt16);
            t.TagDescription = "Channel 1 Frequency";
            t.TagScanRate = 1000;
            t.TagName = "PhaseA.C1_Freq";
            t.TagLocationIdentifier = "COM12.1.30003";
            t.TagValue = val;
            tagdb.Add(t.TagName, t);
            td.Add(t);
            tdb.Add(t.TagLocationIdentifier, t);
            System.UInt16 myushort;
            t.getTagValue(out myushort);
            System.Int32 myint;
            t.getTagValue(out myint);

            DTSCommon.Tag TagTag;
            TagTag = new DTSCommon.Tag();
            TagTag.TagDataType = typeof(DTSCommon.Tag);
            TagTag.TagDescription = "Tag of type Tag";
            TagTag.TagScanRate = 1000;
            TagTag.TagName = "TagTag";
            TagTag.TagLocationIdentifier = "192.168.0.212.502.41401";
            // The value of this tag is another Tag object, so its data type is set to Tag.
            TagTag.TagValue = t;
            DTSCommon.Tag MyTag;
            TagTag.getTagValue(out MyTag);
            // Reading a Tag-valued tag as an int is wrapped so that any exception is discarded and
            // construction continues.
            try
            {
                TagTag.getTagValue(out myint);
            }
            catch (Exception)
            {
            }

            // Create an xml document Tag Database files
            XmlTextWriter MyWriter = new XmlTextWriter("TagDatabase.xml", null);
            MyWriter.WriteStartDocument();
            MyWriter.WriteStartElement("Tags");
            // Writes one Tag element per tdb entry with name, description and scan rate; Hashtable
            // order is not defined, so element order can vary.
            foreach (DTSCommon.Tag mytag in tdb.Values)
            {
                MyWriter.WriteStartElement("Tag");
                MyWriter.WriteElementString("TagName", mytag.TagName);
                MyWriter.WriteElementString("TagDescription", mytag.TagDescription);
                MyWriter.WriteElementString("TagScanRate", mytag.TagScanRate.ToString());
                MyWriter.WriteEndElement();
            }
            MyWriter.WriteEndElement();
            MyWriter.WriteEndDocument();
            MyWriter.Close();
            XmlTextReader MyReader = new XmlTextReader("TagDatabase.xml");
            // With no resolver, the reader does not fetch external resources referenced by the
            // document.
            MyReader.XmlResolver = null;
            // Throws XmlException if the root element is not Tags; only that start element is
            // consumed before tdb is emptied.
            MyReader.ReadStartElement("Tags");
            tdb.Clear();
            MyReader.Close();
        }

        /// <summary>
        /// Sleeps one second per pass and counts the passes; the loop has no exit.
        /// </summary>
        private void pollproc()
        {
            int cnt = 0;
            while (true)
            {
                System.Threading.Thread.Sleep(1000);
                cnt++;
            }
        }

        /// <summary>
        /// Maps only "Int16", to short; any other name returns null.
        /// </summary>
        private Type GetType(string typename)
        {
            Type rettype = null;
            switch (typename)
            {
                case "Int16": rettype = typeof(short);
                    break;
            }
            return rettype;
        }
    }

    /// <summary>
    /// Plain field record; ToString builds its display label from four of the string fields.
    /// </summary>
    public class DTS305Tag
    {
        public int address;
        public string quantityname;
        public string quantitytype;
        public string instancename;
        public string subgroup;
        public string units;
        public double resolution;
        public double minimum;
        public double maximum;
        public bool IsDtsPowerFactor = false;
        public bool IsEnerPow = false;


        /// <summary>
        /// Example: subgroup "A", quantityname "Voltage", quantitytype "RMS", instancename "L1"
        /// gives "A Voltage : RMS L1"; with an empty or null quantitytype the result is "A Voltage
        /// L1".
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder result = new System.Text.StringBuilder();
            result.Append(subgroup);
            // A null subgroup is not equal to "", so it appends nothing but still adds the space;
            // the same holds for quantityname.
            if (subgroup != "")
            {
                result.Append(" ");
            }
            result.Append(quantityname);
            if (quantityname != "")
            {
                if ((quantitytype != "") && (quantitytype != null))
                {
                    result.Append(" : ");
                    result.Append(quantitytype);
                    result.Append(" ");
                }
                else
                {
                    result.Append(" ");
                }
            }
            result.Append(instancename);

            return result.ToString();
        }


    }
}
