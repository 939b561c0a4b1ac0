/*
 * A WinForms control with two radio-button pairs, Current/Voltage in a Type box and
 * Bipolar/Unipolar in a Range box, that reports the choice as two booleans. Each pair feeds one
 * shared handler, which takes its flag from the Current or Bipolar button alone and raises Changed
 * with both flags. The Voltage and Unipolar setters store the flag and set the matching button to
 * the opposite value. When that changes the button's checked state, the same handler runs.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace NorvaZa
{
    public class AnalogTypeSelect : UserControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Starts false, but InitializeComponent checks neither button, so the radios show no
        /// choice until a setter runs or the user clicks.
        /// </summary>
        private bool voltage = false;
        public bool Voltage
        {
            get { return voltage; }
            set
            {
                voltage = value;
                // If this changes rb_Current's checked state, its handler reruns, takes voltage
                // from the button again and raises Changed. Assigning a value the button already
                // shows raises nothing.
                this.rb_Current.Checked = !value;
            }
        }
        private bool unipolar = false;
        public bool Unipolar
        {
            get { return unipolar; }
            // Same as Voltage: unipolar is taken again from rb_Bipolar by the handler, which
            // raises Changed only when the button's state actually flips.
            set { unipolar = value; this.rb_Bipolar.Checked = !value; }
        }
        public delegate void AnalogTypeSelectChangeHandler(object sender, AnalogTypeSelectEventArgs AnaLogType);
        /// <summary>
        /// Each raise carries both flags, so a subscriber always sees the full selection whichever
        /// pair changed.
        /// </summary>
        public event EventHandler<AnalogTypeSelectEventArgs> Changed;

        public AnalogTypeSelect()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

        }

        /// <summary>
        /// rb_Current carries the switches. Auto-check unchecks it whenever rb_Voltage in the same group
        /// box is picked, so this handler sees both switches and raises Changed once per switch.
        /// rb_Voltage is also wired, and acts only when it is checked while voltage is still false.
        /// </summary>
        private void rb_Current_CheckedChanged(object sender, EventArgs e)
        {
            // Example: with Voltage checked, the user picks Current. rb_Current fires as checked,
            // so voltage becomes false and Changed goes out once, while rb_Voltage's unchecked
            // event stops here.
            if (sender == this.rb_Voltage && (!this.rb_Voltage.Checked || this.voltage))
            {
                return;
            }
            if (this.rb_Current.Checked)
            {
                this.voltage = false;
            }
            else
            {
                this.voltage = true;
            }

            // With no subscribers the flag still updates but nothing is raised.
            if (Changed != null)
            {
                Changed(this, new AnalogTypeSelectEventArgs(this.voltage , this.unipolar));
            }
        }

        /// <summary>
        /// Same pattern for the range: rb_Unipolar acts only when checked while unipolar is still
        /// false, and unipolar is taken as the opposite of rb_Bipolar.
        /// </summary>
        private void rb_Bipolar_CheckedChanged(object sender, EventArgs e)
        {
            if (sender == this.rb_Unipolar && (!this.rb_Unipolar.Checked || this.unipolar))
            {
                return;
            }
            if (this.rb_Bipolar.Checked)
            {
                this.unipolar = false;
            }
            else
            {
                this.unipolar = true;
            }

            if (Changed != null)
            {
                Changed(this, new AnalogTypeSelectEventArgs(this.voltage , this.unipolar));
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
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
            this.rb_Voltage = new System.Windows.Forms.RadioButton();
            this.rb_Current = new System.Windows.Forms.RadioButton();
            this.rb_Bipolar = new System.Windows.Forms.RadioButton();
            this.rb_Unipolar = new System.Windows.Forms.RadioButton();
            this.gb_Type = new System.Windows.Forms.GroupBox();
            this.gb_Range = new System.Windows.Forms.GroupBox();
            this.gb_Type.SuspendLayout();
            this.gb_Range.SuspendLayout();
            this.SuspendLayout();

            this.rb_Voltage.AutoSize = true;
            this.rb_Voltage.Location = new System.Drawing.Point(7, 35);
            this.rb_Voltage.Name = "rb_Voltage";
            this.rb_Voltage.Size = new System.Drawing.Size(61, 17);
            this.rb_Voltage.TabIndex = 15;
            this.rb_Voltage.TabStop = true;
            this.rb_Voltage.Text = "Voltage";
            this.rb_Voltage.UseVisualStyleBackColor = true;
            this.rb_Voltage.CheckedChanged += new System.EventHandler(this.rb_Current_CheckedChanged);
            this.rb_Current.AutoSize = true;
            this.rb_Current.Location = new System.Drawing.Point(7, 15);
            this.rb_Current.Name = "rb_Current";
            this.rb_Current.Size = new System.Drawing.Size(59, 17);
            this.rb_Current.TabIndex = 14;
            this.rb_Current.TabStop = true;
            this.rb_Current.Text = "Current";
            this.rb_Current.UseVisualStyleBackColor = true;
            this.rb_Current.CheckedChanged += new System.EventHandler(this.rb_Current_CheckedChanged);
            this.rb_Bipolar.AutoSize = true;
            this.rb_Bipolar.Location = new System.Drawing.Point(7, 36);
            this.rb_Bipolar.Name = "rb_Bipolar";
            this.rb_Bipolar.Size = new System.Drawing.Size(57, 17);
            this.rb_Bipolar.TabIndex = 13;
            this.rb_Bipolar.TabStop = true;
            this.rb_Bipolar.Text = "Bipolar";
            this.rb_Bipolar.UseVisualStyleBackColor = true;
            this.rb_Bipolar.CheckedChanged += new System.EventHandler(this.rb_Bipolar_CheckedChanged);
            this.rb_Unipolar.AutoSize = true;
            this.rb_Unipolar.Location = new System.Drawing.Point(6, 14);
            this.rb_Unipolar.Name = "rb_Unipolar";
            this.rb_Unipolar.Size = new System.Drawing.Size(64, 17);
            this.rb_Unipolar.TabIndex = 12;
            this.rb_Unipolar.TabStop = true;
            this.rb_Unipolar.Text = "Unipolar";
            this.rb_Unipolar.UseVisualStyleBackColor = true;
            this.rb_Unipolar.CheckedChanged += new System.EventHandler(this.rb_Bipolar_CheckedChanged);
            this.gb_Type.Controls.Add(this.rb_Voltage);
            this.gb_Type.Controls.Add(this.rb_Current);
            this.gb_Type.Location = new System.Drawing.Point(0, 2);
            this.gb_Type.Name = "gb_Type";
            this.gb_Type.Size = new System.Drawing.Size(77, 55);
            this.gb_Type.TabIndex = 16;
            this.gb_Type.TabStop = false;
            this.gb_Type.Text = "Type";
            this.gb_Range.Controls.Add(this.rb_Unipolar);
            this.gb_Range.Controls.Add(this.rb_Bipolar);
            this.gb_Range.Location = new System.Drawing.Point(77, 1);
            this.gb_Range.Name = "gb_Range";
            this.gb_Range.Size = new System.Drawing.Size(79, 56);
            this.gb_Range.TabIndex = 17;
            this.gb_Range.TabStop = false;
            this.gb_Range.Text = "Range";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gb_Range);
            this.Controls.Add(this.gb_Type);
            this.Name = "AnalogTypeSelect";
            this.Size = new System.Drawing.Size(160, 60);
            this.gb_Type.ResumeLayout(false);
            this.gb_Type.PerformLayout();
            this.gb_Range.ResumeLayout(false);
            this.gb_Range.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
        /// <summary>
        /// Each pair sits in its own group box, so auto-check unchecks only the partner within that
        /// box.
        /// </summary>
        private System.Windows.Forms.RadioButton rb_Voltage;
        private System.Windows.Forms.RadioButton rb_Current;
        private System.Windows.Forms.RadioButton rb_Bipolar;
        private System.Windows.Forms.RadioButton rb_Unipolar;
        private System.Windows.Forms.GroupBox gb_Type;
        private System.Windows.Forms.GroupBox gb_Range;



    }
    /// <summary>
    /// Snapshot of both flags when Changed is raised; setting its properties writes only these
    /// fields and does not touch the control.
    /// </summary>
    public class AnalogTypeSelectEventArgs : EventArgs
    {
        private bool voltage;
        public bool Voltage { get { return voltage; } set { voltage = value; } }
        private bool unipolar;
        public bool Unipolar { get { return unipolar; } set { unipolar = value; } }

        public AnalogTypeSelectEventArgs(bool volt, bool unipol)
        {
            voltage = volt;
            unipolar = unipol;
        }

    }

}
