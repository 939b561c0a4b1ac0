namespace DTSTesting
{
    partial class TestProcedureEdit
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
            this.mnu_TstProc = new System.Windows.Forms.MenuStrip();
            this.newToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sc_TstProc = new System.Windows.Forms.SplitContainer();
            this.sc_Top = new System.Windows.Forms.SplitContainer();
            this.lbl_TestProcFilename = new System.Windows.Forms.Label();
            this.lbl_TestProcedureFilenamelbl = new System.Windows.Forms.Label();
            this.lbl_TestSetSettings = new System.Windows.Forms.Label();
            this.sc_TstProcSteps = new System.Windows.Forms.SplitContainer();
            this.dgv_TstSteps = new System.Windows.Forms.DataGridView();
            this.stepNoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.testStepsBindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.testProcedure = new DTSTesting.TestProcedure();
            this.dgv_Settings = new System.Windows.Forms.DataGridView();
            this.settingNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.aDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.stepNoDataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.testSetSettingsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.sc_Bottom = new System.Windows.Forms.SplitContainer();
            this.btn_CalculateExptected = new System.Windows.Forms.Button();
            this.sc_TstProcTags = new System.Windows.Forms.SplitContainer();
            this.btn_RemoveQuantity = new System.Windows.Forms.Button();
            this.btn_AddQuantity = new System.Windows.Forms.Button();
            this.dgv_Tags = new System.Windows.Forms.DataGridView();
            this.stepNoDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tagIDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.expectedValueDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.passPctDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.testStepMeasurementsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.testStepsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.qs_TagSelect = new NorvaZa.QtySelect();
            this.mnu_TstProc.SuspendLayout();
            this.sc_TstProc.Panel1.SuspendLayout();
            this.sc_TstProc.Panel2.SuspendLayout();
            this.sc_TstProc.SuspendLayout();
            this.sc_Top.Panel1.SuspendLayout();
            this.sc_Top.Panel2.SuspendLayout();
            this.sc_Top.SuspendLayout();
            this.sc_TstProcSteps.Panel1.SuspendLayout();
            this.sc_TstProcSteps.Panel2.SuspendLayout();
            this.sc_TstProcSteps.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_TstSteps)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.testStepsBindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.testProcedure)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Settings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.testSetSettingsBindingSource)).BeginInit();
            this.sc_Bottom.Panel1.SuspendLayout();
            this.sc_Bottom.Panel2.SuspendLayout();
            this.sc_Bottom.SuspendLayout();
            this.sc_TstProcTags.Panel1.SuspendLayout();
            this.sc_TstProcTags.Panel2.SuspendLayout();
            this.sc_TstProcTags.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Tags)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.testStepMeasurementsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.testStepsBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // mnu_TstProc
            // 
            this.mnu_TstProc.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripMenuItem,
            this.openToolStripMenuItem,
            this.saveToolStripMenuItem,
            this.saveAsToolStripMenuItem});
            this.mnu_TstProc.Location = new System.Drawing.Point(0, 0);
            this.mnu_TstProc.Name = "mnu_TstProc";
            this.mnu_TstProc.Size = new System.Drawing.Size(642, 24);
            this.mnu_TstProc.TabIndex = 0;
            this.mnu_TstProc.Text = "menuStrip1";
            // 
            // newToolStripMenuItem
            // 
            this.newToolStripMenuItem.Name = "newToolStripMenuItem";
            this.newToolStripMenuItem.Size = new System.Drawing.Size(40, 20);
            this.newToolStripMenuItem.Text = "New";
            this.newToolStripMenuItem.Click += new System.EventHandler(this.newToolStripMenuItem_Click);
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Size = new System.Drawing.Size(45, 20);
            this.openToolStripMenuItem.Text = "Open";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.Size = new System.Drawing.Size(43, 20);
            this.saveToolStripMenuItem.Text = "Save";
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // saveAsToolStripMenuItem
            // 
            this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
            this.saveAsToolStripMenuItem.Size = new System.Drawing.Size(58, 20);
            this.saveAsToolStripMenuItem.Text = "Save As";
            this.saveAsToolStripMenuItem.Click += new System.EventHandler(this.saveAsToolStripMenuItem_Click);
            // 
            // sc_TstProc
            // 
            this.sc_TstProc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sc_TstProc.Location = new System.Drawing.Point(0, 24);
            this.sc_TstProc.Name = "sc_TstProc";
            this.sc_TstProc.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // sc_TstProc.Panel1
            // 
            this.sc_TstProc.Panel1.Controls.Add(this.sc_Top);
            // 
            // sc_TstProc.Panel2
            // 
            this.sc_TstProc.Panel2.Controls.Add(this.sc_Bottom);
            this.sc_TstProc.Size = new System.Drawing.Size(642, 530);
            this.sc_TstProc.SplitterDistance = 181;
            this.sc_TstProc.TabIndex = 1;
            // 
            // sc_Top
            // 
            this.sc_Top.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sc_Top.Location = new System.Drawing.Point(0, 0);
            this.sc_Top.Name = "sc_Top";
            this.sc_Top.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // sc_Top.Panel1
            // 
            this.sc_Top.Panel1.Controls.Add(this.lbl_TestProcFilename);
            this.sc_Top.Panel1.Controls.Add(this.lbl_TestProcedureFilenamelbl);
            this.sc_Top.Panel1.Controls.Add(this.lbl_TestSetSettings);
            // 
            // sc_Top.Panel2
            // 
            this.sc_Top.Panel2.Controls.Add(this.sc_TstProcSteps);
            this.sc_Top.Size = new System.Drawing.Size(642, 181);
            this.sc_Top.SplitterDistance = 31;
            this.sc_Top.TabIndex = 1;
            // 
            // lbl_TestProcFilename
            // 
            this.lbl_TestProcFilename.AutoSize = true;
            this.lbl_TestProcFilename.Location = new System.Drawing.Point(63, 12);
            this.lbl_TestProcFilename.Name = "lbl_TestProcFilename";
            this.lbl_TestProcFilename.Size = new System.Drawing.Size(108, 13);
            this.lbl_TestProcFilename.TabIndex = 2;
            this.lbl_TestProcFilename.Text = "lbl_TestProcFilename";
            // 
            // lbl_TestProcedureFilenamelbl
            // 
            this.lbl_TestProcedureFilenamelbl.AutoSize = true;
            this.lbl_TestProcedureFilenamelbl.Location = new System.Drawing.Point(5, 12);
            this.lbl_TestProcedureFilenamelbl.Name = "lbl_TestProcedureFilenamelbl";
            this.lbl_TestProcedureFilenamelbl.Size = new System.Drawing.Size(52, 13);
            this.lbl_TestProcedureFilenamelbl.TabIndex = 1;
            this.lbl_TestProcedureFilenamelbl.Text = "Filename:";
            // 
            // lbl_TestSetSettings
            // 
            this.lbl_TestSetSettings.AutoSize = true;
            this.lbl_TestSetSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_TestSetSettings.Location = new System.Drawing.Point(395, 10);
            this.lbl_TestSetSettings.Name = "lbl_TestSetSettings";
            this.lbl_TestSetSettings.Size = new System.Drawing.Size(109, 16);
            this.lbl_TestSetSettings.TabIndex = 0;
            this.lbl_TestSetSettings.Text = "Test Set Settings";
            // 
            // sc_TstProcSteps
            // 
            this.sc_TstProcSteps.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sc_TstProcSteps.Location = new System.Drawing.Point(0, 0);
            this.sc_TstProcSteps.Name = "sc_TstProcSteps";
            // 
            // sc_TstProcSteps.Panel1
            // 
            this.sc_TstProcSteps.Panel1.Controls.Add(this.dgv_TstSteps);
            // 
            // sc_TstProcSteps.Panel2
            // 
            this.sc_TstProcSteps.Panel2.Controls.Add(this.dgv_Settings);
            this.sc_TstProcSteps.Size = new System.Drawing.Size(642, 146);
            this.sc_TstProcSteps.SplitterDistance = 284;
            this.sc_TstProcSteps.TabIndex = 1;
            // 
            // dgv_TstSteps
            // 
            this.dgv_TstSteps.AutoGenerateColumns = false;
            this.dgv_TstSteps.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_TstSteps.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.stepNoDataGridViewTextBoxColumn,
            this.nameDataGridViewTextBoxColumn});
            this.dgv_TstSteps.DataSource = this.testStepsBindingSource1;
            this.dgv_TstSteps.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_TstSteps.Location = new System.Drawing.Point(0, 0);
            this.dgv_TstSteps.Name = "dgv_TstSteps";
            this.dgv_TstSteps.Size = new System.Drawing.Size(284, 146);
            this.dgv_TstSteps.TabIndex = 0;
            this.dgv_TstSteps.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_TstSteps_CellEndEdit);
            this.dgv_TstSteps.RowLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_TstSteps_RowLeave);
            this.dgv_TstSteps.UserAddedRow += new System.Windows.Forms.DataGridViewRowEventHandler(this.dgv_TstSteps_UserAddedRow);
            this.dgv_TstSteps.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_TstSteps_RowEnter);
            this.dgv_TstSteps.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgv_TstSteps_CellBeginEdit);
            // 
            // stepNoDataGridViewTextBoxColumn
            // 
            this.stepNoDataGridViewTextBoxColumn.DataPropertyName = "StepNo";
            this.stepNoDataGridViewTextBoxColumn.HeaderText = "StepNo";
            this.stepNoDataGridViewTextBoxColumn.Name = "stepNoDataGridViewTextBoxColumn";
            // 
            // nameDataGridViewTextBoxColumn
            // 
            this.nameDataGridViewTextBoxColumn.DataPropertyName = "Name";
            this.nameDataGridViewTextBoxColumn.HeaderText = "Name";
            this.nameDataGridViewTextBoxColumn.Name = "nameDataGridViewTextBoxColumn";
            // 
            // testStepsBindingSource1
            // 
            this.testStepsBindingSource1.DataMember = "TestSteps";
            this.testStepsBindingSource1.DataSource = this.testProcedure;
            // 
            // testProcedure
            // 
            this.testProcedure.DataSetName = "TestProcedure";
            this.testProcedure.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // dgv_Settings
            // 
            this.dgv_Settings.AllowUserToAddRows = false;
            this.dgv_Settings.AutoGenerateColumns = false;
            this.dgv_Settings.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_Settings.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.settingNameDataGridViewTextBoxColumn,
            this.aDataGridViewTextBoxColumn,
            this.bDataGridViewTextBoxColumn,
            this.cDataGridViewTextBoxColumn,
            this.stepNoDataGridViewTextBoxColumn2});
            this.dgv_Settings.DataSource = this.testSetSettingsBindingSource;
            this.dgv_Settings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_Settings.Location = new System.Drawing.Point(0, 0);
            this.dgv_Settings.Name = "dgv_Settings";
            this.dgv_Settings.RowHeadersWidth = 25;
            this.dgv_Settings.Size = new System.Drawing.Size(354, 146);
            this.dgv_Settings.TabIndex = 0;
            // 
            // settingNameDataGridViewTextBoxColumn
            // 
            this.settingNameDataGridViewTextBoxColumn.DataPropertyName = "SettingName";
            this.settingNameDataGridViewTextBoxColumn.HeaderText = "SettingName";
            this.settingNameDataGridViewTextBoxColumn.Name = "settingNameDataGridViewTextBoxColumn";
            // 
            // aDataGridViewTextBoxColumn
            // 
            this.aDataGridViewTextBoxColumn.DataPropertyName = "A";
            this.aDataGridViewTextBoxColumn.HeaderText = "A";
            this.aDataGridViewTextBoxColumn.Name = "aDataGridViewTextBoxColumn";
            this.aDataGridViewTextBoxColumn.Width = 75;
            // 
            // bDataGridViewTextBoxColumn
            // 
            this.bDataGridViewTextBoxColumn.DataPropertyName = "B";
            this.bDataGridViewTextBoxColumn.HeaderText = "B";
            this.bDataGridViewTextBoxColumn.Name = "bDataGridViewTextBoxColumn";
            this.bDataGridViewTextBoxColumn.Width = 75;
            // 
            // cDataGridViewTextBoxColumn
            // 
            this.cDataGridViewTextBoxColumn.DataPropertyName = "C";
            this.cDataGridViewTextBoxColumn.HeaderText = "C";
            this.cDataGridViewTextBoxColumn.Name = "cDataGridViewTextBoxColumn";
            this.cDataGridViewTextBoxColumn.Width = 75;
            // 
            // stepNoDataGridViewTextBoxColumn2
            // 
            this.stepNoDataGridViewTextBoxColumn2.DataPropertyName = "StepNo";
            this.stepNoDataGridViewTextBoxColumn2.HeaderText = "StepNo";
            this.stepNoDataGridViewTextBoxColumn2.Name = "stepNoDataGridViewTextBoxColumn2";
            this.stepNoDataGridViewTextBoxColumn2.Visible = false;
            // 
            // testSetSettingsBindingSource
            // 
            this.testSetSettingsBindingSource.DataMember = "TestStepSettings";
            this.testSetSettingsBindingSource.DataSource = this.testProcedure;
            // 
            // sc_Bottom
            // 
            this.sc_Bottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sc_Bottom.Location = new System.Drawing.Point(0, 0);
            this.sc_Bottom.Name = "sc_Bottom";
            this.sc_Bottom.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // sc_Bottom.Panel1
            // 
            this.sc_Bottom.Panel1.Controls.Add(this.btn_CalculateExptected);
            // 
            // sc_Bottom.Panel2
            // 
            this.sc_Bottom.Panel2.Controls.Add(this.sc_TstProcTags);
            this.sc_Bottom.Size = new System.Drawing.Size(642, 345);
            this.sc_Bottom.SplitterDistance = 25;
            this.sc_Bottom.TabIndex = 1;
            // 
            // btn_CalculateExptected
            // 
            this.btn_CalculateExptected.Location = new System.Drawing.Point(513, 2);
            this.btn_CalculateExptected.Name = "btn_CalculateExptected";
            this.btn_CalculateExptected.Size = new System.Drawing.Size(120, 23);
            this.btn_CalculateExptected.TabIndex = 0;
            this.btn_CalculateExptected.Text = "Calculate Expected";
            this.btn_CalculateExptected.UseVisualStyleBackColor = true;
            // 
            // sc_TstProcTags
            // 
            this.sc_TstProcTags.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sc_TstProcTags.Location = new System.Drawing.Point(0, 0);
            this.sc_TstProcTags.Name = "sc_TstProcTags";
            // 
            // sc_TstProcTags.Panel1
            // 
            this.sc_TstProcTags.Panel1.Controls.Add(this.btn_RemoveQuantity);
            this.sc_TstProcTags.Panel1.Controls.Add(this.btn_AddQuantity);
            this.sc_TstProcTags.Panel1.Controls.Add(this.qs_TagSelect);
            // 
            // sc_TstProcTags.Panel2
            // 
            this.sc_TstProcTags.Panel2.Controls.Add(this.dgv_Tags);
            this.sc_TstProcTags.Size = new System.Drawing.Size(642, 316);
            this.sc_TstProcTags.SplitterDistance = 283;
            this.sc_TstProcTags.TabIndex = 0;
            // 
            // btn_RemoveQuantity
            // 
            this.btn_RemoveQuantity.Location = new System.Drawing.Point(243, 104);
            this.btn_RemoveQuantity.Name = "btn_RemoveQuantity";
            this.btn_RemoveQuantity.Size = new System.Drawing.Size(32, 22);
            this.btn_RemoveQuantity.TabIndex = 2;
            this.btn_RemoveQuantity.Text = "<";
            this.btn_RemoveQuantity.UseVisualStyleBackColor = true;
            // 
            // btn_AddQuantity
            // 
            this.btn_AddQuantity.Location = new System.Drawing.Point(243, 76);
            this.btn_AddQuantity.Name = "btn_AddQuantity";
            this.btn_AddQuantity.Size = new System.Drawing.Size(32, 22);
            this.btn_AddQuantity.TabIndex = 1;
            this.btn_AddQuantity.Text = ">";
            this.btn_AddQuantity.UseVisualStyleBackColor = true;
            this.btn_AddQuantity.Click += new System.EventHandler(this.btn_AddQuantity_Click);
            // 
            // dgv_Tags
            // 
            this.dgv_Tags.AllowUserToAddRows = false;
            this.dgv_Tags.AutoGenerateColumns = false;
            this.dgv_Tags.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_Tags.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.stepNoDataGridViewTextBoxColumn1,
            this.tagIDDataGridViewTextBoxColumn,
            this.expectedValueDataGridViewTextBoxColumn,
            this.passPctDataGridViewTextBoxColumn});
            this.dgv_Tags.DataSource = this.testStepMeasurementsBindingSource;
            this.dgv_Tags.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_Tags.Location = new System.Drawing.Point(0, 0);
            this.dgv_Tags.Name = "dgv_Tags";
            this.dgv_Tags.Size = new System.Drawing.Size(355, 316);
            this.dgv_Tags.TabIndex = 0;
            // 
            // stepNoDataGridViewTextBoxColumn1
            // 
            this.stepNoDataGridViewTextBoxColumn1.DataPropertyName = "StepNo";
            this.stepNoDataGridViewTextBoxColumn1.HeaderText = "StepNo";
            this.stepNoDataGridViewTextBoxColumn1.Name = "stepNoDataGridViewTextBoxColumn1";
            this.stepNoDataGridViewTextBoxColumn1.Visible = false;
            // 
            // tagIDDataGridViewTextBoxColumn
            // 
            this.tagIDDataGridViewTextBoxColumn.DataPropertyName = "TagID";
            this.tagIDDataGridViewTextBoxColumn.HeaderText = "TagID";
            this.tagIDDataGridViewTextBoxColumn.Name = "tagIDDataGridViewTextBoxColumn";
            // 
            // expectedValueDataGridViewTextBoxColumn
            // 
            this.expectedValueDataGridViewTextBoxColumn.DataPropertyName = "ExpectedValue";
            this.expectedValueDataGridViewTextBoxColumn.HeaderText = "ExpectedValue";
            this.expectedValueDataGridViewTextBoxColumn.Name = "expectedValueDataGridViewTextBoxColumn";
            // 
            // passPctDataGridViewTextBoxColumn
            // 
            this.passPctDataGridViewTextBoxColumn.DataPropertyName = "PassPct";
            this.passPctDataGridViewTextBoxColumn.HeaderText = "PassPct";
            this.passPctDataGridViewTextBoxColumn.Name = "passPctDataGridViewTextBoxColumn";
            // 
            // testStepMeasurementsBindingSource
            // 
            this.testStepMeasurementsBindingSource.DataMember = "TestStepMeasurements";
            this.testStepMeasurementsBindingSource.DataSource = this.testProcedure;
            // 
            // testStepsBindingSource
            // 
            this.testStepsBindingSource.DataMember = "TestSteps";
            this.testStepsBindingSource.DataSource = this.testProcedure;
            // 
            // qs_TagSelect
            // 
            this.qs_TagSelect.Filter = null;
            this.qs_TagSelect.Hierarchy = null;
            this.qs_TagSelect.Location = new System.Drawing.Point(0, 3);
            this.qs_TagSelect.Name = "qs_TagSelect";
            this.qs_TagSelect.Reg32 = 0;
            this.qs_TagSelect.Size = new System.Drawing.Size(234, 342);
            this.qs_TagSelect.TabIndex = 0;
            this.qs_TagSelect.TagTable = null;
            // 
            // TestProcedureEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.sc_TstProc);
            this.Controls.Add(this.mnu_TstProc);
            this.Name = "TestProcedureEdit";
            this.Size = new System.Drawing.Size(642, 554);
            this.mnu_TstProc.ResumeLayout(false);
            this.mnu_TstProc.PerformLayout();
            this.sc_TstProc.Panel1.ResumeLayout(false);
            this.sc_TstProc.Panel2.ResumeLayout(false);
            this.sc_TstProc.ResumeLayout(false);
            this.sc_Top.Panel1.ResumeLayout(false);
            this.sc_Top.Panel1.PerformLayout();
            this.sc_Top.Panel2.ResumeLayout(false);
            this.sc_Top.ResumeLayout(false);
            this.sc_TstProcSteps.Panel1.ResumeLayout(false);
            this.sc_TstProcSteps.Panel2.ResumeLayout(false);
            this.sc_TstProcSteps.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_TstSteps)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.testStepsBindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.testProcedure)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Settings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.testSetSettingsBindingSource)).EndInit();
            this.sc_Bottom.Panel1.ResumeLayout(false);
            this.sc_Bottom.Panel2.ResumeLayout(false);
            this.sc_Bottom.ResumeLayout(false);
            this.sc_TstProcTags.Panel1.ResumeLayout(false);
            this.sc_TstProcTags.Panel2.ResumeLayout(false);
            this.sc_TstProcTags.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Tags)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.testStepMeasurementsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.testStepsBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip mnu_TstProc;
        private System.Windows.Forms.ToolStripMenuItem newToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveAsToolStripMenuItem;
        private System.Windows.Forms.SplitContainer sc_TstProc;
        private System.Windows.Forms.BindingSource testStepsBindingSource;
        private TestProcedure testProcedure;
        private System.Windows.Forms.SplitContainer sc_TstProcTags;
        private NorvaZa.QtySelect qs_TagSelect;
        private System.Windows.Forms.DataGridView dgv_Tags;
        private System.Windows.Forms.DataGridViewTextBoxColumn stepNoDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn tagIDDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn expectedValueDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn passPctDataGridViewTextBoxColumn;
        private System.Windows.Forms.BindingSource testStepMeasurementsBindingSource;
        private System.Windows.Forms.BindingSource testSetSettingsBindingSource;
        private System.Windows.Forms.SplitContainer sc_Top;
        private System.Windows.Forms.Label lbl_TestProcFilename;
        private System.Windows.Forms.Label lbl_TestProcedureFilenamelbl;
        private System.Windows.Forms.Label lbl_TestSetSettings;
        private System.Windows.Forms.SplitContainer sc_TstProcSteps;
        private System.Windows.Forms.DataGridView dgv_Settings;
        private System.Windows.Forms.DataGridViewTextBoxColumn settingNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn aDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn bDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn cDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn stepNoDataGridViewTextBoxColumn2;
        private System.Windows.Forms.SplitContainer sc_Bottom;
        private System.Windows.Forms.Button btn_CalculateExptected;
        private System.Windows.Forms.Button btn_RemoveQuantity;
        private System.Windows.Forms.Button btn_AddQuantity;
        private System.Windows.Forms.DataGridView dgv_TstSteps;
        private System.Windows.Forms.DataGridViewTextBoxColumn stepNoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
        private System.Windows.Forms.BindingSource testStepsBindingSource1;
    }
}
