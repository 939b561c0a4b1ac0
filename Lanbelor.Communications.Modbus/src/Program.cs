/*
 * Turns on visual styles and GDI text rendering, which must happen before any window exists, then
 * runs MBDiscoverer until that form closes.
 */
using System;
using System.Windows.Forms;

namespace Lanbelor.Communications.Modbus
{
    static class Program
    {
        /// <summary>
        /// Starts the Modbus Discovery Utility.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MBDiscoverer());
        }
    }
}
