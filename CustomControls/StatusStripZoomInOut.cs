/*
 * Draws and handles a zoom control inside a status strip, keeping the zoom percent in the zoom
 * field and mirroring it into Tag. Mouse input is hit-tested against four fixed rectangles laid
 * out left to right. The minus and plus boxes, a click on the slider and a left-button drag all
 * end in SetZoom, which clamps, stores, repaints and raises ZoomChanged. ThumbX and ZoomAt are
 * matching piecewise-linear maps between percent and slider x.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CustomControls
{
    /// <summary>
    /// Zoom control for a status strip: a "-" button, a slider and a "+" button, followed by the
    /// percent. Tag holds the zoom percent (100 = actual size); every change raises ZoomChanged.
    /// The left half of the slider spans 10-100 %, the right half 100-400 %.
    /// </summary>
    public class StatusStripZoomInOut : ToolStripItem
    {
        private const int MinZoom = 10;
        private const int MaxZoom = 400;
        private const int Step = 10;

        private int zoom = 100;

        public event ZoomInOutBar.ZoomValueChangedEventHandler ZoomChanged;

        public StatusStripZoomInOut()
        {
            Tag = zoom;
        }

        /// <summary>
        /// Layout in item pixels: minus 2-16, slider 22-122, plus 128-142 and percent text 146-190,
        /// which fills the 190 px preferred width.
        /// </summary>
        private Rectangle MinusBox { get { return new Rectangle(2, (Height - 14) / 2, 14, 14); } }
        private Rectangle Track { get { return new Rectangle(22, Height / 2 - 2, 100, 4); } }
        private Rectangle PlusBox { get { return new Rectangle(128, (Height - 14) / 2, 14, 14); } }
        private Rectangle PercentBox { get { return new Rectangle(146, 0, 44, Height); } }

        public override Size GetPreferredSize(Size constrainingSize)
        {
            return new Size(190, 22);
        }

        private void SetZoom(int value)
        {
            // Clamps to 10-400 and stops when nothing changed, so pressing plus at 400 (410
            // clamped back to 400) raises no event.
            value = Math.Max(MinZoom, Math.Min(MaxZoom, value));
            if (value == zoom) return;
            zoom = value;
            Tag = zoom;
            Invalidate();
            if (ZoomChanged != null) ZoomChanged(this, EventArgs.Empty);
        }

        private int ThumbX()
        {
            Rectangle t = Track;
            int half = t.Width / 2;
            // With Track at x 22, width 100, half 50: zoom 10 gives 22, and 100 gives 72, the
            // centre tick.
            if (zoom <= 100) return t.Left + (zoom - MinZoom) * half / (100 - MinZoom);
            // zoom 250 gives 22 + 50 + 150 * 50 / 300 = 97; zoom 400 gives 122, the right end of
            // the slider.
            return t.Left + half + (zoom - 100) * half / (MaxZoom - 100);
        }

        private int ZoomAt(int x)
        {
            Rectangle t = Track;
            int half = t.Width / 2;
            // Positions outside the slider are pinned to its ends, so x values in the 4 px slack
            // still map to 10 or 400.
            int pos = Math.Max(0, Math.Min(t.Width, x - t.Left));
            int value = pos <= half ? MinZoom + pos * (100 - MinZoom) / half : 100 + (pos - half) * (MaxZoom - 100) / half;
            // Rounds to the nearest multiple of 10, halves up: x 47 gives pos 25, 10 + 25 * 90 /
            // 50 = 55, and then 60; x 97 gives pos 75 and 250.
            return (value + Step / 2) / Step * Step;
        }

        /// <summary>
        /// The mouse position in this item's coordinates. Taken from the cursor, because Mono passes
        /// mouse events to items in the strip's coordinates.
        /// </summary>
        private Point MouseInItem()
        {
            Point p = Parent.PointToClient(Control.MousePosition);
            return new Point(p.X - Bounds.X, p.Y - Bounds.Y);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left) return;
            Point at = MouseInItem();
            // The boxes are tested first; the slider band is widened by 4 px on each side but
            // still stops short of both boxes.
            if (MinusBox.Contains(at)) SetZoom(zoom - Step);
            else if (PlusBox.Contains(at)) SetZoom(zoom + Step);
            else if (at.X >= Track.Left - 4 && at.X <= Track.Right + 4) SetZoom(ZoomAt(at.X));
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            Point at = MouseInItem();
            // Only a drag with the left button held changes the zoom; the vertical position is not
            // tested while dragging.
            if (e.Button == MouseButtons.Left && at.X >= Track.Left - 4 && at.X <= Track.Right + 4) SetZoom(ZoomAt(at.X));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            // Drawn in the control-text colour: status strips often set ForeColor to a caption colour.
            Pen pen = SystemPens.ControlText;
            Brush brush = SystemBrushes.ControlText;
            Rectangle m = MinusBox, p = PlusBox, t = Track;
            g.DrawRectangle(pen, m);
            g.DrawLine(pen, m.Left + 3, m.Top + m.Height / 2, m.Right - 3, m.Top + m.Height / 2);
            g.DrawRectangle(pen, p);
            g.DrawLine(pen, p.Left + 3, p.Top + p.Height / 2, p.Right - 3, p.Top + p.Height / 2);
            g.DrawLine(pen, p.Left + p.Width / 2, p.Top + 3, p.Left + p.Width / 2, p.Bottom - 3);
            g.FillRectangle(Brushes.DarkGray, t);
            // The vertical tick marks the 100 % point, where the two scales of the slider meet.
            g.DrawLine(pen, t.Left + t.Width / 2, t.Top - 3, t.Left + t.Width / 2, t.Bottom + 3);
            int x = ThumbX();
            g.FillRectangle(brush, x - 2, t.Top - 5, 5, t.Height + 10);
            TextRenderer.DrawText(g, zoom + "%", Font, PercentBox, SystemColors.ControlText,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
        }
    }
}
