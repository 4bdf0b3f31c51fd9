// Stand-in for Telerik UI for WinForms (not served by any registry here): RadGridView's template, columns,
// rows and cells. Unbound rows hold their values as given; bound rows (DataSource = DataTable) are the
// table's rows, read and written through, and follow the table.
// There is no new-row placeholder: Rows holds data rows only.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using Telerik.WinControls.Data;

namespace Telerik.WinControls.UI
{
    public class GridViewColumn
    {
        internal GridViewTemplate Owner;
        internal readonly GridHeaderCellElement HeaderElement = new GridHeaderCellElement();

        public string Name { get; set; }
        public string HeaderText { get; set; }
        public int Width { get; set; } = 100;
        public bool ReadOnly { get; set; }

        // Position in the grid's columns; -1 when in none.
        public int Index
        {
            get { return Owner == null ? -1 : Owner.Columns.IndexOf(this); }
        }
    }

    public class GridViewDataColumn : GridViewColumn
    {
        public string FieldName { get; set; }
        public bool EnableExpressionEditor { get; set; }
        public ContentAlignment TextAlignment { get; set; } = ContentAlignment.MiddleLeft;
    }

    public class GridViewTextBoxColumn : GridViewDataColumn
    {
    }

    // The editor offers the items of DataSource.
    public class GridViewComboBoxColumn : GridViewDataColumn
    {
        public object DataSource { get; set; }
        public string DisplayMember { get; set; }
        public string ValueMember { get; set; }
    }

    public class GridViewColumnCollection : IEnumerable<GridViewDataColumn>
    {
        private readonly GridViewTemplate template;
        private readonly List<GridViewDataColumn> columns = new List<GridViewDataColumn>();

        internal GridViewColumnCollection(GridViewTemplate template)
        {
            this.template = template;
        }

        public int Count
        {
            get { return columns.Count; }
        }

        public GridViewDataColumn this[int index]
        {
            get { return columns[index]; }
        }

        public GridViewDataColumn this[string name]
        {
            get { return columns.Find(c => c.Name == name); }
        }

        public int IndexOf(GridViewColumn column)
        {
            return columns.IndexOf(column as GridViewDataColumn);
        }

        public void Add(GridViewDataColumn column)
        {
            column.Owner = template;
            columns.Add(column);
            template.Refresh();
        }

        public void AddRange(params GridViewDataColumn[] columns)
        {
            foreach (GridViewDataColumn column in columns)
                Add(column);
        }

        public IEnumerator<GridViewDataColumn> GetEnumerator()
        {
            return columns.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class GridViewCellInfo
    {
        private readonly GridViewRowInfo row;
        private readonly int index;

        internal GridViewCellInfo(GridViewRowInfo row, int index)
        {
            this.row = row;
            this.index = index;
        }

        public object Value
        {
            get { return row.GetValue(index); }
            set { row.SetValue(index, value); }
        }
    }

    public class GridViewCellInfoCollection
    {
        private readonly GridViewRowInfo row;

        internal GridViewCellInfoCollection(GridViewRowInfo row)
        {
            this.row = row;
        }

        public GridViewCellInfo this[int index]
        {
            get
            {
                if (index < 0)
                    throw new ArgumentOutOfRangeException("index");
                return new GridViewCellInfo(row, index);
            }
        }

        public GridViewCellInfo this[string name]
        {
            get
            {
                GridViewDataColumn column = row.Template.Columns[name];
                if (column == null)
                    throw new ArgumentException("No column named " + name);
                return this[column.Index];
            }
        }
    }

    public class GridViewRowInfo
    {
        internal readonly GridViewTemplate Template;
        internal readonly DataRow BoundRow;
        private readonly List<object> values = new List<object>();
        private bool isSelected;

        internal GridViewRowInfo(GridViewTemplate template, DataRow boundRow)
        {
            Template = template;
            BoundRow = boundRow;
            Cells = new GridViewCellInfoCollection(this);
        }

        public GridViewCellInfoCollection Cells { get; }

        // Position among the rows the grid shows; -1 when not shown.
        public int Index
        {
            get { return Template.ViewRows().IndexOf(this); }
        }

        // Selecting a row leaves it the only selected row.
        public bool IsSelected
        {
            get { return isSelected; }
            set
            {
                if (value)
                    Template.ClearSelection();
                isSelected = value;
                Template.Refresh();
            }
        }

        internal object[] Values()
        {
            return values.ToArray();
        }

        internal void SetValues(object[] items)
        {
            values.Clear();
            values.AddRange(items);
        }

        internal object GetValue(int index)
        {
            if (BoundRow != null)
                return BoundRow[Template.FieldOf(index, BoundRow.Table)];
            return index < values.Count ? values[index] : null;
        }

        internal void SetValue(int index, object value)
        {
            if (BoundRow != null)
                BoundRow[Template.FieldOf(index, BoundRow.Table)] = value ?? DBNull.Value;
            else
            {
                while (values.Count <= index)
                    values.Add(null);
                values[index] = value;
            }
            Template.Refresh();
        }
    }

    public class GridViewDataRowInfo : GridViewRowInfo
    {
        internal GridViewDataRowInfo(GridViewTemplate template, DataRow boundRow)
            : base(template, boundRow)
        {
        }
    }

    public class GridViewRowCollection : IEnumerable<GridViewRowInfo>
    {
        private readonly GridViewTemplate template;

        internal GridViewRowCollection(GridViewTemplate template)
        {
            this.template = template;
        }

        public int Count
        {
            get { return template.AllRows().Count; }
        }

        public GridViewRowInfo this[int index]
        {
            get { return template.AllRows()[index]; }
        }

        // One row, cell k = value k; the new row becomes the current row.
        public GridViewRowInfo Add(params object[] values)
        {
            GridViewDataRowInfo row = NewRow();
            row.SetValues(values);
            Add(row);
            return template.LastAdded;
        }

        public void Add(GridViewRowInfo row)
        {
            template.AddRow(row);
        }

        // A row not yet in the grid, with one empty cell per column.
        public GridViewDataRowInfo NewRow()
        {
            GridViewDataRowInfo row = new GridViewDataRowInfo(template, null);
            row.SetValues(new object[template.Columns.Count]);
            return row;
        }

        public void Clear()
        {
            template.ClearRows();
        }

        public IEnumerator<GridViewRowInfo> GetEnumerator()
        {
            return template.AllRows().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    // A read-only list of rows taken when asked for.
    public class GridViewChildRowCollection
    {
        private readonly List<GridViewRowInfo> rows;

        internal GridViewChildRowCollection(List<GridViewRowInfo> rows)
        {
            this.rows = rows;
        }

        public int Count
        {
            get { return rows.Count; }
        }

        public GridViewRowInfo this[int index]
        {
            get { return rows[index]; }
        }
    }

    // The selected rows, in row order.
    public class GridViewSelectedRowsCollection
    {
        private readonly GridViewTemplate template;

        internal GridViewSelectedRowsCollection(GridViewTemplate template)
        {
            this.template = template;
        }

        private List<GridViewRowInfo> Selected()
        {
            return template.AllRows().FindAll(r => r.IsSelected);
        }

        public GridViewRowInfo this[int index]
        {
            get { return Selected()[index]; }
        }
    }

    // The grid's view: Rows are all its rows, as filtering leaves them; ChildRows are the rows that
    // pass the filter descriptors, in view order.
    public class GridViewInfo
    {
        private readonly GridViewTemplate template;

        internal GridViewInfo(GridViewTemplate template)
        {
            this.template = template;
        }

        public GridViewRowCollection Rows
        {
            get { return template.Rows; }
        }

        public GridViewChildRowCollection ChildRows
        {
            get { return new GridViewChildRowCollection(template.ViewRows()); }
        }
    }

    public class GridViewTemplate
    {
        internal readonly RadGridView Owner;
        internal bool Initializing;
        internal GridViewRowInfo LastAdded;
        private readonly object sync = new object();
        private readonly List<GridViewRowInfo> rows = new List<GridViewRowInfo>();
        private readonly Dictionary<DataRow, GridViewRowInfo> bound = new Dictionary<DataRow, GridViewRowInfo>();
        private readonly GridViewColumnCollection columns;
        private GridViewTableElement tableElement;
        private DataTable table;
        private object dataSource;

        internal GridViewTemplate(RadGridView owner)
        {
            Owner = owner;
            columns = new GridViewColumnCollection(this);
            Rows = new GridViewRowCollection(this);
            SelectedRows = new GridViewSelectedRowsCollection(this);
            FilterDescriptors.Changed += delegate { Refresh(); };
        }

        public bool AllowAddNewRow { get; set; } = true;
        public bool AllowDeleteRow { get; set; } = true;
        public bool AutoGenerateColumns { get; set; } = true;
        public bool EnableAlternatingRowColor { get; set; }
        public bool ShowRowHeaderColumn { get; set; } = true;
        public GridViewRowCollection Rows { get; }
        public GridViewSelectedRowsCollection SelectedRows { get; }
        public FilterDescriptorCollection FilterDescriptors { get; } = new FilterDescriptorCollection();

        public GridViewColumnCollection Columns
        {
            get
            {
                Bind();
                return columns;
            }
        }

        public GridViewTableElement TableElement
        {
            get
            {
                if (tableElement == null)
                    tableElement = new GridViewTableElement(this);
                return tableElement;
            }
        }

        public object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                Refresh();
            }
        }

        internal void Refresh()
        {
            if (Owner != null)
                Owner.RefreshView();
        }

        // Follows the table DataSource names; makes one column per field when there are no columns.
        private DataTable Bind()
        {
            if (Initializing)
                return null;
            lock (sync)
            {
                DataTable now = dataSource as DataTable;
                if (now != table)
                {
                    if (table != null)
                    {
                        table.RowChanged -= Table_Changed;
                        table.RowDeleted -= Table_Changed;
                        table.TableCleared -= Table_Cleared;
                    }
                    table = now;
                    bound.Clear();
                    if (table != null)
                    {
                        table.RowChanged += Table_Changed;
                        table.RowDeleted += Table_Changed;
                        table.TableCleared += Table_Cleared;
                        if (AutoGenerateColumns && columns.Count == 0)
                        {
                            foreach (DataColumn field in table.Columns)
                                columns.Add(new GridViewTextBoxColumn { Name = field.ColumnName, FieldName = field.ColumnName, HeaderText = field.Caption });
                        }
                    }
                }
                return table;
            }
        }

        private void Table_Changed(object sender, DataRowChangeEventArgs e)
        {
            Refresh();
        }

        private void Table_Cleared(object sender, DataTableClearEventArgs e)
        {
            lock (sync)
                bound.Clear();
            Refresh();
        }

        // The table field shown in column index.
        internal string FieldOf(int index, DataTable source)
        {
            if (index < columns.Count)
            {
                string field = string.IsNullOrEmpty(columns[index].FieldName) ? columns[index].Name : columns[index].FieldName;
                if (field != null && source.Columns.Contains(field))
                    return field;
                if (!string.IsNullOrEmpty(columns[index].FieldName))
                    throw new ArgumentException("No field " + field + " in the data source");
            }
            return source.Columns[index].ColumnName;
        }

        internal List<GridViewRowInfo> AllRows()
        {
            DataTable source = Bind();
            lock (sync)
            {
                if (source == null)
                    return new List<GridViewRowInfo>(rows);
                List<GridViewRowInfo> list = new List<GridViewRowInfo>();
                foreach (DataRow data in source.Rows)
                {
                    if (data.RowState == DataRowState.Deleted || data.RowState == DataRowState.Detached)
                        continue;
                    GridViewRowInfo row;
                    if (!bound.TryGetValue(data, out row))
                    {
                        row = new GridViewDataRowInfo(this, data);
                        bound.Add(data, row);
                    }
                    list.Add(row);
                }
                return list;
            }
        }

        internal List<GridViewRowInfo> ViewRows()
        {
            List<GridViewRowInfo> list = AllRows();
            foreach (FilterDescriptor filter in FilterDescriptors)
            {
                GridViewDataColumn column = columns[filter.PropertyName];
                if (column == null)
                {
                    foreach (GridViewDataColumn c in columns)
                    {
                        if (c.FieldName == filter.PropertyName)
                            column = c;
                    }
                }
                if (column != null)
                {
                    int index = column.Index;
                    list = list.FindAll(r => filter.Passes(r.GetValue(index)));
                }
            }
            return list;
        }

        internal void AddRow(GridViewRowInfo row)
        {
            DataTable source = Bind();
            if (source != null)
            {
                DataRow data = source.Rows.Add(row.Values());
                LastAdded = AllRows().Find(r => r.BoundRow == data);
            }
            else
            {
                lock (sync)
                    rows.Add(row);
                LastAdded = row;
            }
            if (Owner != null)
                Owner.CurrentRow = LastAdded;
            Refresh();
        }

        internal void ClearRows()
        {
            DataTable source = Bind();
            if (source != null)
                source.Rows.Clear();
            else
            {
                lock (sync)
                    rows.Clear();
            }
            Refresh();
        }

        internal void ClearSelection()
        {
            foreach (GridViewRowInfo row in AllRows())
            {
                if (row.IsSelected)
                    row.IsSelected = false;
            }
        }
    }
}
