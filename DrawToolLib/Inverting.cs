/*
 * Inverts a bitmap's colors in place. It locks the pixels as 32-bit ARGB and XORs each pixel's low
 * three bytes, which flips red, green and blue but keeps alpha. For example, 0xFF102030 becomes
 * 0xFFEFDFCF.
 */
using System.Drawing;
using System.Drawing.Imaging;

namespace DrawToolLib
{
    public unsafe class Inverting
    {
        public static unsafe void process(Bitmap img)
        {
            BitmapData data = img.LockBits(
                new Rectangle(0, 0, img.Width, img.Height),
                ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);

            int* scanline = (int*)data.Scan0.ToPointer();
            for (int i = data.Height * data.Width; i > 0; i--, scanline++)
            {
                *scanline ^= 0x00FFFFFF;
            }

            img.UnlockBits(data);
        }
    }
}
