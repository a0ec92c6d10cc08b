/*
 * Builds ZPL command bytes, sends raw buffers to a named printer, and turns printer settings into
 * Base64 text and back. Each ZPLCommand method fills a fixed template and returns ASCII bytes;
 * ZPLCommand3 also appends image bytes. SendBuff puts a two-byte length in front of any buffer and
 * hands it to WindowsAPI.WriteDataToPrinter. ZPLCommand4 opens a format without closing it,
 * ZPLCommand5 has neither start nor end, and ZPLCommand6 only closes, so these form a complete
 * label only when sent in that order.
 */
using NorviTra.Hepler;
using PrinterManager.ZPL;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;

namespace NorviTra.Hepler
{
    /// <summary>
    /// 驱动封装库
    /// </summary>
    class DriverOs
    {

        private zpl_dll dll; 
        int print = 0;

        public DriverOs()
        {

        }
        /// <summary>
        /// zpl 指令调用打印库
        /// </summary>
        public bool SendBuff(byte[] buff, string PrinterName)
        {
            bool ret;

            // A null buff throws inside the try and so gives false.
            try
            {
                //转成zpl标准，W(2)的字节长度+数据，发送给打印机。
                //格式：WORD = 2byte + 数据
                byte[] lengthPrefix = new byte[2];
                // The length is stored low byte first: a 300-byte buffer (0x012C) gives the prefix
                // 2C 01. Only the low 16 bits are kept, so lengths above 65535 wrap.
                lengthPrefix[1] = (byte)((buff.Length >> 8) & 0xFF);//高8位
                lengthPrefix[0] = (byte)((buff.Length) & 0xFF);//低8位
                byte[] data = new byte[buff.Length + 2];
                lengthPrefix.CopyTo(data, 0);
                buff.CopyTo(data, 2);

                int nLen = WindowsAPI.WriteDataToPrinter(PrinterName, data, data.Length);



                // Success means the printer call reports every byte written, prefix included; a
                // short write or any exception gives false.
                ret = nLen == data.Length;
            }
            catch
            {
                ret = false;
            }






            return ret;
        }
        /// <summary>
        /// ZPL指令
        /// </summary>
        /// <param name="rr"></param>
        /// <returns></returns>
        public byte[] ZPLCommand1(string t, string p, string v, string n, string e, string a, string c, string s, int rr)
        {

            // The eight string arguments fill ^RS in the order given and rr fills ^RR, inside one
            // complete ^XA to ^XZ format.
            string commandZPL = "^XA\r\n" +
"^RS{0},{1},{2},{3},{4},{5},{6},{7}\r\n" +
"^RR{8}\r\n" +
"^XZ\r\n";
            commandZPL = string.Format(commandZPL, t, p, v, n, e, a, c, s, rr);
            return Encoding.ASCII.GetBytes(commandZPL);





        }
        /// <summary>
        /// ZPL指令
        /// </summary>
        /// <returns></returns>
        public byte[] ZPLCommand2(int PW)
        {

            // Each setting takes one placeholder in turn, except ^LH, which takes the two home
            // coordinates {6} and {7}.
            string commandZPL = "^XA\r\n" +
"^SZ{0}\r\n" +
"^JM{1}\r\n" +
"^MC{2}\r\n" +
"^PM{3}\r\n" +
"^PW{4}\r\n" +
"^JZ{5}\r\n" +
"^LH{6},{7}\r\n" +
"^LR{8}\r\n" +
"^XZ\r\n";
            // Fixed values; only the print width comes from the caller.
            commandZPL = string.Format(commandZPL,2,"B","Y","N",PW,"Y",0,0,"N");
            return Encoding.ASCII.GetBytes(commandZPL);





        }
        /// <summary>
        /// ZPL指令
        /// </summary>
        /// <returns></returns>
        public byte[] ZPLCommand3(Bitmap bitmap)
        {
            int totalBytes = 0;
            int bytesPerRow = 0;
            // Draws onto a white canvas, but the hex data and sizes below come from the original
            // bitmap, not from this canvas.
            Bitmap bmp = new Bitmap(886, 532);
            bmp.SetResolution(300, 300);
            Graphics g = Graphics.FromImage(bmp);
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;
            g.Clear(Color.White);
            g.DrawImage(bitmap, 0, 0, bitmap.Width, bitmap.Height);
            // totalBytes and bytesPerRow are filled by this call and must be read after it,
            // because the header below uses them.
            byte[] buff = ZebraUnity.BitmapToHex(bitmap,out totalBytes,out bytesPerRow);
            // The header ends in a comma so the appended image bytes follow it directly. No ^XZ is
            // added, so the returned command leaves the format open.
            string commandZPL = "^XA\r\n" +
"^FO0,0\r\n" +
"~GFB,{0},{1},{2},";
            // Byte count and field count are both totalBytes; bytesPerRow is as returned by
            // BitmapToHex.
            commandZPL = string.Format(commandZPL, totalBytes, totalBytes, bytesPerRow);
            byte[] header = Encoding.ASCII.GetBytes(commandZPL);
            // The array is sized to exactly the header plus the image bytes, with the header
            // first.
            byte[] command = new byte[header.Length + buff.Length];
            header.CopyTo(command, 0);
            buff.CopyTo(command, header.Length);
            return command;
        }
        /// <summary>
        /// ZPL指令 CQImBin
        /// 设定负片图像的水位线元素
        /// </summary>
        /// <returns></returns>
        public byte[] ZPLCommand4(Parameter parameter)
        {

            // Opens a format but does not close it; the closing ^XZ has to come from a later
            // command such as ZPLCommand6. Each of FO and GB fills a single placeholder, so each
            // must already hold its whole comma-separated argument list.
            string commandZPL = "^XA\r\n" +
"^FO{0}\r\n" +
"^GB{1}\r\n" +
"^XGR:SSGFX000.GRF,1,1^FS\r\n";
            commandZPL = string.Format(commandZPL, parameter.FO,parameter.GB);
            return Encoding.ASCII.GetBytes(commandZPL);





        }
        /// <summary>
        /// ZPL指令
        /// 设定水印图像的EPC数据和打印选项
        /// </summary>
        /// <returns></returns>
        public byte[] ZPLCommand5(string RF,string FD)
        {

            // With neither ^XA nor ^XZ, this text only works inside a format that is already open.
            string commandZPL = "^RF{0}\r\n" +
"^FD{1}\r\n" +
"^FS\r\n";
            commandZPL = string.Format(commandZPL, RF, FD);
            return Encoding.ASCII.GetBytes(commandZPL);





        }
        /// <summary>
        /// ZPL指令
        /// 定义远程控制IME
        /// </summary>
        /// <returns></returns>
        public byte[] ZPLCommand6()
        {

            string commandZPL = "^XZ\r\n";
            return Encoding.ASCII.GetBytes(commandZPL);





        }
        /// <summary>
        /// ZPL指令
        /// 重置IME
        /// </summary>
        /// <returns></returns>
        public byte[] ZPLCommand7()
        {

            // A complete format of its own that deletes the stored graphic which ZPLCommand4
            // recalls with ^XG.
            string commandZPL = "^XA\r\n" +
"^IDR:SSGFX000.GRF^XZ\r\n";
            return Encoding.ASCII.GetBytes(commandZPL);





        }
        /// <summary>
        /// ZPL指令
        ///在IME上设置一个有效EPC，写EPC
        /// </summary>
        /// <returns></returns>
        public byte[] ZPLCommand8()
        {

            // ^FH lets the _0D_0A in the ^HV text stand for a carriage return and line feed.
            string commandZPL = "^XA\r\n" +
"^RFR,H,2,12,1^FN0^FS\r\n" +
"^FH^HV0,,12 byte of EPC:,_0D_0A^FS^XZ\r\n";
            return Encoding.ASCII.GetBytes(commandZPL);





        }

        /// <summary>
        /// 将字符串转换为16進制 
        /// </summary>
        /// <param name="str"></param>
        /// <param name="encoding"></param>
        /// <returns></returns>
        public string StringToHexString(string str, Encoding encoding)
        {
            // Spaces are removed before encoding, so "A B" and "AB" give the same result.
            str = str.Replace(" ", "");
            byte[] buffer = encoding.GetBytes(str);
            string hexString = string.Empty;
            // Digits are lowercase: with ASCII, "Z" gives "5a".
            for (int i = 0; i < buffer.Length; i++)
            {
                // Bytes below 16 give a single hex digit with no leading zero, so the output
                // cannot be split back into bytes.
                hexString += Convert.ToString((int)buffer[i], 16);

            }
            return hexString;

        }
        /// <summary>
        /// 将PrinterSettings序列化成字符串
        /// </summary>
        public static string SettingToString(PrinterSettings settings)
        {
            // Null settings give null, not an empty string.
            if (settings == null) return null;
            // The serialized stream is stored as Base64 so it fits in a text setting;
            // SettingFromString reverses both steps.
            BinaryFormatter formatter = new BinaryFormatter();
            using (MemoryStream stream = new MemoryStream())
            {
                formatter.Serialize(stream, settings);
                return Convert.ToBase64String(stream.ToArray());
            }
        }
        /// <summary>
        /// 将字符串反序列化为PrinterSettings
        /// 【备注】：如果反序列化不成功，将返回一个默认配置的实例。
        /// </summary>
        public static PrinterSettings SettingFromString(string base64)
        {
            // Bad or null Base64, a type the binder refuses, or any other failure all return a new
            // default PrinterSettings, so this method never returns null.
            try
            {
                BinaryFormatter formatter = new BinaryFormatter();
                formatter.Binder = new PrinterSettingsBinder();
                using (MemoryStream stream = new MemoryStream(Convert.FromBase64String(base64)))
                {
                    return (PrinterSettings)formatter.Deserialize(stream);
                }
            }
            catch (Exception)
            {
                return new PrinterSettings();
            }
        }

        /// <summary>
        /// 只允许反序列化打印设置相关的类型
        /// </summary>
        private sealed class PrinterSettingsBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                // The comma after System.Drawing matters: an assembly such as
                // "System.Drawing.Common, ..." does not match and is refused.
                if (assemblyName != null && assemblyName.StartsWith("System.Drawing,", StringComparison.Ordinal)
                    && typeName != null && typeName.StartsWith("System.Drawing.", StringComparison.Ordinal))
                {
                    // Passing true makes a type name that cannot be resolved throw instead of
                    // returning null.
                    return Type.GetType(typeName + ", " + assemblyName, true);
                }
                // The exception is caught in SettingFromString, which then returns a default
                // instance.
                throw new SerializationException("不允许的类型: " + typeName);
            }
        }





    }
}
