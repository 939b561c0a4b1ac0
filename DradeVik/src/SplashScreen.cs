/*
 * Shows one borderless, topmost splash form held in static fields shared by ShowSplash and
 * Fadeout. ShowSplash does nothing while a splash is already up, and Fadeout does nothing when
 * none is up. Both run on the UI thread and pump messages themselves, so the window keeps painting
 * while that thread is busy.
 */
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace DradeVik
{
    /// <summary>
    /// The splash window of a plain start: ShowSplash puts it up before the main window is built
    /// (which connects to the meter), and Fadeout, called when the main window loads, fades it out
    /// once it has been up for the given time at least.
    /// </summary>
    public class SplashScreen : Form
    {
        /// <summary>
        /// Non-null only between ShowSplash and the end of Fadeout; it doubles as the "already
        /// shown" flag.
        /// </summary>
        static SplashScreen splash;
        static Stopwatch shownFor;
        static int minimumMilliseconds;

        public static void ShowSplash(int milliseconds)
        {
            if (splash != null)
            {
                return;
            }
            minimumMilliseconds = milliseconds;
            shownFor = Stopwatch.StartNew();
            splash = new SplashScreen();
            splash.Show();
            // Paints the window immediately, because the UI thread goes straight on to other work
            // after this returns.
            splash.Refresh();
            Application.DoEvents();
        }

        public static void Fadeout()
        {
            if (splash == null)
            {
                return;
            }
            // Waits out the rest of the minimum time while still pumping messages; for example, a
            // minimum of 2000 ms with Fadeout called at 1200 ms waits about 800 ms in 50 ms
            // sleeps.
            while (shownFor.ElapsedMilliseconds < minimumMilliseconds)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
            // Lowers the opacity in steps of 0.1, with 30 ms between steps.
            for (double opacity = 1.0; opacity > 0; opacity -= 0.1)
            {
                splash.Opacity = opacity;
                splash.Refresh();
                Thread.Sleep(30);
            }
            splash.Close();
            splash.Dispose();
            // Clearing the field lets a later ShowSplash show a new splash.
            splash = null;
        }

        private SplashScreen()
        {
            Label title = new Label();
            title.Text = "DradeVik";
            title.Font = new Font(FontFamily.GenericSansSerif, 24F, FontStyle.Bold);
            title.BackColor = Color.Transparent;
            title.Location = new Point(20, 60);
            title.Size = new Size(360, 50);
            Label version = new Label();
            version.Text = "DTS305 configuration and test software, version " + Application.ProductVersion;
            version.BackColor = Color.Transparent;
            version.Location = new Point(20, 120);
            version.Size = new Size(360, 40);

            this.BackgroundImage = DradeVik.Properties.Resources.Spalsh_Screen;
            this.ClientSize = new Size(400, 240);
            this.Controls.Add(title);
            this.Controls.Add(version);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "SplashScreen";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.TopMost = true;
        }
    }
}
