/*
 * Presents ten FactoryIO1To6 panels, labelled 1 to 6 and A to D, as an editor over one uint array.
 * Assigning IOM100config stores the caller's array reference and pushes entries 0 to 9 into the
 * panels. Each panel's ConfigChanged event then writes its new value back into the same slot of
 * that array, so the caller sees edits without a separate read-back. A null array leaves the
 * panels as they are and turns every change event into a no-op.
 */
using System;
using System.Windows.Forms;

namespace NorvaZa
{
    public partial class IOM100factory : UserControl
    {
        /// <summary>
        /// Not copied: this is the caller's array, which the change handlers below modify directly.
        /// </summary>
        uint[] iOM100config;
        public uint[] IOM100config
        {
            get { return iOM100config; }
            set 
            {
                iOM100config = value;
                // The panels are refreshed on every assignment, including reassigning the same
                // array.
                setDisplayToDevice();
            }
        }

        

        public IOM100factory()
        {
            InitializeComponent();

            // Each panel gets its own handler, so the slot index is fixed per panel rather than
            // derived from sender.
            aDfactory_1.ConfigChanged += new EventHandler<DradeVik.ADFactoryConfigEventArgs>(aDfactory_1_ConfigChanged);
            aDfactory_2.ConfigChanged += new EventHandler<DradeVik.ADFactoryConfigEventArgs>(aDfactory_2_ConfigChanged);
            aDfactory_3.ConfigChanged += new EventHandler<DradeVik.ADFactoryConfigEventArgs>(aDfactory_3_ConfigChanged);
            aDfactory_4.ConfigChanged += new EventHandler<DradeVik.ADFactoryConfigEventArgs>(aDfactory_4_ConfigChanged);
            aDfactory_5.ConfigChanged += new EventHandler<DradeVik.ADFactoryConfigEventArgs>(aDfactory_5_ConfigChanged);
            aDfactory_6.ConfigChanged += new EventHandler<DradeVik.ADFactoryConfigEventArgs>(aDfactory_6_ConfigChanged);
            aDfactory_A.ConfigChanged += new EventHandler<DradeVik.ADFactoryConfigEventArgs>(aDfactory_A_ConfigChanged);
            aDfactory_B.ConfigChanged += new EventHandler<DradeVik.ADFactoryConfigEventArgs>(aDfactory_B_ConfigChanged);
            aDfactory_C.ConfigChanged += new EventHandler<DradeVik.ADFactoryConfigEventArgs>(aDfactory_C_ConfigChanged);
            aDfactory_D.ConfigChanged += new EventHandler<DradeVik.ADFactoryConfigEventArgs>(aDfactory_D_ConfigChanged);
        }
        /// <summary>
        /// Fixed mapping: panels 1 to 6 take indices 0 to 5 and panels A to D take 6 to 9, so the
        /// array needs at least ten entries. Entries beyond index 9 are neither shown nor changed
        /// here. Null skips the update entirely.
        /// </summary>
        void setDisplayToDevice()
        {
            if (iOM100config != null)
            {
                aDfactory_1.Config = iOM100config[0];
                aDfactory_2.Config = iOM100config[1];
                aDfactory_3.Config = iOM100config[2];
                aDfactory_4.Config = iOM100config[3];
                aDfactory_5.Config = iOM100config[4];
                aDfactory_6.Config = iOM100config[5];
                aDfactory_A.Config = iOM100config[6];
                aDfactory_B.Config = iOM100config[7];
                aDfactory_C.Config = iOM100config[8];
                aDfactory_D.Config = iOM100config[9];
            }
        }

        /// <summary>
        /// Writes into index 0, matching the mapping in setDisplayToDevice. The handlers below
        /// follow the same pattern with their own index; for example, panel A writes index 6.
        /// </summary>
        private void aDfactory_1_ConfigChanged(object sender, DradeVik.ADFactoryConfigEventArgs e)
        {
            if (iOM100config != null)
                iOM100config[0] = e.Config; 
        }

        private void aDfactory_2_ConfigChanged(object sender, DradeVik.ADFactoryConfigEventArgs e)
        {
            if (iOM100config != null)
                iOM100config[1] = e.Config; 
        }

        private void aDfactory_3_ConfigChanged(object sender, DradeVik.ADFactoryConfigEventArgs e)
        {
            if (iOM100config != null)
                iOM100config[2] = e.Config; 
        }

        private void aDfactory_4_ConfigChanged(object sender, DradeVik.ADFactoryConfigEventArgs e)
        {
            if (iOM100config != null)
                iOM100config[3] = e.Config; 
        }

        private void aDfactory_5_ConfigChanged(object sender, DradeVik.ADFactoryConfigEventArgs e)
        {
            if (iOM100config != null)
                iOM100config[4] = e.Config; 
        }

        private void aDfactory_6_ConfigChanged(object sender, DradeVik.ADFactoryConfigEventArgs e)
        {
            if (iOM100config != null)
                iOM100config[5] = e.Config; 
        }

        private void aDfactory_A_ConfigChanged(object sender, DradeVik.ADFactoryConfigEventArgs e)
        {
            if (iOM100config != null)
                iOM100config[6] = e.Config; 
        }

        private void aDfactory_B_ConfigChanged(object sender, DradeVik.ADFactoryConfigEventArgs e)
        {
            if (iOM100config != null)
                iOM100config[7] = e.Config; 
        }

        private void aDfactory_C_ConfigChanged(object sender, DradeVik.ADFactoryConfigEventArgs e)
        {
            if (iOM100config != null)
                iOM100config[8] = e.Config; 
        }

        /// <summary>
        /// Panel D is the last mapped slot, index 9.
        /// </summary>
        private void aDfactory_D_ConfigChanged(object sender, DradeVik.ADFactoryConfigEventArgs e)
        {
            if (iOM100config != null)
                iOM100config[9] = e.Config; 
        }

        private void IOM100factory_Load(object sender, EventArgs e)
        {
            
        }
    }
}
