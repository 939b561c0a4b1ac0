/*
 * Reads one 32-bit DUT register over the DTS305 command channel and stores its value in a named
 * program variable. The constructor takes the register address and variable name from the step's
 * XML. Execute sends the fixed read command 0x11000000 with an empty message list and writes the
 * first returned word to the controller's VariableSet. A nonzero status or an empty reply becomes
 * a single error result instead of an exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Xml;

namespace DtsTest2
{
    public class GetDutRegister32FunctionClass : ProgramStepClass
    {
        private UInt32 Address { get; set; }

        private string VariableName { get; set; }

        public GetDutRegister32FunctionClass(XElement programStepXElement) :
            base(programStepXElement)
        {
            ConfirmFunctionNameIsValid("getDutRegister32");

            XElement functionXElement = programStepXElement.FirstElement();

            // The address element is required. A missing element fails on .Value, and text that is
            // not an unsigned integer makes XmlConvert throw.
            Address = XmlConvert.ToUInt32(functionXElement.Element(XmlNamespacesClass.mns + "address").Value);

            VariableName = (string)functionXElement.Element(XmlNamespacesClass.mns + "variableName");
        }

        public override List<FunctionResultClass> Execute(StepExecutionControllerClass stepExecutionController)
        {
            List<FunctionResultClass> functionResultList = null;

            // Records an error event and replaces the result list with one error result. Each
            // failure path calls it once.
            void LogError(string errorMessage)
            {
                stepExecutionController.ReportExecutionEvent(StepExecutionControllerClass.StepExecutionReportTypes.ExecutionError,
                    errorMessage);

                functionResultList = new List<FunctionResultClass>()
                {
                    new StepExecutionErrorResultClass("GetDutRegister32", StepNumber, stepExecutionController.CurrentSequenceNumber, errorMessage)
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
                    $"Register Address = {Address}, VariableName = {VariableName}");

                List<uint> messageData = new List<uint>();

                dts305Dut.Dts305Data.ExecuteDTSCommand("Read Reg32 Registers", 0x11000000u, Address, 0u, messageData,
                    true, 50u, 0u, out uint responseStatus, out List<uint> responseDataList);

                if (responseStatus != 0u)
                {
                    LogError($"The DTS305 Read Reg32 Command did not return a Response Status of zero. The returned value was {responseStatus}");
                }
                else
                {
                    if (responseDataList != null && responseDataList.Any())
                    {
                        // Only the first word is kept even if the reply holds more. It is stored
                        // as the unsigned value but logged cast to int, so 0xFFFFFFFF is saved as
                        // 4294967295 and shown as -1.
                        stepExecutionController.VariableSet.Write(VariableName, responseDataList[0]);

                        stepExecutionController.ReportExecutionEvent(StepExecutionControllerClass.StepExecutionReportTypes.Information,
                            $"Value read and saved = {(int)responseDataList[0]}");
                    }
                    else
                    {
                        LogError("The DTS305 Read Reg32 Command returned an empty data list.");
                    }
                }
            }
            catch (Exception exception)
            {
                // Exceptions inside the try become a DtsTest2Exception naming the function and
                // step. The DUT-type check above is thrown without this wrapping.
                base.ThrowGeneralExecutionException(exception);
            }

            return functionResultList;
        }
    }
}
