/*
 * Renders each template named in the modelPicList app setting into a bitmap. Each template is a
 * JSON file under the template folder, and rendering draws area outlines plus the first text item
 * of every area. Date placeholders in that text are filled from one clock reading taken per
 * DealPic call. Only templates containing a date placeholder are saved, using BMP encoding under
 * .gif names in the gif folder. The success flag reports whether at least one was saved. Failures
 * are logged per template, so one bad file does not stop the rest.
 */
using System;
using System.Text;
using LED_VALLAVIO.Model;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace LED_VALLAVIO
{
    /// <summary>
    /// modelPicList is read from appSettings once, when the type initializes. A later
    /// UpdateAppConfig call does not change it for the running process.
    /// </summary>
    public class PicContext
    {
        /// <summary>
        /// 替换时间
        /// </summary>
        /// <param name="success"></param>
        public void DealPic(ref bool success)
        {
            try
            {
                // The flag is cleared first, so the caller sees true only when a file was written
                // during this call. Once set, it stays true even if later templates fail.
                success = false;
                // The initializer maps a missing setting to "", so this check also covers that
                // case.
                if (PicContext.modelPicList == "") return;
                string basePath = AppDomain.CurrentDomain.BaseDirectory;
                // Entries are not trimmed, so a space after a comma becomes part of the file name.
                // Blank entries are skipped below.
                string[] picConfig = PicContext.modelPicList.Split(',');
                bool isTime = false;
                DateTime now = System.DateTime.Now;
                foreach (string p in picConfig)
                {
                    // The flag is reset for each template, so a file is saved only for date
                    // placeholders in its own areas.
                    isTime = false;
                    if (string.IsNullOrWhiteSpace(p))
                    {
                        continue;
                    }
                    try
                    {
                        // A name with no matching file is skipped without logging.
                        string filecontent = basePath + @"template\" + p;//读取文件内容
                        String json = "";
                        if (File.Exists(filecontent))
                        {
                            json = File.ReadAllText(filecontent);//c# 把文件读取到字符串中
                            byte[] buffer = Encoding.UTF8.GetBytes(json);
                            json = Encoding.UTF8.GetString(buffer);
                            RootClass rootObj = Newtonsoft.Json.JsonConvert.DeserializeObject<RootClass>(json);//解析Json数据
                            // Panel dimensions come from hProgram, and zero or negative values
                            // make the Bitmap constructor throw. That exception lands in the
                            // per-template catch.
                            Bitmap bitmap = new Bitmap(rootObj.hProgram.LedWidth, rootObj.hProgram.LedHeight);
                            Graphics g = Graphics.FromImage(bitmap);
                            float left = 0;
                            float top = 0;
                            // This font is only a starting value. It is replaced for each area
                            // that has text.
                            Font font1 = new Font("思源黑体", 8);
                            SolidBrush brush = new SolidBrush(Color.White);
                            StringFormat stringFormat = new StringFormat();
                            stringFormat.FormatFlags = StringFormatFlags.DisplayFormatControl;
                            Pen pen1 = null;
                            string lstr = "";
                            // Either list may be absent from the JSON. The two loops apply
                            // identical drawing rules to AddTextArea and TextAreaList.
                            if (rootObj.AddTextArea != null) {
                                foreach (AddTextAreaItem r1 in rootObj.AddTextArea)
                                {
                                    if (rootObj.type == 888)//文字模型
                                    {
                                        // Type 888 only draws an outline for areas whose first
                                        // item has InStyle 39; other types outline every area.
                                        if (r1.AddText.Count > 0 && r1.AddText[0].PlayProp.InStyle == 39)
                                        {
                                            pen1 = new Pen(System.Drawing.Color.White, 1);
                                            // Percentages are converted with integer arithmetic
                                            // that truncates. For example, left 25 on a 128-pixel
                                            // panel gives 25*128/100 = 32, and width 33 gives
                                            // 4224/100 = 42.
                                            g.DrawRectangle(pen1, r1.AreaRect.left * rootObj.hProgram.LedWidth / 100, r1.AreaRect.top * rootObj.hProgram.LedHeight / 100, r1.AreaRect.width * rootObj.hProgram.LedWidth / 100, r1.AreaRect.height * rootObj.hProgram.LedHeight / 100);
                                        }
                                    }
                                    else
                                    {
                                        pen1 = new Pen(System.Drawing.Color.White, 1);
                                        g.DrawRectangle(pen1, r1.AreaRect.left * rootObj.hProgram.LedWidth / 100, r1.AreaRect.top * rootObj.hProgram.LedHeight / 100, r1.AreaRect.width * rootObj.hProgram.LedWidth / 100, r1.AreaRect.height * rootObj.hProgram.LedHeight / 100);
                                    }

                                    // Text is placed at the area's top-left corner, offset by one
                                    // pixel in each direction.
                                    left = r1.AreaRect.left * rootObj.hProgram.LedWidth / 100;
                                    top = r1.AreaRect.top * rootObj.hProgram.LedHeight / 100;
                                    if (r1.AddText.Count > 0)
                                    {
                                        // Only the first item of an area is drawn. Its size comes
                                        // from FontProp.FontSize, while the font family is fixed.
                                        font1 = new Font("思源黑体", r1.AddText[0].FontProp.FontSize);
                                        lstr = r1.AddText[0].AddString;
                                        if (lstr.IndexOf("{日期}") >= 0 || lstr.IndexOf("{日期时间}") >= 0)
                                        {
                                            isTime = true;
                                            // The single {日期} placeholder gives year, month and
                                            // day in Chinese-suffixed form, and {日期时间} adds the
                                            // hour and minute. Both use the time captured once
                                            // before the loop, so every template gets the same
                                            // timestamp.
                                            lstr = lstr.Replace("{日期}", now.ToString("yyyy年MM月dd日")).Replace("{日期时间}", now.ToString("yyyy年MM月dd日HH时mm分"));
                                        }
                                        g.DrawString(lstr, font1, brush, left + 1, top + 1, stringFormat);
                                    }

                                }
                            }
                            if (rootObj.TextAreaList != null)
                            {
                                // TextAreaList is drawn after AddTextArea, so its text paints over
                                // any area it overlaps.
                                foreach (TextAreaListItem r1 in rootObj.TextAreaList)
                                {
                                    if (rootObj.type == 888)//文字模型
                                    {
                                        if (r1.AddText.Count > 0 && r1.AddText[0].PlayProp.InStyle == 39)
                                        {
                                            pen1 = new Pen(System.Drawing.Color.White, 1);
                                            g.DrawRectangle(pen1, r1.AreaRect.left * rootObj.hProgram.LedWidth / 100, r1.AreaRect.top * rootObj.hProgram.LedHeight / 100, r1.AreaRect.width * rootObj.hProgram.LedWidth / 100, r1.AreaRect.height * rootObj.hProgram.LedHeight / 100);
                                        }
                                    }
                                    else
                                    {
                                        pen1 = new Pen(System.Drawing.Color.White, 1);
                                        g.DrawRectangle(pen1, r1.AreaRect.left * rootObj.hProgram.LedWidth / 100, r1.AreaRect.top * rootObj.hProgram.LedHeight / 100, r1.AreaRect.width * rootObj.hProgram.LedWidth / 100, r1.AreaRect.height * rootObj.hProgram.LedHeight / 100);
                                    }

                                    left = r1.AreaRect.left * rootObj.hProgram.LedWidth / 100;
                                    top = r1.AreaRect.top * rootObj.hProgram.LedHeight / 100;
                                    if (r1.AddText.Count > 0)
                                    {
                                        font1 = new Font("思源黑体", r1.AddText[0].FontProp.FontSize);
                                        lstr = r1.AddText[0].AddString;
                                        if (lstr.IndexOf("{日期}") >= 0 || lstr.IndexOf("{日期时间}") >= 0)
                                        {
                                            isTime = true;
                                            lstr = lstr.Replace("{日期}", now.ToString("yyyy年MM月dd日")).Replace("{日期时间}", now.ToString("yyyy年MM月dd日HH时mm分"));
                                        }
                                        g.DrawString(lstr, font1, brush, left + 1, top + 1, stringFormat);
                                    }

                                }
                            }
                            // Templates without a date placeholder are rendered and then
                            // discarded. led.gif is overwritten by each saved template, so it ends
                            // up holding the last one in list order.
                            if (isTime)
                            {
                                //每天保存图文
                                bitmap.Save(basePath + @"gif/" + p + ".gif", System.Drawing.Imaging.ImageFormat.Bmp);
                                bitmap.Save(basePath + @"gif/" + "led" + ".gif", System.Drawing.Imaging.ImageFormat.Bmp);
                                LogManage.WriteLog("每天替换图文模板里的日期字段", "DealPic-每天替换图文模板" + p + "里的日期字段成功");
                                success = true;
                            }
                            bitmap.Dispose();
                            g.Dispose();
                        }

                    }
                    catch (Exception ex)
                    {
                        // The error is logged and the loop moves on to the next name.
                        LogManage.WriteLog("每天替换图文模板里的日期字段", "DealPic-每天替换图文模板" + p + "里的日期字段异常，" + ex.Message + ex.StackTrace);
                    }
                }
            }
            catch (Exception ex)
            {
                // This catches failures outside the per-template block, such as reading the base
                // directory or splitting the list.
                LogManage.WriteLog("每天替换图文模板里的日期字段", "DealPic-每天替换图文模板" + PicContext.modelPicList + "里的日期字段异常22，" + ex.Message + ex.StackTrace);
            }
        }
        /// <summary>
        /// 模板图文
        /// </summary>
        public static string modelPicList =  System.Configuration.ConfigurationManager.AppSettings["modelPicList"] == null ? "" : System.Configuration.ConfigurationManager.AppSettings["modelPicList"].ToString();
    }
}
