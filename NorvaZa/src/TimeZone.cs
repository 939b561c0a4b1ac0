using System.Reflection;
using System.Xml;
using System.Xml.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml.Schema;

namespace NorvaZa
{

    /// <summary>
    /// This class represents an available Time Zone for the Universal Time Clock
    /// </summary>
    public class TimeZone
    {
        private static class XmlNamespacesClass
        {
            public static XNamespace xsi = "http://www.w3.org/2001/XMLSchema-instance";
            public static XNamespace mns = "http://www.lanbelor.com/2013/XMLSchema/DradeVik";
        }

        // Index
        public UInt32 Index { get; set; }

        // Abbreviation
        public string Abbreviation { get; set; }

        // Name
        public string Name { get; set; }

        // UTC Offset
        public TimeSpan UtcOffset { get; set; }

        public override string ToString()
        {
            // The sign is chosen by hand because the "hh" and "mm" format parts drop the sign of a
            // negative span; for example -5:30 gives "-05:30" and zero gives "+00:00".
            string utcShiftString = UtcOffset.ToString((UtcOffset < TimeSpan.Zero ? @"\-" : @"\+") + @"hh\:mm");
            return "(GMT" + utcShiftString + ") " + Abbreviation + " - " + Name;
        }

        /// <summary>
        /// Only Name is set, so Index is 0, Abbreviation is null and UtcOffset is zero.
        /// </summary>
        public static TimeZone Unknown()
        {
            return new TimeZone() { Name = "Unknown" };
        }

        /// <summary>
        /// Return the list of Time Zones as described by the XML
        /// </summary>
        /// <returns>The Time Zone List read from the XML</returns>
        public static List<TimeZone> GetList()
        {
            // On a load or validation failure this list holds only the GMT entry added below.
            List<TimeZone> outputList = new List<TimeZone>();
            XDocument doc = null;

            try
            {
                // Read the file
                string assemblyFolder = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + @"\";
                // The list and its schema are read from the folder of this assembly, not from the
                // working directory.
                doc = XDocument.Load(assemblyFolder + "TimeZoneList.xml");

                // Attach the Schema to it
                XmlSchemaSet xmlSchemaSet = new XmlSchemaSet();
                xmlSchemaSet.Add(null, assemblyFolder + "TimeZoneList.xsd");
                doc.Validate(
                    xmlSchemaSet,
                    (object o, ValidationEventArgs e) =>
                    {
                        // Throwing from the handler stops validation at the first problem and
                        // sends it to the catch below, which clears doc.
                        throw new Exception("The Time Zone List XML file failled to validate against the schema. " + e.Message);
                    });
            }
            catch (Exception ex)
            {
                StringBuilder messageBuilder = new StringBuilder();
                Exception cause = ex;
                // Walks the inner exceptions so that the message shows every nested cause.
                for (; cause != null; cause = cause.InnerException)
                {
                    messageBuilder.Append("\nDetails=" + cause.Message);
                }
                MessageBox.Show("An error occured while obtaining the Time Zone list." + messageBuilder, "Time Zone List Compilation Error");
                outputList.Add(new TimeZone() { Index = 1, Abbreviation = "GMT", Name = "Greenwich Mean Time", UtcOffset = TimeSpan.Zero });
                doc = null;
            }

            // Only a document that loaded and passed validation is read here.
            if (doc != null)
            {
                // Any missing element or attribute here throws a NullReferenceException, and this
                // loop is not covered by the try.
                foreach (XElement itemXml in doc.Element(XmlNamespacesClass.mns + "timeZoneList").Element(XmlNamespacesClass.mns + "timeZones").Elements())
                {
                    // The index attribute is read without a namespace, unlike the child elements.
                    UInt32 index = XmlConvert.ToUInt32(itemXml.Attribute("index").Value);
                    string abbreviation = (string)itemXml.Element(XmlNamespacesClass.mns + "abbreviation");
                    string name = (string)itemXml.Element(XmlNamespacesClass.mns + "name");
                    // utcOffset uses the XML duration format, for example "-PT5H30M".
                    TimeSpan utcOffset = XmlConvert.ToTimeSpan(itemXml.Element(XmlNamespacesClass.mns + "utcOffset").Value);

                    outputList.Add(new TimeZone() { Index = index, Abbreviation = abbreviation, Name = name, UtcOffset = utcOffset });
                }
            }

            return outputList;
        }
    }
}
