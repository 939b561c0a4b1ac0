/*
 * A window for configuring, calibrating and testing a metering device over Modbus (shown as "DTS"
 * in its labels). The constructor reads stored paths, loads plug-in controls and the tag and
 * test-result schemas, then opens a serial, TCP or RTU-over-TCP master in mbusConnect and hands it
 * to a DTS305Data reader that polls the device. The reader's status, error and property events
 * arrive in comstatus, commError and dts305_PropertyChanged, which post UI work back with
 * BeginInvoke and keep the opened and connected flags and the menus in step. Menu handlers put one
 * view at a time into the content panel; views that talk to the device directly first stop polling
 * with disableCheckStatus. In factory mode the window can also drive slave instances as a test
 * master, run as a numbered slave behind a WCF service, or save a configuration and close on a
 * timer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ZenveTro;
using ModbusCommon;
using NorvaZa;
using System.Configuration;
using DTSDisplayType;
using System.IO.Ports;
using DTSTesting;
using System.IO;
using System.Reflection;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Xsl;
using System.Net;
using System.Drawing.Imaging;

using Microsoft.Practices.EnterpriseLibrary.Logging;

using DTSCommon;
using System.ServiceModel;
using System.ServiceModel.Description;
using DtsTest2;
using System.Globalization;

namespace DradeVik
{
    public class DradeVikClass : Form
    {
        /// <summary>
        /// Factory mode is on only when the RunMode setting equals this exact string. The
        /// comparison is case-sensitive, so any other value, including an empty one, gives the user
        /// layout, in which the constructor hides the factory, calibrate and test menus.
        /// </summary>
        bool inFactoryMode = DradeVik.Properties.Settings.Default.RunMode == "FaCtOrY19";

        /// <summary>
        /// content is the left panel of splitContainer1 and holds the current view; every menu
        /// handler clears it or adds to it. helpcontent is the right panel, which holds the help
        /// browser.
        /// </summary>
        private Panel content;
        private Panel helpcontent;

        /// <summary>
        /// Text shown in tslbl_ConnStr. mbusConnect builds it from the dialog values, and
        /// setconnstr later rebuilds it from the master object, so its format can change after the
        /// first status event.
        /// </summary>
        private string connstr;
        /// <summary>
        /// Created on the first successful open by setOpen (or by setConnected) and reused after
        /// that with a new address and master. The exit and close handlers set it back to null.
        /// Many handlers use it without a null check, so they need a device to have been opened
        /// first.
        /// </summary>
        private DTS305Data dts305;
        /// <summary>
        /// opened records that the port opened. connected becomes true only at the end of
        /// setConnected, after polling has reported a good exchange. The upload and download menus
        /// follow connected, not opened.
        /// </summary>
        private bool opened = false;
        private bool connected = false;
        /// <summary>
        /// Counts every commError event since start-up and is never reset. Each increment is
        /// written straight into tsslbl_ErrCnt.
        /// </summary>
        private ulong CommErrCnt = 0;
        /// <summary>
        /// Stays true until the first setConnected. That call uses it to run the one full upload,
        /// build the display model and open the monitor, so later reconnects skip all three.
        /// </summary>
        private bool powerup = true;
        /// <summary>
        /// The same DTS305Tags.xml is loaded twice: here as a typed list for the reader and the
        /// configuration controls, and into dstags as a DataSet keyed on Reg32 for the tag pickers
        /// and the tag grid.
        /// </summary>
        private DTS305TagList tags = new DTS305TagList();
        private System.Data.DataSet dstags = new DataSet();
        /// <summary>
        /// Model of the attached display. It is rebuilt from the device's display parameters on
        /// every upload, or from a .dcd file. The Display tab and the display save use it, and it
        /// stays null until one of these has run.
        /// </summary>
        private DTSDisplay display;
        /// <summary>
        /// The serial master is kept across reconnects, so mbusConnect reconfigures the same object
        /// instead of creating a new one each time.
        /// </summary>
        private MbusRtuMasterProtocol mbusRTUSrv;

        /// <summary>
        /// Created only when the constructor runs as a factory slave instance; otherwise it is left
        /// null.
        /// </summary>
        private SlaveServiceClass SlaveService;

        /// <summary>
        /// Hosts SlaveService on a net.tcp endpoint. DTS305Config_FormClosed closes it if it was
        /// created.
        /// </summary>
        private ServiceHost SlaveServiceHost;

        /// <summary>
        /// Holds the TestProc, Test and Result tables from DTSTestResult.xsd. It is shared by the
        /// test editor, the test file menus and the result save.
        /// </summary>
        private DataSet dstest = new DataSet("DTSTestResult");
        private DataSet dstestsets = new DataSet("DSTestSets");
        /// <summary>
        /// The master currently in use, whichever of the three types opened successfully most
        /// recently. It is handed to dts305, and setconnstr reads its type and port fields.
        /// </summary>
        private MbusMasterFunctions mbusSrv;
        private MbusTcpMasterProtocol mbusTCPSrv;
        private MbusRtuOverTcpMasterProtocol mbusRTUOverTCPSrv;

        /// <summary>
        /// Modbus slave address of the device. mbusConnect takes it from the dialog; comstatus
        /// replaces it when the device reports changed communication settings.
        /// </summary>
        int modbusAddress;
        /// <summary>
        /// The RTU timeout and retry counts and the TCP retry count are read once when the form is
        /// built. Changing the settings takes effect only at the next start.
        /// </summary>
        int MBRTUTimeout = DradeVik.Properties.Settings.Default.MBRTUTimeout;
        int MBRTURetries = DradeVik.Properties.Settings.Default.MBRTURetries;
        int MBTCPRetries = DradeVik.Properties.Settings.Default.MBTCPRetries;
        /// <summary>
        /// mbusConnect reads this object's properties on every connect, including the first one at
        /// start-up, before the dialog has ever been shown.
        /// </summary>
        ConnectionSetupDialogClass ConnectionSetupDialog = new ConnectionSetupDialogClass();

        /// <summary>
        /// Prefix for pages inside the compiled help file next to the executable. A page name
        /// follows the "::/" separator; for example, helppath + "VersionHistory.htm" is loaded into
        /// the help browser at start.
        /// </summary>
        string helppath = "mk:@MSITStore:" + Application.StartupPath + @"\DradeVikHelp.chm::/";
        string fqhelpfilename;

        /// <summary>
        /// Each default is the Personal folder plus a trailing backslash. A FileInfo built on it
        /// has an empty Name and the folder as DirectoryName, so the first dialog opens in that
        /// folder with no file name. The constructor replaces a default when the matching setting
        /// is non-empty.
        /// </summary>
        string fqDisplayConfigFilename = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\";
        string fqMeterConfigFilename = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\";
        string fqUserMapFilename = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\";
        const string userfilefilter = "Configuration File(*.dcf)|*.dcf|Display Configuration File(*.dcd)|*.dcd";
        const string factoryfilefilter = "Factory Configuration File(*.dcg)|*.dcg|User Configuration File(*.dcf)|*.dcf|Display Configuration File(*.dcd)|*.dcd|User Map File(*.ump)|*.ump";

        /// <summary>
        /// The test and test-result paths follow the same rule and are written back to the settings
        /// each time a dialog confirms a file.
        /// </summary>
        string fqTestFilePathAndName = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\";
        string fqTestResultFilePathAndName = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\";
        const string TestFileDialogFilter = "Test files (*.mltst)|*.mltst";
        string factoryMeterConfigFilename = Environment.GetFolderPath(Environment.SpecialFolder.Personal)+@"\";

        /// <summary>
        /// The EditTestClass most recently created by displayTest. The slave service handlers call
        /// into it, so a slave must have presented a test before it can run one.
        /// </summary>
        EditTestClass EditTestControl;
        /// <summary>
        /// Set only by Launch Slaves. Once set, monitor and test presentation are also forwarded to
        /// the slaves, and the master's test events call into it.
        /// </summary>
        SlaveControllerClass SlaveController;

        /// <summary>
        /// The constructor stores the executable's version info and the factory flag in this shared
        /// instance.
        /// </summary>
        SharedInfo appinfo = SharedInfo.Instance;
        /// <summary>
        /// Plug-in controls found at start-up by getLoadableUCs. The same instances are moved into
        /// each new Configure tab control rather than recreated.
        /// </summary>
        List<Loadable305UC> loadedUCs = new List<Loadable305UC>();
        /// <summary>
        /// The slave flag is set by the constructor for a non-zero instance number in factory mode;
        /// the master flag is set by Launch Slaves. displayTest reads both to decide which test
        /// events to wire.
        /// </summary>
        bool ThisIsAMasterInstance;
        bool ThisIsASlaveInstance;

        /// <summary>
        /// Set when the start-up connect fails or when comstatus sees status 132. DradeVik_Shown
        /// reads it once to decide whether to offer the Connect dialog.
        /// </summary>
        bool FirstConnectionAttemptAtStartupFailed = false;
        /// <summary>
        /// Passed to every DTS305Data this window creates.
        /// </summary>
        bool enerPowDividerCalculationEnabled = DradeVik.Properties.Settings.Default.EnerPowDividerCalculationEnabled;

        /// <summary>
        /// A comma-separated list of model IDs that IsModelCapable parses to allow two-step
        /// calibration.
        /// </summary>
        private string Calibrate2StepModel = DradeVik.Properties.Settings.Default.Calibrate2StepModel;

        /// <summary>
        /// Exposes the serial master. Setting a non-null object makes the next serial mbusConnect
        /// reconfigure and open that object instead of creating one.
        /// </summary>
        public MbusRtuMasterProtocol MbusRTUSrv
        {
            get { return mbusRTUSrv; }
            set { mbusRTUSrv = value; }
        }

        /// <summary>
        /// SlaveInstance 0 is a normal instance; a non-zero value, used only in factory mode, makes
        /// this a slave and selects its service port. The steps run in a fixed order: stored paths,
        /// plug-ins, culture, designer controls, window handle, factory or slave layout, tag and
        /// test schemas, and last the first connection. That order means events from the reader
        /// find the controls and handle already in place. terminateDelaySeconds applies only when
        /// saveFactoryConfigurationAndTerminate is true.
        /// </summary>
        public DradeVikClass(uint SlaveInstance, bool saveFactoryConfigurationAndTerminate, uint terminateDelaySeconds)
        {
            Logger.Write("DradeVik Begin");
            // An empty setting keeps the Personal-folder default; a non-empty one replaces it with
            // the last path used.
            if (DradeVik.Properties.Settings.Default.DisplayConfigFile != "")
            {
                fqDisplayConfigFilename = DradeVik.Properties.Settings.Default.DisplayConfigFile;
            }
            if (DradeVik.Properties.Settings.Default.MeterConfigFile != "")
            {
                fqMeterConfigFilename = DradeVik.Properties.Settings.Default.MeterConfigFile;
            }
            if (DradeVik.Properties.Settings.Default.FactoryMeterConfigFile != "")
            {
                factoryMeterConfigFilename = DradeVik.Properties.Settings.Default.FactoryMeterConfigFile;
            }
            if (DradeVik.Properties.Settings.Default.UserMapFile != "")
            {
                fqUserMapFilename = DradeVik.Properties.Settings.Default.UserMapFile;
            }
            if (DradeVik.Properties.Settings.Default.TestFilePathAndName != "")
            {
                fqTestFilePathAndName = DradeVik.Properties.Settings.Default.TestFilePathAndName;
            }
            if (DradeVik.Properties.Settings.Default.TestResultFilePathAndName != "")
            {
                fqTestResultFilePathAndName = DradeVik.Properties.Settings.Default.TestResultFilePathAndName;
            }
            //
            getLoadableUCs(ref loadedUCs);
            //
            int Stat;

            // The UI culture is set to the formatting culture before InitializeComponent. Its
            // ComponentResourceManager picks resources by UI culture, so the localized layout
            // follows the regional setting.
            CultureInfo currentCultureBackup = Thread.CurrentThread.CurrentUICulture;
            CultureInfo currentCultureBackup2 = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;

            InitializeComponent();

            // The version info read from the executable file is stored in the shared appinfo,
            // together with the factory flag, for other parts of the program.
            Assembly LoadedAssembly = System.Reflection.Assembly.GetAssembly(typeof(DradeVikClass));
            Module[] Modules = LoadedAssembly.GetModules();
            String fullname = LoadedAssembly.FullName;
            String[] fullnameparts = fullname.Split(',');
            appinfo.FileInfo = FileVersionInfo.GetVersionInfo(LoadedAssembly.Location);
            appinfo.Factory = inFactoryMode;
            appinfo.AppProperties.Add("Factory", inFactoryMode);
            string version = Application.ProductVersion;

            // The content and help panels are captured before any view is added. The help pane
            // starts on the version-history page.
            content = splitContainer1.Panel1;
            helpcontent = splitContainer1.Panel2;
            fqhelpfilename = helppath + "VersionHistory.htm";
            helpBrowser.Url = new Uri(fqhelpfilename);
            // The display-parameter and tag-select toolbar buttons start hidden. In user mode the
            // whole toolbar is hidden below anyway.
            tsbtn_GetDispParams.Visible = false;
            tsbtn_Test.Visible = true;
            tsbtn_SelTag.Visible = false;
            ThisIsAMasterInstance = false;
            ThisIsASlaveInstance = false;

            // Status events and slave requests marshal through InvokeRequired, which stays false
            // until the window has a handle: it is made before polling or the slave service starts.
            CreateHandle();

            //Hide and disable factory tools
            if (!inFactoryMode)
            {
                // User mode removes the calibrate, factory and test menus and the toolbar, and
                // collapses the help pane so the content panel fills the window.
                calibrateToolStripMenuItem.Enabled = false;
                calibrateToolStripMenuItem.Visible = false;
                factoryToolStripMenuItem.Enabled = false;
                factoryToolStripMenuItem.Visible = false;
                testToolStripMenuItem.Enabled = false;
                testToolStripMenuItem.Visible = false;

                tS_Main.Visible = false;

                showToolStripMenuItem.Visible = false;
                showToolStripMenuItem.Checked = false;
                contentsToolStripMenuItem.Visible = false;
                splitContainer1.Panel2.Enabled = false;
                splitContainer1.Panel2.Hide();
                content.Dock = DockStyle.Fill;
            }
            else
            {
                // In factory mode the help pane follows the checked state the designer gave the
                // Show menu item.
                SetHelpPanel();

                // A slave sets up its service here, after CreateHandle, so service requests
                // arriving later can be marshalled to this window.
                if (SlaveInstance != 0)
                {
                    ThisIsASlaveInstance = true;
                    SetupSlaveService(SlaveInstance);
                }
                else
                {
                    SlaveService = null;
                    SlaveServiceHost = null;
                }
            }

            string startup_path = System.Windows.Forms.Application.StartupPath;


            try
            {
                // Setting Reg32 as the primary key lets rows be found by register and fails if two
                // loaded rows share a Reg32. That failure, like a missing file, lands in the catch
                // below.
                tags.ReadXML(startup_path + @"\DTS305Tags.xml");
                dstags.ReadXmlSchema(startup_path + @"\DTS305Tags.xsd");
                dstags.ReadXml(startup_path + @"\DTS305Tags.xml");
                DataColumn c = new DataColumn();
                DataColumn[] pk = new DataColumn[1];
                pk[0] = dstags.Tables["Tag"].Columns["Reg32"];
                dstags.Tables["Tag"].PrimaryKey = pk;

                // TestProcID auto-increments, so the row added by New gets an ID without one being
                // supplied.
                dstest.ReadXmlSchema(startup_path + @"\DTSTestResult.xsd");
                dstest.Tables["TestProc"].Columns["TestProcID"].AutoIncrement = true;

                //Force Validation
                dstest.Tables["Result"].Columns["AbsoluteError"].Expression = "Sample - ExpectedValue";
                // Both are computed columns. For example, Sample 101 with ExpectedValue 100 gives
                // AbsoluteError 1 and RelativeError 1 (percent); the relative value is recomputed
                // whenever either input changes.
                dstest.Tables["Result"].Columns["RelativeError"].Expression = "AbsoluteError / (ExpectedValue) * 100";
                dstest.EnforceConstraints = true;
            }
            catch (Exception ex)
            {

                // Any load failure only shows its message. Construction continues, and tables that
                // were not loaded stay missing for the handlers that use them.
                MessageBox.Show(ex.Message);

            }

            // Make Modbus connection here
            Stat = mbusConnect();

            // A failed first connect leaves the flags cleared and sets the flag that
            // DradeVik_Shown checks.
            if (Stat != 0)
            {
                setNotOpen();
                FirstConnectionAttemptAtStartupFailed = true;
            }
            else
            {
                // After a successful open, the reader is started with its health check on. Its
                // first good status reaches comstatus, which completes the connection through
                // setConnected.
                dts305.readDTSIDInfo();
                dts305.Healthcheck = true;
                dts305.Start();
                dts305.ReadNetworkConfigInfo();
            }
            // The Connect menu is always available, so the user can retry after a failed start.
            this.connectToolStripMenuItem.Visible = true;
            this.connectToolStripMenuItem.Enabled = true;
            this.tsslbl_ErrCnt.Text = "";
            // The product version is appended to the title; for example, version x.y.z adds "
            // (Vx.y.z)".
            Assembly assembly = Assembly.GetAssembly(typeof(DradeVikClass));
            FileVersionInfo fileVersionInfo = FileVersionInfo.GetVersionInfo(assembly.Location);
            System.Text.StringBuilder newTitle = new System.Text.StringBuilder(this.Text);
            newTitle.Append(" (V" + fileVersionInfo.ProductVersion + ")");
            this.Text = newTitle.ToString();

            // The save-and-close only schedules a timer here, so the constructor returns and the
            // first connection can deliver data before the save runs.
            if (saveFactoryConfigurationAndTerminate)
            {
                SaveFactoryConfigurationThenTerminate(terminateDelaySeconds);
            }
        }

        private void SaveFactoryConfigurationThenTerminate(uint terminateDelaySeconds)
        {
            // Called when the application is run with the command line option used by an external Modbus application.
            // After the given delay the settings read from the device are exported to a file in the standard
            // location and format, and then the application terminates. This allows the external application
            // to launch this program, let it do its job, and have it terminate.
            ExternalProcessWarningPanel.Visible = true;
            // The warning panel is brought in front of any view added to the content area.
            ExternalProcessWarningPanel.BringToFront();
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Tick += new EventHandler(DelayForConfigurationDataToBeReadTimer_Tick);
            // The delay is converted to milliseconds; for example, 5 seconds gives an interval of
            // 5000. A delay of 0 gives interval 0, which a Windows Forms timer rejects when the
            // interval is set.
            timer.Interval = (int)terminateDelaySeconds*1000; //expire in x seconds
            timer.Start(); // Enable the timer
        }

        /// <summary>
        /// Fires once in practice: it saves the device configuration without a dialog when a reader
        /// exists, then closes the form. DTS305Config_FormClosed then stops the reader and exits
        /// the application.
        /// </summary>
        void DelayForConfigurationDataToBeReadTimer_Tick(object sender, EventArgs e)
        {
            if (dts305 != null)
            {
                SaveFactoryConfigurationFile(false);
            }
            this.Close();
        }
        /// <summary>
        /// The finalizer runs on the finalizer thread after the form is gone. The close and exit
        /// handlers may already have set dts305 to null, and mbusSrv is null if no connection was
        /// ever set up.
        /// </summary>
        ~DradeVikClass()
        {
            if (dts305 != null) dts305.End();
            if (mbusSrv != null) mbusSrv.closeProtocol();
            dts305 = null;
        }

        #region settings

        /// <summary>
        /// Clears only the two flags. Menus, the reader and polling are left as they are.
        /// </summary>
        void setNotOpen()
        {
            opened = false;
            connected = false;
        }

        /// <summary>
        /// Creates the reader on first use and subscribes all four of its events, or re-points an
        /// existing reader at the current address and master.
        /// </summary>
        void setOpen()
        {
            if (dts305 == null)
            {
                Logger.Write("setOpen Create DTS305Data");
                dts305 = new DTS305Data(mbusSrv, modbusAddress, enerPowDividerCalculationEnabled);
                dts305.Tags = tags;
                dts305.CommStatus += comstatus;
                dts305.CommError += commError;
                dts305.CommProgress += commProgress;
                dts305.PropertyChanged += dts305_PropertyChanged;
            }
            else
            {
                dts305.MBAddress = modbusAddress;
                dts305.MbusSrv = mbusSrv;
                opened = false;
            }
            opened = true;
            // Clearing connected makes the next good status from polling run setConnected again,
            // which re-enables the menus and refreshes the model label.
            if (connected)
            {
                connected = false;
            }
            // enableCheckStatus restarts polling if it was stopped; setconnstr then rewrites the
            // connection label from the master object, which needs mbusSrv to be set.
            enableCheckStatus();
            setconnstr();
        }

        /// <summary>
        /// Only the two model-ID properties are handled; all others are ignored. The reader can
        /// raise this event off the UI thread, so each update is posted with BeginInvoke when
        /// needed.
        /// </summary>
        void dts305_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "T_DTSModel_ID2")
            {

                if (InvokeRequired)
                {
                    SetModelID d = new SetModelID(setModel);
                    BeginInvoke(d, dts305.T_DTSModel_ID2);
                }
                else
                {
                    setModel(dts305.T_DTSModel_ID2);
                }
            }

            if (e.PropertyName == "T_DTSModel_ID1")
            {

                if (InvokeRequired)
                {
                    SetUserMap d = new SetUserMap(setUserMapDownload);
                    BeginInvoke(d, dts305.T_DTSModel_ID1);
                }
                else
                {
                    setUserMapDownload(dts305.T_DTSModel_ID1);
                }
            }
        }

        /// <summary>
        /// Acts only on the transition from connected, so a run of errors disables the device menus
        /// once. It also stops polling, which stays off until a reconnect or a view calls
        /// enableCheckStatus.
        /// </summary>
        void setNotConnected()
        {
            Logger.Write("setNotConnected Begin" + connected.ToString());
            if (connected)
            {
                connected = false;
                uploadFromDTSToolStripMenuItem.Enabled = false;
                downloadToDTSToolStripMenuItem.Enabled = false;
                tsbtn_Upload.Enabled = false;
                tsbtn_Download.Enabled = false;
                monitorToolStripMenuItem.Enabled = false;
                calibrateToolStripMenuItem.Enabled = false;
                disableCheckStatus();
            }
        }

        /// <summary>
        /// Enables the device menus and, if needed, creates a reader that subscribes only the
        /// status and error events. connected is set last, so comstatus can still see it as false
        /// while the first upload runs.
        /// </summary>
        void setConnected()
        {
            uploadFromDTSToolStripMenuItem.Enabled = true;
            downloadToDTSToolStripMenuItem.Enabled = true;
            tsbtn_Upload.Enabled = true;
            tsbtn_Download.Enabled = true;
            monitorToolStripMenuItem.Enabled = true;
            calibrateToolStripMenuItem.Enabled = true;
            if (dts305 == null)
            {
                Logger.Write("setConnected Create DTS305Data");
                dts305 = new DTS305Data(mbusSrv, modbusAddress, enerPowDividerCalculationEnabled);
                dts305.Tags = tags;
                dts305.CommStatus += comstatus;
                dts305.CommError += commError;
            }
            else
            {
                dts305.MBAddress = modbusAddress;
                dts305.MbusSrv = mbusSrv;
            }
            setconnstr();

            // Runs only on the first successful connection. It reads everything from the device,
            // builds the display model if a display is attached, and opens the monitor view.
            if (powerup)
            {
                powerup = false;
                dts305.Upload();
                
                // A non-zero DisplayDetected means a display is attached. A non-zero rc from
                // setTalkParmMBReg means the parameters could not be decoded, so no result map is
                // applied; the display menu is still shown.
                if (dts305.DTSDisplayDetected != 0)
                {
                    display = new DTSDisplay();
                    byte rc = display.setTalkParmMBReg(dts305.DisplayParameters);
                    if (rc == 0)
                    {
                        display.setResultMap(dts305.TalkResMap);
                    }
                    else
                    {
                        MessageBox.Show("Error reading Display Parameters");
                    }
                    downloadToDisplayToolStripMenuItem.Enabled = true;
                    downloadToDisplayToolStripMenuItem.Visible = true;
                }
                else
                {
                    downloadToDisplayToolStripMenuItem.Enabled = false;
                    downloadToDisplayToolStripMenuItem.Visible = false;
                }
                Logger.Write("powerup click monitor");
                monitorToolStripMenuItem_Click(this, new EventArgs());
                Logger.Write("powerup monitor clicked");
            }
            // The model label is refreshed on every connection, not only the first.
            setModel(dts305.T_DTSModel_ID2);

            connected = true;
        }

        /// <summary>
        /// Shows the error text, counts the error, then closes and reopens whichever master the
        /// reader holds. If the reopen succeeds, the flags are updated through setOpen and polling
        /// restarts. If it fails, the flags are cleared and a modal message tells the user to
        /// reconnect from the Connect menu.
        /// </summary>
        void commError(object sender, DTS305CommErrorEventArgs e)
        {
            Logger.Write("commError " + tsslbl_StatusMsg.Text, "Communications", 100, 6000);
            setcommsts(BusProtocolErrors.getBusProtocolErrorText(e.Err), DradeVik.Properties.Resources.commserr);

            CommErrCnt++;
            tsslbl_ErrCnt.Text = CommErrCnt.ToString();

            int Stat;
            // Both TCP variants are handled through the MbusTcpMasterProtocol type and reopened
            // with no arguments.
            if (dts305.MbusSrv.GetType() == typeof(MbusTcpMasterProtocol) || dts305.MbusSrv.GetType() == typeof(MbusRtuOverTcpMasterProtocol))
            {
                MbusTcpMasterProtocol mbusTCPMasterProtocol = (MbusTcpMasterProtocol)dts305.MbusSrv;
                mbusTCPMasterProtocol.closeProtocol();

                //try to reconnect
                Stat = mbusTCPMasterProtocol.openProtocol();
                if (Stat == 0)
                {
                    Logger.Write("commError TCP setOpen", "Communications", 100, 6000);
                    if (InvokeRequired)
                    {
                        SetCommunicationStatus d = new SetCommunicationStatus(setOpen);
                        BeginInvoke(d);
                    }
                    else
                    {
                        setOpen();
                    }
                    setcommsts("TCP Open", DradeVik.Properties.Resources.commserr);

                    //start polling by DTS305Data Task
                    dts305.Start();
                }
                else
                {
                    Logger.Write("commError TCP setNotOpen", "Communications", 100, 6000);
                    if (InvokeRequired)
                    {
                        SetCommunicationStatus d = new SetCommunicationStatus(setNotOpen);
                        BeginInvoke(d);
                    }
                    else
                    {
                        setNotOpen();
                    }
                    setcommsts("TCP Not Open", DradeVik.Properties.Resources.commserr);

                    string msgText = "Network connection not found" + "\r" +
                        "Please ensure that there is a network connection to " + "\r" +
                        "the Modbus/TCP server and then use the Connect menu " + "\r" +
                        "to retry the connection to your device.";
                    MessageBox.Show(msgText, "Communications Error",
                             MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else if (dts305.MbusSrv.GetType() == typeof(MbusRtuMasterProtocol))
            {
                // The serial master is reopened with the port settings it already holds.
                MbusRtuMasterProtocol mbusRTUMasterProtocol = (MbusRtuMasterProtocol)dts305.MbusSrv;
                mbusRTUMasterProtocol.closeProtocol();

                //try to reconnect
                Stat = mbusRTUMasterProtocol.openProtocol();
                if (Stat == 0)
                {
                    Logger.Write("commError RTU setOpen", "Communications", 100, 6000);
                    if (InvokeRequired)
                    {
                        SetCommunicationStatus d = new SetCommunicationStatus(setOpen);
                        BeginInvoke(d);
                    }
                    else
                    {
                        setOpen();
                    }
                    setcommsts("RTU Open", DradeVik.Properties.Resources.commserr);

                    //start polling
                    dts305.Start();
                }
                else
                {
                    Logger.Write("commError RTU setNotOpen", "Communications", 100, 6000);
                    if (InvokeRequired)
                    {
                        SetCommunicationStatus d = new SetCommunicationStatus(setNotOpen);
                        BeginInvoke(d);
                    }
                    else
                    {
                        setNotOpen();
                    }
                    setcommsts("RTU Not Open", DradeVik.Properties.Resources.commserr);

                    string msgText = "COM port not found" + "\r" +
                        "Please ensure that the COM port is present " + "\r" +
                        "and then use the Connect menu " + "\r" +
                        "to retry the connection to your device.";
                    MessageBox.Show(msgText, "Communications Error",
                             MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

        }

        //-------------- comstatus ------------------------------------
        void comstatus(object sender, DTS305CommStatusEventArgs args)
        {
            // lock(this) keeps one status event at a time. The code branches on the status: 0 is
            // good, 5000 and 5001 report changed device communication settings, 132 is a timeout,
            // and any other value counts as a failure, with 69 also triggering a full reconnect.
            Logger.Write("comstatus Begin" + args.Msg, "Communications", 100, 5999);
            lock (this)
            {
                //args.Msg is the message text
                //args.Err is the error

                int Stat;
                if (args.Err == 0)
                {
                    // Only the change from not connected runs setConnected; later good statuses
                    // just refresh the status text.
                    if (!connected)
                    {
                        Logger.Write("comstatus setConnected", "Communications", 100, 6000);
                        if (InvokeRequired)
                        {
                            SetCommunicationStatus d = new SetCommunicationStatus(setConnected);
                            BeginInvoke(d);
                        }
                        else
                        {
                            setConnected();
                        }
                    }
                    setcommsts("Communicating", DradeVik.Properties.Resources.commsok);
                }
                else if (args.Err == 5000)
                {
                    //RTU 485 changed
                    Logger.Write("comstatus RTU changed", "Communications", 100, 5000);
                    tsslbl_StatusMsg.Text = args.Msg;
                    // When CPUSerial2Protocol is not 5, the device's new serial settings are
                    // copied into the stored settings and saved. Parity 0, 1 and 2 map to None,
                    // Odd and Even; any other value keeps the stored parity. StopBits 1 maps to
                    // One and anything else to Two. For example, 19200 baud, parity 2 and stop
                    // bits 1 store 19200, Even and One.
                    if (dts305.CPUSerial2Protocol != 5)
                    {
                        DradeVik.Properties.Settings.Default.BaudRate = (int)dts305.CPUSerial2BaudRate;
                        DradeVik.Properties.Settings.Default.ModbusAddress = (int)dts305.MBAddress;
                        modbusAddress = (int)dts305.MBAddress;
                        if (dts305.CPUSerial2Parity == 0)
                        {
                            DradeVik.Properties.Settings.Default.Parity = System.IO.Ports.Parity.None;
                        }
                        else if (dts305.CPUSerial2Parity == 1)
                        {
                            DradeVik.Properties.Settings.Default.Parity = System.IO.Ports.Parity.Odd;
                        }
                        else if (dts305.CPUSerial2Parity == 2)
                        {
                            DradeVik.Properties.Settings.Default.Parity = System.IO.Ports.Parity.Even;
                        }

                        if (dts305.CPUSerial2StopBits == 1)
                            DradeVik.Properties.Settings.Default.StopBits = System.IO.Ports.StopBits.One;
                        else
                            DradeVik.Properties.Settings.Default.StopBits = System.IO.Ports.StopBits.Two;


                        Logger.Write("comstatus RTU changed Save", "Communications", 100, 5000);
                        DradeVik.Properties.Settings.Default.Save();
                    }
                    setcommsts("RTU changed", DradeVik.Properties.Resources.commserr);
                    setconnstr();
                }
                else if (args.Err == 5001)
                {
                    //TCP changed
                    Logger.Write("comstatus TCP changed", "Communications", 100, 5001);

                    // The new slave address is taken from CPUSerial2Address and used for later
                    // connections. The user is told to check the TCP server side.
                    modbusAddress = (int)dts305.CPUSerial2Address;
                    setcommsts("TCP changed", DradeVik.Properties.Resources.commserr);
                    MessageBox.Show("Communications Settings have been changed." +
                        "\n" + "You may need to change your Modbus/TCP Server settings.");
                    setconnstr();
                }
                else if (args.Err == 132)
                {
                    // Marks the start-up connection as failed and reruns setOpen, which clears
                    // connected and restarts polling if it was stopped.
                    FirstConnectionAttemptAtStartupFailed = true;
                    //refused connection to the TCP modbus driver
                    Logger.Write("comstatus Modbus Timeout", "Communications", 100, 6001);

                    if (InvokeRequired)
                    {
                        SetCommunicationStatus d = new SetCommunicationStatus(setOpen);
                        BeginInvoke(d);
                    }
                    else
                    {
                        setOpen();
                    }
                    setcommsts("MB Timeout", DradeVik.Properties.Resources.commserr);
                }
                else
                {
                    // Any other status disconnects once, shows the reader's message, and then
                    // either reconnects or stays disconnected.
                    if (connected)
                    {
                        Logger.Write("comstatus setNotConnected", "Communications", 100, 6001);
                        if (InvokeRequired)
                        {
                            SetCommunicationStatus d = new SetCommunicationStatus(setNotConnected);
                            BeginInvoke(d);
                        }
                        else
                        {
                            setNotConnected();
                        }
                    }
                    setcommsts(args.Msg, DradeVik.Properties.Resources.commserr);

                    if (args.Err == 69)
                    {
                        //port changed while we are running
                        setcommsts("Closed", DradeVik.Properties.Resources.commserr);
                        // Polling is stopped before mbusConnect reopens the master from the
                        // dialog's current parameters.
                        dts305.Stop();
                        Stat = mbusConnect();
                        if (Stat == 0)
                        {
                            Logger.Write("comstatus setOpen", "Communications", 100, 6002);
                            if (InvokeRequired)
                            {
                                SetCommunicationStatus d = new SetCommunicationStatus(setOpen);
                                BeginInvoke(d);
                            }
                            else
                            {
                                setOpen();
                            }
                            setcommsts("Open", DradeVik.Properties.Resources.commserr);
                        }
                        else
                        {
                            Logger.Write("comstatus setNotConnected", "Communications", 100, 6003);
                            if (InvokeRequired)
                            {
                                SetCommunicationStatus d = new SetCommunicationStatus(setNotConnected);
                                BeginInvoke(d);
                            }
                            else
                            {
                                setNotConnected();
                            }
                            setcommsts("Not Connected", DradeVik.Properties.Resources.commserr);
                        }
                    }
                    else
                    {
                        Logger.Write("comstatus Stop monitoring", "Communications", 100, 6004);
                        if (InvokeRequired)
                        {
                            SetCommunicationStatus d = new SetCommunicationStatus(setNotConnected);
                            BeginInvoke(d);
                        }
                        else
                        {
                            setNotConnected();
                        }
                        setcommsts("Not Connected", DradeVik.Properties.Resources.commserr);
                    }
                }
            }
        }

        /// <summary>
        /// Can be called from the reader's side: the text and image are posted to the UI thread, or
        /// set directly when already on it.
        /// </summary>
        void setcommsts(string msg, Image img)
        {
            if (InvokeRequired)
            {
                SetCommStsInd d = new SetCommStsInd(setcommstatus);
                BeginInvoke(d, new object[] {msg, img});
            }
            else
            {
                setcommstatus(msg, img);
            }

        }
        void commProgress(object sender, DTS305ProgressEventArgs args)
        {
        }

        /// <summary>
        /// pct is the progress value; any value below 100 shows the activity text, and 100 clears
        /// it.
        /// </summary>
        delegate void SetCommProgress(int pct, string msg);
        void setProgress(int pct, string msg)
        {
            tsPBr_CommProgress.Value= pct;
            if (pct < 100)
            {
                tslbl_CommActivity.Text = msg;
            }
            else
            {
                tslbl_CommActivity.Text = "";
            }
        }

        /// <summary>
        /// A parameterless delegate used to post setOpen, setNotOpen, setConnected and
        /// setNotConnected to the UI thread.
        /// </summary>
        delegate void SetCommunicationStatus();

        //-------------- setModel ------------------------------------
        delegate void SetModelID(string model);
        /// <summary>
        /// Builds the label as "DTS " + model + "   S/N: " + serial + "   V" + firmware. A non-zero
        /// device type number adds " - " and its text; for example, model 305 with firmware 3.1
        /// starts "DTS 305   S/N: ".
        /// </summary>
        void setModel(string model)
        {
            tslbl_Model.Text = "DTS " + model;
            if (dts305 != null)
            {
                SerialNumber sn = new SerialNumber();
                sn.DTSModel_ID2 = dts305.DTSModel_ID2;
                sn.DTSSerialNumber = dts305.DTSSerialNumber;
                ToolStripStatusLabel item = tslbl_Model;
                item.Text = item.Text + "   S/N: " + sn + "   V" + dts305.T_DTSFWVersion;
                if (dts305.DTSDeviceTypeNumber != 0)
                {
                    tslbl_Model.Text += (" - " + dts305.T_DTSDeviceTypeNumber);
                }
            }
        }

        delegate void SetUserMap(string model);
        /// <summary>
        /// Only model "305" shows the user-map download menu; every other model hides and disables
        /// it.
        /// </summary>
        void setUserMapDownload(string model)
        {
            if (model == "305")
            {
                downloadUserMapToolStripMenuItem.Enabled = true;
                downloadUserMapToolStripMenuItem.Visible = true;
            }
            else
            {
                downloadUserMapToolStripMenuItem.Enabled = false;
                downloadUserMapToolStripMenuItem.Visible = false;
            }
        }

        #endregion

        //-------------- mbusConnect ------------------------------------
        int mbusConnect()
        {
            // Returns the driver status, 0 for success. Each connection type reuses its own master
            // object and closes it first if it is open. On success, mbusSrv points at the new
            // master and the type's settings are stored. The address and connection label are
            // updated in every case, then setOpen or setNotOpen records the outcome and the
            // settings are saved on success.
            int Stat = 0;

            if (ConnectionSetupDialog.ConnectionType == ConnectionSetupDialogClass.ConnectionTypes.Serial)
            {
                connstr = ConnectionSetupDialog.SerialPort + ", " + ConnectionSetupDialog.BaudRate.ToString();
                // The driver takes 0 for none, 1 for odd and 2 for even. Mark and Space go to the
                // driver as 0 but keep their own letter in the label, and an unknown value falls
                // back to even. Example: COM3, 9600, Even, 8 data bits, one stop bit and address 1
                // give "COM3, 9600,E,8,1 #1".
                int mbusparity; // parity (0==none, 1==odd, 2==even)
                switch (ConnectionSetupDialog.Parity)
                {
                    case System.IO.Ports.Parity.Even:
                        mbusparity = 2;
                        connstr = connstr + ",E";
                        break;
                    case System.IO.Ports.Parity.Mark:
                        mbusparity = 0;
                        connstr = connstr + ",M";
                        break;
                    case System.IO.Ports.Parity.None:
                        mbusparity = 0;
                        connstr = connstr + ",N";
                        break;
                    case System.IO.Ports.Parity.Odd:
                        mbusparity = 1;
                        connstr = connstr + ",O";
                        break;
                    case System.IO.Ports.Parity.Space:
                        connstr = connstr + ",S";
                        mbusparity = 0;
                        break;
                    default:
                        mbusparity = 2;
                        connstr = connstr + ",E";
                        break;
                }

                // Every stop-bit choice except Two goes to the driver as 1, including None and
                // OnePointFive.
                int mbusStop;
                connstr = connstr + "," + ConnectionSetupDialog.DataBits.ToString();
                switch (ConnectionSetupDialog.StopBits)
                {
                    case System.IO.Ports.StopBits.None:
                        mbusStop = 1;
                        connstr = connstr + ",1";
                        break;
                    case System.IO.Ports.StopBits.One:
                        mbusStop = 1;
                        connstr = connstr + ",1";
                        break;
                    case System.IO.Ports.StopBits.OnePointFive:
                        mbusStop = 1;
                        connstr = connstr + ",1";
                        break;
                    case System.IO.Ports.StopBits.Two:
                        mbusStop = 2;
                        connstr = connstr + ",2";
                        break;
                    default:
                        mbusStop = 1;
                        connstr = connstr + ",1";
                        break;
                }

                if (mbusRTUSrv != null)
                {
                    if (mbusRTUSrv.isOpen())
                    {
                        mbusRTUSrv.closeProtocol();
                    }
                    // The port name is given in the Win32 device namespace form, which also
                    // reaches ports numbered above 9.
                    mbusRTUSrv.portName = "\\\\.\\" + ConnectionSetupDialog.SerialPort;
                    mbusRTUSrv.baudRate = (int)ConnectionSetupDialog.BaudRate;
                    mbusRTUSrv.dataBits = (int)ConnectionSetupDialog.DataBits;
                    mbusRTUSrv.stopBits = mbusStop;
                    mbusRTUSrv.parity = mbusparity;
                }
                else
                {
                    mbusRTUSrv = new MbusRtuMasterProtocol("\\\\.\\" + ConnectionSetupDialog.SerialPort, (int)ConnectionSetupDialog.BaudRate, (int)ConnectionSetupDialog.DataBits, mbusStop, mbusparity);
                }
                // Timeout and retries come from the values read at construction. RS-485 mode and a
                // zero poll delay are applied on every connect.
                mbusRTUSrv.setTimeout(MBRTUTimeout);
                mbusRTUSrv.setRetryCnt(MBRTURetries);
                mbusRTUSrv.enableRs485Mode(10);
                mbusRTUSrv.setPollDelay(0);

                // The port is closed before reopening so the new settings take effect.
                if (mbusRTUSrv.isOpen())
                {
                    mbusRTUSrv.closeProtocol();
                }
                Stat = mbusRTUSrv.openProtocol();
                if (Stat == 0)
                {
                    mbusSrv = (MbusMasterFunctions)mbusRTUSrv;
                    DradeVik.Properties.Settings.Default.SerialPort = ConnectionSetupDialog.SerialPort;
                    DradeVik.Properties.Settings.Default.BaudRate = (int)ConnectionSetupDialog.BaudRate;
                    DradeVik.Properties.Settings.Default.DataBits = (int)ConnectionSetupDialog.DataBits;
                    DradeVik.Properties.Settings.Default.StopBits = ConnectionSetupDialog.StopBits;
                    DradeVik.Properties.Settings.Default.Parity = ConnectionSetupDialog.Parity;
                }
                // Status 67 gets its own message; the non-zero status is still returned and
                // handled as a failure below.
                if (Stat == 67)
                {
                    MessageBox.Show("The Serial Port selected is already in use.");
                }
            }
            // TCP settings are stored only after a successful open.
            if (ConnectionSetupDialog.ConnectionType == ConnectionSetupDialogClass.ConnectionTypes.TCP)
            {
                connstr = ConnectionSetupDialog.HostName + ":" + ConnectionSetupDialog.TCPPort.ToString();
                if (mbusTCPSrv != null)
                {
                    if (mbusTCPSrv.isOpen())
                    {
                        mbusTCPSrv.closeProtocol();
                    }
                }
                else
                {
                    mbusTCPSrv = new MbusTcpMasterProtocol();
                }
                mbusTCPSrv.setPollDelay(0);
                mbusTCPSrv.setRetryCnt(MBTCPRetries);
                mbusTCPSrv.setTimeout((int)ConnectionSetupDialog.TCPTimeout);
                // The port is cast to short, so it passes unchanged only up to 32767; for example,
                // 40000 becomes -25536.
                Stat = mbusTCPSrv.openProtocol(ConnectionSetupDialog.HostName, (short)ConnectionSetupDialog.TCPPort);
                if (Stat == 0)
                {
                    mbusSrv = (MbusMasterFunctions)mbusTCPSrv;
                    DradeVik.Properties.Settings.Default.HostName = ConnectionSetupDialog.HostName;
                    DradeVik.Properties.Settings.Default.MBTCPPort = (int)ConnectionSetupDialog.TCPPort;
                    DradeVik.Properties.Settings.Default.MBTCPTimeout = (int)ConnectionSetupDialog.TCPTimeout;
                }
            }
            if (ConnectionSetupDialog.ConnectionType == ConnectionSetupDialogClass.ConnectionTypes.RTUOverTCP)
            {
                connstr = ConnectionSetupDialog.RTUOverTCPHostName + ":" + ConnectionSetupDialog.RTUOverTCPPort.ToString();
                if (mbusRTUOverTCPSrv != null)
                {
                    if (mbusRTUOverTCPSrv.isOpen())
                    {
                        mbusRTUOverTCPSrv.closeProtocol();
                    }
                }
                else
                {
                    mbusRTUOverTCPSrv = new MbusRtuOverTcpMasterProtocol();
                }
                mbusRTUOverTCPSrv.setPollDelay(0);
                mbusRTUOverTCPSrv.setRetryCnt(MBTCPRetries);
                mbusRTUOverTCPSrv.setTimeout((int)ConnectionSetupDialog.RTUOverTCPTimeout);
                // The status text is shown before the open call and is replaced below by the
                // result.
                tsslbl_StatusMsg.Text = "Opening new connection to " + connstr + " ...";
                Stat = mbusRTUOverTCPSrv.openProtocol(ConnectionSetupDialog.RTUOverTCPHostName, (short)ConnectionSetupDialog.RTUOverTCPPort);
                if (Stat == 0)
                {
                    mbusSrv = (MbusMasterFunctions)mbusRTUOverTCPSrv;
                    DradeVik.Properties.Settings.Default.MBRTUOverTCPHostName = ConnectionSetupDialog.RTUOverTCPHostName;
                    DradeVik.Properties.Settings.Default.MBRTUOverTCPPort = (int)ConnectionSetupDialog.RTUOverTCPPort;
                    DradeVik.Properties.Settings.Default.MBRTUOverTCPTimeout = (int)ConnectionSetupDialog.RTUOverTCPTimeout;
                }
            }

            // The address must be set before setOpen, which hands it to the reader; the label ends
            // with " #" and the address.
            modbusAddress = ConnectionSetupDialog.ModbusAddress;
            connstr = connstr + " #" + modbusAddress.ToString();
            tslbl_ConnStr.Text = connstr;
            if (Stat != 0)
            {
                setNotOpen();
                tsslbl_StatusMsg.Text = "Failed to connect " + BusProtocolErrors.getBusProtocolErrorText(Stat);
                tsslbl_StatusMsg.Image = DradeVik.Properties.Resources.commserr;
            }
            else
            {
                setOpen();
                tsslbl_StatusMsg.Text = "Opened";

                tsslbl_StatusMsg.Image = DradeVik.Properties.Resources.commserr;
                DradeVik.Properties.Settings.Default.ModbusAddress = ConnectionSetupDialog.ModbusAddress;
                DradeVik.Properties.Settings.Default.Save();
            }
            return Stat;
        }

        //-------------- inputsToolStripMenuItem1_Click ------------------------------------
        private void inputsToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            calibrateInputsAC();
        }

        private void tSbtnCalibrateInputs_Click(object sender, EventArgs e)
        {
            calibrateInputsAC();
        }

        /// <summary>
        /// Stops polling because the calibration view talks to the device itself. Polling is not
        /// restarted here.
        /// </summary>
        private void calibrateInputsAC()
        {
            Logger.Write("DradeVik calibrateInputsAC Begin");
            clearDisplay();
            disableCheckStatus();
            CalibrateElectricalInputsAC calibratect = new CalibrateElectricalInputsAC();
            calibratect.Dts305 = dts305;
            calibratect.Name = "ceidisp";
            calibratect.Dock = DockStyle.Fill;
            content.Controls.Add(calibratect);
            content.Controls["ceidisp"].BringToFront();
            content.Controls["ceidisp"].Show();
            Logger.Write("DradeVik calibrateInputsAC End");
        }

        private void toolStripMenuItem3_Click(object sender, EventArgs e)
        {
            calibrateInputsDC();
        }

        /// <summary>
        /// Same sequence as the AC calibration, with the DC view under the same control name
        /// "ceidisp".
        /// </summary>
        private void calibrateInputsDC()
        {
            Logger.Write("DradeVik calibrateInputsDC Begin");
            clearDisplay();
            disableCheckStatus();
            CalibrateElectricalInputsDC calibratect = new CalibrateElectricalInputsDC();
            calibratect.Dts305 = dts305;
            calibratect.Name = "ceidisp";
            calibratect.Dock = DockStyle.Fill;
            content.Controls.Add(calibratect);
            content.Controls["ceidisp"].BringToFront();
            content.Controls["ceidisp"].Show();
            Logger.Write("DradeVik calibrateInputsDC End");
        }

        //-------------- monitorToolStripMenuItem_Click ------------------------------------
        private void monitorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Also asks the slaves to show their monitors when this instance is a test master.
            PresentMonitor();

            if (SlaveController != null)
            {
                SlaveController.PresentMonitor();
            }
        }

        /// <summary>
        /// Picks the monitor view from the device type. A model ID equal to the fixed constant gets
        /// the DC view, multi-channel or single; any other device gets the inverter view or the AC
        /// view. Without a reader it shows a message instead.
        /// </summary>
        private void PresentMonitor()
        {
            Logger.Write("Monitor Begin", "General", 1000, 7000);
            clearDisplay();
            Logger.Write("Monitor disableCheckStatus", "General", 1000, 7000);
            if (dts305 != null)
            {
                DTS305Data minValue = dts305;
                DTS305Data maxValue = dts305;
                // One fixed serial number, outside factory mode, disables the File, Configure and
                // DTS menus; any other device turns them back on.
                if (dts305.DTSSerialNumber == 201106001 && !inFactoryMode)
                {

                    fileToolStripMenuItem.Enabled = false;
                    configureToolStripMenuItem.Enabled = false;
                    dTSToolStripMenuItem.Enabled = false;
                }
                else
                {
                    fileToolStripMenuItem.Enabled = true;
                    configureToolStripMenuItem.Enabled = true;
                    dTSToolStripMenuItem.Enabled = true;
                }

                if (dts305.DTSModel_ID2 == 0x44434D)
                {
                    //create DC control
                    if (dts305.MeterIsMultiChannel)
                    {
                        MonitorValuesDC3Phase monitor = new MonitorValuesDC3Phase();
                        monitor.Dtsdata = dts305;
                        monitor.Dtsmindata = minValue;
                        monitor.Dtsmaxdata = maxValue;
                        monitor.Name = "mvdisp";
                        monitor.Dock = DockStyle.Fill;
                        monitor.Factory = inFactoryMode;

                        content.Controls.Add(monitor);
                        content.Controls["mvdisp"].BringToFront();
                        content.Controls["mvdisp"].Show();

                    }
                    else
                    {
                        MonitorValuesDC monitor = new MonitorValuesDC();
                        monitor.Dtsdata = dts305;
                        monitor.Dtsmindata = minValue;
                        monitor.Dtsmaxdata = maxValue;
                        monitor.Name = "mvdisp";
                        monitor.Dock = DockStyle.Fill;
                        monitor.Factory = inFactoryMode;

                        content.Controls.Add(monitor);
                        content.Controls["mvdisp"].BringToFront();
                        content.Controls["mvdisp"].Show();
                    }
                }
                else
                {
                    if (dts305.IsInverterMeter)
                    {
                        MonitorValuesInverter monitor = new MonitorValuesInverter();
                        monitor.Dtsdata = dts305;
                        monitor.Dtsmindata = minValue;
                        monitor.Dtsmaxdata = maxValue;
                        monitor.Name = "mvdisp";
                        monitor.Dock = DockStyle.Fill;
                        monitor.Factory = inFactoryMode;
                        content.Controls.Add(monitor);
                        content.Controls["mvdisp"].BringToFront();
                        content.Controls["mvdisp"].Show();
                    }
                    else
                    {
                        MonitorValuesAC monitor = new MonitorValuesAC();
                        monitor.Dtsdata = dts305;
                        monitor.Dtsmindata = minValue;
                        monitor.Dtsmaxdata = maxValue;
                        monitor.Name = "mvdisp";
                        monitor.Dock = DockStyle.Fill;
                        monitor.Factory = inFactoryMode;
                        content.Controls.Add(monitor);
                        content.Controls["mvdisp"].BringToFront();
                        content.Controls["mvdisp"].Show();
                    }
                }
                // Gives every control in the new view a handle, so the reader's updates are
                // marshalled like the window's own.
                makeHandles(content);
            }
            else
            {
                MessageBox.Show("Monitor is only available if a device is connected");
            }
            Logger.Write("Monitor End", "General", 1000, 7000);
        }

        /// <summary>
        /// Under Mono a control answers InvokeRequired with false until it has a handle, so the
        /// panels of tabs not yet shown took the reader's notifications on its own thread and set
        /// their labels there while the window painted, which left labels unpainted: every control
        /// gets its handle, as on Windows, where they marshal through the window's.
        /// </summary>
        private static void makeHandles(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                // Reading Handle forces the handle to be created; the value is not used. The
                // recursion then goes depth-first into the children.
                IntPtr handle = c.Handle;
                makeHandles(c);
            }
        }

        private void clearDisplay()
        {
            Logger.Write("ClearDisplay Begin", "General", 1000, 7000);
            // Clear takes controls off the panel without disposing them, which is why the plug-in
            // controls can be added again later.
            content.Controls.Clear();
            Logger.Write("ClearDisplay End", "General", 1000, 7000);
        }

        //-------------- Menu_Upload_Click ------------------------------------
        private void uploadFromDTSToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Logger.Write("DradeVik uploadFromDTSToolStripMenuItem_Click Begin");
            if (dts305 != null)
            {
                // Re-reads the whole configuration and rebuilds the display model when a display
                // is attached. The display menu is shown but never hidden here.
                dts305.Upload();
                if (dts305.DTSDisplayDetected != 0)
                {
                    display = new DTSDisplay();
                    byte rc = display.setTalkParmMBReg(dts305.DisplayParameters);
                    if (rc == 0)
                    {
                        display.setResultMap(dts305.TalkResMap);
                    }
                    else
                    {
                        MessageBox.Show("Error reading Display Parameters");
                    }
                    downloadToDisplayToolStripMenuItem.Enabled = true;
                    downloadToDisplayToolStripMenuItem.Visible = true;
                }
            }
            Logger.Write("DradeVik uploadFromDTSToolStripMenuItem_Click End");
        }

        #region Commun

        private void connectionSetupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowConnectionSetupDialog();
        }

        /// <summary>
        /// Does nothing unless the dialog closes with OK. Otherwise it stops polling and waits for
        /// the reader to finish, clears the view and reconnects. The full upload and monitor run
        /// only when the reconnect has left the device connected.
        /// </summary>
        private void ShowConnectionSetupDialog()
        {
            Logger.Write("DradeVik connectionSetupToolStripMenuItem_Click Begin");
            ConnectionSetupDialog.ShowDialog();
            if (ConnectionSetupDialog.DialogResult == DialogResult.OK)
            {
                if (dts305 != null)
                {
                    dts305.Stop();
                    Logger.Write("Connection - wait for Reader Thread", "General", 1000, 7000);
                    // Pumping messages while waiting keeps the window responsive and lets posted
                    // status updates run.
                    while (dts305.Threadbusy)
                    {
                        Application.DoEvents();
                        Thread.Sleep(100);
                    }
                }
                Logger.Write("Connection - Reader Thread stopped", "General", 1000, 7000);

                clearDisplay();

                if (ConnectionSetupDialog.ConnectionType == ConnectionSetupDialogClass.ConnectionTypes.Serial)
                {
                    if (dts305 != null)
                    {
                        // A notice appears only when a serial connection replaces one of the TCP
                        // masters.
                        if (dts305.MbusSrv.GetType() == typeof(MbusTcpMasterProtocol) || dts305.MbusSrv.GetType() == typeof(MbusRtuOverTcpMasterProtocol))
                        {
                            MessageBox.Show("This is a change of communications type");
                        }
                    }
                }
                // connected was cleared here and setOpen leaves it false, so the block below runs
                // only if comstatus's call to setConnected has set it again by that point.
                opened = false;
                connected = false;
                int error = mbusConnect();
                if (error == 0)
                {

                    dts305.readDTSIDInfo();
                    if (connected)
                    {
                        dts305.Upload();
                        if (dts305.DTSDisplayDetected != 0)
                        {
                            display = new DTSDisplay();
                            byte rc = display.setTalkParmMBReg(dts305.DisplayParameters);
                            if (rc == 0)
                            {
                                display.setResultMap(dts305.TalkResMap);
                            }
                            else
                            {
                                MessageBox.Show("Error reading Display Parameters");
                            }
                            downloadToDisplayToolStripMenuItem.Visible = true;
                            downloadToDisplayToolStripMenuItem.Enabled = true;
                        }
                        dts305.Healthcheck = true;
                        dts305.Start();
                        // Called after Start, setOpen clears connected so the next good status
                        // runs setConnected and re-enables the menus.
                        setOpen();
                        Logger.Write("connect click monitor");
                        monitorToolStripMenuItem_Click(this, new EventArgs());
                        Logger.Write("connect monitor clicked");
                    }
                }
                else
                {
                    setNotOpen();
                }
                Logger.Write("DradeVik connectionSetupToolStripMenuItem_Click End");
            }
        }
        #endregion

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The reader is stopped and ended before the views are removed, so no update reaches a
            // control that is going away.
            Logger.Write("DradeVik exitToolStripMenuItem_Click Begin");
            if (dts305 != null)
            {
                dts305.Stop();
                dts305.End();
                dts305 = null;
            }

            splitContainer1.Panel1.Controls.Clear();
            Logger.Write("DradeVik exitToolStripMenuItem_Click End");
            Application.Exit();
        }

        private void DTS305Config_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Same shutdown as Exit, plus closing the slave service host when one exists.
            Logger.Write("DradeVik DTS305Config_FormClosed Begin");
            if (dts305 != null)
            {
                dts305.Stop();
                dts305.End();
                dts305 = null;
            }

            splitContainer1.Panel1.Controls.Clear();
            Logger.Write("DradeVik DTS305Config_FormClosed End");

            if (SlaveServiceHost != null) SlaveServiceHost.Close();

            Application.Exit();
        }

        private void configureToolStripMenuItem_Click(object sender, EventArgs e)
        {
            #region Interrupt DataLogging
            // Configuring stops any running data logging first and tells the user.
            if (dts305 != null && dts305.DataLoggingInProgress)
            {
                dts305.StopDataLogging();
                MessageBox.Show("Selecting this option has cause the data logging to be stopped.");
            }
            #endregion

            Logger.Write("Configure Begin");
            clearDisplay();
            // The current cursor is kept so the factory branch can restore it after its slow
            // reads.
            Cursor currentCursor = Cursor;
            Logger.Write("Configure disableCheckStatus");
            disableCheckStatus();

            // Help switches to the outputs page, and the tab set depends on the mode. Without a
            // reader only a message is shown.
            if (dts305 != null)
            {
                fqhelpfilename = helppath + "ConfigureOutputsAC.htm";
                helpBrowser.Url = new Uri(fqhelpfilename);

                //Different configurations for factory and regular mode. There has to be at least two tabs
                //to enter factory mode. The cofigure tab causes a refresh which will wipe out the factory tab
                if (!inFactoryMode)
                {
                    // User layout tab order: Electrical, Communications, In / Out, Time (only for
                    // firmware 2.91 and later), Other, then Display, User Map, In-Meter Logging
                    // and plug-ins when they apply.
                    TabControl configtabs = new TabControl();
                    configtabs.Selected += configtabs_Selected;

                    AddElectricalSettingsTab(configtabs);
                    AddCommunicationsSettingsTab(configtabs);

                    // Each tab's key equals its text, so the tabs can be found later both by
                    // TabPages[key] and by Controls.Find on the name.
                    configtabs.TabPages.Add("In / Out", "In / Out");

                    AddTimeTab(configtabs);
                    AddOtherSettingsTab(configtabs);
                    configtabs.Name = "Configure";
                    configtabs.Dock = DockStyle.Fill;

                    ConfigureInputsAndOutputs config = new ConfigureInputsAndOutputs();
                    TabPage currntab;
                    currntab = configtabs.TabPages["In / Out"];

                    currntab.Controls.Add(config);
                    config.Dock = DockStyle.Fill;
                    config.AutoSizeMode = AutoSizeMode.GrowAndShrink;
                    config.Tags = tags;
                    config.Dts305 = dts305;
                    configtabs.Dock = DockStyle.Fill;



                    if (dts305.DTSDisplayDetected != 0)
                    {

                        DTSDisplayType.DisplayConfig dispconfig = new DisplayConfig();

                        configtabs.TabPages.Add("Display", "Display");
                        configtabs.TabPages["Display"].Controls.Add(dispconfig);
                        dispconfig.Tags = tags;
                        dispconfig.Display = display;
                        dispconfig.Dts305 = dts305;
                        dispconfig.TagTable = dstags.Tables["Tag"];
                        dispconfig.Hierarchy = "SubGroup,QuantityName,QuantityType,InstanceName";
                        downloadToDisplayToolStripMenuItem.Enabled = true;
                        downloadToDisplayToolStripMenuItem.Visible = true;
                        dispconfig.Dock = DockStyle.Fill;
                        dispconfig.AutoSizeMode = AutoSizeMode.GrowAndShrink;
                    }

                    // Model ID1 305 adds the user-map editor, which reads the map from the device
                    // first, and the in-meter logging tab when the device has it.
                    if (dts305.DTSModel_ID1 == 305) //This is a DTS305
                    {
                        ConfigureUserMap configurema = new ConfigureUserMap();
                        dts305.readUserMap();
                        configurema.Name = "ConfigureUserMap";
                        configurema.Dock = DockStyle.Fill;
                        configurema.Dts305 = dts305;
                        configurema.Tags = tags;
                        configurema.TagTable = dstags.Tables["Tag"];
                        configurema.Hierarchy = "SubGroup,QuantityName,QuantityType,InstanceName";

                        configtabs.TabPages.Add("User Map", "User Map");
                        configtabs.TabPages["User Map"].Controls.Add(configurema);

                        AddInMeterLogging(configtabs);
                    }

                    // Here is where the loadable user control should be instantiated and added
                    foreach (Loadable305UC uc in loadedUCs)
                    {
                        // In the user layout, only plug-ins with category "Configure" and role
                        // "User" get a tab. Adding one to a new tab moves it away from any earlier
                        // tab control.
                        if (uc.Category == "Configure" && uc.Role == "User")
                        {
                            uc.Dts305 = dts305;
                            configtabs.TabPages.Add(uc.TabName, uc.TabName);
                            configtabs.TabPages[uc.TabName].Controls.Add(uc);
                        }
                    }

                    // The panel is emptied again right before the tab control goes in, so the tabs
                    // are the only view shown.
                    clearDisplay();
                    disableCheckStatus();


                    content.Controls.Add(configtabs);
                    configtabs.Refresh();
                }
                else
                {
                    Logger.Write("Configure Check Status disabled");
                    // The factory layout first reads the I/O module type and the function list
                    // under a wait cursor, since the reads are synchronous.
                    Cursor = Cursors.WaitCursor;
                    Logger.Write("Configure readIOM_Type");
                    dts305.readIOM_Type();
                    Logger.Write("Configure readFunctions");
                    int location = dts305.Functions[0].Value[0];
                    dts305.readFunctions();
                    Cursor = currentCursor;
                    Logger.Write("Configure Create Select Control");
                    SelectConfiguration selcon = new SelectConfiguration();
                    selcon.Dts305 = dts305;

                    TabControl configtabs = new TabControl();
                    configtabs.Selected += configtabs_Selected;
                    configtabs.Name = "Configure";

                    AddElectricalSettingsTab(configtabs);
                    AddCommunicationsSettingsTab(configtabs);


                    // The factory layout adds Direct Functions and a Factory tab that holds the
                    // configuration selector. Time and Other follow later, after In / Out.
                    configtabs.TabPages.Add("In / Out", "In / Out");
                    configtabs.TabPages.Add("Direct Functions", "Direct Functions");
                    configtabs.TabPages.Add("Factory", "Factory");
                    configtabs.Dock = DockStyle.Fill;
                    TabPage currntab = configtabs.TabPages["Factory"];

                    currntab.Controls.Add(selcon);
                    selcon.Dock = DockStyle.Fill;
                    selcon.AutoSizeMode = AutoSizeMode.GrowAndShrink;


                    ConfigureInputsAndOutputs config = new ConfigureInputsAndOutputs();

                    currntab = configtabs.TabPages["In / Out"];

                    currntab.Controls.Add(config);

                    AddTimeTab(configtabs);
                    AddOtherSettingsTab(configtabs);



                    config.Dock = DockStyle.Fill;
                    config.AutoSizeMode = AutoSizeMode.GrowAndShrink;
                    config.Tags = tags;
                    config.Dts305 = dts305;

                    DirectFunctionEdit DFEConfig = new DirectFunctionEdit();
                    DFEConfig.Dock = DockStyle.Fill;
                    DFEConfig.AutoSizeMode = AutoSizeMode.GrowAndShrink;
                    DFEConfig.Dts305 = dts305;

                    currntab = configtabs.TabPages["Direct Functions"];
                    currntab.Controls.Add(DFEConfig);



                    if (dts305.DTSDisplayDetected != 0)
                    {

                        DTSDisplayType.DisplayConfig dispconfig = new DisplayConfig();

                        configtabs.TabPages.Add("Display", "Display");
                        configtabs.TabPages["Display"].Controls.Add(dispconfig);
                        dispconfig.Tags = tags;
                        dispconfig.Display = display;
                        dispconfig.Dts305 = dts305;
                        dispconfig.TagTable = dstags.Tables["Tag"];
                        dispconfig.Hierarchy = "SubGroup,QuantityName,QuantityType,InstanceName";

                        downloadToDisplayToolStripMenuItem.Visible = true;
                        downloadToDisplayToolStripMenuItem.Enabled = true;
                        dispconfig.Dock = DockStyle.Fill;
                        dispconfig.AutoSizeMode = AutoSizeMode.GrowAndShrink;
                    }

                    if (dts305.DTSModel_ID1 == 305) //This is a DTS305
                    {
                        ConfigureUserMap configurema = new ConfigureUserMap();
                        dts305.readUserMap();
                        configurema.Name = "ConfigureUserMap";
                        configurema.Dock = DockStyle.Fill;
                        configurema.Dts305 = dts305;
                        configurema.Tags = tags;
                        configurema.TagTable = dstags.Tables["Tag"];
                        configurema.Hierarchy = "SubGroup,QuantityName,QuantityType,InstanceName";

                        configtabs.TabPages.Add("User Map", "User Map");
                        configtabs.TabPages["User Map"].Controls.Add(configurema);


                        AddInMeterLogging(configtabs);
                    }

                    // Here is where the loadable user control should be instantiated and added
                    foreach (Loadable305UC uc in loadedUCs)
                    {
                        // In the factory layout, every plug-in with category "Configure" gets a
                        // tab, whatever its role.
                        if (uc.Category == "Configure")
                        {
                            uc.Dts305 = dts305;
                            configtabs.TabPages.Add(uc.TabName, uc.TabName);
                            configtabs.TabPages[uc.TabName].Controls.Add(uc);
                        }
                    }
                    clearDisplay();
                    disableCheckStatus();


                    content.Controls.Add(configtabs);
                    configtabs.Refresh();
                }
            }
            else
            {
                MessageBox.Show("Please connect to a device before trying to configure", "DradeVik Configuration Error");
            }

            Logger.Write("Configure End");

        }

        /// <summary>
        /// The Other tab also watches the user-map switch, so the User Map tab can be added or
        /// removed while the view is open.
        /// </summary>
        private void AddOtherSettingsTab(TabControl configtabs)
        {
            configtabs.TabPages.Add("Other", "Other");
            TabPage currntab;

            OtherSettingsUserControl otherSettingsUserControl = new OtherSettingsUserControl(inFactoryMode);
            otherSettingsUserControl.Dts305 = dts305;
            otherSettingsUserControl.Dock = DockStyle.Fill;
            otherSettingsUserControl.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            otherSettingsUserControl.Name = "Other Settings";

            otherSettingsUserControl.UserMapChanged += OtherSettingsUserMapChanged;

            currntab = configtabs.TabPages["Other"];
            currntab.Controls.Add(otherSettingsUserControl);
        }
        /// <summary>
        /// The control receives the mode flag and the reader; the tab key is "Communications".
        /// </summary>
        private void AddCommunicationsSettingsTab(TabControl configtabs)
        {
            configtabs.TabPages.Add("Communications", "Communications");
            TabPage currntab;

            CommunicationsSettingsUserControl communicationsSettingsUserControl = new CommunicationsSettingsUserControl(inFactoryMode);
            communicationsSettingsUserControl.Dts305 = dts305;
            communicationsSettingsUserControl.Dock = DockStyle.Fill;
            communicationsSettingsUserControl.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            communicationsSettingsUserControl.Name = "Communications Settings";

            currntab = configtabs.TabPages["Communications"];
            currntab.Controls.Add(communicationsSettingsUserControl);
        }

        /// <summary>
        /// Same pattern for the Electrical tab, which is always the first tab in both layouts.
        /// </summary>
        private void AddElectricalSettingsTab(TabControl configtabs)
        {
            configtabs.TabPages.Add("Electrical", "Electrical");
            TabPage currntab;

            ElectricalSettingsUserControl electricalSettingsUserControl = new ElectricalSettingsUserControl(inFactoryMode);
            electricalSettingsUserControl.Dts305 = dts305;
            electricalSettingsUserControl.Dock = DockStyle.Fill;
            electricalSettingsUserControl.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            electricalSettingsUserControl.Name = "Electrical Settings";

            currntab = configtabs.TabPages["Electrical"];
            currntab.Controls.Add(electricalSettingsUserControl);
        }

        /// <summary>
        /// The broker decides from the reader whether the device supports in-meter logging; if it
        /// does not, no tab is added.
        /// </summary>
        private void AddInMeterLogging(TabControl configtabs)
        {
            IInMeterLoggingBroker inMeterLoggingBroker = new InMeterLoggingBroker(dts305);

            if (inMeterLoggingBroker.InMeterLoggingIsAvailable)
            {
                InMeterLoggingUserControl inMeterLoggingUserControl = new InMeterLoggingUserControl();
                inMeterLoggingUserControl.Activate(inMeterLoggingBroker);
                inMeterLoggingUserControl.Name = "InMeterLogging";
                inMeterLoggingUserControl.Dock = DockStyle.Fill;
                inMeterLoggingUserControl.Tags = tags;
                inMeterLoggingUserControl.TagTable = dstags.Tables["Tag"];
                inMeterLoggingUserControl.Hierarchy = "SubGroup,QuantityName,QuantityType,InstanceName";

                configtabs.TabPages.Add("In-Meter Logging", "In-Meter Logging");
                configtabs.TabPages["In-Meter Logging"].Controls.Add(inMeterLoggingUserControl);

                configtabs.Refresh();
            }
        }

        /// <summary>
        /// The Time tab appears only when the firmware version is 2.91 or later; for example, 2.90
        /// gets no tab and 3.00 does.
        /// </summary>
        private void AddTimeTab(TabControl configtabs)
        {
            if (dts305.S_DTSFWVersion >= 2.91)
            {
                TabPage currntab;
                TimeSettingUserControl timeControl = new TimeSettingUserControl(dts305);
                configtabs.TabPages.Add("Time", "Time");
                currntab = configtabs.TabPages["Time"];
                currntab.Controls.Add(timeControl);
          }
        }

        /// <summary>
        /// Puts focus on the first control of the selected tab page whenever a tab is selected.
        /// </summary>
        private void configtabs_Selected(object sender, TabControlEventArgs e)
        {
            // Each tab page must hold at least one control, because the first one is selected
            // without a check.
            TabControl selectedtabcontrol;
            selectedtabcontrol = (TabControl)sender;
            selectedtabcontrol.SelectedTab.Controls[0].Select();
        }

        /// <summary>
        /// Expects the Configure tab control to be in the content panel, as it is when its Other
        /// tab raises this event. It adds the User Map tab only if it is missing and removes it
        /// only if it is present, so repeated events change nothing.
        /// </summary>
        private void OtherSettingsUserMapChanged(object sender, OtherSettingsUserControl.UserMapChangedEventArgs e)
        {
            Control[] foundcontrol;
            foundcontrol = content.Controls.Find("User Map", true);
            if (e.UserMapActiveState)
            {
                if (foundcontrol.Length == 0)
                {
                    foundcontrol = content.Controls.Find("Configure", true);
                    TabControl configtabs = (TabControl)foundcontrol[0];
                    ConfigureUserMap configurema = new ConfigureUserMap();
                    dts305.readUserMap();
                    configurema.Name = "ConfigureUserMap";
                    configurema.Dock = DockStyle.Fill;
                    configurema.Dts305 = dts305;
                    configurema.Tags = tags;
                    configurema.TagTable = dstags.Tables["Tag"];
                    configurema.Hierarchy = "SubGroup,QuantityName,QuantityType,InstanceName";

                    configtabs.TabPages.Add("User Map", "User Map");
                    configtabs.TabPages["User Map"].Controls.Add(configurema);
                }
            }
            else
            {
                if (foundcontrol.Length != 0)
                {
                    foundcontrol = content.Controls.Find("Configure", true);
                    TabControl configtabs = (TabControl)foundcontrol[0];
                    int foundindex;
                    // The tab is found by its key, which Add set as its name.
                    foundindex = configtabs.TabPages.IndexOfKey("User Map");
                    TabPage foundtab = configtabs.TabPages[foundindex];
                    configtabs.TabPages.Remove(foundtab);
                }
            }
        }

        //-------------- Menu_Factory_Click ------------------------------------
        private void factoryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the factory view with polling stopped and shows the application-settings help
            // page.
            Logger.Write("DradeVik factoryToolStripMenuItem_Click Begin");
            FactoryConfigure ecm = new FactoryConfigure();
            ecm.Dts305 = dts305;
            clearDisplay();
            disableCheckStatus();
            helpBrowser.Url = new Uri(helppath + "AppConfigSettings.htm");
            content.Controls.Add(ecm);
            Logger.Write("DradeVik factoryToolStripMenuItem_Click End");
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {

            About aboutbox = new About();
            aboutbox.ShowDialog();
            
        }

        // Disable comstatus checking if modbus
        // message were sent out of this task
        //--------------  disableCheckStatus   ------------------------------------
        void disableCheckStatus()
        {
            // Stops the reader, turns the health check off, then waits with messages pumped until
            // the reader thread is idle. Callers can then send their own Modbus commands without
            // the reader's polls mixed in.
            if (dts305 != null)
            {
                Logger.Write("disableCheckStatus DTS305.Stop");
                dts305.Stop();
                dts305.Healthcheck = false;
                Logger.Write("disableCheckStatus wait until reader not busy");
                while (dts305.Threadbusy)
                {
                    Application.DoEvents();
                    Logger.Write("disableCheckStatus Sleep");
                    Thread.Sleep(100);
                }
                Logger.Write("disableCheckStatus End If");
            }
        }

        //--------------  enableCheckStatus   ------------------------------------
        void enableCheckStatus()
        {
            // Acts only when the health check is off, so calling it twice does not start the
            // reader twice. It waits for the reader to be idle before restarting.
            if (dts305 != null)
            {
                Logger.Write("enableCheckStatus DTS305 not null");
                if (dts305.Healthcheck == false)
                {
                    Logger.Write("enableCheckStatus check busy");
                    while (dts305.Threadbusy)
                    {
                        Application.DoEvents();
                        Logger.Write("enableCheckStatus Sleep");
                        Thread.Sleep(100);
                    }
                    dts305.Healthcheck = true;
                    Logger.Write("enableCheckStatus DTS305.Start");
                    dts305.Start();
                }
                Logger.Write("enableCheckStatus DTS305 not null end");
            }
        }

        //-------------- setcommstatus ------------------------------------
        private delegate void SetCommStsInd(string StatusText, Image StatusImage);
        /// <summary>
        /// Must run on the UI thread; setcommsts posts it there.
        /// </summary>
        private void setcommstatus(string commststxt, Image commstsimg)
        {
            tsslbl_StatusMsg.Text = commststxt;

            tsslbl_StatusMsg.Image = commstsimg;
        }

        private void showToolStripMenuItem_Click(object sender, EventArgs e)
        {
            showToolStripMenuItem.Checked = !showToolStripMenuItem.Checked;
            SetHelpPanel();
        }

        /// <summary>
        /// The checked state of the Show menu decides whether the help pane is expanded or
        /// collapsed; the panel's enabled and visible state is set to match.
        /// </summary>
        private void SetHelpPanel()
        {
            if (showToolStripMenuItem.Checked)
            {
                splitContainer1.Panel2Collapsed = false;
                showToolStripMenuItem.Checked = true;
                helpcontent.Enabled = true;
                helpcontent.Show();
                splitContainer1.Refresh();
            }
            else
            {
                showToolStripMenuItem.Checked = false;
                helpcontent.Enabled = false;
                helpcontent.Hide();
                splitContainer1.Panel2Collapsed = true;
                splitContainer1.Refresh();
            }
        }

        private void contentsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the compiled help file by name only, outside the built-in help pane.
            Help.ShowHelp(this, "DTS305Help.chm");
        }

        private void outputsToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Logger.Write("DradeVik outputsToolStripMenuItem1_Click Calibrate Begin");
            calibrateOutputs();
            Logger.Write("DradeVik outputsToolStripMenuItem1_Click Calibrate End");
        }

        /// <summary>
        /// Stops polling and shows the analog-output calibration view under the name "ceodisp";
        /// polling is not restarted here.
        /// </summary>
        private void calibrateOutputs()
        {
            Logger.Write("DradeVik calibrateOutputs Begin");
            clearDisplay();
            disableCheckStatus();
            CalibrateAnalogOutputs calibrateao = new CalibrateAnalogOutputs();
            calibrateao.Name = "ceodisp";
            calibrateao.Dock = DockStyle.Fill;
            calibrateao.Dts305 = dts305;
            content.Controls.Add(calibrateao);
            content.Controls["ceodisp"].BringToFront();
            content.Controls["ceodisp"].Show();
            Logger.Write("DradeVik calibrateOutputs End");
        }

        private void DTS305Config_Load(object sender, EventArgs e)
        {
            // Fades the splash screen when the form loads.
            SplashScreen.Fadeout();
        }

        /// <summary>
        /// Rebuilds the label from the master object's own fields. Example: serial port COM3, 9600,
        /// parity 2, 8 data bits, 2 stop bits, address 1 gives the port name, ":9600,e,8,2 #1".
        /// Values outside the listed cases add nothing, and both TCP masters show only the host
        /// name.
        /// </summary>
        private void setconnstr()
        {
            if (mbusSrv.GetType() == typeof(MbusRtuMasterProtocol))
            {
                MbusRtuMasterProtocol rtusrv = (MbusRtuMasterProtocol)mbusSrv;
                connstr = rtusrv.portName + ":";
                connstr = connstr + rtusrv.baudRate.ToString() + ",";
                switch (rtusrv.parity)
                {
                    case 0:
                        connstr = connstr + "n,";
                        break;
                    case 1:
                        connstr = connstr + "o,";
                        break;
                    case 2:
                        connstr = connstr + "e,";
                        break;
                }
                switch (rtusrv.dataBits)
                {
                    case 7:
                        connstr = connstr + "7,";
                        break;
                    case 8:
                        connstr = connstr + "8,";
                        break;
                }
                switch (rtusrv.stopBits)
                {
                    case 1:
                        connstr = connstr + "1";
                        break;
                    case 2:
                        connstr = connstr + "2";
                        break;
                }
            }
            else
            {
                MbusTcpMasterProtocol tcpsrv = (MbusTcpMasterProtocol)mbusSrv;
                connstr = tcpsrv.hostName;
            }
            connstr = connstr + " #" + modbusAddress.ToString();
            tslbl_ConnStr.Text = connstr;

        }

        private void tsbtn_Test_Click(object sender, EventArgs e)
        {
            // Loads a user map from a fixed path into the reader.
            dts305.OpenXMLUserMap(@"C:\Tester\Personal\dtstest\myusermap.ump");
        }

        private void cao_DACValueChanged(object sender, CalibrateAnalogOutputEventsArguments e)
        {
            Logger.Write("DradeVik cao_DACValueChanged Begin");
            // Writes the new DAC value to output 0.
            dts305.writeDAC(0, e.DACValue);
            Logger.Write("DradeVik cao_DACValueChanged End");
        }

        //-------------- Menu_GetDispConfig ------------------------------------
        private void tsbtn_GetDispParams_Click(object sender, EventArgs e)
        {
            displayupload();
        }

        //-------------- Menu_SelTag_Click ------------------------------------
        private void tsbtn_SelTag_Click(object sender, EventArgs e)
        {
            // Shows the tag selector over the tag table, grouped by the given column hierarchy.
            QtySelect qc = new QtySelect();
            qc.Name = "qsdisp";
            qc.Dock = DockStyle.Fill;
            qc.TagTable = dstags.Tables["Tag"];
            qc.Hierarchy = "SubGroup,QuantityName,QuantityType,InstanceName";

            content.Controls.Add(qc);
            content.Controls["qsdisp"].BringToFront();
            content.Controls["qsdisp"].Show();
        }

        //-------------- Menu_DownloadDis_Click ------------------------------------
        private void downloadToDisplayToolStripMenuItem_Click(object sender, EventArgs e)
        {
            displaydownload();
        }

        /// <summary>
        /// Writes the display parameters and reads them back, up to 3 attempts. Polling is stopped
        /// for the whole exchange and restarted at the end. The talk result map is written only
        /// after a readback matches.
        /// </summary>
        private void displaydownload()
        {
            Logger.Write("DradeVik tsbtn_Test_Click Begin");
            disableCheckStatus();
            bool WriteSucceeded = false;
            int Tries = 3;
            int Stat;

            // Keeps a copy of the intended values, because the readback overwrites
            // dts305.DisplayParameters.
            ushort[] DisplayParametersSave = new ushort[dts305.DisplayParameters.Length];
            dts305.DisplayParameters.CopyTo(DisplayParametersSave, 0);

            while (!WriteSucceeded && Tries>0)
            {
                // The dialog numbers each attempt 1, 2, 3 (4 minus the tries left) and gives it a
                // 15000 ms lifetime.
                MsgB mbwrite = new MsgB("Setting Display Parameters",String.Format("Sending parameters {0}",4-Tries),(int)15000);
                mbwrite.Show();
                mbwrite.Refresh();
                dts305.writeDisplayParameters();
                // Each write and each read request is followed by a send-receive command and a
                // fixed wait, so the device has time to answer before the readback.
                dts305.writeSendReceiveCommand((ushort)19000, 388, (ushort)19500, (byte)1, 100);
                System.Threading.Thread.Sleep(1000);
                dts305.writeReadDisplayParameters();
                dts305.writeSendReceiveCommand((ushort)19100, (byte)1, (ushort)19600, 388, 2000);
                System.Threading.Thread.Sleep(3000);
                Stat = dts305.readDisplayParameters();
                WriteSucceeded = true;
                // Any difference marks the attempt as failed and puts the saved values back, so
                // the next attempt writes the intended values again.
                for (int i = 0; i < DisplayParametersSave.Length; ++i)
                {
                    if (DisplayParametersSave[i] != dts305.DisplayParameters[i])
                    {
                        WriteSucceeded = false;
                        DisplayParametersSave.CopyTo(dts305.DisplayParameters, 0);
                    }
                }
            Tries--;
            mbwrite.Close();  
            }

            if (WriteSucceeded)
            {
                dts305.writeTalkResultmap();
                MessageBox.Show("Display Parameters Written");
            }
            else
            {
                MessageBox.Show("Writing Display Parameters Failed");
            }

            enableCheckStatus();
            Logger.Write("DradeVik tsbtn_Test_Click End");
        }

        /// <summary>
        /// Reads the display parameters into a new display model. Polling is stopped first and not
        /// restarted.
        /// </summary>
        private void displayupload()
        {
            Logger.Write("DradeVik tsbtn_GetDispParams_Click Begin");
            disableCheckStatus();
            display = new DTSDisplay();
            dts305.writeReadDisplayParameters();
            dts305.writeSendReceiveCommand(19100, 1, 19600, 388, 2000);
            System.Threading.Thread.Sleep(3000);
            dts305.readDisplayParameters();
            byte rc = display.setTalkParmMBReg(dts305.DisplayParameters);
            if (rc == 0)
            {
                display.setResultMap(dts305.TalkResMap);
            }
            else
            {
                MessageBox.Show("Error reading Display Parameters");
            }
            Logger.Write("DradeVik tsbtn_GetDispParams_Click End");
        }

        private void uploadFromDisplayToolStripMenuItem_Click(object sender, EventArgs e)
        {
            displayupload();
        }

        private void downloadUserMapToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Writes the user map only while connected with a reader.
            if (connected)
            {
                if (dts305 != null)
                {
                    dts305.writeUserMap();
                }
            }
        }

        private void tsbtn_writeoutputcalibration_Click(object sender, EventArgs e)
        {
            if (connected)
            {
                if (dts305 != null)
                {
                    // Writes the I/O calibration only while connected with a reader.
                    dts305.writeDTSIOM_Calibration();
                }
            }
        }

        private void tsbtn_WriteElecCalibration_Click(object sender, EventArgs e)
        {
            if (connected)
            {
                if (dts305 != null)
                {
                    // Writes the gain and offset calibration only while connected with a reader.
                    dts305.writeGainOffset();
                }
            }
        }

        private void tsbtn_Prop_Click(object sender, EventArgs e)
        {
            // Shows the properties view named "dtsprop".
            DTSProperties pr = new DTSProperties();
            pr.Name = "dtsprop";
            pr.Dock = DockStyle.Fill;
            content.Controls.Add(pr);
            content.Controls["dtsprop"].BringToFront();
            content.Controls["dtsprop"].Show();
        }

        private void downloadToDTSToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Logger.Write("DradeVik Menu_DownloadToDTS_Click Begin");
            // Factory mode writes the factory block first, then the normal configuration download
            // runs in both modes.
            if (inFactoryMode)
            {
                dts305.FactoryDownload();
            }
            dts305.Download();
            MessageBox.Show("DTS Download Complete", "DTS Config Download", MessageBoxButtons.OK, MessageBoxIcon.Information); 
            Logger.Write("DradeVik Menu_DownloadToDTS_Click End");
        }

        #region TestEdit
        private void loggingdataset()
        {
            // Shows an empty test editor that receives only the tag set.
            EditTestClass etc = new EditTestClass();
            etc.Name = "LoggingEditTest";
            etc.Dock = DockStyle.Fill;
            etc.Dstags = dstags;
            content.Controls.Add(etc);
            content.Controls["LoggingEditTest"].BringToFront();
            content.Controls["LoggingEditTest"].Show();

        }


        private void tsbtn_TestLog_Click(object sender, EventArgs e)
        {
            loggingdataset();
        }

        private void TagViewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The grid binds to the Tag table, so edits go into dstags until Tag Update writes
            // them to a file.
            DataGridView gv = new DataGridView();
            gv.DataSource = dstags;
            gv.DataMember = "Tag";
            gv.Name = "dgvTag";
            gv.Dock = DockStyle.Fill;
            content.Controls.Add(gv);
            content.Controls["dgvTag"].BringToFront();
            content.Controls["dgvTag"].Show();
        }

        /// <summary>
        /// Writes the tag table to the file chosen, the startup tag file by default; a cancelled
        /// dialog writes nothing.
        /// </summary>
        private void TagUpdateToolStripMenuItem_Click(object sender, EventArgs e)
        {

            string startup_path = System.Windows.Forms.Application.StartupPath;

            SaveFileDialog sd = new SaveFileDialog();
            sd.FileName = @startup_path + @"\DTS305Tags.xml";
            if (sd.ShowDialog() == DialogResult.OK)
                dstags.WriteXml(sd.FileName);

        }

        /// <summary>
        /// On OK with a file, stores the path, presents the test here, then asks the slaves to
        /// present the same file.
        /// </summary>
        private void TestOpenToolStripMenuItem_Click(object sender, EventArgs e)
        {

            DialogResult result;
            FileInfo fileinfo = new FileInfo(fqTestFilePathAndName);
            OpenFileDialog openfiledialog = new OpenFileDialog();
            openfiledialog.FileName = fileinfo.Name;
            openfiledialog.Filter = TestFileDialogFilter;
            openfiledialog.InitialDirectory = fileinfo.DirectoryName;

            result = openfiledialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                if (openfiledialog.FileName != "")
                {
                    fqTestFilePathAndName = openfiledialog.FileName;
                    DradeVik.Properties.Settings.Default.TestFilePathAndName = fqTestFilePathAndName;
                    DradeVik.Properties.Settings.Default.Save();
                    PresentTest(fqTestFilePathAndName);

                    if (SlaveController != null)
                    {
                        SlaveController.PresentTest(fqTestFilePathAndName);
                    }
                }
            }
        }

        /// <summary>
        /// Clears all three test tables, then reads the procedure file into TestProc and opens the
        /// test view on it.
        /// </summary>
        private void PresentTest(string TestFilePathAndName)
        {
            dstest.Tables["Result"].Clear();
            dstest.Tables["Test"].Clear();
            dstest.Tables["TestProc"].Clear();
            dstest.Tables["TestProc"].ReadXml(TestFilePathAndName);
            displayTest();
        }

        /// <summary>
        /// Writes the procedure under the chosen name; a cancelled dialog or an empty name changes
        /// nothing.
        /// </summary>
        private void TestSaveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DialogResult result;
            FileInfo fileinfo = new FileInfo(fqTestFilePathAndName);
            SaveFileDialog savefiledialog = new SaveFileDialog();
            savefiledialog.InitialDirectory = fileinfo.DirectoryName;
            savefiledialog.FileName = fileinfo.Name;
            savefiledialog.Filter = TestFileDialogFilter;


            result = savefiledialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                if (savefiledialog.FileName != "")
                {

                    fqTestFilePathAndName = savefiledialog.FileName;
                    DradeVik.Properties.Settings.Default.TestFilePathAndName = fqTestFilePathAndName;
                    DradeVik.Properties.Settings.Default.Save();
                    dstest.DataSetName = "TestResults";

                    fileinfo = new FileInfo(fqTestFilePathAndName);
                    string filename = fileinfo.Name;
                    // Needs at least one TestProc row, as after New or after opening a test. Only
                    // the file name, without its folder, is stored in the row.
                    dstest.Tables["TestProc"].Rows[0]["TestProcFilename"] = filename;
                    // Writing with the hierarchy flag saves TestProc together with its child
                    // tables.
                    dstest.Tables["TestProc"].WriteXml(fqTestFilePathAndName, true);
                }
            }

        }

        /// <summary>
        /// Starts over with a single TestProc row named "NewTest".
        /// </summary>
        private void newToolStripMenuItem_Click(object sender, EventArgs e)
        {
            dstest.Tables["Result"].Clear();
            dstest.Tables["Test"].Clear();
            dstest.Tables["TestProc"].Clear();
            DataRow row = dstest.Tables["TestProc"].NewRow();
            row["TestProcName"] = "NewTest";
            row["TestProcFileName"] = "NewTest.xml";
            dstest.Tables["TestProc"].Rows.Add(row);
            displayTest();
        }

        private void displayTest()
        {
            // A new editor replaces the earlier one each time. It works on the shared reader, test
            // tables and tags.
            EditTestControl = new EditTestClass();
            EditTestControl.Dtsdata = dts305;
            EditTestControl.Dstest = dstest;
            EditTestControl.Dstags = dstags;
            EditTestControl.Name = "EditTestClass";
            EditTestControl.Dock = DockStyle.Fill;

            // The earlier view goes, so that the name below finds this one.
            content.Controls.RemoveByKey("EditTestClass");
            content.Controls.Add(EditTestControl);
            content.Controls["EditTestClass"].BringToFront();
            content.Controls["EditTestClass"].Show();

            // A master forwards its run and next-step events to the slaves; a slave instead marks
            // in its status label that a step is pending.
            if (ThisIsAMasterInstance)
            {
                EditTestControl.RunTestEvent += EditTestControl_RunTestEvent;
                EditTestControl.ExecuteNextTestStepEvent += EditTestControl_ExecuteNextTestStepEvent;
            }

            if (ThisIsASlaveInstance)
            {
                EditTestControl.NextTestStepPendingEvent += EditTestControl_NextTestStepPendingEvent;
            }
        }


        /// <summary>
        /// Writes the procedure with results under the chosen name and then asks the open editor to
        /// save its properties.
        /// </summary>
        private void TestResultSaveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DialogResult result;
            FileInfo fileinfo = new FileInfo(fqTestResultFilePathAndName);
            SaveFileDialog savefiledialog = new SaveFileDialog();
            savefiledialog.InitialDirectory = fileinfo.DirectoryName;
            savefiledialog.FileName = fileinfo.Name;
            savefiledialog.Filter = TestFileDialogFilter;


            result = savefiledialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                if (savefiledialog.FileName != "")
                {
                    fqTestResultFilePathAndName = savefiledialog.FileName;
                    DradeVik.Properties.Settings.Default.TestResultFilePathAndName = fqTestResultFilePathAndName;
                    DradeVik.Properties.Settings.Default.Save();

                    dstest.Tables["TestProc"].WriteXml(fqTestResultFilePathAndName, true);
                    // Needs the test editor to be in the panel, since the cast uses the control
                    // found under that name.
                    DTSTesting.EditTestClass etc = (DTSTesting.EditTestClass)content.Controls["EditTestClass"];
                    etc.SaveProperties();
                }
            }
        }

        /// <summary>
        /// The chosen result file is shown as HTML through TestResultXform.xslt from the program
        /// folder.
        /// </summary>
        private void TestResultOpenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DialogResult result;
            FileInfo fileinfo = new FileInfo(fqTestResultFilePathAndName);
            OpenFileDialog openfiledialog = new OpenFileDialog();
            openfiledialog.InitialDirectory = fileinfo.DirectoryName;
            openfiledialog.FileName = fileinfo.Name;
            openfiledialog.Filter = TestFileDialogFilter;

            result = openfiledialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                if (openfiledialog.FileName != "")
                {
                    fqTestResultFilePathAndName = openfiledialog.FileName;
                    DradeVik.Properties.Settings.Default.TestResultFilePathAndName = fqTestResultFilePathAndName;
                    DradeVik.Properties.Settings.Default.Save();
                    displayXMLfile(fqTestResultFilePathAndName, Application.StartupPath + @"\TestResultXform.xslt");
                }
            }
        }

        /// <summary>
        /// Turns the XML file into index.html in the user's application-data folder with the given
        /// stylesheet, then shows it in a browser view. Any failure along the way is shown as a
        /// message and leaves the view cleared.
        /// </summary>
        void displayXMLfile(string fqxmlfilename, string fqxslfilename)
        {

            Logger.Write("DradeVik displayXMLfile Begin");

            try
            {
                XmlNode root;
                XmlUrlResolver resolver = new XmlUrlResolver();
                XmlResolver resolve = null;
                // The two true arguments enable document() and embedded script in the stylesheet.
                XsltSettings settings = new XsltSettings(true, true);
                XmlDocument doc = new XmlDocument();
                // With no resolver, the XML file is loaded without fetching external resources.
                doc.XmlResolver = null;

                clearDisplay();
                WebBrowser webbrowser = new WebBrowser();

                XslCompiledTransform XsltTransform = new XslCompiledTransform();
                MemoryStream XMLResultString = new MemoryStream(16000);
                XmlWriterSettings XWSettings = new XmlWriterSettings();
                XWSettings.CheckCharacters = false;
                XmlWriter XWResult = XmlWriter.Create(XMLResultString, XWSettings);
                string outputfilename = Application.UserAppDataPath + @"\index.html";
                XmlWriter XWResultFile = XmlWriter.Create(outputfilename);
                Image img = DradeVik.Properties.Resources.LanbelorLogo;
                // The logo image is written as a JPEG into the same folder as index.html.
                img.Save(Application.UserAppDataPath + @"\LanbelorLogo.jpg", ImageFormat.Jpeg);
                string xpathnav = "/";

                doc.Load(fqxmlfilename);
                root = doc.SelectSingleNode(xpathnav);
                resolver.Credentials = CredentialCache.DefaultCredentials;
                resolve = resolver;
                XsltTransform.Load(fqxslfilename, settings, resolve);

                XsltTransform.Transform(doc, XWResultFile);
                // Closing the writer flushes index.html before the browser navigates to it.
                XWResultFile.Close();

                webbrowser.AllowNavigation = true;

                webbrowser.Navigate(Application.UserAppDataPath + @"\index.html");
                webbrowser.Refresh();
                webbrowser.Name = "HTMLFileView";
                webbrowser.Dock = DockStyle.Fill;
                content.Controls.Add(webbrowser);
                content.Controls["HTMLFileView"].Show();
            }
            catch (Exception e)
            {

                MessageBox.Show(e.Message);
            }

            Logger.Write("DradeVik displayXMLfile End");
        }


        #endregion
        /// <summary>
        /// Prints only when the first control in the panel is a browser, as after opening a test
        /// result. The panel must not be empty here.
        /// </summary>
        private void printToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (content.Controls[0].GetType() == typeof(WebBrowser))
            {
                WebBrowser printbrowser = (WebBrowser)content.Controls[0];
                printbrowser.ShowPrintPreviewDialog();
            }
        }

        #region "Loadable User Controls"
        /// <summary>
        /// Looks for a subfolder named exactly "loadable" under the program folder, loads every DLL
        /// in it, and creates one instance of each type whose direct base class is Loadable305UC.
        /// The list is cleared only when that folder exists.
        /// </summary>
        private void getLoadableUCs(ref List<Loadable305UC> loadableUCs)
        {
            DirectoryInfo di_this = new DirectoryInfo(System.Windows.Forms.Application.StartupPath);
            DirectoryInfo[] subdirectories = di_this.GetDirectories();
            foreach (DirectoryInfo subdir in subdirectories)
            {
                if (subdir.Name == "loadable")
                {
                    DirectoryInfo di = subdir;
                    // Get the loadable folder
                    FileInfo[] loadableDLLs = di.GetFiles("*.dll");
                    // Assumes no subfolders under loadable folder
                    loadableUCs.Clear();
                    foreach (FileInfo dll in loadableDLLs)
                    {
                        string fullname = dll.FullName;
                        Assembly assembly = Assembly.LoadFrom(fullname);
                        Type[] classList = assembly.GetTypes();
                        foreach (Type type in classList)
                        {
                            // A type that derives from Loadable305UC through another class does
                            // not match; CreateInstance needs a public parameterless constructor.
                            if (type.BaseType == typeof(Loadable305UC))
                            {
                                // Loads an instance of the userconfigure for the Monitor controls page
                                Loadable305UC uc = (Loadable305UC)assembly.CreateInstance(type.FullName);
                                loadableUCs.Add(uc);
                            }
                        }
                    }
                }
            }
        }
        #endregion
        #region newmenuevents

        /// <summary>
        /// A cancelled dialog returns "", which fails File.Exists, so nothing changes. Otherwise
        /// the display model is loaded from the file, pushed into the reader, and shown through
        /// ConfigDisplayXform.xslt.
        /// </summary>
        private void open_displayConfigurationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string fileContents = "";
            Logger.Write("DradeVik displayConfigurationToolStripMenuItem_Click Begin");
            clearDisplay();
            string userfilename = getfqConfigFilename(fqDisplayConfigFilename, "dcd", "Display Configuration File(*.dcd)|*.dcd");
            if (File.Exists(userfilename))
            {

                display = new DTSDisplay();
                display.OpenConfigAsXml(userfilename);
                fqDisplayConfigFilename = userfilename;
                DradeVik.Properties.Settings.Default.DisplayConfigFile = userfilename;
                DradeVik.Properties.Settings.Default.Save();
                // Needs a reader, which receives the loaded display parameters and result map.
                dts305.DisplayParameters = display.getTalkParmMBReg();
                dts305.TalkResMap = display.getResultMap();
                fileContents = "/";

                showConfigFile(@"\ConfigDisplayXform.xslt", fileContents, display.ConfigFile.SelectSingleNode(fileContents));
            }
            Logger.Write("DradeVik displayConfigurationToolStripMenuItem_Click End");
        }

        /// <summary>
        /// Returns the chosen path, or "" when the dialog is cancelled. The dialog starts in the
        /// folder of the given path, with its file name filled in.
        /// </summary>
        private string getfqConfigFilename(string fqfilename, string defaultext, string filter)
        {
            FileInfo fileinfo = new FileInfo(fqfilename);
            OpenFileDialog openfiledialog = new OpenFileDialog();
            Logger.Write("DradeVik getfqConfigFilename Begin");
            openfiledialog.DefaultExt = defaultext;
            openfiledialog.FileName = fileinfo.Name;
            openfiledialog.InitialDirectory = fileinfo.DirectoryName;
            openfiledialog.Filter = filter;
            if (openfiledialog.ShowDialog() == DialogResult.OK)
            {
                fqfilename = openfiledialog.FileName;
            }
            else
            {
                fqfilename = "";
            }

            Logger.Write("DradeVik getfqConfigFilename End");
            return fqfilename;
        }

        /// <summary>
        /// Transforms the given node with a stylesheet from the program folder into an in-memory
        /// stream and shows it in a browser view named "ConfigFileView".
        /// </summary>
        private void showConfigFile(string xformfname, string singlenode, XmlNode configfile)
        {
            XmlUrlResolver resolver = new XmlUrlResolver();
            XmlResolver resolve = null;
            XsltSettings settings = new XsltSettings(true, true);
            Logger.Write("DradeVik showConfigFile End");
            resolver.Credentials = CredentialCache.DefaultCredentials;
            resolve = resolver;


            WebBrowser webbrowser = new WebBrowser();
            XslCompiledTransform XsltTransform = new XslCompiledTransform();
            MemoryStream XMLResultString = new MemoryStream(16000);
            XmlWriterSettings XWSettings = new XmlWriterSettings();
            XWSettings.CheckCharacters = false;
            XmlWriter XWResult = XmlWriter.Create(XMLResultString, XWSettings);
            XsltTransform.Load(Application.StartupPath + xformfname, settings, resolve);

            XsltTransform.Transform(configfile, XWResult);
            // The stream is rewound so the browser reads the result from the start.
            XMLResultString.Seek(0,SeekOrigin.Begin);

            webbrowser.AllowNavigation = true;
            webbrowser.DocumentStream = XMLResultString;
            // Mono's browser keeps the stream but hands no DocumentStream back (it renders
            // nothing here).
            if (webbrowser.DocumentStream != null)
            {
                webbrowser.DocumentStream.Seek(0, SeekOrigin.Begin);

                for (int i = 0; i < XMLResultString.Length; ++i)
                {
                    webbrowser.DocumentStream.ReadByte();
                }
            }

            webbrowser.Refresh();
            webbrowser.Name = "ConfigFileView";
            webbrowser.Dock = DockStyle.Fill;
            content.Controls.Add(webbrowser);
            content.Controls["ConfigFileView"].Show();

            Logger.Write("DradeVik showConfigFile End");

        }

        private void open_meterConfigurationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string fileContents = "";
            Logger.Write("DradeVik meterConfigurationToolStripMenuItem_Click Begin");

            clearDisplay();
            string userfilename2;
            string facilefilter;
            string facdefaulext;
            // Factory mode offers factory files (.dcg) first and still accepts user files; user
            // mode offers only .dcf.
            if (inFactoryMode)
            {
                facilefilter = "Factory Configuration File(*.dcg)|*.dcg|User Configuration File(*.dcf)|*.dcf";
                facdefaulext = "dcg";
            }
            else
            {
                facilefilter = "User Configuration File(*.dcf)|*.dcf";
                facdefaulext = "dcf";
            }
            userfilename2 = getfqConfigFilename(fqMeterConfigFilename, facdefaulext, facilefilter);
            // Needs a reader and an existing file; the configuration is loaded into the reader and
            // shown through ConfigTransform.xslt.
            if (dts305 != null && File.Exists(userfilename2))
            {
                dts305.OpenXMLConfig(userfilename2);
                fqMeterConfigFilename = userfilename2;
                DradeVik.Properties.Settings.Default.MeterConfigFile = userfilename2;
                DradeVik.Properties.Settings.Default.Save();
                fileContents = "/";
                showConfigFile(@"\ConfigTransform.xslt", fileContents, dts305.ConfigFile.SelectSingleNode(fileContents));

            }
            Logger.Write("DradeVik meterConfigurationToolStripMenuItem_Click End");
        }

        private void open_userMapToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string fileContents = "";
            Logger.Write("DradeVik userMapToolStripMenuItem_Click Begin");
            clearDisplay();
            string userfilename2 = getfqConfigFilename(fqUserMapFilename, "ump", "User Map File(*.ump)|*.ump");
            // Needs a reader; the map is loaded into it and shown through UserMapXform.xslt.
            if (File.Exists(userfilename2))
            {
                dts305.OpenXMLUserMap(userfilename2);
                fqUserMapFilename = userfilename2;
                DradeVik.Properties.Settings.Default.UserMapFile = userfilename2;
                DradeVik.Properties.Settings.Default.Save();
                fileContents = "/";
                showConfigFile(@"\UserMapXform.xslt", fileContents, dts305.UserMapFile.SelectSingleNode(fileContents));

            }
            Logger.Write("DradeVik userMapToolStripMenuItem_Click End");
        }

        /// <summary>
        /// A cancelled dialog leaves filename null and an empty name is skipped; either way nothing
        /// is saved. Needs a display model from an upload or an opened file.
        /// </summary>
        private void save_displayConfigurationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FileInfo fileinfo = new FileInfo(fqDisplayConfigFilename);
            string filename = fqDisplayConfigFilename;
            Logger.Write("DradeVik save_displayConfigurationToolStripMenuItem_Click Begin");
            SaveFileDialog savefiledialog = new SaveFileDialog();
            savefiledialog.FileName = fileinfo.Name;
            savefiledialog.InitialDirectory = fileinfo.DirectoryName;
            savefiledialog.DefaultExt = "dcd";
            savefiledialog.Filter = "Display Configuration File(*.dcd)|*.dcd";

            if (savefiledialog.ShowDialog() == DialogResult.OK)
            {
                filename = savefiledialog.FileName;
            }
            else
            {
                filename = null;
            }
            if (filename != null)
            {
                if (filename != "")
                {
                    fqDisplayConfigFilename = filename;
                    DradeVik.Properties.Settings.Default.DisplayConfigFile = filename;
                    DradeVik.Properties.Settings.Default.Save();
                    display.SaveConfigAsXml(filename);
                }
            }
            Logger.Write("DradeVik save_displayConfigurationToolStripMenuItem_Click End");
        }

        /// <summary>
        /// Saves the reader's configuration. Factory mode defaults to .dcg; user mode offers only
        /// .dcf.
        /// </summary>
        private void save_meterConfigurationToolStripMenuItem_Click(object sender, EventArgs e)
        {


            FileInfo fileinfo = new FileInfo(fqMeterConfigFilename);
            string filename = fqMeterConfigFilename;
            Logger.Write("DradeVik save_meterConfigurationToolStripMenuItem_Click Begin");
            SaveFileDialog savefiledialog = new SaveFileDialog();
            savefiledialog.FileName = fileinfo.Name;
            savefiledialog.InitialDirectory = fileinfo.DirectoryName;
            savefiledialog.DefaultExt = "dcf";
            if (inFactoryMode)
            {
                savefiledialog.Filter = "Factory Configuration File(*.dcg)|*.dcg|User Configuration File(*.dcf)|*.dcf";
                savefiledialog.DefaultExt = "dcg";
            }
            else
            {
                savefiledialog.Filter = "User Configuration File(*.dcf)|*.dcf";
            }
            if (savefiledialog.ShowDialog() == DialogResult.OK)
            {
                filename = savefiledialog.FileName;
            }
            else
            {
                filename = null;
            }
            if (filename != null)
            {
                if (filename != "")
                {
                    fqMeterConfigFilename = filename;
                    DradeVik.Properties.Settings.Default.MeterConfigFile = filename;
                    DradeVik.Properties.Settings.Default.Save();
                    dts305.SaveConfigAsXml(filename);
                }
            }
            Logger.Write("DradeVik save_meterConfigurationToolStripMenuItem_Click End");
        }

        /// <summary>
        /// Saves the reader's user map as a .ump file under the chosen name.
        /// </summary>
        private void save_userToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FileInfo fileinfo = new FileInfo(fqUserMapFilename);
            string filename = fqUserMapFilename;
            Logger.Write("DradeVik save_userToolStripMenuItem_Click Begin");
            SaveFileDialog savefiledialog = new SaveFileDialog();
            savefiledialog.FileName = fileinfo.Name;
            savefiledialog.InitialDirectory = fileinfo.DirectoryName;
            savefiledialog.DefaultExt = "ump";
            savefiledialog.Filter = "User Map File(*.ump)|*.ump";
            if (savefiledialog.ShowDialog() == DialogResult.OK)
            {
                filename = savefiledialog.FileName;
            }
            else
            {
                filename = null;
            }
            if (filename != null)
            {
                if (filename != "")
                {
                    fqUserMapFilename = filename;
                    DradeVik.Properties.Settings.Default.UserMapFile = filename;
                    DradeVik.Properties.Settings.Default.Save();
                    dts305.SaveUserMapAsXML(filename);
                }
            }
            Logger.Write("DradeVik save_userToolStripMenuItem_Click End");
        }



        #endregion

        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            // The test-set editor opens only in factory mode.
            if (inFactoryMode)
            {
                TestEditSet tes = new TestEditSet();
                tes.Name = "tes";
                tes.Dock = DockStyle.Fill;
                content.Controls.Add(tes);
                content.Controls["tes"].BringToFront();
                content.Controls["tes"].Show();
            }
        }

        private void editTestProcedureToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TestProcedureEdit tep = new TestProcedureEdit();
            tep.Name = "tep";
            tep.Dock = DockStyle.Fill;
            tep.Dstags = dstags;
            // The earlier editor goes, so that the name below finds this one.
            content.Controls.RemoveByKey("tep");
            content.Controls.Add(tep);
            content.Controls["tep"].BringToFront();
            content.Controls["tep"].Show();
        }

        private void stepToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Allowed only when the device's model ID is in the configured list; the view is
            // opened with polling stopped.
            if (IsModelCapable(dts305.MEAModelID, Calibrate2StepModel))
            {
                Logger.Write("DradeVik calibrate 2 Steps Begin");
                clearDisplay();
                disableCheckStatus();
                Calibrate2Steps c2sc = new NorvaZa.Calibrate2Steps();
                c2sc.Dts305 = dts305;
                c2sc.Name = "c2sdisp";
                c2sc.Dock = DockStyle.Fill;
                content.Controls.Add(c2sc);
                content.Controls["c2sdisp"].BringToFront();
                content.Controls["c2sdisp"].Show();
                Logger.Write("DradeVik calibrat 2 Steps End");
            }
            else
            {
                MessageBox.Show("Your device does not support this calibration method");
            }

        }

        /// <summary>
        /// Splits the list on commas and compares each entry as a number. For example, "305,306"
        /// with model 306 gives true. Whitespace around an entry is accepted, but an empty or
        /// non-numeric entry makes Convert.ToUInt32 throw.
        /// </summary>
        private bool IsModelCapable(uint ModelID, string CapabilityString)
        {
            bool ModelIsCapable = false;
            string[] CapableModels = CapabilityString.Split(',');
            foreach (string model in CapableModels)
            {
                if (ModelID == Convert.ToUInt32(model))
                {
                    ModelIsCapable = true;
                }
            }

            return ModelIsCapable;
        }

        /// <summary>
        /// Marks this instance as master and shows the slave controller modally; the Launch Slaves
        /// item stays disabled until the controller closes.
        /// </summary>
        private void LaunchSlavesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SlaveController = new SlaveControllerClass();
            SlaveController.ClosingEvent += SlaveController_ClosingEvent;
            SlaveController.FunctionCallCountEvent += SlaveController_FunctionCallCountEvent;
            ThisIsAMasterInstance = true;
            this.Text = this.Text + " (Master)";
            MasterSlaveToolStripStatusLabel.Text = "Master Events = 0";
            MasterSlaveToolStripStatusLabel.Visible = true;
            LaunchSlavesToolStripMenuItem.Enabled = false;
            SlaveController.ShowDialog();
        }

        /// <summary>
        /// Wired only in a master instance, where SlaveController is set.
        /// </summary>
        private void EditTestControl_ExecuteNextTestStepEvent()
        {
            SlaveController.ExecuteNextTestStep();

        }

        private void EditTestControl_RunTestEvent()
        {
            SlaveController.RunTest();
        }

        private void SlaveController_FunctionCallCountEvent(uint Count)
        {
            // Shows the count of master events reported by the controller.
            MasterSlaveToolStripStatusLabel.Text = "Master Events = " + Count.ToString();
        }

        private void SlaveController_ClosingEvent()
        {
            // The title is replaced by a fixed string, not restored to the one shown before.
            this.Text = "DTS Config";
            MasterSlaveToolStripStatusLabel.Visible = false;
            LaunchSlavesToolStripMenuItem.Enabled = true;
        }

     /// <summary>
     /// Names the window, wires the service's events to this window, and opens a WCF host. Only
     /// instance 1 also gets an HTTP base address with metadata; every instance listens on net.tcp.
     /// </summary>
     private void SetupSlaveService(uint SlaveInstance)
        {
            this.Text = this.Text + " (Slave " + SlaveInstance.ToString() + ")";
            MasterSlaveToolStripStatusLabel.Text = "Slave Events = 0";
            MasterSlaveToolStripStatusLabel.Visible = true;
            StartPosition = FormStartPosition.WindowsDefaultLocation;
            LaunchSlavesToolStripMenuItem.Enabled = false;
            SlaveService = new SlaveServiceClass();
            SlaveService.FunctionCallCountEvent += SlaveService_FunctionCallCountEvent;
            SlaveService.PresentTestEvent += SlaveService_PresentTestEvent;
            SlaveService.RunTestEvent += SlaveService_RunTestEvent;
            SlaveService.ExecuteNextTestStepEvent += SlaveService_ExecuteNextTestStepEvent;
            SlaveService.PresentMonitorEvent += SlaveService_PresentMonitorEvent;

            //
            // The first slave instance also exposes an HTTP endpoint supporting the mex binding.
            //
            
            if (SlaveInstance == 1)
            {
                // Instance 1 publishes metadata over HTTP GET and through a "mex" endpoint at this
                // base address.
                Uri baseAddress = new Uri("http://localhost:8732/Design_Time_Addresses/DradeVik/SlaveService/");
                SlaveServiceHost = new ServiceHost(SlaveService, baseAddress);
                ServiceMetadataBehavior smb = new ServiceMetadataBehavior();
                smb.HttpGetEnabled = true;
                SlaveServiceHost.Description.Behaviors.Add(smb);
                // Expose a metadata endpoint
                System.ServiceModel.Channels.Binding mexBinding = MetadataExchangeBindings.CreateMexHttpBinding();
                Type iface = typeof(IMetadataExchange);
                SlaveServiceHost.AddServiceEndpoint(iface, mexBinding, "mex");
            }
            else
            {
                SlaveServiceHost = new ServiceHost(SlaveService);
            }
            
            // The port is "808" followed by the instance number: instance 3 listens on 8083.
            // Instance 10 would give 80810, above the 65535 limit for a port.
            Uri address = new Uri("net.tcp://localhost:808" + SlaveInstance.ToString() + "/DradeVik.SlaveService");
            NetTcpBinding binding = new NetTcpBinding();
            Type endpointtype = typeof(ISlaveService);

            SlaveServiceHost.AddServiceEndpoint(endpointtype, binding, address);

            try
            {
                // A failure to open is only reported; the window keeps running without the
                // service.
                SlaveServiceHost.Open();
            }
            catch (Exception exception)
            {
                MessageBox.Show("An exception occured attempting to open the Slave Service. Exception=" + exception.Message);
            }

        }

        // This method is called by an event generated by one of the test points.  When it runs, an asterisk is
        // appended to the master/slave status label to indicate that the next step of the
        // test procedure is pending
        private void EditTestControl_NextTestStepPendingEvent()
        {
            // Appends a marker to the status label until the next event count rewrites it.
            MarkMasterSlaveStatusAsPending();
        }

        void SlaveService_ExecuteNextTestStepEvent()
        {
            // Service calls arrive off the UI thread, so the handler posts itself back; the step
            // then runs on the current test editor.
            if (InvokeRequired)
            {
                SlaveServiceClass.NextTestStepDelegate TestPresentation = new SlaveServiceClass.NextTestStepDelegate(SlaveService_ExecuteNextTestStepEvent);
                BeginInvoke(TestPresentation);
            }
            else
            {
                EditTestControl.ExecuteNextTestStep();
            }
        }



        private void MarkMasterSlaveStatusAsPending()
        {
            // Markers add up; for example, "Slave Events = 3" becomes "Slave Events = 3**" after
            // two pending steps.
            MasterSlaveToolStripStatusLabel.Text = MasterSlaveToolStripStatusLabel.Text + "*"; // Adding an asterisk each time
        }

        void SlaveService_RunTestEvent()
        {
            // Runs the test on the editor created by the last presented test, passing true to
            // RunTest.
            if (InvokeRequired)
            {
                SlaveServiceClass.RunTestDelegate d = new SlaveServiceClass.RunTestDelegate(SlaveService_RunTestEvent);
                BeginInvoke(d);
            }
            else
            {
                EditTestControl.RunTest(true);
            }
        }

        void SlaveService_PresentMonitorEvent()
        {
            // Posts itself to the UI thread, then shows the monitor view, just as the menu does.
            if (InvokeRequired)
            {
                SlaveServiceClass.PresentMonitorDelegate PresentMonitorMethod = new SlaveServiceClass.PresentMonitorDelegate(SlaveService_PresentMonitorEvent);
                BeginInvoke(PresentMonitorMethod);
            }
            else
            {
                PresentMonitor();
            }
        }


        void SlaveService_FunctionCallCountEvent(uint Count)
        {
            // Posts the count to the UI thread before updating the label.
            if (InvokeRequired)
            {
                SlaveServiceClass.FunctionCallCountDelegate FunctionCallCountDelegateMethod = SlaveService_FunctionCallCountEvent;
                BeginInvoke(FunctionCallCountDelegateMethod, Count);
            }
            else
            {
                MasterSlaveToolStripStatusLabel.Text = "Slave Events = " + Count.ToString();
            }
        }

        void SlaveService_PresentTestEvent(string TestFilePathAndName)
        {
            // Posts the path to the UI thread, then loads and shows the test as the Open menu
            // does.
            if (InvokeRequired)
            {
                SlaveServiceClass.PresentTestDelegate TestPresentation = SlaveService_PresentTestEvent;
                BeginInvoke(TestPresentation, TestFilePathAndName);
            }
            else
            {
                PresentTest(TestFilePathAndName);
            }
        }

        private void DradeVik_Shown(object sender, EventArgs e)
        {
            // Query the user so see if the communications parameters setting window should be displayed at
            // This point, since the last connection attempt failed.
            if (DradeVik.Properties.Settings.Default.ShowPopupAtStartupConnectionFailure && FirstConnectionAttemptAtStartupFailed)
            {
                if (MessageBox.Show("No device could be found using the existing communication parameters. Do you want to open the \"Connect\" dialog box now to change the communication parameters?",
                    "DradeVik - Failed To Connect", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    ShowConnectionSetupDialog();
                }
            }
        }

        private void testV2ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            /**
             *  The launch panel is seeded with the parameters saved from its previous invocation.
             *  Whenever its visibility changes, the parameters in use are stored back into the
             *  settings so that the next invocation starts from them.
             **/
            string TestProcedureFilePathAndName = DradeVik.Properties.Settings.Default.Test2TestProcedureFilePathAndName;
            // Every launch-panel field is seeded from the settings saved by the previous panel.
            string TestBenchFilePathAndName = DradeVik.Properties.Settings.Default.Test2TestBenchFilePathAndName;
            string TestFrameName = DradeVik.Properties.Settings.Default.Test2TestFrameName;
            string TesterName = DradeVik.Properties.Settings.Default.Test2TesterName;
            double TemperatureDegreesF = DradeVik.Properties.Settings.Default.Test2TemperatureDegreesF;
            double RelativeHumidityPercentage = DradeVik.Properties.Settings.Default.Test2RelativeHumidityPercentage;
            string CustomerName = DradeVik.Properties.Settings.Default.Test2CustomerName;
            string CustomerAddressLine1 = DradeVik.Properties.Settings.Default.Test2CustomerAddressLine1;
            string CustomerAddressLine2 = DradeVik.Properties.Settings.Default.Test2CustomerAddressLine2;
            string CustomerCity = DradeVik.Properties.Settings.Default.Test2CustomerCity;
            string CustomerState = DradeVik.Properties.Settings.Default.Test2CustomerState;
            string CustomerCountry = DradeVik.Properties.Settings.Default.Test2CustomerCountry;
            string CustomerZip = DradeVik.Properties.Settings.Default.Test2CustomerZip;
            string CustomerPurchaseOrder = DradeVik.Properties.Settings.Default.Test2CustomerPurchaseOrder;
            bool ViewPdfAfterSavingResult = DradeVik.Properties.Settings.Default.Test2ViewPdfAfterSavingResult;
            bool AppendDateTimeToName = DradeVik.Properties.Settings.Default.Test2AppendDateTimeToName;
            string Comment = DradeVik.Properties.Settings.Default.Test2TestResultComment;
            string TestResultFilePathBase = DradeVik.Properties.Settings.Default.Test2TestResultFilePathBase;

            Dictionary<string, object> ConstructorParamaters = new Dictionary<string, object>();
            // The reader is passed to the panel under the key "GenericDTS305".
            ConstructorParamaters.Add("GenericDTS305", dts305);

            try
            {
                DtsTest2.LaunchPanel TestLaunchPanel = new LaunchPanel(TestProcedureFilePathAndName, TestBenchFilePathAndName, TestFrameName, TesterName,
                    TemperatureDegreesF, RelativeHumidityPercentage, CustomerName,
                    CustomerAddressLine1, CustomerAddressLine2, CustomerCity, CustomerState, CustomerCountry, CustomerZip, CustomerPurchaseOrder, ViewPdfAfterSavingResult, AppendDateTimeToName, Comment, TestResultFilePathBase, ConstructorParamaters);

                TestLaunchPanel.Location = new System.Drawing.Point(0, 20);
                TestLaunchPanel.Name = "DtsTest2LaunchPanel";
                TestLaunchPanel.TabIndex = 1;

                TestLaunchPanel.VisibleChanged += new EventHandler(dts2TestLaunchPanel_VisibleChanged);

                TestLaunchPanel.Dock = DockStyle.Fill;

                content.Controls.Add(TestLaunchPanel);
                content.Controls["DtsTest2LaunchPanel"].BringToFront();
                content.Controls["DtsTest2LaunchPanel"].Show();
            }
            catch (Exception exception)
            {
                // If the panel cannot be built, only a message is shown and nothing is added to
                // the view.
                MessageBox.Show("An exception occured while creating the Test Launch Panel. The test cannot proceed. Details = " + exception.Message);
            }

            
        }

        /// <summary>
        /// This method is called each time the dts2 launch panel changes its visibility. The settings of the 
        /// launch panel are retrieved and stored into the application settings. These settings are intended 
        /// to provide continuity between various instances of the launch panel.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dts2TestLaunchPanel_VisibleChanged(object sender, EventArgs e)
        {
            // The handler is attached only to launch panels, so the cast holds.
            LaunchPanel CurrentLaunchPanel = (LaunchPanel)sender;
            DradeVik.Properties.Settings.Default.Test2TestProcedureFilePathAndName = CurrentLaunchPanel.TestProcedureFilePathAndName;
            DradeVik.Properties.Settings.Default.Test2TestBenchFilePathAndName = CurrentLaunchPanel.TestBenchFilePathAndName;
            DradeVik.Properties.Settings.Default.Test2TestFrameName = CurrentLaunchPanel.TestFrameName;
            DradeVik.Properties.Settings.Default.Test2TesterName = CurrentLaunchPanel.TesterName;
            DradeVik.Properties.Settings.Default.Test2TemperatureDegreesF = CurrentLaunchPanel.TemperatureDegreesF;
            DradeVik.Properties.Settings.Default.Test2RelativeHumidityPercentage = CurrentLaunchPanel.RelativeHumidityPercentage;
            DradeVik.Properties.Settings.Default.Test2CustomerName = CurrentLaunchPanel.CustomerName;
            DradeVik.Properties.Settings.Default.Test2CustomerAddressLine1 = CurrentLaunchPanel.CustomerAddressLine1;
            DradeVik.Properties.Settings.Default.Test2CustomerAddressLine2 = CurrentLaunchPanel.CustomerAddressLine2;
            DradeVik.Properties.Settings.Default.Test2CustomerCity = CurrentLaunchPanel.CustomerCity;
            DradeVik.Properties.Settings.Default.Test2CustomerState = CurrentLaunchPanel.CustomerState;
            DradeVik.Properties.Settings.Default.Test2CustomerCountry = CurrentLaunchPanel.CustomerCountry;
            DradeVik.Properties.Settings.Default.Test2CustomerZip = CurrentLaunchPanel.CustomerZip;
            DradeVik.Properties.Settings.Default.Test2CustomerPurchaseOrder = CurrentLaunchPanel.CustomerPurchaseOrder;
            DradeVik.Properties.Settings.Default.Test2ViewPdfAfterSavingResult = CurrentLaunchPanel.ViewPdfAfterSavingResult;
            DradeVik.Properties.Settings.Default.Test2AppendDateTimeToName = CurrentLaunchPanel.AppendDateTimeToName;
            DradeVik.Properties.Settings.Default.Test2TestResultComment = CurrentLaunchPanel.Comment;
            DradeVik.Properties.Settings.Default.Test2TestResultFilePathBase = CurrentLaunchPanel.TestResultFilePathBase;
            
            // Saving here makes the values survive a restart, not only until the next panel is
            // opened.
            DradeVik.Properties.Settings.Default.Save();
            
        }

        private void factorySaveConfigurationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveFactoryConfigurationFile(true);
        }

        /// <summary>
        /// Builds a folder from the base path, the first three characters of the model, the year
        /// and the week of the year, and creates it. In week 7 with model "305A", the folder is
        /// base + "305\&lt;year&gt;\07". With a confirmation dialog, the user picks the file.
        /// Without one, the save goes to the path the dialog object reports, without it being
        /// shown.
        /// </summary>
        private void SaveFactoryConfigurationFile(bool showConfirmationDialog)
        {
            // Supports saving the factory configuration for an external Modbus service
            DtsTest2.Dts305DutClass Dts305Dut = new Dts305DutClass(dts305);
            Dts305Dut.ExtractIdentification();
            System.DateTime currentdate = System.DateTime.Now;
            // Weeks start on Monday, and week 1 is the week that contains the first day of the
            // year.
            int week = System.Globalization.CultureInfo.CurrentCulture.Calendar.GetWeekOfYear(currentdate, System.Globalization.CalendarWeekRule.FirstDay, DayOfWeek.Monday);
            string path = DradeVik.Properties.Settings.Default.FactoryMeterConfigFilePathBase;
            // A model name of three characters or fewer is used whole.
            string ModelName = dts305.T_DTSModel_ID2.Length > 3 ? dts305.T_DTSModel_ID2.Substring(0, 3) : dts305.T_DTSModel_ID2;
            path = path + ModelName + "\\" + currentdate.ToString("yyyy") + "\\" + week.ToString("D2");
            Directory.CreateDirectory(path);

            FactoryModeConfigurationSaveDialog FactoryModeSaveDialog = new FactoryModeConfigurationSaveDialog();
            FactoryModeSaveDialog.MeterSerialNumber = Dts305Dut.SerialNumber;
            FactoryModeSaveDialog.DefaultSaveDirectory = path;

            if (showConfirmationDialog)
            {
                if (FactoryModeSaveDialog.ShowDialog() == DialogResult.OK)
                {
                    if (!String.IsNullOrWhiteSpace(FactoryModeSaveDialog.FilePathAndNamedToBeSaved))
                    {
                        factoryMeterConfigFilename = FactoryModeSaveDialog.FilePathAndNamedToBeSaved;
                        DradeVik.Properties.Settings.Default.FactoryMeterConfigFile = factoryMeterConfigFilename;
                        DradeVik.Properties.Settings.Default.Save();
                        dts305.SaveConfigAsXml(factoryMeterConfigFilename);
                    }
                }
            }
            else
            {
                dts305.SaveConfigAsXml(FactoryModeSaveDialog.FilePathAndNamedToBeSaved);
            }
        }

        /// <summary>
        /// Opens a .dcg or .dcf file starting in the template folder for the device's model, loads
        /// it into the reader, stores the path, and shows it through ConfigTransform.xslt.
        /// </summary>
        private void factoryOpenTemplateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            clearDisplay();
            string path = DradeVik.Properties.Settings.Default.FactoryMeterTemplateFilePathBase;

            string ModelName = dts305.T_DTSModel_ID2.Length > 3 ? dts305.T_DTSModel_ID2.Substring(0, 3) : dts305.T_DTSModel_ID2;

            path = path + ModelName + "\\";
            // The path ends in a backslash, so FileInfo gives an empty Name and the folder as
            // DirectoryName: the dialog opens in the model's folder with no file name.
            FileInfo fileinfo = new FileInfo(path);

            OpenFileDialog openfiledialog = new OpenFileDialog();
            
            openfiledialog.Filter = "Factory Configuration File(*.dcg)|*.dcg|User Configuration File(*.dcf)|*.dcf";
            openfiledialog.DefaultExt = "dcg";
            
            openfiledialog.FileName = fileinfo.Name;
            openfiledialog.InitialDirectory = fileinfo.DirectoryName;

            if (openfiledialog.ShowDialog() == DialogResult.OK)
            {
                if (File.Exists(openfiledialog.FileName))
                {
                    dts305.OpenXMLConfig(openfiledialog.FileName);
                    factoryMeterConfigFilename = openfiledialog.FileName;
                    DradeVik.Properties.Settings.Default.FactoryMeterConfigFile = openfiledialog.FileName;
                    DradeVik.Properties.Settings.Default.Save();
                    showConfigFile(@"\ConfigTransform.xslt", "/", dts305.ConfigFile.SelectSingleNode("/"));

                }
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Container for designer components, such as the binding sources, which Dispose releases.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Releases the designer components when disposing, then lets the form release its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the designer layout from the form's resources: the tool-strip container, the
        /// split panel with the help browser, the toolbar, the status strip, the menus and the
        /// warning panel. It also wires the menu and toolbar click handlers and the form's Load,
        /// Shown and FormClosed events. The panel background colours are bound to the Background
        /// setting, so they change when that setting changes.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DradeVikClass));
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.helpBrowser = new System.Windows.Forms.WebBrowser();
            this.tS_Main = new System.Windows.Forms.ToolStrip();
            this.tsbtn_Upload = new System.Windows.Forms.ToolStripButton();
            this.tsbtn_Download = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtn_Configure_Inputs = new System.Windows.Forms.ToolStripButton();
            this.tsbtn_Configure_Outputs = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tSbtnCalibrateInputs = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtn_Test = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtn_GetDispParams = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtn_SelTag = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtn_writeoutputcalibration = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtn_WriteElecCalibration = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtn_TestLog = new System.Windows.Forms.ToolStripButton();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tsslbl_StatusMsg = new System.Windows.Forms.ToolStripStatusLabel();
            this.tslbl_ConnStr = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslbl_ErrCnt = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsPBr_CommProgress = new System.Windows.Forms.ToolStripProgressBar();
            this.tslbl_CommActivity = new System.Windows.Forms.ToolStripStatusLabel();
            this.tslbl_Model = new System.Windows.Forms.ToolStripStatusLabel();
            this.MasterSlaveToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.mS_Main = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.displayConfigurationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.meterConfigurationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.userMapToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.displayConfigurationToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.meterConfigurationToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.userToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveConfigToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveConfigAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.monitorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.configureToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.connectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dTSToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.connectionSetupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uploadFromDTSToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.downloadToDTSToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.downloadUserMapToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uploadFromDisplayToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.downloadToDisplayToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.factoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.openTemplateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveConfigurationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tagToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TagViewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TagUpdateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.LaunchSlavesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contentsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.calibrateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.inputsToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.outputsToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.electricalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stepToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stepToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.stepToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.testToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.testToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.resultToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.testToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.resultToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.editTestProcedureToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.testV2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpContents = new System.Windows.Forms.HelpProvider();
            this.helpPanel = new System.Windows.Forms.HelpProvider();
            this.propertyBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.mBTagBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.ExternalProcessWarningPanel = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.toolStripContainer1.ContentPanel.SuspendLayout();
            this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tS_Main.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.mS_Main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.propertyBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mBTagBindingSource)).BeginInit();
            this.ExternalProcessWarningPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripContainer1
            // 
            this.helpContents.SetShowHelp(this.toolStripContainer1.BottomToolStripPanel, ((bool)(resources.GetObject("toolStripContainer1.BottomToolStripPanel.ShowHelp"))));
            this.helpPanel.SetShowHelp(this.toolStripContainer1.BottomToolStripPanel, ((bool)(resources.GetObject("toolStripContainer1.BottomToolStripPanel.ShowHelp1"))));
            // 
            // toolStripContainer1.ContentPanel
            // 
            this.toolStripContainer1.ContentPanel.Controls.Add(this.ExternalProcessWarningPanel);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.splitContainer1);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.tS_Main);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.statusStrip1);
            this.helpContents.SetShowHelp(this.toolStripContainer1.ContentPanel, ((bool)(resources.GetObject("toolStripContainer1.ContentPanel.ShowHelp"))));
            this.helpPanel.SetShowHelp(this.toolStripContainer1.ContentPanel, ((bool)(resources.GetObject("toolStripContainer1.ContentPanel.ShowHelp1"))));
            resources.ApplyResources(this.toolStripContainer1.ContentPanel, "toolStripContainer1.ContentPanel");
            resources.ApplyResources(this.toolStripContainer1, "toolStripContainer1");
            this.helpContents.SetShowHelp(this.toolStripContainer1.LeftToolStripPanel, ((bool)(resources.GetObject("toolStripContainer1.LeftToolStripPanel.ShowHelp"))));
            this.helpPanel.SetShowHelp(this.toolStripContainer1.LeftToolStripPanel, ((bool)(resources.GetObject("toolStripContainer1.LeftToolStripPanel.ShowHelp1"))));
            this.toolStripContainer1.Name = "toolStripContainer1";
            this.helpContents.SetShowHelp(this.toolStripContainer1.RightToolStripPanel, ((bool)(resources.GetObject("toolStripContainer1.RightToolStripPanel.ShowHelp"))));
            this.helpPanel.SetShowHelp(this.toolStripContainer1.RightToolStripPanel, ((bool)(resources.GetObject("toolStripContainer1.RightToolStripPanel.ShowHelp1"))));
            this.helpContents.SetShowHelp(this.toolStripContainer1, ((bool)(resources.GetObject("toolStripContainer1.ShowHelp"))));
            this.helpPanel.SetShowHelp(this.toolStripContainer1, ((bool)(resources.GetObject("toolStripContainer1.ShowHelp1"))));
            // 
            // toolStripContainer1.TopToolStripPanel
            // 
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.mS_Main);
            this.helpContents.SetShowHelp(this.toolStripContainer1.TopToolStripPanel, ((bool)(resources.GetObject("toolStripContainer1.TopToolStripPanel.ShowHelp"))));
            this.helpPanel.SetShowHelp(this.toolStripContainer1.TopToolStripPanel, ((bool)(resources.GetObject("toolStripContainer1.TopToolStripPanel.ShowHelp1"))));
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            resources.ApplyResources(this.splitContainer1.Panel1, "splitContainer1.Panel1");
            this.splitContainer1.Panel1.BackColor = DradeVik.Properties.Settings.Default.Background;
            this.splitContainer1.Panel1.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", DradeVik.Properties.Settings.Default, "Background", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.helpPanel.SetShowHelp(this.splitContainer1.Panel1, ((bool)(resources.GetObject("splitContainer1.Panel1.ShowHelp"))));
            this.helpContents.SetShowHelp(this.splitContainer1.Panel1, ((bool)(resources.GetObject("splitContainer1.Panel1.ShowHelp1"))));
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.BackColor = DradeVik.Properties.Settings.Default.Background;
            this.splitContainer1.Panel2.Controls.Add(this.helpBrowser);
            this.splitContainer1.Panel2.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", DradeVik.Properties.Settings.Default, "Background", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.helpPanel.SetShowHelp(this.splitContainer1.Panel2, ((bool)(resources.GetObject("splitContainer1.Panel2.ShowHelp"))));
            this.helpContents.SetShowHelp(this.splitContainer1.Panel2, ((bool)(resources.GetObject("splitContainer1.Panel2.ShowHelp1"))));
            this.helpContents.SetShowHelp(this.splitContainer1, ((bool)(resources.GetObject("splitContainer1.ShowHelp"))));
            this.helpPanel.SetShowHelp(this.splitContainer1, ((bool)(resources.GetObject("splitContainer1.ShowHelp1"))));
            // 
            // helpBrowser
            // 
            resources.ApplyResources(this.helpBrowser, "helpBrowser");
            this.helpBrowser.Name = "helpBrowser";
            this.helpContents.SetShowHelp(this.helpBrowser, ((bool)(resources.GetObject("helpBrowser.ShowHelp"))));
            this.helpPanel.SetShowHelp(this.helpBrowser, ((bool)(resources.GetObject("helpBrowser.ShowHelp1"))));
            // 
            // tS_Main
            // 
            this.tS_Main.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtn_Upload,
            this.tsbtn_Download,
            this.toolStripSeparator1,
            this.tsbtn_Configure_Inputs,
            this.tsbtn_Configure_Outputs,
            this.toolStripSeparator2,
            this.tSbtnCalibrateInputs,
            this.toolStripButton2,
            this.toolStripSeparator3,
            this.tsbtn_Test,
            this.toolStripSeparator4,
            this.tsbtn_GetDispParams,
            this.toolStripSeparator5,
            this.tsbtn_SelTag,
            this.toolStripSeparator6,
            this.tsbtn_writeoutputcalibration,
            this.toolStripSeparator7,
            this.tsbtn_WriteElecCalibration,
            this.toolStripSeparator8,
            this.tsbtn_TestLog});
            resources.ApplyResources(this.tS_Main, "tS_Main");
            this.tS_Main.Name = "tS_Main";
            this.helpPanel.SetShowHelp(this.tS_Main, ((bool)(resources.GetObject("tS_Main.ShowHelp"))));
            this.helpContents.SetShowHelp(this.tS_Main, ((bool)(resources.GetObject("tS_Main.ShowHelp1"))));
            // 
            // tsbtn_Upload
            // 
            this.tsbtn_Upload.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtn_Upload.Image = DradeVik.Properties.Resources.img_Upload;
            resources.ApplyResources(this.tsbtn_Upload, "tsbtn_Upload");
            this.tsbtn_Upload.Name = "tsbtn_Upload";
            this.tsbtn_Upload.Click += new System.EventHandler(this.uploadFromDTSToolStripMenuItem_Click);
            // 
            // tsbtn_Download
            // 
            this.tsbtn_Download.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtn_Download.Image = DradeVik.Properties.Resources.img_Download;
            resources.ApplyResources(this.tsbtn_Download, "tsbtn_Download");
            this.tsbtn_Download.Name = "tsbtn_Download";
            this.tsbtn_Download.Click += new System.EventHandler(this.downloadToDTSToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // tsbtn_Configure_Inputs
            // 
            this.tsbtn_Configure_Inputs.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtn_Configure_Inputs.Image = DradeVik.Properties.Resources.img_Configure_Inputs;
            resources.ApplyResources(this.tsbtn_Configure_Inputs, "tsbtn_Configure_Inputs");
            this.tsbtn_Configure_Inputs.Name = "tsbtn_Configure_Inputs";
            // 
            // tsbtn_Configure_Outputs
            // 
            this.tsbtn_Configure_Outputs.AutoToolTip = false;
            this.tsbtn_Configure_Outputs.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtn_Configure_Outputs.Image = DradeVik.Properties.Resources.img_Configure_Outputs;
            resources.ApplyResources(this.tsbtn_Configure_Outputs, "tsbtn_Configure_Outputs");
            this.tsbtn_Configure_Outputs.Name = "tsbtn_Configure_Outputs";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // tSbtnCalibrateInputs
            // 
            this.tSbtnCalibrateInputs.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tSbtnCalibrateInputs.Image = DradeVik.Properties.Resources.img_Calibrate_Inputs;
            resources.ApplyResources(this.tSbtnCalibrateInputs, "tSbtnCalibrateInputs");
            this.tSbtnCalibrateInputs.Name = "tSbtnCalibrateInputs";
            this.tSbtnCalibrateInputs.Click += new System.EventHandler(this.tSbtnCalibrateInputs_Click);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton2.Image = DradeVik.Properties.Resources.img_Calibrate_Outputs;
            resources.ApplyResources(this.toolStripButton2, "toolStripButton2");
            this.toolStripButton2.Name = "toolStripButton2";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // tsbtn_Test
            // 
            this.tsbtn_Test.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.tsbtn_Test, "tsbtn_Test");
            this.tsbtn_Test.Name = "tsbtn_Test";
            this.tsbtn_Test.Click += new System.EventHandler(this.tsbtn_Test_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // tsbtn_GetDispParams
            // 
            this.tsbtn_GetDispParams.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.tsbtn_GetDispParams, "tsbtn_GetDispParams");
            this.tsbtn_GetDispParams.Name = "tsbtn_GetDispParams";
            this.tsbtn_GetDispParams.Click += new System.EventHandler(this.tsbtn_GetDispParams_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            // 
            // tsbtn_SelTag
            // 
            this.tsbtn_SelTag.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.tsbtn_SelTag, "tsbtn_SelTag");
            this.tsbtn_SelTag.Name = "tsbtn_SelTag";
            this.tsbtn_SelTag.Click += new System.EventHandler(this.tsbtn_SelTag_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
            // 
            // tsbtn_writeoutputcalibration
            // 
            this.tsbtn_writeoutputcalibration.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.tsbtn_writeoutputcalibration, "tsbtn_writeoutputcalibration");
            this.tsbtn_writeoutputcalibration.Name = "tsbtn_writeoutputcalibration";
            this.tsbtn_writeoutputcalibration.Click += new System.EventHandler(this.tsbtn_writeoutputcalibration_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
            // 
            // tsbtn_WriteElecCalibration
            // 
            this.tsbtn_WriteElecCalibration.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.tsbtn_WriteElecCalibration, "tsbtn_WriteElecCalibration");
            this.tsbtn_WriteElecCalibration.Name = "tsbtn_WriteElecCalibration";
            this.tsbtn_WriteElecCalibration.Click += new System.EventHandler(this.tsbtn_WriteElecCalibration_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            resources.ApplyResources(this.toolStripSeparator8, "toolStripSeparator8");
            // 
            // tsbtn_TestLog
            // 
            this.tsbtn_TestLog.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.tsbtn_TestLog, "tsbtn_TestLog");
            this.tsbtn_TestLog.Name = "tsbtn_TestLog";
            this.tsbtn_TestLog.Click += new System.EventHandler(this.tsbtn_TestLog_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsslbl_StatusMsg,
            this.tslbl_ConnStr,
            this.tsslbl_ErrCnt,
            this.tsPBr_CommProgress,
            this.tslbl_CommActivity,
            this.tslbl_Model,
            this.MasterSlaveToolStripStatusLabel});
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.Name = "statusStrip1";
            this.helpPanel.SetShowHelp(this.statusStrip1, ((bool)(resources.GetObject("statusStrip1.ShowHelp"))));
            this.helpContents.SetShowHelp(this.statusStrip1, ((bool)(resources.GetObject("statusStrip1.ShowHelp1"))));
            // 
            // tsslbl_StatusMsg
            // 
            resources.ApplyResources(this.tsslbl_StatusMsg, "tsslbl_StatusMsg");
            this.tsslbl_StatusMsg.Image = DradeVik.Properties.Resources.commserr;
            this.tsslbl_StatusMsg.Name = "tsslbl_StatusMsg";
            // 
            // tslbl_ConnStr
            // 
            resources.ApplyResources(this.tslbl_ConnStr, "tslbl_ConnStr");
            this.tslbl_ConnStr.Name = "tslbl_ConnStr";
            // 
            // tsslbl_ErrCnt
            // 
            resources.ApplyResources(this.tsslbl_ErrCnt, "tsslbl_ErrCnt");
            this.tsslbl_ErrCnt.Name = "tsslbl_ErrCnt";
            // 
            // tsPBr_CommProgress
            // 
            resources.ApplyResources(this.tsPBr_CommProgress, "tsPBr_CommProgress");
            this.tsPBr_CommProgress.Name = "tsPBr_CommProgress";
            this.tsPBr_CommProgress.Step = 5;
            // 
            // tslbl_CommActivity
            // 
            resources.ApplyResources(this.tslbl_CommActivity, "tslbl_CommActivity");
            this.tslbl_CommActivity.Name = "tslbl_CommActivity";
            // 
            // tslbl_Model
            // 
            this.tslbl_Model.Name = "tslbl_Model";
            resources.ApplyResources(this.tslbl_Model, "tslbl_Model");
            // 
            // MasterSlaveToolStripStatusLabel
            // 
            this.MasterSlaveToolStripStatusLabel.Name = "MasterSlaveToolStripStatusLabel";
            resources.ApplyResources(this.MasterSlaveToolStripStatusLabel, "MasterSlaveToolStripStatusLabel");
            // 
            // mS_Main
            // 
            resources.ApplyResources(this.mS_Main, "mS_Main");
            this.mS_Main.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.monitorToolStripMenuItem,
            this.configureToolStripMenuItem,
            this.connectToolStripMenuItem,
            this.dTSToolStripMenuItem,
            this.factoryToolStripMenuItem,
            this.helpToolStripMenuItem,
            this.calibrateToolStripMenuItem,
            this.testToolStripMenuItem});
            this.mS_Main.Name = "mS_Main";
            this.helpContents.SetShowHelp(this.mS_Main, ((bool)(resources.GetObject("mS_Main.ShowHelp"))));
            this.helpPanel.SetShowHelp(this.mS_Main, ((bool)(resources.GetObject("mS_Main.ShowHelp1"))));
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openToolStripMenuItem2,
            this.saveToolStripMenuItem1,
            this.saveConfigToolStripMenuItem,
            this.saveConfigAsToolStripMenuItem,
            this.printToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            resources.ApplyResources(this.fileToolStripMenuItem, "fileToolStripMenuItem");
            // 
            // openToolStripMenuItem2
            // 
            this.openToolStripMenuItem2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.displayConfigurationToolStripMenuItem,
            this.meterConfigurationToolStripMenuItem,
            this.userMapToolStripMenuItem});
            this.openToolStripMenuItem2.Name = "openToolStripMenuItem2";
            resources.ApplyResources(this.openToolStripMenuItem2, "openToolStripMenuItem2");
            // 
            // displayConfigurationToolStripMenuItem
            // 
            this.displayConfigurationToolStripMenuItem.Name = "displayConfigurationToolStripMenuItem";
            resources.ApplyResources(this.displayConfigurationToolStripMenuItem, "displayConfigurationToolStripMenuItem");
            this.displayConfigurationToolStripMenuItem.Click += new System.EventHandler(this.open_displayConfigurationToolStripMenuItem_Click);
            // 
            // meterConfigurationToolStripMenuItem
            // 
            this.meterConfigurationToolStripMenuItem.Name = "meterConfigurationToolStripMenuItem";
            resources.ApplyResources(this.meterConfigurationToolStripMenuItem, "meterConfigurationToolStripMenuItem");
            this.meterConfigurationToolStripMenuItem.Click += new System.EventHandler(this.open_meterConfigurationToolStripMenuItem_Click);
            // 
            // userMapToolStripMenuItem
            // 
            this.userMapToolStripMenuItem.Name = "userMapToolStripMenuItem";
            resources.ApplyResources(this.userMapToolStripMenuItem, "userMapToolStripMenuItem");
            this.userMapToolStripMenuItem.Click += new System.EventHandler(this.open_userMapToolStripMenuItem_Click);
            // 
            // saveToolStripMenuItem1
            // 
            this.saveToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.displayConfigurationToolStripMenuItem1,
            this.meterConfigurationToolStripMenuItem1,
            this.userToolStripMenuItem});
            this.saveToolStripMenuItem1.Name = "saveToolStripMenuItem1";
            resources.ApplyResources(this.saveToolStripMenuItem1, "saveToolStripMenuItem1");
            // 
            // displayConfigurationToolStripMenuItem1
            // 
            this.displayConfigurationToolStripMenuItem1.Name = "displayConfigurationToolStripMenuItem1";
            resources.ApplyResources(this.displayConfigurationToolStripMenuItem1, "displayConfigurationToolStripMenuItem1");
            this.displayConfigurationToolStripMenuItem1.Click += new System.EventHandler(this.save_displayConfigurationToolStripMenuItem_Click);
            // 
            // meterConfigurationToolStripMenuItem1
            // 
            this.meterConfigurationToolStripMenuItem1.Name = "meterConfigurationToolStripMenuItem1";
            resources.ApplyResources(this.meterConfigurationToolStripMenuItem1, "meterConfigurationToolStripMenuItem1");
            this.meterConfigurationToolStripMenuItem1.Click += new System.EventHandler(this.save_meterConfigurationToolStripMenuItem_Click);
            // 
            // userToolStripMenuItem
            // 
            this.userToolStripMenuItem.Name = "userToolStripMenuItem";
            resources.ApplyResources(this.userToolStripMenuItem, "userToolStripMenuItem");
            this.userToolStripMenuItem.Click += new System.EventHandler(this.save_userToolStripMenuItem_Click);
            // 
            // saveConfigToolStripMenuItem
            // 
            this.saveConfigToolStripMenuItem.Name = "saveConfigToolStripMenuItem";
            resources.ApplyResources(this.saveConfigToolStripMenuItem, "saveConfigToolStripMenuItem");
            // 
            // saveConfigAsToolStripMenuItem
            // 
            this.saveConfigAsToolStripMenuItem.Name = "saveConfigAsToolStripMenuItem";
            resources.ApplyResources(this.saveConfigAsToolStripMenuItem, "saveConfigAsToolStripMenuItem");
            // 
            // printToolStripMenuItem
            // 
            this.printToolStripMenuItem.Name = "printToolStripMenuItem";
            resources.ApplyResources(this.printToolStripMenuItem, "printToolStripMenuItem");
            this.printToolStripMenuItem.Click += new System.EventHandler(this.printToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            resources.ApplyResources(this.exitToolStripMenuItem, "exitToolStripMenuItem");
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // monitorToolStripMenuItem
            // 
            this.monitorToolStripMenuItem.Name = "monitorToolStripMenuItem";
            resources.ApplyResources(this.monitorToolStripMenuItem, "monitorToolStripMenuItem");
            this.monitorToolStripMenuItem.Click += new System.EventHandler(this.monitorToolStripMenuItem_Click);
            // 
            // configureToolStripMenuItem
            // 
            this.configureToolStripMenuItem.Name = "configureToolStripMenuItem";
            resources.ApplyResources(this.configureToolStripMenuItem, "configureToolStripMenuItem");
            this.configureToolStripMenuItem.Click += new System.EventHandler(this.configureToolStripMenuItem_Click);
            // 
            // connectToolStripMenuItem
            // 
            resources.ApplyResources(this.connectToolStripMenuItem, "connectToolStripMenuItem");
            this.connectToolStripMenuItem.Name = "connectToolStripMenuItem";
            this.connectToolStripMenuItem.Click += new System.EventHandler(this.connectionSetupToolStripMenuItem_Click);
            // 
            // dTSToolStripMenuItem
            // 
            this.dTSToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.connectionSetupToolStripMenuItem,
            this.uploadFromDTSToolStripMenuItem,
            this.downloadToDTSToolStripMenuItem,
            this.downloadUserMapToolStripMenuItem,
            this.uploadFromDisplayToolStripMenuItem,
            this.downloadToDisplayToolStripMenuItem});
            this.dTSToolStripMenuItem.Name = "dTSToolStripMenuItem";
            resources.ApplyResources(this.dTSToolStripMenuItem, "dTSToolStripMenuItem");
            // 
            // connectionSetupToolStripMenuItem
            // 
            this.connectionSetupToolStripMenuItem.Name = "connectionSetupToolStripMenuItem";
            resources.ApplyResources(this.connectionSetupToolStripMenuItem, "connectionSetupToolStripMenuItem");
            this.connectionSetupToolStripMenuItem.Click += new System.EventHandler(this.connectionSetupToolStripMenuItem_Click);
            // 
            // uploadFromDTSToolStripMenuItem
            // 
            this.uploadFromDTSToolStripMenuItem.Name = "uploadFromDTSToolStripMenuItem";
            resources.ApplyResources(this.uploadFromDTSToolStripMenuItem, "uploadFromDTSToolStripMenuItem");
            this.uploadFromDTSToolStripMenuItem.Click += new System.EventHandler(this.uploadFromDTSToolStripMenuItem_Click);
            // 
            // downloadToDTSToolStripMenuItem
            // 
            this.downloadToDTSToolStripMenuItem.Name = "downloadToDTSToolStripMenuItem";
            resources.ApplyResources(this.downloadToDTSToolStripMenuItem, "downloadToDTSToolStripMenuItem");
            this.downloadToDTSToolStripMenuItem.Click += new System.EventHandler(this.downloadToDTSToolStripMenuItem_Click);
            // 
            // downloadUserMapToolStripMenuItem
            // 
            this.downloadUserMapToolStripMenuItem.Name = "downloadUserMapToolStripMenuItem";
            resources.ApplyResources(this.downloadUserMapToolStripMenuItem, "downloadUserMapToolStripMenuItem");
            this.downloadUserMapToolStripMenuItem.Click += new System.EventHandler(this.downloadUserMapToolStripMenuItem_Click);
            // 
            // uploadFromDisplayToolStripMenuItem
            // 
            this.uploadFromDisplayToolStripMenuItem.Name = "uploadFromDisplayToolStripMenuItem";
            resources.ApplyResources(this.uploadFromDisplayToolStripMenuItem, "uploadFromDisplayToolStripMenuItem");
            this.uploadFromDisplayToolStripMenuItem.Click += new System.EventHandler(this.uploadFromDisplayToolStripMenuItem_Click);
            // 
            // downloadToDisplayToolStripMenuItem
            // 
            this.downloadToDisplayToolStripMenuItem.Name = "downloadToDisplayToolStripMenuItem";
            resources.ApplyResources(this.downloadToDisplayToolStripMenuItem, "downloadToDisplayToolStripMenuItem");
            this.downloadToDisplayToolStripMenuItem.Click += new System.EventHandler(this.downloadToDisplayToolStripMenuItem_Click);
            // 
            // factoryToolStripMenuItem
            // 
            this.factoryToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.openTemplateToolStripMenuItem,
            this.saveConfigurationToolStripMenuItem,
            this.optionsToolStripMenuItem,
            this.tagToolStripMenuItem,
            this.toolStripMenuItem2,
            this.LaunchSlavesToolStripMenuItem});
            this.factoryToolStripMenuItem.Name = "factoryToolStripMenuItem";
            resources.ApplyResources(this.factoryToolStripMenuItem, "factoryToolStripMenuItem");
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            this.toolStripMenuItem1.Click += new System.EventHandler(this.factoryToolStripMenuItem_Click);
            // 
            // openTemplateToolStripMenuItem
            // 
            this.openTemplateToolStripMenuItem.Name = "openTemplateToolStripMenuItem";
            resources.ApplyResources(this.openTemplateToolStripMenuItem, "openTemplateToolStripMenuItem");
            this.openTemplateToolStripMenuItem.Click += new System.EventHandler(this.factoryOpenTemplateToolStripMenuItem_Click);
            // 
            // saveConfigurationToolStripMenuItem
            // 
            this.saveConfigurationToolStripMenuItem.Name = "saveConfigurationToolStripMenuItem";
            resources.ApplyResources(this.saveConfigurationToolStripMenuItem, "saveConfigurationToolStripMenuItem");
            this.saveConfigurationToolStripMenuItem.Click += new System.EventHandler(this.factorySaveConfigurationToolStripMenuItem_Click);
            // 
            // optionsToolStripMenuItem
            // 
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            resources.ApplyResources(this.optionsToolStripMenuItem, "optionsToolStripMenuItem");
            this.optionsToolStripMenuItem.Click += new System.EventHandler(this.tsbtn_Prop_Click);
            // 
            // tagToolStripMenuItem
            // 
            this.tagToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TagViewToolStripMenuItem,
            this.TagUpdateToolStripMenuItem});
            this.tagToolStripMenuItem.Name = "tagToolStripMenuItem";
            resources.ApplyResources(this.tagToolStripMenuItem, "tagToolStripMenuItem");
            // 
            // TagViewToolStripMenuItem
            // 
            this.TagViewToolStripMenuItem.Name = "TagViewToolStripMenuItem";
            resources.ApplyResources(this.TagViewToolStripMenuItem, "TagViewToolStripMenuItem");
            this.TagViewToolStripMenuItem.Click += new System.EventHandler(this.TagViewToolStripMenuItem_Click);
            // 
            // TagUpdateToolStripMenuItem
            // 
            this.TagUpdateToolStripMenuItem.Name = "TagUpdateToolStripMenuItem";
            resources.ApplyResources(this.TagUpdateToolStripMenuItem, "TagUpdateToolStripMenuItem");
            this.TagUpdateToolStripMenuItem.Click += new System.EventHandler(this.TagUpdateToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            resources.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
            this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            // 
            // LaunchSlavesToolStripMenuItem
            // 
            this.LaunchSlavesToolStripMenuItem.Name = "LaunchSlavesToolStripMenuItem";
            resources.ApplyResources(this.LaunchSlavesToolStripMenuItem, "LaunchSlavesToolStripMenuItem");
            this.LaunchSlavesToolStripMenuItem.Click += new System.EventHandler(this.LaunchSlavesToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem,
            this.showToolStripMenuItem,
            this.contentsToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            resources.ApplyResources(this.helpToolStripMenuItem, "helpToolStripMenuItem");
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            resources.ApplyResources(this.aboutToolStripMenuItem, "aboutToolStripMenuItem");
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // showToolStripMenuItem
            // 
            this.showToolStripMenuItem.Name = "showToolStripMenuItem";
            resources.ApplyResources(this.showToolStripMenuItem, "showToolStripMenuItem");
            this.showToolStripMenuItem.Click += new System.EventHandler(this.showToolStripMenuItem_Click);
            // 
            // contentsToolStripMenuItem
            // 
            this.contentsToolStripMenuItem.Name = "contentsToolStripMenuItem";
            resources.ApplyResources(this.contentsToolStripMenuItem, "contentsToolStripMenuItem");
            this.contentsToolStripMenuItem.Click += new System.EventHandler(this.contentsToolStripMenuItem_Click);
            // 
            // calibrateToolStripMenuItem
            // 
            this.calibrateToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.inputsToolStripMenuItem1,
            this.toolStripMenuItem3,
            this.outputsToolStripMenuItem1,
            this.electricalToolStripMenuItem});
            this.calibrateToolStripMenuItem.Name = "calibrateToolStripMenuItem";
            resources.ApplyResources(this.calibrateToolStripMenuItem, "calibrateToolStripMenuItem");
            // 
            // inputsToolStripMenuItem1
            // 
            this.inputsToolStripMenuItem1.Name = "inputsToolStripMenuItem1";
            resources.ApplyResources(this.inputsToolStripMenuItem1, "inputsToolStripMenuItem1");
            this.inputsToolStripMenuItem1.Click += new System.EventHandler(this.inputsToolStripMenuItem1_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            resources.ApplyResources(this.toolStripMenuItem3, "toolStripMenuItem3");
            this.toolStripMenuItem3.Click += new System.EventHandler(this.toolStripMenuItem3_Click);
            // 
            // outputsToolStripMenuItem1
            // 
            this.outputsToolStripMenuItem1.Name = "outputsToolStripMenuItem1";
            resources.ApplyResources(this.outputsToolStripMenuItem1, "outputsToolStripMenuItem1");
            this.outputsToolStripMenuItem1.Click += new System.EventHandler(this.outputsToolStripMenuItem1_Click);
            // 
            // electricalToolStripMenuItem
            // 
            this.electricalToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.stepToolStripMenuItem,
            this.stepToolStripMenuItem1,
            this.stepToolStripMenuItem2});
            this.electricalToolStripMenuItem.Name = "electricalToolStripMenuItem";
            resources.ApplyResources(this.electricalToolStripMenuItem, "electricalToolStripMenuItem");
            // 
            // stepToolStripMenuItem
            // 
            this.stepToolStripMenuItem.Name = "stepToolStripMenuItem";
            resources.ApplyResources(this.stepToolStripMenuItem, "stepToolStripMenuItem");
            this.stepToolStripMenuItem.Click += new System.EventHandler(this.stepToolStripMenuItem_Click);
            // 
            // stepToolStripMenuItem1
            // 
            this.stepToolStripMenuItem1.Name = "stepToolStripMenuItem1";
            resources.ApplyResources(this.stepToolStripMenuItem1, "stepToolStripMenuItem1");
            // 
            // stepToolStripMenuItem2
            // 
            this.stepToolStripMenuItem2.Name = "stepToolStripMenuItem2";
            resources.ApplyResources(this.stepToolStripMenuItem2, "stepToolStripMenuItem2");
            // 
            // testToolStripMenuItem
            // 
            this.testToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripMenuItem,
            this.openToolStripMenuItem1,
            this.saveToolStripMenuItem2,
            this.editTestProcedureToolStripMenuItem,
            this.testV2ToolStripMenuItem});
            this.testToolStripMenuItem.Name = "testToolStripMenuItem";
            resources.ApplyResources(this.testToolStripMenuItem, "testToolStripMenuItem");
            // 
            // newToolStripMenuItem
            // 
            this.newToolStripMenuItem.Name = "newToolStripMenuItem";
            resources.ApplyResources(this.newToolStripMenuItem, "newToolStripMenuItem");
            this.newToolStripMenuItem.Click += new System.EventHandler(this.newToolStripMenuItem_Click);
            // 
            // openToolStripMenuItem1
            // 
            this.openToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.testToolStripMenuItem1,
            this.resultToolStripMenuItem});
            this.openToolStripMenuItem1.Name = "openToolStripMenuItem1";
            resources.ApplyResources(this.openToolStripMenuItem1, "openToolStripMenuItem1");
            // 
            // testToolStripMenuItem1
            // 
            this.testToolStripMenuItem1.Name = "testToolStripMenuItem1";
            resources.ApplyResources(this.testToolStripMenuItem1, "testToolStripMenuItem1");
            this.testToolStripMenuItem1.Click += new System.EventHandler(this.TestOpenToolStripMenuItem_Click);
            // 
            // resultToolStripMenuItem
            // 
            this.resultToolStripMenuItem.Name = "resultToolStripMenuItem";
            resources.ApplyResources(this.resultToolStripMenuItem, "resultToolStripMenuItem");
            this.resultToolStripMenuItem.Click += new System.EventHandler(this.TestResultOpenToolStripMenuItem_Click);
            // 
            // saveToolStripMenuItem2
            // 
            this.saveToolStripMenuItem2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.testToolStripMenuItem2,
            this.resultToolStripMenuItem1});
            this.saveToolStripMenuItem2.Name = "saveToolStripMenuItem2";
            resources.ApplyResources(this.saveToolStripMenuItem2, "saveToolStripMenuItem2");
            // 
            // testToolStripMenuItem2
            // 
            this.testToolStripMenuItem2.Name = "testToolStripMenuItem2";
            resources.ApplyResources(this.testToolStripMenuItem2, "testToolStripMenuItem2");
            this.testToolStripMenuItem2.Click += new System.EventHandler(this.TestSaveToolStripMenuItem_Click);
            // 
            // resultToolStripMenuItem1
            // 
            this.resultToolStripMenuItem1.Name = "resultToolStripMenuItem1";
            resources.ApplyResources(this.resultToolStripMenuItem1, "resultToolStripMenuItem1");
            this.resultToolStripMenuItem1.Click += new System.EventHandler(this.TestResultSaveToolStripMenuItem_Click);
            // 
            // editTestProcedureToolStripMenuItem
            // 
            this.editTestProcedureToolStripMenuItem.Name = "editTestProcedureToolStripMenuItem";
            resources.ApplyResources(this.editTestProcedureToolStripMenuItem, "editTestProcedureToolStripMenuItem");
            this.editTestProcedureToolStripMenuItem.Click += new System.EventHandler(this.editTestProcedureToolStripMenuItem_Click);
            // 
            // testV2ToolStripMenuItem
            // 
            this.testV2ToolStripMenuItem.Name = "testV2ToolStripMenuItem";
            resources.ApplyResources(this.testV2ToolStripMenuItem, "testV2ToolStripMenuItem");
            this.testV2ToolStripMenuItem.Click += new System.EventHandler(this.testV2ToolStripMenuItem_Click);
            // 
            // helpContents
            // 
            resources.ApplyResources(this.helpContents, "helpContents");
            // 
            // helpPanel
            // 
            resources.ApplyResources(this.helpPanel, "helpPanel");
            // 
            // mBTagBindingSource
            // 
            this.mBTagBindingSource.DataMember = "MBTag";
            this.mBTagBindingSource.DataSource = typeof(ModbusCommon.MBDataSet);
            // 
            // ExternalProcessWarningPanel
            // 
            this.ExternalProcessWarningPanel.BackColor = System.Drawing.Color.White;
            this.ExternalProcessWarningPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ExternalProcessWarningPanel.Controls.Add(this.label1);
            resources.ApplyResources(this.ExternalProcessWarningPanel, "ExternalProcessWarningPanel");
            this.ExternalProcessWarningPanel.Name = "ExternalProcessWarningPanel";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Name = "label1";
            // 
            // DradeVikClass
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.toolStripContainer1);
            this.Name = "DradeVikClass";
            this.helpContents.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.helpPanel.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp1"))));
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.DTS305Config_FormClosed);
            this.Load += new System.EventHandler(this.DTS305Config_Load);
            this.Shown += new System.EventHandler(this.DradeVik_Shown);
            this.toolStripContainer1.ContentPanel.ResumeLayout(false);
            this.toolStripContainer1.ContentPanel.PerformLayout();
            this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.PerformLayout();
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.tS_Main.ResumeLayout(false);
            this.tS_Main.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.mS_Main.ResumeLayout(false);
            this.mS_Main.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.propertyBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mBTagBindingSource)).EndInit();
            this.ExternalProcessWarningPanel.ResumeLayout(false);
            this.ExternalProcessWarningPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ToolStripContainer toolStripContainer1;
        private System.Windows.Forms.ToolStrip tS_Main;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.MenuStrip mS_Main;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.BindingSource mBTagBindingSource;
        private System.Windows.Forms.ToolStripButton tsbtn_Configure_Inputs;
        private System.Windows.Forms.ToolStripButton tsbtn_Upload;
        private System.Windows.Forms.ToolStripButton tsbtn_Download;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbtn_Configure_Outputs;
        /// <summary>
        /// Status text and icon; setcommsts and setcommstatus update it from connection events.
        /// </summary>
        private System.Windows.Forms.ToolStripStatusLabel tsslbl_StatusMsg;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tSbtnCalibrateInputs;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private System.Windows.Forms.ToolStripMenuItem configureToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dTSToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem uploadFromDTSToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem downloadToDTSToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem calibrateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem inputsToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem monitorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem connectionSetupToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem factoryToolStripMenuItem;
        /// <summary>
        /// Holds the connection string from mbusConnect or setconnstr.
        /// </summary>
        private System.Windows.Forms.ToolStripStatusLabel tslbl_ConnStr;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveConfigToolStripMenuItem;
        /// <summary>
        /// Panel1 is the content area; Panel2 holds the help browser.
        /// </summary>
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.ToolStripMenuItem showToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem contentsToolStripMenuItem;
        private System.Windows.Forms.HelpProvider helpContents;
        private System.Windows.Forms.WebBrowser helpBrowser;
        private System.Windows.Forms.HelpProvider helpPanel;
        private System.Windows.Forms.ToolStripMenuItem outputsToolStripMenuItem1;
        /// <summary>
        /// Shows the count of communication errors since start-up.
        /// </summary>
        private System.Windows.Forms.ToolStripStatusLabel tsslbl_ErrCnt;
        private System.Windows.Forms.BindingSource propertyBindingSource;
        private System.Windows.Forms.ToolStripButton tsbtn_Test;
        private System.Windows.Forms.ToolStripMenuItem connectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveConfigAsToolStripMenuItem;
        private System.Windows.Forms.ToolStripProgressBar tsPBr_CommProgress;
        private System.Windows.Forms.ToolStripStatusLabel tslbl_CommActivity;
        private System.Windows.Forms.ToolStripButton tsbtn_GetDispParams;
        private System.Windows.Forms.ToolStripButton tsbtn_SelTag;
        private System.Windows.Forms.ToolStripMenuItem uploadFromDisplayToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem downloadToDisplayToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem downloadUserMapToolStripMenuItem;
        /// <summary>
        /// Shows the model, serial number, firmware and device type set by setModel.
        /// </summary>
        private System.Windows.Forms.ToolStripStatusLabel tslbl_Model;
        private System.Windows.Forms.ToolStripButton tsbtn_writeoutputcalibration;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripButton tsbtn_WriteElecCalibration;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem optionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton tsbtn_TestLog;
        private System.Windows.Forms.ToolStripMenuItem tagToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem TagViewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem TagUpdateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem testToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem newToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem printToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem displayConfigurationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem meterConfigurationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem userMapToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem displayConfigurationToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem meterConfigurationToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem userToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem editTestProcedureToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem electricalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem stepToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem stepToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem stepToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem testToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem resultToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem testToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem resultToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem LaunchSlavesToolStripMenuItem;
        /// <summary>
        /// Shows master or slave event counts; it is visible only in those roles.
        /// </summary>
        private System.Windows.Forms.ToolStripStatusLabel MasterSlaveToolStripStatusLabel;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem testV2ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveConfigurationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openTemplateToolStripMenuItem;
        /// <summary>
        /// The warning shown while a timed save-and-close runs on the configuration read from the
        /// device.
        /// </summary>
        private System.Windows.Forms.Panel ExternalProcessWarningPanel;
        private System.Windows.Forms.Label label1;
    }
}
