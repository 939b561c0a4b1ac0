/*
 * Shows and edits a per-channel configuration value for ten slots (1 to 6 and A to D), each held
 * in its own FactoryIO1To6 control and backed by a DTS305Data object. Assigning Dts305, or loading
 * the control, reads the types from that object and copies IOM_Type indices 0–5 and 8–11 into the
 * controls. The Set button resets calibration on channels 1–6 that change to type 0x10, copies
 * every control's value back, then writes types and calibration.
 */
using System;
using System.Windows.Forms;

namespace NorvaZa
{
    public partial class FactoryIOM100 : UserControl
    {
        private DTS305Data dts305;

        public DTS305Data Dts305
        {
            get { return dts305; }
            // A non-null assignment refreshes the controls at once; assigning null leaves them
            // showing their last values.
            set { dts305 = value; if (dts305 != null) updatefromdts(); }
        }

        public FactoryIOM100()
        {
            InitializeComponent();
        }

        private void FactoryIOM100_Load(object sender, EventArgs e)
        {
            // Refreshes again at load, so an object assigned before the control was shown is read
            // a second time.
            if (dts305 != null) updatefromdts();
        }

        private void updatefromdts()
        {
            // Reads the types first so the controls get current values; slots A–D take indices
            // 8–11, so 6 and 7 are not used here.
            dts305.readIOM_Type();
            factoryIO1To6_1.Config = dts305.IOM_Type[0];
            factoryIO1To6_2.Config = dts305.IOM_Type[1];
            factoryIO1To6_3.Config = dts305.IOM_Type[2];
            factoryIO1To6_4.Config = dts305.IOM_Type[3];
            factoryIO1To6_5.Config = dts305.IOM_Type[4];
            factoryIO1To6_6.Config = dts305.IOM_Type[5];
            factoryIO1To6_A.Config = dts305.IOM_Type[8];
            factoryIO1To6_B.Config = dts305.IOM_Type[9];
            factoryIO1To6_C.Config = dts305.IOM_Type[10];
            factoryIO1To6_D.Config = dts305.IOM_Type[11];
        }

        private void btn_Set_Click(object sender, EventArgs e)
        {
            // Used only to decode Type from each raw Config value; the same instance is reused for
            // all six channels.
            FactoryIOConfiguration c = new FactoryIOConfiguration();
            c.Value = factoryIO1To6_1.Config;
            // Compares with the stored type before the copy-back below, so only a changed value
            // resets calibration: reselecting the stored value keeps CalM and CalC.
            if (c.Type == 0x10 && (factoryIO1To6_1.Config != dts305.IOM_Type[0]))
            {
                dts305.IOM_Calib[0].CalM = Properties.Settings.Default.DACValueForMax;
                dts305.IOM_Calib[0].CalC = 0;
            }
            c.Value = factoryIO1To6_2.Config;
            if (c.Type == 0x10 && (factoryIO1To6_2.Config != dts305.IOM_Type[1]))
            {
                dts305.IOM_Calib[1].CalM = Properties.Settings.Default.DACValueForMax;
                dts305.IOM_Calib[1].CalC = 0;
            }
            c.Value = factoryIO1To6_3.Config;
            if (c.Type == 0x10 && (factoryIO1To6_3.Config != dts305.IOM_Type[2]))
            {
                dts305.IOM_Calib[2].CalM = Properties.Settings.Default.DACValueForMax;
                dts305.IOM_Calib[2].CalC = 0;
            }
            c.Value = factoryIO1To6_4.Config;
            if (c.Type == 0x10 && (factoryIO1To6_4.Config != dts305.IOM_Type[3]))
            {
                dts305.IOM_Calib[3].CalM = Properties.Settings.Default.DACValueForMax;
                dts305.IOM_Calib[3].CalC = 0;
            }
            c.Value = factoryIO1To6_5.Config;
            if (c.Type == 0x10 && (factoryIO1To6_5.Config != dts305.IOM_Type[4]))
            {
                dts305.IOM_Calib[4].CalM = Properties.Settings.Default.DACValueForMax;
                dts305.IOM_Calib[4].CalC = 0;
            }
            c.Value = factoryIO1To6_6.Config;
            if (c.Type == 0x10 && (factoryIO1To6_6.Config != dts305.IOM_Type[5]))
            {
                dts305.IOM_Calib[5].CalM = Properties.Settings.Default.DACValueForMax;
                dts305.IOM_Calib[5].CalC = 0;
            }
            
            // Copy-back must come after the six comparisons, or every comparison would see equal
            // values.
            dts305.IOM_Type[0] = factoryIO1To6_1.Config;
            dts305.IOM_Type[1] = factoryIO1To6_2.Config;
            dts305.IOM_Type[2] = factoryIO1To6_3.Config;
            dts305.IOM_Type[3] = factoryIO1To6_4.Config;
            dts305.IOM_Type[4] = factoryIO1To6_5.Config;
            dts305.IOM_Type[5] = factoryIO1To6_6.Config;
            dts305.IOM_Type[8] = factoryIO1To6_A.Config;
            dts305.IOM_Type[9] = factoryIO1To6_B.Config;
            dts305.IOM_Type[10]= factoryIO1To6_C.Config;
            dts305.IOM_Type[11] = factoryIO1To6_D.Config;

            // Types are written before the calibration values changed above.
            dts305.writeDTSIOM_Type();
            dts305.writeDTSIOM_Calibration();
        }
    }
}
