/*
 * Image tool: mouse down adds a 1x1 DrawImage, and mouse up loads the bitmap from
 * drawArea.ImageFilePath or from the built-in default image. It then resets mirror, inverse and
 * halftone, sizes the image to 100x100, renders it and hands it to ToolObject to be kept and
 * recorded. AddImage is a dialog-based variant that picks a file and applies mirror, inversion and
 * error-diffusion halftone.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MultiLingual;

namespace DrawToolLib {
    /// <summary>
    /// 显示图片
    /// </summary>
    class ToolImage : ToolObject {
        /// <summary>
        /// 选择打开图片的格式
        /// </summary>
        private const string FileDialogImage = "所有支持的图片文件(*.bmp;*.jpg;*.png;*.gif;*.ico)|*.bmp;*.jpg;*.png;*.gif;*.ico|所有文件(*.*)|*.*";
        private string imagePath;

        private MirrorType mirror;

        private bool inverse;

        private HalftoneType halftone;

        public ToolImage() {
            Cursor = new Cursor(GetType(),"Resources.Image.cur");
            imagePath = Environment.SpecialFolder.MyPictures.ToString();
        }

        public override void OnMouseMove(DrawArea drawArea, MouseEventArgs e) {
            drawArea.Cursor = Cursor;
        }
        public override void OnMouseDown(DrawArea drawArea, MouseEventArgs e) {
            Point point = GetEventPointInArea(drawArea, e);
            AddNewObject(drawArea, new DrawImage(point.X, point.Y, 1, 1));
        }

        public override void OnMouseUp(DrawArea drawArea, MouseEventArgs e) {
            DrawImage image = (DrawImage)drawArea.GraphicsList[0];
            // An empty ImageFilePath selects the embedded default picture. A path that cannot be
            // opened makes the Bitmap constructor throw out of this handler.
            if (drawArea.ImageFilePath != string.Empty) {
                image.Image = new Bitmap(drawArea.ImageFilePath);
            } else
                image.Image = new Bitmap(DrawResource.DefaultImage);
            image.Mirror = MirrorType.None;
            image.Inverse = false;
            image.Halftone = HalftoneType.None;
            // A fixed 100x100 size means a plain click still produces an object larger than 1
            // pixel, so the base handler keeps it rather than deleting it.
            image.Width = 100;
            image.Height = 100;
            image.Lock = false;
            image.ISParticipating = true;
            image.KeepProportion = true;
            // Rendering happens after every property is set, so the drawn image reflects this
            // configuration.
            image.RenderImage();
            base.OnMouseUp(drawArea, e);
        }

        private void AddImage(DrawImage o, DrawArea drawArea, MouseEventArgs e) {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Title=PublicLanguage._SelectPicture;
            ofd.Filter = FileDialogImage;
            if (ofd.ShowDialog() == DialogResult.OK) {
                try {
                    o.Image = new Bitmap(ofd.FileName);
                    o.Mirror = MirrorType.Horizontal;
                    o.Inverse = true;
                    o.Halftone = HalftoneType.ErrorDiffusion;
                    // Caps each side at half the area. For example, in a 600-wide area a
                    // 1000-pixel-wide image becomes 300 wide, while a 200-wide image stays 200.
                    o.Width = o.Image.Width > drawArea.PictureArea.Width / 2 ? drawArea.PictureArea.Width / 2 : o.Image.Width;
                    o.Height = o.Image.Height > drawArea.PictureArea.Height / 2 ? drawArea.PictureArea.Height / 2 : o.Image.Height;
                    o.ISParticipating = true;
                    o.RenderImage();
                    base.OnMouseUp(drawArea, e);
                } catch(Exception ex) {
                    // A file that fails to load or render shows its message; the settings assigned
                    // before the failure remain on o.
                    MessageBox.Show(ex.Message);
                }
            }
        }

    }
}
