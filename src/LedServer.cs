/*
 * A Windows service that, once started, drives two repeating System.Timers timers. Every 10
 * seconds it creates a Task and calls its DealByThreadPool, stamping dtLed before and after the
 * call. Every 60 seconds it flushes the log entries that LogManage has queued to disk. OnStart
 * queues a start entry and then attaches both handlers. OnStop disables both timers. Exceptions
 * from the handlers are caught and queued as log entries, so they reach disk only on a later log
 * tick.
 */
using System;
using System.Configuration;
using System.ServiceProcess;
using System.Threading;
using System.Timers;
namespace LED_VALLAVIO
{
    internal class LedServer : ServiceBase
    {
        /// <summary>
        /// 上次执行时间
        /// </summary>
        private static DateTime dtLed = DateTime.Now;
        /// <summary>
        /// 2017-09-30 16:15
        /// 定时器
        /// </summary>
        public static System.Timers.Timer tJobTask = new System.Timers.Timer(10 * 1000);
        /// <summary>
        /// 2017-09-30 16:12
        /// 日志输出定时器
        /// </summary>
        public static System.Timers.Timer tJobLog = new System.Timers.Timer(60 * 1000);


        /// <summary>
        /// The task handler resets Processing to false after every tick, whether DealByThreadPool
        /// returned or threw.
        /// </summary>
        public static class LEDInterLock //LED输出同步锁
        {
            public static object objLock = new object();
            public static bool Processing = false;
        }
        /// <summary>
        /// This is read once, when the type initializes. If the "modelList" key is absent,
        /// AppSettings returns null, ToString throws, and the service type fails to initialize.
        /// </summary>
        public static string modelList = ConfigurationManager.AppSettings["modelList"].ToString();



        private System.ComponentModel.IContainer components = null;

        public LedServer()
        {
            InitializeComponent();
        }
        //计时器
        protected void InitInterJob_Task()
        {
            tJobTask.Elapsed += new ElapsedEventHandler(TheInterJob_Task);
            // With AutoReset on, Elapsed fires on a pool thread every interval. If a tick runs
            // longer than 10 seconds, the next tick can run at the same time.
            tJobTask.AutoReset = true;
            tJobTask.Enabled = true;
        }
        protected void InitInterJob_Log()
        {
            tJobLog.Elapsed += new ElapsedEventHandler(TheInterJob_Log);
            tJobLog.AutoReset = true;
            tJobLog.Enabled = true;
        }
        protected void TheInterJob_Task(object source, ElapsedEventArgs e)
        {
            try
            {
                try
                {
                    dtLed = DateTime.Now;//上次执行时间
                    var t = new Task();
                    t.DealByThreadPool();
                    LEDInterLock.Processing = false;
                }
                catch (Exception ex)
                {
                    LogManage.WriteLog("线程执行异常：" + ex);
                }
                finally
                {
                    // Because of this, dtLed ends each tick holding the finish time, even when the
                    // task threw.
                    dtLed = DateTime.Now;
                }
            }
            catch (Exception ex)
            {
                LogManage.WriteLog("线程执行异常1：" + ex);
            }
            finally
            {
                LEDInterLock.Processing = false;
            }
        }
        protected void TheInterJob_Log(object source, ElapsedEventArgs e)
        {
            try
            {
                LogManage.WriteLog();
            }
            catch (Exception ex)
            {
                // Only ex.Message is queued here, so the stack trace of a failed flush is not
                // recorded.
                LogManage.WriteLog("服务执行日志输出异常" + ex.Message);
            }
            finally
            { }
        }

        protected override void OnStart(string[] args)
        {
            LogManage.WriteLog("服务启动");
            //服务启动后才开始计时
            InitInterJob_Task();
            // The start entry is queued before the log timer exists, so it first reaches disk at
            // the first log tick, 60 seconds after start.
            InitInterJob_Log();
        }

        protected override void OnStop()
        {
            LogManage.WriteLog("服务停止");
            tJobTask.Enabled = false;
            tJobLog.Enabled = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            ServiceName = "LedServer";
        }
    }//end class
}
