/*
 * Gathers the settings for one send: the send type, the target Ip and count, the API address and
 * key, the codes, the display kind, a program parameter set and two lists of text areas. The
 * constructor presets groupData and rowSpan. Every other member starts at the language default of
 * 0 or null. All properties are plain get/set with no checks, so each value is stored exactly as
 * assigned.
 */
using System;
using System.Collections.Generic;

namespace LED_VALLAVIO.Model
{
    public class RootClass
    {
        /// <summary>
        /// Without this constructor, groupData and rowSpan would start at 0 like the other ints.
        /// The rowSpan comment lists 0 as a separate mode, so a new object starts in mode 1
        /// instead, and groupData starts at -1.
        /// </summary>
        public RootClass()
        {
            this.groupData = -1;
            this.rowSpan = 1;
        }

        private int sendType;
        /// <summary>
        /// 0调试发送 1批量发送
        /// </summary>
        public int SendType
        {
            get { return sendType; }
            set { sendType = value; }
        }

        private string ipStr;

        /// <summary>
        /// Ip
        /// </summary>
        public string IpStr
        {
            get { return ipStr; }
            set { ipStr = value; }
        }

        private int ledNumber;

        /// <summary>
        /// 个数
        /// </summary>
        public int LedNumber
        {
            get { return ledNumber; }
            set { ledNumber = value; }
        }

        /// <summary>
        /// The field is named api, but the public name is LedApi, so a search for the field name
        /// will miss the property's uses.
        /// </summary>
        private string api;

        /// <summary>
        /// api地址
        /// </summary>
        public string LedApi
        {
            get { return api; }
            set { api = value; }
        }

        private string apikey;

        /// <summary>
        /// api密钥
        /// </summary>
        public string ApiKey
        {
            get { return apikey; }
            set { apikey = value; }
        }

        private string code;

        /// <summary>
        /// 停车场code
        /// </summary>
        public string Code
        {
            get { return code; }
            set { code = value; }
        }

        /// <summary>
        /// Here the public names type and length are lowercase over capitalized fields, the reverse
        /// of most properties in this class. The int is stored as given, even if it lies outside
        /// the values listed in the comment.
        /// </summary>
        private int Type;

        /// <summary>
        /// 0数据 1文本 2滚动 3混合
        /// </summary>
        public int type
        {
            get { return Type; }
            set { Type = value; }
        }

        private int Length;
        /// <summary>
        /// 0 车位 1空位
        /// </summary>
        public int length
        {
            get { return Length; }
            set { Length = value; }
        }

        private int GroupData;
        /// <summary>
        /// groupData
        /// </summary>
        public int groupData
        {
            get { return GroupData; }
            set { GroupData = value; }
        }

        private int RowSpan;
        /// <summary>
        /// rowSpan 0 全部满位 1文字 2数组 3数组文字 4滚动
        /// </summary>
        public int rowSpan
        {
            get { return RowSpan; }
            set { RowSpan = value; }
        }

        private HProgram hprogram;

        /// <summary>
        /// 横屏节目参数
        /// </summary>
        public HProgram hProgram
        {
            get { return hprogram; }
            set { hprogram = value; }
        }

        /// <summary>
        /// AddTextArea and TextAreaList hold different item types that have the same members. Both
        /// lists are null until assigned.
        /// </summary>
        private List<AddTextAreaItem> addTextArea;

        /// <summary>
        /// 横屏区域文本
        /// </summary>
        public List<AddTextAreaItem> AddTextArea
        {
            get { return addTextArea; }
            set { addTextArea = value; }
        }

        private List<TextAreaListItem> textAreaList;

        /// <summary>
        /// 竖屏区域文本
        /// </summary>
        public List<TextAreaListItem> TextAreaList
        {
            get { return textAreaList; }
            set { textAreaList = value; }
        }

        private string ParkCode;

        /// <summary>
        /// 停车场唯一标志
        /// </summary>
        public string parkCode
        {
            get { return ParkCode; }
            set { ParkCode = value; }
        }

        /// <summary>
        /// The field is named time, while the public name is playTime. No unit is fixed here, and
        /// the value starts at 0.
        /// </summary>
        private int time;

        /// <summary>
        /// 亮屏时间
        /// </summary>
        public int playTime
        {
            get { return time; }
            set { time = value; }
        }
    }
}
