/*
 * Lets a user edit a block's pickup and dropout values and delays in four text boxes, with the
 * value units and delay units shown as labels. Data flows both ways: updateView fills the boxes
 * from the block's formatted getters, and each box's TextChanged handler writes its text back
 * through the matching formatted setter. Setting a box's Text inside updateView raises TextChanged
 * whenever the text changes, so a refresh also writes each formatted string back into the block.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace NorvaZa
{
    public class ThresholdBlockEdit : UserControl
    {
        private ThresholdBlk thresholdBlock;
        private string valueUnits;
        private string delayUnits;

        #region Properties
        /// <summary>
        /// Setting a block fills the boxes at once. Setting null skips the refresh and leaves the
        /// old text showing.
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
        /// Without a block, the getter returns an empty string and the setter drops the value
        /// without refreshing.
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

        /// <summary>
        /// Unlike ValueUnits, the getter returns the string last set on this control rather than
        /// the block's, so it is null until first set. The setter stores the value, forwards it to
        /// the block when one is present, and calls updateView either way; updateView does nothing
        /// without a block.
        /// </summary>
        public string DelayUnits
        {
            get
            {
                return this.delayUnits;
            }
            set
            {
                this.delayUnits = value;
                if (this.thresholdBlock != null)
                    this.thresholdBlock.DelayUnits = value;
                this.updateView();
            }
        }
        #endregion
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public ThresholdBlockEdit()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        /// <summary>
        /// The boxes are filled in order: pickup value, dropout value, pickup delay, dropout delay.
        /// Each assignment can run that box's handler, which writes the text back into the block
        /// before the next box is filled.
        /// </summary>
        private void updateView()
        {
            if (this.thresholdBlock != null)
            {
                this.tb_PickupVal.Text = this.thresholdBlock.PickupFormatted;
                this.tb_DropoutVal.Text = this.thresholdBlock.DropoutFormatted;
                this.tb_PickupDelay.Text = this.thresholdBlock.PickupDelayFormatted;
                this.tb_DropoutDelay.Text = this.thresholdBlock.DropoutDelayFormatted;
                this.lbl_ValueUnits.Text = this.thresholdBlock.ValueUnitsMultiplier + this.thresholdBlock.ValueUnits;
                this.lbl_DelayUnits.Text = this.thresholdBlock.DelayUnitsMultiplier + this.thresholdBlock.DelayUnits;
            }
        }

        /// <summary>
        /// Needs a block. Text changing before one is assigned is not written anywhere.
        /// Partly typed entries reach the block as they stand.
        /// </summary>
        private void tb_PickupVal_TextChanged(object sender, EventArgs e)
        {
            if (this.thresholdBlock != null)
                this.thresholdBlock.PickupFormatted = this.tb_PickupVal.Text;
        }

        /// <summary>
        /// Like the pickup handler, each of the remaining handlers writes only its own box's text
        /// to its own formatted setter.
        /// </summary>
        private void tb_DropoutVal_TextChanged(object sender, EventArgs e)
        {
            if (this.thresholdBlock != null)
                this.thresholdBlock.DropoutFormatted = this.tb_DropoutVal.Text;
        }

        private void tb_PickupDelay_TextChanged(object sender, EventArgs e)
        {
            if (this.thresholdBlock != null)
                this.thresholdBlock.PickupDelayFormatted = this.tb_PickupDelay.Text;
        }

        private void tb_DropoutDelay_TextChanged(object sender, EventArgs e)
        {
            if (this.thresholdBlock != null)
                this.thresholdBlock.DropoutDelayFormatted = this.tb_DropoutDelay.Text;
        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer container is released only in the managed pass, while the base call
            // runs in both passes.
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
            this.lbl_Pickup = new System.Windows.Forms.Label();
            this.lbl_Dropout = new System.Windows.Forms.Label();
            this.lbl_Value = new System.Windows.Forms.Label();
            this.lbl_Delay = new System.Windows.Forms.Label();
            this.tb_PickupVal = new System.Windows.Forms.TextBox();
            this.tb_DropoutVal = new System.Windows.Forms.TextBox();
            this.lbl_ValueUnits = new System.Windows.Forms.Label();
            this.lbl_DelayUnits = new System.Windows.Forms.Label();
            this.tb_PickupDelay = new System.Windows.Forms.TextBox();
            this.tb_DropoutDelay = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // lbl_Pickup
            // 
            this.lbl_Pickup.AutoSize = true;
            this.lbl_Pickup.Location = new System.Drawing.Point(102, 2);
            this.lbl_Pickup.Name = "lbl_Pickup";
            this.lbl_Pickup.Size = new System.Drawing.Size(45, 13);
            this.lbl_Pickup.TabIndex = 0;
            this.lbl_Pickup.Text = "Pick Up";
            // 
            // lbl_Dropout
            // 
            this.lbl_Dropout.AutoSize = true;
            this.lbl_Dropout.Location = new System.Drawing.Point(209, 2);
            this.lbl_Dropout.Name = "lbl_Dropout";
            this.lbl_Dropout.Size = new System.Drawing.Size(50, 13);
            this.lbl_Dropout.TabIndex = 1;
            this.lbl_Dropout.Text = "Drop Out";
            // 
            // lbl_Value
            // 
            this.lbl_Value.AutoSize = true;
            this.lbl_Value.Location = new System.Drawing.Point(24, 27);
            this.lbl_Value.Name = "lbl_Value";
            this.lbl_Value.Size = new System.Drawing.Size(37, 13);
            this.lbl_Value.TabIndex = 2;
            this.lbl_Value.Text = "Value:";
            // 
            // lbl_Delay
            // 
            this.lbl_Delay.AutoSize = true;
            this.lbl_Delay.Location = new System.Drawing.Point(25, 62);
            this.lbl_Delay.Name = "lbl_Delay";
            this.lbl_Delay.Size = new System.Drawing.Size(37, 13);
            this.lbl_Delay.TabIndex = 3;
            this.lbl_Delay.Text = "Delay:";
            // 
            // tb_PickupVal
            // 
            this.tb_PickupVal.Location = new System.Drawing.Point(76, 24);
            this.tb_PickupVal.Name = "tb_PickupVal";
            this.tb_PickupVal.Size = new System.Drawing.Size(100, 20);
            this.tb_PickupVal.TabIndex = 4;
            this.tb_PickupVal.TextChanged += new System.EventHandler(this.tb_PickupVal_TextChanged);
            // 
            // tb_DropoutVal
            // 
            this.tb_DropoutVal.Location = new System.Drawing.Point(187, 23);
            this.tb_DropoutVal.Name = "tb_DropoutVal";
            this.tb_DropoutVal.Size = new System.Drawing.Size(100, 20);
            this.tb_DropoutVal.TabIndex = 5;
            this.tb_DropoutVal.TextChanged += new System.EventHandler(this.tb_DropoutVal_TextChanged);
            // 
            // lbl_ValueUnits
            // 
            this.lbl_ValueUnits.AutoSize = true;
            this.lbl_ValueUnits.Location = new System.Drawing.Point(296, 27);
            this.lbl_ValueUnits.Name = "lbl_ValueUnits";
            this.lbl_ValueUnits.Size = new System.Drawing.Size(74, 13);
            this.lbl_ValueUnits.TabIndex = 6;
            this.lbl_ValueUnits.Text = "lbl_ValueUnits";
            // 
            // lbl_DelayUnits
            // 
            this.lbl_DelayUnits.AutoSize = true;
            this.lbl_DelayUnits.Location = new System.Drawing.Point(296, 62);
            this.lbl_DelayUnits.Name = "lbl_DelayUnits";
            this.lbl_DelayUnits.Size = new System.Drawing.Size(74, 13);
            this.lbl_DelayUnits.TabIndex = 7;
            this.lbl_DelayUnits.Text = "lbl_DelayUnits";
            // 
            // tb_PickupDelay
            // 
            this.tb_PickupDelay.Location = new System.Drawing.Point(76, 59);
            this.tb_PickupDelay.Name = "tb_PickupDelay";
            this.tb_PickupDelay.Size = new System.Drawing.Size(100, 20);
            this.tb_PickupDelay.TabIndex = 8;
            this.tb_PickupDelay.TextChanged += new System.EventHandler(this.tb_PickupDelay_TextChanged);
            // 
            // tb_DropoutDelay
            // 
            this.tb_DropoutDelay.Location = new System.Drawing.Point(188, 58);
            this.tb_DropoutDelay.Name = "tb_DropoutDelay";
            this.tb_DropoutDelay.Size = new System.Drawing.Size(100, 20);
            this.tb_DropoutDelay.TabIndex = 9;
            this.tb_DropoutDelay.TextChanged += new System.EventHandler(this.tb_DropoutDelay_TextChanged);
            // 
            // ThresholdBlockEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tb_DropoutDelay);
            this.Controls.Add(this.tb_PickupDelay);
            this.Controls.Add(this.lbl_DelayUnits);
            this.Controls.Add(this.lbl_ValueUnits);
            this.Controls.Add(this.tb_DropoutVal);
            this.Controls.Add(this.tb_PickupVal);
            this.Controls.Add(this.lbl_Delay);
            this.Controls.Add(this.lbl_Value);
            this.Controls.Add(this.lbl_Dropout);
            this.Controls.Add(this.lbl_Pickup);
            this.Name = "ThresholdBlockEdit";
            this.Size = new System.Drawing.Size(360, 115);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        /// <summary>
        /// InitializeComponent wires the four text boxes to their TextChanged handlers. Apart from
        /// the two units labels, the labels keep their designer text.
        /// </summary>
        private Label lbl_Pickup;
        private Label lbl_Dropout;
        private Label lbl_Value;
        private Label lbl_Delay;
        private TextBox tb_PickupVal;
        private TextBox tb_DropoutVal;
        private Label lbl_ValueUnits;
        private Label lbl_DelayUnits;
        private TextBox tb_PickupDelay;
        private TextBox tb_DropoutDelay;
    }
}
