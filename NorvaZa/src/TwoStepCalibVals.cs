/*
 * Runs a two-step calibration of a three-phase meter: readings taken at unity power factor and
 * under a 60-degree lag are compared with preset voltage and current levels to produce per-phase
 * gain, offset and phase values. Assigning Dts305 must come first, since it loads the meter's
 * configuration and derives the presets that most other members use. prepareUnityPFMeasurement
 * shortens the measurement cycle and can zero the existing calibration. storeLow then snapshots
 * readings into UnityPF, and prepareNominalMeasurement, measureLag60 and updateLag60 record, wait
 * and snapshot into Lag60. The calc methods stage integer results on the meter object, which reach
 * the device only through writeGainOffset or writeCalibrationToDevice, and finalizeMeasurements
 * restores the cycle time captured at assignment.
 */
using System;
using System.Text;
using System.Collections;
using System.Threading;
using Microsoft.Practices.EnterpriseLibrary.Logging;

namespace NorvaZa
{
    public class TwoStepCalibVals
    {
        /// <summary>
        /// Snapshot of readings taken under the lagging load, filled by updateLag60; it also
        /// receives the offsets, reactive gains and phase calibrations computed here.
        /// </summary>
        public ThreePhElecCalib Lag60 = new ThreePhElecCalib();
        /// <summary>
        /// Snapshot of readings taken at unity power factor, filled by storeLow; CalculatePhases
        /// uses its active power as the reference.
        /// </summary>
        public ThreePhElecCalib UnityPF = new ThreePhElecCalib();
        public Hashtable Step = new Hashtable();

        /// <summary>
        /// Defaults from settings, replaced by the meter's full-scale input ratings once a meter is
        /// assigned.
        /// </summary>
        private double fullScaleVoltage = Properties.Settings.Default.FullScaleVoltage;
        private double fullScaleCurrent = Properties.Settings.Default.FullScaleCurrent;
        /// <summary>
        /// Taken from the meter in initValues; they stay zero while no meter has been assigned.
        /// </summary>
        private double NominalVoltage;
        private double NominalCurrent;

        /// <summary>
        /// Scale applied to the relative error in calcGain; a value of 0 turns every in-range gain
        /// into 0.
        /// </summary>
        private int gainmultiplier = Properties.Settings.Default.GainMultiplier;
        /// <summary>
        /// Fractions of full scale that set the presets; a zero high percentage is replaced in
        /// initValues by nominal divided by full scale.
        /// </summary>
        private double HighVoltagePercentage = Properties.Settings.Default.HighVoltagePercentage;
        private double HighCurrentPercentage = Properties.Settings.Default.HighCurrentPercentage;
        private double LowVoltagePercentage = Properties.Settings.Default.LowVoltagePercentage;
        private double LowCurrentPercentage = Properties.Settings.Default.LowCurrentPercentage;
        private double highPresetVoltage;
        private double lowPresetVoltage;
        private double highPresetCurrent;
        private double lowPresetCurrent;

        private bool writeCalibration = Properties.Settings.Default.WriteCalibration;
        private bool clearCalibration = Properties.Settings.Default.ClearCalibration;

        /// <summary>
        /// Cycle counts read from the meter when each step is prepared; measureLag60 waits relative
        /// to nominalCycleCountStart.
        /// </summary>
        private long lowCycleCountStart = 0;
        private long nominalCycleCountStart = 0;

        /// <summary>
        /// Cycle time read when the meter is assigned, restored by finalizeMeasurements after
        /// prepareUnityPFMeasurement forces 2000.
        /// </summary>
        private int originalMeasurementCycleTime = 0;

        private DTS305Data dts305;

        #region properties...

        public double HighPresetVoltage
        {
            get { return highPresetVoltage; }
            set { highPresetVoltage = value; }
        }
        public double LowPresetVoltage
        {
            get { return lowPresetVoltage; }
            set { lowPresetVoltage = value; }
        }

        public double HighPresetCurrent
        {
            get { return highPresetCurrent; }
            set { highPresetCurrent = value; }
        }
        public double LowPresetCurrent
        {
            get { return lowPresetCurrent; }
            set { lowPresetCurrent = value; }
        }

        public Int64 LowCycleCountStart
        {
            get { return lowCycleCountStart; }
            set { lowCycleCountStart = value; }
        }

        public Int64 NominalCycleCountStart
        {
            get { return nominalCycleCountStart; }
            set { nominalCycleCountStart = value; }
        }

        public DTS305Data Dts305
        {
            get { return dts305; }
            // The setter does more than store: it immediately reads the meter's configuration and
            // recomputes the presets.
            set { dts305 = value; initValues(); }
        }

        #endregion

        /// <summary>
        /// Links the meter to both snapshots, reads its raw values and configuration, and derives
        /// each preset as full scale times percentage times the primary multiplier. Example: full
        /// scale 500 V, nominal 120 V, a voltage percentage setting of 0 and a multiplier of 1 give
        /// a high percentage of 0.24 and a high preset of 120 V.
        /// </summary>
        private void initValues()
        {
            if (dts305 != null)
            {
                UnityPF.Dts305 = dts305;
                Lag60.Dts305 = dts305;
                dts305.readRawValues();
                dts305.readMEAConfigInfo();
                dts305.readDradeVik();
                // Read before capturing, so finalizeMeasurements can restore the cycle time the
                // meter had before calibration changed it.
                dts305.readmeasurementcycletime();
                originalMeasurementCycleTime = dts305.MeasurementCycleTime;
                //set fullscale values from meter config
                fullScaleVoltage = dts305.S_InputVoltageFullScale;
                fullScaleCurrent = dts305.S_InputCurrentFullScale;
                NominalVoltage = dts305.S_VlnNominal;
                NominalCurrent = dts305.S_INominal;
            }

            //don't modify the presets percentages from data in the meter
            if (HighVoltagePercentage == 0) HighVoltagePercentage = NominalVoltage / fullScaleVoltage;
            if (HighCurrentPercentage == 0) HighCurrentPercentage = NominalCurrent / fullScaleCurrent;

            // The presets need the meter's primary multipliers, so they keep their previous values
            // when no meter is set.
            if (dts305 == null) return;

            highPresetVoltage = fullScaleVoltage * HighVoltagePercentage * dts305.S_VPrimaryMultiplier;
            lowPresetVoltage = fullScaleVoltage * LowVoltagePercentage * dts305.S_VPrimaryMultiplier;
            highPresetCurrent = fullScaleCurrent * HighCurrentPercentage * dts305.S_IPrimaryMultiplier;
            lowPresetCurrent = fullScaleCurrent * LowCurrentPercentage * dts305.S_IPrimaryMultiplier;
        }

        /// <summary>
        /// Sets the RMS voltage and current offsets of all three phases to zero in Lag60 and stages
        /// those zeros in the meter's offset fields; nothing is sent to the device until a write
        /// method runs.
        /// </summary>
        private void calcVIRMSOS()
        {
            Lag60.PhA.VoltageOffset = 0;
            Lag60.PhA.CurrentOffset = 0;
            Lag60.PhB.VoltageOffset = 0;
            Lag60.PhB.CurrentOffset = 0;
            Lag60.PhC.VoltageOffset = 0;
            Lag60.PhC.CurrentOffset = 0;

            dts305.XVrmsOSa = (int)Lag60.PhA.VoltageOffset;
            dts305.XIOSa = (int)Lag60.PhA.CurrentOffset;

            dts305.XVrmsOSb = (int)Lag60.PhB.VoltageOffset;
            dts305.XIOSb = (int)Lag60.PhB.CurrentOffset;

            dts305.XVrmsOSc = (int)Lag60.PhC.VoltageOffset;
            dts305.XIOSc = (int)Lag60.PhC.CurrentOffset;
        }


        /// <summary>
        /// Computes voltage, current and active-power gains for each phase from the meter's scaled
        /// readings against the high presets, with expected power taken as high voltage times high
        /// current, and sets each reactive gain equal to the active gain. Results go to sndr and
        /// are staged on the meter as ints, replacing any reactive gains calcVARGains staged
        /// earlier, so calling order decides which reactive gains remain.
        /// </summary>
        public void calcVIPGain(ThreePhElecCalib sndr)
        {

            sndr.PhA.VoltageGain = calcGain(dts305.S_vlna, highPresetVoltage);
            sndr.PhA.CurrentGain = calcGain(dts305.S_ia, highPresetCurrent);
            sndr.PhA.ActivePowerGain = calcGain(dts305.S_pa, highPresetVoltage * highPresetCurrent);
            sndr.PhA.ReactivePowerGain = sndr.PhA.ActivePowerGain;

            sndr.PhB.VoltageGain = calcGain(dts305.S_vlnb, highPresetVoltage);
            sndr.PhB.CurrentGain = calcGain(dts305.S_ib, highPresetCurrent);
            sndr.PhB.ActivePowerGain = calcGain(dts305.S_pb, highPresetVoltage * highPresetCurrent);
            sndr.PhB.ReactivePowerGain = sndr.PhB.ActivePowerGain;

            sndr.PhC.VoltageGain = calcGain(dts305.S_vlnc, highPresetVoltage);
            sndr.PhC.CurrentGain = calcGain(dts305.S_ic, highPresetCurrent);
            sndr.PhC.ActivePowerGain = calcGain(dts305.S_pc, highPresetVoltage * highPresetCurrent);
            sndr.PhC.ReactivePowerGain = sndr.PhC.ActivePowerGain;

            dts305.XVrmsGaina = (int)sndr.PhA.VoltageGain;
            dts305.XIGaina = (int)sndr.PhA.CurrentGain;
            dts305.XWGaina = (int)sndr.PhA.ActivePowerGain;

            dts305.XVrmsGainb = (int)sndr.PhB.VoltageGain;
            dts305.XIGainb = (int)sndr.PhB.CurrentGain;
            dts305.XWGainb = (int)sndr.PhB.ActivePowerGain;

            dts305.XVrmsGainc = (int)sndr.PhC.VoltageGain;
            dts305.XIGainc = (int)sndr.PhC.CurrentGain;
            dts305.XWGainc = (int)sndr.PhC.ActivePowerGain;

            dts305.XVARGaina = (int)sndr.PhA.ReactivePowerGain;
            dts305.XVARGainb = (int)sndr.PhB.ReactivePowerGain;
            dts305.XVARGainc = (int)sndr.PhC.ReactivePowerGain;

        }


        /// <summary>
        /// At a 60-degree lag the reactive reading is V·I·sin 60°, so dividing by sin 60° (about
        /// 0.866) scales it back to the product expected at the high presets. Example: a reading of
        /// 103.92 at presets of 120 V and 1 A becomes 120, matching the expected 120 and giving a
        /// gain of 0.
        /// </summary>
        public void calcVARGains()
        {

            Lag60.PhA.ReactivePowerGain = calcGain(
                    dts305.S_qa / Math.Sin(60 * (Math.PI / 180)),
                    HighPresetVoltage * HighPresetCurrent);

            Lag60.PhB.ReactivePowerGain = calcGain(
                    dts305.S_qb / Math.Sin(60 * (Math.PI / 180)),
                    HighPresetVoltage * HighPresetCurrent);

            Lag60.PhC.ReactivePowerGain = calcGain(
                    dts305.S_qc / Math.Sin(60 * (Math.PI / 180)),
                    HighPresetVoltage * HighPresetCurrent);

            dts305.XVARGaina = (int)Lag60.PhA.ReactivePowerGain;
            dts305.XVARGainb = (int)Lag60.PhB.ReactivePowerGain;
            dts305.XVARGainc = (int)Lag60.PhC.ReactivePowerGain;

        }

        /// <summary>
        /// Returns the relative error (Expected / Measured − 1) scaled by gainmultiplier and
        /// rounded. Example: expected 120, measured 118 and a multiplier of 4096 give 0.016949 ×
        /// 4096 ≈ 69.4, so 69. A zero reading returns Int32.MaxValue, and a result Convert.ToInt32
        /// rejects as out of range returns Int32.MaxValue + 1, one past the Int32 range.
        /// </summary>
        private Int64 calcGain(double Measured, double Expected)
        {
            if (Measured == 0)
            {
                return Int32.MaxValue;
            }
            else
            {
                try
                {
                    return Convert.ToInt32(Math.Round((((Expected / Measured) - 1) * gainmultiplier)));
                }
                catch (Exception)
                {
                    return Int32.MaxValue + 1L;
                }
            }
        }

       

        //
        // phase lag calibration
        //

        private double calcPhase(Int64 lagActivePower, Int64 NominalActivePower,Int64 Frequency)
        {

            // Normalises the lagged power against half the unity-PF power, so a reading of exactly
            // half gives 0. Example: unity 1000 and lag 520 give (520 − 500) / 500 = 0.04.
            double measured = (lagActivePower - (NominalActivePower / 2.0)) / (NominalActivePower / 2.0);

            // Continuing the example, asin(0.04 / √3) ≈ 0.0231 rad, so the angle is about −1.323
            // degrees; a zero unity power would make this NaN, which CalculatePhases guards
            // against.
            double unadJustedAngleDegrees = -(Math.Asin(measured / (Math.Sqrt(3))) * 180 / (Math.PI));

            double multiplier;

            // Per-model divisor applied to the angle below; the A200 picks one of two values by
            // the sign of measured, and unlisted models use 1.
            switch (dts305.MEAModelID)
            {
                case (int)DTS305MeterModel.DTS305A200:
                    multiplier = (measured < 0) ? 1.2E-06 : 2.4E-06;
                    break;
                case (int)DTS305MeterModel.DTS305AA200:
                    multiplier = 1.0E-12;
                    break;
                default:
                    multiplier = 1.0;
                    break;
            }

            //this function is based on 60 hz, other frequencies need to be adjust with a multiplier
            double phaseAdjFunct = unadJustedAngleDegrees / ((Frequency * 360.0) / 100.0);

            // On an A200 with a positive measured value, −0.006126 / 2.4E-06 rounds to −2553.
            double NonRoundedPhaseCalib = phaseAdjFunct * (1 / multiplier);
            double newValue = Math.Round(NonRoundedPhaseCalib, 0);

            // Returned as a double; CalculatePhases does the Int32 conversion and handles its
            // failure.
            return newValue;


        }

        /// <summary>
        /// Fits a straight line of measured against preset through the high and low points and
        /// takes its zero-signal intercept, negated because the divisor is low minus high, then
        /// divides by the zero-crossing count and scales per model. Example: presets 120 and 12
        /// measuring 121 and 13 give an intercept of 1, so −1 before scaling. The AA200 fits
        /// squared values, and unlisted models return 0. A zero crossing count or equal presets
        /// yields an infinite or NaN value, and Convert.ToInt32 then throws OverflowException to
        /// the caller.
        /// </summary>
        private Int64 calcVoltageOffset(double HighMeasured, double LowMeasured, double zeroCrossings)
        {

            Int64 newValue;

            switch (dts305.MEAModelID)
            {
                case ((int)DTS305MeterModel.DTS305A200):
                    newValue = Convert.ToInt32(
                                Math.Round(.015625 * (
                                ((highPresetVoltage * LowMeasured)
                                - (lowPresetVoltage * HighMeasured))
                                / (lowPresetVoltage - highPresetVoltage)
                                / zeroCrossings)));
                    break;
                case ((int)DTS305MeterModel.DTS305AA200):
                    newValue = Convert.ToInt32(
                            Math.Round((1.0 / 128.0) *
                            ((Math.Pow((highPresetVoltage * LowMeasured),2)
                            - Math.Pow((lowPresetVoltage * HighMeasured),2))
                            / (Math.Pow(lowPresetVoltage,2) - Math.Pow(highPresetVoltage,2))
                            /Math.Pow(zeroCrossings,2))));
                    break;
                default:
                    newValue = 0;
                    break;
            }
            return newValue;
          
        }

        /// <summary>
        /// Same intercept fit as calcVoltageOffset on the current presets, but both models use the
        /// squared form and differ only in the scale constant; unlisted models return 0.
        /// </summary>
        private Int64 calcCurrentOffset(double HighMeasured, double LowMeasured, double zeroCrossings)
        {
            Int64 newValue;

            switch (dts305.MEAModelID)
            {
                case ((int)DTS305MeterModel.DTS305A200):
                    newValue = Convert.ToInt32(
                                Math.Round(6.103515625E-05 * (
                                        ((Math.Pow((highPresetCurrent * LowMeasured),2)
                                        - Math.Pow((lowPresetCurrent * HighMeasured),2))
                                        / (Math.Pow(lowPresetCurrent,2) - Math.Pow(highPresetCurrent,2))
                                        /Math.Pow(zeroCrossings,2)))));
                    break;
                case ((int)DTS305MeterModel.DTS305AA200):
                    newValue = Convert.ToInt32(
                            Math.Round((1.0 / 128.0) *
                            ((Math.Pow((highPresetCurrent * LowMeasured), 2)
                            - Math.Pow((lowPresetCurrent * HighMeasured), 2))
                            / (Math.Pow(lowPresetCurrent, 2) - Math.Pow(highPresetCurrent, 2))
                            / Math.Pow(zeroCrossings, 2))));
                    break;
                default:
                    newValue = 0;
                    break;
            }

            return newValue;

        }

        #region "Measurement Phases ..."

        /// <summary>
        /// Copies the meter object's per-phase voltage, current, frequency, active and reactive
        /// power and zero-crossing counts into vals; with no meter, vals is left unchanged.
        /// </summary>
        private void storeThreePhaseVals(ThreePhElecCalibValues vals)
        {
            if (dts305 != null)
            {
                vals.PhA.Voltage = dts305.V7758a;
                vals.PhB.Voltage = dts305.V7758b;
                vals.PhC.Voltage = dts305.V7758c;

                vals.PhA.Current = dts305.I7758a;
                vals.PhB.Current = dts305.I7758b;
                vals.PhC.Current = dts305.I7758c;

                vals.PhA.Frequency = dts305.Frqa;
                vals.PhB.Frequency = dts305.Frqb;
                vals.PhC.Frequency = dts305.Frqc;

                vals.PhA.ActivePower = dts305.P7758a;
                vals.PhB.ActivePower = dts305.P7758b;
                vals.PhC.ActivePower = dts305.P7758c;

                vals.PhA.ReactivePower = dts305.Q7758a;
                vals.PhB.ReactivePower = dts305.Q7758b;
                vals.PhC.ReactivePower = dts305.Q7758c;

                vals.PhA.ZeroCrossingCount = dts305.ZxCounta;
                vals.PhB.ZeroCrossingCount = dts305.ZxCountb;
                vals.PhC.ZeroCrossingCount = dts305.ZxCountc;

              

            }
        }

        /// <summary>
        /// Writes a 2000 cycle time to the device, and when the ClearCalibration setting is on,
        /// zeroes every gain, offset and phase field and writes them so the following readings are
        /// uncorrected. The raw read comes last so the recorded start count reflects the new
        /// settings.
        /// </summary>
        public void prepareUnityPFMeasurement()
        {
            dts305.MeasurementCycleTime = 2000;
            dts305.writemeasurmenttime();

            if (clearCalibration)
            {
                dts305.XVrmsGaina = 0;
                dts305.XVrmsGainb = 0;
                dts305.XVrmsGainc = 0;
                dts305.XIGaina = 0;
                dts305.XIGainb = 0;
                dts305.XIGainc = 0;
                dts305.XWGaina = 0;
                dts305.XWGainb = 0;
                dts305.XWGainc = 0;
                dts305.XVARGaina = 0;
                dts305.XVARGainb = 0;
                dts305.XVARGainc = 0;

                dts305.XVrmsOSa = 0;
                dts305.XVrmsOSb = 0;
                dts305.XVrmsOSc = 0;
                dts305.XIOSa = 0;
                dts305.XIOSb = 0;
                dts305.XIOSc = 0;
                dts305.XWOSa = 0;
                dts305.XWOSb = 0;
                dts305.XWOSc = 0;
                dts305.XVAROSa = 0;
                dts305.XVAROSb = 0;
                dts305.XVAROSc = 0;

                dts305.XPhCala = 0;
                dts305.XPhCalb = 0;
                dts305.XPhCalc = 0;

                dts305.writeGainOffset();
            }

            dts305.readRawValues();
            lowCycleCountStart = dts305.MeasurementCycleCount;


        }

        /// <summary>
        /// Nothing here waits for new cycles; the snapshot is whatever the meter object holds at
        /// the call.
        /// </summary>
        public void storeLow()
        {
            storeThreePhaseVals(UnityPF);
        }

        /// <summary>
        /// Records the cycle count that measureLag60 waits from, so it must be called first.
        /// </summary>
        public void prepareNominalMeasurement()
        {

            dts305.readRawValues();
            nominalCycleCountStart = dts305.MeasurementCycleCount;
        }

        /// <summary>
        /// Polls once per cycle time in milliseconds, which is 2000 ms after
        /// prepareUnityPFMeasurement, until the count is at least 3 past nominalCycleCountStart.
        /// Example: a start of 40 returns once 43 is read; the method returns only when the count
        /// reaches that value.
        /// </summary>
        public void measureLag60()
        {
            //We expect to be about 2 cycles away now ..
            //so winging up to 3 cycles seem safe in case the events are not
            //in sync

            while (dts305.MeasurementCycleCount < (nominalCycleCountStart + 3))
            {
                Thread.Sleep(dts305.MeasurementCycleTime);
                dts305.readRawValues();
            }
        }
        /// <summary>
        /// Call after measureLag60 so the snapshot holds values from its last raw read.
        /// </summary>
        public void updateLag60()
        {
            storeThreePhaseVals(Lag60);
        }

        public void finalizeMeasurements()
        {
            dts305.MeasurementCycleTime = originalMeasurementCycleTime;
            dts305.writemeasurmenttime();
        }

        #endregion

        public void CalculateOffsets()
        {
             calcVIRMSOS();

        }

        public void CalculatePhases()
        {
            //don't do anything without both steps of our measurements...
            if (UnityPF.PhA.ActivePower != 0 && UnityPF.PhB.ActivePower != 0 && UnityPF.PhC.ActivePower != 0)
            {
                double phaseA = calcPhase(Lag60.PhA.ActivePower, UnityPF.PhA.ActivePower, Lag60.PhA.Frequency);
                double phaseB = calcPhase(Lag60.PhB.ActivePower, UnityPF.PhB.ActivePower, Lag60.PhB.Frequency);
                double phaseC = calcPhase(Lag60.PhC.ActivePower, UnityPF.PhC.ActivePower, Lag60.PhC.Frequency);
                try
                {
                    // Convert.ToInt32 throws OverflowException for NaN or values outside the Int32
                    // range; phases assigned before the failing one keep their new values.
                    Lag60.PhA.PhaseCalibration = Convert.ToInt32(phaseA);
                    Lag60.PhB.PhaseCalibration = Convert.ToInt32(phaseB);
                    Lag60.PhC.PhaseCalibration = Convert.ToInt32(phaseC);

                    dts305.XPhCala = Convert.ToInt32(phaseA);
                    dts305.XPhCalb = Convert.ToInt32(phaseB);
                    dts305.XPhCalc = Convert.ToInt32(phaseC);

                    //don't write the register just yet

                }
                catch (Exception ex)
                {
                    StringBuilder msg;
                    msg = new StringBuilder(ex.Message);
                    msg.Append("\nsaving calculated calibrations to sndr.Phasex.PhaseCalibration :");
                    msg.Append("\nxPHCALa = ");
                    msg.Append(phaseA);
                    msg.Append("\nxPHCALb = ");
                    msg.Append(phaseB);
                    msg.Append("\nxPHCALc = ");
                    msg.Append(phaseC);

                    // Shows the unconverted results so the failing values can be inspected.
                    System.Windows.Forms.MessageBox.Show(msg.ToString());
                }
            }
        }



        /// <summary>
        /// Shows the values calcPhase takes for each phase, so both snapshots can be checked before
        /// phases are computed.
        /// </summary>
        public void PopUpDebug(string label)
        {
            StringBuilder msg = new StringBuilder(label);
            msg.Append("\n");
            msg.Append("\n  Lag60.PhA.ActivePower = " + Lag60.PhA.ActivePower.ToString());
            msg.Append("\n  UnityPF.PhA.ActivePower = " + UnityPF.PhA.ActivePower.ToString());
            msg.Append("\n  Lag60.PhA.Frequency = " + Lag60.PhA.Frequency.ToString());
            msg.Append("\n");
            msg.Append("\n  Lag60.PhB.ActivePower = " + Lag60.PhB.ActivePower.ToString());
            msg.Append("\n  UnityPF.PhB.ActivePower = " + UnityPF.PhB.ActivePower.ToString());
            msg.Append("\n  Lag60.PhB.Frequency = " + Lag60.PhB.Frequency.ToString());
            msg.Append("\n");
            msg.Append("\n  Lag60.PhC.ActivePower = " + Lag60.PhC.ActivePower.ToString());
            msg.Append("\n  UnityPF.PhC.ActivePower = " + UnityPF.PhC.ActivePower.ToString());
            msg.Append("\n  Lag60.PhC.Frequency = " + Lag60.PhC.Frequency.ToString());
            System.Windows.Forms.MessageBox.Show(msg.ToString());
        }

        public void writeGainOffset()
        {
            dts305.writeGainOffset();
        }

        /// <summary>
        /// Writes the staged values only when the WriteCalibration setting is on, whereas
        /// writeGainOffset above always writes.
        /// </summary>
        public void writeCalibrationToDevice()
        {
            if (writeCalibration)
            {
                dts305.writeGainOffset();

            }

        }

        public void getRawValues()
        {
            dts305.readRawValues();
        }

        /// <summary>
        /// Builds a text report of both settings, the saved cycle time and the meter's gain, offset
        /// and phase values, separated by carriage returns.
        /// </summary>
        public string getDebugValues()
        {
            string result;

            result = "WriteCalibration = " + writeCalibration.ToString() + "\r"
                    + "ClearCalibration = " + clearCalibration.ToString() + "\r"
                    + "originalMeasurementCycleTime = " + originalMeasurementCycleTime.ToString() + "\r"
                    
                    + "VGain = " + dts305.T_xVrmsGaina + ", " + dts305.T_xVrmsGainb + ", " + dts305.T_xVrmsGainc + "\r"
                    + "VOfs = " + dts305.T_xVrmsOSa + ", " + dts305.T_xVrmsOSb + ", " + dts305.T_xVrmsOSc + "\r"
                    + "IGain = " + dts305.XIGaina.ToString() + ", " + dts305.XIGainb.ToString() + ", " + dts305.XIGainc.ToString() + "\r"
                    + "IOfs = " + dts305.T_xIOSa + ", " + dts305.T_xIOSb + ", " + dts305.T_xIOSc + "\r"
                    + "WGain = " + dts305.T_xWGaina + ", " + dts305.T_xWGainb + ", " + dts305.T_xWGainc + "\r"
                    + "WOfs = " + dts305.T_xWOSa + ", " + dts305.T_xWOSb + ", " + dts305.T_xWOSc + "\r"
                    + "VARGain = " + dts305.T_xVARGaina + ", " + dts305.T_xVARGainb + ", " + dts305.T_xVARGainc + "\r"
                    + "VAROfs = " + dts305.T_xVAROSa + ", " + dts305.T_xVAROSb + ", " + dts305.T_xVAROSc + "\r"
                    + "PHCal = " + dts305.T_xPhCala + ", " + dts305.T_xPhCalb + ", " + dts305.T_xPhCalc + "\r"
                    ;

            return result;

        }

    }
}
