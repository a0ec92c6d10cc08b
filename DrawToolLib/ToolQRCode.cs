/*
 * Places a QR code on the canvas. Mouse down adds a DrawQRCode at the clicked canvas point. Mouse
 * up takes the object at index 0 and sets zoom 3 and the "Low" error level from the constructor.
 * It then seeds a sample data source entry, selects "QR_CODE", generates the image and passes
 * control to the base handler.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using BarcodeL = BarcodeLib.Barcode;

namespace DrawToolLib
{
    /// <summary>
    /// 二维码ToolObject
    /// </summary>
    class ToolQRCode : ToolBarcode
    {
        int zoom = 0;
        string ecLevel;
        public ToolQRCode()
        {
            Cursor = new Cursor(GetType(), "Resources.QRCode.cur");
            zoom = 5;
            ecLevel = "Low";
        }
        public override void OnMouseDown(DrawArea drawArea, MouseEventArgs e)
        {
            Point point = GetEventPointInArea(drawArea, e);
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

                Dictionary<string, string> entry = new Dictionary<string, string>();
                entry.Add("Type", "0");
                // Type "0" with a sample value gives the new code content to render.
                entry.Add("FirstValue", "1234567890");
                qr.DataSourceList.Add(entry);

                qr.QRCodeType = "QR_CODE";
                qr.DataSource = new ComDataSource();
                qr.DataSource.DataSourceType = 0;
                // The image is built only after the type and data source are set.
                qr.GenerateImage();
                base.OnMouseUp(drawArea, e);
            }
        }
    }
}
