using System;
using System.Xml;
using System.Xml.Linq;

namespace DtsTest2
{
    /// <summary>
    /// This class contains parameters defining the display 
    /// format of a DTS305 decimal value. It includes the 
    /// relationship between nominal full-scale and 
    /// normalized full-scale (if the latter is different) 
    /// - This normalization feature is used in AT500 
    /// operation.
    /// </summary>
    public class DecimalValueDisplayFormatClass
    {
        /// <summary>
        /// Unit abreviation string eg "VA"
        /// </summary>
        public string UnitAbreviation { get; private set; }


        /// <summary>
        /// eg "none" or "mega"
        /// </summary>
        public string UnitMultiplyingPrefix { get; private set; }

        /// <summary>
        /// The literal "none" marks the absence of a prefix; any other value is prepended
        /// unchanged.
        /// </summary>
        public string FormattedUnit
        {
            get
            {
                if (UnitMultiplyingPrefix == "none")
                {
                    return UnitAbreviation;
                }
                else
                {
                    return UnitMultiplyingPrefix + UnitAbreviation;
                }
            }
        }

        /// <summary>
        /// Recommended display precision. Value coded in two fields
        /// </summary>
        public uint SignificantDigits { get; private set; }


        public uint DecimalPlaces { get; private set; }

        /// <summary>
        /// Applying normalization means that the value applies to two
        /// different full-scale values
        /// </summary>
        public bool ApplyNormalization { get; private set; }

        public double NormalizedMaxValue { get; private set; }

        #region Constructors

        /// <summary>
        /// Normalization stays off with this constructor, so the nominal maximum passed to
        /// formatting is ignored.
        /// </summary>
        public DecimalValueDisplayFormatClass(string unitAbreviation, string unitMultiplyingPrefix, uint decimalPlaces)
        {
            UnitAbreviation = unitAbreviation;
            UnitMultiplyingPrefix = unitMultiplyingPrefix;
            SignificantDigits = 5;
            DecimalPlaces = decimalPlaces;
        }

        /// <summary>
        /// Initiailize object state from an XML DOM tree.
        /// The specifc element is the 
        /// 'preferredValueDisplayFormatElement'
        /// </summary>
        /// <param name="functionXElement">
        /// The XML element which contains all the subelements associated with
        /// the display format
        /// </param>
        public DecimalValueDisplayFormatClass(XElement functionXElement)
        {
            UnitAbreviation = (string)functionXElement.Element(XmlNamespacesClass.mns + "unitAbreviation");
            UnitMultiplyingPrefix = (string)functionXElement.Element(XmlNamespacesClass.mns + "unitMultiplyingPrefix");
            // decimalPlaces is required; a missing element makes .Value throw a
            // NullReferenceException, unlike the optional string elements above.
            DecimalPlaces = XmlConvert.ToUInt32(functionXElement.Element(XmlNamespacesClass.mns + "decimalPlaces").Value);
            SignificantDigits = 5;

            // nomalize ready for next time ...
            double? ouputDecimalValue = (double?)functionXElement.Element(XmlNamespacesClass.mns + "normalizedMaxValue");
            // Normalization is switched on only by the presence of normalizedMaxValue, so the
            // element's presence matters, not its numeric value.
            NormalizedMaxValue = ouputDecimalValue.GetValueOrDefault();
            ApplyNormalization = ouputDecimalValue.HasValue;
        }

        #endregion

        #region Public methods

        /// <summary>
        /// first normalise (if required), then scale for display 
        /// and then format
        /// </summary>
        /// <param name="value">
        /// The 'actual' value usually in the base units. This will 
        /// only be different if normalization (scaling) needs to be 
        /// applied. This is soemthing that is specific to the AT500 
        /// and probably does not need to be used anywhere else?!
        /// </param>
        /// <param name="nominalMaxValue">
        /// Passed from device in scaling case, ie a different from 
        /// input (= nominal)
        /// </param>
        /// <returns>
        /// The value formatted for eg adding a units string.
        /// </returns>
        public string GetScaledNormalizedFormattedValueString(double value, double nominalMaxValue)
        {
            int scalingExponent;

            // convert to unscaled units. this sort will always happen so 
            // really, the conversion factor should be combined with the
            // normalzation factor

            switch (UnitMultiplyingPrefix)
            {
                case "E":
                    scalingExponent = 18;
                    break;
                case "P":
                    scalingExponent = 15;
                    break;
                case "T":
                    scalingExponent = 12;
                    break;
                case "G":
                    scalingExponent = 9;
                    break;
                case "M":
                    scalingExponent = 6;
                    break;
                case "k":
                    scalingExponent = 3;
                    break;
                case "none":
                    scalingExponent = 0;
                    break;
                case "m":
                    scalingExponent = -3;
                    break;
                case "u":
                    scalingExponent = -6;
                    break;
                case "n":
                    scalingExponent = -9;
                    break;
                case "p":
                    scalingExponent = -12;
                    break;
                case "f":
                    scalingExponent = -15;
                    break;
                case "a":
                    scalingExponent = -18;
                    break;
                default:
                    scalingExponent = 0;
                    break;
            }

            // Divides by the prefix power, e.g. prefix "k" and value 2500 gives 2.5. Unknown
            // prefixes are treated like "none".
            double unscaledInput = value / Math.Pow(10, scalingExponent);

            // ok, now normalize

            if (ApplyNormalization && nominalMaxValue != 0)
            {
                // normalize
                double normalizationFactorFromNominalToNormalized = NormalizedMaxValue / nominalMaxValue;
                // Rescales from the device's nominal full scale to the configured one, e.g.
                // NormalizedMaxValue 100, nominal 20 and input 5 gives 25.
                unscaledInput *= normalizationFactorFromNominalToNormalized;
            }

            // now apply formatting to correct number of decimal places
            string temp;
            // Any formatting failure is rethrown as DtsTest2Exception carrying only the original
            // message.
            try
            {
                temp = ValueFormat.DtsTest2DecimalPlacesFormat(unscaledInput, (int)DecimalPlaces);
            }
            catch (Exception ex)
            {
                throw new DtsTest2Exception(
                    "DecimalValueDisplayFormatClass:GetScaledNormalizedFormattedValueString - Exception. Details = " +
                    ex.Message);
            }

            return temp;
        }

        public string GetFullString(double value, double nominalMaxValue)
        {
            return GetScaledNormalizedFormattedValueString(value, nominalMaxValue) + " " + FormattedUnit;
        }

        public string GetNormalizedMaxValueFullString()
        {
            // Formats the stored maximum directly, with no prefix scaling applied.
            return ValueFormat.DtsTest2DecimalPlacesFormat(NormalizedMaxValue, (int)DecimalPlaces) + " " + FormattedUnit;
        }

        public XElement GetXmlElement()
        {
            XElement retVal = new XElement(XmlNamespacesClass.mns + "preferredValueDisplayFormat",
                new XElement(XmlNamespacesClass.mns + "unitAbreviation", UnitAbreviation),
                new XElement(XmlNamespacesClass.mns + "unitMultiplyingPrefix", UnitMultiplyingPrefix),
                new XElement(XmlNamespacesClass.mns + "decimalPlaces", XmlConvert.ToString(DecimalPlaces)));

            // Writes normalizedMaxValue only when normalization is on, so reading the element back
            // restores the same ApplyNormalization state.
            if (ApplyNormalization)
            {
                retVal.Add(new XElement(XmlNamespacesClass.mns + "normalizedMaxValue", XmlConvert.ToString(NormalizedMaxValue)));
            }

            return retVal;
        }

        #endregion Public methods


    }

}
