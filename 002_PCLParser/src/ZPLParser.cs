using System;

namespace PCLParser
{
    /// <summary>
    /// Label command generator; every member currently throws NotImplementedException, so any call
    /// through the factory-made instance fails at runtime.
    /// </summary>
    public class ZPLParser:IParser
    {
        #region IParser 成员

        public string SetLabel(int width, int height)
        {
            throw new NotImplementedException();
        }

        public string SetPage(int width, int height)
        {
            throw new NotImplementedException();
        }

        public string Line(int startx, int starty, int width, int height, int thickness, string angle)
        {
            throw new NotImplementedException();
        }

        public string Rectangle(int startx, int starty, int thickness, int width, int height)
        {
            throw new NotImplementedException();
        }

        public string RoundRectangle(int startx, int starty, int thickness, int width, int height)
        {
            throw new NotImplementedException();
        }

        public string Ellipse(int startx, int starty, int thickness, int width, int height)
        {
            throw new NotImplementedException();
        }

        public string Image(int startx, int starty, int factorx, int factory, string heximg, int imagewidth, int imageheight)
        {
            throw new NotImplementedException();
        }

        public string ENText(string enText, string fontname, int startx, int starty, string orient, int height, int width)
        {
            throw new NotImplementedException();
        }

        public string CHText(string chineseText, string fontname, int startx, int starty, int orient, int height, int width)
        {
            throw new NotImplementedException();
        }

        public string Barcode(int startx, int starty, int width, int ratio, int barheight, string barcode)
        {
            throw new NotImplementedException();
        }

        public string Qrcode(int startx, int starty, int width, int ratio, int barheight, string barcode)
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}
