/*
 * Loads a ThresholdBlk's five formatted values into text boxes and redraws a picture of the
 * function as the three level boxes change. Entries are written back only through
 * ValidateAndSetFunctionBlock. The level boxes' TextChanged handler picks one of four images from
 * the parsed pick-up, drop-out and mid-band width, and keeps the last image while any of them
 * fails to parse. The delay boxes have no handler, so they never change the picture. The caller
 * assigns a block, then calls ValidateAndSetFunctionBlock to commit; nothing else copies edits to
 * the block.
 */
namespace NorvaZa
{
    using System;
    using System.Drawing;
    using System.Globalization;
    using System.Windows.Forms;

    /// <summary>
    /// Edits a threshold function: pick-up and drop-out levels, the mid-band width of a window
    /// (three-band) function and the two delays. The picture shows the function the levels give.
    /// Nothing reaches the block until ValidateAndSetFunctionBlock accepts the entries.
    /// </summary>
    public class ThresholdFunctionEdit : UserControl
    {
        /// <summary>
        /// Null until assigned. ValidateAndSetFunctionBlock returns false while it is null, and
        /// updateView runs only once it is set.
        /// </summary>
        private ThresholdBlk thresholdBlock;

        #region Properties
        public ThresholdBlk ThresholdBlock
        {
            get
            {
                return this.thresholdBlock;
            }
            set
            {
                this.thresholdBlock = value;
                if (this.thresholdBlock != null)
                    this.updateView();
            }
        }
        #endregion
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public ThresholdFunctionEdit()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        /// <summary>
        /// Needs a non-null thresholdBlock; only the ThresholdBlock setter calls it, after its null
        /// check.
        /// </summary>
        private void updateView()
        {
            this.tb_Pickup.Text = this.thresholdBlock.PickupFormatted;
            this.tb_Dropout.Text = this.thresholdBlock.DropoutFormatted;
            this.tb_MidBandWidth.Text = this.thresholdBlock.MidBandWidthFormatted;
            this.tb_PickupDelay.Text = this.thresholdBlock.PickupDelayFormatted;
            this.tb_DropoutDelay.Text = this.thresholdBlock.DropoutDelayFormatted;
            // The same joined units go on all three level labels, while the delay labels keep
            // their fixed text from InitializeComponent.
            string units = this.thresholdBlock.ValueUnitsMultiplier + this.thresholdBlock.ValueUnits;
            this.lbl_PickupUnits.Text = units;
            this.lbl_DropoutUnits.Text = units;
            this.lbl_MidBandWidthUnits.Text = units;
            // Clears any message left by an earlier failed validation, since the new block's
            // values have not been checked.
            this.lbl_Error.Text = "";
            // A level box raises TextChanged only when its text changes, so this call still draws
            // the picture when all three texts were already the same.
            this.showFunction();
        }

        /// <summary>
        /// Accepts numbers in the current culture, exponents included. A text that parses to NaN or
        /// an infinity is refused too, so later comparisons only see finite values.
        /// </summary>
        private static bool parse(string text, out double value)
        {
            return Double.TryParse(text, NumberStyles.Float, CultureInfo.CurrentCulture, out value)
                && !Double.IsNaN(value) && !Double.IsInfinity(value);
        }

        /// <summary>
        /// A positive mid-band width makes a window with three bands, otherwise there are two. The
        /// output is on in the high band when pick-up is at or above drop-out.
        /// </summary>
        private void showFunction()
        {
            double pu, dout, mb;
            if (!parse(tb_Pickup.Text, out pu) || !parse(tb_Dropout.Text, out dout) || !parse(tb_MidBandWidth.Text, out mb))
                return;
            // Example: pick-up 10, drop-out 8 and width 2 give the three-band high-on image, while
            // width 0 with pick-up 8 and drop-out 10 gives the two-band high-off image.
            if (mb > 0)
                pic_Function.Image = (pu >= dout) ? Properties.Resources.ThresholdThreeBandHighOn : Properties.Resources.ThresholdThreeBandHighOff;
            else
                pic_Function.Image = (pu >= dout) ? Properties.Resources.ThresholdTwoBandHighOn : Properties.Resources.ThresholdTwoBandHighOff;
        }

        /// <summary>
        /// Checks the entries and, when they make a valid function, stores them in ThresholdBlock
        /// and returns true. Otherwise the reason is shown, the block is left as it was and false
        /// is returned. Every entry must be a number; pick-up and drop-out must differ, so that
        /// there is a band between them; the mid-band width and the delays cannot be negative.
        /// </summary>
        public bool ValidateAndSetFunctionBlock()
        {
            double pu, dout, mb, pud, dod;
            string error = "";

            if (this.thresholdBlock == null)
                return false;
            // The checks run in order and only the first failure is reported. For example, pick-up
            // 5, drop-out 5 and width -1 report only that the levels must differ.
            if (!parse(tb_Pickup.Text, out pu) || !parse(tb_Dropout.Text, out dout) || !parse(tb_MidBandWidth.Text, out mb)
                || !parse(tb_PickupDelay.Text, out pud) || !parse(tb_DropoutDelay.Text, out dod))
                error = "Every level and delay must be a number.";
            else if (pu == dout)
                error = "Pick-up and drop-out must differ.";
            else if (mb < 0)
                error = "The mid-band width cannot be negative.";
            else if (pud < 0 || dod < 0)
                error = "The delays cannot be negative.";

            // Assigned on success too, so a valid entry clears the previous message.
            lbl_Error.Text = error;
            if (error != "")
                return false;

            // The box texts are stored as typed, not as the parsed doubles, so the block receives
            // the user's own formatting.
            this.thresholdBlock.PickupFormatted = tb_Pickup.Text;
            this.thresholdBlock.DropoutFormatted = tb_Dropout.Text;
            this.thresholdBlock.MidBandWidthFormatted = tb_MidBandWidth.Text;
            this.thresholdBlock.PickupDelayFormatted = tb_PickupDelay.Text;
            this.thresholdBlock.DropoutDelayFormatted = tb_DropoutDelay.Text;
            return true;
        }

        /// <summary>
        /// Wired only to the pick-up, drop-out and mid-band width boxes; it redraws the picture but
        /// never writes to the block.
        /// </summary>
        private void tb_Level_TextChanged(object sender, EventArgs e)
        {
            this.showFunction();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pic_Function = new System.Windows.Forms.PictureBox();
            this.lbl_Value = new System.Windows.Forms.Label();
            this.lbl_Delay = new System.Windows.Forms.Label();
            this.lbl_Pickup = new System.Windows.Forms.Label();
            this.tb_Pickup = new System.Windows.Forms.TextBox();
            this.lbl_PickupUnits = new System.Windows.Forms.Label();
            this.tb_PickupDelay = new System.Windows.Forms.TextBox();
            this.lbl_PickupDelayUnits = new System.Windows.Forms.Label();
            this.lbl_Dropout = new System.Windows.Forms.Label();
            this.tb_Dropout = new System.Windows.Forms.TextBox();
            this.lbl_DropoutUnits = new System.Windows.Forms.Label();
            this.tb_DropoutDelay = new System.Windows.Forms.TextBox();
            this.lbl_DropoutDelayUnits = new System.Windows.Forms.Label();
            this.lbl_MidBandWidth = new System.Windows.Forms.Label();
            this.tb_MidBandWidth = new System.Windows.Forms.TextBox();
            this.lbl_MidBandWidthUnits = new System.Windows.Forms.Label();
            this.lbl_Error = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Function)).BeginInit();
            this.SuspendLayout();
            // 
            // pic_Function
            // 
            this.pic_Function.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic_Function.Location = new System.Drawing.Point(3, 3);
            this.pic_Function.Name = "pic_Function";
            this.pic_Function.Size = new System.Drawing.Size(200, 150);
            this.pic_Function.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic_Function.TabIndex = 0;
            this.pic_Function.TabStop = false;
            // 
            // lbl_Value
            // 
            this.lbl_Value.AutoSize = true;
            this.lbl_Value.Location = new System.Drawing.Point(125, 165);
            this.lbl_Value.Name = "lbl_Value";
            this.lbl_Value.Size = new System.Drawing.Size(34, 13);
            this.lbl_Value.TabIndex = 1;
            this.lbl_Value.Text = "Value";
            // 
            // lbl_Delay
            // 
            this.lbl_Delay.AutoSize = true;
            this.lbl_Delay.Location = new System.Drawing.Point(290, 165);
            this.lbl_Delay.Name = "lbl_Delay";
            this.lbl_Delay.Size = new System.Drawing.Size(34, 13);
            this.lbl_Delay.TabIndex = 2;
            this.lbl_Delay.Text = "Delay";
            // 
            // lbl_Pickup
            // 
            this.lbl_Pickup.AutoSize = true;
            this.lbl_Pickup.Location = new System.Drawing.Point(40, 188);
            this.lbl_Pickup.Name = "lbl_Pickup";
            this.lbl_Pickup.Size = new System.Drawing.Size(49, 13);
            this.lbl_Pickup.TabIndex = 3;
            this.lbl_Pickup.Text = "Pick-Up:";
            // 
            // tb_Pickup
            // 
            this.tb_Pickup.Location = new System.Drawing.Point(95, 185);
            this.tb_Pickup.Name = "tb_Pickup";
            this.tb_Pickup.Size = new System.Drawing.Size(100, 20);
            this.tb_Pickup.TabIndex = 4;
            this.tb_Pickup.TextChanged += new System.EventHandler(this.tb_Level_TextChanged);
            // 
            // lbl_PickupUnits
            // 
            this.lbl_PickupUnits.AutoSize = true;
            this.lbl_PickupUnits.Location = new System.Drawing.Point(200, 188);
            this.lbl_PickupUnits.Name = "lbl_PickupUnits";
            this.lbl_PickupUnits.Size = new System.Drawing.Size(0, 13);
            this.lbl_PickupUnits.TabIndex = 5;
            // 
            // tb_PickupDelay
            // 
            this.tb_PickupDelay.Location = new System.Drawing.Point(260, 185);
            this.tb_PickupDelay.Name = "tb_PickupDelay";
            this.tb_PickupDelay.Size = new System.Drawing.Size(100, 20);
            this.tb_PickupDelay.TabIndex = 6;
            // 
            // lbl_PickupDelayUnits
            // 
            this.lbl_PickupDelayUnits.AutoSize = true;
            this.lbl_PickupDelayUnits.Location = new System.Drawing.Point(365, 188);
            this.lbl_PickupDelayUnits.Name = "lbl_PickupDelayUnits";
            this.lbl_PickupDelayUnits.Size = new System.Drawing.Size(22, 13);
            this.lbl_PickupDelayUnits.TabIndex = 7;
            this.lbl_PickupDelayUnits.Text = "mS";
            // 
            // lbl_Dropout
            // 
            this.lbl_Dropout.AutoSize = true;
            this.lbl_Dropout.Location = new System.Drawing.Point(33, 218);
            this.lbl_Dropout.Name = "lbl_Dropout";
            this.lbl_Dropout.Size = new System.Drawing.Size(56, 13);
            this.lbl_Dropout.TabIndex = 8;
            this.lbl_Dropout.Text = "Drop-Out:";
            // 
            // tb_Dropout
            // 
            this.tb_Dropout.Location = new System.Drawing.Point(95, 215);
            this.tb_Dropout.Name = "tb_Dropout";
            this.tb_Dropout.Size = new System.Drawing.Size(100, 20);
            this.tb_Dropout.TabIndex = 9;
            this.tb_Dropout.TextChanged += new System.EventHandler(this.tb_Level_TextChanged);
            // 
            // lbl_DropoutUnits
            // 
            this.lbl_DropoutUnits.AutoSize = true;
            this.lbl_DropoutUnits.Location = new System.Drawing.Point(200, 218);
            this.lbl_DropoutUnits.Name = "lbl_DropoutUnits";
            this.lbl_DropoutUnits.Size = new System.Drawing.Size(0, 13);
            this.lbl_DropoutUnits.TabIndex = 10;
            // 
            // tb_DropoutDelay
            // 
            this.tb_DropoutDelay.Location = new System.Drawing.Point(260, 215);
            this.tb_DropoutDelay.Name = "tb_DropoutDelay";
            this.tb_DropoutDelay.Size = new System.Drawing.Size(100, 20);
            this.tb_DropoutDelay.TabIndex = 11;
            // 
            // lbl_DropoutDelayUnits
            // 
            this.lbl_DropoutDelayUnits.AutoSize = true;
            this.lbl_DropoutDelayUnits.Location = new System.Drawing.Point(365, 218);
            this.lbl_DropoutDelayUnits.Name = "lbl_DropoutDelayUnits";
            this.lbl_DropoutDelayUnits.Size = new System.Drawing.Size(22, 13);
            this.lbl_DropoutDelayUnits.TabIndex = 12;
            this.lbl_DropoutDelayUnits.Text = "mS";
            // 
            // lbl_MidBandWidth
            // 
            this.lbl_MidBandWidth.AutoSize = true;
            this.lbl_MidBandWidth.Location = new System.Drawing.Point(6, 248);
            this.lbl_MidBandWidth.Name = "lbl_MidBandWidth";
            this.lbl_MidBandWidth.Size = new System.Drawing.Size(83, 13);
            this.lbl_MidBandWidth.TabIndex = 13;
            this.lbl_MidBandWidth.Text = "Mid-Band Width:";
            // 
            // tb_MidBandWidth
            // 
            this.tb_MidBandWidth.Location = new System.Drawing.Point(95, 245);
            this.tb_MidBandWidth.Name = "tb_MidBandWidth";
            this.tb_MidBandWidth.Size = new System.Drawing.Size(100, 20);
            this.tb_MidBandWidth.TabIndex = 14;
            this.tb_MidBandWidth.TextChanged += new System.EventHandler(this.tb_Level_TextChanged);
            // 
            // lbl_MidBandWidthUnits
            // 
            this.lbl_MidBandWidthUnits.AutoSize = true;
            this.lbl_MidBandWidthUnits.Location = new System.Drawing.Point(200, 248);
            this.lbl_MidBandWidthUnits.Name = "lbl_MidBandWidthUnits";
            this.lbl_MidBandWidthUnits.Size = new System.Drawing.Size(0, 13);
            this.lbl_MidBandWidthUnits.TabIndex = 15;
            // 
            // lbl_Error
            // 
            this.lbl_Error.ForeColor = System.Drawing.Color.Red;
            this.lbl_Error.Location = new System.Drawing.Point(6, 280);
            this.lbl_Error.Name = "lbl_Error";
            this.lbl_Error.Size = new System.Drawing.Size(420, 40);
            this.lbl_Error.TabIndex = 16;
            // 
            // ThresholdFunctionEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lbl_Error);
            this.Controls.Add(this.lbl_MidBandWidthUnits);
            this.Controls.Add(this.tb_MidBandWidth);
            this.Controls.Add(this.lbl_MidBandWidth);
            this.Controls.Add(this.lbl_DropoutDelayUnits);
            this.Controls.Add(this.tb_DropoutDelay);
            this.Controls.Add(this.lbl_DropoutUnits);
            this.Controls.Add(this.tb_Dropout);
            this.Controls.Add(this.lbl_Dropout);
            this.Controls.Add(this.lbl_PickupDelayUnits);
            this.Controls.Add(this.tb_PickupDelay);
            this.Controls.Add(this.lbl_PickupUnits);
            this.Controls.Add(this.tb_Pickup);
            this.Controls.Add(this.lbl_Pickup);
            this.Controls.Add(this.lbl_Delay);
            this.Controls.Add(this.lbl_Value);
            this.Controls.Add(this.pic_Function);
            this.Name = "ThresholdFunctionEdit";
            this.Size = new System.Drawing.Size(433, 343);
            ((System.ComponentModel.ISupportInitialize)(this.pic_Function)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        private PictureBox pic_Function;
        private Label lbl_Value;
        private Label lbl_Delay;
        private Label lbl_Pickup;
        private TextBox tb_Pickup;
        private Label lbl_PickupUnits;
        private TextBox tb_PickupDelay;
        private Label lbl_PickupDelayUnits;
        private Label lbl_Dropout;
        private TextBox tb_Dropout;
        private Label lbl_DropoutUnits;
        private TextBox tb_DropoutDelay;
        private Label lbl_DropoutDelayUnits;
        private Label lbl_MidBandWidth;
        private TextBox tb_MidBandWidth;
        private Label lbl_MidBandWidthUnits;
        private Label lbl_Error;
    }
}
