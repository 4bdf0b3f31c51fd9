// Stand-in for Telerik UI for WinForms (not served by any registry here): RadCheckBox on a WinForms CheckBox.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public delegate void StateChangedEventHandler(object sender, StateChangedEventArgs args);

    public class StateChangedEventArgs : EventArgs
    {
    }

    public class RadCheckBox : CheckBox, ISupportInitialize
    {
        public event StateChangedEventHandler ToggleStateChanged;

        // Raised whenever Checked changes, also when code sets it.
        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            ToggleStateChanged?.Invoke(this, new StateChangedEventArgs());
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
