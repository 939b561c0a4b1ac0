/*
 * Refreshes three per-phase records from a DTS305Data source. getValues has the source read its
 * raw and basic values, then copies voltage, current, frequency, active and reactive power and
 * zero-crossing count for phases A, B and C into PhA, PhB and PhC.
 */
namespace NorvaZa
{
    public class ThreePhElecCalib:ThreePhElecCalibValues
    {
        /// <summary>
        /// Must be assigned through Dts305 before getValues or the copy method runs, since both use
        /// it directly.
        /// </summary>
        private DTS305Data dts305 = null;
        
        public DTS305Data Dts305
        {
            get { return dts305; }
            set { dts305 = value; }
        }

        public void getValues()
        {
            // The reads run before the copy, so the phase records take whatever values these calls
            // leave in dts305.
            dts305.readRawValues();
            dts305.readBasicValues();

            copyDTS305DataToElectricalCalibrationCtrl();
        }

       
        /// <summary>
        /// Gains, offsets and phase calibration on PhA, PhB and PhC keep their current values; only
        /// measured quantities are copied.
        /// </summary>
        public void copyDTS305DataToElectricalCalibrationCtrl()
        {
            PhA.Voltage = dts305.V7758a;
            PhB.Voltage = dts305.V7758b;
            PhC.Voltage = dts305.V7758c;

            PhA.Current = dts305.I7758a;
            PhB.Current = dts305.I7758b;
            PhC.Current = dts305.I7758c;

            PhA.Frequency = dts305.Frqa;
            PhB.Frequency = dts305.Frqb;
            PhC.Frequency = dts305.Frqc;

            PhA.ActivePower = dts305.P7758a;
            PhB.ActivePower = dts305.P7758b;
            PhC.ActivePower = dts305.P7758c;

            PhA.ReactivePower = dts305.Q7758a;
            PhB.ReactivePower = dts305.Q7758b;
            PhC.ReactivePower = dts305.Q7758c;

            PhA.ZeroCrossingCount = dts305.ZxCounta;
            PhB.ZeroCrossingCount = dts305.ZxCountb;
            PhC.ZeroCrossingCount = dts305.ZxCountc;
        }

      
    }
}
