/*
 * Checks the printer-language output for label elements: the ZPL parser from the factory, text and
 * images downloaded as graphics, rectangle and rotated barcode commands, and the CPCL and TSPL
 * exports that read a saved label file. It also checks that BarcodeLib writes a barcode a ZXing
 * reader decodes, that some inputs give no image, and that page settings come back from the label
 * XML. The export tests write their labels through ElementTests.SaveLabel into the temp folder
 * under the program's base directory.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Xml;
using BarcodeLib;
using DrawToolLib;
using PCLParser;
using PrinterManager.Model;
using PrinterManager.ZPL;
using Xunit;

namespace Tests
{
    /// <summary>
    /// ZPL generation (PCLParser, PrinterManager.ZPL) and barcode encoding (BarcodeLib). Positions
    /// are screen pixels at the 96 dpi of the test display, so 96 pixels are one inch: 203 dots at
    /// 203 dpi and 300 dots at 300 dpi.
    /// </summary>
    public class PrinterTests
    {
        [Fact]
        public void ZplParser_from_the_factory_writes_a_label_with_each_element_at_its_position()
        {
            // The parser is looked up by name; each call returns a ZPL fragment, so the label is
            // their concatenation closed with ^XZ.
            IParser parser = ParseManager.GetParser("ZPLParser");

            string label = parser.SetLabel(384, 192)
                + parser.Line(96, 0, 192, 0, 1, "R")
                + parser.Rectangle(0, 48, 1, 96, 48)
                + parser.Barcode(96, 96, 192, 2, 48, "12345678")
                + parser.Qrcode(192, 0, 48, 2, 48, "hello")
                + parser.ENText("Label", "0", 48, 144, "N", 24, 12)
                + "^XZ";

            // Pixels are scaled by 203/96 and truncated: 384 gives 812, 192 gives 406, 48 gives
            // 101, 144 gives 304, and a pen width of 1 gives 2.
            Assert.StartsWith("^XA^PW812^LL406", label);
            Assert.Contains("^FO203,0^GB406,0,2^FS", label);
            Assert.Contains("^FO0,101^GB203,101,2^FS", label);
            Assert.Contains("^FO203,203^BY2^BCN,101,Y,N,N^FD12345678^FS", label);
            Assert.Contains("^FO406,0^BQN,2,4^FDMA,hello^FS", label);
            // The text size is scaled too: 24 becomes 50 dots and 12 becomes 25.
            Assert.Contains("^FO101,304^A0N,50,25^FDLabel^FS", label);
            Assert.EndsWith("^XZ", label);
        }

        [Fact]
        public void DrawCHText_downloads_the_text_as_a_graphic_and_places_it_at_the_converted_position()
        {
            // At 300 dpi the factor is 300/96, so (96, 48) becomes (300, 150).
            DrawInterpreter interpreter = new DrawInterpreter { DPI = 300 };

            string zpl = interpreter.DrawCHText("中文标签", "CH1", "SimSun", 96, 48, 0, 24, 0, 0, 0);

            // The download is ~DG with the tag, the total byte count and the bytes per row,
            // followed by two hex digits for each byte.
            Match graphic = Regex.Match(zpl, @"^~DGCH1,(\d+),(\d+),([0-9A-F]+)");
            Assert.True(graphic.Success, zpl);
            int total = int.Parse(graphic.Groups[1].Value);
            Assert.Equal(total * 2, graphic.Groups[3].Value.Length);
            // 24 pixels at 300 dpi are 75 dots high; the glyphs leave black dots in the graphic.
            Assert.Equal(75, total / int.Parse(graphic.Groups[2].Value));
            Assert.Matches("[1-9A-F]", graphic.Groups[3].Value);
            Assert.Contains("^FO300,150^XGCH1,1,1^FS", zpl);
            // A graphic already downloaded under the tag is only placed, not downloaded again.
            Assert.Equal("^FO300,150^XGCH1,1,1^FS ", interpreter.DrawCHTagText("CH1", "SimSun", 96, 48, 0, 24, 0, 0, 0));
        }

        [Fact]
        public void GetFontHex_strips_the_download_prefix_and_names_the_graphic_by_the_tag()
        {
            DrawInterpreter interpreter = new DrawInterpreter { DPI = 203 };

            // The result begins with the tag and a comma, with no ~DG in front; empty text gives
            // an empty string rather than a graphic.
            Assert.StartsWith("TAG9,", interpreter.GetFontHex("文字", "TAG9", "SimSun", 0, 24, 48));
            Assert.Equal("", interpreter.GetFontHex("", "TAG9", "SimSun", 0, 24, 48));
        }

        [Fact]
        public void Rectangle_position_and_size_are_converted_to_dots_at_the_printer_dpi()
        {
            Assert.Equal("^FO203,101^GB406,203,2^FS\r\n", ZPLPrinterHelper.ZPL_DrawRectangle(96, 48, 1, 192, 96, 203));
            // At 300 dpi a pen width of 1 becomes 3 dots, against 2 at 203 dpi; both commands end
            // in CRLF.
            Assert.Equal("^FO300,150^GB600,300,3^FS\r\n", ZPLPrinterHelper.ZPL_DrawRectangle(96, 48, 1, 192, 96, 300));
        }

        [Fact]
        public void Barcode_of_a_rotated_element_takes_its_bar_height_from_the_width_and_its_ZPL_command_from_the_type()
        {
            // The element is 48 wide and 192 high at 90 degrees, so its bar height of 101 dots
            // comes from the width of 48; module 3 becomes ^BY6, JAN13 is written with ^BE, and R
            // is ZPL's 90-degree rotation.
            string zpl = ZPLPrinterHelper.ZPL_DrawBarcode(0, 0, 48, 192, 3, "590123412345", 90, TYPE.JAN13, true, 203);

            Assert.Equal("^FO0,0^BY6^BER,101,Y,N^FD590123412345^FS\r\n", zpl);
        }

        [Fact]
        public void Image_is_downloaded_at_its_size_in_dots_and_recalled_by_its_name()
        {
            using (Bitmap image = new Bitmap(96, 48))
            {
                using (Graphics g = Graphics.FromImage(image))
                {
                    g.Clear(Color.White);
                    g.FillRectangle(Brushes.Black, 0, 0, 48, 48);
                }
                // The 96x48 image becomes 203x101 dots under the name IMG1 and is recalled at (0,
                // 96), which converts to (0, 203).
                string zpl = ZPLPrinterHelper.ZPL_DrawImage(0, 96, 1, 1, image, "IMG1", 96, 48, 203);

                // 203 x 101 dots: 26 bytes a row; the left half of each row is black.
                Assert.StartsWith("~DGIMG1,2626,26,FFFFFFFFFFFF", zpl);
                Assert.EndsWith("^FO0,203^XGIMG1,1,1^FS\r\n", zpl);
            }
        }

        [Fact]
        public void Encoded_barcode_decodes_back_with_a_ZXing_reader()
        {
            Bitmap bars = (Bitmap)new Barcode().Encode(TYPE.EAN13, "590123412345", 2, 80);

            // Twelve digits go in and thirteen come out: the last is the check digit 7, encoded
            // into the bars.
            Assert.Equal("5901234123457", new ZXing.BarcodeReader().Decode(bars).Text);
        }

        [Fact]
        public void Symbology_ZXing_does_not_write_and_bad_EAN13_data_give_no_image()
        {
            // Encode returns null rather than throwing for TELEPEN, and the EAN13 symbology
            // returns null for data with letters.
            Assert.Null(new Barcode().Encode(TYPE.TELEPEN, "123", 1, 50));
            Assert.Null(new BarcodeLib.Symbologies.EAN13 { Magnify = 2, Heigth = 60, IncludeLabel = true }.GetCodeImage("12AB"));
        }

        // Saves a label with one element under the temp folder beside the program, where the
        // exports read it, and returns that file's name.
        private static string SaveToTemp(DrawObject element, string name)
        {
            GraphicsList list = new GraphicsList();
            list.Add(element);
            // CreateDirectory does nothing when the folder exists, so repeated saves share it;
            // only the file name is returned, and callers combine it with their own folder.
            Directory.CreateDirectory(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "temp"));
            ElementTests.SaveLabel(list).OwnerDocument.Save(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "temp", name));
            return name;
        }

        [Fact]
        public void Rotated_code39_barcode_without_caption_exports_to_cpcl_and_tspl_at_its_type_width_and_height()
        {
            // Chkgenerate false leaves the barcode without a caption, and AngleRound is set only
            // after GenerateImage, so the saved label records 90 degrees.
            DrawGeneralBarcode barcode = new DrawGeneralBarcode(10, 20) { Type = TYPE.CODE39, Zoom = 10, Height = 60, Chkgenerate = false, Font = new Font("Arial", 10) };
            barcode.DataSourceList.Add(new Dictionary<string, string> { { "Type", "0" }, { "FirstValue", "AB12" } });
            barcode.GenerateImage();
            barcode.AngleRound = 90;
            // The CPCL output goes to a fresh folder under the system temp path, which is removed
            // in finally.
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                string cpcl = Path.Combine(dir, SaveToTemp(barcode, "code39.txt"));
                NorviTra.Hepler.ConvertTOCPCL.TOTxt(cpcl);
                // Narrow bar ceil((10-4)/3) = 2 as for a horizontal barcode; "39" is the printer's name of the type.
                Assert.Contains(File.ReadAllLines(cpcl), l => l.StartsWith("VBARCODE 39 2 20 "));

                SaveToTemp(barcode, "code39" + MultiLingual.Default.Suffix);
                // The TSPL export takes the label saved with the language module's file suffix,
                // writes code39.fmt into the program's temp folder and must report success.
                Assert.True(NorviTra.Hepler.ConvertTOTSPL.TXT("code39.fmt", 0));
                string tspl = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "temp", "code39.fmt"));
                // No caption: the bars take the whole width, as at 270 degrees.
                Assert.Contains("\"39\"," + barcode.Rectangle.Width + ",0,90,", tspl);
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void Cpcl_export_that_fails_on_an_element_releases_its_output_file()
        {
            XmlDocument doc = new XmlDocument();
            // Width holds "wide", which cannot be parsed as a number, so the CPCL export throws
            // FormatException on this element.
            doc.LoadXml("<PrtLable><ObjectList><DrawObject><Type>Rectangle</Type><StartX>1</StartX><StartY>2</StartY>"
                + "<Width>wide</Width><Height>3</Height><PenWidth>1</PenWidth></DrawObject></ObjectList></PrtLable>");
            Directory.CreateDirectory(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "temp"));
            doc.Save(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "temp", "broken.txt"));
            // The output path is in the system temp folder, while the broken label sits in the
            // program's temp folder, where the export finds it by file name.
            string txt = Path.Combine(Path.GetTempPath(), "broken.txt");

            Assert.Throws<FormatException>(() => NorviTra.Hepler.ConvertTOCPCL.TOTxt(txt));
            // Opening the output with FileShare.None succeeds only if the export closed its stream
            // when it threw; the file is then deleted so a rerun starts clean.
            using (new FileStream(txt, FileMode.Open, FileAccess.ReadWrite, FileShare.None)) { }
            File.Delete(txt);
        }

        [Fact]
        public void Page_settings_are_saved_in_the_label_file_and_read_back()
        {
            PictureArea area = new PictureArea(new Size(60, 40));
            // Only Rows and LeftMargin are changed from their defaults; LabelWidth is compared
            // against whatever the 60x40 area set.
            area.PageSetting.Rows = 2;
            area.PageSetting.LeftMargin = 1.5M;
            XmlDocument doc = new XmlDocument();
            doc.AppendChild(doc.CreateElement("Label"));
            area.SaveToXML(doc.DocumentElement);

            // The loaded area gets a new LabelPage, so every value checked below comes from the
            // XML and PageShape must come back as Rectangle.
            PictureArea loaded = new PictureArea { PageSetting = new LabelPage() };
            loaded.LoadFromXml(doc.DocumentElement);

            Assert.Equal(area.PageSetting.LabelWidth, loaded.PageSetting.LabelWidth);
            Assert.Equal(2, loaded.PageSetting.Rows);
            Assert.Equal(1.5M, loaded.PageSetting.LeftMargin);
            Assert.Equal(LabelShape.Rectangle, loaded.PageShape);
        }
    }
}
