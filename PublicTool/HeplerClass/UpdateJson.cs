/*
 * Shapes the update-check response: a code and message envelope whose data gives a version, a
 * description and an address, all as strings.
 */
namespace PublicTool.HeplerClass
{
    class UpdateJson
    {
        public class ReturnUpdateJson
        {
            public string code { get; set; }
            public string message { get; set; }
            public Data data { get; set; }
        }
        public class Data
        {
            public string version { get; set; }
            public string describe { get; set; }//描述
            public string address { get; set; }

        }

    }
}
