/*
 * A WinForms user control that lays out two labelled text boxes, one for a pickup value and one
 * for a dropout value. The constructor builds them through InitializeComponent, and Dispose
 * releases the designer container.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace NorvaZa
{
    public class ConfigureThreshold : UserControl
    {
        /// <summary>
        /// InitializeComponent never assigns this, so it stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label lbl_Pickup;
        private System.Windows.Forms.Label lbl_Dropout;
        /// <summary>
        /// Text is held as typed; nothing here parses or validates it.
        /// </summary>
        private System.Windows.Forms.TextBox tb_Pickup;
        private System.Windows.Forms.TextBox tb_Dropout;

        

        public ConfigureThreshold()
        {
            InitializeComponent();
        }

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
            this.lbl_Pickup = new System.Windows.Forms.Label();
            this.lbl_Dropout = new System.Windows.Forms.Label();
            this.tb_Pickup = new System.Windows.Forms.TextBox();
            this.tb_Dropout = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // lbl_Pickup
            // 
            this.lbl_Pickup.AutoSize = true;
            this.lbl_Pickup.Location = new System.Drawing.Point(4, 3);
            this.lbl_Pickup.Name = "lbl_Pickup";
            this.lbl_Pickup.Size = new System.Drawing.Size(43, 13);
            this.lbl_Pickup.TabIndex = 0;
            this.lbl_Pickup.Text = "Pickup:";
            // 
            // lbl_Dropout
            // 
            this.lbl_Dropout.AutoSize = true;
            this.lbl_Dropout.Location = new System.Drawing.Point(1, 24);
            this.lbl_Dropout.Name = "lbl_Dropout";
            this.lbl_Dropout.Size = new System.Drawing.Size(48, 13);
            this.lbl_Dropout.TabIndex = 1;
            this.lbl_Dropout.Text = "Dropout:";
            // 
            // tb_Pickup
            // 
            this.tb_Pickup.Location = new System.Drawing.Point(49, 0);
            this.tb_Pickup.Name = "tb_Pickup";
            this.tb_Pickup.Size = new System.Drawing.Size(100, 20);
            this.tb_Pickup.TabIndex = 2;
            // 
            // tb_Dropout
            // 
            this.tb_Dropout.Location = new System.Drawing.Point(49, 21);
            this.tb_Dropout.Name = "tb_Dropout";
            this.tb_Dropout.Size = new System.Drawing.Size(100, 20);
            this.tb_Dropout.TabIndex = 3;
            // 
            // ConfigureThreshold
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tb_Dropout);
            this.Controls.Add(this.tb_Pickup);
            this.Controls.Add(this.lbl_Dropout);
            this.Controls.Add(this.lbl_Pickup);
            this.Name = "ConfigureThreshold";
            this.Size = new System.Drawing.Size(253, 52);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
 }
