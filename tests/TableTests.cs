/*
 * Checks the two table element types, DrawTable and DrawTable1, by reflection on their public
 * Rows, Columns and line dictionaries and on their private cell dictionary. Every test builds a
 * table with Create, which places it in the box 30,40 120x60 and calls GetdicLineLoc to lay out
 * line offsets and cells. Each test then drives the table through handle moves, HitTest, Move,
 * Draw, Clone, binary serialization or the XML save and load. It compares line offsets, counts and
 * cell rectangles with values worked out from that box.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;
using System.Xml;
using DrawToolLib;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Table elements (005, DrawTable and DrawTable1): grid rebuild, resize, divider drag, move,
    /// copy and the label XML.
    /// </summary>
    public class TableTests
    {
        // Creates a table the way GraphicsList re-creates it and builds its grid as the tests of
        // ElementTests do: the box 30,40 120x60.
        private static DrawObject Create(string kind, int rows, int columns)
        {
            // The kind is appended to "DrawToolLib.Draw", so "Table" and "Table1" create DrawTable
            // and DrawTable1 through their parameterless constructors.
            DrawObject o = (DrawObject)typeof(DrawObject).Assembly.CreateInstance("DrawToolLib.Draw" + kind);
            o.GetType().GetProperty("Rectangle").SetValue(o, new Rectangle(30, 40, 120, 60), null);
            Grid(o, rows, columns);
            return o;
        }

        private static void Grid(DrawObject o, int rows, int columns)
        {
            // Rows and Columns are set before GetdicLineLoc, which reads them to build the line
            // offsets and cells. Calling it again on a built table replaces the old grid, as
            // Rebuild_HasOneCellPerRowAndColumn shows.
            o.GetType().GetProperty("Rows").SetValue(o, rows, null);
            o.GetType().GetProperty("Columns").SetValue(o, columns, null);
            o.GetType().GetMethod("GetdicLineLoc").Invoke(o, null);
        }

        // Offsets of the column ("dicLineLocW") or row ("dicLineLocH") lines, in their order.
        private static List<float> Lines(DrawObject o, string field)
        {
            return ((Dictionary<float, bool>)o.GetType().GetField(field).GetValue(o)).Keys.ToList();
        }

        private static int Count(DrawObject o, string property)
        {
            return (int)o.GetType().GetProperty(property).GetValue(o, null);
        }

        // The cells, keyed by (row, column).
        private static IDictionary Cells(DrawObject o)
        {
            // dicTabInfo is private, hence the NonPublic binding. It is read through the
            // non-generic IDictionary, so the tests never name the cell type.
            return (IDictionary)o.GetType().GetField("dicTabInfo", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        private static object Cell(DrawObject o, int row, int column)
        {
            // The Point holds the row in X and the column in Y. Through IDictionary a missing key
            // gives null instead of throwing.
            return Cells(o)[new Point(row, column)];
        }

        private static object Get(object cell, string property)
        {
            return cell.GetType().GetProperty(property).GetValue(cell, null);
        }

        private static void Set(object cell, string property, object value)
        {
            cell.GetType().GetProperty(property).SetValue(cell, value, null);
        }

        [Theory]
        [InlineData("Table")]
        [InlineData("Table1")]
        public void Rebuild_HasOneCellPerRowAndColumn(string kind)
        {
            DrawObject o = Create(kind, 3, 3);
            // Rebuilt as 1x3, each column is 120/3 = 40 wide, so cell (0,2) starts at 30 + 2*40 =
            // 110 and spans the full height of 60.
            Grid(o, 1, 3);
            Assert.Equal(3, Cells(o).Count);
            Assert.Equal(new RectangleF(110, 40, 40, 60), Get(Cell(o, 0, 2), "Rec"));

            // Going to 2x2 drops the third column: four cells remain and the key (0,2) is gone.
            Grid(o, 2, 2);
            Assert.Equal(4, Cells(o).Count);
            Assert.Null(Cell(o, 0, 2));
        }

        [Theory]
        [InlineData("Table")]
        [InlineData("Table1")]
        public void Resize_ScalesEveryLine(string kind)
        {
            DrawObject o = Create(kind, 1, 3);
            o.MoveHandleTo(new Point(90, 70), 4);
            Assert.Equal(new List<float> { 20, 40 }, Lines(o, "dicLineLocW"));

            // Doubled: the first line's new offset is the old offset of the second.
            o.MoveHandleTo(new Point(150, 70), 4);
            // Width 150 - 30 = 120 gives 40 and 80.
            Assert.Equal(new List<float> { 40, 80 }, Lines(o, "dicLineLocW"));
        }

        [Theory]
        [InlineData("Table")]
        [InlineData("Table1")]
        public void DraggingAnEarlierDivider_AfterALaterOne_MovesOnlyThatOne(string kind)
        {
            DrawObject o = Create(kind, 1, 3);
            o.SetFirstSelected(true);
            // x 110 lies on the second line (30 + 80). HitTest reports 9 for a divider, and
            // MoveHandleTo with 9 moves the divider last hit, here to offset 85.
            Assert.Equal(9, o.HitTest(new Point(110, 70)));
            o.MoveHandleTo(new Point(115, 70), 9);

            // x 70 is on the first line (30 + 40). Dragging it to 75 sets only its offset to 45,
            // while the second line stays at 85.
            Assert.Equal(9, o.HitTest(new Point(70, 70)));
            o.MoveHandleTo(new Point(75, 70), 9);
            Assert.Equal(new List<float> { 45, 85 }, Lines(o, "dicLineLocW"));
        }

        [Theory]
        [InlineData("Table")]
        [InlineData("Table1")]
        public void Moving_KeepsTheDraggedDividers_AndMovesTheCells(string kind)
        {
            DrawObject o = Create(kind, 2, 3);
            o.SetFirstSelected(true);
            // The point 70,55 lies on the first column line inside the first row; dragging it to x
            // 80 gives offset 50.
            o.HitTest(new Point(70, 55));
            o.MoveHandleTo(new Point(80, 55), 9);

            // Offsets are relative to the box, so Move leaves 50 and 80. Cell (0,0) moves to
            // 40,45, keeping width 50 and row height 60/2 = 30.
            o.Move(10, 5);
            Assert.Equal(new List<float> { 50, 80 }, Lines(o, "dicLineLocW"));
            Assert.Equal(new RectangleF(40, 45, 50, 30), Get(Cell(o, 0, 0), "Rec"));
        }

        [Fact]
        public void Drawing_KeepsTheTextOfACell()
        {
            DrawObject o = Create("Table1", 2, 3);
            // Only DrawTable1 is drawn. Its cell (0,0) is expected to hold "1" by default, and
            // Draw must leave a text set by hand unchanged.
            Set(Cell(o, 1, 2), "Text", "Total");
            using (Bitmap bitmap = new Bitmap(200, 120))
            using (Graphics g = Graphics.FromImage(bitmap))
                o.Draw(g);
            Assert.Equal("Total", Get(Cell(o, 1, 2), "Text"));
            Assert.Equal("1", Get(Cell(o, 0, 0), "Text"));
        }

        [Theory]
        [InlineData("Table")]
        [InlineData("Table1")]
        public void Clone_KeepsTheGridAndTheCellTexts(string kind)
        {
            DrawObject o = Create(kind, 2, 3);
            Set(Cell(o, 1, 2), "Text", "Total");

            // The clone must have the same concrete type and carry its own rows, columns, six
            // cells, texts and cell rectangles.
            DrawObject clone = o.Clone();
            Assert.Equal(o.GetType(), clone.GetType());
            Assert.Equal(2, Count(clone, "Rows"));
            Assert.Equal(3, Count(clone, "Columns"));
            Assert.Equal(6, Cells(clone).Count);
            Assert.Equal("Total", Get(Cell(clone, 1, 2), "Text"));
            Assert.Equal(Get(Cell(o, 1, 2), "Rec"), Get(Cell(clone, 1, 2), "Rec"));
        }

        [Theory]
        [InlineData("Table")]
        [InlineData("Table1")]
        public void CopyAndPaste_KeepsTheGrid(string kind)
        {
            GraphicsList list = new GraphicsList();
            list.Add(Create(kind, 2, 3));
            list.SelectAll();
            MemoryStream stream = new MemoryStream();
            // Only the selection list is serialized, as for a copy. It deserializes as a
            // GraphicsList whose first entry is the pasted table.
            new BinaryFormatter().Serialize(stream, list.SelectionList);
            stream.Position = 0;
            DrawObject pasted = ((GraphicsList)new BinaryFormatter().Deserialize(stream))[0];

            // The pasted table keeps its box and its column lines at 120/3 = 40 and 80.
            Assert.Equal(new Rectangle(30, 40, 120, 60), pasted.GetBoundingBox());
            Assert.Equal(new List<float> { 40, 80 }, Lines(pasted, "dicLineLocW"));
            Assert.Equal(2, Count(pasted, "Rows"));
            Assert.Equal(6, Cells(pasted).Count);
        }

        [Theory]
        [InlineData("Table")]
        [InlineData("Table1")]
        public void SavedResizedTable_LoadsUnderADecimalCommaCulture(string kind)
        {
            DrawObject o = Create(kind, 2, 3);
            // A width of 160 - 30 = 130 puts the first line at 130/3 = 43.33..., a fraction, so
            // the decimal separator matters in the saved text.
            o.MoveHandleTo(new Point(160, 70), 4);
            List<float> lines = Lines(o, "dicLineLocW");
            Assert.NotEqual(Math.Floor(lines[0]), lines[0]);

            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            try
            {
                // de-DE writes a comma as the decimal separator, yet the saved offsets must still
                // load back to the same values.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
                XmlElement node = new XmlDocument().CreateElement("DrawObject");
                // AreaSize is set before SaveToXML fills the given element, and a fresh instance
                // of the same kind loads it.
                o.AreaSize = new Size(600, 400);
                o.SaveToXML(node);
                DrawObject loaded = (DrawObject)typeof(DrawObject).Assembly.CreateInstance("DrawToolLib.Draw" + kind);
                loaded.LoadFromXML(node);

                // The offsets are written with seven digits.
                Assert.Equal(lines.Select(v => Math.Round(v, 3)), Lines(loaded, "dicLineLocW").Select(v => Math.Round(v, 3)));
                Assert.Equal(2, Count(loaded, "Rows"));
                Assert.Equal(3, Count(loaded, "Columns"));
                Assert.Equal(6, Cells(loaded).Count);
            }
            finally
            {
                // Restoring the culture in finally keeps de-DE from reaching later tests on this
                // thread, even when an assertion fails.
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }
    }
}
