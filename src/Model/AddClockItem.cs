/*
 * Holds the display settings for one clock entry. These are a font name and size, plus eight int
 * switches: one for each date or time part, and one for IsMutleLineShow. Every property is a plain
 * get/set over its own private field, with no checks and no defaults beyond the language's own.
 */
namespace LED_VALLAVIO.Model
{
    public class AddClockItem
    {
        /// <summary>
        /// Null until a caller assigns it, since nothing in this class sets a value.
        /// </summary>
        private string fontName;

        /// <summary>
        /// 字体名称
        /// </summary>
        public string FontName
        {
            get { return fontName; }
            set { fontName = value; }
        }

        /// <summary>
        /// There is no range check, so a size of zero, a negative size or a very large size is
        /// stored exactly as given.
        /// </summary>
        private int fontSize;

        /// <summary>
        /// 字体大小
        /// </summary>
        public int FontSize
        {
            get { return fontSize; }
            set { fontSize = value; }
        }

        /// <summary>
        /// The switches are ints rather than bools, so any int value is kept as is, and a switch
        /// that is never set reads 0.
        /// </summary>
        private int isShowYear;

        /// <summary>
        /// 是否显示年月日
        /// </summary>
        public int IsShowYear
        {
            get { return isShowYear; }
            set { isShowYear = value; }
        }

        private int isShowMonth;

        /// <summary>
        /// 是否显示月份
        /// </summary>
        public int IsShowMonth
        {
            get { return isShowMonth; }
            set { isShowMonth = value; }
        }

        private int isShowWeek;

        /// <summary>
        /// 是否显示周几
        /// </summary>
        public int IsShowWeek
        {
            get { return isShowWeek; }
            set { isShowWeek = value; }
        }

        private int isShowDay;

        /// <summary>
        /// 是否显示日期
        /// </summary>
        public int IsShowDay
        {
            get { return isShowDay; }
            set { isShowDay = value; }
        }

        private int isShowHour;

        /// <summary>
        /// 是否显示小时
        /// </summary>
        public int IsShowHour
        {
            get { return isShowHour; }
            set { isShowHour = value; }
        }

        private int isShowMinute;

        /// <summary>
        /// 是否显示分钟
        /// </summary>
        public int IsShowMinute
        {
            get { return isShowMinute; }
            set { isShowMinute = value; }
        }

        private int isShowSecond;

        /// <summary>
        /// 是否显示秒
        /// </summary>
        public int IsShowSecond
        {
            get { return isShowSecond; }
            set { isShowSecond = value; }
        }

        /// <summary>
        /// Like the other switches, this stays 0 unless it is set, and it is kept apart from the
        /// per-part switches above.
        /// </summary>
        private int isMutleLineShow;

        /// <summary>
        /// 是否多行显示
        /// </summary>
        public int IsMutleLineShow
        {
            get { return isMutleLineShow; }
            set { isMutleLineShow = value; }
        }
    }
}
