using System;
using System.Linq;

namespace NorvaZa
{
    /// <summary>
    /// Type definition for an individual measurement metering topology.
    /// This class defines the connection of the instument, and known details of the input signals
    /// </summary>
    public class TopologyClass
    {
        #region Data members
        /// <summary>
        /// Packs SocketForm (bits 24-31), Phases (20-23), Wires (16-19) and Variation (0-7); the
        /// setters leave bits 8-15 untouched.
        /// </summary>
        private UInt32 _Identification;
        /// <summary>
        /// Holds one ChannelWeights byte per phase: phase 1 in bits 0-7, phase 2 in 8-15 and phase
        /// 3 in 16-23.
        /// </summary>
        private UInt32 _ChannelWeight;
        private ConnectionStyles _ConnectionStyle;
        private String _Name;
        private MEAHW _Connections;
        private Boolean _CtPrimary2DecoupledFrom1;
        private Boolean _CtPrimary3DecoupledFrom1;
        private Boolean _IncludeOnlyInFullList;
        #endregion


        #region Constructors
        public TopologyClass()
        {
            CommonConstruction();
            _Name = "Undefined";
        }

        /// <summary>
        /// PhysicalConnection is set after Identification and sets the connection style, the
        /// decoupling flags and the channels from one word; ChannelWeight is stored as given.
        /// </summary>
        public TopologyClass(string Name, UInt32 Identification, UInt32 PhysicalConnection, UInt32 ChannelWeight, Boolean IncludeOnlyInFullList)
        {
            CommonConstruction();
            this.Name = Name;
            this.Identification = Identification;
            this.PhysicalConnection = PhysicalConnection;
            this.ChannelWeight = ChannelWeight;
            this.IncludeOnlyInFullList = IncludeOnlyInFullList;
        }
        #endregion


        #region Properties
        /// <summary>
        /// UInt32, the unique identification code for this combination of connection style and meter voltage type
        /// </summary>
        public UInt32 Identification
        {
            get { return _Identification; }
            set { _Identification = value; }
        }

        /// <summary>
        /// These are the connection lugs into which the phases are wired. This is set to the DTS for reference only.
        /// </summary>
        public UInt32 PhysicalConnection
        {
            get
            {
                // Layout: connection style in bits 24-31, CT2 decoupling in bit 17, CT3 decoupling
                // in bit 18, and the channel bits below them. For example L_N_Delta (64) with CT2
                // decoupled and no channels gives 0x40020000.
                UInt32 val = (UInt32)((((byte)_ConnectionStyle) << 24) |
                    (_CtPrimary2DecoupledFrom1 ? 0x00020000U : 0) |
                    (_CtPrimary3DecoupledFrom1 ? 0x00040000U : 0) |
                    _Connections.Channels);
                return val;
            }
            set
            {
                // Only the low 16 bits reach Channels, so bits 16-23 are kept only through the two
                // flags read below.
                _Connections.Channels = (ushort)value;
                _CtPrimary2DecoupledFrom1 = (value & 0x00020000) != 0;
                _CtPrimary3DecoupledFrom1 = (value & 0x00040000) != 0;
                // The whole top byte becomes the style, even when it matches no defined member.
                _ConnectionStyle = (ConnectionStyles)(value >> 24);
            }
        }

        /// <summary>
        /// These are the weighting factors (array[3] of one of the below types) that are to be applied to the current channel measurements
        /// </summary>
        public UInt32 ChannelWeight
        {
            get { return _ChannelWeight; }
            set { _ChannelWeight = value; }
        }

        /// <summary>
        /// The form factor to which this descriptor applies
        /// </summary>
        public Byte SocketForm
        {
            get { return (Byte)(_Identification >> 24); }
            // The mask clears bits 24-31 and also bits 8-15, so setting SocketForm zeroes the
            // middle byte of Identification.
            set { UInt32 i = (UInt32)value << 24; _Identification &= 0x00FF00FF; _Identification |= i; }
        }

        /// <summary>
        /// The number of phases of the DTS 305 that are used by this wiring profile
        /// </summary>
        public Byte Phases
        {
            get { return (Byte)((_Identification & 0x00F00000) >> 20); }
            // The shift is not masked to 4 bits, so a value above 15 spills into the SocketForm
            // byte; for example 0x12 sets bit 24.
            set { UInt32 i = (UInt32)value << 20; _Identification &= 0xFF0F00FF; _Identification |= i; }
        }

        /// <summary>
        /// The number of wires provided for the Meter to calculate from
        /// </summary>
        public Byte Wires
        {
            get { return (Byte)((_Identification & 0x000F0000) >> 16); }
            // As with Phases, a value above 15 runs into the Phases nibble.
            set { UInt32 i = (UInt32)value << 16; _Identification &= 0xFFF000FF; _Identification |= i; }
        }

        /// <summary>
        /// The variation type of this descriptor
        /// </summary>
        public Byte Variation
        {
            get { return (Byte)(_Identification & 0x000000FF); }
            // A byte needs no masking because it cannot exceed bits 0-7.
            set { _Identification &= 0xFFFFFF00; _Identification |= value; }
        }


        /// <summary>
        /// The combination of line and load that define the unit's topology.
        /// </summary>
        public ConnectionStyles ConnectionStyle
        {
            get { return _ConnectionStyle; }
            set { _ConnectionStyle = value; }
        }

        public MEAHW Connections
        {
            get { return _Connections; }
            set { _Connections = value; }
        }

        /// <summary>
        /// The Channel Weightings for Phase 1
        /// </summary>
        public ChannelWeights ChannelWeight1
        {
            get { return (ChannelWeights)(Byte)_ChannelWeight; }
            set
            {
                // This mask also clears bits 24-31, and value is OR-ed without a byte cast, so an
                // enum value above 0xFF would overwrite the other phases.
                _ChannelWeight &= 0x00FFFF00;
                _ChannelWeight |= (UInt32)value;
            }
        }

        /// <summary>
        /// The Channel Weightings for Phase 2
        /// </summary>
        public ChannelWeights ChannelWeight2
        {
            get { return (ChannelWeights)(Byte)(_ChannelWeight >> 8); }
            set
            {
                // Clears only phase 2's byte and the top byte before inserting the new weight.
                _ChannelWeight &= 0x00FF00FF;
                _ChannelWeight |= (((UInt32)(Byte)value) << 8);
            }
        }

        /// <summary>
        /// The Channel Weightings for Phase 3
        /// </summary>
        public ChannelWeights ChannelWeight3
        {
            get { return (ChannelWeights)(Byte)(_ChannelWeight >> 16); }
            set
            {
                // Clears phase 3's byte and the top byte, keeping phases 1 and 2.
                _ChannelWeight &= 0x0000FFFF;
                _ChannelWeight |= (((UInt32)(Byte)value) << 16);
            }
        }

        /// <summary>
        /// Name of this connection type
        /// </summary>
        public String Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        /// <summary>
        /// If true, then current transducer 2 is to be decoupled from the measurement of CT1
        /// </summary>
        public Boolean CtPrimary2DecoupledFrom1
        {
            get { return _CtPrimary2DecoupledFrom1; }
            set { _CtPrimary2DecoupledFrom1 = value; }
        }

        /// <summary>
        /// If true, then current transducer 3 is to be decoupled from the measurement of CT1
        /// </summary>
        public Boolean CtPrimary3DecoupledFrom1
        {
            get { return _CtPrimary3DecoupledFrom1; }
            set { _CtPrimary3DecoupledFrom1 = value; }
        }


        /// <summary>
        /// If true, the topology is only listed when a user requests a full listing
        /// </summary>
        public Boolean IncludeOnlyInFullList
        {
            get { return _IncludeOnlyInFullList; }
            set { _IncludeOnlyInFullList = value; }
        }
        #endregion


        #region Internal functions
        /// <summary>
        /// Both constructors call this so that Connections is never null before PhysicalConnection
        /// reads or writes its Channels.
        /// </summary>
        private void CommonConstruction()
        {
            _Connections = new MEAHW();
        }
        #endregion


        #region Types
        /// <summary>
        /// Defines the topology for a meter.
        /// These are the ways in which the single phase voltage and current are multiplied to get 
        /// multi-phase values.
        /// Native 3 Phase, and native single phase, are just the HW switched configuration. The 
        /// Reduced HW configurations are switched topologically in the DSP to use a subset of
        /// the virtual channels, as if they were the HW connections. 
        /// </summary>
        public enum ChannelWeights
        {
            /// <summary>
            /// This phase does not contribute to the measurements of the unit
            /// </summary>
            Disabled = 0,
            /// <summary>
            /// The typical config - Phase A * 1, or Phase B * 1 or Phase C * 1
            /// </summary>
            UnityPositive = 1,
            /// <summary>
            /// The negated version of the above - Phase A * -1, or Phase B * -1 or Phase C * -1
            /// </summary>
            UnityNegative = 1 + 0x80,
            /// <summary>
            /// This phase is measured, but totals do not apply it - Phase A (totals reference)
            /// This is useful when the digital output lines require there to be a full 3 phase measurement for logic, 
            /// but the calculated 3 phase value is not wired to any calculation
            /// </summary>
            UnityPositiveExcludeFromTotals = 1 + 0x40,
            /// <summary>
            /// This phase is negated, and measured, but totals do not apply it - Phase B (totals reference)
            /// This is useful when the digital output lines require there to be a full 3 phase measurement for logic, 
            /// but the calculated 3 phase value is not wired to any calculation
            /// </summary>
            UnityNegativeExcludeFromTotals = 1 + 0xC0,
            /// <summary>
            /// The typical config - Phase A * 1/2, or Phase B * 1/2 or Phase C * 1/2
            /// This is 3 Phase to 1.5 Phase using all 3 VTs and 2 CTs.
            /// </summary>
            DividePositive2 = 2,
            /// <summary>
            /// The typical config - Phase A * -1/2, or Phase B * -1/2 or Phase C * -1/2
            /// This is 3 Phase to 1.5 Phase using all 3 VTs and 2 CTs.
            /// </summary>
            DivideNegative2 = 2 + 0x80,
            /// <summary>
            /// The typical config - Phase A * 1/2, or Phase B * 1/2 or Phase C * 1/2
            /// This is 3 Phase to 1.5 Phase using all 3 VTs and 2 CTs.
            /// </summary>
            DividePositive2ExcludeFromTotals = 2 + 0x40,
            /// <summary>
            /// The typical config - Phase A * -1/2, or Phase B * -1/2 or Phase C * -1/2
            /// This is 3 Phase to 1.5 Phase using all 3 VTs and 2 CTs.
            /// </summary>
            DivideNegative2ExcludeFromTotals = 2 + 0xC0,
            /// <summary>
            /// The typical config - Phase A * 3, or Phase B * 3 or Phase C * 3
            /// This is single phase to 3 Phase using only one CT on the instrument - useful
            /// for single phase generators and backup power supplies or UPSs
            /// </summary>
            MultiplyPositive3 = 3,
            /// <summary>
            /// The typical config - Phase A * -3, or Phase B * -3 or Phase C * -3
            /// This is single phase to 3 Phase using only one CT on the instrument
            /// </summary>
            MultiplyNegative3 = 3 + 0x80,
            /// <summary>
            /// The typical config - Phase A * 3, or Phase B * 3 or Phase C * 3
            /// This is single phase to 3 Phase using only one CT on the instrument - useful
            /// for single phase generators and backup power supplies or UPSs
            /// </summary>
            MultiplyPositive3ExcludeFromTotals = 3 + 0x40,
            /// <summary>
            /// The typical config - Phase A * -3, or Phase B * -3 or Phase C * -3
            /// This is single phase to 3 Phase using only one CT on the instrument
            /// </summary>
            MultiplyNegative3ExcludeFromTotals = 3 + 0xC0,

            /// <summary>
            /// The typical config - Phase A * 1, or Phase B * 1 or Phase C * 1
            /// The conncetions are as Mul2 - which runs in Simulate mode only.
            /// </summary>
            MultiplyPositive2 = 4,
            /// <summary>
            /// The typical config - Phase A * -1, or Phase B * -1 or Phase C * -1
            /// The conncetions are as Mul2 - which runs in Simulate mode only.
            /// </summary>
            MultiplyNegative2 = 4 + 0x80,
            /// <summary>
            /// The typical config - Phase A * 1, or Phase B * 1 or Phase C * 1
            /// The conncetions are as Mul2 - which runs in Simulate mode only.
            /// </summary>
            MultiplyPositive2ExcludeFromTotals = 4 + 0x40,
            /// <summary>
            /// The typical config - Phase A * -1, or Phase B * -1 or Phase C * -1
            /// The conncetions are as Mul2 - which runs in Simulate mode only.
            /// </summary>
            MultiplyNegative2ExcludeFromTotals = 4 + 0xC0,

            /// <summary>
            /// This Topology is only valid on simulate mode. This script generates a 
            /// phase that is simulated but uses the AC reference signals as the base
            /// frequency.
            /// </summary>
            UnitSimulate = 0x80,
        }

        /// <summary>
        /// Defines the style of input line connection to the meter, in the context of phase
        /// reference to neutral, gen-gen, -15 deg shift to neutral
        /// </summary>
        public enum ConnectionStyles
        {
            /// <summary>
            /// More typical for DTS use - 3W "WYE", essentially 3 phase with square angles
            /// </summary>
            L_N_3Ph_WYE = 0,
            /// <summary>
            /// Phase A and B wired three wires onlyphase b is also a reference, 
            /// not an active phase measurement
            /// </summary>
            L_N_2Ph_WYE = 16,
            /// <summary>
            /// More typical for DTS use - 2W "L_N" Single Phase, or, 1.5 phase on gens, or
            /// two phases not 120 out of phase
            /// </summary>
            L_N_1Ph = 32,
            /// <summary>
            /// 120v nominal, only two leads (V and Neutral) and 1 of the CT's
            /// </summary>
            L_N_1Ph_3W_240_Inverter = 34,
            /// <summary>
            /// 240v nominal, only two leads (V and Neutral) and 1 of the CT's
            /// </summary>
            L_N_1Ph_3W_120_Inverter = 36,
            /// <summary>
            /// More typical for DTS use - 4W "Delta", essentially 3 phase with deltas 
            /// at all logical 'phase' wires
            /// </summary>
            L_N_Delta = 64,
            /// <summary>
            /// New - not supported in hardware or firmware as of this writing (firmware 1.0 to R6)
            /// </summary>
            L_L_1Ph = 32 + 128,
            /// <summary>
            /// New - not supported in hardware or firmware as of this writing (firmware 1.0 to R6)
            /// </summary>
            L_L_Delta = 64 + 128,
        }
        #endregion
    }
}
