using System;
using System.Collections.Generic;
using NorvaZa;

namespace NorvaZa
{
    /// <summary>
    /// This class holds the electrical calibration values of the three phases.
    /// </summary>
    public class ThreePhElecCalibValues
    {
        /// <summary>
        /// Calibration values for the phase A of the meter.
        /// Used for the phase A of a single phase meter.
        /// </summary>
        public SinglePhElecCalibVals PhA
        {
            // Returns the live object, not a copy, so changes made through it alter this set.
            get { return phA; }
            set { phA = value; }
        }
        /// <summary>
        /// Calibration values for the phase B of the three phase meter.
        /// </summary>
        public SinglePhElecCalibVals PhB
        {
            get { return phB; }
            set { phB = value; }
        }
        /// <summary>
        /// Calibration values for the phase C of the three phase meter.
        /// </summary>
        public SinglePhElecCalibVals PhC
        {
            get { return phC; }
            set { phC = value; }
        }
        /// <summary>
        /// Copies each phase into the destination's existing phase objects rather than replacing
        /// them, so references already held to dest.PhA, PhB or PhC stay valid. Each phase must be
        /// non-null on both sides; the setters accept null.
        /// </summary>
        public void CopyTo(ThreePhElecCalibValues dest)
        {
            // Phases are copied in order A, B, C; if one copy throws, earlier phases are already
            // overwritten.
            this.phA.CopyTo(dest.phA);
            this.phB.CopyTo(dest.phB);
            this.phC.CopyTo(dest.phC);
        }
        /// <summary>
        /// Calibration values for the phase A. 
        /// Used also for a single phase meter.
        /// </summary>
        private SinglePhElecCalibVals phA = new SinglePhElecCalibVals();
        /// <summary>
        /// Calibration values for the phase B.
        /// </summary>
        private SinglePhElecCalibVals phB = new SinglePhElecCalibVals();
        /// <summary>
        /// Calibration values for the phase C.
        /// </summary>
        private SinglePhElecCalibVals phC = new SinglePhElecCalibVals();
    }
}
