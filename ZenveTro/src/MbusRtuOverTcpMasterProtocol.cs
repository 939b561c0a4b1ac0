/*
 * Gives the TCP master an RTU-over-TCP handle from the native library and keeps the inherited TCP
 * open and port calls. Its constructors differ from the TCP ones only in the handle they create
 * and the default port, which is 1100 instead of 502.
 */
namespace ZenveTro
{
    using System;
    using System.Runtime.InteropServices;

    public class MbusRtuOverTcpMasterProtocol : MbusTcpMasterProtocol
    {
        #region External definition for mbus master RTU over TCP protocol library

        [DllImport("libmbusmaster.dll")]
#pragma warning disable IDE1006 // Naming Styles
        private static extern IntPtr mbusMaster_createRtuOverTcpProtocol();
#pragma warning restore IDE1006 // Naming Styles

        #endregion

        public MbusRtuOverTcpMasterProtocol() : base()
        {
            // This replaces the handle that the base constructor just created, so every inherited
            // native call acts on the RTU-over-TCP object.
            mbusHdl = mbusMaster_createRtuOverTcpProtocol();
            fHostName = "127.0.0.1";		// Default: localhost.
            setPort(1100);
            if(mbusHdl.Equals(IntPtr.Zero))
            {
                throw new OutOfMemoryException("Instanciation of protocol object failed");
            }
        }

        public MbusRtuOverTcpMasterProtocol(String hostName, short portNumber) : base()
        {
            mbusHdl = mbusMaster_createRtuOverTcpProtocol();
            fHostName = hostName;
            setPort(portNumber);
            if(mbusHdl.Equals(IntPtr.Zero))
            {
                throw new OutOfMemoryException("Instanciation of protocol object failed");
            }
        }
    }
}
