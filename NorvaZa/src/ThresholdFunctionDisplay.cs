/*
 * Shows a block's pickup and dropout thresholds as named rows, with the larger of the two on top.
 * When the block's mid-band width is positive, it adds a third, lower threshold derived from them.
 * Assigning the block, or setting a units property while a block is present, calls updateView.
 * updateView parses the block's formatted strings as numbers, picks the row names and their order,
 * and computes the bottom value. Without a positive mid-band width, the bottom row is hidden.
 */
namespace NorvaZa
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class ThresholdFunctionDisplay : UserControl
    {
        // field
        private ThresholdBlk thresholdBlock;
        private string valueUnits = "";
        private string delayUnits = "";

        #region Properties
        /// <summary>
        /// Setting null skips the refresh, so the rows keep the previous block's text and
        /// visibility.
        /// </summary>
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

        /// <summary>
        /// ValueUnits, ValueUnitsMultiplier and DelayUnits pass through to the block. With no
        /// block, each getter returns an empty string and each setter drops the value without
        /// refreshing.
        /// </summary>
        public string ValueUnits
        {
            get
            {
                if (this.thresholdBlock != null)
                    return this.thresholdBlock.ValueUnits;
                else
                    return "";
            }
            set
            {
                if (this.thresholdBlock != null)
                {
                    this.thresholdBlock.ValueUnits = value;
                    this.updateView();
                }
            }
        }

        public string ValueUnitsMultiplier
        {
            get
            {
                if (this.thresholdBlock != null)
                    return this.thresholdBlock.ValueUnitsMultiplier;
                else
                    return "";
            }
            set
            {
                if (this.thresholdBlock != null)
                {
                    this.thresholdBlock.ValueUnitsMultiplier = value;
                    this.updateView();
                }
            }
        }

        public string DelayUnits
        {
            get
            {
                if (this.thresholdBlock != null)
                    return this.thresholdBlock.DelayUnits;
                else
                    return "";
            }
            set
            {
                if (this.thresholdBlock != null)
                {
                    this.thresholdBlock.DelayUnits = value;
                    this.updateView();
                }
            }
        }
        #endregion
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public ThresholdFunctionDisplay()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        private void updateView()
        {
            if (this.thresholdBlock != null)
            {
                Double puVal = Convert.ToDouble(this.thresholdBlock.PickupFormatted);
                Double doVal = Convert.ToDouble(this.thresholdBlock.DropoutFormatted);
                Double mbVal = Convert.ToDouble(this.thresholdBlock.MidBandWidthFormatted);

                Double mbBottom;

                // This is the gap between pickup and dropout, kept positive whichever value is
                // larger. It is applied again below the mid-band to place the bottom threshold.
                Double doUnscaled = Math.Abs(puVal-doVal);

                // A mid-band width of zero or less takes the else branch, which shows two rows.
                if (mbVal > 0)
                {
                    // Equal values take this branch, so pickup is listed on top. The mid-band is
                    // measured down from dropout, which is the lower or equal value.
                    if (puVal >= doVal)
                    {
                        this.TopNameLabel.Text = "Pick-Up High";
                        this.TopValueLabel.Text = this.thresholdBlock.PickupFormatted;
                        TopUnitsLabel.Text = thresholdBlock.ValueUnitsMultiplier + thresholdBlock.ValueUnits;
                        this.MiddleNameLabel.Text = "Drop-Out High";
                        this.MiddleValueLabel.Text = this.thresholdBlock.DropoutFormatted;
                        MiddleUnitsLabel.Text = TopUnitsLabel.Text;
                        this.BottomNameLabel.Text = "Pick-Up Low";
                        this.BottomUnitsLabel.Text = TopUnitsLabel.Text;

                        mbBottom = doVal - mbVal;
                    }
                    else
                    {
                        this.TopNameLabel.Text = "Drop-Out High";
                        this.TopValueLabel.Text = this.thresholdBlock.DropoutFormatted;
                        TopUnitsLabel.Text = thresholdBlock.ValueUnitsMultiplier + thresholdBlock.ValueUnits;
                        this.MiddleNameLabel.Text = "Pick-Up High";
                        this.MiddleValueLabel.Text = this.thresholdBlock.PickupFormatted;
                        MiddleUnitsLabel.Text = TopUnitsLabel.Text;
                        this.BottomNameLabel.Text = "Drop-Out Low";
                        this.BottomUnitsLabel.Text = TopUnitsLabel.Text;

                        mbBottom = puVal - mbVal;
                    }

                    // Example with pickup 10, dropout 8 and mid-band 5: the gap is 2, mbBottom is
                    // 8 - 5 = 3, and the bottom row shows 3 - 2 = 1 as Pick-Up Low. Swapping to
                    // pickup 8 and dropout 10 gives the same numbers with Drop-Out Low. The bottom
                    // value is computed here rather than read from the block, so it is formatted
                    // through FormatAsForX instead of a formatted getter.
                    Double lowVal = mbBottom - doUnscaled;
                    this.BottomValueLabel.Text = this.thresholdBlock.FormatAsForX(lowVal);

                    // Visibility is set again on each refresh because the two-row branch hides
                    // these labels.
                    this.BottomNameLabel.Visible = true;
                    this.BottomValueLabel.Visible = true;
                    this.BottomUnitsLabel.Visible = true;
                }
                else
                {
                    if (puVal >= doVal)
                    {
                        this.TopNameLabel.Text = "Pick-Up";
                        this.TopValueLabel.Text = this.thresholdBlock.PickupFormatted;
                        TopUnitsLabel.Text = thresholdBlock.ValueUnitsMultiplier + thresholdBlock.ValueUnits;
                        this.MiddleNameLabel.Text = "Drop-Out";
                        this.MiddleValueLabel.Text = this.thresholdBlock.DropoutFormatted;
                        MiddleUnitsLabel.Text = TopUnitsLabel.Text;
                    }
                    else
                    {
                        this.TopNameLabel.Text = "Drop-Out";
                        this.TopValueLabel.Text = this.thresholdBlock.DropoutFormatted;
                        TopUnitsLabel.Text = thresholdBlock.ValueUnitsMultiplier + thresholdBlock.ValueUnits;
                        this.MiddleNameLabel.Text = "Pick-Up";
                        this.MiddleValueLabel.Text = this.thresholdBlock.PickupFormatted;
                        MiddleUnitsLabel.Text = TopUnitsLabel.Text;
                    }

                    // Hiding the bottom row leaves its value text as it was, while its units text
                    // is still kept in step with the top row.
                    this.BottomNameLabel.Visible = false;
                    this.BottomValueLabel.Visible = false;
                    this.BottomUnitsLabel.Visible = false;
                    this.BottomUnitsLabel.Text = TopUnitsLabel.Text;
                }
            }
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // The designer container is released only in the managed pass, while the base call
            // runs in both passes.
            if( disposing )
            {
                if(components != null)
                    components.Dispose();
            }
            base.Dispose( disposing );
        }

		#region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.TopNameLabel = new System.Windows.Forms.Label();
            this.TopValueLabel = new System.Windows.Forms.Label();
            this.MiddleValueLabel = new System.Windows.Forms.Label();
            this.BottomValueLabel = new System.Windows.Forms.Label();
            this.TopUnitsLabel = new System.Windows.Forms.Label();
            this.BottomUnitsLabel = new System.Windows.Forms.Label();
            this.MiddleNameLabel = new System.Windows.Forms.Label();
            this.BottomNameLabel = new System.Windows.Forms.Label();
            this.MiddleUnitsLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            //
            // TopNameLabel
            //
            this.TopNameLabel.AutoSize = true;
            this.TopNameLabel.Location = new System.Drawing.Point(-2, 3);
            this.TopNameLabel.Name = "TopNameLabel";
            this.TopNameLabel.Size = new System.Drawing.Size(55, 13);
            this.TopNameLabel.TabIndex = 2;
            this.TopNameLabel.Text = "Top value";
            this.TopNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // TopValueLabel
            //
            this.TopValueLabel.AutoSize = true;
            this.TopValueLabel.Location = new System.Drawing.Point(77, 3);
            this.TopValueLabel.Name = "TopValueLabel";
            this.TopValueLabel.Size = new System.Drawing.Size(37, 13);
            this.TopValueLabel.TabIndex = 4;
            this.TopValueLabel.Text = "12345";
            this.TopValueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // MiddleValueLabel
            //
            this.MiddleValueLabel.AutoSize = true;
            this.MiddleValueLabel.Location = new System.Drawing.Point(77, 16);
            this.MiddleValueLabel.Name = "MiddleValueLabel";
            this.MiddleValueLabel.Size = new System.Drawing.Size(37, 13);
            this.MiddleValueLabel.TabIndex = 5;
            this.MiddleValueLabel.Text = "23456";
            this.MiddleValueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // BottomValueLabel
            //
            this.BottomValueLabel.AutoSize = true;
            this.BottomValueLabel.Location = new System.Drawing.Point(77, 31);
            this.BottomValueLabel.Name = "BottomValueLabel";
            this.BottomValueLabel.Size = new System.Drawing.Size(31, 13);
            this.BottomValueLabel.TabIndex = 6;
            this.BottomValueLabel.Text = "3456";
            this.BottomValueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // TopUnitsLabel
            //
            this.TopUnitsLabel.AutoSize = true;
            this.TopUnitsLabel.Location = new System.Drawing.Point(149, 3);
            this.TopUnitsLabel.Name = "TopUnitsLabel";
            this.TopUnitsLabel.Size = new System.Drawing.Size(14, 13);
            this.TopUnitsLabel.TabIndex = 8;
            this.TopUnitsLabel.Text = "V";
            this.TopUnitsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // BottomUnitsLabel
            //
            this.BottomUnitsLabel.AutoSize = true;
            this.BottomUnitsLabel.Location = new System.Drawing.Point(149, 31);
            this.BottomUnitsLabel.Name = "BottomUnitsLabel";
            this.BottomUnitsLabel.Size = new System.Drawing.Size(14, 13);
            this.BottomUnitsLabel.TabIndex = 9;
            this.BottomUnitsLabel.Text = "V";
            this.BottomUnitsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // MiddleNameLabel
            //
            this.MiddleNameLabel.AutoSize = true;
            this.MiddleNameLabel.Location = new System.Drawing.Point(-2, 17);
            this.MiddleNameLabel.Name = "MiddleNameLabel";
            this.MiddleNameLabel.Size = new System.Drawing.Size(53, 13);
            this.MiddleNameLabel.TabIndex = 10;
            this.MiddleNameLabel.Text = "Mid value";
            this.MiddleNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // BottomNameLabel
            //
            this.BottomNameLabel.AutoSize = true;
            this.BottomNameLabel.Location = new System.Drawing.Point(-3, 31);
            this.BottomNameLabel.Name = "BottomNameLabel";
            this.BottomNameLabel.Size = new System.Drawing.Size(69, 13);
            this.BottomNameLabel.TabIndex = 11;
            this.BottomNameLabel.Text = "Bottom value";
            this.BottomNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // MiddleUnitsLabel
            //
            this.MiddleUnitsLabel.AutoSize = true;
            this.MiddleUnitsLabel.Location = new System.Drawing.Point(149, 16);
            this.MiddleUnitsLabel.Name = "MiddleUnitsLabel";
            this.MiddleUnitsLabel.Size = new System.Drawing.Size(14, 13);
            this.MiddleUnitsLabel.TabIndex = 12;
            this.MiddleUnitsLabel.Text = "V";
            this.MiddleUnitsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // ThresholdFunctionDisplay
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.MiddleUnitsLabel);
            this.Controls.Add(this.BottomNameLabel);
            this.Controls.Add(this.MiddleNameLabel);
            this.Controls.Add(this.BottomUnitsLabel);
            this.Controls.Add(this.TopUnitsLabel);
            this.Controls.Add(this.BottomValueLabel);
            this.Controls.Add(this.MiddleValueLabel);
            this.Controls.Add(this.TopValueLabel);
            this.Controls.Add(this.TopNameLabel);
            this.Name = "ThresholdFunctionDisplay";
            this.Size = new System.Drawing.Size(185, 45);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion
		/// <summary>
		/// The name, value and units labels form three rows (top, middle, bottom). The text the
		/// designer sets on them shows only until the first refresh.
		/// </summary>
		private Label TopNameLabel;
		private Label TopValueLabel;
		private Label MiddleValueLabel;
		private Label BottomValueLabel;
		private Label TopUnitsLabel;
		private Label BottomUnitsLabel;
        private Label MiddleNameLabel;
        private Label BottomNameLabel;
        private Label MiddleUnitsLabel;
    }
}
