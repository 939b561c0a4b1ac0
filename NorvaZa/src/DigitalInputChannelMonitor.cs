/*
 * Shows one digital input channel as a row: its number, its live coil state and, when a general
 * counter is mapped to it, that counter's value. SetConfiguration stores the data source, channel
 * index and function block and fills the static labels. UpdateCoilStatus and UpdateCounterValue
 * can then be called repeatedly to redraw from the stored DTS305Data. Both read the fields
 * SetConfiguration set, so it must run first.
 */
using System.Drawing;
using System.Windows.Forms;

namespace NorvaZa
{
    public partial class DigitalInputChannelMonitor : UserControl
    {
        #region Data Fields
            /// <summary>
            /// Live device values, read on every update call but never written here.
            /// </summary>
            private DTS305Data dts305;
            private uint channelIndex;
            /// <summary>
            /// May be null, in which case the row shows no counter and UpdateCounterValue does
            /// nothing.
            /// </summary>
            private DigitalInputBlk mappedFunctionBlock;
        #endregion

        public DigitalInputChannelMonitor()
        {
            InitializeComponent();
        }

            public void SetConfiguration(DTS305Data dts305, uint channelIndex, DigitalInputBlk mappedFunctionBlock)
            {
                this.dts305 = dts305;
                this.channelIndex = channelIndex;
                this.mappedFunctionBlock = mappedFunctionBlock;

                // Indexes 0–5 show as 1–6, and indexes 8–11 show as one hex digit after adding 2,
                // so 8 gives "A:" and 11 gives "D:". Any other index, such as 6, shows the raw
                // number with "?:", giving "6?:".
                if ((channelIndex >= 0) && (channelIndex <= 5))
                    this.channelNumberLabel.Text = (channelIndex+1).ToString() + ":"; 
                else if ((channelIndex >= 8) && (channelIndex <= 11))
                    this.channelNumberLabel.Text = ((uint)(channelIndex + 2)).ToString("X1") + ":"; 
                else
                    this.channelNumberLabel.Text = ((uint)(channelIndex)).ToString() + "?:"; 

                // The counter value label is shown only when a block exists and its mapped
                // register address is non-zero once cast to uint.
                if ((mappedFunctionBlock != null) && ((uint)mappedFunctionBlock.PulseMappedGeneralInputCounterRegisterAddress != 0u))
                {
                    this.generalCounterRegisterNameLabel.Text = mappedFunctionBlock.GetGeneralInputCounterName() + ":";
                    this.GeneralCounterValueLabel.Visible = true; 
                }
                else
                {
                    this.generalCounterRegisterNameLabel.Text = "-- No General Counter Assigned --";
                    this.GeneralCounterValueLabel.Visible = false;
                }
            }

            /// <summary>
            /// Indexes outside 0–5 and 8–11 match no case, so coilStatus stays false and the row
            /// shows Open (OFF). The stored dts305 is dereferenced for the listed indexes, so it
            /// must be non-null.
            /// </summary>
            public void UpdateCoilStatus()
            {
                bool coilStatus = false;

                switch (channelIndex)
                {
                    case 0: coilStatus = dts305.IoChannel1Coil; break;
                    case 1: coilStatus = dts305.IoChannel2Coil; break;
                    case 2: coilStatus = dts305.IoChannel3Coil; break;
                    case 3: coilStatus = dts305.IoChannel4Coil; break;
                    case 4: coilStatus = dts305.IoChannel5Coil; break;
                    case 5: coilStatus = dts305.IoChannel6Coil; break;

                    case 8: coilStatus  = dts305.IoChannelACoil; break;
                    case 9: coilStatus  = dts305.IoChannelBCoil; break;
                    case 10: coilStatus = dts305.IoChannelCCoil; break;
                    case 11: coilStatus = dts305.IoChannelDCoil; break;
                   
                    default: break;
                }

                if (coilStatus)
                {
                    this.CurrentStateLabel.Text = "Closed (ON)";
                    this.CurrentStateLabel.BackColor = Color.FromArgb(0xFF, 0x7D, 0x7D);
                }
                else
                {
                    this.CurrentStateLabel.Text = "Open (OFF)";
                    this.CurrentStateLabel.BackColor = Color.FromArgb(0x54, 0x8D, 0xD4);
                }

            }

            /// <summary>
            /// The switch has no default, so an index outside 0–3 leaves the label's previous text
            /// in place.
            /// </summary>
            public void UpdateCounterValue()
            {
                if (mappedFunctionBlock != null)
                {
                    switch (mappedFunctionBlock.GetGeneralInputCounterIndex())
                    {
                        case 0: this.GeneralCounterValueLabel.Text = dts305.GeneralInputCounter1.ToString(); break;
                        case 1: this.GeneralCounterValueLabel.Text = dts305.GeneralInputCounter2.ToString(); break;
                        case 2: this.GeneralCounterValueLabel.Text = dts305.GeneralInputCounter3.ToString(); break;
                        case 3: this.GeneralCounterValueLabel.Text = dts305.GeneralInputCounter4.ToString(); break;
                    }
                }
            }
        

        #region Dispose Method

        /// <summary>
        /// Disposes the designer's component container before the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
