/*
 * Tests that connect a Canvas to the PropertyWindow and the LabelExplorer through the same events
 * MainForm uses, then change panel controls found by name and check GraphicsList, the undo
 * history, the rendered picture and the saved XML. The helpers support the tests: Window wires a
 * window to a canvas, Find and All search control trees, OnDialog answers modal dialogs from a
 * timer, Differ compares pictures, and Data reads an object's first data value. After an edit the
 * tests read the object again from GraphicsList instead of relying on the reference they held
 * before.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using BarcodeLib;
using DataSourceManager.XML;
using DockForms;
using DockForms.Hepler;
using DockForms.symeDexAttribute;
using DrawToolLib;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The property window and label explorer joined to a canvas the way MainForm joins them: a
    /// mouse-up on the canvas fills the window, the window's edits go to DrawArea.ApplyProperties,
    /// the explorer's click and drag go to ChangeSelection and ZmoveObject.
    /// </summary>
    public class PropertyPanelTests
    {
        /// <summary>
        /// The language is set before the window is built so it starts with English texts; all
        /// three handlers are attached before Show, so the first canvas event already reaches the
        /// window.
        /// </summary>
        static PropertyWindow Window(Canvas canvas)
        {
            MultiLingual.Default._DefaultLanguage = "en";
            PropertyWindow window = new PropertyWindow();
            // Every edit made in the window goes to the canvas's ApplyProperties.
            window.PropertyChangeEvent += canvas.ApplyProperties;
            // SetPropertyEvent fills the panels from the DrawArea carried by the event.
            canvas.EventManager.SetPropertyEvent += (s, e) => window.SetPropertyGrid(e.DrawArea);
            // After a change marks the document dirty, the window is reloaded from the canvas.
            canvas.EventManager.DocDirtyEvent += (s, e) => window.SetProperty(canvas);
            window.Show();
            return window;
        }

        /// <summary>
        /// Controls.Find searches all descendants; the type filter matters because a name can
        /// belong to controls of different types, such as the Label named "Text" read below. First
        /// throws if nothing matches.
        /// </summary>
        static T Find<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true).First(c => c is T);
        }

        /// <summary>
        /// Yields every descendant depth-first, each parent before its children; ToList takes a
        /// copy so changes to Controls during the walk do not break it.
        /// </summary>
        static IEnumerable<Control> All(Control c)
        {
            foreach (Control k in c.Controls.Cast<Control>().ToList())
            {
                yield return k;
                foreach (Control x in All(k)) yield return x;
            }
        }

        /// <summary>
        /// Runs the steps on the next modal dialog (the caller then opens it), one step per timer
        /// tick once the dialog has been up for a moment: Mono's file dialog hangs when it is
        /// closed while it still makes thumbnails of the folder it shows.
        /// </summary>
        static void OnDialog(params Action<Form>[] steps)
        {
            // One step per 200 ms tick; the fourth tick with a dialog open runs the first step, so
            // it starts about 800 ms after the dialog appears.
            Timer timer = new Timer { Interval = 200 };
            int tick = 0;
            timer.Tick += (s, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
                // Ticks with no modal form open are not counted, so the timer can be started
                // before the click that opens the dialog.
                if (dialog == null || ++tick < 4) return;
                // With two steps, tick 4 runs step 0 and tick 5 runs step 1; the timer is stopped
                // before the last step so it cannot fire again while that step closes the dialog.
                if (tick - 4 == steps.Length - 1)
                {
                    timer.Stop();
                    timer.Dispose();
                }
                steps[tick - 4](dialog);
            };
            timer.Start();
        }

        /// <summary>
        /// Counts differing pixels over every second column and row; b must be at least as large as
        /// a, and any result above zero means the rendering changed.
        /// </summary>
        static int Differ(Bitmap a, Bitmap b)
        {
            int n = 0;
            for (int x = 0; x < a.Width; x += 2)
                for (int y = 0; y < a.Height; y += 2)
                    if (a.GetPixel(x, y) != b.GetPixel(x, y)) n++;
            return n;
        }

        static string Data(DrawObject o)
        {
            // Throws when the object has no data source entry or the entry has no FirstValue.
            return o.DataSourceList[0]["FirstValue"];
        }

        [Fact]
        public void BarcodePanelEditsDataTypeRotationAndTextThenUndoRestores()
        {
            using (Canvas canvas = new Canvas())
            using (PropertyWindow window = Window(canvas))
            {
                // Start and end points are the same, a plain click with the Barcode tool; the
                // mouse-up fills the window through SetPropertyEvent.
                DrawGeneralBarcode bc = (DrawGeneralBarcode)canvas.Draw("Barcode", 20, 20, 20, 20);
                Control panel = Find<Form>(window, "symeDexBarcodeForm");
                Assert.True(panel.Visible);
                // A new barcode starts with 12345678910 as its data.
                Assert.Equal("12345678910", Find<TextBox>(panel, "txtText").Text);
                // Picture taken before the edits, for the Differ check below.
                Bitmap before = canvas.Picture();

                Find<TextBox>(panel, "txtText").Text = "HELLO42";
                ComboBox type = Find<ComboBox>(panel, "cmbBarcodeType");
                type.SelectedIndex = type.Items.IndexOf("CODE39");
                // Index 1 gives a rotation of 90 degrees.
                Find<ComboBox>(panel, "cmbRotationAngle").SelectedIndex = 1;
                // Index 0 is the data location that leaves Chkgenerate false, as checked below.
                Find<ComboBox>(panel, "cmbDataLocation").SelectedIndex = 0;

                bc = (DrawGeneralBarcode)canvas.GraphicsList[0];
                Assert.Equal("HELLO42", Data(bc));
                Assert.Equal(TYPE.CODE39, bc.Type);
                Assert.Equal(90, bc.AngleRound);
                Assert.False(bc.Chkgenerate);
                Assert.True(Differ(before, canvas.Picture()) > 0);

                // Four undo steps, one for each of the four control changes above, bring back the
                // barcode's starting values.
                for (int i = 0; i < 4; i++) canvas.Undo();
                bc = (DrawGeneralBarcode)canvas.GraphicsList[0];
                Assert.Equal("12345678910", Data(bc));
                Assert.Equal(TYPE.CODE128, bc.Type);
                Assert.Equal(0, bc.AngleRound);
                Assert.True(bc.Chkgenerate);
            }
        }

        [Fact]
        public void ImageTimeAndRfidPanelsEditTheirElements()
        {
            string folder = Path.Combine(Path.GetTempPath(), "panel-picture");
            Directory.CreateDirectory(folder);
            string picture = Path.Combine(folder, "picture.png");
            // A 40x30 PNG for the file dialog to pick; its size is checked after loading.
            using (Bitmap b = new Bitmap(40, 30, PixelFormat.Format32bppArgb)) b.Save(picture, ImageFormat.Png);
            // This filter lets the file dialog list the PNG.
            MultiLingual.PublicLanguage._AllSupportedImage = "Images|*.png;*.bmp;*.jpg";
            using (Canvas canvas = new Canvas())
            using (PropertyWindow window = Window(canvas))
            {
                // Image: local picture through the file dialog, then rotation.
                DrawImage image = (DrawImage)canvas.Draw("Image", 20, 20, 20, 20);
                // The first step types the path into the editable combo box, the second clicks
                // Open; Replace drops the '&' that marks the button's shortcut key.
                OnDialog(dialog => All(dialog).First(c => c is ComboBox && ((ComboBox)c).DropDownStyle == ComboBoxStyle.DropDown).Text = picture,
                    dialog => ((Button)All(dialog).First(c => c is Button && c.Text.Replace("&", "") == "Open")).PerformClick());
                // The click opens the file dialog, and OnDialog's steps run inside its modal loop.
                Find<Button>(Find<Form>(window, "symeDexImageForm"), "btnAddLocalPictures").PerformClick();
                Assert.Equal(picture, image.ImageFilePath);
                Assert.Equal(new Size(40, 30), image.Image.Size);
                // Index 2 gives a rotation of 180 degrees.
                Find<ComboBox>(Find<Form>(window, "symeDexImageForm"), "cmbRotationAngle").SelectedIndex = 2;
                Assert.Equal(180, ((DrawImage)canvas.GraphicsList[0]).AngleRound);

                // Time text: a format shows the time in that format.
                DrawTimeText time = new DrawTimeText(300, 20, 120, 30);
                time.DataSourceList.Add(new Dictionary<string, string> { { "Type", "0" }, { "FirstValue", "Text" } });
                canvas.GraphicsList.Add(time);
                // The time text is added to GraphicsList directly and then clicked so the time
                // panel is filled from it.
                canvas.Click(time);
                ComboBox format = Find<ComboBox>(Find<Form>(window, "symeDexTimeForm"), "cmbTimeFormat");
                format.SelectedIndex = format.Items.IndexOf("yyyyMMdd");
                // Newly added objects come first in GraphicsList, which is why index 0 now holds
                // the time text.
                time = (DrawTimeText)canvas.GraphicsList[0];
                Assert.Equal("yyyyMMdd", time.TimeFormat);
                // With Type "0" the shown value is the current time written in the chosen format.
                Assert.Equal(DateTime.Now.ToString("yyyyMMdd"), Data(time));

                // RFID: the access dialog writes the element's settings on OK.
                DrawRFID rfid = (DrawRFID)canvas.Draw("RFID", 20, 300, 80, 340);
                OnDialog(dialog =>
                {
                    // Index 2 of CmbEPCArea is stored as EPCArea 2 once OK is clicked.
                    Find<ComboBox>(dialog, "CmbEPCArea").SelectedIndex = 2;
                    Find<Button>(dialog, "BtnOK").PerformClick();
                });
                Find<Button>(Find<Form>(window, "iDPRTRFIDForm"), "BtnControlAccess").PerformClick();
                Assert.Equal(2, rfid.RFID.EPCArea);
            }
        }

        [Fact]
        public void BarcodeBoundToExcelColumnShowsFirstValueAndSavesBinding()
        {
            string xlsx = Path.Combine(Path.GetTempPath(), "panel-data.xlsx");
            XSSFWorkbook book = new XSSFWorkbook();
            ISheet sheet = book.CreateSheet("Sheet1");
            // A header row and two data rows; the header names become the columns offered by the
            // binding dialog.
            string[][] rows = { new[] { "Name", "Code" }, new[] { "Tea", "A-001" }, new[] { "Rice", "A-002" } };
            for (int i = 0; i < rows.Length; i++)
            {
                IRow row = sheet.CreateRow(i);
                for (int j = 0; j < 2; j++) row.CreateCell(j).SetCellValue(rows[i][j]);
            }
            using (FileStream fs = File.Create(xlsx)) book.Write(fs);
            // Clearing the history leaves this workbook as its only entry, and the test uses it as
            // index 1 of cmbDataSources.
            ConnectionHistory.GetInstance().Clear();
            ConnectionHistory.GetInstance().AddItem(new DataSourceConnItem { Type = ConnectionHistory.ExcelFile, Excel = xlsx, TableName = "Sheet1" });

            using (Canvas canvas = new Canvas())
            using (PropertyWindow window = Window(canvas))
            {
                canvas.Draw("Barcode", 20, 20, 20, 20);
                Find<ComboBox>(Find<Form>(window, "symeDexBarcodeForm"), "cmbDataSources").SelectedIndex = 1;
                OnDialog(dialog =>
                {
                    // The dialog's list box offers the column headers; Code is picked and
                    // accepted.
                    ListBox columns = (ListBox)All(dialog).First(c => c is ListBox);
                    columns.SelectedItem = "Code";
                    dialog.AcceptButton.PerformClick();
                });
                Find<Button>(Find<Form>(window, "symeDexBarcodeForm"), "btnInsert").PerformClick();

                DrawObject bc = canvas.GraphicsList[0];
                // Type "1" marks a bound data source, while the fixed values elsewhere use "0".
                Assert.Equal("1", bc.DataSourceList[0]["Type"]);
                // The shown value is Code from the first data row.
                Assert.Equal("A-001", Data(bc));
                MemoryStream saved = new MemoryStream();
                // A save and load round trip proves the column, table and first value are kept in
                // the XML.
                canvas.Save2XML(saved);
                using (Canvas loaded = new Canvas())
                {
                    loaded.LoadFromXML(new MemoryStream(saved.ToArray()));
                    Dictionary<string, string> entry = loaded.GraphicsList[0].DataSourceList[0];
                    Assert.Equal("Code", entry["ColumnName"]);
                    Assert.Equal("Sheet1", entry["TableName"]);
                    Assert.Equal("A-001", entry["FirstValue"]);
                }
            }
        }

        [Fact]
        public void ExplorerListsByNameClickSelectsDragReorders()
        {
            using (Canvas canvas = new Canvas())
            using (LabelExplorer explorer = new LabelExplorer())
            {
                // Three objects, so a move from last to first is not a plain swap.
                canvas.Draw("Rectangle", 20, 20, 120, 80);
                canvas.Draw("Ellipse", 200, 20, 300, 80);
                canvas.Draw("Barcode", 20, 200, 20, 200);
                // As MainForm's ExplorerNodeClickEvent / ExplorerNodeMoveEvent.
                explorer.TreeNodeClickEvent += (s, e) => canvas.ChangeSelection(int.Parse(((Control)s).Tag.ToString()));
                explorer.TreeNodeMoveEvent += (s, e) => canvas.ZmoveObject(e.SourceIndex, e.DestIndex);
                explorer.Show();
                explorer.RefreshExplorer("label1", canvas);
                // The tree is the explorer's first control; its root node has one child per
                // object.
                TreeView tree = (TreeView)explorer.Controls[0];
                string[] names = canvas.GraphicsList.ToList().Select(o => o.Name).ToArray();
                // Node order follows GraphicsList order.
                Assert.Equal(names, tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));

                TreeNode last = tree.Nodes[0].Nodes[2];
                // OnNodeMouseClick is protected, so the click on the third node is raised by
                // reflection.
                typeof(TreeView).GetMethod("OnNodeMouseClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(tree, new object[] { new TreeNodeMouseClickEventArgs(last, MouseButtons.Left, 1, 5, 5) });
                Assert.Equal(new[] { false, false, true }, canvas.GraphicsList.ToList().Select(o => o.Selected));

                TreeNode first = tree.Nodes[0].Nodes[0];
                // DragEventArgs takes screen coordinates, so the middle of the first node is
                // converted from tree coordinates.
                Point drop = tree.PointToScreen(new Point(first.Bounds.X + 5, first.Bounds.Y + first.Bounds.Height / 2));
                typeof(Control).GetMethod("OnDragDrop", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(tree, new object[] { new DragEventArgs(new DataObject(last), 0, drop.X, drop.Y, DragDropEffects.Move, DragDropEffects.Move) });
                // The explorer is refreshed so its nodes show the new order.
                explorer.RefreshExplorer("label1", canvas);
                // Dropping the last node on the first moves that object to the front: order 2, 0,
                // 1.
                Assert.Equal(new[] { names[2], names[0], names[1] }, canvas.GraphicsList.ToList().Select(o => o.Name));
                Assert.Equal(canvas.GraphicsList.ToList().Select(o => o.Name), tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
            }
        }

        [Fact]
        public void SelectingFillsThePanelWithoutChangingTheLabel()
        {
            using (Canvas canvas = new Canvas())
            using (PropertyWindow window = Window(canvas))
            {
                DrawObject a = canvas.Draw("Barcode", 20, 20, 20, 20);
                DrawObject b = canvas.Draw("Barcode", 20, 250, 20, 250);
                // With the history cleared, CanUndo false after the clicks shows that selecting
                // recorded no edit.
                canvas.ClearHistory();
                string before = Data(a) + a.AngleRound + Data(b);
                canvas.Click(a);
                canvas.Click(b);
                Assert.False(canvas.CanUndo);
                Assert.Equal(before, Data(a) + a.AngleRound + Data(b));
                // The Label named "Text" shows the name of the selected object, here b.
                Assert.Equal(b.Name, Find<Label>(Find<Form>(window, "symeDexBarcodeForm"), "Text").Text);
            }
        }

        [Fact]
        public void LoadingAPanelSendsOnlyTheLoadedElementsValues()
        {
            MultiLingual.Default._DefaultLanguage = "en";
            // One NorviTraProperty is shared by both panels, and every value they send is
            // recorded.
            NorviTraProperty property = new NorviTraProperty();
            List<KeyValuePair<string, object>> sent = new List<KeyValuePair<string, object>>();
            property.PropertyChangeEvent += (k, v) => sent.Add(new KeyValuePair<string, object>(k, v));
            using (Canvas canvas = new Canvas())
            using (symeDexBarcodeForm barcodes = new symeDexBarcodeForm(property))
            using (symeDexTimeForm times = new symeDexTimeForm(property))
            {
                DrawGeneralBarcode a = (DrawGeneralBarcode)canvas.Draw("Barcode", 20, 20, 20, 20);
                DrawGeneralBarcode b = (DrawGeneralBarcode)canvas.Draw("Barcode", 20, 250, 20, 250);
                // b gets a 300x120 rectangle so any rectangle left over from a would not match.
                b.Rectangle = new Rectangle(b.Rectangle.X, b.Rectangle.Y, 300, 120);
                barcodes.SetProperty(a, canvas.GraphicsList);
                // Loading a came first so the panel held a's values; clearing keeps only what
                // loading b sends.
                sent.Clear();
                barcodes.SetProperty(b, canvas.GraphicsList);
                // Assert.All also passes when no Rectangle is sent; it fails only if a sent
                // rectangle is not b's.
                Assert.All(sent.Where(p => p.Key == "Rectangle"), p => Assert.Equal(b.Rectangle, p.Value));

                // The time panel is loaded before it is shown, as PropertyWindow does.
                DrawTimeText t1 = new DrawTimeText(20, 20, 120, 30);
                DrawTimeText t2 = new DrawTimeText(20, 200, 300, 60) { AutoWrap = true, BoxWidth = 100 };
                foreach (DrawTimeText t in new[] { t1, t2 })
                    t.DataSourceList.Add(new Dictionary<string, string> { { "Type", "0" }, { "FirstValue", "Text" } });
                times.SetProperty(t1);
                sent.Clear();
                times.SetProperty(t2);
                Assert.All(sent.Where(p => p.Key == "Rectangle"), p => Assert.Equal(t2.Rectangle, p.Value));
                // Last throws when no AutoWrap was sent, so at least one must be sent, and the
                // last one must be t2's true.
                Assert.Equal(true, sent.Last(p => p.Key == "AutoWrap").Value);
            }
        }

        [Fact]
        public void TimePanelShowsAndSetsTheNumberDataType()
        {
            using (Canvas canvas = new Canvas())
            using (PropertyWindow window = Window(canvas))
            {
                // The data type is preset to 1 so the panel's starting index can be checked.
                DrawTimeText time = new DrawTimeText(300, 20, 120, 30) { _DataType = 1 };
                time.DataSourceList.Add(new Dictionary<string, string> { { "Type", "0" }, { "FirstValue", "1234" } });
                canvas.GraphicsList.Add(time);
                canvas.Click(time);
                ComboBox type = Find<ComboBox>(Find<Form>(window, "symeDexTimeForm"), "cmbDataType");
                Assert.Equal(1, type.SelectedIndex);
                type.SelectedIndex = 0;
                // Each change of the combo box is written back, first 0 and then 1.
                Assert.Equal(0, ((DrawTimeText)canvas.GraphicsList[0])._DataType);
                type.SelectedIndex = 1;
                Assert.Equal(1, ((DrawTimeText)canvas.GraphicsList[0])._DataType);
            }
        }

        [Fact]
        public void ImagePanelSendsNoCoordinateThatIsNoWholeNumber()
        {
            using (Canvas canvas = new Canvas())
            using (PropertyWindow window = Window(canvas))
            {
                canvas.Draw("Image", 20, 20, 120, 120);
                Rectangle before = canvas.GraphicsList[0].GetBoundingBox();
                TextBox x = Find<TextBox>(Find<Form>(window, "symeDexImageForm"), "txtX");
                // 99999999999 is beyond the int range and "4a" is not a number; neither text may
                // move the image.
                x.Text = "99999999999";
                x.Text = "4a";
                Assert.Equal(before, canvas.GraphicsList[0].GetBoundingBox());
                x.Text = "40";
                // A whole number is applied, moving the bounding box to X = 40.
                Assert.Equal(40, canvas.GraphicsList[0].GetBoundingBox().X);
            }
        }
    }
}
