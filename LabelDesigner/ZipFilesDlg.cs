using System;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;

namespace LabelDesigner
{
    /// <summary>
    /// Folder and archive helpers for the .tsk format: a .tsk is a zip of the files the save left
    /// in the temp folder beside the program.
    /// </summary>
    public static class ZipFilesDlg
    {
        /// <summary>
        /// Empties the folder: its files and subfolders are deleted, the folder itself stays.
        /// </summary>
        public static void DelectDir(string dir)
        {
            DirectoryInfo info = new DirectoryInfo(dir);
            foreach (FileInfo file in info.GetFiles())
            {
                file.Delete();
            }
            foreach (DirectoryInfo sub in info.GetDirectories())
            {
                sub.Delete(true);
            }
        }

        /// <summary>
        /// 压缩文件（prt+bmp+DownTerminalSettings）: zips every file in the temp folder, at the
        /// archive root, into the .tsk chosen by the last save (DocManager.RecordFilePath).
        /// </summary>
        public static void CompressedFile()
        {
            string temp = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "temp");
            using (ZipOutputStream zip = new ZipOutputStream(File.Create(DocManager.RecordFilePath)))
            {
                foreach (string file in Directory.GetFiles(temp))
                {
                    zip.PutNextEntry(new ZipEntry(Path.GetFileName(file)));
                    byte[] data = File.ReadAllBytes(file);
                    zip.Write(data, 0, data.Length);
                    zip.CloseEntry();
                }
            }
        }
    }
}
