/*
 * Parses a verifyDutPointAnalog step definition, then at run time reads one floating-point point
 * from the device under test and judges it against an expected value as a percentage of the
 * nominal maximum. The constructor fills a single DutClass.PointDouble with the point's name, ID
 * and ID data type. Execute hands that same object to the controller's Dut.ReadPoint on every run
 * and takes the value from it. The expected value and the pass/fail rule follow the same
 * loop-transform, zero-clamping and span-error steps, and the method returns a list holding one
 * result.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Xml;

namespace DtsTest2
{
  /// <summary>
  /// A program sequence step in which a discrete point in a device under test is read and checked against an expected analog value.
  /// </summary>
  public class VerifyDutPointAnalogFunctionClass : ProgramStepClass
  {
    #region Constructors

    public VerifyDutPointAnalogFunctionClass(XElement programStepXElement)
      : base(programStepXElement)
    {
      // Created before parsing so that the name, ID and ID data type can be set on it; the same
      // instance is reused on each Execute.
      dutPoint = new DutClass.PointDouble();
      
      // Ceck that this is a verifyDutPointAnalog function
      ConfirmFunctionNameIsValid("verifyDutPointAnalog");

      #region Extract data from parameters xml element
      XElement function = programStepXElement.FirstElement();

      XAttribute xAttribute = function.Attribute("excludeResultFromPrintedReport");
      ExcludeResultFromPrintedReport = (xAttribute == null) ? false : XmlConvert.ToBoolean(xAttribute.Value);

      xAttribute = function.Attribute("pauseExecutionOnFailure");
      PauseExecutionOnFailure = (xAttribute == null) ? false : XmlConvert.ToBoolean(xAttribute.Value);

      dutPoint.Name = (string)function.Element(XmlNamespacesClass.mns + "pointName");
      dutPoint.ID = (string)function.Element(XmlNamespacesClass.mns + "pointID");
      // The dataType attribute is required, so a missing pointID element or attribute makes .Value
      // throw; an unrecognised value leaves IDDataType as the new PointDouble set it.
      switch (function.Element(XmlNamespacesClass.mns + "pointID").Attribute("dataType").Value)
      {
        case "TagName":
          dutPoint.IDDataType = DutClass.PointIDDataTypes.TagName;
          break;
        case "ModbusRegisterDecimal":
          dutPoint.IDDataType = DutClass.PointIDDataTypes.ModbusRegisterDecimal;
          break;
        case "ModbusRegisterHex":
          dutPoint.IDDataType = DutClass.PointIDDataTypes.ModbusRegisterHex;
          break;
        default:
          break;
      }
      
      TestDescriptor = (string)function.Element(XmlNamespacesClass.mns + "testDescriptor");
      NominalMaxValue = XmlConvert.ToDouble(function.Element(XmlNamespacesClass.mns + "nominalMaxValue").Value);
      LoopOverridableExpectedValue = new LoopOverridableDouble(function, "expectedValue");
      TolerancePercentage = XmlConvert.ToDouble(function.Element(XmlNamespacesClass.mns + "tolerancePercentage").Value);

      XElement loopValueTransformXElement = function.Element(XmlNamespacesClass.mns + "loopValueTransform");
      // The transform is applied only when the loop value is used and the element is present;
      // otherwise multiplier 1 and offset 0 leave the value unchanged.
      if (LoopOverridableExpectedValue.UseLoopValue && loopValueTransformXElement != null)
      {
        XElement transform = loopValueTransformXElement.Element(XmlNamespacesClass.mns + "loopValueTransformLinear");
        LoopValueTransformLinearMultiplier = XmlConvert.ToDouble(transform.Element(XmlNamespacesClass.mns + "multiplier").Value);
        LoopVlaueTransformLinearOffset = XmlConvert.ToDouble(transform.Element(XmlNamespacesClass.mns + "offset").Value);
      }
      else
      {
        LoopValueTransformLinearMultiplier = (double)1.0;
        LoopVlaueTransformLinearOffset = (double)0.0;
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
        // Example: a loop value of 20 with multiplier 0.5 and offset −2 gives an expected value of
        // 8.
        expectedValue = (LoopOverridableExpectedValue.Value * LoopValueTransformLinearMultiplier) + LoopVlaueTransformLinearOffset;
      }
      else
      {
        expectedValue = LoopOverridableExpectedValue.Value;
      }

      // Read the DUT point 
      stepExecutionController.Dut.ReadPoint(dutPoint);
      // ReadPoint writes the value into dutPoint, so it must run before Value is read here.
      double actualValue = dutPoint.Value;

      // Below a certain level the values will be forced to zero
      double minimumValue = NominalMaxValue * 0.000001;
      // Example: with NominalMaxValue 1000 the threshold is 0.001, so a reading of 0.0004 is
      // treated as 0.
      if(Math.Abs(expectedValue) < minimumValue)
      {
        expectedValue = (double)0;
      }
      if(Math.Abs(actualValue) < minimumValue)
      {
        actualValue = (double)0;
      }

      // Compare the measured value with the expected/requested value
      double absoluteError = actualValue - expectedValue;
      // A zero expected value makes this infinite, or NaN if the actual value is also zero; it is
      // reported only and does not decide the result.
      double relativeError = (absoluteError / expectedValue) * 100;
      double spanRelativeError = (absoluteError / NominalMaxValue) * 100;
      // Example: nominal 1000, expected 500, actual 497 gives a span error of −0.3%, which passes
      // at a tolerance of 0.5.
      bool resultHasPassedTest = Math.Abs(spanRelativeError) <= TolerancePercentage;

      #region Return the result
      // Name and ID come from dutPoint, so the result identifies the device point that was read.
      return
         new List<FunctionResultClass>()
         {new DutPointVerificationResultAnalogClass(this.TestDescriptor,
                                                    dutPoint.Name,
                                                    dutPoint.ID,
                                                    this.StepNumber,
                                                    stepExecutionController.CurrentSequenceNumber,
                                                    resultHasPassedTest,
                                                    expectedValue,
                                                    this.TolerancePercentage,
                                                    this.NominalMaxValue,
                                                    actualValue,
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
    private double NominalMaxValue { get; set; }
    private LoopOverridableDouble LoopOverridableExpectedValue { get; set; }
    private double TolerancePercentage { get; set; }
    private double LoopValueTransformLinearMultiplier { get; set; }
    /// <summary>
    /// The offset that pairs with LoopValueTransformLinearMultiplier; its value is 0 unless a loop
    /// transform was read.
    /// </summary>
    private double LoopVlaueTransformLinearOffset { get; set; }
    #endregion

    #region Internal commands and queries

    private DutClass.PointDouble dutPoint;
    private DecimalValueDisplayFormatClass preferredValueDisplayFormat;
    #endregion
  }
}
