namespace DtsTest2
{
    /// <summary>
    /// Shows a prompt step's message; the operator continues with OK or pauses the test.
    /// </summary>
    public class PromptDialog : OperatorDialog
    {
        public PromptDialog(string message)
            : base("Test Prompt", message, true)
        {
        }
    }
}
