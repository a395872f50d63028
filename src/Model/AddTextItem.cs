/*
 * Holds one text item inside a template area: its text, type, alignment, vertical-centering flag,
 * font and play settings. ForledData copies every field except AddString when cloning an item, and
 * PicContext reads AddString, FontProp.FontSize and PlayProp.InStyle.
 */
namespace LED_VALLAVIO.Model
{
    /// <summary>
    /// 添加文本对性
    /// </summary>
    public class AddTextItem
    {
        /// <summary>
        /// This defaults to 0 when the template JSON leaves it out.
        /// </summary>
        private int _AddType_String = 0;//添加文本的类型
        private int _nAlignment;
        private int _IsVCenter;
        private string _AddString;
        /// <summary>
        /// FontProp and PlayProp stay null unless set, and PicContext dereferences both for an
        /// area's first item.
        /// </summary>
        private FontProp _FontProp;
        private PlayProp _PlayProp;
        public int AddType_String
        {
            get { return this._AddType_String; }
            set { this._AddType_String = value; }
        }
        public int nAlignment
        {
            get { return this._nAlignment; }
            set { this._nAlignment = value; }
        }
        public int IsVCenter
        {
            get { return this._IsVCenter; }
            set { this._IsVCenter = value; }
        }
        public string AddString
        {
            get { return this._AddString; }
            set { this._AddString = value; }
        }
        public FontProp FontProp
        {
            get { return this._FontProp; }
            set { this._FontProp = value; }
        }
        public PlayProp PlayProp
        {
            get { return this._PlayProp; }
            set { this._PlayProp = value; }
        }
    }
}
