// Stand-in for the Windows Service Control Manager, built in place of System.ServiceProcess
// off Windows, where Mono's ServiceController throws NotImplementedException.
// The services come from the text file that the SERVICES_FILE environment variable names, one a
// line: service name, display name, Running or Stopped, and optionally disabled, nostop or stuck,
// separated by commas. The file is read once; Start and Stop change the state for the process.
// A stuck service takes Start and Stop but stays as it is, as one that stops at once after
// starting or hangs stopping.
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace System.ServiceProcess
{
    public enum ServiceControllerStatus
    {
        Stopped = 1,
        Running = 4
    }

    public class ServiceController
    {
        static ServiceController[] services;
        bool disabled;
        bool nostop;
        bool stuck;

        public string ServiceName { get; private set; }
        public string DisplayName { get; private set; }
        public ServiceControllerStatus Status { get; private set; }

        public static ServiceController[] GetServices()
        {
            if (services == null)
            {
                List<ServiceController> list = new List<ServiceController>();
                foreach (string line in File.ReadAllLines(Environment.GetEnvironmentVariable("SERVICES_FILE")))
                {
                    string[] fields = line.Split(',');
                    if (fields.Length < 3)
                    {
                        continue;
                    }
                    ServiceController ctrl = new ServiceController();
                    ctrl.ServiceName = fields[0].Trim();
                    ctrl.DisplayName = fields[1].Trim();
                    ctrl.Status = (ServiceControllerStatus)Enum.Parse(typeof(ServiceControllerStatus), fields[2].Trim());
                    string flag = fields.Length > 3 ? fields[3].Trim() : "";
                    ctrl.disabled = flag == "disabled";
                    ctrl.nostop = flag == "nostop";
                    ctrl.stuck = flag == "stuck";
                    list.Add(ctrl);
                }
                services = list.ToArray();
            }
            return services;
        }

        public void Start()
        {
            if (disabled)
            {
                throw new InvalidOperationException("Cannot start service " + ServiceName + ": it is disabled.");
            }
            if (Status == ServiceControllerStatus.Running)
            {
                throw new InvalidOperationException("Service " + ServiceName + " is already running.");
            }
            if (!stuck)
            {
                Status = ServiceControllerStatus.Running;
            }
        }

        public void Stop()
        {
            if (nostop)
            {
                throw new InvalidOperationException("Cannot stop service " + ServiceName + ": it does not accept stop.");
            }
            if (!stuck)
            {
                Status = ServiceControllerStatus.Stopped;
            }
        }

        public void WaitForStatus(ServiceControllerStatus desiredStatus, TimeSpan timeout)
        {
            DateTime end = DateTime.Now + timeout;
            while (Status != desiredStatus)
            {
                if (DateTime.Now >= end)
                {
                    throw new TimeoutException("Service " + ServiceName + " did not reach " + desiredStatus + " in time.");
                }
                Thread.Sleep(250);
            }
        }
    }
}
