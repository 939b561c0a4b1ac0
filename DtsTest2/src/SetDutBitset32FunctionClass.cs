/*
 * Sets bits in a 32-bit DUT register by reading it, OR-ing in a mask and writing it back over the
 * DTS305 command channel. The constructor keeps the mask both as hex text, used in the log, and as
 * its parsed value. Execute sends the read command 0x11000000. Only if that succeeds with at least
 * one word does it send the write command 0x91000000 with that word OR the mask. A failed status
 * on either command, or an empty read, becomes a single error result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Xml;

namespace DtsTest2
{
    public class SetDutBitset32FunctionClass : ProgramStepClass
    {
        private UInt32 Address { get; set; }

        private string MaskHex { get; set; }

        private UInt32 Mask { get; set; }

        public SetDutBitset32FunctionClass(XElement programStepXElement) :
            base(programStepXElement)
        {
            ConfirmFunctionNameIsValid("setDutBitset32");

            XElement functionXElement = programStepXElement.FirstElement();

            Address = XmlConvert.ToUInt32(functionXElement.Element(XmlNamespacesClass.mns + "address").Value);

            MaskHex = (string)functionXElement.Element(XmlNamespacesClass.mns + "maskHex");

            // Parsed in base 16, so "0A" and "0x0A" both give 10. A missing maskHex element leaves
            // MaskHex null, which Convert turns into a mask of 0.
            Mask = Convert.ToUInt32(MaskHex, 16);
        }

        public override List<FunctionResultClass> Execute(StepExecutionControllerClass stepExecutionController)
        {
            List<FunctionResultClass> functionResultList = null;

            void LogError(string errorMessage)
            {
                stepExecutionController.ReportExecutionEvent(StepExecutionControllerClass.StepExecutionReportTypes.ExecutionError,
                    errorMessage);

                functionResultList = new List<FunctionResultClass>()
                {
                    new StepExecutionErrorResultClass("SetDutBitset32", StepNumber, stepExecutionController.CurrentSequenceNumber, errorMessage)
                };
            }

            Dts305DutClass dts305Dut = stepExecutionController.Dut as Dts305DutClass;

            if (dts305Dut == null)
            {
                throw (new DtsTest2Exception("Function Execution Error - Function = " + base.FunctionName +
                    ". The DUT is not of type DTS305. Program Step = " + base.StepNumber.ToString() + "."));
            }

            try
            {
                stepExecutionController.ReportExecutionEvent(StepExecutionControllerClass.StepExecutionReportTypes.Information,
                    $"Register Address = {Address}, MaskHex = {MaskHex}");

                List<uint> messageData = new List<uint>();

                // The read asks for at most one response word, unlike
                // GetDutRegister32FunctionClass, which asks for 50.
                dts305Dut.Dts305Data.ExecuteDTSCommand("Read Reg32 Registers", 0x11000000u, Address, 0u, messageData,
                    true,1u, 0u, out uint responseStatus, out List<uint> responseDataList);

                if (responseStatus != 0u)
                {
                    LogError($"The DTS305 Read Reg32 Command did not return a Response Status of zero. The returned value was {responseStatus}");
                }
                else
                {
                    if (responseDataList != null && responseDataList.Any())
                    {
                        // The empty list sent with the read is reused as the write payload and
                        // holds just the new register value.
                        messageData.Clear();
                        // Bits already set stay set: a register holding 0x00000005 with mask
                        // 0x0000000A is written as 0x0000000F.
                        messageData.Add((responseDataList[0] | Mask));

                        // The write's status and data overwrite the read's outputs, and only the
                        // status is checked.
                        dts305Dut.Dts305Data.ExecuteDTSCommand("Write Reg32 Registers", 0x91000000u, Address, 0u, messageData,
                            true, 0u, 0u, out responseStatus, out responseDataList);

                        if (responseStatus != 0u)
                        {
                            LogError($"The DTS305 Write Reg32 Command did not return a Response Status of zero. The returned value was {responseStatus}");
                        }
                    }
                    else
                    {
                        LogError("The DTS305 Read Reg32 Command returned an empty data list.");
                    }
                }
            }
            catch (Exception exception)
            {
                // Exceptions in the try are wrapped with the function name and step number. The
                // DUT-type check above throws without this wrapping.
                base.ThrowGeneralExecutionException(exception);
            }

            return functionResultList;
        }
    }
}
