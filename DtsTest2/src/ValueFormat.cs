namespace DtsTest2
{
    /// <summary>
    /// Number formatting shared by the result displays and the PDF report.
    /// </summary>
    public static class ValueFormat
    {
        /// <summary>
        /// Fixed-point text with the given number of decimal places, e.g. 2.5 with 3 places gives
        /// "2.500".
        /// </summary>
        public static string DtsTest2DecimalPlacesFormat(double value, int decimalPlaces)
        {
            return value.ToString("F" + decimalPlaces.ToString());
        }

        /// <summary>
        /// A percentage to three decimal places, without the "%" sign (the column headings carry
        /// it), e.g. 0.12345 gives "0.123".
        /// </summary>
        public static string DtsTest2PercentageFormat(double percentage)
        {
            return DtsTest2DecimalPlacesFormat(percentage, 3);
        }
    }
}
