/*
 * Barcode tool: mouse down places a DrawGeneralBarcode at the converted point. Mouse up gives it
 * fixed defaults (Code 128, Arial 10, zoom 5, height 60, label at bottom centre, one sample data
 * entry), generates its image, writes it back to slot 0 and then runs ToolObject's keep-or-discard
 * logic. The template and style fields declared here are not read by the handlers shown.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using BarcodeLib;


namespace DrawToolLib
{
    class ToolGeneralBarCode : ToolBarcode
    {
        string firstValue;
        bool chkgenerate;
        #region     模板
        /// <summary>
        /// 起始文本
        /// </summary>
        public string InitialValue = "";
        /// <summary>
        /// 追加文本
        /// </summary>
        public string AddedValue = "";
        /// <summary>
        /// 终止文本
        /// </summary>
        public string EndValue = "";
        /// <summary>
        /// 递增值
        /// </summary>
        public string IntervalValue = "";
        #endregion
        int height = 84;
        int zoom = 8;
        TYPE type = TYPE.UNSPECIFIED;
        LabelPositions localtype = LabelPositions.BOTTOMCENTER;
        int angleround=0;
        private Font font = SystemFonts.DefaultFont;
        public ToolGeneralBarCode()
        {
            Cursor = new Cursor(GetType(), "Resources.BarCode.cur");
            height = 84; zoom = 8;
        }
        public override void OnMouseDown(DrawArea drawArea, MouseEventArgs e)
        {
            Point point = GetEventPointInArea(drawArea, e);
            // The barcode is created without a size; all of its settings are applied on mouse up.
            AddNewObject(drawArea, new DrawGeneralBarcode(point.X, point.Y));
        }

        /// <summary>
        /// 鼠标抬起
        /// </summary>
        public override void OnMouseUp(DrawArea drawArea, MouseEventArgs e)
        {
            DrawGeneralBarcode bc = null;
            try
            {
                // If the list is empty or slot 0 is not a DrawGeneralBarcode, the exception is
                // swallowed and bc stays null. Nothing is then configured and the base mouse-up is
                // skipped.
                bc = (DrawGeneralBarcode)drawArea.GraphicsList[0];
            }
            catch
            {
            }

            if (bc == null)
            { }
            else
            {
                // Supplies one data entry of type "0" with a sample value, so the first generated
                // image has content to encode.
                Dictionary<string, string> entry = new Dictionary<string, string>();
                entry.Add("Type", "0");
                entry.Add("FirstValue", "12345678910");
                bc.DataSourceList.Add(entry);

                bc.Font = new Font("Arial", 10);
                bc.Zoom = 5;
                bc.Type = TYPE.CODE128;
                bc.AngleRound = 0;
                bc.Chkgenerate = true;
                bc.DisplaPosition = 2;
                bc.Height = 60;
                bc.Localtype = LabelPositions.BOTTOMCENTER;

                bc.DataSource = new ComDataSource();
                bc.DataSource.DataSourceType = 0;
                // The image is generated only after every setting above is assigned, so it
                // reflects them. Replace then stores the configured object back at index 0.
                bc.GenerateImage();
                drawArea.GraphicsList.Replace(0, bc);

                // The base handler deletes the barcode if its bounding box is at most 1x1 pixel;
                // otherwise it normalizes the barcode, records an add command and returns to the
                // pointer tool.
                base.OnMouseUp(drawArea, e);
            }
        }
    }
}
