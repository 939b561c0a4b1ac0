using System;
using System.Windows.Forms;

namespace NorvaZa
{
    /// <summary>
    /// Factory configuration panel for DTS305
    /// </summary>
    /// <seealso cref="NorvaZa.FactorySetup"/>
    /// <seealso cref="NorvaZa.FactoryIOM100"/>
    public partial class FactoryConfigure : UserControl
    {
        NorvaZa.FactorySetup fs;

        NorvaZa.FactoryIOM100 fio;
        
        DTS305Data dts305;

        /// <summary>
        /// Gets or sets the DTS305 data.
        /// </summary>
        /// <value>
        /// The <see cref="NorvaZa.DTS305Data"/> describing the controller.
        /// </value>
        public DTS305Data Dts305
        { 
            set
            {
                // Stored before forwarding, so the getter returns the value even when a child
                // control was not found.
                dts305 = value;
                if(fs!=null)
                    fs.Dts305 = dts305;
                if (fio != null)
                    fio.Dts305 = dts305;
            }
            get {return dts305; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FactoryConfigure"/> class.
        /// </summary>
        public FactoryConfigure()
        {
            InitializeComponent();
            // Looked up by designer Name. If a control is renamed, the indexer returns null and
            // the setter then skips that child.
            fs = (FactorySetup)tab_Identification.Controls["ctl_Identification"];
            fio = (FactoryIOM100)tab_IO.Controls["ctl_factoryIOM100"];
        }

        private void ctl_factoryIOM100_Load(object sender, EventArgs e)
        {

        }

        private void ctl_Identification_Load(object sender, EventArgs e)
        {

        }
    }
}
