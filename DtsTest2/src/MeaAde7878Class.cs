/*
 * Calibrates a meter device under test through a DTS305 data object. It zeroes the device's gain,
 * offset and phase calibration registers, drives an AC or DC generator to known voltages and
 * currents, and reads back measured and raw values. From these it derives new register values and
 * writes them to the device. Each public Perform method resets the shared success flag, stores the
 * step controller used for all reporting, and runs its steps in a fixed order; the steps pass data
 * to one another through instance fields such as the calibration presets and the unity and lagging
 * value sets. Calculations only set the Value of DutClass point objects, and separate write
 * methods later send those points followed by one DTS305 write call. SetPointIdentifiersForDts305
 * must run before any Perform method, because every point field starts out null.
 */
using System;

namespace DtsTest2
{
	/// <summary>
	/// Keeps the state of a calibration run in instance fields: values that one step sets, such as
	/// the presets, the value sets and the point Values, are read by later steps. The DTS305 data
	/// object is fetched once, in the constructor.
	/// </summary>
	public class MeaAde7878Class
	{
		#region Private Types

		/// <summary>
		/// Raw register readings for one phase, held as long integers; an object holds either one
		/// snapshot or a running sum that is later averaged. The DivZX fields hold readings divided
		/// by the zero-crossing count taken in the same sample.
		/// </summary>
		private class SinglePhaseRawValueSetClass
		{
			public long ActivePower = 0;
			public long Frequency = 0;
			public long Voltage = 0;
			public long Current = 0;
			/// <summary>
			/// Zero-crossing count read along with the other raw values;
			/// AccumulateSinglePhaseSample divides by it, so a zero here makes that sample's
			/// per-crossing terms be skipped and an error be reported.
			/// </summary>
			public long ZXCount = 0;
			/// <summary>
			/// After averaging, the DC offset step copies this per-crossing voltage, and
			/// CurrentDivZX below it, straight into the RMS offset points.
			/// </summary>
			public long VoltageDivZX = 0;
			public long CurrentDivZX = 0;
			public long ActivePowerDivZX = 0;
		}

		/// <summary>
		/// Raw readings for phases A, B and C. Each phase object is created together with its
		/// container, so every field starts at zero and sums can be added into it without further
		/// setup.
		/// </summary>
		private class ThreePhaseRawValueSetClass
		{
			public SinglePhaseRawValueSetClass PhaseA = new SinglePhaseRawValueSetClass();
			public SinglePhaseRawValueSetClass PhaseB = new SinglePhaseRawValueSetClass();
			public SinglePhaseRawValueSetClass PhaseC = new SinglePhaseRawValueSetClass();
		}

		/// <summary>
		/// Scaled values read from the device for one phase. They are compared with the generator
		/// presets both in the averaging range check and in the gain calculation.
		/// </summary>
		private class SinglePhaseMeasuredValueSetClass
		{
			public double LineNeutralVoltage = 0;
			public double Current = 0;
			public double ActivePower = 0;
		}

		/// <summary>
		/// Each phase object exists from construction, so GetCurrentMeasuredValueSet can assign
		/// into its fields through out arguments straight away.
		/// </summary>
		private class ThreePhaseMeasuredValueSetClass
		{
			public SinglePhaseMeasuredValueSetClass PhaseA = new SinglePhaseMeasuredValueSetClass();
			public SinglePhaseMeasuredValueSetClass PhaseB = new SinglePhaseMeasuredValueSetClass();
			public SinglePhaseMeasuredValueSetClass PhaseC = new SinglePhaseMeasuredValueSetClass();
		}

		/// <summary>
		/// Result of one averaging window. The nested sets hold sums while sampling runs and
		/// averages once GetAveragedMeasuredAndRawValueSet divides them by SamplesAccumulated.
		/// </summary>
		private class ThreePhaseAveragedMeasuredAndRawValueSetClass
		{
			/// <summary>
			/// TotalSamplesTaken counts every pass of the sampling loop, while SamplesAccumulated
			/// counts only the passes that passed the range check; comparing the two in the reports
			/// shows how many samples were rejected.
			/// </summary>
			public UInt32 TotalSamplesTaken = 0;
			public UInt32 SamplesAccumulated = 0;
			public ThreePhaseMeasuredValueSetClass ThreePhaseMeasuredValueSet = new ThreePhaseMeasuredValueSetClass();
			public ThreePhaseRawValueSetClass ThreePhaseRawValueSet = new ThreePhaseRawValueSetClass();
			/// <summary>
			/// Keeps the phase A measured object of every accepted sample for the debug log
			/// methods. It is filled even when phase A is excluded from the check.
			/// </summary>
			public System.Collections.Generic.List<SinglePhaseMeasuredValueSetClass> IncludedPhaseAMeasuredValueSetList;
		}

		#endregion Private Types

		#region Private Fields

		/// <summary>
		/// Point reads and writes go through this object, while the batch transfers that come
		/// before or after them go through dts305Data.
		/// </summary>
		private DutClass dut;
		private NorvaZa.DTS305Data dts305Data;
		/// <summary>
		/// Set by each public Perform method, and used by every reporting helper, so those helpers
		/// work only after a Perform method has stored it.
		/// </summary>
		private StepExecutionControllerClass stepExecutionController;
		/// <summary>
		/// High and low presets for the two-step run, each computed as full scale times fraction
		/// times primary multiplier. GetTwoStepCalibrationConfiguration clears them and sets them
		/// again on every call.
		/// </summary>
		private double twoStepCalibrationHighPresetVoltage = 0;
		private double twoStepCalibrationLowPresetVoltage = 0;
		private double twoStepCalibrationHighPresetCurrent = 0;
		private double twoStepCalibrationLowPresetCurrent = 0;
		/// <summary>
		/// Voltage and current the generator applies in the current step.
		/// GetCalibrationConfiguration sets them from a measurement window, and the DC methods zero
		/// and negate them. The generator setup, the averaging range check and the gain calculation
		/// all read them, so their value depends on which configuration call ran last.
		/// </summary>
		private double calibrationPresetVoltage = 0;
		private double calibrationPresetCurrent = 0;

		/// <summary>
		/// Point objects for device tags, created by SetPointIdentifiersForDts305. Their Value
		/// fields carry both the results of reads and the values waiting to be written.
		/// </summary>
		private DutClass.PointDouble dutPointFullScaleVoltage;
		private DutClass.PointDouble dutPointFullScaleCurrent;
		private DutClass.PointDouble dutPointNominalVoltage;
		private DutClass.PointDouble dutPointNominalCurrent;
		private DutClass.PointDouble dutPointVoltagePrimaryMultiplier;
		private DutClass.PointDouble dutPointCurrentPrimaryMultiplier;
		private DutClass.PointInt32 dutPointVRmsGainA;
		private DutClass.PointInt32 dutPointVRmsGainB;
		private DutClass.PointInt32 dutPointVRmsGainC;
		private DutClass.PointInt32 dutPointIRmsGainA;
		private DutClass.PointInt32 dutPointIRmsGainB;
		private DutClass.PointInt32 dutPointIRmsGainC;
		private DutClass.PointInt32 dutPointWGainA;
		private DutClass.PointInt32 dutPointWGainB;
		private DutClass.PointInt32 dutPointWGainC;
		private DutClass.PointInt32 dutPointVarGainA;
		private DutClass.PointInt32 dutPointVarGainB;
		private DutClass.PointInt32 dutPointVarGainC;
		private DutClass.PointInt32 dutPointVRmsOsA;
		private DutClass.PointInt32 dutPointVRmsOsB;
		private DutClass.PointInt32 dutPointVRmsOsC;
		private DutClass.PointInt32 dutPointIRmsOsA;
		private DutClass.PointInt32 dutPointIRmsOsB;
		private DutClass.PointInt32 dutPointIRmsOsC;
		private DutClass.PointInt32 dutPointWosA;
		private DutClass.PointInt32 dutPointWosB;
		private DutClass.PointInt32 dutPointWosC;
		private DutClass.PointInt32 dutPointVarOsA;
		private DutClass.PointInt32 dutPointVarOsB;
		private DutClass.PointInt32 dutPointVarOsC;
		private DutClass.PointInt32 dutPointPhaseCalibrationA;
		private DutClass.PointInt32 dutPointPhaseCalibrationB;
		private DutClass.PointInt32 dutPointPhaseCalibrationC;
		private DutClass.PointInt64 dutPointRawFrequencyA;
		private DutClass.PointInt64 dutPointRawFrequencyB;
		private DutClass.PointInt64 dutPointRawFrequencyC;
		private DutClass.PointInt64 dutPointRawActivePowerA;
		private DutClass.PointInt64 dutPointRawActivePowerB;
		private DutClass.PointInt64 dutPointRawActivePowerC;
		private DutClass.PointInt64 dutPointRawVoltageA;
		private DutClass.PointInt64 dutPointRawVoltageB;
		private DutClass.PointInt64 dutPointRawVoltageC;
		private DutClass.PointInt64 dutPointRawCurrentA;
		private DutClass.PointInt64 dutPointRawCurrentB;
		private DutClass.PointInt64 dutPointRawCurrentC;
		private DutClass.PointInt64 dutPointRawZeroCrossCountA;
		private DutClass.PointInt64 dutPointRawZeroCrossCountB;
		private DutClass.PointInt64 dutPointRawZeroCrossCountC;
		private DutClass.PointDouble dutPointLineNeutralVoltageA;
		private DutClass.PointDouble dutPointLineNeutralVoltageB;
		private DutClass.PointDouble dutPointLineNeutralVoltageC;
		private DutClass.PointDouble dutPointCurrentA;
		private DutClass.PointDouble dutPointCurrentB;
		private DutClass.PointDouble dutPointCurrentC;
		private DutClass.PointDouble dutPointActivePowerA;
		private DutClass.PointDouble dutPointActivePowerB;
		private DutClass.PointDouble dutPointActivePowerC;
		private DutClass.PointInt32 dutPointMeasurementCycleTime;
		private DutClass.PointInt64 dutPointMeasurementCycleCount;

		/// <summary>
		/// Raw values at unity power factor and at 60° lag. CalculatePhaseCalibrationFactors reads
		/// both sets, so both must be filled before it runs.
		/// </summary>
		private ThreePhaseRawValueSetClass unityPfRawValueSet;
		private ThreePhaseRawValueSetClass lag60RawValueSet;
		/// <summary>
		/// Measured values at unity power factor used for the final gain calculation of the AC
		/// methods; in the three-phase AC run the phase-compensated step replaces the basic gain
		/// reading.
		/// </summary>
		private ThreePhaseMeasuredValueSetClass unityPfMeasuredValueSet;
		/// <summary>
		/// Cycle time saved by SetMeasurementCycleTime so that RestoreOriginalMeasurementCycleTime
		/// can write it back at the end of the two-step run.
		/// </summary>
		private int originalMeasurementCycleTime = 0;
		/// <summary>
		/// Each public Perform method sets this to true at its start, ReportExecutionError clears
		/// it, and the method returns it. A failed step therefore does not stop the run; it only
		/// changes the result.
		/// </summary>
		private bool calibrationCompletedOk = true;

		#endregion Private Fields

		/// <summary>
		/// Keeps the DUT as a DutClass and fetches its DTS305 data object once. Point identifiers
		/// are not set here, so SetPointIdentifiersForDts305 has to be called before any
		/// calibration.
		/// </summary>
		public MeaAde7878Class(Dts305DutClass dts305Dut, uint dutChannelIndex)
		{
			dut = dts305Dut;
			dts305Data = dts305Dut.GetDts305DataObject();
		}

		/// <summary>
		/// Creates every point used by calibration, each addressed by tag name. Values start unset;
		/// they are filled by reads or by the calculation methods.
		/// </summary>
		public void SetPointIdentifiersForDts305()
		{
			dutPointFullScaleVoltage = new DutClass.PointDouble
				{ Name = "Full Scale Voltage", ID = "S_InputVoltageFullScale", IDDataType = DutClass.PointIDDataTypes.TagName };
			dutPointFullScaleCurrent = new DutClass.PointDouble
				{ Name = "Full Scale Current", ID = "S_InputCurrentFullScale", IDDataType = DutClass.PointIDDataTypes.TagName };
			dutPointNominalVoltage = new DutClass.PointDouble
				{ Name = "Nominal Voltage", ID = "S_VlnNominal", IDDataType = DutClass.PointIDDataTypes.TagName };
			dutPointNominalCurrent = new DutClass.PointDouble
				{ Name = "Nominal Current", ID = "S_INominal", IDDataType = DutClass.PointIDDataTypes.TagName };
			dutPointVoltagePrimaryMultiplier = new DutClass.PointDouble
				{ Name = "Voltage Primary Multiplier", ID = "S_VPrimaryMultiplier", IDDataType = DutClass.PointIDDataTypes.TagName };
			dutPointCurrentPrimaryMultiplier = new DutClass.PointDouble
				{ Name = "Current Primary Multiplier", ID = "S_IPrimaryMultiplier", IDDataType = DutClass.PointIDDataTypes.TagName };
			dutPointVRmsGainA = new DutClass.PointInt32
				{ Name = "V RMS Gain A", ID = "XVrmsGaina", IDDataType = DutClass.PointIDDataTypes.TagName };
			dutPointVRmsGainB = new DutClass.PointInt32
				{ Name = "V RMS Gain B", ID = "XVrmsGainb", IDDataType = DutClass.PointIDDataTypes.TagName };
			dutPointVRmsGainC = new DutClass.PointInt32
				{ Name = "V RMS Gain C", ID = "XVrmsGainc", IDDataType = DutClass.PointIDDataTypes.TagName };
			dutPointIRmsGainA = new DutClass.PointInt32
				{ Name = "I RMS Gain A", ID = "XIGaina", IDDataType = DutClass.PointIDDataTypes.TagName };
			dutPointIRmsGainB = new DutClass.PointInt32
				{ Name = "I RMS Gain B", ID = "XIGainb", IDDataType = DutClass.PointIDDataTypes.TagName };
			dutPointIRmsGainC = new DutClass.PointInt32
				{ Name = "I RMS Gain C", ID = "XIGainc", IDDataType = DutClass.PointIDDataTypes.TagName };
			dutPointWGainA = new DutClass.PointInt32
				{ Name = "W Gain A", ID = "XWGaina", IDDataType = DutClass.PointIDDataTypes.TagName };
			dutPointWGainB = new DutClass.PointInt32
				{ Name = "W Gain B", ID = "XWGainb", IDDataType = DutClass.PointIDDataTypes.TagName };
			dutPointWGainC = new DutClass.PointInt32
				{ Name = "W Gain C", ID = "XWGainc", IDDataType = DutClass.PointIDDataTypes.TagName };
			dutPointVarGainA = new DutClass.PointInt32
				{ Name = "VAR Gain A", ID = "XVARGaina", IDDataType = DutClass.PointIDDataTypes.TagName };
			dutPointVarGainB = new DutClass.PointInt32
				{ Name = "VAR Gain B", ID = "XVARGainb", IDDataType = DutClass.PointIDDataTypes.TagName };
			dutPointVarGainC = new DutClass.PointInt32
				{ Name = "VAR Gain C", ID = "XVARGainc", IDDataType = DutClass.PointIDDataTypes.TagName };
			dutPointVRmsOsA = new DutClass.PointInt32
				{ Name = "V RMS Offset A", ID = "XVrmsOSa", IDDataType = DutClass.PointIDDataTypes.TagName };
			dutPointVRmsOsB = new DutClass.PointInt32
				{ Name = "V RMS Offset B", ID = "XVrmsOSb", IDDataType = DutClass.PointIDDataTypes.TagName };
			dutPointVRmsOsC = new DutClass.PointInt32
				{ Name = "V RMS Offset C", ID = "XVrmsOSc", IDDataType = DutClass.PointIDDataTypes.TagName };
			dutPointIRmsOsA = new DutClass.PointInt32
				{ Name = "I RMS Offset A", ID = "XIOSa", IDDataType = DutClass.PointIDDataTypes.TagName };
			dutPointIRmsOsB = new DutClass.PointInt32
				{ Name = "I RMS Offset B", ID = "XIOSb", IDDataType = DutClass.PointIDDataTypes.TagName };
			dutPointIRmsOsC = new DutClass.PointInt32
				{ Name = "I RMS Offset C", ID = "XIOSc", IDDataType = DutClass.PointIDDataTypes.TagName };
			dutPointWosA = new DutClass.PointInt32
				{ Name = "W Offset A", ID = "XWOSa", IDDataType = DutClass.PointIDDataTypes.TagName };
			dutPointWosB = new DutClass.PointInt32
				{ Name = "W Offset B", ID = "XWOSb", IDDataType = DutClass.PointIDDataTypes.TagName };
			dutPointWosC = new DutClass.PointInt32
				{ Name = "W Offset C", ID = "XWOSc", IDDataType = DutClass.PointIDDataTypes.TagName };
			dutPointVarOsA = new DutClass.PointInt32
				{ Name = "VAR Offset A", ID = "XVAROSa", IDDataType = DutClass.PointIDDataTypes.TagName };
			dutPointVarOsB = new DutClass.PointInt32
				{ Name = "VAR Offset B", ID = "XVAROSb", IDDataType = DutClass.PointIDDataTypes.TagName };
			dutPointVarOsC = new DutClass.PointInt32
				{ Name = "VAR Offset C", ID = "XVAROSc", IDDataType = DutClass.PointIDDataTypes.TagName };
			dutPointPhaseCalibrationA = new DutClass.PointInt32
				{ Name = "Phase Calibration A", ID = "XPhCala", IDDataType = DutClass.PointIDDataTypes.TagName };
			dutPointPhaseCalibrationB = new DutClass.PointInt32
				{ Name = "Phase Calibration B", ID = "XPhCalb", IDDataType = DutClass.PointIDDataTypes.TagName };
			dutPointPhaseCalibrationC = new DutClass.PointInt32
				{ Name = "Phase Calibration C", ID = "XPhCalc", IDDataType = DutClass.PointIDDataTypes.TagName };
			dutPointRawFrequencyA = new DutClass.PointInt64
				{ Name = "Raw Frequency A", ID = "Frqa", IDDataType = DutClass.PointIDDataTypes.TagName };
			dutPointRawFrequencyB = new DutClass.PointInt64
				{ Name = "Raw Frequency B", ID = "Frqb", IDDataType = DutClass.PointIDDataTypes.TagName };
			dutPointRawFrequencyC = new DutClass.PointInt64
				{ Name = "Raw Frequency C", ID = "Frqc", IDDataType = DutClass.PointIDDataTypes.TagName };
			dutPointRawActivePowerA = new DutClass.PointInt64
				{ Name = "Raw Active Power A", ID = "P7758a", IDDataType = DutClass.PointIDDataTypes.TagName };
			dutPointRawActivePowerB = new DutClass.PointInt64
				{ Name = "Raw Active Power B", ID = "P7758b", IDDataType = DutClass.PointIDDataTypes.TagName };
			dutPointRawActivePowerC = new DutClass.PointInt64
				{ Name = "Raw Active Power C", ID = "P7758c", IDDataType = DutClass.PointIDDataTypes.TagName };
			dutPointRawVoltageA = new DutClass.PointInt64
				{ Name = "Raw Voltage A", ID = "V7758a", IDDataType = DutClass.PointIDDataTypes.TagName };
			dutPointRawVoltageB = new DutClass.PointInt64
				{ Name = "Raw Voltage B", ID = "V7758b", IDDataType = DutClass.PointIDDataTypes.TagName };
			dutPointRawVoltageC = new DutClass.PointInt64
				{ Name = "Raw Voltage C", ID = "V7758c", IDDataType = DutClass.PointIDDataTypes.TagName };
			dutPointRawCurrentA = new DutClass.PointInt64
				{ Name = "Raw Current A", ID = "I7758a", IDDataType = DutClass.PointIDDataTypes.TagName };
			dutPointRawCurrentB = new DutClass.PointInt64
				{ Name = "Raw Current B", ID = "I7758b", IDDataType = DutClass.PointIDDataTypes.TagName };
			dutPointRawCurrentC = new DutClass.PointInt64
				{ Name = "Raw Current C", ID = "I7758c", IDDataType = DutClass.PointIDDataTypes.TagName };
			dutPointRawZeroCrossCountA = new DutClass.PointInt64
				{ Name = "Raw Zero Cross Count A", ID = "ZxCounta", IDDataType = DutClass.PointIDDataTypes.TagName };
			dutPointRawZeroCrossCountB = new DutClass.PointInt64
				{ Name = "Raw Zero Cross Count B", ID = "ZxCountb", IDDataType = DutClass.PointIDDataTypes.TagName };
			dutPointRawZeroCrossCountC = new DutClass.PointInt64
				{ Name = "Raw Zero Cross Count C", ID = "ZxCountc", IDDataType = DutClass.PointIDDataTypes.TagName };
			// The cycle time point is changed for the two-step run, and the cycle count point is
			// polled to wait for fresh measurement cycles.
			dutPointMeasurementCycleTime = new DutClass.PointInt32
				{ Name = "Measurement Cycle Time", ID = "MeasurementCycleTime", IDDataType = DutClass.PointIDDataTypes.TagName };
			dutPointMeasurementCycleCount = new DutClass.PointInt64
				{ Name = "Measurement Cycle Count", ID = "MeasurementCycleCount", IDDataType = DutClass.PointIDDataTypes.TagName };
			dutPointLineNeutralVoltageA = new DutClass.PointDouble
				{ Name = "Line Neutral Voltage A", ID = "S_vlna", IDDataType = DutClass.PointIDDataTypes.TagName };
			dutPointLineNeutralVoltageB = new DutClass.PointDouble
				{ Name = "Line Neutral Voltage B", ID = "S_vlnb", IDDataType = DutClass.PointIDDataTypes.TagName };
			dutPointLineNeutralVoltageC = new DutClass.PointDouble
				{ Name = "Line Neutral Voltage C", ID = "S_vlnc", IDDataType = DutClass.PointIDDataTypes.TagName };
			dutPointCurrentA = new DutClass.PointDouble
				{ Name = "Current A", ID = "S_ia", IDDataType = DutClass.PointIDDataTypes.TagName };
			dutPointCurrentB = new DutClass.PointDouble
				{ Name = "Current B", ID = "S_ib", IDDataType = DutClass.PointIDDataTypes.TagName };
			dutPointCurrentC = new DutClass.PointDouble
				{ Name = "Current C", ID = "S_ic", IDDataType = DutClass.PointIDDataTypes.TagName };
			dutPointActivePowerA = new DutClass.PointDouble
				{ Name = "Active Power A", ID = "S_pa", IDDataType = DutClass.PointIDDataTypes.TagName };
			dutPointActivePowerB = new DutClass.PointDouble
				{ Name = "Active Power B", ID = "S_pb", IDDataType = DutClass.PointIDDataTypes.TagName };
			dutPointActivePowerC = new DutClass.PointDouble
				{ Name = "Active Power C", ID = "S_pc", IDDataType = DutClass.PointIDDataTypes.TagName };
		}

		#region Temperature Two Step Calibration

		/// <summary>
		/// Runs a two-step AC calibration on all three phases at the high presets. Step 1, at unity
		/// power factor, yields the gains; step 2, with 60° of lag, yields the phase factors. The
		/// measurement cycle time is forced to 2000 ms for the run and restored before the
		/// generator is switched off. Its values are single readings taken after waiting for new
		/// measurement cycles, not averages over a window.
		/// </summary>
		public bool PerformTwoStepAcCalibration(StepExecutionControllerClass stepExecutionController,
				IAcGenerator3Phase acGenerator3PhaseParameterSet, IOutputSwitchableGenerator acGeneratorOutputSwitch,
				UInt32 acGeneratorChannel, UInt32 acGeneratorSettleTimeMs, double frequency,
				double highVoltageFraction, double highCurrentFraction,
				double lowVoltageFraction, double lowCurrentFraction,
				UInt32 measurementCycles, UInt32 measurementCyclePollTimeMs)
		{
			this.calibrationCompletedOk = true;
			this.stepExecutionController = stepExecutionController;

			// The check comes before any generator or device change, so a throw here leaves both
			// untouched.
			if (!ChannelIsAde7878FamilyCompatible())
			{
				throw new DtsTest2Exception("The given DUT channel is not ADE7878 compatible");
			}

			stepExecutionController.ReportExecutionEvent(StepExecutionControllerClass.StepExecutionReportTypes.Information,
				"Switching AC Generator off");
			// The generator is switched off and allowed to settle before the registers are cleared
			// and the configuration is read, so no input is applied while they change.
			acGeneratorOutputSwitch.SetOutputOn(acGeneratorChannel, false);
			System.Threading.Thread.Sleep((int)acGeneratorSettleTimeMs);

			// The presets must exist before the generator is set, and the registers are cleared
			// next so that the readings taken in both steps are uncorrected.
			GetTwoStepCalibrationConfiguration(highVoltageFraction, highCurrentFraction,
				lowVoltageFraction, lowCurrentFraction);
			ClearCurrentCalibration();
			// SetMeasurementCycleTime saves the previous cycle time in
			// originalMeasurementCycleTime before writing 2000 ms;
			// RestoreOriginalMeasurementCycleTime near the end writes it back.
			SetMeasurementCycleTime(2000);

			stepExecutionController.ReportExecutionEvent(StepExecutionControllerClass.StepExecutionReportTypes.Information,
				"Switching AC Generator on (Step 1 - Unity Power Factor)");
			SetAcGeneratorToTwoStepCalibrationPresets(acGenerator3PhaseParameterSet,
				acGeneratorOutputSwitch, acGeneratorChannel, frequency, acGeneratorSettleTimeMs, 0);
			System.Threading.Thread.Sleep(3000); // Meter needs 3s to settle after a gain calibration, according to the ADE7878 datasheet
			// Waits until the device has completed more than measurementCycles cycles after this
			// call, so the values read next come from cycles measured under the new input.
			SynchroniseToMeterMeasurementEnd(measurementCycles, measurementCyclePollTimeMs);
			unityPfMeasuredValueSet = GetCurrentMeasuredValueSetFor2StepCalibration();
			// This raw set is a single reading, so its ActivePower is the raw register value,
			// unlike the averaging path, which stores the per-crossing value in that field.
			unityPfRawValueSet = GetCurrentRawValueSet();
			// All phase flags are true and the last argument is false, so the gains go to the
			// voltage and current RMS gain points of all three phases; they stay in the point
			// objects until written near the end.
			CalculateVIPQGainFactors(unityPfMeasuredValueSet, twoStepCalibrationHighPresetVoltage,
				twoStepCalibrationHighPresetCurrent, true, true, true, false);

			stepExecutionController.ReportExecutionEvent(StepExecutionControllerClass.StepExecutionReportTypes.Information,
				"Switching AC Generator on (Step 2 - 0.5 Power Factor)");
			// An angle of -60 puts each current 60° behind its voltage; cos 60° is 0.5, which
			// gives the 0.5 power factor named in the message. Unlike step 1, only the generator
			// settle time and the cycle wait come before the reading.
			SetAcGeneratorToTwoStepCalibrationPresets(acGenerator3PhaseParameterSet,
				acGeneratorOutputSwitch, acGeneratorChannel, frequency, acGeneratorSettleTimeMs, -60);
			SynchroniseToMeterMeasurementEnd(measurementCycles, measurementCyclePollTimeMs);
			lag60RawValueSet = GetCurrentRawValueSet();

			System.Text.StringBuilder debugMessage = new System.Text.StringBuilder("Phase calculation inputs (Phase A):");
			debugMessage.Append("\n  Lag 60 Raw Active Power=" + lag60RawValueSet.PhaseA.ActivePower.ToString()
				+ ",  Unity PF Raw active Power=" + unityPfRawValueSet.PhaseA.ActivePower.ToString()
				+ ", Lag 60 Raw Frequency=" + lag60RawValueSet.PhaseA.Frequency.ToString());
			LogDebugMessage(debugMessage.ToString());

			// Both raw sets are in place by now, which the calculation needs, since it compares
			// the lagging active power with the unity one.
			CalculatePhaseCalibrationFactors();
			debugMessage = new System.Text.StringBuilder("  Resultant xPHCALa=" + dutPointPhaseCalibrationA.Value.ToString());
			LogDebugMessage(debugMessage.ToString());

			// Phase factors are written first, then the gains computed back in step 1. Each write
			// method ends with its own DTS305 gain and offset write.
			WritePhaseCalibrationFactorsToDevice();
			WriteVIPQGainFactorsToDevice();
			RestoreOriginalMeasurementCycleTime();

			acGeneratorOutputSwitch.SetOutputOn(acGeneratorChannel, false);

			return calibrationCompletedOk;
		}

		#endregion Temperature Two Step Calibration

		#region Three Phase Calibration

		/// <summary>
		/// Runs up to three averaged AC steps: basic gain at unity power factor, phase at 60° lag,
		/// and phase-compensated gain back at unity. A null phase window skips steps 2 and 3, while
		/// a null compensated window skips only step 3. Gains are computed once at the end, from
		/// the last unity measurement taken and with the presets of the last window configured.
		/// </summary>
		public bool PerformAc3PhaseCalibration(StepExecutionControllerClass stepExecutionController,
				IAcGenerator3Phase acGenerator3Phase, IOutputSwitchableGenerator acGeneratorOutputSwitch,
				UInt32 acGeneratorChannel, double frequency, UInt32 acGeneratorSettleTimeMs,
				UInt32 meterSettleTimeMs, Boolean includePhaseA, Boolean includePhaseB,
				Boolean includePhaseC, double phaseAngleA, double phaseAngleB, double phaseAngleC,
				CalibrationMeasurementWindowClass basicGainMeasurementWindow,
				CalibrationMeasurementWindowClass phaseMeasurementWindow,
				CalibrationMeasurementWindowClass phaseCompensatedGainMeasurementWindow)
		{
			this.calibrationCompletedOk = true;
			this.stepExecutionController = stepExecutionController;

			if (!ChannelIsAde7878FamilyCompatible())
			{
				throw new DtsTest2Exception("The given DUT channel is not ADE7878 compatible");
			}

			stepExecutionController.ReportExecutionEvent(StepExecutionControllerClass.StepExecutionReportTypes.Information,
				"Switching AC Generator off");
			acGeneratorOutputSwitch.SetOutputOn(acGeneratorChannel, false);
			System.Threading.Thread.Sleep((int)acGeneratorSettleTimeMs);

			stepExecutionController.ReportExecutionEvent(StepExecutionControllerClass.StepExecutionReportTypes.Information,
				"Clearing current calibration data from DUT");
			// Clearing before any measurement means that gains and phase factors are computed from
			// uncorrected readings.
			ClearCurrentCalibration();

			// Unity power factor measurements

			GetCalibrationConfiguration(basicGainMeasurementWindow);
			stepExecutionController.ReportExecutionEvent(StepExecutionControllerClass.StepExecutionReportTypes.Information,
				"Switching AC Generator on (Step 1 - Basic Gain) - Unity Power Factor");
			// The presets just set from the basic gain window drive the generator and also set the
			// expected values for the range check below.
			SetAcGeneratorToCalibrationPresets(acGenerator3Phase, acGeneratorOutputSwitch,
				acGeneratorChannel, frequency, acGeneratorSettleTimeMs, 0,
				includePhaseA, includePhaseB, includePhaseC, phaseAngleA, phaseAngleB, phaseAngleC);
			// The meter settle wait comes after the generator settle wait that
			// SetAcGeneratorToCalibrationPresets performs itself.
			System.Threading.Thread.Sleep((int)meterSettleTimeMs);
			stepExecutionController.ReportExecutionEvent(StepExecutionControllerClass.StepExecutionReportTypes.Information,
				"Performing " + basicGainMeasurementWindow.AveragingTimeMs.ToString() + "ms measurement window sample sequence ...");
			ThreePhaseAveragedMeasuredAndRawValueSetClass averagedMeasuredAndRawValueSet
				= GetAveragedMeasuredAndRawValueSet(basicGainMeasurementWindow,
				calibrationPresetVoltage, calibrationPresetCurrent,
				includePhaseA, includePhaseB, includePhaseC);
			stepExecutionController.ReportExecutionEvent(StepExecutionControllerClass.StepExecutionReportTypes.Information,
				"Sampling result: Samples Accumlated/Total Samples Taken = "
				+ averagedMeasuredAndRawValueSet.SamplesAccumulated + "/"
				+ averagedMeasuredAndRawValueSet.TotalSamplesTaken);
			// These remain the basis for the gains if no compensated step runs; the raw set is the
			// unity reference for the phase calculation.
			unityPfMeasuredValueSet = averagedMeasuredAndRawValueSet.ThreePhaseMeasuredValueSet;
			unityPfRawValueSet = averagedMeasuredAndRawValueSet.ThreePhaseRawValueSet;

			// Lagging power factor measurements

			if (phaseMeasurementWindow != null)
			{
				GetCalibrationConfiguration(phaseMeasurementWindow);
				stepExecutionController.ReportExecutionEvent(StepExecutionControllerClass.StepExecutionReportTypes.Information,
					"Changing AC Generator setting (Step 2 - Phase) - 0.5 Power Factor");
				SetAcGeneratorToCalibrationPresets(acGenerator3Phase, acGeneratorOutputSwitch,
					acGeneratorChannel, frequency, acGeneratorSettleTimeMs, -60,
					includePhaseA, includePhaseB, includePhaseC, phaseAngleA, phaseAngleB, phaseAngleC);
				System.Threading.Thread.Sleep((int)meterSettleTimeMs);

				stepExecutionController.ReportExecutionEvent(StepExecutionControllerClass.StepExecutionReportTypes.Information,
					"Performing " + phaseMeasurementWindow.AveragingTimeMs.ToString() + "ms measurement window sample sequence ...");
				ThreePhaseAveragedMeasuredAndRawValueSetClass averagedPhaseMeasuredAndRawValueSet
					= GetAveragedMeasuredAndRawValueSet(phaseMeasurementWindow,
					calibrationPresetVoltage, calibrationPresetCurrent,
					includePhaseA, includePhaseB, includePhaseC);
				stepExecutionController.ReportExecutionEvent(StepExecutionControllerClass.StepExecutionReportTypes.Information,
					"Sampling result: Samples Accumlated/Total Samples Taken = "
					+ averagedPhaseMeasuredAndRawValueSet.SamplesAccumulated + "/"
					+ averagedPhaseMeasuredAndRawValueSet.TotalSamplesTaken);
				// Only the raw values of the lag step are kept, because the phase calculation uses
				// raw active power and frequency.
				lag60RawValueSet = averagedPhaseMeasuredAndRawValueSet.ThreePhaseRawValueSet;

				stepExecutionController.ReportExecutionEvent(StepExecutionControllerClass.StepExecutionReportTypes.Information,
					"Calculating Phase Calibration factors");
				CalculatePhaseCalibrationFactors();
				stepExecutionController.ReportExecutionEvent(StepExecutionControllerClass.StepExecutionReportTypes.Information,
					"Writing Phase Calibration factors to the DUT");
				// The phase factors are written before step 3, so the device applies phase
				// compensation while the compensated gain reading is taken.
				WritePhaseCalibrationFactorsToDevice();

				if (phaseCompensatedGainMeasurementWindow != null)
				{
					// Unity power factor measurements - phase compensated gain

					GetCalibrationConfiguration(phaseCompensatedGainMeasurementWindow);
					stepExecutionController.ReportExecutionEvent(StepExecutionControllerClass.StepExecutionReportTypes.Information,
						"Changing AC Generator setting (Step 3 - Phase Compensated Gain) - Unity Power Factor");
					SetAcGeneratorToCalibrationPresets(acGenerator3Phase, acGeneratorOutputSwitch,
						acGeneratorChannel, frequency, acGeneratorSettleTimeMs, 0,
						includePhaseA, includePhaseB, includePhaseC, phaseAngleA, phaseAngleB, phaseAngleC);
					System.Threading.Thread.Sleep((int)meterSettleTimeMs);
					stepExecutionController.ReportExecutionEvent(StepExecutionControllerClass.StepExecutionReportTypes.Information,
						"Performing " + phaseCompensatedGainMeasurementWindow.AveragingTimeMs.ToString() + "ms measurement window sample sequence ...");
					ThreePhaseAveragedMeasuredAndRawValueSetClass averagedCompensatedMeasuredAndRawValueSet
						= GetAveragedMeasuredAndRawValueSet(phaseCompensatedGainMeasurementWindow,
						calibrationPresetVoltage, calibrationPresetCurrent,
						includePhaseA, includePhaseB, includePhaseC);
					stepExecutionController.ReportExecutionEvent(StepExecutionControllerClass.StepExecutionReportTypes.Information,
						"Sampling result: Samples Accumlated/Total Samples Taken = "
						+ averagedCompensatedMeasuredAndRawValueSet.SamplesAccumulated + "/"
						+ averagedCompensatedMeasuredAndRawValueSet.TotalSamplesTaken);
					// Replaces the basic gain measurement; unityPfRawValueSet is left as it was in
					// step 1.
					unityPfMeasuredValueSet = averagedCompensatedMeasuredAndRawValueSet.ThreePhaseMeasuredValueSet;
				}
			}

			// Gain calibration

			stepExecutionController.ReportExecutionEvent(StepExecutionControllerClass.StepExecutionReportTypes.Information,
				"Calculating VIPQ Gain Calibration factors");
			// The presets used here come from the last GetCalibrationConfiguration call, so from
			// the compensated window if it ran. Gain points of excluded phases are not touched by
			// the calculation.
			CalculateVIPQGainFactors(unityPfMeasuredValueSet, calibrationPresetVoltage,
				calibrationPresetCurrent, includePhaseA, includePhaseB, includePhaseC, false);
			stepExecutionController.ReportExecutionEvent(StepExecutionControllerClass.StepExecutionReportTypes.Information,
				"Writing VIPQ Gain Calibration factors to the DUT");
			WriteVIPQGainFactorsToDevice();

			acGeneratorOutputSwitch.SetOutputOn(acGeneratorChannel, false);

			return calibrationCompletedOk;
		}

		/// <summary>
		/// Runs a DC calibration. A zero-input step sets the voltage and current RMS offsets from
		/// averaged per-crossing raw values. A positive gain step follows, and then, if configured,
		/// a negative step with the presets negated. Offsets are written as soon as they are known,
		/// and gains are written only at the end.
		/// </summary>
		public bool PerformDc3PhaseCalibration(StepExecutionControllerClass stepExecutionController,
				IDcGenerator3Phase dcGenerator3Phase, IOutputSwitchableGenerator dcGeneratorOutputSwitch,
				UInt32 dcGeneratorChannel, UInt32 dcGeneratorSettleTimeMs, UInt32 meterSettleTimeMs,
				Boolean includePhaseA, Boolean includePhaseB, Boolean includePhaseC, Boolean performNegativeGainCalibration,
				UInt32 zeroOffsetMeasurmentWindowAveragingTimeMs,
				UInt32 zeroOffsetMeasurmentWindowSampleRateMs,
				CalibrationMeasurementWindowClass gainMeasurementWindow)
		{
			this.calibrationCompletedOk = true;
			this.stepExecutionController = stepExecutionController;

			if (!ChannelIsAde7878FamilyCompatible())
			{
				throw new DtsTest2Exception("The given DUT channel is not ADE7878 compatible");
			}

			stepExecutionController.ReportExecutionEvent(StepExecutionControllerClass.StepExecutionReportTypes.Information,
				"Switching DC Generator off");
			dcGeneratorOutputSwitch.SetOutputOn(dcGeneratorChannel, false);
			System.Threading.Thread.Sleep((int)dcGeneratorSettleTimeMs);

			stepExecutionController.ReportExecutionEvent(StepExecutionControllerClass.StepExecutionReportTypes.Information,
				"Clearing current calibration data from DUT");
			ClearCurrentCalibration();

			// Perform the zero offset step

			stepExecutionController.ReportExecutionEvent(StepExecutionControllerClass.StepExecutionReportTypes.Information,
				"Switching DC Generator on (Step 1 - Zero Offset)");
			// With both presets zero, the included phases get 0 V and 0 A. Because the range check
			// applies only to positive expected values, every sample in this step is accepted.
			calibrationPresetVoltage = 0;
			calibrationPresetCurrent = 0;
			SetDcGenerator3PhaseToCalibrationPresets(dcGenerator3Phase, dcGeneratorOutputSwitch,
				dcGeneratorChannel, dcGeneratorSettleTimeMs, includePhaseA, includePhaseB, includePhaseC);
			System.Threading.Thread.Sleep((int)meterSettleTimeMs);

			CalibrationMeasurementWindowClass zeroOffsetMeasurmentWindow = new CalibrationMeasurementWindowClass
				{ AveragingTimeMs = zeroOffsetMeasurmentWindowAveragingTimeMs, SampleRateMs = zeroOffsetMeasurmentWindowSampleRateMs };
			stepExecutionController.ReportExecutionEvent(StepExecutionControllerClass.StepExecutionReportTypes.Information,
				"Performing " + zeroOffsetMeasurmentWindowAveragingTimeMs.ToString() + "ms measurement window sample sequence ...");
			ThreePhaseAveragedMeasuredAndRawValueSetClass averagedMeasuredAndRawValueSet
				= GetAveragedMeasuredAndRawValueSet(zeroOffsetMeasurmentWindow,
				calibrationPresetVoltage, calibrationPresetCurrent,
				includePhaseA, includePhaseB, includePhaseC);
			stepExecutionController.ReportExecutionEvent(StepExecutionControllerClass.StepExecutionReportTypes.Information,
				"Sampling result: Samples Accumlated/Total Samples Taken = "
				+ averagedMeasuredAndRawValueSet.SamplesAccumulated + "/"
				+ averagedMeasuredAndRawValueSet.TotalSamplesTaken);

			stepExecutionController.ReportExecutionEvent(StepExecutionControllerClass.StepExecutionReportTypes.Information,
				"Setting VI Offset Calibration factors");
			// The offsets are the averaged per-crossing raw voltage and current, truncated to
			// Int32 by SetVIOffsetFactors.
			SetVIOffsetFactors(averagedMeasuredAndRawValueSet.ThreePhaseRawValueSet,
				includePhaseA, includePhaseB, includePhaseC);
			stepExecutionController.ReportExecutionEvent(StepExecutionControllerClass.StepExecutionReportTypes.Information,
				"Writing VI Offset Calibration factors to the DUT");
			// Writing the offsets before the gain steps means the gain readings already include
			// the offset correction.
			WriteVIOffsetFactorsToDevice();

			// Perform positive gain calibration step

			GetCalibrationConfiguration(gainMeasurementWindow);
			stepExecutionController.ReportExecutionEvent(StepExecutionControllerClass.StepExecutionReportTypes.Information,
				"Switching DC Generator on (Step 2 - Positive Gain)");
			// GetCalibrationConfiguration has replaced the zero presets with the gain window's
			// values before the generator is set again.
			Perform3PhaseDcGainCalibrationStep(stepExecutionController, dcGenerator3Phase, dcGeneratorOutputSwitch,
				dcGeneratorChannel, dcGeneratorSettleTimeMs, meterSettleTimeMs,
				includePhaseA, includePhaseB, includePhaseC, gainMeasurementWindow, false);

			// Perform negative gain calibration step if configured to do so

			if (performNegativeGainCalibration)
			{
				// Negation turns, for example, 10 V and 5 A into -10 and -5. The range check then
				// skips both quantities, and the expected power for the gain calculation stays
				// +50.
				calibrationPresetVoltage *= -1;
				calibrationPresetCurrent *= -1;
				stepExecutionController.ReportExecutionEvent(StepExecutionControllerClass.StepExecutionReportTypes.Information,
					"Switching DC Generator on (Step 3 - Negative Gain)");
				// With the negative flag, CalculateVIPQGainFactors stores the voltage and current
				// gains in the Wos and VarOs points, and its W and VAR gains replace those of the
				// positive step.
				Perform3PhaseDcGainCalibrationStep(stepExecutionController, dcGenerator3Phase, dcGeneratorOutputSwitch,
					dcGeneratorChannel, dcGeneratorSettleTimeMs, meterSettleTimeMs,
					includePhaseA, includePhaseB, includePhaseC, gainMeasurementWindow, true);
			}

			// Write to DUT

			stepExecutionController.ReportExecutionEvent(StepExecutionControllerClass.StepExecutionReportTypes.Information,
				"Writing VIPQ Gain Calibration factors to the DUT");
			// A single write sends both the positive and the negative results, along with the W
			// and VAR gains of the last step that ran.
			WriteVIPQGainFactorsToDevice();

			dcGeneratorOutputSwitch.SetOutputOn(dcGeneratorChannel, false);

			return calibrationCompletedOk;
		}

		/// <summary>
		/// Follows the same sequence as PerformDc3PhaseCalibration but drives one single-phase DC
		/// source. The phase flags still decide which phases are checked, averaged and calibrated,
		/// while the source output ignores them.
		/// </summary>
		public bool PerformDc3PhaseCalibrationUsingSinglePhaseGenerator(StepExecutionControllerClass stepExecutionController,
				IDcGenerator dcGeneratorSinglePhase, IOutputSwitchableGenerator dcGeneratorOutputSwitch,
				UInt32 dcGeneratorChannel, UInt32 dcGeneratorSettleTimeMs, UInt32 meterSettleTimeMs,
				Boolean includePhaseA, Boolean includePhaseB, Boolean includePhaseC, Boolean performNegativeGainCalibration,
				UInt32 zeroOffsetMeasurmentWindowAveragingTimeMs,
				UInt32 zeroOffsetMeasurmentWindowSampleRateMs,
				CalibrationMeasurementWindowClass gainMeasurementWindow)
		{
			this.calibrationCompletedOk = true;
			this.stepExecutionController = stepExecutionController;

			if (!ChannelIsAde7878FamilyCompatible())
			{
				throw new DtsTest2Exception("The given DUT channel is not ADE7878 compatible");
			}

			stepExecutionController.ReportExecutionEvent(StepExecutionControllerClass.StepExecutionReportTypes.Information,
				"Switching DC Generator off");
			dcGeneratorOutputSwitch.SetOutputOn(dcGeneratorChannel, false);
			System.Threading.Thread.Sleep((int)dcGeneratorSettleTimeMs);

			stepExecutionController.ReportExecutionEvent(StepExecutionControllerClass.StepExecutionReportTypes.Information,
				"Clearing current calibration data from DUT");
			ClearCurrentCalibration();

			// Perform the zero offset step

			stepExecutionController.ReportExecutionEvent(StepExecutionControllerClass.StepExecutionReportTypes.Information,
				"Switching DC Generator on (Step 1 - Zero Offset)");
			calibrationPresetVoltage = 0;
			calibrationPresetCurrent = 0;
			SetDcGenerator3PhaseToCalibrationPresetsUsingSinglePhaseGenerator(dcGeneratorSinglePhase, dcGeneratorOutputSwitch,
				dcGeneratorChannel, dcGeneratorSettleTimeMs,
				includePhaseA, includePhaseB, includePhaseC);
			System.Threading.Thread.Sleep((int)meterSettleTimeMs);

			CalibrationMeasurementWindowClass zeroOffsetMeasurmentWindow = new CalibrationMeasurementWindowClass
			{
				AveragingTimeMs = zeroOffsetMeasurmentWindowAveragingTimeMs, SampleRateMs = zeroOffsetMeasurmentWindowSampleRateMs
			};
			stepExecutionController.ReportExecutionEvent(StepExecutionControllerClass.StepExecutionReportTypes.Information,
				"Performing " + zeroOffsetMeasurmentWindowAveragingTimeMs.ToString() + "ms measurement window sample sequence ...");
			ThreePhaseAveragedMeasuredAndRawValueSetClass averagedMeasuredAndRawValueSet
				= GetAveragedMeasuredAndRawValueSet(zeroOffsetMeasurmentWindow,
				calibrationPresetVoltage, calibrationPresetCurrent, includePhaseA, includePhaseB, includePhaseC);
			stepExecutionController.ReportExecutionEvent(StepExecutionControllerClass.StepExecutionReportTypes.Information,
				"Sampling result: Samples Accumlated/Total Samples Taken = "
				+ averagedMeasuredAndRawValueSet.SamplesAccumulated + "/"
				+ averagedMeasuredAndRawValueSet.TotalSamplesTaken);

			stepExecutionController.ReportExecutionEvent(StepExecutionControllerClass.StepExecutionReportTypes.Information,
				"Setting VI Offset Calibration factors");
			SetVIOffsetFactors(averagedMeasuredAndRawValueSet.ThreePhaseRawValueSet,
				includePhaseA, includePhaseB, includePhaseC);
			stepExecutionController.ReportExecutionEvent(StepExecutionControllerClass.StepExecutionReportTypes.Information,
				"Writing VI Offset Calibration factors to the DUT");
			WriteVIOffsetFactorsToDevice();

			// Perform positive gain calibration step

			GetCalibrationConfiguration(gainMeasurementWindow);
			stepExecutionController.ReportExecutionEvent(StepExecutionControllerClass.StepExecutionReportTypes.Information,
				"Switching DC Generator on (Step 2 - Positive Gain)");
			Perform3PhaseDcGainCalibrationStepUsingSinglePhaseGenerator(stepExecutionController,
				dcGeneratorSinglePhase, dcGeneratorOutputSwitch, dcGeneratorChannel, dcGeneratorSettleTimeMs, meterSettleTimeMs,
				includePhaseA, includePhaseB, includePhaseC, gainMeasurementWindow, false);

			// Perform negative gain calibration step if configured to do so

			if (performNegativeGainCalibration)
			{
				calibrationPresetVoltage *= -1;
				calibrationPresetCurrent *= -1;

				stepExecutionController.ReportExecutionEvent(StepExecutionControllerClass.StepExecutionReportTypes.Information,
					"Switching DC Generator on (Step 3 - Negative Gain)");
				Perform3PhaseDcGainCalibrationStepUsingSinglePhaseGenerator(stepExecutionController,
					dcGeneratorSinglePhase, dcGeneratorOutputSwitch, dcGeneratorChannel, dcGeneratorSettleTimeMs, meterSettleTimeMs,
					includePhaseA, includePhaseB, includePhaseC, gainMeasurementWindow, true);
			}

			// Write to DUT

			stepExecutionController.ReportExecutionEvent(StepExecutionControllerClass.StepExecutionReportTypes.Information,
				"Writing VIPQ Gain Calibration factors to the DUT");
			WriteVIPQGainFactorsToDevice();

			dcGeneratorOutputSwitch.SetOutputOn(dcGeneratorChannel, false);

			return calibrationCompletedOk;
		}

		/// <summary>
		/// One DC gain step: set the generator from the current presets, wait for the meter,
		/// average over the window, and compute gains. The sign of the presets comes from the
		/// caller; the flag only chooses which registers receive the voltage and current gains.
		/// </summary>
		private void Perform3PhaseDcGainCalibrationStep(StepExecutionControllerClass stepExecutionController,
			IDcGenerator3Phase dcGenerator3Phase, IOutputSwitchableGenerator dcGeneratorOutputSwitch,
			UInt32 dcGeneratorChannel, UInt32 dcGeneratorSettleTimeMs, UInt32 meterSettleTimeMs,
			Boolean includePhaseA, Boolean includePhaseB, Boolean includePhaseC,
			CalibrationMeasurementWindowClass gainMeasurementWindow, Boolean isNegativeGainCalibrationStep)
		{
			SetDcGenerator3PhaseToCalibrationPresets(dcGenerator3Phase, dcGeneratorOutputSwitch,
				dcGeneratorChannel, dcGeneratorSettleTimeMs, includePhaseA, includePhaseB, includePhaseC);
			System.Threading.Thread.Sleep((int)meterSettleTimeMs);
			stepExecutionController.ReportExecutionEvent(StepExecutionControllerClass.StepExecutionReportTypes.Information,
				"Performing " + gainMeasurementWindow.AveragingTimeMs.ToString() + "ms measurement window sample sequence ...");
			ThreePhaseAveragedMeasuredAndRawValueSetClass averagedMeasuredAndRawValueSet
				= GetAveragedMeasuredAndRawValueSet(gainMeasurementWindow,
				calibrationPresetVoltage, calibrationPresetCurrent,
				includePhaseA, includePhaseB, includePhaseC);
			stepExecutionController.ReportExecutionEvent(StepExecutionControllerClass.StepExecutionReportTypes.Information,
				"Sampling result: Samples Accumlated/Total Samples Taken = "
				+ averagedMeasuredAndRawValueSet.SamplesAccumulated + "/"
				+ averagedMeasuredAndRawValueSet.TotalSamplesTaken);

			stepExecutionController.ReportExecutionEvent(StepExecutionControllerClass.StepExecutionReportTypes.Information,
				"Calculating " + (isNegativeGainCalibrationStep ? "negative" : "positive") + " VIPQ Gain Calibration factors");
			CalculateVIPQGainFactors(averagedMeasuredAndRawValueSet.ThreePhaseMeasuredValueSet,
				calibrationPresetVoltage, calibrationPresetCurrent,
				includePhaseA, includePhaseB, includePhaseC, isNegativeGainCalibrationStep);
		}

		/// <summary>
		/// The same gain step as Perform3PhaseDcGainCalibrationStep, with the single-phase source
		/// applying one voltage and current to the meter.
		/// </summary>
		private void Perform3PhaseDcGainCalibrationStepUsingSinglePhaseGenerator(StepExecutionControllerClass stepExecutionController,
			IDcGenerator dcGeneratorSinglePhase, IOutputSwitchableGenerator dcGeneratorOutputSwitch,
			UInt32 dcGeneratorChannel, UInt32 dcGeneratorSettleTimeMs, UInt32 meterSettleTimeMs,
			Boolean includePhaseA, Boolean includePhaseB, Boolean includePhaseC,
			CalibrationMeasurementWindowClass gainMeasurementWindow, Boolean isNegativeGainCalibrationStep)
		{
			SetDcGenerator3PhaseToCalibrationPresetsUsingSinglePhaseGenerator(dcGeneratorSinglePhase, dcGeneratorOutputSwitch,
				dcGeneratorChannel, dcGeneratorSettleTimeMs, includePhaseA, includePhaseB, includePhaseC);
			System.Threading.Thread.Sleep((int)meterSettleTimeMs);
			stepExecutionController.ReportExecutionEvent(StepExecutionControllerClass.StepExecutionReportTypes.Information,
				"Performing " + gainMeasurementWindow.AveragingTimeMs.ToString() + "ms measurement window sample sequence ...");
			ThreePhaseAveragedMeasuredAndRawValueSetClass averagedMeasuredAndRawValueSet
				= GetAveragedMeasuredAndRawValueSet(gainMeasurementWindow,
				calibrationPresetVoltage, calibrationPresetCurrent,
				includePhaseA, includePhaseB, includePhaseC);
			stepExecutionController.ReportExecutionEvent(StepExecutionControllerClass.StepExecutionReportTypes.Information,
				"Sampling result: Samples Accumlated/Total Samples Taken = "
				+ averagedMeasuredAndRawValueSet.SamplesAccumulated + "/"
				+ averagedMeasuredAndRawValueSet.TotalSamplesTaken);

			stepExecutionController.ReportExecutionEvent(StepExecutionControllerClass.StepExecutionReportTypes.Information,
				"Calculating " + (isNegativeGainCalibrationStep ? "negative" : "positive") + " VIPQ Gain Calibration factors");
			CalculateVIPQGainFactors(averagedMeasuredAndRawValueSet.ThreePhaseMeasuredValueSet,
				calibrationPresetVoltage, calibrationPresetCurrent,
				includePhaseA, includePhaseB, includePhaseC, isNegativeGainCalibrationStep);
		}

		#endregion Three Phase Calibration

		#region Common methods

		/// <summary>
		/// Samples measured and raw values until a one-shot timer fires. It keeps only samples in
		/// which every included phase lies within the window's percentage band around the expected
		/// voltage and current, then sums them and divides by the number kept. When no sample is
		/// kept it returns all-zero averages, which CalculateGainValue later reports as a zero
		/// measurement.
		/// </summary>
		private ThreePhaseAveragedMeasuredAndRawValueSetClass GetAveragedMeasuredAndRawValueSet(
			CalibrationMeasurementWindowClass measurementWindow,
			double expectedVoltage, double expectedCurrent,
			Boolean includePhaseA, Boolean includePhaseB, Boolean includePhaseC)
		{
			// Note that the management of DTS305 sampling time is handled by the calling routine.
			// The total number of samples taken depends on the rate at which values are obtained from the DTS305
			// and how long this take to process each iteration of the sample-taking loop. The value read from
			// the DTS305 will be the same for a number of cycles as the DTS305 cycle time is configured for.
			// The XPWRSettle together with the XVRmsSettle register values can be used to let the reading settle
			// down after a change.

			double acceptableVoltageMax = expectedVoltage + (expectedVoltage * measurementWindow.VoltageMeasurement.ValidRangePercentage) / 100;
			double acceptableVoltageMin = expectedVoltage - (expectedVoltage * measurementWindow.VoltageMeasurement.ValidRangePercentage) / 100;
			double acceptableCurrentMax = expectedCurrent + (expectedCurrent * measurementWindow.CurrentMeasurement.ValidRangePercentage) / 100;
			double acceptableCurrentMin = expectedCurrent - (expectedCurrent * measurementWindow.CurrentMeasurement.ValidRangePercentage) / 100;

			// Prepare date structures for this calibration step
			ThreePhaseRawValueSetClass sampledRawValueSet = new ThreePhaseRawValueSetClass();
			ThreePhaseMeasuredValueSetClass sampledMeasuredValueSet = new ThreePhaseMeasuredValueSetClass();
			ThreePhaseAveragedMeasuredAndRawValueSetClass averagedMeasuredAndPhaseRawValueSet = new ThreePhaseAveragedMeasuredAndRawValueSetClass();
			averagedMeasuredAndPhaseRawValueSet.IncludedPhaseAMeasuredValueSetList = new System.Collections.Generic.List<SinglePhaseMeasuredValueSetClass>();

			Boolean averagingTimeHasExpired = false;
			// The timer's due time is the averaging time and its period of -1 disables repeats.
			// The callback runs on a thread-pool thread and only sets the flag, so the loop
			// notices it at its next pass, up to one sample period plus the read time late.
			System.Threading.Timer averageTimeExpiryTimer = new System.Threading.Timer
				(o => averagingTimeHasExpired = true, null, measurementWindow.AveragingTimeMs, -1 );

			while (!averagingTimeHasExpired)
			{
				// The measured and raw sets come from two separate DTS305 reads made one after the
				// other in the same pass.
				sampledMeasuredValueSet = GetCurrentMeasuredValueSet();
				sampledRawValueSet = GetCurrentRawValueSet();
				averagedMeasuredAndPhaseRawValueSet.TotalSamplesTaken++;

				// One out-of-range included phase rejects the whole sample, for all phases.
				Boolean sampledMeasuredValueSetWithinValidRange = true;

				if (includePhaseA)
				{
					// Voltage is checked only when its expected value is positive, and current
					// likewise, so in a zero-offset step no check applies at all.
					if ((expectedVoltage > 0 && (sampledMeasuredValueSet.PhaseA.LineNeutralVoltage < acceptableVoltageMin
						|| sampledMeasuredValueSet.PhaseA.LineNeutralVoltage > acceptableVoltageMax)) ||
						(expectedCurrent > 0 && (sampledMeasuredValueSet.PhaseA.Current < acceptableCurrentMin
						|| sampledMeasuredValueSet.PhaseA.Current > acceptableCurrentMax)))
					{
						sampledMeasuredValueSetWithinValidRange = false;
					}
				}
				if (includePhaseB)
				{
					if ((expectedVoltage > 0 && (sampledMeasuredValueSet.PhaseB.LineNeutralVoltage < acceptableVoltageMin
						|| sampledMeasuredValueSet.PhaseB.LineNeutralVoltage > acceptableVoltageMax)) ||
						(expectedCurrent > 0 && (sampledMeasuredValueSet.PhaseB.Current < acceptableCurrentMin
						|| sampledMeasuredValueSet.PhaseB.Current > acceptableCurrentMax)))
					{
						sampledMeasuredValueSetWithinValidRange = false;
					}
				}
				if (includePhaseC)
				{
					if ((expectedVoltage > 0 && (sampledMeasuredValueSet.PhaseC.LineNeutralVoltage < acceptableVoltageMin
						|| sampledMeasuredValueSet.PhaseC.LineNeutralVoltage > acceptableVoltageMax)) ||
						(expectedCurrent > 0 && (sampledMeasuredValueSet.PhaseC.Current < acceptableCurrentMin
						|| sampledMeasuredValueSet.PhaseC.Current > acceptableCurrentMax)))
					{
						sampledMeasuredValueSetWithinValidRange = false;
					}
				}

				if (sampledMeasuredValueSetWithinValidRange)
				{
					averagedMeasuredAndPhaseRawValueSet.SamplesAccumulated++;
					if (includePhaseA)
					{
						AccumulateSinglePhaseSample(sampledMeasuredValueSet.PhaseA, sampledRawValueSet.PhaseA,
							averagedMeasuredAndPhaseRawValueSet.ThreePhaseMeasuredValueSet.PhaseA,
							averagedMeasuredAndPhaseRawValueSet.ThreePhaseRawValueSet.PhaseA);
					}
					if (includePhaseB)
					{
						AccumulateSinglePhaseSample(sampledMeasuredValueSet.PhaseB, sampledRawValueSet.PhaseB,
							averagedMeasuredAndPhaseRawValueSet.ThreePhaseMeasuredValueSet.PhaseB,
							averagedMeasuredAndPhaseRawValueSet.ThreePhaseRawValueSet.PhaseB);
					}
					if (includePhaseC)
					{
						AccumulateSinglePhaseSample(sampledMeasuredValueSet.PhaseC, sampledRawValueSet.PhaseC,
							averagedMeasuredAndPhaseRawValueSet.ThreePhaseMeasuredValueSet.PhaseC,
							averagedMeasuredAndPhaseRawValueSet.ThreePhaseRawValueSet.PhaseC);
					}
					averagedMeasuredAndPhaseRawValueSet.IncludedPhaseAMeasuredValueSetList.Add(sampledMeasuredValueSet.PhaseA);
				}
				// The pause follows rejected samples as well, so the sample rate sets the time
				// between reads, not between accepted samples.
				System.Threading.Thread.Sleep((int)measurementWindow.SampleRateMs);
			}
			averageTimeExpiryTimer.Dispose();

			// Without this guard, dividing the long raw sums by zero would throw. Excluded phases
			// are divided too; their sums are zero and stay zero.
			if (averagedMeasuredAndPhaseRawValueSet.SamplesAccumulated > 0)
			{
				// Calculate the averages on all phases
				CalculatePhaseAverages(averagedMeasuredAndPhaseRawValueSet.SamplesAccumulated,
					averagedMeasuredAndPhaseRawValueSet.ThreePhaseMeasuredValueSet.PhaseA,
					averagedMeasuredAndPhaseRawValueSet.ThreePhaseRawValueSet.PhaseA);
				CalculatePhaseAverages(averagedMeasuredAndPhaseRawValueSet.SamplesAccumulated,
					averagedMeasuredAndPhaseRawValueSet.ThreePhaseMeasuredValueSet.PhaseB,
					averagedMeasuredAndPhaseRawValueSet.ThreePhaseRawValueSet.PhaseB);
				CalculatePhaseAverages(averagedMeasuredAndPhaseRawValueSet.SamplesAccumulated,
					averagedMeasuredAndPhaseRawValueSet.ThreePhaseMeasuredValueSet.PhaseC,
					averagedMeasuredAndPhaseRawValueSet.ThreePhaseRawValueSet.PhaseC);
			}
			return averagedMeasuredAndPhaseRawValueSet;
		}

		/// <summary>
		/// Adds one sample to the running sums. The per-crossing terms use integer division: a raw
		/// voltage of 1000 with 3 crossings adds 333. Raw ActivePower and ActivePowerDivZX receive
		/// the same quotient, so the averaged raw ActivePower is a per-crossing value.
		/// </summary>
		private void AccumulateSinglePhaseSample(SinglePhaseMeasuredValueSetClass sampledMeasuredPhase, SinglePhaseRawValueSetClass sampledRawPhase,
			SinglePhaseMeasuredValueSetClass accumulatedMeasuredPhase, SinglePhaseRawValueSetClass accumulatedRawPhase)
		{
			accumulatedMeasuredPhase.LineNeutralVoltage += sampledMeasuredPhase.LineNeutralVoltage;
			accumulatedMeasuredPhase.Current += sampledMeasuredPhase.Current;
			accumulatedMeasuredPhase.ActivePower += sampledMeasuredPhase.ActivePower;

			accumulatedRawPhase.Frequency += sampledRawPhase.Frequency;
			accumulatedRawPhase.Voltage += sampledRawPhase.Voltage;
			accumulatedRawPhase.Current += sampledRawPhase.Current;
			// Dividing a long by a zero count would throw, so the per-crossing sums are skipped
			// for this sample and the run is marked failed.
			if (sampledRawPhase.ZXCount == 0)
			{
				ReportExecutionError("An sample had a zero-crossing count of 0 and was not accumulated.");
				return;
			}
			else
			{
				accumulatedRawPhase.ActivePower += (sampledRawPhase.ActivePower / sampledRawPhase.ZXCount);
				accumulatedRawPhase.VoltageDivZX += (sampledRawPhase.Voltage / sampledRawPhase.ZXCount);
				accumulatedRawPhase.CurrentDivZX += (sampledRawPhase.Current / sampledRawPhase.ZXCount);
				accumulatedRawPhase.ActivePowerDivZX += (sampledRawPhase.ActivePower / sampledRawPhase.ZXCount);
			}
		}

		/// <summary>
		/// Divides the sums by the number of accepted samples. The raw fields are long, so this
		/// truncates, and a sum of 1001 over 2 samples gives 500; the measured fields are doubles
		/// and keep their fractions.
		/// </summary>
		private void CalculatePhaseAverages(UInt32 samplesAccumulated, SinglePhaseMeasuredValueSetClass measuredPhase, SinglePhaseRawValueSetClass rawPhase)
		{
			measuredPhase.LineNeutralVoltage /= samplesAccumulated;
			measuredPhase.Current /= samplesAccumulated;
			measuredPhase.ActivePower /= samplesAccumulated;

			rawPhase.ActivePower /= samplesAccumulated;
			rawPhase.Frequency /= samplesAccumulated;
			rawPhase.Voltage /= samplesAccumulated;
			rawPhase.Current /= samplesAccumulated;
			rawPhase.VoltageDivZX /= samplesAccumulated;
			rawPhase.CurrentDivZX /= samplesAccumulated;
			rawPhase.ActivePowerDivZX /= samplesAccumulated;
		}

		private void GetTwoStepCalibrationConfiguration(double highVoltageFraction, double highCurrentFraction,
			double lowVoltageFraction, double lowCurrentFraction)
		{
			// All four presets are cleared first, so nothing from an earlier run is left if a read
			// below throws.
			twoStepCalibrationHighPresetVoltage = 0;
			twoStepCalibrationLowPresetVoltage = 0;
			twoStepCalibrationHighPresetCurrent = 0;
			twoStepCalibrationLowPresetCurrent = 0;

			// The two DTS305 read calls come before the point reads, in the same order that
			// GetCalibrationConfiguration uses.
			dts305Data.readMEAConfigInfo ();
			dts305Data.readDradeVik ();
			dut.ReadPoint(dutPointFullScaleVoltage);
			dut.ReadPoint(dutPointFullScaleCurrent);
			dut.ReadPoint(dutPointNominalVoltage);
			dut.ReadPoint(dutPointNominalCurrent);
			dut.ReadPoint(dutPointVoltagePrimaryMultiplier);
			dut.ReadPoint(dutPointCurrentPrimaryMultiplier);

			// Example: nominal 230 with full scale 400 gives a fraction of 0.575, so the high
			// preset is 230 times the primary multiplier. The low fractions have no such default.
			if (highVoltageFraction == 0)
			{
				// We can calibrate from 0V up to the given meter voltage so use the meter nominal value
				// when no high voltage fraction is given.
				highVoltageFraction = dutPointNominalVoltage.Value / dutPointFullScaleVoltage.Value;
			}

			if (highCurrentFraction == 0)
			{
				// We can calibrate from 0A up to the given meter current so use the meter nominal value
				// when no high current fraction is given.
				highCurrentFraction = dutPointNominalCurrent.Value / dutPointFullScaleCurrent.Value;
			}

			// Calculate the high voltage and high current values to generate
			twoStepCalibrationHighPresetVoltage = dutPointFullScaleVoltage.Value * highVoltageFraction
				* dutPointVoltagePrimaryMultiplier.Value;
			// The same formula applies here: full scale 400, fraction 0.1 and multiplier 1 give a
			// low preset of 40.
			twoStepCalibrationLowPresetVoltage = dutPointFullScaleVoltage.Value * lowVoltageFraction
				* dutPointVoltagePrimaryMultiplier.Value;
			twoStepCalibrationHighPresetCurrent = dutPointFullScaleCurrent.Value * highCurrentFraction
				* dutPointCurrentPrimaryMultiplier.Value;
			twoStepCalibrationLowPresetCurrent = dutPointFullScaleCurrent.Value * lowCurrentFraction
				* dutPointCurrentPrimaryMultiplier.Value;
		}

		/// <summary>
		/// Sets all three phases to the high presets with voltage angles 0, -120 and +120. Each
		/// current takes its voltage angle plus relativeCurrentAngle, so -60 puts phase B's current
		/// at -180. The method then switches the output on and waits for the settle time.
		/// </summary>
		private void SetAcGeneratorToTwoStepCalibrationPresets(IAcGenerator3Phase acGenerator3Phase, IOutputSwitchableGenerator acGeneratorOutputSwitch,
			UInt32 acGeneratorChannel, double frequency, UInt32 acGeneratorSettleTimeMs, double relativeCurrentAngle)
		{
			AcChannel acChannelPhaseA = new AcChannel(new AcChannelQuantity(twoStepCalibrationHighPresetVoltage, 0),
				new AcChannelQuantity(twoStepCalibrationHighPresetCurrent, 0 + relativeCurrentAngle));
			AcChannel acChannelPhaseB = new AcChannel(new AcChannelQuantity(twoStepCalibrationHighPresetVoltage, -120),
				new AcChannelQuantity(twoStepCalibrationHighPresetCurrent, -120 + relativeCurrentAngle));
			AcChannel acChannelPhaseC = new AcChannel(new AcChannelQuantity(twoStepCalibrationHighPresetVoltage, +120),
				new AcChannelQuantity(twoStepCalibrationHighPresetCurrent, +120 + relativeCurrentAngle));

			acGenerator3Phase.SetParameters(acGeneratorChannel, acChannelPhaseA, acChannelPhaseB, acChannelPhaseC, frequency);
			acGeneratorOutputSwitch.SetOutputOn(acGeneratorChannel, true);
			System.Threading.Thread.Sleep((int)acGeneratorSettleTimeMs);
		}

		/// <summary>
		/// Polls the cycle count until it exceeds the start count plus measurementCycles. With a
		/// start of 100 and 3 cycles, it loops while the count is at most 103 and returns once a
		/// read shows 104 or more. It waits for as long as the count stays at or below that target.
		/// </summary>
		private void SynchroniseToMeterMeasurementEnd(UInt32 measurementCycles, UInt32 measurementCyclePollTimeMs)
		{
			// Initialise prior to entering data collection loop
			dts305Data.readRawValues();
			Int64 cycleStartCount;
			dut.ReadPointAndAssign(dutPointMeasurementCycleCount, out cycleStartCount);

			LogDebugMessage("Starting loop. cycleStartCount=" + cycleStartCount + ", measurementCycles="
				+ measurementCycles + ", measurementCyclePollTimeMs=" + measurementCyclePollTimeMs);
			// The condition reads the point's Value, which the loop body refreshes with ReadPoint
			// after each pause.
			while (dutPointMeasurementCycleCount.Value <= (cycleStartCount + measurementCycles))
			{
				System.Threading.Thread.Sleep((int)measurementCyclePollTimeMs);
				dts305Data.readRawValues();
				dut.ReadPoint(dutPointMeasurementCycleCount);
				LogDebugMessage("Inside loop. dutPointMeasurementCycleCount.Value=" + dutPointMeasurementCycleCount.Value);
			}
			LogDebugMessage("Out of loop. dutPointMeasurementCycleCount.Value=" + dutPointMeasurementCycleCount.Value);
		}

		/// <summary>
		/// Returns a new snapshot object on every call, so callers can keep it while later reads
		/// create others. The raw DTS305 read comes before the point reads.
		/// </summary>
		private ThreePhaseRawValueSetClass GetCurrentRawValueSet()
		{
			ThreePhaseRawValueSetClass threePhaseRawValueSet = new ThreePhaseRawValueSetClass();

			dts305Data.readRawValues();

			dut.ReadPointAndAssign(dutPointRawFrequencyA, out threePhaseRawValueSet.PhaseA.Frequency);
			dut.ReadPointAndAssign(dutPointRawFrequencyB, out threePhaseRawValueSet.PhaseB.Frequency);
			dut.ReadPointAndAssign(dutPointRawFrequencyC, out threePhaseRawValueSet.PhaseC.Frequency);
			dut.ReadPointAndAssign(dutPointRawActivePowerA, out threePhaseRawValueSet.PhaseA.ActivePower);
			dut.ReadPointAndAssign(dutPointRawActivePowerB, out threePhaseRawValueSet.PhaseB.ActivePower);
			dut.ReadPointAndAssign(dutPointRawActivePowerC, out threePhaseRawValueSet.PhaseC.ActivePower);
			dut.ReadPointAndAssign(dutPointRawVoltageA, out threePhaseRawValueSet.PhaseA.Voltage);
			dut.ReadPointAndAssign(dutPointRawVoltageB, out threePhaseRawValueSet.PhaseB.Voltage);
			dut.ReadPointAndAssign(dutPointRawVoltageC, out threePhaseRawValueSet.PhaseC.Voltage);
			dut.ReadPointAndAssign(dutPointRawCurrentA, out threePhaseRawValueSet.PhaseA.Current);
			dut.ReadPointAndAssign(dutPointRawCurrentB, out threePhaseRawValueSet.PhaseB.Current);
			dut.ReadPointAndAssign(dutPointRawCurrentC, out threePhaseRawValueSet.PhaseC.Current);
			dut.ReadPointAndAssign(dutPointRawZeroCrossCountA, out threePhaseRawValueSet.PhaseA.ZXCount);
			dut.ReadPointAndAssign(dutPointRawZeroCrossCountB, out threePhaseRawValueSet.PhaseB.ZXCount);
			dut.ReadPointAndAssign(dutPointRawZeroCrossCountC, out threePhaseRawValueSet.PhaseC.ZXCount);

			return threePhaseRawValueSet;
		}

		/// <summary>
		/// Reads the scaled voltage, current and active power for all phases after a basic-values
		/// DTS305 read; every call returns a new object.
		/// </summary>
		private ThreePhaseMeasuredValueSetClass GetCurrentMeasuredValueSet()
		{
			ThreePhaseMeasuredValueSetClass measuredValueSet = new ThreePhaseMeasuredValueSetClass();

			dts305Data.readBasicValues();

			dut.ReadPointAndAssign(dutPointLineNeutralVoltageA, out measuredValueSet.PhaseA.LineNeutralVoltage);
			dut.ReadPointAndAssign(dutPointLineNeutralVoltageB, out measuredValueSet.PhaseB.LineNeutralVoltage);
			dut.ReadPointAndAssign(dutPointLineNeutralVoltageC, out measuredValueSet.PhaseC.LineNeutralVoltage);
			dut.ReadPointAndAssign(dutPointCurrentA, out measuredValueSet.PhaseA.Current);
			dut.ReadPointAndAssign(dutPointCurrentB, out measuredValueSet.PhaseB.Current);
			dut.ReadPointAndAssign(dutPointCurrentC, out measuredValueSet.PhaseC.Current);
			dut.ReadPointAndAssign(dutPointActivePowerA, out measuredValueSet.PhaseA.ActivePower);
			dut.ReadPointAndAssign(dutPointActivePowerB, out measuredValueSet.PhaseB.ActivePower);
			dut.ReadPointAndAssign(dutPointActivePowerC, out measuredValueSet.PhaseC.ActivePower);

			return measuredValueSet;
		}

		/// <summary>
		/// Repeats reads, up to 25 times, until each phase voltage is at least 1. All three phases
		/// are tested whatever the phase selection. After 25 failed reads the last set is returned
		/// without an error report.
		/// </summary>
		private ThreePhaseMeasuredValueSetClass GetCurrentMeasuredValueSetFor2StepCalibration()
		{
			Boolean MeasuredValueSetContainsAnInvalidValue = true;
			UInt32 readValuesAttempts = 0;
			ThreePhaseMeasuredValueSetClass measuredValueSet = new ThreePhaseMeasuredValueSetClass();

			// To make this method more robust, loop for a while until all values are valid
			// Max time = 25 * measurement cycle time = 25 * 2s = 50s (timeout)
			while (MeasuredValueSetContainsAnInvalidValue && readValuesAttempts < 25)
			{
				measuredValueSet = GetCurrentMeasuredValueSet();

				if ((measuredValueSet.PhaseA.LineNeutralVoltage < 1 || measuredValueSet.PhaseB.LineNeutralVoltage < 1 || measuredValueSet.PhaseC.LineNeutralVoltage < 1))
				{
					readValuesAttempts++;
				}
				else
				{
					MeasuredValueSetContainsAnInvalidValue = false;
				}
			}
			readValuesAttempts++;

			LogDebugMessage("readBasicValue attempts = " + readValuesAttempts);

			return measuredValueSet;
		}

		/// <summary>
		/// Reads the configuration and the scaling points, then derives the voltage and current
		/// presets from the window's specifications. The AC and DC methods call it before each step
		/// that uses new presets.
		/// </summary>
		private void GetCalibrationConfiguration(CalibrationMeasurementWindowClass measurementWindow)
		{
			dts305Data.readMEAConfigInfo();
			dts305Data.readDradeVik();
			dut.ReadPoint(dutPointFullScaleVoltage);
			dut.ReadPoint(dutPointFullScaleCurrent);
			dut.ReadPoint(dutPointNominalVoltage);
			dut.ReadPoint(dutPointNominalCurrent);
			dut.ReadPoint(dutPointVoltagePrimaryMultiplier);
			dut.ReadPoint(dutPointCurrentPrimaryMultiplier);

			calibrationPresetVoltage = GetCalibrationPresetValue(measurementWindow.VoltageMeasurement,
				dutPointFullScaleVoltage.Value, dutPointNominalVoltage.Value, dutPointVoltagePrimaryMultiplier.Value);
			calibrationPresetCurrent = GetCalibrationPresetValue(measurementWindow.CurrentMeasurement,
				dutPointFullScaleCurrent.Value, dutPointNominalCurrent.Value, dutPointCurrentPrimaryMultiplier.Value);
		}

		/// <summary>
		/// Multiplies the chosen reference by the fraction and the primary multiplier. Example:
		/// nominal 230, fraction 1 and multiplier 1 give 230; a fixed value of 100 with fraction
		/// 0.5 and multiplier 2 gives 100.
		/// </summary>
		private double GetCalibrationPresetValue(CalibrationMeasurementWindowClass.MeasurementClass measurementSpecification,
			double fullScaleValue, double nominalValue, double primaryMultiplier)
		{
			double referenceValue = 0;

			// An option not handled here leaves the reference at 0, so the preset becomes 0.
			switch (measurementSpecification.CalibrationValueOption)
			{
				case CalibrationMeasurementWindowClass.MeasurementClass.CalibrationValueOptions.FixedValue:
					referenceValue = measurementSpecification.FixedValue;
					break;
				case CalibrationMeasurementWindowClass.MeasurementClass.CalibrationValueOptions.MeterFullScaleValue:
					referenceValue = fullScaleValue;
					break;
				case CalibrationMeasurementWindowClass.MeasurementClass.CalibrationValueOptions.MeterNominalValue:
					referenceValue = nominalValue;
					break;
			}

			return referenceValue * measurementSpecification.Fraction * primaryMultiplier;
		}

		/// <summary>
		/// Included phases receive the presets; excluded phases get zero amplitude but keep their
		/// angles. The current angle is the phase angle plus relativeCurrentAngle. The injection
		/// values are logged before they are sent to the generator.
		/// </summary>
		private void SetAcGeneratorToCalibrationPresets(IAcGenerator3Phase acGenerator3Phase,
			IOutputSwitchableGenerator generatorOutputSwitch, UInt32 acGeneratorChannel, double frequency,
			UInt32 acGeneratorSettleTimeMs, double relativeCurrentAngle,
			Boolean includePhaseA, Boolean includePhaseB, Boolean includePhaseC, double phaseAngleA, double phaseAngleB, double phaseAngleC)
		{
			AcChannel acChannelPhaseA;
			AcChannel acChannelPhaseB;
			AcChannel acChannelPhaseC;

			if (includePhaseA)
			{
				acChannelPhaseA = new AcChannel(new AcChannelQuantity(calibrationPresetVoltage, phaseAngleA),
					new AcChannelQuantity(calibrationPresetCurrent, phaseAngleA + relativeCurrentAngle));
			}
			else
			{
				acChannelPhaseA = new AcChannel(new AcChannelQuantity(0, phaseAngleA), new AcChannelQuantity(0, phaseAngleA + relativeCurrentAngle));
			}

			if (includePhaseB)
			{
				acChannelPhaseB = new AcChannel(new AcChannelQuantity(calibrationPresetVoltage, phaseAngleB),
					new AcChannelQuantity(calibrationPresetCurrent, phaseAngleB + relativeCurrentAngle));
			}
			else
			{
				acChannelPhaseB = new AcChannel(new AcChannelQuantity(0, phaseAngleB), new AcChannelQuantity(0, phaseAngleB + relativeCurrentAngle));
			}

			if (includePhaseC)
			{
				acChannelPhaseC = new AcChannel(new AcChannelQuantity(calibrationPresetVoltage, phaseAngleC),
					new AcChannelQuantity(calibrationPresetCurrent, phaseAngleC + relativeCurrentAngle));
			}
			else
			{
				acChannelPhaseC = new AcChannel(new AcChannelQuantity(0, phaseAngleC), new AcChannelQuantity(0, phaseAngleC + relativeCurrentAngle));
			}

			LogDutInjectionValuesAc(acChannelPhaseA, acChannelPhaseB, acChannelPhaseC, relativeCurrentAngle, frequency);
			acGenerator3Phase.SetParameters(acGeneratorChannel, acChannelPhaseA, acChannelPhaseB, acChannelPhaseC, frequency);
			generatorOutputSwitch.SetOutputOn(acGeneratorChannel, true);
			System.Threading.Thread.Sleep((int)acGeneratorSettleTimeMs);
		}

		/// <summary>
		/// Included phases receive the preset voltage and current, and excluded phases get 0 V and
		/// 0 A; the values are logged before they are sent.
		/// </summary>
		private void SetDcGenerator3PhaseToCalibrationPresets(IDcGenerator3Phase dcGenerator3Phase, IOutputSwitchableGenerator generatorOutputSwitch,
			UInt32 dcGeneratorChannel, UInt32 dcGeneratorSettleTimeMs,
			Boolean includePhaseA, Boolean includePhaseB, Boolean includePhaseC)
		{
			DcChannel dcChannelPhaseA;
			DcChannel dcChannelPhaseB;
			DcChannel dcChannelPhaseC;

			//prepare 3 phases
			if (includePhaseA)
			{
				dcChannelPhaseA = new DcChannel(calibrationPresetVoltage, calibrationPresetCurrent);
			}
			else
			{
				dcChannelPhaseA = new DcChannel(0, 0);
			}

			if (includePhaseB)
			{
				dcChannelPhaseB = new DcChannel(calibrationPresetVoltage, calibrationPresetCurrent);
			}
			else
			{
				dcChannelPhaseB = new DcChannel(0, 0);
			}

			if (includePhaseC)
			{
				dcChannelPhaseC = new DcChannel(calibrationPresetVoltage, calibrationPresetCurrent);
			}
			else
			{
				dcChannelPhaseC = new DcChannel(0, 0);
			}

			LogDutInjectionValuesDc(dcChannelPhaseA, dcChannelPhaseB, dcChannelPhaseC);
			dcGenerator3Phase.SetParameters(dcGeneratorChannel, dcChannelPhaseA, dcChannelPhaseB, dcChannelPhaseC);
			generatorOutputSwitch.SetOutputOn(dcGeneratorChannel, true);
			System.Threading.Thread.Sleep((int)dcGeneratorSettleTimeMs);
		}

		/// <summary>
		/// One channel is built from the presets, logged as all three phases, and sent to the
		/// single-phase source.
		/// </summary>
		private void SetDcGenerator3PhaseToCalibrationPresetsUsingSinglePhaseGenerator(IDcGenerator dcGeneratorSinglePhase,
			IOutputSwitchableGenerator generatorOutputSwitch, UInt32 dcGeneratorChannel, UInt32 dcGeneratorSettleTimeMs,
			Boolean includePhaseA, Boolean includePhaseB, Boolean includePhaseC)
		{
			// We only have a single-phase calibration source so forget about the Boolean switches, the generator will only have
			// one phase working anyway.
			DcChannel dcChannelSinglePhase;

			dcChannelSinglePhase = new DcChannel(calibrationPresetVoltage, calibrationPresetCurrent);

			LogDutInjectionValuesDc(dcChannelSinglePhase, dcChannelSinglePhase, dcChannelSinglePhase);
			dcGeneratorSinglePhase.SetParameters(dcGeneratorChannel, dcChannelSinglePhase);
			generatorOutputSwitch.SetOutputOn(dcGeneratorChannel, true);
			System.Threading.Thread.Sleep((int)dcGeneratorSettleTimeMs);
		}

		/// <summary>
		/// Voltages are shown to two decimals, currents to four, and angles and frequency to one;
		/// each line repeats the shared frequency and current offset angle.
		/// </summary>
		private void LogDutInjectionValuesAc(AcChannel phaseA, AcChannel phaseB, AcChannel phaseC,
			double relativeCurrentAngle, double frequency)
		{
			System.Text.StringBuilder debugMessage = new System.Text.StringBuilder("DUT injection values:");
			debugMessage.Append("\n  Phase A=" + phaseA.Voltage.Amplitude.ToString("F2") + "V,\t "
				+ phaseA.Voltage.Angle.ToString("F1") + "°,\t " + phaseA.Current.Amplitude.ToString("F4") + "A, "
				+ frequency.ToString("F1") + "Hz, " + relativeCurrentAngle.ToString("F1") + "°");
			debugMessage.Append("\n  Phase B=" + phaseB.Voltage.Amplitude.ToString("F2") + "V,\t "
				+ phaseB.Voltage.Angle.ToString("F1") + "°,\t " + phaseB.Current.Amplitude.ToString("F4") + "A, "
				+ frequency.ToString("F1") + "Hz, " + relativeCurrentAngle.ToString("F1") + "°");
			debugMessage.Append("\n  Phase C=" + phaseC.Voltage.Amplitude.ToString("F2") + "V,\t "
				+ phaseC.Voltage.Angle.ToString("F1") + "°,\t " + phaseC.Current.Amplitude.ToString("F4") + "A, "
				+ frequency.ToString("F1") + "Hz, " + relativeCurrentAngle.ToString("F1") + "°");
			stepExecutionController.ReportExecutionEvent(StepExecutionControllerClass.StepExecutionReportTypes.Information,
				debugMessage.ToString());
		}

		/// <summary>
		/// Writes one line per phase with the DC voltage to two decimals and the current to four.
		/// </summary>
		private void LogDutInjectionValuesDc(DcChannel phaseA, DcChannel phaseB, DcChannel phaseC)
		{
			System.Text.StringBuilder debugMessage = new System.Text.StringBuilder("DUT injection values:");
			debugMessage.Append("\n  Phase A=" + phaseA.Voltage.ToString("F2") + "V,\t " + phaseA.Current.ToString("F4") + "A");
			debugMessage.Append("\n  Phase B=" + phaseB.Voltage.ToString("F2") + "V,\t " + phaseB.Current.ToString("F4") + "A");
			debugMessage.Append("\n  Phase C=" + phaseC.Voltage.ToString("F2") + "V,\t " + phaseC.Current.ToString("F4") + "A");
			stepExecutionController.ReportExecutionEvent(StepExecutionControllerClass.StepExecutionReportTypes.Information,
				debugMessage.ToString());
		}

		private Boolean ChannelIsAde7878FamilyCompatible()
		{
			// Indeed it is at present
			return true;
		}

		/// <summary>
		/// Writes zero to every gain, offset and phase register point of all three phases, whatever
		/// the phase selection, and then calls the DTS305 gain and offset write. Each Perform
		/// method calls it before its first measurement.
		/// </summary>
		private void ClearCurrentCalibration()
		{
			dut.SetAndWritePoint(dutPointVRmsGainA, 0);
			dut.SetAndWritePoint(dutPointVRmsGainB, 0);
			dut.SetAndWritePoint(dutPointVRmsGainC, 0);
			dut.SetAndWritePoint(dutPointIRmsGainA, 0);
			dut.SetAndWritePoint(dutPointIRmsGainB, 0);
			dut.SetAndWritePoint(dutPointIRmsGainC, 0);
			dut.SetAndWritePoint(dutPointWGainA, 0);
			dut.SetAndWritePoint(dutPointWGainB, 0);
			dut.SetAndWritePoint(dutPointWGainC, 0);
			dut.SetAndWritePoint(dutPointVarGainA, 0);
			dut.SetAndWritePoint(dutPointVarGainB, 0);
			dut.SetAndWritePoint(dutPointVarGainC, 0);
			dut.SetAndWritePoint(dutPointVRmsOsA, 0);
			dut.SetAndWritePoint(dutPointVRmsOsB, 0);
			dut.SetAndWritePoint(dutPointVRmsOsC, 0);
			dut.SetAndWritePoint(dutPointIRmsOsA, 0);
			dut.SetAndWritePoint(dutPointIRmsOsB, 0);
			dut.SetAndWritePoint(dutPointIRmsOsC, 0);
			dut.SetAndWritePoint(dutPointWosA, 0);
			dut.SetAndWritePoint(dutPointWosB, 0);
			dut.SetAndWritePoint(dutPointWosC, 0);
			dut.SetAndWritePoint(dutPointVarOsA, 0);
			dut.SetAndWritePoint(dutPointVarOsB, 0);
			dut.SetAndWritePoint(dutPointVarOsC, 0);
			dut.SetAndWritePoint(dutPointPhaseCalibrationA, 0);
			dut.SetAndWritePoint(dutPointPhaseCalibrationB, 0);
			dut.SetAndWritePoint(dutPointPhaseCalibrationC, 0);
			dts305Data.writeGainOffset();
		}

		/// <summary>
		/// Reads the current cycle time through the DTS305 object and the point and saves it, then
		/// writes the new value. RestoreOriginalMeasurementCycleTime reverses the change.
		/// </summary>
		private void SetMeasurementCycleTime(UInt32 cycleTimeMs)
		{
			dts305Data.readmeasurementcycletime();
			dut.ReadPointAndAssign(dutPointMeasurementCycleTime, out originalMeasurementCycleTime);
			dut.SetAndWritePoint(dutPointMeasurementCycleTime, (Int32)cycleTimeMs);
			dts305Data.writemeasurmenttime();
		}

		private void RestoreOriginalMeasurementCycleTime()
		{
			dut.SetAndWritePoint(dutPointMeasurementCycleTime, originalMeasurementCycleTime);
			dts305Data.writemeasurmenttime();
		}

		/// <summary>
		/// For each included phase, computes voltage and current gains from the measured values
		/// against the calibration values, and a power gain from the measured active power against
		/// their product. The VAR gain copies the W gain. With the negative flag, the voltage and
		/// current gains go to the Wos and VarOs points instead of the RMS gain points. Only point
		/// Values change here; writing happens separately.
		/// </summary>
		private void CalculateVIPQGainFactors(ThreePhaseMeasuredValueSetClass measuredValueSet,
			double calibrationVoltage, double calibrationCurrent,
			bool includePhaseA, bool includePhaseB, bool includePhaseC,
			bool useNegativeGainRegisters)
		{
			if (includePhaseA)
			{
				Int32 gainVrmsA = CalculateGainValue(measuredValueSet.PhaseA.LineNeutralVoltage, calibrationVoltage);
				Int32 gainIrmsA = CalculateGainValue(measuredValueSet.PhaseA.Current, calibrationCurrent);
				if (useNegativeGainRegisters)
				{
					dutPointWosA.Value = gainVrmsA;
					dutPointVarOsA.Value = gainIrmsA;
				}
				else
				{
					dutPointVRmsGainA.Value = gainVrmsA;
					dutPointIRmsGainA.Value = gainIrmsA;
				}
				// Example: 230 V and 5 A give an expected power of 1150, compared with the
				// measured active power.
				dutPointWGainA.Value = CalculateGainValue(measuredValueSet.PhaseA.ActivePower, calibrationVoltage * calibrationCurrent);
				dutPointVarGainA.Value = dutPointWGainA.Value;
			}

			if (includePhaseB)
			{
				Int32 gainVrmsB = CalculateGainValue(measuredValueSet.PhaseB.LineNeutralVoltage, calibrationVoltage);
				Int32 gainIrmsB = CalculateGainValue(measuredValueSet.PhaseB.Current, calibrationCurrent);
				if (useNegativeGainRegisters)
				{
					dutPointWosB.Value = gainVrmsB;
					dutPointVarOsB.Value = gainIrmsB;
				}
				else
				{
					dutPointVRmsGainB.Value = gainVrmsB;
					dutPointIRmsGainB.Value = gainIrmsB;
				}
				dutPointWGainB.Value = CalculateGainValue(measuredValueSet.PhaseB.ActivePower, calibrationVoltage * calibrationCurrent);
				dutPointVarGainB.Value = dutPointWGainB.Value;
			}

			if (includePhaseC)
			{
				Int32 gainVrmsC = CalculateGainValue(measuredValueSet.PhaseC.LineNeutralVoltage, calibrationVoltage);
				Int32 gainIrmsC = CalculateGainValue(measuredValueSet.PhaseC.Current, calibrationCurrent);
				if (useNegativeGainRegisters)
				{
					dutPointWosC.Value = gainVrmsC;
					dutPointVarOsC.Value = gainIrmsC;
				}
				else
				{
					dutPointVRmsGainC.Value = gainVrmsC;
					dutPointIRmsGainC.Value = gainIrmsC;
				}
				dutPointWGainC.Value = CalculateGainValue(measuredValueSet.PhaseC.ActivePower, calibrationVoltage * calibrationCurrent);
				dutPointVarGainC.Value = dutPointWGainC.Value;
			}
		}

		/// <summary>
		/// Returns round((expected/measured - 1) × 2^28). Example: expected 230 and measured 227.7
		/// give a ratio of 100/99 and a result of 2711469. On failure it reports an error and
		/// returns 1, 2 or 3, which callers store like any other gain.
		/// </summary>
		private Int32 CalculateGainValue(double measured, double expected)
		{
			// If the measured value is 0 then we can't divide
			if (measured == 0)
			{
				ReportExecutionError("An error occured while calculating a Gain Factor - the given measured value was 0.");
				return 1;
			}

			try
			{
				// The bounds are exclusive, so a ratio of exactly 1.5 is rejected. Within them the
				// result stays below 2^27, which is 134217728, in magnitude, so it fits in an
				// Int32.
				if ((expected / measured > 0.5) && (expected / measured < 1.5))
				{
					return Convert.ToInt32(Math.Round((expected / measured - 1) * System.Math.Pow(2, 28)));
				}
				else
				{
					ReportExecutionError("An error occured while calculating a Gain Factor - the \"expected/measured\" ratio was out of range.");
					return 2;
				}
			}
			catch (Exception e)
			{
				ReportExecutionError("An exception occured while calculating a Gain Factor. Details = " + e.Message);
				return 3;
			}
		}

		/// <summary>
		/// Copies the averaged per-crossing voltage and current into the offset points of the
		/// included phases. The cast keeps only the low 32 bits of the long value.
		/// </summary>
		private void SetVIOffsetFactors(ThreePhaseRawValueSetClass threePhaseRawValueSet,
			Boolean includePhaseA, Boolean includePhaseB, Boolean includePhaseC)
		{
			if (includePhaseA)
			{
				dutPointVRmsOsA.Value = (int)threePhaseRawValueSet.PhaseA.VoltageDivZX;
				dutPointIRmsOsA.Value = (int)threePhaseRawValueSet.PhaseA.CurrentDivZX;
			}

			if (includePhaseB)
			{
				dutPointVRmsOsB.Value = (int)threePhaseRawValueSet.PhaseB.VoltageDivZX;
				dutPointIRmsOsB.Value = (int)threePhaseRawValueSet.PhaseB.CurrentDivZX;
			}

			if (includePhaseC)
			{
				dutPointVRmsOsC.Value = (int)threePhaseRawValueSet.PhaseC.VoltageDivZX;
				dutPointIRmsOsC.Value = (int)threePhaseRawValueSet.PhaseC.CurrentDivZX;
			}
		}

		/// <summary>
		/// Rounds the per-crossing value to the nearest integer: 1000 over 3 gives 333. Math.Round
		/// rounds halves to even by default, so 1001 over 2 gives 500.
		/// </summary>
		private Int32 CalculateOffsetValue(Int64 rawValue, Int64 zxCount)
		{
			// If the zxCount value is 0 then we can't divide
			if (zxCount == 0)
			{
				ReportExecutionError("An error occured while calculating an Offset Factor - the given zero-crossing count was 0.");
				return 1;
			}

			return (Int32)Math.Round(rawValue / (double)zxCount);
		}

		/// <summary>
		/// Also writes the Wos and VarOs points, which carry the negative-step voltage and current
		/// gains, and finishes with one DTS305 gain and offset write.
		/// </summary>
		private void WriteVIPQGainFactorsToDevice()
		{
			dut.WritePoint(dutPointVRmsGainA);
			dut.WritePoint(dutPointVRmsGainB);
			dut.WritePoint(dutPointVRmsGainC);
			dut.WritePoint(dutPointIRmsGainA);
			dut.WritePoint(dutPointIRmsGainB);
			dut.WritePoint(dutPointIRmsGainC);
			dut.WritePoint(dutPointWGainA);
			dut.WritePoint(dutPointWGainB);
			dut.WritePoint(dutPointWGainC);
			dut.WritePoint(dutPointVarGainA);
			dut.WritePoint(dutPointVarGainB);
			dut.WritePoint(dutPointVarGainC);
			dut.WritePoint(dutPointWosA);
			dut.WritePoint(dutPointWosB);
			dut.WritePoint(dutPointWosC);
			dut.WritePoint(dutPointVarOsA);
			dut.WritePoint(dutPointVarOsB);
			dut.WritePoint(dutPointVarOsC);
			dts305Data.writeGainOffset();
		}

		/// <summary>
		/// Sends only the six RMS offset points, then the DTS305 gain and offset write, so the
		/// offsets take effect before the gain steps.
		/// </summary>
		private void WriteVIOffsetFactorsToDevice()
		{
			dut.WritePoint(dutPointVRmsOsA);
			dut.WritePoint(dutPointVRmsOsB);
			dut.WritePoint(dutPointVRmsOsC);
			dut.WritePoint(dutPointIRmsOsA);
			dut.WritePoint(dutPointIRmsOsB);
			dut.WritePoint(dutPointIRmsOsC);
			dts305Data.writeGainOffset();
		}

		#endregion Common methods

		#region Two Step Calculation Support Routines

		/// <summary>
		/// Computes phase factors for all three phases, whatever the phase selection. A phase whose
		/// unity raw power is zero gets 0 from the guard in CalculateFloatingPointPhaseFactor.
		/// </summary>
		private void CalculatePhaseCalibrationFactors()
		{
			double xPhCalA = CalculateFloatingPointPhaseFactor(
				lag60RawValueSet.PhaseA.ActivePower, unityPfRawValueSet.PhaseA.ActivePower, lag60RawValueSet.PhaseA.Frequency);
			double xPhCalB = CalculateFloatingPointPhaseFactor(
				lag60RawValueSet.PhaseB.ActivePower, unityPfRawValueSet.PhaseB.ActivePower, lag60RawValueSet.PhaseB.Frequency);
			double xPhCalC = CalculateFloatingPointPhaseFactor(
				lag60RawValueSet.PhaseC.ActivePower, unityPfRawValueSet.PhaseC.ActivePower, lag60RawValueSet.PhaseC.Frequency);

			// Convert.ToInt32 throws when a value is outside the Int32 range; a single failure
			// sets all three factors to zero and reports an error.
			try
			{
				dutPointPhaseCalibrationA.Value = Convert.ToInt32(xPhCalA);
				dutPointPhaseCalibrationB.Value = Convert.ToInt32(xPhCalB);
				dutPointPhaseCalibrationC.Value = Convert.ToInt32(xPhCalC);
			}
			catch (Exception e)
			{
				dutPointPhaseCalibrationA.Value = 0;
				dutPointPhaseCalibrationB.Value = 0;
				dutPointPhaseCalibrationC.Value = 0;
				ReportExecutionError("An exception occured while calculating a Phase Calibration Factor. Details = "
					+ e.Message);
			}
		}

		/// <summary>
		/// Example: unity power 1000, lag power 520 and frequency 5000 give a ratio of 0.04 and an
		/// angle error of about -1.3233°, which divided by 18000 is -7.35e-5. With the first listed
		/// model ID, ratio 0.04 picks 2.4E-6, and the result is round(-30.63), which is -31. With
		/// the default multiplier of 1 it rounds to 0.
		/// </summary>
		private double CalculateFloatingPointPhaseFactor(Int64 lagActivePower, Int64 nominalActivePower, Int64 frequency)
		{
			if (nominalActivePower == 0)
			{
				return 0;
			}

			// Compares the lagging power with half the unity power: a lagging power of exactly
			// half the unity power gives a ratio and an angle error of 0.
			double ratio = (lagActivePower - (nominalActivePower / 2.0)) / (nominalActivePower / 2.0);
			double AngError = -Math.Asin(ratio / Math.Sqrt(3)) * 180 / Math.PI;

			double multiplier;
			// The DTS305 model ID selects the scale multiplier; for the first listed model, the
			// sign of the ratio also chooses between two values.
			switch (dts305Data.MEAModelID)  // ADE7878 family specific
			{
				case 120758:
					multiplier = (ratio < 0) ? 1.2E-6 : 2.4E-6;
					break;
				case 120878:
					multiplier = 1e-12;
					break;
				default:
					multiplier = 1;
					break;
			}

			return Math.Round(AngError / (frequency * 360.0 / 100.0) * (1.0 / multiplier));
		}

		private void WritePhaseCalibrationFactorsToDevice()
		{
			dut.WritePoint(dutPointPhaseCalibrationA);
			dut.WritePoint(dutPointPhaseCalibrationB);
			dut.WritePoint(dutPointPhaseCalibrationC);
			dts305Data.writeGainOffset();
		}

		#endregion Two Step Calculation Support Routines

		/// <summary>
		/// Reports the message as an execution error and marks the run as failed, without stopping
		/// the calling sequence.
		/// </summary>
		private void ReportExecutionError(string message)
		{
			stepExecutionController.ReportExecutionEvent(StepExecutionControllerClass.StepExecutionReportTypes.ExecutionError, message);
			calibrationCompletedOk = false;
		}

		/// <summary>
		/// Sends the message as ordinary information with a "DEBUG: " prefix.
		/// </summary>
		private void LogDebugMessage(string message)
		{
			stepExecutionController.ReportExecutionEvent(
				StepExecutionControllerClass.StepExecutionReportTypes.Information, "DEBUG: " + message);
		}

		/// <summary>
		/// Takes the sample counts and the list of phase A samples from the argument, but the
		/// averages printed come from unityPfMeasuredValueSet and unityPfRawValueSet.
		/// </summary>
		private void DEBUG_LogBasicGainAveragedMeasuredAndRawValueSet(
				ThreePhaseAveragedMeasuredAndRawValueSetClass averagedMeasuredAndRawValueSet)
		{
			System.Text.StringBuilder debugMessage = new System.Text.StringBuilder("Averaging Result: Samples Accumlated/Total Samples Taken = "
				+ averagedMeasuredAndRawValueSet.SamplesAccumulated + "/" + averagedMeasuredAndRawValueSet.TotalSamplesTaken);
			debugMessage.Append("\n  Averages:");
			debugMessage.Append("\n    S_lnva=" + unityPfMeasuredValueSet.PhaseA.LineNeutralVoltage.ToString("F2")
				+ ", S_ia=" + unityPfMeasuredValueSet.PhaseA.Current.ToString("F4")
				+ ", S_pa=" + unityPfMeasuredValueSet.PhaseA.ActivePower.ToString("F2")
				+ ", V7758a/zxCounta=" + unityPfRawValueSet.PhaseA.VoltageDivZX
				+ ", I7758a/zxCounta=" + unityPfRawValueSet.PhaseA.CurrentDivZX
				+ ", P7758a/zxCounta=" + unityPfRawValueSet.PhaseA.ActivePowerDivZX
				+ ", Frqa=" + unityPfRawValueSet.PhaseA.Frequency);
			debugMessage.Append("\n    S_lnvb=" + unityPfMeasuredValueSet.PhaseB.LineNeutralVoltage.ToString("F2")
				+ ", S_ib=" + unityPfMeasuredValueSet.PhaseB.Current.ToString("F4")
				+ ", S_pb=" + unityPfMeasuredValueSet.PhaseB.ActivePower.ToString("F2")
				+ ", V7758b/zxCountb=" + unityPfRawValueSet.PhaseB.VoltageDivZX
				+ ", I7758b/zxCountb=" + unityPfRawValueSet.PhaseB.CurrentDivZX
				+ ", P7758b/zxCountb=" + unityPfRawValueSet.PhaseB.ActivePowerDivZX
				+ ", Frqb=" + unityPfRawValueSet.PhaseB.Frequency);
			debugMessage.Append("\n    S_lnvc=" + unityPfMeasuredValueSet.PhaseC.LineNeutralVoltage.ToString("F2")
				+ ", S_ic=" + unityPfMeasuredValueSet.PhaseC.Current.ToString("F4")
				+ ", S_pc=" + unityPfMeasuredValueSet.PhaseC.ActivePower.ToString("F2")
				+ ", V7758c/zxCountc=" + unityPfRawValueSet.PhaseC.VoltageDivZX
				+ ", I7758c/zxCountc=" + unityPfRawValueSet.PhaseC.CurrentDivZX
				+ ", P7758c/zxCountc=" + unityPfRawValueSet.PhaseC.ActivePowerDivZX
				+ ", Frqc=" + unityPfRawValueSet.PhaseC.Frequency);
			debugMessage.Append("\n  Included measured values for Phase A:");
			foreach (SinglePhaseMeasuredValueSetClass individualMeasuredValueSet in
				averagedMeasuredAndRawValueSet.IncludedPhaseAMeasuredValueSetList)
			{
				debugMessage.Append("\n    " + individualMeasuredValueSet.LineNeutralVoltage.ToString("F2")
					+ "\t" + individualMeasuredValueSet.Current.ToString("F4")
					+ "\t" + individualMeasuredValueSet.ActivePower.ToString("F2"));
			}
			LogDebugMessage(debugMessage.ToString());
		}

		/// <summary>
		/// Takes the sample counts and the phase A list from the argument, while the raw averages
		/// printed come from lag60RawValueSet.
		/// </summary>
		private void DEBUG_LogPhaseAveragedMeasuredAndRawValueSet(
				ThreePhaseAveragedMeasuredAndRawValueSetClass averagedMeasuredAndRawValueSet)
		{
			System.Text.StringBuilder debugMessage = new System.Text.StringBuilder("Averaging Result: Samples Accumlated/Total Samples Taken = "
				+ averagedMeasuredAndRawValueSet.SamplesAccumulated + "/" + averagedMeasuredAndRawValueSet.TotalSamplesTaken);
			debugMessage.Append("\n  Averages:");
			debugMessage.Append("\n    V7758a/zxCounta=" + lag60RawValueSet.PhaseA.VoltageDivZX
				+ ", I7758a/zxCounta=" + lag60RawValueSet.PhaseA.CurrentDivZX
				+ ", P7758a/zxCounta=" + lag60RawValueSet.PhaseA.ActivePowerDivZX
				+ ", Frqa=" + lag60RawValueSet.PhaseA.Frequency);
			debugMessage.Append("\n    V7758b/zxCountb=" + lag60RawValueSet.PhaseB.VoltageDivZX
				+ ", I7758b/zxCountb=" + lag60RawValueSet.PhaseB.CurrentDivZX
				+ ", P7758b/zxCountb=" + lag60RawValueSet.PhaseB.ActivePowerDivZX
				+ ", Frqb=" + lag60RawValueSet.PhaseB.Frequency);
			debugMessage.Append("\n    V7758c/zxCountc=" + lag60RawValueSet.PhaseC.VoltageDivZX
				+ ", I7758c/zxCountc=" + lag60RawValueSet.PhaseC.CurrentDivZX
				+ ", P7758c/zxCountc=" + lag60RawValueSet.PhaseC.ActivePowerDivZX
				+ ", Frqc=" + lag60RawValueSet.PhaseC.Frequency);
			debugMessage.Append("\n  Included measured values for Phase A:");
			foreach (SinglePhaseMeasuredValueSetClass individualMeasuredValueSet in
				averagedMeasuredAndRawValueSet.IncludedPhaseAMeasuredValueSetList)
			{
				debugMessage.Append("\n    " + individualMeasuredValueSet.LineNeutralVoltage.ToString("F2")
					+ "\t" + individualMeasuredValueSet.Current.ToString("F4")
					+ "\t" + individualMeasuredValueSet.ActivePower.ToString("F2"));
			}
			LogDebugMessage(debugMessage.ToString());
		}

		/// <summary>
		/// Every value printed comes from the argument: the counts, the averaged measured and raw
		/// sets, and the accepted phase A samples.
		/// </summary>
		private void DEBUG_LogAveragedMeasuredAndRawValueSet(
				ThreePhaseAveragedMeasuredAndRawValueSetClass averagedMeasuredAndRawValueSet)
		{
			ThreePhaseMeasuredValueSetClass averagedMeasuredValueSet = averagedMeasuredAndRawValueSet.ThreePhaseMeasuredValueSet;
			ThreePhaseRawValueSetClass averagedRawValueSet = averagedMeasuredAndRawValueSet.ThreePhaseRawValueSet;

			System.Text.StringBuilder debugMessage = new System.Text.StringBuilder("Averaging Result: Samples Accumlated/Total Samples Taken = "
				+ averagedMeasuredAndRawValueSet.SamplesAccumulated + "/" + averagedMeasuredAndRawValueSet.TotalSamplesTaken);
			debugMessage.Append("\n  Averages:");
			debugMessage.Append("\n    S_lnva=" + averagedMeasuredValueSet.PhaseA.LineNeutralVoltage.ToString("F2")
				+ ", S_ia=" + averagedMeasuredValueSet.PhaseA.Current.ToString("F4")
				+ ", S_pa=" + averagedMeasuredValueSet.PhaseA.ActivePower.ToString("F2")
				+ ", V7758a/zxCounta=" + averagedRawValueSet.PhaseA.VoltageDivZX
				+ ", I7758a/zxCounta=" + averagedRawValueSet.PhaseA.CurrentDivZX
				+ ", P7758a/zxCounta=" + averagedRawValueSet.PhaseA.ActivePowerDivZX
				+ ", Frqa=" + averagedRawValueSet.PhaseA.Frequency);
			debugMessage.Append("\n    S_lnvb=" + averagedMeasuredValueSet.PhaseB.LineNeutralVoltage.ToString("F2")
				+ ", S_ib=" + averagedMeasuredValueSet.PhaseB.Current.ToString("F4")
				+ ", S_pb=" + averagedMeasuredValueSet.PhaseB.ActivePower.ToString("F2")
				+ ", V7758b/zxCountb=" + averagedRawValueSet.PhaseB.VoltageDivZX
				+ ", I7758b/zxCountb=" + averagedRawValueSet.PhaseB.CurrentDivZX
				+ ", P7758b/zxCountb=" + averagedRawValueSet.PhaseB.ActivePowerDivZX
				+ ", Frqb=" + averagedRawValueSet.PhaseB.Frequency);
			debugMessage.Append("\n    S_lnvc=" + averagedMeasuredValueSet.PhaseC.LineNeutralVoltage.ToString("F2")
				+ ", S_ic=" + averagedMeasuredValueSet.PhaseC.Current.ToString("F4")
				+ ", S_pc=" + averagedMeasuredValueSet.PhaseC.ActivePower.ToString("F2")
				+ ", V7758c/zxCountc=" + averagedRawValueSet.PhaseC.VoltageDivZX
				+ ", I7758c/zxCountc=" + averagedRawValueSet.PhaseC.CurrentDivZX
				+ ", P7758c/zxCountc=" + averagedRawValueSet.PhaseC.ActivePowerDivZX
				+ ", Frqc=" + averagedRawValueSet.PhaseC.Frequency);
			debugMessage.Append("\n  Included measured values for Phase A:");
			foreach (SinglePhaseMeasuredValueSetClass individualMeasuredValueSet in
				averagedMeasuredAndRawValueSet.IncludedPhaseAMeasuredValueSetList)
			{
				debugMessage.Append("\n    " + individualMeasuredValueSet.LineNeutralVoltage.ToString("F2")
					+ "\t" + individualMeasuredValueSet.Current.ToString("F4")
					+ "\t" + individualMeasuredValueSet.ActivePower.ToString("F2"));
			}
			LogDebugMessage(debugMessage.ToString());
		}
	}
}
