using System;
using System.IO;
using System.Windows.Forms;

namespace NorvaZa
{
    /// <summary>
    /// Asks for the log file, the logging interval and whether a new file starts at midnight. It
    /// closes with OK only once a file is named, and asks first whether an existing file is to be
    /// appended to or overwritten.
    /// </summary>
    public class DataLoggingStartDialogClass : Form
    {
        public String FilePathAndName { get; private set; }

        public Boolean SaveAtMidnight { get; private set; }

        public Boolean AppendToExistingFile { get; private set; }

        public TimeSpan Interval { get; private set; }

        public DataLoggingStartDialogClass()
        {
            InitializeComponent();

            FileTextBox.Text = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "DataLog.csv");
        }

        private void BrowseButton_Click(object sender, EventArgs e)
        {
            SaveFileDialog LogFileDialog = new SaveFileDialog();
            LogFileDialog.Filter = "Data log files (*.csv)|*.csv";
            LogFileDialog.OverwritePrompt = false;
            LogFileDialog.FileName = FileTextBox.Text;
            if (LogFileDialog.ShowDialog() == DialogResult.OK)
            {
                FileTextBox.Text = LogFileDialog.FileName;
            }
        }

        private void StartButton_Click(object sender, EventArgs e)
        {
            if (FileTextBox.Text.Trim() == "")
            {
                return;
            }

            AppendToExistingFile = false;
            if (File.Exists(FileTextBox.Text))
            {
                DataLoggingFileExistsDialogClass FileExistsDialog = new DataLoggingFileExistsDialogClass();
                FileExistsDialog.ShowDialog();

                // Cancel leaves this dialog open so that another file can be chosen.
                if (FileExistsDialog.SelectedOption == DataLoggingFileExistsDialogClass.SelectedOptions.Cancel)
                {
                    return;
                }
                AppendToExistingFile = (FileExistsDialog.SelectedOption == DataLoggingFileExistsDialogClass.SelectedOptions.Append);
            }

            FilePathAndName = FileTextBox.Text;
            SaveAtMidnight = SaveAtMidnightCheckBox.Checked;
            Interval = TimeSpan.FromSeconds((double)IntervalNumericUpDown.Value);

            DialogResult = DialogResult.OK;
        }

        private void CancelStartButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Form Designer generated code - do not edit!

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.FileLabel = new System.Windows.Forms.Label();
            this.FileTextBox = new System.Windows.Forms.TextBox();
            this.BrowseButton = new System.Windows.Forms.Button();
            this.IntervalLabel = new System.Windows.Forms.Label();
            this.IntervalNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.SecondsLabel = new System.Windows.Forms.Label();
            this.SaveAtMidnightCheckBox = new System.Windows.Forms.CheckBox();
            this.StartButton = new System.Windows.Forms.Button();
            this.CancelStartButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.IntervalNumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // FileLabel
            // 
            this.FileLabel.AutoSize = true;
            this.FileLabel.Location = new System.Drawing.Point(12, 17);
            this.FileLabel.Name = "FileLabel";
            this.FileLabel.Size = new System.Drawing.Size(44, 13);
            this.FileLabel.TabIndex = 0;
            this.FileLabel.Text = "Log file:";
            // 
            // FileTextBox
            // 
            this.FileTextBox.Location = new System.Drawing.Point(112, 14);
            this.FileTextBox.Name = "FileTextBox";
            this.FileTextBox.Size = new System.Drawing.Size(230, 20);
            this.FileTextBox.TabIndex = 1;
            // 
            // BrowseButton
            // 
            this.BrowseButton.Location = new System.Drawing.Point(352, 12);
            this.BrowseButton.Name = "BrowseButton";
            this.BrowseButton.Size = new System.Drawing.Size(75, 23);
            this.BrowseButton.TabIndex = 2;
            this.BrowseButton.Text = "Browse...";
            this.BrowseButton.UseVisualStyleBackColor = true;
            this.BrowseButton.Click += new System.EventHandler(this.BrowseButton_Click);
            // 
            // IntervalLabel
            // 
            this.IntervalLabel.AutoSize = true;
            this.IntervalLabel.Location = new System.Drawing.Point(12, 52);
            this.IntervalLabel.Name = "IntervalLabel";
            this.IntervalLabel.Size = new System.Drawing.Size(87, 13);
            this.IntervalLabel.TabIndex = 3;
            this.IntervalLabel.Text = "Logging interval:";
            // 
            // IntervalNumericUpDown
            // 
            this.IntervalNumericUpDown.Location = new System.Drawing.Point(112, 50);
            this.IntervalNumericUpDown.Maximum = new decimal(new int[] {
            86400,
            0,
            0,
            0});
            this.IntervalNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.IntervalNumericUpDown.Name = "IntervalNumericUpDown";
            this.IntervalNumericUpDown.Size = new System.Drawing.Size(80, 20);
            this.IntervalNumericUpDown.TabIndex = 4;
            this.IntervalNumericUpDown.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
            // 
            // SecondsLabel
            // 
            this.SecondsLabel.AutoSize = true;
            this.SecondsLabel.Location = new System.Drawing.Point(198, 52);
            this.SecondsLabel.Name = "SecondsLabel";
            this.SecondsLabel.Size = new System.Drawing.Size(47, 13);
            this.SecondsLabel.TabIndex = 5;
            this.SecondsLabel.Text = "seconds";
            // 
            // SaveAtMidnightCheckBox
            // 
            this.SaveAtMidnightCheckBox.AutoSize = true;
            this.SaveAtMidnightCheckBox.Location = new System.Drawing.Point(15, 84);
            this.SaveAtMidnightCheckBox.Name = "SaveAtMidnightCheckBox";
            this.SaveAtMidnightCheckBox.Size = new System.Drawing.Size(330, 17);
            this.SaveAtMidnightCheckBox.TabIndex = 6;
            this.SaveAtMidnightCheckBox.Text = "Save the file at midnight with its date and start a new one";
            this.SaveAtMidnightCheckBox.UseVisualStyleBackColor = true;
            // 
            // StartButton
            // 
            this.StartButton.Location = new System.Drawing.Point(271, 117);
            this.StartButton.Name = "StartButton";
            this.StartButton.Size = new System.Drawing.Size(75, 23);
            this.StartButton.TabIndex = 7;
            this.StartButton.Text = "Start";
            this.StartButton.UseVisualStyleBackColor = true;
            this.StartButton.Click += new System.EventHandler(this.StartButton_Click);
            // 
            // CancelStartButton
            // 
            this.CancelStartButton.Location = new System.Drawing.Point(352, 117);
            this.CancelStartButton.Name = "CancelStartButton";
            this.CancelStartButton.Size = new System.Drawing.Size(75, 23);
            this.CancelStartButton.TabIndex = 8;
            this.CancelStartButton.Text = "Cancel";
            this.CancelStartButton.UseVisualStyleBackColor = true;
            this.CancelStartButton.Click += new System.EventHandler(this.CancelStartButton_Click);
            // 
            // DataLoggingStartDialogClass
            // 
            this.AcceptButton = this.StartButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CancelStartButton;
            this.ClientSize = new System.Drawing.Size(439, 152);
            this.Controls.Add(this.CancelStartButton);
            this.Controls.Add(this.StartButton);
            this.Controls.Add(this.SaveAtMidnightCheckBox);
            this.Controls.Add(this.SecondsLabel);
            this.Controls.Add(this.IntervalNumericUpDown);
            this.Controls.Add(this.IntervalLabel);
            this.Controls.Add(this.BrowseButton);
            this.Controls.Add(this.FileTextBox);
            this.Controls.Add(this.FileLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DataLoggingStartDialogClass";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Start Data Logging";
            ((System.ComponentModel.ISupportInitialize)(this.IntervalNumericUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private Label FileLabel;
        private TextBox FileTextBox;
        private Button BrowseButton;
        private Label IntervalLabel;
        private NumericUpDown IntervalNumericUpDown;
        private Label SecondsLabel;
        private CheckBox SaveAtMidnightCheckBox;
        private Button StartButton;
        private Button CancelStartButton;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion
    }
}
