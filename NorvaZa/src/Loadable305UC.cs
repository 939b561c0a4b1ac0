/*
 * Base user control holding a DTS305Data object that subclasses can reach, or take over by
 * overriding the virtual Dts305 property.
 */
namespace NorvaZa
{
    using System.Windows.Forms;

    public partial class Loadable305UC : RALMEDEXCommon.LoadableUC
    {
        private DTS305Data ralmedex305;

        public virtual DTS305Data Dts305
        {
            get { return ralmedex305; }
            set { ralmedex305 = value; }
        }

        public Loadable305UC()
        {
            InitializeComponent();
        }
    }
}
