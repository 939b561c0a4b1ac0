/*
 * Collects Modbus scan settings for serial (RTU) or network (TCP) probing, passes them to an
 * MBSearch object, and runs that search on a separate worker thread. The search raises its events
 * on that worker thread. The handlers update the progress counters and call the set* and insertRow
 * helpers, and each helper re-posts itself to the UI thread through BeginInvoke whenever
 * InvokeRequired is true. Found devices become rows in a DataTable that is bound to the results
 * grid. The expected probe count (maxtries) is computed when the scan starts, and currenttries
 * advances as events arrive. Cancelling or closing the form calls Cancel on the search, then joins
 * the worker thread, and aborts it if it is still running.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Windows.Forms;
using System.Threading;
using Lanbelor.Communications.Modbus.Properties;

using System.Net;
using System.Net.Sockets;

using System.Data;
using System.Security.Permissions;

namespace Lanbelor.Communications.Modbus
{
    /// <summary>
    /// Delegate signatures that the set* and insertRow helpers use to queue themselves onto the UI
    /// thread; each one matches the parameter list of the helper that creates it.
    /// </summary>
    delegate void setStatusMBAddressChangedCallback(int MBAddress);
    delegate void insertRowCallback(string port, int mbaddress, string message);
    delegate void setProgressCallback(int counter);
    delegate void setProgressMaximumCallback(int max);
    delegate void setSearchCompleteCallback();
    delegate void setCommunicationErrorCallback(string port, string message);
    delegate void setCommunicationStatusCallback(string portsettings);
    delegate void setStatusMessageCallback(string message);
    delegate void refreshResultsCallback();
    /// <summary>
    /// MBDiscoverer provides a Windows Form to run the MBSearch Object
    /// </summary>
    public partial class MBDiscoverer : Form
    {
        /// <summary>
        /// The one search engine that this form configures before each scan and subscribes to; its
        /// events arrive on the worker thread, not on the UI thread.
        /// </summary>
        MBSearch search = new MBSearch();
        SerialPort com_Port = new SerialPort();
        /// <summary>
        /// dt is held inside ds so that the grid can bind to ds with DataMember "Results";
        /// insertRow adds rows to it on the UI thread.
        /// </summary>
        DataSet ds = new DataSet();
        DataTable dt = new DataTable("Results");
        /// <summary>
        /// Worker thread for the current scan; a new one is created on each Start click, and
        /// end_searchThread joins or aborts it.
        /// </summary>
        Thread searchThread;
        /// <summary>
        /// Total number of probes the progress bar expects, computed in btn_Start_Click from the
        /// address range and the port or IP selections.
        /// </summary>
        int maxtries;
        /// <summary>
        /// Probes accounted for so far; the search event handlers advance it from the worker
        /// thread, and btn_Start_Click resets it to zero.
        /// </summary>
        int currenttries;
        
        /// <summary>
        /// Constructs a new MBDiscoverer Form
        /// </summary>
        public MBDiscoverer()
        {
            InitializeComponent();
            // Appends the application's product version to the window title.
            Text = Text + " " + System.Windows.Forms.Application.ProductVersion.ToString();
            //
            //Prepare the datagridview
            //
            ds.Tables.Add(dt);
            // The three typed columns must exist before the grid is bound, because the grid
            // generates its columns from the table and the width settings that follow look those
            // columns up by name.
            DataColumn dcP = new DataColumn("Port");
            dcP.DataType = typeof(string);
            dt.Columns.Add(dcP);
            DataColumn dcA = new DataColumn("Address");
            dcA.DataType = typeof(int);
            dt.Columns.Add(dcA);
            DataColumn dcM = new DataColumn("Message");
            dcM.DataType = typeof(string);
            dt.Columns.Add(dcM);
            dgv_Results.DataSource = ds;
            dgv_Results.DataMember = "Results";
            dgv_Results.Columns["Port"].Width = 150;
            dgv_Results.Columns["Address"].Width = 50;
            dgv_Results.Columns["Message"].Width = 220;
            dgv_Results.Columns["Port"].MinimumWidth = 150;
            dgv_Results.Columns["Address"].MinimumWidth = 50;
            dgv_Results.Columns["Message"].MinimumWidth = 220;
            dgv_Results.Columns["Port"].Frozen = false;
            dgv_Results.Columns["Address"].Frozen = false;
            dgv_Results.Columns["Message"].Frozen = false;
            // Only the Message column sizes itself to its content; Port and Address keep the fixed
            // minimum widths set above.
            dgv_Results.Columns["Message"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dgv_Results.Columns["Message"].Resizable = DataGridViewTriState.True;
            dgv_Results.ScrollBars = System.Windows.Forms.ScrollBars.Vertical; 
            //
            //Set the progress minimum to zero
            //
            tsp_Progress.Minimum = 0;
            //
            //Populate the serial port list boxes for user selections
            //
            lb_COM_Port.Items.AddRange(SerialPort.GetPortNames());
            // The baud and parity entries come from the search object, so any selected entry is
            // exactly a string that btn_Start_Click later copies back into BaudSelections or
            // ParitySelections.
            foreach (string baudoption in search.BaudOptions)
            {
                lb_Baud.Items.Add(baudoption);
            }
            foreach (string parityoption in search.ParityOptions)
            {
                lb_Parity.Items.Add(parityoption);
            }
            //
            //populate the controls with the default values
            //
            rb_MB_RTU.Checked = true;
            // Matches the RTU default, so only the serial group is visible until the TCP button is
            // checked.
            gb_Network.Visible = false;
            gb_Serial.Visible = true;
            //
            //set IP Addresses to defauts
            //
            ipA_IP_Start.Text = Lanbelor.Communications.Modbus.Properties.Settings.Default.IPStartAddress;
            ipA_End.Text = Lanbelor.Communications.Modbus.Properties.Settings.Default.IPEndAddress;
            //
            // set Modbus address selections
            //
            if (Lanbelor.Communications.Modbus.Properties.Settings.Default.MBStartAddress < nUD_MB_Start.Minimum)
            {
                // The saved start address is clamped to the spin box range before it is assigned,
                // because setting Value outside Minimum..Maximum throws; with the range 1..247, a
                // saved 0 loads as 1 and a saved 300 loads as 247.
                Lanbelor.Communications.Modbus.Properties.Settings.Default.MBStartAddress = Convert.ToInt32(nUD_MB_Start.Minimum);
            }
            if (Lanbelor.Communications.Modbus.Properties.Settings.Default.MBStartAddress > nUD_MB_Start.Maximum)
            {
                Lanbelor.Communications.Modbus.Properties.Settings.Default.MBStartAddress = Convert.ToInt32(nUD_MB_Start.Maximum);
            }
            nUD_MB_Start.Value = (decimal)Lanbelor.Communications.Modbus.Properties.Settings.Default.MBStartAddress;
            // The end address is clamped from below by the start value rather than by the spin box
            // minimum, so a saved range of start 10 and end 5 loads as 10..10.
            if (Lanbelor.Communications.Modbus.Properties.Settings.Default.MBEndAddress < nUD_MB_Start.Value)
            {
                Lanbelor.Communications.Modbus.Properties.Settings.Default.MBEndAddress = Convert.ToInt32(nUD_MB_Start.Value);
            }
            if (Lanbelor.Communications.Modbus.Properties.Settings.Default.MBEndAddress > nUD_MB_End.Maximum)
            {
                Lanbelor.Communications.Modbus.Properties.Settings.Default.MBEndAddress = Convert.ToInt32(nUD_MB_End.Maximum);
            }
            nUD_MB_End.Value = (decimal)Lanbelor.Communications.Modbus.Properties.Settings.Default.MBEndAddress;
            // The timeout boxes show the search's current values, and btn_Start_Click parses them
            // back.
            tb_RTUTimeout.Text = search.RTUTimeout.ToString();
            tb_TCPTimeout.Text = search.TCPTimeout.ToString();
            //
            //Setup event handlers
            //
            search.MBAddressFound += new EventHandler(search_MBAddressFound);
            // All of these handlers run on the search thread, which is why each one goes through
            // an InvokeRequired-aware helper before it touches a control.
            search.CommunicationParametersChanged += new EventHandler(search_CommunicationParametersChanged);
            search.MBAddressChanged += new EventHandler(search_MBAddressChanged);
            search.MBSearchError += new EventHandler(search_MBSearchError);
            search.MBSearchCompleted += new EventHandler(search_MBSearchCompleted);
            search.CommunicationError += new EventHandler(search_CommunicationError);
        }

        /// <summary>
        /// When a port combination cannot be used, its whole address range counts as done; for the
        /// range 1..247 this adds 247 to currenttries, so the progress bar skips past the addresses
        /// that were never probed.
        /// </summary>
        void search_CommunicationError(object sender, EventArgs e)
        {
            CommunicationErrorArgs args = (CommunicationErrorArgs)e;
            setCommunicationError(args.Port, args.Message);
            currenttries += search.MBEndAddress - search.MBBeginAddress +1;
            setProgress(currenttries);
        }
        private void setCommunicationError(string port, string message) 
        {
            // When called from the search thread, this queues the same method with the same
            // arguments on the UI thread and returns at once; BeginInvoke does not wait for the
            // update to run.
            if (this.InvokeRequired)
            {
                setCommunicationErrorCallback d = new setCommunicationErrorCallback(setCommunicationError);
                this.BeginInvoke(d, new object[] { port, message });
            }
            else
            {
                tss_Port.Text = port;
                tss_Message.Text = message;
                tss_PrevMBAdd.Text = "";
                tss_MBAddress.Text = "";
            }
        }

        /// <summary>
        /// Async result of the last call that setSearchComplete posted, kept so that the completion
        /// handler can wait on it.
        /// </summary>
        IAsyncResult ias;
        /// <summary>
        /// Runs on the search thread: it fills the progress bar, posts the completion update, and
        /// then calls EndInvoke on ias. EndInvoke blocks until the UI thread has run
        /// setSearchComplete, including until the user dismisses its message box.
        /// </summary>
        void search_MBSearchCompleted(object sender, EventArgs e)
        {
            currenttries = maxtries;
            setProgress(currenttries);
            setSearchComplete();
            int i = 5;
            do
            {
                this.EndInvoke(ias);
                Thread.Sleep(10);
                i--;
            } while (ias.IsCompleted == false && i > 0);
            if (i > 5)
            {
                MessageBox.Show("Timed out ending search");
            }
        }
        private void setSearchComplete()
        {
            if (this.InvokeRequired)
            {
                setSearchCompleteCallback d = new setSearchCompleteCallback(setSearchComplete);
                ias = this.BeginInvoke(d);
            }
            else
            {
                // Keeps the last probed address visible as the previous address after the scan
                // ends.
                tss_PrevMBAdd.Text = tss_MBAddress.Text;
                tss_Message.Text = "Search completed";
                this.Cursor = System.Windows.Forms.Cursors.Default;
                btn_Start.Enabled = true;
                btn_Start.Visible = true;
                // The start and cancel buttons share the same location, so whichever one is
                // visible and in front is the one the user sees.
                btn_Start.BringToFront();
                btn_Cancel.Visible = false;
                dgv_Results.PerformLayout();
                MessageBox.Show("Search completed");
            }
        }

        /// <summary>
        /// Each search error counts as one completed probe and replaces the status message with the
        /// error text.
        /// </summary>
        void search_MBSearchError(object sender, EventArgs e)
        {
            MBSearchErrorArgs args = (MBSearchErrorArgs)e;
            currenttries++;
            setProgress(currenttries);
            setStatusMessage(args.Message);
        }

        void search_MBAddressChanged(object sender, EventArgs e)
        {
            MBAddressChangedArgs args = (MBAddressChangedArgs)e;
            setMBAddressChanged(args.MBAddress);
        }
        /// <summary>
        /// A negative address clears both address labels; btn_Start_Click and
        /// btn_ClearResults_Click pass -1 for this. Otherwise the current value moves to the
        /// previous label: if 5 is showing and 6 arrives, the labels show previous 5 and current 6.
        /// </summary>
        private void setMBAddressChanged(int MBAddress)
        {
            if (this.InvokeRequired)
            {
                setStatusMBAddressChangedCallback d = new setStatusMBAddressChangedCallback(setMBAddressChanged);
                this.BeginInvoke(d, new object[] { MBAddress });
            }
            else
            {
                if (MBAddress < 0)
                {
                    tss_PrevMBAdd.Text = "";
                    tss_MBAddress.Text = "";
                }
                else
                {
                    tss_PrevMBAdd.Text = tss_MBAddress.Text;
                    tss_MBAddress.Text = MBAddress.ToString();
                }
            }
        }

        /// <summary>
        /// Repaints the grid on the UI thread after insertRow adds a row; because BeginInvoke calls
        /// are run in the order they are queued, the refresh runs after the insert that was queued
        /// just before it.
        /// </summary>
        private void refreshResults()
        {
            if (this.InvokeRequired)
            {
                refreshResultsCallback d = new refreshResultsCallback(refreshResults);
                this.BeginInvoke(d, null);
            }
            else
            {
                try
                {
                    if (dgv_Results.InvokeRequired)
                    {
                        MessageBox.Show("Help another Invoke is required");
                    }
                    lock (dt)
                    {
                        dgv_Results.Refresh();
                    }
                }
                catch (Exception res)
                {
                    MessageBox.Show(res.Message);
                }
            }
        }

        /// <summary>
        /// Builds the port text for the status bar, in the form COM port, colon, baud, comma,
        /// parity for RTU, or the bare IP address for TCP; any other protocol produces an empty
        /// string.
        /// </summary>
        void search_CommunicationParametersChanged(object sender, EventArgs e)
        {
            string portsettings = "";
            MBEventArgs args = (MBEventArgs)e;
            if (args.Protocol == MBProtocol.RTU)
            {
                RTUEventArgs rargs = (RTUEventArgs)args;
                portsettings = rargs.COMPort + ":" + rargs.Baud.ToString() + "," + rargs.Parity.ToString();
            }
            if (args.Protocol == MBProtocol.TCP)
            {
                TCPEventArgs targs = (TCPEventArgs)args;
                portsettings = targs.IPAddress;
            }
            setCommunicationParametersStatus(portsettings);
        }

        /// <summary>
        /// Clears the address and message labels whenever the port changes, so they start fresh for
        /// the new combination.
        /// </summary>
        private void setCommunicationParametersStatus(string portsettings)
        {
            if (this.InvokeRequired)
            {
                setCommunicationStatusCallback d = new setCommunicationStatusCallback(setCommunicationParametersStatus);                
                BeginInvoke(d, new object[] { portsettings });
            }
            else
            {
                tss_Port.Text = portsettings;
                tss_MBAddress.Text = "";
                tss_PrevMBAdd.Text = "";
                tss_Message.Text = "";
            }
        }

        /// <summary>
        /// Sets the bar position on the UI thread; the counter comes from currenttries, or from 0
        /// when results are cleared.
        /// </summary>
        private void setProgress(int counter)
        {
            if (this.InvokeRequired)
            {
                setProgressCallback d = new setProgressCallback(setProgress);
                BeginInvoke(d, new object[] { counter });                
            }
            else
            {
                tsp_Progress.Value = counter;
            }
        }
        /// <summary>
        /// Called from btn_Start_Click with maxtries before the worker thread starts.
        /// </summary>
        private void setProgressMaximum(int max)
        {
            if (this.InvokeRequired)
            {
                setProgressMaximumCallback d = new setProgressMaximumCallback(setProgressMaximum);
                BeginInvoke(d, new object[] { max });                
            }
            else
            {
                tsp_Progress.Maximum = max;
            }

        }

        /// <summary>
        /// Also used to show the expected run time and the text of each found device or error.
        /// </summary>
        private void setStatusMessage(string message)
        {
            if (this.InvokeRequired)
            {
                setStatusMessageCallback d = new setStatusMessageCallback(setStatusMessage);
                BeginInvoke(d, new object[] { message });
            }
            else
            {
                tss_Message.Text = message;
            }
        }

        /// <summary>
        /// Starts the search in it's own thread
        /// </summary>
        void searchStart(object mbsearch)
        {
            // Runs on the worker thread; the argument is the form's search object, passed in
            // through Thread.Start.
            MBSearch search = (MBSearch)mbsearch;
            search.BeginSearch();
        }

        /// <summary>
        /// converts an IP Address into an unsigned integer count
        /// </summary>
        private uint getIPasUInt(IPAddress ipadd)
        {
            uint b4;
            byte[] ipBytes = ipadd.GetAddressBytes();
            b4 = (uint)ipBytes[3];
            b4 |= (uint)ipBytes[2] << 8;
            b4 |= (uint)ipBytes[1] << 16;
            b4 |= (uint)ipBytes[0] << 24;
            return b4;
        }

        /// <summary>
        /// Assigns the found to address as a row in the result datagridview
        /// </summary>
        void search_MBAddressFound(object sender, EventArgs e)
        {
            // Each found device counts as one probe. Its Port column holds the IP address for TCP,
            // or the same COM:baud,parity text that the status bar shows for RTU.
            MBEventArgs args = (MBEventArgs)e;
            currenttries++;
            setProgress(currenttries);
            if (args.Protocol == MBProtocol.TCP)
            {
                TCPEventArgs targs = (TCPEventArgs)args;
                insertRow(targs.IPAddress, targs.MBAddress, targs.Message);
                refreshResults();
                setStatusMessage(targs.Message);
            }
            if (args.Protocol == MBProtocol.RTU)
            {
                string portsettings;
                RTUEventArgs rargs = (RTUEventArgs)args;
                portsettings = rargs.COMPort + ":" + rargs.Baud.ToString() + "," + rargs.Parity.ToString();
                insertRow(portsettings, rargs.MBAddress, rargs.Message);
                refreshResults();
                setStatusMessage(rargs.Message);
            }
        }

        private void insertRow(string port, int mbaddress, string message)
        {
            if (this.InvokeRequired)
            {
                insertRowCallback d = new insertRowCallback(insertRow);
                this.BeginInvoke(d, new object[] { port, mbaddress, message });
            }
            else
            {
                // Runs only on the UI thread, since dt is bound to the grid.
                DataRow dr = dt.NewRow();
                dr["Port"] = port;
                dr["Address"] = mbaddress;
                dr["Message"] = message;
                dt.Rows.Add(dr);
            }
        }

        #region Events
        /// <summary>
        /// Each radio handler hides only its own group when its button becomes unchecked; the
        /// handler for the newly checked button shows the other group.
        /// </summary>
        private void rb_MB_RTU_CheckedChanged(object sender, EventArgs e)
        {
            if (rb_MB_RTU.Checked)
            {
                gb_Serial.Visible = true;
                gb_Network.Visible = false;
            }
            else
            {
                gb_Serial.Visible = false;
            }
        }
        private void rb_MB_TCP_CheckedChanged(object sender, EventArgs e)
        {
            if (rb_MB_TCP.Checked)
            {
                gb_Network.Visible = true;
                gb_Serial.Visible = false;
            }
            else
            {
                gb_Network.Visible = false;
            }
        }
        private void btn_Start_Click(object sender, EventArgs e)
        {
            // The UI switches into the scanning state first, then the chosen settings are saved,
            // and the search is configured before the thread starts.
            btn_Start.Enabled = false;
            btn_Cancel.Visible = true;
            btn_Cancel.BringToFront();
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            setStatusMessage("");
            // -1 clears both Modbus address labels.
            setMBAddressChanged(-1);
            Lanbelor.Communications.Modbus.Properties.Settings.Default.IPStartAddress = ipA_IP_Start.Text;
            Lanbelor.Communications.Modbus.Properties.Settings.Default.IPEndAddress = ipA_End.Text;
            Lanbelor.Communications.Modbus.Properties.Settings.Default.MBStartAddress = Convert.ToInt32(nUD_MB_Start.Value);
            Lanbelor.Communications.Modbus.Properties.Settings.Default.MBEndAddress = Convert.ToInt32(nUD_MB_End.Value);
            Lanbelor.Communications.Modbus.Properties.Settings.Default.Save();
            ParameterizedThreadStart DoSearch = new ParameterizedThreadStart(searchStart);
            searchThread = new Thread(DoSearch);
            search.MBBeginAddress = Convert.ToInt32(nUD_MB_Start.Value);
            search.MBEndAddress = Convert.ToInt32(nUD_MB_End.Value);
            // Starts as the number of addresses; for example, 1..247 gives 247.
            maxtries = search.MBEndAddress - search.MBBeginAddress + 1;
            if (rb_MB_RTU.Checked)
            {
                search.ComPortSelections.Clear();
                foreach (string portname in lb_COM_Port.SelectedItems)
                {
                    search.ComPortSelections.Add(portname);
                }
                // Multiplying by each selection count gives the total number of probes; 247
                // addresses with 2 ports, 3 baud rates and 1 parity gives 1482. An empty selection
                // in any list makes the total 0.
                maxtries *= search.ComPortSelections.Count;
                search.BaudSelections.Clear();
                foreach (string baudoption in lb_Baud.SelectedItems)
                {
                    search.BaudSelections.Add(baudoption);
                }
                maxtries *= search.BaudSelections.Count;
                search.ParitySelections.Clear();
                foreach (string parityselection in lb_Parity.SelectedItems)
                {
                    search.ParitySelections.Add(parityselection);
                }
                maxtries *= search.ParitySelections.Count;
                int rtutimeout;
                // Text that cannot be parsed leaves the search's previous RTU timeout in place.
                if (int.TryParse(tb_RTUTimeout.Text, out rtutimeout))
                {
                    search.RTUTimeout = rtutimeout;
                }
                currenttries = 0;
                setProgress(currenttries);
                setProgressMaximum(maxtries);
                // Integer estimate in seconds; a 100 ms timeout with 1482 probes gives 148.
                int runtime = (search.RTUTimeout * maxtries) / 1000;
                setStatusMessage("Expected time " + runtime.ToString() + " seconds");
                search.Protocol = MBProtocol.RTU;
                
            }
            if (rb_MB_TCP.Checked)
            {
                // If an IP box cannot be parsed, its count stays 0 and the search keeps its
                // earlier address string.
                uint beginip = 0; uint endip = 0;
                IPAddress tmpaddress;
                if (IPAddress.TryParse(ipA_IP_Start.Text, out tmpaddress))
                {
                    beginip = getIPasUInt(tmpaddress);
                    search.IPBeginAddress = ipA_IP_Start.Text;
                }
                if (IPAddress.TryParse(ipA_End.Text, out tmpaddress))
                {
                    endip = getIPasUInt(tmpaddress);
                    search.IPEndAddress = ipA_End.Text;
                }
                int tcptimeout;
                if (int.TryParse(tb_TCPTimeout.Text, out tcptimeout))
                {
                    search.TCPTimeout = tcptimeout;
                }
                
                // For example, 192.168.1.1..192.168.1.10 gives 10 addresses, and with Modbus
                // addresses 1..10 the total is 100. An end address below the start address gives
                // 0.
                long ipcount = (endip >= beginip) ? (long)(endip - beginip) + 1 : 0;
                // The product is computed in long and capped at int.MaxValue, because the progress
                // bar takes an int.
                maxtries = (int)Math.Min(maxtries * ipcount, int.MaxValue);
                setProgressMaximum(maxtries);
                // Computed in long so that a large count multiplied by the timeout cannot overflow
                // before the division.
                long runtime = ((long)search.TCPTimeout * maxtries) / 1000;
                setStatusMessage("Expected time " + runtime.ToString() + " seconds");
                currenttries = 0;
                setProgress(currenttries);
                search.Protocol = MBProtocol.TCP;
               
            }
            // The search object becomes the object parameter of searchStart.
            searchThread.Start(search);
        }
        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            // Stops the worker thread before the buttons are reset, so Start cannot create a
            // second thread while the old one is still running.
            end_searchThread();
            this.Cursor = System.Windows.Forms.Cursors.Default;
            btn_Cancel.Visible = false;
            btn_Start.Enabled = true;
            btn_Start.Visible = true;
        }
        private void btn_ClearResults_Click(object sender, EventArgs e)
        {
            // Removes all result rows and resets the progress bar and every status label.
            dt.Clear();
            setProgress(0);
            setStatusMessage("");
            setCommunicationParametersStatus("");
            setMBAddressChanged(-1);
        }
        private void MBDiscoverer_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stops any scan that is still running so that the worker thread does not outlive the
            // form.
            if (search != null)
            {
                end_searchThread();
            }
        }

        private void nUD_MB_Start_ValueChanged(object sender, EventArgs e)
        {
            // Keeps the end address at or above the start address; this handler is attached to the
            // start spin box's Click event. Raising Minimum above the current end value makes the
            // end spin box raise its Value to match.
            nUD_MB_End.Minimum = nUD_MB_Start.Value;
        }

        private void end_searchThread()
        {
            // The join wait is twice the larger of the two timeouts in milliseconds; with RTU 100
            // and TCP 500 it waits up to 1000 ms.
            int timeout = search.RTUTimeout;
            if (search.TCPTimeout > timeout) timeout = search.TCPTimeout;
            search.Cancel();
            // searchThread is null until the first scan starts, so closing the form before any
            // scan skips the join.
            if (searchThread != null)
            {
                bool exited = searchThread.Join(timeout * 2);
                if (exited == false)
                {
                    // Reached only when the thread is still running after the join wait expires.
                    searchThread.Abort();
                }
            }
        }
        #endregion

    }
}
