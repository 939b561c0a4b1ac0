namespace NorvaZa
{
    partial class QuantitySelect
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
            this.cb_quantity = new System.Windows.Forms.ComboBox();
            this.cb_Instance = new System.Windows.Forms.ComboBox();
            this.lbl_IODescription = new System.Windows.Forms.Label();
            this.cb_subgroup = new System.Windows.Forms.ComboBox();
            this.lbl_SubGroup = new System.Windows.Forms.Label();
            this.lbl_Quantity = new System.Windows.Forms.Label();
            this.lbl_Instance = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // cb_quantity
            // 
            this.cb_quantity.FormattingEnabled = true;
            this.cb_quantity.Location = new System.Drawing.Point(94, 17);
            this.cb_quantity.Name = "cb_quantity";
            this.cb_quantity.Size = new System.Drawing.Size(192, 21);
            this.cb_quantity.Sorted = true;
            this.cb_quantity.TabIndex = 0;
            this.cb_quantity.SelectedIndexChanged += new System.EventHandler(this.cb_quantity_SelectedIndexChanged);
            // 
            // cb_Instance
            // 
            this.cb_Instance.FormattingEnabled = true;
            this.cb_Instance.Location = new System.Drawing.Point(95, 69);
            this.cb_Instance.Name = "cb_Instance";
            this.cb_Instance.Size = new System.Drawing.Size(121, 21);
            this.cb_Instance.TabIndex = 1;
            this.cb_Instance.SelectedIndexChanged += new System.EventHandler(this.cb_Instance_SelectedIndexChanged);
            // 
            // lbl_IODescription
            // 
            this.lbl_IODescription.AutoSize = true;
            this.lbl_IODescription.Location = new System.Drawing.Point(1, 2);
            this.lbl_IODescription.Name = "lbl_IODescription";
            this.lbl_IODescription.Size = new System.Drawing.Size(0, 13);
            this.lbl_IODescription.TabIndex = 2;
            // 
            // cb_subgroup
            // 
            this.cb_subgroup.FormattingEnabled = true;
            this.cb_subgroup.Location = new System.Drawing.Point(95, 42);
            this.cb_subgroup.Name = "cb_subgroup";
            this.cb_subgroup.Size = new System.Drawing.Size(121, 21);
            this.cb_subgroup.TabIndex = 3;
            this.cb_subgroup.SelectedIndexChanged += new System.EventHandler(this.cb_subgroup_SelectedIndexChanged);
            // 
            // lbl_SubGroup
            // 
            this.lbl_SubGroup.AutoSize = true;
            this.lbl_SubGroup.Location = new System.Drawing.Point(17, 46);
            this.lbl_SubGroup.Name = "lbl_SubGroup";
            this.lbl_SubGroup.Size = new System.Drawing.Size(76, 13);
            this.lbl_SubGroup.TabIndex = 4;
            this.lbl_SubGroup.Text = "Quantity Type:";
            // 
            // lbl_Quantity
            // 
            this.lbl_Quantity.AutoSize = true;
            this.lbl_Quantity.Location = new System.Drawing.Point(43, 20);
            this.lbl_Quantity.Name = "lbl_Quantity";
            this.lbl_Quantity.Size = new System.Drawing.Size(49, 13);
            this.lbl_Quantity.TabIndex = 5;
            this.lbl_Quantity.Text = "Quantity:";
            // 
            // lbl_Instance
            // 
            this.lbl_Instance.AutoSize = true;
            this.lbl_Instance.Location = new System.Drawing.Point(0, 73);
            this.lbl_Instance.Name = "lbl_Instance";
            this.lbl_Instance.Size = new System.Drawing.Size(93, 13);
            this.lbl_Instance.TabIndex = 6;
            this.lbl_Instance.Text = "Quantity Instance:";
            // 
            // QuantitySelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lbl_Instance);
            this.Controls.Add(this.lbl_Quantity);
            this.Controls.Add(this.lbl_SubGroup);
            this.Controls.Add(this.cb_subgroup);
            this.Controls.Add(this.lbl_IODescription);
            this.Controls.Add(this.cb_Instance);
            this.Controls.Add(this.cb_quantity);
            this.Name = "QuantitySelect";
            this.Size = new System.Drawing.Size(298, 97);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox cb_quantity;
        private System.Windows.Forms.ComboBox cb_Instance;
        private System.Windows.Forms.Label lbl_IODescription;
        private System.Windows.Forms.ComboBox cb_subgroup;
        private System.Windows.Forms.Label lbl_SubGroup;
        private System.Windows.Forms.Label lbl_Quantity;
        private System.Windows.Forms.Label lbl_Instance;
    }
}
