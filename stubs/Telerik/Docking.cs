// Stand-in for Telerik UI for WinForms (not served by any registry here): the docking types and the split
// container, as plain panels that hold what is added to them.
using System.ComponentModel;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public class RadSplitContainer : Panel, ISupportInitialize
    {
        public string ThemeName { get; set; }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class SplitPanel : Panel, ISupportInitialize
    {
        public string ThemeName { get; set; }

        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace Telerik.WinControls.UI.Docking
{
    public class RadDock : Panel, ISupportInitialize
    {
        public string ThemeName { get; set; }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class DocumentContainer : Panel, ISupportInitialize
    {
        public string ThemeName { get; set; }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class DocumentTabStrip : Panel, ISupportInitialize
    {
        public string ThemeName { get; set; }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class ToolTabStrip : Panel, ISupportInitialize
    {
        public string ThemeName { get; set; }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class DocumentWindow : Panel
    {
    }

    public class ToolWindow : Panel
    {
    }
}
