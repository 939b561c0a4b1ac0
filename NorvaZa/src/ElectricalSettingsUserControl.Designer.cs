namespace NorvaZa
{
    partial class ElectricalSettingsUserControl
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
            this.AdvancedElectricalSettingsGroupBox = new System.Windows.Forms.GroupBox();
            this.CtReversalGroupBox = new System.Windows.Forms.GroupBox();
            this.ctOnPhaseCIsReversedCheckBox = new System.Windows.Forms.CheckBox();
            this.ctOnPhaseBIsReversedCheckBox = new System.Windows.Forms.CheckBox();
            this.ctOnPhaseAIsReversedCheckBox = new System.Windows.Forms.CheckBox();
            this.tb_VPrimary = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chk_AutoTopology = new System.Windows.Forms.CheckBox();
            this.IncludeAllAvailableTopologiesCheckBox = new System.Windows.Forms.CheckBox();
            this.lbl_Form = new System.Windows.Forms.Label();
            this.lbl_FormLbl = new System.Windows.Forms.Label();
            this.WiringTopologyComboBox = new System.Windows.Forms.ComboBox();
            this.lbl_Primary = new System.Windows.Forms.Label();
            this.lbl_Voltage = new System.Windows.Forms.Label();
            this.lbl_Secondary = new System.Windows.Forms.Label();
            this.tb_VSecondary = new System.Windows.Forms.TextBox();
            this.CurrentSensorLabel = new System.Windows.Forms.Label();
            this.CurrentSensorComboBox = new System.Windows.Forms.ComboBox();
            this.ShowAdvancedElectricalSettingsButton = new System.Windows.Forms.Button();
            this.gb_Electrical = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label_IPrimary3Units = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label_IPrimary2Units = new System.Windows.Forms.Label();
            this.tb_IPrimary3 = new System.Windows.Forms.TextBox();
            this.label_IPrimary3 = new System.Windows.Forms.Label();
            this.tb_IPrimary2 = new System.Windows.Forms.TextBox();
            this.label_IPrimary2 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.tb_ISecondary = new System.Windows.Forms.TextBox();
            this.chk_CorrectReversedCTInstallation = new System.Windows.Forms.CheckBox();
            this.tb_IPrimary = new System.Windows.Forms.TextBox();
            this.lbl_Current = new System.Windows.Forms.Label();
            this.rb_60Hz = new System.Windows.Forms.RadioButton();
            this.rb_50Hz = new System.Windows.Forms.RadioButton();
            this.chk_CurrentOnly = new System.Windows.Forms.CheckBox();
            this.btn_ElectricalApply = new System.Windows.Forms.Button();
            this.AdvancedElectricalSettingsGroupBox.SuspendLayout();
            this.CtReversalGroupBox.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.gb_Electrical.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // AdvancedElectricalSettingsGroupBox
            // 
            this.AdvancedElectricalSettingsGroupBox.Controls.Add(this.CtReversalGroupBox);
            this.AdvancedElectricalSettingsGroupBox.Controls.Add(this.tb_VPrimary);
            this.AdvancedElectricalSettingsGroupBox.Controls.Add(this.groupBox1);
            this.AdvancedElectricalSettingsGroupBox.Controls.Add(this.lbl_Primary);
            this.AdvancedElectricalSettingsGroupBox.Controls.Add(this.lbl_Voltage);
            this.AdvancedElectricalSettingsGroupBox.Controls.Add(this.lbl_Secondary);
            this.AdvancedElectricalSettingsGroupBox.Controls.Add(this.tb_VSecondary);
            this.AdvancedElectricalSettingsGroupBox.Location = new System.Drawing.Point(4, 273);
            this.AdvancedElectricalSettingsGroupBox.Name = "AdvancedElectricalSettingsGroupBox";
            this.AdvancedElectricalSettingsGroupBox.Size = new System.Drawing.Size(651, 124);
            this.AdvancedElectricalSettingsGroupBox.TabIndex = 132;
            this.AdvancedElectricalSettingsGroupBox.TabStop = false;
            this.AdvancedElectricalSettingsGroupBox.Text = "Advanced Electrical Settings";
            this.AdvancedElectricalSettingsGroupBox.Visible = false;
            // 
            // CtReversalGroupBox
            // 
            this.CtReversalGroupBox.Controls.Add(this.ctOnPhaseCIsReversedCheckBox);
            this.CtReversalGroupBox.Controls.Add(this.ctOnPhaseBIsReversedCheckBox);
            this.CtReversalGroupBox.Controls.Add(this.ctOnPhaseAIsReversedCheckBox);
            this.CtReversalGroupBox.Location = new System.Drawing.Point(11, 67);
            this.CtReversalGroupBox.Name = "CtReversalGroupBox";
            this.CtReversalGroupBox.Size = new System.Drawing.Size(289, 46);
            this.CtReversalGroupBox.TabIndex = 7;
            this.CtReversalGroupBox.TabStop = false;
            this.CtReversalGroupBox.Text = "CT Reversal";
            // 
            // ctOnPhaseCIsReversedCheckBox
            // 
            this.ctOnPhaseCIsReversedCheckBox.AutoSize = true;
            this.ctOnPhaseCIsReversedCheckBox.Location = new System.Drawing.Point(210, 19);
            this.ctOnPhaseCIsReversedCheckBox.Name = "ctOnPhaseCIsReversedCheckBox";
            this.ctOnPhaseCIsReversedCheckBox.Size = new System.Drawing.Size(66, 17);
            this.ctOnPhaseCIsReversedCheckBox.TabIndex = 2;
            this.ctOnPhaseCIsReversedCheckBox.Text = "Phase C";
            this.ctOnPhaseCIsReversedCheckBox.UseVisualStyleBackColor = true;
            // 
            // ctOnPhaseBIsReversedCheckBox
            // 
            this.ctOnPhaseBIsReversedCheckBox.AutoSize = true;
            this.ctOnPhaseBIsReversedCheckBox.Location = new System.Drawing.Point(117, 19);
            this.ctOnPhaseBIsReversedCheckBox.Name = "ctOnPhaseBIsReversedCheckBox";
            this.ctOnPhaseBIsReversedCheckBox.Size = new System.Drawing.Size(66, 17);
            this.ctOnPhaseBIsReversedCheckBox.TabIndex = 1;
            this.ctOnPhaseBIsReversedCheckBox.Text = "Phase B";
            this.ctOnPhaseBIsReversedCheckBox.UseVisualStyleBackColor = true;
            // 
            // ctOnPhaseAIsReversedCheckBox
            // 
            this.ctOnPhaseAIsReversedCheckBox.AutoSize = true;
            this.ctOnPhaseAIsReversedCheckBox.Location = new System.Drawing.Point(18, 19);
            this.ctOnPhaseAIsReversedCheckBox.Name = "ctOnPhaseAIsReversedCheckBox";
            this.ctOnPhaseAIsReversedCheckBox.Size = new System.Drawing.Size(66, 17);
            this.ctOnPhaseAIsReversedCheckBox.TabIndex = 0;
            this.ctOnPhaseAIsReversedCheckBox.Text = "Phase A";
            this.ctOnPhaseAIsReversedCheckBox.UseVisualStyleBackColor = true;
            // 
            // tb_VPrimary
            // 
            this.tb_VPrimary.Location = new System.Drawing.Point(87, 38);
            this.tb_VPrimary.Name = "tb_VPrimary";
            this.tb_VPrimary.Size = new System.Drawing.Size(100, 20);
            this.tb_VPrimary.TabIndex = 4;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chk_AutoTopology);
            this.groupBox1.Controls.Add(this.IncludeAllAvailableTopologiesCheckBox);
            this.groupBox1.Controls.Add(this.lbl_Form);
            this.groupBox1.Controls.Add(this.lbl_FormLbl);
            this.groupBox1.Controls.Add(this.WiringTopologyComboBox);
            this.groupBox1.Location = new System.Drawing.Point(321, 13);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(324, 100);
            this.groupBox1.TabIndex = 22;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Wiring Topology";
            // 
            // chk_AutoTopology
            // 
            this.chk_AutoTopology.AutoSize = true;
            this.chk_AutoTopology.Location = new System.Drawing.Point(9, 53);
            this.chk_AutoTopology.Name = "chk_AutoTopology";
            this.chk_AutoTopology.Size = new System.Drawing.Size(130, 17);
            this.chk_AutoTopology.TabIndex = 13;
            this.chk_AutoTopology.Text = "Auto Detect Topology";
            this.chk_AutoTopology.UseVisualStyleBackColor = true;
            this.chk_AutoTopology.CheckedChanged += new System.EventHandler(this.chk_AutoTopology_CheckedChanged);
            // 
            // IncludeAllAvailableTopologiesCheckBox
            // 
            this.IncludeAllAvailableTopologiesCheckBox.AutoSize = true;
            this.IncludeAllAvailableTopologiesCheckBox.Location = new System.Drawing.Point(9, 76);
            this.IncludeAllAvailableTopologiesCheckBox.Name = "IncludeAllAvailableTopologiesCheckBox";
            this.IncludeAllAvailableTopologiesCheckBox.Size = new System.Drawing.Size(273, 17);
            this.IncludeAllAvailableTopologiesCheckBox.TabIndex = 6;
            this.IncludeAllAvailableTopologiesCheckBox.Text = "Include All Available Wiring Topologies in Above List";
            this.IncludeAllAvailableTopologiesCheckBox.UseVisualStyleBackColor = true;
            this.IncludeAllAvailableTopologiesCheckBox.CheckedChanged += new System.EventHandler(this.IncludeAllAvailableTopologiesCheckBox_CheckedChanged);
            // 
            // lbl_Form
            // 
            this.lbl_Form.AutoSize = true;
            this.lbl_Form.Location = new System.Drawing.Point(264, 54);
            this.lbl_Form.Name = "lbl_Form";
            this.lbl_Form.Size = new System.Drawing.Size(26, 13);
            this.lbl_Form.TabIndex = 12;
            this.lbl_Form.Text = "16S";
            // 
            // lbl_FormLbl
            // 
            this.lbl_FormLbl.AutoSize = true;
            this.lbl_FormLbl.Location = new System.Drawing.Point(191, 54);
            this.lbl_FormLbl.Name = "lbl_FormLbl";
            this.lbl_FormLbl.Size = new System.Drawing.Size(67, 13);
            this.lbl_FormLbl.TabIndex = 11;
            this.lbl_FormLbl.Text = "Socket Form";
            // 
            // WiringTopologyComboBox
            // 
            this.WiringTopologyComboBox.DropDownHeight = 180;
            this.WiringTopologyComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.WiringTopologyComboBox.FormattingEnabled = true;
            this.WiringTopologyComboBox.IntegralHeight = false;
            this.WiringTopologyComboBox.Location = new System.Drawing.Point(9, 22);
            this.WiringTopologyComboBox.Name = "WiringTopologyComboBox";
            this.WiringTopologyComboBox.Size = new System.Drawing.Size(309, 21);
            this.WiringTopologyComboBox.TabIndex = 9;
            this.WiringTopologyComboBox.SelectedIndexChanged += new System.EventHandler(this.WiringTopologyComboBox_SelectedIndexChanged);
            // 
            // lbl_Primary
            // 
            this.lbl_Primary.AutoSize = true;
            this.lbl_Primary.Location = new System.Drawing.Point(117, 22);
            this.lbl_Primary.Name = "lbl_Primary";
            this.lbl_Primary.Size = new System.Drawing.Size(41, 13);
            this.lbl_Primary.TabIndex = 0;
            this.lbl_Primary.Text = "Primary";
            // 
            // lbl_Voltage
            // 
            this.lbl_Voltage.AutoSize = true;
            this.lbl_Voltage.Location = new System.Drawing.Point(8, 41);
            this.lbl_Voltage.Name = "lbl_Voltage";
            this.lbl_Voltage.Size = new System.Drawing.Size(67, 13);
            this.lbl_Voltage.TabIndex = 1;
            this.lbl_Voltage.Text = "Voltage(L-L):";
            // 
            // lbl_Secondary
            // 
            this.lbl_Secondary.AutoSize = true;
            this.lbl_Secondary.Location = new System.Drawing.Point(221, 22);
            this.lbl_Secondary.Name = "lbl_Secondary";
            this.lbl_Secondary.Size = new System.Drawing.Size(58, 13);
            this.lbl_Secondary.TabIndex = 2;
            this.lbl_Secondary.Text = "Secondary";
            // 
            // tb_VSecondary
            // 
            this.tb_VSecondary.Location = new System.Drawing.Point(200, 38);
            this.tb_VSecondary.Name = "tb_VSecondary";
            this.tb_VSecondary.Size = new System.Drawing.Size(100, 20);
            this.tb_VSecondary.TabIndex = 5;
            // 
            // CurrentSensorLabel
            // 
            this.CurrentSensorLabel.AutoSize = true;
            this.CurrentSensorLabel.Location = new System.Drawing.Point(8, 22);
            this.CurrentSensorLabel.Name = "CurrentSensorLabel";
            this.CurrentSensorLabel.Size = new System.Drawing.Size(77, 13);
            this.CurrentSensorLabel.TabIndex = 9;
            this.CurrentSensorLabel.Text = "Current Sensor";
            // 
            // CurrentSensorComboBox
            // 
            this.CurrentSensorComboBox.FormattingEnabled = true;
            this.CurrentSensorComboBox.Location = new System.Drawing.Point(91, 19);
            this.CurrentSensorComboBox.Name = "CurrentSensorComboBox";
            this.CurrentSensorComboBox.Size = new System.Drawing.Size(240, 21);
            this.CurrentSensorComboBox.TabIndex = 8;
            // 
            // ShowAdvancedElectricalSettingsButton
            // 
            this.ShowAdvancedElectricalSettingsButton.Location = new System.Drawing.Point(3, 243);
            this.ShowAdvancedElectricalSettingsButton.Name = "ShowAdvancedElectricalSettingsButton";
            this.ShowAdvancedElectricalSettingsButton.Size = new System.Drawing.Size(183, 24);
            this.ShowAdvancedElectricalSettingsButton.TabIndex = 131;
            this.ShowAdvancedElectricalSettingsButton.Text = "Show Advanced Electrical Settings";
            this.ShowAdvancedElectricalSettingsButton.UseVisualStyleBackColor = true;
            this.ShowAdvancedElectricalSettingsButton.Click += new System.EventHandler(this.ShowAdvancedElectricalSettingsButton_Click);
            // 
            // gb_Electrical
            // 
            this.gb_Electrical.Controls.Add(this.CurrentSensorLabel);
            this.gb_Electrical.Controls.Add(this.label6);
            this.gb_Electrical.Controls.Add(this.CurrentSensorComboBox);
            this.gb_Electrical.Controls.Add(this.groupBox2);
            this.gb_Electrical.Controls.Add(this.rb_60Hz);
            this.gb_Electrical.Controls.Add(this.rb_50Hz);
            this.gb_Electrical.Controls.Add(this.chk_CurrentOnly);
            this.gb_Electrical.Controls.Add(this.btn_ElectricalApply);
            this.gb_Electrical.Location = new System.Drawing.Point(3, 3);
            this.gb_Electrical.Name = "gb_Electrical";
            this.gb_Electrical.Size = new System.Drawing.Size(337, 222);
            this.gb_Electrical.TabIndex = 130;
            this.gb_Electrical.TabStop = false;
            this.gb_Electrical.Text = "Electrical Settings";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.Red;
            this.label6.Location = new System.Drawing.Point(85, 191);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(73, 13);
            this.label6.TabIndex = 22;
            this.label6.Text = "NOT VISIBLE";
            this.label6.Visible = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label_IPrimary3Units);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.label_IPrimary2Units);
            this.groupBox2.Controls.Add(this.tb_IPrimary3);
            this.groupBox2.Controls.Add(this.label_IPrimary3);
            this.groupBox2.Controls.Add(this.tb_IPrimary2);
            this.groupBox2.Controls.Add(this.label_IPrimary2);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.tb_ISecondary);
            this.groupBox2.Controls.Add(this.chk_CorrectReversedCTInstallation);
            this.groupBox2.Controls.Add(this.tb_IPrimary);
            this.groupBox2.Controls.Add(this.lbl_Current);
            this.groupBox2.Location = new System.Drawing.Point(7, 46);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(324, 130);
            this.groupBox2.TabIndex = 23;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "CT Settings";
            // 
            // label_IPrimary3Units
            // 
            this.label_IPrimary3Units.AutoSize = true;
            this.label_IPrimary3Units.Location = new System.Drawing.Point(214, 73);
            this.label_IPrimary3Units.Name = "label_IPrimary3Units";
            this.label_IPrimary3Units.Size = new System.Drawing.Size(33, 13);
            this.label_IPrimary3Units.TabIndex = 24;
            this.label_IPrimary3Units.Text = "Amps";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(215, 21);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(33, 13);
            this.label7.TabIndex = 23;
            this.label7.Text = "Amps";
            // 
            // label_IPrimary2Units
            // 
            this.label_IPrimary2Units.AutoSize = true;
            this.label_IPrimary2Units.Location = new System.Drawing.Point(214, 47);
            this.label_IPrimary2Units.Name = "label_IPrimary2Units";
            this.label_IPrimary2Units.Size = new System.Drawing.Size(33, 13);
            this.label_IPrimary2Units.TabIndex = 22;
            this.label_IPrimary2Units.Text = "Amps";
            // 
            // tb_IPrimary3
            // 
            this.tb_IPrimary3.Location = new System.Drawing.Point(108, 70);
            this.tb_IPrimary3.Name = "tb_IPrimary3";
            this.tb_IPrimary3.Size = new System.Drawing.Size(100, 20);
            this.tb_IPrimary3.TabIndex = 21;
            // 
            // label_IPrimary3
            // 
            this.label_IPrimary3.AutoSize = true;
            this.label_IPrimary3.Location = new System.Drawing.Point(36, 73);
            this.label_IPrimary3.Name = "label_IPrimary3";
            this.label_IPrimary3.Size = new System.Drawing.Size(67, 13);
            this.label_IPrimary3.TabIndex = 20;
            this.label_IPrimary3.Text = "CT Rating 3:";
            // 
            // tb_IPrimary2
            // 
            this.tb_IPrimary2.Location = new System.Drawing.Point(108, 44);
            this.tb_IPrimary2.Name = "tb_IPrimary2";
            this.tb_IPrimary2.Size = new System.Drawing.Size(100, 20);
            this.tb_IPrimary2.TabIndex = 19;
            // 
            // label_IPrimary2
            // 
            this.label_IPrimary2.AutoSize = true;
            this.label_IPrimary2.Location = new System.Drawing.Point(36, 47);
            this.label_IPrimary2.Name = "label_IPrimary2";
            this.label_IPrimary2.Size = new System.Drawing.Size(67, 13);
            this.label_IPrimary2.TabIndex = 18;
            this.label_IPrimary2.Text = "CT Rating 2:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.Red;
            this.label5.Location = new System.Drawing.Point(217, 103);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(73, 13);
            this.label5.TabIndex = 13;
            this.label5.Text = "NOT VISIBLE";
            this.label5.Visible = false;
            // 
            // tb_ISecondary
            // 
            this.tb_ISecondary.Location = new System.Drawing.Point(215, 107);
            this.tb_ISecondary.Name = "tb_ISecondary";
            this.tb_ISecondary.Size = new System.Drawing.Size(100, 20);
            this.tb_ISecondary.TabIndex = 7;
            this.tb_ISecondary.Visible = false;
            // 
            // chk_CorrectReversedCTInstallation
            // 
            this.chk_CorrectReversedCTInstallation.AutoSize = true;
            this.chk_CorrectReversedCTInstallation.Location = new System.Drawing.Point(9, 103);
            this.chk_CorrectReversedCTInstallation.Name = "chk_CorrectReversedCTInstallation";
            this.chk_CorrectReversedCTInstallation.Size = new System.Drawing.Size(179, 17);
            this.chk_CorrectReversedCTInstallation.TabIndex = 14;
            this.chk_CorrectReversedCTInstallation.Text = "Correct Reversed CT Installation";
            this.chk_CorrectReversedCTInstallation.UseVisualStyleBackColor = true;
            // 
            // tb_IPrimary
            // 
            this.tb_IPrimary.Location = new System.Drawing.Point(108, 18);
            this.tb_IPrimary.Name = "tb_IPrimary";
            this.tb_IPrimary.Size = new System.Drawing.Size(100, 20);
            this.tb_IPrimary.TabIndex = 6;
            // 
            // lbl_Current
            // 
            this.lbl_Current.AutoSize = true;
            this.lbl_Current.Location = new System.Drawing.Point(36, 21);
            this.lbl_Current.Name = "lbl_Current";
            this.lbl_Current.Size = new System.Drawing.Size(64, 13);
            this.lbl_Current.TabIndex = 3;
            this.lbl_Current.Text = "CT Rating 1";
            // 
            // rb_60Hz
            // 
            this.rb_60Hz.AutoSize = true;
            this.rb_60Hz.Enabled = false;
            this.rb_60Hz.Location = new System.Drawing.Point(176, 193);
            this.rb_60Hz.Name = "rb_60Hz";
            this.rb_60Hz.Size = new System.Drawing.Size(53, 17);
            this.rb_60Hz.TabIndex = 17;
            this.rb_60Hz.TabStop = true;
            this.rb_60Hz.Text = "60 Hz";
            this.rb_60Hz.UseVisualStyleBackColor = true;
            this.rb_60Hz.Visible = false;
            // 
            // rb_50Hz
            // 
            this.rb_50Hz.AutoSize = true;
            this.rb_50Hz.Enabled = false;
            this.rb_50Hz.Location = new System.Drawing.Point(120, 193);
            this.rb_50Hz.Name = "rb_50Hz";
            this.rb_50Hz.Size = new System.Drawing.Size(53, 17);
            this.rb_50Hz.TabIndex = 16;
            this.rb_50Hz.TabStop = true;
            this.rb_50Hz.Text = "50 Hz";
            this.rb_50Hz.UseVisualStyleBackColor = true;
            this.rb_50Hz.Visible = false;
            // 
            // chk_CurrentOnly
            // 
            this.chk_CurrentOnly.AutoSize = true;
            this.chk_CurrentOnly.Location = new System.Drawing.Point(6, 194);
            this.chk_CurrentOnly.Name = "chk_CurrentOnly";
            this.chk_CurrentOnly.Size = new System.Drawing.Size(114, 17);
            this.chk_CurrentOnly.TabIndex = 15;
            this.chk_CurrentOnly.Text = "Current Only Mode";
            this.chk_CurrentOnly.UseVisualStyleBackColor = true;
            this.chk_CurrentOnly.Visible = false;
            this.chk_CurrentOnly.CheckedChanged += new System.EventHandler(this.chk_CurrentOnly_CheckedChanged);
            // 
            // btn_ElectricalApply
            // 
            this.btn_ElectricalApply.Location = new System.Drawing.Point(235, 187);
            this.btn_ElectricalApply.Name = "btn_ElectricalApply";
            this.btn_ElectricalApply.Size = new System.Drawing.Size(96, 23);
            this.btn_ElectricalApply.TabIndex = 8;
            this.btn_ElectricalApply.Text = "Apply Changes";
            this.btn_ElectricalApply.UseVisualStyleBackColor = true;
            this.btn_ElectricalApply.Click += new System.EventHandler(this.btn_ElectricalApply_Click);
            // 
            // ElectricalSettingsUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.AdvancedElectricalSettingsGroupBox);
            this.Controls.Add(this.ShowAdvancedElectricalSettingsButton);
            this.Controls.Add(this.gb_Electrical);
            this.Name = "ElectricalSettingsUserControl";
            this.Size = new System.Drawing.Size(665, 405);
            this.Load += new System.EventHandler(this.ElectricalSettingsUserControl_Load);
            this.AdvancedElectricalSettingsGroupBox.ResumeLayout(false);
            this.AdvancedElectricalSettingsGroupBox.PerformLayout();
            this.CtReversalGroupBox.ResumeLayout(false);
            this.CtReversalGroupBox.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.gb_Electrical.ResumeLayout(false);
            this.gb_Electrical.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox AdvancedElectricalSettingsGroupBox;
        private System.Windows.Forms.Label CurrentSensorLabel;
        private System.Windows.Forms.ComboBox CurrentSensorComboBox;
        private System.Windows.Forms.GroupBox CtReversalGroupBox;
        private System.Windows.Forms.CheckBox ctOnPhaseCIsReversedCheckBox;
        private System.Windows.Forms.CheckBox ctOnPhaseBIsReversedCheckBox;
        private System.Windows.Forms.CheckBox ctOnPhaseAIsReversedCheckBox;
        private System.Windows.Forms.CheckBox IncludeAllAvailableTopologiesCheckBox;
        private System.Windows.Forms.TextBox tb_VPrimary;
        private System.Windows.Forms.Label lbl_Primary;
        private System.Windows.Forms.Label lbl_Voltage;
        private System.Windows.Forms.Label lbl_Secondary;
        private System.Windows.Forms.TextBox tb_VSecondary;
        private System.Windows.Forms.Button ShowAdvancedElectricalSettingsButton;
        private System.Windows.Forms.GroupBox gb_Electrical;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label_IPrimary3Units;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label_IPrimary2Units;
        private System.Windows.Forms.TextBox tb_IPrimary3;
        private System.Windows.Forms.Label label_IPrimary3;
        private System.Windows.Forms.TextBox tb_IPrimary2;
        private System.Windows.Forms.Label label_IPrimary2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tb_ISecondary;
        private System.Windows.Forms.CheckBox chk_CorrectReversedCTInstallation;
        private System.Windows.Forms.TextBox tb_IPrimary;
        private System.Windows.Forms.Label lbl_Current;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox chk_AutoTopology;
        private System.Windows.Forms.Label lbl_Form;
        private System.Windows.Forms.Label lbl_FormLbl;
        private System.Windows.Forms.ComboBox WiringTopologyComboBox;
        private System.Windows.Forms.RadioButton rb_60Hz;
        private System.Windows.Forms.RadioButton rb_50Hz;
        private System.Windows.Forms.CheckBox chk_CurrentOnly;
        private System.Windows.Forms.Button btn_ElectricalApply;
    }
}
