/*
 * Turns Chinese text into printer graphic commands. FontToolKit.ChnFontHex.GETFONTHEX fills a
 * StringBuilder and returns a length. The result is then renamed and, when drawing, followed by a
 * ZPL ^FO…^XG placement in printer dots. GetFontHex yields only the graphic text, DrawCHTagText
 * only the placement of a graphic sent earlier under a name, and DrawCHText both together.
 * Positions and heights are converted from pixels with DPI, so DPI must be set first.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace PCLParser
{
    public class DrawInterpreter
    {
        public IParser Parser;

        public DrawInterpreter()
        { }

        /// <summary>
        /// Defaults to 0 until set; ZPLParser.CHText copies its own DPI here before drawing.
        /// </summary>
        public int DPI { get; set; }


        #region parser method
        //Put Chinese Into TAG
        public string GetFontHex(string ChineseText, string TagName, string FontName, int Orient, int RectHeight, int RectWidth)
        {
            // Every OUTSTR01 in the result is replaced with TagName, so DrawCHTagText can later
            // place the graphic under that same name.
            return GetFontHex(ChineseText, FontName, Orient, RectHeight, RectWidth).Replace("OUTSTR01", TagName);
        }


        public string GetFontHex(string ChineseText, string FontName, int Orient, int RectHeight, int RectWidth)
        {
            // Empty text returns "" at once, which also keeps the per-character width division
            // below from dividing by zero.
            if (ChineseText.Length == 0) return "";

            int IsBold = 0;
            int IsItalic = 0;

            int realRectHeight = Tools.MeasuringHelper.yPixel2pDot(RectHeight,this.DPI);

            // Width stays in pixels and is split evenly per character by integer division, e.g.
            // 100 over 3 characters gives 33; only the height is converted to dots.
            int realRectWidth = RectWidth / ChineseText.Length;


            StringBuilder sb = new StringBuilder(1024 * 21);
            int iLen = FontToolKit.ChnFontHex.GETFONTHEX(
                 ChineseText, FontName,
                 Orient, realRectHeight, realRectWidth, IsBold, IsItalic,
                 sb);

            if (iLen > 0)
            {
                // The first three characters are dropped only when GETFONTHEX reports a positive
                // length; DrawCHText keeps them.
                sb.Remove(0, 3);
            }

            return iLen > 0 ? sb.ToString() : "";
        }

        public string DrawCHText(
            string ChineseText, string TagName, string FontName,
            int startX, int startY, int Orient, int Height, int Width, int IsBold, int IsItalic)
        {
            int xPixel = Tools.MeasuringHelper.xPixel2pDot(startX, DPI);
            int yPixel = Tools.MeasuringHelper.yPixel2pDot(startY, DPI);
            int RectHeight = Tools.MeasuringHelper.yPixel2pDot(Height, DPI);

            
            StringBuilder sr = new StringBuilder();
            StringBuilder sb = new StringBuilder(1024 * 21);
            int iLen = FontToolKit.ChnFontHex.GETFONTHEX(
                 ChineseText, FontName,
                 Orient, RectHeight, Width, IsBold, IsItalic,
                 sb);

            if (iLen > 0)
            {
                // An empty TagName gets a name from day, 12-hour hour and minute, e.g. the 15th at
                // 09:05 gives OUTSTR150905, so empty-name calls in the same minute share a name.
                string FontTagName = TagName.Length == 0
                    ? @"OUTSTR" + DateTime.Now.ToString("ddhhmm")
                    : TagName;
                string DrawTag = @"^FO" + xPixel.ToString()  
                    + @"," + yPixel.ToString() + @"^XG"
                    + FontTagName + @",1,1^FS ";
                // The graphic text and its placement are joined on one line; when GETFONTHEX
                // returns 0 or less the method returns an empty string.
                sr.AppendLine(sb.ToString().Replace("OUTSTR01", FontTagName) + DrawTag);
            }

            return sr.ToString();
        }

        public string DrawCHTagText(string TagName, string FontName,
         int startX, int startY, int Orient, int Height, int Width, int IsBold, int IsItalic)
        {
            int xPixel = Tools.MeasuringHelper.xPixel2pDot(startX, DPI);
            int yPixel = Tools.MeasuringHelper.yPixel2pDot(startY, DPI);
            int RectHeight = Tools.MeasuringHelper.yPixel2pDot(Height, DPI);

            // Emits only the placement of an already-downloaded graphic; Orient, Height,
            // Width, bold and italic do not change the output.
            string DrawTag = @"^FO" + xPixel.ToString()
                  + @"," + yPixel.ToString() + @"^XG"
                  + TagName + @",1,1^FS ";

            return DrawTag;
 
        }

        #endregion
    }
}
