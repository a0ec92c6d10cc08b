using System;
using PrinterManager.ZPL;

namespace PCLParser
{
    /// <summary>
    /// ZPL command generator. Positions and sizes come in screen pixels and are converted to printer
    /// dots at DPI (203 unless set); a label is SetLabel, then the elements, then "^XZ".
    /// </summary>
    public class ZPLParser:IParser
    {
        public int DPI { get; set; }

        private int imageCount;

        public ZPLParser()
        {
            DPI = 203;
        }

        #region IParser 成员

        public string SetLabel(int width, int height)
        {
            return string.Format("^XA^PW{0}^LL{1}\r\n", Tools.MeasuringHelper.xPixel2pDot(width, DPI), Tools.MeasuringHelper.yPixel2pDot(height, DPI));
        }

        public string SetPage(int width, int height)
        {
            return string.Format("^XA^PW{0}^LL{1}^XZ\r\n", Tools.MeasuringHelper.xPixel2pDot(width, DPI), Tools.MeasuringHelper.yPixel2pDot(height, DPI));
        }

        public string Line(int startx, int starty, int width, int height, int thickness, string angle)
        {
            // A level or upright line is a box (^GB); any other is a diagonal (^GD) leaning angle "R" or "L".
            if (width == 0 || height == 0)
                return ZPLPrinterHelper.ZPL_DrawRectangle(startx, starty, thickness, width, height, DPI);
            return string.Format("^FO{0},{1}^GD{2},{3},{4},B,{5}^FS\r\n", Tools.MeasuringHelper.xPixel2pDot(startx, DPI), Tools.MeasuringHelper.yPixel2pDot(starty, DPI),
                Tools.MeasuringHelper.xPixel2pDot(width, DPI), Tools.MeasuringHelper.yPixel2pDot(height, DPI), Tools.MeasuringHelper.xPixel2pDot(thickness, DPI), angle);
        }

        public string Rectangle(int startx, int starty, int thickness, int width, int height)
        {
            return ZPLPrinterHelper.ZPL_DrawRectangle(startx, starty, thickness, width, height, DPI);
        }

        public string RoundRectangle(int startx, int starty, int thickness, int width, int height)
        {
            return ZPLPrinterHelper.ZPL_DrawRoundRectangle(startx, starty, thickness, width, height, DPI);
        }

        public string Ellipse(int startx, int starty, int thickness, int width, int height)
        {
            return ZPLPrinterHelper.ZPL_DrawEllipse(startx, starty, thickness, width, height, DPI);
        }

        public string Image(int startx, int starty, int factorx, int factory, string heximg, int imagewidth, int imageheight)
        {
            // heximg is the 1-bit graphic in hex, (imagewidth + 7) / 8 bytes per row; each image is
            // downloaded under its own name and recalled at factorx, factory.
            string name = "IMG" + (++imageCount);
            int bytesPerRow = (imagewidth + 7) / 8;
            return string.Format("~DG{0},{1},{2},{3}\r\n^FO{4},{5}^XG{0},{6},{7}^FS\r\n", name, bytesPerRow * imageheight, bytesPerRow, heximg,
                Tools.MeasuringHelper.xPixel2pDot(startx, DPI), Tools.MeasuringHelper.yPixel2pDot(starty, DPI), factorx, factory);
        }

        public string ENText(string enText, string fontname, int startx, int starty, string orient, int height, int width)
        {
            // fontname is a printer font (e.g. "0"), orient N, R, I or B.
            return string.Format("^FO{0},{1}^A{2}{3},{4},{5}^FD{6}^FS\r\n", Tools.MeasuringHelper.xPixel2pDot(startx, DPI), Tools.MeasuringHelper.yPixel2pDot(starty, DPI),
                fontname, orient, Tools.MeasuringHelper.yPixel2pDot(height, DPI), Tools.MeasuringHelper.xPixel2pDot(width, DPI), enText);
        }

        public string CHText(string chineseText, string fontname, int startx, int starty, int orient, int height, int width)
        {
            DrawInterpreter interpreter = new DrawInterpreter();
            interpreter.DPI = DPI;
            return interpreter.DrawCHText(chineseText, "", fontname, startx, starty, orient, height, width, 0, 0);
        }

        public string Barcode(int startx, int starty, int width, int ratio, int barheight, string barcode)
        {
            return ZPLPrinterHelper.ZPL_DrawBarcode(startx, starty, width, ratio, barheight, barcode, DPI);
        }

        public string Qrcode(int startx, int starty, int width, int ratio, int barheight, string barcode)
        {
            return ZPLPrinterHelper.ZPL_DrawQrcode(startx, starty, width, ratio, barheight, barcode, DPI);
        }

        #endregion
    }
}
