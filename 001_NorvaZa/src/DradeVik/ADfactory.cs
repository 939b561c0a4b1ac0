using System;
using System.Windows.Forms;
using NorvaZa;

namespace DradeVik
{
    /// <summary>
    /// Factory setup of one IOM100 channel: what is fitted (analog or digital, input or output),
    /// the analog kind and range or the digital output kind. Config is the packed
    /// FactoryIOConfiguration word; every change made here raises ConfigChanged with the new word.
    /// </summary>
    public partial class ADfactory : UserControl
    {
        private FactoryIOConfiguration config = new FactoryIOConfiguration();
        /// <summary>
        /// Set while Config is shown, so showing a word raises no ConfigChanged.
        /// </summary>
        private bool updating;

        public event EventHandler<ADFactoryConfigEventArgs> ConfigChanged;

        public uint Config
        {
            get { return config.Value; }
            set
            {
                config.Value = value;
                updating = true;
                setDisplay();
                updating = false;
            }
        }

        public ADfactory()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Type bits: 0x10 analog, 0x20 digital, 0x08 input, 0x02 voltage, 0x01 unipolar. Range
        /// holds tenths of a volt or milliamp for analog channels and the output kind (1 Opto, 2 HV
        /// Opto, 3 PhotoMOS, 4 Relay) for digital outputs.
        /// </summary>
        private void setDisplay()
        {
            int index = 0;
            if ((config.Type & FactoryIOConfiguration.IOM_Analog) != 0)
                index = ((config.Type & FactoryIOConfiguration.IOM_In) != 0) ? 1 : 2;
            else if ((config.Type & FactoryIOConfiguration.IOM_Digital) != 0)
                index = ((config.Type & FactoryIOConfiguration.IOM_In) != 0) ? 3 : 4;
            cb_IOType.SelectedIndex = index;
            showParts(index);

            if (index == 1 || index == 2)
            {
                analogTypeSelect.Voltage = (config.Type & FactoryIOConfiguration.IOM_Volt) != 0;
                analogTypeSelect.Unipolar = (config.Type & FactoryIOConfiguration.IOM_Unipolar) != 0;
                nud_Range.Value = Math.Min(nud_Range.Maximum, (decimal)config.Range / 10);
            }
            if (index == 4)
            {
                digitalTypeSelect.OutputType = config.Range;
            }
        }

        private void showParts(int index)
        {
            // Visible reads false until the dialog is shown, so each part is set from the index.
            analogTypeSelect.Visible = (index == 1 || index == 2);
            lbl_Range.Visible = (index == 1 || index == 2);
            nud_Range.Visible = (index == 1 || index == 2);
            digitalTypeSelect.Visible = (index == 4);
        }

        private void raiseConfigChanged()
        {
            if (!updating && ConfigChanged != null)
            {
                ConfigChanged(this, new ADFactoryConfigEventArgs(config.Value));
            }
        }

        private void cb_IOType_SelectedIndexChanged(object sender, EventArgs e)
        {
            showParts(cb_IOType.SelectedIndex);
            if (updating)
                return;
            // The analog kind bits survive a change between input and output; everything else is
            // rebuilt for the new type.
            byte kind = (byte)(config.Type & (FactoryIOConfiguration.IOM_Volt | FactoryIOConfiguration.IOM_Unipolar));
            switch (cb_IOType.SelectedIndex)
            {
                case 0:
                    config.Type = FactoryIOConfiguration.IOM_None;
                    config.Range = 0;
                    break;
                case 1:
                    config.Type = (byte)(FactoryIOConfiguration.IOM_Analog | FactoryIOConfiguration.IOM_In | kind);
                    break;
                case 2:
                    config.Type = (byte)(FactoryIOConfiguration.IOM_Analog | kind);
                    break;
                case 3:
                    config.Type = (byte)(FactoryIOConfiguration.IOM_Digital | FactoryIOConfiguration.IOM_In);
                    config.Range = 128;
                    break;
                case 4:
                    config.Type = FactoryIOConfiguration.IOM_Digital;
                    config.Range = FactoryIOConfiguration.IOM_TypeT;
                    digitalTypeSelect.OutputType = FactoryIOConfiguration.IOM_TypeT;
                    break;
            }
            if (cb_IOType.SelectedIndex == 1 || cb_IOType.SelectedIndex == 2)
                config.Range = (byte)(nud_Range.Value * 10);
            raiseConfigChanged();
        }

        private void analogTypeSelect_Changed(object sender, AnalogTypeSelectEventArgs e)
        {
            if (updating)
                return;
            byte type = (byte)(config.Type & ~(FactoryIOConfiguration.IOM_Volt | FactoryIOConfiguration.IOM_Unipolar));
            if (e.Voltage)
                type |= FactoryIOConfiguration.IOM_Volt;
            if (e.Unipolar)
                type |= FactoryIOConfiguration.IOM_Unipolar;
            config.Type = type;
            raiseConfigChanged();
        }

        private void digitalTypeSelect_Changed(object sender, DigitalTypeSelectEventArgs e)
        {
            if (updating)
                return;
            config.Range = e.DigitalType;
            raiseConfigChanged();
        }

        private void nud_Range_ValueChanged(object sender, EventArgs e)
        {
            if (updating)
                return;
            config.Range = (byte)(nud_Range.Value * 10);
            raiseConfigChanged();
        }
    }
}
