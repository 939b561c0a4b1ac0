namespace DtsTest2
{
    partial class RunControlForm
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.LogStepDetailsCheckBox = new System.Windows.Forms.CheckBox();
            this.LogStepCommentsCheckBox = new System.Windows.Forms.CheckBox();
            this.OnlyLogExecutionErrorsCheckBox = new System.Windows.Forms.CheckBox();
            this.OnlyLogVerificationFailuresCheckBox = new System.Windows.Forms.CheckBox();
            this.LogFunctionResultsCheckBox = new System.Windows.Forms.CheckBox();
            this.LogClearButton = new System.Windows.Forms.Button();
            this.LogStepExecutionEventsCheckBox = new System.Windows.Forms.CheckBox();
            this.LogBox = new System.Windows.Forms.RichTextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.AppendDateTimeToNameCheckBox = new System.Windows.Forms.CheckBox();
            this.ViewPdfCheckBox = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.LastResultPassFailIndicator = new DtsTest2.PassFailIndicator();
            this.LastResultSaveButton = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.LastResultVerificationTestCountLabel = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.LastresultVerificationFailureCountLabel = new System.Windows.Forms.Label();
            this.LastResultStepExecutionErrorCountLabel = new System.Windows.Forms.Label();
            this.LastResultDateTimeLabel = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.LastResultTitleLabel = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.DutFirmwareVersionLabel = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.DutModelNumberLabel = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.DutSerialNumberLabel = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.RunButtonUserControl = new DtsTest2.RunButtonUserControl();
            this.StopButtonUserControl = new DtsTest2.StopButtonUserControl();
            this.PauseButtonUserControl = new DtsTest2.PauseButtonUserControl();
            this.SingleStepButtonUserControl = new DtsTest2.SingleStepButtonUserControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.CloseButton = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.EmergencyVeltetoOffButton = new System.Windows.Forms.Button();
            this.groupBox3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this.LogStepDetailsCheckBox);
            this.groupBox3.Controls.Add(this.LogStepCommentsCheckBox);
            this.groupBox3.Controls.Add(this.OnlyLogExecutionErrorsCheckBox);
            this.groupBox3.Controls.Add(this.OnlyLogVerificationFailuresCheckBox);
            this.groupBox3.Controls.Add(this.LogFunctionResultsCheckBox);
            this.groupBox3.Controls.Add(this.LogClearButton);
            this.groupBox3.Controls.Add(this.LogStepExecutionEventsCheckBox);
            this.groupBox3.Controls.Add(this.LogBox);
            this.groupBox3.Location = new System.Drawing.Point(7, 130);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(989, 553);
            this.groupBox3.TabIndex = 41;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Log";
            // 
            // LogStepDetailsCheckBox
            // 
            this.LogStepDetailsCheckBox.AutoSize = true;
            this.LogStepDetailsCheckBox.Location = new System.Drawing.Point(189, 44);
            this.LogStepDetailsCheckBox.Name = "LogStepDetailsCheckBox";
            this.LogStepDetailsCheckBox.Size = new System.Drawing.Size(104, 17);
            this.LogStepDetailsCheckBox.TabIndex = 39;
            this.LogStepDetailsCheckBox.Text = "Log Step Details";
            this.LogStepDetailsCheckBox.UseVisualStyleBackColor = true;
            // 
            // LogStepCommentsCheckBox
            // 
            this.LogStepCommentsCheckBox.AutoSize = true;
            this.LogStepCommentsCheckBox.Checked = true;
            this.LogStepCommentsCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.LogStepCommentsCheckBox.Location = new System.Drawing.Point(189, 21);
            this.LogStepCommentsCheckBox.Name = "LogStepCommentsCheckBox";
            this.LogStepCommentsCheckBox.Size = new System.Drawing.Size(121, 17);
            this.LogStepCommentsCheckBox.TabIndex = 39;
            this.LogStepCommentsCheckBox.Text = "Log Step Comments";
            this.LogStepCommentsCheckBox.UseVisualStyleBackColor = true;
            // 
            // OnlyLogExecutionErrorsCheckBox
            // 
            this.OnlyLogExecutionErrorsCheckBox.AutoSize = true;
            this.OnlyLogExecutionErrorsCheckBox.Location = new System.Drawing.Point(342, 21);
            this.OnlyLogExecutionErrorsCheckBox.Name = "OnlyLogExecutionErrorsCheckBox";
            this.OnlyLogExecutionErrorsCheckBox.Size = new System.Drawing.Size(148, 17);
            this.OnlyLogExecutionErrorsCheckBox.TabIndex = 38;
            this.OnlyLogExecutionErrorsCheckBox.Text = "Only Log Execution Errors";
            this.OnlyLogExecutionErrorsCheckBox.UseVisualStyleBackColor = true;
            // 
            // OnlyLogVerificationFailuresCheckBox
            // 
            this.OnlyLogVerificationFailuresCheckBox.AutoSize = true;
            this.OnlyLogVerificationFailuresCheckBox.Location = new System.Drawing.Point(342, 44);
            this.OnlyLogVerificationFailuresCheckBox.Name = "OnlyLogVerificationFailuresCheckBox";
            this.OnlyLogVerificationFailuresCheckBox.Size = new System.Drawing.Size(162, 17);
            this.OnlyLogVerificationFailuresCheckBox.TabIndex = 37;
            this.OnlyLogVerificationFailuresCheckBox.Text = "Only Log Verification Failures";
            this.OnlyLogVerificationFailuresCheckBox.UseVisualStyleBackColor = true;
            // 
            // LogFunctionResultsCheckBox
            // 
            this.LogFunctionResultsCheckBox.AutoSize = true;
            this.LogFunctionResultsCheckBox.Checked = true;
            this.LogFunctionResultsCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.LogFunctionResultsCheckBox.Location = new System.Drawing.Point(9, 44);
            this.LogFunctionResultsCheckBox.Name = "LogFunctionResultsCheckBox";
            this.LogFunctionResultsCheckBox.Size = new System.Drawing.Size(126, 17);
            this.LogFunctionResultsCheckBox.TabIndex = 36;
            this.LogFunctionResultsCheckBox.Text = "Log Function Results";
            this.LogFunctionResultsCheckBox.UseVisualStyleBackColor = true;
            this.LogFunctionResultsCheckBox.CheckedChanged += new System.EventHandler(this.LogFunctionResultsCheckBox_CheckedChanged);
            // 
            // LogClearButton
            // 
            this.LogClearButton.Location = new System.Drawing.Point(538, 21);
            this.LogClearButton.Name = "LogClearButton";
            this.LogClearButton.Size = new System.Drawing.Size(75, 34);
            this.LogClearButton.TabIndex = 35;
            this.LogClearButton.Text = "Clear";
            this.LogClearButton.UseVisualStyleBackColor = true;
            this.LogClearButton.Click += new System.EventHandler(this.LogClearButton_Click_1);
            // 
            // LogStepExecutionEventsCheckBox
            // 
            this.LogStepExecutionEventsCheckBox.AutoSize = true;
            this.LogStepExecutionEventsCheckBox.Checked = true;
            this.LogStepExecutionEventsCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.LogStepExecutionEventsCheckBox.Location = new System.Drawing.Point(9, 21);
            this.LogStepExecutionEventsCheckBox.Name = "LogStepExecutionEventsCheckBox";
            this.LogStepExecutionEventsCheckBox.Size = new System.Drawing.Size(155, 17);
            this.LogStepExecutionEventsCheckBox.TabIndex = 34;
            this.LogStepExecutionEventsCheckBox.Text = "Log Step Execution Events";
            this.LogStepExecutionEventsCheckBox.UseVisualStyleBackColor = true;
            this.LogStepExecutionEventsCheckBox.CheckedChanged += new System.EventHandler(this.LogStepExecutionEventsCheckBox_CheckedChanged);
            // 
            // LogBox
            // 
            this.LogBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.LogBox.Location = new System.Drawing.Point(3, 67);
            this.LogBox.Name = "LogBox";
            this.LogBox.Size = new System.Drawing.Size(983, 480);
            this.LogBox.TabIndex = 33;
            this.LogBox.Text = "";
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.AppendDateTimeToNameCheckBox);
            this.groupBox1.Controls.Add(this.ViewPdfCheckBox);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.LastResultPassFailIndicator);
            this.groupBox1.Controls.Add(this.LastResultSaveButton);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Location = new System.Drawing.Point(7, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(907, 157);
            this.groupBox1.TabIndex = 43;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Last Result";
            // 
            // AppendDateTimeToNameCheckBox
            // 
            this.AppendDateTimeToNameCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.AppendDateTimeToNameCheckBox.AutoSize = true;
            this.AppendDateTimeToNameCheckBox.Location = new System.Drawing.Point(744, 42);
            this.AppendDateTimeToNameCheckBox.Name = "AppendDateTimeToNameCheckBox";
            this.AppendDateTimeToNameCheckBox.Size = new System.Drawing.Size(152, 17);
            this.AppendDateTimeToNameCheckBox.TabIndex = 17;
            this.AppendDateTimeToNameCheckBox.Text = "Append date/time to name";
            this.AppendDateTimeToNameCheckBox.UseVisualStyleBackColor = true;
            // 
            // ViewPdfCheckBox
            // 
            this.ViewPdfCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ViewPdfCheckBox.AutoSize = true;
            this.ViewPdfCheckBox.Checked = true;
            this.ViewPdfCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ViewPdfCheckBox.Location = new System.Drawing.Point(744, 19);
            this.ViewPdfCheckBox.Name = "ViewPdfCheckBox";
            this.ViewPdfCheckBox.Size = new System.Drawing.Size(159, 17);
            this.ViewPdfCheckBox.TabIndex = 16;
            this.ViewPdfCheckBox.Text = "View PDF after saving result";
            this.ViewPdfCheckBox.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Red;
            this.label4.Location = new System.Drawing.Point(2, 30);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(83, 13);
            this.label4.TabIndex = 15;
            this.label4.Text = "picture box here";
            this.label4.Visible = false;
            // 
            // LastResultPassFailIndicator
            // 
            this.LastResultPassFailIndicator.Location = new System.Drawing.Point(12, 51);
            this.LastResultPassFailIndicator.Name = "LastResultPassFailIndicator";
            this.LastResultPassFailIndicator.Size = new System.Drawing.Size(67, 66);
            this.LastResultPassFailIndicator.TabIndex = 14;
            // 
            // LastResultSaveButton
            // 
            this.LastResultSaveButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.LastResultSaveButton.Enabled = false;
            this.LastResultSaveButton.Location = new System.Drawing.Point(787, 78);
            this.LastResultSaveButton.Name = "LastResultSaveButton";
            this.LastResultSaveButton.Size = new System.Drawing.Size(75, 36);
            this.LastResultSaveButton.TabIndex = 13;
            this.LastResultSaveButton.Text = "Save";
            this.LastResultSaveButton.UseVisualStyleBackColor = true;
            this.LastResultSaveButton.Click += new System.EventHandler(this.LastResultSaveButton_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.LastResultVerificationTestCountLabel);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.LastresultVerificationFailureCountLabel);
            this.groupBox2.Controls.Add(this.LastResultStepExecutionErrorCountLabel);
            this.groupBox2.Controls.Add(this.LastResultDateTimeLabel);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.LastResultTitleLabel);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Location = new System.Drawing.Point(85, 14);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(653, 137);
            this.groupBox2.TabIndex = 11;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Test Procedure";
            // 
            // LastResultVerificationTestCountLabel
            // 
            this.LastResultVerificationTestCountLabel.BackColor = System.Drawing.SystemColors.Window;
            this.LastResultVerificationTestCountLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.LastResultVerificationTestCountLabel.Location = new System.Drawing.Point(121, 64);
            this.LastResultVerificationTestCountLabel.Name = "LastResultVerificationTestCountLabel";
            this.LastResultVerificationTestCountLabel.Size = new System.Drawing.Size(63, 18);
            this.LastResultVerificationTestCountLabel.TabIndex = 14;
            this.LastResultVerificationTestCountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(6, 67);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(88, 13);
            this.label9.TabIndex = 13;
            this.label9.Text = "Verification Tests";
            // 
            // LastresultVerificationFailureCountLabel
            // 
            this.LastresultVerificationFailureCountLabel.BackColor = System.Drawing.SystemColors.Window;
            this.LastresultVerificationFailureCountLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.LastresultVerificationFailureCountLabel.Location = new System.Drawing.Point(121, 87);
            this.LastresultVerificationFailureCountLabel.Name = "LastresultVerificationFailureCountLabel";
            this.LastresultVerificationFailureCountLabel.Size = new System.Drawing.Size(63, 18);
            this.LastresultVerificationFailureCountLabel.TabIndex = 12;
            this.LastresultVerificationFailureCountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LastResultStepExecutionErrorCountLabel
            // 
            this.LastResultStepExecutionErrorCountLabel.BackColor = System.Drawing.SystemColors.Window;
            this.LastResultStepExecutionErrorCountLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.LastResultStepExecutionErrorCountLabel.Location = new System.Drawing.Point(121, 110);
            this.LastResultStepExecutionErrorCountLabel.Name = "LastResultStepExecutionErrorCountLabel";
            this.LastResultStepExecutionErrorCountLabel.Size = new System.Drawing.Size(63, 18);
            this.LastResultStepExecutionErrorCountLabel.TabIndex = 11;
            this.LastResultStepExecutionErrorCountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LastResultDateTimeLabel
            // 
            this.LastResultDateTimeLabel.BackColor = System.Drawing.SystemColors.Window;
            this.LastResultDateTimeLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.LastResultDateTimeLabel.Location = new System.Drawing.Point(68, 40);
            this.LastResultDateTimeLabel.Name = "LastResultDateTimeLabel";
            this.LastResultDateTimeLabel.Size = new System.Drawing.Size(116, 18);
            this.LastResultDateTimeLabel.TabIndex = 10;
            this.LastResultDateTimeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(6, 90);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(98, 13);
            this.label8.TabIndex = 9;
            this.label8.Text = "Verification Faliures";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 113);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(109, 13);
            this.label7.TabIndex = 8;
            this.label7.Text = "Step Execution Errors";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 43);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(56, 13);
            this.label6.TabIndex = 7;
            this.label6.Text = "Date Time";
            // 
            // LastResultTitleLabel
            // 
            this.LastResultTitleLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.LastResultTitleLabel.BackColor = System.Drawing.SystemColors.Window;
            this.LastResultTitleLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.LastResultTitleLabel.Location = new System.Drawing.Point(68, 16);
            this.LastResultTitleLabel.Name = "LastResultTitleLabel";
            this.LastResultTitleLabel.Size = new System.Drawing.Size(570, 18);
            this.LastResultTitleLabel.TabIndex = 6;
            this.LastResultTitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(27, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Title";
            // 
            // groupBox5
            // 
            this.groupBox5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox5.Controls.Add(this.DutFirmwareVersionLabel);
            this.groupBox5.Controls.Add(this.label5);
            this.groupBox5.Controls.Add(this.DutModelNumberLabel);
            this.groupBox5.Controls.Add(this.label2);
            this.groupBox5.Controls.Add(this.DutSerialNumberLabel);
            this.groupBox5.Controls.Add(this.label3);
            this.groupBox5.Location = new System.Drawing.Point(12, 12);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(981, 52);
            this.groupBox5.TabIndex = 12;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "DUT Identification";
            // 
            // DutFirmwareVersionLabel
            // 
            this.DutFirmwareVersionLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.DutFirmwareVersionLabel.BackColor = System.Drawing.SystemColors.Window;
            this.DutFirmwareVersionLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.DutFirmwareVersionLabel.Location = new System.Drawing.Point(912, 16);
            this.DutFirmwareVersionLabel.Name = "DutFirmwareVersionLabel";
            this.DutFirmwareVersionLabel.Size = new System.Drawing.Size(63, 18);
            this.DutFirmwareVersionLabel.TabIndex = 12;
            this.DutFirmwareVersionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(821, 19);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(87, 13);
            this.label5.TabIndex = 11;
            this.label5.Text = "Firmware Version";
            // 
            // DutModelNumberLabel
            // 
            this.DutModelNumberLabel.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.DutModelNumberLabel.BackColor = System.Drawing.SystemColors.Window;
            this.DutModelNumberLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.DutModelNumberLabel.Location = new System.Drawing.Point(88, 16);
            this.DutModelNumberLabel.Name = "DutModelNumberLabel";
            this.DutModelNumberLabel.Size = new System.Drawing.Size(512, 18);
            this.DutModelNumberLabel.TabIndex = 9;
            this.DutModelNumberLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 19);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(76, 13);
            this.label2.TabIndex = 7;
            this.label2.Text = "Model Number";
            // 
            // DutSerialNumberLabel
            // 
            this.DutSerialNumberLabel.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.DutSerialNumberLabel.BackColor = System.Drawing.SystemColors.Window;
            this.DutSerialNumberLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.DutSerialNumberLabel.Location = new System.Drawing.Point(685, 16);
            this.DutSerialNumberLabel.Name = "DutSerialNumberLabel";
            this.DutSerialNumberLabel.Size = new System.Drawing.Size(127, 18);
            this.DutSerialNumberLabel.TabIndex = 10;
            this.DutSerialNumberLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(606, 19);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(73, 13);
            this.label3.TabIndex = 8;
            this.label3.Text = "Serial Number";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.CloseButton);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 689);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1003, 172);
            this.panel1.TabIndex = 44;
            // 
            // CloseButton
            // 
            this.CloseButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CloseButton.Location = new System.Drawing.Point(920, 125);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new System.Drawing.Size(75, 35);
            this.CloseButton.TabIndex = 46;
            this.CloseButton.Text = "Close";
            this.CloseButton.UseVisualStyleBackColor = true;
            this.CloseButton.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.ControlLight;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.RunButtonUserControl);
            this.panel2.Controls.Add(this.StopButtonUserControl);
            this.panel2.Controls.Add(this.PauseButtonUserControl);
            this.panel2.Controls.Add(this.SingleStepButtonUserControl);
            this.panel2.Location = new System.Drawing.Point(143, 70);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(352, 54);
            this.panel2.TabIndex = 45;
            // 
            // RunButtonUserControl
            // 
            this.RunButtonUserControl.ControlEnabled = false;
            this.RunButtonUserControl.Location = new System.Drawing.Point(29, -1);
            this.RunButtonUserControl.Name = "RunButtonUserControl";
            this.RunButtonUserControl.Size = new System.Drawing.Size(55, 53);
            this.RunButtonUserControl.TabIndex = 4;
            // 
            // StopButtonUserControl
            // 
            this.StopButtonUserControl.ControlEnabled = false;
            this.StopButtonUserControl.Location = new System.Drawing.Point(108, -1);
            this.StopButtonUserControl.Name = "StopButtonUserControl";
            this.StopButtonUserControl.Size = new System.Drawing.Size(55, 53);
            this.StopButtonUserControl.TabIndex = 5;
            // 
            // PauseButtonUserControl
            // 
            this.PauseButtonUserControl.ControlEnabled = false;
            this.PauseButtonUserControl.Location = new System.Drawing.Point(180, -1);
            this.PauseButtonUserControl.Name = "PauseButtonUserControl";
            this.PauseButtonUserControl.Size = new System.Drawing.Size(55, 53);
            this.PauseButtonUserControl.TabIndex = 6;
            // 
            // SingleStepButtonUserControl
            // 
            this.SingleStepButtonUserControl.ControlEnabled = false;
            this.SingleStepButtonUserControl.Location = new System.Drawing.Point(260, -1);
            this.SingleStepButtonUserControl.Name = "SingleStepButtonUserControl";
            this.SingleStepButtonUserControl.Size = new System.Drawing.Size(55, 53);
            this.SingleStepButtonUserControl.TabIndex = 7;
            // 
            // EmergencyVeltetoOffButton
            // 
            this.EmergencyVeltetoOffButton.BackColor = System.Drawing.Color.Red;
            this.EmergencyVeltetoOffButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.EmergencyVeltetoOffButton.ForeColor = System.Drawing.Color.White;
            this.EmergencyVeltetoOffButton.Location = new System.Drawing.Point(533, 70);
            this.EmergencyVeltetoOffButton.Name = "EmergencyVeltetoOffButton";
            this.EmergencyVeltetoOffButton.Size = new System.Drawing.Size(102, 54);
            this.EmergencyVeltetoOffButton.TabIndex = 46;
            this.EmergencyVeltetoOffButton.Text = "Emergency Velteto Off (Esc)";
            this.EmergencyVeltetoOffButton.UseVisualStyleBackColor = false;
            this.EmergencyVeltetoOffButton.Click += new System.EventHandler(this.EmergencyVeltetoOffButton_Click);
            // 
            // RunControlForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1003, 861);
            this.Controls.Add(this.EmergencyVeltetoOffButton);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox5);
            this.KeyPreview = true;
            this.Name = "RunControlForm";
            this.Text = "Test Program Controller";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RunControlForm_FormClosing);
            this.Load += new System.EventHandler(this.RunControlForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.RunControlForm_KeyDown);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button LogClearButton;
        private System.Windows.Forms.CheckBox LogStepExecutionEventsCheckBox;
        public System.Windows.Forms.RichTextBox LogBox;
        private System.Windows.Forms.CheckBox OnlyLogVerificationFailuresCheckBox;
        private System.Windows.Forms.CheckBox LogFunctionResultsCheckBox;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label LastResultTitleLabel;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label LastresultVerificationFailureCountLabel;
        private System.Windows.Forms.Label LastResultStepExecutionErrorCountLabel;
        private System.Windows.Forms.Label LastResultDateTimeLabel;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label DutSerialNumberLabel;
        private System.Windows.Forms.Label DutModelNumberLabel;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button LastResultSaveButton;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Panel panel1;
        private PassFailIndicator LastResultPassFailIndicator;
        private System.Windows.Forms.Label label4;
        private RunButtonUserControl RunButtonUserControl;
        private StopButtonUserControl StopButtonUserControl;
        private PauseButtonUserControl PauseButtonUserControl;
        private SingleStepButtonUserControl SingleStepButtonUserControl;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button CloseButton;
        private System.Windows.Forms.CheckBox OnlyLogExecutionErrorsCheckBox;
        private System.Windows.Forms.Label LastResultVerificationTestCountLabel;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.CheckBox ViewPdfCheckBox;
        private System.Windows.Forms.Label DutFirmwareVersionLabel;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.CheckBox AppendDateTimeToNameCheckBox;
        private System.Windows.Forms.CheckBox LogStepCommentsCheckBox;
        private System.Windows.Forms.CheckBox LogStepDetailsCheckBox;
        private System.Windows.Forms.Button EmergencyVeltetoOffButton;
    }
}
