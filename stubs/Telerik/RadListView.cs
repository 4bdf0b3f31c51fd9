// Stand-in for Telerik UI for WinForms (not served by any registry here): RadListView on a WinForms ListView
// in Details view. A ListViewDataItem holds one value per column (item[k], SubItems[k]) and is shown as a
// ListViewItem. CurrentItem follows the selection and is set before the item mouse events are raised.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.Data;

namespace Telerik.WinControls.UI
{
    public enum ListViewType
    {
        ListView,
        IconsView,
        DetailsView
    }

    public delegate void ListViewItemEventHandler(object sender, ListViewItemEventArgs e);

    public delegate void ListViewItemMouseEventHandler(object sender, ListViewItemMouseEventArgs e);

    public class ListViewItemEventArgs : EventArgs
    {
        public ListViewDataItem Item { get; }

        public ListViewItemEventArgs(ListViewDataItem item)
        {
            Item = item;
        }
    }

    public class ListViewItemMouseEventArgs : EventArgs
    {
        public ListViewDataItem Item { get; }

        public ListViewItemMouseEventArgs(ListViewDataItem item)
        {
            Item = item;
        }
    }

    public class ListViewDetailColumn
    {
        internal readonly ColumnHeader Header = new ColumnHeader();

        public ListViewDetailColumn(string name, string headerText)
        {
            Name = name;
            HeaderText = headerText;
        }

        public string Name
        {
            get { return Header.Name; }
            set { Header.Name = value; }
        }

        public string HeaderText
        {
            get { return Header.Text; }
            set { Header.Text = value; }
        }

        public float Width
        {
            get { return Header.Width; }
            set { Header.Width = (int)Math.Min(value, MaxWidth > 0 ? MaxWidth : value); }
        }

        public float MaxWidth { get; set; }
    }

    public class ListViewColumnCollection
    {
        private readonly RadListView owner;
        private readonly List<ListViewDetailColumn> columns = new List<ListViewDetailColumn>();

        internal ListViewColumnCollection(RadListView owner)
        {
            this.owner = owner;
        }

        public ListViewDetailColumn this[int index]
        {
            get { return columns[index]; }
        }

        // -1 when no column has that name.
        internal int IndexOf(string name)
        {
            return columns.FindIndex(c => c.Name == name);
        }

        public void Add(ListViewDetailColumn column)
        {
            columns.Add(column);
            owner.BaseColumns.Add(column.Header);
        }

        public void AddRange(params ListViewDetailColumn[] columns)
        {
            foreach (ListViewDetailColumn column in columns)
                Add(column);
        }
    }

    public class ListViewSubDataItemCollection
    {
        private readonly ListViewDataItem item;

        internal ListViewSubDataItemCollection(ListViewDataItem item)
        {
            this.item = item;
        }

        public object this[int index]
        {
            get { return item[index]; }
        }
    }

    public class ListViewDataItem
    {
        internal readonly ListViewItem Native = new ListViewItem();
        internal object[] Values;

        public ListViewDataItem(string text, object[] values)
        {
            Text = text;
            Values = new object[values.Length];
            Array.Copy(values, Values, values.Length);
            Native.Tag = this;
            ShowValues();
            SubItems = new ListViewSubDataItemCollection(this);
        }

        // The item's own text; the columns show the values.
        public string Text { get; set; }
        public object Tag { get; set; }
        public ListViewSubDataItemCollection SubItems { get; }

        public object this[int index]
        {
            get { return index < Values.Length ? Values[index] : null; }
        }

        public bool Checked
        {
            get { return Native.Checked; }
            set { Native.Checked = value; }
        }

        public bool Selected
        {
            get { return Native.Selected; }
            set { Native.Selected = value; }
        }

        public Color ForeColor
        {
            get { return Native.ForeColor; }
            set { Native.ForeColor = value; }
        }

        private void ShowValues()
        {
            Native.SubItems.Clear();
            Native.Text = Values.Length > 0 ? Convert.ToString(Values[0]) : "";
            for (int i = 1; i < Values.Length; i++)
                Native.SubItems.Add(Convert.ToString(Values[i]));
        }
    }

    public class ListViewDataItemCollection
    {
        private readonly RadListView owner;

        internal ListViewDataItemCollection(RadListView owner)
        {
            this.owner = owner;
        }

        public int Count
        {
            get { return owner.BaseItems.Count; }
        }

        public ListViewDataItem this[int index]
        {
            get { return (ListViewDataItem)owner.BaseItems[index].Tag; }
        }

        // One row; value k is the cell of column k.
        public ListViewDataItem Add(params object[] values)
        {
            ListViewDataItem item = new ListViewDataItem(null, values);
            Add(item);
            return item;
        }

        public void Add(ListViewDataItem item)
        {
            owner.Group(item);
            owner.BaseItems.Add(item.Native);
        }

        public void Clear()
        {
            owner.CurrentItem = null;
            owner.BaseItems.Clear();
            owner.Groups.Clear();
        }

        public void BeginUpdate()
        {
            owner.BeginUpdate();
        }

        public void EndUpdate()
        {
            owner.EndUpdate();
        }
    }

    public class ListViewCheckedItemCollection : IEnumerable<ListViewDataItem>
    {
        private readonly RadListView owner;

        internal ListViewCheckedItemCollection(RadListView owner)
        {
            this.owner = owner;
        }

        private List<ListViewDataItem> Checked()
        {
            List<ListViewDataItem> items = new List<ListViewDataItem>();
            foreach (ListViewItem native in owner.BaseItems)
            {
                if (native.Checked)
                    items.Add((ListViewDataItem)native.Tag);
            }
            return items;
        }

        public int Count
        {
            get { return Checked().Count; }
        }

        // Unchecks every item.
        public void Clear()
        {
            foreach (ListViewDataItem item in Checked())
                item.Checked = false;
        }

        public IEnumerator<ListViewDataItem> GetEnumerator()
        {
            return Checked().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class RadListView : ListView, ISupportInitialize
    {
        private ListViewDataItem currentItem;
        private ListViewType viewType = ListViewType.DetailsView;

        public RadListView()
        {
            View = View.Details;
            FullRowSelect = true;
            HideSelection = false;
            MultiSelect = false;
            Items = new ListViewDataItemCollection(this);
            Columns = new ListViewColumnCollection(this);
            CheckedItems = new ListViewCheckedItemCollection(this);
        }

        internal ListViewItemCollection BaseItems
        {
            get { return base.Items; }
        }

        internal ColumnHeaderCollection BaseColumns
        {
            get { return base.Columns; }
        }

        public new ListViewDataItemCollection Items { get; }
        public new ListViewColumnCollection Columns { get; }
        public new ListViewCheckedItemCollection CheckedItems { get; }
        public Size ItemSize { get; set; }
        public Size GroupItemSize { get; set; }
        public bool EnableGrouping { get; set; }
        public GroupDescriptorCollection GroupDescriptors { get; } = new GroupDescriptorCollection();

        public ListViewType ViewType
        {
            get { return viewType; }
            set
            {
                viewType = value;
                View = value == ListViewType.DetailsView ? View.Details : value == ListViewType.IconsView ? View.LargeIcon : View.List;
            }
        }

        // The item the user is on; setting it selects it.
        public ListViewDataItem CurrentItem
        {
            get { return currentItem; }
            set
            {
                currentItem = value;
                if (value != null && value.Native.ListView == this)
                    value.Selected = true;
            }
        }

        // One item is selected at a time: the current item.
        public ListViewDataItem SelectedItem
        {
            get { return currentItem; }
        }

        // -1 when nothing is selected; an index past the items selects nothing.
        public int SelectedIndex
        {
            get { return currentItem == null ? -1 : BaseItems.IndexOf(currentItem.Native); }
            set
            {
                SelectedIndices.Clear();
                if (value >= 0 && value < Items.Count)
                    CurrentItem = Items[value];
                else
                    currentItem = null;
            }
        }

        public event ListViewItemEventHandler ItemMouseClick;
        public event ListViewItemEventHandler ItemMouseDoubleClick;
        public event ListViewItemEventHandler ItemCheckedChanged;
        public event ListViewItemMouseEventHandler ItemMouseDown;

        // With grouping on, the item goes into the group of its value in the first group descriptor's column.
        internal void Group(ListViewDataItem item)
        {
            if (!EnableGrouping || !ShowGroups || GroupDescriptors.Count == 0 || GroupDescriptors[0].GroupNames.Count == 0)
                return;
            int column = Columns.IndexOf(GroupDescriptors[0].GroupNames[0].PropertyName);
            string key = Convert.ToString(column >= 0 ? item[column] : item.Text);
            ListViewGroup group = Groups[key];
            if (group == null)
                group = Groups.Add(key, key);
            item.Native.Group = group;
        }

        private ListViewDataItem ItemAt(Point location)
        {
            ListViewItem native = GetItemAt(location.X, location.Y);
            return native == null ? null : (ListViewDataItem)native.Tag;
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            if (SelectedItems.Count > 0)
                currentItem = (ListViewDataItem)SelectedItems[0].Tag;
            base.OnSelectedIndexChanged(e);
        }

        protected override void OnItemChecked(ItemCheckedEventArgs e)
        {
            base.OnItemChecked(e);
            OnItemCheckedChanged(new ListViewItemEventArgs((ListViewDataItem)e.Item.Tag));
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            ListViewDataItem item = ItemAt(e.Location);
            if (item != null)
                OnItemMouseDown(new ListViewItemMouseEventArgs(item));
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            ListViewDataItem item = ItemAt(e.Location);
            if (item != null)
                OnItemMouseClick(new ListViewItemEventArgs(item));
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            ListViewDataItem item = ItemAt(e.Location);
            if (item != null)
                OnItemMouseDoubleClick(new ListViewItemEventArgs(item));
        }

        protected virtual void OnItemMouseDown(ListViewItemMouseEventArgs e)
        {
            CurrentItem = e.Item;
            ItemMouseDown?.Invoke(this, e);
        }

        protected virtual void OnItemMouseClick(ListViewItemEventArgs e)
        {
            CurrentItem = e.Item;
            ItemMouseClick?.Invoke(this, e);
        }

        protected virtual void OnItemMouseDoubleClick(ListViewItemEventArgs e)
        {
            CurrentItem = e.Item;
            ItemMouseDoubleClick?.Invoke(this, e);
        }

        protected virtual void OnItemCheckedChanged(ListViewItemEventArgs e)
        {
            ItemCheckedChanged?.Invoke(this, e);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
