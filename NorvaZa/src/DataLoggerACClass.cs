/*
 * Logs a set of three-phase AC readings from a DTS305Data object by filling in the three hooks it
 * overrides from its base logger. These hooks are the list of value keys, the two-row CSV header,
 * and a name-to-value lookup. AddDictionaryEntries registers 48 keys with empty values.
 * WriteColumnHeadingsToFile writes DATE and TIME, then 48 matching column names, then a row of
 * units. GetValue maps each key to the DTS305Data string property of the same name. The three
 * lists run in the same order, so adding, removing or moving a reading means editing all three,
 * plus the unit loops.
 */
namespace NorvaZa
{
    /// <summary>
    /// AC variant of DataLoggerClass; the DTS305DataObject and LogFile members it uses are not
    /// declared here and come from the base class.
    /// </summary>
    class DataLoggerACClass: DataLoggerClass
    {
        /// <summary>
        /// Passes the readings object straight to the base constructor; this subclass keeps no
        /// fields of its own.
        /// </summary>
        public DataLoggerACClass(DTS305Data DTS305DataObject)
            :base(DTS305DataObject)
        {
        }

        /// <summary>
        /// Registers one key per logged reading, each starting as an empty string. The keys are the
        /// DTS305Data property names that GetValue switches on, so a key added here without a
        /// matching case there always reads back as empty.
        /// </summary>
        protected override void AddDictionaryEntries()
        {
            // The groups follow the unit row written below: 8 voltages, 5 currents, 4 frequencies,
            // 4 each of W, VA and VAR power, 4 unitless power factors, the three T_*totd values,
            // then 4 each of Wh, VAh and VARh energy.
            LogValueDictionary.Add("T_vlna", "");
            LogValueDictionary.Add("T_vlnb", "");
            LogValueDictionary.Add("T_vlnc", "");
            LogValueDictionary.Add("T_vlnavg", "");
            LogValueDictionary.Add("T_vllab", "");
            LogValueDictionary.Add("T_vllbc", "");
            LogValueDictionary.Add("T_vllca", "");
            LogValueDictionary.Add("T_vllavg", "");
            LogValueDictionary.Add("T_ia", "");
            LogValueDictionary.Add("T_ib", "");
            LogValueDictionary.Add("T_ic", "");
            LogValueDictionary.Add("T_itot", "");
            LogValueDictionary.Add("T_iNeutral", "");
            LogValueDictionary.Add("T_frqa", "");
            LogValueDictionary.Add("T_frqb", "");
            LogValueDictionary.Add("T_frqc", "");
            LogValueDictionary.Add("T_frqavg", "");
            LogValueDictionary.Add("T_pa", "");
            LogValueDictionary.Add("T_pb", "");
            LogValueDictionary.Add("T_pc", "");
            LogValueDictionary.Add("T_ptot", "");
            LogValueDictionary.Add("T_sa", "");
            LogValueDictionary.Add("T_sb", "");
            LogValueDictionary.Add("T_sc", "");
            LogValueDictionary.Add("T_stot", "");
            LogValueDictionary.Add("T_qa", "");
            LogValueDictionary.Add("T_qb", "");
            LogValueDictionary.Add("T_qc", "");
            LogValueDictionary.Add("T_qtot", "");
            LogValueDictionary.Add("T_pfa", "");
            LogValueDictionary.Add("T_pfb", "");
            LogValueDictionary.Add("T_pfc", "");
            LogValueDictionary.Add("T_pfavg", "");
            LogValueDictionary.Add("T_ptotd", "");
            LogValueDictionary.Add("T_stotd", "");
            LogValueDictionary.Add("T_qtotd", "");
            LogValueDictionary.Add("T_wha", "");
            LogValueDictionary.Add("T_whb", "");
            LogValueDictionary.Add("T_whc", "");
            LogValueDictionary.Add("T_whtot", "");
            LogValueDictionary.Add("T_vaha", "");
            LogValueDictionary.Add("T_vahb", "");
            LogValueDictionary.Add("T_vahc", "");
            LogValueDictionary.Add("T_vahtot", "");
            LogValueDictionary.Add("T_varha", "");
            LogValueDictionary.Add("T_varhb", "");
            LogValueDictionary.Add("T_varhc", "");
            LogValueDictionary.Add("T_varhtot", "");
        }

        /// <summary>
        /// Writes two header rows: the reading names, then their units. The first row has DATE,
        /// TIME and 48 names in the same order as the dictionary keys. The second row has an empty
        /// cell under DATE and TIME and one unit cell under each reading column.
        /// </summary>
        protected override void WriteColumnHeadingsToFile()
        {
            LogFile.Write("DATE,");
            LogFile.Write("TIME,");
            LogFile.Write("VLNA,");
            LogFile.Write("VLNB,");
            LogFile.Write("VLNC,");
            LogFile.Write("VLNAVG,");
            LogFile.Write("VLLAB,");
            LogFile.Write("VLLBC,");
            LogFile.Write("VLLCA,");
            LogFile.Write("VLLAVG,");
            LogFile.Write("IA,");
            LogFile.Write("IB,");
            LogFile.Write("IC,");
            LogFile.Write("ITOT,");
            LogFile.Write("INEUTRAL,");
            LogFile.Write("FRQA,");
            LogFile.Write("FRQB,");
            LogFile.Write("FRQC,");
            LogFile.Write("FRQAVG,");
            LogFile.Write("PA,");
            LogFile.Write("PB,");
            LogFile.Write("PC,");
            LogFile.Write("PTOT,");
            LogFile.Write("SA,");
            LogFile.Write("SB,");
            LogFile.Write("SC,");
            LogFile.Write("STOT,");
            LogFile.Write("QA,");
            LogFile.Write("QB,");
            LogFile.Write("QC,");
            LogFile.Write("QTOT,");
            LogFile.Write("PFA,");
            LogFile.Write("PFB,");
            LogFile.Write("PFC,");
            LogFile.Write("PFAVG,");
            LogFile.Write("PTOTD,");
            LogFile.Write("STOTD,");
            LogFile.Write("QTOTD,");
            LogFile.Write("WHA,");
            LogFile.Write("WHB,");
            LogFile.Write("WHC,");
            LogFile.Write("WHTOT,");
            LogFile.Write("VAHA,");
            LogFile.Write("VAHB,");
            LogFile.Write("VAHC,");
            LogFile.Write("VAHTOT,");
            LogFile.Write("VARHA,");
            LogFile.Write("VARHB,");
            LogFile.Write("VARHC,");
            // The last name has no trailing comma so the row ends on a name, and the WriteLine
            // that follows ends the row.
            LogFile.Write("VARHTOT");
            LogFile.WriteLine("");

            // Two commas leave the DATE and TIME cells empty so that the units line up under the
            // reading columns.
            LogFile.Write(",,");
            // Loop counts must match the heading groups: 8+5+4+4+4+4+4+3+4+4+4 = 48 unit cells,
            // one per reading column. Resizing a heading group without its loop shifts every later
            // unit by a column. Each unit is prefixed with its multiplier's text, with separate
            // multipliers for voltage, current, power and energy.
            for (int i = 0; i< 8; i++)
                LogFile.Write(DTS305DataObject.V_PrimaryUnitMultiplier + "V,");
            for (int i = 0; i < 5; i++)
                LogFile.Write(DTS305DataObject.I_PrimaryUnitMultiplier + "A,");
            // Frequency columns use plain Hz with no multiplier prefix.
            for (int i = 0; i < 4; i++)
                LogFile.Write("Hz,");
            // Real, apparent and reactive power all share P_PrimaryUnitMultiplier.
            for (int i = 0; i < 4; i++)
                LogFile.Write(DTS305DataObject.P_PrimaryUnitMultiplier + "W,");
            for (int i = 0; i < 4; i++)
                LogFile.Write(DTS305DataObject.P_PrimaryUnitMultiplier + "VA,");
            for (int i = 0; i < 4; i++)
                LogFile.Write(DTS305DataObject.P_PrimaryUnitMultiplier + "VAR,");
            // The four power factor columns get "-" because they carry no unit.
            for (int i = 0; i < 4; i++)
                LogFile.Write("-,");
            // PTOTD, STOTD and QTOTD take the power multiplier, with one cell each rather than a
            // group of four.
            LogFile.Write(DTS305DataObject.P_PrimaryUnitMultiplier + "W,");
            LogFile.Write(DTS305DataObject.P_PrimaryUnitMultiplier + "VA,");
            LogFile.Write(DTS305DataObject.P_PrimaryUnitMultiplier + "VAR,");
            // Wh, VAh and VARh energy columns all use E_PrimaryUnitMultiplier.
            for (int i = 0; i < 4; i++)
                LogFile.Write(DTS305DataObject.E_PrimaryUnitMultiplier + "Wh,");
            for (int i = 0; i < 4; i++)
                LogFile.Write(DTS305DataObject.E_PrimaryUnitMultiplier + "VAh,");
            for (int i = 0; i < 4; i++)
                LogFile.Write(DTS305DataObject.E_PrimaryUnitMultiplier + "VARh,");
        }

        /// <summary>
        /// Returns the current text of the DTS305Data property whose name equals PropertyName. A C#
        /// string switch matches exactly and is case-sensitive: "T_iNeutral" matches, but
        /// "T_ineutral" falls through to the default.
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
                case "T_vlnavg":
                    return DTS305DataObject.T_vlnavg;
                case "T_vllab":
                    return DTS305DataObject.T_vllab;
                case "T_vllbc":
                    return DTS305DataObject.T_vllbc;
                case "T_vllca":
                    return DTS305DataObject.T_vllca;
                case "T_vllavg":
                    return DTS305DataObject.T_vllavg;
                case "T_ia":
                    return DTS305DataObject.T_ia;
                case "T_ib":
                    return DTS305DataObject.T_ib;
                case "T_ic":
                    return DTS305DataObject.T_ic;
                case "T_itot":
                    return DTS305DataObject.T_itot;
                case "T_iNeutral":
                    return DTS305DataObject.T_iNeutral;
                case "T_frqa":
                    return DTS305DataObject.T_frqa;
                case "T_frqb":
                    return DTS305DataObject.T_frqb;
                case "T_frqc":
                    return DTS305DataObject.T_frqc;
                case "T_frqavg":
                    return DTS305DataObject.T_frqavg;
                case "T_pa":
                    return DTS305DataObject.T_pa;
                case "T_pb":
                    return DTS305DataObject.T_pb;
                case "T_pc":
                    return DTS305DataObject.T_pc;
                case "T_ptot":
                    return DTS305DataObject.T_ptot;
                case "T_sa":
                    return DTS305DataObject.T_sa;
                case "T_sb":
                    return DTS305DataObject.T_sb;
                case "T_sc":
                    return DTS305DataObject.T_sc;
                case "T_stot":
                    return DTS305DataObject.T_stot;
                case "T_qa":
                    return DTS305DataObject.T_qa;
                case "T_qb":
                    return DTS305DataObject.T_qb;
                case "T_qc":
                    return DTS305DataObject.T_qc;
                case "T_qtot":
                    return DTS305DataObject.T_qtot;
                case "T_pfa":
                    return DTS305DataObject.T_pfa;
                case "T_pfb":
                    return DTS305DataObject.T_pfb;
                case "T_pfc":
                    return DTS305DataObject.T_pfc;
                case "T_pfavg":
                    return DTS305DataObject.T_pfavg;
                case "T_ptotd":
                    return DTS305DataObject.T_ptotd;
                case "T_stotd":
                    return DTS305DataObject.T_stotd;
                case "T_qtotd":
                    return DTS305DataObject.T_qtotd;
                case "T_wha":
                    return DTS305DataObject.T_wha;
                case "T_whb":
                    return DTS305DataObject.T_whb;
                case "T_whc":
                    return DTS305DataObject.T_whc;
                case "T_whtot":
                    return DTS305DataObject.T_whtot;
                case "T_vaha":
                    return DTS305DataObject.T_vaha;
                case "T_vahb":
                    return DTS305DataObject.T_vahb;
                case "T_vahc":
                    return DTS305DataObject.T_vahc;
                case "T_vahtot":
                    return DTS305DataObject.T_vahtot;
                case "T_varha":
                    return DTS305DataObject.T_varha;
                case "T_varhb":
                    return DTS305DataObject.T_varhb;
                case "T_varhc":
                    return DTS305DataObject.T_varhc;
                case "T_varhtot":
                    return DTS305DataObject.T_varhtot;
                // An unknown name gives an empty string rather than an error, the same value every
                // key starts with in the dictionary.
                default:
                    return "";
            }
        }
    }
}
