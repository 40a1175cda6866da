/*
 * Hosts an echo service over net.tcp through EchoHost, which plugs into NWindowsService's start-up
 * steps. The service is driven with raw channels from NWcfClientUtils, with the EchoClient and
 * UnconfiguredClient wrappers, and with the SynchCall and AsyncCall extensions on
 * ICommunicationObject. Each test instance owns one EchoHost; tests start it as needed, and
 * Dispose stops it, so Stop also runs on a host that was already stopped or never started. Service
 * and clients find their addresses through app-settings keys, and the tests expect
 * EchoConnectionAddr to hold the same net.tcp address as the Address constant.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.ServiceModel;
using System.Threading;
using Dorlevel.Framework.Diagnostics.Tracing;
using Dorlevel.Framework.Service;
using Dorlevel.Framework.Service.Client;
using Dorlevel.Framework.Settings;
using Xunit;

namespace Dorlevel.Tests
{
    /// <summary>
    /// Echo returns its argument with a prefix; Fail throws, so tests can see how service errors
    /// reach the client.
    /// </summary>
    [ServiceContract]
    public interface IEcho
    {
        [OperationContract]
        string Echo(string text);

        [OperationContract]
        void Fail(string message);
    }

    public class EchoService : IEcho
    {
        public string Echo(string text)
        {
            return "yankı: " + text;
        }

        public void Fail(string message)
        {
            // The client sees this exception's message as the fault message, or inside an
            // ExceptionDetail when details are enabled.
            throw new InvalidOperationException(message);
        }
    }

    /// <summary>
    /// A host that a test can put in the faulted state.
    /// </summary>
    public class FaultableHost : ServiceHost
    {
        public FaultableHost() : base(typeof(EchoService)) { }

        /// <summary>
        /// Fault is protected on CommunicationObject; this method exposes it, so a test can put a
        /// running host into the Faulted state.
        /// </summary>
        public void MakeFaulted() { Fault(); }
    }

    /// <summary>
    /// A service of the framework's kind, hosted on the "EchoConnectionAddr" address.
    /// </summary>
    public class EchoHost : NWindowsService
    {
        /// <summary>
        /// Read when behaviours are added, so it must be set before Start.
        /// </summary>
        public bool IncludeExceptionDetails;
        /// <summary>
        /// Records the framework's steps in call order: host creation with its address, then start,
        /// then stop.
        /// </summary>
        public List<string> Calls = new List<string>();
        /// <summary>
        /// Kept so that a test can fault the host the framework created.
        /// </summary>
        public FaultableHost ServiceHost;

        /// <summary>
        /// Start and Stop expose the protected OnStart and OnStop, so tests run the service in
        /// process.
        /// </summary>
        public void Start()
        {
            OnStart(new string[0]);
        }

        public new void Stop()
        {
            OnStop();
        }

        protected override string GetServiceName() { return "Echo Host Instance"; }

        protected override string GetEndpointAddress()
        {
            return NWcfServiceUtils.GetEndpointAddress("EchoConnectionAddr");
        }

        protected override ServiceHost InitializeServiceHost(string address)
        {
            Calls.Add("host " + address);
            // The new host is returned to the framework and also kept in ServiceHost.
            return ServiceHost = new FaultableHost();
        }

        protected override void InitializeEndpoints(ServiceHost Host, string address)
        {
            Host.AddServiceEndpoint(typeof(IEcho), NWcfServiceUtils.InitNetTCPBinding(), address);
        }

        protected override void InitializeBehaviours(ServiceHost Host)
        {
            // With IncludeExceptionDetails set, the client receives
            // FaultException<ExceptionDetail>; without it, a plain FaultException.
            Host.Description.Behaviors.Add(new NServiceErrorBehaviour { IncludeExceptionDetails = IncludeExceptionDetails });
        }

        protected override void StartService() { Calls.Add("start"); }

        protected override void StopService() { Calls.Add("stop"); }
    }

    public class EchoClient : NWcfClientConnectBase<IEcho, EchoClient>
    {
        /// <summary>
        /// A short call timeout: on Mono a call over a connection that the service dropped waits
        /// for it.
        /// </summary>
        protected override IEcho CreateChannel(string addr, TimeSpan? operationTimeout)
        {
            // The timeout argument is ignored, and three seconds is used for every channel.
            return base.CreateChannel(addr, TimeSpan.FromSeconds(3));
        }

        /// <summary>
        /// The app-settings key read for the address when Connect or Call is given none.
        /// </summary>
        protected override string GetClientConnAddrKey() { return "EchoClientAddr"; }
        /// <summary>
        /// Traced as an error when no address can be found, as the UnconfiguredClient test shows.
        /// </summary>
        protected override string Msg_EndPointNotFoundException() { return "Yankı servisinin adresi yok"; }
        protected override string Msg_ServiceClosing() { return "kapanıyor"; }
        protected override string Msg_ServiceClosed() { return "kapandı"; }
        protected override string Msg_ServiceFaulted() { return "hatalı"; }
    }

    public class UnconfiguredClient : NWcfClientConnectBase<IEcho, UnconfiguredClient>
    {
        /// <summary>
        /// A key that no app setting defines, used to check the client's behaviour when it has no
        /// address.
        /// </summary>
        protected override string GetClientConnAddrKey() { return "YokAddr"; }
        protected override string Msg_EndPointNotFoundException() { return "'YokAddr' adresi bulunamadı"; }
        protected override string Msg_ServiceClosing() { return "kapanıyor"; }
        protected override string Msg_ServiceClosed() { return "kapandı"; }
        protected override string Msg_ServiceFaulted() { return "hatalı"; }
    }

    public class WcfTests : IDisposable
    {
        /// <summary>
        /// Port 47813 on localhost; the EchoConnectionAddr app setting holds the same address.
        /// </summary>
        private const string Address = "net.tcp://localhost:47813/Echo";
        private readonly EchoHost _host = new EchoHost();

        public void Dispose()
        {
            _host.Stop();
        }

        [Fact]
        public void ServiceOpensOnItsConfiguredAddressAndClosesOnStop()
        {
            _host.Start();
            // A raw channel from NWcfClientUtils; CloseConnection then leaves it in the Closed
            // state.
            var channel = NWcfClientUtils.GetChannel<IEcho>(Address);

            Assert.Equal("yankı: merhaba", channel.Echo("merhaba"));
            NWcfServiceUtils.CloseConnection((ICommunicationObject)channel);
            Assert.Equal(CommunicationState.Closed, ((ICommunicationObject)channel).State);

            _host.Stop();
            // Confirms the framework calls InitializeServiceHost with the configured address, then
            // StartService, then StopService.
            Assert.Equal(new[] { "host " + Address, "start", "stop" }, _host.Calls);
            // Mono connects when the channel is made and throws a SocketException; .NET throws on the call.
            Assert.ThrowsAny<Exception>(() => NWcfClientUtils.GetChannel<IEcho>(Address).Echo("yok"));

            // A host that has faulted is aborted, and the service still stops.
            _host.Start();
            // Faulting the running host before Stop exercises the faulted path, where StopService
            // must still run.
            _host.ServiceHost.MakeFaulted();
            _host.Stop();
            Assert.Equal("stop", _host.Calls[_host.Calls.Count - 1]);
        }

        [Fact]
        public void EndpointAddressesComeFromAppSettings()
        {
            Assert.Equal(Address, NWcfServiceUtils.GetEndpointAddress("EchoConnectionAddr"));
            // With no key argument, the default key gives the SsoService address on port 47811; an
            // undefined key raises a plain Exception with exactly this message.
            Assert.Equal("net.tcp://localhost:47811/SsoService", NWcfServiceUtils.GetEndpointAddress());
            Assert.Equal("Connection address not found. Error reading connection address",
                Assert.Throws<Exception>(() => NWcfServiceUtils.GetEndpointAddress("YokAddr")).Message);

            // The second argument turns port sharing off; the maximum received message size is
            // int.MaxValue.
            var binding = NWcfServiceUtils.InitNetTCPBinding(SecurityMode.Transport, false);
            Assert.Equal(SecurityMode.Transport, binding.Security.Mode);
            Assert.False(binding.PortSharingEnabled);
            Assert.Equal(int.MaxValue, binding.MaxReceivedMessageSize);
        }

        [Fact]
        public void CloseConnectionEndsAChannelInAnyState()
        {
            _host.Start();
            var channel = (ICommunicationObject)NWcfClientUtils.GetChannel<IEcho>(Address);

            // The channel has not made a call; CloseConnection still ends in Closed, and a null
            // argument is accepted without throwing.
            NWcfServiceUtils.CloseConnection(channel);
            NWcfServiceUtils.CloseConnection(null);

            Assert.Equal(CommunicationState.Closed, channel.State);
        }

        [Fact]
        public void ServiceErrorsReachTheClientAsFaults()
        {
            _host.Start();

            // Without details, the fault is a plain FaultException carrying the service
            // exception's message.
            var fault = Assert.Throws<FaultException>(() => NWcfClientUtils.GetChannel<IEcho>(Address).Fail("bozuk"));
            Assert.Equal("bozuk", fault.Message);
            _host.Stop();

            _host.IncludeExceptionDetails = true;
            _host.Start();
            // With details on, the detail carries the service exception's full type name and its
            // message.
            var detailed = Assert.Throws<FaultException<ExceptionDetail>>(() => NWcfClientUtils.GetChannel<IEcho>(Address).Fail("ayrıntılı"));
            Assert.Equal(typeof(InvalidOperationException).FullName, detailed.Detail.Type);
            Assert.Equal("ayrıntılı", detailed.Detail.Message);
        }

        [Fact]
        public void ClientConnectsCallsAndDisconnects()
        {
            _host.Start();
            using (var client = new EchoClient())
            {
                string answer = null;
                // After Connect with an address, the client is ready and reports that address.
                client.Connect(Address);
                Assert.True(client.IsReady());
                Assert.Equal(Address, client.EndPointAddress());

                // Call hands the proxy to the first delegate; the error delegate fails the test if
                // any error arrives.
                client.Call(proxy => answer = proxy.Echo("bir"), error => Assert.Fail(error.Message));
                Assert.Equal("yankı: bir", answer);

                client.Disconnect();
                Assert.False(client.IsReady());

                // With no address given, the client reads it from its configuration key.
                client.Call(proxy => answer = proxy.Echo("iki"), error => Assert.Fail(error.Message));
                Assert.Equal("yankı: iki", answer);
                // The address read from the configuration key equals the one connected to before.
                Assert.Equal(Address, client.EndPointAddress());
            }
        }

        [Fact]
        public void ClientAsyncCall()
        {
            _host.Start();
            using (var client = new EchoClient())
            using (var done = new ManualResetEvent(false))
            {
                string answer = null;
                // Connect without an argument reads the configuration key.
                client.Connect();
                // Calls made after earlier ones were aborted still run.
                NWcfClientUtils.AbortAsyncCalls(() => { }, error => { });

                // All three delegates set the event, so the wait ends whichever one runs; only the
                // answer shows that the call itself succeeded.
                client.AsyncCall(proxy => { answer = proxy.Echo("zaman uyumsuz"); done.Set(); }, error => done.Set(), () => done.Set());

                Assert.True(done.WaitOne(TimeSpan.FromSeconds(30)));
                Assert.Equal("yankı: zaman uyumsuz", answer);
            }
        }

        [Fact]
        public void ClientHandsErrorsToTheErrorDelegateAndDisconnects()
        {
            _host.Start();
            using (var client = new EchoClient())
            {
                var errors = new List<Exception>();

                // The service's exception arrives once in the error delegate as a FaultException,
                // and the client is left not ready.
                client.Call(proxy => proxy.Fail("istenen hata"), errors.Add);

                Assert.Equal("istenen hata", Assert.IsType<FaultException>(Assert.Single(errors)).Message);
                Assert.False(client.IsReady());
            }
        }

        [Fact]
        public void ClientReconnectsAfterTheServiceRestarts()
        {
            _host.Start();
            using (var client = new EchoClient())
            {
                var errors = new List<Exception>();
                string answer = null;
                // The first call opens the connection that the restart then drops.
                client.Call(proxy => answer = proxy.Echo("önce"), errors.Add);

                _host.Stop();
                _host.Start();
                // .NET sees the dropped connection, reports it and reconnects within the call;
                // on Mono the call times out, the client disconnects and the next call reconnects.
                for (var i = 0; i < 2 && answer != "yankı: sonra"; i++)
                    client.Call(proxy => answer = proxy.Echo("sonra"), errors.Add);

                // Any errors reported along the way are CommunicationException, and the client
                // ends up ready again.
                Assert.Equal("yankı: sonra", answer);
                Assert.All(errors, e => Assert.IsAssignableFrom<CommunicationException>(e));
                Assert.True(client.IsReady());
            }
        }

        [Fact]
        public void ClientWithoutAnAddressTracesItsMessage()
        {
            var console = Console.Out;
            var trace = new StringWriter();
            Console.SetOut(trace);
            // Console tracing at the default level lets the client's error message be read back;
            // the finally block restores null settings and the real console.
            NTraceBase<NTraceMsgPack, NTrace>.TraceSettings = new NTraceSettings { EnableConsoleLog = true };
            NTrace.Instance().Configure();
            try
            {
                using (var client = new UnconfiguredClient())
                {
                    var called = false;
                    // Neither delegate runs: the missing address is traced as an error rather than
                    // passed to the error delegate.
                    client.Call(proxy => called = true, error => called = true);

                    Assert.False(called);
                    Assert.False(client.IsReady());
                    Assert.Contains("[Error] - 'YokAddr' adresi bulunamadı", trace.ToString());
                }
            }
            finally
            {
                NTraceBase<NTraceMsgPack, NTrace>.TraceSettings = null;
                NTrace.Instance().Configure();
                Console.SetOut(console);
            }
        }

        [Fact]
        public void SynchCallRetriesWhileTheEndpointCannotBeReached()
        {
            _host.Start();
            var messages = new List<string>();
            var errors = new List<Exception>();

            // The action throws EndpointNotFoundException on every attempt. With maxRetryCount 1
            // there are two attempts, and both errors reach the error delegate. The message
            // delegate gets a retry notice and then the give-up notice, and the call returns
            // false.
            var succeeded = ((ICommunicationObject)NWcfClientUtils.GetChannel<IEcho>(Address))
                .SynchCall<IEcho>(proxy => { throw new EndpointNotFoundException("ulaşılamadı"); }, messages.Add, errors.Add, false, maxRetryCount: 1);

            Assert.False(succeeded);
            Assert.Equal(2, errors.Count);
            Assert.Equal(new[] { "1 sn. içerisinde tekrar deneniyor...", "Maksimum tekrar deneme sayısı aşıldı. İşlem iptal ediliyor." }, messages);
        }

        [Fact]
        public void SynchCallSucceedsOnARetry()
        {
            _host.Start();
            var attempts = 0;
            string answer = null;

            // The ServerTooBusyException on the first attempt is retried, and the second attempt
            // succeeds, so the call returns true.
            var succeeded = ((ICommunicationObject)NWcfClientUtils.GetChannel<IEcho>(Address)).SynchCall<IEcho>(proxy =>
            {
                if (attempts++ == 0) throw new ServerTooBusyException("meşgul");
                answer = proxy.Echo("ikinci");
            }, message => { }, error => { }, false, maxRetryCount: 2);

            Assert.True(succeeded);
            Assert.Equal("yankı: ikinci", answer);
        }

        [Fact]
        public void SynchCallDoesNotRetryOtherErrors()
        {
            _host.Start();
            var errors = new List<Exception>();

            // A FaultException from the service is reported once and not retried. A
            // TimeoutException also ends its call with false but adds nothing to the error list,
            // so the single error is the fault.
            var succeeded = ((ICommunicationObject)NWcfClientUtils.GetChannel<IEcho>(Address))
                .SynchCall<IEcho>(proxy => proxy.Fail("tek sefer"), message => { }, errors.Add, false, maxRetryCount: 3);
            var timedOut = ((ICommunicationObject)NWcfClientUtils.GetChannel<IEcho>(Address))
                .SynchCall<IEcho>(proxy => { throw new TimeoutException(); }, message => { }, errors.Add, false, maxRetryCount: 3);

            Assert.False(succeeded);
            Assert.False(timedOut);
            Assert.IsType<FaultException>(Assert.Single(errors));
        }

        [Fact]
        public void AsyncCallReportsAFailedCall()
        {
            _host.Start();
            using (var failed = new ManualResetEvent(false))
            {
                var errors = new List<Exception>();

                ((ICommunicationObject)NWcfClientUtils.GetChannel<IEcho>(Address))
                    .AsyncCall<IEcho>(proxy => proxy.Fail("zaman uyumsuz hata"), message => { }, errors.Add, () => failed.Set(), false);

                Assert.True(failed.WaitOne(TimeSpan.FromSeconds(30)));
                Assert.Equal("zaman uyumsuz hata", Assert.Single(errors).Message);
            }
        }
    }
}
