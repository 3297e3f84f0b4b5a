// Stand-in for System.ServiceProcess.ServiceController (compiled into the program on non-Windows builds only):
// Windows' service control manager, which Mono cannot reach (its Status throws NotImplementedException).
// A service's state is the text of the file named after the service in the folder named by the environment
// variable SERVICE_STATES, e.g. Stopped. With no such file the service is unknown, as on Windows.
using System.IO;
using System.Threading;

namespace System.ServiceProcess
{
    public class ServiceController : IDisposable
    {
        private readonly string serviceName;
        private readonly string machineName;

        public ServiceController(string name, string machineName)
        {
            this.serviceName = name;
            this.machineName = machineName;
        }

        public ServiceControllerStatus Status
        {
            get { return (ServiceControllerStatus)Enum.Parse(typeof(ServiceControllerStatus), File.ReadAllText(StateFile()).Trim()); }
        }

        public void Start()
        {
            File.WriteAllText(StateFile(), "Running");
        }

        public void Stop()
        {
            File.WriteAllText(StateFile(), "Stopped");
        }

        public void WaitForStatus(ServiceControllerStatus desiredStatus)
        {
            while (Status != desiredStatus)
            {
                Thread.Sleep(100);
            }
        }

        public void Dispose()
        {
        }

        private string StateFile()
        {
            string folder = Environment.GetEnvironmentVariable("SERVICE_STATES");
            if (folder == null || !File.Exists(Path.Combine(folder, serviceName)))
            {
                throw new InvalidOperationException("Service " + serviceName + " was not found on computer '" + machineName + "'.");
            }
            return Path.Combine(folder, serviceName);
        }
    }
}
