/*
 * Main window of an LED display configuration tool. It edits JSON templates in the template
 * folder, previews their areas on a black panel sized to the screen, and drives the controller
 * through LedDll calls. Selecting a template loads it into the shared rootClass and filePath
 * fields. Editing handlers then change rootClass or a freshly read copy, write the JSON back,
 * reload through UpFileList_SelectedIndexChanged and repaint panel1 through modelInit. Areas are
 * listed as "AreaNo-text" labels, and each editor finds its area by the number before the first
 * '-'. Background System.Timers timers flush logs, run PicContext.DealPic at set clock times, poll
 * for updates and, when enabled, run automatic sending under a Monitor lock.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using System.Configuration;
using System.Net;
using System.IO;
using Newtonsoft.Json;
using System.Diagnostics;
using System.Threading;
using Sunisoft.IrisSkin;
using System.Net.Mail;
using System.Net.Sockets;
using System.Xml;
using LED_VALLAVIO.Model;
using System.Timers;
using System.IO.Ports;
using System.Drawing.Imaging;
using System.Linq;

namespace LED_VALLAVIO
{
    public partial class FormMain : Form
    {

        #region 参数配置
        /// <summary>
        /// The five screen settings are read once when the type initializes. Each key must exist in
        /// appSettings, because ToString on a missing key throws and the form cannot be
        /// constructed. button8_Click_1 and the radio handlers write both the config and these
        /// fields, so the fields follow the file during a session.
        /// </summary>
        public static string IpStr_cfg = ConfigurationManager.AppSettings["IpStr_cfg"].ToString();
        public static string LedWidth_cfg = ConfigurationManager.AppSettings["LedWidth_cfg"].ToString();
        public static string LedHeight_cfg = ConfigurationManager.AppSettings["LedHeight_cfg"].ToString();
        public static string LedColorType_cfg = ConfigurationManager.AppSettings["LedColorType_cfg"].ToString();
        public static string LedSendType_cfg = ConfigurationManager.AppSettings["LedSendType_cfg"].ToString();

        /// <summary>
        /// Comma-separated template file names. FormMain_Load ticks the matching entries in
        /// FileCkListBox, and button5_Click rewrites the value from the checked items.
        /// </summary>
        public static string modelList = ConfigurationManager.AppSettings["modelList"].ToString();
        /// <summary>
        /// bool.Parse accepts only "True" or "False" in any letter case; any other text throws
        /// during type initialization.
        /// </summary>
        public static bool log_OnOff = bool.Parse(ConfigurationManager.AppSettings["log_OnOff"].ToString());

        /// <summary>
        /// When true, FormMain_Load starts tInterAUJob, so 检查更新ToolStripMenuItem_Click runs every
        /// ten minutes.
        /// </summary>
        public static bool AuToUpdate = bool.Parse(ConfigurationManager.AppSettings["AuToUpdate"].ToString());

        /// <summary>
        /// Intervals are in milliseconds: 600000 and 300000. These static timers get their handlers
        /// only in AutoUpdateTime and InitSysLog.
        /// </summary>
        public static System.Timers.Timer tInterAUJob = new System.Timers.Timer(10 * 60 * 1000);//10分钟
        public static System.Timers.Timer tLog = new System.Timers.Timer(5 * 60 * 1000);//5分钟

        /// <summary>
        /// Guard for the automatic send job. objLock is taken with Monitor.TryEnter, so overlapping
        /// timer ticks skip instead of queueing. Processing mirrors whether a run is in progress.
        /// </summary>
        public static class LEDInterLock
        {
            public static object objLock = new object();
            public static bool Processing = false;
        }
        /// <summary>
        /// Set to the start time of each automatic send and again when it ends.
        /// </summary>
        private static DateTime dtLed = DateTime.Now;
        /// <summary>
        /// Ten-second tick for TheInterJob_LED. InitInterJob_LED enables it only when LEDInter is
        /// true.
        /// </summary>
        public static System.Timers.Timer tInterJob_LED = new System.Timers.Timer(10000);//10秒

        /// <summary>
        /// Reads LEDAuToSend from config on every access. A missing key means false; a value other
        /// than True/False throws from bool.Parse.
        /// </summary>
        private bool LEDInter
        {
            get
            {
                if (ConfigurationManager.AppSettings["LEDAuToSend"] != null)
                {
                    string ledAuToSend = ConfigurationManager.AppSettings["LEDAuToSend"].ToString();
                    return bool.Parse(ledAuToSend);
                }
                return false;
            }
        }
        /// <summary>
        /// F_Main_Closing compares this with "0", and only that value stops the window from
        /// closing. A missing key defaults to "1".
        /// </summary>
        private string DealForce = ConfigurationManager.AppSettings["DealForce"] == null ? "1" : ConfigurationManager.AppSettings["DealForce"].ToString();//1默认,2 0强制
        #endregion





        /// <summary>
        /// Connection settings for the power, test and polarity menu calls. They are rebuilt from
        /// the loaded template when a template is selected and when screen parameters are saved.
        /// </summary>
        LedDll.COMMUNICATIONINFO CommunicationInfo = new LedDll.COMMUNICATIONINFO();//创建连接结构体
        /// <summary>
        /// Path of the template being edited: "template/" plus the selected file name.
        /// button1_Click, button7_Click_1, button8_Click_1 and TypeList_SelectedIndexChanged read
        /// it without setting it, so they act on whatever the last load chose.
        /// </summary>
        private string filePath = "";
   
        private Thread ledThread = null;
        /// <summary>
        /// Skin file paths filled in FormMain_Load. The skin menu handlers pick entries by fixed
        /// position in this list.
        /// </summary>
        List<String> Skins;
        SkinEngine SkinEngine = new SkinEngine();
        /// <summary>
        /// In-memory copy of the selected template. modelInit, the mouse handlers and the area
        /// editors all read or change it, so it must be loaded before panel1 paints or an area is
        /// edited.
        /// </summary>
        RootClass rootClass = null;
        /// <summary>
        /// Last chosen DA and OE polarity values, both starting at 0. Each polarity menu item
        /// changes one of them and sends both to LV_SetOEDA.
        /// </summary>
        int Da = 0;
        int Oe = 0;

        /// <summary>
        /// Maps the template's numeric type field to the names shown in the typeName combo.
        /// button7_Click_1 maps back from name to number.
        /// </summary>
        Dictionary<int, string> typeDic = null;
        Dictionary<int, string> rootClassDic = null;
        /// <summary>
        /// Scratch fields shared by handlers. atai and tali hold the area found for the current
        /// action; ataiTemp and taliTemp hold the clone being built. Each handler reassigns them
        /// before use.
        /// </summary>
        AddTextAreaItem ataiTemp = null;
        TextAreaListItem taliTemp = null;
        AddTextAreaItem atai = null;
        TextAreaListItem tali = null;
        /// <summary>
        /// Screen size recorded by UpFileList_SelectedIndexChanged from the reloaded template; the
        /// initial values are 512 by 128.
        /// </summary>
        int g_width = 512;
        int g_height = 128;

        int FileList = -1;
        /// <summary>
        /// Label and index of the last area selected in jiemuListBox, kept so the area can be
        /// reselected after the list is rebuilt.
        /// </summary>
        string jiemuKey = "";
        int jiemuIndex = 0;
        /// <summary>
        /// Last mouse position over panel1, in pixels (P_X, P_Y) and in percent of the screen
        /// (P_B_X, P_B_Y). Panel_Click uses the percent values for hit testing.
        /// </summary>
        int P_X = 0;
        int P_Y = 0;
        float P_B_X = 0;
        float P_B_Y = 0;
        public FormMain()
        {

            #region 固定类型字典
            // The type dictionary is filled before InitializeComponent; after the controls exist,
            // the typeName combo is populated from it.
            typeDic = new Dictionary<int, string>();
            typeDic.Add(3, "参建-班组");
            typeDic.Add(5, "参建-工种");
            typeDic.Add(6, "参简-班组");
            typeDic.Add(8, "班组");
            typeDic.Add(9, "工种");
            typeDic.Add(2, "部门");
            typeDic.Add(999, "自定义");
            typeDic.Add(888, "图文-公告");
            typeDic.Add(4, "车辆余位");
            typeDic.Add(10, "内外部人员");
            typeDic.Add(200, "真趣定位平台");
            #endregion
            // Order matters: controls must exist before InitFrom fills the template list and the
            // other fields from config.
            InitializeComponent();
            // Starts the five-minute log flush timer here and the five-minute picture timer after
            // the template list is built.
            InitSysLog();
            InitFrom();
            InitDealPic();
            // typeName lists the names in dictionary insertion order. A template code missing from
            // the dictionary leaves the combo text blank when the template loads.
            foreach (KeyValuePair<int, string> item in typeDic)
            {
                typeName.Items.Add(item.Value);
            }
            // The title shows the modelList value read at startup.
            this.Text = "LED配置工具-当前默认模版:" + modelList;
        }
        /// <summary>
        /// 界面加载初始化
        /// </summary>
        private void FormMain_Load(object sender, EventArgs e)
        {
            // The designer sets ShowInTaskbar to false; Load turns on the taskbar entry and the
            // tray icon.
            notifyIcon1.Visible = true;
            this.ShowInTaskbar = true;
            #region 皮肤
            // Skins are looked up under the executable's folder, while template, gif and Logs are
            // relative to the current directory. A missing Skins folder throws here.
            Skins = Directory.GetFiles(Application.StartupPath + "\\IrisSkin4\\Skins\\", "*.ssk").ToList();
            #endregion
            // Ticks every listed template whose name appears exactly in modelList. SingleOrDefault
            // throws if the same name appears twice in modelList.
            for (int i = 0; i < FileCkListBox.Items.Count; i++)
            {
                var selectItem = modelList.Split(',').Where(c => c.Equals(FileCkListBox.Items[i].ToString())).SingleOrDefault();
                if (selectItem != null)
                {
                    FileCkListBox.SetItemChecked(i, true);
                }
            }


            // Config "0" selects 固定IP, anything else 单机直连. When radioButton1 gets checked here,
            // its CheckedChanged handler runs and writes "1" back to config.
            if (LedSendType_cfg == "0")
            {
                radioButton2.Checked = true;
            }
            else
            {
                radioButton1.Checked = true;
            }
            // The IP box shows the config value, but the connection struct built on template
            // selection uses the template's own IpStr.
            IpStr.Text = IpStr_cfg;

            //开启定时任务
            if (LEDInter)
            {
                // The automatic send job starts only if LEDAuToSend is true at load time. Changing
                // the key later has no effect until the next start.
                InitInterJob_LED();
            }
            // Help text for the shortcut keys handled in kd_movejiemu and for the picture-template
            // workflow.
            this.textDo.Text = "1、LED布局调整：点击LED区域内的节目内容， ctrl + \r\n 小键盘8上、5下,小键盘4左、 6右,小键盘7宽-1 、 9宽+1 , 小键盘'+'高度+1 、'-'高度-1 \r\n2、图文模版必须模版保存好后，在点保存图文，才可以进行自动发送;\r\n3、数据模版如果需要背景图则参照第2点进行处理，然后到gif文件夹下对图片进行命名:模版名称.txt_bg.gif";
            #region 自动更新
            if (AuToUpdate)
                AutoUpdateTime();
            #endregion
        }

        #region 检测更新计数器
        /// <summary>
        /// 检测更新
        /// </summary>
        protected void AutoUpdateTime()
        {
            // The EventArgs-based handler fits ElapsedEventHandler through parameter
            // contravariance. Each tick runs on a thread-pool thread, and a newer server date ends
            // the process.
            tInterAUJob.Elapsed += new System.Timers.ElapsedEventHandler(检查更新ToolStripMenuItem_Click);//到达时间的时候执行事件；
            tInterAUJob.AutoReset = true;//设置是执行一次（false）还是一直执行(true)；
            tInterAUJob.Enabled = true;//是否执行System.Timers.Timer.Elapsed事件；
        }
        #endregion
        /// <summary>
        /// 配置初始化
        /// </summary>
        private void InitFrom()
        {
            // Failures, such as a missing template folder, are shown in a message box and leave
            // the list empty or partly filled.
            try
            {
            
                // xcKey holds the text saved by button4_Click.
                if (LedUtil.GetAppConfig("xcKey") != null)
                {
                    this.txt_XuanChuan.Text = LedUtil.GetAppConfig("xcKey");
                }
                // The list is cleared first so InitFrom can run again after a template is created
                // or deleted.
                FileCkListBox.Items.Clear();

                // This relative path resolves against the current directory.
                string filepath = "template";
                DirectoryInfo TheFolder = new DirectoryInfo(filepath);
                foreach (FileInfo NextFile in TheFolder.GetFiles("*.txt"))
                {
                    FileCkListBox.Items.Add(NextFile.Name);
                }
                // dmKey names the template to select on start. If it names no listed file, the
                // just-cleared list stays without a selection.
                if (LedUtil.GetAppConfig("dmKey") != null)
                {
                    FileCkListBox.SelectedItem = LedUtil.GetAppConfig("dmKey");
                }
                // This counts selected items, so it is at most one with single selection.
                // FileList_SelectedIndexChanged later shows the checked count instead.
                发送数据ToolStripMenuItem.Text = "发送节目(" + FileCkListBox.SelectedItems.Count + ")";
            }
            catch (Exception ex)
            {
                MessageBox.Show("加载程序异常，检查是否缺少文件:" + ex.Message);
            }
        }
        /// <summary>
        /// 定时保存日志
        /// </summary>
        protected void TheTimeoutWriteSysLog(object source, ElapsedEventArgs e)
        {
            // Exceptions are swallowed so a failed flush never surfaces from the timer thread; the
            // next tick tries again.
            try
            {
                LogManage.WriteLog();

            }
            catch (Exception ex)
            {
            }
            finally
            {
            }
        }
        /// <summary>
        /// 初始化日志封存
        /// </summary>
        protected void InitSysLog()
        {

            // AutoReset true repeats the flush every five minutes. The constructor calls
            // InitSysLog once, so the handler is attached once.
            tLog.Elapsed += new System.Timers.ElapsedEventHandler(TheTimeoutWriteSysLog);//到达时间的时候执行事件；
            tLog.AutoReset = true;//设置是执行一次（false）还是一直执行(true)；
            tLog.Enabled = true;//是否执行System.Timers.Timer.Elapsed事件；
        }
        /// <summary>
        /// 每5分钟处理一次
        /// </summary>
        protected void InitDealPic()
        {
            // Creates a new five-minute timer on each call; the constructor calls this once.
            System.Timers.Timer tInterJob = new System.Timers.Timer(5 * 60 * 1000);//5分钟
            tInterJob.Elapsed += new System.Timers.ElapsedEventHandler(TheDealPic);//到达时间的时候执行事件；
            tInterJob.AutoReset = true;//设置是执行一次（false）还是一直执行(true)；
            tInterJob.Enabled = true;//是否执行System.Timers.Timer.Elapsed事件；
        }

        /// <summary>
        /// This method runs on a timer thread every 5 minutes. Work happens when one of these four
        /// clock minutes lies in the five minutes up to the tick, so each is hit once a day
        /// whenever the timer started.
        /// </summary>
        private void TheDealPic(object source, System.Timers.ElapsedEventArgs e)
        {
            #region 替换日期图片
            // Checks the tick time and the four minutes before it. Example: a tick at 01:04 yields
            // 01:04, 01:03, 01:02, 01:01 and 01:00; the set contains 01:01, so the work runs.
            DateTime dtInit = DateTime.Now;
            if (Enumerable.Range(0, 5).Select(m => dtInit.AddMinutes(-m).ToString("HH:mm")).Any(hm => hm == "00:03" || hm == "01:01" || hm == "02:01" || hm == "03:01"))
            {

                try
                {
                    PicContext ctx = new PicContext();
                    bool blnFlag = false;
                    // DealPic reports through the ref flag whether anything changed.
                    ctx.DealPic(ref blnFlag);
                    if (blnFlag)
                    {
                        // A null EventArgs makes button5_Click suppress its message boxes, so the
                        // resend runs silently on this timer thread.
                        button5_Click(null, null);
                    }
                }
                catch (Exception ex)
                {
                    // Failures are logged, and the next matching tick tries again.
                    LogManage.WriteLog("每天替换图文模板里的日期字段", "DealPic-每天替换图文模板里的日期字段异常33，" + ex.Message + ex.StackTrace);
                }
                finally
                {
                }
            }
            #endregion
        }
        /// <summary>
        /// 按设置的时间定时执行任务(led自动发送)
        /// </summary>
        /// <param name="source"></param>
        /// <param name="e"></param>
        protected void TheInterJob_LED(object source, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                try
                {
                    // TryEnter returns false at once while a previous run still holds the lock, so
                    // a slow send makes later ticks skip instead of piling up.
                    if (Monitor.TryEnter(LEDInterLock.objLock))//同一时刻只执行一次发送
                    {
                        //正在线程中
                        LEDInterLock.Processing = true;

                        //执行判断
                        try
                        {
                            //线程开始时间
                            dtLed = DateTime.Now;

                            //执行线程方法
                            Task mytask = new Task();
                            // Task is not System.Threading.Tasks.Task; that namespace is not
                            // imported. The lock is held until DealByThreadPool returns and is
                            // released in the finally below.
                            mytask.DealByThreadPool();

                            //线程结束
                            LEDInterLock.Processing = false;
                            dtLed = DateTime.Now;
                        }
                        catch (Exception ex)
                        {
                            // The exception is logged, and the finally still clears the flag,
                            // records the end time and releases the lock.
                            LogManage.WriteLog("线程执行异常：" + ex);
                        }
                        finally
                        {
                            //线程结束
                            LEDInterLock.Processing = false;
                            dtLed = DateTime.Now;
                            Monitor.Exit(LEDInterLock.objLock);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Catches failures from TryEnter or Exit. The outer finally clears Processing
                    // on every path.
                    LogManage.WriteLog("线程执行异常1：" + ex);
                }
            }
            finally
            {
                LEDInterLock.Processing = false;
            }
        }
        /// <summary>
        /// Builds a centered multi-row block of text for the screen. Widths are GB2312 byte counts
        /// (one per Latin letter, two per Chinese character), '-' pads, and every '-' becomes a
        /// space at the end, including any inside the data. dicAll needs "Total" and "Company";
        /// dicData needs keys "Data0" up to "Data" plus count minus one. Example: EnglishLength 32,
        /// column 4 and a 4-byte Data0 give 8-byte cells, 4 per row.
        /// </summary>
        private string ConnectionStr(Dictionary<string, string> dicAll, Dictionary<string, string> dicData, string headStr, int EnglishLength, int column)
        {
            string Total = dicAll["Total"];
            string StrSection = "";
            //参建单位的内容
            string Company = dicAll["Company"];
            //取出第一行的工种 或者班组
            string str1 = "";
            // TotalCol is the number of cells per row; curColumn counts the cells placed in the
            // current row.
            int TotalCol = 0;
            int curColumn = 0;
            int MergeCharLength = 0;
            System.Text.StringBuilder empty = new System.Text.StringBuilder();
            System.Text.StringBuilder sbMerge = new System.Text.StringBuilder();
            System.Text.StringBuilder MergeChar = new System.Text.StringBuilder();
            System.Text.StringBuilder FirstMergeChar = new System.Text.StringBuilder();
            // Header row: company text plus headStr, padded to EnglishLength.
            str1 = GetCnEnString(Company + headStr, EnglishLength);
            // MergeChar is the gap after each cell, one '-' per column unit; column 4 gives
            // "----".
            while (column > 0)
            {
                MergeChar.Append("-");
                column--;
            }
            for (int i = 0; i < dicData.Count; i++)
            {
                //获取行数  
                if (i == 0)
                {
                    //计算一个空格个数（取得一个字母占位数）
                    MergeCharLength = System.Text.Encoding.GetEncoding("GB2312").GetByteCount(dicData["Data" + 0].ToString() + MergeChar);
                    //必须对齐宽度 除以 空格单位的占字个数 = 每行条数
                    TotalCol = EnglishLength / MergeCharLength;
                    // FirstMergeChar is a blank cell of the same byte width as the first cell,
                    // used to pad the last row.
                    while (MergeCharLength > 0)
                    {
                        FirstMergeChar.Append("-");
                        MergeCharLength--;
                    }
                }
                // Only the first cell's width sets TotalCol, so rows are filled by count, not by
                // each cell's own width.
                if (TotalCol > curColumn)
                {
                    sbMerge.Append(dicData["Data" + i] + MergeChar);
                    curColumn++;
                }
                // A full row is centered to EnglishLength and the buffer is cleared. If TotalCol
                // is 0, because the first cell is wider than EnglishLength, no cell is appended;
                // each item instead adds one all-padding row of EnglishLength bytes.
                if (TotalCol == curColumn)
                {
                    StrSection += GetCnEnString(sbMerge.ToString(), EnglishLength);
                    sbMerge.Remove(0, sbMerge.Length);
                    curColumn = 0;
                }
            }
            // Pads the leftover partial row with blank cells. Example: with 5 items and 4 per row,
            // 4 - 5 % 4 = 3 blank cells are appended.
            for (int i = 0; TotalCol > 0 && i < (TotalCol - dicData.Count % TotalCol) % TotalCol; i++)
            {
                sbMerge.Append(FirstMergeChar.ToString());
            }
            // With empty data the loop never runs and both the section and the buffer stay empty,
            // so only the header and the total remain.
            if (sbMerge.ToString() != "")
            {
                StrSection += GetCnEnString(sbMerge.ToString(), EnglishLength);
            }
            // Four padding characters separate the rows from the total; after Replace they are
            // spaces like every other '-'.
            return (str1 + StrSection + "----" + Total.ToString()).Replace("-", " ");
        }

        /// <summary>
        /// 设置下行显示的字串
        /// </summary>
        /// <param name="retStr">要显示的字串</param>
        /// <param name="length">共多少个英文空格</param>
        /// <returns>处理后的字符串</returns>
        public string GetCnEnString(string retStr, int length)
        {
            // Pads retStr to a byte width of length with '-'. Example: "班组A" is 5 bytes and gets
            // one trailing '-' to make 6; with length 10, two rounds give "--班组A---". Each round
            // adds 2 bytes, so an odd length ends one byte wider. Text already at or over length
            // only gets the evening step.
            StringBuilder strTemp = new StringBuilder(retStr);
            Encoding gb2312 = Encoding.GetEncoding("GB2312");
            int cnEnLength = gb2312.GetByteCount(strTemp.ToString());
            // Making the count even first keeps the two-sided padding symmetric in byte units.
            if (cnEnLength % 2 != 0)//如果是单数
            {
                strTemp.Append("-");
            }
            cnEnLength = gb2312.GetByteCount(strTemp.ToString());
            while (length > cnEnLength)
            {
                strTemp.Insert(0, "-");
                strTemp.Append("-");
                cnEnLength = cnEnLength + 2;
            }
            return strTemp.ToString();
        }
        /// <summary>
        /// POST和GET参数传递
        /// </summary>
        public static string GenHttp(string postUrl)
        {
            // Sends a POST with an empty body, so parameters travel in the query string. Returns
            // the response decoded as UTF-8, or null on any exception; HTTP error statuses also
            // raise a WebException from GetResponse.
            string retString = string.Empty;
            try
            {
                HttpWebRequest myHttpWebRequest = (HttpWebRequest)HttpWebRequest.Create(new Uri(postUrl));
                myHttpWebRequest.Method = "POST";
                myHttpWebRequest.ContentType = "text/html;charset=UTF-8";
                // Opening and closing the request stream commits the zero-length body before
                // GetResponse.
                Stream stream = myHttpWebRequest.GetRequestStream();
                stream.Close();

                HttpWebResponse response = (HttpWebResponse)myHttpWebRequest.GetResponse();
                StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8);
                retString = reader.ReadToEnd();
                reader.Close();
                response.Close();
                stream.Close();
            }
            catch (Exception)
            {
                return null;
            }



            return retString;
        }

        #region 添加定时器
        /// <summary>
        /// 初始化定时任务
        /// </summary>
        protected void InitInterJob_LED()
        {
            // Attached once from FormMain_Load; ticks every ten seconds until the process exits.
            tInterJob_LED.Elapsed += new System.Timers.ElapsedEventHandler(TheInterJob_LED);//到达时间的时候执行事件；
            tInterJob_LED.AutoReset = true;//设置是执行一次（false）还是一直执行(true)；
            tInterJob_LED.Enabled = true;//是否执行System.Timers.Timer.Elapsed事件；
        }
        #endregion
        /// <summary>
        /// Sends the checked templates to the screens. It handles the 发送数据 menu and also the resend
        /// from TheDealPic; a null e means no message boxes.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing is sent when no template is checked; only interactive calls report it.
                if (FileCkListBox.CheckedItems.Count > 0)
                {
                    string strSelected = "";
                    // Resets the sending state on the Task class so that a run still marked as
                    // processing does not hold up this send.
                    Task.staticStr2 = "0";
                    Task.LEDSendLock.Processing = false;//强制关闭线程

                    //获取选取的模版
                    foreach (var item in FileCkListBox.CheckedItems)
                    {
                        // Builds "a.txt,b.txt,"; the Trim below drops the trailing comma, so
                        // config modelList and Task.modelList both match the checked items.
                        strSelected += item.ToString() + ",";
                    }
                    // Written to config before sending, so the next start ticks the same templates
                    // even if the send fails.
                    LedUtil.UpdateAppConfig("modelList", strSelected.Trim(','));
                    Task.modelList = strSelected.Trim(',');
                    Task task = new Task();
                    // RefreshTime on Task is zeroed before SendData. A non-empty result text is
                    // shown only for interactive calls.
                    Task.RefreshTime = 0;
                    string result = task.SendData();
                    if (result != "")
                    {
                        if (e != null)
                            MessageBox.Show(result);
                    }
                }
                else
                {
                    if (e != null)
                        MessageBox.Show("未选择模板(节目)");
                }
            }
            catch (Exception ex)
            {
                if (e != null)
                    MessageBox.Show("数据发送有误，查看模板是否正确" + ex.Message);
            }
        }
        /// <summary>
        /// 节点选中
        /// </summary>
        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Reads ConfigJson.txt from the current directory and deserializes it into a
            // RootClass. A read failure is shown, and execution still continues to the deserialize
            // call.
            string json = "";
            string filePath = "ConfigJson.txt";
            try
            {
                if (File.Exists(filePath))
                {
                    json = System.IO.File.ReadAllText(filePath);
                    // The UTF-8 encode and decode round trip gives back the same text that
                    // ReadAllText already decoded.
                    Byte[] b = System.Text.Encoding.UTF8.GetBytes(json);
                    json = System.Text.Encoding.UTF8.GetString(b);
                }
                else
                {
                    MessageBox.Show("文件不存在");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            RootClass rc = JsonConvert.DeserializeObject<RootClass>(json);

        }
        /// <summary>
        /// Loads the selected template into rootClass and fills the API fields, both area lists and
        /// the screen fields from it. Every editing handler depends on the state this sets.
        /// </summary>
        private void FileList_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // With no selection the path is just "template/". File.Exists is false for that,
                // and the else branch reports it.
                filePath = "template/" + FileCkListBox.SelectedItem;
                string json = "";
                if (File.Exists(filePath))
                {
                    json = System.IO.File.ReadAllText(filePath);
                    Byte[] b = System.Text.Encoding.UTF8.GetBytes(json);
                    json = System.Text.Encoding.UTF8.GetString(b);
                    rootClass = JsonConvert.DeserializeObject<RootClass>(json);
                    // TextAreaList is made non-null so the Where calls in the area editors also
                    // work on templates that have no data areas.
                    if (rootClass.TextAreaList == null) { rootClass.TextAreaList = new List<TextAreaListItem>(); }//没有数据区域的模板按空列表编辑
                    LedApi.Text = rootClass.LedApi;
                    ApiKey.Text = rootClass.ApiKey;
                    Code.Text = rootClass.Code;
                    if (typeDic.ContainsKey(rootClass.type))
                    {
                        typeName.Text = typeDic[rootClass.type];
                    }
                    else
                    {
                        typeName.Text = "";
                    }

                    length.Text = rootClass.length + "";
                    TypeList.Items.Clear();
                    jiemuListBox.Items.Clear();
                    if (rootClass.AddTextArea != null)
                    {
                        foreach (AddTextAreaItem atai in rootClass.AddTextArea)
                        {
                            // Label format is "AreaNo-AddString", for example "3-{名称}"; handlers
                            // recover the number from the text before the first '-'. Each area
                            // needs at least one AddText entry here; otherwise the indexer throws
                            // and the catch shows the message.
                            TypeList.Items.Add(atai.AreaNo + "-" + atai.AddText[0].AddString);
                            jiemuListBox.Items.Add(atai.AreaNo + "-" + atai.AddText[0].AddString);
                        }
                    }
                    if (rootClass.TextAreaList != null)
                    {
                        foreach (TextAreaListItem atai in rootClass.TextAreaList)
                        {
                            TypeList.Items.Add(atai.AreaNo + "-" + atai.AddText[0].AddString);
                            jiemuListBox.Items.Add(atai.AreaNo + "-" + atai.AddText[0].AddString);
                        }
                    }
                    发送数据ToolStripMenuItem.Text = "发送节目(" + FileCkListBox.CheckedItems.Count + ")";
                    // A fresh struct, so nothing from the previous template carries over. The send
                    // type comes from config.
                    CommunicationInfo = new LedDll.COMMUNICATIONINFO();
                    CommunicationInfo.SendType = Int32.Parse(LedSendType_cfg);
                    // The template's own IpStr and LedNumber decide where the power, test and
                    // polarity commands go.
                    CommunicationInfo.IpStr = rootClass.IpStr;
                    CommunicationInfo.LedNumber = rootClass.LedNumber;
                    // The screen tab shows the template's program size, color type and play time.
                    width.Text = rootClass.hProgram.LedWidth + "";
                    height.Text = rootClass.hProgram.LedHeight + "";
                    color.Text = rootClass.hProgram.ColorType + "";
                    playTime.Text = rootClass.playTime + "";
                    parkCode.Text = rootClass.parkCode == null ? "" : rootClass.parkCode + "";
                    // Invalidate makes modelInit repaint the preview from the new rootClass.
                    panel1.Invalidate();
                }
                else
                {
                    MessageBox.Show("文件不存在");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Opens the template folder with the shell. filePath now points at the folder, so handlers
        /// that check File.Exists(filePath) find nothing until a template is chosen again.
        /// </summary>
        private void 打开模板文件ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            filePath = "template";
            Process.Start(filePath);
        }
        #region 生成模板
        /// <summary>
        /// 修改节目
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // Writes the style controls into matching areas of a copy read fresh from filePath,
            // saves it, snapshots the preview and reloads. Every style combo needs a selection; a
            // null SelectedItem throws out of this handler, which has no catch.
            string json = "";
            if (FileCkListBox.SelectedItem == null)
            {
                MessageBox.Show("请先选择模板!");
                return;
            }
            if (TypeList.SelectedItem == null)
            {
                MessageBox.Show("请先选择区域!");
                return;
            }
            if (File.Exists(filePath))
            {
                json = System.IO.File.ReadAllText(filePath);
                Byte[] b = System.Text.Encoding.UTF8.GetBytes(json);
                json = System.Text.Encoding.UTF8.GetString(b);
            }
            // A missing or unreadable file leaves json empty and stops here.
            if (json == "")
            {
                MessageBox.Show("模板不存在，请重试!");
                return;
            }
            RootClass rc = JsonConvert.DeserializeObject<RootClass>(json);

            // A category name selects areas by placeholder: for example, 项目名称 updates every area
            // whose first text is exactly {名称}. A selection equal to an area's label updates that
            // area only.
            for (int i = 0; i < rc.AddTextArea.Count; i++)
            {
                if (TypeList.SelectedItem.ToString().Equals("项目名称"))
                {
                    if (rc.AddTextArea[i].AddText.Count > 0)
                    {
                        if (rc.AddTextArea[i].AddText[0].AddString.Equals("{名称}"))
                        {
                            rc.AddTextArea[i].AddText[0].FontProp.FontSize = int.Parse(FontSize.SelectedItem.ToString());
                            // Alignment codes: 左对齐 0, 右对齐 1, 水平居中 2, anything else 3.
                            rc.AddTextArea[i].AddText[0].nAlignment = nAlignment.SelectedItem.ToString() == "左对齐" ? 0 : nAlignment.SelectedItem.ToString() == "右对齐" ? 1 : nAlignment.SelectedItem.ToString() == "水平居中" ? 2 : 3;
                            rc.AddTextArea[i].AddText[0].IsVCenter = IsVCenter.SelectedItem.ToString() == "垂直居中" ? 1 : 0;
                            rc.AddTextArea[i].AddText[0].FontProp.FontBold = FontBold.SelectedItem.ToString() == "加粗" ? 1 : 0;
                            // InStyle is the number before '=' in the effect item; "13=激光字(向左)"
                            // gives 13.
                            rc.AddTextArea[i].AddText[0].PlayProp.InStyle = int.Parse(stuntBox.SelectedItem.ToString().Split('=')[0]);
                        }
                    }
                }

                if (TypeList.SelectedItem.ToString().Equals("宣传区域"))
                {
                    if (rc.AddTextArea[i].AddText.Count > 0)
                    {
                        if (rc.AddTextArea[i].AddText[0].AddString.Equals("{宣传}") || rc.AddTextArea[i].AddText[0].AddString.Equals("{宣传} {时间}"))
                        {
                            rc.AddTextArea[i].AddText[0].FontProp.FontSize = int.Parse(FontSize.SelectedItem.ToString());
                            rc.AddTextArea[i].AddText[0].nAlignment = nAlignment.SelectedItem.ToString() == "左对齐" ? 0 : nAlignment.SelectedItem.ToString() == "右对齐" ? 1 : nAlignment.SelectedItem.ToString() == "水平居中" ? 2 : 3;
                            rc.AddTextArea[i].AddText[0].IsVCenter = IsVCenter.SelectedItem.ToString() == "垂直居中" ? 1 : 0;
                            rc.AddTextArea[i].AddText[0].FontProp.FontBold = FontBold.SelectedItem.ToString() == "加粗" ? 1 : 0;
                            rc.AddTextArea[i].AddText[0].PlayProp.InStyle = int.Parse(stuntBox.SelectedItem.ToString().Split('=')[0]);
                        }
                    }
                }

                if (TypeList.SelectedItem.ToString().Equals("人数统计"))
                {
                    if (rc.AddTextArea[i].AddText.Count > 0)
                    {
                        if (rc.AddTextArea[i].AddText[0].AddString.Equals("{进场}") || rc.AddTextArea[i].AddText[0].AddString.Equals("{在场}") || rc.AddTextArea[i].AddText[0].AddString.Equals("{出场}") || rc.AddTextArea[i].AddText[0].AddString.Equals("{管理}") || rc.AddTextArea[i].AddText[0].AddString.Equals("{监理}") || rc.AddTextArea[i].AddText[0].AddString.Equals("{人数}") || rc.AddTextArea[i].AddText[0].AddString.Equals("{进场} {在场} {出场}") || rc.AddTextArea[i].AddText[0].AddString.Equals("{管理} {监理}") || rc.AddTextArea[i].AddText[0].AddString.Equals("{人数}"))
                        {
                            rc.AddTextArea[i].AddText[0].FontProp.FontSize = int.Parse(FontSize.SelectedItem.ToString());
                            rc.AddTextArea[i].AddText[0].nAlignment = nAlignment.SelectedItem.ToString() == "左对齐" ? 0 : nAlignment.SelectedItem.ToString() == "右对齐" ? 1 : nAlignment.SelectedItem.ToString() == "水平居中" ? 2 : 3;
                            rc.AddTextArea[i].AddText[0].IsVCenter = IsVCenter.SelectedItem.ToString() == "垂直居中" ? 1 : 0;
                            rc.AddTextArea[i].AddText[0].FontProp.FontBold = FontBold.SelectedItem.ToString() == "加粗" ? 1 : 0;
                            rc.AddTextArea[i].AddText[0].PlayProp.InStyle = int.Parse(stuntBox.SelectedItem.ToString().Split('=')[0]);
                        }
                    }
                }
                // Clock areas take only the font size and the show flags; label16 on the tab says
                // alignment, centering and bold do not apply.
                if (TypeList.SelectedItem.ToString().Equals("时间区域"))
                {
                    if (rc.AddTextArea[i].AddClock.Count > 0)
                    {
                        rc.AddTextArea[i].AddClock[0].FontSize = int.Parse(FontSize.SelectedItem.ToString());
                        rc.AddTextArea[i].AddClock[0].IsShowYear = IsShowYear.Checked ? 1 : 0;
                        rc.AddTextArea[i].AddClock[0].IsShowMonth = IsShowMonth.Checked ? 1 : 0;
                        rc.AddTextArea[i].AddClock[0].IsShowDay = IsShowDay.Checked ? 1 : 0;
                        rc.AddTextArea[i].AddClock[0].IsShowHour = IsShowHour.Checked ? 1 : 0;
                        rc.AddTextArea[i].AddClock[0].IsShowMinute = IsShowMinute.Checked ? 1 : 0;
                        rc.AddTextArea[i].AddClock[0].IsShowSecond = IsShowSecond.Checked ? 1 : 0;
                        rc.AddTextArea[i].AddClock[0].IsShowWeek = IsShowWeek.Checked ? 1 : 0;
                        rc.AddTextArea[i].AddClock[0].IsMutleLineShow = IsMutleLineShow.Checked ? 1 : 0;
                    }
                }
                // AddText.Count is checked before AddText[0], so clock-only areas are skipped
                // here.
                if (rc.AddTextArea[i].AddText.Count > 0 && TypeList.SelectedItem.ToString().Equals(rc.AddTextArea[i].AreaNo + "-" + rc.AddTextArea[i].AddText[0].AddString))
                {
                    if (rc.AddTextArea[i].AddText.Count > 0)
                    {
                        rc.AddTextArea[i].AddText[0].FontProp.FontSize = int.Parse(FontSize.SelectedItem.ToString());
                        rc.AddTextArea[i].AddText[0].nAlignment = nAlignment.SelectedItem.ToString() == "左对齐" ? 0 : nAlignment.SelectedItem.ToString() == "右对齐" ? 1 : nAlignment.SelectedItem.ToString() == "水平居中" ? 2 : 3;
                        rc.AddTextArea[i].AddText[0].IsVCenter = IsVCenter.SelectedItem.ToString() == "垂直居中" ? 1 : 0;
                        rc.AddTextArea[i].AddText[0].FontProp.FontBold = FontBold.SelectedItem.ToString() == "加粗" ? 1 : 0;
                        rc.AddTextArea[i].AddText[0].PlayProp.InStyle = int.Parse(stuntBox.SelectedItem.ToString().Split('=')[0]);
                    }
                }
            }
            if (rc.TextAreaList != null)
            {
                for (int i = 0; i < rc.TextAreaList.Count; i++)
                {
                    if (TypeList.SelectedItem.ToString().Equals("数据区域"))
                    {
                        // Data areas check every text item, not only the first, against {班组}, {工种}
                        // and {参建}.
                        for (int j = 0; j < rc.TextAreaList[i].AddText.Count; j++)
                            if (rc.TextAreaList[i].AddText[j].AddString.Equals("{班组}") || rc.TextAreaList[i].AddText[j].AddString.Equals("{工种}") || rc.TextAreaList[i].AddText[j].AddString.Equals("{参建}"))
                            {
                                // Reads FontSize.Text, so a typed size not in the list is accepted
                                // here; int.Parse throws on non-numeric text.
                                rc.TextAreaList[i].AddText[j].FontProp.FontSize = int.Parse(FontSize.Text);
                                rc.TextAreaList[i].AddText[j].nAlignment = nAlignment.Text == "左对齐" ? 0 : nAlignment.SelectedItem.ToString() == "右对齐" ? 1 : nAlignment.SelectedItem.ToString() == "水平居中" ? 2 : 3;
                                rc.TextAreaList[i].AddText[j].IsVCenter = IsVCenter.Text == "垂直居中" ? 1 : 0;
                                rc.TextAreaList[i].AddText[j].FontProp.FontBold = FontBold.Text == "加粗" ? 1 : 0;
                                rc.TextAreaList[i].AddText[j].PlayProp.InStyle = int.Parse(stuntBox.SelectedItem.ToString().Split('=')[0]);
                            }
                    }
                    if (rc.TextAreaList[i].AddText.Count > 0 && TypeList.SelectedItem.ToString().Equals(rc.TextAreaList[i].AreaNo + "-" + rc.TextAreaList[i].AddText[0].AddString))
                    {
                        rc.TextAreaList[i].AddText[0].FontProp.FontSize = int.Parse(FontSize.SelectedItem.ToString());
                        rc.TextAreaList[i].AddText[0].nAlignment = nAlignment.SelectedItem.ToString() == "左对齐" ? 0 : nAlignment.SelectedItem.ToString() == "右对齐" ? 1 : nAlignment.SelectedItem.ToString() == "水平居中" ? 2 : 3;
                        rc.TextAreaList[i].AddText[0].IsVCenter = IsVCenter.SelectedItem.ToString() == "垂直居中" ? 1 : 0;
                        rc.TextAreaList[i].AddText[0].FontProp.FontBold = FontBold.SelectedItem.ToString() == "加粗" ? 1 : 0;
                        rc.TextAreaList[i].AddText[0].PlayProp.InStyle = int.Parse(stuntBox.SelectedItem.ToString().Split('=')[0]);
                    }
                }
            }
            // Encoding.UTF8.GetBytes writes no byte-order mark, matching how the other handlers
            // save templates.
            string jsonStr = JsonConvert.SerializeObject(rc);
            byte[] jsonByte = System.Text.Encoding.UTF8.GetBytes(jsonStr);
            File.WriteAllBytes(filePath, jsonByte);
            // After saving the style, the preview is captured to gif/<template>.gif. The file is
            // written in BMP format despite the .gif name.
            Bitmap bm = new Bitmap(panel1.Width, panel1.Height, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            panel1.DrawToBitmap(bm, new System.Drawing.Rectangle(0, 0, panel1.Width, panel1.Height));
            // The file name is the template file name plus .gif, for example a.txt.gif.
            bm.Save("gif/" + FileCkListBox.SelectedItem.ToString() + ".gif", System.Drawing.Imaging.ImageFormat.Bmp);
            bm.Dispose();
            // The reload refreshes rootClass and both list boxes from the saved file.
            UpFileList_SelectedIndexChanged();
        }
        #endregion
        private void 打开日志ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Flushes buffered log entries before opening the Logs folder, so the files shown are
            // current.
            LogManage.WriteLog();
            Process.Start("Logs");
        }
        #region 网站连接
        private void 前往官网下载最新版本ToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            // Opens the download page in the default browser.
            Process.Start("http://www.vendor.example:8018/LoginPage/NewList.aspx?CategoryID=3");
        }
        private void 原厂DemoToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }
        #endregion

        #region 更新
        /// <summary>
        /// Compares the server's UpdateTime date with the local UpDate value; the URL and UpDate
        /// come from AutoUpdater.exe.config. If the server date is newer, it starts AutoUpdater.exe
        /// and ends this process at once. Runs on the UI thread from the menu and on a pool thread
        /// from tInterAUJob.
        /// </summary>
        private void 检查更新ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {

                string Dir = GetConfigValue("AutoUpdater.exe.config", "Url");//获取配置里指定的URL路径
                string onlineDate = GetTheLastUpdateTime(Dir);//获取服务器上最后更新日期
                string lastDate = GetConfigValue("AutoUpdater.exe.config", "UpDate"); //获取本地配置的最后修改日期

                // If either date is empty, nothing happens. DateTime.Parse uses the current
                // culture; an unparsable date lands in the catch and is logged.
                if (!(string.IsNullOrEmpty(onlineDate)) && !(string.IsNullOrEmpty(lastDate)))
                {
                    if (DateTime.Parse(onlineDate) > DateTime.Parse(lastDate))//判断最后修改日期是否小于web最有更新日期
                    {
                        string apppath = "AutoUpdater.exe";
                        Process.Start(apppath);
                        // Environment.Exit ends the process directly, without going through
                        // F_Main_Closing.
                        System.Environment.Exit(0);
                    }
                }
            }
            catch (Exception ex)
            {
                LogManage.WriteLog(string.Format("开启自动更新异常，异常信息如下:\r\n Message" + ex.Message + "\r\n StackTrace" + ex.StackTrace));
            }
            finally
            {
            }
        }
        /// <summary>
        /// 获取最后更新时间
        /// </summary>
        /// <param name="Dir"></param>
        /// <returns></returns>
        private static String GetTheLastUpdateTime(string Dir)
        {
            // Returns the Date attribute of the first element named UpdateTime in the remote XML,
            // or an empty string when none is found or the request fails.
            String Result = "";

            // Dir must end with '/', because the relative path is appended directly.
            string AutoUpdater_xml = Dir + "APP/LedApi/AutoUpdater.xml";

            try
            {
                WebClient client = new WebClient();

                Stream stream = client.OpenRead(AutoUpdater_xml);

                XmlTextReader Reader = new XmlTextReader(stream);//读取XML文件
                // A null XmlResolver stops the reader from fetching external DTDs or entities.
                Reader.XmlResolver = null;


                // Read visits every node, end tags included; the first node with that name wins.
                while (Reader.Read())//读取XML文件里的更新时间
                {
                    if (Reader.Name == "UpdateTime")
                    {
                        Result = Reader.GetAttribute("Date");
                        break;
                    }
                }
                Reader.Close();
                stream.Close();
            }
            catch (WebException we)
            {
                //找不到路径没必要弹窗
            }
            // Only WebException is caught here; XML errors propagate to the caller's catch.
            return Result;

        }

        /// <summary>
        /// Reads an appSettings value from another program's config file by XPath. Returns "" when
        /// the key is absent or the XML is malformed. A missing file still throws to the caller,
        /// because only XmlException is caught.
        /// </summary>
        internal static String GetConfigValue(string path, string appKey)
        {
            XmlDocument doc = new XmlDocument();
            XmlNode node;
            XmlElement element = null;
            try
            {
                // Load resolves path against the current directory.
                doc.Load(path);
                node = doc.SelectSingleNode(@"//appSettings");
                // An XPath starting with "//" searches the whole document, not only below node, so
                // any add element with that key matches.
                element = (XmlElement)node.SelectSingleNode(@"//add[@key=" + "\"" + appKey + "\"]");
            }
            catch (XmlException ex)
            {

            }
            if (element != null)
                return element.GetAttribute("value");
            else
                return "";
        }
        #endregion
        /// <summary>
        /// 消息对话框
        /// </summary>
        private static void MeBox(string txt)
        {
            // MessageBoxOptions.DefaultDesktopOnly displays the box on the default desktop.
            MessageBox.Show(txt, "提示信息",
     MessageBoxButtons.OK,//按钮类型
     MessageBoxIcon.Asterisk,//图标
     MessageBoxDefaultButton.Button1,
     MessageBoxOptions.DefaultDesktopOnly);
        }
        #region 关闭程序调用restart
        /// <summary>
        /// 关闭程序
        /// </summary>
        public void restart()
        {
            // Close raises FormClosing, so F_Main_Closing decides whether the program actually
            // ends.
            Close();
        }
        #endregion
        private void 关于ToolStripMenuItem_Click(object sender, EventArgs e)//关于系统
        {
            // Shows the local update date from the updater's config next to the fixed version
            // text.
            string Dir = GetConfigValue("AutoUpdater.exe.config", "Url");//获取配置里指定的URL路径
            string onlineDate = GetTheLastUpdateTime(Dir);//获取服务器上最后更新日期
            string lastDate = GetConfigValue("AutoUpdater.exe.config", "UpDate"); //获取本地配置的最后修改日期
            MessageBox.Show("当前版本:v2.1.0（" + lastDate + "）");
        }

        #region 更换皮肤
        private void 默认ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Skins is indexed by position in the GetFiles result, so which skin each item picks
            // depends on the files present. Fewer files than the index throws
            // ArgumentOutOfRangeException.
            SkinEngine.SkinFile = Skins[34];
            SkinEngine.Active = true;
        }

        private void macOSToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SkinEngine.SkinFile = Skins[22];
            SkinEngine.Active = true;



        }
        private void 灰色ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SkinEngine.SkinFile = Skins[60];
            SkinEngine.Active = true;

        }

        private void 粉色ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SkinEngine.SkinFile = Skins[31];
            SkinEngine.Active = true;

        }

        private void 紫色ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SkinEngine.SkinFile = Skins[66];
            SkinEngine.Active = true;

        }

        private void mSNToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SkinEngine.SkinFile = Skins[33];
            SkinEngine.Active = true;

        }

        private void 科技黑ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SkinEngine.SkinFile = Skins[51];
            SkinEngine.Active = true;

        }

        private void 波浪ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SkinEngine.SkinFile = Skins[66];
            SkinEngine.Active = true;

        }

        private void 随机ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Random r1 = new Random();
            // Next(71) returns 0 to 70, so index is 1 to 71 and the folder needs at least 72 skin
            // files.
            int index = r1.Next(71) + 1;
            SkinEngine.SkinFile = Skins[index];
            SkinEngine.Active = true;
        }
        #endregion
        /// <summary>
        /// 查看页面数据
        /// </summary>
        private void 查看实时数据ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Builds the selected template's API request and shows the raw response, an error
            // message with the URL, or the exception.
            if (FileCkListBox.SelectedItem == null)
            {
                MessageBox.Show("请先选择模板!");
                return;
            }
            string json = "";
            // This also points filePath at the selected template.
            filePath = "template/" + FileCkListBox.SelectedItem;
            try
            {
                if (File.Exists(filePath))
                {
                    json = System.IO.File.ReadAllText(filePath);
                    // The Unicode round trip gives back the same text.
                    Byte[] b = System.Text.Encoding.Unicode.GetBytes(json);
                    json = System.Text.Encoding.Unicode.GetString(b);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("发送数据出现异常" + ex);
            }
            try
            {
                // An empty json from a missing file fails in Parse, and the catch shows it.
                JObject hjson = JObject.Parse(json);
                // Produces LedApi?apikey=…&type=…&ecode=…&length=… with double quotes stripped
                // from each value; no value is URL-encoded. A missing property makes the indexer
                // return null, and ToString then throws into the catch.
                string apiStr = hjson["LedApi"].ToString().Replace("\"", "") + "?apikey=" + hjson["ApiKey"].ToString().Replace("\"", "") + "&type=" + hjson["type"].ToString().Replace("\"", "") + "&ecode=" + hjson["Code"].ToString().Replace("\"", "") + "&length=" + hjson["length"].ToString().Replace("\"", "");
                string returnResult = GenHttp(apiStr);
                MessageBox.Show(returnResult == null ? "获取数据有误,请检查接口地址是否正确:" + apiStr : returnResult);

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        private void 搜索设备ToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void 软开屏ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The 软开屏 item passes 0 and 软关屏 passes 1; the returned code is not shown to the user.
            int result = LedDll.LV_PowerOnOff(ref CommunicationInfo, 0);//result（0 成功 1 未打开端口 2 网络故障 3 分配空间出错 4 控制参数不合法 else 失败  ）
        }
        private void 软关屏ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int result = LedDll.LV_PowerOnOff(ref CommunicationInfo, 1);//result（0 成功 1 未打开端口 2 网络故障 3 分配空间出错 4 控制参数不合法 else 失败  ）
        }
        /// <summary>
        /// led测试（全屏红）
        /// </summary>
        private void 全屏红ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // 5 is the test pattern the 全屏红 item sends; 取消测试 sends 0 to clear it.
            int result = LedDll.LV_LedTest(ref CommunicationInfo, 5);
        }
        /// <summary>
        /// led测试（取消led测试）
        /// </summary>
        private void 取消测试ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int result = LedDll.LV_LedTest(ref CommunicationInfo, 0);
        }
        /// <summary>
        /// DA正极性
        /// </summary>
        private void 正极性ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Da and Oe are kept in fields, so changing one resends the last value of the other.
            Da = 1;
            int result = LedDll.LV_SetOEDA(ref CommunicationInfo, Oe, Da);
        }
        /// <summary>
        /// DA负极性
        /// </summary>
        private void 负极性ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Da = 0;
            int result = LedDll.LV_SetOEDA(ref CommunicationInfo, Oe, Da);
        }

        /// <summary>
        /// OE低有效
        /// </summary>
        private void 低有效ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Oe = 0;
            int result = LedDll.LV_SetOEDA(ref CommunicationInfo, Oe, Da);
        }
        /// <summary>
        /// OE高有效
        /// </summary>
        private void 高有效ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Oe = 1;
            int result = LedDll.LV_SetOEDA(ref CommunicationInfo, Oe, Da);
        }
        /// <summary>
        /// 对输入键筛选(数字8Back空格删除)
        /// </summary>
        private void KeyPress(object sender, KeyPressEventArgs e)
        {
            // Lets any Unicode digit and backspace (code 8) through; every other key is marked
            // handled and dropped.
            if (!char.IsNumber(e.KeyChar) && e.KeyChar != 8)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// DealForce "0" cancels every close attempt. Otherwise, confirming ends the whole process,
        /// timers included, and declining cancels the close.
        /// </summary>
        private void F_Main_Closing(object sender, FormClosingEventArgs e)
        {
            //添加判断是否设置强制时后台是否存在正在执行的任务
            if (DealForce == "0")
            {
                // This message appears on every close attempt while DealForce is "0".
                MessageBox.Show("后台存在正在执行的任务，无法关闭LED服务程序！", "提示");
                e.Cancel = true;
            }
            else
            {
                DialogResult dr = MessageBox.Show("是否确认退出程序？", "退出", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);

                if (dr == DialogResult.OK)
                {
                    // Environment.Exit below ends the process and every timer with it.
                    base.Dispose();
                    this.Close();
                    System.Environment.Exit(0);
                }
                else if (dr == DialogResult.Cancel)
                {
                    e.Cancel = true;
                }
            }
        }

        private void F_Main_SizeChanged(object sender, EventArgs e)
        {
            // Minimizing keeps the taskbar button and shows the tray icon; double-clicking the
            // icon restores the window.
            if (this.WindowState == FormWindowState.Minimized)
            {
                this.ShowInTaskbar = true;
                notifyIcon1.Visible = true;
            }
        }
        private void NotifyIconDouble(object sender, EventArgs e)
        {
            // Restores the window only from the minimized state and hides the tray icon again.
            if (this.WindowState == FormWindowState.Minimized)
            {
                this.ShowInTaskbar = true;
                this.WindowState = FormWindowState.Normal;
                notifyIcon1.Visible = false;
            }
        }


        /// <summary>
        /// Saves screen parameters to config, writes them into the selected template and pushes
        /// color type and size to the controller. The assignments inside the UpdateAppConfig calls
        /// also update the static fields.
        /// </summary>
        private void button8_Click_1(object sender, EventArgs e)
        {
            string json = "";
            try
            {
                LedUtil.UpdateAppConfig("IpStr_cfg", IpStr_cfg = IpStr.Text);
                LedUtil.UpdateAppConfig("LedWidth_cfg", LedWidth_cfg = width.Text);
                LedUtil.UpdateAppConfig("LedHeight_cfg", LedHeight_cfg = height.Text);
                LedUtil.UpdateAppConfig("LedColorType_cfg", LedColorType_cfg = color.Text);
                // The send type is written as it stands; the radio handlers keep it current.
                LedUtil.UpdateAppConfig("LedSendType_cfg", LedSendType_cfg);
                // filePath must name a template; otherwise ReadAllText throws and the catch shows
                // the message.
                json = System.IO.File.ReadAllText(filePath);
                Byte[] b = System.Text.Encoding.UTF8.GetBytes(json);
                json = System.Text.Encoding.UTF8.GetString(b);
                RootClass rc = JsonConvert.DeserializeObject<RootClass>(json);
                rc.IpStr = IpStr.Text;
                // int.Parse throws on a non-numeric width, height, color or play time, after the
                // config has already been updated.
                rc.hProgram.LedWidth = int.Parse(width.Text);
                rc.hProgram.LedHeight = int.Parse(height.Text);
                rc.hProgram.ColorType = int.Parse(color.Text);
                rc.playTime = int.Parse(playTime.Text);
                json = JsonConvert.SerializeObject(rc);
                b = System.Text.Encoding.UTF8.GetBytes(json);
                File.WriteAllBytes(filePath, b);
                // Rebuilt from the saved template, so later menu commands go to the new address.
                CommunicationInfo = new LedDll.COMMUNICATIONINFO();
                CommunicationInfo.SendType = Int32.Parse(LedSendType_cfg);
                CommunicationInfo.IpStr = rc.IpStr;
                CommunicationInfo.LedNumber = rc.LedNumber;
                int result = LedDll.LV_SetBasicInfoEx(ref CommunicationInfo, rc.hProgram.ColorType, 0, rc.hProgram.LedWidth, rc.hProgram.LedHeight);
                // On success the preview repaints at the new screen size.
                if (result == (int)LedDll.LV_ERROR_CODE.LV_SUCCESS)
                {
                    panel1.Invalidate();
                    MessageBox.Show("屏幕参数设置成功");
                }
                else
                {
                    // LS_GetError turns the return code into the message shown.
                    String err = LedDll.LS_GetError(result);
                    MessageBox.Show(err);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void toolStripContainer1_TopToolStripPanel_Click(object sender, EventArgs e)
        {

        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void groupBox1_Enter(object sender, EventArgs e)
        {

        }
        #region 初始化界面滚动条视图
        /// <summary>
        /// Paint handler for panel1. It resizes the panel to the screen's pixel size, then draws
        /// each area's frame and first text in white on black. Area rectangles are stored as
        /// percentages: left 25 on a 256-wide screen is drawn at 25 * 256 / 100 = 64.
        /// </summary>
        private void modelInit(object sender, PaintEventArgs e)
        {

            // Everything below reads rootClass, so a template must be loaded before the first
            // paint.
            panel1.BackColor = Color.Black;
            panel1.Width = rootClass.hProgram.LedWidth;
            panel1.Height = rootClass.hProgram.LedHeight;
            Graphics gg = e.Graphics;
            float left = 0;
            float top = 0;
            Font f = new Font("思源黑体", 8);
            SolidBrush drawb = new SolidBrush(Color.White);
            StringFormat drawf = new StringFormat();
            drawf.FormatFlags = StringFormatFlags.DisplayFormatControl;
            Pen p = null;
            string str = "";
            if (rootClass.AddTextArea != null)
            {
                foreach (AddTextAreaItem atai in rootClass.AddTextArea)
                {
                    // For type 888, listed in typeDic as 图文-公告, only areas whose first text uses
                    // effect 39 (图文边框 in the effect list) get a frame. Other types frame every
                    // area.
                    if (rootClass.type == 888)
                    {
                        if (atai.AddText.Count > 0 && atai.AddText[0].PlayProp.InStyle == 39)
                        {
                            p = new Pen(Color.White, 1f);
                            // x and width scale by the screen width, y and height by the screen
                            // height.
                            gg.DrawRectangle(p, atai.AreaRect.left * rootClass.hProgram.LedWidth / 100, atai.AreaRect.top * rootClass.hProgram.LedHeight / 100, atai.AreaRect.width * rootClass.hProgram.LedWidth / 100, atai.AreaRect.height * rootClass.hProgram.LedHeight / 100);
                        }
                    }
                    else
                    {
                        p = new Pen(Color.White, 1f);
                        gg.DrawRectangle(p, atai.AreaRect.left * rootClass.hProgram.LedWidth / 100, atai.AreaRect.top * rootClass.hProgram.LedHeight / 100, atai.AreaRect.width * rootClass.hProgram.LedWidth / 100, atai.AreaRect.height * rootClass.hProgram.LedHeight / 100);
                    }
                    left = atai.AreaRect.left * rootClass.hProgram.LedWidth / 100;
                    top = atai.AreaRect.top * rootClass.hProgram.LedHeight / 100;

                    if (atai.AddText.Count > 0)
                    {
                        // Font size comes from the template in points, with the family 思源黑体; if
                        // that font is not installed, GDI+ substitutes a default font.
                        f = new Font("思源黑体", atai.AddText[0].FontProp.FontSize);
                        str = atai.AddText[0].AddString;
                        // Date placeholders are previewed with the current date; other
                        // placeholders are drawn literally.
                        str = str.Replace("{日期}", DateTime.Today.ToString("yyyy年MM月dd日"));
                        str = str.Replace("{日期时间}", DateTime.Now.ToString("yyyy年MM月dd日HH时mm分"));
                        // Text starts one pixel inside the top-left corner of the frame.
                        e.Graphics.DrawString(str, f, drawb, left + 1, top + 1, drawf);
                    }
                }
            }
            // Data areas are drawn after the plain areas, so they appear on top where areas
            // overlap.
            if (rootClass.TextAreaList != null)
            {
                foreach (TextAreaListItem atai in rootClass.TextAreaList)
                {
                    if (rootClass.type == 888)
                    {
                        if (atai.AddText.Count > 0 && atai.AddText[0].PlayProp.InStyle == 39)
                        {
                            p = new Pen(Color.White, 1f);
                            gg.DrawRectangle(p, atai.AreaRect.left * rootClass.hProgram.LedWidth / 100, atai.AreaRect.top * rootClass.hProgram.LedHeight / 100, atai.AreaRect.width * rootClass.hProgram.LedWidth / 100, atai.AreaRect.height * rootClass.hProgram.LedHeight / 100);
                        }
                    }
                    else
                    {
                        p = new Pen(Color.White, 1f);
                        gg.DrawRectangle(p, atai.AreaRect.left * rootClass.hProgram.LedWidth / 100, atai.AreaRect.top * rootClass.hProgram.LedHeight / 100, atai.AreaRect.width * rootClass.hProgram.LedWidth / 100, atai.AreaRect.height * rootClass.hProgram.LedHeight / 100);
                    }
                    left = atai.AreaRect.left * rootClass.hProgram.LedWidth / 100;
                    top = atai.AreaRect.top * rootClass.hProgram.LedHeight / 100;

                    if (atai.AddText.Count > 0)
                    {

                        f = new Font("思源黑体", atai.AddText[0].FontProp.FontSize);
                        str = atai.AddText[0].AddString;
                        str = str.Replace("{日期}", DateTime.Today.ToString("yyyy年MM月dd日"));
                        str = str.Replace("{日期时间}", DateTime.Now.ToString("yyyy年MM月dd日HH时mm分"));
                        e.Graphics.DrawString(str, f, drawb, left + 1, top + 1, drawf);
                    }
                }
            }
        }
        #endregion
        /// <summary>
        /// 保存接口配置
        /// </summary>
        private void button7_Click_1(object sender, EventArgs e)
        {
            // Saves the interface fields into the template at filePath. The file is read again
            // first, so its other settings are kept as stored on disk.
            string json = "";
            try
            {
                if (File.Exists(filePath))
                {
                    json = System.IO.File.ReadAllText(filePath);
                    Byte[] b = System.Text.Encoding.UTF8.GetBytes(json);
                    json = System.Text.Encoding.UTF8.GetString(b);
                    RootClass rc = JsonConvert.DeserializeObject<RootClass>(json);
                    rc.ApiKey = ApiKey.Text;
                    rc.Code = Code.Text;
                    rc.LedApi = LedApi.Text;
                    rc.parkCode = parkCode.Text;
                    // Finds the code for the chosen display name. An unmatched name yields
                    // default(KeyValuePair), whose Key is 0.
                    rc.type = typeDic.Where(q => q.Value == typeName.Text).FirstOrDefault().Key;
                    // length must be an integer; otherwise the catch shows the parse error and
                    // nothing is saved.
                    rc.length = int.Parse(length.Text);
                    json = JsonConvert.SerializeObject(rc);
                    b = System.Text.Encoding.UTF8.GetBytes(json);
                    File.WriteAllBytes(filePath, b);
                    MessageBox.Show("接口配置保存成功");
                }
                else
                {
                    MessageBox.Show("未选择模板或文件不存在");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #region 刷新模板
        /// <summary>
        /// Reloads the current template after an edit. Unlike FileList_SelectedIndexChanged, it
        /// leaves the API and screen fields alone, records the screen size and tries to reselect
        /// the same area label.
        /// </summary>
        private void UpFileList_SelectedIndexChanged()
        {
            try
            {
                filePath = "template/" + FileCkListBox.SelectedItem;
                string json = "";
                if (File.Exists(filePath))
                {
                    json = System.IO.File.ReadAllText(filePath);
                    Byte[] b = System.Text.Encoding.UTF8.GetBytes(json);
                    json = System.Text.Encoding.UTF8.GetString(b);
                    rootClass = JsonConvert.DeserializeObject<RootClass>(json);
                    if (rootClass.TextAreaList == null) { rootClass.TextAreaList = new List<TextAreaListItem>(); }//没有数据区域的模板按空列表编辑
                    // g_width and g_height follow the template's screen size after each reload.
                    g_width = rootClass.hProgram.LedWidth;
                    g_height = rootClass.hProgram.LedHeight;
                    // The selection is remembered by label text. If an edit changed the label, no
                    // item matches and the list is left without a selection.
                    var selectIndex = jiemuListBox.SelectedItem;
                    TypeList.Items.Clear();
                    jiemuListBox.Items.Clear();
                    if (rootClass.AddTextArea != null)
                    {
                        foreach (AddTextAreaItem atai in rootClass.AddTextArea)
                        {
                            TypeList.Items.Add(atai.AreaNo + "-" + atai.AddText[0].AddString);
                            jiemuListBox.Items.Add(atai.AreaNo + "-" + atai.AddText[0].AddString);
                        }
                    }
                    if (rootClass.TextAreaList != null)
                    {
                        foreach (TextAreaListItem atai in rootClass.TextAreaList)
                        {
                            TypeList.Items.Add(atai.AreaNo + "-" + atai.AddText[0].AddString);
                            jiemuListBox.Items.Add(atai.AreaNo + "-" + atai.AddText[0].AddString);
                        }
                    }
                    if (selectIndex != null)
                    {
                        // Reselecting raises jiemuListBox_SelectedIndexChanged, which refills the
                        // editor fields from the reloaded rootClass.
                        jiemuListBox.SelectedItem = selectIndex;
                    }
                    panel1.Invalidate();
                }
                else
                {
                    MessageBox.Show("文件不存在");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }
        #endregion

        #region 新增区域
        /// <summary>
        /// Creates a new area copied from the selected one under the first free number, saves the
        /// template and reloads.
        /// </summary>
        private void button3_Click_1(object sender, EventArgs e)
        {
            //区域编号
            int Area_No = 1;
            //定义一个编号集合
            List<int> areaList = new List<int>();
            // Numbers in use are taken from the list labels, not from the template itself.
            foreach (var item in jiemuListBox.Items)
            {
                areaList.Add(int.Parse(item.ToString().Split(new char[] { '-' })[0]));
            }
            filePath = "template/" + FileCkListBox.SelectedItem;

            int arCount = rootClass.AddTextArea.Count;
            if (jiemuListBox.SelectedItem != null)
            {
                // SingleOrDefault throws if two areas share the selected number.
                atai = rootClass.AddTextArea.Where(c => c.AreaNo.ToString() == jiemuListBox.SelectedItem.ToString().Split(new char[] { '-' })[0]).SingleOrDefault();
                tali = rootClass.TextAreaList.Where(c => c.AreaNo.ToString() == jiemuListBox.SelectedItem.ToString().Split(new char[] { '-' })[0]).SingleOrDefault();
                // A plain area is copied into AddTextArea. A data area, or a label containing
                // {数据}, is copied into TextAreaList.
                if (atai != null && (rootClass.AddTextArea != null && rootClass.AddTextArea.Count > 0 || jiemuListBox.SelectedItem.ToString().IndexOf("{数据}") == -1))
                {
                    // Plain areas take the lowest free number from 1; with 1, 2 and 3 in use, the
                    // new area gets 4.
                    Area_No = getArea_No(areaList, Area_No);
                    ataiTemp = new AddTextAreaItem();
                    ataiTemp.AreaNo = Area_No;
                    // The copy takes the source's clock, text, rectangle and program values.
                    ataiTemp.AddClock = atai.AddClock;
                    ataiTemp.AddText = atai.AddText;
                    ataiTemp.AreaRect = atai.AreaRect;
                    ataiTemp.ProgramNo = atai.ProgramNo;
                    // The new area is added to rootClass, and the whole object is then written
                    // back.
                    rootClass.AddTextArea.Add(ataiTemp);
                }
                else if (rootClass.TextAreaList != null && rootClass.TextAreaList.Count > 0 && tali != null || jiemuListBox.SelectedItem.ToString().IndexOf("{数据}") != -1)
                {
                    if (Area_No < 99)
                    {
                        // Data areas are numbered from 101, so 1 becomes 101; getArea_No then
                        // steps past used numbers, and with 101 and 102 in use the result is 103.
                        Area_No = 100 + Area_No;
                    }
                    Area_No = getArea_No(areaList, Area_No);
                    taliTemp = new TextAreaListItem();
                    taliTemp.AreaNo = Area_No;
                    taliTemp.AddClock = tali.AddClock;
                    taliTemp.AddText = tali.AddText;
                    taliTemp.AreaRect = tali.AreaRect;
                    taliTemp.ProgramNo = tali.ProgramNo;

                    rootClass.TextAreaList.Add(taliTemp);
                }
                string json = JsonConvert.SerializeObject(rootClass);
                byte[] jsonByte = System.Text.Encoding.UTF8.GetBytes(json);
                File.WriteAllBytes(filePath, jsonByte);
            }
            else
            {
                MessageBox.Show("未选择区域编号或区域名称有误。请检查重试！");
            }
            // The reload runs on both paths, so the lists match the file.
            UpFileList_SelectedIndexChanged();
            panel1.Invalidate();
        }
        /// <summary>
        /// 设置AreaNo
        /// </summary>
        private int getArea_No(List<int> areaList, int area_No)
        {
            // Steps up recursively until it finds a number not in areaList, and returns area_No
            // itself when that number is free. Recursion depth equals the run of consecutive
            // numbers in use.
            if (areaList.IndexOf(area_No) != -1)
            {
                area_No = getArea_No(areaList, area_No + 1);
            }
            return area_No;
        }
        #endregion
        #region 添加删除节目列表
        /// <summary>
        /// Deletes the selected area from whichever list holds it, saves and reloads.
        /// </summary>
        private void button2_Click_1(object sender, EventArgs e)
        {
            filePath = "template/" + FileCkListBox.SelectedItem;
            if (jiemuListBox.SelectedItem != null)
            {
                // Both lists are searched, and a match in either is removed.
                atai = rootClass.AddTextArea.Where(c => c.AreaNo.ToString().Equals(jiemuListBox.SelectedItem.ToString().Split(new char[] { '-' })[0])).SingleOrDefault();
                tali = rootClass.TextAreaList.Where(c => c.AreaNo.ToString().Equals(jiemuListBox.SelectedItem.ToString().Split(new char[] { '-' })[0])).SingleOrDefault();
                if (atai != null)
                {
                    rootClass.AddTextArea.Remove(atai);
                }
                if (tali != null)
                {
                    rootClass.TextAreaList.Remove(tali);
                }
                string json = JsonConvert.SerializeObject(rootClass);
                byte[] jsonByte = System.Text.Encoding.UTF8.GetBytes(json);
                File.WriteAllBytes(filePath, jsonByte);
                panel1.Invalidate();
            }
            else
            {
                MessageBox.Show("区域编号或名称有误。请检查重试！");
            }
            UpFileList_SelectedIndexChanged();



        }
        #endregion
        /// <summary>
        /// 保存图文
        /// </summary>
        private void btn_savegif_Click(object sender, EventArgs e)
        {
            // Captures the preview as drawn, at the panel size that modelInit set to the screen
            // size.
            Bitmap bm = new Bitmap(panel1.Width, panel1.Height, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            panel1.DrawToBitmap(bm, new System.Drawing.Rectangle(0, 0, panel1.Width, panel1.Height));
            bm.Save("gif/" + FileCkListBox.SelectedItem.ToString() + ".gif", System.Drawing.Imaging.ImageFormat.Bmp);
            // led.gif is the fixed file that button6_Click sends; both files are written in BMP
            // format.
            bm.Save("gif/led.gif", System.Drawing.Imaging.ImageFormat.Bmp);
            bm.Dispose();
        }
        /// <summary>
        /// 发送图文消息
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            // Saves the preview as btn_savegif_Click does, then sends gif/led.gif to the
            // template's IP as a single full-screen picture program.
            Bitmap bm = new Bitmap(panel1.Width, panel1.Height, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            panel1.DrawToBitmap(bm, new System.Drawing.Rectangle(0, 0, panel1.Width, panel1.Height));
            bm.Save("gif/" + FileCkListBox.SelectedItem.ToString() + ".gif", System.Drawing.Imaging.ImageFormat.Bmp);
            bm.Save("gif/led.gif", System.Drawing.Imaging.ImageFormat.Bmp);
            bm.Dispose();
            int iRet;
            LedDll.COMMUNICATIONINFO ciGif = new LedDll.COMMUNICATIONINFO();//创建连接结构体
            // SendType 0, which the comment in button5_Click_1 marks as network, and controller
            // number 1 are fixed here, whatever the config send type.
            ciGif.SendType = 0;
            ciGif.IpStr = rootClass.IpStr;
            ciGif.LedNumber = 1;
            // The screen size comes from the template; LV_DeleteProgram frees the program handle
            // after sending.
            IntPtr gProgram = LedDll.LV_CreateProgramEx(rootClass.hProgram.LedWidth, rootClass.hProgram.LedHeight, 1, 0, 0);
            iRet = LedDll.LV_AddProgram(gProgram, 1, 0, 1);
            if (iRet != (int)LedDll.LV_ERROR_CODE.LV_SUCCESS)
            {
                string err = LedDll.LS_GetError(iRet);
                MessageBox.Show(err);
            }
            else
            {
                LedDll.AREARECT areaRect = new LedDll.AREARECT();
                areaRect.left = 0;
                areaRect.top = 0;
                areaRect.width = rootClass.hProgram.LedWidth;
                areaRect.height = rootClass.hProgram.LedHeight;
                // The picture area covers the whole screen from (0,0).
                LedDll.LV_AddImageTextArea(gProgram, 1, 1, ref areaRect, 0);
                LedDll.PLAYPROP pp_led = new LedDll.PLAYPROP();
                // InStyle 0 is the 立即显示 entry of the effect list.
                pp_led.InStyle = 0;
                pp_led.DelayTime = 3;
                pp_led.Speed = 4;
                iRet = LedDll.LV_AddFileToImageTextArea(gProgram, 1, 1, "gif/led.gif", ref pp_led);
                pp_led.Speed = 3;
                // The error box depends only on LV_Send's result.
                iRet = LedDll.LV_Send(ref ciGif, gProgram);
                LedDll.LV_DeleteProgram(gProgram);
                if (iRet != (int)LedDll.LV_ERROR_CODE.LV_SUCCESS)
                {
                    string err = LedDll.LS_GetError(iRet);
                    MessageBox.Show(err);
                }
            }
        }
        /// <summary>
        /// 更改文本样式
        /// </summary>
        private void TypeList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Fills the style controls from the selected area, the reverse of button1_Click. It
            // reads a fresh copy of filePath rather than rootClass.
            string json = "";
            if (FileCkListBox.SelectedItem == null)
            {
                MessageBox.Show("请先选择模板!");
                return;
            }
            if (File.Exists(filePath))
            {
                json = System.IO.File.ReadAllText(filePath);
                Byte[] b = System.Text.Encoding.UTF8.GetBytes(json);
                json = System.Text.Encoding.UTF8.GetString(b);
            }
            RootClass rc = JsonConvert.DeserializeObject<RootClass>(json);
            if (TypeList.SelectedItem != null)
            {
                //对非数据区域的文本类型进行区分筛选
                for (int i = 0; i < rc.AddTextArea.Count; i++)
                {
                    if (TypeList.SelectedItem.ToString().Equals("项目名称"))
                    {
                        if (rc.AddTextArea[i].AddText.Count > 0)
                        {
                            if (rc.AddTextArea[i].AddText[0].AddString.Equals("{名称}"))
                            {
                                FontSize.SelectedItem = rc.AddTextArea[i].AddText[0].FontProp.FontSize.ToString();
                                // Codes map back as 0 to 左对齐, 1 to 右对齐, 2 to 水平居中, and any other
                                // value to 单行文本.
                                nAlignment.SelectedItem = rc.AddTextArea[i].AddText[0].nAlignment.ToString().Equals("0") ? "左对齐" : rc.AddTextArea[i].AddText[0].nAlignment.ToString() == "1" ? "右对齐" : rc.AddTextArea[i].AddText[0].nAlignment.ToString() == "2" ? "水平居中" : "单行文本";
                                IsVCenter.SelectedItem = rc.AddTextArea[i].AddText[0].IsVCenter.ToString().Equals("0") ? "置顶" : "垂直居中";
                                FontBold.SelectedItem = rc.AddTextArea[i].AddText[0].FontProp.FontBold.ToString() == "1" ? "加粗" : "不加粗";
                                // SelectedIndex works because the effect list holds entries 0 to
                                // 39 in order, so the index equals the code; a code outside that
                                // range throws.
                                stuntBox.SelectedIndex = rc.AddTextArea[i].AddText[0].PlayProp.InStyle;
                            }
                        }
                    }
                    else if (TypeList.SelectedItem.ToString().Equals("时间区域"))
                    {
                        if (rc.AddTextArea[i].AddClock.Count > 0)
                        {
                            FontSize.SelectedItem = rc.AddTextArea[i].AddClock[0].FontSize.ToString();
                            IsShowYear.Checked = rc.AddTextArea[i].AddClock[0].IsShowYear == 1;
                            IsShowMonth.Checked = rc.AddTextArea[i].AddClock[0].IsShowMonth == 1;
                            IsShowDay.Checked = rc.AddTextArea[i].AddClock[0].IsShowDay == 1;
                            IsShowHour.Checked = rc.AddTextArea[i].AddClock[0].IsShowHour == 1;
                            IsShowMinute.Checked = rc.AddTextArea[i].AddClock[0].IsShowMinute == 1;
                            IsShowSecond.Checked = rc.AddTextArea[i].AddClock[0].IsShowSecond == 1;
                            IsShowWeek.Checked = rc.AddTextArea[i].AddClock[0].IsShowWeek == 1;
                            IsMutleLineShow.Checked = rc.AddTextArea[i].AddClock[0].IsMutleLineShow == 1;
                        }
                    }
                    else if (TypeList.SelectedItem == ("宣传区域"))
                    {
                        if (rc.AddTextArea[i].AddText.Count > 0)
                        {
                            if (rc.AddTextArea[i].AddText[0].AddString.Equals("{宣传}") || rc.AddTextArea[i].AddText[0].AddString.Equals("{宣传} {时间}"))
                            {
                                FontSize.SelectedItem = rc.AddTextArea[i].AddText[0].FontProp.FontSize.ToString();
                                nAlignment.SelectedItem = rc.AddTextArea[i].AddText[0].nAlignment.ToString().Equals("0") ? "左对齐" : rc.AddTextArea[i].AddText[0].nAlignment.ToString() == "1" ? "右对齐" : rc.AddTextArea[i].AddText[0].nAlignment.ToString() == "2" ? "水平居中" : "单行文本";
                                IsVCenter.SelectedItem = rc.AddTextArea[i].AddText[0].IsVCenter.ToString().Equals("0") ? "置顶" : "垂直居中";
                                FontBold.SelectedItem = rc.AddTextArea[i].AddText[0].FontProp.FontBold.ToString() == "1" ? "加粗" : "不加粗";
                                stuntBox.SelectedIndex = rc.AddTextArea[i].AddText[0].PlayProp.InStyle;
                            }
                        }
                    }
                    else if (TypeList.SelectedItem == ("人数统计"))
                    {
                        if (rc.AddTextArea[i].AddText.Count > 0)
                        {
                            if (rc.AddTextArea[i].AddText[0].AddString.Equals("{进场}") || rc.AddTextArea[i].AddText[0].AddString.Equals("{在场}") || rc.AddTextArea[i].AddText[0].AddString.Equals("{出场}") || rc.AddTextArea[i].AddText[0].AddString.Equals("{管理}") || rc.AddTextArea[i].AddText[0].AddString.Equals("{监理}") || rc.AddTextArea[i].AddText[0].AddString.Equals("{进场} {在场} {出场}") || rc.AddTextArea[i].AddText[0].AddString.Equals("{管理} {监理}") || rc.AddTextArea[i].AddText[0].AddString.Equals("{人数}"))
                            {
                                FontSize.SelectedItem = rc.AddTextArea[i].AddText[0].FontProp.FontSize.ToString();
                                nAlignment.SelectedItem = rc.AddTextArea[i].AddText[0].nAlignment.ToString().Equals("0") ? "左对齐" : rc.AddTextArea[i].AddText[0].nAlignment.ToString() == "1" ? "右对齐" : rc.AddTextArea[i].AddText[0].nAlignment.ToString() == "2" ? "水平居中" : "单行文本";
                                IsVCenter.SelectedItem = rc.AddTextArea[i].AddText[0].IsVCenter.ToString().Equals("0") ? "置顶" : "垂直居中";
                                FontBold.SelectedItem = rc.AddTextArea[i].AddText[0].FontProp.FontBold.ToString() == "1" ? "加粗" : "不加粗";
                                stuntBox.SelectedIndex = rc.AddTextArea[i].AddText[0].PlayProp.InStyle;
                            }
                        }
                    }
                    else if (TypeList.SelectedItem.Equals(rc.AddTextArea[i].AreaNo + "-" + rc.AddTextArea[i].AddText[0].AddString))
                    {
                        if (rc.AddTextArea[i].AddText.Count > 0)
                        {
                            if (rc.AddTextArea[i].AddText[0].AddString.Equals(rc.AddTextArea[i].AddText[0].AddString))
                            {
                                FontSize.SelectedItem = rc.AddTextArea[i].AddText[0].FontProp.FontSize.ToString();
                                nAlignment.SelectedItem = rc.AddTextArea[i].AddText[0].nAlignment.ToString().Equals("0") ? "左对齐" : rc.AddTextArea[i].AddText[0].nAlignment.ToString() == "1" ? "右对齐" : rc.AddTextArea[i].AddText[0].nAlignment.ToString() == "2" ? "水平居中" : "单行文本";
                                IsVCenter.SelectedItem = rc.AddTextArea[i].AddText[0].IsVCenter.ToString().Equals("0") ? "置顶" : "垂直居中";
                                FontBold.SelectedItem = rc.AddTextArea[i].AddText[0].FontProp.FontBold.ToString() == "1" ? "加粗" : "不加粗";
                                stuntBox.SelectedIndex = rc.AddTextArea[i].AddText[0].PlayProp.InStyle;
                            }
                        }
                    }
                }
                //判断数据区域集合文本类型是否为班组、工种、参建
                if (rc.TextAreaList != null)
                {
                    for (int i = 0; i < rc.TextAreaList.Count; i++)
                    {
                        // Here data areas are matched on their first text only, while
                        // button1_Click checks every text item.
                        if (TypeList.SelectedItem.ToString().Equals("数据区域"))
                        {

                            if (rc.TextAreaList[i].AddText.Count > 0)
                            {
                                if (rc.TextAreaList[i].AddText[0].AddString.Equals("{班组}") || rc.TextAreaList[i].AddText[0].AddString.Equals("{工种}") || rc.TextAreaList[i].AddText[0].AddString.Equals("{参建}"))
                                {
                                    FontSize.SelectedItem = rc.TextAreaList[i].AddText[0].FontProp.FontSize.ToString();
                                    nAlignment.SelectedItem = rc.TextAreaList[i].AddText[0].nAlignment.ToString().Equals("0") ? "左对齐" : rc.TextAreaList[i].AddText[0].nAlignment.ToString() == "1" ? "右对齐" : rc.TextAreaList[i].AddText[0].nAlignment.ToString() == "2" ? "水平居中" : "单行文本";
                                    IsVCenter.SelectedItem = rc.TextAreaList[i].AddText[0].IsVCenter.ToString().Equals("0") ? "置顶" : "垂直居中";
                                    FontBold.SelectedItem = rc.TextAreaList[i].AddText[0].FontProp.FontBold.ToString() == "1" ? "加粗" : "不加粗";
                                    stuntBox.SelectedIndex = rc.TextAreaList[i].AddText[0].PlayProp.InStyle;
                                }
                            }
                        }
                        else if (TypeList.SelectedItem.Equals(rc.TextAreaList[i].AreaNo + "-" + rc.TextAreaList[i].AddText[0].AddString))
                        {
                            if (rc.TextAreaList[i].AddText.Count > 0)
                            {
                                if (rc.TextAreaList[i].AddText[0].AddString.Equals(rc.TextAreaList[i].AddText[0].AddString))
                                {
                                    FontSize.SelectedItem = rc.TextAreaList[i].AddText[0].FontProp.FontSize.ToString();
                                    nAlignment.SelectedItem = rc.TextAreaList[i].AddText[0].nAlignment.ToString().Equals("0") ? "左对齐" : rc.TextAreaList[i].AddText[0].nAlignment.ToString() == "1" ? "右对齐" : rc.TextAreaList[i].AddText[0].nAlignment.ToString() == "2" ? "水平居中" : "单行文本";
                                    IsVCenter.SelectedItem = rc.TextAreaList[i].AddText[0].IsVCenter.ToString().Equals("0") ? "置顶" : "垂直居中";
                                    FontBold.SelectedItem = rc.TextAreaList[i].AddText[0].FontProp.FontBold.ToString() == "1" ? "加粗" : "不加粗";
                                    stuntBox.SelectedIndex = rc.TextAreaList[i].AddText[0].PlayProp.InStyle;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Finds jiemuKey in the list and selects it; tempIndex stops at the matching position.
        /// </summary>
        private void GenJiemuIndex()
        {
            if (jiemuListBox.Items.Count > 0 && !string.IsNullOrWhiteSpace(jiemuKey))
            {
                int tempIndex = -1;
                bool itemLock = false;
                foreach (var item in jiemuListBox.Items)
                {
                    tempIndex++;
                    if (item.ToString() == jiemuKey)
                    {
                        itemLock = true;
                        break;
                    }
                }
                if (itemLock)
                {
                    jiemuIndex = tempIndex;
                    if (jiemuListBox.Items.Count > 0 && jiemuIndex >= 0)
                    {
                        jiemuListBox.SelectedIndex = jiemuIndex;
                    }
                }
            }
        }

        /// <summary>
        /// Reselects jiemuIndex; the stored index must still be below the item count.
        /// </summary>
        public void BindListItem()
        {
            if (jiemuListBox.Items.Count > 0 && jiemuIndex >= 0)
            {
                jiemuListBox.SelectedIndex = jiemuIndex;
            }
        }
        /// <summary>
        /// 选择节目编辑
        /// </summary>
        private void jiemuListBox_SelectedIndexChanged(object sender, EventArgs e)
        {

            // Finds the area by the number before '-' in the label, prefers AddTextArea, and
            // copies its text and rectangle into the editor.
            if (jiemuListBox.SelectedItem != null)
            {
                atai = rootClass.AddTextArea.Where(c => c.AreaNo.ToString() == jiemuListBox.SelectedItem.ToString().Split(new char[] { '-' })[0]).SingleOrDefault();

                tali = rootClass.TextAreaList.Where(c => c.AreaNo.ToString() == jiemuListBox.SelectedItem.ToString().Split(new char[] { '-' })[0]).SingleOrDefault();

                //索引
                jiemuIndex = jiemuListBox.SelectedIndex;
                if (atai != null)
                {
                    areaStr.Text = atai.AddText[0].AddString;
                    area_x.Text = atai.AreaRect.left + "";
                    area_y.Text = atai.AreaRect.top + "";
                    area_w.Text = atai.AreaRect.width + "";
                    area_h.Text = atai.AreaRect.height + "";
                }
                else
                {
                    if (tali != null)
                    {
                        areaStr.Text = tali.AddText[0].AddString;
                        area_x.Text = tali.AreaRect.left + "";
                        area_y.Text = tali.AreaRect.top + "";
                        area_w.Text = tali.AreaRect.width + "";
                        area_h.Text = tali.AreaRect.height + "";
                    }
                }

                //保存选择的节目名称
                jiemuKey = jiemuListBox.SelectedItem.ToString();
            }
        }
        /// <summary>
        /// 更改区域大小
        /// </summary>
        private void area_x_ValueChanged(object sender, MouseEventArgs e)
        {
            // Wired to MouseDown on all four numeric boxes. It copies the editor text and the four
            // box values into the selected area, saves and repaints. The x and y boxes keep the
            // NumericUpDown default range of 0 to 100, matching percentage coordinates; width and
            // height allow up to 1000.
            if (jiemuListBox.SelectedItem != null)
            {
                //修改位置区域
                for (var i = 0; i < rootClass.AddTextArea.Count; i++)
                {
                    // The label prefix is parsed for each area; a prefix that is not an integer
                    // throws.
                    if (rootClass.AddTextArea[i].AreaNo == int.Parse(jiemuListBox.SelectedItem.ToString().Split('-')[0]))
                    {
                        if (rootClass.AddTextArea[i].AddText.Count > 0)
                        {
                            rootClass.AddTextArea[i].AddText[0].AddString = areaStr.Text;
                            rootClass.AddTextArea[i].AreaRect.left = int.Parse(area_x.Text);
                            rootClass.AddTextArea[i].AreaRect.top = int.Parse(area_y.Text);
                            rootClass.AddTextArea[i].AreaRect.width = int.Parse(area_w.Text);
                            rootClass.AddTextArea[i].AreaRect.height = int.Parse(area_h.Text);
                        }
                        else
                        {
                            // An area with no text items is treated as the built-in clock and left
                            // unchanged.
                            MessageBox.Show("暂不支持对内置时间区域进行修改!");
                        }
                    }
                }
                if (rootClass.TextAreaList != null && rootClass.TextAreaList.Count > 0)
                {
                    for (var i = 0; i < rootClass.TextAreaList.Count; i++)
                    {
                        if (rootClass.TextAreaList[i].AreaNo == int.Parse(jiemuListBox.SelectedItem.ToString().Split('-')[0]))
                        {
                            if (rootClass.TextAreaList[i].AddText.Count > 0)
                            {
                                rootClass.TextAreaList[i].AddText[0].AddString = areaStr.Text;
                                rootClass.TextAreaList[i].AreaRect.left = int.Parse(area_x.Text);
                                rootClass.TextAreaList[i].AreaRect.top = int.Parse(area_y.Text);
                                rootClass.TextAreaList[i].AreaRect.width = int.Parse(area_w.Text);
                                rootClass.TextAreaList[i].AreaRect.height = int.Parse(area_h.Text);
                            }
                            else
                            {
                                MessageBox.Show("暂不支持对内置时间区域进行修改!");
                            }
                        }
                    }
                }
                string json = JsonConvert.SerializeObject(rootClass);
                byte[] jsonByte = System.Text.Encoding.UTF8.GetBytes(json);
                // filePath is whatever the last template load or edit set.
                File.WriteAllBytes(filePath, jsonByte);
                panel1.Invalidate();
            }
            else
            {
                MessageBox.Show("区域编号或名称有误。请检查重试！");
            }
        }

        /// <summary>
        /// Saves the editor text for the selected area. The area is removed and added again under a
        /// new number: into TextAreaList when the new text contains {数据}, into AddTextArea when it
        /// does not.
        /// </summary>
        private void button10_Click(object sender, EventArgs e)
        {
            //区域编号
            int Area_No = 1;
            //定义一个编号集合
            List<int> areaList = new List<int>();
            foreach (var item in jiemuListBox.Items)
            {
                // The list still holds the area's own number, so the area always gets a new one.
                // Example: with 1, 2 and 101 in use, editing area 2 to plain text gives 3, and to
                // text with {数据} gives 102.
                areaList.Add(int.Parse(item.ToString().Split(new char[] { '-' })[0]));
            }
            filePath = "template/" + FileCkListBox.SelectedItem;

            int arCount = rootClass.AddTextArea.Count;
            if (jiemuListBox.SelectedItem != null)
            {
                atai = rootClass.AddTextArea.Where(c => c.AreaNo.ToString() == jiemuListBox.SelectedItem.ToString().Split(new char[] { '-' })[0]).SingleOrDefault();
                tali = rootClass.TextAreaList.Where(c => c.AreaNo.ToString() == jiemuListBox.SelectedItem.ToString().Split(new char[] { '-' })[0]).SingleOrDefault();
                if (rootClass.AddTextArea != null && rootClass.AddTextArea.Count > 0 && atai != null)
                {
                    //修改help给区域文本赋值并保存
                    atai.AddText[0].AddString = areaStr.Text;
                    //移除原区域
                    rootClass.AddTextArea.Remove(atai);
                    //如果要增减的是数据文本，则纳入数据区域集合管理
                    if (atai.AddText[0].AddString.IndexOf("{数据}") == -1)
                    {
                        Area_No = getArea_No(areaList, Area_No);
                        ataiTemp = new AddTextAreaItem();
                        ataiTemp.AreaNo = Area_No;
                        ataiTemp.AddClock = atai.AddClock;
                        ataiTemp.AddText = atai.AddText;
                        ataiTemp.AreaRect = atai.AreaRect;
                        ataiTemp.ProgramNo = atai.ProgramNo;
                        rootClass.AddTextArea.Add(ataiTemp);
                    }
                    else
                    {
                        if (Area_No < 99)
                        {
                            Area_No = 100 + Area_No;
                        }
                        Area_No = getArea_No(areaList, Area_No);
                        taliTemp = new TextAreaListItem();
                        taliTemp.AreaNo = Area_No;
                        taliTemp.AddClock = atai.AddClock;
                        taliTemp.AddText = atai.AddText;
                        taliTemp.AreaRect = atai.AreaRect;
                        taliTemp.ProgramNo = atai.ProgramNo;

                        rootClass.TextAreaList.Add(taliTemp);
                    }
                }
                else if (rootClass.TextAreaList != null && rootClass.TextAreaList.Count > 0 && tali != null)
                {
                    //修改help给区域文本赋值并保存
                    tali.AddText[0].AddString = areaStr.Text;
                    //移除原区域
                    rootClass.TextAreaList.Remove(tali);
                    //如果要增减的是数据文本，则纳入数据区域集合管理
                    if (tali.AddText[0].AddString.IndexOf("{数据}") == -1)
                    {
                        Area_No = getArea_No(areaList, Area_No);
                        ataiTemp = new AddTextAreaItem();
                        ataiTemp.AreaNo = Area_No;
                        ataiTemp.AddClock = tali.AddClock;
                        ataiTemp.AddText = tali.AddText;
                        ataiTemp.AreaRect = tali.AreaRect;
                        ataiTemp.ProgramNo = tali.ProgramNo;
                        rootClass.AddTextArea.Add(ataiTemp);
                    }
                    else
                    {
                        if (Area_No < 99)
                        {
                            Area_No = 100 + Area_No;
                        }
                        Area_No = getArea_No(areaList, Area_No);
                        taliTemp = new TextAreaListItem();
                        taliTemp.AreaNo = Area_No;
                        taliTemp.AddClock = tali.AddClock;
                        taliTemp.AddText = tali.AddText;
                        taliTemp.AreaRect = tali.AreaRect;
                        taliTemp.ProgramNo = tali.ProgramNo;

                        rootClass.TextAreaList.Add(taliTemp);
                    }
                }
                string json = JsonConvert.SerializeObject(rootClass);
                byte[] jsonByte = System.Text.Encoding.UTF8.GetBytes(json);
                File.WriteAllBytes(filePath, jsonByte);
                // The reload rebuilds both lists with the new label and number.
                UpFileList_SelectedIndexChanged();
                panel1.Invalidate();
            }
            else
            {
                MessageBox.Show("区域编号或名称有误。请检查重试！");
            }
        }
        /// <summary>
        /// Persists send type 1 for 单机直连; radioButton2 persists 0 for 固定IP.
        /// </summary>
        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton1.Checked == true)
            {
                radioButton2.Checked = false;
                LedUtil.UpdateAppConfig("LedSendType_cfg", "1");
                LedSendType_cfg = "1";
            }

        }
        private void radioButton2_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton2.Checked == true)
            {
                radioButton1.Checked = false;
                LedUtil.UpdateAppConfig("LedSendType_cfg", "0");
                LedSendType_cfg = "0";
            }
        }
        /// <summary>
        /// 节目快捷键调整位置
        /// </summary>
        private void kd_movejiemu(object send, KeyEventArgs e)
        {
            // Ctrl plus numpad keys nudge the selected area by one percent unit: 8 up, 5 down, 4
            // left, 6 right, 7 and 9 change the width, minus and plus change the height. Wired to
            // the template list, the area list and the tab control.
            if (e.Control == true)
            {
                switch (e.KeyCode)
                {
                    case Keys.NumPad8:
                        MoveAreaString(0, -1, 0, 0);
                        return;
                    case Keys.NumPad5:
                        MoveAreaString(0, 1, 0, 0);
                        return;
                    case Keys.NumPad4:
                        MoveAreaString(-1, 0, 0, 0);
                        return;
                    case Keys.NumPad6:
                        MoveAreaString(1, 0, 0, 0);
                        return;
                    case Keys.NumPad7:
                        MoveAreaString(0, 0, -1, 0);
                        return;
                    case Keys.NumPad9:
                        MoveAreaString(0, 0, 1, 0);
                        return;
                    case Keys.Subtract:
                        MoveAreaString(0, 0, 0, -1);
                        return;
                    case Keys.Add:
                        MoveAreaString(0, 0, 0, 1);
                        return;
                }
            }
        }
        /// <summary>
        /// 移动文本选中区域
        /// </summary>
        private void MoveAreaString(int x, int y, int w, int h)
        {

            // Applies the deltas to the selected area's rectangle in rootClass, saves and reloads.
            // The file is written even when no area is selected.
            filePath = "template/" + FileCkListBox.SelectedItem;

            int arCount = rootClass.AddTextArea.Count;
            if (jiemuListBox.SelectedItem != null)
            {
                // AddTextArea is checked first; TextAreaList is used only when no plain area has
                // that number.
                atai = rootClass.AddTextArea.Where(c => c.AreaNo.ToString() == jiemuListBox.SelectedItem.ToString().Split(new char[] { '-' })[0]).SingleOrDefault();
                tali = rootClass.TextAreaList.Where(c => c.AreaNo.ToString() == jiemuListBox.SelectedItem.ToString().Split(new char[] { '-' })[0]).SingleOrDefault();
                if (atai != null)
                {
                    // No bounds are applied, so repeated presses can take values below 0.
                    atai.AreaRect.left = atai.AreaRect.left + x;
                    atai.AreaRect.top = atai.AreaRect.top + y;
                    atai.AreaRect.width = atai.AreaRect.width + w;
                    atai.AreaRect.height = atai.AreaRect.height + h;
                }
                else if (tali != null)
                {
                    tali.AreaRect.left = tali.AreaRect.left + x;
                    tali.AreaRect.top = tali.AreaRect.top + y;
                    tali.AreaRect.width = tali.AreaRect.width + w;
                    tali.AreaRect.height = tali.AreaRect.height + h;
                }
            }
            string json = JsonConvert.SerializeObject(rootClass);
            byte[] jsonByte = System.Text.Encoding.UTF8.GetBytes(json);
            File.WriteAllBytes(filePath, jsonByte);
            UpFileList_SelectedIndexChanged();
        }
        /// <summary>
        /// 选择建议区域
        /// </summary>
        private void cb_aSrtAreaStr(object sender, EventArgs e)
        {
            // Copies the chosen placeholder, such as {人数}, into the area text box. button10_Click
            // or the numeric boxes then save it.
            areaStr.Text = DataTypeBox.SelectedItem.ToString();
        }
        /// <summary>
        /// 创建新模板
        /// </summary>
        private void 模板ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Copies the selected template to the first free name from 新建模板_0.txt to 新建模板_9.txt;
            // when all ten exist, nothing is created. With no template selected, nothing is
            // copied.
            filePath = "template/" + FileCkListBox.SelectedItem;
            string json = "";
            if (File.Exists(filePath))
            {
                json = System.IO.File.ReadAllText(filePath);
                Byte[] b = System.Text.Encoding.UTF8.GetBytes(json);
                json = System.Text.Encoding.UTF8.GetString(b);
                for (int i = 0; i < 10; i++)
                {
                    if (!File.Exists("template/新建模板_" + i + ".txt"))
                    {
                        FileStream fs = new FileStream("template/新建模板_" + i + ".txt", System.IO.FileMode.Create, FileAccess.Write);
                        // Normal clears attributes such as read-only on the new file.
                        File.SetAttributes("template/新建模板_" + i + ".txt", FileAttributes.Normal);
                        StreamWriter sw = new StreamWriter(fs);
                        // WriteLine adds a line break after the JSON text.
                        sw.WriteLine(json);
                        sw.Close();
                        fs.Close();
                        break;
                    }
                }
            }
            // Rebuilds the template list and restores the selection from dmKey.
            InitFrom();
            UpFileList_SelectedIndexChanged();
        }
        /// <summary>
        /// 删除模板
        /// </summary>
        private void 删除模板ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Deletion is refused when the path contains 默认模板 or only one template is listed.
            filePath = "template/" + FileCkListBox.SelectedItem;
            if (filePath.IndexOf("默认模板") == -1 && FileCkListBox.Items.Count > 1)
            {
                if (File.Exists(filePath))
                {
                    File.Delete(filePath);
                }
            }
            InitFrom();
        }

        private void panel_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void panel_MouseMove(object sender, MouseEventArgs e)
        {
            // The percent values use integer arithmetic before being stored as float. Example: X
            // 100 on a 256-wide screen gives 10000 / 256 = 39, and *100/100 keeps 39.
            P_X = e.X;
            P_Y = e.Y;
            P_B_X = P_X * 100 / rootClass.hProgram.LedWidth * 100 / 100;
            P_B_Y = P_Y * 100 / rootClass.hProgram.LedHeight * 100 / 100;
            Panel_Info.Text = " X = " + P_X + ", Y = " + P_Y + " ...  X = " + P_B_X + "%, Y =" + P_B_Y + "%";
        }

        private void Panel_Click(object sender, EventArgs e)
        {
            // Hit test in percent with strict bounds, so a click exactly on an edge selects
            // nothing. Plain areas take precedence over data areas.
            var atai = rootClass.AddTextArea.Where(c => c.AreaRect.left < P_B_X && c.AreaRect.top < P_B_Y && (c.AreaRect.width + c.AreaRect.left) > P_B_X && (c.AreaRect.top + c.AreaRect.height) > P_B_Y).FirstOrDefault();
            var tali = rootClass.TextAreaList.Where(c => c.AreaRect.left < P_B_X && c.AreaRect.top < P_B_Y && (c.AreaRect.width + c.AreaRect.left) > P_B_X && (c.AreaRect.top + c.AreaRect.height) > P_B_Y).FirstOrDefault();
            if (atai != null)
            {
                // A label not found gives index -1, which clears the selection.
                jiemuListBox.SelectedIndex = jiemuListBox.Items.IndexOf(atai.AreaNo + "-" + atai.AddText[0].AddString);
                if (atai != null)
                {
                    areaStr.Text = atai.AddText[0].AddString;
                    area_x.Text = atai.AreaRect.left + "";
                    area_y.Text = atai.AreaRect.top + "";
                    area_w.Text = atai.AreaRect.width + "";
                    area_h.Text = atai.AreaRect.height + "";
                }
            }
            else if (tali != null)
            {
                jiemuListBox.SelectedIndex = jiemuListBox.Items.IndexOf(tali.AreaNo + "-" + tali.AddText[0].AddString);
                areaStr.Text = tali.AddText[0].AddString;
                area_x.Text = tali.AreaRect.left + "";
                area_y.Text = tali.AreaRect.top + "";
                area_w.Text = tali.AreaRect.width + "";
                area_h.Text = tali.AreaRect.height + "";
            }
        }
        /// <summary>
        /// 测试功能
        /// </summary>
        private void button5_Click_1(object sender, EventArgs e)
        {
            // Test send of gif//test.gif as one 448 by 192 picture program to a fixed controller
            // address, reporting success or the error text.
            int iRet;
            LedDll.COMMUNICATIONINFO ciGif = new LedDll.COMMUNICATIONINFO();//创建连接结构体
            ciGif.LEDType = 0;
            ciGif.SendType = 0; //这里是连接方式0是网络
            ciGif.IpStr = "192.168.1.172"; //设备ip
            ciGif.LedNumber = 1; //控制卡
            IntPtr gProgram = LedDll.LV_CreateProgramEx(448, 192, 1, 0, 0);
            iRet = LedDll.LV_AddProgram(gProgram, 0, 0, 1);
            if (iRet != (int)LedDll.LV_ERROR_CODE.LV_SUCCESS)
            {
                string err = LedDll.LS_GetError(iRet);
                MessageBox.Show(err);
            }
            else
            {
                LedDll.AREARECT areaRect = new LedDll.AREARECT();
                areaRect.left = 0;
                areaRect.top = 0;
                areaRect.width = 448;
                areaRect.height = 192;
                // Uses program number 0 here, while button6_Click uses 1.
                LedDll.LV_AddImageTextArea(gProgram, 0, 1, ref areaRect, 1);
                LedDll.PLAYPROP pp_led = new LedDll.PLAYPROP();
                pp_led.InStyle = 0;
                pp_led.DelayTime = 3;
                pp_led.Speed = 1;
                pp_led.Speed = 3;
                iRet = LedDll.LV_AddFileToImageTextArea(gProgram, 0, 1, "gif//test.gif", ref pp_led);
                iRet = LedDll.LV_Send(ref ciGif, gProgram);
                LedDll.LV_DeleteProgram(gProgram);
                if (iRet != (int)LedDll.LV_ERROR_CODE.LV_SUCCESS)
                {
                    string err = LedDll.LS_GetError(iRet);
                    MessageBox.Show(err);
                }
                else
                {
                    MessageBox.Show("发送成功");
                }
            }
        }

        /// <summary>
        /// Restores the minimized window, brings it to the front and hides the tray icon.
        /// </summary>
        private void notifyIcon1_MouseDoubleClick_1(object sender, MouseEventArgs e)
        {
            if (this.WindowState == FormWindowState.Minimized)
            {
                this.WindowState = FormWindowState.Normal;
                this.Activate();
                this.ShowInTaskbar = true;
                notifyIcon1.Visible = false;
            }
        }

        private void button4_Click(object sender, EventArgs e)
        {

            try
            {

                // Stored as xcKey in config; InitFrom reads it back on the next start.
                LedUtil.UpdateAppConfig("xcKey", this.txt_XuanChuan.Text);

            }
            catch (Exception ex)
            {
                MessageBox.Show("保存异常:" + ex.Message);
            }
            finally
            {
            }
        }

        private void 编辑模板ToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Runs the picture job by hand. Unlike TheDealPic, it does not resend when blnFlag comes
        /// back true.
        /// </summary>
        private void button9_Click(object sender, EventArgs e)
        {
            PicContext ctx = new PicContext();
            bool blnFlag = false;
            ctx.DealPic(ref blnFlag);
        }

    }
}
