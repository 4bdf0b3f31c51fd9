// Stand-in for Telerik UI for WinForms (not served by any registry here): the docking types and the split
// container, declared by the main window's fields and never created; plain panels.
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public class RadSplitContainer : Panel
    {
    }

    public class SplitPanel : Panel
    {
    }
}

namespace Telerik.WinControls.UI.Docking
{
    public class RadDock : Panel
    {
    }

    public class DocumentContainer : Panel
    {
    }

    public class DocumentTabStrip : Panel
    {
    }

    public class ToolTabStrip : Panel
    {
    }

    public class DocumentWindow : Panel
    {
    }

    public class ToolWindow : Panel
    {
    }
}
