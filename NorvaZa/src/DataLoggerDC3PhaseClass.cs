
/*
 * Adapts the base data logger to a three-phase layout: fourteen value keys, a two-row CSV heading,
 * and a lookup that reads each key's current value from the shared DTS305Data object. The three
 * overrides must stay in step. Every dictionary key has a matching GetValue case and a heading
 * column in the same order, after the DATE and TIME columns.
 */
namespace NorvaZa
{
    internal class DataLoggerDC3PhaseClass : DataLoggerClass
    {
        /// <summary>
        /// Passes the meter data object to the base class. The overrides below read it through
        /// DTS305DataObject.
        /// </summary>
        public DataLoggerDC3PhaseClass(DTS305Data DTS305DataObject): base(DTS305DataObject)
        {   
        }

        /// <summary>
        /// Registers the fourteen keys with empty values. Dictionary.Add throws on a repeated key,
        /// so each name may appear only once.
        /// </summary>
        protected override void AddDictionaryEntries()
        {
            LogValueDictionary.Add("T_vlna", "");
            LogValueDictionary.Add("T_vlnb", "");
            LogValueDictionary.Add("T_vlnc", "");
            LogValueDictionary.Add("T_ia", "");
            LogValueDictionary.Add("T_ib", "");
            LogValueDictionary.Add("T_ic", "");
            LogValueDictionary.Add("T_pa", "");
            LogValueDictionary.Add("T_pb", "");
            LogValueDictionary.Add("T_pc", "");
            LogValueDictionary.Add("T_wha", "");
            LogValueDictionary.Add("T_whb", "");
            LogValueDictionary.Add("T_whc", "");
            LogValueDictionary.Add("T_whitot", "");
            LogValueDictionary.Add("T_whetot", "");
        }

        /// <summary>
        /// Writes a name row, then a unit row. The unit row starts with two empty cells under DATE
        /// and TIME. Each unit is then prefixed with the matching multiplier's string form, so a
        /// multiplier of k would give kV. The last unit is written with no trailing comma and no
        /// line break after it.
        /// </summary>
        protected override void WriteColumnHeadingsToFile()
        {
            LogFile.Write("DATE,");
            LogFile.Write("TIME,");
            LogFile.Write("VOLTAGE 1,");
            LogFile.Write("VOLTAGE 2,");
            LogFile.Write("VOLTAGE 3,");
            LogFile.Write("CURRENT 1,");
            LogFile.Write("CURRENT 2,");
            LogFile.Write("CURRENT 3,");
            LogFile.Write("POWER 1,");
            LogFile.Write("POWER 2,");
            LogFile.Write("POWER 3,");
            LogFile.Write("ENERGY 1,");
            LogFile.Write("ENERGY 2,");
            LogFile.Write("ENERGY 3,");
            LogFile.Write("IMPORT,");
            LogFile.Write("EXPORT,");
            LogFile.WriteLine("");
            LogFile.Write(",,");
            LogFile.Write(DTS305DataObject.V_PrimaryUnitMultiplier + "V,");
            LogFile.Write(DTS305DataObject.V_PrimaryUnitMultiplier + "V,");
            LogFile.Write(DTS305DataObject.V_PrimaryUnitMultiplier + "V,");
            LogFile.Write(DTS305DataObject.I_PrimaryUnitMultiplier + "A,");
            LogFile.Write(DTS305DataObject.I_PrimaryUnitMultiplier + "A,");
            LogFile.Write(DTS305DataObject.I_PrimaryUnitMultiplier + "A,");
            LogFile.Write(DTS305DataObject.P_PrimaryUnitMultiplier + "W,");
            LogFile.Write(DTS305DataObject.P_PrimaryUnitMultiplier + "W,");
            LogFile.Write(DTS305DataObject.P_PrimaryUnitMultiplier + "W,");
            LogFile.Write(DTS305DataObject.E_PrimaryUnitMultiplier + "Wh,");
            LogFile.Write(DTS305DataObject.E_PrimaryUnitMultiplier + "Wh,");
            LogFile.Write(DTS305DataObject.E_PrimaryUnitMultiplier + "Wh,");
            // IMPORT and EXPORT also use the energy multiplier, so all five energy columns share
            // one unit.
            LogFile.Write(DTS305DataObject.E_PrimaryUnitMultiplier + "Wh,");
            LogFile.Write(DTS305DataObject.E_PrimaryUnitMultiplier + "Wh");
        }

        /// <summary>
        /// Maps a key to the matching DTS305DataObject property, read at the time of the call. Any
        /// name without a case, including a misspelled key, yields an empty string rather than an
        /// error.
        /// </summary>
        protected override string GetValue(string PropertyName)
        {
            switch (PropertyName)
            {
                case "T_vlna":
                    return DTS305DataObject.T_vlna;
                case "T_vlnb":
                    return DTS305DataObject.T_vlnb;
                case "T_vlnc":
                    return DTS305DataObject.T_vlnc;
                case "T_ia":
                    return DTS305DataObject.T_ia;
                case "T_ib":
                    return DTS305DataObject.T_ib;
                case "T_ic":
                    return DTS305DataObject.T_ic;
                case "T_pa":
                    return DTS305DataObject.T_pa;
                case "T_pb":
                    return DTS305DataObject.T_pb;
                case "T_pc":
                    return DTS305DataObject.T_pc;
                case "T_wha":
                    return DTS305DataObject.T_wha;
                case "T_whb":
                    return DTS305DataObject.T_whb;
                case "T_whc":
                    return DTS305DataObject.T_whc;
                case "T_whitot":
                    return DTS305DataObject.T_whitot;
                case "T_whetot":
                    return DTS305DataObject.T_whetot;
            }
            return "";
        }
    }
}
