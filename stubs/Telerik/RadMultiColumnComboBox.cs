// Stand-in for Telerik UI for WinForms (not served by any registry here): RadMultiColumnComboBox on a
// WinForms ComboBox. Its rows live in EditorControl (a RadGridView, bound when DataSource is set); the list
// shows one entry per row (the DisplayMember cell, else the first), and picking entry i makes row i the
// editor's current and only selected row.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public class RadMultiColumnComboBox : ComboBox, ISupportInitialize
    {
        public RadMultiColumnComboBox()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
        }

        public RadGridView EditorControl { get; } = new RadGridView();

        public new object DataSource
        {
            get { return EditorControl.DataSource; }
            set
            {
                EditorControl.DataSource = value;
                ShowRows();
            }
        }

        public override int SelectedIndex
        {
            get { return base.SelectedIndex; }
            set
            {
                ShowRows();
                base.SelectedIndex = value;
            }
        }

        public event EventHandler Initialized;

        private object Cell(GridViewRowInfo row, string member)
        {
            if (!string.IsNullOrEmpty(member) && EditorControl.Columns[member] != null)
                return row.Cells[member].Value;
            return row.Cells[0].Value;
        }

        // Refills the list from the editor's rows when they changed.
        private void ShowRows()
        {
            GridViewRowCollection rows = EditorControl.Rows;
            bool same = Items.Count == rows.Count;
            for (int i = 0; same && i < rows.Count; i++)
                same = Equals(Items[i], Convert.ToString(Cell(rows[i], DisplayMember)));
            if (same)
                return;
            BeginUpdate();
            Items.Clear();
            foreach (GridViewRowInfo row in rows)
                Items.Add(Convert.ToString(Cell(row, DisplayMember)));
            EndUpdate();
        }

        protected override void OnDropDown(EventArgs e)
        {
            ShowRows();
            base.OnDropDown(e);
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            int index = base.SelectedIndex;
            if (index >= 0 && index < EditorControl.Rows.Count)
                EditorControl.CurrentRow = EditorControl.Rows[index];
            else
            {
                EditorControl.CurrentRow = null;
                EditorControl.MasterTemplate.ClearSelection();
            }
            base.OnSelectedIndexChanged(e);
        }

        public void BeginInit() { }

        public void EndInit()
        {
            Initialized?.Invoke(this, EventArgs.Empty);
            ShowRows();
        }
    }
}
