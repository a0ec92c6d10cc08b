/*
 * Declares what each label-language generator provides: every method takes positions and sizes and
 * returns the command text for one label setting or element, which callers join in order.
 * ParseManager.GetParser creates implementations by class name, and ZPLParser is one.
 */
using System;
using System.Drawing;
namespace PCLParser
{
    public interface IParser
    {
       string SetLabel(int width,int height);
       string SetPage(int width, int height);
       /// <summary>
       /// In ZPLParser a zero width or height gives a straight box, and anything else gives a
       /// diagonal leaning by angle.
       /// </summary>
       string Line(int startx, int starty, int width, int height,
           int thickness, string angle);
       string Rectangle(int startx, int starty, int thickness,
           int width, int height);
       string RoundRectangle(int startx, int starty, int thickness,
           int width, int height);
       string Ellipse(int startx, int starty, int thickness, int width,
                        int height);
       string Image(int startx, int starty, int factorx, int factory, string heximg, int imagewidth, int imageheight);
       string ENText(string enText, string fontname, int startx, int starty,
                            string orient, int height, int width);
       string CHText(string chineseText, string fontname, int startx, int starty,
                                       int orient, int height, int width);
       string Barcode(int startx, int starty, int width, int ratio, int barheight, String barcode);
       string Qrcode(int startx, int starty, int width, int ratio, int barheight, String barcode);

    }
}
