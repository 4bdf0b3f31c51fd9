// Stand-in for Telerik UI for WinForms (not served by any registry here): RadGridView's visual elements,
// column groups and event arguments. Styling values are kept and draw nothing.
using System;
using System.Collections.ObjectModel;
using System.Drawing;

namespace Telerik.WinControls.UI
{
    public class GridTableHeaderCellElement : RadElement
    {
        public Color BackColor { get; set; }
        public Color BackColor2 { get; set; }
        public Color BackColor3 { get; set; }
        public Color BackColor4 { get; set; }
        public bool DrawBorder { get; set; }
        public bool DrawFill { get; set; }
        public bool DrawLocalFill { get; set; }
        public float GradientAngle { get; set; }
        public GradientStyles GradientStyle { get; set; }
    }

    public class GridHeaderCellElement : RadElement
    {
        public RadElement TextElement { get; } = new RadElement();
    }

    public class GridTableHeaderRowElement : RadElement
    {
        private readonly GridViewTemplate template;

        internal GridTableHeaderRowElement(GridViewTemplate template)
        {
            this.template = template;
        }

        public GridHeaderCellElement GetColumnElement(int index)
        {
            return template.Columns[index].HeaderElement;
        }
    }

    public class GridViewTableElement : RadElement
    {
        internal GridViewTableElement(GridViewTemplate template)
        {
            HeaderRowElement = new GridTableHeaderRowElement(template);
        }

        public Color AlternatingRowColor { get; set; }
        public Color GridLinesColor { get; set; }
        public int CellSpacing { get; set; }
        public int RowHeight { get; set; }
        public GridTableHeaderRowElement HeaderRowElement { get; }
        public GridTableHeaderCellElement TableHeaderCellElement { get; } = new GridTableHeaderCellElement();
    }

    // The data cell under the mouse: sender of RadGridView.ToolTipTextNeeded.
    public class GridDataCellElement : RadElement
    {
        public GridDataCellElement(GridViewRowInfo row, GridViewColumn column)
        {
            RowInfo = row;
            ColumnInfo = column;
        }

        public GridViewRowInfo RowInfo { get; }
        public GridViewColumn ColumnInfo { get; }

        public int RowIndex
        {
            get { return RowInfo.Index; }
        }
    }

    public interface IGridViewDefinition
    {
    }

    // Column group headers; kept and not drawn.
    public class ColumnGroupsViewDefinition : IGridViewDefinition
    {
        public Collection<GridViewColumnGroup> ColumnGroups { get; } = new Collection<GridViewColumnGroup>();
    }

    public class GridViewColumnGroup
    {
        public GridViewColumnGroup(string text)
        {
            Text = text;
        }

        public string Text { get; set; }
        public Collection<GridViewColumnGroupRow> Rows { get; } = new Collection<GridViewColumnGroupRow>();
    }

    public class GridViewColumnGroupRow
    {
        public Collection<GridViewColumn> Columns { get; } = new Collection<GridViewColumn>();
    }

    public delegate void GridViewCellEventHandler(object sender, GridViewCellEventArgs e);

    public class GridViewCellEventArgs : EventArgs
    {
        public GridViewCellEventArgs(GridViewColumn column, object value)
        {
            Column = column;
            Value = value;
        }

        public GridViewColumn Column { get; }
        public object Value { get; }
    }
}
