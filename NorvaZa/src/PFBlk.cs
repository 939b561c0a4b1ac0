/*
 * Exposes a power-factor block's input limits as formatted text, and its output settings as
 * pass-through properties for editing.
 */
namespace NorvaZa
{
    /// <summary>
    /// Input limits live in the inherited Value array at index 2 (low) and index 3 (high); the
    /// output properties forward to the inherited Y1, Y2 and y members.
    /// </summary>
    public class PFBlk : IOFuncBlk
    {
        public string InputLowFormatted
        {
            // DTS305Data.FormatPF shows the stored value with three decimals, and ParsePF turns
            // edited text back into the stored value.
            get { return DTS305Data.FormatPF(Value[2], "0.000"); }
            set { Value[2] = DTS305Data.ParsePF(value); }
        }
        public string InputHighFormatted
        {
            get { return DTS305Data.FormatPF(Value[3], "0.000"); }
            set { Value[3] = DTS305Data.ParsePF(value); }
        }

        public string OutputLowFormatted
        {
            get { return Y1Formatted; }
            set { Y1Formatted = value; }
        }
        public string OutputHighFormatted
        {
            get { return Y2Formatted; }
            set { Y2Formatted = value; }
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
        public string OutputFormatStr
        {
            get { return yFormatStr; }
            set { yFormatStr = value; }
        }

    }
}
