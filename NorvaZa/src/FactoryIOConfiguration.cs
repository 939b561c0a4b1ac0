/*
 * Holds one channel's factory configuration as four bytes (type, typeEx, res, range), packed into
 * a single uint with type in the top byte and range in the lowest, and converts it to and from a
 * short text description. Setting any of the four byte properties repacks the uint and raises
 * ConfigChanged with the new packed value. Assigning Value unpacks the bytes without raising the
 * event. The string constructor parses text such as "Analog Output ±10.0 V" into type flags and
 * range, and ToString writes the same wording that parser reads.
 */
using System;
using System.Text;

namespace NorvaZa
{
    /// <summary>
    /// A class to represent factory configured Input or Output channel type.
    /// </summary>
    public class FactoryIOConfiguration
    {
        /// <summary>
        /// Factory IO Configuration Changed delegate.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="config">Event arguments.</param>
        public delegate void ADFactoryConfigChangedHandler(object sender, ADFactoryConfigEventArgs config);

        public event EventHandler<ADFactoryConfigEventArgs> ConfigChanged;

        /// <summary>
        /// Both multipliers start from the application settings defaults; nothing in this class
        /// applies them to value or range.
        /// </summary>
        private double rangeMultiplier = Properties.Settings.Default.OutputRangeMultiplier;
        private double outputMultiplier = Properties.Settings.Default.OutputMultiplier;

        #region Constants

        /// <summary>
        /// Type flags: Analog and Digital sit in the upper nibble and name the channel kind, while
        /// In, Volt and Unipolar are lower bits added to them, e.g. a bipolar voltage output is
        /// 0x10 + 0x2 = 0x12.
        /// </summary>
        public const byte IOM_None = 0;
        public const byte IOM_Analog = 0x10;
        public const byte IOM_Digital = 0x20;
        public const byte IOM_In = 0x8;
        public const byte IOM_Volt = 0x2;
        public const byte IOM_Unipolar = 0x1;

        public const byte IOM_TypeI = 0x80;

        public const byte IOM_TypeT = 0x1;
        public const byte IOM_TypeH = 0x2;
        public const byte IOM_TypeP = 0x3;
        public const byte IOM_TypeR = 0x4;

        /// <summary>
        /// The kind of channel the upper nibble of Type names; None is a channel not fitted.
        /// </summary>
        public enum IOType { None = IOM_None, Analog = IOM_Analog, Digital = IOM_Digital }
        #endregion

        #region Class properties

        byte type;
        byte typeEx;
        byte res;
        byte range;
        /// <summary>
        /// Packed form of the four bytes above; updateconfig and setvalue(uint) keep it and them in
        /// step.
        /// </summary>
        uint value;

        public byte Type
        {
            get { return type; }
            set
            {
                type = value;
                updateconfig();
            }
        }

        public byte TypeEx
        {
            get { return typeEx; }
            set
            {
                typeEx = value;
                updateconfig();
            }
        }

        public byte Res
        {
            get { return res; }
            set
            {
                res = value;
                updateconfig();
            }
        }

        public byte Range
        {
            get { return range; }
            set
            {
                range = value;
                updateconfig();
            }
        }

        public double RangeMultiplier
        {
            get { return rangeMultiplier; }
            set { rangeMultiplier = value; }
        }

        public double OutputMultiplier
        {
            get { return outputMultiplier; }
            set { outputMultiplier = value; }
        }

        public uint Value
        {
            get { return value; }
            set { setvalue(value); }
        }
        #endregion

        #region Class constructors

        public FactoryIOConfiguration()
        {
            type = 0;
            typeEx = 0;
            res = 0;
            range = 0;
        }

        public FactoryIOConfiguration(uint configuration)
        {
            setvalue(configuration);
        }

        public FactoryIOConfiguration(string configuration)
        {
            setvalue(configuration);
        } 
        #endregion

        void updateconfig()
        {
            // Type fills bits 24-31 and range bits 0-7, so type 0x12 with range 100 (0x64) packs
            // to 0x12000064. The event is raised only after value is updated, so handlers receive
            // the new packing.
            value = (uint)(type << 24) | (uint)(typeEx << 16) | (uint)(res << 8) | range;
            //Event Handling :: Update all channel configlist on change
            if (ConfigChanged != null)
                ConfigChanged(this, new ADFactoryConfigEventArgs(value));
        }

        /// <summary>
        /// Inverse of updateconfig, but it raises no ConfigChanged, so assigning Value or using the
        /// uint constructor notifies no handler.
        /// </summary>
        void setvalue(uint val)
        {
            value = val;
            type = (byte)(value >> 24);
            typeEx = (byte)((value >> 16) & 0xff);
            res = (byte)((value >> 8) & 0xff);
            range = (byte)(value & 0xff);
        }

        void setvalue(string val)
        {
            StringBuilder sb = new StringBuilder();
            char[] adel = { ' ' };
            sb.Append('±');

            // Null, empty or "Not Fitted" clears only type; range, typeEx and res keep whatever
            // they held before.
            if (val == null || val == "Not Fitted" || val == "")
            {
                type = 0;
            }
            else
            {
                // Words are split on single spaces, so a double space yields an empty word. An
                // analog output needs at least four words and any other text starting with Analog
                // or Digital needs two, or the indexing below throws. Text starting with neither
                // word leaves type as it was.
                string[] s = val.Split(adel);
                if (s[0] == "Analog")
                {
                    type = IOM_Analog;
                    if (s[1] == "Output")
                    {
                        // A missing '±' marks a unipolar output; when present it is stripped so
                        // the number can be parsed.
                        if (s[2][0] != '±')
                            type += (IOM_Unipolar);
                        else
                            s[2] = s[2].Substring(1);
                        double t = Convert.ToDouble(s[2]);
                        range = Convert.ToByte(t * 10);
                        // Any unit word other than V, such as mA, leaves the Volt flag clear.
                        if (s[3] == "V")
                            type += (IOM_Volt);
                    }
                    else if (s[1] == "Input")
                        type += IOM_In;
                }
                if (s[0] == "Digital")
                {
                    type = IOM_Digital;
                    if (s[1] == "Output")
                    {
                        // A fourth word selects the output driver kind (ToString leaves an empty
                        // third word, and "HV Opto" is a fifth). An unrecognised word leaves range
                        // unchanged. With fewer words, range defaults to 1.
                        if (s.Length >= 4)
                        {
                            switch (s[3])
                            {
                                case "Opto": range = 1;
                                    break;
                                case "HV": range = 2;
                                    break;
                                case "PhotoMOS": range = 3;
                                    break;
                                case "Relay": range = 4;
                                    break;
                            }
                        }
                        else
                            range = 1;
                    }
                    else if (s[1] == "Input")
                        type += IOM_In;
                }
            }
            // Repacks value and raises ConfigChanged; when called from a constructor no handler
            // can be attached yet.
            updateconfig();
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            // No kind bits in the upper nibble means the channel is reported as not fitted,
            // whatever the lower bits hold.
            if ((type & 0xf0) == 0)
            {
                sb.Append("Not Fitted");
            }
            else
            {
                if ((type & IOM_Analog) == IOM_Analog)
                    sb.Append("Analog");
                else if ((type & IOM_Digital) == IOM_Digital)
                    sb.Append("Digital");
                if ((type & IOM_In) == IOM_In)
                    sb.Append(" Input");
                else
                {
                    // The trailing space puts the digital driver words below after two spaces,
                    // giving the empty third word the parser's fourth-word lookup expects.
                    sb.Append(" Output ");
                    if ((type & IOM_Analog) == IOM_Analog)
                    {
                        // Reverses the parser's scaling: range 100 gives 10.0, printed by "##0.0"
                        // as "10.0", and range 5 prints as "0.5".
                        double t = (double)(range) / 10;
                        if ((type & IOM_Unipolar) != IOM_Unipolar)
                            sb.Append('±');
                        sb.Append(t.ToString("##0.0"));
                        if ((type & IOM_Volt) == IOM_Volt)
                            sb.Append(" V");
                        else
                            sb.Append(" mA");
                    }

                    if ((type & IOM_Digital) == IOM_Digital)
                    {
                        // A range outside 1-4 appends nothing, leaving "Digital Output " with a
                        // trailing space.
                        if (range == 1)
                            sb.Append(" Opto");
                        if (range == 2)
                            sb.Append(" HV Opto");
                        if (range == 3)
                            sb.Append(" PhotoMOS");
                        if (range == 4)
                            sb.Append(" Relay");
                    }
                }
            }
            return sb.ToString();
        }
    }

    /// <summary>
    /// Factory IO Configuration Changed event data.
    /// </summary>
    public class ADFactoryConfigEventArgs : EventArgs
    {
        /// <summary>
        /// Packed configuration value as it stood when the event was raised.
        /// </summary>
        uint config;

        /// <summary>
        /// Get Factory IO Configuration.
        /// </summary>
        public uint Config
        {
            get { return config; }
            set {config = value;}
        }

        /// <summary>
        /// ADFactoryConfigEventArgs constructor.
        /// </summary>
        /// <param name="cfg">Factory IO Configuration</param>
        public ADFactoryConfigEventArgs(uint cfg)
        {
            config = cfg;
        }
    }
}
