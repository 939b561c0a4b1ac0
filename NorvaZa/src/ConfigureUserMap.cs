/*
 * Shows 100 user-map slots in a grid beside a quantity selector that is limited to measurement
 * tags. Each row holds an odd address, the assigned tag's text and a hidden tag address. Setting
 * Dts305 and Tags fills the grid from dts305.UserMap, and setting TagTable or Hierarchy
 * reconfigures the selector. Selecting a row hands its hidden address to the selector. Map copies
 * the selector's Reg32 into the row, then into UserMap, then to the device. Clear stores 65535 in
 * the same three places, and both buttons recover the slot by halving the shown address.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace NorvaZa
{
    /// <summary>
    /// Grid of 100 user registers beside a quantity selector. Map and Clear change the selected
    /// row, then UserMap, then the device when a server is present.
    /// </summary>
    public class ConfigureUserMap : UserControl
    {
        /// <summary>
        /// Holds the UserMap array that rows index by position, and the MbusSrv checked before
        /// device writes.
        /// </summary>
        DTS305Data dts305;
        public DTS305Data Dts305 
        {
            get { return dts305; }
            set
            {
                dts305 = value;
                // The grid is filled only once both Dts305 and Tags are set, so they can be
                // assigned in either order.
                setusermap();
            }
        }
        /// <summary>
        /// Looked up by tag address: a match's ToString fills the Quantity column, and its address
        /// fills the hidden column.
        /// </summary>
        DTS305TagList tags;
        public DTS305TagList Tags
        {
            get { return tags; }
            set
            {
                tags = value;
                setusermap();
            }
        }

        System.Data.DataTable tagTable;
        public System.Data.DataTable TagTable
        {
            get { return tagTable; }
            set
            {
                tagTable = value;
                setqtySelector();
            }
        }

        string hierarchy;
        public string Hierarchy
        {
            get { return hierarchy; }
            set
            {
                hierarchy = value;
                setqtySelector();
            }
        }

        private QtySelect qtySelector;
        private System.Windows.Forms.DataGridView dgv_UserMap;
        private System.Windows.Forms.DataGridViewTextBoxColumn MBAddress;
        private System.Windows.Forms.DataGridViewTextBoxColumn Quantity;
        private System.Windows.Forms.DataGridViewTextBoxColumn Reg32;
        private System.Windows.Forms.Button btn_Map;
        private System.Windows.Forms.Button btn_Clear;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Pushes both current values plus the fixed filter on every call, so the selector sees the
        /// latest table and hierarchy whichever setter ran last.
        /// </summary>
        private void setqtySelector()
        {
            qtySelector.TagTable = tagTable;
            qtySelector.Hierarchy = hierarchy;
            qtySelector.Filter = "Category='Measurement'";
        }

        private void setusermap()
        {
            // Rows are sized even before data is ready, so the grid keeps 100 rows.
            dgv_UserMap.RowCount = 100;
  
            // If either value is missing, only the row count is set and the cells keep whatever
            // they held.
            if (tags != null && dts305 != null)
            {
                int addr;
                DTS305Tag val;
                
                for (int i = 0; i < 100; i++)
                {
                    // The address steps by two from 1, e.g. i = 0 gives "0001" and i = 99 gives
                    // "0199".
                    addr = 2 * i + 1;
                    dgv_UserMap.Rows[i].Cells[0].Value = addr.ToString("0000");

                    // Any UserMap value that is not a key in tags falls to the else branch,
                    // whatever the value is.
                    if (tags.TryGetValue(dts305.UserMap[i], out val))
                    {
                        dgv_UserMap.Rows[i].Cells[1].Value = val.ToString();
                        // The hidden column keeps the tag's address so that a later selection can
                        // hand it back to the selector.
                        dgv_UserMap.Rows[i].Cells[2].Value = val.address;
                    }
                    else
                    {
                        // 65535 marks an empty slot, the same value Clear stores.
                        dgv_UserMap.Rows[i].Cells[1].Value = "Not assigned";
                        dgv_UserMap.Rows[i].Cells[2].Value = 65535;
                    }
                }
            }
        }
       
        public ConfigureUserMap()
        {
            InitializeComponent();
        }

        private void dgv_UserMap_SelectionChanged(object sender, EventArgs e)
        {
            // With no row selected, the selector keeps its previous Reg32.
            if (dgv_UserMap.SelectedRows.Count > 0)
            {
                // The hidden column holds the mapped tag address, so the selector starts from the
                // row's current mapping.
                qtySelector.Reg32 = Convert.ToInt32(dgv_UserMap.SelectedRows[0].Cells[2].Value);

            }

        }

        private void dgv_UserMap_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Cell clicks would not fill SelectedRows, so the whole row is selected here. A header
            // click has index -1 and is ignored.
            if (e.RowIndex >= 0)
                dgv_UserMap.Rows[e.RowIndex].Selected = true;
        }

        private void ConfigureUserMap_Load(object sender, EventArgs e)
        {
            // Selecting row 0 gives Map and Clear a row to read through SelectedRows[0], and it
            // pushes that row's address to the selector.
            dgv_UserMap.Rows[0].Selected = true;

        }

        private void btn_Map_Click(object sender, EventArgs e)
        {
            // Integer division recovers the slot from the shown address, e.g. "0007" / 2 = 3.
            int Index = Convert.ToInt32(dgv_UserMap.SelectedRows[0].Cells[0].Value) / 2;

            DTS305Tag val;
            // Map changes nothing when tags is unset or the selector's Reg32 is not a known tag,
            // so a row never shows an unknown address.
            if (tags == null || !tags.TryGetValue(qtySelector.Reg32, out val)) return;
            dgv_UserMap.SelectedRows[0].Cells[2].Value = qtySelector.Reg32;
            dgv_UserMap.SelectedRows[0].Cells[1].Value = val.ToString();
            // The grid is updated even without dts305, so in that case the display and UserMap can
            // differ.
            if (dts305 != null)
            {
                dts305.UserMap[Index] = qtySelector.Reg32;
                //  write the configuration to the hardware
                if (dts305.MbusSrv != null) dts305.writeUserMap(Index);
            }
        }

        private void btn_Clear_Click(object sender, EventArgs e)
        {
            // Same slot arithmetic as Map, e.g. "0199" / 2 = 99, the last slot.
            int Index = Convert.ToInt32(dgv_UserMap.SelectedRows[0].Cells[0].Value) / 2;

            dgv_UserMap.SelectedRows[0].Cells[2].Value = 65535;
            dgv_UserMap.SelectedRows[0].Cells[1].Value = "Not assigned";
            if (dts305 != null)
            {
                // UInt16.MaxValue is 65535, the value the grid shows for an empty slot.
                dts305.UserMap[Index] = UInt16.MaxValue;
                if (dts305.MbusSrv != null) dts305.writeUserMap(Index);
            }
        }

        /// <summary>
        /// Releases components only when disposing is true and the container exists, then lets the
        /// base control release itself.
        /// </summary>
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
            this.dgv_UserMap = new System.Windows.Forms.DataGridView();
            this.MBAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Quantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Reg32 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btn_Map = new System.Windows.Forms.Button();
            this.btn_Clear = new System.Windows.Forms.Button();
            this.qtySelector = new QtySelect();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_UserMap)).BeginInit();
            this.SuspendLayout();
            // 
            // dgv_UserMap
            // 
            this.dgv_UserMap.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_UserMap.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.MBAddress,
            this.Quantity,
            this.Reg32});
            this.dgv_UserMap.Location = new System.Drawing.Point(8, 32);
            this.dgv_UserMap.Name = "dgv_UserMap";
            this.dgv_UserMap.Size = new System.Drawing.Size(360, 560);
            this.dgv_UserMap.TabIndex = 1;
            this.dgv_UserMap.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_UserMap_CellClick);
            this.dgv_UserMap.SelectionChanged += new System.EventHandler(this.dgv_UserMap_SelectionChanged);
            // 
            // MBAddress
            // 
            this.MBAddress.HeaderText = "MB Address";
            this.MBAddress.Name = "MBAddress";
            this.MBAddress.ReadOnly = true;
            this.MBAddress.Width = 50;
            // 
            // Quantity
            // 
            this.Quantity.HeaderText = "Quantity";
            this.Quantity.Name = "Quantity";
            this.Quantity.ReadOnly = true;
            this.Quantity.Width = 250;
            // 
            // Reg32
            // 
            this.Reg32.HeaderText = "Reg32";
            this.Reg32.Name = "Reg32";
            this.Reg32.Visible = false;
            // 
            // btn_Map
            // 
            this.btn_Map.Location = new System.Drawing.Point(376, 184);
            this.btn_Map.Name = "btn_Map";
            this.btn_Map.Size = new System.Drawing.Size(80, 23);
            this.btn_Map.TabIndex = 3;
            this.btn_Map.Text = "<-Map--";
            this.btn_Map.UseVisualStyleBackColor = true;
            this.btn_Map.Click += new System.EventHandler(this.btn_Map_Click);
            // 
            // btn_Clear
            // 
            this.btn_Clear.Location = new System.Drawing.Point(376, 224);
            this.btn_Clear.Name = "btn_Clear";
            this.btn_Clear.Size = new System.Drawing.Size(80, 23);
            this.btn_Clear.TabIndex = 4;
            this.btn_Clear.Text = "Clear";
            this.btn_Clear.UseVisualStyleBackColor = true;
            this.btn_Clear.Click += new System.EventHandler(this.btn_Clear_Click);
            // 
            // qtySelector
            // 
            this.qtySelector.Filter = null;
            this.qtySelector.Hierarchy = null;
            this.qtySelector.Location = new System.Drawing.Point(464, 32);
            this.qtySelector.Name = "qtySelector";
            this.qtySelector.Reg32 = 0;
            this.qtySelector.Size = new System.Drawing.Size(234, 374);
            this.qtySelector.TabIndex = 0;
            this.qtySelector.TagTable = null;
            // 
            // ConfigureUserMap
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btn_Clear);
            this.Controls.Add(this.btn_Map);
            this.Controls.Add(this.dgv_UserMap);
            this.Controls.Add(this.qtySelector);
            this.Name = "ConfigureUserMap";
            this.Size = new System.Drawing.Size(708, 599);
            this.Load += new System.EventHandler(this.ConfigureUserMap_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_UserMap)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
