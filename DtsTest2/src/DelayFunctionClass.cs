/*
 * Pauses the test program for timeMs milliseconds, a required attribute of the step's first child
 * element, by blocking the executing thread; the step returns no results.
 */
using System.Threading;
using System.Xml;
using System.Xml.Linq;
using System.Collections.Generic;

namespace DtsTest2
{
    //=================================================================================================================
    public class DelayFunctionClass : ProgramStepClass
    {
        private uint TimeMs { get; set; }

        //-----------------------------------------------------------------------------------------------------------

        public DelayFunctionClass(XElement programStepXElement)
            : base(programStepXElement)
        {
            ConfirmFunctionNameIsValid("delay");

            XElement commandDataXElement = programStepXElement.FirstElement();

            TimeMs = XmlConvert.ToUInt32(commandDataXElement.Attribute("timeMs").Value);
        }

        //-----------------------------------------------------------------------------------------------------------
        public override List<FunctionResultClass> Execute(StepExecutionControllerClass stepExecutionController)
        {
            // The uint is cast to int for Thread.Sleep; a value of 0 only yields the rest of the
            // time slice.
            Thread.Sleep((int)TimeMs);

            return null;
        }
    }
}
