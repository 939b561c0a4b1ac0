/*
 * Keeps the meter's raw register words in fixed-size int arrays and the decoded fields as plain
 * integers, and exposes those fields through pass-through, scaled (S_) and text (T_) accessors.
 * Every T_ setter parses its text and stores an integer, so a malformed entry throws before
 * anything is stored. The scaled accessors divide the stored integers by a fixed factor, and the
 * helpers convert between raw counts and engineering values. Setting a transformer value or the
 * secondaries option reruns setReportRatios, so the display ratios, format strings and unit
 * multipliers always follow the latest ratings. The calculation-option flags all share one bit
 * field, calculationOptions.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Security.Cryptography;
using System.Threading;

namespace NorvaZa
{
    /// <summary>
    /// The meter's state that the decoders (get*()), the file code and the screens share: the
    /// register images exactly as read, the identification, configuration and calibration fields
    /// they decode into, and the T_ (text) and S_ (scaled) accessors over them.
    /// </summary>
    public partial class DTS305Data : INotifyPropertyChanged
    {
        #region Register images (as read from the meter; one element per 16-bit or 32-bit word)
        /// <summary>
        /// The array lengths come from register-count constants, so a decoder that walks an image
        /// must stay within that length.
        /// </summary>
        private int[] IDInfo = new int[IDInfoRegs];
        private int[] CPUIDInfo = new int[ModuleIDRegs];
        private int[] MEAIDInfo = new int[ModuleIDRegs];
        private int[] IOMIDInfo = new int[ModuleIDRegs];
        private int[] MEANameInfo = new int[MEANameRegs];
        private int[] CPUConfigInfo = new int[CPUConfigWords];
        private int[] NetworkConfigInfo = new int[NetworkConfigWords];
        private int[] MEAConfigInfo = new int[MEAConfigWords];
        private int[] MEAFactoryConfig = new int[MEAFactoryConfigWords];
        private int[] DradeVik = new int[DradeVikSize];
        private int[] DTSStatus = new int[DTSStatusWords];
        /// <summary>
        /// Two words for each IO channel, so channel n has its pair at 2n and 2n+1.
        /// </summary>
        private int[] IOMCalib = new int[IOChannels * 2];
        private int[] gainoffset = new int[GainOffsetWords];
        private int[] energies = new int[EnergyWords];
        private int[] raws = new int[RawWords];
        private int[] vals = new int[ValueWords];
        private int[] minvals = new int[ValueWords];
        private int[] maxvals = new int[ValueWords];
        private int[] dmds = new int[DemandWords];
        private int[] mindmds = new int[DemandWords];
        private int[] maxdmds = new int[DemandWords];
        /// <summary>
        /// The function table is read as blocks of FunctionBlockWords words. The block count is the
        /// table's total word count divided by the block size, rounded down by integer division.
        /// </summary>
        private int[][] FunctionInfo = NewBlocks(FunctionCount * FunctionWords / FunctionBlockWords, FunctionBlockWords);
        /// <summary>
        /// Two raw blocks of UserMapBlockWords words each. This is a separate array from userMap,
        /// whose name differs only in letter case.
        /// </summary>
        private int[][] usermap = NewBlocks(2, UserMapBlockWords);
        private int[] generalInputCounters = new int[4];
        /// <summary>
        /// A bit field of IO channel states that the IoChannel*Coil getters test bit by bit.
        /// </summary>
        private int ioChannelCoils;
        private int[] timeInfo = new int[2];
        #endregion

        #region Object state
        private bool monitorbasics;
        private bool monitorminimums;
        private bool monitormaximums;
        private bool monitordemands;
        private bool monitorenergies;
        private bool monitorIDs;
        private bool monitorDigitalInputs;
        private bool healthcheck;
        private bool showAsSecondaries;
        /// <summary>
        /// Both flags are volatile, so a write on one thread is seen by reads on other threads
        /// without taking a lock.
        /// </summary>
        private volatile bool ending;
        private volatile bool running;
        private int startAddress;
        /// <summary>
        /// Created unowned. A thread must call WaitOne before ReleaseMutex, and only the owning
        /// thread may release it.
        /// </summary>
        private Mutex threadcontrol = new Mutex();
        /// <summary>
        /// Constructed with PollIntervalMs as its interval; it does not raise Elapsed until it is
        /// started.
        /// </summary>
        private System.Timers.Timer tmr_basic = new System.Timers.Timer(PollIntervalMs);
        /// <summary>
        /// Starts unsignalled. Each Set releases one waiting thread and then resets by itself, so
        /// two Sets made before anyone waits count as one.
        /// </summary>
        private readonly AutoResetEvent pollNow = new AutoResetEvent(false);

        /// <summary>
        /// The factory section of a .dcf file is encrypted with this key. It is made afresh at run
        /// time by the random generator and never written anywhere, so a saved factory section
        /// can't be read back by anyone, this program included once it has ended.
        /// </summary>
        private static readonly byte[] key = NewKey();
        /// <summary>
        /// Each instance gets its own TripleDES object, while the key is static and shared by all
        /// instances.
        /// </summary>
        private TripleDES csp = TripleDES.Create();

        private TopologyClass dTSTopology = new TopologyClass();
        private SocketForm frontEnd1_Form = new SocketForm();
        private FittedHW frontEnd2_ChHw = new FittedHW();
        private IOFuncBlk[] functions = NewFunctions();
        private IOCalib[] iOM_Calib = new IOCalib[IOChannels];
        private uint[] iOM_Type = new uint[IOChannels];
        /// <summary>
        /// The decoded user map, with UserMapEntries entries. It is separate from the raw usermap
        /// blocks.
        /// </summary>
        private int[] userMap = new int[UserMapEntries];

        private string phaseNameA = "";
        private string phaseNameB = "";
        private string phaseNameC = "";
        private string phaseNameAll = "";
        private string dTSModelNumber = "";
        private string dTSInstrumentNumber = "";

        /// <summary>
        /// These are only starting values; setReportRatios replaces each format and multiplier from
        /// the configured ratings.
        /// </summary>
        private string v_PrimaryFmtStr = "#,##0.0";
        private string i_PrimaryFmtStr = "#,##0.000";
        private string p_PrimaryFmtStr = "#,##0.0";
        private string e_PrimaryFmtStr = "#,##0.0";
        private string v_PrimaryUnitMultiplier = "";
        private string i_PrimaryUnitMultiplier = "";
        private string p_PrimaryUnitMultiplier = "";
        private string e_PrimaryUnitMultiplier = "";

        /// <summary>
        /// Has no initializer, so it stays null until something assigns it.
        /// </summary>
        private uint[] lastCPUSerialSettings;
        #endregion

        #region Helpers
        private static int[][] NewBlocks(int count, int length)
        {
            // Builds a jagged array whose rows are each allocated up front, so no row is null. For
            // example, NewBlocks(2, 8) gives two independent int[8] arrays.
            int[][] blocks = new int[count][];
            for (int i = 0; i < count; i++)
                blocks[i] = new int[length];
            return blocks;
        }

        private static IOFuncBlk[] NewFunctions()
        {
            IOFuncBlk[] f = new IOFuncBlk[FunctionCount];
            for (int i = 0; i < f.Length; i++)
                f[i] = new IOFuncBlk();
            return f;
        }

        private static byte[] NewKey()
        {
            // 24 bytes is the three-key TripleDES size. The loop draws new bytes until
            // TripleDES.IsWeakKey rejects them no longer.
            byte[] k = new byte[24];
            using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
            {
                do
                {
                    rng.GetBytes(k);
                }
                while (TripleDES.IsWeakKey(k));
            }
            return k;
        }

        /// <summary>
        /// A raw register value in engineering units: raw × factor.
        /// </summary>
        private double scaleval(long raw, double factor)
        {
            return raw * factor;
        }

        /// <summary>
        /// The raw register value of an engineering value, value / factor, truncated toward zero
        /// (12.9 with factor 1 gives 12). The quotient is first rounded to 6 decimals so that
        /// binary noise (229.99 / 0.01 = 22998.999999999996) does not lose a count.
        /// </summary>
        private long rawval(double value, double factor)
        {
            return (long)Math.Round(value / factor, 6);
        }

        /// <summary>
        /// The value as text in the given .NET number format, e.g. 1234.5 with "#,##0.0" gives
        /// "1,234.5".
        /// </summary>
        private string formatval(double value, string format)
        {
            // Uses the current culture, so the separators depend on the machine. Under a culture
            // with a comma decimal mark, 1234.5 appears as "1.234,5".
            return value.ToString(format);
        }

        /// <summary>
        /// As formatval(value, format), with the value first divided by the unit multiplier: "k"
        /// 1000, "M" 1000000, "G" 1000000000; any other multiplier divides by 1.
        /// </summary>
        private string formatval(double value, string format, string unitMultiplier)
        {
            // Example: 12345 with "#,##0.000" and "k" gives 12345 / 1000 = 12.345, shown as
            // "12.345".
            return formatval(value / UnitDivisor(unitMultiplier), format);
        }

        private static double UnitDivisor(string unitMultiplier)
        {
            // The match is case-sensitive, so "K" or "m" fall to the default and divide by 1.
            switch (unitMultiplier)
            {
                case "k": return 1e3;
                case "M": return 1e6;
                case "G": return 1e9;
                default: return 1.0;
            }
        }

        /// <summary>
        /// A power-factor register in the range -1..1: bit 0 carries lead/lag (see parsepf) and
        /// the rest is the magnitude × 32767.
        /// </summary>
        private static double scalepf(long pf)
        {
            return (pf & ~1L) / 32767.0;
        }

        private string formatpf(long pf, string format)
        {
            return FormatPF(pf, format);
        }

        /// <summary>
        /// The text parsepf reads back: magnitude in the format, then "lead" when bit 0 is set,
        /// else "lag". 29490 with "0.000" gives "0.900 lag", 29491 gives "0.900 lead".
        /// </summary>
        public static string FormatPF(long pf, string format)
        {
            return scalepf(pf).ToString(format) + (((pf & 1) == 1) ? " lead" : " lag");
        }

        /// <summary>
        /// Registers hold one character each; 0 (unused) reads as a space.
        /// </summary>
        private char converttochar(short c)
        {
            // The cast keeps the 16-bit pattern. A negative short maps into the upper half of
            // char, so -1 becomes U+FFFF.
            return c == 0 ? ' ' : (char)(ushort)c;
        }

        private static int trygetInt32(string s, int dflt)
        {
            int v;
            // TryParse returns false for null, empty or out-of-range text, so any of these gives
            // dflt. The same holds for the bool, byte and ushort helpers below.
            return int.TryParse(s, out v) ? v : dflt;
        }

        private static bool trygetbool(string s, bool dflt)
        {
            bool v;
            return bool.TryParse(s, out v) ? v : dflt;
        }

        private static byte trygetbyte(string s, byte dflt)
        {
            byte v;
            return byte.TryParse(s, out v) ? v : dflt;
        }

        private static ushort trygetushort(string s, ushort dflt)
        {
            ushort v;
            return ushort.TryParse(s, out v) ? v : dflt;
        }

        private bool calcOption(uint bit)
        {
            // True when any bit of the mask is set in calculationOptions. It is meant for
            // single-bit masks such as the Calc* constants.
            return (calculationOptions & bit) != 0;
        }

        private void setCalcOption(uint bit, bool on)
        {
            // Only the given bit changes. For example, with options 0x05, clearing 0x04 leaves
            // 0x01, and setting 0x02 gives 0x07.
            if (on)
                calculationOptions |= bit;
            else
                calculationOptions &= ~bit;
        }

        /// <summary>
        /// A zero or negative divider would scale every reading to nothing, so it falls back to
        /// the default (V 100, I 1000, P 100). With the energy/power divider calculation on, the
        /// power divider follows the other two: V × I / 1000 (100 × 1000 / 1000 = 100).
        /// </summary>
        private void correctDividersPrimarySecondary()
        {
            if (vDivider <= 0) vDivider = 100;
            if (iDivider <= 0) iDivider = 1000;
            if (pDivider <= 0) pDivider = 100;
            if (enerPowDividerCalculationEnabled)
            {
                // The product is taken in long, so even very large dividers cannot overflow int
                // before the division by 1000.
                long p = (long)vDivider * iDivider / 1000;
                // A product that rounds down to 0 (V 10, I 50 gives 500 / 1000 = 0) or exceeds int
                // leaves pDivider as it was.
                if (p > 0 && p <= int.MaxValue) pDivider = (int)p;
            }
        }

        /// <summary>
        /// The ratios that turn what the meter reports into what is shown. The meter reports
        /// primaries unless ModbusUsesSecondaries; the program shows secondaries when
        /// ShowAsSecondaries. Showing the side the meter reports gives 1; secondaries from
        /// primaries divide by the transformer ratio, primaries from secondaries multiply by it.
        /// Power and energy take the product of the voltage and current ratios. The format strings
        /// and unit multipliers follow the size of the largest value shown.
        /// </summary>
        private void setReportRatios()
        {
            // The transformer ratios are read once at the start. With vPrimary 11000 and
            // vSecondary 110, vt is 100.
            double vt = S_VPrimaryMultiplier;
            double ct = S_IPrimaryMultiplier;
            bool show = ShowAsSecondaries, reported = ModbusUsesSecondaries;
            // When both flags agree, no conversion is needed. Otherwise one of the two branches
            // below converts in one direction.
            if (show == reported)
            {
                reportRatioV = 1.0;
                reportRatioI = 1.0;
            }
            else if (show)
            {
                // Using the example above, showing secondaries from primaries gives reportRatioV =
                // 1 / 100 = 0.01, so a reported 11000 V is shown as 110 V.
                reportRatioV = 1.0 / vt;
                reportRatioI = 1.0 / ct;
            }
            else
            {
                reportRatioV = vt;
                reportRatioI = ct;
            }
            // Power is voltage times current, so its ratio is the product. With VT 100 and CT 40,
            // that is 4000. Energy uses the same ratio as power.
            reportRatioP = reportRatioV * reportRatioI;
            reportRatioE = reportRatioP;

            double vmax = show ? vSecondary : vPrimary;
            // On the primary side the largest of the three current primaries is used, so one large
            // phase CT sets the format for all phases.
            double imax = show ? iSecondary : Math.Max(iPrimary, Math.Max(iPrimary2, iPrimary3));
            // This is a three-phase estimate of the largest power. For example, 3 × 11000 × 400 =
            // 13,200,000, which is at least 1e7, so power is shown in "M".
            double pmax = 3 * vmax * imax;
            // For example, 11000 V reaches the 10000 threshold, so voltage is shown as 11.000 with
            // "k".
            v_PrimaryUnitMultiplier = vmax >= 10000 ? "k" : "";
            v_PrimaryFmtStr = vmax >= 10000 ? "#,##0.000" : "#,##0.0";
            i_PrimaryUnitMultiplier = imax >= 10000 ? "k" : "";
            // Below 100 A, three decimals are kept. From 100 A one decimal is used, and from 10000
            // A the value switches to "k" with three decimals.
            i_PrimaryFmtStr = imax >= 10000 ? "#,##0.000" : (imax >= 100 ? "#,##0.0" : "#,##0.000");
            p_PrimaryUnitMultiplier = pmax >= 1e7 ? "M" : (pmax >= 1e4 ? "k" : "");
            p_PrimaryFmtStr = pmax >= 1e4 ? "#,##0.000" : "#,##0.0";
            e_PrimaryUnitMultiplier = p_PrimaryUnitMultiplier;
            e_PrimaryFmtStr = p_PrimaryFmtStr;
        }

        /// <summary>
        /// Finds the tag of function i's quantity and sets the block's units, format and scaling
        /// from it. A function whose quantity has no tag keeps what it has.
        /// </summary>
        public void setFunctionAttributes(int i)
        {
            DTS305Tag tag;
            // Without a tag table nothing happens. An index outside functions throws
            // IndexOutOfRangeException.
            if (tags != null && tags.TryGetValue(functions[i].Reg32, out tag))
                functions[i].SetAttributes(tag, this);
        }

        public void setFunctionAttributes()
        {
            // Applies the tags to every function block in turn, in index order.
            for (int i = 0; i < functions.Length; i++)
                setFunctionAttributes(i);
        }

        private static string Pad(string s, int length)
        {
            s = s ?? "";
            // Fixes the text to exactly length characters. Pad("AB", 4) gives "AB  ", Pad("ABCDE",
            // 4) gives "ABCD", and null gives four spaces.
            return s.Length >= length ? s.Substring(0, length) : s.PadRight(length);
        }
        #endregion

        #region Identification
        /// <summary>
        /// Only DTSModel_ID1 has a property setter; the other fields here are written through the
        /// T_ accessors or by the decoders.
        /// </summary>
        public uint DTSModel_ID1 { get { return dTSModel_ID1; } set { dTSModel_ID1 = value; } }
        public uint DTSModel_ID2 { get { return dTSModel_ID2; } }
        public uint DTSSerialNumber { get { return dTSSerialNumber; } }
        public uint DTSFWVersion { get { return dTSFWVersion; } }
        public uint DTSHWVersion { get { return dTSHWVersion; } }
        public uint DTSDeviceTypeNumber { get { return dTSDeviceTypeNumber; } }
        public uint DTSDisplayDetected { get { return dTSDisplayDetected; } }
        public string DTSModelNumber { get { return dTSModelNumber; } }
        public string DTSInstrumentNumber { get { return dTSInstrumentNumber; } }
        public uint CPUModelID { get { return cPUModelID; } }
        public uint CPUHWVersion { get { return cPUHWVersion; } }
        public uint MEAModelID { get { return mEAModelID; } }
        public uint MEAHWVersion { get { return mEAHWVersion; } }
        public uint IOMModelID { get { return iOMModelID; } }
        public uint IOMHWVersion { get { return iOMHWVersion; } }

        /// <summary>
        /// The firmware version register holds the version × 1000 (3125 is version 3.125).
        /// </summary>
        public double S_DTSFWVersion { get { return dTSFWVersion / 1000.0; } }

        /// <summary>
        /// Convert.ToUInt32 gives 0 for null text. It throws FormatException for non-numeric text
        /// and OverflowException for negative text, so on a bad entry the field keeps its old
        /// value.
        /// </summary>
        public string T_DTSModel_ID1 { get { return dTSModel_ID1.ToString(); } set { dTSModel_ID1 = Convert.ToUInt32(value); } }
        public string T_DTSModel_ID2 { get { return dTSModel_ID2.ToString(); } set { dTSModel_ID2 = Convert.ToUInt32(value); } }
        public string T_DTSSerialNumber { get { return dTSSerialNumber.ToString(); } set { dTSSerialNumber = Convert.ToUInt32(value); } }
        /// <summary>
        /// These setters turn null into "", so the string fields are never null when set through
        /// them.
        /// </summary>
        public string T_DTSModelNumber { get { return dTSModelNumber; } set { dTSModelNumber = value ?? ""; } }
        public string T_DTSInstrumentNumber { get { return dTSInstrumentNumber; } set { dTSInstrumentNumber = value ?? ""; } }
        public string T_DTSHWVersion { get { return dTSHWVersion.ToString(); } set { dTSHWVersion = Convert.ToUInt32(value); } }
        public string T_DTSHWCapability { get { return dTSHWCapability.ToString(); } set { dTSHWCapability = Convert.ToUInt32(value); } }
        /// <summary>
        /// The version as text, "3.125"; the setter takes the same text back.
        /// </summary>
        public string T_DTSFWVersion
        {
            // Uses the invariant culture for both reading and writing, so "3.125" round-trips on
            // any machine. The other T_ accessors use the current culture.
            get { return S_DTSFWVersion.ToString("0.000", CultureInfo.InvariantCulture); }
            // Example: "3.125" × 1000 = 3125, and rounding absorbs binary noise such as 3124.9999.
            set { dTSFWVersion = (uint)Math.Round(double.Parse(value, CultureInfo.InvariantCulture) * 1000); }
        }
        /// <summary>
        /// The factory view of the version: the version and its modification status.
        /// </summary>
        public string T_FacDTSFWVersion { get { return T_DTSFWVersion + " (" + dTSFW_ModStatus.ToString() + ")"; } }
        /// <summary>
        /// These are raw capability, option and class words. They appear as decimal numbers, so a
        /// bit pattern like 0x0102 is shown as "258".
        /// </summary>
        public string T_DTSFWCapability { get { return dTSFWCapability.ToString(); } set { dTSFWCapability = Convert.ToUInt32(value); } }
        public string T_DTSOptions { get { return dTSOptions.ToString(); } set { dTSOptions = Convert.ToUInt32(value); } }
        public string T_DTSDeviceClassID { get { return dTSDeviceClassID.ToString(); } set { dTSDeviceClassID = Convert.ToUInt32(value); } }
        public string T_DTSDeviceTypeNumber { get { return dTSDeviceTypeNumber.ToString(); } set { dTSDeviceTypeNumber = Convert.ToUInt32(value); } }
        public string T_DTSFW_ModStatus { get { return dTSFW_ModStatus.ToString(); } set { dTSFW_ModStatus = Convert.ToUInt32(value); } }

        public string T_CPUModelID { get { return cPUModelID.ToString(); } set { cPUModelID = Convert.ToUInt32(value); } }
        public string T_CPUSerialNumber { get { return cPUSerialNumber.ToString(); } set { cPUSerialNumber = Convert.ToUInt32(value); } }
        public string T_CPUHWVersion { get { return cPUHWVersion.ToString(); } set { cPUHWVersion = Convert.ToUInt32(value); } }
        public string T_CPUHWCapability { get { return cPUHWCapability.ToString(); } set { cPUHWCapability = Convert.ToUInt32(value); } }
        public string T_MEAModelID { get { return mEAModelID.ToString(); } set { mEAModelID = Convert.ToUInt32(value); } }
        public string T_MEASerialNumber { get { return mEASerialNumber.ToString(); } set { mEASerialNumber = Convert.ToUInt32(value); } }
        public string T_MEAHWVersion { get { return mEAHWVersion.ToString(); } set { mEAHWVersion = Convert.ToUInt32(value); } }
        public string T_MEAHWCapability { get { return mEAHWCapability.ToString(); } set { mEAHWCapability = Convert.ToUInt32(value); } }
        public string T_IOMModelID { get { return iOMModelID.ToString(); } set { iOMModelID = Convert.ToUInt32(value); } }
        public string T_IOMSerialNumber { get { return iOMSerialNumber.ToString(); } set { iOMSerialNumber = Convert.ToUInt32(value); } }
        public string T_IOMHWVersion { get { return iOMHWVersion.ToString(); } set { iOMHWVersion = Convert.ToUInt32(value); } }
        public string T_IOMHWCapability { get { return iOMHWCapability.ToString(); } set { iOMHWCapability = Convert.ToUInt32(value); } }
        #endregion

        #region Communications and network settings
        public ushort CPUSerial2Protocol { get { return cPUSerial2Protocol; } set { cPUSerial2Protocol = value; } }
        public int CPUSerial2BaudRate { get { return cPUSerial2BaudRate; } set { cPUSerial2BaudRate = value; } }
        public byte CPUSerial2Parity { get { return cPUSerial2Parity; } set { cPUSerial2Parity = value; } }
        public byte CPUSerial2StopBits { get { return cPUSerial2StopBits; } set { cPUSerial2StopBits = value; } }
        public int CPUSerial2Address { get { return cPUSerial2Address; } set { cPUSerial2Address = value; } }
        /// <summary>
        /// Baud rate and address are parsed as int, and parity and stop bits as byte, so parity
        /// "256" throws OverflowException.
        /// </summary>
        public string T_CPUSerial1BaudRate { get { return cPUSerial1BaudRate.ToString(); } set { cPUSerial1BaudRate = Convert.ToInt32(value); } }
        public string T_CPUSerial2BaudRate { get { return cPUSerial2BaudRate.ToString(); } set { cPUSerial2BaudRate = Convert.ToInt32(value); } }
        public string T_CPUSerial2Parity { get { return cPUSerial2Parity.ToString(); } set { cPUSerial2Parity = Convert.ToByte(value); } }
        public string T_CPUSerial2StopBits { get { return cPUSerial2StopBits.ToString(); } set { cPUSerial2StopBits = Convert.ToByte(value); } }
        public string T_CPUSerial2Address { get { return cPUSerial2Address.ToString(); } set { cPUSerial2Address = Convert.ToInt32(value); } }
        public uint NetworkPrimaryProtocol { get { return _NetworkPrimaryProtocol; } set { _NetworkPrimaryProtocol = value; } }
        public uint NetworkDeviceMACAddress1 { get { return _NetworkDeviceMACAddress1; } }
        public uint NetworkDeviceMACAddress2 { get { return _NetworkDeviceMACAddress2; } }
        public uint NetworkObjectID { get { return _NetworkObjectID; } set { _NetworkObjectID = value; } }
        #endregion

        #region Measurement front end and ratings
        public TopologyClass DTSTopology { get { return dTSTopology; } }
        public SocketForm FrontEnd1_Form { get { return frontEnd1_Form; } }
        public FittedHW FrontEnd2_ChHw { get { return frontEnd2_ChHw; } }

        /// <summary>
        /// Full scales and nominals are held in thousandths (mV, mA).
        /// </summary>
        public double S_InputVoltageFullScale { get { return inputVoltageFullScale / 1000.0; } }
        public double S_InputCurrentFullScale { get { return inputCurrentFullScale / 1000.0; } }
        public double S_VlnNominal { get { return vlnNominal / 1000.0; } }
        public double S_INominal { get { return iNominal / 1000.0; } }
        /// <summary>
        /// Example: "5.5" gives 5500 stored thousandths. More than three decimals are rounded away.
        /// </summary>
        public string T_InputVoltageFullScale { get { return S_InputVoltageFullScale.ToString(); } set { inputVoltageFullScale = (int)Math.Round(Convert.ToDouble(value) * 1000); } }
        public string T_InputCurrentFullScale { get { return S_InputCurrentFullScale.ToString(); } set { inputCurrentFullScale = (int)Math.Round(Convert.ToDouble(value) * 1000); } }
        public string T_InputVoltageGain { get { return inputVoltageGain.ToString(); } set { inputVoltageGain = Convert.ToInt32(value); } }
        public string T_InputCurrentGain { get { return inputCurrentGain.ToString(); } set { inputCurrentGain = Convert.ToInt32(value); } }
        public string T_VlnNominal { get { return S_VlnNominal.ToString(); } set { vlnNominal = (int)Math.Round(Convert.ToDouble(value) * 1000); } }
        /// <summary>
        /// Line-to-line nominal uses the same thousandths scaling but has no S_ accessor.
        /// </summary>
        public string T_VllNominal { get { return (vllNominal / 1000.0).ToString(); } set { vllNominal = (int)Math.Round(Convert.ToDouble(value) * 1000); } }
        public string T_INominal { get { return S_INominal.ToString(); } set { iNominal = (int)Math.Round(Convert.ToDouble(value) * 1000); } }

        /// <summary>
        /// Transformer ratios, primary over secondary; 1 while a secondary is unset (0).
        /// </summary>
        public double S_VPrimaryMultiplier { get { return vSecondary != 0 ? (double)vPrimary / vSecondary : 1.0; } }
        /// <summary>
        /// Example: iPrimary 400 and iSecondary 5 give 80. This ratio is one of the two that
        /// setReportRatios reads.
        /// </summary>
        public double S_IPrimaryMultiplier { get { return iSecondary != 0 ? (double)iPrimary / iSecondary : 1.0; } }

        public int IPrimary { get { return iPrimary; } }
        public int IPrimary2 { get { return iPrimary2; } }
        public int IPrimary3 { get { return iPrimary3; } }
        public int VDivider { get { return vDivider; } }
        public int IDivider { get { return iDivider; } }
        public int PDivider { get { return pDivider; } }
        public int MeasurementCycleTime { get { return measurementCycleTime; } set { measurementCycleTime = value; } }

        /// <summary>
        /// Each transformer setter reruns setReportRatios after storing the value, so the ratios
        /// and formats track every change immediately.
        /// </summary>
        public string T_VPrimary { get { return vPrimary.ToString(); } set { vPrimary = Convert.ToInt32(value); setReportRatios(); } }
        public string T_VSecondary { get { return vSecondary.ToString(); } set { vSecondary = Convert.ToInt32(value); setReportRatios(); } }
        public string T_IPrimary { get { return iPrimary.ToString(); } set { iPrimary = Convert.ToInt32(value); setReportRatios(); } }
        public string T_IPrimary2 { get { return iPrimary2.ToString(); } set { iPrimary2 = Convert.ToInt32(value); setReportRatios(); } }
        public string T_IPrimary3 { get { return iPrimary3.ToString(); } set { iPrimary3 = Convert.ToInt32(value); setReportRatios(); } }
        public string T_ISecondary { get { return iSecondary.ToString(); } set { iSecondary = Convert.ToInt32(value); setReportRatios(); } }
        /// <summary>
        /// Dividers and thresholds are stored as given; a zero or negative divider is replaced only
        /// when correctDividersPrimarySecondary runs.
        /// </summary>
        public string T_VDivider { get { return vDivider.ToString(); } set { vDivider = Convert.ToInt32(value); } }
        public string T_IDivider { get { return iDivider.ToString(); } set { iDivider = Convert.ToInt32(value); } }
        public string T_PDivider { get { return pDivider.ToString(); } set { pDivider = Convert.ToInt32(value); } }
        public string T_VThreshold { get { return vThreshold.ToString(); } set { vThreshold = Convert.ToInt32(value); } }
        public string T_IThreshold { get { return iThreshold.ToString(); } set { iThreshold = Convert.ToInt32(value); } }
        public string T_EThreshold { get { return eThreshold.ToString(); } set { eThreshold = Convert.ToInt32(value); } }
        /// <summary>
        /// Rounds to the nearest integer, with halves going to the even neighbour: 2.5 gives 2 and
        /// 3.5 gives 4.
        /// </summary>
        public double S_RopeSensitivity { get { return ropeSensitivity; } set { ropeSensitivity = (int)Math.Round(value); } }
        public string T_RopeSensitivity { get { return ropeSensitivity.ToString(); } set { ropeSensitivity = Convert.ToInt32(value); } }

        public string T_PhaseNameA { get { return phaseNameA; } set { phaseNameA = value ?? ""; } }
        public string T_PhaseNameB { get { return phaseNameB; } set { phaseNameB = value ?? ""; } }
        public string T_PhaseNameC { get { return phaseNameC; } set { phaseNameC = value ?? ""; } }
        public string T_PhaseNameAll { get { return phaseNameAll; } set { phaseNameAll = value ?? ""; } }

        /// <summary>
        /// Calculation option bits of the configuration block (DradeVik[17]).
        /// </summary>
        public bool ModbusUsesSecondaries { get { return calcOption(CalcModbusUsesSecondaries); } set { setCalcOption(CalcModbusUsesSecondaries, value); setReportRatios(); } }
        /// <summary>
        /// Unlike ModbusUsesSecondaries, these flags only flip their bit and leave the report
        /// ratios unchanged.
        /// </summary>
        public bool AutoDetectTopology { get { return calcOption(CalcAutoDetectTopology); } set { setCalcOption(CalcAutoDetectTopology, value); } }
        public bool TwoQuadrantMode { get { return calcOption(CalcTwoQuadrantMode); } set { setCalcOption(CalcTwoQuadrantMode, value); } }
        public bool CurrentOnlyMode { get { return calcOption(CalcCurrentOnlyMode); } set { setCalcOption(CalcCurrentOnlyMode, value); } }
        public bool Simulate60Hz { get { return calcOption(CalcSimulate60Hz); } set { setCalcOption(CalcSimulate60Hz, value); } }
        public bool CtOnPhaseAIsReversed { get { return calcOption(CalcCtOnPhaseAIsReversed); } set { setCalcOption(CalcCtOnPhaseAIsReversed, value); } }
        public bool CtOnPhaseBIsReversed { get { return calcOption(CalcCtOnPhaseBIsReversed); } set { setCalcOption(CalcCtOnPhaseBIsReversed, value); } }
        public bool CtOnPhaseCIsReversed { get { return calcOption(CalcCtOnPhaseCIsReversed); } set { setCalcOption(CalcCtOnPhaseCIsReversed, value); } }
        #endregion

        #region Calibration
        /// <summary>
        /// Calibration gains, offsets and phase values are whole register numbers with no scaling
        /// in either direction.
        /// </summary>
        public string T_xVrmsGaina { get { return xVrmsGaina.ToString(); } set { xVrmsGaina = Convert.ToInt32(value); } }
        public string T_xVrmsGainb { get { return xVrmsGainb.ToString(); } set { xVrmsGainb = Convert.ToInt32(value); } }
        public string T_xVrmsGainc { get { return xVrmsGainc.ToString(); } set { xVrmsGainc = Convert.ToInt32(value); } }
        public string T_xIGaina { get { return xIGaina.ToString(); } set { xIGaina = Convert.ToInt32(value); } }
        public string T_xIGainb { get { return xIGainb.ToString(); } set { xIGainb = Convert.ToInt32(value); } }
        public string T_xIGainc { get { return xIGainc.ToString(); } set { xIGainc = Convert.ToInt32(value); } }
        public string T_xWGaina { get { return xWGaina.ToString(); } set { xWGaina = Convert.ToInt32(value); } }
        public string T_xWGainb { get { return xWGainb.ToString(); } set { xWGainb = Convert.ToInt32(value); } }
        public string T_xWGainc { get { return xWGainc.ToString(); } set { xWGainc = Convert.ToInt32(value); } }
        public string T_xVARGaina { get { return xVARGaina.ToString(); } set { xVARGaina = Convert.ToInt32(value); } }
        public string T_xVARGainb { get { return xVARGainb.ToString(); } set { xVARGainb = Convert.ToInt32(value); } }
        public string T_xVARGainc { get { return xVARGainc.ToString(); } set { xVARGainc = Convert.ToInt32(value); } }
        public string T_xVrmsOSa { get { return xVrmsOSa.ToString(); } set { xVrmsOSa = Convert.ToInt32(value); } }
        public string T_xVrmsOSb { get { return xVrmsOSb.ToString(); } set { xVrmsOSb = Convert.ToInt32(value); } }
        public string T_xVrmsOSc { get { return xVrmsOSc.ToString(); } set { xVrmsOSc = Convert.ToInt32(value); } }
        public string T_xIOSa { get { return xIOSa.ToString(); } set { xIOSa = Convert.ToInt32(value); } }
        public string T_xIOSb { get { return xIOSb.ToString(); } set { xIOSb = Convert.ToInt32(value); } }
        public string T_xIOSc { get { return xIOSc.ToString(); } set { xIOSc = Convert.ToInt32(value); } }
        public string T_xWOSa { get { return xWOSa.ToString(); } set { xWOSa = Convert.ToInt32(value); } }
        public string T_xWOSb { get { return xWOSb.ToString(); } set { xWOSb = Convert.ToInt32(value); } }
        public string T_xWOSc { get { return xWOSc.ToString(); } set { xWOSc = Convert.ToInt32(value); } }
        public string T_xVAROSa { get { return xVAROSa.ToString(); } set { xVAROSa = Convert.ToInt32(value); } }
        public string T_xVAROSb { get { return xVAROSb.ToString(); } set { xVAROSb = Convert.ToInt32(value); } }
        public string T_xVAROSc { get { return xVAROSc.ToString(); } set { xVAROSc = Convert.ToInt32(value); } }
        public string T_xPhCala { get { return xPhCala.ToString(); } set { xPhCala = Convert.ToInt32(value); } }
        public string T_xPhCalb { get { return xPhCalb.ToString(); } set { xPhCalb = Convert.ToInt32(value); } }
        public string T_xPhCalc { get { return xPhCalc.ToString(); } set { xPhCalc = Convert.ToInt32(value); } }
        public string T_tempOffset { get { return tempOffset.ToString(); } set { tempOffset = Convert.ToInt32(value); } }

        /// <summary>
        /// Shown without decimals, so 1234.6 appears as "1235". The setter passes the parsed value
        /// on to the S_ property.
        /// </summary>
        public string T_v7758a { get { return formatval(S_v7758a, "0"); } set { S_v7758a = Convert.ToDouble(value); } }
        public string T_v7758b { get { return formatval(S_v7758b, "0"); } set { S_v7758b = Convert.ToDouble(value); } }
        public string T_v7758c { get { return formatval(S_v7758c, "0"); } set { S_v7758c = Convert.ToDouble(value); } }
        public string T_i7758a { get { return formatval(S_i7758a, "0"); } set { S_i7758a = Convert.ToDouble(value); } }
        public string T_i7758b { get { return formatval(S_i7758b, "0"); } set { S_i7758b = Convert.ToDouble(value); } }
        public string T_i7758c { get { return formatval(S_i7758c, "0"); } set { S_i7758c = Convert.ToDouble(value); } }
        public string T_p7758a { get { return formatval(S_p7758a, "0"); } set { S_p7758a = Convert.ToDouble(value); } }
        public string T_p7758b { get { return formatval(S_p7758b, "0"); } set { S_p7758b = Convert.ToDouble(value); } }
        public string T_p7758c { get { return formatval(S_p7758c, "0"); } set { S_p7758c = Convert.ToDouble(value); } }
        public string T_q7758a { get { return formatval(S_q7758a, "0"); } set { S_q7758a = Convert.ToDouble(value); } }
        public string T_q7758b { get { return formatval(S_q7758b, "0"); } set { S_q7758b = Convert.ToDouble(value); } }
        public string T_q7758c { get { return formatval(S_q7758c, "0"); } set { S_q7758c = Convert.ToDouble(value); } }
        public string T_zxCounta { get { return formatval(S_zxCounta, "0"); } set { S_zxCounta = Convert.ToDouble(value); } }
        public string T_zxCountb { get { return formatval(S_zxCountb, "0"); } set { S_zxCountb = Convert.ToDouble(value); } }
        public string T_zxCountc { get { return formatval(S_zxCountc, "0"); } set { S_zxCountc = Convert.ToDouble(value); } }
        #endregion

        #region Inputs, outputs, user map, display
        /// <summary>
        /// These return the live arrays, not copies, so a caller that writes an element changes
        /// this object's state.
        /// </summary>
        public IOFuncBlk[] Functions { get { return functions; } }
        public IOCalib[] IOM_Calib { get { return iOM_Calib; } }
        public uint[] IOM_Type { get { return iOM_Type; } }
        public int[] UserMap { get { return userMap; } }
        /// <summary>
        /// These setters replace the whole array reference rather than copying into the existing
        /// one.
        /// </summary>
        public ushort[] DisplayParameters { get { return displayParameters; } set { displayParameters = value; } }
        public int[] TalkResMap { get { return talkResMap; } set { talkResMap = value; } }

        /// <summary>
        /// The cast reinterprets the stored int bits (default unchecked context), so a counter past
        /// int.MaxValue still reads correctly: -1 reads as 4294967295.
        /// </summary>
        public uint GeneralInputCounter1 { get { return (uint)generalInputCounters[0]; } }
        public uint GeneralInputCounter2 { get { return (uint)generalInputCounters[1]; } }
        public uint GeneralInputCounter3 { get { return (uint)generalInputCounters[2]; } }
        public uint GeneralInputCounter4 { get { return (uint)generalInputCounters[3]; } }

        /// <summary>
        /// The IO channel states, bit n of the channel status word for channel n (channels 1-6
        /// are 0-5, A-D are 8-11, as IOM_Type numbers them).
        /// </summary>
        public bool IoChannel1Coil { get { return (ioChannelCoils & (1 << 0)) != 0; } }
        public bool IoChannel2Coil { get { return (ioChannelCoils & (1 << 1)) != 0; } }
        public bool IoChannel3Coil { get { return (ioChannelCoils & (1 << 2)) != 0; } }
        public bool IoChannel4Coil { get { return (ioChannelCoils & (1 << 3)) != 0; } }
        public bool IoChannel5Coil { get { return (ioChannelCoils & (1 << 4)) != 0; } }
        public bool IoChannel6Coil { get { return (ioChannelCoils & (1 << 5)) != 0; } }
        /// <summary>
        /// Bits 6 and 7 have no getter. For example, a word of 0x0101 sets IoChannel1Coil and
        /// IoChannelACoil.
        /// </summary>
        public bool IoChannelACoil { get { return (ioChannelCoils & (1 << 8)) != 0; } }
        public bool IoChannelBCoil { get { return (ioChannelCoils & (1 << 9)) != 0; } }
        public bool IoChannelCCoil { get { return (ioChannelCoils & (1 << 10)) != 0; } }
        public bool IoChannelDCoil { get { return (ioChannelCoils & (1 << 11)) != 0; } }
        #endregion

        #region Time
        /// <summary>
        /// Starts as default(DateTime) and a zero offset; these properties have no setters, so only
        /// code inside the class changes them.
        /// </summary>
        private DateTime realTimeUtc;
        private TimeSpan timeZoneOffset;
        public DateTime RealTimeUtc { get { return realTimeUtc; } }
        public TimeSpan TimeZoneOffset { get { return timeZoneOffset; } }
        #endregion
    }
}
