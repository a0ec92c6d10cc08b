/*
 * Collects the server endpoint addresses used by the application and the data shapes exchanged
 * with them. Each endpoint field is a public static string built once, during type initialization,
 * by appending a path to the private base address. Static initializers run top to bottom, so that
 * base must stay declared above them; otherwise each would hold only its path appended to null.
 * Reassigning the base later does not rebuild strings already made from it. CloudUserid is
 * likewise one mutable value shared by the whole process. The nested classes are property bags for
 * response payloads: a code and message envelope whose data holds either a list directly (Root) or
 * a wrapper holding a list and a count (Root1 with DataSample), nested down to DataItem entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;


namespace PublicTool.HeplerClass
{
    /// <summary>
    /// Holds only static fields and nested types, so it is used through its type name, as in
    /// Post.urlTemplateList or Post.Root.
    /// </summary>
    public class Post
    {

        //正式
        private static string url = "https://templates.example";

        /// <summary>
        /// Independent of the base address: no endpoint field in this class builds on it, so
        /// changing it affects only code that reads webURL directly.
        /// </summary>
        public static string webURL = "http://labels.example";
        /// <summary>
        /// Unlike the other addresses it already ends in a slash, so appending a path that starts
        /// with "/" would give a double slash.
        /// </summary>
        public static string webURLUniversal = "https://portal.example/";

        /// <summary>
        /// 上传接口
        /// </summary>
        public static string urlupload1 = url + "/portal/lists/addTemplates";

        /// <summary>
        /// 模板市场列表接口
        /// </summary>
        public static string urlTemplateList = url + "/portal/Newpublic/getList";

        /// <summary>
        /// 模板市场数据接口
        /// </summary>
        public static string urlTemplateData = url + "/portal/Newpublic/getData";

        /// <summary>
        /// 模板市场搜索接口
        /// </summary>
        public static string urlTemplateSearchData = url + "/portal/Newpublic/searchData";


        #region 云模板

        /// <summary>
        /// 记录用户id
        /// </summary>
        public static string CloudUserid = string.Empty;

        /// <summary>
        /// 云模板文件夹列表接口
        /// </summary>
        public static string urlCloudTemplateFolderList = url + "/portal/Newpublic/getFolderList";

        /// <summary>
        /// 云模板文件列表接口
        /// </summary>
        public static string urlCloudTemplateList = url + "/portal/Newpublic/getFolderDataList";

        /// <summary>
        /// 云模板搜索接口
        /// </summary>
        public static string urlCloudTemplateSearchList = url + "/portal/Newpublic/searchPrivateList";

        /// <summary>
        /// 云模板新建文件夹
        /// </summary>
        public static string urlCloudTemplateAddFolder = url + "/portal/Newpublic/addCatalogue";

        /// <summary>
        /// 云模板编辑文件夹
        /// </summary>
        public static string urlCloudTemplateEditFolder = url + "/portal/Newpublic/editCatalogue";

        /// <summary>
        /// 云模板删除文件夹
        /// </summary>
        public static string urlCloudTemplateDeleteFolder = url + "/portal/Newpublic/deleteCatalogue";

        /// <summary>
        /// 云模板上传文件
        /// </summary>
        public static string urlCloudTemplateAddFile = url + "/portal/Newpublic/addTemplate";

        /// <summary>
        /// 云模板替换文件
        /// </summary>
        public static string urlCloudTemplateCoverFile = url + "/portal/Newpublic/coverTemplate";

        /// <summary>
        /// 云模板删除文件
        /// </summary>
        public static string urlCloudTemplateDeleteFile = url + "/portal/Newpublic/deleteTemplate";

        /// <summary>
        /// 云模板编辑文件
        /// </summary>
        public static string urlCloudTemplateEditFile = url + "/portal/Newpublic/editTemplate";

        #endregion




        /// <summary>
        /// 云模板文件夹列表接口
        /// </summary>
        public static string CloudData = url + "/portal/Cloud/getList";

        /// <summary>
        /// 云模板文件列表接口
        /// </summary>
        public static string CloudSearchData = url + "/portal/Cloud/searchList";

        /// <summary>
        /// 新云模板列表查看接口
        /// </summary>
        public static string CloudDataFolder = url + "/portal/Cloud/getNewList";

        /// <summary>
        /// 新云模板列表查看接口
        /// </summary>
        public static string CloudDataNew = url + "/portal/Cloud/getCloudList";

        /// <summary>
        /// 新云模板文件夹创建接口
        /// </summary>
        public static string CloudDataAddFolder = url + "/portal/Cloud/addCatalogue";

        /// <summary>
        /// 新云模板文件夹编辑接口
        /// </summary>
        public static string CloudDataEditFolder = url + "/portal/Cloud/editCatalogue";

        /// <summary>
        /// 新云模板文件夹删除接口
        /// </summary>
        public static string CloudDataDeleteFolder = url + "/portal/Cloud/deleteCatalogue";

        /// <summary>
        /// 新云模板文件上传
        /// </summary>
        public static string CloudDataAddFile = url + "/portal/Cloud/addTemplate";

        /// <summary>
        /// 新云模板文件删除接口
        /// </summary>
        public static string CloudDataDeleteFile = url + "/portal/Cloud/deleteTemplate";

        /// <summary>
        /// 新云模板文件编辑接口
        /// </summary>
        public static string CloudDataEditFile = url + "/portal/Cloud/editTemplate";

        /// <summary>
        /// 获取会员状态接口
        /// </summary>
        public static string GetMemberStatus = url + "/portal/user_member/getMemberUser";

        /// <summary>
        /// 获取所有图标列表
        /// </summary>
        public static string CommonIcons = url + "/portal/Newpublic/getLogoC";

        /// <summary>
        /// 获取指定分类下的图标
        /// </summary>
        public static string CommonIconItem = url + "/portal/Newpublic/getLogoL";

        /// <summary>
        /// 数据类
        /// </summary>
        public class DataItem
        {
            /// <summary>
            /// Leaf entry nested inside a DataItem1; width and height are strings here, so numeric
            /// use needs parsing.
            /// </summary>
            public int id { get; set; }
            public string name { get; set; }
            public string img_url { get; set; }
            public string img { get; set; }
            public string width { get; set; }
            public string height { get; set; }
            public string url { get; set; }
            public string remark { get; set; }
            /// <summary>
            /// Typed as DateTime here but as a string in NewRoot.DataItem3, so the two shapes treat
            /// the same field differently.
            /// </summary>
            public DateTime add_time { get; set; }
        }

        /// <summary>
        /// Template record that also carries a data list of DataItem children, giving a two-level
        /// tree.
        /// </summary>
        public class DataItem1
        {
            public int id { get; set; }
            public string name { get; set; }
            public string image_address { get; set; }
            public string file_pc { get; set; }
            public string file_web { get; set; }
            public string width { get; set; }
            public string height { get; set; }
            public string remark { get; set; }
            public string url { get; set; }
            public DateTime add_time { get; set; }
            public string size { get; set; }
            /// <summary>
            /// A reference-typed auto-property defaults to null until assigned, so iteration must
            /// guard against null.
            /// </summary>
            public List<Post.DataItem> data { get; set; }
        }

        /// <summary>
        /// Response envelope whose data is the DataItem1 list itself, with count, code and message
        /// beside it.
        /// </summary>
        public class Root
        {
            public int count { get; set; }
            public int code { get; set; }
            public string message { get; set; }
            public List<Post.DataItem1> data { get; set; }
        }

        /// <summary>
        /// Same envelope as Root, except that data is a DataSample object wrapping the list one
        /// level deeper.
        /// </summary>
        public class Root1
        {
            public int count { get; set; }
            public int code { get; set; }
            public string message { get; set; }
            public DataSample data { get; set; }
        }

        /// <summary>
        /// Payload of Root1; its count is a string while Root1.count is an int, so the two counts
        /// need different handling.
        /// </summary>
        public class DataSample
        {
            public List<Post.DataItem1> list { get; set; }
            public string count { get; set; }
        }

        /// <summary>
        /// 结果返回
        /// </summary>
        public class UploadReturn
        {
            /// <summary>
            /// Minimal result envelope in which data is a plain string rather than an object.
            /// </summary>
            public int code { get; set; }
            public string message { get; set; }
            public string data { get; set; }
        }


        /// <summary>
        /// Folder entry with a sort key and an item count; FGuid is an int here.
        /// </summary>
        public class FolderClass
        {
            public int FGuid { get; set; }
            public string FName { get; set; }
            public int FSort { get; set; }
            public int Count { get; set; }
        }

        /// <summary>
        /// File entry whose FType is computed from FExtension rather than stored; size, width and
        /// height are kept as strings.
        /// </summary>
        public class FileClass
        {
            public int FGuid { get; set; }
            public int ParentGuid { get; set; }
            public string FName { get; set; }
            public string FSize { get; set; }
            public string FWidth { get; set; }
            public string FHeight { get; set; }
            public string FImage { get; set; }
            public string FUrl { get; set; }
            public int FSort { get; set; }
            public DateTime FTime { get; set; }
            /// <summary>
            /// Classifies FExtension by case-sensitive substring match, checked in this order:
            /// anything containing csv gives 2, anything containing xls (which also covers xlsx)
            /// gives 1, and everything else gives 0. For example ".xlsx" gives 1, while ".png" and
            /// ".CSV" give 0. A null FExtension throws NullReferenceException, so it must be set
            /// before FType is read.
            /// </summary>
            public int FType
            {
                get
                {
                    //文本
                    if (FExtension.Contains("csv"))
                    {
                        return 2;
                    }
                    if (FExtension.Contains("xls") || FExtension.Contains("xlsx"))
                    {
                        return 1;
                    }
                    return 0;
                }
            }
            public string FExtension { get; set; }
        }

        /// <summary>
        /// Groups the shapes for the newer cloud endpoints. Inside it, the names DataItem1, Root
        /// and Root1 resolve to these nested types, not to Post's own, and the fully qualified list
        /// types make that explicit.
        /// </summary>
        public class NewRoot
        {
            /// <summary>
            /// Leaf entry whose width and height are floats, unlike the string sizes in
            /// Post.DataItem.
            /// </summary>
            public class DataItem2
            {
                public int id { get; set; }
                public string name { get; set; }
                public float width { get; set; }
                public float height { get; set; }
                public string file_pc { get; set; }
                public string image_address { get; set; }
            }

            /// <summary>
            /// Group with an id and a name that holds DataItem2 entries.
            /// </summary>
            public class DataItem1
            {
                public int id { get; set; }
                public string name { get; set; }
                public List<Post.NewRoot.DataItem2> data { get; set; }
            }

            /// <summary>
            /// Envelope whose data is a list of groups; unlike Post.Root it has no count.
            /// </summary>
            public class Root
            {
                public int code { get; set; }
                public string message { get; set; }
                public List<Post.NewRoot.DataItem1> data { get; set; }
            }

            /// <summary>
            /// Envelope whose data is a single DataItem3 record rather than a list.
            /// </summary>
            public class Root1
            {
                public int code { get; set; }
                public string message { get; set; }

                public DataItem3 data { get; set; }
            }

            /// <summary>
            /// One wide record combining template fields with user and membership fields. Most
            /// values are strings, including numeric-looking ones such as sort and parent_id.
            /// </summary>
            public class DataItem3
            {
                #region Propery
                public int id { get; set; }
                public string name { get; set; }
                public float width { get; set; }
                public float height { get; set; }
                public string file_pc { get; set; }
                public string image_address { get; set; }
                public string parent_id { get; set; }
                public string code_type { get; set; }
                public string type { get; set; }
                public string remark { get; set; }
                public string file_web { get; set; }
                public string platform { get; set; }
                public string add_time { get; set; }
                public string update_time { get; set; }
                public string memark { get; set; }
                public string sort { get; set; }
                public string u_id { get; set; }
                public string user_id { get; set; }
                public string member_num { get; set; }//会员编号
                public long expire_time { get; set; }//会员到期时间
                public string status { get; set; }//状态 0 正常 1 会员到期 2 未购买  3 使用完
                /// <summary>
                /// available_space is an int while use_space is a double, so a free-space figure
                /// mixes types; for example, 100 - 12.5 yields the double 87.5.
                /// </summary>
                public int available_space { get; set; }//总容量
                public double use_space { get; set; }//已使用容量
                #endregion
            }

            /// <summary>
            /// Envelope for calls that return only a status code and a message.
            /// </summary>
            public class RootReturn
            {
                public int code { get; set; }
                public string message { get; set; }

            }
        }

        /// <summary>
        /// Icon catalogue: Root.data lists categories, and each category's son list holds
        /// sub-categories that have only an id and a name.
        /// </summary>
        public class NewRootIcon
        {
            public class SonItem
            {
                public int id { get; set; }
                public string name { get; set; }
            }

            public class DataItem
            {
                public int id { get; set; }
                public string name { get; set; }
                /// <summary>
                /// Null until assigned, so a category without sub-categories must be guarded before
                /// iteration.
                /// </summary>
                public List<Post.NewRootIcon.SonItem> son { get; set; }
            }

            public class Root
            {
                public int code { get; set; }
                public string message { get; set; }
                public List<Post.NewRootIcon.DataItem> data { get; set; }
            }
        }


        //用户类型
        public struct Type
        {
            /// <summary>
            /// 语言
            /// </summary>
            public string language;

            /// <summary>
            /// 用户类型
            /// </summary>
            public string user_id;
        }

        //模板上传数据结构
        public struct Upload
        {
            /// <summary>
            /// 模板名称
            /// </summary>
            public string name;

            /// <summary>
            /// 模板文件
            /// </summary>
            public string template;

            /// <summary>
            /// 底层版本号
            /// </summary>
            public string version;

            /// <summary>
            /// 备注
            /// </summary>
            public string remark;

            /// <summary>
            /// 宽
            /// </summary>
            public string width;

            /// <summary>
            /// 高	
            /// </summary>
            public string height;

            /// <summary>
            /// 图片
            /// </summary>
            public string img;

            /// <summary>
            /// 跳转url
            /// </summary>
            public string url;
        }



    }
}
