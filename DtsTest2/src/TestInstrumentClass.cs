/*
 * Abstract base for test instruments. It keeps identifying and descriptive text, a list of
 * accreditation records, and an Active flag that only this class and derived classes can change.
 * Data comes either from constructor arguments or from an instrument XML element through
 * Configure. GetXElement writes the data back in the same layout, with the accreditations nested
 * under one container element. Equality and hashing use only Name, so two instruments with the
 * same name count as equal in sets and dictionaries.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace DtsTest2
{
    public abstract class TestInstrumentClass
    {
        public string Name { get; private set; }
        public string InstrumentType { get; set; }
        public string Manufacturer { get; private set; }
        public string ModelName { get; private set; }
        public string SerialNumber { get; private set; }
        public string DriverName { get; private set; }
        public List<TestInstrumentAccreditationClass> AccreditationList { get; private set; }
        /// <summary>
        /// Every constructor starts this as false through CommonConstruction.
        /// </summary>
        public bool Active { get; protected set;}

        public XElement GetXElement()
        {
            // The accreditations container is always written, and it stays empty when the list is
            // null or has no entries.
            XElement accreditationsXElement = new XElement(XmlNamespacesClass.mns + "accreditations");
            if (AccreditationList != null)
            {
                foreach (TestInstrumentAccreditationClass accreditation in AccreditationList)
                {
                    accreditationsXElement.Add(accreditation.GetXmlElement());
                }
            }
            // Name goes into an attribute, and XAttribute rejects a null value, so Name must be
            // set before saving. Null text fields produce empty elements instead.
            return new XElement(XmlNamespacesClass.mns + "testInstrument",
                new XAttribute("name", Name),
                new XElement(XmlNamespacesClass.mns + "instrumentType", InstrumentType),
                new XElement(XmlNamespacesClass.mns + "manufacturer", Manufacturer),
                new XElement(XmlNamespacesClass.mns + "modelName", ModelName),
                new XElement(XmlNamespacesClass.mns + "serialNumber", SerialNumber),
                new XElement(XmlNamespacesClass.mns + "driverName", DriverName),
                accreditationsXElement
            );
        }

        /// <summary>
        /// Instruments are equal when their names match, whatever their derived type or other
        /// fields. A null argument or an object of another type gives false.
        /// </summary>
        public override bool Equals(Object Other)
        {
            TestInstrumentClass Other2 = Other as TestInstrumentClass;
            if (Other2 == null)
            {
                return false;
            }
            return Name == Other2.Name;
        }

        public override int GetHashCode()
        {
            // Hashes only Name, consistent with Equals. A null Name throws here.
            return Name.GetHashCode();
        }

        // Empty constructor for use in derived constructors
        protected TestInstrumentClass()
        {
            // Leaves every descriptive property null, so the derived constructor is responsible
            // for filling them, for example by calling Configure.
            CommonConstruction();
        }
        
        protected TestInstrumentClass(string name, string instrumentType, string manufacturer, string modelName, string serialNumber, string driverName, List<TestInstrumentAccreditationClass> accreditationList)
        {
            CommonConstruction();
            
            Name = name;
            InstrumentType = instrumentType;
            Manufacturer = manufacturer;
            ModelName = modelName;
            SerialNumber = serialNumber;
            DriverName = driverName;
            AccreditationList = accreditationList;
        }
        
        protected TestInstrumentClass(XElement instrumentXElement)
        {
            CommonConstruction();

            // Parsing is shared with Configure, so derived classes that use the parameterless
            // constructor can load the same XML later.
            Configure(instrumentXElement);
        }

        protected void Configure(XElement instrumentXElement)
        {
            // The name comes from an attribute and the other fields from child elements. Any of
            // these that are absent become null.
            Name = (string) instrumentXElement.Attribute("name");
            InstrumentType = (string) instrumentXElement.Element(XmlNamespacesClass.mns + "instrumentType");
            Manufacturer = (string)instrumentXElement.Element(XmlNamespacesClass.mns + "manufacturer");
            ModelName = (string)instrumentXElement.Element(XmlNamespacesClass.mns + "modelName");
            SerialNumber = (string)instrumentXElement.Element(XmlNamespacesClass.mns + "serialNumber");
            DriverName = (string)instrumentXElement.Element(XmlNamespacesClass.mns + "driverName");
            // Configure replaces any existing accreditation list instead of appending to it. The
            // accreditations element is required, because the loop calls Elements() on it
            // directly.
            AccreditationList = new List<TestInstrumentAccreditationClass>();
            foreach (XElement AccreditationXElement in instrumentXElement.Element(XmlNamespacesClass.mns + "accreditations").Elements())
            {
                AccreditationList.Add(new TestInstrumentAccreditationClass(AccreditationXElement));
            }
        }
        
        /// <summary>
        /// Active has a protected setter, so derived implementations of these methods are the ones
        /// able to change it.
        /// </summary>
        public abstract void Activate(XElement configurationXElement);
        public abstract void Deactivate();
        private void CommonConstruction()
        {
            Active = false;
        }
    }
}
