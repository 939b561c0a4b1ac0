/*
 * Configure runs one of four scenarios chosen by name, first hooking AnswerDialogs to
 * Application.Idle so that message boxes and file dialogs opened modally by menus or buttons are
 * answered from inside their own loops. Each scenario points a settings entry at a temp file,
 * starts the DradeVik form through Start, works menus through Click and controls found by name,
 * and prints key=value lines to the console. Temp files are deleted before use by TempFile and
 * again at the end of each scenario.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Xsl;
using DradeVik.Properties;
using DTSDisplayType;
using Microsoft.CSharp;
using NorvaZa;

namespace DradeVik.Tests
{
    /// <summary>
    /// The Configure screen, File open and save, the user map, in-meter logging and the display
    /// (ConfigureTests), used through the menus and the controls as a user would.
    /// </summary>
    public static partial class Scenarios
    {
        static string TempFile(string extension)
        {
            // The name carries the value of port, e.g. port 5020 and ".dcf" give
            // DradeVikTest5020.dcf in the temp folder; File.Delete does nothing when the file is
            // absent.
            string file = Path.Combine(Path.GetTempPath(), "DradeVikTest" + port + extension);
            File.Delete(file);
            return file;
        }

        static void Configure(string scenario)
        {
            // Hooked before the scenario starts the form, so dialogs raised during Start are
            // answered too; an unknown scenario name does nothing else.
            Application.Idle += AnswerDialogs;
            switch (scenario)
            {
                case "configure-tabs": ConfigureTabs(); break;
                case "configure-usermap": ConfigureUserMap(); break;
                case "configure-logging": ConfigureLogging(); break;
                case "configure-display": ConfigureDisplay(); break;
            }
        }

        /// <summary>
        /// Dialogs already handled, so each is answered once although Idle fires many times while
        /// it stays open.
        /// </summary>
        static readonly HashSet<Form> answered = new HashSet<Form>();

        /// <summary>
        /// A message box is answered OK (its text printed), a file dialog with its Open or Save
        /// button on the file the program offers.
        /// </summary>
        static void AnswerDialogs(object sender, EventArgs e)
        {
            // The Where keeps only forms that Add newly puts in the set; ToList copies them first
            // because answering a dialog changes OpenForms during the loop.
            foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Visible && answered.Add(f)).ToList())
            {
                FieldInfo text = dialog.GetType().GetField("msgbox_text", Own), owner = dialog.GetType().GetField("owner", Own);
                if (text != null)
                {
                    // Newlines become spaces so each message stays on one output line.
                    Console.WriteLine("message=" + text.GetValue(dialog).ToString().Replace("\n", " "));
                    // Setting DialogResult on a modal form closes it.
                    dialog.DialogResult = DialogResult.OK;
                }
                else if (owner != null && owner.GetValue(dialog) is FileDialog)
                    ((Button)typeof(FileDialog).GetField("openSaveButton", Own).GetValue(owner.GetValue(dialog))).PerformClick();
                else
                    answered.Remove(dialog);
            }
        }

        static T Find<T>(Control root, string name) where T : Control
        {
            // Searches all nested children; First throws InvalidOperationException when no control
            // of that name has type T.
            return (T)root.Controls.Find(name, true).First(c => c is T);
        }

        static void Click(Form form, string menuItem)
        {
            Field<ToolStripItem>(form, menuItem).PerformClick();
            // DoEvents lets the messages queued by the click be handled before the next step.
            Application.DoEvents();
        }

        static TabControl OpenConfigure(Form form)
        {
            Click(form, "configureToolStripMenuItem");
            return Find<TabControl>(form, "Configure");
        }

        static Control ShowTab(TabControl tabs, string tab)
        {
            // Pages are looked up by key (their Name), while Names lists their Text.
            tabs.SelectedTab = tabs.TabPages[tab];
            Application.DoEvents();
            return tabs.SelectedTab;
        }

        static string Names(TabControl tabs)
        {
            return string.Join(",", tabs.TabPages.Cast<TabPage>().Select(t => t.Text));
        }

        /// <summary>
        /// The HTML that File > Open shows in its browser: Mono's browser renders nothing and keeps
        /// no stream, so the program's stylesheet is applied here to the document it opened, as
        /// showConfigFile does.
        /// </summary>
        static string Html(Form form, string xslt, XmlNode opened)
        {
            // Only checks that the browser control exists; a missing one throws here.
            Find<WebBrowser>(form, "ConfigFileView");
            XslCompiledTransform transform = new XslCompiledTransform();
            transform.Load(Path.Combine(Application.StartupPath, xslt));
            StringWriter html = new StringWriter();
            XmlWriterSettings settings = transform.OutputSettings.Clone();
            // CheckCharacters is off so characters not allowed in XML do not throw while writing
            // the HTML.
            settings.CheckCharacters = false;
            using (XmlWriter writer = XmlWriter.Create(html, settings))
                transform.Transform(opened, writer);
            return html.ToString().Replace("\n", " ");
        }

        /// <summary>
        /// The control that has the focus within the form.
        /// </summary>
        static Control Focused(Form form)
        {
            Control active = form;
            // Follows ActiveControl down through nested containers, e.g. form, then a user
            // control, then a TextBox inside it, returning the TextBox.
            while (active is ContainerControl && ((ContainerControl)active).ActiveControl != null)
                active = ((ContainerControl)active).ActiveControl;
            return active;
        }

        /// <summary>
        /// A value changed on each tab and sent to the meter, a plug-in from "loadable" as a tab,
        /// then Upload from DTS and the Configure screen again, and the meter configuration saved
        /// and opened.
        /// </summary>
        static void ConfigureTabs()
        {
            // The plug-in is compiled into "loadable" before Start, and the folder is deleted
            // right after Start, so only what Start does can see the plug-in.
            string loadable = Path.Combine(Application.StartupPath, "loadable"), meterFile = TempFile(".dcf");
            Settings.Default.MeterConfigFile = meterFile;
            Directory.CreateDirectory(loadable);
            // The compile results are not inspected; a failed build shows up later as a missing
            // Plug-In tab.
            new CSharpCodeProvider().CompileAssemblyFromSource(
                new CompilerParameters(new[] { "System.dll", "System.Windows.Forms.dll", typeof(Loadable305UC).Assembly.Location }, Path.Combine(loadable, "PlugIn.dll")),
                "public class PlugIn : NorvaZa.Loadable305UC { public PlugIn() { Category = \"Configure\"; Role = \"User\"; TabName = \"Plug-In\"; } }");
            DradeVikClass form = Start();
            Directory.Delete(loadable, true);
            // Prints each control added to the form from here on.
            form.ControlAdded += (sender, e) => Console.WriteLine("window got=" + e.Control.Name);
            TabControl tabs = OpenConfigure(form);
            Console.WriteLine("tabs=" + Names(tabs));
            // True when the plug-in tab's control was given a meter object.
            Console.WriteLine("plug-in meter=" + (((Loadable305UC)tabs.TabPages["Plug-In"].Controls[0]).Dts305 != null));

            Control page = ShowTab(tabs, "Electrical");
            Find<TextBox>(page, "tb_IPrimary").Text = "100";
            Find<Button>(page, "btn_ElectricalApply").PerformClick();

            page = ShowTab(tabs, "Communications");
            // Address 300 is applied first and whatever it raises is printed through
            // AnswerDialogs; the second Apply sets address 1 and 19200 baud, which the upload
            // further down reads back.
            Find<TextBox>(page, "tb_Address").Text = "300";
            Find<Button>(page, "btn_Apply").PerformClick();
            Find<TextBox>(page, "tb_Address").Text = "1";
            Find<ComboBox>(page, "cb_BaudRate").Text = "19200";
            Find<Button>(page, "btn_Apply").PerformClick();

            page = ShowTab(tabs, "In / Out");
            Find<Button>(page, "btn_Edit1").PerformClick();
            Find<ComboBox>(page, "cb_quantity").SelectedItem = "Reactive Power";
            // Equal pickup and dropout first, with the error label printed, then 100 and 90.
            Find<TextBox>(page, "tb_Pickup").Text = "50";
            Find<TextBox>(page, "tb_Dropout").Text = "50";
            Find<Button>(page, "OutputEditSetButton").PerformClick();
            Console.WriteLine("threshold=" + Find<Label>(page, "lbl_Error").Text);
            Find<TextBox>(page, "tb_Pickup").Text = "100";
            Find<TextBox>(page, "tb_Dropout").Text = "90";
            Find<Button>(page, "OutputEditSetButton").PerformClick();

            page = ShowTab(tabs, "Time");
            // Checks that selecting the Time tab also moved the focus into that page.
            Console.WriteLine("selected=" + tabs.SelectedTab.Text + " focus in it=" + page.Contains(Focused(form)));
            Find<Button>(page, "SetMeterTimeButton").PerformClick();
            ComboBox zones = Find<ComboBox>(page, "TimeZoneComboBox");
            // First throws if no time zone's text starts with that prefix.
            zones.SelectedItem = zones.Items.Cast<object>().First(z => z.ToString().StartsWith("(GMT+03:30)"));

            page = ShowTab(tabs, "Other");
            Find<Button>(page, "ResetMeterButton").PerformClick();
            // Emulation index 1 is set and then 0, with the tab names printed after each, so the
            // output shows which tabs each choice brings.
            Find<ComboBox>(page, "cb_Emulation").SelectedIndex = 1;
            Find<Button>(page, "btn_Emulation").PerformClick();
            Console.WriteLine("emulation tabs=" + Names(tabs));
            Find<ComboBox>(page, "cb_Emulation").SelectedIndex = 0;
            Find<Button>(page, "btn_Emulation").PerformClick();
            Console.WriteLine("user map tabs=" + Names(tabs));

            Click(form, "uploadFromDTSToolStripMenuItem");
            // Configure is opened again and its tab control found anew before the values are read
            // back.
            tabs = OpenConfigure(form);
            Console.WriteLine("uploaded=" + Find<TextBox>(tabs, "tb_IPrimary").Text + " " + Find<ComboBox>(tabs, "cb_BaudRate").Text + " " +
                Field<DTS305Data>(form, "dts305").Functions[0].Reg32);

            Click(form, "meterConfigurationToolStripMenuItem1");   // File > Save > Meter Configuration
            Click(form, "meterConfigurationToolStripMenuItem");    // File > Open > Meter Configuration
            // The HTML comes from the configuration document the form now holds after Open, not
            // from reading the saved file.
            Console.WriteLine("dcf=" + File.Exists(meterFile) + " html=" + Html(form, "ConfigTransform.xslt", Field<DTS305Data>(form, "dts305").ConfigFile));
            File.Delete(meterFile);
            form.Close();
        }

        /// <summary>
        /// Current phase A mapped to Modbus address 0003, the map downloaded and saved, the slot
        /// cleared, the file opened again and downloaded.
        /// </summary>
        static void ConfigureUserMap()
        {
            string file = TempFile(".ump");
            Settings.Default.UserMapFile = file;
            DradeVikClass form = Start();
            Control page = ShowTab(OpenConfigure(form), "User Map");
            DataGridView grid = Find<DataGridView>(page, "dgv_UserMap");
            grid.ClearSelection();
            // Only row 1 is selected, so Map targets that one row.
            grid.Rows[1].Selected = true;
            Find<QtySelect>(page, "qtySelector").Reg32 = DTS305Data.ValuesReg32 + 12;
            Find<Button>(page, "btn_Map").PerformClick();
            Click(form, "downloadUserMapToolStripMenuItem");
            Click(form, "userToolStripMenuItem");       // File > Save > User Map
            Find<Button>(page, "btn_Clear").PerformClick();
            Click(form, "userMapToolStripMenuItem");    // File > Open > User Map
            Console.WriteLine("ump=" + File.ReadAllText(file).Contains("<Reg32>5512</Reg32>") + " html=" + Html(form, "UserMapXform.xslt", Field<DTS305Data>(form, "dts305").UserMapFile));
            Click(form, "downloadUserMapToolStripMenuItem");
            File.Delete(file);
            form.Close();
        }

        /// <summary>
        /// Vln a logged in the meter, retrieved to a CSV file, logged again and cleared.
        /// </summary>
        static void ConfigureLogging()
        {
            string csv = TempFile(".csv");
            ((ApplicationSettingsBase)typeof(DTS305Data).Assembly.GetType("NorvaZa.Properties.Settings").GetProperty("Default").GetValue(null))["DataLoggingFileAndPathName"] = csv;
            Write(VlnA, 2301);
            DradeVikClass form = Start();
            Control page = ShowTab(OpenConfigure(form), "In-Meter Logging");
            Find<QtySelect>(page, "qtySelector").Reg32 = VlnA;
            Find<Button>(page, "AddButton").PerformClick();
            Find<NumericUpDown>(page, "LoggingPeriodNumericUpDown").Value = 10;
            Label stored = Find<Label>(page, "NumberOfStoredLogEventsLabel");
            // Two rounds of logging: the first is retrieved to the CSV, the second cleared, with
            // the stored count printed before and after each.
            for (int i = 0; i < 2; i++)
            {
                Find<Button>(page, "StartLoggingButton").PerformClick();
                // Half a second of logging between Start and Stop.
                Thread.Sleep(500);
                Find<Button>(page, "StopLoggingButton").PerformClick();
                Console.WriteLine("stored=" + stored.Text);
                Find<Button>(page, i == 0 ? "RetrieveAndSaveLogEventsButton" : "ClearLogEventsButton").PerformClick();
                Console.WriteLine("left=" + stored.Text);
            }
            // CSV lines are joined with "|" to keep one output line.
            Console.WriteLine("csv=" + File.ReadAllText(csv).Replace("\n", "|"));
            File.Delete(csv);
            form.Close();
        }

        /// <summary>
        /// Line 1 of the display set to Vln a, downloaded to the display, uploaded from it, and the
        /// display configuration saved and opened.
        /// </summary>
        static void ConfigureDisplay()
        {
            string file = TempFile(".dcd");
            Settings.Default.DisplayConfigFile = file;
            DradeVikClass form = Start();
            Control page = ShowTab(OpenConfigure(form), "Display");
            Find<Button>(page, "btn_Edit").PerformClick();
            Find<QtySelect>(page, "qtySel").Reg32 = VlnA;
            // Index 0 of the unit multiplier list is chosen.
            Find<ComboBox>(page, "cb_UnitMultiplier").SelectedIndex = 0;
            Find<TextBox>(page, "tb_Nominal").Text = "230";
            Find<Button>(page, "btn_Set").PerformClick();
            Click(form, "downloadToDisplayToolStripMenuItem");
            Click(form, "uploadFromDisplayToolStripMenuItem");
            DisplayLine line = Field<DTSDisplay>(form, "display").getDisplayLine(0);
            // Units is trimmed so padding does not reach the output.
            Console.WriteLine("line 1=" + line.Reg32 + " " + line.Nominal + " " + line.Units.Trim());
            Click(form, "displayConfigurationToolStripMenuItem1");   // File > Save > Display Configuration
            Click(form, "displayConfigurationToolStripMenuItem");    // File > Open > Display Configuration
            Console.WriteLine("html=" + Html(form, "ConfigDisplayXform.xslt", Field<DTSDisplay>(form, "display").ConfigFile));
            File.Delete(file);
            form.Close();
        }
    }
}
