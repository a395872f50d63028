/*
 * Tests the template editor in FormMain. They set its private controls by field name and invoke
 * its private event handlers by name. Results are checked against the template file re-read from
 * disk, the saved config settings, and the lines logged to LedDll.log. Each test starts from a
 * fresh form built by NewForm over the shared template TemplateName.
 */
using LED_VALLAVIO;
using LED_VALLAVIO.Model;
using Newtonsoft.Json;
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

/// <summary>
/// 模板编辑：选择模板、接口与屏幕参数、文本样式、区域、宣传文字与发送方式
/// </summary>
public class EditTests : LedTestBase
{
    /// <summary>
    /// The template is re-parsed from disk, so assertions see what the form persisted, not its
    /// in-memory rootClass.
    /// </summary>
    private static RootClass Saved()
    {
        return JsonConvert.DeserializeObject<RootClass>(ReadTemplate());
    }

    [Fact]
    public void SelectTemplateFillsFieldsAreaListsAndPreview()
    {
        // The second template is made by text replacement of the base one. The replacements match
        // the exact JSON spacing, such as "\"type\": 8", so a reformatted base template would
        // leave them with no effect.
        File.WriteAllText(Path.Combine(Dir, "template", "二号.txt"), ReadTemplate().Replace("GD001", "GD002").Replace("\"type\": 8", "\"type\": 9").Replace("\"LedWidth\": 512", "\"LedWidth\": 256"));
        FormMain form = NewForm();
        Field<CheckedListBox>(form, "FileCkListBox").SelectedItem = "二号.txt";
        // This processes pending window messages before the fields are read.
        Application.DoEvents();
        Assert.Equal("GD002", Field<TextBox>(form, "Code").Text);
        Assert.Equal("工种", Field<ComboBox>(form, "typeName").Text);
        Assert.Equal("256", Field<TextBox>(form, "width").Text);
        // Each entry is "AreaNo-first text"; data areas are numbered from 101, and the clock area
        // is shown as "时钟".
        Assert.Equal(new[] { "1-{名称}", "101-{数据}", "2-{进场} {在场} {出场}", "3-{宣传} {时间}", "4-时钟" }, Field<ListBox>(form, "jiemuListBox").Items.Cast<string>().ToArray());
        Assert.Contains("101-{数据}", Field<ListBox>(form, "TypeList").Items.Cast<string>());
        Assert.Equal(256, Field<RootClass>(form, "rootClass").hProgram.LedWidth);
        // The preview panel is as wide as the screen in pixels.
        Assert.Equal(256, Field<Panel>(form, "panel1").Width);
    }

    [Fact]
    public void SaveApiSettingsStoresTheTypeByName()
    {
        FormMain form = NewForm();
        Field<TextBox>(form, "Code").Text = "GD009";
        Field<ComboBox>(form, "typeName").Text = "工种";
        Field<TextBox>(form, "length").Text = "1";
        // The type is entered by name, and the saved template must hold its number: "工种" is stored
        // as 9.
        Assert.Equal("接口配置保存成功", MessageOf(() => Call(form, "button7_Click_1", null, EventArgs.Empty)));
        RootClass saved = Saved();
        Assert.Equal("GD009", saved.Code);
        Assert.Equal(9, saved.type);
        Assert.Equal(1, saved.length);
    }

    [Fact]
    public void SaveScreenSettingsWritesTemplateSettingsAndBoard()
    {
        FormMain form = NewForm();
        Field<TextBox>(form, "IpStr").Text = "127.0.0.7";
        Field<TextBox>(form, "width").Text = "256";
        Field<TextBox>(form, "height").Text = "64";
        Field<TextBox>(form, "color").Text = "2";
        Field<TextBox>(form, "playTime").Text = "5";
        Assert.Equal("屏幕参数设置成功", MessageOf(() => Call(form, "button8_Click_1", null, EventArgs.Empty)));
        RootClass saved = Saved();
        Assert.Equal("127.0.0.7", saved.IpStr);
        Assert.Equal(new[] { 256, 64, 2, 5 }, new[] { saved.hProgram.LedWidth, saved.hProgram.LedHeight, saved.hProgram.ColorType, saved.playTime });
        Assert.Equal("127.0.0.7", Setting("IpStr_cfg"));
        Assert.Equal("64", Setting("LedHeight_cfg"));
        // Saving screen settings also sends them to the board, with gray level 0. Single checks
        // that exactly one board line was written.
        Assert.Equal("127.0.0.7 LV_SetBasicInfoEx 256x64 颜色2 灰度0", Board().Single());
    }

    [Fact]
    public void TextStylePickFillsTheBoxesAndSaveStoresThem()
    {
        FormMain form = NewForm();
        // Selecting an area loads the style of its first text into the combos.
        Field<ListBox>(form, "TypeList").SelectedItem = "1-{名称}";
        Assert.Equal("12", Field<ComboBox>(form, "FontSize").SelectedItem);
        Assert.Equal("水平居中", Field<ComboBox>(form, "nAlignment").SelectedItem);
        Assert.Equal("垂直居中", Field<ComboBox>(form, "IsVCenter").SelectedItem);
        Assert.Equal("不加粗", Field<ComboBox>(form, "FontBold").SelectedItem);
        Field<ComboBox>(form, "FontSize").SelectedItem = "16";
        Field<ComboBox>(form, "FontBold").SelectedItem = "加粗";
        // The special-effect index is stored directly as InStyle, so index 10 becomes InStyle 10.
        Field<ComboBox>(form, "stuntBox").SelectedIndex = 10;
        Call(form, "button1_Click", null, EventArgs.Empty);
        AddTextItem name = Saved().AddTextArea[0].AddText[0];
        Assert.Equal(new[] { 16, 1, 10 }, new[] { name.FontProp.FontSize, name.FontProp.FontBold, name.PlayProp.InStyle });
        // Saving the style also writes the template's gif.
        Assert.True(File.Exists(Path.Combine(Dir, "gif", TemplateName + ".gif")));

        // 按类别（项目名称）保存时，两位数的特效编号整个读入
        Field<ListBox>(form, "TypeList").Items.Add("项目名称");
        Field<ListBox>(form, "TypeList").SelectedItem = "项目名称";
        Field<ComboBox>(form, "stuntBox").SelectedIndex = 12;
        Call(form, "button1_Click", null, EventArgs.Empty);
        Assert.Equal(12, Saved().AddTextArea[0].AddText[0].PlayProp.InStyle);
    }

    [Fact]
    public void AreaPickEditAndSaveText()
    {
        FormMain form = NewForm();
        ListBox areas = Field<ListBox>(form, "jiemuListBox");
        areas.SelectedItem = "3-{宣传} {时间}";
        Assert.Equal("{宣传} {时间}", Field<TextBox>(form, "areaStr").Text);
        Assert.Equal(new[] { "0", "80", "70", "20" }, new[] { "area_x", "area_y", "area_w", "area_h" }.Select(n => Field<NumericUpDown>(form, n).Text).ToArray());
        Field<TextBox>(form, "areaStr").Text = "{宣传}";
        Field<NumericUpDown>(form, "area_x").Text = "5";
        // Calling the value-changed handler is enough to persist both the edited text and the new
        // left value.
        Call(form, "area_x_ValueChanged", null, null);
        AddTextAreaItem edited = Saved().AddTextArea.Single(a => a.AreaNo == 3);
        Assert.Equal("{宣传}", edited.AddText[0].AddString);
        Assert.Equal(5, edited.AreaRect.left);

        Field<ComboBox>(form, "DataTypeBox").SelectedItem = "{数据}";
        Assert.Equal("{数据}", Field<TextBox>(form, "areaStr").Text);
        // With "{数据}" chosen, saving removes area 3 from AddTextArea and appends it to
        // TextAreaList as 102, keeping its left of 5.
        Call(form, "button10_Click", null, EventArgs.Empty);
        RootClass saved = Saved();
        Assert.DoesNotContain(saved.AddTextArea, a => a.AddText[0].AddString == "{数据}");
        Assert.Equal(new[] { 101, 102 }, saved.TextAreaList.Select(a => a.AreaNo).ToArray());
        Assert.Equal(5, saved.TextAreaList[1].AreaRect.left);
    }

    [Fact]
    public void AreaAddDeleteMoveAndClick()
    {
        FormMain form = NewForm();
        ListBox areas = Field<ListBox>(form, "jiemuListBox");
        areas.SelectedItem = "1-{名称}";
        // Adding copies the selected area's text under the next number: the highest, 4, plus 1
        // gives 5.
        Call(form, "button3_Click_1", null, EventArgs.Empty);
        Assert.Equal(new[] { 1, 2, 3, 4, 5 }, Saved().AddTextArea.Select(a => a.AreaNo).ToArray());
        Assert.Equal("{名称}", Saved().AddTextArea[4].AddText[0].AddString);

        areas.SelectedItem = "2-{进场} {在场} {出场}";
        // Deleting does not renumber the remaining areas.
        Call(form, "button2_Click_1", null, EventArgs.Empty);
        Assert.Equal(new[] { 1, 3, 4, 5 }, Saved().AddTextArea.Select(a => a.AreaNo).ToArray());

        areas.SelectedItem = "3-{宣传} {时间}";
        // Together these four key presses move the rectangle from 0,80,70,20 to 1,79,70,21.
        Call(form, "kd_movejiemu", null, new KeyEventArgs(Keys.Control | Keys.NumPad6));
        Call(form, "kd_movejiemu", null, new KeyEventArgs(Keys.Control | Keys.NumPad8));
        Call(form, "kd_movejiemu", null, new KeyEventArgs(Keys.Control | Keys.Add));
        Call(form, "kd_movejiemu", null, new KeyEventArgs(Keys.NumPad7));
        AreaRect moved = Saved().AddTextArea.Single(a => a.AreaNo == 3).AreaRect;
        Assert.Equal(new[] { 1, 79, 70, 21 }, new[] { moved.left, moved.top, moved.width, moved.height });

        // X is 300 pixels on the 512-pixel-wide base screen: 300*100/512 = 58.59, shown truncated
        // as 58%.
        Call(form, "panel_MouseMove", null, new MouseEventArgs(MouseButtons.None, 0, 300, 70, 0));
        Assert.Contains("X = 58%, Y =54%", Field<Label>(form, "Panel_Info").Text);
        // The click selects the area under the last recorded mouse point, here data area 101,
        // whose top is 40%.
        Call(form, "Panel_Click", null, EventArgs.Empty);
        Assert.Equal("101-{数据}", areas.SelectedItem);
        Assert.Equal("40", Field<NumericUpDown>(form, "area_y").Text);

        // 数据区域的文字不是 {数据} 时，新增的仍是数据区域
        File.WriteAllText(Path.Combine(Dir, "template", TemplateName), ReadTemplate().Replace("\"{数据}\"", "\"标题\""));
        // The template list is reloaded so the form picks up the rewritten file.
        Call(form, "UpFileList_SelectedIndexChanged");
        areas.SelectedItem = "101-标题";
        Call(form, "button3_Click_1", null, EventArgs.Empty);
        // The new area still goes into TextAreaList (101, 102) even though its text is no longer
        // "{数据}".
        Assert.Equal(new[] { 101, 102 }, Saved().TextAreaList.Select(a => a.AreaNo).ToArray());
    }

    [Fact]
    public void AreasOfATemplateWithoutDataListCanBeEdited()
    {
        RootClass plain = Saved();
        // TextAreaList is set to null so that editing is checked on a template with no data list.
        plain.TextAreaList = null;
        File.WriteAllText(Path.Combine(Dir, "template", TemplateName), JsonConvert.SerializeObject(plain));
        FormMain form = NewForm();
        Field<ListBox>(form, "jiemuListBox").SelectedItem = "2-{进场} {在场} {出场}";
        Assert.Equal("{进场} {在场} {出场}", Field<TextBox>(form, "areaStr").Text);
        Call(form, "button3_Click_1", null, EventArgs.Empty);
        Assert.Equal(new[] { 1, 2, 3, 4, 5 }, Saved().AddTextArea.Select(a => a.AreaNo).ToArray());
    }

    [Fact]
    public void PublicityTextAndSendTypeAreSaved()
    {
        FormMain form = NewForm();
        Field<TextBox>(form, "txt_XuanChuan").Text = "文明施工";
        // The publicity text is saved to the xcKey setting, which SendData reads again on every
        // send.
        Call(form, "button4_Click", null, EventArgs.Empty);
        Assert.Equal("文明施工", Setting("xcKey"));
        // A successful manual send shows no message box. The board text starts with "文明施工 "
        // because "{宣传} {时间}" has "{宣传}" replaced by the saved publicity text.
        Assert.Null(MessageOf(() => Call(form, "button5_Click", null, EventArgs.Empty)));
        Assert.Contains("文本=文明施工 ", Board().Single());
        // Each radio button writes the send type both to the config file and to
        // FormMain.LedSendType_cfg; radioButton1 writes "1" and radioButton2 writes "0".
        Field<RadioButton>(form, "radioButton1").Checked = true;
        Assert.Equal("1", Setting("LedSendType_cfg"));
        Assert.Equal("1", FormMain.LedSendType_cfg);
        Field<RadioButton>(form, "radioButton2").Checked = true;
        Assert.Equal("0", Setting("LedSendType_cfg"));
    }
}
