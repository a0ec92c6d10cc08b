/*
 * Converts a saved label layout in XML into a UTF-8 text file of printer commands such as SIZE,
 * GAP, CLS, BOLD, TEXT, BARCODE, QRCODE, BAR and BOX. TXT reads the layout's picture area to write
 * the page header and to fill the static XMax, YMax and Rotate fields. It then hands each
 * DrawObject node to WriteTxt, which switches on the object's Type and writes one or more command
 * lines. Those lines get their positions from TransformCoordinates, which reads the static fields,
 * so TXT must set them before any object is written. The static Bold field keeps the last BOLD
 * state written, across objects and across calls, so that ISBold can leave out repeated BOLD
 * commands.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using NorviTra.Properties;
using System.Xml;

namespace NorviTra.Hepler
{
    class ConvertTOTSPL
    {
        /// <summary>
        /// Rotation angle for the current conversion. TXT sets it and TransformCoordinates reads
        /// it. Only 90 and 270 move coordinates.
        /// </summary>
        static int Rotate = 0;
        /// <summary>
        /// Picture area width and height from the last layout that had a PictureArea node. A layout
        /// without that node keeps the values from the previous conversion.
        /// </summary>
        static int XMax = 0;
        static int YMax = 0;
        /// <summary>
        /// Bold state last written to an output file. It is not reset when TXT starts, so the
        /// header BOLD line of a conversion reflects the state left by the previous one.
        /// </summary>
        static bool Bold = false;

        /// <summary>
        /// 设置打印机编码方式为UFT8
        /// </summary>
        /// <param name="path"></param>
        /// <param name="rotate"></param>
        /// <returns></returns>
        public static bool TXT(string path, int rotate)
        {
            // Returns true only when every DrawObject was written. Any exception, including a
            // missing source file or a missing ObjectList node, is caught below and becomes false.
            // A failure after the output file is created leaves the lines already written in it.
            try
            {
                Rotate = rotate;
                // The XML layout is read from the temp folder under the file name of path with
                // ".fmt" replaced by the configured suffix. Commands are written to the same
                // folder under the original name. For example, "dir\label.fmt" with suffix S reads
                // temp\label + S and writes temp\label.fmt.
                string soure = System.Windows.Forms.Application.StartupPath + "\\temp\\" + Path.GetFileName(path.Replace(".fmt", MultiLingual.Default.Suffix));
                path = System.Windows.Forms.Application.StartupPath + "\\temp\\" + Path.GetFileName(path);
                using (Stream sr = new FileStream(soure, FileMode.Open, FileAccess.Read))
                {
                    if (File.Exists(path))
                    {
                        File.Delete(path);
                    }
                    FileStream fs = new FileStream(path, FileMode.Create, FileAccess.Write);
                    StreamWriter sw = new StreamWriter(fs, Encoding.GetEncoding("UTF-8"));
                    XmlDocument xmldoc = new XmlDocument();
                    xmldoc.Load(sr);
                    XmlElement xmlRoot = xmldoc.DocumentElement;
                    // PictureArea is optional. Without it no SIZE, GAP, CLS or header BOLD line is
                    // written, and XMax and YMax keep their earlier values.
                    XmlNode nPictureArea = xmlRoot.SelectSingleNode(string.Format("./{0}", "PictureArea"));
                    if (nPictureArea != null)
                    {
                        Size tAreaSize = XmlDocumentHelper.ReadSize4Xml(nPictureArea, "AreaSize");
                        XMax = tAreaSize.Width;
                        YMax = tAreaSize.Height;

                        // The area size is divided by 8 with integer division, so 400 by 242
                        // becomes "SIZE 50mm,30mm" and the remainders are dropped.
                        sw.WriteLine("SIZE {0}mm,{1}mm", tAreaSize.Width / 8, tAreaSize.Height / 8);
                        // The embedded "\r\n\n" ends the GAP line and adds an empty line before
                        // CLS. WriteLine then ends the CLS line.
                        sw.WriteLine("GAP 2 mm, 0 mm\r\n\nCLS");
                        sw.WriteLine("BOLD {0}", Convert.ToInt32(Bold));

                    }

                    // If ObjectList is absent, nObject is null and the next line throws, which the
                    // outer catch turns into false.
                    XmlNode nObject = xmlRoot.SelectSingleNode(string.Format("./{0}", "ObjectList"));
                    XmlNodeList nTypeList = nObject.SelectNodes(string.Format("./{0}", "DrawObject"));
                    foreach (XmlNode nItem in nTypeList)
                    {
                        try
                        {
                            // A DrawObject without a Type child throws here. The inner catch
                            // closes the writer and rethrows, so the outer catch returns false.
                            XmlNode nType = nItem.SelectSingleNode(string.Format("./{0}", "Type"));
                            string DrawType = nType.InnerText;
                            // Objects are written in document order. The loop stops at the first
                            // object WriteTxt rejects, closing both streams and keeping the lines
                            // written so far.
                            if (!WriteTxt(DrawType, nItem, sw))
                            {
                                sw.Close();
                                fs.Close();
                                return false;
                            }

                        }
                        catch (Exception)
                        {
                            // Closing the StreamWriter flushes the buffered commands and closes
                            // the underlying FileStream before the exception moves on to the outer
                            // catch.
                            sw.Close();
                            throw;
                        }

                    }
                    // Closing the writer flushes buffered output. The using block then releases
                    // the source stream.
                    sw.Close();
                    fs.Close();
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;

        }
        /// <summary>
        /// 选择不同类型的对象
        /// </summary>
        /// <param name="type"></param>
        /// <param name="node"></param>
        /// <param name="sw"></param>
        /// <returns></returns>
        private static bool WriteTxt(string type, XmlNode node, StreamWriter sw)
        {
            // Turns one DrawObject node into command lines on sw, chosen by type. It returns false
            // when any read or parse fails, and lines already written for that object stay in the
            // file. Unknown types write nothing and return true.
            try
            {


                #region 变量
                string Key = "";
                string Data = "";
                string ColumnName = "";
                int Value_Width = 0;
                int Value_Height = 0;
                int angle = 0;
                Font Value_Font = null;
                #endregion



                // A missing or unreadable Key does not stop the object: the failure is swallowed
                // and Key stays empty.
                try
                {
                    Key = XmlDocumentHelper.ReadXmlElement(node, "Key");
                }
                catch
                {

                }

                // StartX and StartY are required for every type, even types that write nothing. A
                // parse failure here fails the whole object.
                int StartX = int.Parse(XmlDocumentHelper.ReadXmlElement(node, "StartX"));
                int StartY = int.Parse(XmlDocumentHelper.ReadXmlElement(node, "StartY"));
                // p1 is the anchor used by the text, barcode, QR and rectangle branches. The line
                // branches and the multi-line text loop compute it again.
                Point p1 = TransformCoordinates(StartX, StartY, Rotate);



                #region 选择对象

                switch (type)
                {
                    case "WinText":
                        {
                            #region  读取文本信息

                            angle = int.Parse(XmlDocumentHelper.ReadXmlElement(node, "AngleRound"));

                            Data = XmlDocumentHelper.ReadXmlElement(node, "Data");

                            ColumnName = XmlDocumentHelper.ReadXmlElement(node, "ColumnName");
                            // A non-empty ColumnName replaces the literal text with a
                            // "{$ColumnName}" placeholder, so the column name, not Data, goes into
                            // the command.
                            if (ColumnName != "")
                            {
                                Data = @"{$" + ColumnName + "}";
                            }
                            #endregion  读取文本信息

                            #region 文本打印布局整个打印机层面文本对象的打印
                            Value_Font = XmlDocumentHelper.ReadFont2Xml(node, "Font");
                            // Font size in points becomes pixels at 96 per inch. For example, 9 pt
                            // gives 9 / 72 * 96 = 12. The cast truncates, so 10 pt gives 13.
                            int fondsize_ = (int)(Value_Font.Size / 72 * 96);
                            string datasource = XmlDocumentHelper.ReadXmlElement(node, "DataSourceType");
                            // This is a horizontal nudge added to X. The size over ten is rounded
                            // to two decimals, truncated by the cast, and then increased by one,
                            // so 9 pt gives 1 and 12 pt gives 2.
                            int wbold = (int)Math.Round(Value_Font.Size / 10.0f, 2) + 1;
                            // DataSourceType "2" writes a single TEXT line holding a time
                            // expression. Any other value prints Data line by line.
                            if (datasource == "2")
                            {
                                //时间
                                string MigrationTime = XmlDocumentHelper.ReadXmlElement(node, "MigrationTime");
                                string DataFormat = XmlDocumentHelper.ReadXmlElement(node, "DataFormat");
                                // With MigrationTime M and DataFormat F this yields "{$TIME M F}".
                                // Any ColumnName placeholder set above is overwritten.
                                Data = string.Format("{0}{1}TIME {2} {3}{4}", new object[] { "{", "$", MigrationTime, DataFormat, "}" });
                                ISBold(sw, Value_Font.Bold);
                                // The TEXT arguments are anchor X plus the nudge, anchor Y, the
                                // font file from GetFonts, the angle, the pixel size given twice,
                                // and the content.
                                sw.WriteLine("TEXT {0},{1},\"{2}\",{3},{4},{5},\"{6}\"",
                                            p1.X + wbold,
                                            p1.Y,
                                            GetFonts(Value_Font.Name),
                                            angle, fondsize_, fondsize_,
                                            Data);
                            }
                            else
                            {
                                //文本 //默认一行与换行
                                string[] text = Data.Split(new string[] { "\n" }, StringSplitOptions.None);

                                // Data is split on "\n" only, so a line ending in "\r\n" keeps its
                                // trailing "\r" in the printed content. An empty Data still yields
                                // one empty TEXT line.
                                int lineOffset = 0;
                                //行间距
                                int SPaging = int.Parse(XmlDocumentHelper.ReadXmlElement(node, "RowSpacing1"));
                                // RowSpacing1 must parse as an integer or the object fails. Each
                                // line is placed from StartY on its own and then transformed.
                                for (int f = 0; f < text.Length; f++)
                                {
                                    // Spacing codes 0 to 4 scale the font height by 0.904, 0.98,
                                    // 1, 1.5 and 2; any other code leaves lineOffset unchanged at
                                    // 0, which stacks every line at the start point. Example:
                                    // height 20 with code 3 puts line 2 at 2 * 30 = 60 below the
                                    // start.
                                    switch (SPaging)
                                    {
                                        case 0:
                                            lineOffset = f * (int)(Value_Font.Height * 0.904f);
                                            break;
                                        case 1:
                                            lineOffset = f * (int)(Value_Font.Height * 0.98f);
                                            break;
                                        case 2:
                                            lineOffset = f * Value_Font.Height;
                                            break;
                                        case 3:
                                            lineOffset = f * (int)(Value_Font.Height * 1.5f);
                                            break;
                                        case 4:
                                            lineOffset = f * (int)(Value_Font.Height * 2.0f);
                                            break;
                                    }


                                    // The offset is added to the untransformed StartY, so under 90
                                    // or 270 the shift happens in layout coordinates before
                                    // TransformCoordinates moves the point.
                                    p1 = TransformCoordinates(StartX, StartY + lineOffset, Rotate);

                                    // ISBold runs for every line, but it writes BOLD only when the
                                    // font's bold state differs from the cache, so only the first
                                    // line can trigger it.
                                    ISBold(sw, Value_Font.Bold);
                                    sw.WriteLine("TEXT {0},{1},\"{2}\",{3},{4},{5},\"{6}\"",
                                                p1.X + wbold,
                                                p1.Y,
                                                GetFonts(Value_Font.Name),
                                            angle, fondsize_, fondsize_,
                                            text[f]);
                                }

                            }
                            #endregion  文本打印布局整个打印机层面文本对象的打印


                        }
                        break;
                    case "GeneralBarcode":
                        {

                            #region  读取一维码信息
                            string kind = XmlDocumentHelper.ReadXmlElement(node, "BarcodeType");
                            // Height and Width are the object's box size. Width is not used at
                            // angle 0, and it serves as the bar height or anchor offset at the
                            // other angles.
                            Value_Height = int.Parse(XmlDocumentHelper.ReadXmlElement(node, "Height"));//高度 像素
                            Value_Width = int.Parse(XmlDocumentHelper.ReadXmlElement(node, "Width"));//宽度 像素
                            // HasLabel must be text that Convert.ToBoolean accepts, such as "True"
                            // or "False" in any case. It becomes 1 or 0, and other text throws and
                            // fails the object.
                            int HasLabel = System.Convert.ToInt16(System.Convert.ToBoolean(XmlDocumentHelper.ReadXmlElement(node, "HasLabel")));
                            angle = int.Parse(XmlDocumentHelper.ReadXmlElement(node, "AngleRound"));
                            Data = XmlDocumentHelper.ReadXmlElement(node, "Data");
                            Value_Font = XmlDocumentHelper.ReadFont2Xml(node, "Font");
                            ColumnName = XmlDocumentHelper.ReadXmlElement(node, "ColumnName");
                            if (ColumnName != "")
                            {
                                Data = @"{$" + ColumnName + "}";
                            }
                            #endregion  读取一维码信息

                            #region 整个打印机内核层面一维码对象的打印
                            // Zoom is divided by 3 with integer division and used as both the
                            // narrow and the wide bar width. For example, Zoom 6 gives 2 and Zoom
                            // 2 gives 0.
                            int barWidth = System.Convert.ToInt16(XmlDocumentHelper.ReadXmlElement(node, "Zoom")) / 3;
                            // Unknown barcode names fall back to "128" inside GetBarcodeType.
                            string bartype = GetBarcodeType(XmlDocumentHelper.ReadXmlElement(node, "BarcodeType"));
                            int fondsize = (int)(Value_Font.Size / 72 * 96);
                            int barHeight = 0;
                            // Only 0, 90, 180 and 270 are handled. Any other angle writes no
                            // barcode, yet the object still counts as written.
                            switch (angle)
                            {
                                case 0:
                                    {
                                        // With a label, the font height is taken off the bar
                                        // height and the fifth argument is 2. For example, Height
                                        // 100 with a font Height of 20 gives bars 80 high. Without
                                        // a label, the full Height is used with 0.
                                        barHeight = Value_Height - Value_Font.Height;
                                        if (HasLabel != 0)
                                        {
                                            // Only this labelled 0-degree branch updates the bold
                                            // state. The other barcode branches leave the current
                                            // BOLD setting as it is.
                                            ISBold(sw, Value_Font.Bold);
                                            // The BARCODE arguments are the anchor, type, height,
                                            // label flag and rotation, then barWidth as both the
                                            // narrow and the wide width, then the content.
                                            sw.WriteLine("BARCODE {0},{1},\"{2}\",{3},{4},{5},{6},{7},\"{8}\"", p1.X, p1.Y, bartype, barHeight, 2, angle, barWidth, barWidth, Data);
                                        }
                                        else

                                            sw.WriteLine("BARCODE {0},{1},\"{2}\",{3},{4},{5},{6},{7},\"{8}\"", p1.X, p1.Y, bartype, Value_Height, 0, angle, barWidth, barWidth, Data);



                                        break;
                                    }
                                case 90:
                                    {
                                        // At 90 degrees the box Width takes the place of Height
                                        // for the bars, and the anchor moves right by Width.
                                        barHeight = Value_Width - Value_Font.Height;
                                        if (HasLabel != 0)
                                        {
                                            sw.WriteLine("BARCODE {0},{1},\"{2}\",{3},{4},{5},{6},{7},\"{8}\"", p1.X + Value_Width, p1.Y, bartype, barHeight, 2, angle, barWidth, barWidth, Data);
                                        }
                                        else

                                            sw.WriteLine("BARCODE {0},{1},\"{2}\",{3},{4},{5},{6},{7},\"{8}\"", p1.X + Value_Width, p1.Y, bartype, Value_Width, 0, angle, barWidth, barWidth, Data);

                                        break;
                                    }

                                case 180:
                                    {
                                        // At 180 degrees the anchor moves to the opposite corner
                                        // of the box: right by Width and down by Height.
                                        barHeight = Value_Height - Value_Font.Height;
                                        if (HasLabel != 0)
                                        {
                                            sw.WriteLine("BARCODE {0},{1},\"{2}\",{3},{4},{5},{6},{7},\"{8}\"", p1.X + Value_Width, p1.Y + Value_Height, bartype, barHeight, 2, angle, barWidth, barWidth, Data);
                                        }
                                        else

                                            sw.WriteLine("BARCODE {0},{1},\"{2}\",{3},{4},{5},{6},{7},\"{8}\"", p1.X + Value_Width, p1.Y + Value_Height, bartype, Value_Height, 0, angle, barWidth, barWidth, Data);

                                        break;
                                    }

                                case 270:
                                    {
                                        // At 270 degrees the anchor moves down by Height, while
                                        // the bar height again comes from Width.
                                        barHeight = Value_Width - Value_Font.Height;
                                        if (HasLabel != 0)
                                        {
                                            sw.WriteLine("BARCODE {0},{1},\"{2}\",{3},{4},{5},{6},{7},\"{8}\"", p1.X, p1.Y + Value_Height, bartype, barHeight, 2, angle, barWidth, barWidth, Data);
                                        }
                                        else

                                            sw.WriteLine("BARCODE {0},{1},\"{2}\",{3},{4},{5},{6},{7},\"{8}\"", p1.X, p1.Y + Value_Height, bartype, Value_Width, 0, angle, barWidth, barWidth, Data);


                                        break;
                                    }

                            }
                            #endregion 整个打印机内核层面一维码对象的打印

                        }
                        break;
                    case "QRCode":
                        {

                            #region 读取二维码信息
                            string kind = XmlDocumentHelper.ReadXmlElement(node, "Type");

                            Data = XmlDocumentHelper.ReadXmlElement(node, "Data");

                            ColumnName = XmlDocumentHelper.ReadXmlElement(node, "ColumnName");
                            if (ColumnName != "")
                            {
                                Data = @"{$" + ColumnName + "}";
                            }
                            #endregion 读取二维码信息

                            // Zoom minus one becomes the size argument, so Zoom 4 gives 3. The
                            // other arguments ("L", "A", "0", "M2", "S7") are the same for every
                            // QR object, and the node's AngleRound is not read.
                            int Magnification = System.Convert.ToInt16(XmlDocumentHelper.ReadXmlElement(node, "Zoom")) - 1;
                            sw.WriteLine("QRCODE {0},{1},{2},{3},{4},{5},{6},{7},\"{8}\"",
                                                  p1.X,
                                                   p1.Y,
                                                  "L",
                                                    Magnification,
                                                  "A", "0", "M2", "S7", Data);





                        }
                        break;
                    case "LineVertical":
                        // EndY must parse as an integer. PenWidth is copied into the command
                        // verbatim as the bar width.
                        int y2 = int.Parse(XmlDocumentHelper.ReadXmlElement(node, "EndY"));
                        string width = XmlDocumentHelper.ReadXmlElement(node, "PenWidth");
                        // The bar starts at the smaller of the two Y values, and its height is the
                        // absolute difference. For example, StartY 50 and EndY 20 place it at y 20
                        // with height 30. Equal ends give height 0.
                        string height = Math.Abs((y2 - StartY)).ToString();
                        if (y2 > StartY)
                        {
                            p1 = TransformCoordinates(StartX, StartY, Rotate);
                        }
                        else
                        {
                            p1 = TransformCoordinates(StartX, y2, Rotate);
                        }
                        sw.WriteLine("BAR {0},{1},{2},{3}",
                                  p1.X,
                                   p1.Y,
                                  width,
                                   height);
                        break;
                    case "LineHorizontal":
                        // This mirrors the vertical case. The bar starts at the smaller X and its
                        // width is the distance between the ends, so StartX 110 and EndX 10 give x
                        // 10 and width 100. PenWidth becomes the height.
                        int x2 = int.Parse(XmlDocumentHelper.ReadXmlElement(node, "EndX"));

                        string width1 = Math.Abs(x2 - StartX).ToString();


                        string height1 = XmlDocumentHelper.ReadXmlElement(node, "PenWidth");
                        if (x2 > StartX)
                        {
                            p1 = TransformCoordinates(StartX, StartY, Rotate);
                        }
                        else
                        {
                            p1 = TransformCoordinates(x2, StartY, Rotate);
                        }
                        sw.WriteLine("BAR {0},{1},{2},{3}",
                                  p1.X,
                                   p1.Y,
                                  width1,
                                   height1);

                        break;
                    case "Rectangle":
                        {
                            Value_Width = int.Parse(XmlDocumentHelper.ReadXmlElement(node, "Width"));
                            Value_Height = int.Parse(XmlDocumentHelper.ReadXmlElement(node, "Height"));
                            // The opposite corner is computed from Width and Height. For example,
                            // start (10, 20) with size 100 by 50 gives (110, 70).
                            int EndX = StartX + Value_Width;
                            int EndY = StartY + Value_Height;
                            string penWidth = XmlDocumentHelper.ReadXmlElement(node, "PenWidth");
                            // Both corners pass through the same transform, which shifts them
                            // equally, so the box keeps its size under rotation.
                            Point p2 = TransformCoordinates(EndX, EndY, Rotate);


                            sw.WriteLine("BOX {0},{1},{2},{3},{4},0", p1.X, p1.Y, p2.X, p2.Y, penWidth);


                        }
                        break;
                    // Types not listed here produce no output but still return true, so the
                    // conversion continues with the next object.
                    default:
                        {
                        }
                        break;

                }
                #endregion 选择对象


            }
            catch (Exception)
            {

                // Any exception, such as a missing element or a non-numeric value, fails this
                // object. TXT then closes the file and returns false.
                return false;
            }



            return true;
        }
        /// <summary>
        /// 判断是否加粗
        /// </summary>
        /// <param name="sw"></param>
        /// <param name="bold"></param>
        private static void ISBold(StreamWriter sw, bool bold)
        {
            // BOLD is written only on a change, and the static cache is updated with it, so a run
            // of bold text objects produces a single "BOLD 1" line.
            if (Bold != bold)
            {
                sw.WriteLine("BOLD {0}", Convert.ToInt32(bold));
                Bold = bold;
            }
        }
        /// <summary>
        /// 获取字符串的长度（像素）
        /// </summary>
        /// <param name="text">字符串</param>
        /// <param name="font">字体</param>
        /// <returns></returns>
        private static int MeasureTextWidth(string text, Font font)
        {
            // Measures the text with GDI+ on a 100 by 100 bitmap made from a PictureBox's
            // graphics, then adds 20 pixels and truncates. For example, a measured 80.6 returns
            // 100.
            PictureBox pic = new PictureBox();
            Image img = new Bitmap(100, 100, pic.CreateGraphics());
            Graphics g = Graphics.FromImage(img);
            return (int)(g.MeasureString(text, font).Width + 20);
        }
        /// <summary>
        /// 返回打印机内核识别的条码类型
        /// </summary>
        /// <param name="barcode"></param>
        /// <returns></returns>
        private static string GetBarcodeType(string barcode)
        {
            // Maps layout barcode names to printer type strings by exact, case-sensitive match.
            // The two CODE names become "128" and "39", and unrecognised or empty names also give
            // "128".
            string text = "";
            switch (barcode)
            {
                case "CODE128":
                    text = "128";
                    break;
                case "CODE39":
                    text = "39";
                    break;
                case "EAN13":
                    text = "EAN13";
                    break;
                case "EAN8":
                    text = "EAN8";
                    break;
                case "UPCA":
                    text = "UPCA";
                    break;
                case "UPCE":
                    text = "UPCE";
                    break;
                default:
                    text = "128";
                    break;
            }
            return text;
        }
        /// <summary>
        /// 根据字体名称获取打印机内核认识的字体名称
        /// </summary>
        /// <param name="fonts"></param>
        /// <returns></returns>
        private static string GetFonts(string fonts)
        {
            // Maps a font family name to a TrueType file name by exact, case-sensitive match on
            // the family name.
            string str = "";
            switch (fonts)
            {
                case "宋体":
                    str = "simsun.ttf";
                    break;
                case "楷体":
                    str = "simkai.ttf";
                    break;
                case "华文宋体":
                    str = "STSONG.TTF";
                    break;
                case "幼圆":
                    str = "SIMYOU.TTF";
                    break;
                case "隶书":
                    str = "SIMLI.TTF";
                    break;
                case "华文隶书":
                    str = "STLITI.TTF";
                    break;
                case "华文楷体":
                    str = "STKAITI.TTF";
                    break;
                case "华文琥珀":
                    str = "STHUPO.TTF";
                    break;
                case "华文新魏":
                    str = "STXINWEI.TTF";
                    break;
                case "华文行楷":
                    str = "STXINGKA.TTF";
                    break;
                case "华文仿宋":
                    str = "STFANGSO.TTF";
                    break;
                case "华文细黑":
                    str = "STXIHEI.TTF";
                    break;
                case "华文彩云":
                    str = "STCAIYUN.TTF";
                    break;
                case "华文中宋":
                    str = "STZHONGS.TTF";
                    break;
                case "黑体":
                    str = "simhei.ttf";
                    break;
                case "仿宋":
                    str = "simfang.ttf";
                    break;
                case "方正姚体":
                    str = "FZYTK.TTF";
                    break;
                case "方正舒体":
                    str = "FZSTK.TTF";
                    break;
                case "Wingdings 3":
                    str = "WINGDNG3.TTF";
                    break;
                case "Wingdings 2":
                    str = "WINGDNG2.TTF";
                    break;
                case "Wingdings 1":
                    str = "wingding.TTF";
                    break;
                case "Webdings":
                    str = "webdings.ttf";
                    break;
                case "等线":
                    str = "DENG.TTF";
                    break;
                case "Symbol":
                    str = "symbol.ttf";
                    break;
                case "SimSun-ExtB":
                    str = "simsunb.ttf";
                    break;
                case "Segoe UI Symbol":
                    str = "seguisym.ttf";
                    break;
                case "Roboto":
                    str = "RobotoCondensed.ttf";
                    break;
                case "Roboto Slab":
                    str = "RobotoSlab-Regular.ttf";
                    break;
                case "MT Extra":
                    str = "mtextra.ttf";
                    break;
                case "Poiret One":
                    str = "PoiretOne-Regular.ttf";
                    break;
                    
                case "Nirmala UI":
                    str = "NIRMALA.TTF";
                    break;
                case "MS Reference Specialty":
                    str = "REFSPCL.TTF";
                    break;
                case "Open Sans":
                    str = "OpenSans-Regular.ttf";
                    break;
                case "MS Outlook":
                    str = "OUTLOOK.TTF";
                    break;


                case "Raleway":
                    str = "Raleway-Regular.ttf";
                    break;
                case "Lobster":
                    str = "Lobster-Regular.ttf";
                    break;                
                case "Georgia":
                    str = "georgia.ttf";
                    break;
                case "Indie Flower":
                    str = "IndieFlower.ttf";
                    break;                
                case "Gadugi":
                    str = "GADUGI.TTF";
                    break;
                case "Droid Serif":
                    str = "DroidSerif.ttf";
                    break;                
                case "Consolas":
                    str = "consola.ttf";
                    break;
                case "Calibri":
                    str = "calibri.ttf";
                    break;


                case "Bookshelf Symbol 7":
                    str = "BSSYM7.TTF";
                    break;
                case "Arvo":
                    str = "Arvo-Regular.ttf";
                    break;

                case "TRUE":
                    str = "true____.ttf";
                    break;
                case "Verdana":
                    str = "verdana.ttf";
                    break;
                case "NGXC":
                    str = "ngxc____.ttf";
                    break;
                case "NGCB":
                    str = "ngcb____.ttf";
                    break;
                case "NGC":
                    str = "ngc_____.ttf";
                    break;
                case "NGB":
                    str = "ngb_____.ttf";
                    break;
                case "NG":
                    str = "ng______.ttf";
                    break;

                case "Arabic":
                    str = "ng___arabic_____.ttf";
                    break;




                // Unlisted families fall back to the name plus ".ttf", so "Arial" gives
                // "Arial.ttf" and an empty name gives ".ttf". Case and spaces pass straight into
                // the file name.
                default:
                    str = fonts + ".ttf";
                    break;



            }
            return str;
        }
        /// <summary>
        /// 根据旋转角度转换坐标
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="rotate"></param>
        /// <returns></returns>
        private static Point TransformCoordinates(int x, int y, int rotate)
        {
            // Shifts a layout point for page rotation using the picture area TXT recorded. At 90
            // the difference YMax − XMax is added to y, and at 270 it is subtracted from x. For
            // example, XMax 400 and YMax 600 at 90 turn (10, 20) into (10, 220). Every other
            // angle, including 180, returns the point unchanged.
            if (90 == rotate)
            {
                y += YMax - XMax;
            }
            else if (270 == rotate)
            {
                x -= YMax - XMax;
            }
            return new Point(x, y);
        }
        /// <summary>
        /// 转换为UTF8字符串
        /// </summary>
        /// <param name="unicodeString"></param>
        /// <returns></returns>
        public static string Get_uft8(string unicodeString)
        {
            // Round-trips the string through UTF-8 bytes, so well-formed text comes back equal. An
            // unpaired surrogate becomes U+FFFD under UTF8Encoding's default replacement fallback,
            // and null makes GetBytes throw.
            UTF8Encoding utf8 = new UTF8Encoding();
            byte[] encodedBytes = utf8.GetBytes(unicodeString);
            return utf8.GetString(encodedBytes);
        }
    }
}
