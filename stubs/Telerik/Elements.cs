// Stand-in for Telerik UI for WinForms (not served by any registry here): the element tree, its styling
// properties and enums. Styling values are kept and draw nothing.
using System;
using System.Drawing;

namespace Telerik.WinControls
{
    public enum ElementVisibility
    {
        Visible,
        Hidden,
        Collapsed
    }

    public enum GradientStyles
    {
        Solid,
        Linear
    }

    public enum ValueResetFlags
    {
        None,
        Local
    }

    public class RadProperty
    {
        public string Name { get; }

        internal RadProperty(string name)
        {
            Name = name;
        }

        public static RadProperty Get(object propertyKey, Type ownerType)
        {
            RadProperty key = propertyKey as RadProperty;
            return new RadProperty(key != null ? key.Name : Convert.ToString(propertyKey));
        }
    }

    public class RadElement
    {
        public static readonly RadProperty GradientPercentagePropertyKey = new RadProperty("GradientPercentage");
        public static readonly RadProperty GradientPercentage2PropertyKey = new RadProperty("GradientPercentage2");

        public Color ForeColor { get; set; }

        public void ResetValue(RadProperty property, ValueResetFlags flags) { }
    }

    public delegate void ToolTipTextNeededEventHandler(object sender, ToolTipTextNeededEventArgs e);

    public class ToolTipTextNeededEventArgs : EventArgs
    {
        public string ToolTipText { get; set; }
    }
}

namespace Telerik.WinControls.Primitives
{
    public class FillPrimitive
    {
    }
}

namespace Telerik.WinControls.Themes
{
    public class Office2007SilverTheme : System.ComponentModel.Component
    {
    }

    public class TelerikMetroTheme : System.ComponentModel.Component
    {
    }
}
