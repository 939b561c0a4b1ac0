namespace NorvaZa
{
	partial class InMeterLoggingUserControl
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.label5 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.LoggingControlGroupBox = new System.Windows.Forms.GroupBox();
			this.StartLoggingButton = new System.Windows.Forms.Button();
			this.LoggingPeriodNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.StopLoggingButton = new System.Windows.Forms.Button();
			this.RetrieveAndSaveLogEventsButton = new System.Windows.Forms.Button();
			this.label4 = new System.Windows.Forms.Label();
			this.RemoveButton = new System.Windows.Forms.Button();
			this.MoveUpButton = new System.Windows.Forms.Button();
			this.LogListView = new System.Windows.Forms.ListView();
			this.MoveDownButton = new System.Windows.Forms.Button();
			this.AddButton = new System.Windows.Forms.Button();
			this.EnableListEditLabel = new System.Windows.Forms.Label();
			this.ClearLogEventsButton = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.NumberOfStoredLogEventsLabel = new System.Windows.Forms.Label();
			this.qtySelector = new QtySelect();
			this.LoggingControlGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.LoggingPeriodNumericUpDown)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(324, 15);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(155, 13);
			this.label5.TabIndex = 19;
			this.label5.Text = "Registers Selected For Logging";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(3, 15);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(97, 13);
			this.label1.TabIndex = 18;
			this.label1.Text = "Available Registers";
			// 
			// LoggingControlGroupBox
			// 
			this.LoggingControlGroupBox.Controls.Add(this.StartLoggingButton);
			this.LoggingControlGroupBox.Controls.Add(this.LoggingPeriodNumericUpDown);
			this.LoggingControlGroupBox.Controls.Add(this.label2);
			this.LoggingControlGroupBox.Controls.Add(this.label3);
			this.LoggingControlGroupBox.Controls.Add(this.StopLoggingButton);
			this.LoggingControlGroupBox.Location = new System.Drawing.Point(327, 323);
			this.LoggingControlGroupBox.Name = "LoggingControlGroupBox";
			this.LoggingControlGroupBox.Size = new System.Drawing.Size(321, 80);
			this.LoggingControlGroupBox.TabIndex = 17;
			this.LoggingControlGroupBox.TabStop = false;
			this.LoggingControlGroupBox.Text = "Logging Control";
			// 
			// StartLoggingButton
			// 
			this.StartLoggingButton.Location = new System.Drawing.Point(70, 47);
			this.StartLoggingButton.Name = "StartLoggingButton";
			this.StartLoggingButton.Size = new System.Drawing.Size(117, 23);
			this.StartLoggingButton.TabIndex = 2;
			this.StartLoggingButton.Text = "Start";
			this.StartLoggingButton.UseVisualStyleBackColor = true;
			this.StartLoggingButton.Click += new System.EventHandler(this.StartLoggingButton_Click);
			// 
			// LoggingPeriodNumericUpDown
			// 
			this.LoggingPeriodNumericUpDown.Location = new System.Drawing.Point(70, 21);
			this.LoggingPeriodNumericUpDown.Maximum = new decimal(new int[] { 86400, 0, 0, 0 });
			this.LoggingPeriodNumericUpDown.Minimum = new decimal(new int[] { 10, 0, 0, 0 });
			this.LoggingPeriodNumericUpDown.Name = "LoggingPeriodNumericUpDown";
			this.LoggingPeriodNumericUpDown.Size = new System.Drawing.Size(77, 20);
			this.LoggingPeriodNumericUpDown.TabIndex = 3;
			this.LoggingPeriodNumericUpDown.ThousandsSeparator = true;
			this.LoggingPeriodNumericUpDown.Value = new decimal(new int[] { 900, 0, 0, 0 });
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(6, 23);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(58, 13);
			this.label2.TabIndex = 4;
			this.label2.Text = "Log Period";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(153, 23);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(49, 13);
			this.label3.TabIndex = 5;
			this.label3.Text = "Seconds";
			// 
			// StopLoggingButton
			// 
			this.StopLoggingButton.Location = new System.Drawing.Point(198, 47);
			this.StopLoggingButton.Name = "StopLoggingButton";
			this.StopLoggingButton.Size = new System.Drawing.Size(117, 23);
			this.StopLoggingButton.TabIndex = 6;
			this.StopLoggingButton.Text = "Stop";
			this.StopLoggingButton.UseVisualStyleBackColor = true;
			this.StopLoggingButton.Click += new System.EventHandler(this.StopLoggingButton_Click);
			// 
			// RetrieveAndSaveLogEventsButton
			// 
			this.RetrieveAndSaveLogEventsButton.Location = new System.Drawing.Point(70, 47);
			this.RetrieveAndSaveLogEventsButton.Name = "RetrieveAndSaveLogEventsButton";
			this.RetrieveAndSaveLogEventsButton.Size = new System.Drawing.Size(117, 23);
			this.RetrieveAndSaveLogEventsButton.TabIndex = 9;
			this.RetrieveAndSaveLogEventsButton.Text = "Retrieve and Save";
			this.RetrieveAndSaveLogEventsButton.UseVisualStyleBackColor = true;
			this.RetrieveAndSaveLogEventsButton.Click += new System.EventHandler(this.RetrieveAndSaveLogEventsButton_Click);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(6, 21);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(147, 13);
			this.label4.TabIndex = 7;
			this.label4.Text = "Number of Stored Log Events";
			// 
			// RemoveButton
			// 
			this.RemoveButton.Location = new System.Drawing.Point(553, 294);
			this.RemoveButton.Name = "RemoveButton";
			this.RemoveButton.Size = new System.Drawing.Size(75, 23);
			this.RemoveButton.TabIndex = 15;
			this.RemoveButton.Text = "Remove";
			this.RemoveButton.UseVisualStyleBackColor = true;
			this.RemoveButton.Click += new System.EventHandler(this.RemoveButton_Click);
			// 
			// MoveUpButton
			// 
			this.MoveUpButton.Location = new System.Drawing.Point(347, 294);
			this.MoveUpButton.Name = "MoveUpButton";
			this.MoveUpButton.Size = new System.Drawing.Size(75, 23);
			this.MoveUpButton.TabIndex = 13;
			this.MoveUpButton.Text = "Move Up";
			this.MoveUpButton.UseVisualStyleBackColor = true;
			this.MoveUpButton.Click += new System.EventHandler(this.MoveUpButton_Click);
			// 
			// LogListView
			// 
			this.LogListView.HideSelection = false;
			this.LogListView.Location = new System.Drawing.Point(327, 31);
			this.LogListView.MultiSelect = false;
			this.LogListView.Name = "LogListView";
			this.LogListView.Size = new System.Drawing.Size(321, 257);
			this.LogListView.TabIndex = 12;
			this.LogListView.UseCompatibleStateImageBehavior = false;
			this.LogListView.View = System.Windows.Forms.View.SmallIcon;
			this.LogListView.SelectedIndexChanged += new System.EventHandler(this.LogListView_SelectedIndexChanged);
			// 
			// MoveDownButton
			// 
			this.MoveDownButton.Location = new System.Drawing.Point(450, 294);
			this.MoveDownButton.Name = "MoveDownButton";
			this.MoveDownButton.Size = new System.Drawing.Size(75, 23);
			this.MoveDownButton.TabIndex = 14;
			this.MoveDownButton.Text = "Move Down";
			this.MoveDownButton.UseVisualStyleBackColor = true;
			this.MoveDownButton.Click += new System.EventHandler(this.MoveDownButton_Click);
			// 
			// AddButton
			// 
			this.AddButton.Location = new System.Drawing.Point(246, 155);
			this.AddButton.Name = "AddButton";
			this.AddButton.Size = new System.Drawing.Size(75, 23);
			this.AddButton.TabIndex = 11;
			this.AddButton.Text = "Add ->";
			this.AddButton.UseVisualStyleBackColor = true;
			this.AddButton.Click += new System.EventHandler(this.AddButton_Click);
			// 
			// EnableListEditLabel
			// 
			this.EnableListEditLabel.AutoSize = true;
			this.EnableListEditLabel.ForeColor = System.Drawing.Color.Red;
			this.EnableListEditLabel.Location = new System.Drawing.Point(377, 294);
			this.EnableListEditLabel.Name = "EnableListEditLabel";
			this.EnableListEditLabel.Size = new System.Drawing.Size(208, 26);
			this.EnableListEditLabel.TabIndex = 10;
			this.EnableListEditLabel.Text = "To enable editing of the above list, retrieve\r\nand/or clear the stored log events.";
			this.EnableListEditLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// ClearLogEventsButton
			// 
			this.ClearLogEventsButton.Location = new System.Drawing.Point(198, 47);
			this.ClearLogEventsButton.Name = "ClearLogEventsButton";
			this.ClearLogEventsButton.Size = new System.Drawing.Size(117, 23);
			this.ClearLogEventsButton.TabIndex = 11;
			this.ClearLogEventsButton.Text = "Clear";
			this.ClearLogEventsButton.UseVisualStyleBackColor = true;
			this.ClearLogEventsButton.Click += new System.EventHandler(this.ClearLogEventsButton_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.NumberOfStoredLogEventsLabel);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.ClearLogEventsButton);
			this.groupBox1.Controls.Add(this.RetrieveAndSaveLogEventsButton);
			this.groupBox1.Location = new System.Drawing.Point(327, 410);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(321, 78);
			this.groupBox1.TabIndex = 20;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Log Events";
			// 
			// NumberOfStoredLogEventsLabel
			// 
			this.NumberOfStoredLogEventsLabel.BackColor = System.Drawing.Color.White;
			this.NumberOfStoredLogEventsLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.NumberOfStoredLogEventsLabel.Location = new System.Drawing.Point(159, 19);
			this.NumberOfStoredLogEventsLabel.Name = "NumberOfStoredLogEventsLabel";
			this.NumberOfStoredLogEventsLabel.Size = new System.Drawing.Size(72, 20);
			this.NumberOfStoredLogEventsLabel.TabIndex = 12;
			this.NumberOfStoredLogEventsLabel.Text = "N/A";
			this.NumberOfStoredLogEventsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// qtySelector
			// 
			this.qtySelector.Filter = null;
			this.qtySelector.Hierarchy = null;
			this.qtySelector.Location = new System.Drawing.Point(6, 31);
			this.qtySelector.Name = "qtySelector";
			this.qtySelector.Reg32 = 0;
			this.qtySelector.Size = new System.Drawing.Size(234, 457);
			this.qtySelector.TabIndex = 10;
			this.qtySelector.TagTable = null;
			this.qtySelector.NodeClicked += new System.EventHandler<QtySelect.NodeClickedEventArgs>(this.qtySelector_NodeClicked);
			// 
			// InMeterLoggingUserControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.LoggingControlGroupBox);
			this.Controls.Add(this.RemoveButton);
			this.Controls.Add(this.MoveUpButton);
			this.Controls.Add(this.LogListView);
			this.Controls.Add(this.qtySelector);
			this.Controls.Add(this.MoveDownButton);
			this.Controls.Add(this.AddButton);
			this.Controls.Add(this.EnableListEditLabel);
			this.Name = "InMeterLoggingUserControl";
			this.Size = new System.Drawing.Size(656, 497);
			this.Load += new System.EventHandler(this.InMeterLoggingUserControl_Load);
			this.LoggingControlGroupBox.ResumeLayout(false);
			this.LoggingControlGroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.LoggingPeriodNumericUpDown)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.GroupBox LoggingControlGroupBox;
		private System.Windows.Forms.Button RetrieveAndSaveLogEventsButton;
		private System.Windows.Forms.Button StartLoggingButton;
		private System.Windows.Forms.NumericUpDown LoggingPeriodNumericUpDown;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Button StopLoggingButton;
		private System.Windows.Forms.Button RemoveButton;
		private System.Windows.Forms.Button MoveUpButton;
		private System.Windows.Forms.ListView LogListView;
		private QtySelect qtySelector;
		private System.Windows.Forms.Button MoveDownButton;
		private System.Windows.Forms.Button AddButton;
		private System.Windows.Forms.Label EnableListEditLabel;
		private System.Windows.Forms.Button ClearLogEventsButton;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label NumberOfStoredLogEventsLabel;
	}
}
