/*
 * Places a PDF417 code on the canvas. Mouse down adds a DrawQRCode at the clicked point. Mouse up
 * takes the object at index 0 and sets its zoom, error level, data and code type "PDF_417". It
 * then adds one data source entry, generates the image and passes control to the base handler.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace DrawToolLib
{
    class ToolPDF417 : ToolBarcode
    {
        /// <summary>
        /// 缩放比
        /// </summary>
        int zoom;
        string ecLevel;
        public ToolPDF417()
        {
            Cursor = new Cursor(GetType(), "Resources.QRCode.cur");
            zoom = 5;
            ecLevel = "Low";
        }

        public override void OnMouseDown(DrawArea drawArea, MouseEventArgs e)
        {
            Point point = drawArea.BackTrackMouse(new Point(e.X, e.Y));
            AddNewObject(drawArea, new DrawQRCode(point.X, point.Y));
        }

        public override void OnMouseUp(DrawArea drawArea, MouseEventArgs e)
        {
            DrawQRCode qr = null;
            try
            {
                // If the lookup or cast throws, qr stays null and mouse up does nothing.
                qr = (DrawQRCode)drawArea.GraphicsList[0];
            }
            catch
            {
            }

            if (qr == null)
            { }
            else
            {
                qr.Zoom = 3;
                qr.ECLevel = ecLevel;
                qr.Data = "PRT";
                Dictionary<string, string> entry = new Dictionary<string, string>();
                entry.Add("Type", "0");
                // FirstValue is read from qr.Data, so the entry matches the "PRT" set just above.
                entry.Add("FirstValue", qr.Data);
                qr.DataSourceList.Add(entry);
                qr.QRCodeType = "PDF_417";
                qr.DataSource = new ComDataSource();
                qr.DataSource.DataSourceType = 0;
                // Generated after every property is set and before base.OnMouseUp runs.
                qr.GenerateImage();
                base.OnMouseUp(drawArea, e);
            }
        }
    }
}
