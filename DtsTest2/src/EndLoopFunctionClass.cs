/*
 * Marks the end of a loop in a test program. The step has no command data to read, and Execute
 * only calls the step execution controller's ExecuteLoopEnd and returns no results.
 */
using System.Collections.Generic;
using System.Xml.Linq;

namespace DtsTest2
{
    //=================================================================================================================
    public class EndLoopFunctionClass : ProgramStepClass
    {
#pragma warning disable 0219, 0414
        //-----------------------------------------------------------------------------------------------------------
        public EndLoopFunctionClass(XElement programStepXElement)
            : base(programStepXElement)
        {
            ConfirmFunctionNameIsValid("endLoop");

        }

        //-----------------------------------------------------------------------------------------------------------
        public override List<FunctionResultClass> Execute(StepExecutionControllerClass stepExecutionController)
        {

            // All loop bookkeeping happens in the controller; this step keeps no state of its own.
            stepExecutionController.ExecuteLoopEnd();

            return null;

        }
        //-----------------------------------------------------------------------------------------------------------
#pragma warning restore 0219, 0414
    }
}
