/*
 * Holds one phase's electrical readings (voltage, current, frequency, active and reactive power,
 * zero-crossing count) together with gain, offset and phase calibration values, all as long
 * integers. Each value sits in a private field behind a plain get/set property with no range
 * check, so any long, negative included, is stored as given. CopyTo pushes all fifteen values into
 * another instance through that instance's setters.
 */
namespace NorvaZa
{
    public class SinglePhElecCalibVals
    {
        /// <summary>
        /// Every field starts at zero, so a new instance reads as zero measurement and zero
        /// calibration until its properties are set.
        /// </summary>
        private long voltage = 0;
        private long current = 0;
        private long frequency = 0;
        private long activePower = 0;
        private long reactivePower = 0;
        /// <summary>
        /// Gain and offset pairs exist for voltage, current, active power and reactive power; this
        /// class only stores them and never applies them to the readings above.
        /// </summary>
        private long voltageGain = 0;
        private long voltageOffset = 0;
        private long currentGain = 0;
        private long currentOffset = 0;
        private long activePowerGain = 0;
        private long activePowerOffset = 0;
        private long reactivePowerGain = 0;
        private long reactivePowerOffset = 0;
        private long zeroCrossingCount = 0;
        /// <summary>
        /// Phase calibration is a single value with no gain/offset pair, unlike the four measured
        /// quantities.
        /// </summary>
        private long phaseCalibration = 0;

        public long Voltage
        {
            set { this.voltage = value; }
            get { return this.voltage; }
        }

        public long Current
        {
            set { this.current = value; }
            get { return this.current; }
        }

        public long Frequency
        {
            set { this.frequency = value; }
            get { return this.frequency; }
        }

        public long ActivePower
        {
            set { this.activePower = value; }
            get { return this.activePower; }
        }

        public long ReactivePower
        {
            set { this.reactivePower = value; }
            get { return this.reactivePower; }
        }

        public long VoltageGain
        {
            set { this.voltageGain = value; }
            get { return this.voltageGain; }
        }

        public long VoltageOffset
        {
            set { this.voltageOffset = value; }
            get { return this.voltageOffset; }
        }

        public long CurrentGain
        {
            set { this.currentGain = value; }
            get { return this.currentGain; }
        }

        public long CurrentOffset
        {
            set { this.currentOffset = value; }
            get { return this.currentOffset; }
        }

        public long ActivePowerGain
        {
            set { this.activePowerGain = value; }
            get { return this.activePowerGain; }
        }

        public long ActivePowerOffset
        {
            set { this.activePowerOffset = value; }
            get { return this.activePowerOffset; }
        }

        public long ReactivePowerGain
        {
            set { this.reactivePowerGain = value; }
            get { return this.reactivePowerGain; }
        }

        public long ReactivePowerOffset
        {
            set { this.reactivePowerOffset = value; }
            get { return this.reactivePowerOffset; }
        }

        public long ZeroCrossingCount
        {
            set { this.zeroCrossingCount = value; }
            get { return this.zeroCrossingCount; }
        }

        public long PhaseCalibration
        {
            set { this.phaseCalibration = value; }
            get { return this.phaseCalibration; }
        }

      

        /// <summary>
        /// Overwrites all fifteen values in Destination, measurements and calibration alike,
        /// through its setters. Because every value is a long copied by value, the two instances
        /// share nothing afterwards, and later changes to one don't show in the other. A null
        /// Destination throws NullReferenceException at the first assignment, before any value is
        /// written.
        /// </summary>
        public void CopyTo(SinglePhElecCalibVals Destination)
        {
            Destination.ActivePower = this.activePower;
            Destination.ActivePowerGain = this.activePowerGain;
            Destination.ActivePowerOffset = this.activePowerOffset;
            Destination.Current = this.current;
            Destination.CurrentGain = this.currentGain;
            Destination.CurrentOffset = this.currentOffset;
            Destination.Frequency = this.frequency;
            Destination.ReactivePower = this.reactivePower;
            Destination.ReactivePowerGain = this.reactivePowerGain;
            Destination.ReactivePowerOffset = this.reactivePowerOffset;
            Destination.Voltage = this.voltage;
            Destination.VoltageGain = this.voltageGain;
            Destination.VoltageOffset = this.voltageOffset;
            Destination.ZeroCrossingCount = this.zeroCrossingCount;
            Destination.PhaseCalibration = this.phaseCalibration;
        }
    }
}
