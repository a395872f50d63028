// 替身（stand-in）：更新程序 AutoUpdater.exe 的替身，不下载任何文件。
// 启动后按 FormMain 的方式读取服务器上的更新日期（Url + APP/LedApi/AutoUpdater.xml 的 UpdateTime/@Date），
// 写入自己配置（AutoUpdater.exe.config）的 UpDate，再重新启动 LED_VALLAVIO.exe。
using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Xml;

namespace AutoUpdater
{
    static class Program
    {
        static void Main()
        {
            string date = "";
            using (XmlTextReader reader = new XmlTextReader(new WebClient().OpenRead(ConfigurationManager.AppSettings["Url"] + "APP/LedApi/AutoUpdater.xml")))
            {
                while (reader.Read())
                {
                    if (reader.Name == "UpdateTime")
                    {
                        date = reader.GetAttribute("Date");
                        break;
                    }
                }
            }
            if (!string.IsNullOrEmpty(date))
            {
                Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                config.AppSettings.Settings["UpDate"].Value = date;
                config.Save(ConfigurationSaveMode.Modified);
            }
            Process.Start(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LED_VALLAVIO.exe"));
        }
    }
}
