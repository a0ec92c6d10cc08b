/*
 * Base for barcode shapes drawn inside a rectangle. GetData picks the value to encode, either the
 * plain Data text or the data source's first value, and that value feeds the ZPL output. Data is
 * saved to binary streams under keys ending in the element's order number. XML output holds Data,
 * Key, height and the data source, written before the base rectangle state. Loading XML prefers a
 * stored data-source list; when reading it throws, a single list entry is rebuilt from the
 * per-field elements.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.Serialization;
using System.Text;
using System.Xml;

namespace DrawToolLib
{
    public struct struct_InputData
    {
        public int id { get; set; }
        public string key { get; set; }
        public string KeyName { get; set; }
        public string inputData { get; set; }
    }

    /// <summary>
    /// 條碼繪製圖
    /// </summary>
    public abstract class DrawBarcode : DrawRectangle
    {
        //const
        protected const string entryData      = "Data";
        protected const string entryBarCodeHight = "BarCodeHight";
        protected const string entryKey = "Key";
        protected const string entryQRCodeType = "BarcodeType";

        public DrawBarcode()
        {
        }

        /// <summary>
        /// Starts as a 1x1 rectangle at the given point with a new data source; the parameterless
        /// constructor above sets neither.
        /// </summary>
        public DrawBarcode( int x, int y )
        {
            Rectangle = new Rectangle( x, y, 1, 1 );
            DataSource = new ComDataSource();
        }

        private const string CalculateFormat = "";

        public abstract void GenerateImage();

        protected Bitmap Image { get; set; }

        public string Data { get; set; }


        public float BarCodeHight { get; set; }
       
       
        /// <summary>
        /// Normal returns Data, or "PRT" when Data is null; DataSource returns the source's first
        /// value; any other type returns the initial CalculateFormat value unchanged.
        /// </summary>
        public string GetData()
        {
            string data = CalculateFormat;
            switch (DataSource.DataSourceType)
            {
              case (int)DataType.Normal:
                  data =  Data == null ? "PRT" : Data;
                  break;
              case (int)DataType.DataSource:
                  data = DataSource.FirstValue;
                  break;

            }

            return data;
        }


        /// <summary>
        /// 指定ORDERNUMBER，從檔案載入Element
        /// </summary>
        /// <param name="info"></param>
        /// <param name="orderNumber"></param>
        public override void LoadFromStream( SerializationInfo info, int orderNumber )
        {
            // The key is the entry name followed by the order number, so orderNumber 3 reads
            // "Data3". Invariant culture keeps the digits the same in every locale, so the key
            // must match the one SaveToStream wrote.
            Data            = info.GetString( string.Format( System.Globalization.CultureInfo.InvariantCulture, "{0}{1}", entryData, orderNumber ) );
            base.LoadFromStream( info, orderNumber );
        }

        /// <summary>
        /// 指定ORDERNUMBER，將Element 存到檔案
        /// </summary>
        /// <param name="info"></param>
        /// <param name="orderNumber"></param>
        public override void SaveToStream( SerializationInfo info, int orderNumber )
        {
            // At this level only Data is written, under the same order-numbered key that
            // LoadFromStream reads, and then the base fields follow.
            info.AddValue( string.Format( System.Globalization.CultureInfo.InvariantCulture, "{0}{1}", entryData, orderNumber ), Data );
            base.SaveToStream( info, orderNumber );
        }


        /// <summary>
        /// 將Element 轉成Xml格式
        /// </summary>
        /// <param name="node"></param>
        public override void SaveToXML( XmlElement node )
        {    
            XmlDocumentHelper.AddXmlElement( node, entryData, Data );
            // A null Key is written as an empty value so the element is always present.
            XmlDocumentHelper.AddXmlElement( node, entryKey, Key == null ? "" : Key);
            XmlDocumentHelper.AddXmlElement(node, entryBarCodeHight, BarCodeHight.ToString() == null ? "" : BarCodeHight.ToString());
            DataSource.SaveToXML(node);
        
            base.SaveToXML(node);
        }

        /// <summary>
        /// 讀取Xml
        /// </summary>
        /// <param name="node"></param>
        public override void LoadFromXML(XmlNode node)
        {
            Data = XmlDocumentHelper.ReadXmlElement(node, entryData);
            Key  = XmlDocumentHelper.ReadXmlElement(node, entryKey);
            try
            {
                // Any exception while reading the list sends loading to the catch block, which
                // builds one list entry from the single-source fields instead.
                DataSourceList = XmlDocumentHelper.ReadDataSourceList2Xml(node, entryDataSourceList);
            }
            catch
            {
                DataSource.LoadFromXML(node);
                Dictionary<string, string> element = new Dictionary<string, string>();
                // The entry's Type is "0" for Normal, "1" for DataSource and "2" for Format; for
                // any other type an empty dictionary is still appended below.
                switch (DataSource.DataSourceType)
                {
                    case (int)DataType.Normal:
                        element.Add("Type", "0");
                        element.Add(entryFirstValue, Data);
                        break;
                    case (int)DataType.DataSource:
                        element.Add("Type", "1");
                        element.Add(entryFirstValue, DataSource.FirstValue);
                        element.Add(entryColumnName, DataSource.ColumnName);
                        element.Add(entryQuerySql, DataSource.QuerySql);
                        element.Add(entryConnectionStr, DataSource.ConnectionStr);
                        element.Add(entryTableName, DataSource.TableName);
                        break;
                    case (int)DataType.Format:
                        // These designs keep the counter values in their own elements.
                        EndValue = XmlDocumentHelper.ReadXmlElement(node, entryEndValue);
                        InitialValue = XmlDocumentHelper.ReadXmlElement(node, entryInitialValue);
                        AddedValue = XmlDocumentHelper.ReadXmlElement(node, entryAddedValue);
                        element.Add("Type", "2");
                        element.Add(entryFirstValue, InitialValue);
                        element.Add(entryAddedValue, AddedValue);
                        // Quantity is the number of whole steps from the initial value to the end
                        // value. For example, initial 1, end 10 and step 3 give 3; a step of 0 gives
                        // 0. Non-numeric text makes Int32.Parse throw out of this handler.
                        element.Add("Quantity", (Int32.Parse(AddedValue) == 0 ? 0 : (Int32.Parse(EndValue) - Int32.Parse(InitialValue)) / (Int32.Parse(AddedValue))).ToString()); //NumberFormat
                        break;
                }
                DataSourceList.Add(element);
            }
            // Base fields load after the barcode and data-source fields on both the list path and
            // the fallback path.
            base.LoadFromXML(node);
        }

        public override string Translate2ZPL( int dpi )
        {
            // Position and size are read from Rectangle at call time, so the output follows the
            // current bounds.
            StringBuilder sb = new StringBuilder();
            // Encodes the value GetData() picks for the current source type.
            sb.Append(PrinterManager.ZPL.ZPLPrinterHelper.ZPL_DrawBarcode(Rectangle.X, Rectangle.Y, Rectangle.Width, 2, Rectangle.Height, GetData(), dpi));
            return sb.ToString();
        }

        public override int HitTest( Point point )
        {
            if ( Selected && !Lock )
            {
                // Handles 1 to 8 are tested only on a selected, unlocked barcode, and the first
                // handle that contains the point wins. Otherwise 0 means inside the body and -1
                // means a miss.
                for ( int i = 1; i <= 8; i++ )
                {
                    if ( GetHandleRectangle( i ).Contains( point ) ) return i;
                }
            }

            if ( PointInObject( point ) ) return 0;
            return -1;
        }
    }

}
