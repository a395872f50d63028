/*
 * A static in-memory queue of log entries, written to text files under a Logs folder beside the
 * executable. The WriteLog overloads that take arguments only append a LogMsg to listLog. The
 * parameterless WriteLog drains the list oldest-first, appending each entry to a daily file whose
 * name starts with the entry's Type. WriteLogNow skips the queue and writes immediately to a file
 * named by date alone. LogMsg records type, title, content and its own creation time.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Mail;
using System.Windows.Forms;

namespace LED_VALLAVIO
{
    /// <summary>
    /// 2017-09-30 15:14
    /// </summary>
    public static class LogManage
    {
        /// <summary>
        /// 存储日志对象
        /// </summary>
        public static Object LockObject = new Object();
        /// <summary>
        /// In this file, this flag is only set to false, when an append during a flush throws.
        /// </summary>
        public static bool Processing = false;
        /// <summary>
        /// 存储日志对象集合
        /// </summary>
        public static List<LogMsg> listLog = new List<LogMsg>();

        public static void WriteLog(string title, string strMsg)
        {
            //添加日志
            listLog.Add(new LogMsg(title, strMsg));
        }
        /// <summary>
        /// The entry gets the fixed title "接口日志" and the two-argument LogMsg default type. That
        /// type becomes the file-name prefix when the entry is flushed.
        /// </summary>
        public static void WriteLog(string strMsg)
        {
            //添加日志
            listLog.Add(new LogMsg("接口日志", strMsg));
        }
        /// <summary>
        /// strType becomes the file-name prefix, so each distinct type gets its own daily file.
        /// </summary>
        public static void WriteLog(string title, string strMsg, string strType)
        {
            //添加日志
            listLog.Add(new LogMsg(title, strMsg, strType));

        }
        /// <summary>
        /// 输出日志
        /// </summary>
        public static void WriteLog()
        {
            //取出存储的日志对象进行输出
            #region LOGS
            string title = "";
            string content = "";
            string strType = "";
            // i never changes, so each pass takes the oldest remaining entry at index 0. The loop
            // ends only when the list is empty.
            int i = 0;
            while (listLog.Count > 0)
            {
                DateTime dt = DateTime.Now;
                strType = listLog[i].Type;
                title = listLog[i].Title;
                content = listLog[i].Content;

                string oldPath = Application.StartupPath;
                // The file date comes from flush time, while the header uses the entry's DateNow.
                // An entry queued at 23:59:50 and flushed at 00:00:40 lands in the next day's file
                // with the earlier day's timestamp.
                string logfilename = strType + dt.ToString("yyyyMMdd") + "_log.txt";
                string filePath = oldPath + "\\Logs\\" + logfilename;
                if (!Directory.Exists(oldPath + "\\Logs"))
                {
                    Directory.CreateDirectory(oldPath + "\\Logs");
                }
                if (!File.Exists(filePath))
                {
                    // Dispose releases the handle from File.Create so AppendText can open the same
                    // file.
                    File.Create(filePath).Dispose();
                }
                // Directory and file creation sit outside this try. If they throw, the exception
                // leaves WriteLog with the entry still at index 0, and the next flush tries it
                // again.
                try
                {
                    //写入日志
                    using (StreamWriter sw = File.AppendText(filePath))
                    {
                        sw.WriteLine("\r\n/*-----" + title + "  " + listLog[i].DateNow.ToString("yyyy-MM-dd HH:mm:ss") + "-------*/");
                        sw.WriteLine(content + "\r\n");
                        sw.Close();
                    }
                }
                catch (Exception)
                {
                    Processing = false;
                }
                finally
                {
                    // Removal happens even when the append fails, so a failing entry is dropped
                    // rather than retried forever.
                    listLog.Remove(listLog[i]);
                }
            }
            #endregion
        }

        /// <summary>
        /// The timestamp is the write time, and any failure is silently discarded.
        /// </summary>
        public static void WriteLogNow(string title, string strMsg)
        {
            try
            {
                DateTime dt = DateTime.Now;
                string oldPath = Application.StartupPath;
                string logfilename = dt.ToString("yyyyMMdd") + "_log.txt";
                string filePath = oldPath + "\\Logs\\" + logfilename;
                if (!Directory.Exists(oldPath + "\\Logs"))
                {
                    Directory.CreateDirectory(oldPath + "\\Logs");
                }
                if (!File.Exists(filePath))
                {
                    File.Create(filePath).Dispose();
                }
                //写入日志
                using (StreamWriter sw = File.AppendText(filePath))
                {
                    sw.WriteLine("\r\n/*-----" + title + "  " + dt.ToString("yyyy-MM-dd HH:mm:ss") + "-------*/");
                    sw.WriteLine(strMsg + "\r\n");
                    sw.Close();
                }
            }
            catch (Exception)
            {
            }
            finally
            {
            }
        }
    }

    /// <summary>
    /// 2017-09-30 14:01
    /// </summary>
    [Serializable]
    public class LogMsg
    {
        private string _Type;
        private string _Title;
        private string _Content;
        private DateTime _DateNow;

        /// <summary>
        /// DateNow is captured here, at queue time, and it is the time printed in the header on
        /// flush.
        /// </summary>
        public LogMsg(string _Title, string _Content)
        {
            this._Content = _Content;
            this._Title = _Title;
            this._DateNow = DateTime.Now;
            this._Type = "系统日志";
        }
        public LogMsg(string _Title, string _Content, string _Type)
        {
            this._Content = _Content;
            this._Title = _Title;
            this._DateNow = DateTime.Now;
            this._Type = _Type;
        }
        public string Type
        {
            get { return _Type; }
            set { _Type = value; }
        }
        public string Title
        {
            get { return _Title; }
            set { _Title = value; }
        }
        public string Content
        {
            get { return _Content; }
            set { _Content = value; }
        }
        public DateTime DateNow
        {
            get { return _DateNow; }
            set { _DateNow = value; }
        }
    }
}
