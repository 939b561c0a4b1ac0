/*
 * Lets the user view and set a meter's clock and time zone through a WinForms panel backed by a
 * DTS305Data object. Load fills the time zone list, which the display routine later searches. Each
 * action (pushing the PC's UTC time and offset, choosing a zone, or pressing Read) ends by calling
 * UpdateDisplayedTimeAndTimeZone, which refreshes the data object and shows UTC plus offset as
 * local time.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace NorvaZa
{
    public class TimeSettingUserControl : UserControl
    {
        private DTS305Data dts305;
        /// <summary>
        /// Filled only in Load, and the zone lookup in UpdateDisplayedTimeAndTimeZone needs it
        /// non-null.
        /// </summary>
        private List<TimeZone> timeZoneList;

        public TimeSettingUserControl(DTS305Data dts305)
        {
            InitializeComponent();
            this.dts305 = dts305;
        }

        private void SetMeterTimeButton_Click(object sender, EventArgs e)
        {
            dts305.SetDateTimeUtc(DateTime.UtcNow);
            TimeZoneInfo localTimeZone = TimeZoneInfo.Local;
            // The offset is taken at the current instant, so it includes any daylight saving in
            // effect now.
            dts305.SetTimeZoneOffset(localTimeZone.GetUtcOffset(DateTime.Now));
            UpdateDisplayedTimeAndTimeZone();
        }

        private void ReadMeterTimeButton_Click(object sender, EventArgs e)
        {
            UpdateDisplayedTimeAndTimeZone();
        }

        private void UpdateDisplayedTimeAndTimeZone()
        {
            dts305.GetUtcTimeAndTimeZone();
            // Local time is UTC plus the stored offset; for example, 10:00 UTC with +02:00 shows
            // 12:00.
            var localTime = dts305.RealTimeUtc + dts305.TimeZoneOffset;
            LocalTimeLabel.Text = localTime.ToLongDateString() + ", " + localTime.TimeOfDay.ToString();

            var offset = dts305.TimeZoneOffset;
            // The first zone with an exactly equal offset wins, and no match shows a placeholder
            // carrying the raw offset.
            var timeZone = timeZoneList.FirstOrDefault(tz => tz.UtcOffset == offset);
            if (timeZone != null)
                TimeZoneComboBox.Text = timeZone.ToString();
            else
                TimeZoneComboBox.Text = new TimeZone { Name = "Unknown time zone", UtcOffset = offset }.ToString();
        }

        private void TimeSettingUserControl_Load(object sender, EventArgs e)
        {
            timeZoneList = TimeZone.GetList();      
            TimeZoneComboBox.Items.AddRange(timeZoneList.ToArray());
        }

        private void TimeZoneComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The cast holds because Load adds only TimeZone items.
            dts305.SetTimeZoneOffset(((TimeZone)TimeZoneComboBox.SelectedItem).UtcOffset);
            UpdateDisplayedTimeAndTimeZone();
        }

        #region Designer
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
            this.components = new System.ComponentModel.Container();
            this.SetMeterTimeButton = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.TimeZoneComboBox = new System.Windows.Forms.ComboBox();
            this.LocalTimeLabel = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.ReadTimeButton = new System.Windows.Forms.Button();
            this.ReadTimeButtonToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.SetTimeButtonTooltip = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // SetMeterTimeButton
            // 
            this.SetMeterTimeButton.Location = new System.Drawing.Point(71, 19);
            this.SetMeterTimeButton.Name = "SetMeterTimeButton";
            this.SetMeterTimeButton.Size = new System.Drawing.Size(108, 23);
            this.SetMeterTimeButton.TabIndex = 1;
            this.SetMeterTimeButton.Text = "Set Meter Time";
            this.SetTimeButtonTooltip.SetToolTip(this.SetMeterTimeButton, "Sets the time and the time zone in the meter\r\nto the current time and time zone " +
                    "of this PC.");
            this.SetMeterTimeButton.UseVisualStyleBackColor = true;
            this.SetMeterTimeButton.Click += new System.EventHandler(this.SetMeterTimeButton_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.TimeZoneComboBox);
            this.groupBox2.Controls.Add(this.SetMeterTimeButton);
            this.groupBox2.Controls.Add(this.LocalTimeLabel);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.ReadTimeButton);
            this.groupBox2.Location = new System.Drawing.Point(3, 9);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(353, 157);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Meter Time";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 80);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(58, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "Time Zone";
            // 
            // TimeZoneComboBox
            // 
            this.TimeZoneComboBox.FormattingEnabled = true;
            this.TimeZoneComboBox.Location = new System.Drawing.Point(71, 77);
            this.TimeZoneComboBox.Name = "TimeZoneComboBox";
            this.TimeZoneComboBox.Size = new System.Drawing.Size(264, 21);
            this.TimeZoneComboBox.TabIndex = 4;
            this.TimeZoneComboBox.SelectedIndexChanged += new System.EventHandler(this.TimeZoneComboBox_SelectedIndexChanged);
            // 
            // LocalTimeLabel
            // 
            this.LocalTimeLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.LocalTimeLabel.Location = new System.Drawing.Point(71, 56);
            this.LocalTimeLabel.Name = "LocalTimeLabel";
            this.LocalTimeLabel.Size = new System.Drawing.Size(264, 18);
            this.LocalTimeLabel.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 57);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(59, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Local Time";
            // 
            // ReadTimeButton
            // 
            this.ReadTimeButton.Location = new System.Drawing.Point(71, 114);
            this.ReadTimeButton.Name = "ReadTimeButton";
            this.ReadTimeButton.Size = new System.Drawing.Size(108, 23);
            this.ReadTimeButton.TabIndex = 1;
            this.ReadTimeButton.Text = "Read Meter Time";
            this.ReadTimeButtonToolTip.SetToolTip(this.ReadTimeButton, "Reads the time and the time zone from \r\nthe meter and displays it above.");
            this.ReadTimeButton.UseVisualStyleBackColor = true;
            this.ReadTimeButton.Click += new System.EventHandler(this.ReadMeterTimeButton_Click);
            // 
            // TimeSettingUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox2);
            this.Name = "TimeSettingUserControl";
            this.Size = new System.Drawing.Size(367, 171);
            this.Load += new System.EventHandler(this.TimeSettingUserControl_Load);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }
        private Button SetMeterTimeButton;
        private GroupBox groupBox2;
        private Label LocalTimeLabel;
        private Label label3;
        private Button ReadTimeButton;
        private ToolTip SetTimeButtonTooltip;
        private ToolTip ReadTimeButtonToolTip;
        private Label label1;
        private ComboBox TimeZoneComboBox;
        private System.ComponentModel.IContainer components = null;
        #endregion
    }
}
