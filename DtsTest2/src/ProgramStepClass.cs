/*
 * Provides the common base for program steps and the factory that turns a step's XML element into
 * the matching subclass. CreateNewProgramStep picks the subclass from the local name of the step's
 * first child element. Each subclass constructor first runs the base constructor, which reads the
 * step number, comment and function name. The subclass then confirms that name and parses its own
 * fields. Subclasses implement Execute against a StepExecutionControllerClass and use the
 * protected throw helpers to turn instrument, frame node and other failures into DtsTest2Exception
 * messages naming the function and step.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Xml;

namespace DtsTest2
{
    public abstract class ProgramStepClass
    {
        public UInt32 StepNumber { get; private set; }

        public string Comment { get; private set; }

        /// <summary>
        /// The XML constructor sets this from the first child element's local name. The other
        /// constructor leaves it null.
        /// </summary>
        public string FunctionName { get; protected set; }

        /// <summary>
        /// Stays null unless a subclass sets it. The generator steps assign it from their XML and
        /// read .Value when executing.
        /// </summary>
        public UInt32? TestFrameNodeID { get; protected set; }

        /// <summary>
        /// Neither this flag nor PauseExecutionOnFailure is set in this class, so both stay false
        /// unless a subclass assigns them.
        /// </summary>
        public bool ExcludeResultFromPrintedReport { get; protected set; }

        public bool PauseExecutionOnFailure { get; protected set; }

        /// <summary>
        /// Only the (stepNumber, comment) constructor assigns 500 here. Steps built from XML keep
        /// the default of 0.
        /// </summary>
        protected readonly int dutSettleLoopTimeMs;

        /// <summary>
        /// Every failure inside, including an unrecognised name, leaves as a DtsTest2Exception that
        /// names the function and step. Callers therefore see a single exception type for any parse
        /// error.
        /// </summary>
        public static ProgramStepClass CreateNewProgramStep(XElement programStepXElement)
        {
            ProgramStepClass newProgramStep = null;

            // This placeholder stays in the error message when reading the first child fails
            // before a name is known.
            string functionName = "-- Undefined --";

            UInt32? currentStepNumber = null;

            try
            {
                functionName = programStepXElement.FirstElement().Name.LocalName;

                // The step number is read before dispatch so that a constructor failure can still
                // be reported against its step. The base constructor parses the same attribute
                // again.
                XAttribute stepNumberAttribute = programStepXElement.Attribute("stepNumber");

                if (stepNumberAttribute != null)
                {
                    currentStepNumber = XmlConvert.ToUInt32(stepNumberAttribute.Value);
                }

                // Matching is case-sensitive and uses the local name only, so the element's
                // namespace plays no part. A new step type needs a case here as well as its
                // subclass.
                switch (functionName)
                {
                    case "setAcGenerator3Phase":
                        newProgramStep = new SetAcGenerator3PhaseFunctionClass(programStepXElement);
                        break;

                    case "setDcGenerator":
                        newProgramStep = new SetDcGeneratorFunctionClass(programStepXElement);
                        break;

                    case "setDcGenerator3Phase":
                        newProgramStep = new SetDcGenerator3PhaseFunctionClass(programStepXElement);
                        break;

                    case "setGeneratorOutputOn":
                        newProgramStep = new SetGeneratorOutputOnFunctionClass(programStepXElement);
                        break;

                    case "setDutPowerSupply":
                        newProgramStep = new SetDutPowerSupplyFunctionClass(programStepXElement);
                        break;

                    case "setDutPowerSupplyOutputOn":
                        newProgramStep = new SetDutPowerSupplyOutputOnFunctionClass(programStepXElement);
                        break;

                    case "verifyDutPointAnalog":
                        newProgramStep = new VerifyDutPointAnalogFunctionClass(programStepXElement);
                        break;

                    case "verifyDutOutputAnalog":
                        newProgramStep = new VerifyDutOutputAnalogFunctionClass(programStepXElement);
                        break;

                    case "verifyDutPointUnsignedInteger32":
                        newProgramStep = new VerifyDutPointUnsignedInteger32FunctionClass(programStepXElement);
                        break;

                    case "testDts305PulseIoSet":
                        newProgramStep = new TestDts305PulseIoSetFunctionClass(programStepXElement);
                        break;

                    case "setDts305AnalogOutput":
                        newProgramStep = new SetDts305AnalogOutputFunctionClass(programStepXElement);
                        break;

                    case "verifyDutPointSetEnergy":
                        newProgramStep = new VerifyDutPointSetEnergyFunctionClass(programStepXElement);
                        break;

                    case "verifyDutPulseOutputSetEnergy":
                        newProgramStep = new VerifyDutPulseOutputSetEnergyFunctionClass(programStepXElement);
                        break;

                    case "refreshDutDriverValueSet":
                        newProgramStep = new RefreshDutDriverValueSetFunctionClass(programStepXElement);
                        break;

                    case "delay":
                        newProgramStep = new DelayFunctionClass(programStepXElement);
                        break;

                    case "startLoop":
                        newProgramStep = new StartLoopFunctionClass(programStepXElement);
                        break;

                    case "endLoop":
                        newProgramStep = new EndLoopFunctionClass (programStepXElement);
                        break;

                    case "calibrateMeaAde7878Steps2":
                        newProgramStep = new CalibrateMeaAde7878Steps2FunctionClass(programStepXElement);
                        break;

                    case "calibrateMeaAde7878Ac3Phase":
                        newProgramStep = new CalibrateMeaAde7878Ac3PhaseFunctionClass(programStepXElement);
                        break;

                    case "calibrateMeaAde7878Dc3Phase":
                        newProgramStep = new CalibrateMeaAde7878Dc3PhaseFunctionClass(programStepXElement);
                        break;

                    case "calibrateMeaAde7878Dc3PhaseUsingSinglePhaseGenerator":
                        newProgramStep = new CalibrateMeaAde7878Dc3PhaseUsingSinglePhaseGeneratorFunctionClass(programStepXElement);
                        break;

                    case "executeDts305Command":
                        newProgramStep = new ExecuteDts305CommandFunctionClass(programStepXElement);
                        break;

                    case "setDutRegister32":
                        newProgramStep = new SetDutRegister32FunctionClass(programStepXElement);
                        break;

                    case "getDutRegister32":
                        newProgramStep = new GetDutRegister32FunctionClass(programStepXElement);
                        break;

                    case "setDutBitset32":
                        newProgramStep = new SetDutBitset32FunctionClass(programStepXElement);
                        break;

                    case "clearDutBitset32":
                        newProgramStep = new ClearDutBitset32FunctionClass(programStepXElement);
                        break;

                    case "prompt":
                        newProgramStep = new PromptFunctionClass(programStepXElement);
                        break;

                    case "promptForDataEntry":
                        newProgramStep = new PromptForDataEntryFunctionClass(programStepXElement);
                        break;

                    default:
                        // This exception is caught just below and wrapped. For example, an element
                        // named foo at step 12 yields "...The function name is foo occurring at
                        // step number 12. Details = The function name is not recognized."
                        throw new NotSupportedException("The function name is not recognized.");
                }
            }
            catch (Exception exception)
            {
                throw (new DtsTest2Exception("An error occurred while parsing the XML of a program function definition. The function name is " +
                    functionName + " occurring at step number " + (currentStepNumber == null ? "[UNDEFINED]" : currentStepNumber.Value.ToString()) +
                    ". Details = " + exception.Message));
            }

            return newProgramStep;
        }

        /// <summary>
        /// Builds a step without XML; a missing step number becomes 0. FunctionName is left null,
        /// so ConfirmFunctionNameIsValid would throw for any name.
        /// </summary>
        protected ProgramStepClass(UInt32? stepNumber, string comment)
        {
            StepNumber = stepNumber == null ? 0u : (UInt32)stepNumber;

            Comment = comment;

            TestFrameNodeID = null;

            dutSettleLoopTimeMs = 500;
        }        
        
        protected ProgramStepClass(XElement programStepXElement)
        {
            XAttribute stepNumberAttribute = programStepXElement.Attribute("stepNumber");

            // An absent stepNumber attribute gives 0, while present but non-numeric text throws.
            StepNumber = (stepNumberAttribute == null) ? 0u : XmlConvert.ToUInt32(stepNumberAttribute.Value);

            // Casting an absent attribute to string gives null, so Comment may be null.
            Comment = (string)programStepXElement.Attribute("comment");

            TestFrameNodeID = null;

            FunctionName = programStepXElement.FirstElement().Name.LocalName;
        }

        /// <summary>
        /// Steps such as GetDutRegister32FunctionClass return null on success and a list with one
        /// StepExecutionErrorResultClass when the DUT reports a failure. Other failures are thrown.
        /// </summary>
        public abstract List<FunctionResultClass> Execute(StepExecutionControllerClass stepExecutionController);

        /// <summary>
        /// Guards each subclass constructor against being handed another function's element. For
        /// example, building SetDcGeneratorFunctionClass from a setDcGenerator3Phase element
        /// throws.
        /// </summary>
        protected void ConfirmFunctionNameIsValid(string validFunctionName)
        {
            if (FunctionName != validFunctionName)
            {
                throw(new DtsTest2Exception("An attempt to build a function of type " + validFunctionName +
                    " was made with an XML function element with the Name " + FunctionName));
            }
        }

        /// <summary>
        /// Always throws. Callers invoke it from a catch block, so code after their catch runs only
        /// on success.
        /// </summary>
        protected void ThrowBadInstrumentCastException(string instrumentType, InvalidCastException invalidCastException)
        {
            throw(new DtsTest2Exception("Function Execution Error - Function = " + FunctionName +
                   ". The indexed test instrument is not of type " + instrumentType + ". Program Step = " + StepNumber.ToString() +
                   ". Details: " + invalidCastException.Message));
        }

        /// <summary>
        /// Used when a step's TestFrameNodeID has no entry in the controller's instrument
        /// dictionary.
        /// </summary>
        protected void ThrowBadFrameNodeIDException(UInt32 testFrameNodeId, KeyNotFoundException keyNotFoundException)
        {
            throw(new DtsTest2Exception("Function Execution Error - Function = " + FunctionName +
                    ". The function references a Frame Node ID of " + testFrameNodeId.ToString() + " but this ID does not exist in the selected test frame. Program Step = " + 
                    StepNumber.ToString() + ". Details: " + keyNotFoundException.Message));
        }

        /// <summary>
        /// Keeps only the inner exception's Message, not its type or stack trace.
        /// </summary>
        protected void ThrowGeneralExecutionException(Exception exception)
        {
            throw (new DtsTest2Exception("Function Execution Error - Function = " + FunctionName +
                ". Program Step = " + StepNumber.ToString() + ". Details: " + exception.Message));
        }
    }
}
