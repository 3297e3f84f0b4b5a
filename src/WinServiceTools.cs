/*
 * Starts, stops or restarts a Windows service on a given machine through ServiceController, and
 * reports the service's current status as text. Both methods catch every exception, so a failure
 * never reaches the caller as an exception.
 */
using System;
using System.ServiceProcess;

namespace SQLServerInstanceFinder
{
    class WinServiceTools
    {
        /// <summary>
        /// action chooses the operation: FormActions.Start starts the service, 2 stops it, and 3
        /// stops it and then starts it; any other value does nothing. Each WaitForStatus call has
        /// no timeout, so this method blocks until the service reaches that state.
        /// </summary>
        public static void handleService(int action, string serviceName, string machineName)
        {
            try
            {
                ServiceController myService = new ServiceController(serviceName, machineName);
                if (action == FormActions.Start)
                {
                    if (!myService.Status.ToString().ToUpper().Equals("RUNNING"))
                    {
                        myService.Start();
                        myService.WaitForStatus(ServiceControllerStatus.Running);
                    }
                }

                if (action == 2)
                {
                    if (!myService.Status.Equals(ServiceControllerStatus.Stopped))
                    {
                        myService.Stop();
                        myService.WaitForStatus(ServiceControllerStatus.Stopped);
                    }
                }

                if (action == 3)
                {
                    if (!myService.Status.Equals(ServiceControllerStatus.Stopped))
                    {
                        myService.Stop();
                        myService.WaitForStatus(ServiceControllerStatus.Stopped);
                    }
                    myService.Start();
                    myService.WaitForStatus(ServiceControllerStatus.Running);
                }
            }
            catch (Exception ex)
            {
                
            }

        }

        /// <summary>
        /// Returns the status enum name, such as Running or Stopped, or on failure the exception
        /// message, so callers cannot tell the two apart by type.
        /// </summary>
        public static string getServiceStatus(string serviceName, string machineName)
        {
            try
            {
                using (ServiceController myService = new ServiceController(serviceName, machineName))
                {
                    return myService.Status.ToString();
                }
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }
    }
}
