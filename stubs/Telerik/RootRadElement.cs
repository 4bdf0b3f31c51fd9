// Stand-in for Telerik UI for WinForms (not served by any registry here): the element-tree root of a Rad control.
// Styling values are kept and draw nothing.
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls
{
    public class RootRadElement
    {
        public Padding Padding { get; set; }
        public ContentAlignment Alignment { get; set; }
        public bool ApplyShapeToControl { get; set; }
        public bool StretchVertically { get; set; }
    }
}
