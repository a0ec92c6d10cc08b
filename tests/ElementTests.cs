/*
 * Makes one element of each saved kind through reflection, with fixed geometry and data. It then
 * checks drawing, cloning, saving to and loading from the label XML, barcode images that a ZXing
 * reader decodes, picture mirroring and turning, binary copy and paste, numbering of new elements
 * and hit testing. Create, SaveLabel and Describe are the shared path. Create sets up an element,
 * SaveLabel writes a list under a PrtLable root with a 600x400 picture area, and Describe flattens
 * an element into one string so two elements compare with a single Assert.Equal. PrinterTests also
 * uses SaveLabel to write label files for the exports.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml;
using BarcodeLib;
using DrawToolLib;
using Xunit;
using ZXing;

namespace Tests
{
    /// <summary>
    /// Label elements (005): every kind is created, drawn, cloned, saved to the label XML and
    /// loaded back; barcodes draw images a reader decodes.
    /// </summary>
    public class ElementTests
    {
        // Saved kinds ("Type" in the label XML), one per element class.
        private static readonly string[] Kinds =
        {
            "Rectangle", "SolidRectangle", "RoundRectangle", "Diamond", "Ellipse", "Triangle",
            "Line", "LineVertical", "LineHorizontal", "Text", "WinText", "TimeText",
            "GeneralBarcode", "QRCode", "Image", "RFID", "Table"
        };

        // Creates an element the way GraphicsList re-creates it, and sets it up as the tools do.
        private static DrawObject Create(string kind)
        {
            // The class name is built from the kind, so "Rectangle" becomes
            // DrawToolLib.DrawRectangle; CreateInstance returns null when no class has that name,
            // and the assert then stops the test.
            DrawObject o = (DrawObject)typeof(DrawObject).Assembly.CreateInstance("DrawToolLib.Draw" + kind);
            Assert.NotNull(o);
            // Every kind starts on the same 120x60 box at (30, 40); kinds whose Rectangle property
            // is missing, read-only or of another type are skipped by SetProperty and keep their
            // constructor's bounds.
            SetProperty(o, "Rectangle", new Rectangle(30, 40, 120, 60));
            switch (kind)
            {
                case "Line":
                case "LineVertical":
                case "LineHorizontal":
                    // Lines are placed by moving the start to (30, 40) and dragging handle 2 to
                    // (150, 100), the far corner of the same box.
                    o.Move(30, 40);
                    o.MoveHandleTo(new Point(150, 100), 2);
                    break;
                case "Text":
                case "WinText":
                case "TimeText":
                    // Text kinds get the same string as Data and as the first fixed value, so
                    // DataOf yields "Label 12|Label 12" and a load that drops either half shows up
                    // in Describe.
                    SetProperty(o, "Data", "Label 12");
                    o.DataSourceList.Add(FixedValue("Label 12"));
                    break;
                case "GeneralBarcode":
                    DrawGeneralBarcode bc = (DrawGeneralBarcode)o;
                    // GenerateImage is called last, after data, font, zoom and type are set, as
                    // the other tests do again after changing Type; Zoom 5 is also the start value
                    // the handle-drag test steps from.
                    bc.DataSourceList.Add(FixedValue("ABC-12345"));
                    bc.Font = new Font("Arial", 10);
                    bc.Zoom = 5;
                    bc.Type = TYPE.CODE128;
                    bc.Chkgenerate = true;
                    bc.DisplaPosition = 2;
                    bc.Height = 60;
                    bc.Localtype = LabelPositions.BOTTOMCENTER;
                    bc.GenerateImage();
                    break;
                case "QRCode":
                    DrawQRCode qr = (DrawQRCode)o;
                    qr.Zoom = 3;
                    qr.ECLevel = "Low";
                    // The QR data string is what the decode test expects to read back from the
                    // drawn image.
                    qr.DataSourceList.Add(FixedValue("QR data 987"));
                    qr.QRCodeType = "QR_CODE";
                    qr.GenerateImage();
                    break;
                case "Image":
                    DrawImage image = (DrawImage)o;
                    // A 20x20 picture with a black circle is shown at 100x100 after RenderImage,
                    // giving the image kind a non-empty bitmap to draw, clone and save.
                    Bitmap picture = new Bitmap(20, 20);
                    using (Graphics g = Graphics.FromImage(picture))
                        g.FillEllipse(Brushes.Black, 2, 2, 16, 16);
                    image.Image = picture;
                    image.Width = 100;
                    image.Height = 100;
                    image.RenderImage();
                    break;
                case "RFID":
                    ((DrawRFID)o).Data = "E200";
                    break;
                case "Table":
                    // Rows and Columns go through SetProperty, so they take effect only if the
                    // table's properties are int; GetdicLineLoc is invoked by reflection because o
                    // is typed as DrawObject, and Describe later reads the table's dicLineLocW and
                    // dicLineLocH fields.
                    SetProperty(o, "Rows", 2);
                    SetProperty(o, "Columns", 3);
                    o.GetType().GetMethod("GetdicLineLoc").Invoke(o, null);
                    break;
            }
            return o;
        }

        /// <summary>
        /// Builds one data source entry with Type "0" and the value as FirstValue, the shape DataOf
        /// and the saved-label test read back.
        /// </summary>
        private static Dictionary<string, string> FixedValue(string value)
        {
            return new Dictionary<string, string> { { "Type", "0" }, { "FirstValue", value } };
        }

        /// <summary>
        /// Sets a property by name only when it exists, is writable and has exactly the value's
        /// runtime type; otherwise it does nothing, so a misspelt name or an int passed for a float
        /// property is silently ignored and the element keeps its default.
        /// </summary>
        private static void SetProperty(DrawObject o, string name, object value)
        {
            PropertyInfo p = o.GetType().GetProperty(name);
            if (p != null && p.CanWrite && p.PropertyType == value.GetType())
                p.SetValue(o, value, null);
        }

        // The element's data: its Data property and the first fixed value of its data source list.
        private static string DataOf(DrawObject o)
        {
            // Asking for Data as a string skips kinds whose Data has another type or is absent,
            // which then contribute "". An entry without a FirstValue key would make the indexer
            // throw KeyNotFoundException.
            PropertyInfo p = o.GetType().GetProperty("Data", typeof(string));
            string data = p == null ? "" : (string)p.GetValue(o, null);
            string first = o.DataSourceList.Count > 0 ? o.DataSourceList[0]["FirstValue"] : "";
            return data + "|" + first;
        }

        // Kind, name, ID, position, size, data and table lines of an element, for comparing two of them.
        private static string Describe(DrawObject o)
        {
            // Name and ID are included so a clone or loaded copy must keep them; the bounding box
            // covers position and size, so a moved line end or a resized element changes the
            // string.
            return string.Join(" ", o.GetType().Name, o.KeyName, o.Name, o.ID, o.GetBoundingBox(), DataOf(o), LinesOf(o, "dicLineLocW"), LinesOf(o, "dicLineLocH"));
        }

        // Offsets of a table's column or row lines; empty for other kinds.
        private static string LinesOf(DrawObject o, string field)
        {
            // GetField finds only public fields; kinds without the field give "", and otherwise
            // the value is cast to Dictionary<float, bool>, whose keys are joined with commas.
            FieldInfo f = o.GetType().GetField(field);
            return f == null ? "" : string.Join(",", ((Dictionary<float, bool>)f.GetValue(o)).Keys);
        }

        /// <summary>
        /// Adds one element per kind in Kinds order; the saved-label and numbering tests show that
        /// each Add lands in front, so the list ends up in reverse order.
        /// </summary>
        private static GraphicsList BuildList()
        {
            GraphicsList list = new GraphicsList();
            foreach (string kind in Kinds)
                list.Add(Create(kind));
            return list;
        }

        internal static XmlElement SaveLabel(GraphicsList list)
        {
            // The picture area is written before the list, both at 600x400; the returned root
            // keeps its OwnerDocument, which callers use to save or query the whole document.
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("PrtLable");
            doc.AppendChild(root);
            new PictureArea(new Size(600, 400)).SaveToXML(root);
            list.SaveToXML(root, new Size(600, 400));
            return root;
        }

        [Fact]
        public void EveryKind_Draws_Clones_And_RoundTripsThroughLabelXml()
        {
            // The list must hold every kind, so a null from CreateInstance or a rejected Add shows
            // here before anything is drawn.
            GraphicsList list = BuildList();
            Assert.Equal(Kinds.Length, list.Count);

            using (Bitmap bitmap = new Bitmap(700, 500))
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.Clear(Color.White);
                // Selecting all before Draw exercises the selected look of every kind as well as
                // its plain drawing.
                list.SelectAll();
                list.Draw(g);
                list.UnselectAll();
            }

            foreach (DrawObject o in list.ToList())
            {
                // The clone must match in kind, key name, name, ID, bounds, data and table lines.
                DrawObject clone = o.Clone();
                Assert.Equal(Describe(o), Describe(clone));
            }

            XmlElement root = SaveLabel(list);
            // Each element loads on its own first: GraphicsList.LoadFromXML would show a message box
            // for a failing one.
            foreach (XmlNode node in root.SelectNodes("./ObjectList/DrawObject"))
            {
                // The saved Type is the class name without its Draw prefix, so the same reflection
                // as in Create rebuilds the element, and an exception from one kind surfaces
                // directly in the test.
                string type = node.SelectSingleNode("./Type").InnerText;
                DrawObject single = (DrawObject)typeof(DrawObject).Assembly.CreateInstance("DrawToolLib.Draw" + type);
                // A deep copy is loaded, so whatever LoadFromXML does to the node cannot reach the
                // tree that is loaded as a whole below.
                single.LoadFromXML(node.CloneNode(true));
            }

            GraphicsList loaded = new GraphicsList();
            loaded.LoadFromXML(root);
            Assert.Equal(list.Count, loaded.Count);
            for (int i = 0; i < list.Count; i++)
            {
                DrawObject before = list[i];
                DrawObject after = loaded[i];
                // Order must survive the round trip: element i before saving is compared with
                // element i after loading.
                Assert.Equal(Describe(list[i]), Describe(loaded[i]));
            }
        }

        [Fact]
        public void SavedLabel_HasTheShapeThatTheDriverReadersTake()
        {
            XmlElement root = SaveLabel(BuildList());
            XmlDocument doc = root.OwnerDocument;

            // The converters read these paths directly: the picture area and every DrawObject
            // under /PrtLable/ObjectList.
            Assert.NotNull(doc.SelectSingleNode("/PrtLable/PictureArea"));
            XmlNodeList objects = doc.SelectNodes("/PrtLable/ObjectList/DrawObject");
            Assert.Equal(Kinds.Length, objects.Count);
            List<string> types = new List<string>();
            foreach (XmlNode node in objects)
            {
                string type = node.SelectSingleNode("./Type").InnerText;
                types.Add(type);
                // Read by the converters for every element.
                foreach (string name in new[] { "Id", "Name", "StartX", "StartY", "PenWidth", "AngleRound", "Lock" })
                    Assert.True(node.SelectSingleNode("./" + name) != null, type + " lacks " + name);
                // Line kinds are stored by their end point and every other kind by its size;
                // StartsWith also matches LineVertical and LineHorizontal.
                if (type.StartsWith("Line"))
                {
                    Assert.NotNull(node.SelectSingleNode("./EndX"));
                    Assert.NotNull(node.SelectSingleNode("./EndY"));
                }
                else
                {
                    Assert.NotNull(node.SelectSingleNode("./Width"));
                    Assert.NotNull(node.SelectSingleNode("./Height"));
                }
                // One Font child at most: the driver's reader adds it to a dictionary.
                Assert.True(node.SelectNodes("./Font").Count <= 1, type);
            }
            // Enumerable.Reverse is called by its full name because List<T>.Reverse reverses in
            // place and returns nothing; the saved order is the reverse of the order in which the
            // elements were added.
            Assert.Equal(new List<string>(Kinds), Enumerable.Reverse(types));

            // The data of texts and codes comes back through the data source list reader.
            XmlNode winText = doc.SelectSingleNode("/PrtLable/ObjectList/DrawObject[Type='WinText']");
            // The first entry read back must carry the value Create put in, and DataSourceType is
            // saved as "0" for such an element.
            Assert.Equal("Label 12", XmlDocumentHelper.ReadDataSourceList2Xml(winText, "DataSourceList")[0]["FirstValue"]);
            Assert.Equal("0", XmlDocumentHelper.ReadXmlElement(winText, "DataSourceType"));
            XmlNode qr = doc.SelectSingleNode("/PrtLable/ObjectList/DrawObject[Type='QRCode']");
            Assert.Equal("QR data 987", XmlDocumentHelper.ReadDataSourceList2Xml(qr, "DataSourceList")[0]["FirstValue"]);
        }

        [Theory]
        [InlineData("GeneralBarcode", "ABC-12345")]
        [InlineData("QRCode", "QR data 987")]
        public void BarcodeElement_DrawsAnImageThatDecodesToItsData(string kind, string data)
        {
            DrawObject o = Create(kind);
            Rectangle box = o.GetBoundingBox();
            // The bitmap reaches 40 pixels past the element on the right and bottom, leaving a
            // white margin around the symbol for the reader.
            using (Bitmap bitmap = new Bitmap(box.Right + 40, box.Bottom + 40))
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    g.Clear(Color.White);
                    o.Draw(g);
                }
                // Decode returns null when it finds no symbol, which the next assert reports; Text
                // must equal the element's first fixed value.
                Result result = new BarcodeReader().Decode(bitmap);
                Assert.NotNull(result);
                Assert.Equal(data, result.Text);
            }
        }

        [Fact]
        public void BarcodeElement_SwitchedToATypeItCannotEncode_KeepsItsImageWithTheErrorMark()
        {
            DrawGeneralBarcode bc = (DrawGeneralBarcode)Create("GeneralBarcode");
            Rectangle box = bc.GetBoundingBox();
            // Neither bitmap is cleared, so both start equally transparent and only drawn pixels
            // can differ.
            Bitmap before = new Bitmap(box.Right, box.Bottom), after = new Bitmap(box.Right, box.Bottom);
            using (Graphics g = Graphics.FromImage(before)) bc.Draw(g);

            // PrinterTests shows that the encoder gives no image for TELEPEN, so this
            // GenerateImage produces no bars for ABC-12345.
            bc.Type = TYPE.TELEPEN;
            bc.GenerateImage();
            using (Graphics g = Graphics.FromImage(after)) bc.Draw(g);

            // The element keeps its bounds, and somewhere along the middle row of the box the new
            // drawing must differ from the barcode drawn before.
            Assert.Equal(box, bc.GetBoundingBox());
            Assert.Contains(Enumerable.Range(box.X, box.Width), x => before.GetPixel(x, box.Y + box.Height / 2) != after.GetPixel(x, box.Y + box.Height / 2));
        }

        [Fact]
        public void PdfBarcode_DrawsAPdf417Symbol_OnTheCanvasAndInPrint()
        {
            DrawGeneralBarcode bc = (DrawGeneralBarcode)Create("GeneralBarcode");
            // Type is changed after Create, so GenerateImage runs again for PDF417.
            bc.Type = TYPE.PDF417;
            bc.GenerateImage();
            Rectangle box = bc.GetBoundingBox();
            // The attribute repeats the element's data, type, font, zoom, origin (30, 40) and box
            // size, so the print method draws the same symbol as the canvas.
            var attr = new DrawToolLib.Hepler.AttributeHepler.Attribute { Data = "ABC-12345", Type = TYPE.PDF417, Font = bc.Font, Zoom = 5, StartX = 30, StartY = 40, Width = box.Width, Height = box.Height };
            // The symbol is drawn once on the canvas (false) and once by the print method (true),
            // and both drawings must decode as PDF417 with the element's data.
            foreach (bool print in new[] { false, true })
                using (Bitmap bitmap = new Bitmap(box.Right + 40, box.Bottom + 40))
                {
                    using (Graphics g = Graphics.FromImage(bitmap))
                    {
                        g.Clear(Color.White);
                        if (print) bc.NorviTraGenerateImage(attr, g); else bc.Draw(g);
                    }
                    Result result = new BarcodeReader().Decode(bitmap);
                    Assert.NotNull(result);
                    Assert.Equal(BarcodeFormat.PDF_417, result.BarcodeFormat);
                    Assert.Equal("ABC-12345", result.Text);
                }
        }

        [Theory]
        [InlineData(TYPE.EAN13)]
        [InlineData(TYPE.TELEPEN)]
        public void BarcodeElement_WhoseFirstDataItCannotEncode_ShowsTheErrorMark(TYPE type)
        {
            // Built directly rather than through Create, so the element holds only "ABC": letters
            // EAN13 cannot hold, and TELEPEN gets no image at all.
            DrawGeneralBarcode bc = new DrawGeneralBarcode(30, 40);
            bc.DataSourceList.Add(FixedValue("ABC"));
            bc.Font = new Font("Arial", 10);
            bc.Zoom = 5;
            bc.Type = type;
            bc.Height = 60;
            bc.GenerateImage();
            // A width above 1 shows that something is still drawn in place of the barcode.
            Assert.True(bc.GetBoundingBox().Width > 1);
        }

        [Theory]
        [InlineData(7, -1, 6)]
        [InlineData(8, 6, 2)]
        public void BarcodeElement_DraggedByALeftHandle_StepsItsZoomWithinItsRange(int handle, int steps, int zoom)
        {
            DrawGeneralBarcode bc = (DrawGeneralBarcode)Create("GeneralBarcode");
            Rectangle box = bc.GetBoundingBox();
            // Each step moves the handle by box.Width / Zoom + 1 pixels. Handle 7 moved one step
            // left raises Zoom from 5 to 6; handle 8 moved six steps right would take it from 5 to
            // -1, but the test expects it to stop at 2.
            bc.MoveHandleTo(new Point(box.Left + steps * (box.Width / bc.Zoom + 1), box.Bottom), handle);
            Assert.Equal(zoom, bc.Zoom);
        }

        [Theory]
        [InlineData(1)]
        [InlineData(3)]
        public void PrintedRotatedBarcode_DrawsItsCaptionInItsStrip(int position)
        {
            // Turned by 90 degrees, the caption strip is the left font-height column of the
            // stored rectangle (150, 40, 60, 300).
            Font font = new Font("Arial", 10);
            // AngleRound 90 with HasLabel set draws a captioned CODE128 into the 60x300 box at
            // (150, 40); each DisplaPosition in the data must still put caption ink in that strip.
            var attr = new DrawToolLib.Hepler.AttributeHepler.Attribute { Data = "ABC-12345", Type = TYPE.CODE128, Font = font, Zoom = 5, StartX = 150, StartY = 40, Width = 60, Height = 300, AngleRound = 90, HasLabel = true, DisplaPosition = position };
            using (Bitmap page = new Bitmap(500, 400))
            {
                using (Graphics g = Graphics.FromImage(page))
                {
                    g.Clear(Color.White);
                    new DrawGeneralBarcode().NorviTraGenerateImage(attr, g);
                }
                // Scans rows 40 to 339 and columns 150 to 150 + font.Height - 3 for any pixel
                // whose red value is below 128, which counts as ink on the white page.
                Assert.Contains(Enumerable.Range(40, 300), y => Enumerable.Range(150, font.Height - 2).Any(x => page.GetPixel(x, y).R < 128));
            }
        }

        /// <summary>
        /// A DrawBarcode whose GenerateImage does nothing, so Translate2ZPL can be checked without
        /// building a bitmap.
        /// </summary>
        private class PlainBarcode : DrawBarcode
        {
            public PlainBarcode() : base(0, 0) { }
            public override void GenerateImage() { }
        }

        [Fact]
        public void Barcode_PrintsTheValueOfItsDataSource()
        {
            PlainBarcode bc = new PlainBarcode { Data = "typed" };
            // Data says "typed", but the data source is switched to DataType.DataSource, so the
            // ZPL field must carry the source's FirstValue between ^FD and ^FS instead.
            bc.DataSource.DataSourceType = (int)DataType.DataSource;
            bc.DataSource.FirstValue = "from source";
            Assert.Contains("^FDfrom source^FS", bc.Translate2ZPL(203));
        }

        [Theory]
        [InlineData("GeneralBarcode")]
        [InlineData("WinText")]
        public void OlderCounterBarcode_WithAStepOfZero_Loads(string kind)
        {
            GraphicsList list = new GraphicsList();
            list.Add(Create(kind));
            XmlNode node = SaveLabel(list).SelectSingleNode("./ObjectList/DrawObject");
            // The saved element is rewritten into the older form: no DataSourceList,
            // DataSourceType 2, and InitialValue 1, AddedValue 0 and EndValue 10 as separate
            // children.
            node.RemoveChild(node.SelectSingleNode("./DataSourceList"));
            node.SelectSingleNode("./DataSourceType").InnerText = "2";
            foreach (string[] element in new[] { new[] { "InitialValue", "1" }, new[] { "AddedValue", "0" }, new[] { "EndValue", "10" } })
                node.AppendChild(node.OwnerDocument.CreateElement(element[0])).InnerText = element[1];

            DrawObject loaded = (DrawObject)typeof(DrawObject).Assembly.CreateInstance("DrawToolLib.Draw" + kind);
            loaded.LoadFromXML(node);
            // Loading must turn those children into a list entry whose FirstValue is the initial
            // value and whose Quantity is the zero step.
            Assert.Equal("1", loaded.DataSourceList[0]["FirstValue"]);
            Assert.Equal("0", loaded.DataSourceList[0]["Quantity"]);
        }

        // A 20x10 picture whose left half is black.
        private static DrawImage HalfBlackPicture()
        {
            Bitmap picture = new Bitmap(20, 10);
            using (Graphics g = Graphics.FromImage(picture))
            {
                g.Clear(Color.White);
                g.FillRectangle(Brushes.Black, 0, 0, 10, 10);
            }
            // The 100x50 element is five times the 20x10 picture, so unmirrored its black half
            // covers x below 50.
            DrawImage image = new DrawImage(0, 0, 100, 50);
            image.Image = picture;
            return image;
        }

        private static Bitmap Drawn(DrawObject o)
        {
            Bitmap bitmap = new Bitmap(120, 120);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                // The canvas is cleared white so pixels left unpainted compare as white rather
                // than transparent.
                g.Clear(Color.White);
                o.Draw(g);
            }
            return bitmap;
        }

        [Theory]
        [InlineData(MirrorType.Horizontal, 0, 90, 25, 10, 25)]
        [InlineData(MirrorType.Vertical, 90, 25, 90, 25, 10)]
        public void MirroredPicture_FillsItsRectangle_TurnedAndFlipped(MirrorType mirror, int angle, int blackX, int blackY, int whiteX, int whiteY)
        {
            DrawImage image = HalfBlackPicture();
            image.Mirror = mirror;
            image.AngleRound = angle;
            image.RenderImage();
            Bitmap drawn = Drawn(image);
            // Colours are compared by ToArgb because Color equality also compares names, and
            // Color.Black is named while GetPixel's result is not. A horizontal mirror moves black
            // to the right, at (90, 25) with white at (10, 25); a vertical mirror at 90 degrees is
            // expected to put black at (25, 90) and white at (25, 10).
            Assert.Equal(Color.Black.ToArgb(), drawn.GetPixel(blackX, blackY).ToArgb());
            Assert.Equal(Color.White.ToArgb(), drawn.GetPixel(whiteX, whiteY).ToArgb());
        }

        [Fact]
        public void ClonedPicture_RendersLikeTheOriginal()
        {
            DrawImage image = HalfBlackPicture();
            image.Mirror = MirrorType.Horizontal;
            image.Inverse = true;
            image.AngleRound = 90;
            image.RenderImage();
            DrawImage clone = (DrawImage)image.Clone();
            // Both copies go through ApplyProperties the same way, so any mirror, inverse or angle
            // setting the clone lost would show in its rectangle or pixels.
            image.ApplyProperties();
            clone.ApplyProperties();

            Assert.Equal(image.Rectangle, clone.Rectangle);
            Bitmap expected = Drawn(image), actual = Drawn(clone);
            // Pixels (25, 25) and (25, 75) sample the upper and lower halves of the turned
            // picture.
            Assert.Equal(expected.GetPixel(25, 25).ToArgb(), actual.GetPixel(25, 25).ToArgb());
            Assert.Equal(expected.GetPixel(25, 75).ToArgb(), actual.GetPixel(25, 75).ToArgb());
        }

        [Fact]
        public void PictureWithoutAnImage_SavesLoadsAndPrints()
        {
            GraphicsList list = new GraphicsList();
            list.Add(new DrawImage(30, 40, 100, 60));
            DrawImage loaded = new DrawImage();
            loaded.LoadFromXML(SaveLabel(list).SelectSingleNode("./ObjectList/DrawObject"));
            // A picture with no Image set must save, load and then print at 203 dpi exactly what a
            // rectangle with the same bounds prints.
            Assert.Equal(new DrawRectangle(30, 40, 100, 60).Translate2ZPL(203), loaded.Translate2ZPL(203));
        }

        [Fact]
        public void CopiedSelection_RoundTripsThroughTheBinaryStream()
        {
            // Copy and paste keep the elements in a stream with keys "name + order"; a key written
            // twice by an element and its base class would make the copy throw.
            GraphicsList list = BuildList();
            list.SelectAll();
            // SelectionList gives the selected elements as their own GraphicsList, and that list
            // is what gets serialized.
            GraphicsList copy = list.SelectionList;
            MemoryStream stream = new MemoryStream();
            // BinaryFormatter needs every element type in the list to be serializable; the stream
            // is rewound to position 0 before it is read back.
            new BinaryFormatter().Serialize(stream, copy);
            stream.Position = 0;
            GraphicsList pasted = (GraphicsList)new BinaryFormatter().Deserialize(stream);

            // RFID markers are not copied.
            Assert.Equal(copy.Count - 1, pasted.Count);
            // j walks the pasted list, while i skips the RFID entry in the copy, so the remaining
            // elements must come back in the same order.
            int j = 0;
            for (int i = 0; i < copy.Count; i++)
            {
                if (copy[i].KeyName == "RFID") continue;
                Assert.Equal(Describe(copy[i]), Describe(pasted[j++]));
            }
        }

        [Fact]
        public void LoadedLabel_NumbersANewElementAfterTheLoadedOnes()
        {
            GraphicsList list = new GraphicsList();
            list.Add(Create("Rectangle"));
            list.Add(Create("Rectangle"));
            // Add puts new elements first, so removing index 1 drops the earlier rectangle, and
            // the saved label keeps Rectangle2 only.
            list.RemoveAt(1);
            GraphicsList loaded = new GraphicsList();
            loaded.LoadFromXML(SaveLabel(list));

            loaded.Add(Create("Rectangle"));
            // The new rectangle lands at index 0 and is numbered 3, one past the highest loaded
            // number.
            Assert.Equal("Rectangle2", loaded[1].Name);
            Assert.Equal("Rectangle3", loaded[0].Name);
        }

        [Fact]
        public void HitTest_FindsHandlesOnlyOnASelectedElement()
        {
            DrawObject o = Create("Rectangle");
            Point corner = new Point(150, 100);
            // (149, 99) lies inside the (30, 40, 120, 60) box and gives 0; (152, 102) lies two
            // pixels past the bottom-right corner (150, 100) and gives -1 while the element is
            // unselected.
            Assert.Equal(0, o.HitTest(new Point(149, 99)));
            Assert.Equal(-1, o.HitTest(new Point(152, 102)));
            o.SetFirstSelected(true);
            // Once the element is selected, both that point and the corner itself hit handle 5, so
            // a handle's hit area reaches past the element's edge.
            Assert.Equal(5, o.HitTest(new Point(152, 102)));
            Assert.Equal(5, o.HitTest(corner));
        }
    }
}
