/*
 * Appends error entries to a per-day file in the program's Log folder. Each entry is one
 * timestamped message line followed by the exception text.
 */
using System;
using System.IO;

namespace BMS.Common
{
    /// <summary>
    /// 日志接口
    /// </summary>
    public interface ILog
    {
        void WriteErrorLog(string msg, Exception ex);
    }

    /// <summary>
    /// 把错误追加到程序目录下 Log 文件夹中当天的日志文件
    /// </summary>
    public class LogHelper : ILog
    {
        public void WriteErrorLog(string msg, Exception ex)
        {
            // Any failure, such as a locked file, is swallowed so logging never throws into the
            // caller.
            try
            {
                string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log");
                // The shared lock stops concurrent writers from interleaving lines in the same
                // file.
                lock (PubicMethod.WriteLogLock)
                {
                    Directory.CreateDirectory(dir);
                    File.AppendAllText(Path.Combine(dir, DateTime.Now.ToString("yyyy-MM-dd") + ".log"),
                        DateTime.Now.ToString("HH:mm:ss.fff") + " " + msg + Environment.NewLine + ex + Environment.NewLine);
                }
            }
            catch
            {
            }
        }
    }
}
