/*
 * Shows a caption and message in a small form that closes itself when its timer first ticks, delay
 * milliseconds after construction.
 */
using System;
using System.Windows.Forms;
namespace NorvaZa
{
    public partial class MsgB : Form
    {
        public MsgB(string caption, string msg, int delay)
        {
            InitializeComponent();
            this.Text = caption;
            lbl_Msg.Text = msg;
            // Timer.Interval rejects values below 1, so delay must be at least one millisecond.
            tmr_dly.Interval = delay;
            tmr_dly.Tick += new EventHandler(tmr_dly_Tick);
            tmr_dly.Start();
        }

        void tmr_dly_Tick(object sender, EventArgs e)
        {
            tmr_dly.Stop();
            this.Close();
        }
        
    }
}
