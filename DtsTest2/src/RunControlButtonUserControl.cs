/*
 * Gives the run control form its image buttons: each subclass passes one enabled and one disabled
 * bitmap from the resources to the shared base. Setting ControlEnabled swaps the background image
 * and the cursor together, and OnClick forwards a click as ClickEvent. A new button starts
 * disabled.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DtsTest2
{
    /// <summary>
    /// Image button of the run control form. It shows its enabled or disabled image and raises
    /// ClickEvent only while ControlEnabled is set, so a click on a disabled button does nothing.
    /// </summary>
    public class RunControlButtonUserControl : UserControl
    {
        public delegate void ClickDelegate();
        public event ClickDelegate ClickEvent;

        private readonly Bitmap enabledImage;
        private readonly Bitmap disabledImage;
        private bool controlEnabled;

        /// <summary>
        /// Protected, so buttons are made only through the subclasses, each of which fixes its own
        /// pair of images.
        /// </summary>
        protected RunControlButtonUserControl(Bitmap enabledImage, Bitmap disabledImage)
        {
            this.enabledImage = enabledImage;
            this.disabledImage = disabledImage;
            BackgroundImageLayout = ImageLayout.Stretch;
            // Set through the property rather than the field, so the disabled image and the
            // default cursor are in place from construction.
            ControlEnabled = false;
        }

        public bool ControlEnabled
        {
            get { return controlEnabled; }
            set
            {
                controlEnabled = value;
                BackgroundImage = controlEnabled ? enabledImage : disabledImage;
                Cursor = controlEnabled ? Cursors.Hand : Cursors.Default;
            }
        }

        protected override void OnClick(EventArgs e)
        {
            // Runs first and without the enabled check, so handlers of the ordinary Click event
            // still fire on a disabled button; only ClickEvent is gated.
            base.OnClick(e);
            if (controlEnabled && ClickEvent != null)
            {
                ClickEvent();
            }
        }
    }

    public class RunButtonUserControl : RunControlButtonUserControl
    {
        public RunButtonUserControl() : base(Properties.Resources.RunButtonEnabled, Properties.Resources.RunButtonDisabled) { }
    }

    public class StopButtonUserControl : RunControlButtonUserControl
    {
        public StopButtonUserControl() : base(Properties.Resources.StopButtonEnabled, Properties.Resources.StopButtonDisabled) { }
    }

    public class PauseButtonUserControl : RunControlButtonUserControl
    {
        public PauseButtonUserControl() : base(Properties.Resources.PauseButtonEnabled, Properties.Resources.PauseButtonDisabled) { }
    }

    public class SingleStepButtonUserControl : RunControlButtonUserControl
    {
        public SingleStepButtonUserControl() : base(Properties.Resources.SingleStepButtonEnabled, Properties.Resources.SingleStepButtonDisabled) { }
    }
}
