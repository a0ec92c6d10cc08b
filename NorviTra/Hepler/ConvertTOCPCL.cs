/*
 * Converts a label layout saved as XML in the program's temp folder into a text file of CPCL
 * printer commands. TOTxt loads the layout and writes a header sized from the picture area. It
 * passes each DrawObject under ObjectList, with its Type text, to WriteTxt, which appends that
 * element's command, and then ends the file with PRINT. WriteTxt keeps every value it reads in the
 * class's static fields, so each element overwrites what the previous one stored. GetBarcodeType
 * turns the layout's barcode names into the names the barcode commands use.
 */
using System;
using System.IO;
using System.Xml;
using System.Drawing.Printing;
using System.Drawing;
using System.Windows.Forms;

namespace NorviTra.Hepler
{
    /// <summary>
    ///  将hmk格式的文件的数据转换为CPCL数据格式的文本
    /// </summary>
    class ConvertTOCPCL
    {
        public ConvertTOCPCL()//创建对象
        {
        }
        /// <summary>
        /// Scratch values for the element being converted, shared by all calls. Coordinates, sizes
        /// and pen widths stay strings as read from the XML, so they go into the commands without
        /// being parsed or checked.
        /// </summary>
        static int HasLabel;
        static int AngleRound;
        static int Zoom;
        static string StartX;
        static string StartY;
        static string EndX;
        static string EndY;
        static string Angle;
        static string Data;
        static string barcodeType;
        static string Width;
        static string Height;
        static string Type;
        static string PenWidth;
        static string ECLevelBits;
        static Font Font;
        static byte[] imageBytes;
        static Rectangle rect;
        /// <summary>
        /// 将HMK文件转换为CPCL指令格式的文本
        /// </summary>
        /// <param name="path">输出文本文件的路径（同名HMK文件位于temp文件夹）</param>
        public static void TOTxt(string path)
        {
            // The source layout is read from the temp folder beside the program, where the export
            // saved it, using the output file's name including its extension.
            string template = AppDomain.CurrentDomain.BaseDirectory + "\\temp\\" + Path.GetFileName(path);//temp文件夹中的同名文件
            // The source is opened first, so a missing layout throws before any existing output
            // file is deleted or a new one is created.
            using (Stream xmlStream = new FileStream(template, FileMode.Open, FileAccess.Read))
            {
                if (File.Exists(path))//判断txt文件路径中是否已经存在要创建的文件
                {
                    File.Delete(path);
                }
                FileStream fs = new FileStream(path, FileMode.Create, FileAccess.Write);//创建path路径的文件
                StreamWriter sw = new StreamWriter(fs);//管理流的写操作
                XmlDocument xmlDoc = new XmlDocument();//创建XmlDocument，用以读取xml
                // With no resolver, the loader fetches no external DTDs or entities that the
                // layout refers to.
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(xmlStream);//加载xml文件
                XmlElement root = xmlDoc.DocumentElement;

                // If PictureArea is absent, no header or LEFT line is written and the file starts
                // with the element commands.
                XmlNode pictureArea = root.SelectSingleNode(string.Format("./{0}", "PictureArea"));
                if (pictureArea != null)
                {
                    Size size = XmlDocumentHelper.ReadSize4Xml(pictureArea, "AreaSize");
                    // The header is the CPCL form "! offset hres vres height qty". An AreaSize
                    // height of 400 gives "! 0 203 203 400 1": one label 400 dots tall at 203 dpi.
                    sw.WriteLine("! {0} {1} {2} {3} {4}", 0, 203, 203,size.Height, 1);//必须
                    sw.WriteLine("LEFT");
                }

                XmlNode listNode = root.SelectSingleNode(string.Format("./{0}", "ObjectList"));
                // The layout must contain ObjectList; otherwise listNode is null and this call
                // throws before any element is written.
                XmlNodeList nodeList = listNode.SelectNodes(string.Format("./{0}", "DrawObject"));
                
                foreach (XmlNode node in nodeList)
                {
                    try
                    {
                        // A DrawObject without a Type child makes typeNode null and throws here,
                        // which ends up in the catch below.
                        XmlNode typeNode = node.SelectSingleNode(string.Format("./{0}", "Type"));
                        string type = typeNode.InnerText;
                        WriteTxt(type, node,sw);//生成相应的指令格式文本
                    }
                    catch (Exception)
                    {
                        // Closing the writer flushes the commands written so far and closes fs
                        // before the exception is rethrown; the using block then releases the
                        // source stream.
                        sw.Close();
                        throw;
                    }
                }
                // PRINT ends the CPCL label, and the printer prints only after receiving it.
                sw.WriteLine("PRINT");
                sw.Close();
                fs.Close();                
            }
        }

        /// <summary>
        /// 将XML中的数据转换为CPCL指令格式的文本
        /// </summary>
        /// <param name="type">元素类型</param>
        /// <param name="node">节点</param>
        /// <param name="sw">管理流的写操作</param>
        private static void WriteTxt(string type, XmlNode node, StreamWriter sw)
        {
            // Key stays empty when it cannot be read, so barcode and QR elements then fall back to
            // their Data text.
            string key = "";
            try
            {
                key = XmlDocumentHelper.ReadXmlElement(node, "Key");
            }
            catch { }
            switch (type)
            {
                case "WinText"://文本               
                    // Text is drawn into a bitmap and sent as an EG graphic, so the printer needs
                    // no matching font. Any failure in this case is swallowed; because the
                    // WriteLine comes last, the element is then left out entirely rather than half
                    // written.
                    try
                    {
                        StartX = XmlDocumentHelper.ReadXmlElement(node, "StartX");
                        StartY = XmlDocumentHelper.ReadXmlElement(node, "StartY");
                        Font = XmlDocumentHelper.ReadFont2Xml(node, "Font");
                        Data = XmlDocumentHelper.ReadXmlElement(node, "Data");
                        rect = Rectangle.Empty;
                        Bitmap bmp = Merveilleux.NorviTraHelper.CPCL.TextToBitmap(Data, Font, rect, Color.Black, Color.White);
                        imageBytes = Merveilleux.NorviTraHelper.CPCL.imagetobytes(bmp);
                        // The bytes become lower-case hex with no separators; bytes 0x1F and 0xA0
                        // become "1fa0".
                        Data = BitConverter.ToString(imageBytes, 0).Replace("-", string.Empty).ToLower();
                        // EG takes the width in bytes, not pixels. A bitmap 100 pixels wide gives
                        // ceil(100 / 8.0) = 13 bytes per row, followed by the height in rows and
                        // the position.
                        sw.WriteLine("EG {0} {1} {2} {3} {4}", Math.Ceiling((double)bmp.Width / 8f), bmp.Height, StartX, StartY, Data);
                    }
                    catch { }
                    break;
                case "GeneralBarcode"://条形码
                    StartX = XmlDocumentHelper.ReadXmlElement(node, "StartX");
                    StartY = XmlDocumentHelper.ReadXmlElement(node, "StartY");
                    Height = XmlDocumentHelper.ReadXmlElement(node, "Height");
                    Font = XmlDocumentHelper.ReadFont2Xml(node, "Font");
                    // "True" becomes 1 and "False" becomes 0. Text that is not a boolean throws,
                    // and unlike WinText, this case has no catch of its own.
                    HasLabel = Convert.ToInt16(Convert.ToBoolean(XmlDocumentHelper.ReadXmlElement(node, "HasLabel")));
                    AngleRound = int.Parse(XmlDocumentHelper.ReadXmlElement(node, "AngleRound"));
                    Data = XmlDocumentHelper.ReadXmlElement(node, "Data");
                    // A non-empty Key replaces the printed data, so that one element can encode
                    // different content from its Data.
                    Data = key == "" ? Data : key;
                    Zoom = Convert.ToInt16(XmlDocumentHelper.ReadXmlElement(node, "Zoom"));
                    barcodeType = GetBarcodeType(XmlDocumentHelper.ReadXmlElement(node, "BarcodeType"));
                    // Integer division puts any angle from -89 to 89 on the horizontal branch; 90
                    // and above, or -90 and below, go to VBARCODE.
                    if (AngleRound / 90 == 0)//水平打印
                    {
                        //是否带标签
                        if (HasLabel == 1)
                        {
                            // BARCODE-TEXT turns on a readable line under the barcode: font 0, a
                            // size of Font.Size / 12 truncated, and an offset of 8. A 12-point
                            // font gives size 1 and a 9-point font gives size 0.
                            sw.WriteLine("BARCODE-TEXT {0} {1} {2}", 0, (int)(Font.Size / 12f), 8);
                        }
                        // The narrow-bar width is ceil((Zoom-4)/3), with a wide-to-narrow ratio of
                        // 20. Zoom 10 gives 2 and Zoom 4 gives 0. The vertical branch scales Zoom
                        // the same way.
                        sw.WriteLine("BARCODE {0} {1} {2} {3} {4} {5} {6}", barcodeType, Math.Ceiling((Zoom-4) / 3d),20 , Height, StartX, StartY, Data);
                    }
                    else//垂直打印
                    {
                        sw.WriteLine("VBARCODE {0} {1} {2} {3} {4} {5} {6}", barcodeType, Math.Ceiling((Zoom-4) / 3d), 20, Height, StartX, StartY, Data);
                    }
                    break;
                case "QRCode"://二维码
                    StartX = XmlDocumentHelper.ReadXmlElement(node, "StartX");
                    StartY = XmlDocumentHelper.ReadXmlElement(node, "StartY");
                    Data = XmlDocumentHelper.ReadXmlElement(node, "Data");
                    Data = key == "" ? Data : key;
                    Zoom = Convert.ToInt16(XmlDocumentHelper.ReadXmlElement(node, "Zoom"));
                    ECLevelBits = XmlDocumentHelper.ReadXmlElement(node, "ECLevelBits");
                    switch (ECLevelBits)
                    {
                        case "0":ECLevelBits = "M";break;
                        case "1":ECLevelBits = "L";break;
                        case "2":ECLevelBits = "H";break;
                        case "3":ECLevelBits = "Q";break;
                    }
                    // The QR command spans three lines: the BARCODE QR header with position, model
                    // 2 and unit size, then the data line, then ENDQR. The unit size is ceil(Zoom
                    // / 3), so Zoom 7 gives 3 and Zoom 0 gives 0.
                    sw.WriteLine("BARCODE {0} {1} {2} {3} {4} {5} {6}\r\nMA,{7}\r\nENDQR", "QR", StartX, StartY,"M",2,"U", Math.Ceiling(Zoom / 3d), Data);

                    break;
                // Both line types give the same LINE command from their two end points and pen
                // width, so a diagonal pair of points is passed through unchanged.
                case "LineVertical"://垂直线段
                    StartX = XmlDocumentHelper.ReadXmlElement(node, "StartX");
                    StartY = XmlDocumentHelper.ReadXmlElement(node, "StartY");
                    EndX = XmlDocumentHelper.ReadXmlElement(node, "EndX");
                    EndY = XmlDocumentHelper.ReadXmlElement(node, "EndY");
                    PenWidth = XmlDocumentHelper.ReadXmlElement(node, "PenWidth");
                    sw.WriteLine("LINE {0} {1} {2} {3} {4}", StartX, StartY, EndX, EndY, PenWidth);
                    break;
                case "LineHorizontal":
                    StartX = XmlDocumentHelper.ReadXmlElement(node, "StartX");
                    StartY = XmlDocumentHelper.ReadXmlElement(node, "StartY");
                    EndX = XmlDocumentHelper.ReadXmlElement(node, "EndX");
                    EndY = XmlDocumentHelper.ReadXmlElement(node, "EndY");
                    PenWidth = XmlDocumentHelper.ReadXmlElement(node, "PenWidth");
                    sw.WriteLine("LINE {0} {1} {2} {3} {4}", StartX, StartY, EndX, EndY, PenWidth);
                    break;
                case "Rectangle":
                    StartX = XmlDocumentHelper.ReadXmlElement(node, "StartX");
                    StartY = XmlDocumentHelper.ReadXmlElement(node, "StartY");
                    Width=XmlDocumentHelper.ReadXmlElement(node, "Width");
                    Height=XmlDocumentHelper.ReadXmlElement(node,"Height");
                    // BOX needs the opposite corner rather than a size. StartX 10 with Width 50
                    // gives EndX 60. A value that is not an integer throws here, and TOTxt closes
                    // the file and rethrows.
                    EndX = (int.Parse(StartX) + int.Parse(Width)).ToString();
                    EndY = (int.Parse(StartY) + int.Parse(Height)).ToString();
                    PenWidth = XmlDocumentHelper.ReadXmlElement(node,"PenWidth");
                    sw.WriteLine("BOX {0} {1} {2} {3} {4}",StartX,StartY,EndX,EndY,PenWidth );
                    break;
                case "Image":
                    try
                    {
                        
                    }
                    catch (Exception)
                    {
                        throw;
                    }
                    break;
            }
        }
        
        /// <summary>
        /// Maps the layout's barcode name to the printer's name, e.g. CODE128 to "128" and EAN13 to
        /// "EAN13"; unlisted names return "".
        /// </summary>
        private static string GetBarcodeType(string Barcode)
        {
            string printerType = "";
            // Matching is exact and case-sensitive, so "code128" falls through and yields "",
            // leaving the type field of the BARCODE line empty.
            switch (Barcode)
            {
                case "CODE128":
                    printerType = "128";
                    break;
                case "CODE93":
                    printerType = "93";
                    break;
                case "CODE39":
                    printerType = "39";
                    break;
                case "EAN13":
                    printerType = "EAN13";
                    break;
                case "EAN8":
                    printerType = "EAN8";
                    break;
                case "UPCA":
                    printerType = "UPCA";
                    break;
                case "UPCE":
                    printerType = "UPCE";
                    break;

            }
            return printerType;
        }
    }
}
