/*
 * User control holding just a "Simple Values" label.
 */
using System.Windows.Forms;

namespace NorvaZa
{
  public partial class SimpleValuesCtrl : UserControl
  {
    public SimpleValuesCtrl()
    {
      InitializeComponent();
    }
  }
}
