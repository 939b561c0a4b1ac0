/*
 * Programs one channel of a three-phase AC generator and waits for it to settle. The constructor
 * reads the test frame node ID, channel, settle time and frequency. For each of phases A to C it
 * also reads a voltage and a current quantity, each built from an amplitude and an angle. Execute
 * finds the instrument by node ID in the controller's TestInstrumentDictionary, casts it to
 * IAcGenerator3Phase, passes the three phase values and the frequency, then sleeps for the settle
 * time.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Xml;

namespace DtsTest2
{
    public class SetAcGenerator3PhaseFunctionClass : ProgramStepClass
    {
        private UInt32 Channel { get; set; }

        private UInt32 SettleTimeMs { get; set; }

        private LoopOverridableAcChannel PhaseA { get; set; }
        private LoopOverridableAcChannel PhaseB { get; set; }
        private LoopOverridableAcChannel PhaseC { get; set; }

        private double Frequency { get; set; }

        public SetAcGenerator3PhaseFunctionClass(XElement programStepXElement) :
            base(programStepXElement)
        {
            ConfirmFunctionNameIsValid("setAcGenerator3Phase");

            XElement functionXElement = programStepXElement.FirstElement();

            // The attribute is required. If it is absent, .Value throws and the factory reports a
            // parse error for this step.
            TestFrameNodeID = XmlConvert.ToUInt32(functionXElement.Attribute("testFrameNodeID").Value);

            Channel = XmlConvert.ToUInt32(functionXElement.Element(XmlNamespacesClass.mns + "channel").Value);

            SettleTimeMs = XmlConvert.ToUInt32(functionXElement.Element(XmlNamespacesClass.mns + "settleTimeMs").Value);

            PhaseA = GetAcChannelSetting(functionXElement, "phaseA");
            PhaseB = GetAcChannelSetting(functionXElement, "phaseB");
            PhaseC = GetAcChannelSetting(functionXElement, "phaseC");

            Frequency = XmlConvert.ToDouble(functionXElement.Element(XmlNamespacesClass.mns + "frequency").Value);
        }

        private LoopOverridableAcChannel GetAcChannelSetting(XElement functionXElement, string channelName)
        {
            return (new LoopOverridableAcChannel(GetAcChannelQuantity(functionXElement, channelName, "voltage"),
                GetAcChannelQuantity(functionXElement, channelName, "current")));
        }

        /// <summary>
        /// Expects nested elements such as phaseA then voltage, and a missing phase or quantity
        /// element makes the chained Element calls throw. The same quantity element is passed
        /// twice, once with "amplitude" and once with "angle".
        /// </summary>
        private LoopOverridableAcChannelQuantity GetAcChannelQuantity(XElement functionXElement, string channelName, string quantityName)
        {
            return(new LoopOverridableAcChannelQuantity(
                new LoopOverridableDouble(functionXElement.Element(XmlNamespacesClass.mns + channelName).Element(XmlNamespacesClass.mns + quantityName),
                "amplitude"),
                new LoopOverridableDouble(functionXElement.Element(XmlNamespacesClass.mns + channelName).Element(XmlNamespacesClass.mns + quantityName),
                "angle")));
        }

        public override List<FunctionResultClass> Execute(StepExecutionControllerClass stepExecutionController)
        {
            try
            {
                // A node ID not in the dictionary raises KeyNotFoundException, and a wrong
                // instrument type raises InvalidCastException. Each is turned into its own message
                // below.
                IAcGenerator3Phase acGenerator = (IAcGenerator3Phase)stepExecutionController.TestInstrumentDictionary[TestFrameNodeID.Value];

                acGenerator.SetParameters(Channel, PhaseA.Value, PhaseB.Value, PhaseC.Value, Frequency);

                // The settle delay follows SetParameters, so the step returns only after the set
                // time has passed.
                if (SettleTimeMs > 0u)
                {
                    System.Threading.Thread.Sleep((int)SettleTimeMs);
                }
            }
            catch (InvalidCastException invalidCastException)
            {
                ThrowBadInstrumentCastException("AC Generator", invalidCastException);
            }
            catch (KeyNotFoundException keyNotFoundException)
            {
                ThrowBadFrameNodeIDException(TestFrameNodeID.Value, keyNotFoundException);
            }
            catch (ManualTestPauseException)
            {
                // A pause request is rethrown unchanged so that the general catch does not turn it
                // into an execution error.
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
