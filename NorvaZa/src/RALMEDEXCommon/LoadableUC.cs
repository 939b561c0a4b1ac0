using System.Windows.Forms;

namespace RALMEDEXCommon
{
    /// <summary>
    /// Base of the user controls the program loads as extra tabs: Category says where it goes
    /// ("Configure"), Role who sees it ("User" or factory), TabName the tab's key and title.
    /// </summary>
    public class LoadableUC : UserControl
    {
        public string Category { get; set; }
        public string Role { get; set; }
        public string TabName { get; set; }
    }
}
