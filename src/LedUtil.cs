/*
 * Fills LED display templates, which are JSON strings deserialized into Model.RootClass.
 * ForledData appends one text item to a chosen text area and copies its formatting from that
 * area's first item. getReplaceData swaps brace placeholders in the template for summary values
 * and for data lines, and uses DataPartial to split those lines into numbered groups. The
 * remaining members read and write appSettings in the executable's config file, Base64-encode a
 * TripleDES encryption, pretty-print JSON, and test whether text parses as a JSON object or array.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace LED_VALLAVIO
{
    /// <summary>
    /// All members work on strings passed in, so the class holds no state. The JSON helpers at the
    /// end are instance methods and the rest are static.
    /// </summary>
    public class LedUtil
    {
        /// <summary>
        /// 设置LED数据
        /// </summary>
        public static string ForledData(string ConfigStr, int cycle, string AddString)
        {
            // Any exception leaves the assignment below unreached, so the input ConfigStr comes
            // back unchanged. Causes include malformed JSON, a cycle outside TextAreaList, or an
            // area whose AddText list is empty.
            try
            {
                LED_VALLAVIO.Model.RootClass rootObj = Newtonsoft.Json.JsonConvert.DeserializeObject<LED_VALLAVIO.Model.RootClass>(ConfigStr);
                LED_VALLAVIO.Model.AddTextItem addTextItem = new LED_VALLAVIO.Model.AddTextItem();
                addTextItem.AddString = AddString;
                // cycle is a zero-based index into TextAreaList. Only AddString comes from the
                // caller. Type, font, vertical centering, alignment and play settings are copied
                // from item 0 of that area.
                addTextItem.AddType_String = rootObj.TextAreaList[cycle].AddText[0].AddType_String;
                addTextItem.FontProp = rootObj.TextAreaList[cycle].AddText[0].FontProp;
                addTextItem.IsVCenter = rootObj.TextAreaList[cycle].AddText[0].IsVCenter;
                addTextItem.nAlignment = rootObj.TextAreaList[cycle].AddText[0].nAlignment;
                addTextItem.PlayProp = rootObj.TextAreaList[cycle].AddText[0].PlayProp;
                // The new item goes at the end, so repeated calls add the lines in call order.
                rootObj.TextAreaList[cycle].AddText.Add(addTextItem);
                // If item 0 still holds exactly one of these four placeholder strings, it is
                // dropped, so the first real line takes its place. For example, ["{数据}"] plus "A"
                // becomes ["{数据}","A"] and then ["A"]. A second call with "B" gives ["A","B"], and
                // nothing is removed because item 0 is no longer a placeholder.
                if (rootObj.TextAreaList[cycle].AddText[0].AddString == "{班组}" ||
                   rootObj.TextAreaList[cycle].AddText[0].AddString == "{参建}" ||
                   rootObj.TextAreaList[cycle].AddText[0].AddString == "{工种}" ||
                   rootObj.TextAreaList[cycle].AddText[0].AddString == "{数据}")
                {
                    rootObj.TextAreaList[cycle].AddText.RemoveAt(0);
                }
                // Only reached when every step above succeeded.
                ConfigStr = Newtonsoft.Json.JsonConvert.SerializeObject(rootObj);
            }
            catch (Exception)
            {

            }
            return ConfigStr;
        }

        /// <summary>
        /// 替换模板数据
        /// </summary>
        public static string getReplaceData(ref Dictionary<string, string> dicAll, ref Dictionary<string, string> dicData, ref string ConfigStr, string XuanChuan)
        {
            try
            {
                // The template is parsed before any substitution, and only groupData and rowSpan
                // are read from it. Malformed JSON jumps straight to the catch with ConfigStr
                // untouched.
                LED_VALLAVIO.Model.RootClass rootObj = Newtonsoft.Json.JsonConvert.DeserializeObject<LED_VALLAVIO.Model.RootClass>(ConfigStr);

                // The long date form follows the current culture's format.
                string time = System.DateTime.Now.ToLongDateString();

                // Company is removed from dicData here, although its value is read from dicAll
                // further down.
                if (dicData.ContainsKey("Company")) { dicData.Remove("Company"); }
                // Each summary key found in dicAll is removed from the caller's dicData, because
                // dicData is passed by ref. This leaves dicData.Count equal to the number of data
                // lines used below. When a key is absent from dicAll, its placeholder stays in
                // ConfigStr as literal text.
                if (dicAll.ContainsKey("GuanLi"))
                {
                    if (dicData.ContainsKey("GuanLi")) { dicData.Remove("GuanLi"); }
                    ConfigStr = ConfigStr.Replace("{管理}", dicAll["GuanLi"].ToString());
                }
                if (dicAll.ContainsKey("JianLi"))
                {
                    if (dicData.ContainsKey("JianLi")) { dicData.Remove("JianLi"); }
                    ConfigStr = ConfigStr.Replace("{监理}", dicAll["JianLi"].ToString());
                }
                if (dicAll.ContainsKey("JinChang"))
                {
                    if (dicData.ContainsKey("JinChang")) { dicData.Remove("JinChang"); }
                    ConfigStr = ConfigStr.Replace("{进场}", dicAll["JinChang"].ToString());
                }
                if (dicAll.ContainsKey("ZaiChang"))
                {
                    if (dicData.ContainsKey("ZaiChang")) { dicData.Remove("ZaiChang"); }
                    ConfigStr = ConfigStr.Replace("{在场}", dicAll["ZaiChang"].ToString());
                }
                if (dicAll.ContainsKey("ChuChang"))
                {
                    if (dicData.ContainsKey("ChuChang")) { dicData.Remove("ChuChang"); }
                    ConfigStr = ConfigStr.Replace("{出场}", dicAll["ChuChang"].ToString());
                }
                if (dicAll.ContainsKey("Total"))
                {
                    if (dicData.ContainsKey("Total")) { dicData.Remove("Total"); }
                    ConfigStr = ConfigStr.Replace("{人数}", dicAll["Total"].ToString());
                }
                // DeptID is only taken out of dicData and has no placeholder.
                if (dicAll.ContainsKey("DeptID")) { if (dicData.ContainsKey("DeptID")) { dicData.Remove("DeptID"); } }
                if (dicAll.ContainsKey("RealInOut"))
                {
                    if (dicData.ContainsKey("RealInOut")) { dicData.Remove("RealInOut"); }
                    ConfigStr = ConfigStr.Replace("{进出人员}", dicAll["RealInOut"].ToString());
                }
                else
                {
                    // Unlike the other summary placeholders, {进出人员} is always cleared when there
                    // is no value, so it never shows as literal text.
                    ConfigStr = ConfigStr.Replace("{进出人员}", "");
                }
                // dicAll must contain Company and XuanChuan must be non-null. Otherwise the
                // exception goes to the catch, and ConfigStr keeps only the replacements made so
                // far.
                ConfigStr = ConfigStr.Replace("{名称}", dicAll["Company"].ToString()).Replace("{时间}", time).Replace("{宣传}", XuanChuan.ToString());

                StringBuilder sb = new StringBuilder();
                // With groupData > 0 the lines are split evenly into at most groupData numbered
                // groups ({数据组1}, {数据组2}, ...); otherwise all lines go into one block.
                if (rootObj.groupData > 0)
                {
                    // This is a ceiling division giving the lines per group. For example, 7 lines
                    // with groupData 3 gives 7/3 + 1 = 3.
                    int group = dicData.Count / rootObj.groupData + (dicData.Count % rootObj.groupData > 0 ? 1 : 0);
                    // Pages come back keyed from 1, each holding up to group lines. With 7 lines
                    // and groupData 3, group is 3 and the pages hold 3, 3 and 1 lines. An empty
                    // dicData gives group 0, and DataPartial then throws on its division, which
                    // this method's catch logs.
                    Dictionary<int, List<string>> pag = DataPartial(dicData, group);
                    foreach (int k in pag.Keys)
                    {
                        List<string> tL = pag[k];
                        // Each group gets a new builder, so every {数据组k} receives only its own
                        // lines.
                        sb = new StringBuilder();
                        for (int i = 0; i < tL.Count; i++)
                        {
                            sb.Append(tL[i]);
                            // rowSpan newlines go after every line except the group's last. For
                            // example, rowSpan 2 with lines A and B gives "A\n\nB". A rowSpan of
                            // zero or less adds none, and the lines run together.
                            for (int j = 1; j <= rootObj.rowSpan; j++)
                            {
                                if (i == tL.Count - 1) { }
                                else { sb.Append("\n"); }
                            }
                        }
                        // The doubled braces in the format escape to literal ones, so k = 1
                        // produces "{数据组1}". A group with no matching placeholder in the template
                        // is discarded. A placeholder numbered past the last group stays in the
                        // text.
                        ConfigStr = ConfigStr.Replace(string.Format("{{数据组{0}}}", k), sb.ToString());
                    }
                }
                else
                {
                    // This path expects dicData keys named Data0 to Data(n-1). Here every line,
                    // including the last, gets exactly one "\n", and rowSpan is ignored. A missing
                    // DataN key throws into the catch.
                    for (int i = 0; i < dicData.Count; i++)
                    {
                        sb.Append(dicData["Data" + i].ToString() + "\n");
                    }
                    ConfigStr = ConfigStr.Replace("{数据组}", sb.ToString());
                }
            }
            catch (Exception error)
            {
                // The log holds ConfigStr as it stood when the exception occurred, which is also
                // what the method returns.
                LogManage.WriteLog("数据处理异常:" + ConfigStr + "异常信息:" + error.Message);
            }
            // ConfigStr is a ref parameter, so the caller's variable already holds the same string
            // being returned.
            return ConfigStr;
        }
        /// <summary>
        /// 数据分页
        /// </summary>
        public static Dictionary<int, List<string>> DataPartial(Dictionary<string, string> targetList, int pageSize)
        {
            // Keys are page numbers starting at 1. Each value is one page of strings.
            Dictionary<int, List<string>> teams = new Dictionary<int, List<string>>();
            List<string> team = new List<string>();

            // Values are collected in the dictionary's enumeration order, and the keys themselves
            // are dropped.
            foreach (string tm in targetList.Keys)
            {
                team.Add(targetList[tm].ToString());
            }

            // pageSize must be positive. Zero throws DivideByZeroException on the page-count line,
            // which sits outside the try below, so the exception reaches the caller.
            int currentIndex = 0;
            int totalLength = team.Count / pageSize + (team.Count % pageSize > 0 ? 1 : 0); //取得分页后的总页数
            int currentLength = 0;
            for (int i = 0; i < totalLength; i++)
            {
                try
                {
                    currentLength = i + 1;
                    currentIndex = i * pageSize;
                    // Page i starts at index i*pageSize, so only the last page can be short. With
                    // 7 values and pageSize 3, page 3 starts at index 6 and holds one value.
                    var pagedList = team.Skip(currentIndex).Take(pageSize).ToList<string>();//取得每一页的数据
                    teams.Add(currentLength, pagedList);
                }
                catch (Exception)
                {

                }
            }
            // Empty input gives zero pages, so the result is an empty dictionary.
            return teams;
        }
        /// <summary>
        ///  json反序列化
        /// </summary>
        public static Dictionary<TKey, TValue> DeserializeStringToDictionary<TKey, TValue>(string jsonStr)
        {
            // A null or empty string yields an empty dictionary. Malformed JSON throws from
            // JsonConvert to the caller.
            if (string.IsNullOrEmpty(jsonStr)) return new Dictionary<TKey, TValue>();
            return JsonConvert.DeserializeObject<Dictionary<TKey, TValue>>(jsonStr);
        }
        #region config配置文件操作

        /// <summary>
        /// 读取XML文件配置
        /// </summary>
        public static string GetAppConfig(string strKey)
        {
            // Matches keys with ordinal, case-sensitive equality and returns null when no
            // appSettings key matches.
            foreach (string key in ConfigurationManager.AppSettings)
            {
                if (key == strKey)
                {
                    return ConfigurationManager.AppSettings[strKey];
                }
            }
            return null;
        }

        /// <summary>
        /// 设置XML文件配置
        /// </summary>
        public static void UpdateAppConfig(string newKey, string newValue)
        {
            // This only checks whether the key already exists in the appSettings values currently
            // loaded.
            bool exist = false;
            foreach (string key in ConfigurationManager.AppSettings)
            {
                if (key == newKey)
                {
                    exist = true;
                }
            }

            // This opens the config file of the running executable, which is the file Save writes
            // back to.
            System.Configuration.Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            if (exist)
            {
                config.AppSettings.Settings.Remove(newKey);
            }
            config.AppSettings.Settings.Add(newKey, newValue);
            // Modified mode writes only the changed settings back to disk.
            config.Save(ConfigurationSaveMode.Modified);
            // Without this refresh, ConfigurationManager.AppSettings would keep serving cached
            // values, and GetAppConfig would not see newValue until the process restarts.
            ConfigurationManager.RefreshSection("appSettings");
        }
        #endregion config配置文件操作



        /// <summary>       
        /// 加密      
        /// </summary>       
        /// <param name="source">待加密字串</param>      
        /// <param name="DESKey">加密密钥,要求为24位</param>       
        public static string Encode(string source, string DESKey)
        {
            //创建DES的加解密服务对象
            TripleDESCryptoServiceProvider tripleDES = new TripleDESCryptoServiceProvider();
            //设置加密密钥
            tripleDES.Key = Encoding.UTF8.GetBytes(DESKey);
            //设置密钥模式
            tripleDES.Mode = CipherMode.ECB;
            //设置密钥填充模式
            tripleDES.Padding = PaddingMode.PKCS7;

            //创建DES密钥的加密器
            ICryptoTransform desEncrypt = tripleDES.CreateEncryptor();

            //待加密字符串的字符编码
            byte[] mybyte = Encoding.UTF8.GetBytes(source);
            //使用desEncrypt对象给待加密的数据进行加密，然后返回加密后的字符数组
            //将返回的字符数组转化成BASE64字符串
            return Convert.ToBase64String(desEncrypt.TransformFinalBlock(mybyte, 0, mybyte.Length));
        }

        /// <summary>
        /// Re-serializes JSON text with four-space indentation. When deserialization yields null,
        /// the input is returned as is. Malformed JSON throws from Deserialize to the caller.
        /// </summary>
        private string ConvertStringToJson(string str)
        {
            // 实例化JsonSerializer类
            JsonSerializer ser = new JsonSerializer();

            // 将json字符反序列化
            System.IO.TextReader tr = new System.IO.StringReader(str);
            JsonTextReader jtr = new JsonTextReader(tr);
            object Myobj = ser.Deserialize(jtr);
            if (Myobj != null)
            {
                System.IO.StringWriter textWriter = new System.IO.StringWriter();
                JsonTextWriter jsonWriter = new JsonTextWriter(textWriter)
                {
                    Formatting = Formatting.Indented,
                    Indentation = 4,
                    IndentChar = ' '
                };
                ser.Serialize(jsonWriter, Myobj);
                return textWriter.ToString();
            }
            else
            {
                return str;
            }

        }

        /// <summary>
        /// 判断字符串是否是Json格式
        /// </summary>
        /// <param name="value"></param>
        public bool IsJObject(string value)
        {
            // Returns true only when JObject.Parse succeeds, meaning the text is a JSON object. An
            // array, plain value or malformed text makes Parse throw, and any such exception
            // leaves the result false.
            var result = false;
            try
            {
                JObject.Parse(value);
                result = true;
            }
            catch (Exception)
            {
            }

            return result;
        }
        /// <summary>
        /// 判断字符串是否是Json格式
        /// </summary>
        /// <param name="value"></param>
        public bool IsJArray(string value)
        {
            // Mirrors IsJObject, but only top-level JSON arrays pass. Objects and malformed text
            // give false.
            var result = false;
            try
            {
                JArray.Parse(value);
                result = true;
            }
            catch (Exception)
            {
            }

            return result;

        }
    }
}
