/*
 * Writes one 32-bit value to a DTS305 DUT register at a fixed address. The constructor stores the
 * address and the raw value token. Execute parses the token only at run time, so a variable name
 * resolves to whatever the variable set holds at that moment. Execute then sends a single "Write
 * Reg32 Registers" command. A bad token or a nonzero response status becomes a step-error result
 * instead of an exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Linq;

namespace DtsTest2
{
	public class SetDutRegister32FunctionClass : ProgramStepClass
	{
		#region Constructors
		public SetDutRegister32FunctionClass(XElement programStepXElement) : base(programStepXElement)
		{
			ConfirmFunctionNameIsValid("setDutRegister32");

			XElement parameterListXElement = programStepXElement.FirstElement();

			Address = XmlConvert.ToUInt32(parameterListXElement.Element(XmlNamespacesClass.mns + "address").Value);
			// The string cast gives null when valueToken is absent.
			ValueToken = (string)parameterListXElement.Element(XmlNamespacesClass.mns + "valueToken");
		}
		#endregion

		#region Properties
		private UInt32 Address { get; set; }
		private string ValueToken { get; set; }
		#endregion

		#region ProgramStepClass Implmentation
		public override List<FunctionResultClass> Execute(StepExecutionControllerClass stepExecutionController)
		{
			// these varibles must be outside the try block so the function can return the errors to the caller
			List<FunctionResultClass> functionResultList = null;

			// This check sits outside the try block, so its exception propagates directly instead
			// of going through ThrowGeneralExecutionException.
			Dts305DutClass dts305Dut = stepExecutionController.Dut as Dts305DutClass;
			if (dts305Dut == null)
			{
				throw new DtsTest2Exception("Function Execution Error - Function = " + FunctionName + ". The DUT is not of type DTS305. Program Step = " + StepNumber.ToString() + ".");
			}

			// Builds a new Regex on each call and tests it against the stored token.
			bool ValueTokenMatchesRegex(string regexString)
			{
				Regex regex = new Regex(regexString);
				return regex.Match(ValueToken).Success;
			}

			// Reports the error and replaces the result list with a single error result, which the
			// caller then returns.
			void LogError(string errorMessage)
			{
				stepExecutionController.ReportExecutionEvent(StepExecutionControllerClass.StepExecutionReportTypes.ExecutionError, errorMessage);

				functionResultList = new List<FunctionResultClass>
				{
					new StepExecutionErrorResultClass("SetDutRegister32", StepNumber, stepExecutionController.CurrentSequenceNumber, errorMessage)
				};
			}

			try
			{
				// report the starting event
				stepExecutionController.ReportExecutionEvent(StepExecutionControllerClass.StepExecutionReportTypes.Information, string.Format("Register Address = {0}, ValueToken = {1}", Address, ValueToken));

				// This function is a bit unusual in that the variable is only looked up at execution time, not at set-up time
				// this is necessary because the Cache DUT function is designed to write into a variable that does not 
				// exist until after the file it came from is loaded.

				UInt32 valueToken = 0;
				// Once a pattern matches, the later checks are skipped, so their order sets
				// precedence. For example, "Abc1" is a variable, "3.7" is a decimal, "0x1F" is hex
				// and "432" is an integer.
				bool assigned = false;

				if (!assigned)
				{
					assigned = ValueTokenMatchesRegex("^[A-Za-z][A-Za-z0-9]*$");
					if (assigned)
					{
						// The token is looked up as a UInt32 variable in the variable set at
						// execution time.
						valueToken = stepExecutionController.VariableSet.Read<UInt32>(ValueToken);
					}
				}

				if (!assigned)
				{
					assigned = ValueTokenMatchesRegex(@"^[-+]?[0-9]+\.[0-9]*$");
					if (assigned)
					{
						// The token is a decimal with a point. It is parsed as a double, and
						// Convert.ToUInt32 then rounds it to the nearest integer, so "3.7" gives
						// 4. A negative value throws OverflowException, which reaches the general
						// catch.
						valueToken = Convert.ToUInt32(Convert.ToDouble(ValueToken));
					}
				}

				if (!assigned)
				{
					assigned = ValueTokenMatchesRegex(@"0x[0-9A-Fa-f]+$");
					if (assigned)
					{
						// Convert.ToUInt32 with base 16 accepts the "0x" prefix, so "0x1F" gives
						// 31.
						valueToken = Convert.ToUInt32(ValueToken, 16);
					}
				}

				if (!assigned)
				{
					assigned = ValueTokenMatchesRegex(@"^[-+]?[0-9]+$");
					if (assigned)
					{
						// Digits with an optional sign. "432" gives 432, but "-5" matches and then
						// Convert throws OverflowException.
						valueToken = Convert.ToUInt32(ValueToken);
					}
				}

				if (!assigned)
				{
					LogError("The Set DUT Register function Value Token of \"" + ValueToken + "\" is not legal and the function has not been executed. The Value Token must be either a variable name (e.g. \"Abc123\"), a floating point number (e.g. \"-3.14\"), a hex number (e.g. \"0x1F2343AB\"), or an integer (e.g. \"432\"");
					return functionResultList;
				}

				List<UInt32> dataValues = new List<UInt32> { valueToken };
				UInt32 responseStatus;
				List<UInt32> returnValues;
				// The single parsed value is sent as the data list together with Address.
				dts305Dut.Dts305Data.ExecuteDTSCommand("Write Reg32 Registers", 0x91000000u, Address, 0u, dataValues, true, 0u, 0u, out responseStatus, out returnValues);

				if (responseStatus != 0)
				{
					// A nonzero status is returned as an error result and does not throw.
					LogError(string.Format("The DTS305 Write Reg32 Command did not return a Response Status of zero. The returned value was {0}", responseStatus));
					return functionResultList;
				}
			}
			catch (Exception ex)
			{
				ThrowGeneralExecutionException(ex);
			}

			// On success the list is still null, so no results are returned.
			return functionResultList;
		}
		#endregion
	}
}
