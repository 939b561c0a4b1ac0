/*
 * A WinForms user control that lays out a fixed grid of 32 black value labels with lime text, in
 * eight rows of four. Each row has a caption to its left giving its number range, such as "1-4:",
 * and one more label sits at the lower right. The constructor only calls InitializeComponent,
 * which creates, styles, positions and adds every label. Each value label starts out showing its
 * own name as text.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ModbusCommon;
using RALMEDEXCommon;

namespace NorvaZa
{
  public class Diagnostics : UserControl
  {
    public Diagnostics()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Layout is suspended while all 41 labels are configured and added, so that ResumeLayout and
    /// PerformLayout at the end lay out the control once rather than after each change.
    /// </summary>
    private void InitializeComponent() {
      this.lbl_diag1 = new System.Windows.Forms.Label();
      this.lbl_diag2 = new System.Windows.Forms.Label();
      this.lbl_diag3 = new System.Windows.Forms.Label();
      this.lbl_diag4 = new System.Windows.Forms.Label();
      this.lbl_1_4 = new System.Windows.Forms.Label();
      this.lbl_diag5 = new System.Windows.Forms.Label();
      this.lbl_diag6 = new System.Windows.Forms.Label();
      this.lbl_diag7 = new System.Windows.Forms.Label();
      this.lbl_diag8 = new System.Windows.Forms.Label();
      this.lbl_5_8 = new System.Windows.Forms.Label();
      this.lbl_diag9 = new System.Windows.Forms.Label();
      this.lbl_diag10 = new System.Windows.Forms.Label();
      this.lbl_diag11 = new System.Windows.Forms.Label();
      this.lbl_diag12 = new System.Windows.Forms.Label();
      this.lbl_9_12 = new System.Windows.Forms.Label();
      this.lbl_diag13 = new System.Windows.Forms.Label();
      this.lbl_diag14 = new System.Windows.Forms.Label();
      this.lbl_diag15 = new System.Windows.Forms.Label();
      this.lbl_diag16 = new System.Windows.Forms.Label();
      this.lbl_13_16 = new System.Windows.Forms.Label();
      this.lbl_diag17 = new System.Windows.Forms.Label();
      this.lbl_diag18 = new System.Windows.Forms.Label();
      this.lbl_diag19 = new System.Windows.Forms.Label();
      this.lbl_diag20 = new System.Windows.Forms.Label();
      this.lbl_17_20 = new System.Windows.Forms.Label();
      this.lbl_diag21 = new System.Windows.Forms.Label();
      this.lbl_diag22 = new System.Windows.Forms.Label();
      this.lbl_diag23 = new System.Windows.Forms.Label();
      this.lbl_diag24 = new System.Windows.Forms.Label();
      this.lbl_21_24 = new System.Windows.Forms.Label();
      this.lbl_diag25 = new System.Windows.Forms.Label();
      this.lbl_diag26 = new System.Windows.Forms.Label();
      this.lbl_diag27 = new System.Windows.Forms.Label();
      this.lbl_diag28 = new System.Windows.Forms.Label();
      this.lbl_25_28 = new System.Windows.Forms.Label();
      this.lbl_diag29 = new System.Windows.Forms.Label();
      this.lbl_diag30 = new System.Windows.Forms.Label();
      this.lbl_diag31 = new System.Windows.Forms.Label();
      this.lbl_diag32 = new System.Windows.Forms.Label();
      this.lbl_29_32 = new System.Windows.Forms.Label();
      this.lbl_PFunits = new System.Windows.Forms.Label();
      this.SuspendLayout();
      //
      // lbl_diag1
      //
      this.lbl_diag1.BackColor = System.Drawing.Color.Black;
      this.lbl_diag1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.lbl_diag1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lbl_diag1.ForeColor = System.Drawing.Color.Lime;
      this.lbl_diag1.Location = new System.Drawing.Point(137, 43);
      this.lbl_diag1.Name = "lbl_diag1";
      this.lbl_diag1.Size = new System.Drawing.Size(100, 23);
      this.lbl_diag1.TabIndex = 52;
      this.lbl_diag1.Tag = "";
      this.lbl_diag1.Text = "lbl_diag1";
      this.lbl_diag1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      //
      // lbl_diag2
      //
      this.lbl_diag2.BackColor = System.Drawing.Color.Black;
      this.lbl_diag2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.lbl_diag2.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lbl_diag2.ForeColor = System.Drawing.Color.Lime;
      this.lbl_diag2.Location = new System.Drawing.Point(255, 43);
      this.lbl_diag2.Name = "lbl_diag2";
      this.lbl_diag2.Size = new System.Drawing.Size(100, 23);
      this.lbl_diag2.TabIndex = 53;
      this.lbl_diag2.Text = "lbl_diag2";
      this.lbl_diag2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      //
      // lbl_diag3
      //
      this.lbl_diag3.BackColor = System.Drawing.Color.Black;
      this.lbl_diag3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.lbl_diag3.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lbl_diag3.ForeColor = System.Drawing.Color.Lime;
      this.lbl_diag3.Location = new System.Drawing.Point(375, 43);
      this.lbl_diag3.Name = "lbl_diag3";
      this.lbl_diag3.Size = new System.Drawing.Size(100, 23);
      this.lbl_diag3.TabIndex = 54;
      this.lbl_diag3.Text = "lbl_diag3";
      this.lbl_diag3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      //
      // lbl_diag4
      //
      this.lbl_diag4.BackColor = System.Drawing.Color.Black;
      this.lbl_diag4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.lbl_diag4.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lbl_diag4.ForeColor = System.Drawing.Color.Lime;
      this.lbl_diag4.Location = new System.Drawing.Point(498, 43);
      this.lbl_diag4.Name = "lbl_diag4";
      this.lbl_diag4.Size = new System.Drawing.Size(100, 23);
      this.lbl_diag4.TabIndex = 55;
      this.lbl_diag4.Text = "lbl_diag4";
      this.lbl_diag4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      //
      // lbl_1_4
      //
      this.lbl_1_4.AutoSize = true;
      this.lbl_1_4.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lbl_1_4.Location = new System.Drawing.Point(21, 38);
      this.lbl_1_4.Name = "lbl_1_4";
      this.lbl_1_4.Size = new System.Drawing.Size(41, 24);
      this.lbl_1_4.TabIndex = 60;
      this.lbl_1_4.Text = "1-4:";
      this.lbl_1_4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      //
      // lbl_diag5
      //
      this.lbl_diag5.BackColor = System.Drawing.Color.Black;
      this.lbl_diag5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.lbl_diag5.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lbl_diag5.ForeColor = System.Drawing.Color.Lime;
      this.lbl_diag5.Location = new System.Drawing.Point(137, 79);
      this.lbl_diag5.Name = "lbl_diag5";
      this.lbl_diag5.Size = new System.Drawing.Size(100, 23);
      this.lbl_diag5.TabIndex = 61;
      this.lbl_diag5.Text = "lbl_diag5";
      this.lbl_diag5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      //
      // lbl_diag6
      //
      this.lbl_diag6.BackColor = System.Drawing.Color.Black;
      this.lbl_diag6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.lbl_diag6.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lbl_diag6.ForeColor = System.Drawing.Color.Lime;
      this.lbl_diag6.Location = new System.Drawing.Point(255, 79);
      this.lbl_diag6.Name = "lbl_diag6";
      this.lbl_diag6.Size = new System.Drawing.Size(100, 23);
      this.lbl_diag6.TabIndex = 62;
      this.lbl_diag6.Text = "lbl_diag6";
      this.lbl_diag6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      //
      // lbl_diag7
      //
      this.lbl_diag7.BackColor = System.Drawing.Color.Black;
      this.lbl_diag7.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.lbl_diag7.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lbl_diag7.ForeColor = System.Drawing.Color.Lime;
      this.lbl_diag7.Location = new System.Drawing.Point(375, 79);
      this.lbl_diag7.Name = "lbl_diag7";
      this.lbl_diag7.Size = new System.Drawing.Size(100, 23);
      this.lbl_diag7.TabIndex = 63;
      this.lbl_diag7.Text = "lbl_diag7";
      this.lbl_diag7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      //
      // lbl_diag8
      //
      this.lbl_diag8.BackColor = System.Drawing.Color.Black;
      this.lbl_diag8.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.lbl_diag8.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lbl_diag8.ForeColor = System.Drawing.Color.Lime;
      this.lbl_diag8.Location = new System.Drawing.Point(498, 79);
      this.lbl_diag8.Name = "lbl_diag8";
      this.lbl_diag8.Size = new System.Drawing.Size(100, 23);
      this.lbl_diag8.TabIndex = 64;
      this.lbl_diag8.Text = "lbl_diag8";
      this.lbl_diag8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      //
      // lbl_5_8
      //
      this.lbl_5_8.AutoSize = true;
      this.lbl_5_8.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lbl_5_8.Location = new System.Drawing.Point(21, 74);
      this.lbl_5_8.Name = "lbl_5_8";
      this.lbl_5_8.Size = new System.Drawing.Size(41, 24);
      this.lbl_5_8.TabIndex = 65;
      this.lbl_5_8.Text = "5-8:";
      this.lbl_5_8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      //
      // lbl_diag9
      //
      this.lbl_diag9.BackColor = System.Drawing.Color.Black;
      this.lbl_diag9.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.lbl_diag9.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lbl_diag9.ForeColor = System.Drawing.Color.Lime;
      this.lbl_diag9.Location = new System.Drawing.Point(137, 119);
      this.lbl_diag9.Name = "lbl_diag9";
      this.lbl_diag9.Size = new System.Drawing.Size(100, 23);
      this.lbl_diag9.TabIndex = 66;
      this.lbl_diag9.Text = "lbl_diag9";
      this.lbl_diag9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      //
      // lbl_diag10
      //
      this.lbl_diag10.BackColor = System.Drawing.Color.Black;
      this.lbl_diag10.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.lbl_diag10.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lbl_diag10.ForeColor = System.Drawing.Color.Lime;
      this.lbl_diag10.Location = new System.Drawing.Point(255, 119);
      this.lbl_diag10.Name = "lbl_diag10";
      this.lbl_diag10.Size = new System.Drawing.Size(100, 23);
      this.lbl_diag10.TabIndex = 67;
      this.lbl_diag10.Text = "lbl_diag10";
      this.lbl_diag10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      //
      // lbl_diag11
      //
      this.lbl_diag11.BackColor = System.Drawing.Color.Black;
      this.lbl_diag11.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.lbl_diag11.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lbl_diag11.ForeColor = System.Drawing.Color.Lime;
      this.lbl_diag11.Location = new System.Drawing.Point(375, 119);
      this.lbl_diag11.Name = "lbl_diag11";
      this.lbl_diag11.Size = new System.Drawing.Size(100, 23);
      this.lbl_diag11.TabIndex = 68;
      this.lbl_diag11.Text = "lbl_diag11";
      this.lbl_diag11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      //
      // lbl_diag12
      //
      this.lbl_diag12.BackColor = System.Drawing.Color.Black;
      this.lbl_diag12.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.lbl_diag12.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lbl_diag12.ForeColor = System.Drawing.Color.Lime;
      this.lbl_diag12.Location = new System.Drawing.Point(498, 119);
      this.lbl_diag12.Name = "lbl_diag12";
      this.lbl_diag12.Size = new System.Drawing.Size(100, 23);
      this.lbl_diag12.TabIndex = 69;
      this.lbl_diag12.Text = "lbl_diag12";
      this.lbl_diag12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      //
      // lbl_9_12
      //
      this.lbl_9_12.AutoSize = true;
      this.lbl_9_12.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lbl_9_12.Location = new System.Drawing.Point(11, 114);
      this.lbl_9_12.Name = "lbl_9_12";
      this.lbl_9_12.Size = new System.Drawing.Size(51, 24);
      this.lbl_9_12.TabIndex = 70;
      this.lbl_9_12.Text = "9-12:";
      this.lbl_9_12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      //
      // lbl_diag13
      //
      this.lbl_diag13.BackColor = System.Drawing.Color.Black;
      this.lbl_diag13.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.lbl_diag13.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lbl_diag13.ForeColor = System.Drawing.Color.Lime;
      this.lbl_diag13.Location = new System.Drawing.Point(137, 155);
      this.lbl_diag13.Name = "lbl_diag13";
      this.lbl_diag13.Size = new System.Drawing.Size(100, 23);
      this.lbl_diag13.TabIndex = 71;
      this.lbl_diag13.Text = "lbl_diag13";
      this.lbl_diag13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      //
      // lbl_diag14
      //
      this.lbl_diag14.BackColor = System.Drawing.Color.Black;
      this.lbl_diag14.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.lbl_diag14.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lbl_diag14.ForeColor = System.Drawing.Color.Lime;
      this.lbl_diag14.Location = new System.Drawing.Point(255, 155);
      this.lbl_diag14.Name = "lbl_diag14";
      this.lbl_diag14.Size = new System.Drawing.Size(100, 23);
      this.lbl_diag14.TabIndex = 72;
      this.lbl_diag14.Text = "lbl_diag14";
      this.lbl_diag14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      //
      // lbl_diag15
      //
      this.lbl_diag15.BackColor = System.Drawing.Color.Black;
      this.lbl_diag15.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.lbl_diag15.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lbl_diag15.ForeColor = System.Drawing.Color.Lime;
      this.lbl_diag15.Location = new System.Drawing.Point(375, 155);
      this.lbl_diag15.Name = "lbl_diag15";
      this.lbl_diag15.Size = new System.Drawing.Size(100, 23);
      this.lbl_diag15.TabIndex = 73;
      this.lbl_diag15.Text = "lbl_diag15";
      this.lbl_diag15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      //
      // lbl_diag16
      //
      this.lbl_diag16.BackColor = System.Drawing.Color.Black;
      this.lbl_diag16.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.lbl_diag16.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lbl_diag16.ForeColor = System.Drawing.Color.Lime;
      this.lbl_diag16.Location = new System.Drawing.Point(498, 155);
      this.lbl_diag16.Name = "lbl_diag16";
      this.lbl_diag16.Size = new System.Drawing.Size(100, 23);
      this.lbl_diag16.TabIndex = 74;
      this.lbl_diag16.Text = "lbl_diag16";
      this.lbl_diag16.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      //
      // lbl_13_16
      //
      this.lbl_13_16.AutoSize = true;
      this.lbl_13_16.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lbl_13_16.Location = new System.Drawing.Point(1, 150);
      this.lbl_13_16.Name = "lbl_13_16";
      this.lbl_13_16.Size = new System.Drawing.Size(61, 24);
      this.lbl_13_16.TabIndex = 75;
      this.lbl_13_16.Text = "13-16:";
      this.lbl_13_16.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      //
      // lbl_diag17
      //
      this.lbl_diag17.BackColor = System.Drawing.Color.Black;
      this.lbl_diag17.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.lbl_diag17.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lbl_diag17.ForeColor = System.Drawing.Color.Lime;
      this.lbl_diag17.Location = new System.Drawing.Point(137, 192);
      this.lbl_diag17.Name = "lbl_diag17";
      this.lbl_diag17.Size = new System.Drawing.Size(100, 23);
      this.lbl_diag17.TabIndex = 80;
      this.lbl_diag17.Text = "lbl_diag17";
      this.lbl_diag17.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      //
      // lbl_diag18
      //
      this.lbl_diag18.BackColor = System.Drawing.Color.Black;
      this.lbl_diag18.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.lbl_diag18.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lbl_diag18.ForeColor = System.Drawing.Color.Lime;
      this.lbl_diag18.Location = new System.Drawing.Point(255, 192);
      this.lbl_diag18.Name = "lbl_diag18";
      this.lbl_diag18.Size = new System.Drawing.Size(100, 23);
      this.lbl_diag18.TabIndex = 81;
      this.lbl_diag18.Text = "lbl_diag18";
      this.lbl_diag18.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      //
      // lbl_diag19
      //
      this.lbl_diag19.BackColor = System.Drawing.Color.Black;
      this.lbl_diag19.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.lbl_diag19.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lbl_diag19.ForeColor = System.Drawing.Color.Lime;
      this.lbl_diag19.Location = new System.Drawing.Point(375, 192);
      this.lbl_diag19.Name = "lbl_diag19";
      this.lbl_diag19.Size = new System.Drawing.Size(100, 23);
      this.lbl_diag19.TabIndex = 82;
      this.lbl_diag19.Text = "lbl_diag19";
      this.lbl_diag19.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      //
      // lbl_diag20
      //
      this.lbl_diag20.BackColor = System.Drawing.Color.Black;
      this.lbl_diag20.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.lbl_diag20.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lbl_diag20.ForeColor = System.Drawing.Color.Lime;
      this.lbl_diag20.Location = new System.Drawing.Point(498, 192);
      this.lbl_diag20.Name = "lbl_diag20";
      this.lbl_diag20.Size = new System.Drawing.Size(100, 23);
      this.lbl_diag20.TabIndex = 83;
      this.lbl_diag20.Text = "lbl_diag20";
      this.lbl_diag20.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      //
      // lbl_17_20
      //
      this.lbl_17_20.AutoSize = true;
      this.lbl_17_20.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lbl_17_20.Location = new System.Drawing.Point(1, 187);
      this.lbl_17_20.Name = "lbl_17_20";
      this.lbl_17_20.Size = new System.Drawing.Size(61, 24);
      this.lbl_17_20.TabIndex = 84;
      this.lbl_17_20.Text = "17-20:";
      this.lbl_17_20.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      //
      // lbl_diag21
      //
      this.lbl_diag21.BackColor = System.Drawing.Color.Black;
      this.lbl_diag21.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.lbl_diag21.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lbl_diag21.ForeColor = System.Drawing.Color.Lime;
      this.lbl_diag21.Location = new System.Drawing.Point(137, 228);
      this.lbl_diag21.Name = "lbl_diag21";
      this.lbl_diag21.Size = new System.Drawing.Size(100, 23);
      this.lbl_diag21.TabIndex = 85;
      this.lbl_diag21.Text = "lbl_diag21";
      this.lbl_diag21.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      //
      // lbl_diag22
      //
      this.lbl_diag22.BackColor = System.Drawing.Color.Black;
      this.lbl_diag22.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.lbl_diag22.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lbl_diag22.ForeColor = System.Drawing.Color.Lime;
      this.lbl_diag22.Location = new System.Drawing.Point(255, 228);
      this.lbl_diag22.Name = "lbl_diag22";
      this.lbl_diag22.Size = new System.Drawing.Size(100, 23);
      this.lbl_diag22.TabIndex = 86;
      this.lbl_diag22.Text = "lbl_diag22";
      this.lbl_diag22.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      //
      // lbl_diag23
      //
      this.lbl_diag23.BackColor = System.Drawing.Color.Black;
      this.lbl_diag23.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.lbl_diag23.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lbl_diag23.ForeColor = System.Drawing.Color.Lime;
      this.lbl_diag23.Location = new System.Drawing.Point(375, 228);
      this.lbl_diag23.Name = "lbl_diag23";
      this.lbl_diag23.Size = new System.Drawing.Size(100, 23);
      this.lbl_diag23.TabIndex = 87;
      this.lbl_diag23.Text = "lbl_diag23";
      this.lbl_diag23.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      //
      // lbl_diag24
      //
      this.lbl_diag24.BackColor = System.Drawing.Color.Black;
      this.lbl_diag24.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.lbl_diag24.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lbl_diag24.ForeColor = System.Drawing.Color.Lime;
      this.lbl_diag24.Location = new System.Drawing.Point(498, 228);
      this.lbl_diag24.Name = "lbl_diag24";
      this.lbl_diag24.Size = new System.Drawing.Size(100, 23);
      this.lbl_diag24.TabIndex = 88;
      this.lbl_diag24.Text = "lbl_diag24";
      this.lbl_diag24.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      //
      // lbl_21_24
      //
      this.lbl_21_24.AutoSize = true;
      this.lbl_21_24.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lbl_21_24.Location = new System.Drawing.Point(1, 223);
      this.lbl_21_24.Name = "lbl_21_24";
      this.lbl_21_24.Size = new System.Drawing.Size(61, 24);
      this.lbl_21_24.TabIndex = 89;
      this.lbl_21_24.Text = "21-24:";
      this.lbl_21_24.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      //
      // lbl_diag25
      //
      this.lbl_diag25.BackColor = System.Drawing.Color.Black;
      this.lbl_diag25.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.lbl_diag25.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lbl_diag25.ForeColor = System.Drawing.Color.Lime;
      this.lbl_diag25.Location = new System.Drawing.Point(137, 268);
      this.lbl_diag25.Name = "lbl_diag25";
      this.lbl_diag25.Size = new System.Drawing.Size(100, 23);
      this.lbl_diag25.TabIndex = 90;
      this.lbl_diag25.Text = "lbl_diag25";
      this.lbl_diag25.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      //
      // lbl_diag26
      //
      this.lbl_diag26.BackColor = System.Drawing.Color.Black;
      this.lbl_diag26.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.lbl_diag26.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lbl_diag26.ForeColor = System.Drawing.Color.Lime;
      this.lbl_diag26.Location = new System.Drawing.Point(255, 268);
      this.lbl_diag26.Name = "lbl_diag26";
      this.lbl_diag26.Size = new System.Drawing.Size(100, 23);
      this.lbl_diag26.TabIndex = 91;
      this.lbl_diag26.Text = "lbl_diag26";
      this.lbl_diag26.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      //
      // lbl_diag27
      //
      this.lbl_diag27.BackColor = System.Drawing.Color.Black;
      this.lbl_diag27.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.lbl_diag27.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lbl_diag27.ForeColor = System.Drawing.Color.Lime;
      this.lbl_diag27.Location = new System.Drawing.Point(375, 268);
      this.lbl_diag27.Name = "lbl_diag27";
      this.lbl_diag27.Size = new System.Drawing.Size(100, 23);
      this.lbl_diag27.TabIndex = 92;
      this.lbl_diag27.Text = "lbl_diag27";
      this.lbl_diag27.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      //
      // lbl_diag28
      //
      this.lbl_diag28.BackColor = System.Drawing.Color.Black;
      this.lbl_diag28.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.lbl_diag28.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lbl_diag28.ForeColor = System.Drawing.Color.Lime;
      this.lbl_diag28.Location = new System.Drawing.Point(498, 268);
      this.lbl_diag28.Name = "lbl_diag28";
      this.lbl_diag28.Size = new System.Drawing.Size(100, 23);
      this.lbl_diag28.TabIndex = 93;
      this.lbl_diag28.Text = "lbl_diag28";
      this.lbl_diag28.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      //
      // lbl_25_28
      //
      this.lbl_25_28.AutoSize = true;
      this.lbl_25_28.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lbl_25_28.Location = new System.Drawing.Point(1, 263);
      this.lbl_25_28.Name = "lbl_25_28";
      this.lbl_25_28.Size = new System.Drawing.Size(61, 24);
      this.lbl_25_28.TabIndex = 94;
      this.lbl_25_28.Text = "25-28:";
      this.lbl_25_28.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      //
      // lbl_diag29
      //
      this.lbl_diag29.BackColor = System.Drawing.Color.Black;
      this.lbl_diag29.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.lbl_diag29.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lbl_diag29.ForeColor = System.Drawing.Color.Lime;
      this.lbl_diag29.Location = new System.Drawing.Point(137, 304);
      this.lbl_diag29.Name = "lbl_diag29";
      this.lbl_diag29.Size = new System.Drawing.Size(100, 23);
      this.lbl_diag29.TabIndex = 95;
      this.lbl_diag29.Text = "lbl_diag29";
      this.lbl_diag29.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      //
      // lbl_diag30
      //
      this.lbl_diag30.BackColor = System.Drawing.Color.Black;
      this.lbl_diag30.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.lbl_diag30.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lbl_diag30.ForeColor = System.Drawing.Color.Lime;
      this.lbl_diag30.Location = new System.Drawing.Point(255, 304);
      this.lbl_diag30.Name = "lbl_diag30";
      this.lbl_diag30.Size = new System.Drawing.Size(100, 23);
      this.lbl_diag30.TabIndex = 96;
      this.lbl_diag30.Text = "lbl_diag30";
      this.lbl_diag30.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      //
      // lbl_diag31
      //
      this.lbl_diag31.BackColor = System.Drawing.Color.Black;
      this.lbl_diag31.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.lbl_diag31.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lbl_diag31.ForeColor = System.Drawing.Color.Lime;
      this.lbl_diag31.Location = new System.Drawing.Point(375, 304);
      this.lbl_diag31.Name = "lbl_diag31";
      this.lbl_diag31.Size = new System.Drawing.Size(100, 23);
      this.lbl_diag31.TabIndex = 97;
      this.lbl_diag31.Text = "lbl_diag31";
      this.lbl_diag31.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      //
      // lbl_diag32
      //
      this.lbl_diag32.BackColor = System.Drawing.Color.Black;
      this.lbl_diag32.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.lbl_diag32.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lbl_diag32.ForeColor = System.Drawing.Color.Lime;
      this.lbl_diag32.Location = new System.Drawing.Point(498, 304);
      this.lbl_diag32.Name = "lbl_diag32";
      this.lbl_diag32.Size = new System.Drawing.Size(100, 23);
      this.lbl_diag32.TabIndex = 98;
      this.lbl_diag32.Text = "lbl_diag32";
      this.lbl_diag32.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      //
      // lbl_29_32
      //
      this.lbl_29_32.AutoSize = true;
      this.lbl_29_32.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lbl_29_32.Location = new System.Drawing.Point(1, 299);
      this.lbl_29_32.Name = "lbl_29_32";
      this.lbl_29_32.Size = new System.Drawing.Size(61, 24);
      this.lbl_29_32.TabIndex = 99;
      this.lbl_29_32.Text = "29-32:";
      this.lbl_29_32.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      //
      // lbl_PFunits
      //
      this.lbl_PFunits.AutoSize = true;
      this.lbl_PFunits.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lbl_PFunits.Location = new System.Drawing.Point(581, 305);
      this.lbl_PFunits.Name = "lbl_PFunits";
      this.lbl_PFunits.Size = new System.Drawing.Size(0, 24);
      this.lbl_PFunits.TabIndex = 103;
      this.lbl_PFunits.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      //
      // Diagnostics
      //
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.lbl_PFunits);
      this.Controls.Add(this.lbl_29_32);
      this.Controls.Add(this.lbl_diag32);
      this.Controls.Add(this.lbl_diag31);
      this.Controls.Add(this.lbl_diag30);
      this.Controls.Add(this.lbl_diag29);
      this.Controls.Add(this.lbl_25_28);
      this.Controls.Add(this.lbl_diag28);
      this.Controls.Add(this.lbl_diag27);
      this.Controls.Add(this.lbl_diag26);
      this.Controls.Add(this.lbl_diag25);
      this.Controls.Add(this.lbl_21_24);
      this.Controls.Add(this.lbl_diag24);
      this.Controls.Add(this.lbl_diag23);
      this.Controls.Add(this.lbl_diag22);
      this.Controls.Add(this.lbl_diag21);
      this.Controls.Add(this.lbl_17_20);
      this.Controls.Add(this.lbl_diag20);
      this.Controls.Add(this.lbl_diag19);
      this.Controls.Add(this.lbl_diag18);
      this.Controls.Add(this.lbl_diag17);
      this.Controls.Add(this.lbl_13_16);
      this.Controls.Add(this.lbl_diag16);
      this.Controls.Add(this.lbl_diag15);
      this.Controls.Add(this.lbl_diag14);
      this.Controls.Add(this.lbl_diag13);
      this.Controls.Add(this.lbl_9_12);
      this.Controls.Add(this.lbl_diag12);
      this.Controls.Add(this.lbl_diag11);
      this.Controls.Add(this.lbl_diag10);
      this.Controls.Add(this.lbl_diag9);
      this.Controls.Add(this.lbl_5_8);
      this.Controls.Add(this.lbl_diag8);
      this.Controls.Add(this.lbl_diag7);
      this.Controls.Add(this.lbl_diag6);
      this.Controls.Add(this.lbl_diag5);
      this.Controls.Add(this.lbl_1_4);
      this.Controls.Add(this.lbl_diag4);
      this.Controls.Add(this.lbl_diag3);
      this.Controls.Add(this.lbl_diag2);
      this.Controls.Add(this.lbl_diag1);
      this.Name = "Diagnostics";
      this.Size = new System.Drawing.Size(623, 363);
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    /// <summary>
    /// The components container stays null here, so the if branch is skipped and only base.Dispose
    /// runs, which also disposes the labels held in Controls.
    /// </summary>
    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    
    
    private System.Windows.Forms.Label lbl_diag1;
    private System.Windows.Forms.Label lbl_diag2;
    private System.Windows.Forms.Label lbl_diag3;
    private System.Windows.Forms.Label lbl_diag4;
    private System.Windows.Forms.Label lbl_1_4;
    private System.Windows.Forms.Label lbl_diag5;
    private System.Windows.Forms.Label lbl_diag6;
    private System.Windows.Forms.Label lbl_diag7;
    private System.Windows.Forms.Label lbl_diag8;
    private System.Windows.Forms.Label lbl_5_8;
    private System.Windows.Forms.Label lbl_diag9;
    private System.Windows.Forms.Label lbl_diag10;
    private System.Windows.Forms.Label lbl_diag11;
    private System.Windows.Forms.Label lbl_diag12;
    private System.Windows.Forms.Label lbl_9_12;
    private System.Windows.Forms.Label lbl_diag13;
    private System.Windows.Forms.Label lbl_diag14;
    private System.Windows.Forms.Label lbl_diag15;
    private System.Windows.Forms.Label lbl_diag16;
    private System.Windows.Forms.Label lbl_13_16;
    private System.Windows.Forms.Label lbl_diag17;
    private System.Windows.Forms.Label lbl_diag18;
    private System.Windows.Forms.Label lbl_diag19;
    private System.Windows.Forms.Label lbl_diag20;
    private System.Windows.Forms.Label lbl_17_20;
    private System.Windows.Forms.Label lbl_diag21;
    private System.Windows.Forms.Label lbl_diag22;
    private System.Windows.Forms.Label lbl_diag23;
    private System.Windows.Forms.Label lbl_diag24;
    private System.Windows.Forms.Label lbl_21_24;
    private System.Windows.Forms.Label lbl_diag25;
    private System.Windows.Forms.Label lbl_diag26;
    private System.Windows.Forms.Label lbl_diag27;
    private System.Windows.Forms.Label lbl_diag28;
    private System.Windows.Forms.Label lbl_25_28;
    private System.Windows.Forms.Label lbl_diag29;
    private System.Windows.Forms.Label lbl_diag30;
    private System.Windows.Forms.Label lbl_diag31;
    private System.Windows.Forms.Label lbl_diag32;
    private System.Windows.Forms.Label lbl_29_32;
    /// <summary>
    /// This label starts with no text and a width of zero, so it shows nothing until something sets
    /// its Text.
    /// </summary>
    private System.Windows.Forms.Label lbl_PFunits;
    private System.ComponentModel.IContainer components = null;
  }
}
