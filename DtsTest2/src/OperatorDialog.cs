using System;
using System.Drawing;
using System.Windows.Forms;

namespace DtsTest2
{
    /// <summary>
    /// Base of the dialogs a test step shows to the operator: a message, an optional extra control,
    /// an OK button and, when offered, a "Pause Test" button that sets PauseOptionSelected. The
    /// steps open these from the program execution thread; they are shown on the UI thread (see
    /// ShowDialog) and stay on top with no owner.
    /// </summary>
    public class OperatorDialog : Form
    {
        private readonly Label messageLabel;
        private readonly Button pauseButton;
        private Control content;

        protected Button OkButton { get; private set; }

        public bool PauseOptionSelected { get; private set; }

        protected OperatorDialog(string title, string message, bool offerPause)
        {
            Text = title;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MinimizeBox = false;
            MaximizeBox = false;
            TopMost = true;

            messageLabel = new Label { Text = message, Location = new Point(12, 12), MaximumSize = new Size(520, 0) };
            OkButton = new Button { Text = "OK", DialogResult = DialogResult.OK, Size = new Size(90, 28) };
            Controls.Add(messageLabel);
            Controls.Add(OkButton);
            if (offerPause)
            {
                pauseButton = new Button { Text = "Pause Test", DialogResult = DialogResult.Cancel, Size = new Size(90, 28) };
                pauseButton.Click += (o, e) => PauseOptionSelected = true;
                Controls.Add(pauseButton);
            }
            AcceptButton = OkButton;
        }

        /// <summary>
        /// Shows the dialog on the thread of the program's first form: Mono's X11 driver serves one
        /// UI thread only, and a second message loop on the program execution thread freezes both.
        /// </summary>
        public new DialogResult ShowDialog()
        {
            Form ui = (Application.OpenForms.Count > 0) ? Application.OpenForms[0] : null;
            return (ui != null && ui.InvokeRequired) ? (DialogResult)ui.Invoke(new Func<DialogResult>(base.ShowDialog)) : base.ShowDialog();
        }

        /// <summary>
        /// Places a control between the message and the buttons.
        /// </summary>
        protected void AddContent(Control control)
        {
            content = control;
            Controls.Add(control);
        }

        /// <summary>
        /// Lays out the message, the content and the buttons (right-aligned) from top to bottom.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            messageLabel.Size = messageLabel.PreferredSize;
            int width = Math.Max(messageLabel.Right, 12 + 2 * OkButton.Width + 6);
            int y = messageLabel.Bottom + 12;
            if (content != null)
            {
                content.Location = new Point(12, y);
                width = Math.Max(width, content.Right);
                y = content.Bottom + 12;
            }
            OkButton.Location = new Point(width - OkButton.Width, y);
            if (pauseButton != null)
            {
                pauseButton.Location = new Point(OkButton.Left - 6 - pauseButton.Width, y);
            }
            ClientSize = new Size(width + 12, y + OkButton.Height + 12);
        }
    }
}
