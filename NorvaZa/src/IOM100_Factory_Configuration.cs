/*
 * Edits the IOM type words of a DTS305Data object. Assigning DTS305 reads them into a private
 * buffer, which the embedded IOM100factory control edits in place. Set writes the buffer back, and
 * Cancel closes without touching the source.
 */
using System;
using System.Windows.Forms;

namespace NorvaZa
{
    public partial class IOM100_Factory_Configuration : Form
    {
        uint[] iOM_Type;
        public uint[] IOM_Type
        {
            get { return iOM_Type; }
            set 
            {
                iOM_Type = value;
            }
        }
        DTS305Data dTS305 ;
        public DTS305Data DTS305
        {
            get { return dTS305; }
            set
            {
                dTS305 = value;
                if (dTS305 != null)
                {

                    // readIOM_Type runs before the copy so the buffer starts from the values just
                    // read.
                    dTS305.readIOM_Type();
                    for (int i = 0; i < local_Type.Length; i++)
                    {
                        local_Type[i] = dTS305.IOM_Type[i];
                    }
                    ioM100factory1.IOM100config = local_Type;
                }
            }
        }
        /// <summary>
        /// Holds 16 entries and is passed to ioM100factory1 by reference, so edits land here, not
        /// in dTS305.IOM_Type, until Set copies them across.
        /// </summary>
        uint[] local_Type = new uint[16];
        public IOM100_Factory_Configuration()
        {
            InitializeComponent();
        }

        private void IOM100_Factory_Configuration_FormClosing(object sender, FormClosingEventArgs e)
        {

        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            Close(); 
        }

        private void btn_Set_Click(object sender, EventArgs e)
        {
            for(int i =0; i <local_Type.Length;i++)
            {
                dTS305.IOM_Type[i] = local_Type[i];
            }
            dTS305.writeDTSIOM_Type();
            Close();
        }
    }
}
