/*
 * A user control with four radio buttons, each tied to one of the IOM_Type byte codes, that
 * reports the chosen code through the Changed event. Setting OutputType stores the code and checks
 * the matching button through setType. All four buttons share one CheckedChanged handler, which
 * reads the buttons back into outputType and raises Changed. Setting the property from code can
 * therefore raise Changed as well, when the checked button actually changes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace NorvaZa
{
	public class DigitalTypeSelect : System.Windows.Forms.UserControl
	{
		public const byte IOM_TypeT = 1;
		public const byte IOM_TypeH = 2;
		public const byte IOM_TypeP = 3;
		public const byte IOM_TypeR = 4;

		public event EventHandler<DigitalTypeSelectEventArgs> Changed;
		public delegate void DigitalEventTypeSelectChangeHandler(object sender, DigitalTypeSelectEventArgs DigType);

		private byte outputType;
		public byte OutputType
		{
			get 
			{
				return outputType;
			}
			set
			{
				outputType = value;
				setType();
			}
		}
		private System.Windows.Forms.GroupBox gb_Type;
		private System.Windows.Forms.RadioButton rb_Relay;
		private System.Windows.Forms.RadioButton rb_PhotoMOS;
		private System.Windows.Forms.RadioButton rb_HVOpto;
		private System.Windows.Forms.RadioButton rb_Opto;

		private System.ComponentModel.IContainer components = null;
		public DigitalTypeSelect()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Values outside 1 to 4 match no case, so outputType holds the unmatched value while the
		/// buttons keep their previous state.
		/// </summary>
		private void setType()
		{
			switch (outputType)
			{
				case IOM_TypeT:
					rb_Opto.Checked = true;
					break;
				case IOM_TypeH:
					rb_HVOpto.Checked = true;
					break;
				case IOM_TypeP:
					rb_PhotoMOS.Checked = true;
					break;
				case IOM_TypeR:
					rb_Relay.Checked = true;
					break;
			}
		}
		/// <summary>
		/// If several buttons read as checked, the last one in the order Opto, HV Opto, PhotoMOS,
		/// Relay wins; if none is checked, outputType keeps its previous value, and Changed is
		/// still raised.
		/// </summary>
		private void rb_Opto_CheckedChanged(object sender, System.EventArgs e)
		{
			if (rb_Opto.Checked)
			{
				outputType = IOM_TypeT;
			}
			if (rb_HVOpto.Checked)
			{
				outputType = IOM_TypeH;
			}
			if (rb_PhotoMOS.Checked)
			{
				outputType = IOM_TypeP;
			}
			if (rb_Relay.Checked)
			{
				outputType = IOM_TypeR;
			}
			if (Changed != null)
			{
				Changed(this, new DigitalTypeSelectEventArgs(outputType));
			}

		}
		#region Component Designer generated code
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.gb_Type = new System.Windows.Forms.GroupBox();
			this.rb_Relay = new System.Windows.Forms.RadioButton();
			this.rb_PhotoMOS = new System.Windows.Forms.RadioButton();
			this.rb_HVOpto = new System.Windows.Forms.RadioButton();
			this.rb_Opto = new System.Windows.Forms.RadioButton();
			this.gb_Type.SuspendLayout();
			this.SuspendLayout();
			// 
			// gb_Type
			// 
			this.gb_Type.Controls.Add(this.rb_Relay);
			this.gb_Type.Controls.Add(this.rb_PhotoMOS);
			this.gb_Type.Controls.Add(this.rb_HVOpto);
			this.gb_Type.Controls.Add(this.rb_Opto);
			this.gb_Type.Location = new System.Drawing.Point(2, -1);
			this.gb_Type.Name = "gb_Type";
			this.gb_Type.Size = new System.Drawing.Size(152, 57);
			this.gb_Type.TabIndex = 0;
			this.gb_Type.TabStop = false;
			this.gb_Type.Text = "Type";
			// 
			// rb_Relay
			// 
			this.rb_Relay.AutoSize = true;
			this.rb_Relay.Location = new System.Drawing.Point(72, 37);
			this.rb_Relay.Name = "rb_Relay";
			this.rb_Relay.Size = new System.Drawing.Size(52, 17);
			this.rb_Relay.TabIndex = 11;
			this.rb_Relay.TabStop = true;
			this.rb_Relay.Text = "Relay";
			this.rb_Relay.UseVisualStyleBackColor = true;
			this.rb_Relay.CheckedChanged += new System.EventHandler(this.rb_Opto_CheckedChanged);
			// 
			// rb_PhotoMOS
			// 
			this.rb_PhotoMOS.AutoSize = true;
			this.rb_PhotoMOS.Location = new System.Drawing.Point(72, 16);
			this.rb_PhotoMOS.Name = "rb_PhotoMOS";
			this.rb_PhotoMOS.Size = new System.Drawing.Size(77, 17);
			this.rb_PhotoMOS.TabIndex = 10;
			this.rb_PhotoMOS.TabStop = true;
			this.rb_PhotoMOS.Text = "PhotoMOS";
			this.rb_PhotoMOS.UseVisualStyleBackColor = true;
			this.rb_PhotoMOS.CheckedChanged += new System.EventHandler(this.rb_Opto_CheckedChanged);
			// 
			// rb_HVOpto
			// 
			this.rb_HVOpto.AutoSize = true;
			this.rb_HVOpto.Location = new System.Drawing.Point(4, 38);
			this.rb_HVOpto.Name = "rb_HVOpto";
			this.rb_HVOpto.Size = new System.Drawing.Size(66, 17);
			this.rb_HVOpto.TabIndex = 9;
			this.rb_HVOpto.TabStop = true;
			this.rb_HVOpto.Text = "HV Opto";
			this.rb_HVOpto.UseVisualStyleBackColor = true;
			this.rb_HVOpto.CheckedChanged += new System.EventHandler(this.rb_Opto_CheckedChanged);
			// 
			// rb_Opto
			// 
			this.rb_Opto.AutoSize = true;
			this.rb_Opto.Location = new System.Drawing.Point(4, 15);
			this.rb_Opto.Name = "rb_Opto";
			this.rb_Opto.Size = new System.Drawing.Size(48, 17);
			this.rb_Opto.TabIndex = 8;
			this.rb_Opto.TabStop = true;
			this.rb_Opto.Text = "Opto";
			this.rb_Opto.UseVisualStyleBackColor = true;
			this.rb_Opto.CheckedChanged += new System.EventHandler(this.rb_Opto_CheckedChanged);
			// 
			// DigitalTypeSelect
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.gb_Type);
			this.Name = "DigitalTypeSelect";
			this.Size = new System.Drawing.Size(160, 60);
			this.gb_Type.ResumeLayout(false);
			this.gb_Type.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
