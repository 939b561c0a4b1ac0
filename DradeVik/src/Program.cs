/*
 * Parses the command line, optionally rewrites and saves the stored connection settings, then runs
 * the main form. Main reads the arguments in order: sfc sets a flag and delay, cp= goes to
 * SetCommunicationsParameters, and anything else is taken as a numeric id. That method picks a
 * connection type and delegates to the serial or TCP parser, each ending with SetModbusAddress.
 * All of them write accepted values into the application settings, return true on error, and
 * append to one shared message buffer that Main shows only on failure. The exit code is 0 on a
 * normal run, otherwise 1.
 */
using System;
using System.Linq;
using System.Text;
using System.IO.Ports;
using System.Windows.Forms;

namespace DradeVik
{
    internal static class Program
    {
        /// <summary>
        /// Collects one line per accepted value or error from all the cp helpers. It is static, so
        /// lines from every call in this process accumulate, and Main shows the whole text only
        /// when parsing fails.
        /// </summary>
        static StringBuilder cpParseMessage = new StringBuilder();

        /// <summary>
        /// This application's main entry point.
        /// </summary>
        [STAThread]
        static int Main( string[] args )
        {
            // Both calls come before any form or message box is created, because
            // SetCompatibleTextRenderingDefault throws once a window exists; that is why they
            // precede the help box and the splash screen.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault( false );

            // Stays 0 unless a bare numeric argument is given; 0 together with no sfc argument
            // triggers the splash screen below.
            uint id = 0;

            // Set by an sfc argument; sfcDuration is its delay in seconds, kept within 1 to 30
            // with a fallback of 5.
            bool isSFC = false;
            uint sfcDuration = 0;

            // Expecting no or one command line parameter in the form:
            // [0]cp=<communications parameters>
            // [0]sfc=[delay time]
            // for example: dradevik.exe cp="Serial,COM3,8,Odd,1,42"
            // or: dradevik.exe sfc=5
            if ( args.Length > 0 && args[0].Contains( "?" ) )
            {
                // Only the first argument is checked for a question mark, and it short-circuits
                // everything else, so no settings are touched.
                DisplayUsageHelp();
                return 1;
            }

            // Arguments are handled in order and matched case-insensitively; a later numeric
            // argument overwrites an earlier id.
            foreach ( String arg in args )
            {
                if ( arg.ToLower().StartsWith( "sfc" ) )
                {
                    isSFC = true;
                    // Skips the first four characters, assuming the form sfc=N: sfc=12 yields 12,
                    // while a bare sfc has nothing after the prefix and keeps 0.
                    if ( arg.Length > 4 )
                    {
                        string duration = arg.Substring( 4 );
                        UInt32.TryParse( duration, out sfcDuration );
                    }
                    // A failed parse leaves 0, so sfc=abc, sfc=0 and sfc=45 all end up as 5.
                    if ( sfcDuration == 0 || sfcDuration > 30 ) sfcDuration = 5;
                }
                else if ( arg.ToLower().StartsWith( "cp=" ) )
                {
                    // A true result means an error; the collected messages explain which field
                    // failed, and the application exits without running the form.
                    if ( SetCommunicationsParameters( arg ) )
                    {
                        MessageBox.Show( cpParseMessage.ToString(), "DradeVik CP Paramter Error", MessageBoxButtons.OK, MessageBoxIcon.Error );
                        return 1;
                    }
                }
                else
                {
                    // uint.Parse throws on text that is not a non-negative whole number; this call
                    // sits outside the try block below, so such an exception is not caught here.
                    id = uint.Parse( arg ); // id cannot be negative, but it can equal 0.
                }
            }

            // Now if we still have an ID of zero (0) it means it's the first run
            // after a fresh install, display the splashscreen
            if ( id == 0 && !isSFC ) SplashScreen.ShowSplash( 1000 );

            // Now run the DradeVik Application
            try
            {
                // Blocks until the main form closes; the id, sfc flag and delay are passed through
                // unchanged.
                Application.Run( new DradeVikClass( id, isSFC, sfcDuration ) );
            }
            catch ( Exception exc )
            {
                // Shows the outer message and, when present, one level of inner exception message,
                // then reports failure through exit code 1.
                MessageBox.Show( "An exception occurred while running DradeVik. Details = " +
                    exc.Message + ", " + ( exc.InnerException != null ? exc.InnerException.Message : string.Empty ),
                    "DradeVik Application Run Exception", MessageBoxButtons.OK, MessageBoxIcon.Warning );
                return 1;
            }

            return 0;
        }

        /// <summary>
        /// Builds the usage text line by line and shows it in an information box; Main returns 1
        /// right after it.
        /// </summary>
        static void DisplayUsageHelp()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine( "USAGE:" );
            sb.AppendLine( "  DradeVik [cp=<cp parameters>] [sfc=<sfc parameters>]" );
            sb.AppendLine( "" );
            sb.AppendLine( "where:" );
            sb.AppendLine( "  cp  -  Communications Parameters" );
            sb.AppendLine( "           cp=Serial[,<COM Port>[,<baudrate>" );
            sb.AppendLine( "           [,<data bits>[,<parity>[,<stp bits>" );
            sb.AppendLine( "           [,<Modbus address>]]]]]]" );
            sb.AppendLine( "           Example: cp=Serial,COM3,8,Even,1,123" );
            sb.AppendLine( "" );
            sb.AppendLine( "           cp=TCP[,<IP address>[,<port>[,<timeout>" );
            sb.AppendLine( "           [,<Modbus address>]]]]" );
            sb.AppendLine( "           Example: cp=TCP,192.168.1.2,502,1000,123" );
            sb.AppendLine( "" );
            sb.AppendLine( "           cp=RTUOverTCP[,<IP address>[,<port>[,<timeout>" );
            sb.AppendLine( "           [,<Modbus address>]]]]" );
            sb.AppendLine( "           Example: cp=RTUOverTCP,192.168.1.2,502,1000,123" );
            sb.AppendLine( "" );
            sb.AppendLine( "  sfc - Save Factory Configuration" );
            sb.AppendLine( "           sfc=[<terminate delay time (seconds)>]" );
            sb.AppendLine( "           Example: sfc=5" );
            sb.AppendLine( "" );
            sb.AppendLine( "Exit code: The program will terminate with an exit code of 0" );
            sb.AppendLine( "           if no errors occured. A non-zero exit code " );
            sb.AppendLine( "           indicates an error occured." );
            MessageBox.Show( sb.ToString(), "DradeVik Command Line Usage", MessageBoxButtons.OK, MessageBoxIcon.Information );
        }

        /// <summary>
        /// Returns true on error. The text after cp= is split on commas; element 0 selects the
        /// connection type case-insensitively and the remaining elements go to the matching parser
        /// by position. Settings are saved only if every part succeeded.
        /// </summary>
        static bool SetCommunicationsParameters( string argument )
        {
            bool isError = false;

            // Length 3 is exactly cp= with nothing after it.
            if ( argument.Length > 3 )
            {
                string[] cpParameters = argument.Substring( 3 ).Split( new char[] { ',' } );

                // Split always yields at least one element, so element 0 is empty only for input
                // such as cp=,COM3.
                string connectionTypeParameter = cpParameters.Length > 0 ? cpParameters[0] : string.Empty;
                if ( !string.IsNullOrEmpty( connectionTypeParameter ) )
                {
                    switch ( connectionTypeParameter.ToLower() )
                    {
                        case "serial":
                            {
                                // The connection type is assigned before its fields are validated;
                                // it reaches the stored settings only together with the rest,
                                // through the Save below.
                                DradeVik.Properties.Settings.Default.ConnectionType = "Serial";
                                cpParseMessage.AppendLine( "Connection Type=" + DradeVik.Properties.Settings.Default.ConnectionType );
                                if ( SetSerialCommunicationsParameters( cpParameters ) ) isError = true;
                                break;
                            }
                        case "tcp":
                            {
                                DradeVik.Properties.Settings.Default.ConnectionType = "TCP";
                                cpParseMessage.AppendLine( "Connection Type=" + DradeVik.Properties.Settings.Default.ConnectionType );
                                // TCP and RTUOverTCP share one parser; the flag chooses which set
                                // of host, port and timeout settings it writes.
                                if ( SetTcpCommunicationsParameters( cpParameters, true ) ) isError = true;
                                break;
                            }
                        case "rtuovertcp":
                            {
                                DradeVik.Properties.Settings.Default.ConnectionType = "RTUOverTCP";
                                cpParseMessage.AppendLine( "Connection Type=" + DradeVik.Properties.Settings.Default.ConnectionType );
                                if ( SetTcpCommunicationsParameters( cpParameters, false ) ) isError = true;
                                break;
                            }
                        default:
                            {
                                cpParseMessage.AppendLine( "ERROR - The Connection Type \"" + connectionTypeParameter +
                                    "\" is not recognised; only Serial, TCP, and RTUOverTCP are supported." );
                                isError = true;
                                break;
                            }
                    }
                }
                else
                {
                    cpParseMessage.AppendLine( "ERROR - The Connection Parameters argument does not contain a Connection Type parameter." );
                    isError = true;
                }
            }
            else
            {
                cpParseMessage.AppendLine( "ERROR - The Connection Parameters argument contains no parameters." );
                isError = true;
            }

            // Values accepted before a failing field have already been assigned in memory.
            // Skipping Save keeps them out of the stored settings, and Main exits right after an
            // error.
            if ( !isError )
            {
                DradeVik.Properties.Settings.Default.Save();
                cpParseMessage.AppendLine( "The Connection Parameters were saved." );
            }
            else
            {
                cpParseMessage.AppendLine( "WARNING - The Connection Parameters were not changed." );
            }

            return isError;
        }

        /// <summary>
        /// Reads up to six positional fields after the type: port, baud rate, data bits, parity,
        /// stop bits and Modbus address. An empty or absent field is skipped and its setting left
        /// as is, so cp=Serial,,19200 changes only the baud rate. Every field is checked even after
        /// an earlier error, so all problems are reported at once.
        /// </summary>
        static bool SetSerialCommunicationsParameters( string[] parameters )
        {
            bool isError = false;

            // Index 0 holds the connection type, so the serial fields start at index 1.
            string comPortParameter = parameters.Length > 1 ? parameters[1] : string.Empty;
            string baudRateParameter = parameters.Length > 2 ? parameters[2] : string.Empty;
            string dataBitsParameter = parameters.Length > 3 ? parameters[3] : string.Empty;
            string parityParameter = parameters.Length > 4 ? parameters[4] : string.Empty;
            string stopBitsParameter = parameters.Length > 5 ? parameters[5] : string.Empty;
            string modbusAddressParameter = parameters.Length > 6 ? parameters[6] : string.Empty;

            if ( !string.IsNullOrEmpty( comPortParameter ) )
            {
                bool isHit = false;
                // The port must match one of the names currently reported by the system exactly,
                // including letter case.
                string[] comPorts = SerialPort.GetPortNames();
                foreach ( string port in comPorts )
                {
                    if ( comPortParameter == port ) isHit = true;
                }

                if ( isHit )
                {
                    DradeVik.Properties.Settings.Default.SerialPort = comPortParameter;
                    cpParseMessage.AppendLine( "Serial Port=" + comPortParameter );
                }
                else
                {
                    cpParseMessage.AppendLine( "ERROR - The Serial Port \"" + comPortParameter + "\" is not available." );
                    isError = true;
                }
            }

            if ( !string.IsNullOrEmpty( baudRateParameter ) )
            {
                int baudRate;
                // Any integer is accepted as a baud rate; there is no range check.
                if ( int.TryParse( baudRateParameter, out baudRate ) )
                {
                    DradeVik.Properties.Settings.Default.BaudRate = baudRate;
                    cpParseMessage.AppendLine( string.Format( "Baudrate={0}", baudRate ) );
                }
                else
                {
                    cpParseMessage.AppendLine( "ERROR - The Baudrate \"" + baudRateParameter + "\" is not valid." );
                    isError = true;
                }
            }

            if ( !string.IsNullOrEmpty( dataBitsParameter ) )
            {
                int dataBits;
                if ( int.TryParse( dataBitsParameter, out dataBits ) )
                {
                    if ( dataBits == 7 || dataBits == 8 )
                    {
                        DradeVik.Properties.Settings.Default.DataBits = dataBits;
                        cpParseMessage.AppendLine( string.Format( "Data Bits={0}", dataBits ) );
                    }
                    else
                    {
                        cpParseMessage.AppendLine( "ERROR - The Data Bits specifier of \"" + dataBitsParameter +
                            "\" is not supported; only 7 and 8 are supported." );
                        isError = true;
                    }
                }
                else
                {
                    cpParseMessage.AppendLine( "ERROR - The Data Bits specifier of \"" + dataBitsParameter + "\" is not valid." );
                    isError = true;
                }
            }

            if ( !string.IsNullOrEmpty( parityParameter ) )
            {
                bool isValid = true;
                System.IO.Ports.Parity valueParity = System.IO.Ports.Parity.None;
                // Parity names are compared case-insensitively; only none, odd and even map to a
                // value.
                switch ( parityParameter.ToLower() )
                {
                    case "none":
                        valueParity = System.IO.Ports.Parity.None; break;
                    case "odd":
                        valueParity = System.IO.Ports.Parity.Odd; break;
                    case "even":
                        valueParity = System.IO.Ports.Parity.Even; break;
                    default:
                        isValid = false; break;
                }
                if ( isValid )
                {
                    DradeVik.Properties.Settings.Default.Parity = valueParity;
                    cpParseMessage.AppendLine( "Parity=" + valueParity.ToString() );
                }
                else
                {
                    cpParseMessage.AppendLine( "ERROR - The Parity specifier \"" + parityParameter +
                        "\" is no recognised; only None, Odd and Even are supported." );
                    isError = true;
                }
            }

            if ( !string.IsNullOrEmpty( stopBitsParameter ) )
            {
                // Starts as None so any number other than 1 or 2 falls through the switch and
                // fails the check below; for example 3 is rejected.
                System.IO.Ports.StopBits valueStopBits = System.IO.Ports.StopBits.None;
                int intStopBits;
                if ( int.TryParse( stopBitsParameter, out intStopBits ) )
                {
                    switch ( intStopBits )
                    {
                        case 1:
                            valueStopBits = System.IO.Ports.StopBits.One;
                            break;
                        case 2:
                            valueStopBits = System.IO.Ports.StopBits.Two;
                            break;
                    }
                    if ( valueStopBits == System.IO.Ports.StopBits.One || valueStopBits == System.IO.Ports.StopBits.Two )
                    {
                        DradeVik.Properties.Settings.Default.StopBits = valueStopBits;
                        cpParseMessage.AppendLine( "Stop Bits=" + valueStopBits.ToString() );
                    }
                    else
                    {
                        cpParseMessage.AppendLine( "ERROR - The Stop Bits specifier of \"" + stopBitsParameter +
                        "\" is not supported; only 1 and 2 are supported." );
                        isError = true;
                    }
                }
                else
                {
                    cpParseMessage.AppendLine( "ERROR - The Data Bits specifier of \"" + stopBitsParameter + "\" is not valid." );
                    isError = true;
                }
            }

            // Uses the same Modbus address rules as the TCP path; its error flag is merged into
            // this result.
            if ( SetModbusAddress( modbusAddressParameter ) ) isError = true;

            return isError;
        }

        /// <summary>
        /// Reads up to four positional fields after the type: IP address, port, timeout and Modbus
        /// address, skipping empty ones as the serial parser does. isStandardTcp true writes the
        /// TCP settings and false the RTU-over-TCP settings, while the Modbus address setting is
        /// shared by both.
        /// </summary>
        static bool SetTcpCommunicationsParameters( string[] parameters, bool isStandardTcp )
        {
            bool isError = false;

            string ipAddressParameter = parameters.Length > 1 ? parameters[1] : string.Empty;
            string portParameter = parameters.Length > 2 ? parameters[2] : string.Empty;
            string timeoutParameter = parameters.Length > 3 ? parameters[3] : string.Empty;
            string modbusAddressParameter = parameters.Length > 4 ? parameters[4] : string.Empty;

            if ( !string.IsNullOrEmpty( ipAddressParameter ) )
            {
                // Only dotted IPv4 text passes, so a host name is reported as invalid.
                if ( ValidateIPv4( ipAddressParameter ) )
                {
                    if ( isStandardTcp ) DradeVik.Properties.Settings.Default.HostName = ipAddressParameter;
                    else DradeVik.Properties.Settings.Default.MBRTUOverTCPHostName = ipAddressParameter;
                    cpParseMessage.AppendLine( "IP Address=" + ipAddressParameter );
                }
                else
                {
                    cpParseMessage.AppendLine( "ERROR - The IP Address \"" + ipAddressParameter + "\" is not valid." );
                    isError = true;
                }
            }

            if ( !string.IsNullOrEmpty( portParameter ) )
            {
                ushort port;
                // UInt16 parsing limits the port to 0 through 65535; 70000 fails and is reported
                // as invalid.
                if ( UInt16.TryParse( portParameter, out port ) )
                {
                    if ( isStandardTcp ) DradeVik.Properties.Settings.Default.MBTCPPort = port;
                    else DradeVik.Properties.Settings.Default.MBRTUOverTCPPort = port;
                    cpParseMessage.AppendLine( string.Format( "Port={0}", port ) );
                }
                else
                {
                    cpParseMessage.AppendLine( "ERROR - The Port \"" + portParameter + "\" is not valid." );
                    isError = true;
                }
            }

            if ( !string.IsNullOrEmpty( timeoutParameter ) )
            {
                uint timeout;
                // Any non-negative 32-bit value is accepted; a negative number fails to parse.
                if ( UInt32.TryParse( timeoutParameter, out timeout ) )
                {
                    if ( isStandardTcp ) DradeVik.Properties.Settings.Default.MBTCPTimeout = timeout;
                    else DradeVik.Properties.Settings.Default.MBRTUOverTCPTimeout = timeout;
                    cpParseMessage.AppendLine( string.Format( "Timeout={0}", timeout ) );
                }
                else
                {
                    cpParseMessage.AppendLine( "ERROR - The Timeout of \"" + timeoutParameter + "\" is not valid." );
                    isError = true;
                }
            }

            if ( SetModbusAddress( modbusAddressParameter ) ) isError = true;

            return isError;
        }

        /// <summary>
        /// Returns true on error. An empty field leaves the stored address unchanged; otherwise the
        /// value must parse as an integer from 1 to 255, so 0 and 256 are both rejected.
        /// </summary>
        static bool SetModbusAddress( string modbusAddressParameter )
        {
            bool isError = false;

            if ( !string.IsNullOrEmpty( modbusAddressParameter ) )
            {
                int modbusAddress;
                if ( int.TryParse( modbusAddressParameter, out modbusAddress ) )
                {
                    if ( modbusAddress >= 1 && modbusAddress <= 255 )
                    {
                        DradeVik.Properties.Settings.Default.ModbusAddress = modbusAddress;
                        cpParseMessage.AppendLine( string.Format( "Modbus Address={0}", modbusAddress ) );
                    }
                    else
                    {
                        cpParseMessage.AppendLine( "ERROR - The Modbus Address \"" + modbusAddressParameter + "\" is not valid; only values of 1 to 255 are valid." );
                        isError = true;
                    }
                }
                else
                {
                    cpParseMessage.AppendLine( "ERROR - The Modbus Address \"" + modbusAddressParameter + "\" is not valid." );
                    isError = true;
                }
            }

            return isError;
        }

        static bool ValidateIPv4( string ipString )
        {
            byte tempForParsing;

            if ( String.IsNullOrWhiteSpace( ipString ) )
            {
                return false;
            }

            string[] splitValues = ipString.Split( '.' );
            if ( splitValues.Length != 4 )
            {
                return false;
            }

            // All stops at the first part that fails to parse; tempForParsing only receives the
            // parsed value and is not used afterwards.
            return splitValues.All( r => byte.TryParse( r, out tempForParsing ) );
        }
    }
}
