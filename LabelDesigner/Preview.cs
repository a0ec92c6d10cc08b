using System;
using System.IO;

namespace LabelDesigner
{
    /// <summary>
    /// Prepares the print preview of a document.
    /// </summary>
    public static class Preview
    {
        /// <summary>
        /// Saves the document as it stands into temp\&lt;name&gt;.prt, the file PrintPreview reads
        /// the label's elements from. No dialog is shown; the document keeps its name and its
        /// unsaved-changes flag. False when the save fails.
        /// </summary>
        public static bool Save(DocManager dm, string fileName, string openFilePath, LabelDoc doc)
        {
            string name = Path.GetFileNameWithoutExtension(fileName);
            return dm.SaveDocument1(SaveType.Save, ref name, openFilePath);
        }

        /// <summary>
        /// The file Save writes for a document of this name.
        /// </summary>
        internal static string FilePath(string fileName)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "temp", Path.GetFileNameWithoutExtension(fileName) + ".prt");
        }
    }
}
