using System.Drawing;

namespace PrinterManager.ZPL
{
    public static class ZebraUnity
    {
        /// <summary>
        /// The bitmap as ZPL graphic field data: one bit per pixel, rows padded to whole bytes, a set
        /// bit for each dark (and not transparent) pixel. totalBytes is the data length and
        /// bytesPerRow the padded row length, as ^GF and ~DG take them.
        /// </summary>
        public static byte[] BitmapToHex(Bitmap bitmap, out int totalBytes, out int bytesPerRow)
        {
            bytesPerRow = (bitmap.Width + 7) / 8;
            totalBytes = bytesPerRow * bitmap.Height;
            byte[] data = new byte[totalBytes];
            for (int y = 0; y < bitmap.Height; y++)
            {
                for (int x = 0; x < bitmap.Width; x++)
                {
                    Color c = bitmap.GetPixel(x, y);
                    if (c.A >= 128 && c.R * 299 + c.G * 587 + c.B * 114 < 128000)
                        data[y * bytesPerRow + x / 8] |= (byte)(0x80 >> (x % 8));
                }
            }
            return data;
        }
    }
}
