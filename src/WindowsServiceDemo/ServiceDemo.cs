/*
 * Runs as a Windows service that appends a log entry to a fixed file on each start and stop. On
 * start it writes a greeting from Say.SayHello, the ConnectionString app setting read through
 * GetConfigNode, the start time, and the name, type and display name of each device-driver
 * service. On stop it writes the stop time. If the log file cannot be opened, either callback
 * returns without writing. Each callback opens and closes the file itself, so no writer is shared
 * between them.
 */
using System;
using System.ComponentModel;
using System.ServiceProcess;
using System.IO;
using System.Configuration;
using ServiceLib;

namespace WindowsServiceDemo
{
    public class ServiceDemo : ServiceBase
    {
        private ServiceController serviceDemoController;
        private System.ComponentModel.IContainer components = null;

        public ServiceDemo()
        {
            InitializeComponent();
        }
        protected override void OnStart(string[] args)
        {
            StreamWriter sw = null;//写入启动信息
            try
            {
                //用AppendText的方式创建一个StreamWriter
                sw = File.AppendText(@"C:\srvLog.txt");
            }
            catch
            {
                // Returning here skips all logging, so a failure to open the log path does not
                // fail the service start.
                return;
            }
            sw.WriteLine(Say.SayHello());
            sw.WriteLine(GetConfigNode("ConnectionString"));
            sw.WriteLine("本次启动时间:" + DateTime.Now.ToString());
            //获取设备驱动服务
            foreach (ServiceController device in ServiceController.GetDevices())
            {
                sw.WriteLine("名称:" + device.ServiceName);
                sw.WriteLine("类型:" + device.ServiceType);
                sw.WriteLine("绑定名" + device.DisplayName);
            }
            sw.Close();
        }
        protected override void OnStop()
        {
            StreamWriter sw = null;
            try
            {
                sw = File.AppendText(@"C:\srvLog.txt");
            }
            catch
            {
                return;
            }
            sw.WriteLine(" 本次结束时间：" + DateTime.Now.ToString());
            sw.Close();
        }
        public static string GetConfigNode(string Node)
        {
            // Yields null when the key is absent from appSettings, and WriteLine then writes that
            // as an empty line.
            return ConfigurationManager.AppSettings[Node];
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 释放所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.serviceDemoController = new System.ServiceProcess.ServiceController();
            // 
            // serviceDemoController
            // 
            this.serviceDemoController.ServiceName = "ServiceDemo";
            // 
            // ServiceDemo
            // 
            this.ServiceName = "ServiceDemo";
        }

        #endregion
    }
}
