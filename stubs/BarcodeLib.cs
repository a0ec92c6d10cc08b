// Stand-in for BarcodeLib (namespaces BarcodeLib and BarcodeLib.Symbologies), which no registry serves.
// Only the members the label designer calls. The bars come from ZXing.Net: every TYPE that ZXing.Net
// writes is handed to it (EAN-13, JAN-13, ISBN, Bookland and UCC-13 are EAN-13; UCC-12 is UPC-A; ITF-14
// is ITF; the CODE39 and CODE128 variants are CODE_39 and CODE_128; the MSI variants are MSI with their
// check digits; Modified Plessey is PLESSEY). Types ZXing.Net does not write (UPC supplements, PostNet,
// Standard and Industrial 2 of 5, CODE11, USD8, TELEPEN, FIM, PHARMACODE) give no image, like data the
// symbology cannot encode.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using ZXing;
using ZXing.Common;

namespace BarcodeLib
{
    /// <summary>
    /// Symbologies by the names label files store ("BarcodeType"). The numbers are stored too
    /// (binary stream), and a new barcode is created as (TYPE)18, which is CODE128.
    /// </summary>
    public enum TYPE
    {
        UNSPECIFIED, UPCA, UPCE, UPC_SUPPLEMENTAL_2DIGIT, UPC_SUPPLEMENTAL_5DIGIT, EAN13, EAN8,
        Interleaved2of5, Standard2of5, Industrial2of5, CODE39, CODE39Extended, CODE39_Mod43,
        Codabar, PostNet, BOOKLAND, ISBN, JAN13,
        CODE128 = 18,
        CODE128A, CODE128B, CODE128C, GS1_128, ITF14, CODE93, CODE11, LOGMARS,
        MSI_Mod10, MSI_2Mod10, MSI_Mod11, MSI_Mod11_Mod10, Modified_Plessey, USD8, UCC12, UCC13,
        TELEPEN, FIM, PHARMACODE, PDF417
    }

    public enum LabelPositions
    {
        TOPLEFT, TOPCENTER, TOPRIGHT, BOTTOMLEFT, BOTTOMCENTER, BOTTOMRIGHT
    }

    public class Barcode
    {
        public LabelPositions LabelPosition { get; set; }

        public Font LabelFont { get; set; }

        /// <summary>
        /// Bars only (the caller draws the caption): barWidth pixels per module, the given height,
        /// ZXing's quiet zone on both sides. Null when the type or the data cannot be encoded.
        /// </summary>
        public Image Encode(TYPE type, string data, int barWidth, int height)
        {
            try
            {
                return Render(type, data, barWidth, height);
            }
            catch (Exception)
            {
                return null;
            }
        }

        internal static Bitmap Render(TYPE type, string data, int barWidth, int height)
        {
            BarcodeFormat format = ToFormat(type, ref data);
            var writer = new BarcodeWriter
            {
                Format = format,
                Options = new EncodingOptions { Height = height, PureBarcode = true, GS1Format = type == TYPE.GS1_128 }
            };
            writer.Options.Width = writer.Encode(data).Width * barWidth;
            // ZXing renders 24 bpp, which Mono's controls do not draw; 32 bpp copies draw everywhere.
            using (Bitmap bars = writer.Write(data))
                return new Bitmap(bars);
        }

        static BarcodeFormat ToFormat(TYPE type, ref string data)
        {
            switch (type)
            {
                case TYPE.UPCA:
                case TYPE.UCC12: return BarcodeFormat.UPC_A;
                case TYPE.UPCE: return BarcodeFormat.UPC_E;
                case TYPE.EAN13:
                case TYPE.JAN13:
                case TYPE.UCC13: return BarcodeFormat.EAN_13;
                case TYPE.BOOKLAND:
                case TYPE.ISBN:
                    // A 10-digit ISBN becomes 978 plus its first nine digits (the EAN-13 check digit
                    // replaces the ISBN one).
                    if (data.Length == 9 || data.Length == 10) data = "978" + data.Substring(0, 9);
                    return BarcodeFormat.EAN_13;
                case TYPE.EAN8: return BarcodeFormat.EAN_8;
                case TYPE.Interleaved2of5: return BarcodeFormat.ITF;
                case TYPE.ITF14:
                    // 13 digits get the GTIN check digit (weights 3 and 1 from the right).
                    if (data.Length == 13) data += Gtin(data);
                    return BarcodeFormat.ITF;
                case TYPE.CODE39:
                case TYPE.CODE39Extended:
                case TYPE.LOGMARS: return BarcodeFormat.CODE_39;
                case TYPE.CODE39_Mod43:
                    data += Mod43(data);
                    return BarcodeFormat.CODE_39;
                case TYPE.Codabar: return BarcodeFormat.CODABAR;
                case TYPE.CODE93: return BarcodeFormat.CODE_93;
                case TYPE.CODE128:
                case TYPE.CODE128A:
                case TYPE.CODE128B:
                case TYPE.CODE128C:
                case TYPE.GS1_128: return BarcodeFormat.CODE_128;
                case TYPE.MSI_Mod10:
                    data += Mod10(data);
                    return BarcodeFormat.MSI;
                case TYPE.MSI_2Mod10:
                    data += Mod10(data);
                    data += Mod10(data);
                    return BarcodeFormat.MSI;
                case TYPE.MSI_Mod11:
                    data += Mod11(data);
                    return BarcodeFormat.MSI;
                case TYPE.MSI_Mod11_Mod10:
                    data += Mod11(data);
                    data += Mod10(data);
                    return BarcodeFormat.MSI;
                case TYPE.Modified_Plessey: return BarcodeFormat.PLESSEY;
                default: throw new NotSupportedException(type + " is not written by ZXing.Net");
            }
        }

        // MSI check digit modulo 10: digits from the right, every other one doubled, digit sums added.
        static string Mod10(string data)
        {
            int sum = 0;
            for (int i = 0; i < data.Length; i++)
            {
                int d = (data[data.Length - 1 - i] - '0') * (i % 2 == 0 ? 2 : 1);
                sum += d / 10 + d % 10;
            }
            return ((10 - sum % 10) % 10).ToString();
        }

        static string Gtin(string data)
        {
            int sum = 0;
            for (int i = 0; i < data.Length; i++)
                sum += (data[data.Length - 1 - i] - '0') * (i % 2 == 0 ? 3 : 1);
            return ((10 - sum % 10) % 10).ToString();
        }

        // MSI check digit modulo 11: weights 2..7 from the right.
        static string Mod11(string data)
        {
            int sum = 0;
            for (int i = 0; i < data.Length; i++)
                sum += (data[data.Length - 1 - i] - '0') * (i % 6 + 2);
            return ((11 - sum % 11) % 11).ToString();
        }

        static string Mod43(string data)
        {
            const string set = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ-. $/+%";
            int sum = 0;
            foreach (char c in data) sum += set.IndexOf(c);
            return set[sum % 43].ToString();
        }
    }
}

namespace BarcodeLib.Symbologies
{
    /// <summary>
    /// EAN-13 with its own caption: Magnify pixels per module, Heigth pixels in all (bars plus the
    /// caption line when IncludeLabel is set). GetCodeImage returns null for data it cannot encode.
    /// </summary>
    public class EAN13
    {
        public byte Magnify { get; set; }
        public byte Heigth { get; set; }
        public byte FontSize { get; set; }
        public bool IncludeLabel { get; set; }
        public Font Font { get; set; }

        protected virtual TYPE Type { get { return TYPE.EAN13; } }

        public Bitmap GetCodeImage(string data)
        {
            try
            {
                Font font = Font ?? new Font("Arial", FontSize > 0 ? FontSize : 10);
                int textHeight = IncludeLabel ? font.Height : 0;
                Bitmap bars = BarcodeLib.Barcode.Render(Type, data, Magnify, Math.Max(1, Heigth - textHeight));
                if (!IncludeLabel) return bars;
                var image = new Bitmap(bars.Width, bars.Height + textHeight);
                using (Graphics g = Graphics.FromImage(image))
                {
                    g.Clear(Color.White);
                    g.InterpolationMode = InterpolationMode.NearestNeighbor;
                    g.DrawImage(bars, 0, 0, bars.Width, bars.Height);
                    var format = new StringFormat { Alignment = StringAlignment.Center };
                    g.DrawString(data, font, Brushes.Black, new RectangleF(0, bars.Height, image.Width, textHeight), format);
                }
                bars.Dispose();
                return image;
            }
            catch (Exception)
            {
                return null;
            }
        }
    }

    public class JAN13 : EAN13
    {
        protected override TYPE Type { get { return TYPE.JAN13; } }
    }

    public class ISBN : EAN13
    {
        protected override TYPE Type { get { return TYPE.ISBN; } }
    }
}
