using System;
using System.Drawing;
using System.Text;
using BarcodeLib;
using Tools;

namespace PrinterManager.ZPL
{
    /// <summary>
    /// ZPL command text for one label element each. Positions and sizes come in screen pixels and
    /// are converted to printer dots at the given dpi (MeasuringHelper.xPixel2pDot/yPixel2pDot).
    /// </summary>
    public static class ZPLPrinterHelper
    {
        /// <summary>
        /// Downloads the image, resized to its size in dots and reduced to black and white, as
        /// graphic "name" (~DG) and recalls it at the position with magnification factorX,factorY.
        /// </summary>
        public static string ZPL_DrawImage(int x, int y, int factorX, int factorY, Bitmap image, string name, int width, int height, int dpi)
        {
            int totalBytes, bytesPerRow;
            byte[] data;
            using (Bitmap dots = new Bitmap(image, Math.Max(1, MeasuringHelper.xPixel2pDot(width, dpi)), Math.Max(1, MeasuringHelper.yPixel2pDot(height, dpi))))
                data = ZebraUnity.BitmapToHex(dots, out totalBytes, out bytesPerRow);
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("~DG{0},{1},{2},", name, totalBytes, bytesPerRow);
            foreach (byte b in data) sb.Append(b.ToString("X2"));
            sb.Append("\r\n");
            sb.Append(FieldOrigin(x, y, dpi));
            sb.AppendFormat("^XG{0},{1},{2}^FS\r\n", name, factorX, factorY);
            return sb.ToString();
        }

        /// <summary>^GB box; a height or width below the thickness draws a line.</summary>
        public static string ZPL_DrawRectangle(int x, int y, int thickness, int width, int height, int dpi)
        {
            return FieldOrigin(x, y, dpi) + string.Format("^GB{0},{1},{2}^FS\r\n",
                MeasuringHelper.xPixel2pDot(width, dpi), MeasuringHelper.yPixel2pDot(height, dpi), Dots(thickness, dpi));
        }

        /// <summary>^GB box with black lines and corner rounding 3 (of 0 to 8).</summary>
        public static string ZPL_DrawRoundRectangle(int x, int y, int thickness, int width, int height, int dpi)
        {
            return FieldOrigin(x, y, dpi) + string.Format("^GB{0},{1},{2},B,3^FS\r\n",
                MeasuringHelper.xPixel2pDot(width, dpi), MeasuringHelper.yPixel2pDot(height, dpi), Dots(thickness, dpi));
        }

        /// <summary>^GE ellipse.</summary>
        public static string ZPL_DrawEllipse(int x, int y, int thickness, int width, int height, int dpi)
        {
            return FieldOrigin(x, y, dpi) + string.Format("^GE{0},{1},{2}^FS\r\n",
                MeasuringHelper.xPixel2pDot(width, dpi), MeasuringHelper.yPixel2pDot(height, dpi), Dots(thickness, dpi));
        }

        /// <summary>Code 128 (^BC) with moduleWidth dots per narrow bar and its caption below.</summary>
        public static string ZPL_DrawBarcode(int x, int y, int width, int moduleWidth, int height, string data, int dpi)
        {
            return FieldOrigin(x, y, dpi) + string.Format("^BY{0}^BCN,{1},Y,N,N^FD{2}^FS\r\n",
                moduleWidth, MeasuringHelper.yPixel2pDot(height, dpi), data);
        }

        /// <summary>
        /// The ZPL barcode command of the symbology, turned by angle (0, 90, 180, 270). The module
        /// width follows the element's zoom as the canvas draws it: zoom pixels per module for the
        /// EAN-13 family and the GS1 code, zoom/3 for the others.
        /// </summary>
        public static string ZPL_DrawBarcode(int x, int y, int width, int height, int zoom, string data, int angle, TYPE type, bool hasLabel, int dpi)
        {
            string o = "N";
            switch (((angle % 360) + 360) % 360)
            {
                case 90: o = "R"; break;
                case 180: o = "I"; break;
                case 270: o = "B"; break;
            }
            int h = angle % 180 == 0 ? MeasuringHelper.yPixel2pDot(height, dpi) : MeasuringHelper.xPixel2pDot(width, dpi);
            string f = hasLabel ? "Y" : "N";
            int module = Dots(zoom, dpi);
            string command;
            switch (type)
            {
                case TYPE.EAN13:
                case TYPE.JAN13:
                case TYPE.ISBN:
                case TYPE.BOOKLAND:
                case TYPE.UCC13: command = string.Format("^BE{0},{1},{2},N", o, h, f); break;
                case TYPE.PDF417:
                case TYPE.GS1_128: command = string.Format("^BC{0},{1},{2},N,N,D", o, h, f); break;
                case TYPE.EAN8: command = string.Format("^B8{0},{1},{2},N", o, h, f); module /= 3; break;
                case TYPE.UPCA:
                case TYPE.UCC12: command = string.Format("^BU{0},{1},{2},N,Y", o, h, f); module /= 3; break;
                case TYPE.UPCE: command = string.Format("^B9{0},{1},{2},N,Y", o, h, f); module /= 3; break;
                case TYPE.UPC_SUPPLEMENTAL_2DIGIT:
                case TYPE.UPC_SUPPLEMENTAL_5DIGIT: command = string.Format("^BS{0},{1},{2},N", o, h, f); module /= 3; break;
                case TYPE.Interleaved2of5: command = string.Format("^B2{0},{1},{2},N,N", o, h, f); module /= 3; break;
                case TYPE.ITF14: command = string.Format("^B2{0},{1},{2},N,Y", o, h, f); module /= 3; break;
                case TYPE.Standard2of5: command = string.Format("^BJ{0},{1},{2},N", o, h, f); module /= 3; break;
                case TYPE.Industrial2of5: command = string.Format("^BI{0},{1},{2},N", o, h, f); module /= 3; break;
                case TYPE.CODE39:
                case TYPE.CODE39Extended: command = string.Format("^B3{0},N,{1},{2},N", o, h, f); module /= 3; break;
                case TYPE.CODE39_Mod43: command = string.Format("^B3{0},Y,{1},{2},N", o, h, f); module /= 3; break;
                case TYPE.LOGMARS: command = string.Format("^BL{0},{1},N", o, h); module /= 3; break;
                case TYPE.CODE93: command = string.Format("^BA{0},{1},{2},N,N", o, h, f); module /= 3; break;
                case TYPE.Codabar: command = string.Format("^BK{0},N,{1},{2},N,A,A", o, h, f); module /= 3; break;
                case TYPE.PostNet: command = string.Format("^BZ{0},{1},{2},N", o, h, f); module /= 3; break;
                case TYPE.CODE11:
                case TYPE.USD8: command = string.Format("^B1{0},N,{1},{2},N", o, h, f); module /= 3; break;
                case TYPE.MSI_Mod10: command = string.Format("^BM{0},B,{1},{2},N", o, h, f); module /= 3; break;
                case TYPE.MSI_2Mod10: command = string.Format("^BM{0},C,{1},{2},N", o, h, f); module /= 3; break;
                case TYPE.MSI_Mod11_Mod10: command = string.Format("^BM{0},D,{1},{2},N", o, h, f); module /= 3; break;
                case TYPE.MSI_Mod11: command = string.Format("^BM{0},A,{1},{2},N", o, h, f); module /= 3; break;
                case TYPE.Modified_Plessey: command = string.Format("^BP{0},N,{1},{2},N", o, h, f); module /= 3; break;
                // Code 128 subsets start with >9 (A), >: (B) or >; (C) in the data.
                case TYPE.CODE128A: command = string.Format("^BC{0},{1},{2},N,N", o, h, f); data = ">9" + data; module /= 3; break;
                case TYPE.CODE128B: command = string.Format("^BC{0},{1},{2},N,N", o, h, f); data = ">:" + data; module /= 3; break;
                case TYPE.CODE128C: command = string.Format("^BC{0},{1},{2},N,N", o, h, f); data = ">;" + data; module /= 3; break;
                // Symbologies ZPL has no command for print as Code 128.
                default: command = string.Format("^BC{0},{1},{2},N,N", o, h, f); module /= 3; break;
            }
            return FieldOrigin(x, y, dpi) + string.Format("^BY{0}{1}^FD{2}^FS\r\n", Math.Max(1, module), command, data);
        }

        /// <summary>
        /// ^BQ QR code (model 2, error correction M) with zoom pixels per module as dots, within the
        /// 1 to 10 that ^BQ takes.
        /// </summary>
        public static string ZPL_DrawQrcode(int x, int y, int width, int zoom, int height, string data, int dpi)
        {
            int magnification = Math.Max(1, Math.Min(10, Dots(zoom, dpi)));
            return FieldOrigin(x, y, dpi) + string.Format("^BQN,2,{0}^FDMA,{1}^FS\r\n", magnification, data);
        }

        static string FieldOrigin(int x, int y, int dpi)
        {
            return string.Format("^FO{0},{1}", MeasuringHelper.xPixel2pDot(x, dpi), MeasuringHelper.yPixel2pDot(y, dpi));
        }

        static int Dots(int pixels, int dpi)
        {
            return MeasuringHelper.xPixel2pDot(pixels, dpi);
        }
    }
}
