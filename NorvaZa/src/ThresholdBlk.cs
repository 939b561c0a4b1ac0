
namespace NorvaZa
{
    /// <summary>
    /// This class provides the data of the scalable threshold blocks
    /// in the DTS305/265. The blocks can be simple thresholds, or window or time
    /// overlimit (U/OT) blocks.
    /// Provides the scaling information and all data read from the meter, in both
    /// integer and scaled form.
    /// </summary>
    public class ThresholdBlk : IOFuncBlk
    {
        /// <summary>
        /// Multiplier for the pickup and dropout values. This class only stores it; the scaled
        /// properties are not computed from it here.
        /// </summary>
        public double ValueMultiplier
        {
            get { return xMultiplier; }
            set { xMultiplier = value; }
        }

        public string ValueFormatStr
        {
            get { return xFormatStr; }
            set { xFormatStr = value; }
        }

        public string ValueUnits
        {
            get { return xUnits; }
            set { xUnits = value; }
        }

        public string ValueUnitsMultiplier
        {
            get { return xUnitsMultiplier; }
            set { xUnitsMultiplier = value; }
        }

        /// <summary>
        /// Multiplier for the pickup and dropout delays, kept apart from the value multiplier
        /// because delays have their own scale and units.
        /// </summary>
        public double DelayMultiplier
        {
            get { return yMultiplier; }
            set { yMultiplier = value; }
        }

        /// <summary>
        /// Format to use when printing the delay values of this block.
        /// </summary>
        public string DelayFormatStr
        {
            get { return yFormatStr; }
            set { yFormatStr = value; }
        }

        /// <summary>
        /// Raw integer pickup as read from the meter, stored in the inherited X1. Pickup,
        /// PickupScaled and PickupFormatted are separate fields, so setting one does not update the
        /// others.
        /// </summary>
        public int Pickup
        {
            get { return X1; }
            set { X1 = value; }
        }

        public double PickupScaled
        {
            get { return X1Scaled; }
            set { X1Scaled = value; }
        }

        public string PickupFormatted
        {
            get { return X1Formatted; }
            set { X1Formatted = value; }
        }

        /// <summary>
        /// Raw dropout, stored in the inherited X2; it is not checked against the pickup.
        /// </summary>
        public int Dropout
        {
            get { return X2; }
            set { X2 = value; }
        }

        public double DropoutScaled
        {
            get { return X2Scaled; }
            set { X2Scaled = value; }
        }

        public string DropoutFormatted
        {
            get { return X2Formatted; }
            set { X2Formatted = value; }
        }

        /// <summary>
        /// Pickup delay is stored in the inherited Y1 and dropout delay in Y2, so delays use the Y
        /// scaling fields.
        /// </summary>
        public int PickupDelay
        {
            get { return Y1; }
            set { Y1 = value; }
        }

        public double PickupDelayScaled
        {
            get { return Y1Scaled; }
            set { Y1Scaled = value; }
        }

        public string PickupDelayFormatted
        {
            get { return Y1Formatted; }
            set { Y1Formatted = value; }
        }

        public int DropoutDelay
        {
            get { return Y2; }
            set { Y2 = value; }
        }

        public double DropoutDelayScaled
        {
            get { return Y2Scaled; }
            set { Y2Scaled = value; }
        }

        public string DropoutDelayFormatted
        {
            get { return Y2Formatted; }
            set { Y2Formatted = value; }
        }

        public string DelayUnits
        {
            get { return yUnits; }
            set { yUnits = value; }
        }

        public string DelayUnitsMultiplier
        {
            get { return yUnitsMultiplier; }
            set { yUnitsMultiplier = value; }
        }

        /// <summary>
        /// The threshold value for the mid-band width of the window blocks,
        /// in the units scaled and formatted as required by the block configuration.
        /// </summary>
        public string MidBandWidthFormatted
        {
            // Backed by the inherited P5Formatted; only the formatted form of the mid-band width
            // is exposed here.
            get { return P5Formatted; }
            set { P5Formatted = value; }
        }
    }
}
