/*
 * Sets the voltage and current of one DC generator channel, then waits for a settle time. The
 * constructor reads the frame node ID, channel, settle time and a "setting" element. Execute looks
 * up the instrument in the controller's TestInstrumentDictionary, casts it to IDcGenerator, and
 * sends a DcChannel built from the setting's values.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Xml;

namespace DtsTest2
{
    public class SetDcGeneratorFunctionClass : ProgramStepClass
    {
        private UInt32 Channel { get; set; }

        private UInt32 SettleTimeMs { get; set; }

        private LoopOverridableDcChannel Setting { get; set; }

        public SetDcGeneratorFunctionClass(XElement programStepXElement) :
            base(programStepXElement)
        {
            ConfirmFunctionNameIsValid("setDcGenerator");

            XElement functionXElement = programStepXElement.FirstElement();

            TestFrameNodeID = XmlConvert.ToUInt32(functionXElement.Attribute("testFrameNodeID").Value);

            Channel = XmlConvert.ToUInt32(functionXElement.Element(XmlNamespacesClass.mns + "channel").Value);

            SettleTimeMs = XmlConvert.ToUInt32(functionXElement.Element(XmlNamespacesClass.mns + "settleTimeMs").Value);

            Setting = GetDcChannelSetting(functionXElement, "setting");
        }

        /// <summary>
        /// Public and static so the three-phase DC step can parse its phases the same way. It hands
        /// the named child element to two LoopOverridableDouble instances, one with "voltage" and
        /// one with "current". A missing child element is passed on as null.
        /// </summary>
        public static LoopOverridableDcChannel GetDcChannelSetting(XElement functionXElement, string channelName)
        {
            return new LoopOverridableDcChannel(
                   new LoopOverridableDouble(functionXElement.Element(XmlNamespacesClass.mns + channelName), "voltage"),
                   new LoopOverridableDouble(functionXElement.Element(XmlNamespacesClass.mns + channelName), "current"));
        }

        public override List<FunctionResultClass> Execute(StepExecutionControllerClass stepExecutionController)
        {
            try
            {
                IDcGenerator dcGenerator = (IDcGenerator)stepExecutionController.TestInstrumentDictionary[TestFrameNodeID.Value];

                // Each quantity's Value is read here at execution time, not in the constructor.
                dcGenerator.SetParameters(Channel, new DcChannel(Setting.Voltage.Value, Setting.Current.Value));

                if (SettleTimeMs > 0u)
                {
                    System.Threading.Thread.Sleep((int)SettleTimeMs);
                }
            }
            catch (InvalidCastException invalidCastException)
            {
                ThrowBadInstrumentCastException("DC Generator", invalidCastException);
            }
            catch (KeyNotFoundException keyNotFoundException)
            {
                ThrowBadFrameNodeIDException(TestFrameNodeID.Value, keyNotFoundException);
            }
            catch (ManualTestPauseException)
            {
                // Lets an operator pause pass through without being wrapped by the general catch.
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
