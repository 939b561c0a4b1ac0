#region Using Directives
using System;
using System.Linq;
using System.Text;
using DTSCommon;
#endregion

namespace NorvaZa
{
    /// <summary>
    /// Represents a specialized IO Function Block for DTS305 specific Digital Input FBs that include additional
    /// properties that match correspond to the Alpha property pages
    /// </summary>
    public class DigitalInputBlk : IOFuncBlk
    {
        #region Enums
       
        /// <summary>
        /// General Input Counter Register Addresses, used for Pulsemapped Digital Input Function blocks and values found packed
        /// into Reg32 property
        /// </summary>
        public enum GeneralInputCounterRegisterAddresses
        {
            /// <summary>
            /// Not assigned
            /// </summary>
            UnAssigned = 0,
            /// <summary>
            /// General Input Counter 1 Register Address
            /// </summary>
            GeneralInputCounter1RegisterAddress = 7040,
            /// <summary>
            /// General Input Counter 2 Register Address
            /// </summary>
            GeneralInputCounter2RegisterAddress = 7041,
            /// <summary>
            /// General Input Counter 3 Register Address
            /// </summary>
            GeneralInputCounter3RegisterAddress = 7042,
            /// <summary>
            /// General Input Counter 4 Register Address
            /// </summary>
            GeneralInputCounter4RegisterAddress = 7043
        }

        /// <summary>
        /// Digital Input Types
        /// </summary>
        public enum InputTypes
        {
            /// <summary>
            /// Level 
            /// </summary>
            Level,
            /// <summary>
            /// Pulse
            /// </summary>
            Pulse
        }
        #endregion


        /// <summary>
        /// Constructor
        /// </summary>
        public DigitalInputBlk()
        {
            FunctionType = IOFunctionBlkType.Digital;
            // Both multipliers start at 1.0 so that values pass through unscaled.
            yMultiplier = 1.0;
            xMultiplier = 1.0;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public DigitalInputBlk(IOFuncBlk ioFuncBlk)
            : this()
        {
            // With a null source, the result is a default block with multipliers of 1.0.
            if (ioFuncBlk != null)
            {
                // Only the qualifier, both setpoints and Reg32 are copied. Other members of the
                // source block keep the values set by the default constructor.
                FunctionQualifier = ioFuncBlk.FunctionQualifier;
                //Low Setpoint
                Y1 = ioFuncBlk.Y1;
                //High SetPoint
                Y2 = ioFuncBlk.Y2;
                //  Pulse Mapped Value
                Reg32 = ioFuncBlk.Reg32;
            }
        }
        #region Public Properties

        /// <summary>
        /// Gets or sets the Digital Input Type (as read from Function Qualifier)
        /// </summary>
        public InputTypes InputType
        {
            get
            {
                // Only ThresholdInput maps to Level. Every other qualifier, including ones that
                // are neither threshold nor pulse, reads as Pulse.
                if (FunctionQualifier == IOFunctionBlkQualifier.ThresholdInput)
                    return InputTypes.Level;
                else
                    return InputTypes.Pulse;
            }
            set
            {
                // Setting Pulse always writes PulseInput, so a block read with some other
                // qualifier changes its FunctionQualifier once it is assigned back.
                if (value == InputTypes.Level)
                    FunctionQualifier = IOFunctionBlkQualifier.ThresholdInput;
                else
                    FunctionQualifier = IOFunctionBlkQualifier.PulseInput;
            }
        }

        /// <summary>
        /// Get and Set the Pulse Mapped General Input Counter Register Address associated with this block
        /// </summary>
        public GeneralInputCounterRegisterAddresses PulseMappedGeneralInputCounterRegisterAddress
        {
            get
            {
                // Reg32 may hold any int, so values outside 7040..7043 (and 0) read back as
                // UnAssigned rather than as an undefined enum value. For example, 7044 reports
                // UnAssigned while Reg32 still holds 7044.
                if (Enum.IsDefined(typeof(GeneralInputCounterRegisterAddresses), Reg32))
                    return (GeneralInputCounterRegisterAddresses)Reg32;
                else
                    return GeneralInputCounterRegisterAddresses.UnAssigned;
            }
            set
            {
                // The setter stores the raw enum number with no range check. An undefined cast
                // value is written to Reg32 as it stands, and the getter will later report it as
                // UnAssigned.
                Reg32 = (int)value;
            }
        }
        
        /// <summary>
        /// Pickup Setpoint of Digital input
        /// </summary>
        public int PickupDelayMilliSeconds
        {
            get
            {
                // Y1 doubles as the pickup delay, and writing either name changes the other.
                return Y1;
            }
            set
            {
                Y1 = value;
            }
        }

        /// <summary>
        /// Dropout Setpoint of Digital input
        /// </summary>
        public int DropoutDelayMilliSeconds
        {
            get
            {
                // Y2 doubles as the dropout delay, so the High SetPoint and this delay are the
                // same storage.
                return Y2;
            }
            set
            {
                Y2 = value;
            }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Gets a User-friendly version of the General Input Counter Name, as associated with the Pulse Mapped
        /// Register Address
        /// </summary>
        /// <returns></returns>
        public string GetGeneralInputCounterName()
        {
            StringBuilder sb = new StringBuilder();

            // The property getter already folds undefined Reg32 values into UnAssigned, so this
            // branch also covers unknown addresses.
            if (PulseMappedGeneralInputCounterRegisterAddress == GeneralInputCounterRegisterAddresses.UnAssigned)
                sb.Append("Unassigned");
            else
            {
                sb.Append("General Input Counter ");
                switch (PulseMappedGeneralInputCounterRegisterAddress)
                {

                    case GeneralInputCounterRegisterAddresses.GeneralInputCounter1RegisterAddress:
                        {
                            sb.Append("1");
                            break;
                        }
                    case GeneralInputCounterRegisterAddresses.GeneralInputCounter2RegisterAddress:
                        {
                            sb.Append("2");
                            break;
                        }
                    case GeneralInputCounterRegisterAddresses.GeneralInputCounter3RegisterAddress:
                        {
                            sb.Append("3");
                            break;
                        }
                    case GeneralInputCounterRegisterAddresses.GeneralInputCounter4RegisterAddress:
                        {
                            sb.Append("4");
                            break;
                        }
                    // The getter only returns defined enum members, so this branch runs only if a
                    // member is added to the enum without a case here.
                    default:
                        sb.Append("?");
                        break;
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// Gets an Index into the standard General Input Counter , as associated with the Pulse Mapped Register Address
        /// </summary>
        /// <returns></returns>
        public int GetGeneralInputCounterIndex()
        {
            // The result is always in 0..3. Counter N maps to N-1, for example 7042 gives 2.
            int index = 0;

            switch (PulseMappedGeneralInputCounterRegisterAddress)
            {
                // UnAssigned and counter 1 both give index 0, so the index alone cannot tell an
                // unassigned block from one fed by counter 1. Check
                // PulseMappedGeneralInputCounterRegisterAddress first when that matters.
                case GeneralInputCounterRegisterAddresses.UnAssigned:
                    index = 0;
                    break;
                case GeneralInputCounterRegisterAddresses.GeneralInputCounter1RegisterAddress:
                    index = 0;
                    break;
                case GeneralInputCounterRegisterAddresses.GeneralInputCounter2RegisterAddress:
                    index = 1;
                    break;
                case GeneralInputCounterRegisterAddresses.GeneralInputCounter3RegisterAddress:
                    index = 2;
                    break;
                case GeneralInputCounterRegisterAddresses.GeneralInputCounter4RegisterAddress:
                    index = 3;
                    break;
                    
            }
            return index;
        }

        #endregion

    }
}
