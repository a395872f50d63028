/*
 * Tests for template management and picture output. The form's menu creates and deletes template
 * files, the save button renders the selected template to gifs, and the send button pushes led.gif
 * to the board. PicContext.DealPic redraws only the templates that contain a date field. A
 * generated gif is named after its template plus .gif in the gif folder, and Reset removes it.
 */
using LED_VALLAVIO;
using LED_VALLAVIO.Model;
using Newtonsoft.Json;
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

/// <summary>
/// 新建/删除模板，保存与发送图文，每日日期图文
/// </summary>
public class PictureTests : LedTestBase
{
    [Fact]
    public void NewTemplateCopiesTheSelectedOneAndDeleteKeepsDefaultAndLast()
    {
        FormMain form = NewForm();
        CheckedListBox list = Field<CheckedListBox>(form, "FileCkListBox");
        // The new template is named 新建模板_0.txt and copies the text of the selected template.
        Call(form, "模板ToolStripMenuItem_Click", null, EventArgs.Empty);
        Assert.Contains("新建模板_0.txt", list.Items.Cast<string>());
        Assert.Equal(ReadTemplate().Trim(), ReadTemplate("新建模板_0.txt").Trim());

        list.SelectedItem = "新建模板_0.txt";
        // Deleting the copy leaves only the default, and a second delete aimed at the default
        // leaves its file in place.
        Call(form, "删除模板ToolStripMenuItem_Click", null, EventArgs.Empty);
        Assert.Equal(new[] { TemplateName }, list.Items.Cast<string>().ToArray());
        Call(form, "删除模板ToolStripMenuItem_Click", null, EventArgs.Empty);
        Assert.True(File.Exists(Path.Combine(Dir, "template", TemplateName)));

        // After the rename and InitFrom, one non-default template remains, and delete refuses to
        // remove it because it is the last one.
        File.Move(Path.Combine(Dir, "template", TemplateName), Path.Combine(Dir, "template", "唯一.txt"));
        Call(form, "InitFrom");
        list.SelectedItem = "唯一.txt";
        Call(form, "删除模板ToolStripMenuItem_Click", null, EventArgs.Empty);
        Assert.True(File.Exists(Path.Combine(Dir, "template", "唯一.txt")));
    }

    [Fact]
    public void SavePictureWritesBothFilesAndSendPictureSendsLedGif()
    {
        FormMain form = NewForm();
        // Saving writes the selected template's gif at 512x128 and also writes led.gif, without
        // sending anything.
        Call(form, "btn_savegif_Click", null, EventArgs.Empty);
        using (Bitmap saved = new Bitmap(Path.Combine(Dir, "gif", TemplateName + ".gif")))
        {
            Assert.Equal(new Size(512, 128), saved.Size);
        }
        Assert.True(File.Exists(Path.Combine(Dir, "gif", "led.gif")));
        Assert.Empty(Board());
        // button6 sends led.gif as one full-screen picture area, and no message box is shown.
        Assert.Null(MessageOf(() => Call(form, "button6_Click", null, EventArgs.Empty)));
        Assert.Equal("127.0.0.1 LV_Send 512x128 颜色1 [1-1 0,0,512,128 图文 文件=gif/led.gif]", Board().Single());
    }

    [Fact]
    public void DailyPictureRedrawsOnlyTemplatesWithADate()
    {
        // The copy swaps the text placeholders for {日期}, so only this template has a date field.
        File.WriteAllText(Path.Combine(Dir, "template", "日期模板.txt"), ReadTemplate().Replace("{宣传} {时间}", "{日期}"));
        PicContext.modelPicList = "日期模板.txt," + TemplateName;
        bool success = false;
        // DealPic sets success through ref; with a date template it becomes true and only that
        // template's gif is written.
        new PicContext().DealPic(ref success);
        Assert.True(success);
        Assert.False(File.Exists(Path.Combine(Dir, "gif", TemplateName + ".gif")));
        using (Bitmap saved = new Bitmap(Path.Combine(Dir, "gif", "日期模板.txt.gif")))
        {
            // 日期写在区域 3（像素 0,102 起，宽 358、高 25）的边框之内
            bool drawn = Enumerable.Range(2, 200).Any(x => Enumerable.Range(104, 20).Any(y => saved.GetPixel(x, y).R > 0));
            Assert.True(drawn);
        }
        PicContext.modelPicList = TemplateName;
        // The list holds no date template, so nothing is redrawn and success comes back false,
        // even though it was true before.
        new PicContext().DealPic(ref success);
        Assert.False(success);

        // 图文模板（888）里没有文字的区域不妨碍其余区域的日期替换
        RootClass pic = JsonConvert.DeserializeObject<RootClass>(ReadTemplate("日期模板.txt"));
        pic.type = 888;
        pic.AddTextArea[3].AddText.Clear();
        pic.TextAreaList[0].AddText.Clear();
        // Written back as the template file that DealPic reads by name.
        File.WriteAllText(Path.Combine(Dir, "template", "图文日期.txt"), JsonConvert.SerializeObject(pic));
        PicContext.modelPicList = "图文日期.txt";
        new PicContext().DealPic(ref success);
        Assert.True(success);
        Assert.True(File.Exists(Path.Combine(Dir, "gif", "图文日期.txt.gif")));
    }
}
