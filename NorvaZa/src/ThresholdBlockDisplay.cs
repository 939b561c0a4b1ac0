/*
 * Shows a block's pickup and dropout values and delays as read-only labels in a two-row grid, with
 * the value units and delay units at the right. Assigning the block, or setting a units property
 * while a block is present, runs updateView. updateView copies the block's formatted strings into
 * the labels, and nothing is ever read back from them.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace NorvaZa
{
    public class ThresholdBlockDisplay: UserControl
    {
        // fields
        private ThresholdBlk thresholdblock;
        private string valueUnits = "";
        private string delayUnits = "";

        #region Properties
        /// <summary>
        /// Setting null skips the refresh, so the labels keep showing the previous block's text.
        /// </summary>
        public ThresholdBlk Thresholdblock
        {
            get
            {
                return this.thresholdblock;
            }
            set
            {
                this.thresholdblock = value;
                if (this.thresholdblock != null)
                    this.updateView();
            }
        }

        /// <summary>
        /// ValueUnits, ValueUnitsMultiplier and DelayUnits all pass through to the block. With no
        /// block, each getter returns an empty string and each setter drops the value without
        /// refreshing.
        /// </summary>
        public string ValueUnits
        {
            get
            {
                if (this.thresholdblock != null)
                    return this.thresholdblock.ValueUnits;
                else
                    return "";
            }
            set
            {
                if (this.thresholdblock != null)
                {
                    this.thresholdblock.ValueUnits = value;
                    this.updateView();
                }
            }
        }

        public string ValueUnitsMultiplier
        {
            get
            {
                if (this.thresholdblock != null)
                    return this.thresholdblock.ValueUnitsMultiplier;
                else
                    return "";
            }
            set
            {
                if (this.thresholdblock != null)
                {
                    this.thresholdblock.ValueUnitsMultiplier = value;
                    this.updateView();
                }
            }
        }

        public string DelayUnits
        {
            get
            {
                if (this.thresholdblock != null)
                    return this.thresholdblock.DelayUnits;
                else
                    return "";
            }
            set
            {
                if (this.thresholdblock != null)
                {
                    this.thresholdblock.DelayUnits = value;
                    this.updateView();
                }
            }
        }
        #endregion
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public ThresholdBlockDisplay()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        /// <summary>
        /// The labels hold whatever the block's formatted getters return at call time. A change
        /// made directly on the block therefore stays unseen until the block or a units property is
        /// set here again. Each units label is the multiplier text followed by the units text, so a
        /// multiplier "m" and units "s" give "ms".
        /// </summary>
        private void updateView()
        {
            if (this.thresholdblock != null)
            {
                this.lbl_PUVal.Text = this.thresholdblock.PickupFormatted;
                this.lbl_DOVal.Text = this.thresholdblock.DropoutFormatted;
                this.lbl_PUDly.Text = this.thresholdblock.PickupDelayFormatted;
                this.lbl_DODly.Text = this.thresholdblock.DropoutDelayFormatted;
                this.lbl_ValUnits.Text = thresholdblock.ValueUnitsMultiplier + thresholdblock.ValueUnits;
                this.lbl_DlyUnits.Text = thresholdblock.DelayUnitsMultiplier + thresholdblock.DelayUnits;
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
            this.lbl_Pickup = new System.Windows.Forms.Label();
            this.lbl_DropOut = new System.Windows.Forms.Label();
            this.lbl_Value = new System.Windows.Forms.Label();
            this.lbl_Delay = new System.Windows.Forms.Label();
            this.lbl_PUVal = new System.Windows.Forms.Label();
            this.lbl_DOVal = new System.Windows.Forms.Label();
            this.lbl_PUDly = new System.Windows.Forms.Label();
            this.lbl_DODly = new System.Windows.Forms.Label();
            this.lbl_ValUnits = new System.Windows.Forms.Label();
            this.lbl_DlyUnits = new System.Windows.Forms.Label();
            this.SuspendLayout();
            //
            // lbl_Pickup
            //
            this.lbl_Pickup.AutoSize = true;
            this.lbl_Pickup.Location = new System.Drawing.Point(46, 1);
            this.lbl_Pickup.Name = "lbl_Pickup";
            this.lbl_Pickup.Size = new System.Drawing.Size(40, 13);
            this.lbl_Pickup.TabIndex = 0;
            this.lbl_Pickup.Text = "Pickup";
            this.lbl_Pickup.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // lbl_DropOut
            //
            this.lbl_DropOut.AutoSize = true;
            this.lbl_DropOut.Location = new System.Drawing.Point(104, 1);
            this.lbl_DropOut.Name = "lbl_DropOut";
            this.lbl_DropOut.Size = new System.Drawing.Size(50, 13);
            this.lbl_DropOut.TabIndex = 1;
            this.lbl_DropOut.Text = "Drop Out";
            this.lbl_DropOut.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // lbl_Value
            //
            this.lbl_Value.AutoSize = true;
            this.lbl_Value.Location = new System.Drawing.Point(-1, 16);
            this.lbl_Value.Name = "lbl_Value";
            this.lbl_Value.Size = new System.Drawing.Size(37, 13);
            this.lbl_Value.TabIndex = 2;
            this.lbl_Value.Text = "Value:";
            this.lbl_Value.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // lbl_Delay
            //
            this.lbl_Delay.AutoSize = true;
            this.lbl_Delay.Location = new System.Drawing.Point(-2, 32);
            this.lbl_Delay.Name = "lbl_Delay";
            this.lbl_Delay.Size = new System.Drawing.Size(37, 13);
            this.lbl_Delay.TabIndex = 3;
            this.lbl_Delay.Text = "Delay:";
            this.lbl_Delay.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // lbl_PUVal
            //
            this.lbl_PUVal.AutoSize = true;
            this.lbl_PUVal.Location = new System.Drawing.Point(40, 16);
            this.lbl_PUVal.Name = "lbl_PUVal";
            this.lbl_PUVal.Size = new System.Drawing.Size(53, 13);
            this.lbl_PUVal.TabIndex = 4;
            this.lbl_PUVal.Text = "lbl_PUVal";
            this.lbl_PUVal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // lbl_DOVal
            //
            this.lbl_DOVal.AutoSize = true;
            this.lbl_DOVal.Location = new System.Drawing.Point(102, 16);
            this.lbl_DOVal.Name = "lbl_DOVal";
            this.lbl_DOVal.Size = new System.Drawing.Size(54, 13);
            this.lbl_DOVal.TabIndex = 5;
            this.lbl_DOVal.Text = "lbl_DOVal";
            this.lbl_DOVal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // lbl_PUDly
            //
            this.lbl_PUDly.AutoSize = true;
            this.lbl_PUDly.Location = new System.Drawing.Point(40, 32);
            this.lbl_PUDly.Name = "lbl_PUDly";
            this.lbl_PUDly.Size = new System.Drawing.Size(53, 13);
            this.lbl_PUDly.TabIndex = 6;
            this.lbl_PUDly.Text = "lbl_PUDly";
            this.lbl_PUDly.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // lbl_DODly
            //
            this.lbl_DODly.AutoSize = true;
            this.lbl_DODly.Location = new System.Drawing.Point(102, 32);
            this.lbl_DODly.Name = "lbl_DODly";
            this.lbl_DODly.Size = new System.Drawing.Size(54, 13);
            this.lbl_DODly.TabIndex = 7;
            this.lbl_DODly.Text = "lbl_DODly";
            this.lbl_DODly.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // lbl_ValUnits
            //
            this.lbl_ValUnits.AutoSize = true;
            this.lbl_ValUnits.Location = new System.Drawing.Point(159, 16);
            this.lbl_ValUnits.Name = "lbl_ValUnits";
            this.lbl_ValUnits.Size = new System.Drawing.Size(62, 13);
            this.lbl_ValUnits.TabIndex = 8;
            this.lbl_ValUnits.Text = "lbl_ValUnits";
            this.lbl_ValUnits.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // lbl_DlyUnits
            //
            this.lbl_DlyUnits.AutoSize = true;
            this.lbl_DlyUnits.Location = new System.Drawing.Point(160, 32);
            this.lbl_DlyUnits.Name = "lbl_DlyUnits";
            this.lbl_DlyUnits.Size = new System.Drawing.Size(62, 13);
            this.lbl_DlyUnits.TabIndex = 9;
            this.lbl_DlyUnits.Text = "lbl_DlyUnits";
            this.lbl_DlyUnits.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // ThresholdBlockDisplay
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lbl_DlyUnits);
            this.Controls.Add(this.lbl_ValUnits);
            this.Controls.Add(this.lbl_DODly);
            this.Controls.Add(this.lbl_PUDly);
            this.Controls.Add(this.lbl_DOVal);
            this.Controls.Add(this.lbl_PUVal);
            this.Controls.Add(this.lbl_Delay);
            this.Controls.Add(this.lbl_Value);
            this.Controls.Add(this.lbl_DropOut);
            this.Controls.Add(this.lbl_Pickup);
            this.Name = "ThresholdBlockDisplay";
            this.Size = new System.Drawing.Size(185, 45);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion
		/// <summary>
		/// The first four labels are fixed headers. The other six are overwritten by updateView, so
		/// their designer text shows only until a block is assigned.
		/// </summary>
		private Label lbl_Pickup;
		private Label lbl_DropOut;
		private Label lbl_Value;
		private Label lbl_Delay;
		private Label lbl_PUVal;
		private Label lbl_DOVal;
		private Label lbl_PUDly;
		private Label lbl_DODly;
		private Label lbl_ValUnits;
		private Label lbl_DlyUnits;
	}
}
