/*
 * Shared fixture for the LED_VALLAVIO tests. Static fields capture the app config and the default
 * template once. The constructor and Dispose both call Reset, so every test starts and ends with
 * that config and template rewritten, the template and gif folders pruned, LedDll.log removed and
 * the FormMain and Task statics set back. The API server on port 8090 starts once on a background
 * thread. The helpers reach private members by reflection, close message boxes while capturing
 * their text, and read back the board log and saved settings. Parallel runs are disabled because
 * all of this state is shared by the whole process.
 */
using LED_VALLAVIO;
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// 测试基类：每个测试前恢复配置、模板与 gif 目录，清空 LedDll.log；数据接口替身在 8090 端口启动一次
/// </summary>
public abstract class LedTestBase : IDisposable
{
    protected static readonly string Dir = AppDomain.CurrentDomain.BaseDirectory;
    protected static readonly string TemplateName = "默认模板.txt";
    /// <summary>
    /// Read during type initialization, before any test writes to it, so Reset can always restore
    /// the starting text.
    /// </summary>
    private static readonly string ConfigText = File.ReadAllText(Path.Combine(Dir, "LED_VALLAVIO.exe.config"));
    private static readonly string TemplateText = File.ReadAllText(Path.Combine(Dir, "template", TemplateName));
    /// <summary>
    /// The static initializer starts the server the first time any derived test class touches
    /// LedTestBase, and not again for the rest of the process.
    /// </summary>
    private static readonly Thread ApiServer = StartApiServer();
    private FormMain form;
    /// <summary>
    /// 显示窗体后自动发送的定时器是否已启动（设置 LEDAuToSend）
    /// </summary>
    protected bool AutoSendStarted;

    protected LedTestBase()
    {
        Reset();
    }

    /// <summary>
    /// 测试前后都恢复程序的配置、模板与 gif 目录
    /// </summary>
    private static void Reset()
    {
        // Relative paths such as gif/led.gif in the board lines resolve against the current
        // directory, so it is pinned to the output folder first.
        Directory.SetCurrentDirectory(Dir);
        File.WriteAllText(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile, ConfigText);
        // Every template added by a test is deleted and the default is rewritten, so exactly one
        // template remains.
        foreach (string f in Directory.GetFiles(Path.Combine(Dir, "template"))) File.Delete(f);
        File.WriteAllText(Path.Combine(Dir, "template", TemplateName), TemplateText);
        // Only files ending in test.gif survive, because tests copy test.gif as a source image;
        // generated gifs such as led.gif are removed.
        foreach (string f in Directory.GetFiles(Path.Combine(Dir, "gif")).Where(f => !f.EndsWith("test.gif"))) File.Delete(f);
        File.Delete(Path.Combine(Dir, "LedDll.log"));
        // These statics outlive each test, so they are reset by hand: modelList names only the
        // default template, staticStr2 goes back to "0" and RefreshTime goes back to 0.
        FormMain.LedSendType_cfg = "0";
        LED_VALLAVIO.Task.modelList = TemplateName;
        LED_VALLAVIO.Task.staticStr2 = "0";
        LED_VALLAVIO.Task.RefreshTime = 0;
        LogManage.listLog.Clear();
    }

    private static Thread StartApiServer()
    {
        // An exception from the server's Main is caught, so the background thread simply ends
        // instead of taking down the test host.
        Thread t = new Thread(() => { try { LedApiServer.Program.Main(new[] { "8090" }); } catch (Exception) { } });
        t.IsBackground = true;
        t.Start();
        // The half-second pause gives the listener time to open before the first test sends a
        // request.
        Thread.Sleep(500);
        return t;
    }

    /// <summary>
    /// 像 Program.Main 一样建立并显示主窗体（自动发送的定时器在测试中停用）
    /// </summary>
    protected FormMain NewForm()
    {
        form = new FormMain();
        form.Show();
        // DoEvents lets the form's pending load and show messages run, so the form is set up
        // before the test inspects it.
        Application.DoEvents();
        // Records whether showing the form switched the auto-send timer on, then stops the timer
        // so it cannot write to the board during the test.
        AutoSendStarted = FormMain.tInterJob_LED.Enabled;
        FormMain.tInterJob_LED.Enabled = false;
        return form;
    }

    public void Dispose()
    {
        // The timer is stopped before Reset, so a tick cannot write while the files are being
        // restored.
        FormMain.tInterJob_LED.Enabled = false;
        if (form != null)
        {
            form.Hide();
        }
        Reset();
    }

    /// <summary>
    /// 调用控件事件处理方法（私有）
    /// </summary>
    protected static object Call(object target, string name, params object[] args)
    {
        // Public and non-public, instance and static members are all searched, so private event
        // handlers can be invoked directly.
        MethodInfo m = target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
        try
        {
            return m.Invoke(target, args);
        }
        catch (TargetInvocationException ex)
        {
            // Rethrows the handler's own exception, so the assertion output shows the real failure
            // instead of the reflection wrapper.
            throw ex.InnerException;
        }
    }

    protected static T Field<T>(object target, string name)
    {
        // Reads a field of any visibility and casts it to T; the cast throws if the field holds a
        // different type.
        return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
    }

    /// <summary>
    /// 执行操作，关闭其间弹出的消息框并返回其文本（没有消息框时为 null）
    /// </summary>
    protected static string MessageOf(Action act)
    {
        string text = null;
        // A WinForms timer ticks through the message loop that a modal box runs, so it can find
        // and close the box while act is still blocked inside it.
        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
        timer.Interval = 50;
        timer.Tick += (s, e) =>
        {
            // The box is found by its type name and its private msgbox_text field is read; the
            // timer stops after the first box, so only that box's text is returned.
            Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
            if (box != null)
            {
                text = Field<string>(box, "msgbox_text");
                timer.Stop();
                box.Close();
            }
        };
        timer.Start();
        try
        {
            act();
        }
        finally
        {
            // Stopping the timer in finally keeps it from firing after act returns or throws.
            timer.Stop();
            timer.Dispose();
        }
        return text;
    }

    /// <summary>
    /// 屏收到的内容（LedDll 替身的记录）
    /// </summary>
    protected static string[] Board()
    {
        string log = Path.Combine(Dir, "LedDll.log");
        // A missing log means nothing was sent since the last Reset, and that is reported as an
        // empty array.
        return File.Exists(log) ? File.ReadAllLines(log) : new string[0];
    }

    /// <summary>
    /// 配置文件里保存的设置（Mono 的 RefreshSection 不会重新读取 AppSettings，故直接读文件）
    /// </summary>
    protected static string Setting(string key)
    {
        // Opens the config file again on each call, so values saved during the test are seen; a
        // missing key leaves Settings[key] null and the call throws.
        return ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).AppSettings.Settings[key].Value;
    }

    protected static string ReadTemplate(string name = null)
    {
        // A null name reads the default template.
        return File.ReadAllText(Path.Combine(Dir, "template", name ?? TemplateName));
    }
}
