/*
 * Tests for the main form's skin menu, its close guard, the about box and the update check, plus
 * LogManage writing its queue to daily files by log type. Form tests build the form through
 * NewForm and drive private handlers by reflection.
 */
using LED_VALLAVIO;
using Sunisoft.IrisSkin;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Xunit;

/// <summary>
/// 皮肤、关闭、日志、更新检查与关于
/// </summary>
public class OtherTests : LedTestBase
{
    [Fact]
    public void SkinEntriesGiveTheSkinFileAtTheirIndex()
    {
        FormMain form = NewForm();
        List<string> skins = Field<List<string>>(form, "Skins");
        // The form holds 72 skin files, and each menu handler below is paired with the index it
        // should activate.
        Assert.Equal(72, skins.Count);
        SkinEngine engine = Field<SkinEngine>(form, "SkinEngine");
        Dictionary<string, int> entries = new Dictionary<string, int> {
            { "默认ToolStripMenuItem_Click", 34 }, { "macOSToolStripMenuItem_Click", 22 }, { "灰色ToolStripMenuItem_Click", 60 }, { "粉色ToolStripMenuItem_Click", 31 },
            { "紫色ToolStripMenuItem_Click", 66 }, { "mSNToolStripMenuItem_Click", 33 }, { "科技黑ToolStripMenuItem_Click", 51 }, { "波浪ToolStripMenuItem_Click", 66 } };
        foreach (KeyValuePair<string, int> entry in entries)
        {
            // Deactivating the engine first proves that each handler switches it on itself.
            engine.Active = false;
            // Each handler gets a null sender and empty event args, as a click would supply.
            Call(form, entry.Key, null, EventArgs.Empty);
            Assert.Equal(skins[entry.Value], engine.SkinFile);
            Assert.True(engine.Active);
        }
        Call(form, "随机ToolStripMenuItem_Click", null, EventArgs.Empty);
        // The random choice must land in 1..71, so index 0 is never picked by it.
        Assert.InRange(skins.IndexOf(engine.SkinFile), 1, 71);
    }

    [Fact]
    public void ClosingIsRefusedWhileDealForceIsZero()
    {
        FormMain form = NewForm();
        // DealForce is a private string; setting it to "0" makes closing show the refusal text and
        // keep the form open.
        typeof(FormMain).GetField("DealForce", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(form, "0");
        Assert.Equal("后台存在正在执行的任务，无法关闭LED服务程序！", MessageOf(() => form.Close()));
        Assert.False(form.IsDisposed);
        Assert.True(form.Visible);
    }

    [Fact]
    public void LogQueueIsWrittenByTypeInQueueOrder()
    {
        string logs = Path.Combine(Application.StartupPath, "Logs");
        // Earlier log files are deleted, so the reads below see only this test's output.
        if (Directory.Exists(logs)) Directory.Delete(logs, true);
        LogManage.WriteLog("标题一", "内容一");
        LogManage.WriteLog("内容二");
        LogManage.WriteLog("标题三", "内容三", "发送");
        // The call with no arguments flushes the queue to the files, which is why listLog is empty
        // afterwards.
        LogManage.WriteLog();
        Assert.Empty(LogManage.listLog);
        string day = DateTime.Now.ToString("yyyyMMdd");
        string system = File.ReadAllText(Path.Combine(logs, "系统日志" + day + "_log.txt"));
        // The first title appears before the text 接口日志, and content one appears before content
        // two, so the file keeps queue order.
        Assert.True(system.IndexOf("标题一") < system.IndexOf("接口日志"));
        Assert.True(system.IndexOf("内容一") < system.IndexOf("内容二"));
        // The third argument picks the file prefix, so entry three lands in the 发送 file and not in
        // the system log.
        Assert.Contains("内容三", File.ReadAllText(Path.Combine(logs, "发送" + day + "_log.txt")));
        Assert.DoesNotContain("内容三", system);
    }

    [Fact]
    public void AboutShowsTheUpdateDate()
    {
        FormMain form = NewForm();
        // The date shown matches the one the server returns in the update test below.
        Assert.Equal("当前版本:v2.1.0（2024-01-01）", MessageOf(() => Call(form, "关于ToolStripMenuItem_Click", null, EventArgs.Empty)));
    }

    [Fact]
    public void ManualUpdateWithNoNewerDateStartsNothing()
    {
        FormMain form = NewForm();
        // GetTheLastUpdateTime asks the local server for its date and returns it as a string.
        Assert.Equal("2024-01-01", Call(form, "GetTheLastUpdateTime", "http://127.0.0.1:8090/"));
        string config = File.ReadAllText(Path.Combine(Dir, "AutoUpdater.exe.config"));
        // With no newer date the handler shows no box, leaves AutoUpdater.exe.config unchanged and
        // logs nothing.
        Assert.Null(MessageOf(() => Call(form, "检查更新ToolStripMenuItem_Click", null, EventArgs.Empty)));
        Assert.Equal(config, File.ReadAllText(Path.Combine(Dir, "AutoUpdater.exe.config")));
        Assert.Empty(LogManage.listLog);
    }
}
