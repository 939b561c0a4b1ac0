namespace NorvaZa
{
    partial class ConfigureInputsAndOutputs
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
            IOFuncBlk iOFuncBlk1 = new IOFuncBlk();
            this.lbl_Ch6 = new System.Windows.Forms.Label();
            this.lbl_Ch5 = new System.Windows.Forms.Label();
            this.lbl_Ch4 = new System.Windows.Forms.Label();
            this.lbl_Ch3 = new System.Windows.Forms.Label();
            this.lbl_Ch2 = new System.Windows.Forms.Label();
            this.lbl_Out1 = new System.Windows.Forms.Label();
            this.btn_Edit1 = new System.Windows.Forms.Button();
            this.btn_Edit2 = new System.Windows.Forms.Button();
            this.btn_Edit3 = new System.Windows.Forms.Button();
            this.btn_Edit4 = new System.Windows.Forms.Button();
            this.btn_Edit5 = new System.Windows.Forms.Button();
            this.btn_Edit6 = new System.Windows.Forms.Button();
            this.OutputEditSetButton = new System.Windows.Forms.Button();
            this.btn_EditA = new System.Windows.Forms.Button();
            this.lbl_ChA = new System.Windows.Forms.Label();
            this.btn_EditB = new System.Windows.Forms.Button();
            this.lbl_ChB = new System.Windows.Forms.Label();
            this.btn_EditC = new System.Windows.Forms.Button();
            this.lbl_ChC = new System.Windows.Forms.Label();
            this.btn_EditD = new System.Windows.Forms.Button();
            this.lbl_ChD = new System.Windows.Forms.Label();
            this.gb_OutValues = new System.Windows.Forms.GroupBox();
            this.chk_ValuesAsSecondaries = new System.Windows.Forms.CheckBox();
            this.ioConfigDisplayD = new NorvaZa.IOConfigDisplay();
            this.ioConfigDisplayC = new NorvaZa.IOConfigDisplay();
            this.ioConfigDisplayB = new NorvaZa.IOConfigDisplay();
            this.ioConfigDisplayA = new NorvaZa.IOConfigDisplay();
            this.ioConfigDisplay6 = new NorvaZa.IOConfigDisplay();
            this.ioConfigDisplay5 = new NorvaZa.IOConfigDisplay();
            this.ioConfigDisplay4 = new NorvaZa.IOConfigDisplay();
            this.ioConfigDisplay3 = new NorvaZa.IOConfigDisplay();
            this.ioConfigDisplay2 = new NorvaZa.IOConfigDisplay();
            this.ioConfigDisplay1 = new NorvaZa.IOConfigDisplay();
            this.outputEditGroupBox = new System.Windows.Forms.GroupBox();
            this.thresholdFunctionEditUserControl = new NorvaZa.ThresholdFunctionEdit();
            this.quantitySelect1 = new NorvaZa.QuantitySelect();
            this.pfScaleEdit1 = new NorvaZa.PFScaleEdit();
            this.linearScale1 = new NorvaZa.LinearScale();
            this.pulseBlockEdit1 = new NorvaZa.PulseBlockEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.thresholdBlockEdit1 = new NorvaZa.ThresholdBlockEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.digitalInputEditGroupBox = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.digitalInputFunctionEditUserControl = new NorvaZa.DigitalInputFunctionEdit();
            this.DigitalInputSetButton = new System.Windows.Forms.Button();
            this.gb_OutValues.SuspendLayout();
            this.outputEditGroupBox.SuspendLayout();
            this.digitalInputEditGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbl_Ch6
            // 
            this.lbl_Ch6.AutoSize = true;
            this.lbl_Ch6.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Ch6.Location = new System.Drawing.Point(4, 346);
            this.lbl_Ch6.Name = "lbl_Ch6";
            this.lbl_Ch6.Size = new System.Drawing.Size(25, 24);
            this.lbl_Ch6.TabIndex = 17;
            this.lbl_Ch6.Text = "6:";
            // 
            // lbl_Ch5
            // 
            this.lbl_Ch5.AutoSize = true;
            this.lbl_Ch5.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Ch5.Location = new System.Drawing.Point(4, 282);
            this.lbl_Ch5.Name = "lbl_Ch5";
            this.lbl_Ch5.Size = new System.Drawing.Size(25, 24);
            this.lbl_Ch5.TabIndex = 16;
            this.lbl_Ch5.Text = "5:";
            // 
            // lbl_Ch4
            // 
            this.lbl_Ch4.AutoSize = true;
            this.lbl_Ch4.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Ch4.Location = new System.Drawing.Point(4, 226);
            this.lbl_Ch4.Name = "lbl_Ch4";
            this.lbl_Ch4.Size = new System.Drawing.Size(25, 24);
            this.lbl_Ch4.TabIndex = 15;
            this.lbl_Ch4.Text = "4:";
            // 
            // lbl_Ch3
            // 
            this.lbl_Ch3.AutoSize = true;
            this.lbl_Ch3.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Ch3.Location = new System.Drawing.Point(4, 170);
            this.lbl_Ch3.Name = "lbl_Ch3";
            this.lbl_Ch3.Size = new System.Drawing.Size(25, 24);
            this.lbl_Ch3.TabIndex = 14;
            this.lbl_Ch3.Text = "3:";
            // 
            // lbl_Ch2
            // 
            this.lbl_Ch2.AutoSize = true;
            this.lbl_Ch2.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Ch2.Location = new System.Drawing.Point(4, 114);
            this.lbl_Ch2.Name = "lbl_Ch2";
            this.lbl_Ch2.Size = new System.Drawing.Size(25, 24);
            this.lbl_Ch2.TabIndex = 13;
            this.lbl_Ch2.Text = "2:";
            // 
            // lbl_Out1
            // 
            this.lbl_Out1.AutoSize = true;
            this.lbl_Out1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Out1.Location = new System.Drawing.Point(4, 58);
            this.lbl_Out1.Name = "lbl_Out1";
            this.lbl_Out1.Size = new System.Drawing.Size(25, 24);
            this.lbl_Out1.TabIndex = 12;
            this.lbl_Out1.Text = "1:";
            // 
            // btn_Edit1
            // 
            this.btn_Edit1.Location = new System.Drawing.Point(424, 59);
            this.btn_Edit1.Name = "btn_Edit1";
            this.btn_Edit1.Size = new System.Drawing.Size(34, 23);
            this.btn_Edit1.TabIndex = 32;
            this.btn_Edit1.Text = "Edit";
            this.btn_Edit1.UseVisualStyleBackColor = true;
            this.btn_Edit1.Click += new System.EventHandler(this.btn_Edit_Click);
            // 
            // btn_Edit2
            // 
            this.btn_Edit2.Location = new System.Drawing.Point(424, 115);
            this.btn_Edit2.Name = "btn_Edit2";
            this.btn_Edit2.Size = new System.Drawing.Size(34, 23);
            this.btn_Edit2.TabIndex = 33;
            this.btn_Edit2.Text = "Edit";
            this.btn_Edit2.UseVisualStyleBackColor = true;
            this.btn_Edit2.Click += new System.EventHandler(this.btn_Edit_Click);
            // 
            // btn_Edit3
            // 
            this.btn_Edit3.Location = new System.Drawing.Point(424, 171);
            this.btn_Edit3.Name = "btn_Edit3";
            this.btn_Edit3.Size = new System.Drawing.Size(34, 23);
            this.btn_Edit3.TabIndex = 34;
            this.btn_Edit3.Text = "Edit";
            this.btn_Edit3.UseVisualStyleBackColor = true;
            this.btn_Edit3.Click += new System.EventHandler(this.btn_Edit_Click);
            // 
            // btn_Edit4
            // 
            this.btn_Edit4.Location = new System.Drawing.Point(424, 227);
            this.btn_Edit4.Name = "btn_Edit4";
            this.btn_Edit4.Size = new System.Drawing.Size(34, 23);
            this.btn_Edit4.TabIndex = 35;
            this.btn_Edit4.Text = "Edit";
            this.btn_Edit4.UseVisualStyleBackColor = true;
            this.btn_Edit4.Click += new System.EventHandler(this.btn_Edit_Click);
            // 
            // btn_Edit5
            // 
            this.btn_Edit5.Location = new System.Drawing.Point(424, 283);
            this.btn_Edit5.Name = "btn_Edit5";
            this.btn_Edit5.Size = new System.Drawing.Size(34, 23);
            this.btn_Edit5.TabIndex = 36;
            this.btn_Edit5.Text = "Edit";
            this.btn_Edit5.UseVisualStyleBackColor = true;
            this.btn_Edit5.Click += new System.EventHandler(this.btn_Edit_Click);
            // 
            // btn_Edit6
            // 
            this.btn_Edit6.Location = new System.Drawing.Point(424, 339);
            this.btn_Edit6.Name = "btn_Edit6";
            this.btn_Edit6.Size = new System.Drawing.Size(34, 23);
            this.btn_Edit6.TabIndex = 37;
            this.btn_Edit6.Text = "Edit";
            this.btn_Edit6.UseVisualStyleBackColor = true;
            this.btn_Edit6.Click += new System.EventHandler(this.btn_Edit_Click);
            // 
            // OutputEditSetButton
            // 
            this.OutputEditSetButton.Location = new System.Drawing.Point(366, 477);
            this.OutputEditSetButton.Name = "OutputEditSetButton";
            this.OutputEditSetButton.Size = new System.Drawing.Size(75, 23);
            this.OutputEditSetButton.TabIndex = 38;
            this.OutputEditSetButton.Text = "Set";
            this.OutputEditSetButton.UseVisualStyleBackColor = true;
            this.OutputEditSetButton.Visible = false;
            this.OutputEditSetButton.Click += new System.EventHandler(this.OutputEditSetButton_Click);
            // 
            // btn_EditA
            // 
            this.btn_EditA.Location = new System.Drawing.Point(424, 392);
            this.btn_EditA.Name = "btn_EditA";
            this.btn_EditA.Size = new System.Drawing.Size(34, 22);
            this.btn_EditA.TabIndex = 43;
            this.btn_EditA.Text = "Edit";
            this.btn_EditA.UseVisualStyleBackColor = true;
            this.btn_EditA.Click += new System.EventHandler(this.btn_Edit_Click);
            // 
            // lbl_ChA
            // 
            this.lbl_ChA.AutoSize = true;
            this.lbl_ChA.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_ChA.Location = new System.Drawing.Point(4, 399);
            this.lbl_ChA.Name = "lbl_ChA";
            this.lbl_ChA.Size = new System.Drawing.Size(28, 24);
            this.lbl_ChA.TabIndex = 41;
            this.lbl_ChA.Text = "A:";
            // 
            // btn_EditB
            // 
            this.btn_EditB.Location = new System.Drawing.Point(424, 448);
            this.btn_EditB.Name = "btn_EditB";
            this.btn_EditB.Size = new System.Drawing.Size(34, 22);
            this.btn_EditB.TabIndex = 46;
            this.btn_EditB.Text = "Edit";
            this.btn_EditB.UseVisualStyleBackColor = true;
            this.btn_EditB.Click += new System.EventHandler(this.btn_Edit_Click);
            // 
            // lbl_ChB
            // 
            this.lbl_ChB.AutoSize = true;
            this.lbl_ChB.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_ChB.Location = new System.Drawing.Point(4, 455);
            this.lbl_ChB.Name = "lbl_ChB";
            this.lbl_ChB.Size = new System.Drawing.Size(27, 24);
            this.lbl_ChB.TabIndex = 44;
            this.lbl_ChB.Text = "B:";
            // 
            // btn_EditC
            // 
            this.btn_EditC.Location = new System.Drawing.Point(424, 504);
            this.btn_EditC.Name = "btn_EditC";
            this.btn_EditC.Size = new System.Drawing.Size(34, 22);
            this.btn_EditC.TabIndex = 49;
            this.btn_EditC.Text = "Edit";
            this.btn_EditC.UseVisualStyleBackColor = true;
            this.btn_EditC.Click += new System.EventHandler(this.btn_Edit_Click);
            // 
            // lbl_ChC
            // 
            this.lbl_ChC.AutoSize = true;
            this.lbl_ChC.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_ChC.Location = new System.Drawing.Point(4, 511);
            this.lbl_ChC.Name = "lbl_ChC";
            this.lbl_ChC.Size = new System.Drawing.Size(28, 24);
            this.lbl_ChC.TabIndex = 47;
            this.lbl_ChC.Text = "C:";
            // 
            // btn_EditD
            // 
            this.btn_EditD.Location = new System.Drawing.Point(424, 560);
            this.btn_EditD.Name = "btn_EditD";
            this.btn_EditD.Size = new System.Drawing.Size(34, 22);
            this.btn_EditD.TabIndex = 52;
            this.btn_EditD.Text = "Edit";
            this.btn_EditD.UseVisualStyleBackColor = true;
            this.btn_EditD.Click += new System.EventHandler(this.btn_Edit_Click);
            // 
            // lbl_ChD
            // 
            this.lbl_ChD.AutoSize = true;
            this.lbl_ChD.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_ChD.Location = new System.Drawing.Point(4, 567);
            this.lbl_ChD.Name = "lbl_ChD";
            this.lbl_ChD.Size = new System.Drawing.Size(28, 24);
            this.lbl_ChD.TabIndex = 50;
            this.lbl_ChD.Text = "D:";
            // 
            // gb_OutValues
            // 
            this.gb_OutValues.Controls.Add(this.chk_ValuesAsSecondaries);
            this.gb_OutValues.Controls.Add(this.btn_EditD);
            this.gb_OutValues.Controls.Add(this.ioConfigDisplayD);
            this.gb_OutValues.Controls.Add(this.btn_EditC);
            this.gb_OutValues.Controls.Add(this.ioConfigDisplayC);
            this.gb_OutValues.Controls.Add(this.btn_EditB);
            this.gb_OutValues.Controls.Add(this.ioConfigDisplayB);
            this.gb_OutValues.Controls.Add(this.btn_EditA);
            this.gb_OutValues.Controls.Add(this.ioConfigDisplayA);
            this.gb_OutValues.Controls.Add(this.btn_Edit6);
            this.gb_OutValues.Controls.Add(this.btn_Edit5);
            this.gb_OutValues.Controls.Add(this.btn_Edit4);
            this.gb_OutValues.Controls.Add(this.btn_Edit3);
            this.gb_OutValues.Controls.Add(this.btn_Edit2);
            this.gb_OutValues.Controls.Add(this.btn_Edit1);
            this.gb_OutValues.Controls.Add(this.ioConfigDisplay6);
            this.gb_OutValues.Controls.Add(this.ioConfigDisplay5);
            this.gb_OutValues.Controls.Add(this.ioConfigDisplay4);
            this.gb_OutValues.Controls.Add(this.ioConfigDisplay3);
            this.gb_OutValues.Controls.Add(this.ioConfigDisplay2);
            this.gb_OutValues.Controls.Add(this.ioConfigDisplay1);
            this.gb_OutValues.Controls.Add(this.lbl_Ch5);
            this.gb_OutValues.Controls.Add(this.lbl_Ch4);
            this.gb_OutValues.Controls.Add(this.lbl_Ch3);
            this.gb_OutValues.Controls.Add(this.lbl_Ch2);
            this.gb_OutValues.Controls.Add(this.lbl_Out1);
            this.gb_OutValues.Location = new System.Drawing.Point(2, 8);
            this.gb_OutValues.Name = "gb_OutValues";
            this.gb_OutValues.Size = new System.Drawing.Size(462, 608);
            this.gb_OutValues.TabIndex = 53;
            this.gb_OutValues.TabStop = false;
            this.gb_OutValues.Text = "Input / Output Values";
            // 
            // chk_ValuesAsSecondaries
            // 
            this.chk_ValuesAsSecondaries.AutoSize = true;
            this.chk_ValuesAsSecondaries.Location = new System.Drawing.Point(96, 16);
            this.chk_ValuesAsSecondaries.Name = "chk_ValuesAsSecondaries";
            this.chk_ValuesAsSecondaries.Size = new System.Drawing.Size(187, 17);
            this.chk_ValuesAsSecondaries.TabIndex = 53;
            this.chk_ValuesAsSecondaries.Text = "Values shown/set as Secondaries";
            this.chk_ValuesAsSecondaries.UseVisualStyleBackColor = true;
            this.chk_ValuesAsSecondaries.CheckedChanged += new System.EventHandler(this.chk_ValuesAsSecondaries_CheckedChanged);
            // 
            // ioConfigDisplayD
            // 
            this.ioConfigDisplayD.BackColor = System.Drawing.SystemColors.Control;
            this.ioConfigDisplayD.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ioConfigDisplayD.Config = ((uint)(0u));
            this.ioConfigDisplayD.Function = null;
            this.ioConfigDisplayD.InputFmtStr = null;
            this.ioConfigDisplayD.InputMultiplier = 0;
            this.ioConfigDisplayD.Location = new System.Drawing.Point(31, 543);
            this.ioConfigDisplayD.Name = "ioConfigDisplayD";
            this.ioConfigDisplayD.Selected = false;
            this.ioConfigDisplayD.Size = new System.Drawing.Size(392, 55);
            this.ioConfigDisplayD.TabIndex = 51;
            this.ioConfigDisplayD.Tags = null;
            this.ioConfigDisplayD.Units = null;
            // 
            // ioConfigDisplayC
            // 
            this.ioConfigDisplayC.BackColor = System.Drawing.SystemColors.Control;
            this.ioConfigDisplayC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ioConfigDisplayC.Config = ((uint)(0u));
            this.ioConfigDisplayC.Function = null;
            this.ioConfigDisplayC.InputFmtStr = null;
            this.ioConfigDisplayC.InputMultiplier = 0;
            this.ioConfigDisplayC.Location = new System.Drawing.Point(31, 488);
            this.ioConfigDisplayC.Name = "ioConfigDisplayC";
            this.ioConfigDisplayC.Selected = false;
            this.ioConfigDisplayC.Size = new System.Drawing.Size(392, 55);
            this.ioConfigDisplayC.TabIndex = 48;
            this.ioConfigDisplayC.Tags = null;
            this.ioConfigDisplayC.Units = null;
            // 
            // ioConfigDisplayB
            // 
            this.ioConfigDisplayB.BackColor = System.Drawing.SystemColors.Control;
            this.ioConfigDisplayB.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ioConfigDisplayB.Config = ((uint)(0u));
            this.ioConfigDisplayB.Function = null;
            this.ioConfigDisplayB.InputFmtStr = null;
            this.ioConfigDisplayB.InputMultiplier = 0;
            this.ioConfigDisplayB.Location = new System.Drawing.Point(31, 433);
            this.ioConfigDisplayB.Name = "ioConfigDisplayB";
            this.ioConfigDisplayB.Selected = false;
            this.ioConfigDisplayB.Size = new System.Drawing.Size(392, 55);
            this.ioConfigDisplayB.TabIndex = 45;
            this.ioConfigDisplayB.Tags = null;
            this.ioConfigDisplayB.Units = null;
            // 
            // ioConfigDisplayA
            // 
            this.ioConfigDisplayA.BackColor = System.Drawing.SystemColors.Control;
            this.ioConfigDisplayA.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ioConfigDisplayA.Config = ((uint)(0u));
            this.ioConfigDisplayA.Function = null;
            this.ioConfigDisplayA.InputFmtStr = null;
            this.ioConfigDisplayA.InputMultiplier = 0;
            this.ioConfigDisplayA.Location = new System.Drawing.Point(31, 378);
            this.ioConfigDisplayA.Name = "ioConfigDisplayA";
            this.ioConfigDisplayA.Selected = false;
            this.ioConfigDisplayA.Size = new System.Drawing.Size(392, 55);
            this.ioConfigDisplayA.TabIndex = 42;
            this.ioConfigDisplayA.Tags = null;
            this.ioConfigDisplayA.Units = null;
            // 
            // ioConfigDisplay6
            // 
            this.ioConfigDisplay6.BackColor = System.Drawing.SystemColors.Control;
            this.ioConfigDisplay6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ioConfigDisplay6.Config = ((uint)(0u));
            this.ioConfigDisplay6.Function = null;
            this.ioConfigDisplay6.InputFmtStr = null;
            this.ioConfigDisplay6.InputMultiplier = 0;
            this.ioConfigDisplay6.Location = new System.Drawing.Point(31, 322);
            this.ioConfigDisplay6.Name = "ioConfigDisplay6";
            this.ioConfigDisplay6.Selected = false;
            this.ioConfigDisplay6.Size = new System.Drawing.Size(392, 56);
            this.ioConfigDisplay6.TabIndex = 29;
            this.ioConfigDisplay6.Tags = null;
            this.ioConfigDisplay6.Units = null;
            // 
            // ioConfigDisplay5
            // 
            this.ioConfigDisplay5.BackColor = System.Drawing.SystemColors.Control;
            this.ioConfigDisplay5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ioConfigDisplay5.Config = ((uint)(0u));
            this.ioConfigDisplay5.Function = null;
            this.ioConfigDisplay5.InputFmtStr = null;
            this.ioConfigDisplay5.InputMultiplier = 0;
            this.ioConfigDisplay5.Location = new System.Drawing.Point(31, 266);
            this.ioConfigDisplay5.Name = "ioConfigDisplay5";
            this.ioConfigDisplay5.Selected = false;
            this.ioConfigDisplay5.Size = new System.Drawing.Size(392, 56);
            this.ioConfigDisplay5.TabIndex = 28;
            this.ioConfigDisplay5.Tags = null;
            this.ioConfigDisplay5.Units = null;
            // 
            // ioConfigDisplay4
            // 
            this.ioConfigDisplay4.BackColor = System.Drawing.SystemColors.Control;
            this.ioConfigDisplay4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ioConfigDisplay4.Config = ((uint)(0u));
            this.ioConfigDisplay4.Function = null;
            this.ioConfigDisplay4.InputFmtStr = null;
            this.ioConfigDisplay4.InputMultiplier = 0;
            this.ioConfigDisplay4.Location = new System.Drawing.Point(31, 210);
            this.ioConfigDisplay4.Name = "ioConfigDisplay4";
            this.ioConfigDisplay4.Selected = false;
            this.ioConfigDisplay4.Size = new System.Drawing.Size(392, 56);
            this.ioConfigDisplay4.TabIndex = 27;
            this.ioConfigDisplay4.Tags = null;
            this.ioConfigDisplay4.Units = null;
            // 
            // ioConfigDisplay3
            // 
            this.ioConfigDisplay3.BackColor = System.Drawing.SystemColors.Control;
            this.ioConfigDisplay3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ioConfigDisplay3.Config = ((uint)(0u));
            this.ioConfigDisplay3.Function = null;
            this.ioConfigDisplay3.InputFmtStr = null;
            this.ioConfigDisplay3.InputMultiplier = 0;
            this.ioConfigDisplay3.Location = new System.Drawing.Point(31, 154);
            this.ioConfigDisplay3.Name = "ioConfigDisplay3";
            this.ioConfigDisplay3.Selected = false;
            this.ioConfigDisplay3.Size = new System.Drawing.Size(392, 56);
            this.ioConfigDisplay3.TabIndex = 26;
            this.ioConfigDisplay3.Tags = null;
            this.ioConfigDisplay3.Units = null;
            // 
            // ioConfigDisplay2
            // 
            this.ioConfigDisplay2.BackColor = System.Drawing.SystemColors.Control;
            this.ioConfigDisplay2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ioConfigDisplay2.Config = ((uint)(0u));
            this.ioConfigDisplay2.Function = null;
            this.ioConfigDisplay2.InputFmtStr = null;
            this.ioConfigDisplay2.InputMultiplier = 0;
            this.ioConfigDisplay2.Location = new System.Drawing.Point(31, 98);
            this.ioConfigDisplay2.Name = "ioConfigDisplay2";
            this.ioConfigDisplay2.Selected = false;
            this.ioConfigDisplay2.Size = new System.Drawing.Size(392, 56);
            this.ioConfigDisplay2.TabIndex = 25;
            this.ioConfigDisplay2.Tags = null;
            this.ioConfigDisplay2.Units = null;
            // 
            // ioConfigDisplay1
            // 
            this.ioConfigDisplay1.BackColor = System.Drawing.SystemColors.Control;
            this.ioConfigDisplay1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ioConfigDisplay1.Config = ((uint)(0u));
            this.ioConfigDisplay1.Function = null;
            this.ioConfigDisplay1.InputFmtStr = null;
            this.ioConfigDisplay1.InputMultiplier = 0;
            this.ioConfigDisplay1.Location = new System.Drawing.Point(31, 42);
            this.ioConfigDisplay1.Name = "ioConfigDisplay1";
            this.ioConfigDisplay1.Selected = false;
            this.ioConfigDisplay1.Size = new System.Drawing.Size(392, 56);
            this.ioConfigDisplay1.TabIndex = 24;
            this.ioConfigDisplay1.Tags = null;
            this.ioConfigDisplay1.Units = null;
            // 
            // outputEditGroupBox
            // 
            this.outputEditGroupBox.Controls.Add(this.thresholdFunctionEditUserControl);
            this.outputEditGroupBox.Controls.Add(this.OutputEditSetButton);
            this.outputEditGroupBox.Controls.Add(this.quantitySelect1);
            this.outputEditGroupBox.Controls.Add(this.pfScaleEdit1);
            this.outputEditGroupBox.Controls.Add(this.linearScale1);
            this.outputEditGroupBox.Controls.Add(this.pulseBlockEdit1);
            this.outputEditGroupBox.Location = new System.Drawing.Point(472, 8);
            this.outputEditGroupBox.Name = "outputEditGroupBox";
            this.outputEditGroupBox.Size = new System.Drawing.Size(458, 506);
            this.outputEditGroupBox.TabIndex = 54;
            this.outputEditGroupBox.TabStop = false;
            this.outputEditGroupBox.Text = "Output Edit";
            this.outputEditGroupBox.Visible = false;
            // 
            // thresholdFunctionEditUserControl
            // 
            this.thresholdFunctionEditUserControl.Location = new System.Drawing.Point(8, 128);
            this.thresholdFunctionEditUserControl.Name = "thresholdFunctionEditUserControl";
            this.thresholdFunctionEditUserControl.Size = new System.Drawing.Size(433, 343);
            this.thresholdFunctionEditUserControl.TabIndex = 56;
            this.thresholdFunctionEditUserControl.ThresholdBlock = null;
            // 
            // quantitySelect1
            // 
            this.quantitySelect1.Config = ((uint)(0u));
            iOFuncBlk1.AnalogHighEndFunction = IOFuncBlk.IOFunctionBlkAnalogEndFunction.Extend;
            iOFuncBlk1.AnalogLowEndFunction = IOFuncBlk.IOFunctionBlkAnalogEndFunction.Extend;
            iOFuncBlk1.Function = ((byte)(0));
            iOFuncBlk1.FunctionEx = ((byte)(0));
            iOFuncBlk1.FunctionQualifier = IOFuncBlk.IOFunctionBlkQualifier.ThresholdOutput;
            iOFuncBlk1.FunctionType = IOFuncBlk.IOFunctionBlkType.None;
            iOFuncBlk1.IOChannel = ((byte)(0));
            iOFuncBlk1.Reg32 = 0;
            iOFuncBlk1.Res = ((byte)(0));
            iOFuncBlk1.Value = new int[] {
        0,
        0,
        0,
        0,
        0,
        0,
        0,
        0};
            iOFuncBlk1.XFormatStr = null;
            iOFuncBlk1.XMultiplier = 0;
            iOFuncBlk1.XUnits = null;
            iOFuncBlk1.XUnitsMultiplier = null;
            this.quantitySelect1.Func = iOFuncBlk1;
            this.quantitySelect1.Location = new System.Drawing.Point(12, 24);
            this.quantitySelect1.Name = "quantitySelect1";
            this.quantitySelect1.SelectedTag = null;
            this.quantitySelect1.Size = new System.Drawing.Size(298, 91);
            this.quantitySelect1.TabIndex = 30;
            this.quantitySelect1.Tags = null;
            this.quantitySelect1.Visible = false;
            // 
            // pfScaleEdit1
            // 
            this.pfScaleEdit1.Location = new System.Drawing.Point(8, 128);
            this.pfScaleEdit1.Name = "pfScaleEdit1";
            this.pfScaleEdit1.OutputHighEndFunction = "";
            this.pfScaleEdit1.OutputHighOptionList = null;
            this.pfScaleEdit1.OutputLowEndFunction = "";
            this.pfScaleEdit1.OutputLowOptionList = null;
            this.pfScaleEdit1.PFblk = null;
            this.pfScaleEdit1.Size = new System.Drawing.Size(365, 128);
            this.pfScaleEdit1.TabIndex = 41;
            this.pfScaleEdit1.Visible = false;
            // 
            // linearScale1
            // 
            this.linearScale1.InputHigh = double.NaN;
            this.linearScale1.InputLow = double.NaN;
            this.linearScale1.InputUnits = "";
            this.linearScale1.Location = new System.Drawing.Point(8, 128);
            this.linearScale1.Name = "linearScale1";
            this.linearScale1.OutputHigh = double.NaN;
            this.linearScale1.OutputHighEndFunction = "";
            this.linearScale1.OutputHighOptionList = null;
            this.linearScale1.OutputLow = double.NaN;
            this.linearScale1.OutputLowEndFunction = "";
            this.linearScale1.OutputLowOptionList = null;
            this.linearScale1.OutputUnits = "";
            this.linearScale1.ScaleBlock = null;
            this.linearScale1.Size = new System.Drawing.Size(360, 115);
            this.linearScale1.TabIndex = 31;
            this.linearScale1.Visible = false;
            // 
            // pulseBlockEdit1
            // 
            this.pulseBlockEdit1.IntervalUnits = "";
            this.pulseBlockEdit1.Location = new System.Drawing.Point(8, 128);
            this.pulseBlockEdit1.Name = "pulseBlockEdit1";
            this.pulseBlockEdit1.PulseBlock = null;
            this.pulseBlockEdit1.PulseWeightUnits = "";
            this.pulseBlockEdit1.Size = new System.Drawing.Size(360, 115);
            this.pulseBlockEdit1.TabIndex = 40;
            this.pulseBlockEdit1.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.SystemColors.Highlight;
            this.label2.Location = new System.Drawing.Point(638, 519);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(144, 16);
            this.label2.TabIndex = 43;
            this.label2.Text = "ThresholdBlockEdit";
            this.label2.Visible = false;
            // 
            // thresholdBlockEdit1
            // 
            this.thresholdBlockEdit1.DelayUnits = null;
            this.thresholdBlockEdit1.Location = new System.Drawing.Point(539, 538);
            this.thresholdBlockEdit1.Name = "thresholdBlockEdit1";
            this.thresholdBlockEdit1.Size = new System.Drawing.Size(360, 115);
            this.thresholdBlockEdit1.TabIndex = 39;
            this.thresholdBlockEdit1.ThresholdBlock = null;
            this.thresholdBlockEdit1.ValueUnits = "";
            this.thresholdBlockEdit1.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(521, 575);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(245, 16);
            this.label1.TabIndex = 55;
            this.label1.Text = "Always invisible - left for reference";
            this.label1.Visible = false;
            // 
            // digitalInputEditGroupBox
            // 
            this.digitalInputEditGroupBox.Controls.Add(this.DigitalInputSetButton);
            this.digitalInputEditGroupBox.Controls.Add(this.label3);
            this.digitalInputEditGroupBox.Controls.Add(this.digitalInputFunctionEditUserControl);
            this.digitalInputEditGroupBox.Location = new System.Drawing.Point(472, 8);
            this.digitalInputEditGroupBox.Name = "digitalInputEditGroupBox";
            this.digitalInputEditGroupBox.Size = new System.Drawing.Size(282, 184);
            this.digitalInputEditGroupBox.TabIndex = 56;
            this.digitalInputEditGroupBox.TabStop = false;
            this.digitalInputEditGroupBox.Text = "Digital Input Edit";
            this.digitalInputEditGroupBox.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Location = new System.Drawing.Point(94, -1);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(160, 16);
            this.label3.TabIndex = 56;
            this.label3.Text = "Overlaid Group Boxes";
            this.label3.Visible = false;
            // 
            // digitalInputFunctionEditUserControl
            // 
            this.digitalInputFunctionEditUserControl.DigitalInputBlk = null;
            this.digitalInputFunctionEditUserControl.Location = new System.Drawing.Point(6, 20);
            this.digitalInputFunctionEditUserControl.Name = "digitalInputFunctionEditUserControl";
            this.digitalInputFunctionEditUserControl.Size = new System.Drawing.Size(270, 117);
            this.digitalInputFunctionEditUserControl.TabIndex = 0;
            // 
            // DigitalInputSetButton
            // 
            this.DigitalInputSetButton.Location = new System.Drawing.Point(201, 154);
            this.DigitalInputSetButton.Name = "DigitalInputSetButton";
            this.DigitalInputSetButton.Size = new System.Drawing.Size(75, 23);
            this.DigitalInputSetButton.TabIndex = 57;
            this.DigitalInputSetButton.Text = "Set";
            this.DigitalInputSetButton.UseVisualStyleBackColor = true;
            this.DigitalInputSetButton.Click += new System.EventHandler(this.DigitalInputSetButton_Click);
            // 
            // ConfigureInputsAndOutputs
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.digitalInputEditGroupBox);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lbl_ChD);
            this.Controls.Add(this.lbl_ChC);
            this.Controls.Add(this.lbl_ChB);
            this.Controls.Add(this.thresholdBlockEdit1);
            this.Controls.Add(this.lbl_ChA);
            this.Controls.Add(this.lbl_Ch6);
            this.Controls.Add(this.gb_OutValues);
            this.Controls.Add(this.outputEditGroupBox);
            this.Name = "ConfigureInputsAndOutputs";
            this.Size = new System.Drawing.Size(1358, 827);
            this.Load += new System.EventHandler(this.ConfigureOutputs_Load);
            this.VisibleChanged += new System.EventHandler(this.ConfigureOutputs_VisibleChanged);
            this.Enter += new System.EventHandler(this.ConfigureOutputs_Enter);
            this.gb_OutValues.ResumeLayout(false);
            this.gb_OutValues.PerformLayout();
            this.outputEditGroupBox.ResumeLayout(false);
            this.digitalInputEditGroupBox.ResumeLayout(false);
            this.digitalInputEditGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lbl_Ch6;
        private System.Windows.Forms.Label lbl_Ch5;
        private System.Windows.Forms.Label lbl_Ch4;
        private System.Windows.Forms.Label lbl_Ch3;
        private System.Windows.Forms.Label lbl_Ch2;
        private System.Windows.Forms.Label lbl_Out1;
        private IOConfigDisplay ioConfigDisplay1;
        private IOConfigDisplay ioConfigDisplay2;
        private IOConfigDisplay ioConfigDisplay3;
        private IOConfigDisplay ioConfigDisplay4;
        private IOConfigDisplay ioConfigDisplay5;
        private IOConfigDisplay ioConfigDisplay6;
        private QuantitySelect quantitySelect1;
        private LinearScale linearScale1;
        private System.Windows.Forms.Button btn_Edit1;
        private System.Windows.Forms.Button btn_Edit2;
        private System.Windows.Forms.Button btn_Edit3;
        private System.Windows.Forms.Button btn_Edit4;
        private System.Windows.Forms.Button btn_Edit5;
        private System.Windows.Forms.Button btn_Edit6;
        private System.Windows.Forms.Button OutputEditSetButton;
        private ThresholdBlockEdit thresholdBlockEdit1;
        private PulseBlockEdit pulseBlockEdit1;
        private System.Windows.Forms.Button btn_EditA;
        private IOConfigDisplay ioConfigDisplayA;
        private System.Windows.Forms.Label lbl_ChA;
        private System.Windows.Forms.Button btn_EditB;
        private IOConfigDisplay ioConfigDisplayB;
        private System.Windows.Forms.Label lbl_ChB;
        private System.Windows.Forms.Button btn_EditC;
        private IOConfigDisplay ioConfigDisplayC;
        private System.Windows.Forms.Label lbl_ChC;
        private System.Windows.Forms.Button btn_EditD;
        private IOConfigDisplay ioConfigDisplayD;
        private System.Windows.Forms.Label lbl_ChD;
        private System.Windows.Forms.GroupBox gb_OutValues;
        private System.Windows.Forms.GroupBox outputEditGroupBox;
        private PFScaleEdit pfScaleEdit1;
        private System.Windows.Forms.CheckBox chk_ValuesAsSecondaries;
        private System.Windows.Forms.Label label2;
        private ThresholdFunctionEdit thresholdFunctionEditUserControl;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox digitalInputEditGroupBox;
        private DigitalInputFunctionEdit digitalInputFunctionEditUserControl;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button DigitalInputSetButton;
    }
}
