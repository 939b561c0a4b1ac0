namespace NorvaZa
{
    partial class BasicValuesDC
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
            this.tmr_Basic = new System.Windows.Forms.Timer(this.components);
            this.gb_Values = new System.Windows.Forms.GroupBox();
            this.btn_ResetMinMax = new System.Windows.Forms.Button();
            this.EnergyPanel = new System.Windows.Forms.Panel();
            this.lbl_WhEnergyUnitsExport = new System.Windows.Forms.Label();
            this.lbl_WhEnergyUnitsImport = new System.Windows.Forms.Label();
            this.lbl_Wh = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btn_ResetEnergies = new System.Windows.Forms.Button();
            this.lbl_Whitot = new System.Windows.Forms.Label();
            this.lbl_Whetot = new System.Windows.Forms.Label();
            this.lbl_WhEnergyUnitsNett = new System.Windows.Forms.Label();
            this.lbl_Import = new System.Windows.Forms.Label();
            this.lbl_Export = new System.Windows.Forms.Label();
            this.lbl_Wha = new System.Windows.Forms.Label();
            this.lbl_Pdtot = new System.Windows.Forms.Label();
            this.lbl_Pa = new System.Windows.Forms.Label();
            this.lbl_Ia = new System.Windows.Forms.Label();
            this.lbl_A = new System.Windows.Forms.Label();
            this.lbl_Vlna = new System.Windows.Forms.Label();
            this.lbl_Pd = new System.Windows.Forms.Label();
            this.lbl_PdUnits = new System.Windows.Forms.Label();
            this.lbl_Punits = new System.Windows.Forms.Label();
            this.lbl_P = new System.Windows.Forms.Label();
            this.lbl_Iunits = new System.Windows.Forms.Label();
            this.lbl_Vlnunits = new System.Windows.Forms.Label();
            this.lbl_I = new System.Windows.Forms.Label();
            this.lbl_Vln = new System.Windows.Forms.Label();
            this.StartStopDataLoggingButton = new System.Windows.Forms.Button();
            this.gb_Values.SuspendLayout();
            this.EnergyPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // tmr_Basic
            // 
            this.tmr_Basic.Enabled = true;
            this.tmr_Basic.Interval = 1000;
            // 
            // gb_Values
            // 
            this.gb_Values.Controls.Add(this.StartStopDataLoggingButton);
            this.gb_Values.Controls.Add(this.btn_ResetMinMax);
            this.gb_Values.Controls.Add(this.EnergyPanel);
            this.gb_Values.Controls.Add(this.lbl_Pdtot);
            this.gb_Values.Controls.Add(this.lbl_Pa);
            this.gb_Values.Controls.Add(this.lbl_Ia);
            this.gb_Values.Controls.Add(this.lbl_A);
            this.gb_Values.Controls.Add(this.lbl_Vlna);
            this.gb_Values.Controls.Add(this.lbl_Pd);
            this.gb_Values.Controls.Add(this.lbl_PdUnits);
            this.gb_Values.Controls.Add(this.lbl_Punits);
            this.gb_Values.Controls.Add(this.lbl_P);
            this.gb_Values.Controls.Add(this.lbl_Iunits);
            this.gb_Values.Controls.Add(this.lbl_Vlnunits);
            this.gb_Values.Controls.Add(this.lbl_I);
            this.gb_Values.Controls.Add(this.lbl_Vln);
            this.gb_Values.Location = new System.Drawing.Point(0, 0);
            this.gb_Values.Name = "gb_Values";
            this.gb_Values.Size = new System.Drawing.Size(636, 278);
            this.gb_Values.TabIndex = 0;
            this.gb_Values.TabStop = false;
            this.gb_Values.Text = "Values";
            // 
            // btn_ResetMinMax
            // 
            this.btn_ResetMinMax.Location = new System.Drawing.Point(119, 197);
            this.btn_ResetMinMax.Name = "btn_ResetMinMax";
            this.btn_ResetMinMax.Size = new System.Drawing.Size(75, 23);
            this.btn_ResetMinMax.TabIndex = 165;
            this.btn_ResetMinMax.Text = "Reset";
            this.btn_ResetMinMax.UseVisualStyleBackColor = true;
            this.btn_ResetMinMax.Visible = false;
            this.btn_ResetMinMax.Click += new System.EventHandler(this.btn_ResetMinMax_Click);
            // 
            // EnergyPanel
            // 
            this.EnergyPanel.Controls.Add(this.lbl_WhEnergyUnitsExport);
            this.EnergyPanel.Controls.Add(this.lbl_WhEnergyUnitsImport);
            this.EnergyPanel.Controls.Add(this.lbl_Wh);
            this.EnergyPanel.Controls.Add(this.label1);
            this.EnergyPanel.Controls.Add(this.btn_ResetEnergies);
            this.EnergyPanel.Controls.Add(this.lbl_Whitot);
            this.EnergyPanel.Controls.Add(this.lbl_Whetot);
            this.EnergyPanel.Controls.Add(this.lbl_WhEnergyUnitsNett);
            this.EnergyPanel.Controls.Add(this.lbl_Import);
            this.EnergyPanel.Controls.Add(this.lbl_Export);
            this.EnergyPanel.Controls.Add(this.lbl_Wha);
            this.EnergyPanel.Location = new System.Drawing.Point(323, 19);
            this.EnergyPanel.Name = "EnergyPanel";
            this.EnergyPanel.Size = new System.Drawing.Size(291, 191);
            this.EnergyPanel.TabIndex = 164;
            // 
            // lbl_WhEnergyUnitsExport
            // 
            this.lbl_WhEnergyUnitsExport.AutoSize = true;
            this.lbl_WhEnergyUnitsExport.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_WhEnergyUnitsExport.Location = new System.Drawing.Point(223, 108);
            this.lbl_WhEnergyUnitsExport.Name = "lbl_WhEnergyUnitsExport";
            this.lbl_WhEnergyUnitsExport.Size = new System.Drawing.Size(39, 24);
            this.lbl_WhEnergyUnitsExport.TabIndex = 165;
            this.lbl_WhEnergyUnitsExport.Text = "Wh";
            this.lbl_WhEnergyUnitsExport.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_WhEnergyUnitsImport
            // 
            this.lbl_WhEnergyUnitsImport.AutoSize = true;
            this.lbl_WhEnergyUnitsImport.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_WhEnergyUnitsImport.Location = new System.Drawing.Point(223, 71);
            this.lbl_WhEnergyUnitsImport.Name = "lbl_WhEnergyUnitsImport";
            this.lbl_WhEnergyUnitsImport.Size = new System.Drawing.Size(39, 24);
            this.lbl_WhEnergyUnitsImport.TabIndex = 164;
            this.lbl_WhEnergyUnitsImport.Text = "Wh";
            this.lbl_WhEnergyUnitsImport.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_Wh
            // 
            this.lbl_Wh.AutoSize = true;
            this.lbl_Wh.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Wh.Location = new System.Drawing.Point(113, 7);
            this.lbl_Wh.Name = "lbl_Wh";
            this.lbl_Wh.Size = new System.Drawing.Size(89, 24);
            this.lbl_Wh.TabIndex = 159;
            this.lbl_Wh.Text = "ENERGY";
            this.lbl_Wh.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(36, 34);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(48, 24);
            this.label1.TabIndex = 163;
            this.label1.Text = "Nett:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btn_ResetEnergies
            // 
            this.btn_ResetEnergies.Location = new System.Drawing.Point(109, 149);
            this.btn_ResetEnergies.Name = "btn_ResetEnergies";
            this.btn_ResetEnergies.Size = new System.Drawing.Size(93, 24);
            this.btn_ResetEnergies.TabIndex = 161;
            this.btn_ResetEnergies.Text = "Reset Energies";
            this.btn_ResetEnergies.UseVisualStyleBackColor = true;
            this.btn_ResetEnergies.Click += new System.EventHandler(this.btn_ResetEnergies_Click);
            // 
            // lbl_Whitot
            // 
            this.lbl_Whitot.BackColor = System.Drawing.Color.Black;
            this.lbl_Whitot.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_Whitot.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Whitot.ForeColor = System.Drawing.Color.Lime;
            this.lbl_Whitot.Location = new System.Drawing.Point(87, 72);
            this.lbl_Whitot.Name = "lbl_Whitot";
            this.lbl_Whitot.Size = new System.Drawing.Size(130, 23);
            this.lbl_Whitot.TabIndex = 151;
            this.lbl_Whitot.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_Whetot
            // 
            this.lbl_Whetot.BackColor = System.Drawing.Color.Black;
            this.lbl_Whetot.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_Whetot.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Whetot.ForeColor = System.Drawing.Color.Lime;
            this.lbl_Whetot.Location = new System.Drawing.Point(87, 108);
            this.lbl_Whetot.Name = "lbl_Whetot";
            this.lbl_Whetot.Size = new System.Drawing.Size(130, 23);
            this.lbl_Whetot.TabIndex = 152;
            this.lbl_Whetot.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_WhEnergyUnitsNett
            // 
            this.lbl_WhEnergyUnitsNett.AutoSize = true;
            this.lbl_WhEnergyUnitsNett.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_WhEnergyUnitsNett.Location = new System.Drawing.Point(223, 35);
            this.lbl_WhEnergyUnitsNett.Name = "lbl_WhEnergyUnitsNett";
            this.lbl_WhEnergyUnitsNett.Size = new System.Drawing.Size(39, 24);
            this.lbl_WhEnergyUnitsNett.TabIndex = 154;
            this.lbl_WhEnergyUnitsNett.Text = "Wh";
            this.lbl_WhEnergyUnitsNett.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_Import
            // 
            this.lbl_Import.AutoSize = true;
            this.lbl_Import.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Import.Location = new System.Drawing.Point(17, 71);
            this.lbl_Import.Name = "lbl_Import";
            this.lbl_Import.Size = new System.Drawing.Size(67, 24);
            this.lbl_Import.TabIndex = 155;
            this.lbl_Import.Text = "Import:";
            this.lbl_Import.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_Export
            // 
            this.lbl_Export.AutoSize = true;
            this.lbl_Export.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Export.Location = new System.Drawing.Point(14, 107);
            this.lbl_Export.Name = "lbl_Export";
            this.lbl_Export.Size = new System.Drawing.Size(70, 24);
            this.lbl_Export.TabIndex = 156;
            this.lbl_Export.Text = "Export:";
            this.lbl_Export.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_Wha
            // 
            this.lbl_Wha.BackColor = System.Drawing.Color.Black;
            this.lbl_Wha.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_Wha.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Wha.ForeColor = System.Drawing.Color.Lime;
            this.lbl_Wha.Location = new System.Drawing.Point(87, 35);
            this.lbl_Wha.Name = "lbl_Wha";
            this.lbl_Wha.Size = new System.Drawing.Size(130, 23);
            this.lbl_Wha.TabIndex = 158;
            this.lbl_Wha.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_Pdtot
            // 
            this.lbl_Pdtot.BackColor = System.Drawing.Color.Black;
            this.lbl_Pdtot.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_Pdtot.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Pdtot.ForeColor = System.Drawing.Color.Lime;
            this.lbl_Pdtot.Location = new System.Drawing.Point(97, 162);
            this.lbl_Pdtot.Name = "lbl_Pdtot";
            this.lbl_Pdtot.Size = new System.Drawing.Size(130, 23);
            this.lbl_Pdtot.TabIndex = 162;
            this.lbl_Pdtot.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_Pdtot.Visible = false;
            // 
            // lbl_Pa
            // 
            this.lbl_Pa.BackColor = System.Drawing.Color.Black;
            this.lbl_Pa.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_Pa.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Pa.ForeColor = System.Drawing.Color.Lime;
            this.lbl_Pa.Location = new System.Drawing.Point(97, 127);
            this.lbl_Pa.Name = "lbl_Pa";
            this.lbl_Pa.Size = new System.Drawing.Size(130, 23);
            this.lbl_Pa.TabIndex = 84;
            this.lbl_Pa.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_Pa.Visible = false;
            // 
            // lbl_Ia
            // 
            this.lbl_Ia.BackColor = System.Drawing.Color.Black;
            this.lbl_Ia.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_Ia.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Ia.ForeColor = System.Drawing.Color.Lime;
            this.lbl_Ia.Location = new System.Drawing.Point(97, 91);
            this.lbl_Ia.Name = "lbl_Ia";
            this.lbl_Ia.Size = new System.Drawing.Size(130, 23);
            this.lbl_Ia.TabIndex = 70;
            this.lbl_Ia.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_Ia.Visible = false;
            // 
            // lbl_A
            // 
            this.lbl_A.AutoSize = true;
            this.lbl_A.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_A.Location = new System.Drawing.Point(142, 26);
            this.lbl_A.Name = "lbl_A";
            this.lbl_A.Size = new System.Drawing.Size(36, 24);
            this.lbl_A.TabIndex = 60;
            this.lbl_A.Text = "DC";
            this.lbl_A.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_Vlna
            // 
            this.lbl_Vlna.BackColor = System.Drawing.Color.Black;
            this.lbl_Vlna.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_Vlna.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Vlna.ForeColor = System.Drawing.Color.Lime;
            this.lbl_Vlna.Location = new System.Drawing.Point(97, 54);
            this.lbl_Vlna.Name = "lbl_Vlna";
            this.lbl_Vlna.Size = new System.Drawing.Size(130, 23);
            this.lbl_Vlna.TabIndex = 56;
            this.lbl_Vlna.Tag = "";
            this.lbl_Vlna.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_Vlna.Visible = false;
            // 
            // lbl_Pd
            // 
            this.lbl_Pd.AutoSize = true;
            this.lbl_Pd.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Pd.Location = new System.Drawing.Point(3, 161);
            this.lbl_Pd.Name = "lbl_Pd";
            this.lbl_Pd.Size = new System.Drawing.Size(87, 24);
            this.lbl_Pd.TabIndex = 111;
            this.lbl_Pd.Text = "Demand:";
            this.lbl_Pd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_Pd.Visible = false;
            // 
            // lbl_PdUnits
            // 
            this.lbl_PdUnits.AutoSize = true;
            this.lbl_PdUnits.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_PdUnits.Location = new System.Drawing.Point(233, 161);
            this.lbl_PdUnits.Name = "lbl_PdUnits";
            this.lbl_PdUnits.Size = new System.Drawing.Size(55, 24);
            this.lbl_PdUnits.TabIndex = 110;
            this.lbl_PdUnits.Text = "Watts";
            this.lbl_PdUnits.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_PdUnits.Visible = false;
            // 
            // lbl_Punits
            // 
            this.lbl_Punits.AutoSize = true;
            this.lbl_Punits.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Punits.Location = new System.Drawing.Point(233, 126);
            this.lbl_Punits.Name = "lbl_Punits";
            this.lbl_Punits.Size = new System.Drawing.Size(55, 24);
            this.lbl_Punits.TabIndex = 104;
            this.lbl_Punits.Text = "Watts";
            this.lbl_Punits.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_P
            // 
            this.lbl_P.AutoSize = true;
            this.lbl_P.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_P.Location = new System.Drawing.Point(22, 128);
            this.lbl_P.Name = "lbl_P";
            this.lbl_P.Size = new System.Drawing.Size(69, 24);
            this.lbl_P.TabIndex = 88;
            this.lbl_P.Text = "Power:";
            this.lbl_P.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_Iunits
            // 
            this.lbl_Iunits.AutoSize = true;
            this.lbl_Iunits.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Iunits.Location = new System.Drawing.Point(233, 90);
            this.lbl_Iunits.Name = "lbl_Iunits";
            this.lbl_Iunits.Size = new System.Drawing.Size(59, 24);
            this.lbl_Iunits.TabIndex = 82;
            this.lbl_Iunits.Text = "Amps";
            this.lbl_Iunits.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_Vlnunits
            // 
            this.lbl_Vlnunits.AutoSize = true;
            this.lbl_Vlnunits.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Vlnunits.Location = new System.Drawing.Point(233, 53);
            this.lbl_Vlnunits.Name = "lbl_Vlnunits";
            this.lbl_Vlnunits.Size = new System.Drawing.Size(51, 24);
            this.lbl_Vlnunits.TabIndex = 80;
            this.lbl_Vlnunits.Text = "Volts";
            this.lbl_Vlnunits.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_I
            // 
            this.lbl_I.AutoSize = true;
            this.lbl_I.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_I.Location = new System.Drawing.Point(14, 90);
            this.lbl_I.Name = "lbl_I";
            this.lbl_I.Size = new System.Drawing.Size(77, 24);
            this.lbl_I.TabIndex = 74;
            this.lbl_I.Text = "Current:";
            this.lbl_I.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_Vln
            // 
            this.lbl_Vln.AutoSize = true;
            this.lbl_Vln.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Vln.Location = new System.Drawing.Point(14, 53);
            this.lbl_Vln.Name = "lbl_Vln";
            this.lbl_Vln.Size = new System.Drawing.Size(79, 24);
            this.lbl_Vln.TabIndex = 64;
            this.lbl_Vln.Text = "Voltage:";
            this.lbl_Vln.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // StartStopDataLoggingButton
            // 
            this.StartStopDataLoggingButton.Location = new System.Drawing.Point(256, 238);
            this.StartStopDataLoggingButton.Name = "StartStopDataLoggingButton";
            this.StartStopDataLoggingButton.Size = new System.Drawing.Size(105, 23);
            this.StartStopDataLoggingButton.TabIndex = 166;
            this.StartStopDataLoggingButton.Text = "Start Data Logging";
            this.StartStopDataLoggingButton.UseVisualStyleBackColor = true;
            this.StartStopDataLoggingButton.Click += new System.EventHandler(this.StartStopDataLoggingButton_Click);
            // 
            // BasicValuesDC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoSize = true;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.gb_Values);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "BasicValuesDC";
            this.Size = new System.Drawing.Size(787, 591);
            this.Load += new System.EventHandler(this.BasicValues_Load);
            this.Enter += new System.EventHandler(this.BasicValues_Enter);
            this.gb_Values.ResumeLayout(false);
            this.gb_Values.PerformLayout();
            this.EnergyPanel.ResumeLayout(false);
            this.EnergyPanel.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        private System.Windows.Forms.Timer tmr_Basic;
        private System.Windows.Forms.GroupBox gb_Values;
        private System.Windows.Forms.Label lbl_Pa;
        private System.Windows.Forms.Label lbl_Ia;
        private System.Windows.Forms.Label lbl_A;
        private System.Windows.Forms.Label lbl_Vlna;
        private System.Windows.Forms.Label lbl_Pd;
        private System.Windows.Forms.Label lbl_PdUnits;
        private System.Windows.Forms.Label lbl_Punits;
        private System.Windows.Forms.Label lbl_P;
        private System.Windows.Forms.Label lbl_Iunits;
        private System.Windows.Forms.Label lbl_Vlnunits;
        private System.Windows.Forms.Label lbl_I;
        private System.Windows.Forms.Label lbl_Vln;
        private System.Windows.Forms.Label lbl_Export;
        private System.Windows.Forms.Label lbl_Import;
        private System.Windows.Forms.Label lbl_WhEnergyUnitsNett;
        private System.Windows.Forms.Label lbl_Whetot;
        private System.Windows.Forms.Label lbl_Whitot;
        private System.Windows.Forms.Label lbl_Wh;
        private System.Windows.Forms.Label lbl_Wha;
        private System.Windows.Forms.Button btn_ResetEnergies;
        private System.Windows.Forms.Label lbl_Pdtot;
        private System.Windows.Forms.Panel EnergyPanel;
        private System.Windows.Forms.Label lbl_WhEnergyUnitsExport;
        private System.Windows.Forms.Label lbl_WhEnergyUnitsImport;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btn_ResetMinMax;
        private System.Windows.Forms.Button StartStopDataLoggingButton;
    }
}
