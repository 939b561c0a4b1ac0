/*
 * Programs one channel of a three-phase DC generator with a voltage and current setting per phase,
 * then waits for a settle time. Each phase is parsed with
 * SetDcGeneratorFunctionClass.GetDcChannelSetting. Execute follows the same lookup, cast, set and
 * sleep sequence, with the same exception mapping, as the single-phase DC step.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Xml;

namespace DtsTest2
{
    public class SetDcGenerator3PhaseFunctionClass : ProgramStepClass
    {
        private UInt32 Channel { get; set; }

        private UInt32 SettleTimeMs { get; set; }

        private LoopOverridableDcChannel PhaseA { get; set; }
        private LoopOverridableDcChannel PhaseB { get; set; }
        private LoopOverridableDcChannel PhaseC { get; set; }

        public SetDcGenerator3PhaseFunctionClass(XElement programStepXElement) :
            base(programStepXElement)
        {
            ConfirmFunctionNameIsValid("setDcGenerator3Phase");

            XElement functionXElement = programStepXElement.FirstElement();

            TestFrameNodeID = XmlConvert.ToUInt32(functionXElement.Attribute("testFrameNodeID").Value);

            Channel = XmlConvert.ToUInt32(functionXElement.Element(XmlNamespacesClass.mns + "channel").Value);

            SettleTimeMs = XmlConvert.ToUInt32(functionXElement.Element(XmlNamespacesClass.mns + "settleTimeMs").Value);

            // Each phase is read from the child element named phaseA, phaseB or phaseC.
            PhaseA = SetDcGeneratorFunctionClass.GetDcChannelSetting(functionXElement, "phaseA");
            PhaseB = SetDcGeneratorFunctionClass.GetDcChannelSetting(functionXElement, "phaseB");
            PhaseC = SetDcGeneratorFunctionClass.GetDcChannelSetting(functionXElement, "phaseC");
        }

        public override List<FunctionResultClass> Execute(StepExecutionControllerClass stepExecutionController)
        {
            try
            {
                // A missing node ID and a wrong instrument type map to the frame node and
                // instrument messages below.
                IDcGenerator3Phase dcGenerator3Phase = (IDcGenerator3Phase)stepExecutionController.TestInstrumentDictionary[TestFrameNodeID.Value];

                dcGenerator3Phase.SetParameters(Channel, PhaseA.Value, PhaseB.Value, PhaseC.Value);

                if (SettleTimeMs > 0u)
                {
                    System.Threading.Thread.Sleep((int)SettleTimeMs);
                }
            }
            catch (InvalidCastException invalidCastException)
            {
                ThrowBadInstrumentCastException("3-Phase DC Generator", invalidCastException);
            }
            catch (KeyNotFoundException keyNotFoundException)
            {
                ThrowBadFrameNodeIDException(TestFrameNodeID.Value, keyNotFoundException);
            }
            catch (ManualTestPauseException)
            {
                // Rethrown as is, so an operator pause is not reported as an execution error.
                throw;
            }
            catch (Exception exception)
            {
                ThrowGeneralExecutionException(exception);
            }

            return null;
        }
    }
}
