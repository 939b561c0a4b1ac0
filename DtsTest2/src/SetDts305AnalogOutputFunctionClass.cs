/*
 * Drives one DTS305 analog output to a requested value. The constructor turns the I/O channel name
 * into a zero-based index and reads the range, timings, a set value that may come from the current
 * loop, and an optional linear transform for that loop value. Execute stores the controller and
 * DUT in fields for the helpers, sends a MAF Disable Timer command, then an Analog Set Short
 * command carrying the scaled value, and then sleeps for the settling time. A non-zero response
 * status does not stop the step; LogError adds an error result to the list that Execute returns.
 */
using System;
using System.Xml;
using System.Xml.Linq;
using System.Collections.Generic;

namespace DtsTest2
{
    //=================================================================================================================
    public class SetDts305AnalogOutputFunctionClass : ProgramStepClass
    {
        /// <summary>
        /// Set at the start of each Execute and read by the helpers, which must run only after that
        /// assignment.
        /// </summary>
        private Dts305DutClass dts305Dut;

        private StepExecutionControllerClass stepExecutionController;
        /// <summary>
        /// Recreated in each Execute; empty on success, with one entry for each failed command.
        /// </summary>
        private List<FunctionResultClass> functionResultList;

        private uint Dts305IoChannelIndex { get; set; }
        /// <summary>
        /// The value that maps to 10000 in the output command.
        /// </summary>
        private double NominalPositiveRange { get; set; }
        private double SetValue { get; set; }
        private uint OutputSettlingTimeMs { get; set; }
        /// <summary>
        /// Clamped to 65535 before it is sent.
        /// </summary>
        private uint MafDisableTimeMs { get; set; }

        /// <summary>
        /// Its UseLoopValue flag decides whether the linear transform below is applied to Value.
        /// </summary>
        private LoopOverridableDouble LoopOverridableSetValue { get; set; }
        private double LoopValueTransformLinearMultiplier { get; set; }
        private double LoopValueTransformLinearOffset { get; set; }

        //-----------------------------------------------------------------------------------------------------------
        public SetDts305AnalogOutputFunctionClass(XElement programStepXElement)
            : base(programStepXElement)
        {
            ConfirmFunctionNameIsValid("setDts305AnalogOutput");

            XElement commandDataXElement = programStepXElement.FirstElement();

            // A missing dts305IoChannel element gives null, which is passed to the index lookup as
            // it is.
            string dts305IoChannel = (string)commandDataXElement.Element(XmlNamespacesClass.mns + "dts305IoChannel");
            try
            {
                Dts305IoChannelIndex = Dts305DutClass.GetZeroBasedIoChannelIndex(dts305IoChannel);
            }
            catch (System.ArgumentOutOfRangeException)
            {
                // Only ArgumentOutOfRangeException is translated; other exceptions from the lookup
                // propagate unchanged.
                throw new DtsTest2Exception("Function SetDts305AnalogOutput definition error. The I/O Channel Number I/O of \"" + dts305IoChannel + "\" is invalid.");
            }

            // System.Convert parses these three with the current culture, unlike the XmlConvert
            // calls used for the transform.
            NominalPositiveRange = System.Convert.ToDouble(commandDataXElement.Element(XmlNamespacesClass.mns + "nominalPositiveRange").Value);
            LoopOverridableSetValue = new LoopOverridableDouble(commandDataXElement, "setValue");
            OutputSettlingTimeMs = System.Convert.ToUInt32(commandDataXElement.Element(XmlNamespacesClass.mns + "outputSettlingTimeMs").Value);
            MafDisableTimeMs = System.Convert.ToUInt32(commandDataXElement.Element(XmlNamespacesClass.mns + "mafDisableTimeMs").Value);
            XElement loopValueTransformXElement = commandDataXElement.Element(XmlNamespacesClass.mns + "loopValueTransform");
            // The transform is read only for loop-driven values; a fixed setValue, or a missing
            // loopValueTransform, keeps the identity multiplier 1 and offset 0.
            if (LoopOverridableSetValue.UseLoopValue && (loopValueTransformXElement != null))
            {
                // Once loopValueTransform is present, loopValueTransformLinear with both
                // multiplier and offset is required.
                XElement loopValueTransformLinearXElement = loopValueTransformXElement.Element(XmlNamespacesClass.mns + "loopValueTransformLinear");
                LoopValueTransformLinearMultiplier = XmlConvert.ToDouble(
                    loopValueTransformLinearXElement.Element(XmlNamespacesClass.mns + "multiplier").Value);
                LoopValueTransformLinearOffset = XmlConvert.ToDouble(
                    loopValueTransformLinearXElement.Element(XmlNamespacesClass.mns + "offset").Value);
            }
            else
            {
                LoopValueTransformLinearMultiplier = 1.0;
                LoopValueTransformLinearOffset = 0.0;
            }
        }

        //-----------------------------------------------------------------------------------------------------------
        public override List<FunctionResultClass> Execute(StepExecutionControllerClass stepExecutionController)
        {
            // A new list for each run, so errors from an earlier run are not returned again.
            functionResultList = new List<FunctionResultClass>();

            //=======================================================================================================
            // Call the DTS305 specific Set.
            this.stepExecutionController = stepExecutionController;
            dts305Dut = stepExecutionController.Dut as Dts305DutClass;
            if (dts305Dut == null)
            {
                // Outside the try block, so it is not passed through
                // ThrowGeneralExecutionException.
                throw new DtsTest2Exception("Function Execution Error - Function = " + this.FunctionName + ". The DUT is not of type DTS305. Program Step = " + this.StepNumber.ToString() + ".");
            }

            try
            {
                // The disable command is sent first; if it fails, the error is logged and the
                // output is still set.
                TemporarilyDisableDts305IOMappings();
                SetDts305AnalogOutput();
                // The settling delay runs even when a command has logged an error.
                System.Threading.Thread.Sleep((int)OutputSettlingTimeMs);
            }
            catch (System.Exception ex)
            {
                ThrowGeneralExecutionException(ex);
            }

            return functionResultList;
        }

        //-----------------------------------------------------------------------------------------------------------
        private void TemporarilyDisableDts305IOMappings()
        {
            // Maximum disable time is 65535 ms.
            List<uint> readWriteDataList = new List<uint>();
            // The time is added into the low 16 bits of the command word, hence the clamp: 70000
            // becomes 65535, giving 0xE002FFFF; unclamped, 70000 would carry into the upper half
            // and give 0xE0031170.
            uint disableTimeMs = MafDisableTimeMs;
            if (disableTimeMs > 65535)
            {
                disableTimeMs = 65535;
            }
            // The command format is:
            // Command - hex E0020000 
            // NumInArgs - 0 
            // NumOutArgs - 0 
            // Args.0 - The desired maf disable time in ms.
            UInt32 mafDisableTimerCommand = 0xE0020000u + disableTimeMs;
            dts305Dut.Dts305Data.ExecuteDTSCommand("MAF Disable Timer", mafDisableTimerCommand, 0, 0, readWriteDataList, true, 0, 0, out UInt32 responseStatus, out List<UInt32> readResponList);

            // Logged, not thrown, so SetDts305AnalogOutput still runs.
            if( responseStatus != 0)
            {
                LogError($"The MAF Disable Timer Command on DTS305 did not return a Response Status of zero. The returned value was {responseStatus}");
            }
        }

        //-----------------------------------------------------------------------------------------------------------
        private void SetDts305AnalogOutput()
        {
            double setTransformedValue;
            // The transform applies only to loop values, e.g. loop value 3 with multiplier 2 and
            // offset 0.5 gives 6.5.
            if (LoopOverridableSetValue.UseLoopValue)
            {
                setTransformedValue = (LoopOverridableSetValue.Value * LoopValueTransformLinearMultiplier) + LoopValueTransformLinearOffset;
            }
            else
            {
                setTransformedValue = LoopOverridableSetValue.Value;
            }

            // Calculate the value, limited to the signed 16 bit range.
            double calculatedValue = (setTransformedValue / NominalPositiveRange) * 10000.0;
            // Scaled so that NominalPositiveRange maps to 10000: 5.0 with a range of 10.0 gives
            // 5000, while 40.0 gives 40000 and is clamped to 32767.
            if (calculatedValue > 0x00007FFF)
            {
                calculatedValue = 0x00007FFF;
            }

            // The lower clamp keeps the later short cast within range.
            if (calculatedValue < -32768)
            {
                calculatedValue = -32768;
            }

            List<uint> readWriteDataList = new List<uint>();

            // Execute the command
            // The command format is:
            // Command - hex 80000000 + (Dts305IoChannelIndex << 16) + the calculated value.
            // NumInArgs - 0
            // NumOutArgs - 0
            UInt32 analogSetShortCommand = 0x80000000u + (Dts305IoChannelIndex << 16) + unchecked((ushort)(short)(calculatedValue));
            // The value is truncated toward zero to short and packed as 16-bit two's complement in
            // the low half, with the channel index shifted above it: channel 2 and -5000 give
            // 0x80000000 + 0x00020000 + 0xEC78 = 0x8002EC78.
            dts305Dut.Dts305Data.ExecuteDTSCommand("Analog Set Short", analogSetShortCommand, 0, 0, readWriteDataList, true, 0, 0, out uint responseStatus, out List<UInt32> readResponList);

            if (responseStatus != 0)
            {
                LogError($"The Analog Set Short Command on DTS305 I/O Channel Index {Dts305IoChannelIndex} did not return a Response Status of zero. The returned value was {responseStatus}");
            }

        }

        //-----------------------------------------------------------------------------------------------------------
        private void LogError(string errorMessage)
        {
            // Reports the event and then appends rather than replaces, so both command failures
            // can appear in one result list.
            stepExecutionController.ReportExecutionEvent(StepExecutionControllerClass.StepExecutionReportTypes.ExecutionError, errorMessage);
            functionResultList.Add(new StepExecutionErrorResultClass("SetDts305AnalogOutput", StepNumber, stepExecutionController.CurrentSequenceNumber, errorMessage));
        }

    }
}
