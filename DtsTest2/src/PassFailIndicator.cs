using System.Drawing;
using System.Windows.Forms;

namespace DtsTest2
{
    /// <summary>
    /// Shows the overall result of the last run: nothing while Off, the TestPassed image for Pass
    /// and the TestFailed image for Fail.
    /// </summary>
    public class PassFailIndicator : UserControl
    {
        public enum States { Off, Pass, Fail }

        private static readonly Bitmap passedImage = Properties.Resources.TestPassed;
        private static readonly Bitmap failedImage = Properties.Resources.TestFailed;
        private States state = States.Off;

        public PassFailIndicator()
        {
            BackgroundImageLayout = ImageLayout.Stretch;
        }

        public States State
        {
            get { return state; }
            set
            {
                state = value;
                BackgroundImage = (state == States.Pass) ? passedImage : (state == States.Fail) ? failedImage : null;
            }
        }
    }
}
