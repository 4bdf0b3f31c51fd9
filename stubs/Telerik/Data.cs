// Stand-in for Telerik UI for WinForms (not served by any registry here): the sort, group and filter
// descriptors of Telerik.WinControls.Data.
using System;
using System.Collections.ObjectModel;

namespace Telerik.WinControls.Data
{
    public class SortDescriptor
    {
        public string PropertyName { get; set; }
    }

    public class SortDescriptorCollection : Collection<SortDescriptor>
    {
        public void AddRange(params SortDescriptor[] items)
        {
            foreach (SortDescriptor item in items)
                Add(item);
        }
    }

    public class GroupDescriptor
    {
        public SortDescriptorCollection GroupNames { get; } = new SortDescriptorCollection();
    }

    public class GroupDescriptorCollection : Collection<GroupDescriptor>
    {
        public void AddRange(params GroupDescriptor[] items)
        {
            foreach (GroupDescriptor item in items)
                Add(item);
        }
    }

    // A row passes when the text of its PropertyName cell contains Value (the grid's filter row makes these).
    public class FilterDescriptor
    {
        public string PropertyName { get; set; }
        public object Value { get; set; }

        public FilterDescriptor(string propertyName, object value)
        {
            PropertyName = propertyName;
            Value = value;
        }

        internal bool Passes(object cellValue)
        {
            string cell = Convert.ToString(cellValue) ?? "";
            string value = Convert.ToString(Value) ?? "";
            return cell.IndexOf(value, StringComparison.OrdinalIgnoreCase) >= 0;
        }
    }

    public class FilterDescriptorCollection : Collection<FilterDescriptor>
    {
        internal event EventHandler Changed;

        protected override void InsertItem(int index, FilterDescriptor item)
        {
            base.InsertItem(index, item);
            Changed?.Invoke(this, EventArgs.Empty);
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            Changed?.Invoke(this, EventArgs.Empty);
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }
}
