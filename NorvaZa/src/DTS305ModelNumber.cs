/*
 * Model-number control whose layout comes entirely from InitializeComponent.
 */
using System.Windows.Forms;

namespace NorvaZa
{
    public partial class DTS305ModelNumber : UserControl
    {
        public DTS305ModelNumber()
        {
            InitializeComponent();
        }
    }
}
