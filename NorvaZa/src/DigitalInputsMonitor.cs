/*
 * Shows up to ten rows of monitors for a meter's digital inputs, one per I/O channel that is
 * configured as an input. Assigning a data object to Dtsdata scans twelve channel type words,
 * binds each input channel to the next free row along with its pulse-input function block if one
 * exists, and hides the rows left over. On Load the control subscribes to the data object's
 * PropertyChanged event, and coil or counter changes are passed to the visible rows on the UI
 * thread. The data object must be assigned before Load fires, or no subscription is made.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;

namespace NorvaZa
{
    /// <summary>
    /// This user control displays the monitors for the digital inputs of the AutonomousInputs meter.
    /// </summary>
    public class DigitalInputsMonitor : UserControl
    {
        /// <summary>
        /// Simple delegate used to setting the property indicator via different thread
        /// </summary>
        /// <param name="PropertyName"></param>
        private delegate void SetPropertyValue(string PropertyName);

        /// <summary>
        /// A digital inputs monitor has 10 channel monitors embedded; this list will integrate them together for easy access.
        /// </summary>
        private List<DigitalInputChannelMonitor> digitalInputChannelMonitorList;

        /// <summary>
        /// Backing field for Dtsdata; it keeps the last non-null value, because the setter ignores
        /// null.
        /// </summary>
        private DTS305Data dts305;

        /// <summary>
        /// Class constructor.
        /// </summary>
        public DigitalInputsMonitor()
        {
            InitializeComponent();

            // The list order matches the rows from top to bottom, so the j-th input channel found
            // fills the j-th row.
            digitalInputChannelMonitorList = new List<DigitalInputChannelMonitor>();
            digitalInputChannelMonitorList.Add(digitalInputChannelMonitor1);
            digitalInputChannelMonitorList.Add(digitalInputChannelMonitor2);
            digitalInputChannelMonitorList.Add(digitalInputChannelMonitor3);
            digitalInputChannelMonitorList.Add(digitalInputChannelMonitor4);
            digitalInputChannelMonitorList.Add(digitalInputChannelMonitor5);
            digitalInputChannelMonitorList.Add(digitalInputChannelMonitor6);
            digitalInputChannelMonitorList.Add(digitalInputChannelMonitor7);
            digitalInputChannelMonitorList.Add(digitalInputChannelMonitor8);
            digitalInputChannelMonitorList.Add(digitalInputChannelMonitor9);
            digitalInputChannelMonitorList.Add(digitalInputChannelMonitor10);
        }

        /// <summary>
        /// Holds a copy of the meter's internal data so that the user control can access it when needed.
        /// </summary>
        public DTS305Data Dtsdata
        {
            get
            {
                return dts305;
            }
            set
            {
                // Assigning null is ignored, so the previous data and rows stay as they were.
                setdts305(value);
            }
        }


        private void setdts305(DTS305Data value)
        {
            if (value != null)
            {

                dts305 = value;

                // Every row is hidden first so that rows bound by an earlier assignment do not
                // linger when fewer channels are inputs now.
                foreach (DigitalInputChannelMonitor dm in digitalInputChannelMonitorList)
                {
                    dm.Visible = false;
                }

                List<int> channlesConfiguredAsInputs = new List<int>();
                byte isDigitalInputIORBase = 0x28;
                for (int i = 0; i <= 11; ++i)
                {
                    // Shifts the top byte of the channel's type word down and requires every bit
                    // of the 0x28 mask to be set. For example, a top byte of 0x2A gives 0x2A &
                    // 0x28 = 0x28 and counts as an input, while 0x20 does not. Indices 0 to 11 are
                    // read, so IOM_Type needs at least twelve entries.
                    if (((dts305.IOM_Type[i] >> 24) & isDigitalInputIORBase) == isDigitalInputIORBase)
                    {
                        channlesConfiguredAsInputs.Add(i);
                    }
                }

                if (channlesConfiguredAsInputs.Any())
                {
                    ColumnHeadingsPanel.Visible = true;
                    NoChannelsConfiguredAsInputsLabel.Visible = false;
                    int j = 0;
                    // The function blocks are re-read before Functions is filtered, and only when
                    // at least one input channel exists.
                    dts305.readFunctions();

                    var pulseFunctions = dts305.Functions.Where(f => f.FunctionType == IOFuncBlk.IOFunctionBlkType.Digital &&
                                                      f.FunctionQualifier == IOFuncBlk.IOFunctionBlkQualifier.PulseInput).ToList();

                    foreach (var channelIndex in channlesConfiguredAsInputs)
                    {
                        // There are only ten rows, so input channels beyond the tenth get no
                        // monitor.
                        if (j >= digitalInputChannelMonitorList.Count)
                            break;
                        IOFuncBlk pulse = null;
                        if (pulseFunctions.Any())
                            pulse = pulseFunctions.FirstOrDefault(f => f.IOChannel == channelIndex);

                        // Rows are packed with no gaps. For example, inputs on channels 2 and 5 go
                        // into rows 0 and 1, labelled with channel numbers 2 and 5.
                        digitalInputChannelMonitorList[j].SetConfiguration(dts305, (uint)channelIndex, new DigitalInputBlk(pulse));
                        digitalInputChannelMonitorList[j].Visible = true;
                        ++j;
                    }
                }
                else
                {
                    ColumnHeadingsPanel.Visible = false;
                    NoChannelsConfiguredAsInputsLabel.Visible = true;
                }
            }
        }


        /// <summary>
        /// Initialization of the monitors that happens once the user control is loaded.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DigitalInputsMonitor_Load(object sender, EventArgs e)
        {
            if (Dtsdata != null)
            {
                // This is the only subscription, and it happens once, so a Dtsdata assigned after
                // Load is never listened to.
                Dtsdata.PropertyChanged += new PropertyChangedEventHandler(dtsdata_PropertyChanged);
            }
        }


        /// <summary>
        /// Event handler for when the property value of the embedded DTS305Data changes.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void dtsdata_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // it seems in special cases, data may be read in a separate thread
            lock (this)
            {
                // When the event arrives off the UI thread, the update is queued with BeginInvoke.
                // If the window handle does not exist yet, the update is dropped.
                if (this.InvokeRequired)
                {
                    SetPropertyValue d = new SetPropertyValue(SetPropertyVal);
                    if (this.IsHandleCreated)
                        this.BeginInvoke(d, new object[] { e.PropertyName });
                    return;
                }
                SetPropertyVal(e.PropertyName);
            }
        }


        /// <summary>
        /// Update counter and coil values
        /// </summary>
        /// <param name="propname"></param>
        private void SetPropertyVal(string propname)
        {
            // Property names must match these exact strings, and any other name does nothing. Only
            // visible rows, the ones bound in setdts305, are refreshed.
            if (propname == "DigitalInputCoils")
            {
                foreach (DigitalInputChannelMonitor cm in digitalInputChannelMonitorList)
                {
                    if(cm.Visible)cm.UpdateCoilStatus();
                }
            }
            if (propname == "GeneralInputCounters")
            {
                foreach (DigitalInputChannelMonitor cm in digitalInputChannelMonitorList)
                {
                    if(cm.Visible)cm.UpdateCounterValue();
                }
            }
        }

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer container, then lets the base class dispose the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary>
        /// Required method for Designer support  do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.digitalInputChannelMonitor1 = new NorvaZa.DigitalInputChannelMonitor();
            this.label1 = new System.Windows.Forms.Label();
            this.mainPanel = new System.Windows.Forms.Panel();
            this.digitalInputChannelMonitor10 = new NorvaZa.DigitalInputChannelMonitor();
            this.digitalInputChannelMonitor9 = new NorvaZa.DigitalInputChannelMonitor();
            this.digitalInputChannelMonitor8 = new NorvaZa.DigitalInputChannelMonitor();
            this.digitalInputChannelMonitor7 = new NorvaZa.DigitalInputChannelMonitor();
            this.digitalInputChannelMonitor6 = new NorvaZa.DigitalInputChannelMonitor();
            this.digitalInputChannelMonitor5 = new NorvaZa.DigitalInputChannelMonitor();
            this.digitalInputChannelMonitor4 = new NorvaZa.DigitalInputChannelMonitor();
            this.digitalInputChannelMonitor3 = new NorvaZa.DigitalInputChannelMonitor();
            this.digitalInputChannelMonitor2 = new NorvaZa.DigitalInputChannelMonitor();
            this.label2 = new System.Windows.Forms.Label();
            this.ColumnHeadingsPanel = new System.Windows.Forms.Panel();
            this.NoChannelsConfiguredAsInputsLabel = new System.Windows.Forms.Label();
            this.mainPanel.SuspendLayout();
            this.ColumnHeadingsPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // digitalInputChannelMonitor1
            // 
            this.digitalInputChannelMonitor1.Location = new System.Drawing.Point(3, 49);
            this.digitalInputChannelMonitor1.Name = "digitalInputChannelMonitor1";
            this.digitalInputChannelMonitor1.Size = new System.Drawing.Size(425, 39);
            this.digitalInputChannelMonitor1.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(17, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(91, 15);
            this.label1.TabIndex = 1;
            this.label1.Text = "Current State";
            // 
            // mainPanel
            // 
            this.mainPanel.Controls.Add(this.NoChannelsConfiguredAsInputsLabel);
            this.mainPanel.Controls.Add(this.ColumnHeadingsPanel);
            this.mainPanel.Controls.Add(this.digitalInputChannelMonitor10);
            this.mainPanel.Controls.Add(this.digitalInputChannelMonitor9);
            this.mainPanel.Controls.Add(this.digitalInputChannelMonitor8);
            this.mainPanel.Controls.Add(this.digitalInputChannelMonitor7);
            this.mainPanel.Controls.Add(this.digitalInputChannelMonitor6);
            this.mainPanel.Controls.Add(this.digitalInputChannelMonitor5);
            this.mainPanel.Controls.Add(this.digitalInputChannelMonitor4);
            this.mainPanel.Controls.Add(this.digitalInputChannelMonitor3);
            this.mainPanel.Controls.Add(this.digitalInputChannelMonitor2);
            this.mainPanel.Controls.Add(this.digitalInputChannelMonitor1);
            this.mainPanel.Location = new System.Drawing.Point(0, 0);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Size = new System.Drawing.Size(448, 434);
            this.mainPanel.TabIndex = 2;
            // 
            // digitalInputChannelMonitor10
            // 
            this.digitalInputChannelMonitor10.Location = new System.Drawing.Point(3, 391);
            this.digitalInputChannelMonitor10.Name = "digitalInputChannelMonitor10";
            this.digitalInputChannelMonitor10.Size = new System.Drawing.Size(425, 39);
            this.digitalInputChannelMonitor10.TabIndex = 11;
            // 
            // digitalInputChannelMonitor9
            // 
            this.digitalInputChannelMonitor9.Location = new System.Drawing.Point(3, 353);
            this.digitalInputChannelMonitor9.Name = "digitalInputChannelMonitor9";
            this.digitalInputChannelMonitor9.Size = new System.Drawing.Size(425, 39);
            this.digitalInputChannelMonitor9.TabIndex = 10;
            // 
            // digitalInputChannelMonitor8
            // 
            this.digitalInputChannelMonitor8.Location = new System.Drawing.Point(3, 315);
            this.digitalInputChannelMonitor8.Name = "digitalInputChannelMonitor8";
            this.digitalInputChannelMonitor8.Size = new System.Drawing.Size(425, 39);
            this.digitalInputChannelMonitor8.TabIndex = 9;
            // 
            // digitalInputChannelMonitor7
            // 
            this.digitalInputChannelMonitor7.Location = new System.Drawing.Point(3, 277);
            this.digitalInputChannelMonitor7.Name = "digitalInputChannelMonitor7";
            this.digitalInputChannelMonitor7.Size = new System.Drawing.Size(425, 39);
            this.digitalInputChannelMonitor7.TabIndex = 8;
            // 
            // digitalInputChannelMonitor6
            // 
            this.digitalInputChannelMonitor6.Location = new System.Drawing.Point(3, 239);
            this.digitalInputChannelMonitor6.Name = "digitalInputChannelMonitor6";
            this.digitalInputChannelMonitor6.Size = new System.Drawing.Size(425, 39);
            this.digitalInputChannelMonitor6.TabIndex = 7;
            // 
            // digitalInputChannelMonitor5
            // 
            this.digitalInputChannelMonitor5.Location = new System.Drawing.Point(3, 201);
            this.digitalInputChannelMonitor5.Name = "digitalInputChannelMonitor5";
            this.digitalInputChannelMonitor5.Size = new System.Drawing.Size(425, 39);
            this.digitalInputChannelMonitor5.TabIndex = 6;
            // 
            // digitalInputChannelMonitor4
            // 
            this.digitalInputChannelMonitor4.Location = new System.Drawing.Point(3, 163);
            this.digitalInputChannelMonitor4.Name = "digitalInputChannelMonitor4";
            this.digitalInputChannelMonitor4.Size = new System.Drawing.Size(425, 39);
            this.digitalInputChannelMonitor4.TabIndex = 5;
            // 
            // digitalInputChannelMonitor3
            // 
            this.digitalInputChannelMonitor3.Location = new System.Drawing.Point(3, 125);
            this.digitalInputChannelMonitor3.Name = "digitalInputChannelMonitor3";
            this.digitalInputChannelMonitor3.Size = new System.Drawing.Size(425, 39);
            this.digitalInputChannelMonitor3.TabIndex = 4;
            // 
            // digitalInputChannelMonitor2
            // 
            this.digitalInputChannelMonitor2.Location = new System.Drawing.Point(3, 87);
            this.digitalInputChannelMonitor2.Name = "digitalInputChannelMonitor2";
            this.digitalInputChannelMonitor2.Size = new System.Drawing.Size(425, 39);
            this.digitalInputChannelMonitor2.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(183, 2);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(148, 30);
            this.label2.TabIndex = 2;
            this.label2.Text = "General Input Counter\r\nand Current Value";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ColumnHeadingsPanel
            // 
            this.ColumnHeadingsPanel.Controls.Add(this.label2);
            this.ColumnHeadingsPanel.Controls.Add(this.label1);
            this.ColumnHeadingsPanel.Location = new System.Drawing.Point(36, 13);
            this.ColumnHeadingsPanel.Name = "ColumnHeadingsPanel";
            this.ColumnHeadingsPanel.Size = new System.Drawing.Size(391, 36);
            this.ColumnHeadingsPanel.TabIndex = 12;
            // 
            // NoChannelsConfiguredAsInputsLabel
            // 
            this.NoChannelsConfiguredAsInputsLabel.AutoSize = true;
            this.NoChannelsConfiguredAsInputsLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NoChannelsConfiguredAsInputsLabel.ForeColor = System.Drawing.Color.RoyalBlue;
            this.NoChannelsConfiguredAsInputsLabel.Location = new System.Drawing.Point(59, 39);
            this.NoChannelsConfiguredAsInputsLabel.Name = "NoChannelsConfiguredAsInputsLabel";
            this.NoChannelsConfiguredAsInputsLabel.Size = new System.Drawing.Size(341, 17);
            this.NoChannelsConfiguredAsInputsLabel.TabIndex = 13;
            this.NoChannelsConfiguredAsInputsLabel.Text = "This meter has no I/O channels configured as inputs.";
            // 
            // DigitalInputsMonitor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mainPanel);
            this.Name = "DigitalInputsMonitor";
            this.Size = new System.Drawing.Size(460, 439);
            this.Load += new System.EventHandler(this.DigitalInputsMonitor_Load);
            this.mainPanel.ResumeLayout(false);
            this.mainPanel.PerformLayout();
            this.ColumnHeadingsPanel.ResumeLayout(false);
            this.ColumnHeadingsPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Designer-created child controls, positioned and added to mainPanel in
        /// InitializeComponent.
        /// </summary>
        private DigitalInputChannelMonitor digitalInputChannelMonitor1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel mainPanel;
        private DigitalInputChannelMonitor digitalInputChannelMonitor10;
        private DigitalInputChannelMonitor digitalInputChannelMonitor9;
        private DigitalInputChannelMonitor digitalInputChannelMonitor8;
        private DigitalInputChannelMonitor digitalInputChannelMonitor7;
        private DigitalInputChannelMonitor digitalInputChannelMonitor6;
        private DigitalInputChannelMonitor digitalInputChannelMonitor5;
        private DigitalInputChannelMonitor digitalInputChannelMonitor4;
        private DigitalInputChannelMonitor digitalInputChannelMonitor3;
        private DigitalInputChannelMonitor digitalInputChannelMonitor2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel ColumnHeadingsPanel;
        private System.Windows.Forms.Label NoChannelsConfiguredAsInputsLabel;

    }
}
