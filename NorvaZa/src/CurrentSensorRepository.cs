/*
 * Chooses which list of current-sensor options applies to the attached meter, and looks up a
 * sensitivity by position in that list. The constructor builds a fixed list of sets once. Each set
 * pairs a predicate with its sensor entries, and every predicate reads the shared DTS305Data
 * object each time it runs. The chosen set therefore follows that object's current model ID,
 * front-end Ciht value and firmware version. Both public lookups take the first set whose
 * predicate is true, giving a sensitivity of 0 or a null array when none matches.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace NorvaZa
{
    public class CurrentSensorRepository
    {
        /// <summary>
        /// The repository stores this reference rather than a copy. Every predicate reads its
        /// fields on every lookup, so changes made to the object after construction change which
        /// set is chosen.
        /// </summary>
        private DTS305Data dts305;

        /// <summary>
        /// Filled only by BuildSetList, which the constructor calls once. Lookups use
        /// FirstOrDefault, so list order would decide the winner if more than one predicate were
        /// ever true at the same time.
        /// </summary>
        private List<CurrentSensorSet> currentSensorSetList;

        public CurrentSensorRepository(DTS305Data dts305)
        {
            this.dts305 = dts305;

            // Must run before either lookup, because both lookups dereference
            // currentSensorSetList, which is null until it is built here.
            BuildSetList();
        }

        /// <summary>
        /// Returns the Sensitivity of the entry at entryIndex in the currently matching set,
        /// widened from uint to double. It also returns 0 when no set matches, or when the index is
        /// negative or past the end. A caller cannot tell that 0 apart from an entry whose
        /// sensitivity is 0, such as the first entry of most sets. Example: with Ciht 4 and a model
        /// ID other than 0x0044434D, index 1 gives 140000 and index 6 gives 0.
        /// </summary>
        public double Sensitivity(int entryIndex)
        {
            double sensitivity = 0;

            // Predicates are evaluated again on every call, not cached, so the result reflects
            // dts305 as it is at this moment.
            CurrentSensorSet matchedCurrentSensorSet = currentSensorSetList.FirstOrDefault(css => css.SelectionPredicate());

            // The null test comes first, so an unmatched configuration never touches
            // CurrentSensorList. The two index tests keep the list access in range.
            if (matchedCurrentSensorSet != null && entryIndex >= 0 && matchedCurrentSensorSet.CurrentSensorList.Count > entryIndex)
            {
                sensitivity = matchedCurrentSensorSet.CurrentSensorList[entryIndex].Sensitivity;
            }

            return sensitivity;
        }

        /// <summary>
        /// Returns a new array of the matching set's entries, or null when no predicate matches,
        /// for example Ciht 2 on a model other than 0x0044434D. ToArray makes a fresh array, but
        /// its CurrentSensor objects are the same instances the repository holds. Changing their
        /// public fields therefore changes later lookups.
        /// </summary>
        public CurrentSensorSet.CurrentSensor[] GetConfiguredCurrentSensorSet()
        {
            CurrentSensorSet matchedCurrentSensorSet = currentSensorSetList.FirstOrDefault(css => css.SelectionPredicate());
            return matchedCurrentSensorSet == null ? null : matchedCurrentSensorSet.CurrentSensorList.ToArray();
        }

        /// <summary>
        /// True for firmware versions in the range from 3.125 up to but not including 3.13, and for
        /// 3.19 and above, compared as doubles. Examples: 3.125 and 3.129 give true. 3.13, 3.15 and
        /// 3.18 give false. 3.2 gives true and 3.1 gives false. It decides between the first two
        /// sets for Ciht 0.
        /// </summary>
        private bool FirmwareVersionSupportsSoftwareSwitching333mVAndRogowskiCts()
        {
            return 3.125 <= dts305.S_DTSFWVersion && dts305.S_DTSFWVersion < 3.13
                   || dts305.S_DTSFWVersion >= 3.19;
        }

        /// <summary>
        /// True from firmware 3.3 upward, so 3.29 gives false and 3.3 gives true. It decides
        /// between the two sets for Ciht 3 on models other than 0x0044434D.
        /// </summary>
        private bool FirmwareVersionSupportsRogowskiSelection()
        {
            return dts305.S_DTSFWVersion >= 3.3;
        }

        /// <summary>
        /// Builds the eleven candidate sets. Predicates first split on whether DTSModel_ID2 equals
        /// 0x0044434D, then on FrontEnd1_Form.Ciht. In two cases they also split on a firmware
        /// check, where one set takes the check and the next takes its negation. As written, no two
        /// predicates can be true at once. Other models use Ciht 0, 1, 3, 4 and 6, and the
        /// 0x0044434D model uses 0, 4, 8, 10 and 12. Ciht values outside these, such as 2 or 5,
        /// match nothing.
        /// </summary>
        private void BuildSetList()
        {
            // Assigned fresh, so the list holds exactly the sets added below.
            currentSensorSetList = new List<CurrentSensorSet>();

            #region Metrum HW3.0

            // Ciht 0 on models other than 0x0044434D, when
            // FirmwareVersionSupportsSoftwareSwitching333mVAndRogowskiCts is false, for example
            // firmware 3.15. There is only one entry, so any index above 0 gives sensitivity 0.
            currentSensorSetList.Add(new CurrentSensorSet
                                     {SelectionPredicate = () =>
                                                           {
                                                               bool match = false;

                                                               // Every predicate opens with this same model-ID
                                                               // test. Here it excludes the one model handled by
                                                               // the later sets.
                                                               if (dts305.DTSModel_ID2 != 0x0044434D)
                                                               {
                                                                   if (dts305.FrontEnd1_Form.Ciht == 0)
                                                                   {
                                                                       match = !FirmwareVersionSupportsSoftwareSwitching333mVAndRogowskiCts();
                                                                   }
                                                               }
                                                               return match;
                                                           },
                                      CurrentSensorList = new List<CurrentSensorSet.CurrentSensor>
                                                          {
                                                              new CurrentSensorSet.CurrentSensor(0, "See meter label for CT Type")
                                                          }});

            // Counterpart of the previous set: the same model and Ciht 0, but taken when the
            // firmware check is true, for example 3.2. Index 0 keeps sensitivity 0. The other
            // entries store the millivolt figure of their description times 1000, such as 140000
            // for 140mV.
            currentSensorSetList.Add(new CurrentSensorSet
                                     {SelectionPredicate = () =>
                                                           {
                                                               bool match = false;

                                                               if (dts305.DTSModel_ID2 != 0x0044434D)
                                                               {
                                                                   if (dts305.FrontEnd1_Form.Ciht == 0)
                                                                   {
                                                                       // Exact negation of the test in the previous set, so
                                                                       // for Ciht 0 exactly one of the two sets matches on
                                                                       // any firmware.
                                                                       match = FirmwareVersionSupportsSoftwareSwitching333mVAndRogowskiCts();
                                                                   }
                                                               }
                                                               return match;
                                                           },
                                      CurrentSensorList = new List<CurrentSensorSet.CurrentSensor>
                                                          {
                                                              new CurrentSensorSet.CurrentSensor(0, "333mV or 5A CT (See meter label)"),
                                                              new CurrentSensorSet.CurrentSensor(140000, "140mV / 1kA @ 60Hz Rogowski CT"),
                                                              new CurrentSensorSet.CurrentSensor(70000, " 70mV / 1kA @ 60Hz Rogowski CT"),
                                                              new CurrentSensorSet.CurrentSensor(120000, "120mV / 1kA @ 60Hz Rogowski CT"),
                                                              new CurrentSensorSet.CurrentSensor(400000, "400mV / 1kA @ 60Hz Rogowski CT"),
                                                              new CurrentSensorSet.CurrentSensor(350000, "350mV / 1kA @ 60Hz Rogowski CT")
                                                          }});
            #endregion

            #region Metrum 5.333A Internal CT

            // Ciht 1 on models other than 0x0044434D, with no firmware condition. It has a single
            // entry with sensitivity 0.
            currentSensorSetList.Add(new CurrentSensorSet
                                     {SelectionPredicate = () =>
                                                           {
                                                               bool match = false;

                                                               if (dts305.DTSModel_ID2 != 0x0044434D)
                                                               {
                                                                   if (dts305.FrontEnd1_Form.Ciht == 1)
                                                                   {
                                                                       match = true;
                                                                   }
                                                               }
                                                               return match;
                                                           },
                                      CurrentSensorList = new List<CurrentSensorSet.CurrentSensor>
                                                          {
                                                              new CurrentSensorSet.CurrentSensor(0, "Internal or Custom CT (See meter label)")
                                                          }});

            #endregion

            #region Metrum 5A/70/120/350/400 (R) CTs

            // Ciht 3 when firmware is below 3.3, for example 3.2. Only index 0 exists, so higher
            // indexes give 0.
            currentSensorSetList.Add(new CurrentSensorSet
                                     {SelectionPredicate = () =>
                                                           {
                                                               bool match = false;

                                                               if (dts305.DTSModel_ID2 != 0x0044434D)
                                                               {
                                                                   if (dts305.FrontEnd1_Form.Ciht == 3)
                                                                   {
                                                                       match = !FirmwareVersionSupportsRogowskiSelection();
                                                                   }
                                                               }
                                                               return match;
                                                           },
                                      CurrentSensorList = new List<CurrentSensorSet.CurrentSensor>
                                                          {
                                                              new CurrentSensorSet.CurrentSensor(0, "See meter label for CT Type")
                                                          }});

            // Ciht 3 from firmware 3.3 upward. The values here are 5 and 1, which match the ampere
            // figure in each description rather than the millivolt pattern. Index 0 gives 5 and
            // index 1 gives 1.
            currentSensorSetList.Add(new CurrentSensorSet
                                     {SelectionPredicate = () =>
                                                           {
                                                               bool match = false;

                                                               if (dts305.DTSModel_ID2 != 0x0044434D)
                                                               {
                                                                   if (dts305.FrontEnd1_Form.Ciht == 3)
                                                                   {
                                                                       match = FirmwareVersionSupportsRogowskiSelection();
                                                                   }
                                                               }
                                                               return match;
                                                           },
                                      CurrentSensorList = new List<CurrentSensorSet.CurrentSensor>
                                                          {
                                                              new CurrentSensorSet.CurrentSensor(5, "5A Secondary CT (Default)"),
                                                              new CurrentSensorSet.CurrentSensor(1, "1A Secondary CT")
                                                          }});
            #endregion

            #region Metrum HW3.0 5A/70/120/350/400 (R) CTs

            // Ciht 4 on models other than 0x0044434D, with any firmware. It has the same six
            // values in the same order as the Ciht 0 set for supporting firmware, with a different
            // description at index 0.
            currentSensorSetList.Add(new CurrentSensorSet
                                     {SelectionPredicate = () =>
                                                           {
                                                               bool match = false;

                                                               if (dts305.DTSModel_ID2 != 0x0044434D)
                                                               {
                                                                   if (dts305.FrontEnd1_Form.Ciht == 4)
                                                                   {
                                                                       match = true;
                                                                   }
                                                               }
                                                               return match;
                                                           },
                                      CurrentSensorList = new List<CurrentSensorSet.CurrentSensor>
                                                          {
                                                              new CurrentSensorSet.CurrentSensor(0, "333mV CT"),
                                                              new CurrentSensorSet.CurrentSensor(140000, "140mV / 1kA @ 60Hz Rogowski CT"),
                                                              new CurrentSensorSet.CurrentSensor(70000, " 70mV / 1kA @ 60Hz Rogowski CT"),
                                                              new CurrentSensorSet.CurrentSensor(120000, "120mV / 1kA @ 60Hz Rogowski CT"),
                                                              new CurrentSensorSet.CurrentSensor(400000, "400mV / 1kA @ 60Hz Rogowski CT"),
                                                              new CurrentSensorSet.CurrentSensor(350000, "350mV / 1kA @ 60Hz Rogowski CT")
                                                          }});
            #endregion

            #region Metrum HW3.0 1V CT

            // Ciht 6 on models other than 0x0044434D, with any firmware. It has a single entry
            // with sensitivity 0.
            currentSensorSetList.Add(new CurrentSensorSet
                                     {SelectionPredicate = () =>
                                                           {
                                                               bool match = false;

                                                               if (dts305.DTSModel_ID2 != 0x0044434D)
                                                               {
                                                                   if (dts305.FrontEnd1_Form.Ciht == 6)
                                                                   {
                                                                       match = true;
                                                                   }
                                                               }
                                                               return match;
                                                           },
                                      CurrentSensorList = new List<CurrentSensorSet.CurrentSensor>{new CurrentSensorSet.CurrentSensor(0, "1V CT")}});

            #endregion

            #region Metrum Plug-In 333mV

            // From here on, every predicate requires DTSModel_ID2 to equal 0x0044434D. This set
            // takes Ciht 0 and offers one entry.
            currentSensorSetList.Add(new CurrentSensorSet
                                     {SelectionPredicate = () =>
                                                           {
                                                               bool match = false;

                                                               // Equality here, where every earlier predicate used
                                                               // inequality. This keeps the Ciht 0 and Ciht 4 sets
                                                               // of the two model groups from overlapping.
                                                               if (dts305.DTSModel_ID2 == 0x0044434D)
                                                               {
                                                                   if (dts305.FrontEnd1_Form.Ciht == 0)
                                                                   {
                                                                       match = true;
                                                                   }
                                                               }
                                                               return match;
                                                           },
                                      CurrentSensorList = new List<CurrentSensorSet.CurrentSensor>
                                                          {
                                                              new CurrentSensorSet.CurrentSensor(0, "See meter label for Current Sensor Type")
                                                          }});
            #endregion

            #region Metrum Plug-In Shunt Output

            // Ciht 4 on the 0x0044434D model. Index 0 has sensitivity 0. The others follow the
            // times-1000 millivolt pattern, so index 1 gives 100000 for 100mV and index 4 gives
            // 75000.
            currentSensorSetList.Add(new CurrentSensorSet
                                     {SelectionPredicate = () =>
                                                           {
                                                               bool match = false;

                                                               if (dts305.DTSModel_ID2 == 0x0044434D)
                                                               {
                                                                   if (dts305.FrontEnd1_Form.Ciht == 4)
                                                                   {
                                                                       match = true;
                                                                   }
                                                               }
                                                               return match;
                                                           },
                                      CurrentSensorList = new List<CurrentSensorSet.CurrentSensor>
                                                          {
                                                              new CurrentSensorSet.CurrentSensor(0, "Select Shunt Output mV"),
                                                              new CurrentSensorSet.CurrentSensor(100000, "100mV Shunt (Default)"),
                                                              new CurrentSensorSet.CurrentSensor(50000, " 50mV Shunt"),
                                                              new CurrentSensorSet.CurrentSensor(60000, " 60mV Shunt"),
                                                              new CurrentSensorSet.CurrentSensor(75000, " 75mV Shunt")
                                                          }});
            #endregion

            #region Metrum Plug-In Tx mV

            // Ciht 8. The values 0, 1, 9 and 10 do not follow the millivolt pattern and are
            // returned as they stand, so index 2 gives 9.
            currentSensorSetList.Add(new CurrentSensorSet
                                     {SelectionPredicate = () =>
                                                           {
                                                               bool match = false;

                                                               if (dts305.DTSModel_ID2 == 0x0044434D)
                                                               {
                                                                   if (dts305.FrontEnd1_Form.Ciht == 8)
                                                                   {
                                                                       match = true;
                                                                   }
                                                               }
                                                               return match;
                                                           },
                                      CurrentSensorList = new List<CurrentSensorSet.CurrentSensor>
                                                          {
                                                              new CurrentSensorSet.CurrentSensor(0,  "-20mA .. 0mA .. 20mA (Bi-directional)"),
                                                              new CurrentSensorSet.CurrentSensor(1,  "  0mA .. 20mA (Uni-directional)"),
                                                              new CurrentSensorSet.CurrentSensor(9,  "  4mA .. 20mA (Uni-directional)"),
                                                              new CurrentSensorSet.CurrentSensor(10, "  4mA .. 12mA .. 20mA (Bi-directional)")
                                                          }});
            #endregion

            #region Metrum Plug-In Direct Analog

            // Ciht 10. The values run 0 to 4 in list order, so here each index equals its value,
            // for example index 3 gives 3.
            currentSensorSetList.Add(new CurrentSensorSet
                                     {SelectionPredicate = () =>
                                                           {
                                                               bool match = false;

                                                               if (dts305.DTSModel_ID2 == 0x0044434D)
                                                               {
                                                                   if (dts305.FrontEnd1_Form.Ciht == 10)
                                                                   {
                                                                       match = true;
                                                                   }
                                                               }
                                                               return match;
                                                           },
                                      CurrentSensorList = new List<CurrentSensorSet.CurrentSensor>
                                                          {
                                                              new CurrentSensorSet.CurrentSensor(0,  "-10V .. 0V .. 10V (Bi-directional)"),
                                                              new CurrentSensorSet.CurrentSensor(1,  "  0V .. 10V (Uni-directional)"),
                                                              new CurrentSensorSet.CurrentSensor(2,  "  0V .. 5V .. 10V (Bi-directional)"),
                                                              new CurrentSensorSet.CurrentSensor(3,  " -5V .. 0V .. 5V (Bi-directional)"),
                                                              new CurrentSensorSet.CurrentSensor(4,  "  0V .. 5V (Uni-directional)")
                                                          }});
            #endregion

            #region Metrum Plug-In Custom CT

            // Ciht 12 has two entries: index 0 gives 0 and index 1 gives 12.
            currentSensorSetList.Add(new CurrentSensorSet
                                     {SelectionPredicate = () =>
                                                           {
                                                               bool match = false;

                                                               if (dts305.DTSModel_ID2 == 0x0044434D)
                                                               {
                                                                   if (dts305.FrontEnd1_Form.Ciht == 12)
                                                                   {
                                                                       match = true;
                                                                   }
                                                               }
                                                               return match;
                                                           },
                                      CurrentSensorList = new List<CurrentSensorSet.CurrentSensor>
                                                          {
                                                              new CurrentSensorSet.CurrentSensor(0,  "Custom CT (See meter label)"),
                                                              new CurrentSensorSet.CurrentSensor(12, "1.5V .. 2.5V .. 3.5V (Bi-directional)")
                                                          }});
            #endregion
        }

        /// <summary>
        /// Pairs a predicate with the entries offered while that predicate holds. BuildSetList sets
        /// both properties on every set. Lookups call SelectionPredicate directly, so a set left
        /// without one would throw when FirstOrDefault reaches it.
        /// </summary>
        public class CurrentSensorSet
        {
            /// <summary>
            /// Takes no arguments; each predicate reads state it captured when it was created, here
            /// the repository's dts305 field.
            /// </summary>
            public Func<bool> SelectionPredicate { get; set; }
            public List<CurrentSensor> CurrentSensorList { get; set; }

            /// <summary>
            /// One selectable sensor: a numeric Sensitivity that the repository returns, and a
            /// Description used as its text.
            /// </summary>
            public class CurrentSensor
            {
                /// <summary>
                /// Unsigned, so no negative value can be stored. The repository's Sensitivity
                /// method widens it to double.
                /// </summary>
                public uint Sensitivity;
                public string Description;
                public CurrentSensor(uint sensitivity, string description)
                {
                    Sensitivity = sensitivity;
                    Description = description;
                }

                /// <summary>
                /// String conversion and concatenation of an entry yield its description alone,
                /// without the numeric value.
                /// </summary>
                public override string ToString()
                {
                    return Description;
                }
            }
        }
    }
}
