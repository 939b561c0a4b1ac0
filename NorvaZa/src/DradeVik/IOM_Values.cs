/*
 * User control showing sixteen lime-on-black readout labels in four captioned rows of four.
 */
using System.Windows.Forms;

namespace DradeVik
{
    public partial class IOM_Values : UserControl
    {
        public IOM_Values()
        {
            // Creates and positions all twenty labels defined in the designer partial.
            InitializeComponent();
        }
    }
}
