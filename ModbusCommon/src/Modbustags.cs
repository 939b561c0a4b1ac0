/*
 * Groups Modbus tag data in a data set with a view, and pairs each tag name with its register
 * addresses.
 */
using System;
using System.Data;

namespace ModbusCommon
{
    public class ModbusTags
    {
        public MBDataSet MBTags = new MBDataSet();
        /// <summary>
        /// Built with no table, so it shows no rows until one is assigned.
        /// </summary>
        public DataView MB4xTags = new DataView();
    }




    public class ModbusTagLocation
    {
        private string tagName;
        public string TagName
        {
            get { return tagName; }
            set { tagName = value; }
        }
        private UInt16[] registerAddresses;
        public UInt16[] RegisterAddresses
        {
            get { return registerAddresses; }
            // Stores the caller's array reference as given.
            set { registerAddresses = value; }
        }
    }
}
