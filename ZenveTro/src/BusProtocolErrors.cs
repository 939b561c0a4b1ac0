/*
 * Turns a numeric status code into readable text with a single switch, and returns a fallback
 * message that carries the number for any code without its own entry.
 */
namespace ZenveTro
{
    /// <summary>
    /// Texts of the status codes that the libmbusmaster functions return: 0 success, 1-2 call
    /// errors, 64-76 port and connection errors, 128-134 protocol errors, 160 plus the exception
    /// code for an exception reply.
    /// </summary>
    public class BusProtocolErrors
    {
        /// <summary>
        /// Static and stateless, so it needs no instance and no call order; every path returns a
        /// string literal or a concatenation, so the result is never null.
        /// </summary>
        public static string getBusProtocolErrorText(int errCode)
        {
            switch (errCode)
            {
                case 0: return "Operation was successful";
                case 1: return "Illegal argument error";
                case 2: return "Illegal state error: the port is not open";
                // Codes 64 and 128 sit at the base of their ranges and name a whole class of
                // errors rather than a single fault.
                case 64: return "I/O error class";
                case 65: return "I/O error";
                case 66: return "Port or socket open error";
                case 67: return "Port is already open";
                case 68: return "TCP/IP connection error";
                case 69: return "Remote peer closed TCP/IP connection";
                case 70: return "Socket library error";
                case 71: return "TCP port is already bound";
                case 72: return "Listen failed";
                case 73: return "File descriptors exceeded";
                case 74: return "No permission to access serial port or TCP port";
                case 75: return "TCP port not available";
                case 76: return "Serial line busy";
                case 128: return "Fieldbus protocol error class";
                case 129: return "Checksum error";
                case 130: return "Invalid frame error";
                case 131: return "Invalid reply error";
                case 132: return "Reply time-out";
                case 133: return "Send time-out";
                case 134: return "Invalid MBAP identifier";
                // 160 is the base of the exception range, so an exception reply's code is 160 plus
                // the Modbus exception code.
                case 160: return "Modbus exception response";
                case 161: return "Illegal function exception response";
                // For example, an exception reply with exception code 2 arrives as 160 + 2 = 162
                // and gives the illegal data address text.
                case 162: return "Illegal data address exception response";
                case 163: return "Illegal data value exception response";
                case 164: return "Slave device failure exception response";
                case 165: return "Acknowledge exception response";
                case 166: return "Slave device busy exception response";
                case 167: return "Negative acknowledge exception response";
                case 168: return "Memory parity error exception response";
                // 169, exception code 9, has no case of its own, so it reaches the default text.
                case 170: return "Gateway path unavailable exception response";
                case 171: return "Gateway target device failed to respond exception response";
                // Any value not listed, including negatives, ends here; errCode 77 returns
                // "Unknown error code 77".
                default: return "Unknown error code " + errCode;
            }
        }
    }
}
