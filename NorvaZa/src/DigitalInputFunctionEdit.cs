/*
 * Edits one DigitalInputBlk through Level/Pulse radio buttons, two delay spinners and a combo box
 * that picks a general counter. Assigning the DigitalInputBlk property copies the block into the
 * controls. ValidateAndSetFunctionBlock writes the controls back into that same block, so the
 * property must hold a non-null block before it is called. Combo index 0 means unassigned, and
 * indexes 1–4 mean counters 1–4; both directions use this mapping.
 */
using System;
using System.Windows.Forms;

namespace NorvaZa
{
    public partial class DigitalInputFunctionEdit : UserControl
    {
        #region Data Fields
            private DigitalInputBlk digitalInputBlk;
        #endregion

        
        
        public DigitalInputFunctionEdit()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Assigning null stores null but leaves the controls showing whatever they held before.
        /// </summary>
        public DigitalInputBlk DigitalInputBlk
            {
                get { return this.digitalInputBlk; }
                set
                {
                    this.digitalInputBlk = value;
                    if (this.digitalInputBlk != null) 
                        UpdateViewFromDigitalInputBlock();
                }
            }


        #region Control Event Handlers
            private void inputTypeLevelRadioButton_CheckedChanged(object sender, EventArgs e)
            {
                InputTypeChangedHandler();
            }

            private void inputTypePulseRadioButton_CheckedChanged(object sender, EventArgs e)
            {
                InputTypeChangedHandler();
            }
            #region Event Handler Helpers
            
                /// <summary>
                /// Both radio handlers route here, since each button raises CheckedChanged when it
                /// changes. The counter choice is editable only while Pulse is checked.
                /// </summary>
                private void InputTypeChangedHandler()
                {
                    this.pulseMappedGeneralCounterRegisterComboBox.Enabled = this.inputTypePulseRadioButton.Checked;
                }
            #endregion
        #endregion

        #region Methods

            private void UpdateViewFromDigitalInputBlock()
            {
                if (this.digitalInputBlk != null)
                {
                    this.inputTypeLevelRadioButton.Checked = (this.digitalInputBlk.InputType == DigitalInputBlk.InputTypes.Level);
                    this.inputTypePulseRadioButton.Checked = (this.digitalInputBlk.InputType == DigitalInputBlk.InputTypes.Pulse);

                    // NumericUpDown rejects values outside its Minimum–Maximum range (0–30000
                    // here) with ArgumentOutOfRangeException, so a stored delay outside that range
                    // throws.
                    this.pickUpDelayNumericUpDown.Value     = this.digitalInputBlk.PickupDelayMilliSeconds;
                    this.dropOutDelayNumericUpDown.Value    = this.digitalInputBlk.DropoutDelayMilliSeconds;

                    this.pulseMappedGeneralCounterRegisterComboBox.Enabled = (this.digitalInputBlk.InputType == DigitalInputBlk.InputTypes.Pulse);
   
                    // Each counter address maps to its combo index, so Counter 3 gives index 3,
                    // "General Counter 3". UnAssigned, or any other address, gives index 0, "--
                    // None --".
                    switch (this.digitalInputBlk.PulseMappedGeneralInputCounterRegisterAddress)
                    {
                        case DigitalInputBlk.GeneralInputCounterRegisterAddresses.GeneralInputCounter1RegisterAddress: this.pulseMappedGeneralCounterRegisterComboBox.SelectedIndex = 1; break;
                        case DigitalInputBlk.GeneralInputCounterRegisterAddresses.GeneralInputCounter2RegisterAddress: this.pulseMappedGeneralCounterRegisterComboBox.SelectedIndex = 2; break;
                        case DigitalInputBlk.GeneralInputCounterRegisterAddresses.GeneralInputCounter3RegisterAddress: this.pulseMappedGeneralCounterRegisterComboBox.SelectedIndex = 3; break;
                        case DigitalInputBlk.GeneralInputCounterRegisterAddresses.GeneralInputCounter4RegisterAddress: this.pulseMappedGeneralCounterRegisterComboBox.SelectedIndex = 4; break;
                        default: this.pulseMappedGeneralCounterRegisterComboBox.SelectedIndex = 0; break;
                    }

                    // The combo box keeps the default editable style, so its Text is set to the
                    // chosen item's text to keep the two in step.
                    this.pulseMappedGeneralCounterRegisterComboBox.Text = this.pulseMappedGeneralCounterRegisterComboBox.Items[this.pulseMappedGeneralCounterRegisterComboBox.SelectedIndex].ToString();
                }
            }

            /// <summary>
            /// Writes the control values into the stored block with no null check, so the
            /// DigitalInputBlk property must be set first. Every path that completes returns true.
            /// </summary>
            public bool ValidateAndSetFunctionBlock()
            {
               // Get the input type
                    if (this.inputTypeLevelRadioButton.Checked) 
                        this.digitalInputBlk.InputType = DigitalInputBlk.InputTypes.Level;
                    // The two checks are independent. If neither button is checked, InputType
                    // keeps the value it already had.
                    if (this.inputTypePulseRadioButton.Checked) 
                        this.digitalInputBlk.InputType = DigitalInputBlk.InputTypes.Pulse;


               // Get both the Pickup Delay and the DropoutDelay Values  (which are always valid by virtue of how they are input)
                    this.digitalInputBlk.PickupDelayMilliSeconds = (int)this.pickUpDelayNumericUpDown.Value;
                    // The spinners set no decimal places, so the decimal-to-int cast drops
                    // nothing.
                    this.digitalInputBlk.DropoutDelayMilliSeconds  = (int)this.dropOutDelayNumericUpDown.Value;

               // If Level Type Input, then just set the function qualifier and ignore everything else
                    if (this.digitalInputBlk.InputType == DigitalInputBlk.InputTypes.Level)
                    {
                        // A Level input clears the counter mapping whatever the combo shows, so a
                        // counter picked earlier is not kept.
                        this.digitalInputBlk.FunctionQualifier = IOFuncBlk.IOFunctionBlkQualifier.ThresholdInput;
                        this.digitalInputBlk.PulseMappedGeneralInputCounterRegisterAddress = DigitalInputBlk.GeneralInputCounterRegisterAddresses.UnAssigned;
                    }
               // If Pulse Type Input, then Determine the Counter to associate with the Channel
                    else
                    {
                        this.digitalInputBlk.FunctionQualifier = IOFuncBlk.IOFunctionBlkQualifier.PulseInput;

                        // A SelectedIndex of -1, as after typing text that matches no item, falls
                        // to default and unassigns the counter, the same as choosing "-- None --"
                        // at index 0.
                        switch (this.pulseMappedGeneralCounterRegisterComboBox.SelectedIndex)
                        {
                            case 1: this.digitalInputBlk.PulseMappedGeneralInputCounterRegisterAddress = DigitalInputBlk.GeneralInputCounterRegisterAddresses.GeneralInputCounter1RegisterAddress; break;
                            case 2: this.digitalInputBlk.PulseMappedGeneralInputCounterRegisterAddress = DigitalInputBlk.GeneralInputCounterRegisterAddresses.GeneralInputCounter2RegisterAddress; break;
                            case 3: this.digitalInputBlk.PulseMappedGeneralInputCounterRegisterAddress = DigitalInputBlk.GeneralInputCounterRegisterAddresses.GeneralInputCounter3RegisterAddress; break;
                            case 4: this.digitalInputBlk.PulseMappedGeneralInputCounterRegisterAddress = DigitalInputBlk.GeneralInputCounterRegisterAddresses.GeneralInputCounter4RegisterAddress; break;
                            default: this.digitalInputBlk.PulseMappedGeneralInputCounterRegisterAddress = DigitalInputBlk.GeneralInputCounterRegisterAddresses.UnAssigned; break;
                        }
                    }
                return true;                    
            }


        #endregion
    }
}
