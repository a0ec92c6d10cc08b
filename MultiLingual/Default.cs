/*
 * Holds product and vendor settings and the UI language code in static fields, all backed by one
 * XML file beside the executable. ReadDefault copies the settings nodes into the fields, replacing
 * the built-in values. ReadDefaultLanguage calls it first, then resolves the language: on first
 * use it maps the thread culture and stores the result, and afterwards it reads back the stored
 * code. WriteDefaultLanguage stores a chosen code in the same node.
 */
using System;
using Tools;
using System.Xml;
using System.Threading;
using System.Collections;
using System.Windows.Forms;

namespace MultiLingual
{
    public class Default
    {
        /// <summary>
        /// XPath of the node that stores the active language code, unlike the SystemLanguage node,
        /// which only records that the culture has already been mapped once.
        /// </summary>
        private const string DefaultLanguage = "Default//DefaultLanguage";
        public static string _DefaultLanguage;
        /// <summary>
        /// These values are only fallbacks until ReadDefault replaces each of them from the file.
        /// </summary>
        public static string CustomerCode = " NorviTra";

        public static string Suffix = ".tprt";

        public static string Brand = "Prt";

        public static string VersionNumber = "NorviTra V1.01.11";

        public static bool Updates = true;

        public static bool RFID = false;

        public static int Type = 0;

        public static string UpdatePath = "dalnerix.com.norvitra.pc";
        /// <summary>
        /// Despite the extension, every method here loads this path as XML.
        /// </summary>
        private static string LanguageDefine = System.Windows.Forms.Application.StartupPath + "\\Default.dll";

        /// <summary>
        /// 读取设置默认语言
        /// </summary>
        public static string ReadDefaultLanguage()
        {
            ReadDefault();
            // An empty SystemLanguage read means the culture was never mapped; once it is written,
            // later calls take the else branch and ignore a changed thread culture.
            if (XmlHelper<object>.Read(LanguageDefine,"Default//SystemLanguage","") == "")
            {
                // Example: zh-CN yields zh, zh-TW is kept whole, and an unlisted culture such as
                // fr-FR falls to en.
                _DefaultLanguage = Thread.CurrentThread.CurrentCulture.Name;
                //读取当前系统语言
                switch (_DefaultLanguage)
                {
                    case "zh-CN":
                        _DefaultLanguage = "zh";
                        break;
                    case "en-US":
                        _DefaultLanguage = "en";
                        break;
                    case "zh-TW":
                        _DefaultLanguage = "zh-TW";
                        break;
                    case "ru-RU":
                        _DefaultLanguage = "ru";
                        break;
                    case "ko-KR":
                        _DefaultLanguage = "ko";
                        break;
                    case "es-ES":
                        _DefaultLanguage = "es";
                        break;
                    default:
                        _DefaultLanguage = "en";
                        break;
                }
                //把系统默认语言写入配置文件
                XmlHelper<object>.Update(LanguageDefine, "Default//SystemLanguage", "", _DefaultLanguage);
                //设置当前的调用语言
                WriteDefaultLanguage(_DefaultLanguage);
                return _DefaultLanguage;
            }
            else
            {
                // A missing or empty stored code yields en, but unlike the branch above nothing is
                // written back.
                string _appSettings = XmlHelper<object>.Read(LanguageDefine, DefaultLanguage, "");
                _DefaultLanguage = _appSettings.Length == 0 ? "en" : _appSettings;
                return _DefaultLanguage;
            }
        }

        /// <summary>
        /// 写入默认语言
        /// </summary>  
        public static void WriteDefaultLanguage(string lang)
        {
            XmlHelper<object>.Update(LanguageDefine, DefaultLanguage, "",lang);
        }


        /// <summary>
        /// Returns the inner text of each Item under the List of every Area whose Language child
        /// equals lang, in document order; an unmatched lang gives an empty list rather than null.
        /// </summary>
        public static IList GetLanguageList(string lang)
        {
            IList list = new ArrayList();
            XmlReader reader = new XmlTextReader(LanguageDefine) { XmlResolver = null };
            XmlDocument document = new XmlDocument();
            document.XmlResolver = null;
            document.Load(reader);

            XmlNode rootNode = document.DocumentElement;
            XmlNodeList items = rootNode.SelectNodes("/Default/List/Area[Language='" + lang + "']/List/Item");
            foreach (XmlNode item in items)
            {
                list.Add(item.InnerText);
            }
            reader.Close();
            return list;
        }
        /// <summary>
        /// 供应商信息 xml
        /// </summary>
        public static void ReadDefault()
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(LanguageDefine);
            // A missing node makes SelectSingleNode return null so InnerText throws, and
            // Convert.ToBoolean or int.Parse throw on unsuitable text; fields assigned before the
            // failing line keep their new values.
            CustomerCode = xmlDoc.SelectSingleNode("Default//CustomerCode").InnerText;
            Suffix = xmlDoc.SelectSingleNode("Default//Suffix").InnerText;
            Brand = xmlDoc.SelectSingleNode("Default//Brand").InnerText;
            VersionNumber = xmlDoc.SelectSingleNode("Default//VersionNumber").InnerText;
            Updates = Convert.ToBoolean(xmlDoc.SelectSingleNode("Default//Updates").InnerText);
            RFID = Convert.ToBoolean(xmlDoc.SelectSingleNode("Default//RFID").InnerText);
            UpdatePath = xmlDoc.SelectSingleNode("Default//UpdatePath").InnerText;
            Type = int.Parse(xmlDoc.SelectSingleNode("Default//Type").InnerText);


        }







    }
}
