/*
 * PostData carries an integer result code with content and message strings. LogMsg is a
 * serializable log entry that records a title, content, an optional file name and its creation
 * time.
 */
using System;

namespace LED_VALLAVIO.Model
{
    public class PostData
    {
        private int _result;
        private string _content;
        private string _msg;

        public int result
        {
            get { return this._result; }
            set { this._result = value; }
        }
        public string Content
        {
            get { return this._content; }
            set { this._content = value; }
        }
        public string Msg
        {
            get { return this._msg; }
            set { this._msg = value; }
        }
    }

    #region 日志消息
    /// <summary>
    /// 日志消息
    /// </summary>
    [Serializable]
    public class LogMsg
    {
        /// <summary>
        /// This two-argument form leaves FileName at its empty-string default.
        /// </summary>
        public LogMsg(string _Title, string _Content)
        {
            this._Content = _Content;
            this._Title = _Title;
            // The timestamp is local time taken when the object is constructed. It can later be
            // overwritten through DateNow.
            _DateNow = DateTime.Now;
        }
        public LogMsg(string _FileName, string _Title, string _Content)
        {
            this._FileName = _FileName;
            this._Content = _Content;
            this._Title = _Title;
            _DateNow = DateTime.Now;
        }
        /// <summary>
        /// Because of this default, FileName is never null unless it is assigned null explicitly.
        /// </summary>
        private string _FileName = "";
        /// <summary>
        /// 文件名称
        /// </summary>
        public string FileName
        {
            get { return _FileName; }
            set { _FileName = value; }
        }
        private string _Title;
        /// <summary>
        /// 标题
        /// </summary>
        public string Title
        {
            get { return _Title; }
            set { _Title = value; }
        }

        private string _Content;
        /// <summary>
        /// 内容
        /// </summary>
        public string Content
        {
            get { return _Content; }
            set { _Content = value; }
        }

        private DateTime _DateNow;
        /// <summary>
        /// 操作时间
        /// </summary>
        public DateTime DateNow
        {
            get { return _DateNow; }
            set { _DateNow = value; }
        }
    }
    #endregion
}
