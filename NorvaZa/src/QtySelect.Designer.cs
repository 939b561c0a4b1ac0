namespace NorvaZa
{
    partial class QtySelect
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
            this.tv_Tags = new System.Windows.Forms.TreeView();
            this.il_Nodes = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // tv_Tags
            // 
            this.tv_Tags.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tv_Tags.HideSelection = false;
            this.tv_Tags.ImageIndex = 0;
            this.tv_Tags.ImageList = this.il_Nodes;
            this.tv_Tags.Location = new System.Drawing.Point(0, 0);
            this.tv_Tags.Name = "tv_Tags";
            this.tv_Tags.SelectedImageIndex = 1;
            this.tv_Tags.Size = new System.Drawing.Size(234, 342);
            this.tv_Tags.TabIndex = 0;
            this.tv_Tags.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tv_Tags_AfterSelect);
            // 
            // il_Nodes
            // 
            this.il_Nodes.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.il_Nodes.ImageSize = new System.Drawing.Size(16, 16);
            this.il_Nodes.Images.Add(global::NorvaZa.Properties.Resources.NodeNotSelected);
            this.il_Nodes.Images.Add(global::NorvaZa.Properties.Resources.NodeSelected);
            // 
            // QtySelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tv_Tags);
            this.Name = "QtySelect";
            this.Size = new System.Drawing.Size(234, 342);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TreeView tv_Tags;
        private System.Windows.Forms.ImageList il_Nodes;
    }
}
