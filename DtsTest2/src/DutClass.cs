/*
 * Exposes a DTS305 device under test through a generic typed-point interface. The abstract base
 * holds identification strings, builds the XML description and defines the point types, and the
 * DTS305 driver maps each point to a public property of its wrapped data object. A caller
 * refreshes a named value set, which runs one read method on the data object, and then reads or
 * writes typed points. The first access to a point resolves its tag name to a PropertyInfo by
 * reflection and caches it in the point's DriverHandle, so later accesses skip the lookup. Typed
 * overloads without a driver override fall through to base methods that throw
 * NotImplementedException.
 */
using System;
using System.Text.RegularExpressions;
using System.Reflection;
using System.Xml.Linq;

namespace DtsTest2
{
    #region DUT Class

    /// <summary>
    /// Driver for the NorvaZa. Meter values are reached by reflection on the DTS305Data
    /// object, so a point's tag name must equal a public property name of that class.
    /// </summary>
    public class Dts305DutClass : DutClass
    {
        /// <summary>
        /// Every point read and write goes through this wrapped data object, and GetDriverObject
        /// and GetDts305DataObject both return this same reference.
        /// </summary>
        public NorvaZa.DTS305Data Dts305Data;

        // DTS305 DUT Class constructor
        public Dts305DutClass(NorvaZa.DTS305Data dts305Data)
            : base("DTS305")
        {
            Dts305Data = dts305Data;
        }

        /// <summary>
        /// Replaces the "Not specified" defaults set by the base constructor. The model and serial
        /// numbers are each formatted from the model ID combined with the respective number, and
        /// the firmware version is copied as is, using whatever the data object currently holds.
        /// </summary>
        public void ExtractIdentification()
        {
            ModelNumber = (new NorvaZa.ModelNumber
            {
                DTSModel_ID2 = Dts305Data.DTSModel_ID2,
                DTSModelNumber = Dts305Data.T_DTSModelNumber
            }).ToString();

            SerialNumber = (new NorvaZa.SerialNumber
            {
                DTSModel_ID2 = Dts305Data.DTSModel_ID2,
                DTSSerialNumber = Dts305Data.DTSSerialNumber
            }).ToString();

            FirmwareVersion = Dts305Data.T_DTSFWVersion;
        }

        public override XElement GetXmlElement()
        {
        return GetBaseXmlElement();
    }

        public object GetDriverObject()
        {
            return Dts305Data;
        }

        /// <summary>
        /// Maps a channel label to a zero-based index: "1" to "24" give 0 to 23 (for example "7"
        /// gives 6), and "A" to "D" give 8 to 11. Both patterns are anchored and case-sensitive, so
        /// "a", "0", "25", "07" or an empty string throw ArgumentOutOfRangeException, and a null
        /// label makes Regex.IsMatch throw ArgumentNullException.
        /// </summary>
        public static uint GetZeroBasedIoChannelIndex(string channelNumber)
        {
            var regex = new Regex("^([1-9]|1[0-9]|2[0-4])$");
            var regex1 = new Regex("^([A-D])$");
            uint zeroBasedIndex = 0;

            if (regex.IsMatch(channelNumber))
            {
                // The pattern admits only 1 to 24, so the conversion cannot fail and subtracting 1
                // cannot wrap below zero.
                zeroBasedIndex = Convert.ToUInt32(channelNumber) - 1;
            }
            else if (regex1.IsMatch(channelNumber))
            {
                switch (channelNumber)
                {
                    case "A":
                        zeroBasedIndex = 8;
                        break;
                    case "B":
                        zeroBasedIndex = 9;
                        break;
                    case "C":
                        zeroBasedIndex = 10;
                        break;
                    case "D":
                        zeroBasedIndex = 11;
                        break;
                }
            }
            else
            {
                //channelNumber is out of range
                throw new ArgumentOutOfRangeException();
            }
            return zeroBasedIndex;
        }

        /// <summary>
        /// Calls the single read method on the data object that matches the value set name. Names
        /// are matched case-sensitively, and any other name, including null, throws
        /// DtsTest2Exception before anything is read.
        /// </summary>
        public override void RefreshValueSet(string valueSetIdentifier)
        {
            switch (valueSetIdentifier)
            {
                case "Basic":
                    {
                        Dts305Data.readBasicValues();
                        break;
                    }
                case "Raw":
                    {
                        Dts305Data.readRawValues();
                        break;
                    }
                case "Energy":
                    {
                        Dts305Data.readEnergyValues();
                        break;
                    }
                case "Demand":
                    {
                        Dts305Data.readDemandValues();
                        break;
                    }
                default:
                    {
                        throw new DtsTest2Exception("A refresh of a DTS305 driver value set failed because the given Value Set Identifier of \"" +
                                                    valueSetIdentifier + "\" is not a valid name for a DTS305 driver value set. Currently supported value set identifiers are " +
                                                    "\"Basic\", \"Raw\", \"Energy\" and \"Demand\". Note that these names are case-sensitive.");
                    }
            }
        }

        /// <summary>
        /// This cast unboxes the property value, so the property must be exactly uint; an int or
        /// ulong property throws InvalidCastException. The Int32, Int64 and Double overloads below
        /// follow the same exact-type rule. There is no UInt64 override, so a PointUInt64 read
        /// reaches the base method and throws NotImplementedException.
        /// </summary>
        public override void ReadPoint(PointUInt32 point)
        {
            PropertyInfo driverPropertyInfo = GetPropertyInfo(point);
            point.Value = (uint)driverPropertyInfo.GetValue(Dts305Data, null);
        }

        public override void ReadPoint(PointInt32 point)
        {
            PropertyInfo driverPropertyInfo = GetPropertyInfo(point);
            point.Value = (int)driverPropertyInfo.GetValue(Dts305Data, null);
        }

        public override void ReadPoint(PointInt64 point)
        {
            PropertyInfo driverPropertyInfo = GetPropertyInfo(point);
            point.Value = (Int64)driverPropertyInfo.GetValue(Dts305Data, null);
        }

        public override void ReadPoint(PointDouble point)
        {
            PropertyInfo driverPropertyInfo = GetPropertyInfo(point);
            point.Value = (double)driverPropertyInfo.GetValue(Dts305Data, null);
        }

        /// <summary>
        /// Boxes the point value and assigns it through reflection. If the property's type differs
        /// or it has no public setter, SetValue throws ArgumentException. There are no UInt32 or
        /// UInt64 write overrides, so those calls reach the base method and throw
        /// NotImplementedException.
        /// </summary>
        public override void WritePoint(PointInt32 point)
        {
            PropertyInfo driverPropertyInfo = GetPropertyInfo(point);
            driverPropertyInfo.SetValue(Dts305Data, point.Value, null);
        }

        public override void WritePoint(PointInt64 point)
        {
            PropertyInfo driverPropertyInfo = GetPropertyInfo(point);
            driverPropertyInfo.SetValue(Dts305Data, point.Value, null);
        }

        public override void WritePoint(PointDouble point)
        {
            PropertyInfo driverPropertyInfo = GetPropertyInfo(point);
            driverPropertyInfo.SetValue(Dts305Data, point.Value, null);
        }

        public NorvaZa.DTS305Data GetDts305DataObject()
        {
            return Dts305Data;
        }

        /// <summary>
        /// A point without a cached handle must use a TagName identifier and name a public property
        /// of the data class exactly, because GetProperty matches case-sensitively. On success the
        /// PropertyInfo is stored in DriverHandle. Once a handle is cached, the identifier type and
        /// name are not checked again, so changing ID afterwards has no effect while DriverHandle
        /// stays set.
        /// </summary>
        private static PropertyInfo GetPropertyInfo(PointClass point)
        {
            PropertyInfo driverPropertyInfo = (PropertyInfo)point.DriverHandle;

            if (driverPropertyInfo == null)
            {
                if (point.IDDataType != PointIDDataTypes.TagName)
                {
                    throw new DtsTest2Exception(
                        "The current version of the DTS305 DUT driver only supports point identifiers of type TagName.");
                }
                driverPropertyInfo = typeof (NorvaZa.DTS305Data).GetProperty(point.ID);

                if (driverPropertyInfo == null)
                {
                    throw new DtsTest2Exception("A read of a DTS305 value failed because the given Point ID tag name of \"" +
                                                point.ID +
                                                "\" is not a valid tag name for a DTS305 type of device. (Is the name missing an\"S_\" prefix perhaps?)");
                }
                point.DriverHandle = driverPropertyInfo;
            }
            return driverPropertyInfo;
        }
    }

    /// <summary>
    /// Base for device drivers. It holds identification strings for the XML description and
    /// declares typed point access; overloads a driver leaves unimplemented throw
    /// NotImplementedException.
    /// </summary>
    public abstract class DutClass
    {
        public string ModelName { get; private set; }
        public string ModelNumber { get; set; }
        public string SerialNumber { get; set; }
        public string FirmwareVersion { get; set; }

        // Constructor
        protected DutClass(string modelName)
        {
            // The model name is fixed at construction by its private setter; the other three
            // strings start as "Not specified" until a driver fills them in.
            ModelName = modelName;
            ModelNumber = "Not specified";
            SerialNumber = "Not specified";
            FirmwareVersion = "Not specified";
        }

        #region Basic public methods

        public abstract XElement GetXmlElement();

        #endregion

        #region Point read and write - basic public methods

        public virtual void RefreshValueSet(string valueSetIdentifier)
        {
            throw new NotImplementedException();
        }

        public virtual void ReadPoint(PointUInt32 point)
        {
            throw new NotImplementedException();
        }

        public virtual void ReadPoint(PointInt32 point)
        {
            throw new NotImplementedException();
        }

        public virtual void ReadPoint(PointUInt64 point)
        {
            throw new NotImplementedException();
        }

        public virtual void ReadPoint(PointInt64 point)
        {
            throw new NotImplementedException();
        }

        public virtual void ReadPoint(PointDouble point)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Dispatches to the virtual ReadPoint overload chosen by the point's static type, then
        /// copies the point's Value out. An exception from the read propagates before the out value
        /// is assigned.
        /// </summary>
        public void ReadPointAndAssign(PointUInt32 point, out uint value)
        {
            ReadPoint(point);
            value = point.Value;
        }

        public void ReadPointAndAssign(PointInt32 point, out int value)
        {
            ReadPoint(point);
            value = point.Value;
        }

        public void ReadPointAndAssign(PointUInt64 point, out UInt64 value)
        {
            ReadPoint(point);
            value = point.Value;
        }

        public void ReadPointAndAssign(PointInt64 point, out Int64 value)
        {
            ReadPoint(point);
            value = point.Value;
        }

        public void ReadPointAndAssign(PointDouble point, out double value)
        {
            ReadPoint(point);
            value = point.Value;
        }

        public virtual void WritePoint(PointUInt32 point)
        {
            throw new NotImplementedException();
        }

        public virtual void WritePoint(PointInt32 point)
        {
            throw new NotImplementedException();
        }

        public virtual void WritePoint(PointUInt64 point)
        {
            throw new NotImplementedException();
        }

        public virtual void WritePoint(PointInt64 point)
        {
            throw new NotImplementedException();
        }

        public virtual void WritePoint(PointDouble point)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// The value is stored in the point before writing, so the point keeps the new value even
        /// if WritePoint throws.
        /// </summary>
        public void SetAndWritePoint(PointUInt32 point, uint value)
        {
            point.Value = value;
            WritePoint(point);
        }

        public void SetAndWritePoint(PointInt32 point, int value)
        {
            point.Value = value;
            WritePoint(point);
        }

        public void SetAndWritePoint(PointUInt64 point, UInt64 value)
        {
            point.Value = value;
            WritePoint(point);
        }

        public void SetAndWritePoint(PointInt64 point, long value)
        {
            point.Value = value;
            WritePoint(point);
        }

        public void SetAndWritePoint(PointDouble point, double value)
        {
            point.Value = value;
            WritePoint(point);
        }

        #endregion

        #region Protected methods

        // Get the standard XML element that describes the TUT/DUT
        protected XElement GetBaseXmlElement()
        {
            // Builds a dutInformation element with modelName, modelNumber, serialNumber and
            // firmwareVersion children, in that order and all in the mns namespace.
            return (new XElement(XmlNamespacesClass.mns + "dutInformation",
                                 new XElement(XmlNamespacesClass.mns + "modelName", ModelName),
                                 new XElement(XmlNamespacesClass.mns + "modelNumber", ModelNumber),
                                 new XElement(XmlNamespacesClass.mns + "serialNumber", SerialNumber),
                                 new XElement(XmlNamespacesClass.mns + "firmwareVersion", FirmwareVersion)));
        }

        #endregion

        #region Supporting types

        public enum PointIDDataTypes
        {
            TagName,
            ModbusRegisterDecimal,
            ModbusRegisterHex
        }

        /// <summary>
        /// Describes one addressable value. ID is interpreted according to IDDataType, and
        /// DriverHandle is an opaque slot that a driver fills on first use.
        /// </summary>
        public abstract class PointClass
        {
            public object DriverHandle = null;
            public string Name { get; set; }
            public string ID { get; set; }
            public PointIDDataTypes IDDataType { get; set; }

            protected PointClass()
            {
                Name = "";
                ID = "";
                IDDataType = PointIDDataTypes.TagName;
                DriverHandle = null;
            }

            /// <summary>
            /// Missing pointName or pointID elements leave the matching string null. The pointID
            /// element and its dataType attribute must both exist, or a NullReferenceException is
            /// thrown. An unrecognised or differently cased dataType leaves IDDataType at its
            /// default value, TagName.
            /// </summary>
            protected PointClass(XElement containingXElement)
            {
                Name = (string)containingXElement.Element(XmlNamespacesClass.mns + "pointName");
                ID = (string)containingXElement.Element(XmlNamespacesClass.mns + "pointID");

                String dataType = containingXElement.Element(XmlNamespacesClass.mns + "pointID").Attribute("dataType").Value;

                switch (dataType)
                {
                    case "TagName":
                        IDDataType = PointIDDataTypes.TagName;
                        break;
                    case "ModbusRegisterDecimal":
                        IDDataType = PointIDDataTypes.ModbusRegisterDecimal;
                        break;
                    case "ModbusRegisterHex":
                        IDDataType = PointIDDataTypes.ModbusRegisterHex;
                        break;
                }
            }
        }

        /// <summary>
        /// Each typed point keeps its value in a public field that ReadPoint fills and WritePoint
        /// reads; only PointDouble offers the XML constructor.
        /// </summary>
        public class PointUInt32 : PointClass
        {
            public uint Value;
        }

        public class PointInt32 : PointClass
        {
            public int Value;
        }

        public class PointUInt64 : PointClass
        {
            public UInt64 Value;
        }

        public class PointInt64 : PointClass
        {
            public Int64 Value;
        }

        public class PointDouble : PointClass
        {
            public double Value;

            public PointDouble()
                : base()
            {
            }

            public PointDouble(XElement containingXElement)
                : base(containingXElement)
            {
            }
        }

        #endregion
    }
    #endregion
}
