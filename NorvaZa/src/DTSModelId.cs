namespace NorvaZa
{
    /// <summary>
    /// Values of DTSModel_ID2 that name the meter model. Model330Dc is the DC meter whose ID2
    /// holds the letters "DCM" packed high byte first (0x44434D).
    /// </summary>
    public static class DTSModelId
    {
        public const uint Model101 = 101;
        public const uint Model105 = 105;
        public const uint Model305 = 305;
        public const uint Model330 = 330;
        public const uint Model330Dc = (uint)DTS305Data.DTSModelSignatures.DCM;
    }
}
