/*
 * Lets the user pick a metering tag through three linked combo boxes (quantity, quantity type,
 * instance) and reports the match through TagChanged. The constructor fills Quantities with each
 * quantity's allowed subgroups and instances as bit masks. Config fills the quantity list from the
 * configuration's Type bits. Func preselects the combos from the tag keyed by func.Value[1].
 * Choosing a quantity rebuilds the subgroup and instance lists, and choosing an instance searches
 * tags for a matching entry, writes its key into func.Value[1] and raises TagChanged. Assign Tags
 * before Config or Func, since both look up tags and the Tags setter refreshes nothing.
 */
using System;
using System.Collections.Generic;
using DTSCommon;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace NorvaZa
{
    public partial class QuantitySelect : UserControl
    {
        /// <summary>
        /// Instance flags, one per choice in cb_Instance; setinstance tests them in this order, so
        /// the mask ab | bc | ca | average (64+128+256+8 = 456) lists Average, A-B, B-C, C-A.
        /// </summary>
        private const uint phaseA = 1u;
        private const uint phaseB = 2u;
        private const uint phaseC = 4u;
        private const uint average = 8u;
        private const uint total = 16u;
        private const uint worst = 32u;
        private const uint ab = 64u;
        private const uint bc = 128u;
        private const uint ca = 256u;
        private const uint overall = 512u;
        private const uint q1 = 1024u;
        private const uint q2 = 2048u;
        private const uint q3 = 4096u;
        private const uint q4 = 8192u;

        /// <summary>
        /// Subgroup flags for cb_subgroup; there is no 8 flag, and setsubgroup lists Maximum before
        /// Minimum regardless of their values.
        /// </summary>
        private const uint instantaneous = 1u;
        private const uint minimum = 2u;
        private const uint maximum = 4u;
        private const uint counter = 16u;

        /// <summary>
        /// Maps each display name to its quantity definition; every name put into cb_quantity by
        /// setquantities is a key here, which setinstance and setsubgroup rely on because the
        /// SortedList indexer throws for an unknown key.
        /// </summary>
        SortedList<string, quantity> Quantities;
        private FactoryIOConfiguration config;
        private IOFuncBlk func = new IOFuncBlk();
        /// <summary>
        /// Last chosen quantity text, including any ':' type suffix;
        /// cb_Instance_SelectedIndexChanged splits it to build the tag to search for.
        /// </summary>
        private string quantity_to_use;
        private string instance_to_use;
        private string subgroup_to_use;
        /// <summary>
        /// Keyed by int; func.Value[1] holds the key of the current tag.
        /// </summary>
        DTS305TagList tags;
        DTS305Tag selectedTag;

        /// <summary>
        /// Raised with the matched tag when an instance choice matches an entry in tags, and with a
        /// null tag when None is chosen.
        /// </summary>
        public event EventHandler<QuantitySelectEventArgs> TagChanged;

        /// <summary>
        /// Setting the value rebuilds the quantity list and reselects from the current func and
        /// tags, so Tags and Func should already be assigned.
        /// </summary>
        public uint Config { 
            get { return config.Value; } 
            set 
            {
                config.Value = value;
                setquantities(config);
            } 
        }

        /// <summary>
        /// Only stores the list; no combo is refreshed, so set it before Config or Func.
        /// </summary>
        public DTS305TagList Tags
        {
            get { return tags; }
            set 
            { 
                tags = value;
            }
        }

        /// <summary>
        /// A null value is ignored and the previous block kept; otherwise setFunction adopts it and
        /// selects the combos from its tag.
        /// </summary>
        public IOFuncBlk Func
        {
            get
            {
                return func;
            }
            set
            {
                if (value != null)
                {
                    setFunction(value);
                }
            }
        }

        /// <summary>
        /// Setting this changes neither the combos nor func, and raises no TagChanged.
        /// </summary>
        public DTS305Tag SelectedTag
        {
            get { return selectedTag; }
            set { selectedTag = value; }
        }

        /// <summary>
        /// Builds the fixed quantity table; in each entry the third argument combines subgroup
        /// flags and the fourth combines instance flags. Energy quantities offer only Counter, the
        /// rest Instantaneous, Minimum and Maximum.
        /// </summary>
        public QuantitySelect()
        {
            InitializeComponent();

            Quantities = new SortedList<string, quantity>();
            config = new FactoryIOConfiguration();

            // None has both masks zero, which setsubgroup treats as having no subgroup;
            // setinstance checks it by name.
            Quantities.Add("None", new quantity("None", "", 0u, 0u));
            Quantities.Add("Voltage:L-N", new quantity("Voltage:L-N", "Vln", instantaneous | minimum | maximum, phaseA | phaseB | phaseC | average));
            Quantities.Add("Voltage:L-L", new quantity("Voltage:L-L", "Vll", instantaneous | minimum | maximum, ab | bc | ca | average));
            Quantities.Add("Current", new quantity("Current", "I", instantaneous | minimum | maximum, phaseA | phaseB | phaseC | average | total));
            Quantities.Add("Current:Demand", new quantity("Current:Demand", "Id", instantaneous | minimum | maximum, phaseA | phaseB | phaseC | average | total));
            Quantities.Add("Frequency", new quantity("Frequency", "f", instantaneous | minimum | maximum, phaseA | phaseB | phaseC | average));
            Quantities.Add("Active Power", new quantity("Active Power", "P", instantaneous | minimum | maximum, phaseA | phaseB | phaseC | total));
            Quantities.Add("Apparent Power", new quantity("Apparent Power", "S", instantaneous | minimum | maximum, phaseA | phaseB | phaseC | total));
            Quantities.Add("Reactive Power", new quantity("Reactive Power", "Q", instantaneous | minimum | maximum, phaseA | phaseB | phaseC | total));
            Quantities.Add("Active Power:Demand", new quantity("Active Power:Demand", "Pd", instantaneous | minimum | maximum, total));
            Quantities.Add("Apparent Power:Demand", new quantity("Apparent Power:Demand", "Sd", instantaneous | minimum | maximum, total));
            Quantities.Add("Reactive Power:Demand", new quantity("Reactive Power:Demand", "Qd", instantaneous | minimum | maximum, total));
            Quantities.Add("Power Factor:DTS", new quantity("Power Factor:DTS", "PFd", instantaneous | minimum | maximum, phaseA | phaseB | phaseC | overall));
            Quantities.Add("Acos Power Factor", new quantity("Acos Power Factor", "ACosPF", instantaneous | minimum | maximum, phaseA | phaseB | phaseC | overall));
            Quantities.Add("Voltage Angle", new quantity("Voltage Angle", "Vang", instantaneous | minimum | maximum, ab | bc | ca));
            Quantities.Add("Voltage Unbalance:L-N", new quantity("Voltage Unbalance:L-N", "Vunbal ln", instantaneous | minimum | maximum, phaseA | phaseB | phaseC | worst));
            Quantities.Add("Voltage Unbalance:L-L", new quantity("Voltage Unbalance:L-L", "Vunbal ll", instantaneous | minimum | maximum, ab | bc | ca | worst));
            Quantities.Add("Current Unbalance", new quantity("Current Unbalance", "Iunbal", instantaneous | minimum | maximum, phaseA | phaseB | phaseC | worst));
            Quantities.Add("Voltage Single Cycle:L-N", new quantity("Voltage Single Cycle:L-N", "Vsngcyc ln", instantaneous | minimum | maximum, phaseA | phaseB | phaseC | average));
            Quantities.Add("Voltage Single Cycle:L-L", new quantity("Voltage Single Cycle:L-L", "Vsngcyc ll", instantaneous | minimum | maximum, ab | bc | ca | average));
            Quantities.Add("Current Single Cycle", new quantity("Current Single Cycle", "Isngcyc", instantaneous | minimum | maximum, phaseA | phaseB | phaseC | average | total));
            Quantities.Add("Active Energy", new quantity("Active Energy", "Ep", counter, phaseA | phaseB | phaseC | total | q1 | q2 | q3 | q4));
            Quantities.Add("Apparent Energy", new quantity("Apparent Energy", "Es", counter, phaseA | phaseB | phaseC | total));
            Quantities.Add("Reactive Energy", new quantity("Reactive Energy", "Eq", counter, phaseA | phaseB | phaseC | total | q1 | q2 | q3 | q4));
            Quantities.Add("Active Energy:Imported", new quantity("Active Energy:Imported", "Epi", counter, total));
            Quantities.Add("Active Energy:Exported", new quantity("Active Energy:Exported", "Epe", counter, total));
            Quantities.Add("Reactive Energy:Inductive", new quantity("Reactive Energy:Inductive", "Eqi", counter, total));
            Quantities.Add("Reactive Energy:Capacitive", new quantity("Reactive Energy:Capacitive", "Eqc", counter, total));

        }

        /// <summary>
        /// Shows the configuration's text, then either hides every selector or refills cb_quantity
        /// and reselects the quantity of the current tag.
        /// </summary>
        private void setquantities(FactoryIOConfiguration conf)
        {
            lbl_IODescription.Text = conf.ToString();

            // With the 8 bit of Type set no selector is shown and the lists are left as they were.
            if ((conf.Type & 8) != 0)
            {
                cb_quantity.Visible = false;
                cb_Instance.Visible = false;
                cb_subgroup.Visible = false;
                return;
            }

            // now set the quantitie list item
            cb_quantity.Visible = true;
            // cb_quantity is Sorted, so items appear alphabetically whatever order they are added
            // in.
            cb_quantity.Items.Clear();

            // The 32 bit offers every quantity in Quantities, energy quantities included.
            if ((conf.Type & 32) != 0)
            {
                cb_quantity.Items.Add("None");
                cb_quantity.Items.Add("Voltage:L-N");
                cb_quantity.Items.Add("Voltage:L-L");
                cb_quantity.Items.Add("Current");
                cb_quantity.Items.Add("Current:Demand");
                cb_quantity.Items.Add("Frequency");
                cb_quantity.Items.Add("Active Power");
                cb_quantity.Items.Add("Active Power:Demand");
                cb_quantity.Items.Add("Apparent Power");
                cb_quantity.Items.Add("Apparent Power:Demand");
                cb_quantity.Items.Add("Reactive Power");
                cb_quantity.Items.Add("Reactive Power:Demand");
                cb_quantity.Items.Add("Power Factor:DTS");
                cb_quantity.Items.Add("Acos Power Factor");
                cb_quantity.Items.Add("Voltage Angle");
                cb_quantity.Items.Add("Voltage Unbalance:L-N");
                cb_quantity.Items.Add("Voltage Unbalance:L-L");
                cb_quantity.Items.Add("Current Unbalance");
                cb_quantity.Items.Add("Voltage Single Cycle:L-N");
                cb_quantity.Items.Add("Voltage Single Cycle:L-L");
                cb_quantity.Items.Add("Current Single Cycle");
                cb_quantity.Items.Add("Active Energy");
                cb_quantity.Items.Add("Apparent Energy");
                cb_quantity.Items.Add("Reactive Energy");
                cb_quantity.Items.Add("Active Energy:Imported");
                cb_quantity.Items.Add("Active Energy:Exported");
                cb_quantity.Items.Add("Reactive Energy:Inductive");
                cb_quantity.Items.Add("Reactive Energy:Capacitive");
            }

            // The 16 bit offers the quantities up to Current Single Cycle, leaving out the energy
            // quantities that use the Counter subgroup.
            if ((conf.Type & 16) != 0)
            {
                cb_quantity.Items.Add("None");
                cb_quantity.Items.Add("Voltage:L-N");
                cb_quantity.Items.Add("Voltage:L-L");
                cb_quantity.Items.Add("Current");
                cb_quantity.Items.Add("Current:Demand");
                cb_quantity.Items.Add("Frequency");
                cb_quantity.Items.Add("Active Power");
                cb_quantity.Items.Add("Active Power:Demand");
                cb_quantity.Items.Add("Apparent Power");
                cb_quantity.Items.Add("Apparent Power:Demand");
                cb_quantity.Items.Add("Reactive Power");
                cb_quantity.Items.Add("Reactive Power:Demand");
                cb_quantity.Items.Add("Power Factor:DTS");
                cb_quantity.Items.Add("Acos Power Factor");
                cb_quantity.Items.Add("Voltage Angle");
                cb_quantity.Items.Add("Voltage Unbalance:L-N");
                cb_quantity.Items.Add("Voltage Unbalance:L-L");
                cb_quantity.Items.Add("Current Unbalance");
                cb_quantity.Items.Add("Voltage Single Cycle:L-N");
                cb_quantity.Items.Add("Voltage Single Cycle:L-L");
                cb_quantity.Items.Add("Current Single Cycle");
            }

            // Assigning SelectedItem can raise cb_quantity_SelectedIndexChanged, which also
            // rebuilds the other two lists.
            string tag = getQuantity();
            quantity_to_use = tag;
            cb_quantity.SelectedItem = tag;
            cb_quantity.Text = tag;

            // A quantity text not in the list leaves SelectedItem null, and the dependent lists
            // are then left untouched.
            if (cb_quantity.SelectedItem != null)
            {
                setinstance(cb_quantity.SelectedItem.ToString());
                setsubgroup(cb_quantity.SelectedItem.ToString());
            }
        }

        /// <summary>
        /// Rebuilds cb_Instance from the quantity's instance mask, keeping the previously shown
        /// instance if it is still offered; quantity must be a key of Quantities.
        /// </summary>
        private void setinstance(string quantity)
        {
            uint inst = Quantities[quantity].Instances;
            // Captured before Items.Clear so the previous choice can be found again in the new
            // list.
            instance_to_use = cb_Instance.Text;
            string text_to_set = instance_to_use;
            int index = 0;

            if (quantity == "None")
            {
                cb_Instance.Visible = false;
            }
            else
            { 
                cb_Instance.Visible = true;
                cb_Instance.Items.Clear();
                if ((inst & phaseA) != 0)
                {
                    cb_Instance.Items.Add("Phase A");
                }
                if ((inst & phaseB) != 0)
                {
                    cb_Instance.Items.Add("Phase B");
                }
                if ((inst & phaseC) != 0)
                {
                    cb_Instance.Items.Add("Phase C");
                }
                if ((inst & average) != 0)
                {
                    cb_Instance.Items.Add("Average");
                }
                if ((inst & total) != 0)
                {
                    cb_Instance.Items.Add("Total");
                }
                if ((inst & worst) != 0)
                {
                    cb_Instance.Items.Add("Worst");
                }
                if ((inst & ab) != 0)
                {
                    cb_Instance.Items.Add("A-B");
                }
                if ((inst & bc) != 0)
                {
                    cb_Instance.Items.Add("B-C");
                }
                if ((inst & ca) != 0)
                {
                    cb_Instance.Items.Add("C-A");
                }
                if ((inst & overall) != 0)
                {
                    cb_Instance.Items.Add("Overall");
                }
                if ((inst & q1) != 0)
                {
                    cb_Instance.Items.Add("Q1");
                }
                if ((inst & q2) != 0)
                {
                    cb_Instance.Items.Add("Q2");
                }
                if ((inst & q3) != 0)
                {
                    cb_Instance.Items.Add("Q3");
                }
                if ((inst & q4) != 0)
                {
                    cb_Instance.Items.Add("Q4");
                }
                
                // Falls back to index 0 when the old text is absent: switching from Current with
                // Phase A to Voltage:L-L, whose list is Average, A-B, B-C, C-A, selects Average.
                for (int i = 0; i < cb_Instance.Items.Count; i++)
                {
                    if (text_to_set == (string)cb_Instance.Items[i])
                    {
                        index = i;
                    }
                }

                // Setting SelectedIndex raises cb_Instance_SelectedIndexChanged when the selection
                // changes, which is what runs the tag search.
                instance_to_use = (string)cb_Instance.Items[index];
                cb_Instance.SelectedIndex = index;
            }
        }

        /// <summary>
        /// Rebuilds cb_subgroup from the quantity's subgroup mask, keeping the previous subgroup if
        /// still offered, or hides it and sets func.Reg32 to -1 when the quantity has none.
        /// </summary>
        private void setsubgroup(string quantity)
        {
            uint subgroup = Quantities[quantity].Subgroup;
            string subgroup_type = (string)cb_subgroup.SelectedItem;
            int index = 0;

            if (quantity == "None" || subgroup == 0)
            {
                func.Reg32 = -1;
                cb_subgroup.Visible = false;
            }
            else
            {
                cb_subgroup.Visible = true;
                cb_subgroup.Items.Clear();
                // Items go in the order Instantaneous, Maximum, Minimum, Counter; an energy
                // quantity such as Active Energy gets only Counter, so index 0 picks it.
                if ((subgroup & instantaneous) != 0)
                {
                    cb_subgroup.Items.Add("Instantaneous");
                }
                if ((subgroup & maximum) != 0)
                {
                    cb_subgroup.Items.Add("Maximum");
                }
                if ((subgroup & minimum) != 0)
                {
                    cb_subgroup.Items.Add("Minimum");
                }
                if ((subgroup & counter) != 0)
                {
                    cb_subgroup.Items.Add("Counter");
                }

                // As in setinstance, an unmatched previous subgroup leaves index 0, the first
                // item.
                for (int i = 0; i < cb_subgroup.Items.Count; i++)
                {
                    if (subgroup_type == (string)cb_subgroup.Items[i])
                    {
                        index = i;
                    }
                }
                subgroup_to_use = (string)cb_subgroup.Items[index];
                // Changing the index raises cb_subgroup_SelectedIndexChanged, which rebuilds the
                // instance list in turn.
                cb_subgroup.SelectedIndex = index;
            }
        }

        /// <summary>
        /// Adopts the block and selects the three combos from the tag keyed by function.Value[1],
        /// in the order quantity, instance, subgroup.
        /// </summary>
        private void setFunction(IOFuncBlk function)
        {
            func = function;
            StringBuilder instancename = new StringBuilder();
            StringBuilder qname = new StringBuilder();
            StringBuilder st = new StringBuilder();

            if (tags != null)
            {
                DTS305Tag tag = new DTS305Tag();
                // Quantity text is built as in getQuantity: a tag with quantityname Voltage and
                // quantitytype L-L yields Voltage:L-L.
                if (tags.TryGetValue(func.Value[1], out tag))
                {
                    qname.Append(tag.quantityname);
                    if (tag.quantitytype != null && tag.quantitytype != "")
                    {
                        qname.Append(":");
                        qname.Append(tag.quantitytype);
                    }
                    instancename.Append(tag.instancename);
                    st.Append(tag.subgroup);
                }

            }

            // When tags is null or the key is absent all three strings stay empty and match no
            // item.
            string i = instancename.ToString();
            string m = qname.ToString();
            string o = st.ToString();

            // Selecting the quantity first lets its change handler refill the instance and
            // subgroup lists before they are selected.
            cb_quantity.SelectedItem = m;
            cb_Instance.SelectedItem = i;
            cb_subgroup.SelectedItem = o;
        }

        /// <summary>
        /// Always returns zero.
        /// </summary>
        private uint getReg32()
        {
            uint u32 = 0;
            return u32;
        }

        /// <summary>
        /// Returns the quantity text of the tag keyed by func.Value[1], with ':' and the quantity
        /// type when that type is non-empty, or None when tags is null or any step of the lookup
        /// throws.
        /// </summary>
        private string getQuantity()
        {
            string s = "None";
            try
            {
                if (tags != null)
                {
                    int i = tags.IndexOfKey(func.Value[1]);
                    s = tags.Values[i].quantityname;
                    if (tags.Values[i].quantitytype != null && tags.Values[i].quantitytype != "")
                    {
                        s += ":" + tags.Values[i].quantitytype;
                    }
                }
            }
            catch (Exception)
            {
                s = "None";
            }
            return s;
        }

        /// <summary>
        /// Returns the instance name of the tag keyed by func.Value[1]; any exception, including
        /// one from a null tags, yields None.
        /// </summary>
        private string getInstanceName()
        {
            string s = "None";
            try
            {
                int i = tags.IndexOfKey(func.Value[1]);
                s = tags.Values[i].instancename;
            }
            catch (Exception)
            {
                s = "None";
            }
            return s;
        }

        /// <summary>
        /// Records the quantity text, rebuilds the subgroup and instance lists for it, and reports
        /// a cleared selection when None is chosen.
        /// </summary>
        private void cb_quantity_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Mono raises this with no selection when SelectedItem is set to a text that is not in
            // the list (setFunction with a register that has no tag); .NET leaves the selection.
            if (cb_quantity.SelectedItem == null)
                return;

            // Stored before the rebuilds because they can raise the instance handler, which builds
            // its search from quantity_to_use.
            quantity_to_use = cb_quantity.Text;
            // setsubgroup runs first and its index change can already rebuild the instance list;
            // setinstance then runs again with the final subgroup.
            setsubgroup((string)cb_quantity.SelectedItem);
            setinstance((string)cb_quantity.SelectedItem);

            if ((string)cb_quantity.SelectedItem == "None")
            {
                if (TagChanged != null)
                {
                    // A null tag tells listeners no tag is selected; func.Value[1] is not changed
                    // here.
                    TagChanged(this, new QuantitySelectEventArgs(null));
                }
            }
        }

        /// <summary>
        /// Builds a tag description from the chosen quantity, subgroup and instance and searches
        /// tags for an entry with all four fields equal.
        /// </summary>
        private void cb_Instance_SelectedIndexChanged(object sender, EventArgs e)
        {

            DTS305Tag tag = new DTS305Tag();

            if (quantity_to_use != "None")
            {
                string temp = (string) quantity_to_use;
                // Voltage:L-N splits into quantityname Voltage and quantitytype L-N; a name
                // without ':' such as Current gets a null type.
                string[] s = temp.Split(':');
                tag.quantityname = s[0];
                if (s.Length > 1 && s[1] != "")
                {
                    tag.quantitytype = s[1];
                }
                else
                {
                    // The comparison below uses ==, so a name without a type matches only tags
                    // whose quantitytype is null, not an empty string.
                    tag.quantitytype = null;
                }
                subgroup_to_use = cb_subgroup.Text;
                tag.subgroup = cb_subgroup.Text;
                instance_to_use = cb_Instance.Text;
                tag.instancename = instance_to_use;

                // tags must be set here, since the loop reads it directly. Every matching entry
                // updates selectedTag and func.Value[1] and raises TagChanged, so with several
                // matches the last one wins.
                foreach (KeyValuePair<int, DTS305Tag> kvp in tags)
                {
                    if (kvp.Value.instancename == tag.instancename && kvp.Value.quantityname == tag.quantityname && kvp.Value.quantitytype == tag.quantitytype && kvp.Value.subgroup == tag.subgroup)
                    {
                        selectedTag = kvp.Value;
                        func.Value[1] = kvp.Key;

                        if (TagChanged != null)
                        {
                            TagChanged(this, new QuantitySelectEventArgs(selectedTag));
                        }
                        
                    }
                }
            }
            
        }

        /// <summary>
        /// Rebuilds the instance list for the quantity shown in cb_quantity, keeping the current
        /// instance where it is still offered.
        /// </summary>
        private void cb_subgroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            instance_to_use = cb_quantity.Text;
            setinstance(instance_to_use);
        }

    }


    /// <summary>
    /// Carries the tag chosen in QuantitySelect; Tag is null when None was selected.
    /// </summary>
    public class QuantitySelectEventArgs : EventArgs
    {
        DTS305Tag tag;
        public DTS305Tag Tag
        {
            get 
            { 
                return tag;
            }
        }
        public QuantitySelectEventArgs(DTS305Tag dts305tag)
            : base()
        {
            tag = dts305tag;
        }
    }

    /// <summary>
    /// Declares address, name, group, subgroup, category and units fields; the constructor leaves
    /// them at their defaults.
    /// </summary>
    public class reg32
    {
        uint address;
        string name;
        GroupType group;
        SubGroupType subgroup;
        CategoryType category;
        Unit units;

        public reg32()
        {

        }
    }
}
