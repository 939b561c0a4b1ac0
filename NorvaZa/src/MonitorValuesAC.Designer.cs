namespace NorvaZa
{
    partial class MonitorValuesAC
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
            this.tabs_MonitorPages = new System.Windows.Forms.TabControl();
            this.tab_Instantaneous = new System.Windows.Forms.TabPage();
            this.uc_BasicValues = new NorvaZa.BasicValuesAC();
            this.tab_Minimum = new System.Windows.Forms.TabPage();
            this.uc_MinValues = new NorvaZa.BasicValuesAC();
            this.tab_Maximum = new System.Windows.Forms.TabPage();
            this.uc_MaxValues = new NorvaZa.BasicValuesAC();
            this.tab_DemandEnergy = new System.Windows.Forms.TabPage();
            this.uc_demandEnergyValues = new NorvaZa.DemandEnergyValuesAC();
            this.tab_Identification = new System.Windows.Forms.TabPage();
            this.tab_DigitalInputs = new System.Windows.Forms.TabPage();
            this.DigitalInputsUserControl = new NorvaZa.DigitalInputsMonitor();
            NorvaZa.Identification uc_identification = new NorvaZa.Identification();
            this.tabs_MonitorPages.SuspendLayout();
            this.tab_Instantaneous.SuspendLayout();
            this.tab_Minimum.SuspendLayout();
            this.tab_Maximum.SuspendLayout();
            this.tab_DemandEnergy.SuspendLayout();
            this.tab_Identification.SuspendLayout();
            this.tab_DigitalInputs.SuspendLayout();
            this.SuspendLayout();
            // 
            // uc_identification
            // 
            uc_identification.BackColor = System.Drawing.SystemColors.Control;
            uc_identification.Dock = System.Windows.Forms.DockStyle.Fill;
            uc_identification.Dtsdata = null;
            uc_identification.Factory = false;
            uc_identification.Location = new System.Drawing.Point(0, 0);
            uc_identification.Name = "uc_identification";
            uc_identification.Size = new System.Drawing.Size(732, 592);
            uc_identification.TabIndex = 0;
            // 
            // tabs_MonitorPages
            // 
            this.tabs_MonitorPages.BackColor = global::NorvaZa.Properties.Settings.Default.Background;
            this.tabs_MonitorPages.Controls.Add(this.tab_Instantaneous);
            this.tabs_MonitorPages.Controls.Add(this.tab_Minimum);
            this.tabs_MonitorPages.Controls.Add(this.tab_Maximum);
            this.tabs_MonitorPages.Controls.Add(this.tab_DemandEnergy);
            this.tabs_MonitorPages.Controls.Add(this.tab_DigitalInputs);
            this.tabs_MonitorPages.Controls.Add(this.tab_Identification);
            this.tabs_MonitorPages.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::NorvaZa.Properties.Settings.Default, "Background", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.tabs_MonitorPages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabs_MonitorPages.Location = new System.Drawing.Point(0, 0);
            this.tabs_MonitorPages.Margin = new System.Windows.Forms.Padding(0);
            this.tabs_MonitorPages.Name = "tabs_MonitorPages";
            this.tabs_MonitorPages.Padding = new System.Drawing.Point(0, 0);
            this.tabs_MonitorPages.SelectedIndex = 0;
            this.tabs_MonitorPages.Size = new System.Drawing.Size(740, 618);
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
            this.tab_Instantaneous.Size = new System.Drawing.Size(732, 592);
            this.tab_Instantaneous.TabIndex = 0;
            this.tab_Instantaneous.Text = "Instantaneous";
            this.tab_Instantaneous.UseVisualStyleBackColor = true;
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
            this.uc_BasicValues.Size = new System.Drawing.Size(732, 592);
            this.uc_BasicValues.TabIndex = 0;
            this.uc_BasicValues.Load += new System.EventHandler(this.uc_BasicValues_Load);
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
            // tab_Identification
            // 
            this.tab_Identification.BackColor = System.Drawing.Color.Transparent;
            this.tab_Identification.Controls.Add(uc_identification);
            this.tab_Identification.Location = new System.Drawing.Point(4, 22);
            this.tab_Identification.Name = "tab_Identification";
            this.tab_Identification.Size = new System.Drawing.Size(732, 592);
            this.tab_Identification.TabIndex = 4;
            this.tab_Identification.Text = "Identification";
            this.tab_Identification.UseVisualStyleBackColor = true;
            // 
            // tab_DigitalInputs
            // 
            this.tab_DigitalInputs.BackColor = System.Drawing.SystemColors.Control;
            this.tab_DigitalInputs.Controls.Add(this.DigitalInputsUserControl);
            this.tab_DigitalInputs.Location = new System.Drawing.Point(4, 22);
            this.tab_DigitalInputs.Name = "tab_DigitalInputs";
            this.tab_DigitalInputs.Padding = new System.Windows.Forms.Padding(3);
            this.tab_DigitalInputs.Size = new System.Drawing.Size(732, 592);
            this.tab_DigitalInputs.TabIndex = 5;
            this.tab_DigitalInputs.Text = "Digital Inputs";
            // 
            // DigitalInputsUserControl
            // 
            this.DigitalInputsUserControl.Dtsdata = null;
            this.DigitalInputsUserControl.Location = new System.Drawing.Point(6, 6);
            this.DigitalInputsUserControl.Name = "DigitalInputsUserControl";
            this.DigitalInputsUserControl.Size = new System.Drawing.Size(501, 544);
            this.DigitalInputsUserControl.TabIndex = 0;
            // 
            // MonitorValuesAC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = global::NorvaZa.Properties.Settings.Default.Background;
            this.Controls.Add(this.tabs_MonitorPages);
            this.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::NorvaZa.Properties.Settings.Default, "Background", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "MonitorValuesAC";
            this.Size = new System.Drawing.Size(740, 618);
            this.Load += new System.EventHandler(this.MonitorValues_Load);
            this.Enter += new System.EventHandler(this.MonitorValuesAC_Enter);
            this.tabs_MonitorPages.ResumeLayout(false);
            this.tab_Instantaneous.ResumeLayout(false);
            this.tab_Instantaneous.PerformLayout();
            this.tab_Minimum.ResumeLayout(false);
            this.tab_Minimum.PerformLayout();
            this.tab_Maximum.ResumeLayout(false);
            this.tab_Maximum.PerformLayout();
            this.tab_DemandEnergy.ResumeLayout(false);
            this.tab_Identification.ResumeLayout(false);
            this.tab_DigitalInputs.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TabControl tabs_MonitorPages;
        private System.Windows.Forms.TabPage tab_Instantaneous;
        private System.Windows.Forms.TabPage tab_Minimum;
        private BasicValuesAC uc_BasicValues;
        private System.Windows.Forms.TabPage tab_Maximum;
        private System.Windows.Forms.TabPage tab_DemandEnergy;
        private BasicValuesAC uc_MinValues;
        private BasicValuesAC uc_MaxValues;
        private DemandEnergyValuesAC uc_demandEnergyValues;
        private System.Windows.Forms.TabPage tab_Identification;
        private System.Windows.Forms.TabPage tab_DigitalInputs;
        private DigitalInputsMonitor DigitalInputsUserControl;
    }
}
