// Stand-in for Telerik UI for WinForms (not served by any registry here): RadPageView on a WinForms
// TabControl, its pages on TabPages. Double-clicking the tab strip beside the tabs asks for a new page
// (NewPageRequested); the page view adds none itself.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public class RadPageViewPage : TabPage
    {
    }

    public class RadPageViewPageCollection : IEnumerable<RadPageViewPage>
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

        public void Remove(RadPageViewPage page)
        {
            owner.TabPages.Remove(page);
        }

        public void Clear()
        {
            owner.TabPages.Clear();
        }

        public IEnumerator<RadPageViewPage> GetEnumerator()
        {
            foreach (TabPage page in owner.TabPages)
                yield return (RadPageViewPage)page;
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class RadPageView : TabControl, ISupportInitialize
    {
        public RadPageView()
        {
            Pages = new RadPageViewPageCollection(this);
        }

        public RootRadElement RootElement { get; } = new RootRadElement();
        public string ThemeName { get; set; }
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

        public void BeginInit() { }
        public void EndInit() { }
    }
}
