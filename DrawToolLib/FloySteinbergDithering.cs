using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace Dithering
{
    /// <summary>
    /// Turns a 32bppArgb picture into black and white in place, spreading each pixel's error to
    /// its neighbours (Floyd-Steinberg).
    /// </summary>
    public class FloySteinbergDithering
    {
        public static void process(Bitmap img)
        {
            BitmapData data = img.LockBits(
                new Rectangle(0, 0, img.Width, img.Height),
                ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
            int width = data.Width;
            int height = data.Height;
            int stride = data.Stride / 4;
            int[] pixels = new int[stride * height];
            Marshal.Copy(data.Scan0, pixels, 0, pixels.Length);

            // Grey levels of the picture, changed as the error spreads.
            float[] grey = new float[width * height];
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    int p = pixels[y * stride + x];
                    grey[y * width + x] = ((p >> 16) & 0xFF) * 0.299f + ((p >> 8) & 0xFF) * 0.587f + (p & 0xFF) * 0.114f;
                }
            }

            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    float oldValue = grey[y * width + x];
                    int newValue = oldValue < 128 ? 0 : 255;
                    float error = oldValue - newValue;
                    if (x + 1 < width) grey[y * width + x + 1] += error * 7 / 16;
                    if (y + 1 < height)
                    {
                        if (x > 0) grey[(y + 1) * width + x - 1] += error * 3 / 16;
                        grey[(y + 1) * width + x] += error * 5 / 16;
                        if (x + 1 < width) grey[(y + 1) * width + x + 1] += error * 1 / 16;
                    }
                    int alpha = pixels[y * stride + x] & unchecked((int)0xFF000000);
                    pixels[y * stride + x] = alpha | (newValue << 16) | (newValue << 8) | newValue;
                }
            }

            Marshal.Copy(pixels, 0, data.Scan0, pixels.Length);
            img.UnlockBits(data);
        }
    }
}
