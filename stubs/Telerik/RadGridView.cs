// Stand-in for Telerik UI for WinForms (not served by any registry here): RadGridView as a Control that draws
// its own rows (GridModel.cs holds them). Clicking a row makes it current; double-clicking a cell of an
// editable column edits it (a text box, or a drop-down of the combo column's items) and raises CellEndEdit
// once the value is in the cell; hovering a data cell raises ToolTipTextNeeded with that cell as sender.
// With EnableFiltering a filter row of text boxes sits under the header: typing in one keeps the rows whose
// cell in that column contains the text. Columns wider than the grid scroll horizontally.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.Data;

namespace Telerik.WinControls.UI
{
    public class RadGridView : Control, ISupportInitialize
    {
        private readonly GridViewTemplate template;
        private readonly VScrollBar scrollBar = new VScrollBar();
        private readonly HScrollBar hScrollBar = new HScrollBar();
        private readonly List<TextBox> filterBoxes = new List<TextBox>();
        private readonly ToolTip toolTip = new ToolTip();
        private GridViewRowInfo currentRow;
        private int updating;
        private Control editor;
        private GridViewRowInfo editRow;
        private GridViewColumn editColumn;
        private GridViewRowInfo hoverRow;
        private GridViewColumn hoverColumn;

        public RadGridView()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            BackColor = SystemColors.Window;
            template = new GridViewTemplate(this);
            MasterView = new GridViewInfo(template);
            scrollBar.Dock = DockStyle.Right;
            scrollBar.Visible = false;
            scrollBar.ValueChanged += delegate { Invalidate(); };
            Controls.Add(scrollBar);
            hScrollBar.Dock = DockStyle.Bottom;
            hScrollBar.Visible = false;
            hScrollBar.ValueChanged += delegate { LayoutFilterRow(); Invalidate(); };
            Controls.Add(hScrollBar);
        }

        public bool ShowGroupPanel { get; set; }
        public bool EnableFiltering { get; set; }
        public IGridViewDefinition ViewDefinition { get; set; }
        public GridViewInfo MasterView { get; }

        public GridViewTemplate MasterTemplate
        {
            get { return template; }
        }

        public GridViewTemplate MasterGridViewTemplate
        {
            get { return template; }
        }

        public GridViewColumnCollection Columns
        {
            get { return template.Columns; }
        }

        public GridViewRowCollection Rows
        {
            get { return template.Rows; }
        }

        public FilterDescriptorCollection FilterDescriptors
        {
            get { return template.FilterDescriptors; }
        }

        public object DataSource
        {
            get { return template.DataSource; }
            set { template.DataSource = value; }
        }

        // The row the user is on; setting it leaves it the only selected row. Null when it left the grid.
        public GridViewRowInfo CurrentRow
        {
            get
            {
                if (currentRow != null && currentRow.BoundRow != null && currentRow.Index < 0)
                    currentRow = null;
                return currentRow;
            }
            set
            {
                currentRow = value;
                if (value != null)
                    value.IsSelected = true;
                RefreshView();
            }
        }

        public event EventHandler Initialized;
        public event GridViewCellEventHandler CellEndEdit;
        public event ToolTipTextNeededEventHandler ToolTipTextNeeded;

        public void BeginInit()
        {
            template.Initializing = true;
        }

        public void EndInit()
        {
            template.Initializing = false;
            OnInitialized(EventArgs.Empty);
            LayoutFilterRow();
        }

        // One filter box per column, under its header.
        private void LayoutFilterRow()
        {
            if (!EnableFiltering)
                return;
            while (filterBoxes.Count < template.Columns.Count)
            {
                TextBox box = new TextBox();
                GridViewDataColumn column = template.Columns[filterBoxes.Count];
                box.TextChanged += delegate { Filter(column, box.Text); };
                filterBoxes.Add(box);
                Controls.Add(box);
            }
            for (int i = 0; i < filterBoxes.Count; i++)
                filterBoxes[i].Bounds = new Rectangle(ColumnX(i), HeaderHeight, template.Columns[i].Width, RowHeight);
        }

        // The column's filter is the text typed in its box; an empty box removes it.
        private void Filter(GridViewDataColumn column, string text)
        {
            for (int i = FilterDescriptors.Count - 1; i >= 0; i--)
            {
                if (FilterDescriptors[i].PropertyName == column.Name)
                    FilterDescriptors.RemoveAt(i);
            }
            if (text != "")
                FilterDescriptors.Add(new FilterDescriptor(column.Name, text));
        }

        protected virtual void OnInitialized(EventArgs e)
        {
            Initialized?.Invoke(this, e);
        }

        protected virtual void OnCellEndEdit(GridViewCellEventArgs e)
        {
            CellEndEdit?.Invoke(this, e);
        }

        protected virtual void OnToolTipTextNeeded(object sender, ToolTipTextNeededEventArgs e)
        {
            ToolTipTextNeeded?.Invoke(sender, e);
        }

        public void BeginUpdate()
        {
            updating++;
        }

        public void EndUpdate()
        {
            if (updating > 0)
                updating--;
            RefreshView();
        }

        // Redraws on the control's thread; callable from any thread.
        internal void RefreshView()
        {
            if (updating > 0 || !IsHandleCreated || IsDisposed)
                return;
            if (InvokeRequired)
                BeginInvoke((MethodInvoker)Invalidate);
            else
                Invalidate();
        }

        private int HeaderHeight
        {
            get { return Font.Height + 8; }
        }

        private int RowHeight
        {
            get { return Font.Height + 6; }
        }

        // Where the data rows start: under the header and the filter row.
        private int RowsTop
        {
            get { return HeaderHeight + (EnableFiltering ? RowHeight : 0); }
        }

        private int VisibleRowCount
        {
            get { return Math.Max(1, (ClientSize.Height - RowsTop - (hScrollBar.Visible ? hScrollBar.Height : 0)) / RowHeight); }
        }

        // The column's left edge, less the horizontal scroll.
        private int ColumnX(int column)
        {
            int x = -hScrollBar.Value;
            for (int i = 0; i < column; i++)
                x += template.Columns[i].Width;
            return x;
        }

        private Rectangle CellBounds(int viewIndex, int column)
        {
            int y = RowsTop + (viewIndex - scrollBar.Value) * RowHeight;
            return new Rectangle(ColumnX(column), y, template.Columns[column].Width, RowHeight);
        }

        // The row and column at a point; false over the header or beside the cells.
        private bool HitTest(Point location, List<GridViewRowInfo> rows, out GridViewRowInfo row, out GridViewColumn column)
        {
            row = null;
            column = null;
            if (location.Y < RowsTop)
                return false;
            int index = scrollBar.Value + (location.Y - RowsTop) / RowHeight;
            if (index >= rows.Count)
                return false;
            int x = -hScrollBar.Value;
            foreach (GridViewDataColumn c in template.Columns)
            {
                if (location.X >= x && location.X < x + c.Width)
                {
                    row = rows[index];
                    column = c;
                    return true;
                }
                x += c.Width;
            }
            return false;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            List<GridViewRowInfo> rows = template.ViewRows();
            int width = 0;
            foreach (GridViewDataColumn column in template.Columns)
                width += column.Width;
            int view = Math.Max(1, ClientSize.Width - (scrollBar.Visible ? scrollBar.Width : 0));
            hScrollBar.Visible = width > view;
            hScrollBar.Maximum = width;
            hScrollBar.LargeChange = view;
            if (hScrollBar.Value > Math.Max(0, width - view))
                hScrollBar.Value = Math.Max(0, width - view);
            LayoutFilterRow();
            int visible = VisibleRowCount;
            scrollBar.Visible = rows.Count > visible;
            scrollBar.Maximum = Math.Max(0, rows.Count - 1);
            scrollBar.LargeChange = visible;
            if (scrollBar.Value > Math.Max(0, rows.Count - visible))
                scrollBar.Value = Math.Max(0, rows.Count - visible);

            Graphics g = e.Graphics;
            int x = -hScrollBar.Value;
            foreach (GridViewDataColumn column in template.Columns)
            {
                Rectangle header = new Rectangle(x, 0, column.Width, HeaderHeight);
                g.FillRectangle(SystemBrushes.Control, header);
                g.DrawRectangle(SystemPens.ControlDark, header.X, header.Y, header.Width - 1, header.Height - 1);
                TextRenderer.DrawText(g, column.HeaderText, Font, header, SystemColors.ControlText,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                x += column.Width;
            }
            for (int i = scrollBar.Value; i < rows.Count && i < scrollBar.Value + visible + 1; i++)
            {
                GridViewRowInfo row = rows[i];
                bool selected = row.IsSelected || row == currentRow;
                for (int c = 0; c < template.Columns.Count; c++)
                {
                    Rectangle cell = CellBounds(i, c);
                    if (selected)
                        g.FillRectangle(SystemBrushes.Highlight, cell);
                    g.DrawRectangle(SystemPens.ControlLight, cell.X, cell.Y, cell.Width - 1, cell.Height - 1);
                    TextRenderer.DrawText(g, Convert.ToString(row.GetValue(c)), Font, cell,
                        selected ? SystemColors.HighlightText : ForeColor,
                        TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                }
            }
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            int value = scrollBar.Value - Math.Sign(e.Delta) * 3;
            scrollBar.Value = Math.Max(0, Math.Min(scrollBar.Maximum, value));
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            GridViewRowInfo row;
            GridViewColumn column;
            if (HitTest(e.Location, template.ViewRows(), out row, out column))
                CurrentRow = row;
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            List<GridViewRowInfo> rows = template.ViewRows();
            GridViewRowInfo row;
            GridViewColumn column;
            if (HitTest(e.Location, rows, out row, out column) && !column.ReadOnly)
                BeginEdit(row, column, CellBounds(rows.IndexOf(row), column.Index));
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            GridViewRowInfo row;
            GridViewColumn column;
            if (!HitTest(e.Location, template.ViewRows(), out row, out column))
            {
                hoverRow = null;
                return;
            }
            if (row == hoverRow && column == hoverColumn)
                return;
            hoverRow = row;
            hoverColumn = column;
            ToolTipTextNeededEventArgs args = new ToolTipTextNeededEventArgs();
            OnToolTipTextNeeded(new GridDataCellElement(row, column), args);
            toolTip.SetToolTip(this, args.ToolTipText ?? "");
        }

        private void BeginEdit(GridViewRowInfo row, GridViewColumn column, Rectangle bounds)
        {
            CurrentRow = row;
            editRow = row;
            editColumn = column;
            GridViewComboBoxColumn combo = column as GridViewComboBoxColumn;
            if (combo != null)
            {
                ComboBox box = new ComboBox();
                box.DropDownStyle = ComboBoxStyle.DropDownList;
                IEnumerable items = combo.DataSource as IEnumerable;
                if (items != null)
                {
                    foreach (object item in items)
                        box.Items.Add(item);
                }
                box.SelectedItem = row.GetValue(column.Index);
                box.SelectionChangeCommitted += delegate { CommitEdit(); };
                editor = box;
            }
            else
            {
                TextBox box = new TextBox();
                box.Text = Convert.ToString(row.GetValue(column.Index));
                editor = box;
            }
            editor.Bounds = bounds;
            editor.KeyDown += Editor_KeyDown;
            editor.Leave += delegate { CommitEdit(); };
            Controls.Add(editor);
            editor.Focus();
        }

        private void Editor_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                CommitEdit();
            else if (e.KeyCode == Keys.Escape)
                CloseEditor();
        }

        private void CloseEditor()
        {
            Control closing = editor;
            editor = null;
            if (closing != null)
            {
                Controls.Remove(closing);
                closing.Dispose();
            }
        }

        // Puts the editor's text into the cell, then raises CellEndEdit.
        private void CommitEdit()
        {
            if (editor == null)
                return;
            string value = editor.Text;
            CloseEditor();
            editRow.Cells[editColumn.Index].Value = value;
            OnCellEndEdit(new GridViewCellEventArgs(editColumn, value));
        }
    }
}
