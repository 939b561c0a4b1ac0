/*
 * Holds how an integer is shown: a unit abbreviation, a decimal or hexadecimal base and a minimum
 * digit count, set directly or read from child elements of an XML element. The formatting methods
 * pad the value and add the unit, and GetXmlElement writes the three values under the same child
 * names the XML constructor reads.
 */
using System;
using System.Xml;
using System.Xml.Linq;

namespace DtsTest2
{
    public class IntegerValueDisplayFormatClass
    {
        public enum NumberBases { Decimal, Hexadecimal };
        public string UnitAbreviation { get; private set; }
        public NumberBases NumberBase { get; private set; }
        public uint MinimumDigits { get; private set; }

        public IntegerValueDisplayFormatClass(string unitAbreviation, NumberBases numberBase, uint minimumDigits)
        {
            UnitAbreviation = unitAbreviation;
            NumberBase = numberBase;
            MinimumDigits = minimumDigits;
        }

        public IntegerValueDisplayFormatClass(XElement functionXElement)
        {
            // A missing element casts to null, so UnitAbreviation can be null.
            UnitAbreviation = (string)functionXElement.Element(XmlNamespacesClass.mns + "unitAbreviation");
            // Matching is case-sensitive, so a missing element or any other text, such as "Hex",
            // falls back to Decimal.
            switch ((string)functionXElement.Element(XmlNamespacesClass.mns + "numberBase"))
            {
                case "decimal": NumberBase = NumberBases.Decimal; break;
                case "hexadecimal": NumberBase = NumberBases.Hexadecimal; break;
                default: NumberBase = NumberBases.Decimal; break;
            }
            // A missing element gives 0, which means no padding; text that isn't a valid unsigned
            // integer makes the cast throw.
            MinimumDigits = (uint?)functionXElement.Element(XmlNamespacesClass.mns + "minimumDigits") ?? 0;
        }

        public string GetFormattedValueString(long value)
        {
            if (NumberBase == NumberBases.Hexadecimal)
            {
                // MinimumDigits pads with leading zeros, so 255 with 4 gives "00FF". Negative
                // values print as 64-bit two's complement, so -1 gives "FFFFFFFFFFFFFFFF".
                return value.ToString(string.Format("X{0}", MinimumDigits));
            }
            else
            {
                // The minus sign is not counted toward the digits, so -5 with 3 gives "-005".
                return value.ToString(string.Format("D{0}", MinimumDigits));
            }
        }

        public string GetFullString(long value)
        {
            return GetFormattedValueString(value) + " " + UnitAbreviation;
        }

        public XElement GetXmlElement()
        {
            return new XElement(XmlNamespacesClass.mns + "preferredValueDisplayFormat",
                new XElement(XmlNamespacesClass.mns + "unitAbreviation", UnitAbreviation), 
                new XElement(XmlNamespacesClass.mns + "numberBase", NumberBase == NumberBases.Hexadecimal ? "hexadecimal" : "decimal"), 
                new XElement(XmlNamespacesClass.mns + "minimumDigits", XmlConvert.ToString(MinimumDigits))
            );
        }
    }
}
