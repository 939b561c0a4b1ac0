/*
 * Holds serial line settings for a master protocol and passes them to the native library when the
 * port is opened. The settings live in protected fields behind public properties, and they take
 * effect only when an openProtocol overload hands them to the native open call along with the
 * inherited handle. The overloads that take arguments store those arguments first, so a later
 * parameterless open reuses them. RS-485 mode is a separate native call on the same handle.
 */
namespace ZenveTro
{
    using System;
    using System.Runtime.InteropServices;

    public abstract class MbusSerialMasterProtocol : MbusMasterFunctions
    {
        #region public constants

        // Data bits.
        public const int SER_DATABITS_7 = 7;
        public const int SER_DATABITS_8 = 8;

        // Stop bits.
        public const int SER_STOPBITS_1 = 1;
        public const int SER_STOPBITS_2 = 2;

        // Parity.
        public const int SER_PARITY_NONE = 0;
        public const int SER_PARITY_ODD = 1;
        public const int SER_PARITY_EVEN = 2;
        #endregion

        #region "member declaration"
        // protected definitions.
        protected String fPortName = "COM1";
        /// <summary>
        /// The defaults are COM1 at 9600 baud with 8 data bits, 1 stop bit and no parity. The
        /// properties store any value as given, and it reaches the native open call unchecked.
        /// </summary>
        protected int fBaudRate = 9600;
        protected int fDataBits = 8;
        protected int fStopBits = 1;
        /// <summary>
        /// This field holds one of the SER_PARITY_ values, and 0 matches SER_PARITY_NONE.
        /// </summary>
        protected int fParity = 0;				// No parity.
        #endregion

        #region External definition for MBUS master library
        [DllImport("libmbusmaster.dll",CharSet = CharSet.Unicode)]
#pragma warning disable IDE1006 // Naming Styles
        private static extern int mbusMaster_openSerialProtocol(IntPtr mbusHdl, String portName, int baudRate, int dataBits, int stopBits, int parity);

        [DllImport("libmbusmaster.dll")]
        private static extern int mbusMaster_enableRs485Mode(IntPtr mbusHdl, int rtsDelay);
#pragma warning restore IDE1006 // Naming Styles
        #endregion

        #region public properties
        public string portName
        {
            get
            {
                return fPortName;
            }
            set
            {
                fPortName = value;
            }
        }

        public int baudRate
        {
            get
            {
                return fBaudRate;
            }
            set
            {
                fBaudRate = value;
            }
        }

        public int dataBits
        {
            get
            {
                return fDataBits;
            }
            set
            {
                fDataBits = value;
            }
        }

        public int stopBits
        {
            get
            {
                return fStopBits;
            }
            set
            {
                fStopBits = value;
            }
        }

        public int parity
        {
            get
            {
                return fParity;
            }
            set
            {
                fParity = value;
            }
        }
        #endregion

        #region public functions. 
        // Open protocol.
        public int openProtocol()
        {
            // This uses the stored settings as they are, and the returned int comes straight from
            // the native library.
            return mbusMaster_openSerialProtocol(mbusHdl, fPortName, fBaudRate, fDataBits, fStopBits, fParity);
        }

        public int openProtocol(String portName, int baudRate)
        {
            // Only the port and baud are replaced here. Data bits, stop bits and parity keep their
            // current values, for example 8, 1 and 0 by default.
            fPortName = portName;
            fBaudRate = baudRate;
            return mbusMaster_openSerialProtocol(mbusHdl, fPortName, fBaudRate, fDataBits, fStopBits, fParity);
        }

        public int openProtocol(String portName, int baudRate, int dataBits, int stopBits, int parity)
        {
            fPortName = portName;
            fBaudRate = baudRate;
            fDataBits = dataBits;
            fStopBits = stopBits;
            fParity = parity;
            return mbusMaster_openSerialProtocol(mbusHdl, fPortName, fBaudRate, fDataBits, fStopBits, fParity);
        }

        // RS-485 support.
        public int enableRs485Mode(int rtsDelay)
        {
            // The RTS delay goes to the native library unchanged, with the result returned as the
            // library reports it.
            return mbusMaster_enableRs485Mode(mbusHdl, rtsDelay);
        }

        #endregion
    }
}
