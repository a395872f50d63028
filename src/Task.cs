/*
 * Sends the LED programs named in the modelList setting to their screens on a timer. For each
 * template file it reads the JSON and, unless the type is 888, fetches data from the template's
 * API. It writes that data into the JSON text and spreads the data lines over the data areas.
 * DealByThreadPool is the entry point: a locked flag drops overlapping ticks, and a tick counter
 * clears the cached text every 30 calls. SendData writes to the screens only when the combined
 * filled JSON differs from the last fully successful send. SendProgram builds one LedDll program
 * handle per template, sends it and then deletes it.
 */
using LED_VALLAVIO.Model;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;

namespace LED_VALLAVIO
{
    /// <summary>
    /// LED节目发送任务：按模板取接口数据、填充模板并发送到屏
    /// </summary>
    public class Task
    {
        /// <summary>
        /// 发送的模板列表（逗号分隔）
        /// </summary>
        public static string modelList = ConfigurationManager.AppSettings["modelList"].ToString();

        /// <summary>
        /// objLock only guards the check-and-set of Processing. A call that finds Processing
        /// already true returns at once, so an overlapping tick is dropped rather than queued.
        /// </summary>
        public static class LEDSendLock //LED发送同步锁
        {
            public static object objLock = new object();
            public static bool Processing = false;
        }
        /// <summary>
        /// 上次写到屏的节目文本，"0"表示未写过
        /// </summary>
        public static string staticStr2 = "0";
        /// <summary>
        /// 上次写屏后的计数（每10秒一次，30次即5分钟重写一次）
        /// </summary>
        public static int RefreshTime = 0;

        /// <summary>
        /// 定时执行发送
        /// </summary>
        public void DealByThreadPool()
        {
            // The flag is read and set under the same lock, so two timer threads cannot both see
            // false and both enter SendData.
            lock (LEDSendLock.objLock)
            {
                if (LEDSendLock.Processing) return;
                LEDSendLock.Processing = true;
            }
            try
            {
                // RefreshTime counts calls since the last send. SendData resets it only after an
                // actual send attempt, so with unchanged data it keeps growing. On the 30th call
                // staticStr2 is set to "0", which no filled JSON equals, and the next SendData
                // rewrites the screens anyway.
                RefreshTime++;
                if (RefreshTime >= 30)
                {
                    staticStr2 = "0";
                }
                // An empty string means every template was fetched and sent; otherwise it holds
                // one failure line per template.
                string result = SendData();
                if (result != "")
                {
                    LogManage.WriteLog("LED发送", result);
                }
            }
            catch (Exception ex)
            {
                // Any exception from a template (bad JSON, a missing key in the dictionary, a
                // duplicate template name) ends the whole pass here. It is logged and not
                // rethrown.
                LogManage.WriteLog("LED发送异常", ex.Message + ex.StackTrace);
            }
            finally
            {
                // Cleared in finally so that an exception cannot leave the flag set and block
                // every later tick.
                LEDSendLock.Processing = false;
            }
        }

        /// <summary>
        /// 发送数据，返回""表示成功，否则为失败信息
        /// </summary>
        public string SendData()
        {
            // result collects one "\r\n"-terminated message per template that is skipped or fails
            // to send; the caller treats "" as success.
            string result = "";
            string basePath = AppDomain.CurrentDomain.BaseDirectory;
            Dictionary<string, RootClass> sendList = new Dictionary<string, RootClass>();
            // allStr concatenates the filled JSON of every template that reaches sendList, in
            // modelList order. It serves as the fingerprint compared with staticStr2.
            string allStr = "";
            //Mono 的 RefreshSection 不重新读取 appSettings，宣传语每次发送时从配置文件读取
            string xuanChuan = FormMain.GetConfigValue(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile, "xcKey");
            // Blank entries, such as the one left after a trailing comma in "a.txt,", are skipped.
            // A name listed twice makes sendList.Add throw, which aborts the pass.
            foreach (string p in modelList.Split(','))
            {
                if (string.IsNullOrWhiteSpace(p))
                {
                    continue;
                }
                // Despite its name, filecontent is the template path: <base>/template/<name>.
                string filecontent = Path.Combine(basePath, "template", p);
                if (!File.Exists(filecontent))
                {
                    result += "模板不存在:" + p + "\r\n";
                    continue;
                }
                string json = File.ReadAllText(filecontent);
                RootClass rootObj = JsonConvert.DeserializeObject<RootClass>(json);
                // Type 888 is an image/text template that is sent as a saved gif with no API call.
                // Every other type is filled from the API.
                if (rootObj.type != 888)
                {
                    // The query carries the template's ApiKey, type, Code (as ecode) and length.
                    string apiStr = rootObj.LedApi + "?apikey=" + rootObj.ApiKey + "&type=" + rootObj.type + "&ecode=" + rootObj.Code + "&length=" + rootObj.length;
                    string returnResult = FormMain.GenHttp(apiStr);
                    // GenHttp's null result is treated as a fetch failure, and only this template
                    // is skipped.
                    if (returnResult == null)
                    {
                        result += "获取数据有误,请检查接口地址是否正确:" + apiStr + "\r\n";
                        continue;
                    }
                    PostData pdata = JsonConvert.DeserializeObject<PostData>(returnResult);
                    // The API signals success with result 1; any other value reports its Msg under
                    // the template name.
                    if (pdata.result != 1)
                    {
                        result += p + ":" + pdata.Msg + "\r\n";
                        continue;
                    }
                    // Content is itself a JSON string decoded into a dictionary. dicData starts as
                    // a copy so that getReplaceData can fill placeholders in json (passed by ref)
                    // from both. Whatever remains in dicData afterwards is used below as the data
                    // lines.
                    Dictionary<string, string> dicAll = LedUtil.DeserializeStringToDictionary<string, string>(pdata.Content);
                    Dictionary<string, string> dicData = new Dictionary<string, string>(dicAll);
                    LedUtil.getReplaceData(ref dicAll, ref dicData, ref json, xuanChuan);
                    //数据行分到数据区域（替换不改变数据区域的占位文本）
                    List<int> dataAreas = new List<int>();
                    // A data area is recognised by the first text of a TextAreaList entry. i is
                    // its position in TextAreaList, not its AreaNo, and each entry must have at
                    // least one AddText item.
                    for (int i = 0; rootObj.TextAreaList != null && i < rootObj.TextAreaList.Count; i++)
                    {
                        string first = rootObj.TextAreaList[i].AddText[0].AddString;
                        if (first == "{班组}" || first == "{参建}" || first == "{工种}" || first == "{数据}")
                        {
                            dataAreas.Add(i);
                        }
                    }
                    if (dataAreas.Count > 0 && dicData.Count > 0)
                    {
                        // This is ceiling division. For example, 7 data lines over 2 areas gives
                        // 7/2 = 3, plus 1 for the remainder, so each page holds 4 lines.
                        int pageSize = dicData.Count / dataAreas.Count + (dicData.Count % dataAreas.Count > 0 ? 1 : 0);
                        Dictionary<int, List<string>> pag = LedUtil.DataPartial(dicData, pageSize);
                        for (int k = 1; k <= dataAreas.Count; k++)
                        {
                            // Page k goes to the k-th data area as lines joined with "\n". An area
                            // with no page, because there are fewer lines than areas, gets empty
                            // text.
                            json = LedUtil.ForledData(json, dataAreas[k - 1], pag.ContainsKey(k) ? string.Join("\n", pag[k]) : "");
                        }
                    }
                    // The object is re-parsed so that SendProgram builds from the filled text, not
                    // the raw template.
                    rootObj = JsonConvert.DeserializeObject<RootClass>(json);
                }
                else if (!File.Exists(Path.Combine(basePath, "gif", p + ".gif")))
                {
                    result += "图文不存在，请先保存图文:" + p + "\r\n";
                    continue;
                }
                // Both the filled templates and the 888 templates with an existing gif reach this
                // point.
                sendList.Add(p, rootObj);
                allStr += json;
            }
            //数据未变化时不重复写屏
            if (sendList.Count == 0 || allStr == staticStr2)
            {
                // Nothing is written and RefreshTime is not reset, so the 30-call forced rewrite
                // can still come due.
                return result;
            }
            // staticStr2 is updated only when every template succeeded. After a partial failure
            // the next tick resends even if the data has not changed.
            bool sendOk = true;
            foreach (KeyValuePair<string, RootClass> item in sendList)
            {
                int iRet = SendProgram(item.Key, item.Value, basePath);
                if (iRet != (int)LedDll.LV_ERROR_CODE.LV_SUCCESS)
                {
                    sendOk = false;
                    result += item.Key + ":" + LedDll.LS_GetError(iRet) + "\r\n";
                }
                // With logging on, every attempt is logged, including successful ones.
                if (FormMain.log_OnOff)
                {
                    LogManage.WriteLog("LED发送", item.Key + " 发送到 " + item.Value.IpStr + " 结果:" + LedDll.LS_GetError(iRet));
                }
            }
            if (sendOk)
            {
                staticStr2 = allStr;
            }
            // The counter restarts after any send attempt, whether it succeeded or not.
            RefreshTime = 0;
            return result;
        }

        /// <summary>
        /// 生成一个模板的节目并发送
        /// </summary>
        private int SendProgram(string name, RootClass rootObj, string basePath)
        {
            int w = rootObj.hProgram.LedWidth;
            int h = rootObj.hProgram.LedHeight;
            int iRet = (int)LedDll.LV_ERROR_CODE.LV_SUCCESS;
            // Every template gets its own program handle sized to its screen. Gray level and save
            // type are passed as 0.
            IntPtr hProgram = LedDll.LV_CreateProgramEx(w, h, rootObj.hProgram.ColorType, 0, 0);
            // A full-screen rectangle: left and top stay 0, and width and height are the screen's
            // pixel size.
            LedDll.AREARECT full = new LedDll.AREARECT();
            full.width = w;
            full.height = h;
            // These play settings (delay 3, speed 3, default in-style 0) are used only for gif
            // files.
            LedDll.PLAYPROP pp = new LedDll.PLAYPROP();
            pp.DelayTime = 3;
            pp.Speed = 3;
            if (rootObj.type == 888)//图文
            {
                // Each LedDll call runs only if the previous one succeeded, so iRet keeps the
                // first failure code.
                iRet = LedDll.LV_AddProgram(hProgram, 1, rootObj.playTime, 1);
                if (iRet == (int)LedDll.LV_ERROR_CODE.LV_SUCCESS) iRet = LedDll.LV_AddImageTextArea(hProgram, 1, 1, ref full, 0);
                if (iRet == (int)LedDll.LV_ERROR_CODE.LV_SUCCESS) iRet = LedDll.LV_AddFileToImageTextArea(hProgram, 1, 1, Path.Combine(basePath, "gif", name + ".gif"), ref pp);
            }
            else
            {
                // Ordinary areas and data areas are merged into one list, with each TextAreaList
                // entry copied into an AddTextAreaItem.
                List<AddTextAreaItem> areas = new List<AddTextAreaItem>();
                if (rootObj.AddTextArea != null) areas.AddRange(rootObj.AddTextArea);
                if (rootObj.TextAreaList != null)
                {
                    areas.AddRange(rootObj.TextAreaList.Select(t => new AddTextAreaItem { ProgramNo = t.ProgramNo, AreaNo = t.AreaNo, AreaRect = t.AreaRect, AddText = t.AddText, AddClock = t.AddClock }));
                }
                // The optional background image is named <template>_bg.gif.
                string bg = Path.Combine(basePath, "gif", name + "_bg.gif");
                // Each program number is added once, in order of first appearance, before any area
                // uses it. When the background gif exists, it becomes full-screen area 0 of that
                // program, flagged as a background area.
                foreach (int programNo in areas.Select(a => a.ProgramNo).Distinct())
                {
                    if (iRet == (int)LedDll.LV_ERROR_CODE.LV_SUCCESS) iRet = LedDll.LV_AddProgram(hProgram, programNo, rootObj.playTime, 1);
                    //背景图
                    if (iRet == (int)LedDll.LV_ERROR_CODE.LV_SUCCESS && File.Exists(bg))
                    {
                        iRet = LedDll.LV_AddImageTextArea(hProgram, programNo, 0, ref full, 1);
                        if (iRet == (int)LedDll.LV_ERROR_CODE.LV_SUCCESS) iRet = LedDll.LV_AddFileToImageTextArea(hProgram, programNo, 0, bg, ref pp);
                    }
                }
                foreach (AddTextAreaItem a in areas)
                {
                    if (iRet != (int)LedDll.LV_ERROR_CODE.LV_SUCCESS) break;
                    LedDll.AREARECT rect = new LedDll.AREARECT();
                    // Template rectangles are percentages of the screen, and integer division
                    // truncates them. For example, top 80 on a 64-pixel-high screen gives
                    // 80*64/100 = 51.
                    rect.left = a.AreaRect.left * w / 100;
                    rect.top = a.AreaRect.top * h / 100;
                    rect.width = a.AreaRect.width * w / 100;
                    rect.height = a.AreaRect.height * h / 100;
                    // An area with a clock uses only its first AddClock entry and gets no text.
                    if (a.AddClock != null && a.AddClock.Count > 0)
                    {
                        AddClockItem c = a.AddClock[0];
                        LedDll.DIGITALCLOCKAREAINFO clock = new LedDll.DIGITALCLOCKAREAINFO();
                        clock.FontName = c.FontName;
                        clock.FontSize = c.FontSize;
                        clock.IsShowYear = c.IsShowYear;
                        clock.IsShowMonth = c.IsShowMonth;
                        clock.IsShowWeek = c.IsShowWeek;
                        clock.IsShowDay = c.IsShowDay;
                        clock.IsShowHour = c.IsShowHour;
                        clock.IsShowMinute = c.IsShowMinute;
                        clock.IsShowSecond = c.IsShowSecond;
                        clock.IsMutleLineShow = c.IsMutleLineShow;
                        iRet = LedDll.LV_AddDigitalClockArea(hProgram, a.ProgramNo, a.AreaNo, ref rect, ref clock);
                        continue;
                    }
                    // Text items are added in template order, stopping at the first failure.
                    iRet = LedDll.LV_AddImageTextArea(hProgram, a.ProgramNo, a.AreaNo, ref rect, 0);
                    foreach (AddTextItem t in a.AddText)
                    {
                        if (iRet != (int)LedDll.LV_ERROR_CODE.LV_SUCCESS) break;
                        LedDll.FONTPROP font = new LedDll.FONTPROP();
                        font.FontName = t.FontProp.FontName;
                        font.FontSize = t.FontProp.FontSize;
                        font.FontBold = t.FontProp.FontBold;
                        LedDll.PLAYPROP play = new LedDll.PLAYPROP();
                        play.InStyle = t.PlayProp.InStyle;
                        play.DelayTime = t.PlayProp.DelayTime;
                        play.Speed = t.PlayProp.Speed;
                        iRet = LedDll.LV_AddMultiLineTextToImageTextArea(hProgram, a.ProgramNo, a.AreaNo, t.AddType_String, t.AddString, ref font, ref play, t.nAlignment, t.IsVCenter);
                    }
                }
            }
            // The program is sent only if every build step succeeded.
            if (iRet == (int)LedDll.LV_ERROR_CODE.LV_SUCCESS)
            {
                LedDll.COMMUNICATIONINFO ci = new LedDll.COMMUNICATIONINFO();
                // The send type is parsed from the configured string on every send, so a changed
                // setting applies to the next send.
                ci.SendType = Int32.Parse(FormMain.LedSendType_cfg);
                ci.IpStr = rootObj.IpStr;
                ci.LedNumber = rootObj.LedNumber;
                iRet = LedDll.LV_Send(ref ci, hProgram);
            }
            // The handle is released whether building or sending failed.
            LedDll.LV_DeleteProgram(hProgram);
            return iRet;
        }
    }
}
