/*
 * Asks the operator to type a value in a dialog and stores it as a program variable. The
 * constructor reads the prompt text, the target variable name and the entry restriction. The
 * restriction is passed to the dialog and also decides whether the entered text is parsed as
 * unsigned or signed. Execute shows the dialog modally, writes the parsed value, and then throws
 * ManualTestPauseException if the operator chose to pause.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace DtsTest2
{
    public class PromptForDataEntryFunctionClass : ProgramStepClass
    {
        public enum EntryRestrictions
        {
            UnsignedInteger,
            SignedInteger,
            Digits10
        };

        private string Message { get; set; }

        private string VariableName { get; set; }

        private EntryRestrictions EntryRestriction { get; set; }

        public PromptForDataEntryFunctionClass(XElement programStepXElement) :
            base(programStepXElement)
        {
            ConfirmFunctionNameIsValid("promptForDataEntry");

            XElement functionXElement = programStepXElement.FirstElement();

            Message = (string)functionXElement.Element(XmlNamespacesClass.mns + "message");

            VariableName = (string)functionXElement.Element(XmlNamespacesClass.mns + "variableName");

            string entryRestrictionString = (string)functionXElement.Element(XmlNamespacesClass.mns + "entryRestriction");

            // An unrecognised or missing restriction leaves EntryRestriction at its default, the
            // first member, UnsignedInteger.
            switch (entryRestrictionString)
            {
                case "UnsignedInteger":
                    EntryRestriction = EntryRestrictions.UnsignedInteger;
                    break;

                case "SignedInteger":
                    EntryRestriction = EntryRestrictions.SignedInteger;
                    break;

                case "Digits10":
                    EntryRestriction = EntryRestrictions.Digits10;
                    break;

                default:
                    break;
            }
        }

        public override List<FunctionResultClass> Execute(StepExecutionControllerClass stepExecutionController)
        {
            stepExecutionController.ReportExecutionEvent(StepExecutionControllerClass.StepExecutionReportTypes.Information,
                "Message = " + Message + ". VariableName = " + VariableName);

            PromptForDataEntryDialog promptForDataEntryDialog = new PromptForDataEntryDialog(Message, EntryRestriction);

            // ShowDialog blocks until the dialog closes, so EnteredData and PauseOptionSelected
            // are read only afterwards.
            promptForDataEntryDialog.ShowDialog();

            switch (EntryRestriction)
            {
                case EntryRestrictions.UnsignedInteger:
                case EntryRestrictions.Digits10:
                    // The TryParse result is ignored, so empty, negative or out-of-range text such
                    // as "-5" stores 0. Digits10 shares this unsigned path.
                    UInt32.TryParse(promptForDataEntryDialog.EnteredData, out uint uintValue);
                    stepExecutionController.VariableSet.Write(VariableName, uintValue);

                    stepExecutionController.ReportExecutionEvent(StepExecutionControllerClass.StepExecutionReportTypes.Information,
                        $"Value saved = {stepExecutionController.VariableSet.Read<UInt32>(VariableName)}");

                    break;

                case EntryRestrictions.SignedInteger:
                    // Signed values are written but, unlike the unsigned case, not read back into
                    // the log.
                    Int32.TryParse(promptForDataEntryDialog.EnteredData, out int intValue);
                    stepExecutionController.VariableSet.Write(VariableName, intValue);

                    break;
            }

            // The pause check comes after the write, so the entered value is saved even when the
            // operator pauses.
            if (promptForDataEntryDialog.PauseOptionSelected)
            {
                throw (new ManualTestPauseException());
            }

            return null;
        }
    }
}
