// Stand-in for the Windows service control manager's ServiceController, which Mono leaves
// unimplemented off Windows. Only the members ServiceDemo uses; GetDevices lists this
// machine's kernel modules (the folders under /sys/module) as its device drivers.
using System.IO;
using System.Linq;

namespace System.ServiceProcess
{
    public class ServiceController
    {
        public string ServiceName { get; set; }
        public string DisplayName { get; set; }
        public ServiceType ServiceType { get; set; }

        public static ServiceController[] GetDevices()
        {
            // DisplayName is the folder name here; .NET gives the registered display name.
            return Directory.GetDirectories("/sys/module")
                .Select(path => new ServiceController
                {
                    ServiceName = Path.GetFileName(path),
                    DisplayName = Path.GetFileName(path),
                    ServiceType = ServiceType.KernelDriver
                })
                .ToArray();
        }
    }
}
