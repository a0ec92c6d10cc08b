/*
 * Implements a text element drawn on a label: a rectangle holding a font, layout flags and a data
 * source whose type decides which string is shown. GetText and GetTextLabel choose between the
 * literal text, the data source's first value or column marker, and fixed fallbacks. Pack resizes
 * the rectangle to the measured text, and every Font assignment triggers it. State moves through
 * three paths that must stay in step: FillDrawObjectFields for Clone, SaveToStream and
 * LoadFromStream keyed by order number, and SaveToXML and LoadFromXML with per-field defaults.
 * GetNewString and GetNewStringByWord insert line breaks so that text fits a pixel width.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Reflection.Emit;
using System.Runtime.Serialization;
using System.Xml;
using System.Data;
using System.Data.OleDb;
using System.Globalization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Cryptography;
using BarcodeLib;

namespace DrawToolLib
{
    public class DrawText : DrawRectangle
    {
        #region Property Names
        /// <summary>
        /// Each entry name is used in two ways. It is an XML element name in SaveToXML and
        /// LoadFromXML. It is also a SerializationInfo key prefix that the stream methods suffix
        /// with the order number. Renaming one changes what both readers look for in stored data.
        /// </summary>
        protected const string entryText = "Data";
        /// <summary>
        /// 原始数据
        /// </summary>
        protected const string entryOriginalData = "OriginalData";
        protected const string entryFont = "Font";
        protected const string entryVertical = "Vert";
        /// <summary>
        /// 数据类型
        /// </summary>
        protected const string entryDataType = "DataType";
        /// <summary>
        /// 时间类型
        /// </summary>
        protected const string entryTimeDate = "TimeDate";
        /// <summary>
        /// 时间格式
        /// </summary>
        protected const string entryDataFormat = "DataFormat";
        /// <summary>
        /// 数字格式
        /// </summary>
        protected const string entryNumberFormat = "NumberFormat";
        protected const string entryIsDeviation = "IsDeviation";
        /// <summary>
        /// 多行文本行距
        /// </summary>
        protected const string entryRowSpacing = "RowSpacing1";
        /// <summary>
        /// 多行文本间距
        /// </summary>
        protected const string entryWordSpacing = "WordSpacing";
        protected const string entryMirrorImage = "MirrorImage";
        protected const string entryAntiBlack = "AntiBlack";
        protected const string entryMigrationTime = "MigrationTime";
        protected const string entryKey = "Key";
        protected const string entryAutoWrap = "AutoWrap";
        protected const string entryBoxWidth = "BoxWidth";
        #endregion

        #region Constants
        protected const int MinWidth = 20;
        protected const int MinHeight = 20;
        #endregion

        #region Fields
        /// <summary>
        /// Holds the text the Label object encapsulates.
        /// </summary>
        protected string text;

        /// <summary>
        /// Holds the font of the text
        /// </summary>
        public System.Drawing.Font font;

        /// <summary>
        /// Holds whether the text will be vertically displayed
        /// </summary>
        protected bool vertical;

        /// <summary>
        /// Holds the image during paint so we don't have to
        /// regenerate this image from the text, font every paint
        /// </summary>
        protected Bitmap image;

        /// <summary>
        /// Holds the pic_width during paint
        /// </summary>
        protected int pic_width;

        /// <summary>
        /// Holds the size of the text
        /// </summary>
        protected SizeF sz;
        /// <summary>
        /// 字体数据表
        /// </summary>
        protected DataTable dstable;
        /// <summary>
        /// 绘制模式
        /// </summary>
        protected Boolean drawModel;
        /// <summary>
        /// 数据类型 文本，数据源，站位符
        /// </summary>
        protected int dataType;
        /// <summary>
        /// 数据类型
        /// </summary>
        protected int timeType;
        /// <summary>
        /// 时间格式
        /// </summary>
        protected string timeFormat;
        /// <summary>
        /// 数字格式
        /// </summary>
        protected string numberFormat;
        /// <summary>
        /// 时间数据
        /// </summary>
        protected string timeData;
        /// <summary>
        /// 多行文本行距
        /// </summary>
        protected int rowSpacing = 0;
        /// <summary>
        /// 多行文本间距
        /// </summary>
        protected int wordSpacing = 0;
        /// <summary>
        /// 数据偏移时间
        /// </summary>
        protected string migrationTime = "0";
        /// <summary>
        /// 是否启用镜像
        /// </summary>
        protected bool mirrorImage;
        /// <summary>
        /// 是否启用反黑
        /// </summary>
        protected bool antiBlack;
        protected decimal scaleHorizontal = 0;
        protected decimal scaleVertical = 0;
        /// <summary>
        /// 显示数据
        /// </summary>
        protected string displayData;
        /// <summary>
        /// 自动换行
        /// </summary>
        protected bool autoWrap = false;
        /// <summary>
        /// 换行宽度
        /// </summary>
        public int BoxWidth { get; set; }
        /// <summary>
        /// Backs ForeColor. FillDrawObjectFields copies it, but neither SaveToStream nor SaveToXML
        /// in this class writes it.
        /// </summary>
        protected Color foreColor;
        #endregion

        #region Construction
        /// <summary>
        /// Initializes a new instance of a DrawText object
        /// </summary>
        /// <param name="x">The x-coordinate of the top, left of the text</param>
        /// <param name="y">The y-coordinate of the top, left of the text</param>
        /// <param name="width">The width of the text</param>
        /// <param name="height">The height of the text</param>
        public DrawText(int x, int y, int width, int height)
        {
            // KeyName, Rectangle, font and DataSource are all set before Initialize. DataSource
            // gets its own ComDataSource, and GetText, HasDataSource and the save methods
            // dereference it without a null check.
            KeyName = "Text";
            Rectangle = new Rectangle(x, y, width, height);

            // The field is assigned directly rather than through the Font setter, so Pack does not
            // run during construction.
            font = SystemFonts.DefaultFont;
            DataSource = new ComDataSource();
            Initialize();
        }

        /// <summary>
        /// Gives a 1 by 1 rectangle at the origin. Clone builds on this and then overwrites the
        /// state through FillDrawObjectFields.
        /// </summary>
        public DrawText()
            : this(0, 0, 1, 1)
        {
        }
        /// <summary>
        /// Makes a duplicate of this DrawText object
        /// </summary>
        /// <returns></returns>
        public override DrawObject Clone()
        {
            // The new object starts as a parameterless DrawText, and all copied state comes from
            // FillDrawObjectFields.
            DrawText obj = new DrawText();
            FillDrawObjectFields(obj);
            return obj;
        }

        /// <summary>
        /// Sets the data text of the label object without centering the object coordinates around the label. 
        /// </summary>
        /// <param name="s">A string to set the text to</param>
        /// <returns>A string with carriage returns in between each character. This is a static function.
        /// </returns>
        protected static string splitIntoMultiLines(string s)
        {
            // Each character with code 32 or above is followed by CR LF, and characters below 32,
            // such as existing line breaks, are dropped. The final CR LF is then trimmed, so "ab"
            // becomes "a\r\nb".
            char[] chars = s.ToCharArray();
            StringBuilder sb = new StringBuilder();
            foreach (char c in chars)
            {
                if (c >= 32)
                    sb.Append(c).Append('\r').Append('\n');
            }
            return chars.Length > 0 ? sb.Remove(sb.Length - 2, 2).ToString() : "";
        }

        public override void RefreshImage()
        {
        }

        /// <summary>
        /// 适应文字大小
        /// </summary>
        public void Pack()
        {
            // Nothing happens unless both text and font are set. TextRenderer returns a pixel
            // size. At 0 or 180 degrees that size becomes the width and height. At 90 or 270
            // degrees the two are swapped, so a 120 by 16 measurement gives a 16 by 120 box. Any
            // other AngleRound leaves the rectangle unchanged.
            if (null != text && null != font)
            {
                Size calculateSize = TextRenderer.MeasureText(text, font);
                if (0 == AngleRound || 180 == AngleRound)
                    SetRectangle(Rectangle.X, Rectangle.Y, calculateSize.Width, calculateSize.Height);
                if (90 == AngleRound || 270 == AngleRound)
                    SetRectangle(Rectangle.X, Rectangle.Y, calculateSize.Height, calculateSize.Width);
            }
        }
        /// <summary>
        /// 字体颜色
        /// </summary>
        public Color ForeColor
        {
            get { return this.foreColor; }
            set { this.foreColor = value; }
        }
        #endregion

        /// <summary>
        /// Stores and applies parameter changes in the ParameterForm
        /// to the DrawProperties object associated with this label
        /// </summary>
        public override void ApplyProperties()
        {
            RefreshImage();
        }

        #region Properties
        /// <summary>
        /// Gets or sets绘制模式
        /// </summary>
        public Boolean DrawModel
        {
            get { return drawModel; }
            set { drawModel = value; }
        }

        public int Pic_width
        {
            get { return pic_width; }
            set { pic_width = value; }
        }

        /// <summary>
        /// Gets or sets the 行距
        /// </summary>
        public int RowSpacing
        {
            get { return rowSpacing; }
            set { rowSpacing = value; }
        }

        /// <summary>
        /// Gets or sets the 间距
        /// </summary>
        public int WordSpacing
        {
            get { return wordSpacing; }
            set { wordSpacing = value; }
        }

        /// <summary>
        /// Gets or sets the 是否启用镜像
        /// </summary>
        public bool MirrorImage
        {
            get { return mirrorImage; }
            set { mirrorImage = value; }
        }

        /// <summary>
        /// Gets or sets the 是否启用反黑
        /// </summary>
        public bool AntiBlack
        {
            get { return antiBlack; }
            set { antiBlack = value; }
        }

        /// <summary>
        /// 水平缩放比例
        /// </summary>
        public decimal ScaleHorizontal
        {
            get { return this.scaleHorizontal; }
            set { this.scaleHorizontal = value; }
        }

        /// <summary>
        /// 垂直缩放比例
        /// </summary>
        public decimal ScaleVertical
        {
            get { return this.scaleVertical; }
            set { this.scaleVertical = value; }
        }

        /// <summary>
        /// Gets or sets the data of the Label
        /// </summary>
        public string Data
        {
            get
            {
                return text;
            }
            // Setting Data only stores the string. Unlike Font, it does not call Pack, so the
            // rectangle keeps its size until Pack runs.
            set
            {
                text = value;
            }
        }

        /// <summary>
        /// Gets or sets the drawing font of the Label
        /// </summary>
        public Font Font
        {
            get
            {
                return font;
            }
            // Every assignment repacks the rectangle around the current text, so assign Data
            // before Font when both change, as FillDrawObjectFields does.
            set
            {
                font = value;
                Pack();
            }
        }
        /// <summary>
        /// Gets or sets the drawing whether the label will be vertical
        /// </summary>
        public bool Vertical
        {
            get
            {
                return vertical;
            }
            // This flag is stored, copied and saved only. Pack takes its rotation from AngleRound,
            // not from Vertical.
            set
            {
                vertical = value;
            }
        }
        //多表数据，用来做其他双列表支持
        public DataTable Dstable
        {
            get
            {
                return dstable;
            }
            set
            {
                dstable = value;
            }
        }
        /// <summary>
        /// 数据类型，0，长文本
        /// 1，数据库
        /// 2，占位符
        /// 3，二进制 = 1
        /// </summary>
        public int _DataType
        {
            get
            {
                return dataType;
            }
            // Stored with no range check. It is separate from DataSource.DataSourceType, which is
            // the value GetText and GetTextLabel switch on.
            set
            {
                dataType = value;
            }
        }
        /// <summary>
        /// Saved under entryTimeDate. LoadFromXML sets it to 0 when that element cannot be read or
        /// converted.
        /// </summary>
        public int _TimeType
        {
            get
            {
                return timeType;
            }
            set
            {
                timeType = value;
            }
        }
        public string TimeFormat
        {
            get
            {
                return timeFormat;
            }
            set
            {
                timeFormat = value;
            }
        }
        public string NumberFormat
        {
            get
            {
                return numberFormat;
            }
            set
            {
                numberFormat = value;
            }
        }
        /// <summary>
        /// 数据偏移时间
        /// </summary>
        public string MigrationTime
        {
            // Kept as a string. The field starts as "0", and LoadFromXML falls back to "0" when
            // the read throws.
            get
            {
                return migrationTime;
            }
            set
            {
                migrationTime = value;
            }
        }
        public string TimeData
        {
            get
            {
                return timeData;
            }
            set
            {
                timeData = value;
            }
        }

        /// <summary>
        /// 自动换行
        /// </summary>
        public bool AutoWrap
        {
            get
            {
                return autoWrap;
            }
            set
            {
                autoWrap = value;
            }
        }
        #endregion

        #region Implementation
        /// <summary>
        /// 显示文本
        /// </summary>
        /// <returns></returns>
        public string GetText()
        {
            // Normal and NormalTime show the literal text, SystemTime shows the data source's
            // first value, and DataSource shows the first value or a column marker. Every null
            // falls back to the literal PRT, except the column case.
            string strReturnValue = "";
            // The stored number is cast to DataType. A value that matches no handled member skips
            // every case and returns the empty string.
            switch ((DataType)this.DataSource.DataSourceType)
            {
                case DataType.Normal:
                    strReturnValue = this.text ?? "PRT";
                    break;
                case DataType.DataSource:
                    // With FirstValue null and ColumnName "Name", the result is *[Name].
                    strReturnValue = this.DataSource.FirstValue ?? "*[" + this.DataSource.ColumnName + "]";
                    break;
                case DataType.SystemTime:
                    strReturnValue = this.DataSource.FirstValue ?? "PRT";
                    break;
                case DataType.NormalTime:
                    strReturnValue = this.text ?? "PRT";
                    break;
            }
            return strReturnValue;
        }

        public string GetTextLabel()
        {
            // Unlike GetText, only Normal and DataSource are handled. A database source shows
            // ColFormat() instead of its first value, and every other type, including both time
            // types, yields an empty string.
            string strReturnValue = "";
            switch ((DataType)this.DataSource.DataSourceType)
            {
                case DataType.Normal:
                    strReturnValue = this.text ?? "PRT";
                    break;
                case DataType.DataSource:
                    strReturnValue = this.DataSource.ColFormat();
                    break;
            }
            return strReturnValue;
        }

        /// <summary>
        /// 是否包含数据源
        /// </summary>
        /// <returns></returns>
        public override bool HasDataSource()
        {
            // HasDataSource, GetDataList and GetDataTag all forward to the one DataSource object.
            // They reflect whatever FillDrawObjectFields or a load method last put into it.
            return this.DataSource.HasDataSource();
        }

        /// <summary>
        /// 获取数据源
        /// </summary>
        /// <returns></returns>
        public override System.Collections.Generic.List<string> GetDataList()
        {
            return this.DataSource.GetDataList();
        }

        /// <summary>
        /// 获取数据标记
        /// </summary>
        /// <returns></returns>
        public override string GetDataTag()
        {
            // Returns ColFormat() for every source type, which is the same string GetTextLabel
            // shows for a database source.
            return this.DataSource.ColFormat();
        }

        public override void FillDrawObjectFields(DrawObject drawObject)
        {
            // The cast has no type check, so the target must be a DrawText. Data is copied before
            // Font because the Font setter calls Pack on the copy, sizing its rectangle from the
            // text just copied. AngleRound is copied after that, so Pack uses the copy's angle as
            // it stood before this call.
            DrawText copy = (DrawText)drawObject;
            copy.pic_width = this.pic_width;
            copy.Data = this.Data;
            copy.Font = this.Font;
            copy.Vertical = this.Vertical;
            copy.drawModel = this.DrawModel;
            copy.AngleRound = this.AngleRound;
            copy.dataType = this.dataType;
            copy.timeType = this.timeType;
            copy.timeFormat = this.timeFormat;
            copy.numberFormat = this.numberFormat;
            copy.timeData = this.timeData;
            copy.rowSpacing = this.rowSpacing;
            copy.wordSpacing = this.wordSpacing;
            copy.mirrorImage = this.mirrorImage;
            copy.antiBlack = this.antiBlack;
            copy.autoWrap = this.autoWrap;
            copy.BoxWidth = this.BoxWidth;
            copy.migrationTime = this.migrationTime;
            copy.foreColor = this.foreColor;
            // The list reference is shared, so both objects see changes to the same entries.
            // DataSource is instead passed to DataSource.FillDrawObjectFields with the copy's own
            // instance.
            copy.DataSourceList = DataSourceList;
            this.DataSource.FillDrawObjectFields(copy.DataSource);
            base.FillDrawObjectFields(drawObject);
        }

        /// <summary>
        /// Saves this DrawText to the SerializationInfo object
        /// </summary>
        /// <param name="info">The storage location of the DrawText</param>
        /// <param name="orderNumber">The label's unique identifier</param>
        public override void SaveToStream(SerializationInfo info, int orderNumber)
        {
            // Every key is the entry name plus the order number, formatted with the invariant
            // culture. With orderNumber 3, the text goes under Data3 and the font under Font3.
            // Many objects can therefore share one SerializationInfo, and LoadFromStream must
            // build identical keys.
            info.AddValue(string.Format(CultureInfo.InvariantCulture, "{0}{1}", entryText, orderNumber), this.text);
            info.AddValue(string.Format(CultureInfo.InvariantCulture, "{0}{1}", entryFont, orderNumber), this.font);
            info.AddValue(string.Format(CultureInfo.InvariantCulture, "{0}{1}", entryVertical, orderNumber), this.vertical);
            // AngleRound is written as a string but read back with GetInt16. SerializationInfo
            // converts it through its formatter converter, so the stored text must parse as a
            // 16-bit integer.
            info.AddValue(string.Format(CultureInfo.InvariantCulture, "{0}{1}", entryAngleRound, orderNumber), this.AngleRound.ToString());
            info.AddValue(string.Format(CultureInfo.InvariantCulture, "{0}{1}", entryDataType, orderNumber), this.dataType);
            info.AddValue(string.Format(CultureInfo.InvariantCulture, "{0}{1}", entryTimeDate, orderNumber), this.timeType);
            info.AddValue(string.Format(CultureInfo.InvariantCulture, "{0}{1}", entryDataFormat, orderNumber), this.timeFormat);
            info.AddValue(string.Format(CultureInfo.InvariantCulture, "{0}{1}", entryNumberFormat, orderNumber), this.numberFormat);
            // Row spacing is written here under the literal key RowSpacing and again below under
            // entryRowSpacing. LoadFromStream reads only the literal key.
            info.AddValue(string.Format(CultureInfo.InvariantCulture, "{0}{1}", "RowSpacing", orderNumber), this.rowSpacing);
            info.AddValue(string.Format(CultureInfo.InvariantCulture, "{0}{1}", entryKey, orderNumber), this.Key);
            info.AddValue(string.Format(CultureInfo.InvariantCulture, "{0}{1}", entryMigrationTime, orderNumber), this.migrationTime);
            info.AddValue(string.Format(CultureInfo.InvariantCulture, "{0}{1}", entryInitialValue, orderNumber), this.InitialValue);
            info.AddValue(string.Format(CultureInfo.InvariantCulture, "{0}{1}", entryAddedValue, orderNumber), this.AddedValue);
            info.AddValue(string.Format(CultureInfo.InvariantCulture, "{0}{1}", entryEndValue, orderNumber), this.EndValue);
            info.AddValue(string.Format(CultureInfo.InvariantCulture, "{0}{1}", entryIntervalValue, orderNumber), this.IntervalValue);
            info.AddValue(string.Format(CultureInfo.InvariantCulture, "{0}{1}", entryDataSourceType, orderNumber), this.DataSource.DataSourceType);
            info.AddValue(string.Format(CultureInfo.InvariantCulture, "{0}{1}", entryFirstValue, orderNumber), this.DataSource.FirstValue);
            info.AddValue(string.Format(CultureInfo.InvariantCulture, "{0}{1}", entryColumnName, orderNumber), this.DataSource.ColumnName);
            info.AddValue(string.Format(CultureInfo.InvariantCulture, "{0}{1}", entryQuerySql, orderNumber), this.DataSource.QuerySql);
            info.AddValue(string.Format(CultureInfo.InvariantCulture, "{0}{1}", entryConnectionStr, orderNumber), this.DataSource.ConnectionStr);
            info.AddValue(string.Format(CultureInfo.InvariantCulture, "{0}{1}", entryTableName, orderNumber), this.DataSource.TableName);
            info.AddValue(string.Format(CultureInfo.InvariantCulture, "{0}{1}", entryConnectType, orderNumber), this.DataSource.ConnectType);

            info.AddValue(string.Format(CultureInfo.InvariantCulture, "{0}{1}", entryAutoWrap, orderNumber), this.AutoWrap);
            info.AddValue(string.Format(CultureInfo.InvariantCulture, "{0}{1}", entryBoxWidth, orderNumber), this.BoxWidth);
            info.AddValue(string.Format(CultureInfo.InvariantCulture, "{0}{1}", entryRowSpacing, orderNumber), this.RowSpacing);
            info.AddValue(string.Format(CultureInfo.InvariantCulture, "{0}{1}", entryWordSpacing, orderNumber), this.WordSpacing);
            info.AddValue(string.Format(CultureInfo.InvariantCulture, "{0}{1}", entryMirrorImage, orderNumber), this.MirrorImage);
            info.AddValue(string.Format(CultureInfo.InvariantCulture, "{0}{1}", entryAntiBlack, orderNumber), this.AntiBlack);
            // The whole list becomes one string through DictionaryListToString, and LoadFromStream
            // rebuilds it with StringToListForDictionary. The two helpers must stay inverses of
            // each other.
            info.AddValue(string.Format(CultureInfo.InvariantCulture, "{0}{1}", entryDataSourceList, orderNumber), XmlDocumentHelper.DictionaryListToString(DataSourceList));
            base.SaveToStream(info, orderNumber);
        }

        /// <summary>
        /// Creates a new DrawText object from a stored SerializationInfo object
        /// </summary>
        /// <param name="info">The storage location of the DrawText</param>
        /// <param name="orderNumber">The label's unique identifier</param>
        public override void LoadFromStream(SerializationInfo info, int orderNumber)
        {
            // Unlike LoadFromXML, there are no fallbacks here. A key missing from the stream makes
            // the SerializationInfo getter throw, and the load stops.
            text = info.GetString(string.Format(CultureInfo.InvariantCulture, "{0}{1}", entryText, orderNumber));
            font = (Font)info.GetValue(string.Format(CultureInfo.InvariantCulture, "{0}{1}", entryFont, orderNumber), typeof(Font));
            vertical = info.GetBoolean(string.Format(CultureInfo.InvariantCulture, "{0}{1}", entryVertical, orderNumber));
            this.AngleRound = info.GetInt16(string.Format(CultureInfo.InvariantCulture, "{0}{1}", entryAngleRound, orderNumber));
            // dataType and timeType were written as Int32 and are read back by conversion through
            // GetInt16 into int fields.
            this.dataType = info.GetInt16(string.Format(CultureInfo.InvariantCulture, "{0}{1}", entryDataType, orderNumber));
            this.timeType = info.GetInt16(string.Format(CultureInfo.InvariantCulture, "{0}{1}", entryTimeDate, orderNumber));
            this.timeFormat = info.GetString(string.Format(CultureInfo.InvariantCulture, "{0}{1}", entryDataFormat, orderNumber));
            this.numberFormat = info.GetString(string.Format(CultureInfo.InvariantCulture, "{0}{1}", entryNumberFormat, orderNumber));
            this.rowSpacing = info.GetInt32(string.Format(CultureInfo.InvariantCulture, "{0}{1}", "RowSpacing", orderNumber));
            // WordSpacing is saved only under entryWordSpacing, so the names line up.
            this.wordSpacing = info.GetInt32(string.Format(CultureInfo.InvariantCulture, "{0}{1}", entryWordSpacing, orderNumber));
            this.Key = info.GetString(string.Format(CultureInfo.InvariantCulture, "{0}{1}", entryKey, orderNumber));
            this.migrationTime = info.GetString(string.Format(CultureInfo.InvariantCulture, "{0}{1}", entryMigrationTime, orderNumber));
            this.InitialValue = info.GetString(string.Format(CultureInfo.InvariantCulture, "{0}{1}", entryInitialValue, orderNumber));
            this.AddedValue = info.GetString(string.Format(CultureInfo.InvariantCulture, "{0}{1}", entryAddedValue, orderNumber));
            this.EndValue = info.GetString(string.Format(CultureInfo.InvariantCulture, "{0}{1}", entryEndValue, orderNumber));
            this.IntervalValue = info.GetString(string.Format(CultureInfo.InvariantCulture, "{0}{1}", entryIntervalValue, orderNumber));
            this.DataSource.DataSourceType = info.GetUInt16(string.Format(CultureInfo.InvariantCulture, "{0}{1}", entryDataSourceType, orderNumber));
            this.DataSource.FirstValue = info.GetString(string.Format(CultureInfo.InvariantCulture, "{0}{1}", entryFirstValue, orderNumber));
            this.DataSource.ColumnName = info.GetString(string.Format(CultureInfo.InvariantCulture, "{0}{1}", entryColumnName, orderNumber));
            this.DataSource.QuerySql = info.GetString(string.Format(CultureInfo.InvariantCulture, "{0}{1}", entryQuerySql, orderNumber));
            this.DataSource.ConnectionStr = info.GetString(string.Format(CultureInfo.InvariantCulture, "{0}{1}", entryConnectionStr, orderNumber));
            this.DataSource.TableName = info.GetString(string.Format(CultureInfo.InvariantCulture, "{0}{1}", entryTableName, orderNumber));
            this.DataSource.ConnectType = info.GetString(string.Format(CultureInfo.InvariantCulture, "{0}{1}", entryConnectType, orderNumber));

            this.AutoWrap = info.GetBoolean(string.Format(CultureInfo.InvariantCulture, "{0}{1}", entryAutoWrap, orderNumber));
            // BoxWidth was written as Int32. GetInt16 converts it, so a stored width above 32767
            // throws OverflowException here.
            this.BoxWidth = info.GetInt16(string.Format(CultureInfo.InvariantCulture, "{0}{1}", entryBoxWidth, orderNumber));
            this.MirrorImage = info.GetBoolean(string.Format(CultureInfo.InvariantCulture, "{0}{1}", entryMirrorImage, orderNumber));
            this.AntiBlack = info.GetBoolean(string.Format(CultureInfo.InvariantCulture, "{0}{1}", entryAntiBlack, orderNumber));
            this.DataSourceList = XmlDocumentHelper.StringToListForDictionary(info.GetString(string.Format(CultureInfo.InvariantCulture, "{0}{1}", entryDataSourceList, orderNumber)));
            RefreshImage();
            base.LoadFromStream(info, orderNumber);
        }

        /// <summary>
        /// Saves this DrawText to the XmlElement object
        /// </summary>
        /// <param name="node">The XmlElement that stores this object</param>
        public override void SaveToXML(XmlElement node)
        {
            // Data goes under OriginalData and displayData under the Data element. LoadFromXML
            // restores text from OriginalData and uses the Data element only if that read throws.
            XmlDocumentHelper.AddXmlElement(node, entryOriginalData, Data);
            XmlDocumentHelper.AddXmlElement(node, entryText, displayData);
            // The font is written by AddFont2Xml and read by ReadFont2Xml, which LoadFromXML calls
            // without a fallback.
            XmlDocumentHelper.AddFont2Xml(node, entryFont, font);
            XmlDocumentHelper.AddXmlElement(node, entryVertical, vertical);
            XmlDocumentHelper.AddXmlElement(node, entryDataType, dataType);
            XmlDocumentHelper.AddXmlElement(node, entryTimeDate, timeType);
            XmlDocumentHelper.AddXmlElement(node, entryDataFormat, timeFormat);
            XmlDocumentHelper.AddXmlElement(node, entryKey, Key);
            XmlDocumentHelper.AddXmlElement(node, entryNumberFormat, numberFormat);
            XmlDocumentHelper.AddXmlElement(node, entryRowSpacing, rowSpacing);
            XmlDocumentHelper.AddXmlElement(node, entryWordSpacing, wordSpacing);
            XmlDocumentHelper.AddXmlElement(node, entryMigrationTime, migrationTime);
            XmlDocumentHelper.AddXmlElement(node, entryAutoWrap, AutoWrap);
            XmlDocumentHelper.AddXmlElement(node, entryBoxWidth, BoxWidth);
            XmlDocumentHelper.AddXmlElement(node, entryMirrorImage, MirrorImage);
            XmlDocumentHelper.AddXmlElement(node, entryAntiBlack, AntiBlack);
            base.SaveToXML(node);
        }

        /// <summary>
        /// Creates a new DrawText object from a stored XmlElement object
        /// </summary>
        /// <param name="node">The XmlElement that stores this object</param>
        public override void LoadFromXML(XmlNode node)
        {
            // If reading OriginalData throws, the text falls back to the Data element, which
            // SaveToXML fills from displayData.
            try
            {
                text = XmlDocumentHelper.ReadXmlElement(node, entryOriginalData);
            }
            catch
            {
                text = XmlDocumentHelper.ReadXmlElement(node, entryText);
            }

            // Font, vertical and numberFormat have no try block, so a failure on any of them ends
            // the load with an exception. Most other fields fall back to defaults.
            font = XmlDocumentHelper.ReadFont2Xml(node, entryFont);
            vertical = Convert.ToBoolean(XmlDocumentHelper.ReadXmlElement(node, entryVertical));
            try
            {
                dataType = Convert.ToInt32(XmlDocumentHelper.ReadXmlElement(node, entryDataType));
            }
            catch
            {
                dataType = 0;
            }
            try
            {
                timeType = Convert.ToInt32(XmlDocumentHelper.ReadXmlElement(node, entryTimeDate));
            }
            catch
            {
                timeType = 0;
            }
            // On failure, timeFormat and, below, Key keep the value they had before the load
            // instead of taking a default.
            try
            {
                timeFormat = XmlDocumentHelper.ReadXmlElement(node, entryDataFormat);
            }
            catch
            {
            }
            try
            {
                this.Key = XmlDocumentHelper.ReadXmlElement(node, entryKey);
            }
            catch { }
            numberFormat = XmlDocumentHelper.ReadXmlElement(node, entryNumberFormat);
            try
            {
                rowSpacing = Convert.ToInt32(XmlDocumentHelper.ReadXmlElement(node, entryRowSpacing));
            }
            catch
            {
                rowSpacing = 0;
            }
            try
            {
                wordSpacing = Convert.ToInt32(XmlDocumentHelper.ReadXmlElement(node, entryWordSpacing));
            }
            catch
            {
                wordSpacing = 0;
            }
            try
            {
                migrationTime = XmlDocumentHelper.ReadXmlElement(node, entryMigrationTime);
            }
            catch
            {
                migrationTime = "0";
            }

            try
            {
                AutoWrap = Convert.ToBoolean(XmlDocumentHelper.ReadXmlElement(node, entryAutoWrap));
            }
            catch
            {
                AutoWrap = false;
            }

            // BoxWidth falls back to 200 when unreadable. A freshly constructed DrawText starts
            // with 0 because the auto property is never initialized.
            try
            {
                BoxWidth = Convert.ToInt32(XmlDocumentHelper.ReadXmlElement(node, entryBoxWidth));
            }
            catch
            {
                BoxWidth = 200;
            }

            // Row and word spacing are read twice: first into the fields with ToInt32, then
            // through the properties with ToInt16. The second read decides the final value, so
            // text that parses as an Int32 but not an Int16 ends as 0.
            try
            {
                this.RowSpacing = Convert.ToInt16(XmlDocumentHelper.ReadXmlElement(node, entryRowSpacing));
            }
            catch
            {
                this.RowSpacing = 0;
            }
            try
            {
                this.WordSpacing = Convert.ToInt16(XmlDocumentHelper.ReadXmlElement(node, entryWordSpacing));
            }
            catch
            {
                this.WordSpacing = 0;
            }
            try
            {
                this.MirrorImage = Convert.ToBoolean(XmlDocumentHelper.ReadXmlElement(node, entryMirrorImage));
            }
            catch
            {
                this.MirrorImage = false;
            }

            try
            {
                this.AntiBlack = Convert.ToBoolean(XmlDocumentHelper.ReadXmlElement(node, entryAntiBlack));
            }
            catch
            {
                this.AntiBlack = false;
            }
            // If reading the list throws, the list is rebuilt from the single data source stored
            // in the node. DataSource.LoadFromXML fills it, then one dictionary keyed by Type and
            // the entry names is built from its type and added.
            try
            {
                this.DataSourceList = XmlDocumentHelper.ReadDataSourceList2Xml(node, entryDataSourceList);
            }
            catch
            {
                DataSource.LoadFromXML(node);
                Dictionary<string, string> element = new Dictionary<string, string>();
                switch (DataSource.DataSourceType)
                {
                    // For plain text, the rebuilt entry holds Type 0 and the current Data as its
                    // first value.
                    case 0:
                        element.Add("Type", "0");
                        element.Add(entryFirstValue, this.Data);
                        break;
                    // For a database source, the loaded DataSource's value, column, query,
                    // connection string and table are copied into the entry.
                    case 1:
                        element.Add("Type", "1");
                        element.Add(entryFirstValue, this.DataSource.FirstValue);
                        element.Add(entryColumnName, this.DataSource.ColumnName);
                        element.Add(entryQuerySql, this.DataSource.QuerySql);
                        element.Add(entryConnectionStr, this.DataSource.ConnectionStr);
                        element.Add(entryTableName, this.DataSource.TableName);
                        break;
                    case 2:
                        // For type 2 the counter fields are read straight from the node. Quantity
                        // is (End - Initial) / Added in integer division, for example (100 - 1) /
                        // 2 = 49; a step of 0 gives 0. Text that is not a number throws here, and
                        // there is no fallback inside this block.
                        this.EndValue = XmlDocumentHelper.ReadXmlElement(node, entryEndValue);
                        this.InitialValue = XmlDocumentHelper.ReadXmlElement(node, entryInitialValue);
                        this.AddedValue = XmlDocumentHelper.ReadXmlElement(node, entryAddedValue);
                        element.Add("Type", "2");
                        element.Add(entryFirstValue, this.InitialValue);
                        element.Add(entryAddedValue, this.AddedValue);
                        element.Add("Quantity", (int.Parse(this.AddedValue) == 0 ? 0 : ((int.Parse(this.EndValue)) - (int.Parse(this.InitialValue))) / (int.Parse(this.AddedValue))).ToString());
                        break;
                    // An unknown type still adds a dictionary, but an empty one without a Type
                    // key.
                    default:
                        break;
                }
                this.DataSourceList.Add(element);
            }
            base.LoadFromXML(node);
        }
        #endregion

        /// <summary>
        /// Returns true if the text contains the Chinese characters
        /// </summary>
        /// <param name="str">the source text</param>
        /// <returns>true if the text contains the Chinese characters</returns>
        public bool HasChinese(string str)
        {
            // Returns true if any single character in the string lies between U+4E00 and U+9FA5.
            return Regex.IsMatch(str, @"[\u4e00-\u9fa5]");
        }

        protected string GetNewString(Graphics graphic, Font font, string text, int width, int wordSpacing)
        {
            // A local copy of the font is made with GraphicsUnit.Pixel, so its Size is taken as
            // pixels whatever unit the passed font used. Only this copy is used for measuring.
            font = new Font(font.Name, font.Size, font.Style, GraphicsUnit.Pixel);
            int startIndex = 0;
            int index = 0;
            // Empty text skips the loop and returns an empty string.
            int length = text.Length;
            string newText = "";
            // Each pass measures the candidate line text[startIndex, i) with GenericTypographic
            // and adds wordSpacing once per character. With wordSpacing 2, a five-character
            // segment measuring 40 counts as 40 + 2 * 5 = 50. Once this exceeds width, the
            // segment, including the character that pushed it over, is closed with CR LF. For
            // example, with 10-wide characters, width 25 and text ABCD, ABC measures 30 and is
            // emitted with CR LF. Then D is appended at the end.
            for (int i = 1; i <= length; i++)
            {
                index = i;
                if (i == length)
                {
                    newText += text.Substring(startIndex);
                    break;
                }
                else if (index + 1 < text.Length && text.Substring(index, 2) == "\r\n")
                {
                    // An existing CR LF ends the current line as it stands. i jumps past the
                    // break, and startIndex moves to the first character after it, so no line is
                    // measured across the break.
                    newText += text.Substring(startIndex, index - startIndex) + "\r\n";
                    i = index = i + 2;
                    startIndex = index;
                }
                else if (graphic.MeasureString(text.Substring(startIndex, index - startIndex), font, int.MaxValue, StringFormat.GenericTypographic).Width + wordSpacing * (index - startIndex) > width)
                {
                    // The next line starts at index, the character right after the one that caused
                    // the overflow.
                    newText += text.Substring(startIndex, index - startIndex) + "\r\n";
                    startIndex = index;
                }
            }
            // A CR LF followed directly by LF is collapsed to a single LF in the result.
            return newText.Replace("\r\n\n", "\n");
        }

        /// <summary>
        /// Uses the same scan as GetNewString but without wordSpacing, the pixel font copy or
        /// GenericTypographic. On overflow it breaks at the last space rather than after the
        /// overflowing character.
        /// </summary>
        protected string GetNewStringByWord(Graphics graphic, Font font, string text, int width)
        {
            string newText = "";
            int startIndex = 0;
            int index = 0;
            int length = text.Length;
            for (int i = 1; i <= length; i++)
            {
                index = i;
                if (i == length)
                {
                    newText += text.Substring(startIndex);
                    break;
                }
                else if (index + 1 < text.Length && text.Substring(index, 2) == "\r\n")
                {
                    newText += text.Substring(startIndex, index - startIndex) + "\r\n";
                    i = index = i + 2;
                    startIndex = index;
                }
                else if (graphic.MeasureString(text.Substring(startIndex, index - startIndex), font).Width > width)
                {
                    // When the overflowing segment holds a space, i and index move back by the
                    // length of its last word, so that word starts the next line and the emitted
                    // line keeps its trailing space. For example, with 10-wide characters, width
                    // 35 and text "ab cd", "ab c" measures 40. The line "ab " plus CR LF is
                    // emitted, scanning resumes at c, and the result ends with cd.
                    string[] arr = text.Substring(startIndex, index - startIndex).Split(' ');
                    if (arr.Length > 1)
                    {
                        i = index = index - arr[arr.Length - 1].Length;
                        newText += text.Substring(startIndex, index - startIndex) + "\r\n";
                    }
                    else
                    {
                        // A segment without a space has no break point, so it is emitted whole,
                        // overflow included.
                        newText += arr[0] + "\r\n";
                    }
                    startIndex = index;
                }
            }
            // Unlike GetNewString, the result is returned without collapsing CR LF LF.
            return newText;
        }
    }
}
