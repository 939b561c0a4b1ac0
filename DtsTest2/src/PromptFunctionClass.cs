/*
 * Shows the operator a message in a modal dialog after logging it, and waits for the dialog to
 * close. If the operator picks the pause option, Execute throws ManualTestPauseException;
 * otherwise it returns null and adds no results.
 */
using System.Collections.Generic;
using System.Xml.Linq;

namespace DtsTest2
{
    public class PromptFunctionClass : ProgramStepClass
    {
        private string Message { get; set; }

        public PromptFunctionClass(XElement programStepXElement) :
            base(programStepXElement)
        {
            ConfirmFunctionNameIsValid("prompt");

            XElement functionXElement = programStepXElement.FirstElement();

            Message = (string)functionXElement.Element(XmlNamespacesClass.mns + "message");
        }

        public override List<FunctionResultClass> Execute(StepExecutionControllerClass stepExecutionController)
        {
            stepExecutionController.ReportExecutionEvent(StepExecutionControllerClass.StepExecutionReportTypes.Information,
                "Message = " + Message);

            PromptDialog promptDialog = new PromptDialog(Message);

            promptDialog.ShowDialog();

            if (promptDialog.PauseOptionSelected)
            {
                throw (new ManualTestPauseException());
            }

            return null;
        }
    }
}
