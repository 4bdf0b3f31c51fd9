using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace NORVENOR
{
    /// <summary>
    /// Hex view and editor: each line shows the offset, 16 bytes in hex and the same bytes as
    /// ASCII. Typing a hex digit overwrites the nibble under the caret and moves on.
    /// </summary>
    public class HexEdit : UserControl
    {
        private const int BytesPerLine = 16;
        private List<byte> data = new List<byte>();
        // Caret in nibbles: byte caret / 2, high nibble when even.
        private int caret;
        private int selectionStart;
        private int selectionLength;
        private VScrollBar vScrollBar1;

        public HexEdit()
        {
            this.Font = new Font(FontFamily.GenericMonospace, 9F);
            this.BackColor = Color.White;
            this.DoubleBuffered = true;
            this.vScrollBar1 = new VScrollBar();
            this.vScrollBar1.Dock = DockStyle.Right;
            this.vScrollBar1.ValueChanged += delegate { Invalidate(); };
            this.Controls.Add(this.vScrollBar1);
        }

        public int Length
        {
            get { return data.Count; }
            set
            {
                if (value < data.Count) data.RemoveRange(value, data.Count - value);
                else data.AddRange(new byte[value - data.Count]);
                caret = Math.Min(caret, data.Count * 2);
                UpdateScroll();
            }
        }

        public int SelectionStart
        {
            get { return selectionStart; }
            set
            {
                selectionStart = Math.Max(0, Math.Min(value, data.Count));
                caret = selectionStart * 2;
                Invalidate();
            }
        }

        public int SelectionLength
        {
            get { return selectionLength; }
            set { selectionLength = Math.Max(0, value); Invalidate(); }
        }

        public void LoadFromByte(byte[] buffer, int length)
        {
            data.Clear();
            if (buffer != null)
            {
                for (int i = 0; i < Math.Min(length, buffer.Length); i++) data.Add(buffer[i]);
            }
            caret = 0;
            selectionStart = 0;
            selectionLength = 0;
            vScrollBar1.Value = 0;
            UpdateScroll();
        }

        public byte[] CopyToArray()
        {
            return data.ToArray();
        }

        public byte[] CopyToArray(int start, int count)
        {
            count = Math.Max(0, Math.Min(count, data.Count - start));
            return data.GetRange(start, count).ToArray();
        }

        public void Goto(int offset)
        {
            caret = Math.Max(0, Math.Min(offset, data.Count)) * 2;
            ScrollToCaret();
        }

        public void Clear()
        {
            LoadFromByte(null, 0);
        }

        /// <summary>
        /// Inserts the bytes at the caret and leaves the caret after them, so repeated calls
        /// append in call order.
        /// </summary>
        public void InsertData(byte[] bytes)
        {
            int at = Math.Min(caret / 2, data.Count);
            data.InsertRange(at, bytes);
            caret = (at + bytes.Length) * 2;
            selectionStart = at + bytes.Length;
            UpdateScroll();
        }

        private int LineHeight { get { return Font.Height; } }
        private int CharWidth { get { return TextRenderer.MeasureText("0000000000", Font).Width / 10; } }
        private int VisibleLines { get { return Math.Max(1, ClientSize.Height / LineHeight); } }

        private void UpdateScroll()
        {
            int lines = (data.Count + BytesPerLine - 1) / BytesPerLine;
            vScrollBar1.Maximum = Math.Max(0, lines - 1);
            vScrollBar1.LargeChange = VisibleLines;
            Invalidate();
        }

        private void ScrollToCaret()
        {
            int line = caret / 2 / BytesPerLine;
            if (line < vScrollBar1.Value) vScrollBar1.Value = line;
            else if (line >= vScrollBar1.Value + VisibleLines) vScrollBar1.Value = Math.Min(vScrollBar1.Maximum, line - VisibleLines + 1);
            Invalidate();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            UpdateScroll();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int cw = CharWidth;
            for (int l = 0; l <= VisibleLines; l++)
            {
                int start = (vScrollBar1.Value + l) * BytesPerLine;
                if (start >= data.Count && !(start == 0 && l == 0)) break;
                int y = l * LineHeight;
                TextRenderer.DrawText(e.Graphics, start.ToString("X8"), Font, new Point(0, y), Color.Gray);
                for (int i = 0; i < BytesPerLine && start + i < data.Count; i++)
                {
                    int b = start + i;
                    Color back = b >= selectionStart && b < selectionStart + selectionLength ? Color.LightSteelBlue : BackColor;
                    if (b == caret / 2) back = Focused ? Color.Gold : Color.Khaki;
                    TextRenderer.DrawText(e.Graphics, data[b].ToString("X2"), Font, new Point((10 + i * 3) * cw, y), ForeColor, back);
                    char c = data[b] >= 0x20 && data[b] < 0x7F ? (char)data[b] : '.';
                    TextRenderer.DrawText(e.Graphics, c.ToString(), Font, new Point((10 + BytesPerLine * 3 + 1 + i) * cw, y), ForeColor, back);
                }
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            int line = vScrollBar1.Value + e.Y / LineHeight;
            int col = (e.X / CharWidth - 10) / 3;
            if (col >= 0 && col < BytesPerLine)
            {
                caret = Math.Min(data.Count * 2, (line * BytesPerLine + col) * 2);
                Invalidate();
            }
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            vScrollBar1.Value = Math.Max(0, Math.Min(vScrollBar1.Maximum, vScrollBar1.Value - e.Delta / 40));
        }

        protected override bool IsInputKey(Keys keyData)
        {
            return true;
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            int max = data.Count * 2;
            switch (e.KeyCode)
            {
                case Keys.Left: caret = Math.Max(0, caret - 2); break;
                case Keys.Right: caret = Math.Min(max, caret + 2); break;
                case Keys.Up: caret = Math.Max(0, caret - BytesPerLine * 2); break;
                case Keys.Down: caret = Math.Min(max, caret + BytesPerLine * 2); break;
                case Keys.PageUp: caret = Math.Max(0, caret - VisibleLines * BytesPerLine * 2); break;
                case Keys.PageDown: caret = Math.Min(max, caret + VisibleLines * BytesPerLine * 2); break;
                case Keys.Home: caret = e.Control ? 0 : caret - caret % (BytesPerLine * 2); break;
                case Keys.End: caret = e.Control ? max : Math.Min(max, caret - caret % (BytesPerLine * 2) + BytesPerLine * 2 - 2); break;
                default: return;
            }
            ScrollToCaret();
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            int v = Uri.IsHexDigit(e.KeyChar) ? Convert.ToInt32(e.KeyChar.ToString(), 16) : -1;
            if (v < 0 || caret / 2 >= data.Count) return;
            int b = caret / 2;
            data[b] = (byte)(caret % 2 == 0 ? (data[b] & 0x0F) | (v << 4) : (data[b] & 0xF0) | v);
            caret++;
            ScrollToCaret();
        }
    }
}
