/*
 * Shapes the JSON reply of the tile request: Root holds a status code, a message and a list of
 * DataItem entries, each with an id, name and image url.
 */
using System.Collections.Generic;

namespace CustomControls.CloudControls
{
    internal class NewRoot
    {
        public class DataItem
        {
            public int id { get; set; }
            public string name { get; set; }
            public string url { get; set; }
        }

        public class Root
        {
            public int code { get; set; }
            public string message { get; set; }
            public List<DataItem> data { get; set; }
        }
    }
}
