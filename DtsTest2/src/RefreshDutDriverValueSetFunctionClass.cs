/*
 * Waits for the DUT to settle and then asks it to refresh a named value set. The constructor
 * requires a dutSettleTimeMs element. Execute sleeps that long on the calling thread before
 * calling RefreshValueSet on the controller's DUT.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Xml;

namespace DtsTest2
{
    public class RefreshDutDriverValueSetFunctionClass : ProgramStepClass
    {
        private string ValueSetName { get; set; }

        /// <summary>
        /// Before the value set is read from the DUT, this function performs
        /// a timed-delay to allow the DUT to get to steady-state.
        /// </summary>
        private UInt32 DutSettleTimeMs { get; set; }

        public RefreshDutDriverValueSetFunctionClass(XElement programStepXElement) :
            base(programStepXElement)
        {
            ConfirmFunctionNameIsValid("refreshDutDriverValueSet");

            XElement functionXElement = programStepXElement.FirstElement();

            ValueSetName = (string)functionXElement.Element(XmlNamespacesClass.mns + "valueSetName");

            DutSettleTimeMs = XmlConvert.ToUInt32(functionXElement.Element(XmlNamespacesClass.mns + "dutSettleTimeMs").Value);
        }

        public override List<FunctionResultClass> Execute(StepExecutionControllerClass stepExecutionController)
        {
            // A zero settle time skips the sleep. Unlike the generator steps, exceptions here are
            // neither caught nor rewrapped.
            if (DutSettleTimeMs > 0u)
            {
                System.Threading.Thread.Sleep((int)DutSettleTimeMs);
            }

            stepExecutionController.Dut.RefreshValueSet(ValueSetName);

            return null;
        }
    }
}
