/*
 * Supports a self-update flow for a desktop program. It compares an executable's file version with
 * a given string, downloads a file over HTTP, starts an installer and then exits the application.
 * It also copies built files into a target folder. HttpDownload relies on DelectDir to empty its
 * folder before writing, so when the target path names an .exe, that file is the only one there
 * and the one started. Small helpers produce a random 8-character code and a seconds timestamp.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace PublicTool.HeplerClass
{
    public class Update
    {
        public static string Updateurl = "";
        /// <summary>
        /// Returns true whenever the file version of the fixed-name executable in
        /// Directory.GetCurrentDirectory differs from version in any way, older or newer. Any
        /// failure, such as a missing file, is swallowed and reported as false.
        /// </summary>
        public static bool CheckUpdate(string version)
        {
            try
            {
                string BaseVersion = GetVersion(Directory.GetCurrentDirectory() + "\\NorviTra.exe");
                if (BaseVersion != version)
                {
                    return true;
                }
            }
            catch (Exception)
            {
            }
            return false;
        }


        /// <summary>
        /// 获取exe程序版本号
        /// </summary>
        /// <param name="path">exe路径</param>
        /// <returns></returns>
        private static string GetVersion(string path)
        {
            string version = string.Empty;
            // Throws FileNotFoundException for a missing file, which CheckUpdate turns into false.
            FileVersionInfo versionInfo = FileVersionInfo.GetVersionInfo(path);
            version = versionInfo.FileVersion;
            return version;
        }


        /// <summary>
        /// 读取文件
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static string TextRead(string path)
        {
            // Reads every line into memory but returns only the first. An empty file leaves the
            // list empty, so lines[0] throws ArgumentOutOfRangeException, and a missing file
            // throws FileNotFoundException from File.Open.
            FileStream fs = File.Open(path, FileMode.Open);
            List<string> lines = new List<string>();

            using (StreamReader sr = new StreamReader(fs))
            {
                while (!sr.EndOfStream)
                {
                    lines.Add(sr.ReadLine());
                }
            }

            // Disposing the StreamReader has already closed fs, so this second close has no
            // further effect.
            fs.Close();
            return lines[0];
        }

        /// <summary>
        /// 移动文件
        /// </summary>
        /// <param name="sourcePath">原始</param>
        /// <param name="directoryPath">目标</param>
        public static void MoveFile(string sourcePath, string directoryPath)
        {
            // Copies rather than moves, leaving the source files in place, and takes only
            // top-level files matching the five patterns. A missing sourcePath makes GetFiles
            // throw DirectoryNotFoundException, which is swallowed so nothing is copied.
            try
            {
                string[] imagefilelist = Directory.GetFiles(sourcePath, "*.png");
                string[] dllfilelist = Directory.GetFiles(sourcePath, "*.dll");
                string[] pdbfilelist = Directory.GetFiles(sourcePath, "*.pdb");
                string[] exefilelist = Directory.GetFiles(sourcePath, "*.exe");
                string[] configfilelist = Directory.GetFiles(sourcePath, "*.config");

                Copy(imagefilelist, sourcePath, directoryPath);
                Copy(dllfilelist, sourcePath, directoryPath);
                Copy(pdbfilelist, sourcePath, directoryPath);
                Copy(exefilelist, sourcePath, directoryPath);
                Copy(configfilelist, sourcePath, directoryPath);
            }
            catch (DirectoryNotFoundException)
            {      
            }
        }

        /// <summary>
        /// 复制
        /// </summary>
        /// <param name="list"></param>
        /// <param name="sourcePath"></param>
        /// <param name="directoryPath"></param>
        public static void Copy(string[] list, string sourcePath, string directoryPath)
        {
            foreach (string temp in list)
            {
                string FileName = temp.Substring((sourcePath.Length + 1));

                try
                {
                    // File.Copy without the overwrite flag throws when the target exists, so an
                    // existing target is deleted first.
                    if (File.Exists(Path.Combine(directoryPath, FileName)))
                    {
                        File.Delete(Path.Combine(directoryPath, FileName));
                    }
                    // An IOException skips only this file and the loop continues; this includes a
                    // locked file and a missing directoryPath, because DirectoryNotFoundException
                    // is an IOException. Other exceptions, such as UnauthorizedAccessException,
                    // propagate.
                    File.Copy(Path.Combine(sourcePath, FileName), Path.Combine(directoryPath, FileName));
                }
                catch (IOException)
                {
                }
            }
        }

        /// <summary>
        /// 下载文件
        /// </summary>
        /// <param name="url"></param>
        /// <param name="path"></param>
        /// <returns></returns>
        public static bool HttpDownload(string url, string path)
        {
            string tempFolder = Path.GetDirectoryName(path);//临时目录
            Directory.CreateDirectory(tempFolder);//创建临时文件目录

            string Savepath = tempFolder + "\\" + Path.GetFileName(path);
            // Always true after CreateDirectory, so the folder, including any earlier copy of the
            // target file, is emptied before every download. Append mode therefore starts on an
            // empty file, and a DelectDir failure reaches the caller instead of returning false.
            if (Directory.Exists(tempFolder))
            {
                DelectDir(tempFolder);
            }
            try
            {
                FileStream fs = new FileStream(Savepath, FileMode.Append, FileAccess.Write, FileShare.ReadWrite);
                HttpWebRequest request = WebRequest.Create(url) as HttpWebRequest;
                HttpWebResponse response = request.GetResponse() as HttpWebResponse;
                Stream stream = response.GetResponseStream();

                byte[] buffer = new byte[1024];

                // Copies in 1 KB chunks until Read returns 0, which marks the end of the response
                // stream.
                int count = stream.Read(buffer, 0, buffer.Length);
                while (count > 0)
                {
                    fs.Write(buffer, 0, count);
                    count = stream.Read(buffer, 0, buffer.Length);
                }

                fs.Close();
                stream.Close();

                // Takes the first .exe in the emptied folder. If path does not name an .exe the
                // array is empty, and files[0] throws IndexOutOfRangeException, which is caught
                // below as false.
                string[] files = Directory.GetFiles(tempFolder, "*.exe");
                ProcessStartInfo info = new ProcessStartInfo(files[0], "/c " +path+ " /S");
                info.WindowStyle = ProcessWindowStyle.Hidden;

                // Process.Start does not wait for the started program, and Application.Exit only
                // signals the message loops to close, so the method still returns true.
                Process.Start(info);
                //更新程序
                Application.Exit();

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Empties srcPath without removing the folder itself. The rethrow lets the first failure
        /// stop the loop and reach the caller, with earlier items already deleted.
        /// </summary>
        private static void DelectDir(string srcPath)
        {
            try
            {
                DirectoryInfo dir = new DirectoryInfo(srcPath);
                FileSystemInfo[] fileinfo = dir.GetFileSystemInfos();  //返回目录中所有文件和子目录
                foreach (FileSystemInfo i in fileinfo)
                {
                    if (i is DirectoryInfo)            //判断是否文件夹
                    {
                        DirectoryInfo subdir = new DirectoryInfo(i.FullName);
                        subdir.Delete(true);          //删除子目录和文件
                    }
                    else
                    {
                        File.Delete(i.FullName);      //删除非空目录中的指定文件
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 生成8位随机码
        /// </summary>
        /// <returns></returns>
        public static string GetRandomByGuid()
        {
            byte[] code = new byte[8];
            int charCode = 0;
            using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
            {
                byte[] one = new byte[1];
                for (int i = 0; i < 8;)
                {
                    rng.GetBytes(one);
                    // 222 is 3 × 74, so rejecting bytes 222–255 leaves every remainder modulo 74
                    // with exactly three source bytes, keeping the choice uniform.
                    if (one[0] >= 222)
                    {
                        continue;
                    }
                    // Maps to codes 48–121, '0' through 'y'; for example, byte 100 gives 48 + 26 =
                    // 74, which is 'J'.
                    charCode = 48 + one[0] % 74;
                    code[i] = Convert.ToByte(charCode);
                    // Byte 10 gives 58, ':', and is rejected. The value already written to code[i]
                    // is overwritten on the next pass because i did not advance, so the output
                    // holds only digits, A–Z and a–y.
                    if ((charCode >= 58 && charCode <= 64) || (charCode >= 91 && charCode <= 96))   //去除[]:;<>=?@
                    {
                        continue;
                    }
                    i++;
                }
            }
            return System.Text.Encoding.ASCII.GetString(code);
        }

        /// <summary>
        /// 时间戳
        /// </summary>
        /// <returns></returns>
        public static string GettimeStamp()
        {
            // ToLocalTime treats the unspecified-kind epoch as UTC, so subtracting this local
            // epoch from local Now gives the time since the Unix epoch.
            DateTime startTime = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));
            // Ticks are 100 ns each, so dividing by 10000 yields milliseconds.
            long t = (DateTime.Now.Ticks - startTime.Ticks) / 10000;   //除10000调整为13位      
            // Keeping the first ten of the 13 digits drops the milliseconds; for example,
            // 1234567890123 becomes "1234567890", a seconds count.
            return t.ToString().Substring(0, 10); //时间戳毫秒
        }

        /// <summary>
        /// 获取随机数
        /// </summary>
        /// <returns></returns>
        private static int GetRandomSeedbyGuid()
        {
            Guid guid = new Guid();
            return guid.GetHashCode();
        }
    }
}
