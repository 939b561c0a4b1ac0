using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DradeVik {
    public class lbl_MAF_DT_Val : UserControl {
        private Label lbl_Measur_Cyc_Count;
        private Label lbl_MCC_Val;
        private Label lbl_MCC_Bit;
        private Label lbl_Instrument_Alarm;
        private Label lbl_IA_Val;
        private Label lbl_IA_Bit;
        private Label lbl_Inst_Error;
        private Label lbl_Inst_Err_Val;
        private Label lbl_Inst_Err_Bit;
        private Label lbl_Instrument_Status;
        private Label lbl_Value;
        private Label lbl_Bitmap;
        private Label lbl_ISVal;
        private Label lbl_ISBit;
        private Label lbl_MAF_Disab_Timer;
        private Label lbl_MAF_DT_Bit;
        private Label lbl_MAF_DT_Value;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public lbl_MAF_DT_Val() {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.lbl_Measur_Cyc_Count = new System.Windows.Forms.Label();
            this.lbl_MCC_Val = new System.Windows.Forms.Label();
            this.lbl_MCC_Bit = new System.Windows.Forms.Label();
            this.lbl_Instrument_Alarm = new System.Windows.Forms.Label();
            this.lbl_IA_Val = new System.Windows.Forms.Label();
            this.lbl_IA_Bit = new System.Windows.Forms.Label();
            this.lbl_Inst_Error = new System.Windows.Forms.Label();
            this.lbl_Inst_Err_Val = new System.Windows.Forms.Label();
            this.lbl_Inst_Err_Bit = new System.Windows.Forms.Label();
            this.lbl_Instrument_Status = new System.Windows.Forms.Label();
            this.lbl_Value = new System.Windows.Forms.Label();
            this.lbl_Bitmap = new System.Windows.Forms.Label();
            this.lbl_ISVal = new System.Windows.Forms.Label();
            this.lbl_ISBit = new System.Windows.Forms.Label();
            this.lbl_MAF_Disab_Timer = new System.Windows.Forms.Label();
            this.lbl_MAF_DT_Bit = new System.Windows.Forms.Label();
            this.lbl_MAF_DT_Value = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lbl_Measur_Cyc_Count
            // 
            this.lbl_Measur_Cyc_Count.AutoSize = true;
            this.lbl_Measur_Cyc_Count.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Measur_Cyc_Count.Location = new System.Drawing.Point(56, 253);
            this.lbl_Measur_Cyc_Count.Name = "lbl_Measur_Cyc_Count";
            this.lbl_Measur_Cyc_Count.Size = new System.Drawing.Size(255, 24);
            this.lbl_Measur_Cyc_Count.TabIndex = 75;
            this.lbl_Measur_Cyc_Count.Text = "Measurement Cycle Counter:";
            this.lbl_Measur_Cyc_Count.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_MCC_Val
            // 
            this.lbl_MCC_Val.BackColor = System.Drawing.Color.Black;
            this.lbl_MCC_Val.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_MCC_Val.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_MCC_Val.ForeColor = System.Drawing.Color.Lime;
            this.lbl_MCC_Val.Location = new System.Drawing.Point(512, 252);
            this.lbl_MCC_Val.Name = "lbl_MCC_Val";
            this.lbl_MCC_Val.Size = new System.Drawing.Size(100, 23);
            this.lbl_MCC_Val.TabIndex = 72;
            this.lbl_MCC_Val.Text = "lbl_MCC Value";
            this.lbl_MCC_Val.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_MCC_Bit
            // 
            this.lbl_MCC_Bit.BackColor = System.Drawing.Color.Black;
            this.lbl_MCC_Bit.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_MCC_Bit.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_MCC_Bit.ForeColor = System.Drawing.Color.Lime;
            this.lbl_MCC_Bit.Location = new System.Drawing.Point(374, 252);
            this.lbl_MCC_Bit.Name = "lbl_MCC_Bit";
            this.lbl_MCC_Bit.Size = new System.Drawing.Size(100, 23);
            this.lbl_MCC_Bit.TabIndex = 71;
            this.lbl_MCC_Bit.Text = "lbl_MCC Bit";
            this.lbl_MCC_Bit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_Instrument_Alarm
            // 
            this.lbl_Instrument_Alarm.AutoSize = true;
            this.lbl_Instrument_Alarm.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Instrument_Alarm.Location = new System.Drawing.Point(155, 216);
            this.lbl_Instrument_Alarm.Name = "lbl_Instrument_Alarm";
            this.lbl_Instrument_Alarm.Size = new System.Drawing.Size(156, 24);
            this.lbl_Instrument_Alarm.TabIndex = 70;
            this.lbl_Instrument_Alarm.Text = "Instrument Alarm:";
            this.lbl_Instrument_Alarm.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_IA_Val
            // 
            this.lbl_IA_Val.BackColor = System.Drawing.Color.Black;
            this.lbl_IA_Val.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_IA_Val.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_IA_Val.ForeColor = System.Drawing.Color.Lime;
            this.lbl_IA_Val.Location = new System.Drawing.Point(512, 216);
            this.lbl_IA_Val.Name = "lbl_IA_Val";
            this.lbl_IA_Val.Size = new System.Drawing.Size(100, 23);
            this.lbl_IA_Val.TabIndex = 67;
            this.lbl_IA_Val.Text = "lbl_IA Value";
            this.lbl_IA_Val.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_IA_Bit
            // 
            this.lbl_IA_Bit.BackColor = System.Drawing.Color.Black;
            this.lbl_IA_Bit.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_IA_Bit.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_IA_Bit.ForeColor = System.Drawing.Color.Lime;
            this.lbl_IA_Bit.Location = new System.Drawing.Point(374, 216);
            this.lbl_IA_Bit.Name = "lbl_IA_Bit";
            this.lbl_IA_Bit.Size = new System.Drawing.Size(100, 23);
            this.lbl_IA_Bit.TabIndex = 66;
            this.lbl_IA_Bit.Text = "lbl_IA Bit";
            this.lbl_IA_Bit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_Inst_Error
            // 
            this.lbl_Inst_Error.AutoSize = true;
            this.lbl_Inst_Error.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Inst_Error.Location = new System.Drawing.Point(201, 176);
            this.lbl_Inst_Error.Name = "lbl_Inst_Error";
            this.lbl_Inst_Error.Size = new System.Drawing.Size(149, 24);
            this.lbl_Inst_Error.TabIndex = 65;
            this.lbl_Inst_Error.Text = "Instrument Error:";
            this.lbl_Inst_Error.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_Inst_Err_Val
            // 
            this.lbl_Inst_Err_Val.BackColor = System.Drawing.Color.Black;
            this.lbl_Inst_Err_Val.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_Inst_Err_Val.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Inst_Err_Val.ForeColor = System.Drawing.Color.Lime;
            this.lbl_Inst_Err_Val.Location = new System.Drawing.Point(512, 176);
            this.lbl_Inst_Err_Val.Name = "lbl_Inst_Err_Val";
            this.lbl_Inst_Err_Val.Size = new System.Drawing.Size(100, 23);
            this.lbl_Inst_Err_Val.TabIndex = 62;
            this.lbl_Inst_Err_Val.Text = "lbl_Inst Err Val";
            this.lbl_Inst_Err_Val.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_Inst_Err_Bit
            // 
            this.lbl_Inst_Err_Bit.BackColor = System.Drawing.Color.Black;
            this.lbl_Inst_Err_Bit.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_Inst_Err_Bit.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Inst_Err_Bit.ForeColor = System.Drawing.Color.Lime;
            this.lbl_Inst_Err_Bit.Location = new System.Drawing.Point(374, 176);
            this.lbl_Inst_Err_Bit.Name = "lbl_Inst_Err_Bit";
            this.lbl_Inst_Err_Bit.Size = new System.Drawing.Size(100, 23);
            this.lbl_Inst_Err_Bit.TabIndex = 61;
            this.lbl_Inst_Err_Bit.Text = "lbl_Inst Err Bit";
            this.lbl_Inst_Err_Bit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_Instrument_Status
            // 
            this.lbl_Instrument_Status.AutoSize = true;
            this.lbl_Instrument_Status.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Instrument_Status.Location = new System.Drawing.Point(154, 140);
            this.lbl_Instrument_Status.Name = "lbl_Instrument_Status";
            this.lbl_Instrument_Status.Size = new System.Drawing.Size(157, 24);
            this.lbl_Instrument_Status.TabIndex = 60;
            this.lbl_Instrument_Status.Text = "Instrument Status:";
            this.lbl_Instrument_Status.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_Value
            // 
            this.lbl_Value.AutoSize = true;
            this.lbl_Value.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Value.Location = new System.Drawing.Point(551, 107);
            this.lbl_Value.Name = "lbl_Value";
            this.lbl_Value.Size = new System.Drawing.Size(59, 24);
            this.lbl_Value.TabIndex = 57;
            this.lbl_Value.Text = "Value";
            this.lbl_Value.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_Bitmap
            // 
            this.lbl_Bitmap.AutoSize = true;
            this.lbl_Bitmap.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Bitmap.Location = new System.Drawing.Point(413, 107);
            this.lbl_Bitmap.Name = "lbl_Bitmap";
            this.lbl_Bitmap.Size = new System.Drawing.Size(67, 24);
            this.lbl_Bitmap.TabIndex = 56;
            this.lbl_Bitmap.Text = "Bitmap";
            this.lbl_Bitmap.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_ISVal
            // 
            this.lbl_ISVal.BackColor = System.Drawing.Color.Black;
            this.lbl_ISVal.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_ISVal.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_ISVal.ForeColor = System.Drawing.Color.Lime;
            this.lbl_ISVal.Location = new System.Drawing.Point(512, 140);
            this.lbl_ISVal.Name = "lbl_ISVal";
            this.lbl_ISVal.Size = new System.Drawing.Size(100, 23);
            this.lbl_ISVal.TabIndex = 53;
            this.lbl_ISVal.Text = "lbl_IS Val";
            this.lbl_ISVal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_ISBit
            // 
            this.lbl_ISBit.BackColor = System.Drawing.Color.Black;
            this.lbl_ISBit.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_ISBit.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_ISBit.ForeColor = System.Drawing.Color.Lime;
            this.lbl_ISBit.Location = new System.Drawing.Point(374, 140);
            this.lbl_ISBit.Name = "lbl_ISBit";
            this.lbl_ISBit.Size = new System.Drawing.Size(100, 23);
            this.lbl_ISBit.TabIndex = 52;
            this.lbl_ISBit.Tag = "";
            this.lbl_ISBit.Text = "lbl_IS Bit";
            this.lbl_ISBit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_MAF_Disab_Timer
            // 
            this.lbl_MAF_Disab_Timer.AutoSize = true;
            this.lbl_MAF_Disab_Timer.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_MAF_Disab_Timer.Location = new System.Drawing.Point(134, 296);
            this.lbl_MAF_Disab_Timer.Name = "lbl_MAF_Disab_Timer";
            this.lbl_MAF_Disab_Timer.Size = new System.Drawing.Size(177, 24);
            this.lbl_MAF_Disab_Timer.TabIndex = 77;
            this.lbl_MAF_Disab_Timer.Text = "MAF Disable Timer:";
            this.lbl_MAF_Disab_Timer.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_MAF_DT_Bit
            // 
            this.lbl_MAF_DT_Bit.BackColor = System.Drawing.Color.Black;
            this.lbl_MAF_DT_Bit.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_MAF_DT_Bit.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_MAF_DT_Bit.ForeColor = System.Drawing.Color.Lime;
            this.lbl_MAF_DT_Bit.Location = new System.Drawing.Point(374, 292);
            this.lbl_MAF_DT_Bit.Name = "lbl_MAF_DT_Bit";
            this.lbl_MAF_DT_Bit.Size = new System.Drawing.Size(100, 23);
            this.lbl_MAF_DT_Bit.TabIndex = 76;
            this.lbl_MAF_DT_Bit.Text = "lbl_MAF DT Bit";
            this.lbl_MAF_DT_Bit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_MAF_DT_Value
            // 
            this.lbl_MAF_DT_Value.BackColor = System.Drawing.Color.Black;
            this.lbl_MAF_DT_Value.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_MAF_DT_Value.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_MAF_DT_Value.ForeColor = System.Drawing.Color.Lime;
            this.lbl_MAF_DT_Value.Location = new System.Drawing.Point(510, 292);
            this.lbl_MAF_DT_Value.Name = "lbl_MAF_DT_Value";
            this.lbl_MAF_DT_Value.Size = new System.Drawing.Size(100, 23);
            this.lbl_MAF_DT_Value.TabIndex = 78;
            this.lbl_MAF_DT_Value.Text = "lbl_MAF DT Value";
            this.lbl_MAF_DT_Value.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_MAF_DT_Val
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lbl_MAF_DT_Value);
            this.Controls.Add(this.lbl_MAF_Disab_Timer);
            this.Controls.Add(this.lbl_MAF_DT_Bit);
            this.Controls.Add(this.lbl_Measur_Cyc_Count);
            this.Controls.Add(this.lbl_MCC_Val);
            this.Controls.Add(this.lbl_MCC_Bit);
            this.Controls.Add(this.lbl_Instrument_Alarm);
            this.Controls.Add(this.lbl_IA_Val);
            this.Controls.Add(this.lbl_IA_Bit);
            this.Controls.Add(this.lbl_Inst_Error);
            this.Controls.Add(this.lbl_Inst_Err_Val);
            this.Controls.Add(this.lbl_Inst_Err_Bit);
            this.Controls.Add(this.lbl_Instrument_Status);
            this.Controls.Add(this.lbl_Value);
            this.Controls.Add(this.lbl_Bitmap);
            this.Controls.Add(this.lbl_ISVal);
            this.Controls.Add(this.lbl_ISBit);
            this.Name = "lbl_MAF_DT_Val";
            this.Size = new System.Drawing.Size(797, 543);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
