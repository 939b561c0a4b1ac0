/*
 * Clears selected bits of one 32-bit DTS305 register by reading it, ANDing the value with the
 * inverted mask and writing the result back. The constructor parses a decimal address and a
 * hexadecimal mask. Execute sends the Read Reg32 command, and sends the Write Reg32 command only
 * when the read reports status 0 and returns at least one word. Failures are reported through the
 * controller and returned as a single StepExecutionErrorResultClass; an error-free run returns
 * null.
 */
using System.Linq;

using System;
using System.Xml;
using System.Xml.Linq;
using System.Collections.Generic;

namespace DtsTest2
{
    //=================================================================================================================
    public class ClearDutBitset32FunctionClass : ProgramStepClass
    {
        /// <summary>
        /// Register address sent with both the read and the write command.
        /// </summary>
        private uint Address { get; set; }
        /// <summary>
        /// Kept as text for the information event in Execute; Mask holds its parsed value.
        /// </summary>
        private string MaskHex { get; set; }
        private uint Mask { get; set; }

        //-----------------------------------------------------------------------------------------------------------

        public ClearDutBitset32FunctionClass(XElement programStepXElement)
            : base(programStepXElement)
        {
            ConfirmFunctionNameIsValid("clearDutBitset32");

            XElement commandDataXElement = programStepXElement.FirstElement();

            // Decimal via XmlConvert, unlike the mask.
            Address = XmlConvert.ToUInt32(commandDataXElement.Element(XmlNamespacesClass.mns + "address").Value);
            MaskHex = (string)commandDataXElement.Element(XmlNamespacesClass.mns + "maskHex");

            // Base-16 parse at load time, e.g. "00FF" gives 255; text wider than 32 bits or with
            // non-hex characters throws here rather than during execution.
            Mask = Convert.ToUInt32(MaskHex, 16);
        }
        
        //-----------------------------------------------------------------------------------------------------------
        public override List<FunctionResultClass> Execute(StepExecutionControllerClass stepExecutionController)
        {
            // Stays null unless LogError runs, so the caller receives null on success.
            List<FunctionResultClass> functionResultList = null;

            // Local function capturing functionResultList: each call reports the event and
            // replaces the list with one error result, and every path below calls it at most once.
            void LogError(string errorMessage)
            {
                stepExecutionController.ReportExecutionEvent(StepExecutionControllerClass.StepExecutionReportTypes.ExecutionError, errorMessage);
                functionResultList = new List<FunctionResultClass>
                {
                    new StepExecutionErrorResultClass("ClearDutBitset32", this.StepNumber, stepExecutionController.CurrentSequenceNumber, errorMessage)
                };
            }

            //=======================================================================================================
            // Get the DTS305 DUT.
            Dts305DutClass dts305Dut = stepExecutionController.Dut as Dts305DutClass;
            // Checked outside the try block, so this exception leaves directly instead of going
            // through ThrowGeneralExecutionException.
            if (dts305Dut == null)
            {
                throw new DtsTest2Exception("Function Execution Error - Function = " + this.FunctionName + ". The DUT is not of type DTS305. Program Step = " + this.StepNumber.ToString() + ".");
            }

            try
            {
                stepExecutionController.ReportExecutionEvent(StepExecutionControllerClass.StepExecutionReportTypes.Information, 
                                                             $"Register Address = {Address}, MaskHex = {this.MaskHex}");

                // Read the Register

                List<uint> readWriteDataList = new List<uint>();
                // readWriteDataList is empty for the read; the first word of readResponList is
                // taken as the register's current value.
                dts305Dut.Dts305Data.ExecuteDTSCommand("Read Reg32 Registers", 0x11000000u, 
                                                       this.Address, 0, readWriteDataList, true, 1, 0, out uint responseStatus, 
                                                       out List<uint> readResponList);

                // A non-zero status ends the step here without attempting a write.
                if( responseStatus != 0 )
                {
                    LogError($"The DTS305 Read Reg32 Command did not return a Response Status of zero. The returned value was {responseStatus}");
                }
                else if((readResponList != null) && (readResponList.Any()))
                {
                    // Write with the cleared bits cleared
                    readWriteDataList.Clear();
                    // Bits set in the mask are cleared and all others kept, e.g. read 0x0000FF0F
                    // with mask 0x0000000F writes 0x0000FF00.
                    readWriteDataList.Add(readResponList[0] & ~this.Mask);

                    // Same address, with the list now holding only the new value; readResponList
                    // is reused for the write's output.
                    dts305Dut.Dts305Data.ExecuteDTSCommand("Write Reg32 Registers", 0x91000000u, this.Address, 0, readWriteDataList,
                                                           true, 0, 0, out responseStatus, out readResponList);

                    if (responseStatus != 0)
                    {
                        LogError($"The DTS305 Write Reg32 Command did not return a Response Status of zero. The returned value was {responseStatus}");
                    }
                }
                else
                {
                    // A zero status with a null or empty list is also an error, because there is
                    // no value to modify.
                    LogError("The DTS305 Read Reg32 Command returned an empty data list.");
                }
            }
            catch (Exception ex)
            {
                // Exceptions from either command, or from LogError itself, go to the general
                // handler.
                ThrowGeneralExecutionException(ex);
            }

            return functionResultList;
        }

    }
}
