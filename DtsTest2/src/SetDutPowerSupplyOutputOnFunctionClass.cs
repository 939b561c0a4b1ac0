/*
 * Builds a program step that switches one output channel of a DUT power supply on or off. The
 * constructor reads the node ID, an optional channel and a required on/off flag from the parameter
 * list. Execute fetches the instrument by node ID, casts it to IDutPowerSupply and calls
 * SetOutputOn. Lookup and cast failures are passed to the matching base-class helpers, and the
 * step returns no results.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Linq;

namespace DtsTest2
{
	public class SetDutPowerSupplyOutputOnFunctionClass : ProgramStepClass
	{
		#region Constructors
		public SetDutPowerSupplyOutputOnFunctionClass(XElement programStepXElement) : base(programStepXElement)
		{
			ConfirmFunctionNameIsValid("setDutPowerSupplyOutputOn");

			XElement parameterListXElement = programStepXElement.FirstElement();

			TestFrameNodeID = XmlConvert.ToUInt32(parameterListXElement.Attribute("testFrameNodeID").Value);
			Channel = (UInt32?)parameterListXElement.Element(XmlNamespacesClass.mns + "channel") ?? 0;
			// The outputOn element is required: the explicit bool cast of a missing element
			// throws, unlike the nullable cast used for the channel.
			OutputOn = (bool)parameterListXElement.Element(XmlNamespacesClass.mns + "outputOn");
		}
		#endregion

		#region Properties
		private UInt32 Channel { get; set; }
		private Boolean OutputOn { get; set; }
		#endregion

		#region ProgramStepClass Implmentation
		public override List<FunctionResultClass> Execute(StepExecutionControllerClass stepExecutionController)
		{
			try
			{
				IDutPowerSupply dutPowerSupply = (IDutPowerSupply)stepExecutionController.TestInstrumentDictionary[TestFrameNodeID.Value];

				dutPowerSupply.SetOutputOn(Channel, OutputOn);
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

			// Null means this step adds nothing to the result list.
			return null;
		}
		#endregion
	}
}
