// Stand-in for Telerik UI for WinForms (not served by any registry here): the simple Rad controls, each on
// the nearest WinForms control. Theme names and element hints are kept and draw nothing.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public class RadForm : Form, ISupportInitialize
    {
        public RootRadElement RootElement { get; } = new RootRadElement();
        public string ThemeName { get; set; }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadButton : Button, ISupportInitialize
    {
        public RootRadElement RootElement { get; } = new RootRadElement();
        public string ThemeName { get; set; }

        // Raises Click also while the button cannot be selected (hidden page, form not shown yet).
        public new void PerformClick()
        {
            OnClick(EventArgs.Empty);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadLabel : Label, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadRadioButton : RadioButton
    {
        public bool IsChecked
        {
            get { return Checked; }
            set { Checked = value; }
        }
    }

    // Declared by the main window's fields and never created.
    public class RadSeparator : Control
    {
    }

    public class RadDropDownList : ComboBox
    {
    }

    public class RadSpinEditor : NumericUpDown
    {
    }

    // Value1 is the bar's value; Text is drawn over the bar.
    public class RadProgressBar : ProgressBar
    {
        public int Value1
        {
            get { return Value; }
            set { Value = value; }
        }

        [Browsable(true)]
        public override string Text
        {
            get { return base.Text; }
            set { base.Text = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, ForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }

    // The caption strip of a borderless form; the form moves itself from its mouse events.
    public class RadTitleBar : Panel
    {
        [Browsable(true)]
        public override string Text
        {
            get { return base.Text; }
            set { base.Text = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, ForeColor,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
        }
    }

    public class RadTreeView : TreeView
    {
        public RadTreeView()
        {
            ShowNodeToolTips = true;
        }
    }

    public class RadTreeNode : TreeNode
    {
        public object DataBoundItem { get; set; }
        public Color SelectedBackColor { get; set; }
        public Color SelectedForeColor { get; set; }

        public bool Expanded
        {
            get { return IsExpanded; }
            set
            {
                if (value)
                    Expand();
                else
                    Collapse();
            }
        }
    }
}
