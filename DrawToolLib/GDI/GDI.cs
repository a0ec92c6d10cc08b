using System;
using System.Drawing;
using System.Windows.Forms;

namespace DrawToolLib.GDI
{
    // The XOR rubber band of the pointer tool. Drawing the same rectangle twice erases it, as
    // with a GDI XOR pen; the frame is drawn with ControlPaint.DrawReversibleFrame.

    public enum PenStyle
    {
        PS_SOLID = 0,
        PS_DASH = 1,
        PS_DOT = 2
    }

    public enum GDIColor
    {
        BLACK = 0x000000,
        WHITE = 0xFFFFFF
    }

    public enum RasterOperation
    {
        R2_NOT = 6,
        R2_XORPEN = 7,
        R2_COPYPEN = 13
    }

    public class GDIPen
    {
        public GDIPen(PenStyle style, int width, GDIColor color)
        {
            Style = style;
            Width = width;
            Color = color;
        }

        public PenStyle Style { get; private set; }
        public int Width { get; private set; }
        public GDIColor Color { get; private set; }
    }

    public class GDIBrush
    {
        public static readonly GDIBrush NULL_BRUSH = new GDIBrush();
    }

    /// <summary> Rectangle given by its corners. </summary>
    public class GDIRectangle
    {
        public GDIRectangle(int left, int top, int right, int bottom)
        {
            Left = left;
            Top = top;
            Right = right;
            Bottom = bottom;
        }

        public int Left { get; private set; }
        public int Top { get; private set; }
        public int Right { get; private set; }
        public int Bottom { get; private set; }
    }

    /// <summary> Drawing surface of a window. </summary>
    public class DCObject : IDisposable
    {
        private readonly Control control;

        private DCObject(Control control)
        {
            this.control = control;
        }

        public static DCObject FromHWND(IntPtr hwnd)
        {
            return new DCObject(Control.FromHandle(hwnd));
        }

        public RasterOperation RasterOperation { get; set; }

        public void Rectangle(GDIPen pen, GDIBrush brush, int x1, int y1, int x2, int y2)
        {
            if (control == null)
                return;
            Rectangle rect = DrawRectangle.GetNormalizedRectangle(control.PointToScreen(new Point(x1, y1)), control.PointToScreen(new Point(x2, y2)));
            ControlPaint.DrawReversibleFrame(rect, Color.White, pen.Style == PenStyle.PS_SOLID ? FrameStyle.Thick : FrameStyle.Dashed);
        }

        public void Rectangle(GDIPen pen, GDIBrush brush, GDIRectangle rect)
        {
            Rectangle(pen, brush, rect.Left, rect.Top, rect.Right, rect.Bottom);
        }

        public void Dispose()
        {
        }
    }
}
