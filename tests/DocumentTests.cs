/*
 * Tests label documents through LabelDoc and its DrawArea, saved and opened through DocManager.
 * Saving goes one way: the constructor's DocManager raises SaveEvent with a stream, and the
 * handler writes the document's DrawArea into it. Opening goes the other way: a fresh DocManager's
 * LoadEvent fills a new document's DrawArea. Covered are .tsk and .tprt round trips, CPCL text
 * export, print preview and printing, panel edits applied through ApplyProperties, element
 * cloning, and a few helpers. Preview tests call Preview.Save before showing PrintPreview, then
 * read pixels of its PictureBox. Each test gets its own temp folder, deleted with its contents in
 * Dispose.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Xml;
using DataSourceManager.XML;
using DockForms.Hepler;
using DrawToolLib;
using DrawToolLib.Hepler;
using LabelDesigner;
using NPOI.XSSF.UserModel;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Label files, print preview and CPCL export, through the program's DocManager, LabelDoc,
    /// Preview/PrintPreview and ConvertTOCPCL, wired as MainForm wires them.
    /// </summary>
    public class DocumentTests : IDisposable
    {
        private readonly string dir;
        private readonly LabelDoc doc;
        private readonly DocManager docManager;

        public DocumentTests()
        {
            // A Guid-named folder gives each test instance its own files; Dispose removes it
            // recursively.
            dir = Path.Combine(Path.GetTempPath(), "DocumentTests_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            doc = NewDoc("label1", true);
            docManager = new DocManager(null);
            // Every save through docManager writes this test's document, whatever path or format
            // the call names.
            docManager.SaveEvent += (s, e) => doc.GetDrawArea().Save2XML(e.SerializationStream);
        }

        public void Dispose()
        {
            doc.Dispose();
            Directory.Delete(dir, true);
        }

        private static LabelDoc NewDoc(string name, bool isNew)
        {
            LabelDoc labelDoc = new LabelDoc();
            // The handler passed last is a no-op. The flag distinguishes a new label from one
            // being opened, which Open passes as false.
            labelDoc.Initialize(name, new EventManager(), isNew, (s, e) => { });
            return labelDoc;
        }

        [Fact]
        public void Tsk_and_tprt_saved_then_opened_hold_the_label()
        {
            doc.GetDrawArea().GraphicsList.Add(new DrawRectangle(10, 20, 50, 30));
            // Adding an element must mark the document dirty before it is saved.
            Assert.True(doc.Dirty);

            // .tsk as MainForm's toolBarButtonSave_Click makes it, opened as OpenTheFile does.
            string tsk = Path.Combine(dir, "shelf.tsk");
            // The path is passed by ref because the save call may change it.
            Assert.True(docManager.SaveDocument1(SaveType.Save, ref tsk, dir));
            Assert.True(DownTerminal.GenerateXML());
            ZipFilesDlg.CompressedFile();
            string unzip = AppDomain.CurrentDomain.BaseDirectory + "path";
            Directory.CreateDirectory(unzip);
            // The extraction folder is emptied first so files from an earlier run cannot satisfy
            // the check on shelf.prt.
            ZipFilesDlg.DelectDir(unzip);
            Assert.True(MainForm.UPZipFile(tsk, unzip, ""));
            // The unpacked shelf.prt must open with the single rectangle drawn above.
            Assert.Equal(1, Open(Path.Combine(unzip, "shelf.prt")).GraphicsList.Count);

            // .tprt as but_BarButtonSave_Click makes it.
            string tprt = Path.Combine(dir, "shelf.tprt");
            // The "NorviTra_tprt" save writes into the temp folder under the program's base
            // directory, from where the file is copied to the chosen path.
            Assert.True(docManager.SaveDocumen(SaveType.Save, ref tprt, "", "NorviTra_tprt"));
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "temp", DocManager.RecordFileName + ".tprt"), tprt);
            // Giving the document its file name clears Dirty and sets the tab text to the bare
            // file name.
            doc.UpdateFileName(tprt);
            Assert.False(doc.Dirty);
            Assert.Equal("shelf.tprt", doc.TabText);
            DrawArea opened = Open(tprt);
            // The rectangle's constructor arguments come back as X, Y, Width and Height, so a
            // round trip keeps position and size.
            Assert.Equal(new[] { 10, 20, 50, 30 }, Rect(opened));
        }

        private DrawArea Open(string path)
        {
            // Each open uses its own document and DocManager, so nothing loaded can come from the
            // test's own doc.
            LabelDoc openedDoc = NewDoc(path, false);
            DocManager dm = new DocManager(null);
            dm.LoadEvent += (s, e) => openedDoc.GetDrawArea().LoadFromXML(e.SerializationStream);
            dm.OpenDocument(path);
            return openedDoc.GetDrawArea();
        }

        private static int[] Rect(DrawArea area)
        {
            // Reads the first element; the cast throws if it is not a rectangle.
            System.Drawing.Rectangle r = ((DrawRectangle)area.GraphicsList[0]).Rectangle;
            return new[] { r.X, r.Y, r.Width, r.Height };
        }

        [Fact]
        public void Preview_of_a_label_bound_through_the_panel_and_reopened_has_one_page_per_data_record()
        {
            string xlsx = Path.Combine(dir, "goods.xlsx");
            XSSFWorkbook book = new XSSFWorkbook();
            var sheet = book.CreateSheet("Sheet1");
            string[] rows = { "Name", "pen", "ink", "pad" };
            // Column A holds the header "Name" and three records: pen, ink and pad.
            for (int i = 0; i < rows.Length; i++) sheet.CreateRow(i).CreateCell(0).SetCellValue(rows[i]);
            using (FileStream fs = File.Create(xlsx)) book.Write(fs);
            ConnectionHistory.GetInstance().Clear();
            // The history holds only this workbook, so the column dialog has one source to offer,
            // with its Name column.
            ConnectionHistory.GetInstance().AddItem(new DataSourceConnItem { Type = ConnectionHistory.ExcelFile, Excel = xlsx, TableName = "Sheet1" });

            // A barcode as the barcode tool makes it, selected.
            DrawGeneralBarcode barcode = new DrawGeneralBarcode(130, 10);
            barcode.DataSourceList.Add(new Dictionary<string, string> { { "Type", "0" }, { "FirstValue", "12345678910" } });
            barcode.Font = new Font("Arial", 10);
            barcode.Zoom = 2;
            barcode.Type = BarcodeLib.TYPE.CODE128;
            barcode.Height = 40;
            barcode.Chkgenerate = true;
            barcode.GenerateImage();
            // The barcode is selected because the panel's edits go through ApplyProperties on the
            // canvas.
            barcode.Selected = true;
            doc.GetDrawArea().GraphicsList.Add(barcode);
            // An element without a data source shows its own text on every page.
            DrawWinText fixedText = new DrawWinText(10, 60, 100, 30);
            // Type "0" with a FirstValue is the plain fixed-value form of a data source.
            fixedText.DataSourceList = new List<Dictionary<string, string>>
            {
                new Dictionary<string, string> { { "Type", "0" }, { "FirstValue", "FIXED" } }
            };
            doc.GetDrawArea().GraphicsList.Add(fixedText);

            // The barcode panel's insert-column button, its edits going to the canvas as
            // PropertyWindow passes them on; the column is picked in the dialog it opens.
            NorviTraProperty panel = new NorviTraProperty();
            panel.PropertyChangeEvent += doc.GetDrawArea().ApplyProperties;
            Timer timer = new Timer { Interval = 300 };
            timer.Tick += (s, e) =>
            {
                // The timer waits for the modal column dialog, picks "Name" in its only ListBox
                // and confirms. Single throws unless exactly one ListBox exists.
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
                if (dialog == null) return;
                timer.Stop();
                AllControls(dialog).OfType<ListBox>().Single().SelectedItem = "Name";
                ((Button)dialog.AcceptButton).PerformClick();
            };
            timer.Start();
            List<Dictionary<string, string>> list = barcode.DataSourceList;
            // The call blocks while the modal dialog is open; the timer above closes it.
            panel.SetDatabase(0, ref list);
            // After binding, the barcode's first value is the first record of the Name column,
            // "pen".
            Assert.Equal("pen", doc.GetDrawArea().GraphicsList[1].DataSourceList[0]["FirstValue"]);

            // Saved and opened again; the canvas paints the opened label, as on screen, and the
            // preview is made from it.
            MemoryStream saved = new MemoryStream();
            doc.GetDrawArea().Save2XML(saved);
            using (LabelDoc opened = NewDoc("label2", false))
            {
                // ToArray copies the saved bytes into a new stream positioned at its start, so
                // loading reads the whole label.
                opened.GetDrawArea().LoadFromXML(new MemoryStream(saved.ToArray()));
                using (Bitmap canvas = new Bitmap(200, 120))
                using (Graphics g = Graphics.FromImage(canvas))
                    opened.GetDrawArea().GraphicsList.Draw(g);
                DocManager dm = new DocManager(null);
                dm.SaveEvent += (s, e) => opened.GetDrawArea().Save2XML(e.SerializationStream);
                using (PrintPreview pp = new PrintPreview(opened.GetDrawArea(), opened.FileName))
                {
                    Assert.True(Preview.Save(dm, opened.FileName, "", opened));
                    pp.Show();
                    NumericUpDown page = AllControls(pp).OfType<NumericUpDown>().Single();
                    // Three data records give three preview pages.
                    Assert.Equal(3, page.Maximum);
                    page.Value = 3;
                    Bitmap shown = (Bitmap)AllControls(pp).OfType<PictureBox>().Single().Image;
                    // On the last page the unbound text still has dark pixels in its own
                    // rectangle.
                    Assert.True(HasInk(shown, new System.Drawing.Rectangle(10, 60, 100, 30)));
                    pp.Close();
                }
            }
        }

        [Fact]
        public void Print_puts_the_label_on_the_page_at_its_size()
        {
            // A rectangle two inches wide on the canvas, whose units are screen pixels.
            float dpi;
            // The desktop Graphics gives the screen DPI. At 96 DPI the rectangle is 192 pixels
            // wide, which is two inches.
            using (Graphics screen = Graphics.FromHwnd(IntPtr.Zero)) dpi = screen.DpiX;
            doc.GetDrawArea().GraphicsList.Add(new DrawRectangle(0, 0, (int)(2 * dpi), 20) { PenWidth = 3 });
            DocManager dm = new DocManager(null);
            dm.SaveEvent += (s, e) => doc.GetDrawArea().Save2XML(e.SerializationStream);
            using (PrintPreview pp = new PrintPreview(doc.GetDrawArea(), doc.FileName))
            using (Bitmap page = new Bitmap(850, 400))
            using (Graphics g = Graphics.FromImage(page))
            {
                Assert.True(Preview.Save(dm, doc.FileName, "", doc));
                pp.Show();
                // A page in 1/100 inch, as a printer's Graphics is, handed to the print handler.
                g.PageUnit = GraphicsUnit.Pixel;
                g.Clear(Color.White);
                PrintPageEventArgs e = new PrintPageEventArgs(g, new System.Drawing.Rectangle(0, 0, 850, 400), new System.Drawing.Rectangle(0, 0, 850, 400), null);
                // The print handler is private, so it is invoked by reflection with a null sender.
                typeof(PrintPreview).GetMethod("printDocument_PrintPage", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(pp, new object[] { null, e });
                int[] inked = Enumerable.Range(0, page.Width).Where(x => HasInk(page, new System.Drawing.Rectangle(x, 0, 1, 20))).ToArray();
                // Two inches should span about 200 hundredths. The 190 to 210 range allows for the
                // pen width of 3 and rounding, e.g. 192 pixels at 96 DPI map to 200.
                Assert.InRange(inked.Last() - inked.First(), 190, 210);
                pp.Close();
            }
        }

        private static bool HasInk(Bitmap bmp, System.Drawing.Rectangle area)
        {
            // Returns at the first pixel with brightness below 0.5 and returns false for an empty
            // area. GetPixel throws for points outside the bitmap.
            for (int x = area.Left; x < area.Right; x++)
                for (int y = area.Top; y < area.Bottom; y++)
                    if (bmp.GetPixel(x, y).GetBrightness() < 0.5f) return true;
            return false;
        }

        private static IEnumerable<Control> AllControls(Control parent)
        {
            // Walks the tree depth-first, yielding each control before its children, lazily as the
            // caller enumerates.
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control child in AllControls(c)) yield return child;
            }
        }

        // A selected CODE128 barcode as the barcode tool makes it, on the label.
        private DrawGeneralBarcode AddBarcode()
        {
            DrawGeneralBarcode barcode = new DrawGeneralBarcode(10, 10);
            barcode.DataSourceList.Add(new Dictionary<string, string> { { "Type", "0" }, { "FirstValue", "12345678910" } });
            barcode.Font = new Font("Arial", 10);
            barcode.Zoom = 5;
            barcode.Type = BarcodeLib.TYPE.CODE128;
            barcode.Height = 60;
            // The image is generated before the barcode is added, so it has something to draw from
            // the start.
            barcode.GenerateImage();
            barcode.Selected = true;
            doc.GetDrawArea().GraphicsList.Add(barcode);
            return barcode;
        }

        // The label saved as Preview saves it, and the first page the preview window shows.
        private Bitmap Previewed()
        {
            DocManager dm = new DocManager(null);
            dm.SaveEvent += (s, e) => doc.GetDrawArea().Save2XML(e.SerializationStream);
            using (PrintPreview pp = new PrintPreview(doc.GetDrawArea(), doc.FileName))
            {
                Assert.True(Preview.Save(dm, doc.FileName, "", doc));
                pp.Show();
                // The shown image is copied into a new Bitmap so the result does not depend on the
                // PictureBox after the window closes.
                Bitmap shown = new Bitmap(AllControls(pp).OfType<PictureBox>().Single().Image);
                pp.Close();
                return shown;
            }
        }

        [Fact]
        public void A_barcode_turned_in_the_panel_is_turned_in_the_preview()
        {
            AddBarcode();
            NorviTraProperty panel = new NorviTraProperty();
            panel.PropertyChangeEvent += doc.GetDrawArea().ApplyProperties;
            // A 90-degree turn through the panel swaps the barcode's width and height.
            panel.delegat("AngleRound", 90);
            System.Drawing.Rectangle turned = ((DrawGeneralBarcode)doc.GetDrawArea().GraphicsList[0]).Rectangle;
            Assert.True(turned.Height > turned.Width);

            Bitmap shown = Previewed();
            // Turned bars run across: a row through them is all of one shade, a column is not.
            int bottom = Math.Min(turned.Bottom, shown.Height) - 5;
            // A row through turned bars stays on one shade; a column crosses bars and gaps, giving
            // both shades.
            Assert.Equal(1, Enumerable.Range(turned.X + 5, turned.Width - 10).Select(x => shown.GetPixel(x, 40).GetBrightness() < 0.5f).Distinct().Count());
            Assert.Equal(2, Enumerable.Range(turned.Y + 5, bottom - turned.Y - 5).Select(y => shown.GetPixel(40, y).GetBrightness() < 0.5f).Distinct().Count());
        }

        [Fact]
        public void A_barcode_value_typed_in_the_panel_and_a_new_qr_code_reach_the_preview_and_the_cpcl_export()
        {
            // A QR code as its tool leaves it: its value only in DataSourceList.
            DrawQRCode qr = new DrawQRCode(150, 10) { Zoom = 3, QRCodeType = "QR_CODE" };
            qr.DataSourceList.Add(new Dictionary<string, string> { { "Type", "0" }, { "FirstValue", "1234567890" } });
            qr.GenerateImage();
            doc.GetDrawArea().GraphicsList.Add(qr);
            DrawGeneralBarcode barcode = AddBarcode();
            // The barcode panel's value box, its edits going to the canvas as PropertyWindow passes them on.
            NorviTraProperty panel = new NorviTraProperty();
            panel.PropertyChangeEvent += doc.GetDrawArea().ApplyProperties;
            List<Dictionary<string, string>> list = barcode.DataSourceList;
            // The typed value replaces the barcode's first data entry and reaches the canvas
            // through ApplyProperties.
            panel.SetOrdinary("ABC12", 0, ref list);

            Bitmap shown = Previewed();
            // Ink is checked at the barcode's place and at the QR code's place on the first
            // preview page.
            Assert.True(HasInk(shown, new System.Drawing.Rectangle(10, 10, 60, 40)));
            Assert.True(HasInk(shown, new System.Drawing.Rectangle(150, 10, 40, 40)));
            string txt = Path.Combine(dir, "label.txt");
            Assert.True(docManager.SaveDocumen(SaveType.Save, ref txt, "", "NorviTra_CPCL"));
            NorviTra.Hepler.ConvertTOCPCL.TOTxt(txt);
            // The export must contain a 128-type BARCODE line ending with the typed value.
            Assert.Contains(File.ReadAllLines(txt), l => l.StartsWith("BARCODE 128 ") && l.EndsWith(" ABC12"));
        }

        [Fact]
        public void Cpcl_export_writes_the_label_commands_from_any_current_folder()
        {
            doc.GetDrawArea().GraphicsList.Add(new DrawRectangle(10, 20, 50, 30));
            string txt = Path.Combine(dir, "label.txt");
            string cwd = Environment.CurrentDirectory;
            // The current folder is switched away from the program's and restored in finally, so
            // later tests keep their working folder.
            Environment.CurrentDirectory = dir;
            try
            {
                // As MainForm.ExportCPCL_Click, started from another folder than the program's.
                Assert.True(docManager.SaveDocumen(SaveType.Save, ref txt, "", "NorviTra_CPCL"));
                NorviTra.Hepler.ConvertTOCPCL.TOTxt(txt);
            }
            finally
            {
                Environment.CurrentDirectory = cwd;
            }
            string[] lines = File.ReadAllLines(txt);
            Assert.StartsWith("! 0 203 203 ", lines[0]);
            // The BOX line gives left, top, right and bottom: 10 and 20, then 10+50=60 and
            // 20+30=50, followed by 1.
            Assert.Contains("BOX 10 20 60 50 1", lines);
            Assert.Equal("PRINT", lines.Last());
        }
        [Fact]
        public void Copied_texts_and_rfid_keep_their_own_settings()
        {
            // Copies as Undo and Copy/Paste make them, of a text and a time text set in their panels.
            foreach (DrawText text in new DrawText[] { new DrawText(10, 10, 80, 20), new DrawTimeText(10, 10, 80, 20) })
            {
                text.RowSpacing = 3; text.WordSpacing = 2; text.MirrorImage = true; text.AntiBlack = true;
                text.AutoWrap = true; text.BoxWidth = 50; text.MigrationTime = "5"; text.ForeColor = Color.Red;
                DrawText copy = (DrawText)text.Clone();
                Assert.Equal(new object[] { 3, 2, true, true, true, 50, "5", Color.Red },
                    new object[] { copy.RowSpacing, copy.WordSpacing, copy.MirrorImage, copy.AntiBlack, copy.AutoWrap, copy.BoxWidth, copy.MigrationTime, copy.ForeColor });
            }
            // The RFID dialog writes into the element's settings; the copy's edit leaves the original's.
            DrawRFID rfid = new DrawRFID(10, 10, 20, 20);
            rfid.RFID.EPCArea = 1;
            ((DrawRFID)rfid.Clone()).RFID.EPCArea = 2;
            Assert.Equal(1, rfid.RFID.EPCArea);
        }

        [Fact]
        public void Apply_property_reaches_the_apply_subscribers()
        {
            EventManager events = new EventManager();
            List<string> heard = new List<string>();
            events.SetPropertyEvent += (s, e) => heard.Add("set");
            events.ApplyPropertyEvent += (s, e) => heard.Add("apply");
            // ApplyProperty must raise only the apply event and leave the set-property subscribers
            // unheard.
            events.ApplyProperty(this, new PropertyEventArgs(doc.GetDrawArea(), false));
            Assert.Equal(new[] { "apply" }, heard);
        }

        [Fact]
        public void A_number_without_integer_digits_is_not_valid()
        {
            // Both validators reject ".5", which has no digit before the point.
            Assert.False(UtilsHelper.IsNumber1(".5"));
            Assert.False(UtilsHelper.IsNumber(".5", 0, 1));
        }

        [Fact]
        public void Page_dialog_keeps_the_rows_and_columns_it_shows_and_drops_a_deleted_picture()
        {
            // A label whose stored page has 0 rows and columns.
            DrawArea area = doc.GetDrawArea();
            // With 0 stored rows and columns, the dialog must show 1 of each.
            area.PictureArea.PageSetting.Rows = area.PictureArea.PageSetting.Columns = 0;
            MultiLingual.Default._DefaultLanguage = "en";
            // The thread's UI culture is saved before the dialog is created and put back
            // afterwards, so later code on this thread sees the culture it had before.
            System.Globalization.CultureInfo ui = System.Threading.Thread.CurrentThread.CurrentUICulture;
            using (NorviTraPageDialog dialog = new NorviTraPageDialog(area, "label1"))
            {
                Assert.Equal(new[] { 1, 1 }, new[] { dialog.LabelPage.Rows, dialog.LabelPage.Columns });
                // A picture added, as the add buttons keep it, then the delete button.
                dialog.pageImage = new Bitmap(4, 4);
                // The private delete handler is invoked by reflection with a null sender; it must
                // drop the picture set above.
                typeof(NorviTraPageDialog).GetMethod("btnDeleteImage_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dialog, new object[] { null, EventArgs.Empty });
                Assert.Null(dialog.pageImage);
            }
            System.Threading.Thread.CurrentThread.CurrentUICulture = ui;
        }

        [Fact]
        public void File_info_saves_its_size_and_version()
        {
            XmlDocument xml = new XmlDocument();
            XmlElement root = xml.CreateElement("PrtLable");
            xml.AppendChild(root);
            // SaveToXml adds a FileInfo element under the given root, holding Height and Width as
            // text and the version as Creator's Version attribute.
            new DrawToolLib.FileInfo { Height = 300, Width = 400, VersionNumber = "V2" }.SaveToXml(root);
            Assert.Equal("300", root.SelectSingleNode("FileInfo/Height").InnerText);
            Assert.Equal("400", root.SelectSingleNode("FileInfo/Width").InnerText);
            Assert.Equal("V2", root.SelectSingleNode("FileInfo/Creator/@Version").Value);
        }
    }
}
