/*
 * Registers one ServiceDemo instance with the service control manager through ServiceBase.Run,
 * which blocks until the service stops.
 */
using System.ServiceProcess;

namespace WindowsServiceDemo
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        static void Main()
        {
            ServiceBase[] ServicesToRun;
            ServicesToRun = new ServiceBase[] 
			{ 
				new ServiceDemo() 
			};
            ServiceBase.Run(ServicesToRun);
        }
    }
}
