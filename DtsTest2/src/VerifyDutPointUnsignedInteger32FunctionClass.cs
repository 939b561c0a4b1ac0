/*
 * Parses a verifyDutPointUnsignedInteger32 step definition, then at run time reads one 32-bit
 * unsigned point from the device under test and passes only if it exactly equals the expected
 * value. There is no tolerance, loop override or zero clamping. The constructor prepares a
 * reusable DutClass.PointUInt32, and Execute fills it through the controller's Dut before
 * returning a list holding one integer result.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Xml;

namespace DtsTest2
{
  /// <summary>
  /// A program sequence step in which a discrete point in a device under test is read and checked against an expected 32bit unsigned integer value.
  /// </summary>
 public class VerifyDutPointUnsignedInteger32FunctionClass : ProgramStepClass
  {
    #region Constructors

    public VerifyDutPointUnsignedInteger32FunctionClass(XElement programStepXElement)
      : base(programStepXElement)
    {
      // This one instance receives the point's name, ID and ID data type here, and ReadPoint fills
      // its Value on each Execute.
      dutPoint = new DutClass.PointUInt32();

      // Ceck that this is a verifyDutPointUnsignedInteger32 function
      ConfirmFunctionNameIsValid("verifyDutPointUnsignedInteger32");

      #region Extract data from parameters xml element
      XElement function = programStepXElement.FirstElement();

      XAttribute xAttribute = function.Attribute("excludeResultFromPrintedReport");
      ExcludeResultFromPrintedReport = (xAttribute == null) ? false : XmlConvert.ToBoolean(xAttribute.Value);

      xAttribute = function.Attribute("pauseExecutionOnFailure");
      PauseExecutionOnFailure = (xAttribute == null) ? false : XmlConvert.ToBoolean(xAttribute.Value);

      dutPoint.Name = (string)function.Element(XmlNamespacesClass.mns + "pointName");
      dutPoint.ID = (string)function.Element(XmlNamespacesClass.mns + "pointID");
      // A missing dataType attribute makes .Value throw; an unrecognised value leaves IDDataType
      // as the new PointUInt32 set it.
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
      // XmlConvert.ToUInt32 throws on negative numbers, on fractions and on values above
      // 4294967295.
      ExpectedValue = XmlConvert.ToUInt32(function.Element(XmlNamespacesClass.mns + "expectedValue").Value);
      
      // Uses an integer display format, unlike the decimal format used by the analog steps.
      preferredValueDisplayFormat = new IntegerValueDisplayFormatClass(function.Element(XmlNamespacesClass.mns + "preferredValueDisplayFormat"));
      #endregion
    }
    #endregion

    #region Methods

    /// <summary>
    /// Executes the function, compares the result to the expected value and returns the result
    /// </summary>
    /// <param name="stepExecutionController">The current environment</param>
    public override List<FunctionResultClass> Execute(StepExecutionControllerClass stepExecutionController)
    {
      // Read the DUT point 
      stepExecutionController.Dut.ReadPoint(dutPoint);
      // Valid only after ReadPoint has run on the same dutPoint.
      uint actualValue = dutPoint.Value;
      
      // Check the result of reading the point agains the desired/expected result
      bool resultHasPassedTest = (actualValue == ExpectedValue);

      #region Return the result
      return
         new List<FunctionResultClass>()
         {new DutPointVerificationResultIntegerClass(this.TestDescriptor,
                                             dutPoint.Name,
                                             dutPoint.ID,
                                             this.StepNumber,
                                             stepExecutionController.CurrentSequenceNumber,
                                             resultHasPassedTest,
                                             this.ExpectedValue,
                                             actualValue,
                                             preferredValueDisplayFormat,
                                             this.ExcludeResultFromPrintedReport)};
      #endregion
    }
    #endregion

    #region Properties
    private string TestDescriptor { get; set; }
    /// <summary>
    /// Public and settable, and Execute reads it on each run, so a change made after construction
    /// affects the next execution.
    /// </summary>
    public uint ExpectedValue { get; set; }

    #endregion

    #region Internal commands and queries

    private DutClass.PointUInt32 dutPoint;
    private IntegerValueDisplayFormatClass preferredValueDisplayFormat;
    #endregion
  }
}
