// Stand-in for Telerik UI for WinForms (not served by any registry here): RadPageView on a WinForms
// TabControl, its pages on TabPages. Double-clicking the tab strip beside the tabs asks for a new page
// (NewPageRequested); the page view adds none itself.
using System;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public class RadPageViewPage : TabPage
    {
    }

    public class RadPageViewPageCollection
    {
        private readonly RadPageView owner;

        internal RadPageViewPageCollection(RadPageView owner)
        {
            this.owner = owner;
        }

        public int Count
        {
            get { return owner.TabPages.Count; }
        }

        public RadPageViewPage this[int index]
        {
            get { return (RadPageViewPage)owner.TabPages[index]; }
        }

        public void Add(RadPageViewPage page)
        {
            owner.TabPages.Add(page);
        }

        public void Clear()
        {
            owner.TabPages.Clear();
        }
    }

    public class RadPageView : TabControl
    {
        public RadPageView()
        {
            Pages = new RadPageViewPageCollection(this);
        }

        public RadPageViewPageCollection Pages { get; }

        // Null when there is no page.
        public RadPageViewPage SelectedPage
        {
            get { return SelectedTab as RadPageViewPage; }
            set { SelectedTab = value; }
        }

        public event EventHandler NewPageRequested;

        protected virtual void OnNewPageRequested(EventArgs e)
        {
            NewPageRequested?.Invoke(this, e);
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            for (int i = 0; i < TabCount; i++)
            {
                if (GetTabRect(i).Contains(e.Location))
                    return;
            }
            if (DisplayRectangle.Contains(e.Location))
                return;
            OnNewPageRequested(EventArgs.Empty);
        }
    }
}
