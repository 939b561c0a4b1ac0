/*
 * Four test-program steps calibrate a DTS305 device under test through MeaAde7878Class:
 * three-phase AC, three-phase DC from a three-phase generator, three-phase DC from a single-phase
 * generator, and a two-step AC calibration. Each constructor reads its settings from the step's
 * first child element in the XmlNamespacesClass.mns namespace. Each Execute fetches the
 * instruments, checks that the DUT is a Dts305DutClass, wraps it in a MeaAde7878Class, sets its
 * point identifiers and then calls one calibration routine. A false result from that routine is
 * turned into a DtsTest2Exception, and a completed calibration returns null.
 */
using System;
using System.Xml;
using System.Xml.Linq;
using System.Collections.Generic;


namespace DtsTest2
{
    //=================================================================================================================
    public class CalibrateMeaAde7878Ac3PhaseFunctionClass : ProgramStepClass
    {
        /// <summary>
        /// Required in every AC step, unlike the two windows below, and always passed to the
        /// calibration routine.
        /// </summary>
        private CalibrationMeasurementWindowClass BasicGainMeasurementWindow;
        /// <summary>
        /// Stays null unless phaseMeasurementWindow is present, and is passed on unchanged, null
        /// included.
        /// </summary>
        private CalibrationMeasurementWindowClass PhaseMeasurementWindow;
        /// <summary>
        /// Read only when the phase window exists, so it is always null when PhaseMeasurementWindow
        /// is null.
        /// </summary>
        private CalibrationMeasurementWindowClass PhaseCompensatedGainMeasurementWindow;

        private uint MeterChannel { get; set; }
        private uint AcGeneratorChannel { get; set; }
        private double Frequency { get; set; }
        private uint AcGeneratorSettleTimeMs { get; set; }
        private uint MeterSettleTimeMs { get; set; }
        private bool IncludePhaseA { get; set; }
        private bool IncludePhaseB { get; set; }
        private bool IncludePhaseC { get; set; }
        private double PhaseAngleA { get; set; }
        private double PhaseAngleB { get; set; }
        private double PhaseAngleC { get; set; }

        //-----------------------------------------------------------------------------------------------------------

        public CalibrateMeaAde7878Ac3PhaseFunctionClass(XElement programStepXElement)
            : base(programStepXElement)
        {
            ConfirmFunctionNameIsValid("calibrateMeaAde7878Ac3Phase");
            // The required settings use .Value directly, so a missing element raises a
            // NullReferenceException, and XmlConvert rejects malformed text with a
            // FormatException.
            XElement commandDataXElement = programStepXElement.FirstElement();

            // This one node ID later selects both the generator and the output switchable
            // instrument in Execute.
            TestFrameNodeID = XmlConvert.ToUInt32(commandDataXElement.Attribute("testFrameAcGeneratorNodeID").Value);
            MeterChannel = XmlConvert.ToUInt32(commandDataXElement.Element(XmlNamespacesClass.mns + "meterChannel").Value);
            AcGeneratorChannel = XmlConvert.ToUInt32(commandDataXElement.Element(XmlNamespacesClass.mns + "acGeneratorChannel").Value);
            Frequency = XmlConvert.ToDouble(commandDataXElement.Element(XmlNamespacesClass.mns + "frequency").Value);
            // Settle times are whole milliseconds; XmlConvert.ToUInt32 rejects negative or
            // fractional text, and the frequency above is parsed with invariant formatting
            // whatever the machine culture.
            AcGeneratorSettleTimeMs = XmlConvert.ToUInt32(commandDataXElement.Element(XmlNamespacesClass.mns + "acGeneratorSettleTimeMs").Value);
            MeterSettleTimeMs = XmlConvert.ToUInt32(commandDataXElement.Element(XmlNamespacesClass.mns + "meterSettleTimeMs").Value);

            // includedPhases and all three of its children are required; XmlConvert.ToBoolean
            // accepts only true, false, 1 or 0.
            XElement includedPhasesXElement = commandDataXElement.Element(XmlNamespacesClass.mns + "includedPhases");
            IncludePhaseA = XmlConvert.ToBoolean(includedPhasesXElement.Element(XmlNamespacesClass.mns + "phaseA").Value);
            IncludePhaseB = XmlConvert.ToBoolean(includedPhasesXElement.Element(XmlNamespacesClass.mns + "phaseB").Value);
            IncludePhaseC = XmlConvert.ToBoolean(includedPhasesXElement.Element(XmlNamespacesClass.mns + "phaseC").Value);

            // - Basic Gain measurement window.
            XElement basicGainMeasurementWindowXElement = commandDataXElement.Element(XmlNamespacesClass.mns + "basicGainMeasurementWindow");
            BasicGainMeasurementWindow = CalibrationMeasurementWindowClass.GetMeasurementWindow(basicGainMeasurementWindowXElement);

            //  - Phase Calibration Angles.
            XElement phaseAnglesXElement = commandDataXElement.Element(XmlNamespacesClass.mns + "phaseAngles");
            // The phase angles are optional as a whole: without phaseAngles the defaults apply,
            // but once it is present all of phaseA, phaseB and phaseC must be given.
            if (phaseAnglesXElement == null)
            {
                // For MEA, phase A, B and C are normally 0, -120 and +120
                PhaseAngleA = 0.0;
                PhaseAngleB = -120.0;
                PhaseAngleC = 120.0;
            }
            else
            {
                // Parsed with XmlConvert, so a value such as -120.5 is read the same on any
                // culture.
                PhaseAngleA = XmlConvert.ToDouble(phaseAnglesXElement.Element(XmlNamespacesClass.mns + "phaseA").Value);
                PhaseAngleB = XmlConvert.ToDouble(phaseAnglesXElement.Element(XmlNamespacesClass.mns + "phaseB").Value);
                PhaseAngleC = XmlConvert.ToDouble(phaseAnglesXElement.Element(XmlNamespacesClass.mns + "phaseC").Value);
            }


            // - Phase measurement window.
            PhaseMeasurementWindow = null;
            // Both optional windows stay null unless their elements are found below; Execute
            // passes them to the calibration routine exactly as they are left here.
            PhaseCompensatedGainMeasurementWindow = null;
            XElement phaseMeasurementWindowXElement = commandDataXElement.Element(XmlNamespacesClass.mns + "phaseMeasurementWindow");
            if (phaseMeasurementWindowXElement != null)
            {
                // If this value is supplied the whole algorithm will be used.
                //     * Basic Gain Measurment will create a reference.
                //     * Phase will be measured and a value calculated.
                //     * Basic Gain Measurement will be re-measured to see the error caused by the phase angle calculation.
                PhaseMeasurementWindow = CalibrationMeasurementWindowClass.GetMeasurementWindow(phaseMeasurementWindowXElement);

                // - Phase Compensated Gain Measurement window.
                XElement phaseCompensatedGainMeasurementWindowXElement = commandDataXElement.Element(XmlNamespacesClass.mns + "phaseCompensatedGainMeasurementWindow");
                // phaseCompensatedGainMeasurementWindow is looked up only inside this branch, so
                // supplying it without phaseMeasurementWindow has no effect.
                if (phaseCompensatedGainMeasurementWindowXElement != null)
                {
                    // If both are supplied the whole algorithm will be used including the measurement of a phase error effect.
                    PhaseCompensatedGainMeasurementWindow = CalibrationMeasurementWindowClass.GetMeasurementWindow(phaseCompensatedGainMeasurementWindowXElement);
                }
            }
        }

        //-----------------------------------------------------------------------------------------------------------
        public override List<FunctionResultClass> Execute(StepExecutionControllerClass stepExecutionController)
        {
            // Updated before each cast so the InvalidCastException handler can name the instrument
            // whose cast failed.
            string instrumentName = "";
            try
            {
                // --- Test Frame Phase Compensating Instrument list.
                instrumentName = "AC Generator";
                // An unknown node ID throws KeyNotFoundException here, and an instrument that does
                // not implement IAcGenerator3Phase throws InvalidCastException.
                IAcGenerator3Phase gen3PhaseGenerator = (IAcGenerator3Phase)stepExecutionController.TestInstrumentDictionary[this.TestFrameNodeID.Value];
                // -- Test Frame Output Switchable Instrument list.
                instrumentName = "Output Switchable Instrument";
                // This reads the same dictionary entry as the generator and casts it to a second
                // interface, so the instrument at TestFrameNodeID must implement both
                // IAcGenerator3Phase and IOutputSwitchableGenerator.
                IOutputSwitchableGenerator outputSwitchableInstrument = (IOutputSwitchableGenerator)stepExecutionController.TestInstrumentDictionary[this.TestFrameNodeID.Value];


                //=======================================================================================================
                // Call the DTS305 Specific Calibration Function.
                Dts305DutClass dts305Dut = stepExecutionController.Dut as Dts305DutClass;
                // The DUT is checked after the instrument lookups, so a wrong node ID or
                // instrument type is reported before a wrong DUT type.
                if (dts305Dut == null)
                {
                    // Thrown inside the try block, so it reaches the general Exception handler and
                    // goes through ThrowGeneralExecutionException rather than leaving Execute
                    // directly.
                    throw new DtsTest2Exception("Function Execution Error - Function = " + this.FunctionName + ". The DUT is not of type DTS305. Program Step = " + this.StepNumber.ToString() + ".");
                }

                // A new wrapper is built on every Execute; SetPointIdentifiersForDts305 runs on it
                // before the calibration routine, which receives the generator settings, phase
                // flags, angles and all three windows.
                MeaAde7878Class mea = new MeaAde7878Class(dts305Dut, 0);

                //=======================================================================================================
                // - Call the set point identifier so they are correct for the DTS305.
                mea.SetPointIdentifiersForDts305();

                //=======================================================================================================
                // Pefrorm the 3 Phase AC calibration.
                if (!mea.PerformAc3PhaseCalibration(stepExecutionController, gen3PhaseGenerator, outputSwitchableInstrument, this.AcGeneratorChannel, this.Frequency,
                                                    this.AcGeneratorSettleTimeMs, this.MeterSettleTimeMs, this.IncludePhaseA, this.IncludePhaseB,
                                                    this.IncludePhaseC, this.PhaseAngleA, this.PhaseAngleB, this.PhaseAngleC, this.BasicGainMeasurementWindow,
                                                    this.PhaseMeasurementWindow, this.PhaseCompensatedGainMeasurementWindow))
                {
                    // An error occured.
                    throw new DtsTest2Exception("An error occurred during the calibration");
                }
            }
            catch (InvalidCastException icEx)
            {
                // Reached when either instrument cast fails; instrumentName says which one.
                ThrowBadInstrumentCastException(instrumentName, icEx);
            }
            catch (KeyNotFoundException knfEx)
            {
                // Reached when TestFrameNodeID is not a key of the instrument dictionary.
                ThrowBadFrameNodeIDException(this.TestFrameNodeID.Value, knfEx);
            }
            catch (ManualTestPauseException)
            {
                // Placed before the Exception handler, which would otherwise catch and wrap the
                // pause; here it propagates unchanged.
                throw;
            }
            catch (Exception ex)
            {
                // Handles everything else, including the DtsTest2Exceptions thrown in the try
                // block for a wrong DUT type or a failed calibration.
                ThrowGeneralExecutionException(ex);
            }
            // A completed calibration produces no result list.
            return null;
        }

    }

    //=================================================================================================================
    public class CalibrateMeaAde7878Dc3PhaseFunctionClass : ProgramStepClass
    {
        /// <summary>
        /// Required gain window, passed to the DC calibration together with the zero offset
        /// settings.
        /// </summary>
        private CalibrationMeasurementWindowClass GainMeasurementWindow;

        private uint MeterChannel { get; set; }
        private uint DcGeneratorChannel { get; set; }
        private uint DcGeneratorSettleTimeMs { get; set; }
        private uint MeterSettleTimeMs { get; set; }
        private Boolean IncludePhaseA { get; set; }
        private Boolean IncludePhaseB { get; set; }
        private Boolean IncludePhaseC { get; set; }
        private bool PerformNegativeGainCalibration { get; set; }
        public UInt32 ZeroOffsetMeasurmentWindowAveragingTimeMs { get; set; }
        public UInt32 ZeroOffsetMeasurmentWindowSampleRateMs { get; set; }

        //-----------------------------------------------------------------------------------------------------------

        public CalibrateMeaAde7878Dc3PhaseFunctionClass(XElement programStepXElement)
            : base(programStepXElement)
        {
            ConfirmFunctionNameIsValid("calibrateMeaAde7878Dc3Phase");
            XElement commandDataXElement = programStepXElement.FirstElement();

            // The attribute name differs from the AC step; the ID selects both the DC generator
            // and the output switchable instrument.
            TestFrameNodeID = XmlConvert.ToUInt32(commandDataXElement.Attribute("testFrameDcGeneratorNodeID").Value);
            MeterChannel = XmlConvert.ToUInt32(commandDataXElement.Element(XmlNamespacesClass.mns + "meterChannel").Value);
            DcGeneratorChannel = XmlConvert.ToUInt32(commandDataXElement.Element(XmlNamespacesClass.mns + "dcGeneratorChannel").Value);
            DcGeneratorSettleTimeMs = XmlConvert.ToUInt32(commandDataXElement.Element(XmlNamespacesClass.mns + "dcGeneratorSettleTimeMs").Value);
            MeterSettleTimeMs = XmlConvert.ToUInt32(commandDataXElement.Element(XmlNamespacesClass.mns + "meterSettleTimeMs").Value);

            // All three phase flags are required children of includedPhases, as in the AC step.
            XElement includedPhasesXElement = commandDataXElement.Element(XmlNamespacesClass.mns + "includedPhases");
            IncludePhaseA = XmlConvert.ToBoolean(includedPhasesXElement.Element(XmlNamespacesClass.mns + "phaseA").Value);
            IncludePhaseB = XmlConvert.ToBoolean(includedPhasesXElement.Element(XmlNamespacesClass.mns + "phaseB").Value);
            IncludePhaseC = XmlConvert.ToBoolean(includedPhasesXElement.Element(XmlNamespacesClass.mns + "phaseC").Value);

            // - Added negative gain calibration option.
            XElement performNegativeGainCalibrationXElement = commandDataXElement.Element(XmlNamespacesClass.mns + "performNegativeGainCalibration");
            // - This is a legacy option that is not provided in old test stand command files. Default is false.
            PerformNegativeGainCalibration = (performNegativeGainCalibrationXElement != null) && XmlConvert.ToBoolean(performNegativeGainCalibrationXElement.Value);

            // Get the zero offset measurement window.
            XElement zeroOffsetMeasurementWindowXElement = commandDataXElement.Element(XmlNamespacesClass.mns + "zeroOffsetMeasurementWindow");
            // zeroOffsetMeasurementWindow and its averagingTimeMs child are required; if either is
            // missing, a NullReferenceException is thrown.
            ZeroOffsetMeasurmentWindowAveragingTimeMs = XmlConvert.ToUInt32(zeroOffsetMeasurementWindowXElement.Element(
                                                                 XmlNamespacesClass.mns + "averagingTimeMs").Value);
            XElement sampleRateMsObject = zeroOffsetMeasurementWindowXElement.Element(XmlNamespacesClass.mns + "sampleRateMs");
            // sampleRateMs is optional: when it is missing the value is 100 ms; when present, the
            // explicit XElement-to-uint conversion parses it, e.g.
            // <sampleRateMs>250</sampleRateMs> gives 250.
            ZeroOffsetMeasurmentWindowSampleRateMs = (sampleRateMsObject == null) ? 100 : (uint)sampleRateMsObject;

            // Get the gain measurement window.
            XElement gainMeasurementWindowXElement = commandDataXElement.Element(XmlNamespacesClass.mns + "gainMeasurementWindow");
            GainMeasurementWindow = CalibrationMeasurementWindowClass.GetMeasurementWindow(gainMeasurementWindowXElement);
        }

        //-----------------------------------------------------------------------------------------------------------
        public override List<FunctionResultClass> Execute(StepExecutionControllerClass stepExecutionController)
        {
            string instrumentName = "";
            try
            {
                // --- Test Frame Phase Compensating Instrument list.
                instrumentName = "3-Phase DC Generator";
                // The cast is to IDcGenerator3Phase here, so a node holding only an AC generator
                // fails and is reported as the 3-Phase DC Generator.
                IDcGenerator3Phase gen3PhaseGenerator = (IDcGenerator3Phase)stepExecutionController.TestInstrumentDictionary[this.TestFrameNodeID.Value];
                // -- Test Frame Output Switchable Instrument list.
                instrumentName = "Output Switchable Instrument";
                // When both casts succeed, the two variables refer to the same instrument object.
                IOutputSwitchableGenerator outputSwitchableInstrument = (IOutputSwitchableGenerator)stepExecutionController.TestInstrumentDictionary[this.TestFrameNodeID.Value];

                //=======================================================================================================
                // Call the DTS305 Specific Calibration Function.
                Dts305DutClass dts305Dut = stepExecutionController.Dut as Dts305DutClass;
                if (dts305Dut == null)
                {
                    // As in the AC step, the general handler below catches this exception.
                    throw new DtsTest2Exception("Function Execution Error - Function = " + this.FunctionName + ". The DUT is not of type DTS305. Program Step = " + this.StepNumber.ToString() + ".");
                }

                // Same wrapper setup as the AC step; the DC routine also receives the negative
                // gain flag and the zero offset averaging time and sample rate.
                MeaAde7878Class mea = new MeaAde7878Class(dts305Dut, 0);

                //=======================================================================================================
                // - Call the set point identifier so they are correct for the DTS305.
                mea.SetPointIdentifiersForDts305();


                //=======================================================================================================
                // Pefrorm the 3 Phase DC calibration.
                if (!mea.PerformDc3PhaseCalibration(stepExecutionController, gen3PhaseGenerator, outputSwitchableInstrument, this.DcGeneratorChannel, this.DcGeneratorSettleTimeMs,
                                                    this.MeterSettleTimeMs, this.IncludePhaseA, this.IncludePhaseB, this.IncludePhaseC, this.PerformNegativeGainCalibration,
                                                    this.ZeroOffsetMeasurmentWindowAveragingTimeMs, this.ZeroOffsetMeasurmentWindowSampleRateMs, this.GainMeasurementWindow))
                {
                    // An error occured.
                    throw new DtsTest2Exception("An error occured during the calibration");
                }
            }
            catch (InvalidCastException icEx)
            {
                ThrowBadInstrumentCastException(instrumentName, icEx);
            }
            catch (KeyNotFoundException knfEx)
            {
                ThrowBadFrameNodeIDException(this.TestFrameNodeID.Value, knfEx);
            }
            catch (ManualTestPauseException)
            {
                // Kept ahead of the Exception handler so a manual pause is not wrapped.
                throw;
            }
            catch (Exception ex)
            {
                ThrowGeneralExecutionException(ex);
            }
            // A completed calibration produces no result list.
            return null;
        }
    }

    //=================================================================================================================
    public class CalibrateMeaAde7878Dc3PhaseUsingSinglePhaseGeneratorFunctionClass : ProgramStepClass
    {
        /// <summary>
        /// Required, with the same role as in the three-phase DC step.
        /// </summary>
        private CalibrationMeasurementWindowClass GainMeasurementWindow;

        private uint MeterChannel { get; set; }
        private uint DcGeneratorChannel { get; set; }
        private uint DcGeneratorSettleTimeMs { get; set; }
        private uint MeterSettleTimeMs { get; set; }
        private Boolean IncludePhaseA { get; set; }
        private Boolean IncludePhaseB { get; set; }
        private Boolean IncludePhaseC { get; set; }
        private bool PerformNegativeGainCalibration { get; set; }
        public UInt32 ZeroOffsetMeasurmentWindowAveragingTimeMs { get; set; }
        public UInt32 ZeroOffsetMeasurmentWindowSampleRateMs { get; set; }

        //-----------------------------------------------------------------------------------------------------------

        public CalibrateMeaAde7878Dc3PhaseUsingSinglePhaseGeneratorFunctionClass(XElement programStepXElement) :
            base(programStepXElement)
        {
            // Apart from the function name, parsing matches the three-phase DC step field for
            // field.
            ConfirmFunctionNameIsValid("calibrateMeaAde7878Dc3PhaseUsingSinglePhaseGenerator");
            XElement commandDataXElement = programStepXElement.FirstElement();

            TestFrameNodeID = XmlConvert.ToUInt32(commandDataXElement.Attribute("testFrameDcGeneratorNodeID").Value);
            MeterChannel = XmlConvert.ToUInt32(commandDataXElement.Element(XmlNamespacesClass.mns + "meterChannel").Value);
            DcGeneratorChannel = XmlConvert.ToUInt32(commandDataXElement.Element(XmlNamespacesClass.mns + "dcGeneratorChannel").Value);
            DcGeneratorSettleTimeMs = XmlConvert.ToUInt32(commandDataXElement.Element(XmlNamespacesClass.mns + "dcGeneratorSettleTimeMs").Value);
            MeterSettleTimeMs = XmlConvert.ToUInt32(commandDataXElement.Element(XmlNamespacesClass.mns + "meterSettleTimeMs").Value);

            XElement includedPhasesXElement = commandDataXElement.Element(XmlNamespacesClass.mns + "includedPhases");
            IncludePhaseA = XmlConvert.ToBoolean(includedPhasesXElement.Element(XmlNamespacesClass.mns + "phaseA").Value);
            IncludePhaseB = XmlConvert.ToBoolean(includedPhasesXElement.Element(XmlNamespacesClass.mns + "phaseB").Value);
            IncludePhaseC = XmlConvert.ToBoolean(includedPhasesXElement.Element(XmlNamespacesClass.mns + "phaseC").Value);

            // - Added negative gain calibration option.
            XElement performNegativeGainCalibrationXElement = commandDataXElement.Element(XmlNamespacesClass.mns + "performNegativeGainCalibration");
            // - This is a legacy option that is not provided in old test stand command files. Default is false.
            PerformNegativeGainCalibration = (performNegativeGainCalibrationXElement != null) && XmlConvert.ToBoolean(performNegativeGainCalibrationXElement.Value);

            // Get the zero offset measurement window.
            XElement zeroOffsetMeasurementWindowXElement = commandDataXElement.Element(XmlNamespacesClass.mns + "zeroOffsetMeasurementWindow");
            ZeroOffsetMeasurmentWindowAveragingTimeMs = XmlConvert.ToUInt32(zeroOffsetMeasurementWindowXElement.Element(
                                                                 XmlNamespacesClass.mns + "averagingTimeMs").Value);
            XElement sampleRateMsObject = zeroOffsetMeasurementWindowXElement.Element(XmlNamespacesClass.mns + "sampleRateMs");
            // Same default as the three-phase DC step: 100 ms when sampleRateMs is absent.
            ZeroOffsetMeasurmentWindowSampleRateMs = (sampleRateMsObject == null) ? 100 : (uint)sampleRateMsObject;

            // Get the gain measurement window.
            XElement gainMeasurementWindowXElement = commandDataXElement.Element(XmlNamespacesClass.mns + "gainMeasurementWindow");
            GainMeasurementWindow = CalibrationMeasurementWindowClass.GetMeasurementWindow(gainMeasurementWindowXElement);
        }

        //-----------------------------------------------------------------------------------------------------------
        public override List<FunctionResultClass> Execute(StepExecutionControllerClass stepExecutionController)
        {
            string instrumentName = "";
            try
            {
                // --- Test Frame Phase Compensating Instrument list.
                instrumentName = "Single Phase DC Generator";
                // This is the only difference in Execute from the three-phase DC step: the
                // instrument is cast to the single-phase IDcGenerator and later passed to
                // PerformDc3PhaseCalibrationUsingSinglePhaseGenerator.
                IDcGenerator dcGenerator = (IDcGenerator)stepExecutionController.TestInstrumentDictionary[this.TestFrameNodeID.Value];
                // -- Test Frame Output Switchable Instrument list.
                instrumentName = "Output Switchable Instrument";
                // Same node ID, so the single-phase generator object must also implement
                // IOutputSwitchableGenerator.
                IOutputSwitchableGenerator outputSwitchableInstrument = (IOutputSwitchableGenerator)stepExecutionController.TestInstrumentDictionary[this.TestFrameNodeID.Value];

                //=======================================================================================================
                // Call the DTS305 Specific Calibration Function.
                Dts305DutClass dts305Dut = stepExecutionController.Dut as Dts305DutClass;
                if (dts305Dut == null)
                {
                    throw new DtsTest2Exception("Function Execution Error - Function = " + this.FunctionName + ". The DUT is not of type DTS305. Program Step = " + this.StepNumber.ToString() + ".");
                }

                MeaAde7878Class mea = new MeaAde7878Class(dts305Dut, 0);

                //=======================================================================================================
                // - Call the set point identifier so they are correct for the DTS305.
                mea.SetPointIdentifiersForDts305();


                //=======================================================================================================
                // Pefrorm the 3 Phase DC calibration.
                if (!mea.PerformDc3PhaseCalibrationUsingSinglePhaseGenerator(stepExecutionController, dcGenerator, outputSwitchableInstrument, this.DcGeneratorChannel, this.DcGeneratorSettleTimeMs,
                                                    this.MeterSettleTimeMs, this.IncludePhaseA, this.IncludePhaseB, this.IncludePhaseC, this.PerformNegativeGainCalibration,
                                                    this.ZeroOffsetMeasurmentWindowAveragingTimeMs, this.ZeroOffsetMeasurmentWindowSampleRateMs, this.GainMeasurementWindow))
                {
                    // An error occured.
                    throw new DtsTest2Exception("An error occured during the calibration");
                }
            }
            catch (InvalidCastException icEx)
            {
                ThrowBadInstrumentCastException(instrumentName, icEx);
            }
            catch (KeyNotFoundException knfEx)
            {
                ThrowBadFrameNodeIDException(this.TestFrameNodeID.Value, knfEx);
            }
            catch (ManualTestPauseException)
            {
                // Rethrown before the general handler can wrap it.
                throw;
            }
            catch (Exception ex)
            {
                ThrowGeneralExecutionException(ex);
            }
            return null;
        }
    }

    //=================================================================================================================
    public class CalibrateMeaAde7878Steps2FunctionClass : ProgramStepClass
    {
        /// <summary>
        /// Zero when acGeneratorChannel is absent.
        /// </summary>
        private uint AcGeneratorChannel { get; set; }
        private uint AcGeneratorSettleTimeMs { get; set; }
        private double Frequency { get; set; }
        /// <summary>
        /// The four fractions default to 0.0 when their elements are absent; each is passed
        /// unchanged to PerformTwoStepAcCalibration.
        /// </summary>
        private double HighVoltageFraction { get; set; }
        private double HighCurrentFraction { get; set; }
        private double LowVoltageFraction { get; set; }
        private double LowCurrentFraction { get; set; }
        private uint MeasurementCycles { get; set; }
        private uint MeasurementCyclePollTimeMs { get; set; }

        //-----------------------------------------------------------------------------------------------------------
        public CalibrateMeaAde7878Steps2FunctionClass(XElement programStepXElement)
            : base(programStepXElement)
        {
            ConfirmFunctionNameIsValid("calibrateMeaAde7878Steps2");

            XElement commandDataXElement = programStepXElement.FirstElement();

            // Uses the AC generator attribute name, like the three-phase AC step.
            TestFrameNodeID = XmlConvert.ToUInt32(commandDataXElement.Attribute("testFrameAcGeneratorNodeID").Value);

            // Note that the acGeneratorChannel and the voltage/current fractions do not occur in the specific function file.
            // As such, if they don't occur their value is set to zero which is indicative of the assumption that only one AC channel is available.
            AcGeneratorChannel = (uint?)commandDataXElement.Element(XmlNamespacesClass.mns + "acGeneratorChannel") ?? 0;

            // The High and Low Fractions are set to zero if not supplied in the specific function file.
            HighVoltageFraction = (double?)commandDataXElement.Element(XmlNamespacesClass.mns + "highVoltageFraction") ?? 0.0;
            // Casting an XElement to double? yields null for a missing element, so ?? supplies
            // 0.0; an element that is present but not numeric still throws FormatException.
            HighCurrentFraction = (double?)commandDataXElement.Element(XmlNamespacesClass.mns + "highCurrentFraction") ?? 0.0;
            LowVoltageFraction = (double?)commandDataXElement.Element(XmlNamespacesClass.mns + "lowVoltageFraction") ?? 0.0;
            LowCurrentFraction = (double?)commandDataXElement.Element(XmlNamespacesClass.mns + "lowCurrentFraction") ?? 0.0;

            // Unlike the channel and the fractions, the settle time and frequency are required.
            AcGeneratorSettleTimeMs = XmlConvert.ToUInt32(commandDataXElement.Element(XmlNamespacesClass.mns + "acGeneratorSettleTimeMs").Value);
            Frequency = XmlConvert.ToDouble(commandDataXElement.Element(XmlNamespacesClass.mns + "frequency").Value);

            // debugVariables and both of its children are required; their values are passed to the
            // two-step calibration as the cycle count and the poll time.
            XElement debugVariablesXElement = commandDataXElement.Element(XmlNamespacesClass.mns + "debugVariables");
            MeasurementCycles = XmlConvert.ToUInt32(debugVariablesXElement.Element(XmlNamespacesClass.mns + "measurementCycles").Value);
            MeasurementCyclePollTimeMs = XmlConvert.ToUInt32(debugVariablesXElement.Element(XmlNamespacesClass.mns + "measurementCyclePollTimeMs").Value);

        }

        //-----------------------------------------------------------------------------------------------------------
        public override List<FunctionResultClass> Execute(StepExecutionControllerClass stepExecutionController)
        {
            string instrumentName = "";

            try
            {
                // --- Test Frame Phase Compensating Instrument list.
                instrumentName = "AC Generator";
                // The same interfaces are taken from the node as in the three-phase AC step.
                IAcGenerator3Phase gen3PhaseGenerator = (IAcGenerator3Phase)stepExecutionController.TestInstrumentDictionary[this.TestFrameNodeID.Value];
                // -- Test Frame Output Switchable Instrument list.
                instrumentName = "Output Switchable Instrument";
                IOutputSwitchableGenerator outputSwitchableInstrument = (IOutputSwitchableGenerator)stepExecutionController.TestInstrumentDictionary[this.TestFrameNodeID.Value];

                //=======================================================================================================
                // Call the DTS305 Specific Calibration Function.
                Dts305DutClass dts305Dut = stepExecutionController.Dut as Dts305DutClass;
                if (dts305Dut == null)
                {
                    throw new DtsTest2Exception("Function Execution Error - Function = " + this.FunctionName + ". The DUT is not of type DTS305. Program Step = " + this.StepNumber.ToString() + ".");
                }

                MeaAde7878Class mea = new MeaAde7878Class(dts305Dut, 0);

                //=======================================================================================================
                // - Call the set point identifier so they are correct for the DTS305.
                mea.SetPointIdentifiersForDts305();

                //=======================================================================================================
                // Pefrorm the Two Step AC calibration.
                if (!mea.PerformTwoStepAcCalibration(stepExecutionController, gen3PhaseGenerator, outputSwitchableInstrument, this.AcGeneratorChannel, this.AcGeneratorSettleTimeMs, this.Frequency,
                                                this.HighVoltageFraction, this.HighCurrentFraction, this.LowVoltageFraction, this.LowCurrentFraction, this.MeasurementCycles, this.MeasurementCyclePollTimeMs))
                {
                    // An error occured.
                    throw new DtsTest2Exception("An error occured during the calibration");
                }

            }
            catch (InvalidCastException icEx)
            {
                ThrowBadInstrumentCastException(instrumentName, icEx);
            }
            catch (KeyNotFoundException knfEx)
            {
                ThrowBadFrameNodeIDException(this.TestFrameNodeID.Value, knfEx);
            }
            catch (ManualTestPauseException)
            {
                throw;
            }
            catch (Exception ex)
            {
                ThrowGeneralExecutionException(ex);
            }
            // A completed calibration produces no result list.
            return null;
        }

    }
}
