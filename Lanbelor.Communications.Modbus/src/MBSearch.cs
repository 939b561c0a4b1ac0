/*
 * Scans for Modbus slaves in one of two ways: over serial RTU lines, trying every chosen COM port,
 * parity and baud combination, or over TCP, trying every IPv4 address in a range. BeginSearch
 * opens one master for each combination or address and hands it to findMBAddresses. That method
 * polls each slave address from MBBeginAddress to MBEndAddress, and for slaves that answer it asks
 * recognizedevice to read identification registers. Progress, failures and finds are reported
 * through events whose argument classes are declared below; getEventArgs builds the found-device
 * arguments from the current protocol and the master's serial settings. The shared cancel flag and
 * Master field let Cancel stop the loops and close the active connection.
 */
using System;
using System.Collections.Specialized;
using System.Net;
using System.Net.Sockets;
using ZenveTro;
using Lanbelor.Communications.Modbus.Properties;

namespace Lanbelor.Communications.Modbus
{
    /// <summary>
    /// Holds the search options as public fields and properties that must be filled before
    /// BeginSearch runs; the selection collections start empty, so an RTU search with any of them
    /// empty opens nothing.
    /// </summary>
    public class MBSearch
    {
        #region Private Members          
        /// <summary>
        /// Set by Cancel and cleared at the start of BeginSearch; each loop checks it before its
        /// next step.
        /// </summary>
        private bool cancel;
        private MBProtocol protocol;
        private int rtutimeout;
        private int tcptimeout;
        private int maxtries;
		/// <summary>
		/// The master last handed to findMBAddresses; Cancel closes it and recognizedevice reads
		/// through it.
		/// </summary>
		private MbusMasterFunctions Master;		
        /// <summary>
        /// Begin and end addresses as byte arrays, used only to build the numeric range in
        /// BeginSearch.
        /// </summary>
        private byte[] ipb, ipe;
        /// <summary>
        /// Scratch target for IPAddress.TryParse; its value is replaced on each parse.
        /// </summary>
        private IPAddress testip;
		#endregion

		#region Exposed Props
		/// <summary>
		/// Choices loaded from settings in the constructor; the search itself reads only the
		/// Selections collections below.
		/// </summary>
		public StringCollection BaudOptions;
		public StringCollection ParityOptions;       
		public StringCollection BaudSelections = new StringCollection();
		public StringCollection ParitySelections = new StringCollection();
		public StringCollection ComPortSelections = new StringCollection();
		/// <summary>
		/// IPBeginAddress and IPEndAddress must both parse as addresses for a TCP search to run;
		/// the range includes both ends.
		/// </summary>
		public string IPBeginAddress, IPEndAddress,	IPCurrentAddress; 
        public int RTUTimeout { get { return rtutimeout; } set { rtutimeout = value; } }
		public int TCPTimeout { get { return tcptimeout; } set { tcptimeout = value; } }
		/// <summary>
		/// Slave address range polled, inclusive, on each opened connection; MBCurrentAddress is
		/// set to the last address that counted as found.
		/// </summary>
		public int MBBeginAddress, MBEndAddress, MBCurrentAddress;
		/// <summary>
		/// Holds the device path of the current COM port, with its prefix, or the IP text of the
		/// current TCP connection; error and found events reuse it.
		/// </summary>
		public string PortName;
		public MBProtocol Protocol {	get { return protocol; } set { protocol = value; } }
		#endregion

		#region Events
        /// <summary>
        /// Raised before each open attempt, with RTUEventArgs or TCPEventArgs describing the
        /// settings being tried.
        /// </summary>
        public event EventHandler CommunicationParametersChanged;
		/// <summary>
		/// Raised when opening a port or IP address fails, carrying the library's error text.
		/// </summary>
		public event EventHandler CommunicationError;
        public event EventHandler MBAddressChanged;
        public event EventHandler MBAddressFound;
		public event EventHandler MBSearchCompleted;
		public event EventHandler MBSearchError;		
		#endregion		

		#region Constructor
		/// <summary>
		/// Loads the option lists and both timeouts from application settings, then saves the
		/// settings.
		/// </summary>
		public MBSearch()
		{
            BaudOptions = Settings.Default.BaudOptions;
            ParityOptions = Settings.Default.ParityOptions;
            rtutimeout = Settings.Default.RTUTimeout;
            tcptimeout = Settings.Default.TCPTimeout;
		    Settings.Default.Save();  
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Sets the cancel flag and closes the master currently in use; the loops in BeginSearch
        /// and findMBAddresses see the flag before their next step and end by raising
        /// MBSearchCompleted.
        /// </summary>
        public void Cancel()
		{
			cancel = true;
			if(Master != null)
				 Master.closeProtocol(); 
		}		
        /// <summary>
        /// Runs the whole search synchronously on the caller's thread, raising events as it goes,
        /// and raises MBSearchCompleted when it ends or is cancelled.
        /// </summary>
        public void BeginSearch()
        { 
            maxtries = 0;
            cancel = false;
            protocol = Protocol;
            switch(protocol)
            {
				case MBProtocol.RTU:	
											MbusRtuMasterProtocol RTU = new MbusRtuMasterProtocol();																						
											if(RTU.isOpen()) RTU.closeProtocol(); 											
                                            RTU.setTimeout(rtutimeout);                                           
                                            // Total combinations tried, e.g. 2 ports × 3 parities
                                            // × 4 baud rates gives 24.
                                            maxtries = ComPortSelections.Count * ParitySelections.Count * BaudSelections.Count;
											int stat;
                                            foreach (string C in ComPortSelections)
                                            {
                                                // The Windows device-namespace prefix is added here,
                                                // e.g. COM3 becomes \\.\COM3; RTUEventArgs strips it
                                                // again for display.
                                                PortName = @"\\.\" + C;                                                
                                                foreach (string p in ParitySelections)
	                                            {
	                                                foreach (string b in BaudSelections)                                                    
	                                                {
		                                               if (cancel) 
                                                       { 
                                                           MBSearchCompleted(this, new EventArgs());
                                                           return;
                                                       }                                                    
                                                        // Each baud string must be numeric; Convert.ToInt32
                                                        // throws FormatException otherwise, which ends the
                                                        // search.
                                                        int bbb = Convert.ToInt32(b);
                                                        stat = 0;
					                                    // Only the exact strings Even, None and Odd are
					                                    // matched; the last openProtocol argument is the
					                                    // parity code that getEventArgs maps back (2 Even, 0
					                                    // None, 1 Odd), and 8 is the data-bit count also
					                                    // reported in the event.
					                                    switch (p)
				                                        {
                                                            case "Even":
                                                                {
                                                                    if (CommunicationParametersChanged != null)
                                                                        CommunicationParametersChanged(this, new RTUEventArgs(PortName, 0, "Opening ", bbb, 8, Parity.Even));
                                                                    stat = RTU.openProtocol(PortName, bbb, 8, 1, 2);
                                                                    break;    
                                                                }
                                                            case "None":
                                                                {
                                                                    if (CommunicationParametersChanged != null)
                                                                        CommunicationParametersChanged(this, new RTUEventArgs(PortName, 0, "Opening ", bbb, 8, Parity.None));
                                                                    stat = RTU.openProtocol(PortName, bbb, 8, 1, 0);
                                                                    break;    
                                                                }
                                                            case "Odd":
                                                                {
                                                                    if (CommunicationParametersChanged != null)
                                                                        CommunicationParametersChanged(this, new RTUEventArgs(PortName, 0, "Opening ", bbb, 8, Parity.Odd));
                                                                    stat = RTU.openProtocol(PortName, bbb, 8, 1, 1);
                                                                    break;    
                                                                }
				                                        }
                                                        // On a successful open every slave address is polled
                                                        // before the port is closed and the next combination
                                                        // opened.
                                                        if(stat == 0) 
                                                        {
                                                            findMBAddresses(RTU);
                                                            RTU.closeProtocol();
                                                        }
                                                        else
						                                {
                                                            if(CommunicationError != null)                                                            
									                            CommunicationError(this, new CommunicationErrorArgs(PortName, BusProtocolErrors.getBusProtocolErrorText(stat)));
						                                }
	                                                }
	                                            }
                                                                                                
                                        }						
                                        RTU = null;
					                    break;
				case MBProtocol.TCP:	
                                        MbusTcpMasterProtocol TCP = new MbusTcpMasterProtocol();																						
											if(TCP.isOpen()) TCP.closeProtocol();                                     
                                            TCP.setTimeout(tcptimeout);                                            
											// Each address is turned into a 32-bit number so the
											// range can be walked with an integer counter; an
											// address that does not parse skips the TCP search
											// entirely.
											if(IPAddress.TryParse(IPBeginAddress, out testip)) 
                                            {
                                                ipb = testip.GetAddressBytes();
                                                uint bip = ipbytes2uint(ipb);
                                                testip = uint2IPAddress(bip);                                                
			                                    if(IPAddress.TryParse(IPEndAddress, out testip))
			                                    {
                                                    ipe = testip.GetAddressBytes();
                                                    uint eip = ipbytes2uint(ipe);
                                                    testip = uint2IPAddress(eip);
                                                    maxtries = (int)(eip - bip);
                                                    uint ecip = bip;                                                     
                                                    // The test is inclusive, so both ends are tried; a
                                                    // begin address above the end address tries none.
                                                    while(ecip <= eip)
						                            {
                                                        if(cancel) 
                                                        {
                                                            MBSearchCompleted(this, new EventArgs());
                                                            return;
                                                        }
                                                        // Each counter value is turned back into dotted
                                                        // form, e.g. 167772165 becomes 10.0.0.5.
                                                        IPAddress eip1 = uint2IPAddress(ecip);
							                            if (CommunicationParametersChanged != null)														
								                            CommunicationParametersChanged(this, new TCPEventArgs(eip1.ToString(), 0, "Opening"));								
							                            stat = TCP.openProtocol(eip1.ToString());
							                            if(stat == 0) 
								                        {
									                        // PortName is set only after the open succeeds, so
									                        // the found and error events raised by
									                        // findMBAddresses carry this address.
									                        PortName = eip1.ToString();
									                        findMBAddresses(TCP);
									                        TCP.closeProtocol();								
                                                        }                                                        
							                            else
							                            {
								                            if(CommunicationError != null) 
									                            CommunicationError(this, new CommunicationErrorArgs(eip1.ToString(), BusProtocolErrors.getBusProtocolErrorText(stat)));
							                            }
							                            ecip++;
						                            }
					                            }

				                            }                            					                                       
						                    
                                        TCP = null;
					                    break;
            }
            // On normal completion, MBSearchCompleted is raised between two 20 ms pauses.
            System.Threading.Thread.Sleep(20);
            MBSearchCompleted(this, new EventArgs());            
			System.Threading.Thread.Sleep(20);			
        }
        #endregion

        #region Private Methods
        private uint ipbytes2uint(byte[] ipbytes)
        {   
	        uint result;
	        result=(uint)((ipbytes[0]<<24)+(ipbytes[1]<<16)+(ipbytes[2]<<8)+ipbytes[3]);
	        return(result);
        }
        /// <summary>
        /// Reverses ipbytes2uint: the highest byte becomes the first octet.
        /// </summary>
        private IPAddress uint2IPAddress(uint ipuint)
        {
	        Byte[] ipba = new byte[4];	
	        ipba[3]=(byte)(ipuint);
	        ipba[2]=(byte)(ipuint>>8);
	        ipba[1]=(byte)(ipuint>>16);
	        ipba[0]=(byte)(ipuint>>24);        	        
            IPAddress ip = new IPAddress(ipba);
            return(ip);
        }
		/// <summary>
		/// Polls every slave address in the inclusive range through an already opened master,
		/// pausing 10 ms after each one; a begin address above the end address polls nothing.
		/// </summary>
		private void findMBAddresses(MbusMasterFunctions master)
		{			
			int stat;
            short[] data = new short[1];
			Master = master;
			
			for(int i=MBBeginAddress; i <= MBEndAddress; i++)
			{
                if (cancel) { MBSearchCompleted(this, new EventArgs()); return; }				
				
                if (MBAddressChanged != null) 
                        MBAddressChanged(this, new MBAddressChangedArgs(i));
				
				// Reads into a one-element buffer; only the returned status decides whether a
				// slave is present, and the data is not examined.
				stat = Master.readMultipleRegisters(i, 2, data);
                switch(stat)
				{
					// Status 0 and codes 160 to 164 all count as a slave at address i; only status
					// 0 goes on to recognizedevice, and the other codes report the library's error
					// text as the message.
					case 0 : 
					case 160: 					
					case 161:
					case 162: 
					case 163: 
					case 164: MBCurrentAddress = i;
						
                        string message;
                        
						if(stat == 0)
						{
							message = recognizedevice(i);
						}
						else
						{
							message = BusProtocolErrors.getBusProtocolErrorText(stat);
						}
						// MBAddressFound is raised only when a subscriber is attached.
						if (MBAddressFound != null)
							MBAddressFound(this, getEventArgs(Master, i, message));
                        break;									                      
					// Any other status raises MBSearchError; the reconnect below sits inside the
					// subscriber check, so it runs only when a handler is attached.
					default :  					
					    if(MBSearchError != null)
					    {						    
						    MBSearchError(this, new MBSearchErrorArgs(PortName, i, BusProtocolErrors.getBusProtocolErrorText(stat)));
						    // After any other failure the open master is closed and reopened
						    // before the next address is tried, unless Cancel has closed it.
						    if(protocol == MBProtocol.RTU && !cancel)
						    {
							    // The casts depend on protocol matching the master type that
							    // BeginSearch created.
							    MbusRtuMasterProtocol RTUMaster = (MbusRtuMasterProtocol)master;
							    RTUMaster.closeProtocol();
							    RTUMaster.openProtocol();
						    }
                            if(protocol == MBProtocol.TCP && !cancel) 
						    {
							    MbusTcpMasterProtocol TCPMaster = (MbusTcpMasterProtocol)master;
							    TCPMaster.closeProtocol();
							    TCPMaster.openProtocol();
						    }
					    }							       
						break;
				}
				System.Threading.Thread.Sleep(10);				
			}
		}		
		/// <summary>
		/// Returns text naming the device at address: it reads a block of long registers first and
		/// a serial-number register only if that did not identify the device; the default text is
		/// Device Unknown.
		/// </summary>
		private string recognizedevice(int address)
		{
			int stat;
			string message = "Device Unknown";
			int[] data = new int[8];
            int CvmMiniUid;
			bool identified = false;
			
			// try DTS 305 big register set		
            CvmMiniUid = -1967197176;
			stat = Master.readMultipleLongInts(address, 10001, data);
			if(stat == 0)
			{								
				// data[7] selects the model and data[1] holds the serial number, e.g. data[7] =
				// 105 and data[1] = 4711 gives DTS105 S/N 4711.
				switch(data[7])
				{
					case 305: 	
								message = "DTS305 S/N " + data[1];									                        
								if(data[0] == CvmMiniUid) message += " as CVM-Mini";
								identified = true;
								break;
					case 105: 	
								message = "DTS105 S/N " + data[1];
								identified = true;
								break;
					case 5458772: 	
								message = "DTSSKT S/N " + data[1];
								identified = true;
								break;
					default :
								// An unlisted model whose data[0] matches the constant is named
								// but not marked identified, so the second read still runs and may
								// replace this text.
								if(data[0] == CvmMiniUid)
								{									
									message = "CVM-Mini Device";
								}
								break;
				}	
			}
			else
			{
				message = "Device failure during recognition";	
			}
            //try DTS300 serial number register
			if(!identified)
			{				
				// Reached after an unidentified reply or a failed first read; a failure here
				// overwrites any earlier text with the failure message.
				stat = Master.readMultipleLongInts(address, 769, data);
				if(stat == 0)
				{					
					// A data[0] outside this inclusive range leaves the message from the first
					// attempt unchanged.
					if(data[0] >= 199601001 && data[0] <= 201212999)
					{
						message = "DTS300 S/N " + data[0];
					}
					identified = true;
				}
				else
				{					
					message = "Device failure during recognition";
				}
			}
			return message;
		}
        /// <summary>
        /// Builds found-device arguments: TCP gets the IP text held in PortName, and RTU gets
        /// speed, data bits and parity read back from the master.
        /// </summary>
        private EventArgs getEventArgs(MbusMasterFunctions master, int address, string message)
        {
            EventArgs result = null;
            if (protocol == MBProtocol.TCP)
            {
                result = new TCPEventArgs(PortName, address, message);
            }
            if (protocol == MBProtocol.RTU)
            {
                int speed = 0, databits = 0;
                Parity parity = Parity.Even;
                MbusRtuMasterProtocol master1 = (MbusRtuMasterProtocol)master; 
                speed = master1.baudRate;
                int db = master1.dataBits;
                // Only 7 or 8 data bits are passed on; any other count is reported as 0.
                switch(db)
                {
                    case 7: databits = 7;
                        break;
                    case 8: databits = 8;
                        break;
                    default: break;                    
                }
                // Parity codes 0, 1 and 2 map to None, Odd and Even; an unknown code keeps the
                // Even default.
                switch(master1.parity)
                {
	                case 0: parity = Parity.None;
                        break;
                    case 2: parity = Parity.Even;
                        break;
                    case 1: parity = Parity.Odd;
                        break;
                }
                result = new RTUEventArgs(PortName, address, message, speed, databits, parity);
            }
            return result;
        }
        #endregion
    }    
    #region Search Event Args
    /// <summary>
    /// Carries the slave address about to be polled.
    /// </summary>
    public class MBAddressChangedArgs : EventArgs
	{
	  private int mbaddress;        	
      public int MBAddress { get { return mbaddress; } }      

      public MBAddressChangedArgs(int MBAddress)
	  {
		  mbaddress = MBAddress;		  			
	  }
	}

	/// <summary>
	/// Reported when a port or IP address cannot be opened; Port holds the port path or the IP
	/// text.
	/// </summary>
	public class CommunicationErrorArgs : EventArgs
	{
	  private string port;
      private string message;

      public string Port { get { return port; } }
      public string Message { get { return message; } }
      
      public CommunicationErrorArgs(string Port, string Message)
	  {
		  port = Port;
		  message = Message;
	  }
	}

	/// <summary>
	/// Reported when a slave address returns a status not treated as found.
	/// </summary>
	public class MBSearchErrorArgs : EventArgs
	{
	  private string port;
	  private int mbaddress;
      private string message;

      public string Port { get { return port; } }
      public int MBAddress { get { return mbaddress; } }
      public string Message { get { return message; } }

      public MBSearchErrorArgs(string Port, int MBAddress, string Message)
	  {
		  port = Port;
		  mbaddress = MBAddress;
		  message = Message;
	  }
	}
    /// <summary>
    /// Protocol is fixed to TCP; used both for open attempts, with address 0, and for found
    /// devices.
    /// </summary>
    public class TCPEventArgs : EventArgs, MBEventArgs
    {
        private MBProtocol protocol = MBProtocol.TCP;
        private string ipaddress;
        private int mbaddress;
        private string message;

        public MBProtocol Protocol { get { return protocol; } }
        public int MBAddress { get { return mbaddress; } }
        public string Message { get { return message; } }
        public string IPAddress { get { return ipaddress; } }       

        public TCPEventArgs(string IPAddress, int MBAddress, string Message)
        {            
            ipaddress = IPAddress;
            mbaddress = MBAddress;
            message = Message;
        }
    }
    public class RTUEventArgs : EventArgs, MBEventArgs
    {
        /// <summary>
        /// Never assigned, so Protocol reports the enum default, RTU.
        /// </summary>
        private MBProtocol protocol;
        private int mbaddress;
        private string message;        
        private string port;
        private int baud, bits;
        private Parity parity;

        public MBProtocol Protocol { get { return protocol; } }
        public int MBAddress { get { return mbaddress; } }
        public string Message { get { return message; } }
        public string COMPort {  get { return port; } }
        public int Baud { get { return baud; } }
        public int Bits { get { return bits; } }
        public Parity Parity { get { return parity; } }
        public RTUEventArgs(string COMPort, int MBAddress, string Message, int BaudRate, int DataBits, Parity par)
        {          
            // Strips the four-character device prefix, e.g. \\.\COM3 becomes COM3; Substring(4)
            // removes the first four characters, so the prefix is expected at the start.
            if (COMPort.Contains(@"\\.\"))
            {
                port = COMPort.Substring(4);
            }
            else
            {
                port = COMPort;
            }
            mbaddress = MBAddress;            
            message = Message;
            baud = BaudRate;
            bits = DataBits;
            parity = par;
        }
    }

    /// <summary>
    /// Lets handlers read protocol, slave address and message from either argument type without
    /// knowing which one was raised.
    /// </summary>
    public interface MBEventArgs
    {
        MBProtocol Protocol { get;}
        int MBAddress  {get;}
        string Message { get;}                        
    }   
    #endregion
    /// <summary>
    /// Display parity, distinct from the numeric codes the serial master uses.
    /// </summary>
    public enum Parity { None, Odd, Even }
    public enum MBProtocol { RTU, TCP }
}
