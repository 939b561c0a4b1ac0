/*
 * Builds a program step that switches one output channel of a generator instrument on or off and
 * can then wait for the output to settle. The constructor reads the node ID, an optional channel,
 * a required settle time in milliseconds and a required on/off flag. Execute fetches the
 * instrument by node ID, casts it to IOutputSwitchableGenerator, sets the output and sleeps for
 * the settle time. Lookup and cast failures are handed to the base-class helpers, and no results
 * are returned.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Xml;
using System.Xml.Linq;

namespace DtsTest2
{
	public class SetGeneratorOutputOnFunctionClass : ProgramStepClass
	{
		#region Constructors
		public SetGeneratorOutputOnFunctionClass(XElement programStepXElement) : base(programStepXElement)
		{
			ConfirmFunctionNameIsValid("setGeneratorOutputOn");

			XElement parameterListXElement = programStepXElement.FirstElement();

			TestFrameNodeID = XmlConvert.ToUInt32(parameterListXElement.Attribute("testFrameNodeID").Value);
			Channel = (UInt32?)parameterListXElement.Element(XmlNamespacesClass.mns + "channel") ?? 0;
			// The settle time is required: .Value on a missing element throws.
			SettleTimeMs = XmlConvert.ToUInt32(parameterListXElement.Element(XmlNamespacesClass.mns + "settleTimeMs").Value);
			OutputOn = (bool)parameterListXElement.Element(XmlNamespacesClass.mns + "outputOn");
		}
		#endregion

		#region Properties
		private UInt32 Channel { get; set; }
		private UInt32 SettleTimeMs { get; set; }
		private Boolean OutputOn { get; set; }
		#endregion

		#region ProgramStepClass Implmentation
		public override List<FunctionResultClass> Execute(StepExecutionControllerClass stepExecutionController)
		{
			try
			{
				IOutputSwitchableGenerator outputSwitchableGenerator = (IOutputSwitchableGenerator)stepExecutionController.TestInstrumentDictionary[TestFrameNodeID.Value];
				outputSwitchableGenerator.SetOutputOn(Channel, OutputOn);

				// A zero settle time skips the sleep, so the step returns as soon as the output is
				// switched.
				if (SettleTimeMs > 0)
				{
					Thread.Sleep((int)SettleTimeMs);
				}
			}
			catch (InvalidCastException ex)
			{
				ThrowBadInstrumentCastException("Generator", ex);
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
