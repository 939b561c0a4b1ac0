using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DradeVik.Properties;
using NorvaZa;
using ZenveTro;

namespace DradeVik.Tests
{
    /// <summary>
    /// Factory mode (FactoryTests): calibration, factory setup, options, the factory configuration
    /// file and templates, the factory tabs of Configure and the tag list, used through the menus
    /// and controls as a user would; the meter's readings are put into the stand-in as a test set
    /// would make them.
    /// </summary>
    public static partial class Scenarios
    {
        /// <summary>
        /// What the operator types into the next manual entry dialog (box name, text); the later
        /// dialogs are confirmed as they come.
        /// </summary>
        static string[] handEntry;

        /// <summary>
        /// The file the next file dialog is given, or null to cancel it.
        /// </summary>
        static string fileToPick;

        static readonly HashSet<Form> answeredInFactory = new HashSet<Form>();

        static void Factory(string scenario)
        {
            Settings.Default.RunMode = "FaCtOrY19";
            Application.Idle += AnswerFactoryDialogs;
            switch (scenario)
            {
                case "factory-ac": CalibrateAC(); break;
                case "factory-dc": CalibrateDC(); break;
                case "factory-2step": Calibrate2Step(); break;
                case "factory-outputs": CalibrateOutputs(); break;
                case "factory-toolbar": WriteElectricalCalibration(); break;
                case "factory-setup": FactorySetup(); break;
                case "factory-options": FactoryOptions(); break;
                case "factory-files": FactoryFiles(); break;
                case "factory-configure": FactoryConfigure(); break;
                case "factory-tags": FactoryTags(); break;
            }
        }

        static void AnswerFactoryDialogs(object sender, EventArgs e)
        {
            foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Visible && !(f is DradeVikClass) && answeredInFactory.Add(f)).ToList())
            {
                FieldInfo text = dialog.GetType().GetField("msgbox_text", Own), owner = dialog.GetType().GetField("owner", Own);
                if (text != null)
                {
                    Console.WriteLine("message=" + text.GetValue(dialog));
                    dialog.DialogResult = DialogResult.OK;
                }
                else if (owner != null && owner.GetValue(dialog) is FileDialog)
                {
                    FileDialog fileDialog = (FileDialog)owner.GetValue(dialog);
                    if (fileToPick != null)
                        ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Own).GetValue(fileDialog)).Text = fileToPick;
                    ((Button)typeof(FileDialog).GetField(fileToPick != null ? "openSaveButton" : "cancelButton", Own).GetValue(fileDialog)).PerformClick();
                }
                else if (dialog is ManualEnterMeasured2AC)
                {
                    if (handEntry != null)
                        Find<TextBox>(dialog, handEntry[0]).Text = handEntry[1];
                    handEntry = null;
                    Find<Button>(dialog, "btn_ok").PerformClick();
                }
                else if (dialog is IOM100_Factory_Configuration)
                {
                    // IO 5 made a digital output, an opto-isolated one
                    Find<ComboBox>(Find<Control>(dialog, "aDfactory_5"), "cb_IOType").SelectedIndex = 4;
                    Find<ComboBox>(Find<Control>(dialog, "aDfactory_5"), "cb_DigitalType").SelectedIndex = 0;
                    Find<Button>(dialog, "btn_Set").PerformClick();
                }
                else if (dialog is FactoryModeConfigurationSaveDialog)
                    ((Button)dialog.AcceptButton).PerformClick();
            }
        }

        static void Raise(Control control, string handler, EventArgs e)
        {
            control.GetType().GetMethod(handler, Own, null, new[] { e.GetType() }, null).Invoke(control, new object[] { e });
        }

        /// <summary>
        /// Prints what the meter holds from Reg32 on: "name=v1 v2 ...".
        /// </summary>
        static void Show(string name, int reg32, int count)
        {
            MbusTcpMasterProtocol master = new MbusTcpMasterProtocol();
            master.openProtocol("127.0.0.1", (short)port);
            int[] values = new int[count];
            master.readMultipleLongInts(1, 2 * reg32 + 1, values);
            master.closeProtocol();
            Console.WriteLine(name + "=" + string.Join(" ", values));
        }

        static void NorvaZaSetting(string name, object value)
        {
            ApplicationSettingsBase settings = (ApplicationSettingsBase)typeof(DTS305Data).Assembly.GetType("NorvaZa.Properties.Settings")
                .GetProperty("Default", BindingFlags.Public | BindingFlags.Static).GetValue(null);
            if (value != null)
                settings[name] = value;
            else
                settings.Reload();
        }

        static object NorvaZaSetting(string name)
        {
            return ((ApplicationSettingsBase)typeof(DTS305Data).Assembly.GetType("NorvaZa.Properties.Settings")
                .GetProperty("Default", BindingFlags.Public | BindingFlags.Static).GetValue(null))[name];
        }

        /// <summary>
        /// The three phases' raw front end readings (voltage, current, active power, reactive
        /// power, zero crossings) and basic values (Vln in 0.1 V, current in mA, active and
        /// reactive power in 0.1 W and var, frequency in 0.01 Hz).
        /// </summary>
        static void Readings(int vRaw, int iRaw, int pRaw, int zx, int vln, int i, int p, int q)
        {
            Write(DTS305Data.RawsReg32, vRaw, vRaw, vRaw, iRaw, iRaw, iRaw, pRaw, pRaw, pRaw);
            Write(DTS305Data.RawsReg32 + 15, zx, zx, zx);
            Write(DTS305Data.ValuesReg32, vln, vln, vln);
            Write(DTS305Data.ValuesReg32 + 12, i, i, i);
            Write(DTS305Data.ValuesReg32 + 20, 5000, 5000, 5000);
            Write(DTS305Data.ValuesReg32 + 24, p, p, p);
            Write(DTS305Data.ValuesReg32 + 32, q, q, q);
        }

        /// <summary>
        /// One calibration step: Measure (which waits for the meter's cycles), then Next as soon as
        /// it is offered.
        /// </summary>
        static void Step(Control calibration, string step)
        {
            Control control = calibration.Controls.Find(step, true)[0];
            control.GetType().GetProperty("EnablenextTimerInterval").SetValue(control, 1);
            control.GetType().GetProperty("SelectnextTimerEnabled").SetValue(control, false);
            Find<Button>(control, "btn_Measure").PerformClick();
            Button next = Find<Button>(control, "btn_Next");
            WaitFor(() => next.Enabled);
            next.PerformClick();
            Application.DoEvents();
        }

        static DradeVikClass StartCalibration(bool manual)
        {
            NorvaZaSetting("GainMultiplier", 4096);
            NorvaZaSetting("ClearCalibration", true);
            NorvaZaSetting("WriteCalibration", true);
            NorvaZaSetting("EnterMeasuredValuesManually", manual);
            Write(DTS305Data.MEAIDInfoReg32, (int)DTS305MeterModel.DTS305A200);
            return Start();
        }

        /// <summary>
        /// The five steps at 300 V and 15 A full scale: low 30 V 1.5 A (raw phase A voltage typed
        /// by hand as 3300, and its Next taken again from its tab), nominal 240 V 12 A read as 235.2 V
        /// 11.8 A 2775 W, 90 degrees lagging read as 2800 var, 60 degrees lagging with half the nominal
        /// raw active power and 0.7 % more.
        /// </summary>
        static void CalibrateAC()
        {
            DradeVikClass form = StartCalibration(true);
            Click(form, "inputsToolStripMenuItem1");
            Control calibration = form.Controls.Find("ceidisp", true)[0];
            Readings(3000, 1500, 450, 1, 300, 1500, 4500, 0);
            handEntry = new[] { "tb_Vrawa", "3300" };
            Step(calibration, "ctrl_ECLow");
            // Back to the low step: the pages after it go until its Next is taken again.
            TabControl steps = Find<TabControl>(calibration, "tab_CalibrateSteps");
            steps.SelectedIndex = 0;
            Console.WriteLine("steps=" + string.Join(",", steps.TabPages.Cast<TabPage>().Select(page => page.Name)));
            Step(calibration, "ctrl_ECLow");
            Readings(23000, 11000, 27000, 1, 2352, 11800, 27750, 0);
            Step(calibration, "ctrl_ECNominal");
            Readings(23000, 11000, 27000, 1, 2352, 11800, 27750, 28000);
            Step(calibration, "ctrl_EC90lag");
            Readings(23000, 11000, 13600, 1, 2352, 11800, 13875, 24000);
            Step(calibration, "ctrl_EC60lag");
            Console.WriteLine("closed=" + calibration.IsDisposed);
            Show("calibration", DTS305Data.GainOffsetReg32, 28);
            Show("cycle", DTS305Data.DradeVikReg32 + 16, 1);
            form.Close();
        }

        /// <summary>
        /// Zero input read as 1234 raw volts and 300 raw amps over 10 zero crossings, then 240 V 12
        /// A read as 235.2 V and 11.8 A.
        /// </summary>
        static void CalibrateDC()
        {
            DradeVikClass form = StartCalibration(false);
            Click(form, "toolStripMenuItem3");
            Control calibration = form.Controls.Find("ceidisp", true)[0];
            Readings(1234, 300, 0, 10, 0, 0, 0, 0);
            Step(calibration, "ctrl_ECLow");
            Readings(23000, 11000, 27000, 10, 2352, 11800, 27750, 0);
            Step(calibration, "ctrl_ECHigh");
            Show("calibration", DTS305Data.GainOffsetReg32, 28);
            Show("cycle", DTS305Data.DradeVikReg32 + 16, 1);
            form.Close();
        }

        static void Calibrate2Step()
        {
            DradeVikClass form = StartCalibration(false);
            Readings(23000, 11000, 27000, 1, 2352, 11800, 27750, 0);
            Click(form, "stepToolStripMenuItem");
            Control calibration = form.Controls.Find("c2sdisp", true)[0];
            Step(calibration, "ctrl_ECUnityPF");
            Readings(23000, 11000, 13600, 1, 2352, 11800, 13875, 24000);
            Step(calibration, "ctrl_ECLag60");
            Show("calibration", DTS305Data.GainOffsetReg32, 28);
            form.Close();
        }

        /// <summary>
        /// Output 3, a 5 V bipolar analog output never calibrated: its high level set to +5 V, then
        /// its slider moved to 2010 until the reference meter reads 5 V.
        /// </summary>
        static void CalibrateOutputs()
        {
            Write(DTS305Data.IOMTypeReg32 + 2, 0x12000032);
            Write(DTS305Data.IOMCalibReg32 + 4, 0, 0);
            DradeVikClass form = Start();
            Click(form, "outputsToolStripMenuItem1");
            Control output = form.Controls.Find("cao_2", true)[0];
            Find<ComboBox>(output, "cb_Max1").SelectedIndex = 4;
            Raise(Find<HScrollBar>(output, "hsb_Max1"), "OnScroll", new ScrollEventArgs(ScrollEventType.ThumbPosition, 2010));
            Click(form, "tsbtn_writeoutputcalibration");
            Show("dac", DTS305Data.DACReg32 + 2, 1);
            Show("output calibration", DTS305Data.IOMCalibReg32 + 4, 2);
            form.Close();
        }

        static void WriteElectricalCalibration()
        {
            Write(DTS305Data.GainOffsetReg32, 100, 101, 102);
            DradeVikClass form = Start();
            Write(DTS305Data.GainOffsetReg32, 0, 0, 0);
            Click(form, "tsbtn_WriteElecCalibration");
            Show("gains", DTS305Data.GainOffsetReg32, 3);
            form.Close();
        }

        static void FactorySetup()
        {
            DradeVikClass form = Start();
            Click(form, "toolStripMenuItem1");
            Control setup = form.Controls.Find("ctl_Identification", true)[0];
            Find<TextBox>(setup, "txt_MEA_ModelID").Text = "120878";
            Find<TextBox>(setup, "txt_MEA_HWVersion").Text = "3";
            Find<Button>(setup, "CopySerialNumberButton").PerformClick();
            Find<ComboBox>(setup, "CihtComboBox").SelectedIndex = 2;   // [3] 5x Current Inputs 5A
            Find<Button>(setup, "btn_Save").PerformClick();
            TabControl pages = Find<TabControl>(form, "tc_FactoryConfigurePages");
            pages.SelectedTab = pages.TabPages["tab_IO"];
            Application.DoEvents();
            Control io = pages.SelectedTab.Controls[0];
            Find<ComboBox>(Find<Control>(io, "factoryIO1To6_4"), "cb_IOType").SelectedIndex = 3;   // digital input
            Find<Button>(io, "btn_Set").PerformClick();
            Raise(Find<Label>(setup, "lbl_IOM"), "OnClick", EventArgs.Empty);   // the IOM100 dialog
            Show("MEA", DTS305Data.MEAIDInfoReg32, 3);
            Show("front end", DTS305Data.MEAFactoryConfigReg32, 1);
            Show("IO 4 and 5", DTS305Data.IOMTypeReg32 + 3, 2);
            form.Close();
        }

        /// <summary>
        /// Factory > Options: Clear Calibration ticked, a gain multiplier of 4096 and a DAC value for
        /// the maximum range of 1900 saved; the settings read again from the user's file.
        /// </summary>
        static void FactoryOptions()
        {
            DradeVikClass form = Start();
            Click(form, "optionsToolStripMenuItem");
            Control options = form.Controls.Find("dtsprop", true)[0];
            Find<CheckBox>(options, "chk_ClearCalibration").Checked = true;
            Find<TextBox>(options, "tb_GainMultiplier").Text = "4096";
            Find<TextBox>(options, "tb_DACForMax").Text = "1900";
            Find<Button>(options, "btn_Save").PerformClick();
            NorvaZaSetting("GainMultiplier", null);
            Console.WriteLine("saved=" + NorvaZaSetting("GainMultiplier") + " " + NorvaZaSetting("ClearCalibration") + " " + NorvaZaSetting("DACValueForMax") + " closed=" + options.IsDisposed);
            form.Close();
        }

        /// <summary>
        /// Save Configuration as offered (IO 7 a digital output with the HV Opto driver), the file
        /// copied as the model's template with another L-N nominal, Open Template on it and the
        /// configuration downloaded to the meter.
        /// </summary>
        static void FactoryFiles()
        {
            Write(DTS305Data.GainOffsetReg32 + 9, 441, 0, -164);   // the VAR gains
            Write(DTS305Data.IOMTypeReg32 + 6, 0x20000002);         // IO 7, a digital output with the HV Opto driver
            DradeVikClass form = Start();
            Click(form, "saveConfigurationToolStripMenuItem");
            Write(DTS305Data.GainOffsetReg32 + 9, 0, 0, 0);
            Write(DTS305Data.IOMTypeReg32 + 6, 0);
            string saved = Settings.Default.FactoryMeterConfigFile;
            Console.WriteLine("saved=" + saved);
            string template = Path.Combine(Settings.Default.FactoryMeterTemplateFilePathBase, "305", "template.dcg");
            Directory.CreateDirectory(Path.GetDirectoryName(template));
            File.WriteAllText(template, Regex.Replace(File.ReadAllText(saved), "<VlnNominal>[^<]*</VlnNominal>", "<VlnNominal>240</VlnNominal>"));
            fileToPick = template;
            Click(form, "openTemplateToolStripMenuItem");
            Console.WriteLine("opened=" + Settings.Default.FactoryMeterConfigFile);
            Click(form, "downloadToDTSToolStripMenuItem");
            Show("L-N nominal", DTS305Data.DradeVikReg32 + 2, 1);
            Show("VAR gains", DTS305Data.GainOffsetReg32 + 9, 3);
            Show("IO 7", DTS305Data.IOMTypeReg32 + 6, 1);
            Write(DTS305Data.IOMTypeReg32 + 6, 0);
            form.Close();
        }

        /// <summary>
        /// Configure in factory mode: function 2 set on the Direct Functions tab with X1 typed as
        /// "12a", then ratings and phase names saved on the Factory tab.
        /// </summary>
        static void FactoryConfigure()
        {
            Write(DTS305Data.FunctionsReg32 + 2 * 8, 0, 0, 7);
            DradeVikClass form = Start();
            Click(form, "configureToolStripMenuItem");
            TabControl tabs = Find<TabControl>(form, "Configure");
            tabs.SelectedTab = tabs.TabPages["Direct Functions"];
            Application.DoEvents();
            Control functions = tabs.SelectedTab.Controls[0];
            Find<NumericUpDown>(functions, "nud_FunctionSelect").Value = 2;
            Find<TextBox>(functions, "tb_Func").Text = "3";
            Find<TextBox>(functions, "tb_Reg32").Text = DTS305Data.ValuesReg32.ToString();
            Find<TextBox>(functions, "tb_X1").Text = "12a";
            Find<TextBox>(functions, "tb_X2").Text = "100";
            Find<Button>(functions, "btn_Set").PerformClick();
            Console.WriteLine("X1 shown=" + Find<TextBox>(functions, "tb_X1").Text);
            Show("function 2", DTS305Data.FunctionsReg32 + 2 * 8, 4);

            tabs.SelectedTab = tabs.TabPages["Factory"];
            Application.DoEvents();
            Control factory = tabs.SelectedTab.Controls[0];
            Find<TextBox>(factory, "txt_PhA").Text = "L1";
            Find<TextBox>(factory, "txt_PhB").Text = "L2";
            Find<TextBox>(factory, "txt_PhC").Text = "L3";
            TextBox vln = Find<TextBox>(factory, "txt_VlnNominal");
            vln.Text = "230";
            Raise(vln, "OnValidating", new CancelEventArgs());
            Console.WriteLine("L-L shown=" + Find<TextBox>(factory, "txt_VllNominal").Text);
            Find<Button>(factory, "btn_Save").PerformClick();
            Show("nominals", DTS305Data.DradeVikReg32 + 2, 2);
            Show("phase names", DTS305Data.MEANameInfoReg32, 12);
            form.Close();
        }

        /// <summary>
        /// Tag View with phase A's L-N voltage unit edited, Update cancelled, then Update saved to
        /// another file.
        /// </summary>
        static void FactoryTags()
        {
            string startupTags = Path.Combine(Application.StartupPath, "DTS305Tags.xml");
            DateTime written = File.GetLastWriteTimeUtc(startupTags);
            DradeVikClass form = Start();
            Click(form, "TagViewToolStripMenuItem");
            DataGridView grid = Find<DataGridView>(form, "dgvTag");
            Console.WriteLine("rows=" + (grid.Rows.Count - 1) + " first=" + grid.Rows[0].Cells["Reg32"].Value);
            grid.Rows[0].Cells["Units"].Value = "Volt";
            fileToPick = null;
            Click(form, "TagUpdateToolStripMenuItem");
            Console.WriteLine("cancelled kept=" + (File.GetLastWriteTimeUtc(startupTags) == written));
            fileToPick = Path.Combine(Path.GetTempPath(), "DradeVikTags" + port + ".xml");
            Click(form, "TagUpdateToolStripMenuItem");
            Console.WriteLine("saved=" + (File.Exists(fileToPick) ? File.ReadAllText(fileToPick).Contains("<Units>Volt</Units>").ToString() : "none"));
            File.Delete(fileToPick);
            form.Close();
        }
    }
}
