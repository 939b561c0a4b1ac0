/*
 * Builds a program step from its XML parameter list and, when run, sets the voltage for one
 * channel of a DUT power supply instrument. The constructor reads the node ID, channel and
 * voltage. Execute looks the instrument up by node ID, casts it to IDutPowerSupply and passes
 * channel and voltage on. A missing node ID, a wrong instrument type or any other exception goes
 * to a base-class helper, and the step returns no results.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Linq;

namespace DtsTest2
{
	public class SetDutPowerSupplyFunctionClass : ProgramStepClass
	{
		#region Constructors
		public SetDutPowerSupplyFunctionClass(XElement programStepXElement) : base(programStepXElement)
		{
			ConfirmFunctionNameIsValid("setDutPowerSupply");

			XElement parameterListXElement = programStepXElement.FirstElement();

			TestFrameNodeID = XmlConvert.ToUInt32(parameterListXElement.Attribute("testFrameNodeID").Value);
			// The nullable cast yields null when the channel element is absent, so the channel
			// defaults to 0.
			Channel = (UInt32?)parameterListXElement.Element(XmlNamespacesClass.mns + "channel") ?? 0;
			Voltage = new LoopOverridableDouble(parameterListXElement, "voltage");
		}
		#endregion

		#region Properties
		private UInt32 Channel { get; set; }
		private LoopOverridableDouble Voltage { get; set; }
		#endregion

		#region ProgramStepClass Implmentation
		public override List<FunctionResultClass> Execute(StepExecutionControllerClass stepExecutionController)
		{
			try
			{
				IDutPowerSupply dutPowerSupply = (IDutPowerSupply)stepExecutionController.TestInstrumentDictionary[TestFrameNodeID.Value];

				// Voltage.Value is read here at execution time, not in the constructor.
				dutPowerSupply.SetParameters(Channel, Voltage.Value);
			}
			catch (InvalidCastException ex)
			{
				ThrowBadInstrumentCastException("DUT Power Supply", ex);
			}
			catch (KeyNotFoundException ex)
			{
				ThrowBadFrameNodeIDException(TestFrameNodeID.Value, ex);
			}
			catch (ManualTestPauseException)
			{
				// this is a special exception we want to pass right through
				throw;
			}
			catch (Exception ex)
			{
				ThrowGeneralExecutionException(ex);
			}

			return null;
		}
		#endregion
	}
}
