/*
 * Appends one timestamped line per call to a per-day text file in a Log folder under the
 * application's base directory, creating the folder, the day subfolder and the file as needed. The
 * three shorter overloads only turn their input into text and a tag, then pass both to Log(string,
 * string), which opens and closes the file on every call.
 */
using System;
using System.Text;
using System.IO;

public static class SimpleLog
{
    /// <summary>
    /// 记录日志（Exception）输出Exception ex
    /// </summary>
    /// <param name="content"></param>
    public static void Log(string content)
    {
        Log(content, "Exception");
    }
    /// <summary>
    /// 记录日志（Exception）输出Exception ex
    /// </summary>
    /// <param name="ex">异常</param>
    public static void Log(Exception ex)
    {
        // ex must not be null; its ToString text, which holds the type, message and stack trace,
        // becomes the content.
        Log(ex.ToString(), "Exception");
    }
    /// <summary>
    /// 记录日志 自定义异常标签 Marque
    /// </summary>
    /// <param name="ex">异常</param>
    /// <param name="Marque">异常标签</param>
    public static void Log(Exception ex, string Marque)
    {
        Log(ex.ToString(), Marque);
    }
    /// <summary>
    /// 记录日志 自定义异常标签 Marque
    /// </summary>
    /// <param name="content"></param>
    public static void Log(string content, string Marque)
    {
        string path = "Log";
        string baseDirectory = AppDomain.CurrentDomain.BaseDirectory;

        // When the base directory is null or empty, nothing is written and no error is raised.
        if (!string.IsNullOrEmpty(baseDirectory))
        {
            string logDirectoryPath = AppDomain.CurrentDomain.BaseDirectory + path;
            if (!Directory.Exists(logDirectoryPath))
            {
                Directory.CreateDirectory(logDirectoryPath);
            }

            // The day folder and the file inside it both take the same yyyyMMdd name, so all
            // entries from one day go to Log\<day>\<day>.txt.
            string newDirictoryPath = logDirectoryPath + "\\" + DateTime.Now.ToString("yyyyMMdd");
            if (!Directory.Exists(newDirictoryPath))
            {
                Directory.CreateDirectory(newDirictoryPath);
            }

            string fileName = DateTime.Now.ToString("yyyyMMdd") + ".txt";
            string fileFullPath = newDirictoryPath + "\\" + fileName;
            if (!File.Exists(fileFullPath))
            {
                FileStream fileStream = File.Create(fileFullPath);
                fileStream.Close();
            }

            if (File.Exists(fileFullPath))
            {
                StreamWriter write = new StreamWriter(fileFullPath, true, System.Text.Encoding.Default);
                // Marque follows the timestamp with no space, then " -->" and the content; the
                // writer appends in the system's default encoding.
                write.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + Marque + " -->" + content);
                write.Close();
            }
        }


    }

}
