using System;
using System.Windows.Forms;

namespace DtsTest2
{
    /// <summary>
    /// Asks the operator for a value. The entry restriction limits what can be typed: digits for
    /// UnsignedInteger, digits with a leading minus sign for SignedInteger, and exactly ten digits
    /// for Digits10. OK is only enabled while the entry is complete and fits the 32-bit variable
    /// it is stored in.
    /// </summary>
    public class PromptForDataEntryDialog : OperatorDialog
    {
        private readonly TextBox entryTextBox;
        private readonly PromptForDataEntryFunctionClass.EntryRestrictions entryRestriction;

        public PromptForDataEntryDialog(string message, PromptForDataEntryFunctionClass.EntryRestrictions entryRestriction)
            : base("Test Data Entry", message, true)
        {
            this.entryRestriction = entryRestriction;
            entryTextBox = new TextBox { Width = 200, MaxLength = (entryRestriction == PromptForDataEntryFunctionClass.EntryRestrictions.Digits10) ? 10 : 11 };
            entryTextBox.KeyPress += EntryTextBox_KeyPress;
            entryTextBox.TextChanged += (o, e) => OkButton.Enabled = EntryIsComplete();
            AddContent(entryTextBox);
            OkButton.Enabled = false;
        }

        public string EnteredData
        {
            get { return entryTextBox.Text; }
        }

        private void EntryTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            bool allowed = char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar)
                || (e.KeyChar == '-' && entryRestriction == PromptForDataEntryFunctionClass.EntryRestrictions.SignedInteger && entryTextBox.SelectionStart == 0);
            e.Handled = !allowed;
        }

        private bool EntryIsComplete()
        {
            switch (entryRestriction)
            {
                case PromptForDataEntryFunctionClass.EntryRestrictions.SignedInteger:
                    return Int32.TryParse(entryTextBox.Text, out int signedValue);
                case PromptForDataEntryFunctionClass.EntryRestrictions.Digits10:
                    return entryTextBox.Text.Length == 10 && UInt32.TryParse(entryTextBox.Text, out uint digitsValue);
                default:
                    return UInt32.TryParse(entryTextBox.Text, out uint unsignedValue);
            }
        }
    }
}
