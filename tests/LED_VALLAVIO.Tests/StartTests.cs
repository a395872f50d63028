/*
 * Tests for startup and board control. Showing the form lists the template files, checks those
 * named in modelList and fills its fields from the selected template. The service class's task
 * tick sends the way the form does. The form's screen menu items send power, test and OE/DA calls
 * to the IP of the selected template, and each call is recorded as a line in LedDll.log.
 */
using LED_VALLAVIO;
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

/// <summary>
/// 启动（窗体、服务）与屏控制
/// </summary>
public class StartTests : LedTestBase
{
    [Fact]
    public void GuiStartListsTemplatesChecksModelListAndSelectsDmKey()
    {
        // A second template appears in the list but stays unchecked, because modelList names only
        // the default.
        File.WriteAllText(Path.Combine(Dir, "template", "备用模板.txt"), ReadTemplate());
        FormMain form = NewForm();
        CheckedListBox list = Field<CheckedListBox>(form, "FileCkListBox");
        // The items are sorted before comparing, so the check does not rely on the order the files
        // are listed in.
        Assert.Equal(new[] { "备用模板.txt", "默认模板.txt" }, list.Items.Cast<string>().OrderBy(s => s).ToArray());
        Assert.Equal(new[] { "默认模板.txt" }, list.CheckedItems.Cast<string>().ToArray());
        Assert.Equal("默认模板.txt", list.SelectedItem);
        Assert.Contains("默认模板.txt", form.Text);
        // These fields are filled from the contents of the default template.
        Assert.Equal("安全生产 人人有责", Field<TextBox>(form, "txt_XuanChuan").Text);
        Assert.Equal("http://127.0.0.1:8090/APP/LedApi/GetLedData", Field<TextBox>(form, "LedApi").Text);
        Assert.True(Field<RadioButton>(form, "radioButton2").Checked);
    }

    [Fact]
    public void ServiceTickReachesTask()
    {
        Type server = typeof(FormMain).Assembly.GetType("LED_VALLAVIO.LedServer");
        // The type is loaded by name and created with nonPublic true, so a non-public constructor
        // also works.
        object service = Activator.CreateInstance(server, true);
        ((System.Timers.Timer)server.GetField("tJobTask").GetValue(null)).Enabled = false;
        ((System.Timers.Timer)server.GetField("tJobLog").GetValue(null)).Enabled = false;
        // The service's two static timers are disabled first, so the single board line comes from
        // this direct tick.
        Call(service, "TheInterJob_Task", null, null);
        string line = Board().Single();
        Assert.StartsWith("127.0.0.1 LV_Send 512x128", line);
        Assert.Contains("文本=城南一标段项目部", line);
    }

    [Fact]
    public void BoardControlsReachTheSelectedTemplatesBoard()
    {
        // Changing IpStr shows that the controls target the selected template's board address.
        File.WriteAllText(Path.Combine(Dir, "template", TemplateName), ReadTemplate().Replace("\"IpStr\": \"127.0.0.1\"", "\"IpStr\": \"127.0.0.5\""));
        FormMain form = NewForm();
        foreach (string item in new[] { "软开屏ToolStripMenuItem_Click", "软关屏ToolStripMenuItem_Click", "全屏红ToolStripMenuItem_Click", "取消测试ToolStripMenuItem_Click", "正极性ToolStripMenuItem_Click", "高有效ToolStripMenuItem1_Click", "负极性ToolStripMenuItem_Click", "低有效ToolStripMenuItem1_Click" })
        {
            Call(form, item, null, EventArgs.Empty);
        }
        // Each menu item gives exactly one call, in click order: power on and off, full red test
        // and cancel, then four OE/DA combinations.
        Assert.Equal(new[] {
            "127.0.0.5 LV_PowerOnOff 0", "127.0.0.5 LV_PowerOnOff 1",
            "127.0.0.5 LV_LedTest 5", "127.0.0.5 LV_LedTest 0",
            "127.0.0.5 LV_SetOEDA OE=0 DA=1", "127.0.0.5 LV_SetOEDA OE=1 DA=1",
            "127.0.0.5 LV_SetOEDA OE=1 DA=0", "127.0.0.5 LV_SetOEDA OE=0 DA=0" }, Board());
    }
}
