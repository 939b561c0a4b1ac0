/*
 * Builds a calibration measurement window from an XML element. It reads the averaging time and an
 * optional sample rate, then passes the voltage and current child elements through the same helper
 * to get their measurement settings. Each setting chooses where its calibration value comes from:
 * a fixed value, the meter nominal value or the meter full-scale value. Each also carries a
 * fraction and a valid-range percentage. Element names are looked up only in the shared mns
 * namespace, so elements in any other namespace are not found.
 */
using System.Xml;
using System.Xml.Linq;

namespace DtsTest2
{
    public class CalibrationMeasurementWindowClass
    {
        public uint AveragingTimeMs { get; set; }
        public uint SampleRateMs { get; set; }
        public MeasurementClass VoltageMeasurement;
        public MeasurementClass CurrentMeasurement;

        /// <summary>
        /// A default-constructed window uses the fixed-value option for both measurements, and all
        /// its numbers are zero. GetMeasurementWindow replaces both measurement objects with parsed
        /// ones.
        /// </summary>
        public CalibrationMeasurementWindowClass()
        {
            VoltageMeasurement = new MeasurementClass { CalibrationValueOption = MeasurementClass.CalibrationValueOptions.FixedValue };
            CurrentMeasurement = new MeasurementClass { CalibrationValueOption = MeasurementClass.CalibrationValueOptions.FixedValue };
        }

        public static CalibrationMeasurementWindowClass GetMeasurementWindow(XElement measurementWindowXElement)
        {
            CalibrationMeasurementWindowClass MWC = new CalibrationMeasurementWindowClass();
            // averagingTimeMs is required. A missing element makes .Value throw
            // NullReferenceException, and text that is not an unsigned 32-bit number makes
            // XmlConvert throw.
            MWC.AveragingTimeMs = XmlConvert.ToUInt32(measurementWindowXElement.Element(XmlNamespacesClass.mns + "averagingTimeMs").Value);
            // The explicit uint? conversion gives null when the element is absent, so the sample
            // rate falls back to 100. An element that is present but not numeric still throws.
            MWC.SampleRateMs = (uint?)measurementWindowXElement.Element(XmlNamespacesClass.mns + "sampleRateMs") ?? 100;
            // Voltage and current are both parsed by GetMeasurementParameters, so each needs its
            // own calibrationValueOption, fraction and validRangePercentage child elements.
            MWC.VoltageMeasurement = GetMeasurementParameters(measurementWindowXElement.Element(XmlNamespacesClass.mns + "voltage"));
            MWC.CurrentMeasurement = GetMeasurementParameters(measurementWindowXElement.Element(XmlNamespacesClass.mns + "current"));
            return MWC;
        }

        public static MeasurementClass GetMeasurementParameters(XElement calibrationMeasurementXElement)
        {
            MeasurementClass Measurement = new MeasurementClass();
            // The option text must match one of the three names exactly, including case. Anything
            // else, including empty text, throws DtsTest2Exception with the bad text quoted.
            string StringCalibrationValueOption = calibrationMeasurementXElement.Element(XmlNamespacesClass.mns + "calibrationValueOption").Value;
            switch (StringCalibrationValueOption)
            {
                case "FixedValue":
                    Measurement.CalibrationValueOption = MeasurementClass.CalibrationValueOptions.FixedValue;
                    break;
                case "MeterNominalValue":
                    Measurement.CalibrationValueOption = MeasurementClass.CalibrationValueOptions.MeterNominalValue;
                    break;
                case "MeterFullScaleValue":
                    Measurement.CalibrationValueOption = MeasurementClass.CalibrationValueOptions.MeterFullScaleValue;
                    break;
                default:
                    throw new DtsTest2Exception("The Calibration Value Option of \"" + StringCalibrationValueOption + "\" is not a valid option.");
            }
            // fixedValue is optional and becomes 0 when absent, whichever option was chosen. The
            // fraction and validRangePercentage below are required and throw when missing or not
            // numeric.
            Measurement.FixedValue = (double?)calibrationMeasurementXElement.Element(XmlNamespacesClass.mns + "fixedValue") ?? 0;
            Measurement.Fraction = XmlConvert.ToDouble(calibrationMeasurementXElement.Element(XmlNamespacesClass.mns + "fraction").Value);
            Measurement.ValidRangePercentage = XmlConvert.ToDouble(calibrationMeasurementXElement.Element(XmlNamespacesClass.mns + "validRangePercentage").Value);
            return Measurement;
        }

        #region Internal Classes to help organize the class look more like the schema.
        public class MeasurementClass
        {
            public enum CalibrationValueOptions { FixedValue, MeterNominalValue, MeterFullScaleValue };
            public CalibrationValueOptions CalibrationValueOption { get; set; }
            public double FixedValue { get; set; }
            public double Fraction { get; set; }
            public double ValidRangePercentage { get; set; }
        }
        #endregion
    }
}
