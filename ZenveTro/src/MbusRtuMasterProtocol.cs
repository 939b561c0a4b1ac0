/*
 * Creates the library's RTU protocol object and stores its handle in mbusHdl. A null handle from
 * the library raises OutOfMemoryException.
 */
using System;
using System.Runtime.InteropServices;

namespace ZenveTro
{
    public class MbusRtuMasterProtocol : MbusSerialMasterProtocol
    {
        [DllImport("libmbusmaster.dll")]
        static extern IntPtr mbusMaster_createRtuProtocol();

        public MbusRtuMasterProtocol()
        {
            mbusHdl = mbusMaster_createRtuProtocol();
            if (IntPtr.Zero.Equals(mbusHdl))
            {
                throw (new OutOfMemoryException("Instanciation of protocol object failed"));
            }
        }

        /// <summary>
        /// The serial settings are only stored in base-class fields here. This constructor never
        /// passes them to the library itself.
        /// </summary>
        public MbusRtuMasterProtocol(string portName, int baudRate, int dataBits, int stopBits, int parity)
        {
            fPortName = portName;
            fBaudRate = baudRate;
            fDataBits = dataBits;
            fStopBits = stopBits;
            fParity = parity;

            mbusHdl = mbusMaster_createRtuProtocol();
            if (IntPtr.Zero.Equals(mbusHdl))
            {
                throw (new OutOfMemoryException("Instanciation of protocol object failed"));
            }
        }

    }
}
