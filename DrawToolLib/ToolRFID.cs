/*
 * RFID tool: on mouse down it ignores the click position and places a square whose side is 40
 * divided by the zoom, at negative y and moved right one square for each RFID object already
 * present. On mouse up it builds normal and selected bitmaps labelled with the object's name minus
 * "RFID", sets Retry to 2 and clears Data, and then lets ToolObject keep and record the object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace DrawToolLib
{
    class ToolRFID : ToolObject
    {
        private string imagePath;

        private MirrorType mirror;

        private bool inverse;

        private HalftoneType halftone;

        public  ToolRFID()
        {
            Cursor = new Cursor(GetType(), "Resources.Image.cur");
            imagePath = Environment.SpecialFolder.MyPictures.ToString();
        }

        public override void OnMouseMove(DrawArea drawArea, MouseEventArgs e)
        {
            drawArea.Cursor = Cursor;
        }
        public override void OnMouseDown(DrawArea drawArea, MouseEventArgs e)
        {
            Size size = drawArea.PictureArea.AreaSize;
            List<DrawObject> objects = drawArea.GraphicsList.ToList();
            // Keeps the square a constant on-screen size. For example, zoom 2 gives 20, and the
            // cast truncates, so zoom 3 gives 13.
            int sizeOne = (int) (40 / drawArea.Zoom);
            // For example, with two existing RFID objects and sizeOne 20, the new one goes at (40,
            // -20).
            int startX = 0, startY = -sizeOne;
            for (int i = 0; i < objects.Count; i++)
            {
                if (objects[i].KeyName == "RFID")
                {
                    startX += sizeOne;
                }
            }
            AddNewObject(drawArea, new DrawRFID(startX,startY,sizeOne,sizeOne));
        }

        public override void OnMouseUp(DrawArea drawArea, MouseEventArgs e)
        {
            DrawRFID d = (DrawRFID)drawArea.GraphicsList[0];
            if (drawArea.ImageFilePath != string.Empty)
            {
                d.Imagen = new Bitmap(drawArea.ImageFilePath);
            }
            else
            {
                // Without an image path, the label text is drawn in white at (18,1) on the default
                // normal bitmap.
                Bitmap normalImage = new Bitmap(DrawResource.RFID_n);
                Graphics g = Graphics.FromImage(normalImage);
                g.DrawString(d.Name.Replace("RFID", ""), new Font("宋体", 8), Brushes.White, 18, 1, StringFormat.GenericTypographic);
                d.Imagen = normalImage;
            }

            // The selected-state bitmap always comes from RFID_s with the same label, whatever
            // ImageFilePath is.
            Bitmap selectedImage = new Bitmap(DrawResource.RFID_s);
            Graphics selectedGraphics = Graphics.FromImage(selectedImage);
            selectedGraphics.DrawString(d.Name.Replace("RFID", ""), new Font("宋体", 8), Brushes.White, 18, 1, StringFormat.GenericTypographic);
            d.Images = selectedImage;

            d.Lock = false;
            d.ISParticipating = true;
            d.Retry=2;
            d.Data = "";
            // If sizeOne truncates to 1 or less, for example at zoom 40, the base handler sees a
            // 1x1 box and deletes the new object.
            base.OnMouseUp(drawArea,e);
        }

    }
}
