// 替身（stand-in）：LED 控制卡的设备库 LedDll 在此无法获得，也没有真实的屏。
// 本类只实现 FormMain 与 Task 调用到的成员：节目按返回的句柄保存在内存里，
// LV_Send 与各控制调用把屏将收到的内容（屏 IP、调用名、节目尺寸、各区域的像素矩形及其文本/时钟/文件）
// 各写一行到程序目录下的 LedDll.log。返回码：0 成功 1 未打开端口 2 网络故障 3 分配空间出错 4 控制参数不合法 其他 失败。
using System;
using System.Collections.Generic;
using System.IO;

namespace LED_VALLAVIO
{
    public class LedDll
    {
        public enum LV_ERROR_CODE
        {
            LV_SUCCESS = 0,
            LV_PORT_NOT_OPEN = 1,
            LV_NETWORK_FAULT = 2,
            LV_MEMORY_ERROR = 3,
            LV_PARAM_INVALID = 4,
            LV_FAIL = 5
        }

        /// <summary>
        /// 连接结构体
        /// </summary>
        public struct COMMUNICATIONINFO
        {
            public int LEDType;
            /// <summary>
            /// 0 网络
            /// </summary>
            public int SendType;
            public string IpStr;
            public int LedNumber;
        }

        /// <summary>
        /// 区域坐标（像素）
        /// </summary>
        public struct AREARECT
        {
            public int left;
            public int top;
            public int width;
            public int height;
        }

        public struct PLAYPROP
        {
            public int InStyle;
            public int DelayTime;
            public int Speed;
        }

        public struct FONTPROP
        {
            public string FontName;
            public int FontSize;
            public int FontBold;
        }

        /// <summary>
        /// 数字时钟属性，字段与模板的 AddClock 项一致
        /// </summary>
        public struct DIGITALCLOCKAREAINFO
        {
            public string FontName;
            public int FontSize;
            public int IsShowYear;
            public int IsShowMonth;
            public int IsShowWeek;
            public int IsShowDay;
            public int IsShowHour;
            public int IsShowMinute;
            public int IsShowSecond;
            public int IsMutleLineShow;
        }

        /// <summary>
        /// 内存中的节目
        /// </summary>
        private class LedProgram
        {
            public int Width;
            public int Height;
            public int ColorType;
            public List<int> ProgramNos = new List<int>();
            public List<string> Areas = new List<string>();
        }

        private static Dictionary<int, LedProgram> programs = new Dictionary<int, LedProgram>();
        private static int nextHandle = 0;
        private static object logLock = new object();

        public static string LS_GetError(int code)
        {
            switch (code)
            {
                case 0: return "成功";
                case 1: return "未打开端口";
                case 2: return "网络故障";
                case 3: return "分配空间出错";
                case 4: return "控制参数不合法";
                default: return "失败";
            }
        }

        public static IntPtr LV_CreateProgramEx(int LedWidth, int LedHeight, int ColorType, int GrayLevel, int SaveType)
        {
            lock (programs)
            {
                nextHandle++;
                programs[nextHandle] = new LedProgram { Width = LedWidth, Height = LedHeight, ColorType = ColorType };
                return new IntPtr(nextHandle);
            }
        }

        public static int LV_AddProgram(IntPtr hProgram, int ProgramNo, int ProgramTime, int LoopCount)
        {
            LedProgram p = Find(hProgram);
            if (p == null) return (int)LV_ERROR_CODE.LV_PARAM_INVALID;
            p.ProgramNos.Add(ProgramNo);
            return (int)LV_ERROR_CODE.LV_SUCCESS;
        }

        public static int LV_AddImageTextArea(IntPtr hProgram, int ProgramNo, int AreaNo, ref AREARECT AreaRect, int IsBackgroundArea)
        {
            return AddArea(hProgram, ProgramNo, AreaNo, AreaRect, IsBackgroundArea == 1 ? "背景" : "图文");
        }

        public static int LV_AddFileToImageTextArea(IntPtr hProgram, int ProgramNo, int AreaNo, string FilePath, ref PLAYPROP PlayProp)
        {
            if (!File.Exists(FilePath)) return (int)LV_ERROR_CODE.LV_FAIL;
            return AddToArea(hProgram, ProgramNo, AreaNo, "文件=" + FilePath);
        }

        public static int LV_AddMultiLineTextToImageTextArea(IntPtr hProgram, int ProgramNo, int AreaNo, int AddType, string AddStr, ref FONTPROP FontProp, ref PLAYPROP PlayProp, int nAlignment, int IsVCenter)
        {
            return AddToArea(hProgram, ProgramNo, AreaNo, "文本=" + AddStr.Replace("\r", "").Replace("\n", "\\n"));
        }

        public static int LV_AddDigitalClockArea(IntPtr hProgram, int ProgramNo, int AreaNo, ref AREARECT AreaRect, ref DIGITALCLOCKAREAINFO ClockInfo)
        {
            return AddArea(hProgram, ProgramNo, AreaNo, AreaRect, "时钟=" + ClockInfo.FontSize + (ClockInfo.IsShowYear == 1 ? "年" : "") + (ClockInfo.IsShowMonth == 1 ? "月" : "") + (ClockInfo.IsShowDay == 1 ? "日" : "") + (ClockInfo.IsShowWeek == 1 ? "周" : "") + (ClockInfo.IsShowHour == 1 ? "时" : "") + (ClockInfo.IsShowMinute == 1 ? "分" : "") + (ClockInfo.IsShowSecond == 1 ? "秒" : ""));
        }

        public static int LV_Send(ref COMMUNICATIONINFO CommunicationInfo, IntPtr hProgram)
        {
            LedProgram p = Find(hProgram);
            if (p == null) return (int)LV_ERROR_CODE.LV_PARAM_INVALID;
            return Write(CommunicationInfo, "LV_Send", p.Width + "x" + p.Height + " 颜色" + p.ColorType + " " + string.Join(" ", p.Areas));
        }

        public static void LV_DeleteProgram(IntPtr hProgram)
        {
            lock (programs)
            {
                programs.Remove(hProgram.ToInt32());
            }
        }

        public static int LV_PowerOnOff(ref COMMUNICATIONINFO CommunicationInfo, int OnOff)
        {
            return Write(CommunicationInfo, "LV_PowerOnOff", OnOff.ToString());
        }

        public static int LV_LedTest(ref COMMUNICATIONINFO CommunicationInfo, int TestValue)
        {
            return Write(CommunicationInfo, "LV_LedTest", TestValue.ToString());
        }

        public static int LV_SetOEDA(ref COMMUNICATIONINFO CommunicationInfo, int Oe, int Da)
        {
            return Write(CommunicationInfo, "LV_SetOEDA", "OE=" + Oe + " DA=" + Da);
        }

        public static int LV_SetBasicInfoEx(ref COMMUNICATIONINFO CommunicationInfo, int ColorType, int GrayLevel, int LedWidth, int LedHeight)
        {
            return Write(CommunicationInfo, "LV_SetBasicInfoEx", LedWidth + "x" + LedHeight + " 颜色" + ColorType + " 灰度" + GrayLevel);
        }

        private static LedProgram Find(IntPtr hProgram)
        {
            lock (programs)
            {
                LedProgram p;
                return programs.TryGetValue(hProgram.ToInt32(), out p) ? p : null;
            }
        }

        private static int AddArea(IntPtr hProgram, int ProgramNo, int AreaNo, AREARECT r, string kind)
        {
            LedProgram p = Find(hProgram);
            if (p == null || !p.ProgramNos.Contains(ProgramNo)) return (int)LV_ERROR_CODE.LV_PARAM_INVALID;
            p.Areas.Add("[" + ProgramNo + "-" + AreaNo + " " + r.left + "," + r.top + "," + r.width + "," + r.height + " " + kind + "]");
            return (int)LV_ERROR_CODE.LV_SUCCESS;
        }

        private static int AddToArea(IntPtr hProgram, int ProgramNo, int AreaNo, string content)
        {
            LedProgram p = Find(hProgram);
            if (p == null || !p.ProgramNos.Contains(ProgramNo)) return (int)LV_ERROR_CODE.LV_PARAM_INVALID;
            string key = "[" + ProgramNo + "-" + AreaNo + " ";
            int i = p.Areas.FindLastIndex(a => a.StartsWith(key));
            if (i < 0) return (int)LV_ERROR_CODE.LV_PARAM_INVALID;
            p.Areas[i] = p.Areas[i].Substring(0, p.Areas[i].Length - 1) + " " + content + "]";
            return (int)LV_ERROR_CODE.LV_SUCCESS;
        }

        /// <summary>
        /// 网络发送（SendType 0）没有 IP 时为网络故障；否则把屏将收到的内容写一行到 LedDll.log
        /// </summary>
        private static int Write(COMMUNICATIONINFO ci, string call, string content)
        {
            if (ci.SendType == 0 && string.IsNullOrEmpty(ci.IpStr)) return (int)LV_ERROR_CODE.LV_NETWORK_FAULT;
            lock (logLock)
            {
                File.AppendAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LedDll.log"), ci.IpStr + " " + call + " " + content + Environment.NewLine);
            }
            return (int)LV_ERROR_CODE.LV_SUCCESS;
        }
    }
}
