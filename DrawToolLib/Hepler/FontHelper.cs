using System;
using System.Drawing;

namespace DrawToolLib.Hepler
{
    public static class FontHelper
    {
        /// <summary>
        /// Font size (points) at which the text fills the rectangle.
        /// </summary>
        public static float FitStringRect(string text, Font font, Rectangle rect)
        {
            using (Bitmap bitmap = new Bitmap(1, 1))
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                SizeF size = g.MeasureString(text, font);
                if (size.Width <= 0 || size.Height <= 0)
                    return font.Size;
                float scale = Math.Min(rect.Width / size.Width, rect.Height / size.Height);
                return font.Size * scale;
            }
        }
    }
}
