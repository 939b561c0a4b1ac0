namespace NorvaZa
{
    partial class MonitorValuesInverter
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

        private void InitializeComponent()
        {
            this.tabs_MonitorPages = new System.Windows.Forms.TabControl();
            this.tab_Instantaneous = new System.Windows.Forms.TabPage();
            this.tab_Minimum = new System.Windows.Forms.TabPage();
            this.tab_Maximum = new System.Windows.Forms.TabPage();
            this.tab_DemandEnergy = new System.Windows.Forms.TabPage();
            this.tab_Identification = new System.Windows.Forms.TabPage();
            this.uc_BasicValues = new NorvaZa.BasicValuesInverter();
            this.uc_MinValues = new NorvaZa.BasicValuesInverter();
            this.uc_MaxValues = new NorvaZa.BasicValuesInverter();
            this.uc_demandEnergyValues = new NorvaZa.DemandEnergyValuesInverter();
            NorvaZa.Identification uc_Identification = new NorvaZa.Identification();
            this.tabs_MonitorPages.SuspendLayout();
            this.tab_Instantaneous.SuspendLayout();
            this.tab_Minimum.SuspendLayout();
            this.tab_Maximum.SuspendLayout();
            this.tab_DemandEnergy.SuspendLayout();
            this.tab_Identification.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabs_MonitorPages
            // 
            this.tabs_MonitorPages.BackColor = global::NorvaZa.Properties.Settings.Default.Background;
            this.tabs_MonitorPages.Controls.Add(this.tab_Instantaneous);
            this.tabs_MonitorPages.Controls.Add(this.tab_Minimum);
            this.tabs_MonitorPages.Controls.Add(this.tab_Maximum);
            this.tabs_MonitorPages.Controls.Add(this.tab_DemandEnergy);
            this.tabs_MonitorPages.Controls.Add(this.tab_Identification);
            this.tabs_MonitorPages.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::NorvaZa.Properties.Settings.Default, "Background", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.tabs_MonitorPages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabs_MonitorPages.Location = new System.Drawing.Point(0, 0);
            this.tabs_MonitorPages.Margin = new System.Windows.Forms.Padding(0);
            this.tabs_MonitorPages.Name = "tabs_MonitorPages";
            this.tabs_MonitorPages.Padding = new System.Drawing.Point(0, 0);
            this.tabs_MonitorPages.SelectedIndex = 0;
            this.tabs_MonitorPages.Size = new System.Drawing.Size(896, 618);
            this.tabs_MonitorPages.TabIndex = 0;
            this.tabs_MonitorPages.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabs_MonitorPages_Selecting);
            this.tabs_MonitorPages.Selected += new System.Windows.Forms.TabControlEventHandler(this.tabs_MonitorPages_Selected);
            // 
            // tab_Instantaneous
            // 
            this.tab_Instantaneous.BackColor = global::NorvaZa.Properties.Settings.Default.Background;
            this.tab_Instantaneous.Controls.Add(this.uc_BasicValues);
            this.tab_Instantaneous.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::NorvaZa.Properties.Settings.Default, "Background", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.tab_Instantaneous.Location = new System.Drawing.Point(4, 22);
            this.tab_Instantaneous.Name = "tab_Instantaneous";
            this.tab_Instantaneous.Size = new System.Drawing.Size(888, 592);
            this.tab_Instantaneous.TabIndex = 0;
            this.tab_Instantaneous.Text = "Instantaneous";
            this.tab_Instantaneous.UseVisualStyleBackColor = true;
            // 
            // tab_Minimum
            // 
            this.tab_Minimum.BackColor = global::NorvaZa.Properties.Settings.Default.Background;
            this.tab_Minimum.Controls.Add(this.uc_MinValues);
            this.tab_Minimum.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::NorvaZa.Properties.Settings.Default, "Background", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.tab_Minimum.Location = new System.Drawing.Point(4, 22);
            this.tab_Minimum.Name = "tab_Minimum";
            this.tab_Minimum.Size = new System.Drawing.Size(732, 592);
            this.tab_Minimum.TabIndex = 1;
            this.tab_Minimum.Text = "Minimum";
            this.tab_Minimum.UseVisualStyleBackColor = true;
            // 
            // tab_Maximum
            // 
            this.tab_Maximum.BackColor = global::NorvaZa.Properties.Settings.Default.Background;
            this.tab_Maximum.Controls.Add(this.uc_MaxValues);
            this.tab_Maximum.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::NorvaZa.Properties.Settings.Default, "Background", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.tab_Maximum.Location = new System.Drawing.Point(4, 22);
            this.tab_Maximum.Name = "tab_Maximum";
            this.tab_Maximum.Size = new System.Drawing.Size(732, 592);
            this.tab_Maximum.TabIndex = 2;
            this.tab_Maximum.Text = "Maximum";
            this.tab_Maximum.UseVisualStyleBackColor = true;
            // 
            // tab_DemandEnergy
            // 
            this.tab_DemandEnergy.BackColor = System.Drawing.Color.Transparent;
            this.tab_DemandEnergy.Controls.Add(this.uc_demandEnergyValues);
            this.tab_DemandEnergy.Location = new System.Drawing.Point(4, 22);
            this.tab_DemandEnergy.Name = "tab_DemandEnergy";
            this.tab_DemandEnergy.Size = new System.Drawing.Size(732, 592);
            this.tab_DemandEnergy.TabIndex = 3;
            this.tab_DemandEnergy.Text = "Demand/Energy";
            this.tab_DemandEnergy.UseVisualStyleBackColor = true;
            // 
            // tab_Identification
            // 
            this.tab_Identification.BackColor = System.Drawing.Color.Transparent;
            this.tab_Identification.Controls.Add(uc_Identification);
            this.tab_Identification.Location = new System.Drawing.Point(4, 22);
            this.tab_Identification.Name = "tab_Identification";
            this.tab_Identification.Size = new System.Drawing.Size(732, 592);
            this.tab_Identification.TabIndex = 4;
            this.tab_Identification.Text = "Identification";
            this.tab_Identification.UseVisualStyleBackColor = true;
            // 
            // uc_BasicValues
            // 
            this.uc_BasicValues.AutoScroll = true;
            this.uc_BasicValues.AutoSize = true;
            this.uc_BasicValues.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.uc_BasicValues.BackColor = System.Drawing.SystemColors.Control;
            this.uc_BasicValues.DataLoggingEnabled = false;
            this.uc_BasicValues.Demand_Visible = false;
            this.uc_BasicValues.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uc_BasicValues.Dtsdata = null;
            this.uc_BasicValues.Location = new System.Drawing.Point(0, 0);
            this.uc_BasicValues.Margin = new System.Windows.Forms.Padding(0);
            this.uc_BasicValues.Name = "uc_BasicValues";
            this.uc_BasicValues.Reset_Visible = false;
            this.uc_BasicValues.Size = new System.Drawing.Size(888, 592);
            this.uc_BasicValues.TabIndex = 0;
            this.uc_BasicValues.Load += new System.EventHandler(this.uc_BasicValues_Load);
            // 
            // uc_MinValues
            // 
            this.uc_MinValues.AutoScroll = true;
            this.uc_MinValues.AutoSize = true;
            this.uc_MinValues.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.uc_MinValues.BackColor = global::NorvaZa.Properties.Settings.Default.Background;
            this.uc_MinValues.DataLoggingEnabled = false;
            this.uc_MinValues.Demand_Visible = false;
            this.uc_MinValues.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uc_MinValues.Dtsdata = null;
            this.uc_MinValues.Location = new System.Drawing.Point(0, 0);
            this.uc_MinValues.Margin = new System.Windows.Forms.Padding(0);
            this.uc_MinValues.Name = "uc_MinValues";
            this.uc_MinValues.Reset_Visible = false;
            this.uc_MinValues.Size = new System.Drawing.Size(732, 592);
            this.uc_MinValues.TabIndex = 0;
            // 
            // uc_MaxValues
            // 
            this.uc_MaxValues.AutoScroll = true;
            this.uc_MaxValues.AutoSize = true;
            this.uc_MaxValues.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.uc_MaxValues.BackColor = global::NorvaZa.Properties.Settings.Default.Background;
            this.uc_MaxValues.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::NorvaZa.Properties.Settings.Default, "Background", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.uc_MaxValues.DataLoggingEnabled = false;
            this.uc_MaxValues.Demand_Visible = false;
            this.uc_MaxValues.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uc_MaxValues.Dtsdata = null;
            this.uc_MaxValues.Location = new System.Drawing.Point(0, 0);
            this.uc_MaxValues.Margin = new System.Windows.Forms.Padding(0);
            this.uc_MaxValues.Name = "uc_MaxValues";
            this.uc_MaxValues.Reset_Visible = false;
            this.uc_MaxValues.Size = new System.Drawing.Size(732, 592);
            this.uc_MaxValues.TabIndex = 0;
            // 
            // uc_demandEnergyValues
            // 
            this.uc_demandEnergyValues.AutoScroll = true;
            this.uc_demandEnergyValues.BackColor = System.Drawing.SystemColors.Control;
            this.uc_demandEnergyValues.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uc_demandEnergyValues.Dtsdata = null;
            this.uc_demandEnergyValues.Location = new System.Drawing.Point(0, 0);
            this.uc_demandEnergyValues.Name = "uc_demandEnergyValues";
            this.uc_demandEnergyValues.ResetEnegiesVisible = false;
            this.uc_demandEnergyValues.Size = new System.Drawing.Size(732, 592);
            this.uc_demandEnergyValues.TabIndex = 0;
            // 
            // uc_Identification
            // 
            uc_Identification.BackColor = System.Drawing.SystemColors.Control;
            uc_Identification.Dock = System.Windows.Forms.DockStyle.Fill;
            uc_Identification.Dtsdata = null;
            uc_Identification.Factory = false;
            uc_Identification.Location = new System.Drawing.Point(0, 0);
            uc_Identification.Name = "uc_identification";
            uc_Identification.Size = new System.Drawing.Size(732, 592);
            uc_Identification.TabIndex = 0;
            // 
            // MonitorValuesInverter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = global::NorvaZa.Properties.Settings.Default.Background;
            this.Controls.Add(this.tabs_MonitorPages);
            this.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::NorvaZa.Properties.Settings.Default, "Background", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "MonitorValuesInverter";
            this.Size = new System.Drawing.Size(896, 618);
            this.Load += new System.EventHandler(this.MonitorValues_Load);
            this.Enter += new System.EventHandler(this.MonitorValuesInverter_Enter);
            this.tabs_MonitorPages.ResumeLayout(false);
            this.tab_Instantaneous.ResumeLayout(false);
            this.tab_Instantaneous.PerformLayout();
            this.tab_Minimum.ResumeLayout(false);
            this.tab_Minimum.PerformLayout();
            this.tab_Maximum.ResumeLayout(false);
            this.tab_Maximum.PerformLayout();
            this.tab_DemandEnergy.ResumeLayout(false);
            this.tab_Identification.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabs_MonitorPages;
        private System.Windows.Forms.TabPage tab_Instantaneous;
        private System.Windows.Forms.TabPage tab_Minimum;
        private BasicValuesInverter uc_BasicValues;
        private System.Windows.Forms.TabPage tab_Maximum;
        private System.Windows.Forms.TabPage tab_DemandEnergy;
        private BasicValuesInverter uc_MinValues;
        private BasicValuesInverter uc_MaxValues;
        private DemandEnergyValuesInverter uc_demandEnergyValues;
        private System.Windows.Forms.TabPage tab_Identification;
    }
}
