/*
 * Loads UI message texts for one language from an XML file in the application base directory and
 * copies them by name into the public static string fields of PublicLanguage. GetXMLValue first
 * merges the chosen language's child elements into the shared DicLanguage dictionary, keyed by
 * element name with an underscore prefix. It then walks the whole dictionary and uses reflection
 * to set each field whose name matches a key. Errors are either swallowed or logged, never thrown
 * to the caller.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Linq;
using System.Xml;
using System.Windows.Forms;
using Tools;

namespace MultiLingual
{
    public class PublicLanguage
    {
        /// <summary>
        /// Each field is set by GetXMLValue from the element whose name is the field name without
        /// its leading underscore, so an element Error sets _Error; a field with no such element in
        /// any loaded language stays null.
        /// </summary>
        public static string _OpenFailed;
        public static string _PCTOFIC;
        public static string _PETCD;
        public static string _IncorrectDataFormat;
        public static string _IncorrectDataLength;
        public static string _IncorrectData;
        public static string _WrongInitial;
        public static string _TerminationError;
        public static string _DataLength5;
        public static string _DataLength2;
        public static string _DataLength68;
        public static string _DataLength11_12;
        public static string _DataLength12_13;
        public static string _DataLength13_14;
        public static string _DataLength7_8;
        public static string _DataLength5_6_9_11;
        public static string _ONDIA;
        public static string _SystemCharacterError;
        public static string _CannotConvertIllegalUPCA;
        public static string _NMCAMC;
        public static string _IncorrectCheckBit;
        public static string _ONDIA_;
        public static string _TSCCBD;
        public static string _ONDCBGU;
        public static string _UCSC;
        public static string _NSCWF;
        public static string _UTISCAD;
        public static string _TEDCNBF;
        public static string _UnrecognizedEncodingType;
        public static string _IncorrectTyping;
        public static string _CountryCode49;
        public static string _GenerateInvalidASCIICode;
        public static string _DCAE;
        public static string _DigitalCodingFailed;
        public static string _TDCIC;
        public static string _TDIGTL;
        public static string _UnidentifiableData;
        public static string _TDCIC1;
        public static string _SelectPicture;
        public static string _AllSupportedImage;
        public static string _TDOUACIB;
        public static string _ECDSB;
        public static string _CDPD;
        public static string _Error;
        public static string _TIDIWPRE;
        public static string _TSDDNMTBCR;
        public static string _IsSave;
        public static string _label;
        public static string _InitializationComplete;
        public static string _AlignLeft;
        public static string _AlignVCenter;
        public static string _AlignRight;
        public static string _AlignTop;
        public static string _AlignHCenter;
        public static string _AlignBottom;
        public static string _SameWidth;
        public static string _SameHeight;
        public static string _SpaceAcross;
        public static string _SpaceDown;
        public static string _Horizontally;
        public static string _VerticalCentering;
        public static string _WinText;
        public static string _Barcode;
        public static string _QRCode;
        public static string _Image;
        public static string _RFID;
        public static string _Line;
        public static string _Rectangle;
        public static string _CreateTheTaskFirst;
        public static string _EFPCANTP;
        public static string _Exportsuccessful;
        public static string _ExportFailed;
        public static string _ReadThe;
        public static string _PreviewFailed;
        public static string _SaveSuccessful;
        public static string _SaveFailed;
        public static string _ApplicationError;
        public static string _OEPOC;
        public static string _Connected;
        public static string _ConnectionFailed;
        public static string _Test;
        public static string _Initializer;
        public static string _ReselectTheTable;
        public static string _UpdateConnectioNode;
        public static string _ReconnectDataSource;
        public static string _CTCDS;
        public static string _ConnectDataSources;
        public static string _ConnectionThread;
        public static string _DataQueryQuccessful;
        public static string _DataQueryFailed;
        public static string _DSCF;
        public static string _TQCSIIATQRIN;
        public static string _Prompt;
        public static string _PleaseUseInRadioMode;
        public static string _Restart;
        public static string _SendVerificationCode;
        public static string _PageSettings;
        public static string _Preview;
        public static string _PictureEncryption;
        public static string _Language;
        public static string _NullData;
        public static string _FileDoesNotExist;
        public static string _SharedTemplates;
        public static string _CloudTemplates;
        public static string _CloudTemplatesSearch;
        public static string _ExecuteSucc;
        public static string _ExecFailure;
        public static string _CloudTemplatesDeleteFolderConfirmation;
        public static string _CloudTemplatesAddFolderConfirmation;
        public static string _CloudTemplatesAddFolderConfirmation2;
        public static string _CloudTemplatesCoverFileConfirmation;
        public static string _CloudTemplatesNewCreateFolder;
        public static string _CloudTemplatesRenameCreateFolder;
        public static string _CloudTemplatesMobileCreateFolder;
        public static string _CloudTemplatesDeleteFileConfirmation;
        public static string _Locking;
        public static string _Unlock;
        public static string _SignIn;
        public static string _Set;
        public static string _NewVersionFound;
        public static string _UpdatedVersion;
        public static string _LatestVersion;
        public static string _UpdateContent;
        public static string _NotUpdated;
        public static string _UpdateNow;
        public static string _ICTLV;
        public static string _CheckForUpdates;
        public static string _CloudData;
        public static string _FileHint;
        public static string _UploadFailed;
        public static string _UploadSucceeded;
        public static string _FileCobertura;
        public static string _PleaseLogIn;
        public static string _UploadTitle;
        public static string _CloudDataDeleteFileConfirmation;
        public static string _DownloadSuccessful;
        public static string _DownloadFailed;
        public static string _DatabaseConnection;
        public static string _DataSource;
        public static string _MemberInfo;
        public static string _MemberNearTime;
        public static string _InsertColumn;

        /// <summary>
        /// 字典变量
        /// </summary>
        protected static Dictionary<string, string> DicLanguage = new Dictionary<string, string>();
    
        /// <summary>
        /// 提示消息
        /// </summary>
        /// <param name="language">语言类型</param>
        public static void GetXMLValue(string language)
        {
            // A missing file, malformed XML or absent language element all end in the outer catch;
            // the fields keep whatever they held before the call, though DicLanguage may already
            // hold some of the new entries.
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                // The base directory is joined by plain concatenation, relying on it ending with a
                // path separator.
                string _path = AppDomain.CurrentDomain.BaseDirectory + "Languge.xml";

                doc.Load(_path);

                XmlElement root = doc.DocumentElement;

                // language is evaluated as an XPath relative to the root, so en selects the root's
                // child element named en; if none exists SelectSingleNode returns null and
                // ChildNodes throws. ChildNodes also includes comment and text nodes, whose names
                // such as #comment become keys like _#comment that match no field.
                XmlNodeList list = root.SelectSingleNode(language).ChildNodes;
                foreach (XmlNode node in list)
                {
                    // Element Name becomes key "_Name" to match the field naming. DicLanguage is
                    // static and is never cleared; a key already present, from a repeated element
                    // or a second call, takes the new text.
                    DicLanguage["_" + node.Name] = node.InnerText;
                }

                // The loop covers the whole dictionary, not only this call's entries, so after a
                // second language is loaded any key it lacks reapplies the earlier language's text
                // to that field.
                foreach (var p in DicLanguage)
                {
                    Type type = typeof(PublicLanguage);
                    try
                    {
                        // GetFields returns the public fields, these static ones included;
                        // FirstOrDefault yields null for a key with no field, and the
                        // null-conditional call then skips it. For a static field SetValue ignores
                        // its first argument, so the field receives p.Value.
                        type.GetFields().FirstOrDefault(f => f.Name == p.Key)?.SetValue(p.Value, p.Value);
                    }
                    catch
                    {
                        // A field that rejects the value is skipped so the remaining keys are
                        // still applied.
                        continue;
                    }
                }
            }
            catch (Exception e)
            {
                // Only the message is logged; the exception type and stack trace are dropped, and
                // the caller gets no sign that loading failed.
                SimpleLog.Log(e.Message);
            }
        }
    }
}
