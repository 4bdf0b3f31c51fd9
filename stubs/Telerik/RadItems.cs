// Stand-in for Telerik UI for WinForms (not served by any registry here): menu items (RadItem,
// RadMenuButtonItem) and RadSplitButton. Items are components; a drop-down shows them as ToolStrip items
// whose click raises the item's Click with the item as sender. RadMenuSeparatorItem, RadContextMenu and
// RadContextMenuManager are declared by the main window's fields and never created.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls
{
    public class RadItem : Component
    {
        public string Name { get; set; }
        public string Text { get; set; }
        public object Tag { get; set; }
        public string AccessibleName { get; set; }
        public string AccessibleDescription { get; set; }
        public ElementVisibility Visibility { get; set; }

        public event EventHandler Click;

        public void PerformClick()
        {
            OnClick(EventArgs.Empty);
        }

        protected virtual void OnClick(EventArgs e)
        {
            Click?.Invoke(this, e);
        }
    }
}

namespace Telerik.WinControls.UI
{
    public class RadButtonElement
    {
        public string AccessibleName { get; set; }
        public string AccessibleDescription { get; set; }
    }

    public class RadMenuButtonItem : RadItem
    {
        public RadButtonElement ButtonElement { get; } = new RadButtonElement();
    }

    public class RadMenuSeparatorItem : RadItem
    {
    }

    public class RadItemOwnerCollection : Collection<RadItem>
    {
        public void AddRange(params RadItem[] items)
        {
            foreach (RadItem item in items)
                Add(item);
        }

        // The visible items as a drop-down menu.
        internal ContextMenuStrip CreateDropDown()
        {
            ContextMenuStrip menu = new ContextMenuStrip();
            foreach (RadItem item in this)
            {
                if (item.Visibility != ElementVisibility.Visible)
                    continue;
                RadItem source = item;
                ToolStripMenuItem entry = new ToolStripMenuItem(item.Text);
                entry.Name = item.Name;
                entry.Click += delegate { source.PerformClick(); };
                menu.Items.Add(entry);
            }
            return menu;
        }
    }

    // Clicking the button raises Click and then DefaultItem's Click, or drops the items down when there
    // is no default item.
    public class RadSplitButton : Button, ISupportInitialize
    {
        private ContextMenuStrip dropDown;

        public RadItemOwnerCollection Items { get; } = new RadItemOwnerCollection();
        public RadItem DefaultItem { get; set; }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (DefaultItem != null)
                DefaultItem.PerformClick();
            else
                ShowDropDown();
        }

        public void ShowDropDown()
        {
            HideDropDown();
            dropDown = Items.CreateDropDown();
            dropDown.Show(this, new Point(0, Height));
        }

        public void HideDropDown()
        {
            if (dropDown != null)
            {
                dropDown.Close();
                dropDown.Dispose();
                dropDown = null;
            }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadContextMenu : Component
    {
    }

    public class RadContextMenuManager : Component
    {
    }
}
