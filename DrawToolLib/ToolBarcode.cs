/*
 * Abstract base for barcode tools: it starts Data as an empty string and, on mouse move, only
 * shows the tool cursor on the drawing area, so no drag resizing happens while the button is held.
 */
using System.Windows.Forms;
using BarcodeLib;

namespace DrawToolLib
{
    /// <summary>
    /// 条码抽象基类
    /// </summary>
    abstract class ToolBarcode : ToolObject
    {
        protected string Data { get; set; }
        public ToolBarcode()
        {
            Data = "";
        }
        public override void OnMouseMove(DrawArea drawArea, MouseEventArgs e)
        {
            drawArea.Cursor = Cursor;
        }
    }
}
