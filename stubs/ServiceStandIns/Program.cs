/*
 * Stand-ins for two outside programs that cannot be had here: the SSO service and the licence
 * server. They are hosted on loopback through the framework's own NWindowsService, as a service
 * program of this framework is: "/console" runs them in the console until Enter, otherwise they
 * run as Windows services. Each listens on its own net.tcp address from App.config.
 */
using System;
using System.Runtime.InteropServices;
using System.ServiceModel;
using System.ServiceProcess;
using Dorlevel.Framework.Diagnostics.Tracing;
using Dorlevel.Framework.Service;
using Dorlevel.Framework.Settings;

[assembly: Guid("5d0c3f0e-9a57-4c1e-9e43-7b2f1c6a8d21")]

namespace Dorlevel.ServiceStandIns
{
    /// <summary>
    /// A stand-in service that can also run in the console: it hosts TService for TContract on
    /// its configured address, with the framework's error behaviour.
    /// </summary>
    public abstract class StandInService<TContract, TService> : NWindowsService
    {
        public void StartInConsole()
        {
            OnStart(new string[0]);
        }

        public void StopInConsole()
        {
            OnStop();
        }

        protected override ServiceHost InitializeServiceHost(string address)
        {
            return new ServiceHost(typeof(TService));
        }

        protected override void InitializeEndpoints(ServiceHost Host, string address)
        {
            Host.AddServiceEndpoint(typeof(TContract), NWcfServiceUtils.InitNetTCPBinding(), address);
        }

        protected override void InitializeBehaviours(ServiceHost Host)
        {
            Host.Description.Behaviors.Add(new NServiceErrorBehaviour());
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
            var sso = new SsoServiceHost();
            var license = new LicenseServerHost();

            NWindowsService.InitializeForSingleInstance(args,
                () => new NTraceSettings { TraceLevel = NTraceLevel.Info, EnableConsoleLog = true },
                () =>
                {
                    sso.StartInConsole();
                    license.StartInConsole();
                    Console.WriteLine("Press Enter to stop.");
                    Console.ReadLine();
                    sso.StopInConsole();
                    license.StopInConsole();
                },
                () => ServiceBase.Run(new ServiceBase[] { sso, license }));
        }
    }
}
