/*
 * Describes one XML-serializable navigation entry: a category holds its children in ChildItem, and
 * each child carries the POST address, the id Tag and the language used to fetch its tiles.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Xml.Serialization;

namespace CustomControls.CloudControls
{
    [Serializable]
    [XmlType(AnonymousType = true)]
    [XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class OptionNavigationItem
    {
        public string Name { get; set; }

        public string Tag { get; set; }

        public string BackImagePath { get; set; }

        public string InterfaceAddress { get; set; }

        [XmlIgnore]
        public Image BackImage
        {
            get
            {
                // Null when BackImagePath is empty or names no existing file; the file is read
                // anew on every get.
                if (string.IsNullOrEmpty(BackImagePath) || !string.IsNullOrEmpty(BackImagePath) && !File.Exists(BackImagePath))
                    return null;
                // The image read from the file is disposed once it is copied.
                using (Image image = Image.FromFile(BackImagePath))
                    return (Image)image.Clone();
            }
        }

        public List<OptionNavigationItem> ChildItem { get; set; }

        /// <summary>
        /// Sent as the "language" header of the tile request.
        /// </summary>
        public string Currentlang { get; set; }="zh";
    }
}
