using System;
using System.Drawing;
using System.Windows.Forms;

namespace NotepadEnhanced
{
    public enum LineNumberStyle
    {
        None,
        OffsetColors,
        Boxed
    }

    /// <summary>
    /// Numbers the lines of one PlainTextBox that are in view, level with each line.
    /// </summary>
    public class LineNumberStrip : Control
    {
        readonly PlainTextBox _box;
        int _numberPadding;
        LineNumberStyle _style;
        Color _offsetColor;
        Color _boxedLineColor;
        bool _hideWhenNoLines;

        public LineNumberStrip(PlainTextBox box)
        {
            _box = box;
            DoubleBuffered = true;
            ResizeRedraw = true;
            Dock = DockStyle.Left;
            _box.TextChanged += box_Changed;
            _box.FontChanged += box_Changed;
            _box.VScroll += (sender, e) => Invalidate();
            _box.Resize += (sender, e) => Invalidate();
            UpdateStrip();
        }

        /// <summary>
        /// Pixels left and right of the numbers.
        /// </summary>
        public int NumberPadding
        {
            get { return _numberPadding; }
            set { _numberPadding = value; UpdateStrip(); }
        }

        public LineNumberStyle Style
        {
            get { return _style; }
            set { _style = value; Invalidate(); }
        }

        public Color OffsetColor
        {
            get { return _offsetColor; }
            set { _offsetColor = value; Invalidate(); }
        }

        public Color BoxedLineColor
        {
            get { return _boxedLineColor; }
            set { _boxedLineColor = value; Invalidate(); }
        }

        /// <summary>
        /// While true, the strip is hidden whenever the box holds no text.
        /// </summary>
        public bool HideWhenNoLines
        {
            get { return _hideWhenNoLines; }
            set { _hideWhenNoLines = value; UpdateStrip(); }
        }

        public bool DockToRight
        {
            get { return Dock == DockStyle.Right; }
            set { Dock = value ? DockStyle.Right : DockStyle.Left; }
        }

        /// <summary>
        /// The lines the box scrolls for each notch of the mouse wheel over the strip.
        /// </summary>
        public int ScrollSpeed { get; set; }

        int LineCount
        {
            get { return _box.GetLineFromCharIndex(_box.TextLength) + 1; }
        }

        /// <summary>
        /// The line at a height in the box's client area.
        /// </summary>
        int LineAt(int y)
        {
            return _box.GetLineFromCharIndex(_box.GetCharIndexFromPosition(new Point(0, y)));
        }

        void box_Changed(object sender, EventArgs e)
        {
            UpdateStrip();
        }

        void UpdateStrip()
        {
            Visible = !(_hideWhenNoLines && _box.TextLength == 0);
            Width = TextRenderer.MeasureText(LineCount.ToString(), _box.Font).Width + 2 * _numberPadding;
            Invalidate();
        }

        /// <summary>
        /// The top of a line in the strip's coordinates.
        /// </summary>
        int LineTop(int line)
        {
            var border = (_box.Height - _box.ClientSize.Height) / 2;
            return _box.GetPositionFromCharIndex(_box.GetFirstCharIndexFromLine(line)).Y + border;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var lineHeight = _box.Font.Height;
            var count = LineCount;
            for (var line = LineAt(0); line < count; line++)
            {
                var top = LineTop(line);
                if (top > Height)
                {
                    break;
                }
                var row = new Rectangle(0, top, Width - 1, lineHeight);
                if (_style == LineNumberStyle.OffsetColors && line % 2 == 1)
                {
                    using (var brush = new SolidBrush(_offsetColor))
                    {
                        e.Graphics.FillRectangle(brush, row);
                    }
                }
                else if (_style == LineNumberStyle.Boxed)
                {
                    using (var pen = new Pen(_boxedLineColor))
                    {
                        e.Graphics.DrawRectangle(pen, row);
                    }
                }
                TextRenderer.DrawText(e.Graphics, (line + 1).ToString(), _box.Font,
                    new Rectangle(_numberPadding, top, Width - 2 * _numberPadding, lineHeight), ForeColor,
                    TextFormatFlags.Right);
            }
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            var notches = e.Delta / SystemInformation.MouseWheelScrollDelta;
            // Scrolling down brings the target line to the bottom of the view, scrolling up to its
            // top, so the view moves by ScrollSpeed lines for each notch.
            var target = notches < 0
                ? LineAt(_box.ClientSize.Height - 1) - notches * ScrollSpeed
                : LineAt(0) - notches * ScrollSpeed;
            target = Math.Max(0, Math.Min(LineCount - 1, target));
            _box.Select(_box.GetFirstCharIndexFromLine(target), 0);
            _box.ScrollToCaret();
        }
    }
}
