/*
 * Drives the label canvas through a test subclass that feeds it synthetic mouse events and paints
 * it into bitmaps. The tests then check the editing commands by element counts, bounding boxes,
 * selection flags and pixels. Each test builds its own Canvas, so no state passes between tests.
 * Within a test the steps build on each other, and each expected rectangle follows from the one
 * before. Pixel checks work in control coordinates, so canvas boxes are shifted by 60 first. Page
 * setup and XML saving are checked by saving to a memory stream and loading it into a second
 * Canvas.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DrawToolLib;
using Xunit;

namespace Tests
{
    /// <summary>
    /// DrawArea with its protected mouse and paint handlers opened to the tests. Canvas point
    /// (x, y) is control point (x + 60, y + 60) at zoom 1.
    /// </summary>
    internal class Canvas : DrawArea
    {
        /// <summary>
        /// The window handle and an EventManager are set up here, before any mouse or paint call
        /// reaches the area.
        /// </summary>
        public Canvas()
        {
            Size = new Size(900, 700);
            CreateControl();
            EventManager = new EventManager();
        }

        public void Mouse(string what, int x, int y, MouseButtons button = MouseButtons.Left)
        {
            // One click and no wheel delta, with the 60 offset added: Mouse("down", 20, 20)
            // reaches the area at (80, 80). An unknown value of what sends nothing.
            MouseEventArgs e = new MouseEventArgs(button, 1, x + 60, y + 60, 0);
            if (what == "down") OnMouseDown(e);
            if (what == "move") OnMouseMove(e);
            if (what == "up") OnMouseUp(e);
        }

        /// <summary>
        /// A single move between down and up, so the area sees one jump straight to the end point
        /// and no intermediate positions.
        /// </summary>
        public void Drag(int x1, int y1, int x2, int y2)
        {
            Mouse("down", x1, y1);
            Mouse("move", x2, y2);
            Mouse("up", x2, y2);
        }

        /// <summary> Picks a tool as LabelDoc does with a button tag, then drags. </summary>
        public DrawObject Draw(string tag, int x1, int y1, int x2, int y2)
        {
            // The tag must name a DrawToolType member, or Enum.Parse throws.
            ActiveTool = (DrawToolType)Enum.Parse(typeof(DrawToolType), tag);
            Drag(x1, y1, x2, y2);
            // Index 0 is taken as the element just drawn; the tests that draw several elements
            // rely on each call giving back a different one.
            return GraphicsList[0];
        }

        /// <summary> Selects an element by a click on it, as a user does. </summary>
        public void Click(DrawObject o)
        {
            // The click lands on the centre of the bounding box in canvas coordinates; Mouse adds
            // the offset.
            Rectangle r = DrawRectangle.GetNormalizedRectangle(o.GetBoundingBox());
            Mouse("down", r.X + r.Width / 2, r.Y + r.Height / 2);
            Mouse("up", r.X + r.Width / 2, r.Y + r.Height / 2);
        }

        /// <summary>
        /// Clearing to BackColor first makes every pixel the paint handler leaves untouched read as
        /// background. The caller owns the returned bitmap.
        /// </summary>
        public Bitmap Picture()
        {
            Bitmap bitmap = new Bitmap(Width, Height);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.Clear(BackColor);
                OnPaint(new PaintEventArgs(g, ClientRectangle));
            }
            return bitmap;
        }
    }

    /// <summary>
    /// The label canvas driven the way MainForm and LabelDoc drive it: a tool picked by its button
    /// tag, mouse events on the control, then the editing commands.
    /// </summary>
    public class CanvasTests
    {
        static Rectangle Box(DrawObject o)
        {
            return DrawRectangle.GetNormalizedRectangle(o.GetBoundingBox());
        }

        /// <summary>
        /// The rectangle is clipped to the bitmap, and Right and Bottom are exclusive.
        /// Rectangle(60, 0, 300, 20) checks x 60 to 359 and y 0 to 19. A pixel with brightness
        /// under 0.9 counts as ink.
        /// </summary>
        static int Inked(Bitmap b, Rectangle r)
        {
            int n = 0;
            for (int x = Math.Max(0, r.Left); x < Math.Min(b.Width, r.Right); x++)
                for (int y = Math.Max(0, r.Top); y < Math.Min(b.Height, r.Bottom); y++)
                    if (b.GetPixel(x, y).GetBrightness() < 0.9f) n++;
            return n;
        }

        /// <summary>
        /// Reads b at every pixel of a, so b must be at least as large; here both come from Picture
        /// of same-sized canvases.
        /// </summary>
        static int Differ(Bitmap a, Bitmap b)
        {
            int n = 0;
            for (int x = 0; x < a.Width; x++)
                for (int y = 0; y < a.Height; y++)
                    if (a.GetPixel(x, y) != b.GetPixel(x, y)) n++;
            return n;
        }

        [Fact]
        public void EachToolButtonAddsItsElementSelectedAndShown()
        {
            // Each pair is a tool tag and the class name of the element it must create; PDF417 is
            // expected to create a DrawQRCode as well.
            string[][] kinds = {
                new[] { "Rectangle", "DrawRectangle" }, new[] { "RoundRectangle", "DrawRoundRectangle" },
                new[] { "Diamond", "DrawDiamond" }, new[] { "Ellipse", "DrawEllipse" },
                new[] { "Triangle", "DrawTriangle" }, new[] { "Line", "DrawLine" },
                new[] { "LineVertical", "DrawLineVertical" }, new[] { "LineHorizontal ", "DrawLineHorizontal" },
                new[] { "WinText", "DrawWinText" }, new[] { "Image", "DrawImage" },
                new[] { "Barcode", "DrawGeneralBarcode" }, new[] { "QRCode", "DrawQRCode" }, new[] { "PDF417", "DrawQRCode" } };
            foreach (string[] kind in kinds)
            {
                // A fresh canvas per kind keeps GraphicsList[0] the element just drawn.
                using (Canvas canvas = new Canvas())
                {
                    DrawObject o = canvas.Draw(kind[0], 20, 20, 140, 100);
                    Assert.True(canvas.GraphicsList.Count == 1, kind[0]);
                    Assert.Equal(kind[1], o.GetType().Name);
                    Assert.True(o.Selected, kind[0]);
                    // After one drawing drag the active tool falls back to the pointer.
                    Assert.Equal(DrawToolType.Pointer, canvas.ActiveTool);
                    // The box is moved into control coordinates and grown by 4 on each side, so
                    // outlines drawn on the edge are counted. A rectangle box of (20, 20, 120, 80)
                    // becomes (76, 76, 128, 88).
                    Rectangle shown = Box(o);
                    shown.Offset(60, 60);
                    shown.Inflate(4, 4);
                    Assert.True(Inked(canvas.Picture(), shown) > 0, kind[0]);
                }
            }
        }

        [Fact]
        public void MouseAndKeysSelectMoveResizeDeleteCutCopyPaste()
        {
            using (Canvas canvas = new Canvas())
            {
                DrawRectangle r = (DrawRectangle)canvas.Draw("Rectangle", 20, 20, 120, 80);
                // A click on empty canvas clears the selection.
                canvas.Mouse("down", 300, 200);
                canvas.Mouse("up", 300, 200);
                Assert.False(r.Selected);

                // The drag starts inside (20, 20, 100, 60), so it selects and moves the rectangle
                // by (20, 10) instead of starting a rubber band.
                canvas.Drag(50, 50, 70, 60);
                Assert.True(r.Selected);
                Assert.Equal(new Rectangle(40, 30, 100, 60), r.Rectangle);
                // (140, 90) is now the bottom-right corner, so this drag resizes: the width grows
                // from 100 to 120 and the height from 60 to 70.
                canvas.Drag(140, 90, 160, 100);
                Assert.Equal(new Rectangle(40, 30, 120, 70), r.Rectangle);
                // Each call nudges the selection by the given step: (40, 30) becomes (41, 29).
                canvas.MoveObject(1, 0);
                canvas.MoveObject(0, -1);
                Assert.Equal(new Rectangle(41, 29, 120, 70), r.Rectangle);

                canvas.CopySelection();
                // The paste lands 20 right and 20 down from the copied element, (41, 29) becoming
                // (61, 49). It leaves only the pasted element selected and gives it a new ID.
                canvas.PasteSelection();
                Assert.Equal(2, canvas.GraphicsList.Count);
                DrawRectangle copy = (DrawRectangle)canvas.GraphicsList.Selection.Single();
                Assert.Equal(new Rectangle(61, 49, 120, 70), copy.Rectangle);
                Assert.NotEqual(r.ID, copy.ID);

                // Only the selected pasted copy is cut, so r stays.
                canvas.CutSelection();
                Assert.Equal(new[] { r }, canvas.GraphicsList.ToList());
                canvas.PasteSelection();
                Assert.Equal(2, canvas.GraphicsList.Count);
                canvas.DeleteSelection();
                Assert.Equal(new[] { r }, canvas.GraphicsList.ToList());
            }
        }

        /// <summary>
        /// Each paste is offset from the copied originals by 20 times the paste count. The
        /// rectangle at (20, 20) lands at (40, 40), then at (60, 60), and each pasted set becomes
        /// the selection.
        /// </summary>
        [Fact]
        public void PastedGroupKeepsItsShapeAndEachPasteLandsFurther()
        {
            using (Canvas canvas = new Canvas())
            {
                DrawObject[] group = { canvas.Draw("Rectangle", 20, 20, 120, 80), canvas.Draw("Ellipse", 200, 20, 300, 80), canvas.Draw("Line", 20, 150, 300, 150) };
                canvas.SelectAll();
                canvas.CopySelection();
                for (int paste = 1; paste <= 2; paste++)
                {
                    canvas.PasteSelection();
                    // Type names and locations are compared as sorted strings, so the order of the
                    // elements in the list does not matter.
                    Assert.Equal(group.Select(o => o.GetType().Name + new Point(Box(o).X + 20 * paste, Box(o).Y + 20 * paste)).OrderBy(t => t),
                                 canvas.GraphicsList.Selection.Select(o => o.GetType().Name + Box(o).Location).OrderBy(t => t));
                }
            }
        }

        [Fact]
        public void LinesAreSelectedByAClickBesideThemAndByARubberBand()
        {
            using (Canvas canvas = new Canvas())
            {
                DrawObject[] lines = { canvas.Draw("Line", 20, 20, 220, 120), canvas.Draw("LineVertical", 300, 20, 300, 200), canvas.Draw("LineHorizontal", 20, 250, 220, 250) };
                foreach (DrawObject line in lines)
                {
                    // For the diagonal line from (20, 20) to (220, 120) the middle is (120, 70),
                    // so the click goes to (122, 68), off the exact line.
                    Point middle = new Point(Box(line).X + Box(line).Width / 2, Box(line).Y + Box(line).Height / 2);
                    canvas.ClearSelection();
                    canvas.Mouse("down", middle.X + 2, middle.Y - 2);
                    canvas.Mouse("up", middle.X + 2, middle.Y - 2);
                    Assert.True(line.Selected, line.Name + " click");
                    canvas.ClearSelection();
                    // The band runs from lower left to upper right, 20 by 16 around the middle, so
                    // it only crosses each line and never contains it whole.
                    canvas.Drag(middle.X - 10, middle.Y + 8, middle.X + 10, middle.Y - 8);
                    Assert.True(line.Selected, line.Name + " band");
                }
            }
        }

        [Fact]
        public void UndoAndRedoAddDeleteMoveAndPropertyChange()
        {
            using (Canvas canvas = new Canvas())
            {
                // Adding, moving, a property change and deleting are each undone and redone as one
                // step.
                canvas.Draw("Ellipse", 20, 20, 120, 80);
                canvas.Undo();
                Assert.Equal(0, canvas.GraphicsList.Count);
                canvas.Redo();
                Assert.Equal(1, canvas.GraphicsList.Count);

                canvas.SelectAll();
                // The ellipse box (20, 20, 100, 60) contains (50, 50), so the drag moves the
                // selection by 10 to the right.
                canvas.Drag(50, 50, 60, 50);
                Assert.Equal(30, Box(canvas.GraphicsList[0]).X);
                canvas.Undo();
                Assert.Equal(20, Box(canvas.GraphicsList[0]).X);
                canvas.Redo();
                Assert.Equal(30, Box(canvas.GraphicsList[0]).X);

                // The pen width starts at 1, as the check after Undo shows.
                canvas.ApplyProperties("PenWidth", 3);
                Assert.Equal(3, canvas.GraphicsList[0].PenWidth);
                canvas.Undo();
                Assert.Equal(1, canvas.GraphicsList[0].PenWidth);
                canvas.Redo();
                Assert.Equal(3, canvas.GraphicsList[0].PenWidth);

                canvas.DeleteSelection();
                Assert.Equal(0, canvas.GraphicsList.Count);
                // The restored element keeps the pen width set before it was deleted.
                canvas.Undo();
                Assert.Equal(3, canvas.GraphicsList[0].PenWidth);
                canvas.Redo();
                Assert.Equal(0, canvas.GraphicsList.Count);
                // Redo has used up every undone step.
                Assert.False(canvas.CanRedo);
            }
        }

        [Fact]
        public void AlignSizeSpacingAndCentringOnSelectedElements()
        {
            using (Canvas canvas = new Canvas())
            {
                DrawObject a = canvas.Draw("Rectangle", 10, 10, 50, 30);
                DrawObject b = canvas.Draw("Rectangle", 100, 60, 160, 100);
                DrawObject c = canvas.Draw("Rectangle", 220, 120, 240, 200);
                canvas.SelectAll();
                Assert.True(canvas.CanAlign);
                // The last element drawn is the one marked FirstSelected.
                Assert.True(c.FirstSelected);
                // c, the last drawn, is the reference: box (220, 120, 20, 80).
                canvas.AlignLeft();
                Assert.True(new[] { a, b }.All(o => Box(o).Left == 220));
                canvas.AlignRight();
                Assert.True(new[] { a, b }.All(o => Box(o).Right == 240));
                canvas.AlignVCenter();
                // After AlignRight, a (width 40) and b (width 60) end at 240. Centring at 230
                // moves a's left to 210 and b's left to 200.
                Assert.True(new[] { a, b }.All(o => Box(o).Left + Box(o).Width / 2 == 230));
                canvas.AlignTop();
                Assert.True(new[] { a, b }.All(o => Box(o).Top == 120));
                canvas.AlignBottom();
                Assert.True(new[] { a, b }.All(o => Box(o).Bottom == 200));
                canvas.AlignHCenter();
                Assert.True(new[] { a, b }.All(o => Box(o).Top + Box(o).Height / 2 == 160));
                canvas.SameWidth();
                canvas.SameHeight();
                Assert.True(new[] { a, b }.All(o => Box(o).Size == new Size(20, 80)));

                canvas.AlignLeft();
                // Move is relative: after AlignLeft all lefts are 220, so a goes to 20, c to 320,
                // and b stays at 220.
                a.Move(-200, 0);
                c.Move(100, 0);
                // Lefts 20, 220, 320 with width 20: the gaps become (340 - 20 - 60) / 2 = 130.
                canvas.SpaceAcross();
                Assert.Equal(new[] { 20, 170, 320 }, new[] { a, b, c }.Select(o => Box(o).Left));
                // Each element gets an absolute top by moving the difference from its current top.
                a.Move(0, 50 - Box(a).Top);
                b.Move(0, 140 - Box(b).Top);
                c.Move(0, 320 - Box(c).Top);
                // Tops 50, 140, 320 with height 80: the gaps become (400 - 50 - 240) / 2 = 55.
                canvas.SpaceDown();
                Assert.Equal(new[] { 50, 185, 320 }, new[] { a, b, c }.Select(o => Box(o).Top));

                // Together the two commands centre every selected element on the label area, so
                // each 20 by 80 box ends at ((width - 20) / 2, (height - 80) / 2).
                canvas.AlignHorizontally();
                canvas.AlignVerticalCenter();
                Size label = canvas.PictureArea.AreaSize;
                Assert.True(new[] { a, b, c }.All(o => Box(o).Left == (label.Width - 20) / 2 && Box(o).Top == (label.Height - 80) / 2));
                // Undo puts back copies of the elements as they were before the last command.
                canvas.Undo();
                // The element is found by ID because the list now holds restored copies; 50 is
                // where SpaceDown left a.
                Assert.Equal(50, Box(canvas.GraphicsList.ToList().Single(o => o.ID == a.ID)).Top);
            }
        }

        [Fact]
        public void ZoomGridRulerChangeThePictureAndPageSetupIsSaved()
        {
            using (Canvas canvas = new Canvas())
            {
                canvas.Draw("Rectangle", 20, 20, 120, 80);
                canvas.ClearSelection();
                Bitmap plain = canvas.Picture();
                // 16 turns the grid on, and null below turns it off again.
                canvas.GridsVisible = 16;
                Bitmap grid = canvas.Picture();
                Assert.True(Differ(plain, grid) > 0);
                canvas.GridsVisible = null;
                canvas.RulerVisible = true;
                Bitmap ruler = canvas.Picture();
                // The ruler strip above the canvas area is inked, while the plain picture leaves
                // it blank.
                Assert.True(Inked(ruler, new Rectangle(60, 0, 300, 20)) > 0);
                Assert.Equal(0, Inked(plain, new Rectangle(60, 0, 300, 20)));
                canvas.RulerVisible = false;
                canvas.Zoom = 2f;
                // The rectangle's right edge moves from 60 + 120 to 60 + 240.
                Bitmap zoomed = canvas.Picture();
                // At zoom 2 the rectangle's height 20 to 80 maps to control y 100 to 220. The
                // 4-pixel probe at x 298 therefore meets the right edge at 300.
                Assert.True(Inked(zoomed, new Rectangle(298, 100, 4, 40)) > 0);
                Assert.Equal(0, Inked(plain, new Rectangle(298, 100, 4, 40)));
                // BackTrackMouse undoes offset and zoom: ((300 - 60) / 2, (220 - 60) / 2) gives
                // (120, 80).
                Assert.Equal(new Point(120, 80), canvas.BackTrackMouse(new Point(300, 220)));

                // LabelSetting: the page dialog edits a copy, OK hands it to SetLabelPage.
                MultiLingual.Default._DefaultLanguage = "en";
                // The UI culture is put back after the dialog, so later tests run under the
                // culture they started with.
                System.Globalization.CultureInfo ui = System.Threading.Thread.CurrentThread.CurrentUICulture;
                using (NorviTraPageDialog dialog = new NorviTraPageDialog(canvas, "label1"))
                {
                    dialog.Show();
                    ((ComboBox)dialog.Controls.Find("cmbUnit", true)[0]).SelectedIndex = 0;
                    dialog.LabelPage.Rows = 2;
                    ((NumericUpDown)dialog.Controls.Find("NudLabelWidth", true)[0]).Value = 60;
                    ((NumericUpDown)dialog.Controls.Find("NudLabelHeight", true)[0]).Value = 40;
                    canvas.SetLabelPage(dialog.LabelPage);
                }
                System.Threading.Thread.CurrentThread.CurrentUICulture = ui;
                float mm;
                using (Graphics g = Graphics.FromHwnd(IntPtr.Zero)) mm = g.DpiX / 25.4f;
                // Unit index 0 is taken as millimetres at the screen's horizontal DPI for both
                // sides. At 96 dpi, 60 mm is 226.77 and truncates to 226, and 40 mm is 151.18 and
                // truncates to 151.
                Size size = new Size((int)(60 * (decimal)mm), (int)(40 * (decimal)mm));
                Assert.Equal(size, canvas.PictureArea.AreaSize);
                MemoryStream stream = new MemoryStream();
                canvas.Save2XML(stream);
                using (Canvas loaded = new Canvas())
                {
                    // A second canvas proves that the page size, width and rows come from the
                    // saved XML and not from leftover state.
                    loaded.LoadFromXML(new MemoryStream(stream.ToArray()));
                    Assert.Equal(size, loaded.PictureArea.AreaSize);
                    Assert.Equal(60, loaded.PictureArea.PageSetting.LabelWidth);
                    Assert.Equal(2, loaded.PictureArea.PageSetting.Rows);
                }
            }
        }

        [Fact]
        public void SavedLabelLoadsAsTheSameLabel()
        {
            using (Canvas canvas = new Canvas())
            {
                canvas.Draw("Rectangle", 20, 20, 120, 80);
                canvas.Draw("LineVertical", 200, 10, 200, 90);
                // WinText and QRCode are placed by a click, a drag of zero length.
                canvas.Draw("WinText", 30, 120, 30, 120);
                canvas.Draw("QRCode", 250, 100, 250, 100);
                // A text saves what it last drew as Data, so each label is drawn before it is saved.
                canvas.Picture();
                MemoryStream first = new MemoryStream();
                canvas.Save2XML(first);
                Assert.Equal(4, canvas.GraphicsList.Count);

                using (Canvas loaded = new Canvas())
                {
                    loaded.LoadFromXML(new MemoryStream(first.ToArray()));
                    // The elements must come back in the same order with the same type, name and
                    // box.
                    Assert.Equal(canvas.GraphicsList.ToList().Select(o => o.GetType().Name + o.Name + Box(o)),
                                 loaded.GraphicsList.ToList().Select(o => o.GetType().Name + o.Name + Box(o)));
                    loaded.Picture();
                    MemoryStream second = new MemoryStream();
                    loaded.Save2XML(second);
                    // Saving the loaded label must give the same text as the first save, so
                    // loading keeps every saved field.
                    Assert.Equal(Encoding.UTF8.GetString(first.ToArray()), Encoding.UTF8.GetString(second.ToArray()));
                }
            }
        }
    }
}
