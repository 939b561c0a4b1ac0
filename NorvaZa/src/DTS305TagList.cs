/*
 * Loads a register map from an XML file into this list, keyed by each tag's Reg32 address, and
 * builds display labels for the tags in one subgroup. ReadXML streams the file with a forward-only
 * reader, fills one DTS305Tag per Tag element and adds it when that element closes. A field that
 * fails to parse is skipped and keeps its earlier value. quantities only reads the list, so it
 * reflects whatever the last ReadXML call loaded.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Globalization;
using System.Collections;

namespace NorvaZa
{
    /// <summary>
    /// The DTS305 form Persistence is an XML format based on the DTS305
    /// Register Map The form is persited as a SortedList of type 'DTS305Tag'
    ///   <Tag>
    ///    <Reg32>20</Reg32>
    ///    <QuantityName>VIa</QuantityName>
    ///    <QuantityType>VRMS</QuantityType>
    ///    <InstanceName>$ChannelName$_VRMS</InstanceName>
    ///    <SubGroup>Metering_AC_Volts</SubGroup>
    ///    <Units>V</Units>
    ///    <Resolution>0.1</Resolution>
    ///    <Minimum>0</Minimum>
    ///    <Maximum>350</Maximum>
    ///    <IsDtsPowerFactor>False</IsDtsPowerFactor>
    ///    <IsEnerPow>False</IsEnerPow>
    ///   </Tag>
    /// </summary>
    public class DTS305TagList : SortedList<int, DTS305Tag>
    {
        /// <summary>
        /// Collects the tags whose subgroup matches exactly and returns one "name type" label per
        /// tag, in ascending key order because both this list and the copy are sorted by address;
        /// no match gives an empty array.
        /// </summary>
        public string[] quantities(string subgroup)
        {
            SortedList<int, DTS305Tag> slist = new SortedList<int, DTS305Tag>();
            foreach (KeyValuePair<int, DTS305Tag> q in this)
            {
                if (q.Value.subgroup == subgroup)
                {
                    slist.Add(q.Key, q.Value);
                }
            }
            // For example, a tag at key 20 with quantity name VIa and type VRMS yields the entry
            // "VIa VRMS".
            string[] ss = new string[slist.Count];
            for (int i = 0; i < slist.Count; i++)
            {
                ss[i] = slist.Values[i].quantityname + " " + slist.Values[i].quantitytype;

            }
            return ss;
        }

        

        /// <summary>
        /// Read Register Map into DTS305TagList indexed by Taglist(of DTS305TagList)
        /// </summary>
        /// <param name="filename"></param>
        public void ReadXML(string filename)
        {
            // The prefix is empty, so element names are matched exactly as written in the file.
            string path = "";
            XmlTextReader reader = new XmlTextReader(filename);
            // With no resolver, external resources such as DTDs referenced by the file are not
            // fetched.
            reader.XmlResolver = null;
            // Starts with a tag object so field elements have something to write into even before
            // the first Tag element.
            DTS305Tag q = new DTS305Tag();
            int key = 0;
            // Any previously loaded tags are discarded before reading, so the list holds only this
            // file's contents.
            this.Clear();
            try
            {
            while (reader.Read())
            {
                switch (reader.NodeType)
                {
                    case XmlNodeType.Element: // The node is an element.

                        // Each Tag start element begins a fresh object, so fields from the
                        // previous tag are not carried over.
                        if (reader.Name == path + "Tag")
                        {
                            try
                            {
                                q = new DTS305Tag();

                            }
                            catch (Exception err)
                            {
                                string s = err.Message;
                            }
                        }
                        // The register address serves both as the tag's field and as its key in
                        // the list.
                        if (reader.Name == path + "Reg32")
                        {
                            try
                            {
                                q.address = reader.ReadElementContentAsInt();
                                // The key persists across tags, so a Tag with no Reg32 reuses the
                                // previous address and Add then throws for the duplicate key.
                                key = q.address;
                            }
                            catch (Exception err)
                            {
                                string s = err.Message;
                            }

                        }
                        if (reader.Name == path + "QuantityName")
                        {
                            try
                            {
                                q.quantityname = reader.ReadElementContentAsString();
                            }
                            catch (Exception err)
                            {
                                string s = err.Message;
                            }

                        }
                        if (reader.Name == path + "QuantityType")
                        {
                            try
                            {
                                q.quantitytype = reader.ReadElementContentAsString();
                            }
                            catch (Exception err)
                            {
                                string s = err.Message;
                            }

                        }
                        if (reader.Name == path + "InstanceName")
                        {
                            try
                            {
                                q.instancename = reader.ReadElementContentAsString();
                            }
                            catch (Exception err)
                            {
                                string s = err.Message;
                            }

                        }
                        if (reader.Name == path + "SubGroup")
                        {
                            try
                            {
                                q.subgroup = reader.ReadElementContentAsString();
                            }
                            catch (Exception err)
                            {
                                string s = err.Message;
                            }

                        }
                        if (reader.Name == path + "Units")
                        {
                            try
                            {
                                q.units = reader.ReadElementContentAsString();
                            }
                            catch (Exception err)
                            {
                                string s = err.Message;
                            }

                        }
                        // Resolution is parsed with the invariant culture, so "0.1" reads as one
                        // tenth whatever the machine's locale; empty text sets 0.0.
                        if (reader.Name == path + "Resolution")
                        {
                            string test; string test2 = "unassigned";
                            try
                            {
                                test = reader.ReadElementContentAsString();
                                test2 = test;
                                if ((test2 != null)&&(test2!=""))
                                { q.resolution = Convert.ToDouble(test, CultureInfo.InvariantCulture); }
                                else
                                {
                                    q.resolution = 0.0;
                                }
                            }
                            catch (Exception err)
                            { string s = err.Message;  }

                        }
                        // ReadElementContentAsDouble uses the XML number format, which is also
                        // culture-independent.
                        if (reader.Name == path + "Minimum")
                        {
                            try
                            {
                                q.minimum = reader.ReadElementContentAsDouble();
                            }
                            catch (Exception err)
                            {
                                string s = err.Message;
                            }

                        }
                        if (reader.Name == path + "Maximum")
                        {
                            try
                            {
                                q.maximum = reader.ReadElementContentAsDouble();
                            }
                            catch (Exception err)
                            {
                                string s = err.Message;
                            }

                        }
                        if (reader.Name == path + "IsDtsPowerFactor")
                        {
                            try
                            {
                                // The text is lower-cased before XML boolean parsing, so "True",
                                // "False", "true", "false", "1" and "0" all parse.
                                q.IsDtsPowerFactor = XmlConvert.ToBoolean(reader.ReadElementContentAsString().ToLowerInvariant());
                            }
                            catch (Exception err)
                            {
                                string s = err.Message;
                            }

                        }
                        if (reader.Name == path + "IsEnerPow")
                        {
                            try
                            {
                                q.IsEnerPow = XmlConvert.ToBoolean(reader.ReadElementContentAsString().ToLowerInvariant());
                            }
                            catch (Exception err)
                            {
                                string s = err.Message;
                            }

                        }
                        // Each ReadElementContentAs call leaves the reader on the node after the
                        // field's end tag. Without whitespace between elements, that node can be
                        // the closing Tag, which the next Read would step past, so the tag is
                        // added here. For the same reason the checks run as sequential ifs in
                        // sample order, so one pass can pick up a following field.
                        if (reader.NodeType == XmlNodeType.EndElement && reader.Name == path + "Tag")
                        {
                            this.Add(key, q);
                        }

                        break;
                    // In indented files, whitespace follows the last field, and the closing Tag is
                    // reached through a normal Read.
                    case XmlNodeType.EndElement:
                        if (reader.Name == path + "Tag")
                        {
                            // A duplicate Reg32 value makes Add throw an ArgumentException that is
                            // not caught here. It ends the load with the tags added so far kept.
                            this.Add(key, q);

                        }
                        break;
                }


            }
            }
            finally
            {
                // The file is closed even when Add or the reader throws.
                reader.Close();
            }
        }

    }
}
