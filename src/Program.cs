/*
 * Main chooses the run mode from the isDebug app setting. When true, it runs FormMain as a desktop
 * application, with handlers for UI-thread and other unhandled exceptions and a cap on the number
 * of running copies. When false, it hands LedServer to the Windows service controller. Both
 * handlers log what they receive through LogManage.WriteLogNow.
 */
using LED_VALLAVIO.Model;
using System;
using System.Configuration;
using System.Diagnostics;
using System.ServiceProcess;
using System.Threading;
using System.Windows.Forms;

namespace LED_VALLAVIO
{
    static class Program
    {
        /// <summary> 
        /// 应用程序的主入口点。 
        /// </summary>
        [STAThread]
        static void Main()
        {
            // isDebug must be present and parse as a boolean. Otherwise this line throws before
            // either try block.
            bool isDebug = bool.Parse(ConfigurationManager.AppSettings["isDebug"].ToString());
            if (isDebug)
            {
                try
                {
                    // CanOpenCount defaults to 1 when absent. It is the largest number of
                    // processes with this name allowed, counting the current one.
                    int count = ConfigurationManager.AppSettings["CanOpenCount"] == null ? 1 : int.Parse(ConfigurationManager.AppSettings["CanOpenCount"].ToString());

                    //启用windows框体样式 
                    Application.EnableVisualStyles();
                    //知道异常是不封送处理的，此方法使我们能够将这些异常，进行处理。
                    Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
                    //注册WinForm线程异常事件处理方法
                    Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(Application_ThreadException);
                    //注册非UI线程异常事件处理方法
                    AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);

                    Process proc = System.Diagnostics.Process.GetCurrentProcess();//获取当前进程
                    string processName = proc.ProcessName;
                    System.Diagnostics.Process[] procs = System.Diagnostics.Process.GetProcessesByName(processName);//获取进程名称
                    // The process list includes this process. With count 1, a second launch sees 2
                    // processes and shows the message instead of opening a window.
                    if (procs.Length <= count)//最大开启应用程序窗数
                    {
                        Application.EnableVisualStyles();
                        // This must run before any window is created, which is why it comes before
                        // FormMain is constructed.
                        Application.SetCompatibleTextRenderingDefault(false);

                        LogManage.WriteLogNow("开启LED服务程序", "开启LED服务程序");
                        Application.Run(new FormMain());
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("程序已经在运行！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // No message loop is running yet, so Main simply returns after this call.
                        Application.Exit();
                    }
                }
                catch (Exception ex)
                {
                    LogManage.WriteLogNow("Main出现应用程序未处理的异常", ex.Message + ex.StackTrace);
                }

            }
            else
            {
                try
                {
                    ServiceBase[] ServicesToRun;
                    // ServiceBase.Run blocks until the service controller stops the service.
                    ServicesToRun = new ServiceBase[] { new LedServer() };
                    ServiceBase.Run(ServicesToRun);
                }
                catch (Exception ex)
                {
                    LogManage.WriteLogNow("Main出现应用程序未处理的异常", ex.Message + ex.StackTrace);
                }
            }
        }
        /// <summary>
        /// Because of the CatchException mode set in Main, UI-thread exceptions arrive here instead
        /// of ending the message loop. The only handling done is logging the type, message and
        /// stack trace.
        /// </summary>
        private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            string str = "";

            string str1 = "出现应用程序未处理的异常：" + System.DateTime.Now.ToString() + "\r\n";
            Exception error = e.Exception;
            if (error != null)
            {
                str = string.Format(str1 + "异常类型：{0}\r\n异常消息：{1}\r\n异常信息：{2}\r\n", error.GetType().Name, error.Message, error.StackTrace);
            }
            else
            {
                str = string.Format("应用程序线程错误:{0}", e);
            }
            LogManage.WriteLogNow("出现应用程序未处理的异常", str);
        }
        private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            string str = "";
            // ExceptionObject need not be an Exception. When the cast yields null, the event
            // arguments are formatted instead.
            Exception error = e.ExceptionObject as Exception;
            string str1 = "出现应用程序未处理的异常：" + System.DateTime.Now.ToString() + "\r\n";
            if (error != null)
            {
                str = string.Format(str1 + "Application UnhandledException:{0};\n\r堆栈信息:{1}", error.Message, error.StackTrace);
            }
            else
            {
                str = string.Format("Application UnhandledError:{0}", e);
            }
            LogManage.WriteLogNow("出现应用程序未处理的异常", str);
        }
    }
}
