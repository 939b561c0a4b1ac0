using System;
using System.Data;

namespace ModbusCommon
{
    /// <summary>
    /// Typed DataSet of the Modbus tag file: one table, MBTag, a row per tag with its scan rate and
    /// the up to four register addresses it spans (e.g. 400001 for the first holding register).
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    public class MBDataSet : DataSet
    {
        private DataTable tableMBTag;

        public MBDataSet()
        {
            this.DataSetName = "MBDataSet";
            tableMBTag = new DataTable("MBTag");
            tableMBTag.Columns.Add("TagName", typeof(string));
            tableMBTag.Columns.Add("TagScanRate", typeof(int));
            tableMBTag.Columns.Add("TagRegister1", typeof(int));
            tableMBTag.Columns.Add("TagRegister2", typeof(int));
            tableMBTag.Columns.Add("TagRegister3", typeof(int));
            tableMBTag.Columns.Add("TagRegister4", typeof(int));
            this.Tables.Add(tableMBTag);
        }

        public DataTable MBTag
        {
            get { return tableMBTag; }
        }
    }
}
