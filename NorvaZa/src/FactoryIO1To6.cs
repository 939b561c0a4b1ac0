/*
 * Edits one I/O slot's configuration word through three combo boxes and reports each edit. Setting
 * Config loads the word into the shared FactoryIOConfiguration, and setconfig decodes its Type
 * bits and Range into combo selections and visibility. Each SelectedIndexChanged handler writes
 * the user's choice back into the same object and raises ConfigChanged with the packed word.
 * Because setconfig assigns SelectedIndex, loading a word can itself fire those handlers, which
 * also edit the config and raise ConfigChanged.
 */
using System;
using System.Windows.Forms;

namespace NorvaZa
{
    public partial class FactoryIO1To6 : UserControl
    {
        /// <summary>
        /// Single config object shared by the Config property, setconfig and all three handlers, so
        /// every edit accumulates into one word.
        /// </summary>
        private FactoryIOConfiguration config = new FactoryIOConfiguration();

        /// <summary>
        /// Raised with the new word each time a combo changes config.
        /// </summary>
        public event EventHandler<DradeVik.ADFactoryConfigEventArgs> ConfigChanged;

        /// <summary>
        /// The getter returns whatever the handlers have written. The setter decodes the word into
        /// the combos and may snap Range to a listed value.
        /// </summary>
        public uint Config
        {
            get { return config.Value; }

            set
            {
                config.Value = value;
                setconfig( config);
            }
        }

        public FactoryIO1To6()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Type bit 0x10 means analog and 0x20 means digital. Bit 0x08 marks an input, and bit 0x02
        /// marks voltage rather than current.
        /// </summary>
        private void setconfig(FactoryIOConfiguration config)
        {
            cb_DigitalType.Visible = false;
            cb_AnalogRange.Visible = false;
            // Any bit in the high nibble counts as fitted. If both 0x10 and 0x20 are set, the
            // digital block below runs last and its selection wins.
            if ((config.Type & 0xf0) == 0)
                cb_IOType.SelectedIndex = 0;
            if ((config.Type & 0x10) != 0)   //analog
            {
                if ((config.Type & 8) != 0)
                    cb_IOType.SelectedIndex = 1;    //input
                else
                    cb_IOType.SelectedIndex = 2;    //output
                cb_AnalogRange.Visible = true;
                if ((config.Type & 2) != 0)
                {//voltage
                    // Voltage ranges are stored in tenths of a volt. Any Range below 100 snaps to
                    // 50 (5 V), so 70 becomes 50 and index 4.
                    if (config.Range < 100)
                    {
                        config.Range = 50;
                        cb_AnalogRange.SelectedIndex = 4;
                    }
                    else
                    {
                        config.Range = 100;
                        cb_AnalogRange.SelectedIndex = 5;
                    }
                }
                else {
                    // Current ranges are stored in tenths of a milliamp and snap to the nearest
                    // listed value. For example, 30 falls in the 21–90 band, so it becomes 75 (7.5
                    // mA) at index 1.
                    if (config.Range <= 20)  //1 mA
                    {
                        config.Range = 10;
                        cb_AnalogRange.SelectedIndex = 0;
                    }
                    else if (config.Range <= 90) //7.5 mA
                    {
                        config.Range = 75;
                        cb_AnalogRange.SelectedIndex = 1;
                    }
                    else if (config.Range <= 150) //10 mA
                    {
                        config.Range = 100;
                        cb_AnalogRange.SelectedIndex = 2;
                    }
                    else //20 mA
                    {
                        config.Range = 200;
                        cb_AnalogRange.SelectedIndex = 3;
                    }
                }
            }
            if ((config.Type & 0x20) != 0)
            {
                if ((config.Type & 8) != 0)//Digital input
                {
                    cb_IOType.SelectedIndex = 3;
                    // Digital inputs have no type combo; their Range is always forced to 128.
                    config.Range = 128;
                }
                else
                {//digital output
                    cb_IOType.SelectedIndex = 4;
                    cb_DigitalType.Visible = true;
                    switch (config.Range)
                    {
                        case 1:
                            cb_DigitalType.SelectedIndex = 0;
                            break;
                        case 2:
                            cb_DigitalType.SelectedIndex = 1;
                            break;
                        case 3:
                            cb_DigitalType.SelectedIndex = 2;
                            break;
                        case 4:
                            cb_DigitalType.SelectedIndex = 3;
                            break;
                        // An unrecognised digital output Range falls back to Opto, with Range 1.
                        default:
                            cb_DigitalType.SelectedIndex = 0;
                            config.Range = 1;
                            break;
                    }
                }
            }
        }

        private void cb_IOType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // TypeEx and Res are cleared on every type change, before the switch runs.
            config.TypeEx = 0;
            config.Res = 0;
            switch (cb_IOType.SelectedIndex)
            {
                case 0:     //Not fitted
                    config.Type = 0;
                    config.Range = 0;
                    cb_AnalogRange.Visible = false;
                    cb_DigitalType.Visible = false;
                    break;
                case 1:     //Analog input
                    // Only the low two bits of the old Type are kept. For example, 0x12 becomes
                    // 0x02 | 0x10 | 0x08 = 0x1A, so a voltage flag survives a switch between
                    // analog input and output.
                    config.Type = (byte)((config.Type & 0x03) | 0x10|0x08);
                    cb_AnalogRange.Visible = true;
                    cb_DigitalType.Visible = false;
                    break;
                case 2:     //Analog output
                    config.Type = (byte)((config.Type & 0x03) | 0x10);
                    cb_AnalogRange.Visible = true;
                    cb_DigitalType.Visible = false;
                    break;
                case 3:     //digital input
                    config.Type = (byte)((config.Type & 0x3) | 0x20 | 0x8);
                    cb_AnalogRange.Visible = false;
                    cb_DigitalType.Visible = false;
                    break;
                case 4:     //digital output
                    config.Type = (byte)((config.Type & 0x3) | 0x20);
                    cb_AnalogRange.Visible = false;
                    cb_DigitalType.Visible = true;
                    break;
            }
            raiseConfigChanged();
        }

        private void cb_AnalogRange_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (cb_AnalogRange.SelectedIndex)
            {
                case 0:
                    config.Range = 10;
                    // The mask 0xfd & 0xfe is 0xfc, which clears bits 0 and 1 and so marks a
                    // current range.
                    config.Type &= (0xfd & 0xfe);
                    break;
                case 1:
                    config.Range = 75;
                    config.Type &= (0xfd & 0xfe);
                    break;
                case 2:
                    config.Range = 100;
                    config.Type &= (0xfd & 0xfe);
                    break;
                case 3:
                    config.Range = 200;
                    config.Type &= (0xfd & 0xfe);
                    break;
                case 4:
                    config.Range = 50;
                    // Sets the voltage bit; 5 V is stored as Range 50.
                    config.Type |= (0x02);
                    break;
                case 5:
                    config.Range = 100;
                    // 10 V is stored as Range 100, the same Range value as 10 mA; only bit 0x02
                    // tells them apart.
                    config.Type |= (0x02);
                    break;
            }
            raiseConfigChanged();
        }

        private void cb_DigitalType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Digital output Range codes 1 to 4 follow the combo order; setconfig decodes them
            // with the same mapping.
            switch (cb_DigitalType.SelectedIndex)
            {
                case 0:     //Oppto isolator
                    config.Range = 1;
                    break;
                case 1:     //HV oppto isolated
                    config.Range = 2;
                    break;
                case 2:     //PhotoMOS relay
                    config.Range = 3;
                    break;
                case 3:     //Relay
                    config.Range = 4;
                    break;
            }
            raiseConfigChanged();
        }

        private void raiseConfigChanged()
        {
            // No subscriber means no event. Subscribers receive the whole packed word, not just
            // the field that changed.
            if (ConfigChanged != null)
                ConfigChanged(this, new DradeVik.ADFactoryConfigEventArgs(config.Value));
        }

    }
}
