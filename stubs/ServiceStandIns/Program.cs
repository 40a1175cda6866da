/*
 * Stand-ins for two outside programs that cannot be had here: the SSO service and the licence
 * server. They are hosted on loopback through the framework's own NWindowsService, as a service
 * program of this framework is: "/console" runs them in the console until Enter, otherwise they
 * run as Windows services. Each listens on its own net.tcp address from App.config.
 */
using System;
using System.Runtime.InteropServices;
using System.ServiceProcess;
using Dorlevel.Framework.Diagnostics.Tracing;
using Dorlevel.Framework.Service;
using Dorlevel.Framework.Settings;

[assembly: Guid("5d0c3f0e-9a57-4c1e-9e43-7b2f1c6a8d21")]

namespace Dorlevel.ServiceStandIns
{
    /// <summary>
    /// A stand-in service that can also run in the console.
    /// </summary>
    public abstract class StandInService : NWindowsService
    {
        public void StartInConsole()
        {
            OnStart(new string[0]);
        }

        public void StopInConsole()
        {
            OnStop();
        }

        protected override void StartService()
        {
            NTrace.Instance().Info(ServiceName + " started.");
        }

        protected override void StopService()
        {
            NTrace.Instance().Info(ServiceName + " stopped.");
        }
    }

    public static class Program
    {
        public static void Main(string[] args)
        {
            var services = new StandInService[] { new SsoServiceHost(), new LicenseServerHost() };

            NWindowsService.InitializeForSingleInstance(args,
                () => new NTraceSettings { TraceLevel = NTraceLevel.Info, EnableConsoleLog = true },
                () =>
                {
                    foreach (var service in services)
                        service.StartInConsole();
                    Console.WriteLine("Press Enter to stop.");
                    Console.ReadLine();
                    foreach (var service in services)
                        service.StopInConsole();
                },
                () => ServiceBase.Run(services));
        }
    }
}
