/*
 * Reads a verifyDutOutputAnalog step definition from XML, then at run time measures a voltage or
 * current on an instrument channel and judges it against an expected value as a percentage of the
 * nominal maximum. The constructor parses every setting once and stores it in private properties.
 * Execute uses only those stored settings, plus the instruments and sequence number held by the
 * step execution controller. The nested TransducerClass converts each raw reading into the value
 * of the reported transducer port before it is compared. Execute returns a list holding one result
 * built from the expected value, the reported value and the error figures.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Xml;

namespace DtsTest2
{
  /// <summary>
  /// A program sequence step in which a discrete point in a device under test is checked using measurement of an electrical analog output value.
  /// </summary>
  public class VerifyDutOutputAnalogFunctionClass : ProgramStepClass
  {
    /// <summary>
    /// Decides whether Execute treats the instrument as an IVoltmeter or as an IAmmeter.
    /// </summary>
    private enum OutputTypes { Voltage,
                               Current }
    
    #region Constructors

    /// <summary>
    /// XmlConvert throws on malformed numbers or booleans, and a missing nominalMaxValue,
    /// tolerancePercentage or testFrameNodeID makes the .Value access throw, so a bad definition
    /// fails here rather than during execution.
    /// </summary>
    public VerifyDutOutputAnalogFunctionClass(XElement programStepXElement)
      : base(programStepXElement)
    {
      // Check that this is a verifyDutOutputAnalog function
      ConfirmFunctionNameIsValid("verifyDutOutputAnalog");

      #region Extract data from parameters xml element
      XElement function = programStepXElement.FirstElement();
            
      // This ID is the key used in Execute to look up the instrument in TestInstrumentDictionary.
      TestFrameNodeID = XmlConvert.ToUInt32(function.Attribute("testFrameNodeID").Value);

      XAttribute xAttribute = function.Attribute("excludeResultFromPrintedReport");
      // An absent attribute means false; the same rule applies to pauseExecutionOnFailure below.
      ExcludeResultFromPrintedReport = (xAttribute == null) ? false : XmlConvert.ToBoolean(xAttribute.Value);

      xAttribute = function.Attribute("pauseExecutionOnFailure");
      PauseExecutionOnFailure = (xAttribute == null) ? false : XmlConvert.ToBoolean(xAttribute.Value);

      TestDescriptor = (string)function.Element(XmlNamespacesClass.mns + "testDescriptor");
      
      OutputName = (string)function.Element(XmlNamespacesClass.mns + "outputName");
      PointID = (string)function.Element(XmlNamespacesClass.mns + "pointID");

      string outputtype = (string)function.Element(XmlNamespacesClass.mns + "outputType");
      // Any text other than exactly "Voltage" or "Current", including a missing element (null),
      // matches no case and leaves OutputType at its default, Voltage.
      switch (outputtype)
      {
        case "Voltage":
          OutputType = OutputTypes.Voltage;
          break;
        case "Current":
          OutputType = OutputTypes.Current;
          break;
      }

      NominalMaxValue = XmlConvert.ToDouble(function.Element(XmlNamespacesClass.mns + "nominalMaxValue").Value);
      LoopOverridableExpectedValue = new LoopOverridableDouble(function, "expectedValue");
      TolerancePercentage = XmlConvert.ToDouble(function.Element(XmlNamespacesClass.mns + "tolerancePercentage").Value);

      Transducer = new TransducerClass(function.Element(XmlNamespacesClass.mns + "transducer"));

      XElement loopValueTransformXElement = function.Element(XmlNamespacesClass.mns + "loopValueTransform");
      // The linear transform is read only when the loop value is used and the element exists;
      // otherwise multiplier 1 and offset 0 make the transform in Execute leave the value
      // unchanged.
      if (LoopOverridableExpectedValue.UseLoopValue && loopValueTransformXElement != null)
      {
        XElement transform = loopValueTransformXElement.Element(XmlNamespacesClass.mns + "loopValueTransformLinear");
        LoopValueTransformLinearMultiplier = XmlConvert.ToDouble(transform.Element(XmlNamespacesClass.mns + "multiplier").Value);
        LoopValueTransformLinearOffset = XmlConvert.ToDouble(transform.Element(XmlNamespacesClass.mns + "offset").Value);
      }
      else
      {
        LoopValueTransformLinearMultiplier = (double)1.0;
        LoopValueTransformLinearOffset = (double)0.0;
      }

      XElement measurementInstrumentChannelXElement = function.Element(XmlNamespacesClass.mns + "measurementInstrumentChannel");
      if (measurementInstrumentChannelXElement != null) 
      {
        MeasurementInstrumentChannel = XmlConvert.ToUInt32(measurementInstrumentChannelXElement.Value);
      }
      else
      {
        // A channel is mandatory because Execute passes it to GetCurrentValue on the instrument.
        throw new DtsTest2Exception("Function VerifyDutOutputAnalog definition error. A Measurement Instrument Channel is not specified.");
      }

      preferredValueDisplayFormat = new DecimalValueDisplayFormatClass(function.Element(XmlNamespacesClass.mns + "preferredValueDisplayFormat"));
      #endregion
    }
    #endregion

    #region Methods

    /// <summary>
    /// Executes the function, compares the results to the expected values and returns the result
    /// </summary>
    /// <param name="stepExecutionController">The current environment</param>
    public override List<FunctionResultClass> Execute(StepExecutionControllerClass stepExecutionController)
    {
      double expectedValue;
      if(LoopOverridableExpectedValue.UseLoopValue)
      {
        // Example: a loop value of 4 with multiplier 2.5 and offset 1 gives an expected value of 4
        // × 2.5 + 1 = 11.
        expectedValue = (LoopOverridableExpectedValue.Value * LoopValueTransformLinearMultiplier) + LoopValueTransformLinearOffset;
      }
      else
      {
        expectedValue = LoopOverridableExpectedValue.Value;
      }

      double measuredValue;
      if(OutputType == OutputTypes.Voltage)
      {
        // The dictionary indexer throws KeyNotFoundException if no instrument is registered for
        // the node ID, and the cast throws InvalidCastException if that instrument does not
        // implement the chosen interface.
        IVoltmeter voltmeter = (IVoltmeter)stepExecutionController.TestInstrumentDictionary[(uint)TestFrameNodeID];
        measuredValue = voltmeter.GetCurrentValue(MeasurementInstrumentChannel);
      }
      else
      {
        IAmmeter ammeter = (IAmmeter)stepExecutionController.TestInstrumentDictionary[(uint)TestFrameNodeID];
        measuredValue = ammeter.GetCurrentValue(MeasurementInstrumentChannel);
      }

      // The comparison uses the transducer's reported port value, not the raw reading.
      double reportedPortValue = Transducer.GetReportedPortValue(measuredValue);

      // VeltetoLib cannot reset the RMS voltmeter/ammeter display when the measurement has fallen to near zero so below a certain level the measurement will be forced to zero
      double minimumValue = NominalMaxValue * 0.000001;
      // Example: NominalMaxValue 10 gives a threshold of 0.00001, so an expected or reported value
      // of 0.000004 becomes exactly 0.
      if(Math.Abs(expectedValue) < minimumValue)
      {
        expectedValue = (double)0;
      }
      if(Math.Abs(reportedPortValue) < minimumValue)
      {
        reportedPortValue = (double)0;
      }

      // Compare the measured value with the expected/requested value
      double absoluteError = reportedPortValue - expectedValue;
      // When expectedValue is zero, including after clamping, this division gives an infinite
      // result, or NaN if the error is also zero; relativeError is only reported and does not
      // decide pass or fail.
      double relativeError = (absoluteError / expectedValue) * 100;
      double spanRelativeError = (absoluteError / NominalMaxValue) * 100;
      // Pass or fail depends only on the error as a percentage of the nominal span. Example:
      // nominal 10, expected 5, reported 5.08 gives a span error of 0.8%, which passes at a
      // tolerance of 1 even though the relative error is 1.6%.
      bool resultHasPassedTest = Math.Abs(spanRelativeError) <= TolerancePercentage;

      #region Return the result
	    // The result carries OutputName and PointID from the definition, together with the clamped
	    // values that were actually compared.
	    return
         new List<FunctionResultClass>()
         {new DutPointVerificationResultAnalogClass(this.TestDescriptor,
                                                    this.OutputName,
                                                    this.PointID,
                                                    this.StepNumber,
                                                    stepExecutionController.CurrentSequenceNumber,
                                                    resultHasPassedTest,
                                                    expectedValue,
                                                    this.TolerancePercentage,
                                                    this.NominalMaxValue,
                                                    reportedPortValue,
                                                    absoluteError,
                                                    relativeError,
                                                    spanRelativeError,
                                                    this.preferredValueDisplayFormat,
                                                    this.ExcludeResultFromPrintedReport)};
      #endregion
    }
    #endregion

    #region Properties
    private string TestDescriptor { get; set; }
    private string OutputName { get; set; }
    private string PointID { get; set; }
    private OutputTypes OutputType { get; set; }
    private double NominalMaxValue { get; set; }
    private LoopOverridableDouble LoopOverridableExpectedValue { get; set; }
    private double TolerancePercentage { get; set; }
    private TransducerClass Transducer { get; set; }
    private double LoopValueTransformLinearMultiplier { get; set; }
    private double LoopValueTransformLinearOffset { get; set; }
    private uint MeasurementInstrumentChannel { get; set; }

    #endregion

    #region Internal commands and queries

    /// <summary>
    /// Parsed from preferredValueDisplayFormat and passed unchanged into each result.
    /// </summary>
    private DecimalValueDisplayFormatClass preferredValueDisplayFormat;

    /// <summary>
    /// Holds which transducer port is reported and the linear transform between input and output,
    /// so that a measurement taken at the output can be reported as the input value.
    /// </summary>
    public class TransducerClass
    {
      private enum ReportedPorts { Input,
                                   Output }

      public TransducerClass(XElement transducerXElement)
      {
        XElement reportedPortXElement = transducerXElement.Element(XmlNamespacesClass.mns + "reportedPort");
        // Only the exact text "Input" selects Input; any other text selects Output, and a missing
        // reportedPort element makes .Value throw.
        ReportedPort = (reportedPortXElement.Value == "Input") ? ReportedPorts.Input : ReportedPorts.Output;

        XElement inputOutputTransformLinearXElement = transducerXElement.Element(XmlNamespacesClass.mns + "inputOutputTransformLinear");
        // Without a transform element, multiplier 1 and offset 0 make the Input case return the
        // measurement unchanged.
        if (inputOutputTransformLinearXElement == null) {
          InputOutputTransformLinearMultiplier = (double)1.0;
          InputOutputTransformLinearOffset = (double)0.0;
        }
        else
        {
          InputOutputTransformLinearMultiplier = XmlConvert.ToDouble(inputOutputTransformLinearXElement.Element(XmlNamespacesClass.mns + "multiplier").Value);
          InputOutputTransformLinearOffset = XmlConvert.ToDouble(inputOutputTransformLinearXElement.Element(XmlNamespacesClass.mns + "offset").Value);
        }
      }

      public double GetReportedPortValue(double measuredValue)
      {
        if(ReportedPort == ReportedPorts.Output)
        {
          return measuredValue;
        }
        else
        {
          // Inverts output = input × multiplier + offset. Example: multiplier 2, offset 0.5 and
          // measured 4.5 give (4.5 − 0.5) / 2 = 2.
          return (measuredValue - InputOutputTransformLinearOffset) / InputOutputTransformLinearMultiplier;
        }
      }
      
      private ReportedPorts ReportedPort { get; set; }
      private double InputOutputTransformLinearMultiplier { get; set; }
      private double InputOutputTransformLinearOffset { get; set; }
    }
    #endregion
  }
}
