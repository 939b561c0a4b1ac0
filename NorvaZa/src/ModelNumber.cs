using System;
using System.Text;

namespace NorvaZa
{
    /// <summary>
    /// Encapsulates information relating to device model numbers.
    /// </summary>
    public class ModelNumber
    {
        /// <summary>
        /// Identifies a stardard DC meter (e.g. S210E-10), or a Rope CT meter (e.g. DC919-120-L-B)
        /// </summary>
        public uint DTSModel_ID2 { get; set; }

        /// <summary>
        /// Identifies an SKyTD meter (e.g. SKTD-32R-M-H)
        /// </summary>
        public string DTSModelNumber { get; set; }

        public override string ToString()
        {
            StringBuilder buf = new StringBuilder();
            if (IsNewFormat)
            {
                buf.Append(DTSModelNumber);
            }
            else
            {
                buf.Append("RALMEDEX ");
                // These IDs are three ASCII letters packed high byte first, e.g. 0x44434D is
                // "DCM", shown as "DC-".
                switch (DTSModel_ID2)
                {
                    case 0x44434D:
                        buf.Append("DC-");
                        break;
                    case 0x534D58:
                        buf.Append("SMX-");
                        break;
                    case 0x534B54:
                        buf.Append("SKTD-");
                        break;
                    default:
                        // Unknown IDs are shown as decimal, e.g. 0x414243 becomes "4276803-".
                        buf.Append(DTSModel_ID2.ToString() + "-");
                        break;
                }
                buf.Append(DTSModelNumber);
            }
            return buf.ToString();
        }

        public bool IsNewFormat
        {
            // Throws NullReferenceException while DTSModelNumber is unset (null).
            get { return DTSModelNumber.StartsWith("RALMEDEX "); }
        }

        public bool IdentifiesMeterWithRopeCts
        {
            get
            {
                char secondChar;
                if (IsNewFormat)
                {
                    // With the new format the series digit is the first character after the first
                    // '-'; a missing or empty part gives '?', which never counts as Rope.
                    string[] parts = DTSModelNumber.Split('-');
                    secondChar = parts.Length > 1 && !string.IsNullOrEmpty(parts[1]) ? parts[1][0] : '?';
                }
                else
                {
                    // The old format starts straight with the series digits; an empty or
                    // all-whitespace string throws IndexOutOfRangeException here.
                    secondChar = DTSModelNumber.Trim()[0];
                }
                // A series starting with '9' (e.g. 919) marks a Rope CT meter.
                return secondChar == '9';
            }
        }
    }
}
