namespace DTSTesting
{
    partial class EditTestClass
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
            this.pnl_Top = new System.Windows.Forms.Panel();
            this.lbl_TestProcName = new System.Windows.Forms.Label();
            this.tb_TestProcName = new System.Windows.Forms.TextBox();
            this.btn_Run = new System.Windows.Forms.Button();
            this.btn_NextStep = new System.Windows.Forms.Button();
            this.lbl_Status = new System.Windows.Forms.Label();
            this.sc_Test = new System.Windows.Forms.SplitContainer();
            this.qs_TagSelect = new NorvaZa.QtySelect();
            this.pnl_Add = new System.Windows.Forms.Panel();
            this.lbl_StepNo = new System.Windows.Forms.Label();
            this.nud_StepNo = new System.Windows.Forms.NumericUpDown();
            this.btn_AddQuantity = new System.Windows.Forms.Button();
            this.sc_Grids = new System.Windows.Forms.SplitContainer();
            this.dgv_Tests = new System.Windows.Forms.DataGridView();
            this.dgv_Results = new System.Windows.Forms.DataGridView();
            this.pnl_Top.SuspendLayout();
            this.sc_Test.Panel1.SuspendLayout();
            this.sc_Test.Panel2.SuspendLayout();
            this.sc_Test.SuspendLayout();
            this.pnl_Add.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_StepNo)).BeginInit();
            this.sc_Grids.Panel1.SuspendLayout();
            this.sc_Grids.Panel2.SuspendLayout();
            this.sc_Grids.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Tests)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Results)).BeginInit();
            this.SuspendLayout();
            // 
            // pnl_Top
            // 
            this.pnl_Top.Controls.Add(this.lbl_TestProcName);
            this.pnl_Top.Controls.Add(this.tb_TestProcName);
            this.pnl_Top.Controls.Add(this.btn_Run);
            this.pnl_Top.Controls.Add(this.btn_NextStep);
            this.pnl_Top.Controls.Add(this.lbl_Status);
            this.pnl_Top.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_Top.Location = new System.Drawing.Point(0, 0);
            this.pnl_Top.Name = "pnl_Top";
            this.pnl_Top.Size = new System.Drawing.Size(642, 32);
            this.pnl_Top.TabIndex = 0;
            // 
            // lbl_TestProcName
            // 
            this.lbl_TestProcName.AutoSize = true;
            this.lbl_TestProcName.Location = new System.Drawing.Point(5, 9);
            this.lbl_TestProcName.Name = "lbl_TestProcName";
            this.lbl_TestProcName.Size = new System.Drawing.Size(31, 13);
            this.lbl_TestProcName.TabIndex = 0;
            this.lbl_TestProcName.Text = "Test:";
            // 
            // tb_TestProcName
            // 
            this.tb_TestProcName.Location = new System.Drawing.Point(42, 6);
            this.tb_TestProcName.Name = "tb_TestProcName";
            this.tb_TestProcName.Size = new System.Drawing.Size(200, 20);
            this.tb_TestProcName.TabIndex = 1;
            // 
            // btn_Run
            // 
            this.btn_Run.Location = new System.Drawing.Point(252, 4);
            this.btn_Run.Name = "btn_Run";
            this.btn_Run.Size = new System.Drawing.Size(80, 23);
            this.btn_Run.TabIndex = 2;
            this.btn_Run.Text = "Run Test";
            this.btn_Run.UseVisualStyleBackColor = true;
            this.btn_Run.Click += new System.EventHandler(this.btn_Run_Click);
            // 
            // btn_NextStep
            // 
            this.btn_NextStep.Location = new System.Drawing.Point(338, 4);
            this.btn_NextStep.Name = "btn_NextStep";
            this.btn_NextStep.Size = new System.Drawing.Size(80, 23);
            this.btn_NextStep.TabIndex = 3;
            this.btn_NextStep.Text = "Next Step";
            this.btn_NextStep.UseVisualStyleBackColor = true;
            this.btn_NextStep.Click += new System.EventHandler(this.btn_NextStep_Click);
            // 
            // lbl_Status
            // 
            this.lbl_Status.AutoSize = true;
            this.lbl_Status.Location = new System.Drawing.Point(428, 9);
            this.lbl_Status.Name = "lbl_Status";
            this.lbl_Status.Size = new System.Drawing.Size(0, 13);
            this.lbl_Status.TabIndex = 4;
            // 
            // sc_Test
            // 
            this.sc_Test.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sc_Test.Location = new System.Drawing.Point(0, 32);
            this.sc_Test.Name = "sc_Test";
            // 
            // sc_Test.Panel1
            // 
            this.sc_Test.Panel1.Controls.Add(this.qs_TagSelect);
            this.sc_Test.Panel1.Controls.Add(this.pnl_Add);
            // 
            // sc_Test.Panel2
            // 
            this.sc_Test.Panel2.Controls.Add(this.sc_Grids);
            this.sc_Test.Size = new System.Drawing.Size(642, 522);
            this.sc_Test.SplitterDistance = 234;
            this.sc_Test.TabIndex = 1;
            // 
            // qs_TagSelect
            // 
            this.qs_TagSelect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.qs_TagSelect.Filter = null;
            this.qs_TagSelect.Hierarchy = null;
            this.qs_TagSelect.Location = new System.Drawing.Point(0, 0);
            this.qs_TagSelect.Name = "qs_TagSelect";
            this.qs_TagSelect.Reg32 = -1;
            this.qs_TagSelect.Size = new System.Drawing.Size(234, 492);
            this.qs_TagSelect.TabIndex = 0;
            this.qs_TagSelect.TagTable = null;
            // 
            // pnl_Add
            // 
            this.pnl_Add.Controls.Add(this.lbl_StepNo);
            this.pnl_Add.Controls.Add(this.nud_StepNo);
            this.pnl_Add.Controls.Add(this.btn_AddQuantity);
            this.pnl_Add.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnl_Add.Location = new System.Drawing.Point(0, 492);
            this.pnl_Add.Name = "pnl_Add";
            this.pnl_Add.Size = new System.Drawing.Size(234, 30);
            this.pnl_Add.TabIndex = 1;
            // 
            // lbl_StepNo
            // 
            this.lbl_StepNo.AutoSize = true;
            this.lbl_StepNo.Location = new System.Drawing.Point(3, 8);
            this.lbl_StepNo.Name = "lbl_StepNo";
            this.lbl_StepNo.Size = new System.Drawing.Size(32, 13);
            this.lbl_StepNo.TabIndex = 0;
            this.lbl_StepNo.Text = "Step:";
            // 
            // nud_StepNo
            // 
            this.nud_StepNo.Location = new System.Drawing.Point(40, 5);
            this.nud_StepNo.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nud_StepNo.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nud_StepNo.Name = "nud_StepNo";
            this.nud_StepNo.Size = new System.Drawing.Size(50, 20);
            this.nud_StepNo.TabIndex = 1;
            this.nud_StepNo.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // btn_AddQuantity
            // 
            this.btn_AddQuantity.Location = new System.Drawing.Point(100, 4);
            this.btn_AddQuantity.Name = "btn_AddQuantity";
            this.btn_AddQuantity.Size = new System.Drawing.Size(80, 23);
            this.btn_AddQuantity.TabIndex = 2;
            this.btn_AddQuantity.Text = "Add >";
            this.btn_AddQuantity.UseVisualStyleBackColor = true;
            this.btn_AddQuantity.Click += new System.EventHandler(this.btn_AddQuantity_Click);
            // 
            // sc_Grids
            // 
            this.sc_Grids.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sc_Grids.Location = new System.Drawing.Point(0, 0);
            this.sc_Grids.Name = "sc_Grids";
            this.sc_Grids.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // sc_Grids.Panel1
            // 
            this.sc_Grids.Panel1.Controls.Add(this.dgv_Tests);
            // 
            // sc_Grids.Panel2
            // 
            this.sc_Grids.Panel2.Controls.Add(this.dgv_Results);
            this.sc_Grids.Size = new System.Drawing.Size(404, 522);
            this.sc_Grids.SplitterDistance = 240;
            this.sc_Grids.TabIndex = 0;
            // 
            // dgv_Tests
            // 
            this.dgv_Tests.AllowUserToAddRows = false;
            this.dgv_Tests.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_Tests.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_Tests.Location = new System.Drawing.Point(0, 0);
            this.dgv_Tests.Name = "dgv_Tests";
            this.dgv_Tests.Size = new System.Drawing.Size(404, 240);
            this.dgv_Tests.TabIndex = 0;
            // 
            // dgv_Results
            // 
            this.dgv_Results.AllowUserToAddRows = false;
            this.dgv_Results.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_Results.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_Results.Location = new System.Drawing.Point(0, 0);
            this.dgv_Results.Name = "dgv_Results";
            this.dgv_Results.ReadOnly = true;
            this.dgv_Results.Size = new System.Drawing.Size(404, 278);
            this.dgv_Results.TabIndex = 0;
            // 
            // EditTestClass
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.sc_Test);
            this.Controls.Add(this.pnl_Top);
            this.Name = "EditTestClass";
            this.Size = new System.Drawing.Size(642, 554);
            this.pnl_Top.ResumeLayout(false);
            this.pnl_Top.PerformLayout();
            this.sc_Test.Panel1.ResumeLayout(false);
            this.sc_Test.Panel2.ResumeLayout(false);
            this.sc_Test.ResumeLayout(false);
            this.pnl_Add.ResumeLayout(false);
            this.pnl_Add.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_StepNo)).EndInit();
            this.sc_Grids.Panel1.ResumeLayout(false);
            this.sc_Grids.Panel2.ResumeLayout(false);
            this.sc_Grids.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Tests)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Results)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnl_Top;
        private System.Windows.Forms.Label lbl_TestProcName;
        private System.Windows.Forms.TextBox tb_TestProcName;
        private System.Windows.Forms.Button btn_Run;
        private System.Windows.Forms.Button btn_NextStep;
        private System.Windows.Forms.Label lbl_Status;
        private System.Windows.Forms.SplitContainer sc_Test;
        private NorvaZa.QtySelect qs_TagSelect;
        private System.Windows.Forms.Panel pnl_Add;
        private System.Windows.Forms.Label lbl_StepNo;
        private System.Windows.Forms.NumericUpDown nud_StepNo;
        private System.Windows.Forms.Button btn_AddQuantity;
        private System.Windows.Forms.SplitContainer sc_Grids;
        private System.Windows.Forms.DataGridView dgv_Tests;
        private System.Windows.Forms.DataGridView dgv_Results;
    }
}
