/*
 * Logs six DC readings from DTS305Data through the same three base-class hooks as the AC logger:
 * six dictionary keys, a two-row CSV header, and a key-to-property lookup.
 */
namespace NorvaZa
{
    class DataLoggerDCClass: DataLoggerClass
    {
        public DataLoggerDCClass(DTS305Data DTS305DataObject)
            :base(DTS305DataObject)
        {
        }

        /// <summary>
        /// Voltage, current, power and energy are read from the T_vlna, T_ia, T_pa and T_wha
        /// properties; import and export energy come from T_whitot and T_whetot.
        /// </summary>
        protected override void AddDictionaryEntries()
        {
            LogValueDictionary.Add("T_vlna", "");
            LogValueDictionary.Add("T_ia", "");
            LogValueDictionary.Add("T_pa", "");
            LogValueDictionary.Add("T_wha", "");
            LogValueDictionary.Add("T_whitot", "");
            LogValueDictionary.Add("T_whetot", "");
        }

        /// <summary>
        /// Header names map to keys by position: VOLTAGE to T_vlna, CURRENT to T_ia, POWER to T_pa,
        /// ENERGY to T_wha, IMPORT to T_whitot, EXPORT to T_whetot.
        /// </summary>
        protected override void WriteColumnHeadingsToFile()
        {
            LogFile.Write("DATE,");
            LogFile.Write("TIME,");
            LogFile.Write("VOLTAGE,");
            LogFile.Write("CURRENT,");
            LogFile.Write("POWER,");
            LogFile.Write("ENERGY,");
            LogFile.Write("IMPORT,");
            LogFile.Write("EXPORT,");
            LogFile.WriteLine("");

            // Two leading commas skip the DATE and TIME columns; all three energy columns use
            // E_PrimaryUnitMultiplier with Wh.
            LogFile.Write(",,");
            LogFile.Write(DTS305DataObject.V_PrimaryUnitMultiplier + "V,");
            LogFile.Write(DTS305DataObject.I_PrimaryUnitMultiplier + "A,");
            LogFile.Write(DTS305DataObject.P_PrimaryUnitMultiplier + "W,");
            LogFile.Write(DTS305DataObject.E_PrimaryUnitMultiplier + "Wh,");
            LogFile.Write(DTS305DataObject.E_PrimaryUnitMultiplier + "Wh,");
            LogFile.Write(DTS305DataObject.E_PrimaryUnitMultiplier + "Wh");
        }

        protected override string GetValue(string PropertyName)
        {
            switch (PropertyName)
            {
                case "T_vlna":
                    return DTS305DataObject.T_vlna;
                case "T_ia":
                    return DTS305DataObject.T_ia;
                case "T_pa":
                    return DTS305DataObject.T_pa;
                case "T_wha":
                    return DTS305DataObject.T_wha;
                case "T_whitot":
                    return DTS305DataObject.T_whitot;
                case "T_whetot":
                    return DTS305DataObject.T_whetot;
                // Any other name, including AC-only keys such as T_vlnb, returns an empty string.
                default:
                    return "";
            }
        }
    }
}
