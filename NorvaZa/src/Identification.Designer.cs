namespace NorvaZa
{
    partial class Identification
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            this.components = new System.ComponentModel.Container();
            this.lbl_DTS305 = new System.Windows.Forms.Label();
            this.lbl_cpu = new System.Windows.Forms.Label();
            this.lbl_measurement = new System.Windows.Forms.Label();
            this.lbl_io = new System.Windows.Forms.Label();
            this.lbl_model = new System.Windows.Forms.Label();
            this.lbl_serialnumber = new System.Windows.Forms.Label();
            this.lbl_hw_version = new System.Windows.Forms.Label();
            this.lbl_fw_version = new System.Windows.Forms.Label();
            this.lbl_DTS305_Model = new System.Windows.Forms.Label();
            this.lbl_CPU_Model = new System.Windows.Forms.Label();
            this.lbl_Measurement_Model = new System.Windows.Forms.Label();
            this.lbl_IO_Model = new System.Windows.Forms.Label();
            this.lbl_IO_SerialNumber = new System.Windows.Forms.Label();
            this.lbl_Measurement_SerialNumber = new System.Windows.Forms.Label();
            this.lbl_CPU_SerialNumber = new System.Windows.Forms.Label();
            this.lbl_DTS305_SerialNumber = new System.Windows.Forms.Label();
            this.lbl_IO_HWVersion = new System.Windows.Forms.Label();
            this.lbl_Measurement_HWVersion = new System.Windows.Forms.Label();
            this.lbl_CPU_HWVersion = new System.Windows.Forms.Label();
            this.lbl_DTS305_HWVersion = new System.Windows.Forms.Label();
            this.lbl_DTS305_FWVersion = new System.Windows.Forms.Label();
            this.dTS305DataBindingSource = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dTS305DataBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // lbl_DTS305
            // 
            this.lbl_DTS305.AutoSize = true;
            this.lbl_DTS305.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_DTS305.Location = new System.Drawing.Point(154, 16);
            this.lbl_DTS305.Name = "lbl_DTS305";
            this.lbl_DTS305.Size = new System.Drawing.Size(97, 24);
            this.lbl_DTS305.TabIndex = 0;
            this.lbl_DTS305.Text = "Instrument";
            // 
            // lbl_cpu
            // 
            this.lbl_cpu.AutoSize = true;
            this.lbl_cpu.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_cpu.Location = new System.Drawing.Point(334, 15);
            this.lbl_cpu.Name = "lbl_cpu";
            this.lbl_cpu.Size = new System.Drawing.Size(48, 24);
            this.lbl_cpu.TabIndex = 1;
            this.lbl_cpu.Text = "CPU";
            // 
            // lbl_measurement
            // 
            this.lbl_measurement.AutoSize = true;
            this.lbl_measurement.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_measurement.Location = new System.Drawing.Point(450, 16);
            this.lbl_measurement.Name = "lbl_measurement";
            this.lbl_measurement.Size = new System.Drawing.Size(126, 24);
            this.lbl_measurement.TabIndex = 2;
            this.lbl_measurement.Text = "Measurement";
            // 
            // lbl_io
            // 
            this.lbl_io.AutoSize = true;
            this.lbl_io.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_io.Location = new System.Drawing.Point(624, 15);
            this.lbl_io.Name = "lbl_io";
            this.lbl_io.Size = new System.Drawing.Size(34, 24);
            this.lbl_io.TabIndex = 3;
            this.lbl_io.Text = "I/O";
            // 
            // lbl_model
            // 
            this.lbl_model.AutoSize = true;
            this.lbl_model.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_model.Location = new System.Drawing.Point(73, 62);
            this.lbl_model.Name = "lbl_model";
            this.lbl_model.Size = new System.Drawing.Size(68, 24);
            this.lbl_model.TabIndex = 4;
            this.lbl_model.Text = "Model:";
            this.lbl_model.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lbl_serialnumber
            // 
            this.lbl_serialnumber.AutoSize = true;
            this.lbl_serialnumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_serialnumber.Location = new System.Drawing.Point(5, 107);
            this.lbl_serialnumber.Name = "lbl_serialnumber";
            this.lbl_serialnumber.Size = new System.Drawing.Size(136, 24);
            this.lbl_serialnumber.TabIndex = 5;
            this.lbl_serialnumber.Text = "Serial Number:";
            this.lbl_serialnumber.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lbl_hw_version
            // 
            this.lbl_hw_version.AutoSize = true;
            this.lbl_hw_version.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_hw_version.Location = new System.Drawing.Point(19, 214);
            this.lbl_hw_version.Name = "lbl_hw_version";
            this.lbl_hw_version.Size = new System.Drawing.Size(122, 24);
            this.lbl_hw_version.TabIndex = 6;
            this.lbl_hw_version.Text = "H/W Version:";
            this.lbl_hw_version.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lbl_hw_version.Visible = false;
            // 
            // lbl_fw_version
            // 
            this.lbl_fw_version.AutoSize = true;
            this.lbl_fw_version.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_fw_version.Location = new System.Drawing.Point(21, 160);
            this.lbl_fw_version.Name = "lbl_fw_version";
            this.lbl_fw_version.Size = new System.Drawing.Size(120, 24);
            this.lbl_fw_version.TabIndex = 7;
            this.lbl_fw_version.Text = "F/W Version:";
            this.lbl_fw_version.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lbl_DTS305_Model
            // 
            this.lbl_DTS305_Model.BackColor = System.Drawing.Color.Black;
            this.lbl_DTS305_Model.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_DTS305_Model.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dTS305DataBindingSource, "T_DTSModel_ID2", true));
            this.lbl_DTS305_Model.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_DTS305_Model.ForeColor = System.Drawing.Color.Lime;
            this.lbl_DTS305_Model.Location = new System.Drawing.Point(147, 57);
            this.lbl_DTS305_Model.Name = "lbl_DTS305_Model";
            this.lbl_DTS305_Model.Size = new System.Drawing.Size(110, 23);
            this.lbl_DTS305_Model.TabIndex = 139;
            this.lbl_DTS305_Model.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_CPU_Model
            // 
            this.lbl_CPU_Model.BackColor = System.Drawing.Color.Black;
            this.lbl_CPU_Model.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_CPU_Model.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_CPU_Model.ForeColor = System.Drawing.Color.Lime;
            this.lbl_CPU_Model.Location = new System.Drawing.Point(294, 57);
            this.lbl_CPU_Model.Name = "lbl_CPU_Model";
            this.lbl_CPU_Model.Size = new System.Drawing.Size(110, 23);
            this.lbl_CPU_Model.TabIndex = 140;
            this.lbl_CPU_Model.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_Measurement_Model
            // 
            this.lbl_Measurement_Model.BackColor = System.Drawing.Color.Black;
            this.lbl_Measurement_Model.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_Measurement_Model.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Measurement_Model.ForeColor = System.Drawing.Color.Lime;
            this.lbl_Measurement_Model.Location = new System.Drawing.Point(441, 57);
            this.lbl_Measurement_Model.Name = "lbl_Measurement_Model";
            this.lbl_Measurement_Model.Size = new System.Drawing.Size(110, 23);
            this.lbl_Measurement_Model.TabIndex = 141;
            this.lbl_Measurement_Model.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_IO_Model
            // 
            this.lbl_IO_Model.BackColor = System.Drawing.Color.Black;
            this.lbl_IO_Model.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_IO_Model.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_IO_Model.ForeColor = System.Drawing.Color.Lime;
            this.lbl_IO_Model.Location = new System.Drawing.Point(588, 57);
            this.lbl_IO_Model.Name = "lbl_IO_Model";
            this.lbl_IO_Model.Size = new System.Drawing.Size(110, 23);
            this.lbl_IO_Model.TabIndex = 142;
            this.lbl_IO_Model.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_IO_SerialNumber
            // 
            this.lbl_IO_SerialNumber.BackColor = System.Drawing.Color.Black;
            this.lbl_IO_SerialNumber.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_IO_SerialNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_IO_SerialNumber.ForeColor = System.Drawing.Color.Lime;
            this.lbl_IO_SerialNumber.Location = new System.Drawing.Point(588, 107);
            this.lbl_IO_SerialNumber.Name = "lbl_IO_SerialNumber";
            this.lbl_IO_SerialNumber.Size = new System.Drawing.Size(110, 23);
            this.lbl_IO_SerialNumber.TabIndex = 146;
            this.lbl_IO_SerialNumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_Measurement_SerialNumber
            // 
            this.lbl_Measurement_SerialNumber.BackColor = System.Drawing.Color.Black;
            this.lbl_Measurement_SerialNumber.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_Measurement_SerialNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Measurement_SerialNumber.ForeColor = System.Drawing.Color.Lime;
            this.lbl_Measurement_SerialNumber.Location = new System.Drawing.Point(441, 107);
            this.lbl_Measurement_SerialNumber.Name = "lbl_Measurement_SerialNumber";
            this.lbl_Measurement_SerialNumber.Size = new System.Drawing.Size(110, 23);
            this.lbl_Measurement_SerialNumber.TabIndex = 145;
            this.lbl_Measurement_SerialNumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_CPU_SerialNumber
            // 
            this.lbl_CPU_SerialNumber.BackColor = System.Drawing.Color.Black;
            this.lbl_CPU_SerialNumber.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_CPU_SerialNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_CPU_SerialNumber.ForeColor = System.Drawing.Color.Lime;
            this.lbl_CPU_SerialNumber.Location = new System.Drawing.Point(294, 107);
            this.lbl_CPU_SerialNumber.Name = "lbl_CPU_SerialNumber";
            this.lbl_CPU_SerialNumber.Size = new System.Drawing.Size(110, 23);
            this.lbl_CPU_SerialNumber.TabIndex = 144;
            this.lbl_CPU_SerialNumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_DTS305_SerialNumber
            // 
            this.lbl_DTS305_SerialNumber.BackColor = System.Drawing.Color.Black;
            this.lbl_DTS305_SerialNumber.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_DTS305_SerialNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_DTS305_SerialNumber.ForeColor = System.Drawing.Color.Lime;
            this.lbl_DTS305_SerialNumber.Location = new System.Drawing.Point(147, 107);
            this.lbl_DTS305_SerialNumber.Name = "lbl_DTS305_SerialNumber";
            this.lbl_DTS305_SerialNumber.Size = new System.Drawing.Size(110, 23);
            this.lbl_DTS305_SerialNumber.TabIndex = 143;
            this.lbl_DTS305_SerialNumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_IO_HWVersion
            // 
            this.lbl_IO_HWVersion.BackColor = System.Drawing.Color.Black;
            this.lbl_IO_HWVersion.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_IO_HWVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_IO_HWVersion.ForeColor = System.Drawing.Color.Lime;
            this.lbl_IO_HWVersion.Location = new System.Drawing.Point(588, 215);
            this.lbl_IO_HWVersion.Name = "lbl_IO_HWVersion";
            this.lbl_IO_HWVersion.Size = new System.Drawing.Size(110, 23);
            this.lbl_IO_HWVersion.TabIndex = 150;
            this.lbl_IO_HWVersion.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_IO_HWVersion.Visible = false;
            // 
            // lbl_Measurement_HWVersion
            // 
            this.lbl_Measurement_HWVersion.BackColor = System.Drawing.Color.Black;
            this.lbl_Measurement_HWVersion.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_Measurement_HWVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Measurement_HWVersion.ForeColor = System.Drawing.Color.Lime;
            this.lbl_Measurement_HWVersion.Location = new System.Drawing.Point(441, 215);
            this.lbl_Measurement_HWVersion.Name = "lbl_Measurement_HWVersion";
            this.lbl_Measurement_HWVersion.Size = new System.Drawing.Size(110, 23);
            this.lbl_Measurement_HWVersion.TabIndex = 149;
            this.lbl_Measurement_HWVersion.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_Measurement_HWVersion.Visible = false;
            // 
            // lbl_CPU_HWVersion
            // 
            this.lbl_CPU_HWVersion.BackColor = System.Drawing.Color.Black;
            this.lbl_CPU_HWVersion.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_CPU_HWVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_CPU_HWVersion.ForeColor = System.Drawing.Color.Lime;
            this.lbl_CPU_HWVersion.Location = new System.Drawing.Point(294, 215);
            this.lbl_CPU_HWVersion.Name = "lbl_CPU_HWVersion";
            this.lbl_CPU_HWVersion.Size = new System.Drawing.Size(110, 23);
            this.lbl_CPU_HWVersion.TabIndex = 148;
            this.lbl_CPU_HWVersion.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_CPU_HWVersion.Visible = false;
            // 
            // lbl_DTS305_HWVersion
            // 
            this.lbl_DTS305_HWVersion.BackColor = System.Drawing.Color.Black;
            this.lbl_DTS305_HWVersion.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_DTS305_HWVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_DTS305_HWVersion.ForeColor = System.Drawing.Color.Lime;
            this.lbl_DTS305_HWVersion.Location = new System.Drawing.Point(147, 215);
            this.lbl_DTS305_HWVersion.Name = "lbl_DTS305_HWVersion";
            this.lbl_DTS305_HWVersion.Size = new System.Drawing.Size(110, 23);
            this.lbl_DTS305_HWVersion.TabIndex = 147;
            this.lbl_DTS305_HWVersion.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_DTS305_HWVersion.Visible = false;
            // 
            // lbl_DTS305_FWVersion
            // 
            this.lbl_DTS305_FWVersion.BackColor = System.Drawing.Color.Black;
            this.lbl_DTS305_FWVersion.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_DTS305_FWVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_DTS305_FWVersion.ForeColor = System.Drawing.Color.Lime;
            this.lbl_DTS305_FWVersion.Location = new System.Drawing.Point(147, 160);
            this.lbl_DTS305_FWVersion.Name = "lbl_DTS305_FWVersion";
            this.lbl_DTS305_FWVersion.Size = new System.Drawing.Size(110, 23);
            this.lbl_DTS305_FWVersion.TabIndex = 151;
            this.lbl_DTS305_FWVersion.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dTS305DataBindingSource
            // 
            this.dTS305DataBindingSource.DataSource = typeof(NorvaZa.DTS305Data);
            // 
            // Identification
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lbl_DTS305_FWVersion);
            this.Controls.Add(this.lbl_IO_HWVersion);
            this.Controls.Add(this.lbl_Measurement_HWVersion);
            this.Controls.Add(this.lbl_CPU_HWVersion);
            this.Controls.Add(this.lbl_DTS305_HWVersion);
            this.Controls.Add(this.lbl_IO_SerialNumber);
            this.Controls.Add(this.lbl_Measurement_SerialNumber);
            this.Controls.Add(this.lbl_CPU_SerialNumber);
            this.Controls.Add(this.lbl_DTS305_SerialNumber);
            this.Controls.Add(this.lbl_IO_Model);
            this.Controls.Add(this.lbl_Measurement_Model);
            this.Controls.Add(this.lbl_CPU_Model);
            this.Controls.Add(this.lbl_DTS305_Model);
            this.Controls.Add(this.lbl_fw_version);
            this.Controls.Add(this.lbl_hw_version);
            this.Controls.Add(this.lbl_serialnumber);
            this.Controls.Add(this.lbl_model);
            this.Controls.Add(this.lbl_io);
            this.Controls.Add(this.lbl_measurement);
            this.Controls.Add(this.lbl_cpu);
            this.Controls.Add(this.lbl_DTS305);
            this.Name = "Identification";
            this.Size = new System.Drawing.Size(711, 641);
            this.Load += new System.EventHandler(this.Identification_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dTS305DataBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lbl_DTS305;
        private System.Windows.Forms.Label lbl_cpu;
        private System.Windows.Forms.Label lbl_measurement;
        private System.Windows.Forms.Label lbl_io;
        private System.Windows.Forms.Label lbl_model;
        private System.Windows.Forms.Label lbl_serialnumber;
        private System.Windows.Forms.Label lbl_hw_version;
        private System.Windows.Forms.Label lbl_fw_version;
        private System.Windows.Forms.Label lbl_DTS305_Model;
        private System.Windows.Forms.Label lbl_CPU_Model;
        private System.Windows.Forms.Label lbl_Measurement_Model;
        private System.Windows.Forms.Label lbl_IO_Model;
        private System.Windows.Forms.Label lbl_IO_SerialNumber;
        private System.Windows.Forms.Label lbl_Measurement_SerialNumber;
        private System.Windows.Forms.Label lbl_CPU_SerialNumber;
        private System.Windows.Forms.Label lbl_DTS305_SerialNumber;
        private System.Windows.Forms.Label lbl_IO_HWVersion;
        private System.Windows.Forms.Label lbl_Measurement_HWVersion;
        private System.Windows.Forms.Label lbl_CPU_HWVersion;
        private System.Windows.Forms.Label lbl_DTS305_HWVersion;
        private System.Windows.Forms.Label lbl_DTS305_FWVersion;
        private System.Windows.Forms.BindingSource dTS305DataBindingSource;
    }
}
