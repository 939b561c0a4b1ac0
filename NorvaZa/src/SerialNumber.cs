/*
 * Formats a device serial number as text, choosing between a model-prefixed form and a zero-padded
 * ten-digit form by the numeric range of the serial.
 */
using System.Text;

namespace NorvaZa
{
    public class SerialNumber
    {
        public uint DTSModel_ID2 { get; set; }
        public uint DTSSerialNumber { get; set; }

        public override string ToString()
        {
            StringBuilder snBuilder = new StringBuilder();
            // Serials in 1000000–1999999 or 200000000–201999999 get a model prefix; e.g.
            // DTSSerialNumber 1500000 with DTSModel_ID2 0x534D58 yields SMX1500000.
            if ((DTSSerialNumber >= 200000000) && (DTSSerialNumber <= 200999999) ||
                (DTSSerialNumber >= 201000000) && (DTSSerialNumber <= 201999999) ||
                (DTSSerialNumber >= 1000000) && (DTSSerialNumber <= 1999999))
            {								
                switch (DTSModel_ID2) {
                    case 0x44434D: 
                        snBuilder.Append("DDC"); 
                        break;
                    case 0x534D58: 
                        snBuilder.Append("SMX"); 
                        break;
                    case 0x534B54: 
                        snBuilder.Append("SKTD"); 
                        break;
                    default: 
                        // Unrecognised model IDs become D followed by their decimal value.
                        snBuilder.Append("D" + DTSModel_ID2.ToString()); 
                        break;
                }
                snBuilder.Append(DTSSerialNumber);
            }
            else
            {
                // All other serials are left-padded to ten digits, so 12345 becomes 0000012345.
                snBuilder.Append(DTSSerialNumber.ToString("D10"));
            }
            return snBuilder.ToString();
        }
    }
}
