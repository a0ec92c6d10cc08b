/*
 * Tests that drive MainForm end to end on a real message loop: each test builds the form,
 * sometimes with a .tsk path, shows it, and pumps messages with Application.DoEvents. Docked
 * panels, status-bar items and buttons are found through the control tree or by control name, and
 * the private OpenTheFile and SetZoom are reached by reflection. Message boxes and save dialogs
 * that Close raises are answered by a WinForms Timer, whose Tick still runs inside their modal
 * loops. Tsk writes the label files the tests open, and Boxes reads back the objects' bounding
 * boxes.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CustomControls;
using DockForms;
using DrawToolLib;
using ICSharpCode.SharpZipLib.Zip;
using LabelDesigner;
using WeifenLuo.WinFormsUI.Docking;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The program's start as Program.Main does it: MainForm built with no file and shown.
    /// </summary>
    public class ProgramTests
    {
        [Fact]
        public void Start_docks_explorer_and_property_window_right_and_shows_zoom_in_status_bar()
        {
            // The empty path starts the form without a file; the using block disposes it even when
            // an assertion throws.
            using (MainForm form = new MainForm(""))
            {
                form.Show();
                // Runs the queued window messages so docking and the status bar are laid out
                // before they are inspected.
                Application.DoEvents();

                DockPanel dockPanel = form.Controls.OfType<DockPanel>().Single();
                LabelExplorer explorer = dockPanel.Contents.OfType<LabelExplorer>().Single();
                PropertyWindow properties = dockPanel.Contents.OfType<PropertyWindow>().Single();
                Assert.Equal(DockState.DockRight, explorer.DockState);
                // Sharing one pane means the two windows are tabs of the same pane, so only one of
                // them need be visible, hence the Or in the next check.
                Assert.Same(explorer.Pane, properties.Pane);
                Assert.True(properties.Visible || explorer.Visible);

                StatusStrip statusBar = form.Controls.OfType<StatusStrip>().Single();
                StatusStripZoomInOut zoom = statusBar.Items.OfType<StatusStripZoomInOut>().Single();
                // The zoom item keeps its percentage as text in Tag, so "100" is the starting 100%
                // zoom.
                Assert.Equal("100", zoom.Tag.ToString());
                Assert.True(zoom.Visible);
                form.Close();
            }
        }

        /// <summary>
        /// A .tsk given at start (a zip holding name.prt, the label XML) with two rectangles of
        /// different sizes; the alignment bar's same-width and same-height buttons each do their own job.
        /// </summary>
        [Fact]
        public void Label_given_at_start_opens_and_same_width_and_same_height_buttons_do_their_own_job()
        {
            string dir = Path.Combine(Path.GetTempPath(), "ProgramTests");
            Directory.CreateDirectory(dir);
            // The rectangles are 100x40 and 60x20, so they differ in both width and height and
            // each button's effect can be told apart from the other's.
            string tsk = Tsk(dir, "two", new DrawRectangle(10, 10, 100, 40), new DrawRectangle(10, 80, 60, 20));

            using (MainForm form = new MainForm(tsk))
            {
                form.Show();
                Application.DoEvents();
                DockPanel dockPanel = form.Controls.OfType<DockPanel>().Single();
                // The .tsk given to the constructor is the active document once the form has been
                // shown.
                LabelDoc doc = (LabelDoc)dockPanel.ActiveDocument;
                DrawArea opened = doc.GetDrawArea();
                Assert.Equal(2, opened.GraphicsList.Count);
                // Both rectangles are selected so the alignment buttons have two objects to act
                // on.
                opened.SelectAll();

                ((Button)form.Controls.Find("but_BarButtonSameWidth", true).Single()).PerformClick();
                // The boxes are read again after each click because the click changes the objects
                // in GraphicsList.
                Rectangle[] boxes = Boxes(opened);
                Assert.Equal(boxes[0].Width, boxes[1].Width);
                // Heights still differ (40 against 20), which shows the same-width button left
                // them alone.
                Assert.NotEqual(boxes[0].Height, boxes[1].Height);

                ((Button)form.Controls.Find("but_BarButtonSameHeight", true).Single()).PerformClick();
                boxes = Boxes(opened);
                Assert.Equal(boxes[0].Height, boxes[1].Height);
                // A clean document lets Close finish without a save prompt that nothing would
                // answer.
                doc.Dirty = false;
                form.Close();
            }
        }

        /// <summary>
        /// Two labels open, the first one's tab shown again and then the second's: the tool button,
        /// the zoom and the barcode panel's bar width act on the second label, the one on screen.
        /// </summary>
        [Fact]
        public void Showing_the_second_label_makes_tools_zoom_and_property_edits_land_on_it()
        {
            string dir = Path.Combine(Path.GetTempPath(), "ProgramTests");
            Directory.CreateDirectory(dir);
            string one = Tsk(dir, "one", new DrawRectangle(10, 10, 100, 40));
            // A CODE128 barcode with data, so the second label holds the barcode whose panel is
            // edited below; GenerateImage builds its image before it is written into the .tsk.
            DrawGeneralBarcode barcode = new DrawGeneralBarcode(20, 20) { Font = new Font("Arial", 10), Zoom = 2, Height = 40, Chkgenerate = true, Type = BarcodeLib.TYPE.CODE128 };
            barcode.DataSourceList.Add(new Dictionary<string, string> { { "Type", "0" }, { "FirstValue", "12345678910" } });
            barcode.GenerateImage();
            string two = Tsk(dir, "two", barcode);

            using (MainForm form = new MainForm(one))
            {
                form.Show();
                // The private OpenTheFile opens the second label in the same form, as opening a
                // file from the program does.
                typeof(MainForm).GetMethod("OpenTheFile", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { two });
                DockPanel dockPanel = form.Controls.OfType<DockPanel>().Single();
                LabelDoc[] docs = dockPanel.Documents.Cast<LabelDoc>().ToArray();
                // Showing the first tab and then the second makes the second active through a real
                // tab switch, not just because it was opened last.
                docs[0].Activate();
                docs[1].Activate();
                Application.DoEvents();
                DrawArea first = docs[0].GetDrawArea(), second = docs[1].GetDrawArea();

                ((Button)form.Controls.Find("Image", true).Single()).PerformClick();
                // The tool applies only to the label on screen; the first stays on Pointer.
                Assert.Equal(DrawToolType.Image, second.ActiveTool);
                Assert.Equal(DrawToolType.Pointer, first.ActiveTool);

                StatusStripZoomInOut zoom = form.Controls.OfType<StatusStrip>().Single().Items.OfType<StatusStripZoomInOut>().Single();
                // SetZoom is private; 150 percent becomes a Zoom of 1.5 on the active area only.
                typeof(StatusStripZoomInOut).GetMethod("SetZoom", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(zoom, new object[] { 150 });
                Assert.Equal(1.5f, second.Zoom);
                Assert.NotEqual(1.5f, first.Zoom);

                // Picked in the label explorer, as ExplorerNodeClickEvent does; then the bar width.
                second.ChangeSelection(0);
                // The property window edits the object selected in the active label, here the
                // barcode at index 0.
                PropertyWindow properties = dockPanel.Contents.OfType<PropertyWindow>().Single();
                ((NumericUpDown)properties.Controls.Find("updnZoom", true).Single()).Value = 3;
                // Setting updnZoom to 3 writes 3 into the barcode's Zoom.
                Assert.Equal(3, ((DrawGeneralBarcode)second.GraphicsList[0]).Zoom);
                // Both labels are marked clean so the last Close does not prompt.
                foreach (LabelDoc doc in docs) doc.Dirty = false;
                form.Close();
            }
        }

        /// <summary>
        /// Closing with an unsaved label asks to save it; Cancel keeps the window open and the label
        /// unsaved, so the next close asks again.
        /// </summary>
        [Fact]
        public void Close_answered_Cancel_keeps_the_label_unsaved()
        {
            string dir = Path.Combine(Path.GetTempPath(), "ProgramTests");
            Directory.CreateDirectory(dir);
            string tsk = Tsk(dir, "empty");

            using (MainForm form = new MainForm(tsk))
            {
                form.Show();
                Application.DoEvents();
                LabelDoc doc = (LabelDoc)form.Controls.OfType<DockPanel>().Single().ActiveDocument;
                // A dirty label makes Close ask whether to save it.
                doc.Dirty = true;
                // Close blocks while the message box is up; the timer's Tick is dispatched inside
                // that modal loop, which is how the box gets answered.
                Timer timer = new Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    // Boxes are matched by type name; ToArray copies the list because clicking
                    // closes forms and changes Application.OpenForms during the loop.
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToArray())
                        box.CancelButton.PerformClick();
                };
                timer.Start();
                form.Close();
                // The timer is disposed once Close returns, so it cannot answer the prompt of the
                // next Close.
                timer.Dispose();

                // A visible form means Cancel stopped the closing.
                Assert.True(form.Visible);
                Assert.True(doc.Dirty);
                doc.Dirty = false;
                form.Close();
            }
        }

        /// <summary>
        /// Closing with two unsaved labels, the second one shown: Yes for it, then Yes for the first
        /// one (saved under a chosen name) and Cancel for the second. The file holds the first label.
        /// </summary>
        [Fact]
        public void Close_answered_Yes_for_the_label_not_shown_saves_that_label()
        {
            string dir = Path.Combine(Path.GetTempPath(), "ProgramTests");
            Directory.CreateDirectory(dir);
            string one = Tsk(dir, "single", new DrawRectangle(10, 10, 100, 40));
            string two = Tsk(dir, "double", new DrawRectangle(10, 10, 100, 40), new DrawRectangle(10, 80, 60, 20));
            // Target of the save dialog; deleting it first makes the read below prove this run
            // wrote it.
            string saved = Path.Combine(dir, "single_saved.tprt");
            File.Delete(saved);

            using (MainForm form = new MainForm(one))
            {
                form.Show();
                typeof(MainForm).GetMethod("OpenTheFile", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { two });
                Application.DoEvents();
                LabelDoc[] docs = form.Controls.OfType<DockPanel>().Single().Documents.Cast<LabelDoc>().ToArray();
                foreach (LabelDoc doc in docs) doc.Dirty = true;
                // Answers are used in the order the message boxes appear; the save dialog between
                // them takes no answer from the queue.
                Queue<string> answers = new Queue<string>(new[] { "Yes", "Yes", "Cancel" });
                // Remembers the last dialog handled so a box still open on the next tick is not
                // answered twice.
                Form answered = null;
                Timer timer = new Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    // The last modal form in OpenForms is the dialog on top.
                    Form box = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
                    if (box == null || box == answered) return;
                    answered = box;
                    // Any other modal form is handled as the save dialog.
                    if (box.GetType().Name == "MessageBoxForm")
                    {
                        string answer = answers.Dequeue();
                        box.Controls.OfType<Button>().First(b => b.Text == answer).PerformClick();
                    }
                    else
                    {
                        // The exact-type check passes over controls derived from ComboBox; the
                        // path typed here is the name the first label is saved under.
                        box.Controls.OfType<ComboBox>().Last(c => c.GetType() == typeof(ComboBox)).Text = saved;
                        ((Button)box.AcceptButton).PerformClick();
                    }
                };
                timer.Start();
                form.Close();
                timer.Dispose();

                // An empty queue shows that exactly three message boxes were answered.
                Assert.Empty(answers);
                using (DrawArea area = new DrawArea())
                using (FileStream stream = File.OpenRead(saved))
                {
                    area.LoadFromXML(stream);
                    // One object means the saved file holds the single-rectangle label, not the
                    // two-rectangle one.
                    Assert.Equal(1, area.GraphicsList.Count);
                }
                foreach (LabelDoc doc in docs) doc.Dirty = false;
                form.Close();
            }
        }

        /// <summary>
        /// Writes name.tsk in dir as a zip with one entry, name.prt, holding the DrawArea XML of
        /// the given elements; with no elements the label is empty, as in the Cancel test.
        /// </summary>
        static string Tsk(string dir, string name, params DrawObject[] elements)
        {
            string tsk = Path.Combine(dir, name + ".tsk");
            using (DrawArea area = new DrawArea())
            using (ZipOutputStream zip = new ZipOutputStream(File.Create(tsk)))
            {
                foreach (DrawObject element in elements) area.GraphicsList.Add(element);
                zip.PutNextEntry(new ZipEntry(name + ".prt"));
                // Leaving the using blocks closes the zip, so the file is complete before its path
                // is returned.
                area.Save2XML(zip);
            }
            return tsk;
        }

        /// <summary>
        /// Each object's bounding box passes through GetNormalizedRectangle so the boxes are
        /// compared in one form, in GraphicsList order.
        /// </summary>
        static Rectangle[] Boxes(DrawArea area)
        {
            return Enumerable.Range(0, area.GraphicsList.Count)
                .Select(i => DrawRectangle.GetNormalizedRectangle(area.GraphicsList[i].GetBoundingBox())).ToArray();
        }
    }
}
