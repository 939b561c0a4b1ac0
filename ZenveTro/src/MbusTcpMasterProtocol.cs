/// @file MbusTcpMasterProtocol.cs
///
/// Implementation of derived class that uses TCP as network protocol.
///
/// Implementation communicates with the C-language library through an
/// interface DLL and and therefore requires the corresponding library
/// made available through your PATH environment variable.
///
/// NOTE: comments can be extracted from this source file to develop online API documentation
///       using 'doxygen' (see www.doxygen.org)

namespace ZenveTro
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Wraps a native TCP master handle. The host name is kept in managed code and sent only at
    /// open, while the port lives in the native object and is read and written through it.
    /// </summary>
    public class MbusTcpMasterProtocol : MbusMasterFunctions
    {
        #region External C API 
        [DllImport("libmbusmaster.dll")]
#pragma warning disable IDE1006 // Naming Styles
        private static extern IntPtr mbusMaster_createTcpProtocol();

        [DllImport("libmbusmaster.dll", CharSet = CharSet.Unicode)]
        private static extern int mbusMaster_openTcpProtocol(IntPtr mbusHdl, String hostName);

        [DllImport("libmbusmaster.dll")]
        private static extern int mbusMaster_setTcpPort(IntPtr mbusHdl, short portNo);
        [DllImport("libmbusmaster.dll")]
        private static extern short mbusMaster_getTcpPort(IntPtr mbusHdl);
#pragma warning restore IDE1006 // Naming Styles
        #endregion

        #region protected member declaration
        /// <summary>
        /// This is the host sent to the native open call. Changing it reaches the library only when
        /// openProtocol runs again.
        /// </summary>
        protected String fHostName;
        #endregion
        #region public properties
        public string hostName
        {
            get
            {
                return fHostName;
            }
            set
            {
                fHostName = value;
            }
        }

        /// <summary>
        /// Unlike hostName, this property goes straight to the native object through getPort and
        /// setPort, so its value is whatever the library reports.
        /// </summary>
        public short port
        {
            get
            {
                return getPort();
            }
            set
            {
                setPort(value);
            }
        }
        #endregion

        #region
        public MbusTcpMasterProtocol() : base()
        {
            mbusHdl = mbusMaster_createTcpProtocol();
            fHostName = "127.0.0.1";		// Default: localhost.
            // This sets the default port on the new handle. The handle is checked for zero only
            // afterwards, and a zero handle ends construction with an OutOfMemoryException.
            setPort(502);
            if(mbusHdl.Equals(IntPtr.Zero))
            {
                throw new OutOfMemoryException("Instanciation of protocol object failed");
            }
        }

        public MbusTcpMasterProtocol(String hostName, short portNo) : base()
        {
            mbusHdl = mbusMaster_createTcpProtocol();
            fHostName = hostName;
            setPort(portNo);
            if(mbusHdl.Equals(IntPtr.Zero))
            {
                throw new OutOfMemoryException("Instanciation of protocol object failed");
            }
        }
        #endregion
        #region public functions
        // Open protocol.
        public int openProtocol()
        {
            return mbusMaster_openTcpProtocol(mbusHdl, fHostName);
        }

        public int openProtocol(String hostName)
        {
            // The host is stored before opening, so later parameterless opens reuse it, and the
            // port set earlier is kept.
            fHostName = hostName;
            return mbusMaster_openTcpProtocol(mbusHdl, fHostName);
        }

        public int openProtocol(String hostName, short portNo)
        {
            fHostName = hostName;
            // The port is set on the native object first, and then the host is passed to the open
            // call. The return value of setPort is discarded.
            setPort(portNo);
            return mbusMaster_openTcpProtocol(mbusHdl, fHostName);
        }

        public int setPort(short portNo)
        {
            return mbusMaster_setTcpPort(mbusHdl, portNo);
        }

        public Int16 getPort()
        {
            // Ports are carried as signed 16-bit values here, so a port above 32767 can only be
            // set and read back as a negative number.
            return mbusMaster_getTcpPort(mbusHdl);
        }

        #endregion
    }
}
