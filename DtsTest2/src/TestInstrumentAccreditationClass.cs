/*
 * Holds one accreditation record of a test instrument: issuer, grant and next-due dates, category,
 * type, procedure and reference. The record converts to and from its mns XML element form. Values
 * are fixed after construction, either from explicit arguments or from a parsed element.
 * GetXmlElement writes the same child names that the XML constructor reads, so a record can be
 * read back, though the dates lose any time of day.
 */
using System;
using System.Xml;
using System.Xml.Linq;

namespace DtsTest2
{
    public class TestInstrumentAccreditationClass
    {
        public enum Categories
        {
            /// <summary>
            /// Category used when the category text in XML is not a recognized name.
            /// </summary>
            Unknown,
            Calibration,
            Certification
        }
        
        public string CompanyName { get; private set; }
        public DateTime GrantDate { get; private set; }
        public DateTime NextDueDate { get; private set; }
        public Categories Category { get; private set; }
        public string Type { get; private set; }
        public string Procedure { get; private set; }
        public string Reference { get; private set; }

        public TestInstrumentAccreditationClass(string companyName, DateTime grantDate, DateTime nextDueDate, Categories category, string type, string procedure, string reference)
        {
            CompanyName = companyName;
            GrantDate = grantDate;
            NextDueDate = nextDueDate;
            Category = category;
            Type = type;
            Procedure = procedure;
            Reference = reference;
        }
        
        public TestInstrumentAccreditationClass(XElement accreditationElement)
        {
            // Text fields use string casts, so missing elements become null. This differs from the
            // dates and category, whose .Value reads throw when the element is absent.
            CompanyName = (string)accreditationElement.Element(XmlNamespacesClass.mns + "companyName");
            // The date text is parsed as an XML date-time and converted to local time.
            GrantDate = XmlConvert.ToDateTime(accreditationElement.Element(XmlNamespacesClass.mns + "grantDate").Value, XmlDateTimeSerializationMode.Local);
            NextDueDate = XmlConvert.ToDateTime(accreditationElement.Element(XmlNamespacesClass.mns + "nextDueDate").Value, XmlDateTimeSerializationMode.Local);
            string StringCategory = accreditationElement.Element(XmlNamespacesClass.mns + "category").Value;
            // TryParse here is case-sensitive and also accepts numeric text, so "1" gives
            // Calibration. Text it cannot parse gives Unknown instead of throwing.
            Category = Enum.TryParse<Categories>(StringCategory, out Categories tempCategory) ? tempCategory : Categories.Unknown;
            Type = (string)accreditationElement.Element(XmlNamespacesClass.mns + "type");
            Procedure = (string)accreditationElement.Element(XmlNamespacesClass.mns + "procedure");
            Reference = (string)accreditationElement.Element(XmlNamespacesClass.mns + "reference");
        }

        public XElement GetXmlElement()
        {
            // Dates are written as yyyy-MM-dd, without any time of day. Category is written as its
            // enum name, which the XML constructor parses back.
            return new XElement(XmlNamespacesClass.mns + "accreditation",
                new XElement(XmlNamespacesClass.mns + "companyName", CompanyName),
                new XElement(XmlNamespacesClass.mns + "grantDate", XmlConvert.ToString(GrantDate, "yyyy-MM-dd")),
                new XElement(XmlNamespacesClass.mns + "nextDueDate", XmlConvert.ToString(NextDueDate, "yyyy-MM-dd")),
                new XElement(XmlNamespacesClass.mns + "category", Category),
                new XElement(XmlNamespacesClass.mns + "type", Type),
                new XElement(XmlNamespacesClass.mns + "procedure", Procedure),
                new XElement(XmlNamespacesClass.mns + "reference", Reference)
            );
        }
    }
}
