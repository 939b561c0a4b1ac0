/*
 * Runs a pulse test on a DTS305 DUT. For each configured I/O channel, the DUT emits pulseCount
 * pulses. These are counted by an external pulse-counter channel, by DTS305 general counters wired
 * back as inputs, or by both. Each count is then compared with pulseCount. Execute stores the
 * controller, the DUT, the instrument and a new result list in fields, and the private helpers use
 * them, so the helpers only work during Execute. The order is: disable I/O mappings, reset the DUT
 * generators and counters, reset and start the external counter, start the generators, wait the
 * accumulation time, then read and judge the counts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.Linq;

namespace DtsTest2
{
	public class TestDts305PulseIoSetFunctionClass : ProgramStepClass
	{
		#region Data
		/// <summary>
		/// Holds one entry per child of the pulseIoSet element. Each entry is checked in its
		/// constructor when the step loads.
		/// </summary>
		private List<PulseIoClass> pulseIoSet;
		private UInt32 pulseCount;
		private UInt32 accumulationTimeS;
		private IntegerValueDisplayFormatClass preferredValueDisplayFormat;

		/// <summary>
		/// Set in Execute. It stays null when no entry uses an external counter channel.
		/// </summary>
		private IPulseCounter pulseCounter;
		private StepExecutionControllerClass stepExecutionController;

		private Dts305DutClass dts305Dut;

		/// <summary>
		/// Recreated at the start of each Execute, so results from an earlier run are not carried
		/// over.
		/// </summary>
		private List<FunctionResultClass> functionResultList;
		#endregion

		#region Constructors
		public TestDts305PulseIoSetFunctionClass(XElement programStepXElement) : base(programStepXElement)
		{
			ConfirmFunctionNameIsValid("testDts305PulseIoSet");

			XElement parameterListXElement = programStepXElement.FirstElement();

			TestFrameNodeID = XmlConvert.ToUInt32(parameterListXElement.Attribute("testFrameNodeID").Value);

			TestDescriptor = (string)parameterListXElement.Element(XmlNamespacesClass.mns + "testDescriptor");

			pulseIoSet = new List<PulseIoClass>();
			foreach (XElement pulseIoXElement in parameterListXElement.Element(XmlNamespacesClass.mns + "pulseIoSet").Elements())
			{
				pulseIoSet.Add(new PulseIoClass(pulseIoXElement));
			}

			// Both values are required; the pulse count is also the expected value for every
			// result.
			pulseCount = XmlConvert.ToUInt32(parameterListXElement.Element(XmlNamespacesClass.mns + "pulseCount").Value);
			accumulationTimeS = XmlConvert.ToUInt32(parameterListXElement.Element(XmlNamespacesClass.mns + "accumulationTimeS").Value);
			preferredValueDisplayFormat = new IntegerValueDisplayFormatClass(parameterListXElement.Element(XmlNamespacesClass.mns + "preferredValueDisplayFormat"));
		}
		#endregion

		#region Properties
		/// <summary>
		/// Optional; null if the element is absent. Copied into every verification result.
		/// </summary>
		string TestDescriptor { get; set; }
		#endregion

		#region ProgramStepClass Implmentation
		public override List<FunctionResultClass> Execute(StepExecutionControllerClass stepExecutionController)
		{
			functionResultList = new List<FunctionResultClass>();
			this.stepExecutionController = stepExecutionController;

			// Checked outside the try block, so this exception bypasses
			// ThrowGeneralExecutionException.
			dts305Dut = stepExecutionController.Dut as Dts305DutClass;
			if (dts305Dut == null)
			{
				throw new DtsTest2Exception("Function Execution Error - Function = " + FunctionName + ". The DUT is not of type DTS305. Program Step = " + StepNumber.ToString() + ".");
			}

			try
			{
				// report the starting event
				ReportStartingExecutionEvent();

				// get pulse counter instrument and set it up if needed
				if (pulseIoSet.Any(p => p.PulseCounterChannel.HasValue))
				{
					// The instrument is only looked up if some entry has a counter channel. Later
					// code touches pulseCounter only for such entries, so it is never used while
					// null.
					pulseCounter = (IPulseCounter)stepExecutionController.TestInstrumentDictionary[TestFrameNodeID.Value];
				}
				else
				{
					pulseCounter = null;
				}

				// temporarily disable the DTS305 IO mappings so the Looped Back General Counters will see the pulses 
				TemporarilyDisableDts305IOMappings();

				// reset all of the DTS305 Pulse Generators and General Counters
				ResetAllUsedDts305PulseGeneratorsAndCounters();

				// reset and enable the pulse counters and start them
				if (pulseCounter != null)
				{
					// The external counter is cleared, only the channels in use are enabled, and
					// counting starts before the DUT generators start, so early pulses are not
					// missed.
					pulseCounter.ClearAndDisableAllCounters();
					foreach (PulseIoClass pulseIo in pulseIoSet)
					{
						if (pulseIo.PulseCounterChannel != null)
						{
							pulseCounter.EnableCounterChannel(pulseIo.PulseCounterChannel.Value);
						}
					}
					pulseCounter.StartAllCounters();
				}

				// start the DTS305 Pulse Generators
				StartAllDts305PulseGenerators();

				// wait for the accumulation time to complete
				Thread.Sleep((int)accumulationTimeS * 1000);

				// read the pulse counts and compare them into the results list
				AddResultsToResultList();
			}
			catch (Exception ex)
			{
				ThrowGeneralExecutionException(ex);
			}

			return functionResultList;
		}
		#endregion

		#region Private Subroutines
		private void ReportStartingExecutionEvent()
		{
			// Builds the channel list for the message. Indexes 0, 3 and 5 produce "s 0, 3 and 5",
			// so the text reads "channels 0, 3 and 5". One entry produces " 0". First and Last
			// compare entries by reference.
			StringBuilder rpt = new StringBuilder(pulseIoSet.Count > 1 ? "s " : " ");
			foreach (PulseIoClass pulseIo in pulseIoSet)
			{
				if (pulseIo != pulseIoSet.First())
				{
					rpt.Append(pulseIo == pulseIoSet.Last() ? " and " : ", ");
				}
				rpt.Append(pulseIo.Dts305IoChannelIndex);
			}

			stepExecutionController.ReportExecutionEvent(StepExecutionControllerClass.StepExecutionReportTypes.Information, string.Format(
				"Starting count of output pulses from DTS305 I/O channel{0}. This will take at least {1} seconds to complete.", rpt, accumulationTimeS));
		}

		private void TemporarilyDisableDts305IOMappings()
		{
			List<UInt32> dataValues = new List<UInt32>();
			UInt32 responseStatus;
			List<UInt32> returnValues;
			// The disable time is the accumulation time in milliseconds, capped at 0xFFFF so it
			// stays in the low 16 bits of the command word. For example, 10 s gives 10000, and 100
			// s gives 100000, which is capped to 65535.
			UInt32 disableTimeMs = accumulationTimeS * 1000;
			if (disableTimeMs > 0xFFFF)
			{
				disableTimeMs = 0xFFFF;
			}

			UInt32 commandWord = 0xE0030000u + disableTimeMs;
			dts305Dut.Dts305Data.ExecuteDTSCommand("MAF Disable Timer", commandWord, 0u, 0u, dataValues, true, 0u, 0u, out responseStatus, out returnValues);

			if (responseStatus != 0)
			{
				// A failed status adds an error result but does not throw, so the test continues.
				LogError(string.Format("The MAF Disable Timer Command on DTS305 I/O Channel did not return a Response Status of zero. The returned value was {0}", responseStatus));
				return;
			}
		}

		private void ResetAllUsedDts305PulseGeneratorsAndCounters()
		{
			List<UInt32> dataValues = new List<UInt32>();
			UInt32 responseStatus;
			List<UInt32> returnValues;
			foreach (PulseIoClass pulseIo in pulseIoSet)
			{
				// The channel index is shifted 16 bits into the command word, so index 3 gives
				// 0x8E030000.
				UInt32 commandWord = 0x8E000000u + ((uint)pulseIo.Dts305IoChannelIndex << 16);
				dts305Dut.Dts305Data.ExecuteDTSCommand("Digital Pulse Reset", commandWord, 0u, 0u, dataValues, true, 0u, 0u, out responseStatus, out returnValues);

				if (responseStatus != 0)
				{
					LogError(string.Format("The Digital Pulse Reset Command on DTS 305 I/O Channel {0} did not return a Response Status of zero. The returned value was {1}", pulseIo.Dts305IoChannelIndex, responseStatus));
				}

				foreach (PulseIoClass.LoopedBackInputClass loopedBackInput in pulseIo.LoopedBackInputs)
				{
					if (loopedBackInput.Dts305GeneralCounter >= 1 && loopedBackInput.Dts305GeneralCounter <= 4)
					{
						// Counters 1 to 4 select bits 8 to 11. Counter 1 gives 0xFE000100 and
						// counter 4 gives 0xFE000800.
						commandWord = 0xFE000000u + (0x100u << (int)(loopedBackInput.Dts305GeneralCounter - 1));
						dts305Dut.Dts305Data.ExecuteDTSCommand("General Counter Reset", commandWord, 0u, 0u, dataValues, true, 0u, 0u, out responseStatus, out returnValues);

						if (responseStatus != 0)
						{
							LogError(string.Format("The General Counter Reset Command on DTS 305 General Counter {0} did not return a Response Status of zero. The returned value was {1}", loopedBackInput.Dts305GeneralCounter, responseStatus));
						}
					}
					else
					{
						// An out-of-range counter only logs an error here. The same value later
						// throws in AddResultsToResultList.
						LogError(string.Format("Error attempting to reset a General Counter. The DTS 305 General Counter {0} is not a valid counter number. The valid range is [1 .. 4].", loopedBackInput.Dts305GeneralCounter));
					}
				}
			}
		}

		private void StartAllDts305PulseGenerators()
		{
			List<UInt32> dataValues = new List<UInt32>();
			UInt32 responseStatus;
			List<UInt32> returnValues;
			foreach (PulseIoClass pulseIo in pulseIoSet)
			{
				// The pulse count is added to the low bits. Channel 2 with 100 pulses gives
				// 0x8C020064.
				UInt32 commandWord = 0x8C000000u + ((uint)pulseIo.Dts305IoChannelIndex << 16) + pulseCount;
				dts305Dut.Dts305Data.ExecuteDTSCommand("Digital Pulse", commandWord, 0u, 0u, dataValues, true, 0u, 0u, out responseStatus, out returnValues);

				if (responseStatus != 0)
				{
					LogError(string.Format("The Digital Pulse Command on DTS305 I/O Channel {0} did not return a Response Status of zero. The returned value was {1}", pulseIo.Dts305IoChannelIndex, responseStatus));
				}
			}
		}

		/// <summary>
		/// Depends on the fields set by Execute, so it must only run after the generators have
		/// finished their accumulation wait.
		/// </summary>
		public void AddResultsToResultList()
		{
			// read the General Counters from the DTS305 (only if we are using them)
			Boolean atLeastOneLoopbackCounterIsNeeded = false;
			foreach (PulseIoClass pulseIo in pulseIoSet)
			{
				if (pulseIo.LoopedBackInputs.Any())
				{
					atLeastOneLoopbackCounterIsNeeded = true;
				}
			}
			if (atLeastOneLoopbackCounterIsNeeded)
			{
				// The DUT general counters are read in one call. The GeneralInputCounter
				// properties below are then used per input.
				dts305Dut.Dts305Data.readGeneralInputCounters();
			}

			// read all of the other channels from the pulse counter
			foreach (PulseIoClass pulseIo in pulseIoSet)
			{
				// Set whenever the entry has a counter channel, whatever the count, so such
				// entries get no extra output result from the loopback inputs below.
				Boolean atLeastOnePulseCounterChannelHasCorrectNumberOfPulses = false;
				if (pulseIo.PulseCounterChannel != null)
				{
					uint pulses = pulseCounter.GetCurrentValue((UInt32)pulseIo.PulseCounterChannel);
					Boolean passed = pulses == pulseCount;
					stepExecutionController.ReportExecutionEvent(StepExecutionControllerClass.StepExecutionReportTypes.Details, string.Format("{0} pulses were accumulated on Channel {1} of the Pulse Counter.", pulses, pulseIo.PulseCounterChannel));
					// Adds a pass/fail result for the output, based on the external counter.
					AddResultToResultList(pulseIo.OutputName, pulseIo.PointId, passed, pulses);

					atLeastOnePulseCounterChannelHasCorrectNumberOfPulses = true;
				}

				Boolean atLeastOneDutCounterHasCorrectNumberOfPulses = false;
				UInt32 lastDtsCounterPulses = 0;
				// Each looped-back input gets its own pass/fail result.
				foreach (PulseIoClass.LoopedBackInputClass loopedBackInput in pulseIo.LoopedBackInputs)
				{
					UInt32 pulses;
					switch (loopedBackInput.Dts305GeneralCounter)
					{
						case 1:
							pulses = (uint)dts305Dut.Dts305Data.GeneralInputCounter1;
							break;
						case 2:
							pulses = (uint)dts305Dut.Dts305Data.GeneralInputCounter2;
							break;
						case 3:
							pulses = (uint)dts305Dut.Dts305Data.GeneralInputCounter3;
							break;
						case 4:
							pulses = (uint)dts305Dut.Dts305Data.GeneralInputCounter4;
							break;
						default:
							throw new DtsTest2Exception("Function Execution Error - Function = " + FunctionName + ". The DTS305 General Counter " + loopedBackInput.Dts305GeneralCounter.ToString() + " is not valid. The valid range is [1 .. 4]. Program Step = " + StepNumber.ToString() + ".");
					}
					Boolean passed = pulses == pulseCount;
					stepExecutionController.ReportExecutionEvent(StepExecutionControllerClass.StepExecutionReportTypes.Details, string.Format("{0} pulses were accumulated on DTS305 General Counter {1}.", pulses, loopedBackInput.Dts305GeneralCounter));
					AddResultToResultList(loopedBackInput.InputName, loopedBackInput.PointId, passed, pulses);

					if (passed)
					{
						atLeastOneDutCounterHasCorrectNumberOfPulses = true;
					}
					lastDtsCounterPulses = pulses;
				}

				// Applies only to entries without a counter channel. The constructor guarantees
				// these have at least one looped-back input. The output passes with pulseCount if
				// any input matched. Otherwise it fails with the last input's count. With
				// pulseCount 100, reads of 98 and 100 pass, while reads of 98 and 97 fail with 97.
				if (!atLeastOnePulseCounterChannelHasCorrectNumberOfPulses)
				{
					if (atLeastOneDutCounterHasCorrectNumberOfPulses)
					{
						AddResultToResultList(pulseIo.OutputName, pulseIo.PointId, true, pulseCount);
					}
					else
					{
						// just take the last one
						AddResultToResultList(pulseIo.OutputName, pulseIo.PointId, false, lastDtsCounterPulses);
					}
				}
			}
		}

		/// <summary>
		/// Each result records pulseCount as the expected value next to the measured one.
		/// </summary>
		private void AddResultToResultList(string testPointName, string testPointID, bool passed, UInt32 actualValue)
		{
			functionResultList.Add(new DutPointVerificationResultIntegerClass(TestDescriptor, testPointName, testPointID, StepNumber, stepExecutionController.CurrentSequenceNumber,
				passed, pulseCount, actualValue, preferredValueDisplayFormat, ExcludeResultFromPrintedReport));
		}

		/// <summary>
		/// Errors do not stop the step: each one is reported and added as a result, and the step
		/// carries on.
		/// </summary>
		private void LogError(string errorMessage)
		{
			stepExecutionController.ReportExecutionEvent(StepExecutionControllerClass.StepExecutionReportTypes.ExecutionError, errorMessage);

			functionResultList.Add(new StepExecutionErrorResultClass("TestDts305PulseIoSet", StepNumber, stepExecutionController.CurrentSequenceNumber, errorMessage));
		}
		#endregion

		/// <summary>
		/// One pulse output under test, parsed from its XML element. The constructor rejects an
		/// entry that has no way to count its pulses.
		/// </summary>
		public class PulseIoClass
		{
			public PulseIoClass(XElement pulseIoXElement)
			{
				OutputName = (string)pulseIoXElement.Element(XmlNamespacesClass.mns + "outputName");

				string dts305IoChannelToken = (string)pulseIoXElement.Element(XmlNamespacesClass.mns + "dts305IoChannel");
				try
				{
					// An ArgumentOutOfRangeException for the channel token is rethrown as a
					// definition error that quotes the token.
					Dts305IoChannelIndex = Dts305DutClass.GetZeroBasedIoChannelIndex(dts305IoChannelToken);
				}
				catch (ArgumentOutOfRangeException)
				{
					throw new DtsTest2Exception("Function TestDts305PulseIoSet definition error. The I/O Channel Number I/O of \"" + dts305IoChannelToken + "\" is invalid.");
				}

				PointId = (string)pulseIoXElement.Element(XmlNamespacesClass.mns + "pointID");

				XElement pulseCounterChannelXElement = pulseIoXElement.Element(XmlNamespacesClass.mns + "pulseCounterChannel");
				// The counter channel is optional and stays null when the element is absent.
				if (pulseCounterChannelXElement != null)
				{
					PulseCounterChannel = XmlConvert.ToUInt32(pulseCounterChannelXElement.Value);
				}

				LoopedBackInputs = new List<LoopedBackInputClass>();
				XElement loopedBackInputsXElement = pulseIoXElement.Element(XmlNamespacesClass.mns + "loopedBackInputs");
				if (loopedBackInputsXElement != null)
				{
					foreach (XElement loopedBackInputXElement in loopedBackInputsXElement.Elements())
					{
						LoopedBackInputs.Add(new LoopedBackInputClass(loopedBackInputXElement));
					}
				}

				// Each entry needs at least one counting path, either an external counter channel
				// or a looped-back input.
				if (PulseCounterChannel == null && LoopedBackInputs.Count == 0)
				{
					throw new DtsTest2Exception("Function TestDts305PulseIoSet definition error. The Pulse I/O element with the Output Name of \"" + OutputName + "\" does not contain a Pulse Counter Channel or at least one Looped-Back Input.");
				}
			}

			public String OutputName { get; private set; }
			public UInt32 Dts305IoChannelIndex { get; private set; }
			public String PointId { get; private set; }
			public UInt32? PulseCounterChannel { get; private set; }
			public List<PulseIoClass.LoopedBackInputClass> LoopedBackInputs { get; private set; }

			public class LoopedBackInputClass
			{
				/// <summary>
				/// The counter number is required but not range-checked here. The 1 to 4 limit is
				/// enforced only at execution.
				/// </summary>
				public LoopedBackInputClass(XElement loopedBackInputXElement)
				{
					InputName = (string)loopedBackInputXElement.Element(XmlNamespacesClass.mns + "inputName");
					Dts305GeneralCounter = XmlConvert.ToUInt32(loopedBackInputXElement.Element(XmlNamespacesClass.mns + "dts305GeneralCounter").Value);
					PointId = (string)loopedBackInputXElement.Element(XmlNamespacesClass.mns + "pointID");
				}

				public String InputName { get; private set; }
				public UInt32 Dts305GeneralCounter { get; private set; }
				public String PointId { get; private set; }
			}
		}
	}
}
