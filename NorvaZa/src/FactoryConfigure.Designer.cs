namespace NorvaZa
{
    partial class FactoryConfigure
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
            this.tc_FactoryConfigurePages = new System.Windows.Forms.TabControl();
            this.tab_Identification = new System.Windows.Forms.TabPage();
            this.ctl_Identification = new NorvaZa.FactorySetup();
            this.tab_IO = new System.Windows.Forms.TabPage();
            this.ctl_factoryIOM100 = new NorvaZa.FactoryIOM100();
            this.tc_FactoryConfigurePages.SuspendLayout();
            this.tab_Identification.SuspendLayout();
            this.tab_IO.SuspendLayout();
            this.SuspendLayout();
            // 
            // tc_FactoryConfigurePages
            // 
            this.tc_FactoryConfigurePages.Controls.Add(this.tab_Identification);
            this.tc_FactoryConfigurePages.Controls.Add(this.tab_IO);
            this.tc_FactoryConfigurePages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tc_FactoryConfigurePages.Location = new System.Drawing.Point(0, 0);
            this.tc_FactoryConfigurePages.Margin = new System.Windows.Forms.Padding(0);
            this.tc_FactoryConfigurePages.Name = "tc_FactoryConfigurePages";
            this.tc_FactoryConfigurePages.Padding = new System.Drawing.Point(0, 0);
            this.tc_FactoryConfigurePages.SelectedIndex = 0;
            this.tc_FactoryConfigurePages.Size = new System.Drawing.Size(695, 441);
            this.tc_FactoryConfigurePages.TabIndex = 0;
            // 
            // tab_Identification
            // 
            this.tab_Identification.Controls.Add(this.ctl_Identification);
            this.tab_Identification.Location = new System.Drawing.Point(4, 22);
            this.tab_Identification.Name = "tab_Identification";
            this.tab_Identification.Size = new System.Drawing.Size(687, 415);
            this.tab_Identification.TabIndex = 0;
            this.tab_Identification.Text = "Identification";
            this.tab_Identification.UseVisualStyleBackColor = true;
            // 
            // ctl_Identification
            // 
            this.ctl_Identification.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ctl_Identification.BackColor = global::NorvaZa.Properties.Settings.Default.Background;
            this.ctl_Identification.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::NorvaZa.Properties.Settings.Default, "Background", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.ctl_Identification.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctl_Identification.Dts305 = null;
            this.ctl_Identification.Location = new System.Drawing.Point(0, 0);
            this.ctl_Identification.Margin = new System.Windows.Forms.Padding(0);
            this.ctl_Identification.Name = "ctl_Identification";
            this.ctl_Identification.Size = new System.Drawing.Size(687, 415);
            this.ctl_Identification.TabIndex = 0;
            this.ctl_Identification.Load += new System.EventHandler(this.ctl_Identification_Load);
            // 
            // tab_IO
            // 
            this.tab_IO.Controls.Add(this.ctl_factoryIOM100);
            this.tab_IO.Location = new System.Drawing.Point(4, 22);
            this.tab_IO.Name = "tab_IO";
            this.tab_IO.Size = new System.Drawing.Size(687, 415);
            this.tab_IO.TabIndex = 1;
            this.tab_IO.Text = "Input / Output";
            this.tab_IO.UseVisualStyleBackColor = true;
            // 
            // ctl_factoryIOM100
            // 
            this.ctl_factoryIOM100.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ctl_factoryIOM100.BackColor = global::NorvaZa.Properties.Settings.Default.Background;
            this.ctl_factoryIOM100.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::NorvaZa.Properties.Settings.Default, "Background", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.ctl_factoryIOM100.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctl_factoryIOM100.Dts305 = null;
            this.ctl_factoryIOM100.Location = new System.Drawing.Point(0, 0);
            this.ctl_factoryIOM100.Name = "ctl_factoryIOM100";
            this.ctl_factoryIOM100.Size = new System.Drawing.Size(687, 415);
            this.ctl_factoryIOM100.TabIndex = 0;
            this.ctl_factoryIOM100.Load += new System.EventHandler(this.ctl_factoryIOM100_Load);
            // 
            // FactoryConfigure
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = global::NorvaZa.Properties.Settings.Default.Background;
            this.Controls.Add(this.tc_FactoryConfigurePages);
            this.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", global::NorvaZa.Properties.Settings.Default, "Background", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.Name = "FactoryConfigure";
            this.Size = new System.Drawing.Size(695, 441);
            this.tc_FactoryConfigurePages.ResumeLayout(false);
            this.tab_Identification.ResumeLayout(false);
            this.tab_IO.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tc_FactoryConfigurePages;
        private System.Windows.Forms.TabPage tab_Identification;
        private System.Windows.Forms.TabPage tab_IO;
        private FactoryIOM100 ctl_factoryIOM100;
        private FactorySetup ctl_Identification;
    }
}
