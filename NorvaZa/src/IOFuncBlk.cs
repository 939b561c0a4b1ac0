/*
 * Models a packed configuration record of eight ints that describes one I/O function and converts
 * its raw integer endpoints into scaled numbers and display strings. The first int packs four
 * bytes: function code, extended code, Res and channel. Typed properties decode bits of those
 * bytes into the type, qualifier and analog end-behaviour enums. Endpoint values are multiplied by
 * per-axis multipliers, and x-axis text is also divided by a k/M/G divisor. SetAttributes chooses
 * the x multiplier and format from a tag's quantity name and a DTS305Data object, and ScaleBlk
 * republishes the protected endpoints under input/output names.
 */
using System;

namespace NorvaZa
{
    /// <summary>
    /// Public facade over the protected x/y members of IOFuncBlk, where x is named Input and y is
    /// named Output. It has only the implicit constructor, so a new instance starts with all eight
    /// ints zero, both multipliers zero and the x divisor zero until InputUnitsMultiplier is set.
    /// </summary>
    public class ScaleBlk : IOFuncBlk{
        public string InputFormatStr
        {
            get { return XFormatStr; }
            set { XFormatStr = value; }
        }
        public double InputMultiplier
        {
            get { return XMultiplier; }
            set { XMultiplier = value; }
        }
        public string InputUnits
        {
            get { return xUnits; }
            set { xUnits = value; }
        }
        public string InputUnitsMultiplier
        {
            get { return xUnitsMultiplier; }
            // Writing through the XUnitsMultiplier setter keeps xUnitsDiv updated.
            set { XUnitsMultiplier = value; }
        }
        /// <summary>
        /// Raw stored integer (value[2]), with no multiplier applied; InputLowScaled and
        /// InputLowFormatted read and write the same slot.
        /// </summary>
        public int InputLow
        {
            get { return X1; }
            set { X1 = value; }
        }
        /// <summary>
        /// Setting this divides by InputMultiplier, so a nonzero multiplier must be assigned first.
        /// </summary>
        public double InputLowScaled
        {
            get { return X1Scaled; }
            set { X1Scaled = value; }
        }
        /// <summary>
        /// Display text is the scaled value divided by the divisor chosen by InputUnitsMultiplier;
        /// unparseable input stores 0.
        /// </summary>
        public string InputLowFormatted
        {
            get { return X1Formatted; }
            set { X1Formatted = value; }
        }
        public int InputHigh
        {
            get { return X2; }
            set { X2 = value; }
        }
        public double InputHighScaled
        {
            get { return X2Scaled; }
            set { X2Scaled = value; }
        }
        public string InputHighFormatted
        {
            get { return X2Formatted; }
            set { X2Formatted = value; }
        }
        public string OutputFormatStr
        {
            get { return yFormatStr; }
            set { yFormatStr = value; }
        }
        public double OutputMultiplier
        {
            get { return yMultiplier; }
            set { yMultiplier = value; }
        }
        public string OutputUnits
        {
            get { return yUnits; }
            set { yUnits = value; }
        }
        /// <summary>
        /// Stored only: unlike the input side, this string feeds no divisor, so the output
        /// formatted values are never divided by it.
        /// </summary>
        public string OutputUnitsMultiplier
        {
            get { return yUnitsMultiplier; }
            set { yUnitsMultiplier = value; }
        }
        public int OutputLow
        {
            get { return Y1; }
            set { Y1 = value; }
        }
        public double OutputLowScaled
        {
            get { return Y1Scaled; }
            set { Y1Scaled = value; }
        }
        /// <summary>
        /// Unparseable text leaves the slot at its current scaled value, re-rounded, rather than
        /// storing 0 as the input side does.
        /// </summary>
        public string OutputLowFormatted
        {
            get { return Y1Formatted; }
            set { Y1Formatted = value; }
        }
        public int OutputHigh
        {
            get { return Y2; }
            set { Y2 = value; }
        }
        public double OutputHighScaled
        {
            get { return Y2Scaled; }
            set { Y2Scaled = value; }
        }
        public string OutputHighFormatted
        {
            get { return Y2Formatted; }
            set { Y2Formatted = value; }
        }
    }

    /// <summary>
    /// Wraps an int[8] whose slots are: 0 packed bytes, 1 Reg32, 2 and 3 the x endpoints, 4 and 5
    /// the y endpoints, 6 P5 (x-scaled), 7 P6 (raw). Every slot accessor indexes the array
    /// directly, so an array set through Value must have at least eight elements.
    /// </summary>
    public class IOFuncBlk
    {
        // function code bit masks
        const byte FunctionTypeMask = 0xf0;
        const byte FunctionTypeNone = 0x00;
        const byte FunctionTypeAnalog = 0x10;
        const byte FunctionTypeDigital = 0x20;
        const byte FunctionTypeFunction = 0x80;

        /// <summary>
        /// Bit 0 is shared: it reads as power factor, pulse or counter depending on which type bit
        /// is set, so the qualifier only makes sense together with FunctionType.
        /// </summary>
        const byte FunctionQualifierIn = 0x08;
        const byte FunctionQualifierPF = 0x01;
        const byte FunctionQualifierPulse = 0x01;
        const byte FunctionQualifierCounter = 0x01;

        /// <summary>
        /// FunctionEx bits 0-1 hold the high-end behaviour and bits 2-3 the low-end behaviour; in
        /// each two-bit field 0 means extend, 1 means limit, and 2 or 3 decode as None.
        /// </summary>
        const byte FunctionExAnalogHighMask = 0x03;
        const byte FunctionExAnalogHighExtend = 0x00;
        const byte FunctionExAnalogHighLimit = 0x01;
        const byte FunctionExAnalogLowMask = 0x0c;
        const byte FunctionExAnalogLowExtend = 0x00;
        const byte FunctionExAnalogLowLimit = 0x04;
        
        // function block type
        public enum IOFunctionBlkType { None, Analog, Digital, Function};

        // function block qualifiers
        public enum IOFunctionBlkQualifier {
            ScaledInput, ScaledOutput, PowerFactorInput, PowerFactorOutput,
            ThresholdInput, ThresholdOutput, PulseInput, PulseOutput, ScalarFunction, CounterFunction
        };

        // function block analog end function
        public enum IOFunctionBlkAnalogEndFunction { Extend, Limit, None };

        private int[] value;
        
        protected double xMultiplier;
        protected string xFormatStr, xUnits;
        /// <summary>
        /// Divisor used only when x values are turned into or parsed from text. It is 0 until
        /// XUnitsMultiplier is assigned, which SetAttributes and CopyFrom both do.
        /// </summary>
        private double xUnitsDiv;
        protected string xUnitsMultiplier;

        protected double yMultiplier;
        protected string yFormatStr, yUnits, yUnitsMultiplier;

        public double FirmwareVersionNumber { get; set; }

        public IOFunctionBlkType FunctionType
        {
            get
            {
                IOFunctionBlkType type;
                // The checks run in order analog, digital, function, so a byte with several type
                // bits set resolves to the first match; for example 0x90 reads as Analog.
                if ((Function & FunctionTypeAnalog) == FunctionTypeAnalog)
                {
                    type = IOFunctionBlkType.Analog;
                }
                else if ((Function & FunctionTypeDigital) == FunctionTypeDigital)
                {
                    type = IOFunctionBlkType.Digital;
                }
                else if ((Function & FunctionTypeFunction) == FunctionTypeFunction)
                {
                    type = IOFunctionBlkType.Function;
                }
                else
                {
                    type = IOFunctionBlkType.None;
                }

                return type;
            }
            set
            {
                switch (value)
                {
                    case NorvaZa.IOFuncBlk.IOFunctionBlkType.Analog:
                        // ~FunctionTypeMask clears the high nibble and keeps the qualifier bits,
                        // e.g. Function 0x29 becomes 0x09 and then 0x19.
                        Function = (byte)((Function & ~FunctionTypeMask) | FunctionTypeAnalog);
                        break;
                    case NorvaZa.IOFuncBlk.IOFunctionBlkType.Digital:
                        Function = (byte)((Function & ~FunctionTypeMask) | FunctionTypeDigital);
                        break;
                    case NorvaZa.IOFuncBlk.IOFunctionBlkType.Function:
                        Function = (byte)((Function & ~FunctionTypeMask) | FunctionTypeFunction);
                        break;
                    case NorvaZa.IOFuncBlk.IOFunctionBlkType.None:
                        Function = (byte)((Function & ~FunctionTypeMask) | FunctionTypeNone);
                        break;
                    default:
                        Function = (byte)((Function & ~FunctionTypeMask) | FunctionTypeNone);
                        break;
                }
            }
        }

        public IOFunctionBlkQualifier FunctionQualifier
        {
            get
            {
                // When the type is None, none of the branches below runs and this default
                // ThresholdOutput is returned.
                IOFunctionBlkQualifier qual = IOFunctionBlkQualifier.ScaledInput;
                qual = IOFunctionBlkQualifier.ThresholdOutput;

                if (this.FunctionType == IOFunctionBlkType.Analog)
                {
                    if ((Function & FunctionQualifierIn) == FunctionQualifierIn)
                    {
                        if ((Function & FunctionQualifierPF) == FunctionQualifierPF)
                        {
                            qual = IOFunctionBlkQualifier.PowerFactorInput;
                        }
                        else
                        {
                            qual = IOFunctionBlkQualifier.ScaledInput;
                        }
                    }
                    else
                    {
                        if ((Function & FunctionQualifierPF) == FunctionQualifierPF)
                        {
                            qual = IOFunctionBlkQualifier.PowerFactorOutput;
                        }
                        else
                        {
                            qual = IOFunctionBlkQualifier.ScaledOutput;
                        }
                    }
                }
                else if (this.FunctionType == IOFunctionBlkType.Digital)
                {
                    if ((Function & FunctionQualifierIn) == FunctionQualifierIn)
                    {
                        if ((Function & FunctionQualifierPulse) == FunctionQualifierPulse)
                        {
                            qual = IOFunctionBlkQualifier.PulseInput;
                        }
                        else
                        {
                            qual = IOFunctionBlkQualifier.ThresholdInput;
                        }
                    }
                    else
                    {
                        if ((Function & FunctionQualifierPulse) == FunctionQualifierPulse)
                        {
                            qual = IOFunctionBlkQualifier.PulseOutput;
                        }
                        else
                        {
                            qual = IOFunctionBlkQualifier.ThresholdOutput;
                        }
                    }
                }
                else if (this.FunctionType == IOFunctionBlkType.Function)
                {
                    if ((Function & FunctionQualifierCounter) == FunctionQualifierCounter)
                    {
                        qual = IOFunctionBlkQualifier.CounterFunction;
                    }
                    else
                    {
                        qual = IOFunctionBlkQualifier.ScalarFunction;
                    }
                }

                return qual;
            }
            set
            {
                // Only bit 3 (input) and bit 0 change here; the type nibble is untouched, so
                // FunctionType must be set separately for the getter to return the same qualifier.
                switch (value)
                {
                    case IOFunctionBlkQualifier.CounterFunction:
                        Function = (byte)((Function & ~FunctionQualifierIn) | FunctionQualifierCounter);
                        break;
                    case IOFunctionBlkQualifier.PowerFactorInput:
                        // These cases OR bits in without clearing anything, so bits already set
                        // stay set.
                        Function = (byte)(Function | FunctionQualifierIn | FunctionQualifierPF);
                        break;
                    case IOFunctionBlkQualifier.PowerFactorOutput:
                        Function = (byte)((Function & ~FunctionQualifierIn) | FunctionQualifierPF);
                        break;
                    case IOFunctionBlkQualifier.PulseInput:
                        Function = (byte)(Function | FunctionQualifierIn | FunctionQualifierPulse);
                        break;
                    case IOFunctionBlkQualifier.PulseOutput:
                        Function = (byte)((Function & ~FunctionQualifierIn) | FunctionQualifierPulse);
                        break;
                    case IOFunctionBlkQualifier.ScalarFunction:
                        Function = (byte)((Function & ~FunctionQualifierIn) & ~FunctionQualifierCounter);
                        break;
                    case IOFunctionBlkQualifier.ScaledInput:
                        Function = (byte)((Function | FunctionQualifierIn) & ~FunctionQualifierPF);
                        break;
                    case IOFunctionBlkQualifier.ScaledOutput:
                        Function = (byte)((Function & ~FunctionQualifierIn) & ~FunctionQualifierPF);
                        break;
                    case IOFunctionBlkQualifier.ThresholdInput:
                        Function = (byte)((Function | FunctionQualifierIn) & ~FunctionQualifierPulse);
                        break;
                    case IOFunctionBlkQualifier.ThresholdOutput:
                        Function = (byte)((Function & ~FunctionQualifierIn) & ~FunctionQualifierPulse);
                        break;
                }
            }
        }

        public IOFunctionBlkAnalogEndFunction AnalogHighEndFunction
        {
            get
            {
                IOFunctionBlkAnalogEndFunction x = IOFunctionBlkAnalogEndFunction.None;

                // Only values 0 and 1 of the masked field are recognised; 2 or 3 fall through and
                // return None.
                if ((int)(FunctionEx & FunctionExAnalogHighMask) == FunctionExAnalogHighExtend)
                {
                    x = IOFunctionBlkAnalogEndFunction.Extend;
                }

                if ((int)(FunctionEx & FunctionExAnalogHighMask) == FunctionExAnalogHighLimit)
                {
                    x = IOFunctionBlkAnalogEndFunction.Limit;
                }

                return x;
            }
            set
            {
                switch (value)
                {
                    case IOFunctionBlkAnalogEndFunction.Limit:
                        FunctionEx = (byte)((FunctionEx & ~FunctionExAnalogHighMask) | FunctionExAnalogHighLimit);
                        break;
                    case IOFunctionBlkAnalogEndFunction.Extend:
                        FunctionEx = (byte)((FunctionEx & ~FunctionExAnalogHighMask) | FunctionExAnalogHighExtend);
                        break;
                    // Assigning None writes nothing, so the field keeps its previous encoding.
                    default:
                        break;
                }
            }
        }

        public IOFunctionBlkAnalogEndFunction AnalogLowEndFunction
        {
            get
            {
                IOFunctionBlkAnalogEndFunction x = IOFunctionBlkAnalogEndFunction.None;

                if ((int)(FunctionEx & FunctionExAnalogLowMask) == FunctionExAnalogLowExtend)
                {
                    x = IOFunctionBlkAnalogEndFunction.Extend;
                }

                // The low field sits at bits 2-3, so the limit pattern is 0x04 rather than 0x01.
                if ((int)(FunctionEx & FunctionExAnalogLowMask) == FunctionExAnalogLowLimit)
                {
                    x = IOFunctionBlkAnalogEndFunction.Limit;
                }

                return x;
            }
            set
            {
                switch (value)
                {
                    case IOFunctionBlkAnalogEndFunction.Limit:
                        FunctionEx = (byte)((FunctionEx & ~FunctionExAnalogLowMask) | FunctionExAnalogLowLimit);
                        break;
                    case IOFunctionBlkAnalogEndFunction.Extend:
                        FunctionEx = (byte)((FunctionEx & ~FunctionExAnalogLowMask) | FunctionExAnalogLowExtend);
                        break;
                    default:
                        break;
                }
            }
        }

        public byte Function
        {
            // 0xff000000 is a uint literal, so the AND is done in long and the shift brings in no
            // sign bits; the result is always 0-255.
            get { return (byte)((value[0] & 0xff000000) >> 24); }
            // The byte is promoted to int and shifted into the sign bit, which is how values of
            // 0x80 and above are stored in the top byte.
            set { this.value[0] = (this.value[0] & 0x00ffffff) | (value << 24); }
        }
        public byte FunctionEx
        {
            get { return (byte)((value[0] & 0x00ff0000) >> 16); }
            set { this.value[0] = (this.value[0] & ~0x00ff0000) | (value << 16); }
        }

        public byte Res
        {
            get { return (byte)((value[0] & 0x0000ff00) >> 8); }
            set { this.value[0] = (this.value[0] & ~0x0000ff00) | (value << 8); }
        }

        public byte IOChannel
        {
            get { return (byte)(value[0] & 0x000000ff); }
            set { this.value[0] = (this.value[0] & ~0x000000ff) | value; }
        }

        /// <summary>
        /// Returns the backing array itself, so writes through the returned array change this block
        /// directly.
        /// </summary>
        public int[] Value
        {
            get { return value; }
            set { this.value = value; }
        }

        /// <summary>
        /// Second slot, filled from the tag address by the configuring constructor.
        /// </summary>
        public int Reg32
        {
            get { return value[1]; }
            set { this.value[1] = value; }
        }

        protected int X1
        {
            get { return value[2]; }
            set { this.value[2] = value; }
        }
        /// <summary>
        /// Engineering value is raw times xMultiplier; e.g. raw 2300 with multiplier 0.1 gives
        /// 230.0.
        /// </summary>
        protected double X1Scaled
        {
            get { return value[2] * xMultiplier; }
            // Math.Round defaults to banker's rounding: with multiplier 0.5, setting 3.25 gives
            // 6.5, which rounds to 6 and reads back as 3.0. A zero multiplier gives an infinite or
            // NaN quotient, and the int cast of that has no defined value.
            set { this.value[2] = (int)Math.Round(value / xMultiplier); }
        }
        protected string X1Formatted
        {
            // With the 230.0 example and XUnitsMultiplier "k", the divisor 1000 gives 0.23 before
            // formatting with xFormatStr.
            get { return (X1Scaled / xUnitsDiv).ToString(xFormatStr); }
            set
            {
                double xtmp = 0;

                try
                {
                    // Parsing uses the current culture. The parsed number is multiplied by the
                    // divisor to undo the unit prefix, so "0.23" under "k" stores 230 before
                    // scaling.
                    xtmp = Convert.ToDouble(value);
                    xtmp *= xUnitsDiv;
                }
                catch (Exception)
                {
                    // Any parse failure writes 0 to the slot, not the previous value.
                    xtmp = 0;
                }

                X1Scaled = xtmp;
            }
        }

        /// <summary>
        /// Same scheme as X1 on slot 3, sharing the same multiplier, divisor and format.
        /// </summary>
        protected int X2
        {
            get { return value[3]; }
            set { this.value[3] = value; }
        }
        protected double X2Scaled
        {
            get { return value[3] * xMultiplier; }
            set { this.value[3] = (int)Math.Round(value / xMultiplier); }
        }
        protected string X2Formatted
        {
            get { return (X2Scaled / xUnitsDiv).ToString(xFormatStr); }
            set
            {
                double xtmp = 0;

                try
                {
                    xtmp = Convert.ToDouble(value);
                    xtmp *= xUnitsDiv;
                }
                catch (Exception)
                {
                    xtmp = 0;
                }

                X2Scaled = xtmp;
            }
        }

        public double XMultiplier
        {
            get { return xMultiplier; }
            set { xMultiplier = value; }
        }

        public string XFormatStr
        {
            get { return xFormatStr; }
            set { xFormatStr = value; }
        }
        public string XUnits
        {
            get { return xUnits; }
            set { xUnits = value; }
        }
        /// <summary>
        /// Matching is case sensitive: only "k", "M" and "G" change the divisor, and any other
        /// string, including "" or "m", leaves it at 1.0.
        /// </summary>
        public string XUnitsMultiplier
        {
            get { return xUnitsMultiplier; }
            set
            {
                xUnitsMultiplier = value;
                xUnitsDiv = 1.0;
                switch (xUnitsMultiplier)
                {
                    case "k":
                        xUnitsDiv = 1000.0;
                        break;
                    case "M":
                        xUnitsDiv = 1000000.0;
                        break;
                    case "G":
                        xUnitsDiv = 1000000000.0;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Public raw access to slot 4, while the scaled and formatted forms stay protected and are
        /// republished by ScaleBlk.
        /// </summary>
        public int Y1
        {
            get { return value[4]; }
            set { this.value[4] = value; }
        }
        protected double Y1Scaled
        {
            get { return value[4] * yMultiplier; }
            set { this.value[4] = (int)Math.Round(value / yMultiplier); }
        }
        protected string Y1Formatted
        {
            // Formats the scaled value directly; the y axis has no unit divisor.
            get { return Y1Scaled.ToString(yFormatStr); }
            set
            {
                double ytmp = 0;

                try
                {
                    ytmp = Convert.ToDouble(value);
                }
                catch (Exception)
                {
                    // On a parse failure the current scaled value is kept, then written back
                    // through the rounding setter.
                    ytmp = Y1Scaled;
                }

                Y1Scaled = ytmp;
            }
        }
        public int Y2
        {
            get { return value[5]; }
            set { this.value[5] = value; }
        }
        protected double Y2Scaled
        {
            get { return value[5] * yMultiplier; }
            set { this.value[5] = (int)Math.Round(value / yMultiplier); }
        }
        protected string Y2Formatted
        {
            get { return Y2Scaled.ToString(yFormatStr); }
            set
            {
                double ytmp = 0;

                try
                {
                    ytmp = Convert.ToDouble(value);
                }
                catch (Exception)
                {
                    ytmp = Y2Scaled;
                }

                Y2Scaled = ytmp;
            }
        }

        protected double YMultiplier
        {
            get { return yMultiplier; }
            set { yMultiplier = value; }
        }

        protected string YFormatStr
        {
            get { return yFormatStr; }
            set { yFormatStr = value; }
        }
        protected string YUnits
        {
            get { return yUnits; }
            set { yUnits = value; }
        }
        protected string YUnitsMultiplier
        {
            get { return yUnitsMultiplier; }
            set { yUnitsMultiplier = value; }
        }

        /// <summary>
        /// Uses the x multiplier, divisor and format, so it is scaled and displayed like the x
        /// endpoints.
        /// </summary>
        protected int P5
        {
            get { return value[6]; }
            set { this.value[6] = value; }
        }
        protected double P5Scaled
        {
            get { return value[6] * xMultiplier; }
            set { this.value[6] = (int)Math.Round(value / xMultiplier); }
        }
        protected string P5Formatted
        {
            get { return (P5Scaled / xUnitsDiv).ToString(xFormatStr); }
            set
            {
                double xtmp = 0;

                try
                {
                    xtmp = Convert.ToDouble(value);
                    xtmp *= xUnitsDiv;
                }
                catch (Exception)
                {
                    xtmp = 0;
                }

                P5Scaled = xtmp;
            }
        }

        /// <summary>
        /// Applies only the x format string; the value is not divided by the unit divisor, so
        /// callers must pass an already divided value.
        /// </summary>
        public string FormatAsForX(double value)
        {
            return (value).ToString(xFormatStr);
        }

        /// <summary>
        /// Raw slot with no scaling applied.
        /// </summary>
        protected int P6
        {
            get { return value[7]; }
            set { this.value[7] = value; }
        }

        /// <summary>
        /// Allocates the eight zeroed slots; multipliers, format strings and the x divisor keep
        /// their default values until set.
        /// </summary>
        public IOFuncBlk()
        {
            value = new int[8];
        }

        /// <summary>
        /// The packed first int must be stored before SetAttributes runs, and the array must exist
        /// before Reg32 is written to it.
        /// </summary>
        public IOFuncBlk(int config, DTS305Tag tag, DTS305Data dts305)
        {
            value = new int[8];
            value[0] = config;
            Reg32 = tag.address;
            SetAttributes(tag, dts305);
        }

        /// <summary>
        /// Starts from the tag's units and resolution with divisor 1.0, then replaces multiplier,
        /// format and unit prefix for voltage, current, power and energy quantities. When no branch
        /// matches, xFormatStr keeps whatever it held before.
        /// </summary>
        public void SetAttributes(DTS305Tag tag, DTS305Data dts305)
        {
            xUnits = tag.units;
            XUnitsMultiplier = "";
            xMultiplier = tag.resolution;
            // Tested first, so a name containing both "Voltage" and "Current" is handled as
            // voltage; names that also contain "Angle" or "Unbalance" skip this branch and keep
            // the tag's resolution.
            if (tag.quantityname.Contains("Voltage") && !(tag.quantityname.Contains("Angle") || tag.quantityname.Contains("Unbalance")))
            {
                XUnitsMultiplier = dts305.V_PrimaryUnitMultiplier;
                xFormatStr = dts305.V_PrimaryFmtStr;
                // Example: VDivider 10 and ReportRatioV 100 give 10 * 0.001 * 100 = 1.0 per raw
                // count.
                xMultiplier = dts305.VDivider * 0.001 * dts305.ReportRatioV;
            }
            else if (tag.quantityname.Contains("Current") && !tag.quantityname.Contains("Unbalance"))
            {
                // The factor here is 0.000001 rather than the 0.001 used by the other branches.
                XUnitsMultiplier = dts305.I_PrimaryUnitMultiplier;
                xFormatStr = dts305.I_PrimaryFmtStr;
                xMultiplier = dts305.IDivider * 0.000001 * dts305.ReportRatioI;
            }
            else if (tag.quantityname.Contains("Active") || tag.quantityname.Contains("Apparent") || tag.quantityname.Contains("Reactive"))
            {
                // An Active, Apparent or Reactive name containing neither "Power" nor "Energy"
                // keeps the tag's resolution and units.
                if (tag.quantityname.Contains("Power"))
                {
                    XUnitsMultiplier = dts305.P_PrimaryUnitMultiplier;
                    xFormatStr = dts305.P_PrimaryFmtStr;
                    xMultiplier = dts305.PDivider * 0.001 * dts305.ReportRatioP;
                }
                else if (tag.quantityname.Contains("Energy"))
                {
                    XUnitsMultiplier = dts305.E_PrimaryUnitMultiplier;
                    xFormatStr = dts305.E_PrimaryFmtStr;
                    // Energy reuses PDivider but applies its own report ratio.
                    xMultiplier = dts305.PDivider * 0.001 * dts305.ReportRatioE;
                }
            }

            // Set on every call, whatever the quantity name.
            FirmwareVersionNumber = dts305.S_DTSFWVersion;
        }

        /// <summary>
        /// Analog outputs give "Linear Scaling" or "Power Factor", while analog inputs return an
        /// empty string. Digital blocks give e.g. "Digital Input (Pulse)", and the function type
        /// and None also give an empty string. The analog bit is tested first, the same priority as
        /// FunctionType.
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder s = new System.Text.StringBuilder();
            if ((Function & 0x10) == 0x10)
            {
                if (!((Function & 8) == 8))
                {
                    if (!((Function & 1) == 1))
                    {
                        s.Append("Linear Scaling");
                    }
                    else
                    {
                        s.Append("Power Factor");
                    }
                }
            }
            else if ((Function & 0x20) == 0x20)
            {
                s.Append("Digital");
                if ((Function & 8) == 8) s.Append(" Input");
                else s.Append(" Output");
                if ((Function & 1) == 1) s.Append(" (Pulse)");
                else s.Append(" (Threshold)");
            }
            return s.ToString();
        }

        /// <summary>
        /// A null source does nothing. Otherwise the array contents and all x/y scaling settings
        /// are copied, while FirmwareVersionNumber keeps this instance's value.
        /// </summary>
        public void CopyFrom(IOFuncBlk FunctionBlock)
        {
            if (FunctionBlock != null)
            {
                // Copies element by element, so the two blocks keep separate arrays; a source
                // array longer than this one would run past the end.
                for (int i = 0; i < FunctionBlock.Value.Length; i++)
                {
                    this.value[i] = FunctionBlock.Value[i];
                }
                this.xFormatStr = FunctionBlock.xFormatStr;
                this.xMultiplier = FunctionBlock.xMultiplier;
                this.xUnits = FunctionBlock.xUnits;
                // Uses the property setter rather than the field so that xUnitsDiv is recomputed
                // for this instance.
                this.XUnitsMultiplier = FunctionBlock.xUnitsMultiplier;
                this.yFormatStr = FunctionBlock.yFormatStr;
                this.yMultiplier = FunctionBlock.yMultiplier;
                this.yUnits = FunctionBlock.yUnits;
                this.yUnitsMultiplier = FunctionBlock.yUnitsMultiplier;
            }
        }
    }
}
