// Stand-in for Telerik UI for WinForms (not served by any registry here): RadTextBox on a WinForms TextBox.
using System.ComponentModel;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public class RadTextBox : TextBox, ISupportInitialize
    {
        public RootRadElement RootElement { get; } = new RootRadElement();

        public void BeginInit() { }
        public void EndInit() { }
    }
}
