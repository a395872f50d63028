/*
 * Describes one text area: its ProgramNo and AreaNo, an AreaRect position, and lists of
 * AddTextItem and AddClockItem entries. RootClass keeps these items in its AddTextArea list. The
 * members match TextAreaListItem exactly, but the two are separate types and cannot be swapped.
 */
using System.Collections.Generic;

namespace LED_VALLAVIO.Model
{
    public class AddTextAreaItem
    {
        private int programNo;

        /// <summary>
        /// 节目号
        /// </summary>
        public int ProgramNo
        {
            get { return programNo; }
            set { programNo = value; }
        }

        private int areaNo;

        /// <summary>
        /// 区域号
        /// </summary>
        public int AreaNo
        {
            get { return areaNo; }
            set { areaNo = value; }
        }

        private AreaRect areaRect;

        /// <summary>
        /// 区域坐标
        /// </summary>
        public AreaRect AreaRect
        {
            get { return areaRect; }
            set { areaRect = value; }
        }

        /// <summary>
        /// Both lists are null until assigned, and nothing here creates an empty list, so readers
        /// must handle null.
        /// </summary>
        private List<AddTextItem> addText;

        /// <summary>
        /// 文本属性
        /// </summary>
        public List<AddTextItem> AddText
        {
            get { return addText; }
            set { addText = value; }
        }

        private List<AddClockItem> addClock;

        /// <summary>
        /// 时钟设置
        /// </summary>
        public List<AddClockItem> AddClock
        {
            get { return addClock; }
            set { addClock = value; }
        }
    }
}
