/*
 * A user control that shows and edits one function entry of a DTS305Data object at a time, picked
 * by index 0 to 31. Loading the control, entering it or changing the index copies that entry's
 * eight Value slots into eight text boxes. Set parses the boxes back, redisplays the stored values
 * and then asks dts305 to write that function. Every handler dereferences dts305, so Dts305 must
 * be assigned before the control loads.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace NorvaZa
{
	public class DirectFunctionEdit : System.Windows.Forms.UserControl
	{
		private DTS305Data dts305;
		public DTS305Data Dts305
		{
			get {return dts305;}
			set {dts305 = value;}
		}
		private System.Windows.Forms.GroupBox gb_DirectFuncEdit;
		private System.Windows.Forms.NumericUpDown nud_FunctionSelect;
		private System.Windows.Forms.Label lbl_SelectFunc;
		private System.Windows.Forms.Label lbl_Function;
		private System.Windows.Forms.TextBox tb_Func;
		private System.Windows.Forms.TextBox tb_Y1;
		private System.Windows.Forms.Label lbl_X2;
		private System.Windows.Forms.TextBox tb_X2;
		private System.Windows.Forms.TextBox tb_X1;
		private System.Windows.Forms.Label lbl_X1;
		private System.Windows.Forms.TextBox tb_Reg32;
		private System.Windows.Forms.Label lbl_Reg32;
		private System.Windows.Forms.Label lbl_P6;
		private System.Windows.Forms.TextBox tb_P6;
		private System.Windows.Forms.Label lbl_P5;
		private System.Windows.Forms.TextBox tb_P5;
		private System.Windows.Forms.Label lbl_Y2;
		private System.Windows.Forms.TextBox tb_Y2;
		private System.Windows.Forms.Label lbl_Y1;
		private System.Windows.Forms.Button btn_Set;

		private System.ComponentModel.IContainer components = null;
		public DirectFunctionEdit()
		{
			InitializeComponent();
		}
		private void gb_DirectFuncEdit_Enter(object sender, System.EventArgs e)
		{
		
		}

		/// <summary>
		/// The entry is updated in memory first, so writeFunction(idx) runs only after the edits
		/// are stored; idx stays within 0 to 31 because of the selector's range.
		/// </summary>
		private void btn_Set_Click(object sender, System.EventArgs e)
		{
			int idx = Convert.ToInt32(nud_FunctionSelect.Value);
			assignFunctionValues(idx);
			dts305.writeFunction(idx);
		}

		private void nud_FunctionSelect_ValueChanged(object sender, System.EventArgs e)
		{
			int idx = Convert.ToInt32(nud_FunctionSelect.Value);
			showFunctionValues(idx);
		}
		/// <summary>
		/// The boxes map to fixed slots: Func 0, Reg32 1, X1 2, X2 3, Y1 4, Y2 5, P5 6, P6 7. A box
		/// whose text fails int.TryParse leaves its slot unchanged. For example, "abc" in X1 keeps
		/// Value[2], and the final redisplay replaces the bad text with the kept value.
		/// </summary>
		private void assignFunctionValues(int index)
		{
			bool valid;
			int val;
			valid = int.TryParse(tb_Func.Text, out val);
			if (valid)
			{
				dts305.Functions[index].Value[0] = val;
			}
			valid = int.TryParse(tb_Reg32.Text, out val);
			if (valid)
			{
				dts305.Functions[index].Value[1] = val;
			}
			valid = int.TryParse(tb_X1.Text, out val);
			if (valid)
			{
				dts305.Functions[index].Value[2] = val;
			}
			valid = int.TryParse(tb_X2.Text, out val);
			if (valid)
			{
				dts305.Functions[index].Value[3] = val;
			}
			valid = int.TryParse(tb_Y1.Text, out val);
			if (valid)
			{
				dts305.Functions[index].Value[4] = val;
			}
			valid = int.TryParse(tb_Y2.Text, out val);
			if (valid)
			{
				dts305.Functions[index].Value[5] = val;
			}
			valid = int.TryParse(tb_P5.Text, out val);
			if (valid)
			{
				dts305.Functions[index].Value[6] = val;
			}
			valid = int.TryParse(tb_P6.Text, out val);
			if (valid)
			{
				dts305.Functions[index].Value[7] = val;
			}
			showFunctionValues(index);
		}
		/// <summary>
		/// Uses the same slot order as assignFunctionValues and requires Functions to have an entry
		/// at index with at least eight Value items.
		/// </summary>
		private void showFunctionValues(int index)
		{
			tb_Func.Text = dts305.Functions[index].Value[0].ToString();
			tb_Reg32.Text = dts305.Functions[index].Value[1].ToString();
			tb_X1.Text = dts305.Functions[index].Value[2].ToString();
			tb_X2.Text = dts305.Functions[index].Value[3].ToString();
			tb_Y1.Text = dts305.Functions[index].Value[4].ToString();
			tb_Y2.Text = dts305.Functions[index].Value[5].ToString();
			tb_P5.Text = dts305.Functions[index].Value[6].ToString();
			tb_P6.Text = dts305.Functions[index].Value[7].ToString();
		}

		private void DirectFunctionEdit_Load(object sender, System.EventArgs e)
		{
			// Setting the selector to 0 raises ValueChanged only if it held another value, so the
			// explicit call ensures the boxes are filled on first load.
			nud_FunctionSelect.Value = 0;
			showFunctionValues(0);
		}

		/// <summary>
		/// Refreshes the boxes from dts305 whenever focus enters the control.
		/// </summary>
		private void DirectFunctionEdit_Enter(object sender, System.EventArgs e)
		{
			int idx = Convert.ToInt32(nud_FunctionSelect.Value);
			showFunctionValues(idx);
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
			this.gb_DirectFuncEdit = new System.Windows.Forms.GroupBox();
			this.nud_FunctionSelect = new System.Windows.Forms.NumericUpDown();
			this.lbl_SelectFunc = new System.Windows.Forms.Label();
			this.tb_Func = new System.Windows.Forms.TextBox();
			this.lbl_Function = new System.Windows.Forms.Label();
			this.lbl_Reg32 = new System.Windows.Forms.Label();
			this.tb_Reg32 = new System.Windows.Forms.TextBox();
			this.lbl_X1 = new System.Windows.Forms.Label();
			this.tb_X1 = new System.Windows.Forms.TextBox();
			this.tb_X2 = new System.Windows.Forms.TextBox();
			this.lbl_X2 = new System.Windows.Forms.Label();
			this.tb_Y1 = new System.Windows.Forms.TextBox();
			this.lbl_Y1 = new System.Windows.Forms.Label();
			this.tb_Y2 = new System.Windows.Forms.TextBox();
			this.lbl_Y2 = new System.Windows.Forms.Label();
			this.tb_P5 = new System.Windows.Forms.TextBox();
			this.lbl_P5 = new System.Windows.Forms.Label();
			this.tb_P6 = new System.Windows.Forms.TextBox();
			this.lbl_P6 = new System.Windows.Forms.Label();
			this.btn_Set = new System.Windows.Forms.Button();
			this.gb_DirectFuncEdit.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nud_FunctionSelect)).BeginInit();
			this.SuspendLayout();
			// 
			// gb_DirectFuncEdit
			// 
			this.gb_DirectFuncEdit.Controls.Add(this.btn_Set);
			this.gb_DirectFuncEdit.Controls.Add(this.lbl_P6);
			this.gb_DirectFuncEdit.Controls.Add(this.tb_P6);
			this.gb_DirectFuncEdit.Controls.Add(this.lbl_P5);
			this.gb_DirectFuncEdit.Controls.Add(this.tb_P5);
			this.gb_DirectFuncEdit.Controls.Add(this.lbl_Y2);
			this.gb_DirectFuncEdit.Controls.Add(this.tb_Y2);
			this.gb_DirectFuncEdit.Controls.Add(this.lbl_Y1);
			this.gb_DirectFuncEdit.Controls.Add(this.tb_Y1);
			this.gb_DirectFuncEdit.Controls.Add(this.lbl_X2);
			this.gb_DirectFuncEdit.Controls.Add(this.tb_X2);
			this.gb_DirectFuncEdit.Controls.Add(this.tb_X1);
			this.gb_DirectFuncEdit.Controls.Add(this.lbl_X1);
			this.gb_DirectFuncEdit.Controls.Add(this.tb_Reg32);
			this.gb_DirectFuncEdit.Controls.Add(this.lbl_Reg32);
			this.gb_DirectFuncEdit.Controls.Add(this.lbl_Function);
			this.gb_DirectFuncEdit.Controls.Add(this.tb_Func);
			this.gb_DirectFuncEdit.Controls.Add(this.lbl_SelectFunc);
			this.gb_DirectFuncEdit.Controls.Add(this.nud_FunctionSelect);
			this.gb_DirectFuncEdit.Location = new System.Drawing.Point(8, 8);
			this.gb_DirectFuncEdit.Name = "gb_DirectFuncEdit";
			this.gb_DirectFuncEdit.Size = new System.Drawing.Size(328, 408);
			this.gb_DirectFuncEdit.TabIndex = 0;
			this.gb_DirectFuncEdit.TabStop = false;
			this.gb_DirectFuncEdit.Text = "Direct Function Edit";
			this.gb_DirectFuncEdit.Enter += new System.EventHandler(this.gb_DirectFuncEdit_Enter);
			// 
			// nud_FunctionSelect
			// 
			this.nud_FunctionSelect.Location = new System.Drawing.Point(136, 24);
			this.nud_FunctionSelect.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
			this.nud_FunctionSelect.Name = "nud_FunctionSelect";
			this.nud_FunctionSelect.Size = new System.Drawing.Size(40, 20);
			this.nud_FunctionSelect.TabIndex = 0;
			this.nud_FunctionSelect.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.nud_FunctionSelect.ValueChanged += new System.EventHandler(this.nud_FunctionSelect_ValueChanged);
			// 
			// lbl_SelectFunc
			// 
			this.lbl_SelectFunc.AutoSize = true;
			this.lbl_SelectFunc.Location = new System.Drawing.Point(16, 24);
			this.lbl_SelectFunc.Name = "lbl_SelectFunc";
			this.lbl_SelectFunc.Size = new System.Drawing.Size(114, 13);
			this.lbl_SelectFunc.TabIndex = 1;
			this.lbl_SelectFunc.Text = "Select Function (0-31):";
			// 
			// tb_Func
			// 
			this.tb_Func.Location = new System.Drawing.Point(136, 64);
			this.tb_Func.Name = "tb_Func";
			this.tb_Func.Size = new System.Drawing.Size(104, 20);
			this.tb_Func.TabIndex = 2;
			// 
			// lbl_Function
			// 
			this.lbl_Function.AutoSize = true;
			this.lbl_Function.Location = new System.Drawing.Point(60, 68);
			this.lbl_Function.Name = "lbl_Function";
			this.lbl_Function.Size = new System.Drawing.Size(51, 13);
			this.lbl_Function.TabIndex = 3;
			this.lbl_Function.Text = "Function:";
			// 
			// lbl_Reg32
			// 
			this.lbl_Reg32.AutoSize = true;
			this.lbl_Reg32.Location = new System.Drawing.Point(69, 100);
			this.lbl_Reg32.Name = "lbl_Reg32";
			this.lbl_Reg32.Size = new System.Drawing.Size(42, 13);
			this.lbl_Reg32.TabIndex = 4;
			this.lbl_Reg32.Text = "Reg32:";
			// 
			// tb_Reg32
			// 
			this.tb_Reg32.Location = new System.Drawing.Point(136, 96);
			this.tb_Reg32.Name = "tb_Reg32";
			this.tb_Reg32.Size = new System.Drawing.Size(104, 20);
			this.tb_Reg32.TabIndex = 5;
			// 
			// lbl_X1
			// 
			this.lbl_X1.AutoSize = true;
			this.lbl_X1.Location = new System.Drawing.Point(88, 132);
			this.lbl_X1.Name = "lbl_X1";
			this.lbl_X1.Size = new System.Drawing.Size(23, 13);
			this.lbl_X1.TabIndex = 6;
			this.lbl_X1.Text = "X1:";
			// 
			// tb_X1
			// 
			this.tb_X1.Location = new System.Drawing.Point(136, 128);
			this.tb_X1.Name = "tb_X1";
			this.tb_X1.Size = new System.Drawing.Size(104, 20);
			this.tb_X1.TabIndex = 7;
			// 
			// tb_X2
			// 
			this.tb_X2.Location = new System.Drawing.Point(136, 160);
			this.tb_X2.Name = "tb_X2";
			this.tb_X2.Size = new System.Drawing.Size(104, 20);
			this.tb_X2.TabIndex = 8;
			// 
			// lbl_X2
			// 
			this.lbl_X2.AutoSize = true;
			this.lbl_X2.Location = new System.Drawing.Point(88, 164);
			this.lbl_X2.Name = "lbl_X2";
			this.lbl_X2.Size = new System.Drawing.Size(23, 13);
			this.lbl_X2.TabIndex = 9;
			this.lbl_X2.Text = "X2:";
			// 
			// tb_Y1
			// 
			this.tb_Y1.Location = new System.Drawing.Point(136, 192);
			this.tb_Y1.Name = "tb_Y1";
			this.tb_Y1.Size = new System.Drawing.Size(104, 20);
			this.tb_Y1.TabIndex = 10;
			// 
			// lbl_Y1
			// 
			this.lbl_Y1.AutoSize = true;
			this.lbl_Y1.Location = new System.Drawing.Point(88, 196);
			this.lbl_Y1.Name = "lbl_Y1";
			this.lbl_Y1.Size = new System.Drawing.Size(23, 13);
			this.lbl_Y1.TabIndex = 11;
			this.lbl_Y1.Text = "Y1:";
			// 
			// tb_Y2
			// 
			this.tb_Y2.Location = new System.Drawing.Point(136, 224);
			this.tb_Y2.Name = "tb_Y2";
			this.tb_Y2.Size = new System.Drawing.Size(104, 20);
			this.tb_Y2.TabIndex = 12;
			// 
			// lbl_Y2
			// 
			this.lbl_Y2.AutoSize = true;
			this.lbl_Y2.Location = new System.Drawing.Point(88, 228);
			this.lbl_Y2.Name = "lbl_Y2";
			this.lbl_Y2.Size = new System.Drawing.Size(23, 13);
			this.lbl_Y2.TabIndex = 13;
			this.lbl_Y2.Text = "Y2:";
			// 
			// tb_P5
			// 
			this.tb_P5.Location = new System.Drawing.Point(136, 256);
			this.tb_P5.Name = "tb_P5";
			this.tb_P5.Size = new System.Drawing.Size(104, 20);
			this.tb_P5.TabIndex = 14;
			// 
			// lbl_P5
			// 
			this.lbl_P5.AutoSize = true;
			this.lbl_P5.Location = new System.Drawing.Point(88, 260);
			this.lbl_P5.Name = "lbl_P5";
			this.lbl_P5.Size = new System.Drawing.Size(23, 13);
			this.lbl_P5.TabIndex = 15;
			this.lbl_P5.Text = "P5:";
			// 
			// tb_P6
			// 
			this.tb_P6.Location = new System.Drawing.Point(136, 288);
			this.tb_P6.Name = "tb_P6";
			this.tb_P6.Size = new System.Drawing.Size(104, 20);
			this.tb_P6.TabIndex = 16;
			// 
			// lbl_P6
			// 
			this.lbl_P6.AutoSize = true;
			this.lbl_P6.Location = new System.Drawing.Point(88, 292);
			this.lbl_P6.Name = "lbl_P6";
			this.lbl_P6.Size = new System.Drawing.Size(23, 13);
			this.lbl_P6.TabIndex = 17;
			this.lbl_P6.Text = "P6:";
			// 
			// btn_Set
			// 
			this.btn_Set.Location = new System.Drawing.Point(192, 24);
			this.btn_Set.Name = "btn_Set";
			this.btn_Set.Size = new System.Drawing.Size(48, 23);
			this.btn_Set.TabIndex = 18;
			this.btn_Set.Text = "Set";
			this.btn_Set.UseVisualStyleBackColor = true;
			this.btn_Set.Click += new System.EventHandler(this.btn_Set_Click);
			// 
			// DirectFunctionEdit
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.gb_DirectFuncEdit);
			this.Name = "DirectFunctionEdit";
			this.Size = new System.Drawing.Size(348, 427);
			this.Load += new System.EventHandler(this.DirectFunctionEdit_Load);
			this.Enter += new System.EventHandler(this.DirectFunctionEdit_Enter);
			this.gb_DirectFuncEdit.ResumeLayout(false);
			this.gb_DirectFuncEdit.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nud_FunctionSelect)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
