/*
 * Turns stored element attributes into barcodes, QR codes and text drawn on a Graphics surface.
 * Each Draw method walks a dictionary of entries, where each entry maps attribute names to values.
 * It parses those values (fonts through GetFont, symbologies through GetBarcodeType), shifts the
 * start coordinates by the caller's point, and hands the entry whose Id matches to its drawing
 * object. GetData resolves a bracketed column reference against per-page row data. The public
 * static temp fields are process-wide state that these methods overwrite as they run.
 */
using BarcodeLib;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml;

namespace DrawToolLib.Hepler
{
    public class TallenixHelper
    {
        /// <summary>
        /// Static, so it holds the last Id read by DrawQRCode, DrawWinTexte or DrawTimeTexte across
        /// all calls and threads.
        /// </summary>
        public static string tempid = "";
        public static string tempdata = "";
        public static Font tempfont = new Font("宋体", 20f);
        public static int tempheight = 0;
        public static int tempwidth = 0;
        public static TYPE temptype = TYPE.CODE128;
        public static int tempzoom = 0;// 固定条码大小  默认0
        public static bool tempHasLabel = true;// 是否显示内容;
        public static int tempStartX = 0;
        public static int tempStartY = 0;
        public static int angleRound = 0;
        public static int displaPosition = 0;
        /// <summary>
        /// These QR settings, together with tempdata, tempzoom, tempStartX and tempStartY, are
        /// written by DrawQRCode and keep their values between calls.
        /// </summary>
        private static string tempQRCodeType = "";// 二维码类型
        private static string tempECLevel = null;
        private static int tempQRCodeHeight = 0;// 二维码高度
        private static int tempQRCodeWidth = 0;// 二维码宽度
        public static string tempRowSpacing = "";//行间距
        /// <summary>
        /// 将条码类型转换
        /// </summary>
        /// <param name="type">条码类型</param>
        /// <returns></returns>
        public static TYPE GetBarcodeType(String type)
        {
            switch (type)
            {
                case "CODE128": return TYPE.CODE128;
                case "UPCA": return TYPE.UPCA;
                case "UPCE": return TYPE.UPCE;
                case "UPC_SUPPLEMENTAL_2DIGIT": return TYPE.UPC_SUPPLEMENTAL_2DIGIT;
                case "UPC_SUPPLEMENTAL_5DIGIT": return TYPE.UPC_SUPPLEMENTAL_5DIGIT;
                case "EAN13": return TYPE.EAN13;
                case "JAN13": return TYPE.JAN13;
                case "EAN8": return TYPE.EAN8;
                case "ITF14": return TYPE.ITF14;
                case "Interleaved2of5": return TYPE.Interleaved2of5;
                case "Standard2of5": return TYPE.Standard2of5;
                case "Codabar": return TYPE.Codabar;
                case "PostNet": return TYPE.PostNet;
                case "BOOKLAND": return TYPE.BOOKLAND;
                case "CODE11": return TYPE.CODE11;
                case "CODE39": return TYPE.CODE39;
                case "CODE39Extended": return TYPE.CODE39Extended;
                case "CODE39_Mod43": return TYPE.CODE39_Mod43;
                case "CODE93": return TYPE.CODE93;
                case "CODE128A": return TYPE.CODE128A;
                case "CODE128B": return TYPE.CODE128B;
                case "CODE128C": return TYPE.CODE128C;
                case "LOGMARS": return TYPE.LOGMARS;
                case "MSI_Mod10": return TYPE.MSI_Mod10;
                case "TELEPEN": return TYPE.TELEPEN;
                case "FIM": return TYPE.FIM;
                case "PHARMACODE": return TYPE.PHARMACODE;
                case "MSI_2Mod10": return TYPE.MSI_2Mod10;
                case "MSI_Mod11": return TYPE.MSI_Mod11;
                case "MSI_Mod11_Mod10": return TYPE.MSI_Mod11_Mod10;
                case "Modified_Plessey": return TYPE.Modified_Plessey;
                case "Industrial2of5": return TYPE.Industrial2of5;
                case "USD8": return TYPE.USD8;
                case "UCC12": return TYPE.UCC12;
                case "UCC13": return TYPE.UCC13;
                case "UNSPECIFIED": return TYPE.UNSPECIFIED;
                case "GS1_128": return TYPE.GS1_128;
                default: return TYPE.CODE128;
            }
        }

        ///<summary>
        /// 根据XML内容创建字体
        ///</summary>
        ///<param name="strfont">字体的XML格式内容</param>
        public static Font GetFont(string strfont)
        {
            XmlDocument xml = new XmlDocument();
            xml.LoadXml(strfont);
            XmlNode fontNode = xml.SelectSingleNode(string.Format("./{0}", "Font"));
            string familyName = fontNode.Attributes["FontFamily"].Value;
            float size = float.Parse(fontNode.Attributes["FontSize"].Value);
            string styleText = fontNode.Attributes["FontStyle"].Value;
            FontStyle style = (FontStyle)Enum.Parse(typeof(FontStyle), styleText);
            return new Font(new FontFamily(familyName), size, style);
        }

        /// <summary>
        /// A value counts as a reference if it contains both "[" and "]" anywhere. All brackets are
        /// stripped, so "a[b]c" looks up "abc". The rest is matched against the columns of the page
        /// whose key equals PreviewPageNumber. Example: "[Qty]" with page 1 holding Qty = "5"
        /// returns "5" for page 1. With no brackets, or no matching page or column, the input comes
        /// back unchanged, brackets included.
        /// </summary>
        public static string GetData(string data, Dictionary<int, Dictionary<string, string>> dic, int PreviewPageNumber)
        {
            if (data.Contains("[") && data.Contains("]"))
            {
                foreach (var item in dic)
                {
                    if (item.Key == PreviewPageNumber)
                    {
                        foreach (var column in item.Value)
                        {
                            if (column.Key == data.Replace("[", "").Replace("]", ""))
                            {
                                return column.Value;
                            }
                        }
                    }
                }
            }
            return data;
        }

        /// <summary>
        /// Each entry of dicprt holds one element's attributes. A fresh attribute set is built per
        /// entry and drawn once all its keys are read, if its Id matches. Returns false when no
        /// entry has the id.
        /// </summary>
        public static bool DrawBarCode(Dictionary<int, Dictionary<string, object>> dicprt, DrawGeneralBarcode Barcode, Graphics g, string data, string id, Point point)
        {
            // Entries are tried in enumeration order and the first whose Id matches is drawn;
            // later entries are neither parsed nor drawn.
            foreach (KeyValuePair<int, Dictionary<string, object>> entry in dicprt)
            {
                Dictionary<string, object> dic = entry.Value;
                // A new Attribute per entry keeps values from carrying over between entries; keys
                // an entry lacks keep the Attribute's own defaults.
                AttributeHepler.Attribute attr = new AttributeHepler.Attribute();
                foreach (KeyValuePair<string, object> item in dic)
                {
                    switch (item.Key)
                    {
                        case "Id":
                            attr.Id = item.Value.ToString();
                            break;
                        case "Data":
                            // A non-null data argument replaces the stored text, but only for an
                            // entry that has a Data key.
                            attr.Data = data == null ? item.Value.ToString() : data;
                            break;
                        case "Font":
                            attr.Font = GetFont(item.Value.ToString());
                            break;
                        case "Width":
                            // Values are parsed from their string form before the Id is compared,
                            // so a non-integer text throws FormatException and aborts the whole
                            // call, even for an entry that would not match.
                            attr.Width = int.Parse(item.Value.ToString());
                            break;
                        case "Height":
                            attr.Height = int.Parse(item.Value.ToString());
                            break;
                        case "BarcodeType":
                            attr.Type = TallenixHelper.GetBarcodeType(item.Value.ToString());
                            break;
                        case "Zoom":
                            attr.Zoom = int.Parse(item.Value.ToString());
                            break;
                        case "HasLabel":
                            attr.HasLabel = bool.Parse(item.Value.ToString());
                            break;
                        case "StartX":
                            // Stored coordinates are relative; e.g. StartX 10 with point.X 100
                            // gives 110.
                            attr.StartX = int.Parse(item.Value.ToString()) + point.X;
                            break;
                        case "StartY":
                            attr.StartY = int.Parse(item.Value.ToString()) + point.Y;
                            break;
                        case "AngleRound":
                            attr.AngleRound = int.Parse(item.Value.ToString());
                            break;
                        case "DisplaPosition":
                            attr.DisplaPosition = int.Parse(item.Value.ToString());
                            break;
                    }
                }
                // Compared only after all keys are read, so the order of keys inside an entry does
                // not matter here.
                if (attr.Id == id)
                {
                    Barcode.NorviTraGenerateImage(attr, g);
                    return true;
                }
            }
            return false;
        }

        public static bool DrawQRCode(Dictionary<int, Dictionary<string, object>> dicprt, DrawQRCode QRCode, Graphics g, string data, string id, Point point)
        {
            foreach (KeyValuePair<int, Dictionary<string, object>> entry in dicprt)
            {
                Dictionary<string, object> dic = entry.Value;
                // Unlike the other Draw methods, values go into the static fields and drawing
                // happens the moment the Id key matches. Only keys enumerated before Id in this
                // entry are fresh. Any setting not yet reached keeps what an earlier entry or an
                // earlier call left, and keys after Id are never read for the matching entry.
                foreach (KeyValuePair<string, object> item in dic)
                {
                    switch (item.Key)
                    {
                        case "Id":
                            // Overwritten for each entry scanned, so after a miss it holds the
                            // last entry's Id.
                            tempid = (item.Value.ToString());
                            if (tempid == id)
                            {
                                QRCode.tallenixGenerateImage(tempQRCodeType, tempECLevel, tempdata, tempStartX, tempStartY, tempQRCodeWidth, tempQRCodeHeight, tempzoom, g);
                                return true;
                            }
                            break;
                        case "ECLevelBits":
                            tempECLevel = (item.Value.ToString());
                            break;
                        case "Zoom":
                            tempzoom = int.Parse(item.Value.ToString());
                            break;
                        case "Data":
                            tempdata = data == null ? item.Value.ToString() : data;
                            break;
                        case "StartX":
                            tempStartX = int.Parse(item.Value.ToString()) + point.X;
                            break;
                        case "StartY":
                            tempStartY = int.Parse(item.Value.ToString()) + point.Y;
                            break;
                        case "BarcodeType":
                            tempQRCodeType = item.Value.ToString();
                            break;
                        case "QRCodeHeight":
                            tempQRCodeHeight = int.Parse(item.Value.ToString());
                            break;
                        case "QRCodeWidth":
                            tempQRCodeWidth = int.Parse(item.Value.ToString());
                            break;
                    }
                }
            }
            // Reached when no entry has the id; the static fields still hold the values read from
            // the entries scanned.
            return false;
        }

        public static bool DrawWinTexte(Dictionary<int, Dictionary<string, object>> dicprt, DrawWinText WinText, Graphics g, string data, string id, Point point)
        {
            foreach (KeyValuePair<int, Dictionary<string, object>> entry in dicprt)
            {
                Dictionary<string, object> dic = entry.Value;
                // Same per-entry scheme as DrawBarCode, but each Id read is also copied into the
                // static tempid.
                AttributeHepler.Attribute attr = new AttributeHepler.Attribute();
                foreach (KeyValuePair<string, object> item in dic)
                {
                    switch (item.Key)
                    {
                        case "Id":
                            tempid = (item.Value.ToString());
                            attr.Id = tempid;
                            break;
                        case "Data":
                            attr.Data = data == null ? item.Value.ToString() : data;
                            break;
                        case "StartX":
                            attr.StartX = int.Parse(item.Value.ToString()) + point.X;
                            break;
                        case "StartY":
                            attr.StartY = int.Parse(item.Value.ToString()) + point.Y;
                            break;
                        case "Width":
                            attr.Width = int.Parse(item.Value.ToString());
                            break;
                        case "Font":
                            attr.Font = GetFont(item.Value.ToString());
                            break;
                        case "AngleRound":
                            attr.AngleRound = int.Parse(item.Value.ToString());
                            break;
                        case "AutoWrap":
                            // Convert.ToBoolean accepts a bool or the strings True/False in any
                            // case; other text throws FormatException.
                            attr.AutoWrap = Convert.ToBoolean(item.Value);
                            break;
                        case "BoxWidth":
                            // Convert.ToInt16 throws OverflowException outside -32768..32767 and
                            // FormatException for non-numeric text.
                            attr.BoxWidth = Convert.ToInt16(item.Value);
                            break;
                        // Only the key RowSpacing1 feeds RowSpacing; an entry keyed RowSpacing is
                        // ignored.
                        case "RowSpacing1":
                            attr.RowSpacing = Convert.ToInt16(item.Value);
                            break;
                        case "WordSpacing":
                            attr.WordSpacing = Convert.ToInt16(item.Value);
                            break;
                        case "MirrorImage":
                            attr.MirrorImage = Convert.ToBoolean(item.Value);
                            break;
                        case "AntiBlack":
                            attr.AntiBlack = Convert.ToBoolean(item.Value);
                            break;
                        case "DataSourceType":
                            attr.DataSourceType = Convert.ToInt16(item.Value);
                            break;
                        case "DataSourceList":
                            // The value must already be a List<Dictionary<string, string>>;
                            // another type throws InvalidCastException, while null passes through
                            // as null.
                            attr.DataSourceList = (List<Dictionary<string, string>>)item.Value;
                            break;
                    }
                }
                if (attr.Id == id)
                {
                    WinText.NorviTraDraw(attr, g);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Same scheme as DrawWinTexte for date/time text. TimeDate feeds TimeType and DataFormat
        /// feeds TimeFormat, and a new DrawTimeText is created for each matching draw.
        /// </summary>
        public static bool DrawTimeTexte(Dictionary<int, Dictionary<string, object>> dicprt, Graphics g, string data, string id, Point point)
        {
            foreach (KeyValuePair<int, Dictionary<string, object>> entry in dicprt)
            {
                Dictionary<string, object> dic = entry.Value;
                AttributeHepler.Attribute attr = new AttributeHepler.Attribute();
                foreach (KeyValuePair<string, object> item in dic)
                {
                    switch (item.Key)
                    {
                        case "Id":
                            tempid = (item.Value.ToString());
                            attr.Id = tempid;
                            break;
                        case "Data":
                            attr.Data = data == null ? item.Value.ToString() : data;
                            break;
                        case "StartX":
                            attr.StartX = int.Parse(item.Value.ToString()) + point.X;
                            break;
                        case "StartY":
                            attr.StartY = int.Parse(item.Value.ToString()) + point.Y;
                            break;
                        case "Width":
                            attr.Width = int.Parse(item.Value.ToString());
                            break;
                        case "Font":
                            attr.Font = GetFont(item.Value.ToString());
                            break;
                        case "AngleRound":
                            attr.AngleRound = int.Parse(item.Value.ToString());
                            break;
                        case "AutoWrap":
                            attr.AutoWrap = Convert.ToBoolean(item.Value);
                            break;
                        case "BoxWidth":
                            attr.BoxWidth = Convert.ToInt16(item.Value);
                            break;
                        case "TimeDate":
                            attr.TimeType = Convert.ToInt16(item.Value);
                            break;
                        case "DataFormat":
                            attr.TimeFormat = item.Value.ToString();
                            break;
                    }
                }
                if (attr.Id == id)
                {
                    new DrawTimeText().NorviTraDraw(attr, g);
                    return true;
                }
            }
            return false;

        }
    }
}
