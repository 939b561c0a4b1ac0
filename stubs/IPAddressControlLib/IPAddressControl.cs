// Stand-in for the third-party IPAddressControlLib.IPAddressControl, which no package registry
// serves. It is a single text box holding the dotted address ("..." when empty, as the designer
// sets it), with only the members that MBDiscoverer (008) uses besides those of TextBox.
using System.Windows.Forms;

namespace IPAddressControlLib
{
    public class IPAddressControl : TextBox
    {
        /// <summary>
        /// Whether Tab moves between the four address fields. A single text box has no internal
        /// fields, so Tab always leaves the control.
        /// </summary>
        public bool AllowInternalTab { get; set; }

        /// <summary>
        /// Keeps the control's height fitted to its font.
        /// </summary>
        public bool AutoHeight
        {
            get { return AutoSize; }
            set { AutoSize = value; }
        }
    }
}
