/*
 * Runs one DTS305 command on the device under test as a program step, with every command parameter
 * taken from the step's XML. The constructor reads the hex command identifier, an optional
 * address, status, message words, response length limit and wait time, and sets each missing
 * numeric value to zero. Execute requires the controller's DUT to be a Dts305DutClass, then sends
 * the command and logs any response words. A nonzero response status becomes a single error
 * result, and a null return means the step succeeded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace DtsTest2
{
    public class ExecuteDts305CommandFunctionClass : ProgramStepClass
    {
        private string CommandName { get; set; }

        private UInt32 CommandIdentifier { get; set; }

        private UInt32 Address { get; set; }

        private UInt32 CommandStatus { get; set; }

        private List<UInt32> MessageDataList { get; set; }

        private UInt32 MaxResponseDataLength { get; set; }

        private UInt32 ResponseWaitTimeMs { get; set; }

        public ExecuteDts305CommandFunctionClass(XElement programStepXElement) :
            base(programStepXElement)
        {
            ConfirmFunctionNameIsValid("executeDts305Command");

            XElement functionXElement = programStepXElement.FirstElement();

            // The identifier is required and parsed in base 16, so the text 11000000 gives
            // 0x11000000. A missing element fails on .Value, and the factory in ProgramStepClass
            // reports that as a parse error for this step.
            CommandIdentifier = Convert.ToUInt32(functionXElement.Element(XmlNamespacesClass.mns + "commandIdentifierHex").Value, 16);

            CommandName = (string)functionXElement.Attribute("commandName");

            // Casting an absent element to Int32? gives null, which becomes 0, while present but
            // non-numeric text throws. The value is read as signed, so under unchecked arithmetic
            // an entry of -1 becomes 0xFFFFFFFF.
            Int32? address = (Int32?)functionXElement.Element(XmlNamespacesClass.mns + "address");

            Address = address == null ? 0u : (UInt32)address;

            Int32? commandStatus = (Int32?)functionXElement.Element(XmlNamespacesClass.mns + "commandStatus");

            CommandStatus = commandStatus == null ? 0u : (UInt32)commandStatus;

            XElement messageDataListXElement = functionXElement.Element(XmlNamespacesClass.mns + "messageDataList");

            // Without a messageDataList element, MessageDataList stays null and is passed to the
            // command as null. An empty element gives an empty list instead.
            if (messageDataListXElement != null)
            {
                MessageDataList = new List<uint>();

                foreach (XElement messageDataElement in messageDataListXElement.Elements())
                {
                    // Each child's text is read as a signed Int32 and then reinterpreted as
                    // UInt32, so the XML can hold negative words.
                    MessageDataList.Add((UInt32)(Int32)messageDataElement);
                }
            }

            UInt32? maxResponseDataLength = (UInt32?)functionXElement.Element(XmlNamespacesClass.mns + "maxResponseDataLength");

            MaxResponseDataLength = maxResponseDataLength == null ? 0u : (UInt32)maxResponseDataLength;

            UInt32? responseWaitTimeMs = (UInt32?)functionXElement.Element(XmlNamespacesClass.mns + "responseWaitTimeMs");

            ResponseWaitTimeMs = responseWaitTimeMs == null ? 0u : (UInt32)responseWaitTimeMs;            
        }

        public override List<FunctionResultClass> Execute(StepExecutionControllerClass stepExecutionController)
        {
            List<FunctionResultClass> functionResultSet = null;

            Dts305DutClass dts305Dut = stepExecutionController.Dut as Dts305DutClass;

            // This check sits outside the try block, so its exception reaches the caller directly
            // and is not rewrapped by ThrowGeneralExecutionException.
            if (dts305Dut == null)
            {
                throw(new DtsTest2Exception("Function Execution Error - Function = " + base.FunctionName +
                    ". The DUT is not of type DTS305. Program Step = " + base.StepNumber.ToString() + "."));
            }

            try
            {
                stepExecutionController.ReportExecutionEvent(StepExecutionControllerClass.StepExecutionReportTypes.Information,
                    "Command Name(Identifier) = \"" + CommandName + "\"(0x" + CommandIdentifier.ToString("X") + ")");
                
                UInt32 responseStatus;

                List<UInt32> responseDataList;

                dts305Dut.Dts305Data.ExecuteDTSCommand(CommandName, CommandIdentifier, Address, CommandStatus, MessageDataList,
                    true, MaxResponseDataLength, ResponseWaitTimeMs, out responseStatus, out responseDataList);

                if (responseStatus == 0u)
                {
                    // Response words are logged only when the step asked for response data. A zero
                    // limit skips logging even if words came back.
                    if (MaxResponseDataLength > 0u)
                    {
                        StringBuilder logMessage = new StringBuilder("Response Data List = ");

                        if (responseDataList == null || responseDataList.Count == 0)
                        {
                            logMessage.Append("EMPTY");
                        }
                        else
                        {
                            foreach (uint u in responseDataList)
                            {
                                // Words are printed as signed values, so 0xFFFFFFFF shows as -1.
                                logMessage.Append(((Int32)u).ToString() + ", ");
                            }
                            
                            // Drops the trailing ", " left by the loop. For words 1 and 2 the line
                            // reads "Response Data List = 1, 2".
                            logMessage.Remove(logMessage.Length - 2, 2);
                        }

                        stepExecutionController.ReportExecutionEvent(StepExecutionControllerClass.StepExecutionReportTypes.Information,
                            logMessage.ToString());
                    }
                }
                else
                {
                    string errorMessage = "The DTS305 Command Function did not return a Response Status of zero. The returned value was " + responseStatus.ToString();

                    stepExecutionController.ReportExecutionEvent(StepExecutionControllerClass.StepExecutionReportTypes.ExecutionError,
                        errorMessage);

                    // The error result carries the command name, the step number and the current
                    // sequence number. A bad response status is therefore reported as a result
                    // rather than thrown.
                    functionResultSet = new List<FunctionResultClass>()
                    {
                        new StepExecutionErrorResultClass(CommandName, base.StepNumber, stepExecutionController.CurrentSequenceNumber, errorMessage)
                    };
                }
            }
            catch (Exception exception)
            {
                // Any exception from reporting or from the command is rethrown as a
                // DtsTest2Exception naming the function and step. That helper always throws, so
                // the return below is reached only when no exception occurred.
                base.ThrowGeneralExecutionException(exception);
            }

            return functionResultSet;
        }
    }
}
