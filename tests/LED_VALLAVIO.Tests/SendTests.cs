/*
 * Tests for sending programs. button5 and Task.SendData read each checked template, fetch data
 * from the server on port 8090, fill in the placeholders and record one board line per template in
 * LedDll.log. The timer path resends only when the data changes or a refresh count is reached, and
 * it is skipped while the send lock is held. Picture templates (type 888), background gifs and the
 * LedUtil helpers getReplaceData and ForledData are also covered; errors come back as SendData's
 * returned text or as message box text.
 */
using LED_VALLAVIO;
using LED_VALLAVIO.Model;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

/// <summary>
/// 发送节目、自动发送、实时数据、图文模板，以及它们依靠的 LedUtil 规则
/// </summary>
public class SendTests : LedTestBase
{
    private static void WriteTemplate(string name, string from, string to)
    {
        // Writes a named template made from the default by one text replacement.
        File.WriteAllText(Path.Combine(Dir, "template", name), ReadTemplate().Replace(from, to));
    }

    [Fact]
    public void SendProgramSendsEveryCheckedTemplateFilledFromTheApi()
    {
        // The second template points to another project code, key and type, so the API returns a
        // different site.
        File.WriteAllText(Path.Combine(Dir, "template", "二号模板.txt"), ReadTemplate().Replace("GD001", "GD002").Replace("demo-key-001", "demo-key-002").Replace("\"type\": 8", "\"type\": 9"));
        FormMain form = NewForm();
        CheckedListBox list = Field<CheckedListBox>(form, "FileCkListBox");
        // The default template is already checked from modelList after Reset, and this checks the
        // second one as well.
        list.SetItemChecked(list.Items.IndexOf("二号模板.txt"), true);
        Assert.Null(MessageOf(() => Call(form, "button5_Click", null, EventArgs.Empty)));
        string[] board = Board();
        // Each checked template gives one board line.
        Assert.Equal(2, board.Length);
        string first = board.Single(l => l.Contains("城南一标段项目部"));
        // Area 1-2 at y 25 shows the counts 9 7 2 filled from the API.
        Assert.Contains("[1-2 0,25,307,25 图文 文本=9 7 2]", first);
        // Area 101 lists each group name with its count, one per row, joined by \n.
        Assert.Contains("[1-101 0,51,512,51 图文 文本=项目部 1\\n监理部 1\\n木工一班 2\\n钢筋班 2\\n混凝土班 1]", first);
        Assert.Contains("时钟=10年月日时分秒", first);
        Assert.Contains("文本=安全生产 人人有责 ", first);
        string second = board.Single(l => l.Contains("北环路桥项目部"));
        Assert.Contains("文本=架子工 1\\n管理人员 1]", second);
        // Sending saves the checked names to the modelList setting, and the static and the file
        // stay equal at two names.
        Assert.Equal(LED_VALLAVIO.Task.modelList, Setting("modelList"));
        Assert.Equal(2, LED_VALLAVIO.Task.modelList.Split(',').Length);
    }

    [Fact]
    public void SendProgramWithNothingCheckedSaysSo()
    {
        FormMain form = NewForm();
        // Index 0 is the only item after Reset, the default template.
        Field<CheckedListBox>(form, "FileCkListBox").SetItemChecked(0, false);
        Assert.Equal("未选择模板(节目)", MessageOf(() => Call(form, "button5_Click", null, EventArgs.Empty)));
        Assert.Empty(Board());
    }

    [Fact]
    public void WrongApiKeyReturnsTheApisMessageAndWritesNothing()
    {
        WriteTemplate(TemplateName, "demo-key-001", "wrong-key");
        // The API's own error text is passed through and nothing is written to the board.
        Assert.Contains("apikey错误", new LED_VALLAVIO.Task().SendData());
        Assert.Empty(Board());
        // Port 1 makes the request fail, and the message names the URL that was tried.
        WriteTemplate(TemplateName, "8090", "1");
        Assert.Contains("获取数据有误,请检查接口地址是否正确:http://127.0.0.1:1/", new LED_VALLAVIO.Task().SendData());
        LED_VALLAVIO.Task.modelList = "没有的模板.txt";
        // An unknown template name is reported as missing.
        Assert.Contains("模板不存在", new LED_VALLAVIO.Task().SendData());
    }

    [Fact]
    public void TimerWritesOnceThenSkipsUnchangedDataUntilTheRefreshCount()
    {
        FormMain form = NewForm();
        // NewForm recorded that showing the form switched the timer on.
        Assert.True(AutoSendStarted);
        // The first tick sends because nothing has been sent yet.
        Call(form, "TheInterJob_LED", null, null);
        Assert.Single(Board());
        // Worked count: with the same data, runs 1 to 29 write nothing and run 30 reaches the
        // refresh count and resends, taking the board from 1 line to 2.
        for (int i = 0; i < 29; i++)
        {
            new LED_VALLAVIO.Task().DealByThreadPool();
        }
        Assert.Single(Board());
        new LED_VALLAVIO.Task().DealByThreadPool();
        Assert.Equal(2, Board().Length);
        // While Processing is set, a run writes nothing, even with staticStr2 back at the start
        // value that let the first tick send.
        LED_VALLAVIO.Task.LEDSendLock.Processing = true;
        LED_VALLAVIO.Task.staticStr2 = "0";
        new LED_VALLAVIO.Task().DealByThreadPool();
        // The lock is static and Reset does not clear it, so it is released here for later tests.
        LED_VALLAVIO.Task.LEDSendLock.Processing = false;
        Assert.Equal(2, Board().Length);
    }

    [Fact]
    public void PictureTemplateSendsItsPictureAndReportsAMissingOne()
    {
        // Type 888 turns the template into a picture template, sent from the gif named after the
        // template.
        WriteTemplate("图文.txt", "\"type\": 8", "\"type\": 888");
        LED_VALLAVIO.Task.modelList = "图文.txt";
        // Without that gif, SendData reports it missing and sends nothing.
        Assert.Contains("图文不存在", new LED_VALLAVIO.Task().SendData());
        Assert.Empty(Board());
        File.Copy(Path.Combine(Dir, "gif", "test.gif"), Path.Combine(Dir, "gif", "图文.txt.gif"));
        // An empty string means success, and the gif's full path is sent as one 512x128 area.
        Assert.Equal("", new LED_VALLAVIO.Task().SendData());
        Assert.Equal("127.0.0.1 LV_Send 512x128 颜色1 [1-1 0,0,512,128 图文 文件=" + Path.Combine(Dir, "gif", "图文.txt.gif") + "]", Board().Single());
    }

    [Fact]
    public void BackgroundPictureLiesUnderTheAreas()
    {
        // A gif named after the template plus _bg.gif is sent first as area 1-0, a background
        // beneath the other areas.
        File.Copy(Path.Combine(Dir, "gif", "test.gif"), Path.Combine(Dir, "gif", TemplateName + "_bg.gif"));
        Assert.Equal("", new LED_VALLAVIO.Task().SendData());
        Assert.Contains("颜色1 [1-0 0,0,512,128 背景 文件=" + Path.Combine(Dir, "gif", TemplateName + "_bg.gif") + "] [1-1 ", Board().Single());
    }

    [Fact]
    public void ViewLiveDataShowsTheApisAnswer()
    {
        FormMain form = NewForm();
        string text = MessageOf(() => Call(form, "查看实时数据ToolStripMenuItem_Click", null, EventArgs.Empty));
        // The API's raw JSON is shown as it arrives.
        Assert.StartsWith("{\"result\":1,", text);
        Assert.Contains("城南一标段项目部", text);
    }

    [Fact]
    public void TestButtonSendsTestGif()
    {
        FormMain form = NewForm();
        // The test button sends gif//test.gif to a 448x192 board, whichever template is selected.
        Assert.Equal("发送成功", MessageOf(() => Call(form, "button5_Click_1", null, EventArgs.Empty)));
        Assert.EndsWith("LV_Send 448x192 颜色1 [0-1 0,0,448,192 背景 文件=gif//test.gif]", Board().Single());
    }

    [Fact]
    public void DataGroupsFollowGroupDataAndRowSpan()
    {
        // Company fills {名称}, ZaiChang fills {在场}, and Data0 to Data2 feed the data groups.
        Dictionary<string, string> all = new Dictionary<string, string> { { "Company", "甲" }, { "ZaiChang", "5" }, { "Data0", "a" }, { "Data1", "b" }, { "Data2", "c" } };
        Dictionary<string, string> data = new Dictionary<string, string>(all);
        string config = "{\"groupData\":2,\"rowSpan\":2,\"x\":\"{名称} {在场} {数据组1}|{数据组2}\"}";
        // Worked example: groupData 2 splits the rows a, b, c into the groups [a, b] and [c], and
        // rowSpan 2 joins rows with two newlines, so {数据组1} becomes a\n\nb and {数据组2} becomes c.
        LedUtil.getReplaceData(ref all, ref data, ref config, "");
        Assert.Equal("{\"groupData\":2,\"rowSpan\":2,\"x\":\"甲 5 a\n\nb|c\"}", config);
        // The keys in data stay unchanged, so the replacement does not use up entries.
        Assert.Equal(new[] { "Data0", "Data1", "Data2" }, data.Keys.ToArray());

        all.Remove("Company");
        data = new Dictionary<string, string>(all);
        // Without Company the method logs a processing error, leaving {名称} and {数据组} unreplaced
        // while {在场} is still filled.
        config = "{\"x\":\"{名称} {在场} {数据组}\"}";
        LedUtil.getReplaceData(ref all, ref data, ref config, "");
        Assert.Equal("{\"x\":\"{名称} 5 {数据组}\"}", config);
        Assert.Contains("数据处理异常", LogManage.listLog.Last().Content);
    }

    [Fact]
    public void ForledDataDropsOnlyAPlaceholderFirstText()
    {
        string config = ReadTemplate();
        // ForledData replaces the {数据} placeholder entry of text area 0 with the given text, and
        // the entry keeps font size 10.
        RootClass root = Newtonsoft.Json.JsonConvert.DeserializeObject<RootClass>(LedUtil.ForledData(config, 0, "行1\n行2"));
        Assert.Equal(new[] { "行1\n行2" }, root.TextAreaList[0].AddText.Select(t => t.AddString).ToArray());
        Assert.Equal(10, root.TextAreaList[0].AddText[0].FontProp.FontSize);
        // A real first text such as 标题 is kept, and the data is added after it as a second entry.
        config = config.Replace("\"AddString\": \"{数据}\"", "\"AddString\": \"标题\"");
        root = Newtonsoft.Json.JsonConvert.DeserializeObject<RootClass>(LedUtil.ForledData(config, 0, "行1"));
        Assert.Equal(new[] { "标题", "行1" }, root.TextAreaList[0].AddText.Select(t => t.AddString).ToArray());
    }
}
