// Stand-in for Telerik UI for WinForms (not served by any registry here): RadMessageBox, a modal box whose
// Show returns the DialogResult of the button pressed. The box is an ordinary Form (Text = caption) with one
// Button per answer (Text "OK", "Cancel", "Yes", "No", "Abort", "Retry", "Ignore").
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls
{
    public enum RadMessageIcon
    {
        None,
        Info,
        Question,
        Exclamation,
        Error
    }

    public static class RadMessageBox
    {
        public static string ThemeName { get; set; }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons)
        {
            return Show(null, text, caption, buttons, RadMessageIcon.None);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, RadMessageIcon icon)
        {
            return Show(null, text, caption, buttons, icon);
        }

        public static DialogResult Show(IWin32Window parent, string text, string caption, MessageBoxButtons buttons, RadMessageIcon icon)
        {
            using (Form box = CreateBox(text, caption, buttons, icon))
            {
                return parent == null ? box.ShowDialog() : box.ShowDialog(parent);
            }
        }

        // An OK box, caption first.
        public static DialogResult ShowDialog2(string caption, string text, RadMessageIcon icon)
        {
            return Show(null, text, caption, MessageBoxButtons.OK, icon);
        }

        private static Form CreateBox(string text, string caption, MessageBoxButtons buttons, RadMessageIcon icon)
        {
            Form box = new Form();
            box.Text = caption;
            box.FormBorderStyle = FormBorderStyle.FixedDialog;
            box.StartPosition = FormStartPosition.CenterParent;
            box.MinimizeBox = false;
            box.MaximizeBox = false;
            box.ShowInTaskbar = false;

            int left = 12;
            Icon image = IconOf(icon);
            if (image != null)
            {
                PictureBox picture = new PictureBox();
                picture.Image = image.ToBitmap();
                picture.SizeMode = PictureBoxSizeMode.AutoSize;
                picture.Location = new Point(12, 12);
                box.Controls.Add(picture);
                left = 56;
            }
            Label label = new Label();
            label.Text = text;
            label.AutoSize = true;
            label.MaximumSize = new Size(400, 0);
            label.Location = new Point(left, 16);
            box.Controls.Add(label);

            DialogResult[] results = ResultsOf(buttons);
            FlowLayoutPanel row = new FlowLayoutPanel();
            row.FlowDirection = FlowDirection.RightToLeft;
            row.Dock = DockStyle.Bottom;
            row.Height = 40;
            row.Padding = new Padding(6);
            for (int i = results.Length - 1; i >= 0; i--)
            {
                Button button = new Button();
                button.Text = results[i].ToString();
                button.DialogResult = results[i];
                row.Controls.Add(button);
                if (i == 0)
                    box.AcceptButton = button;
                if (results[i] == DialogResult.Cancel || results[i] == DialogResult.No || results.Length == 1)
                    box.CancelButton = button;
            }
            box.Controls.Add(row);

            Size textSize = label.GetPreferredSize(new Size(400, 0));
            box.ClientSize = new Size(Math.Max(left + textSize.Width + 24, results.Length * 90 + 24),
                Math.Max(textSize.Height, 32) + 32 + row.Height);
            return box;
        }

        private static DialogResult[] ResultsOf(MessageBoxButtons buttons)
        {
            switch (buttons)
            {
                case MessageBoxButtons.OKCancel:
                    return new[] { DialogResult.OK, DialogResult.Cancel };
                case MessageBoxButtons.AbortRetryIgnore:
                    return new[] { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore };
                case MessageBoxButtons.YesNoCancel:
                    return new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel };
                case MessageBoxButtons.YesNo:
                    return new[] { DialogResult.Yes, DialogResult.No };
                case MessageBoxButtons.RetryCancel:
                    return new[] { DialogResult.Retry, DialogResult.Cancel };
                default:
                    return new[] { DialogResult.OK };
            }
        }

        private static Icon IconOf(RadMessageIcon icon)
        {
            switch (icon)
            {
                case RadMessageIcon.Info:
                    return SystemIcons.Information;
                case RadMessageIcon.Question:
                    return SystemIcons.Question;
                case RadMessageIcon.Exclamation:
                    return SystemIcons.Exclamation;
                case RadMessageIcon.Error:
                    return SystemIcons.Error;
                default:
                    return null;
            }
        }
    }
}
