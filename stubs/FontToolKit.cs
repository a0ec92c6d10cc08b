// Stand-in for FontToolKit, an outside native library (not served) that renders text in a Windows font
// into a ZPL downloadable graphic, so printers without that font can print the text (Chinese labels).
// Renders with System.Drawing (the named font, or the default font where it is not installed).
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Text;

namespace FontToolKit
{
    public static class ChnFontHex
    {
        /// <summary>
        /// Writes "~DGOUTSTR01,total,bytesPerRow,hex" to output: the text drawn black on white in
        /// fontName, height dots high and width dots per character (0: the font's own width),
        /// turned by orient degrees (0, 90, 180, 270), bold and italic when those are 1. Returns the
        /// length written, 0 for empty text.
        /// </summary>
        public static int GETFONTHEX(string text, string fontName, int orient, int height, int width,
            int isBold, int isItalic, StringBuilder output)
        {
            if (string.IsNullOrEmpty(text) || height <= 0) return 0;
            FontStyle style = (isBold == 1 ? FontStyle.Bold : FontStyle.Regular) | (isItalic == 1 ? FontStyle.Italic : FontStyle.Regular);
            using (Font font = new Font(fontName, height, style, GraphicsUnit.Pixel))
            {
                Size size;
                using (Bitmap probe = new Bitmap(1, 1))
                using (Graphics g = Graphics.FromImage(probe))
                    size = Size.Ceiling(g.MeasureString(text, font, PointF.Empty, StringFormat.GenericTypographic));
                int textWidth = width > 0 ? width * text.Length : Math.Max(1, size.Width);
                using (Bitmap drawn = new Bitmap(Math.Max(1, size.Width), Math.Max(1, size.Height)))
                using (Bitmap bitmap = new Bitmap(textWidth, height))
                {
                    using (Graphics g = Graphics.FromImage(drawn))
                    {
                        g.Clear(Color.White);
                        g.TextRenderingHint = TextRenderingHint.SingleBitPerPixelGridFit;
                        g.DrawString(text, font, Brushes.Black, 0, 0, StringFormat.GenericTypographic);
                    }
                    using (Graphics g = Graphics.FromImage(bitmap))
                    {
                        g.Clear(Color.White);
                        g.InterpolationMode = InterpolationMode.NearestNeighbor;
                        g.DrawImage(drawn, 0, 0, textWidth, height);
                    }
                    switch (((orient % 360) + 360) % 360)
                    {
                        case 90: bitmap.RotateFlip(RotateFlipType.Rotate90FlipNone); break;
                        case 180: bitmap.RotateFlip(RotateFlipType.Rotate180FlipNone); break;
                        case 270: bitmap.RotateFlip(RotateFlipType.Rotate270FlipNone); break;
                    }
                    int bytesPerRow = (bitmap.Width + 7) / 8;
                    int start = output.Length;
                    output.AppendFormat("~DGOUTSTR01,{0},{1},", bytesPerRow * bitmap.Height, bytesPerRow);
                    for (int y = 0; y < bitmap.Height; y++)
                    {
                        for (int b = 0; b < bytesPerRow; b++)
                        {
                            int bits = 0;
                            for (int x = b * 8; x < b * 8 + 8 && x < bitmap.Width; x++)
                                if (bitmap.GetPixel(x, y).GetBrightness() < 0.5f) bits |= 0x80 >> (x - b * 8);
                            output.Append(bits.ToString("X2"));
                        }
                    }
                    return output.Length - start;
                }
            }
        }
    }
}
