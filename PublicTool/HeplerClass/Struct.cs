/*
 * Holds a request struct carrying a single name field.
 */
namespace PublicTool.HeplerClass
{
    class Struct
    {
        //请求数据结构结构
        public struct QueryUpdate
        {
            public string name;
        }
    }
}
