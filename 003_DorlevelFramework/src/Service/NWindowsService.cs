namespace Dorlevel.Framework.Service
{
    using Dorlevel.Framework.Diagnostics.Tracing;
    using Dorlevel.Framework.Types;
    using System;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Threading;
    using System.ServiceModel;
    using System.ServiceProcess;
    using Dorlevel.Framework.Settings;
    using System.IO;
    using Dorlevel.Framework.Utils.Extensions;

    /// <summary>
    /// Uygulamanızın Windows Service olarak ço
    /// İlk olarak NWindowsService sınıfından
    /// ServiceName i default olarak her zaman  "{0} Host Instance" formatında olsun. boşluğa dikkat
    /// atılır. Sonrasında ise çalışma tipine göre Service ya da Console Uygulaması olmak üzere çalıştırılır.
    /// </summary>
    public abstract class NWindowsService : ServiceBase
    {
        public delegate void ExecModeHandler();

        public delegate NTraceSettings GetTraceSettingsHandler();

        private ServiceHost Host = null;

        /// <summary>
        /// Class constructor
        /// </summary>
        public NWindowsService()
        {
            // Trace file setting
            NTraceBase<NTraceMsgPack, NTrace>.RootPath = AppDomain.CurrentDomain.BaseDirectory;
            this.ServiceName = this.GetServiceName();
            this.CanStop = true;
            this.CanShutdown = true;
            this.CanPauseAndContinue = false;
            this.CanHandlePowerEvent = false;
            this.CanHandleSessionChangeEvent = false;
            this.EventLog.Log = "Application";
        }

        /// <summary>
        /// Uygulamanin Single-Instance olarak açılmasına yarar. Aynı proses farklı makinalarda
        /// unüversal olarak kapsamı kapatabilmek için Global ile engelleme yapmak gerekli.
        /// Cunku biz bir WCF makina uzerinden Buryal yapıyoruz. Apki isimleride aynı ve mutex
        /// bambaşka makinadan bakıldıgından dolayı hatalı engelleme yapılıyor.
        /// </summary>
        public static void InitializeForSingleInstance(string[] args, GetTraceSettingsHandler tsHnd, ExecModeHandler cmHnd, ExecModeHandler smHnd)
        {
            Assembly assembly = Assembly.GetCallingAssembly();
            string guid = ((GuidAttribute)assembly.GetCustomAttributes(typeof(GuidAttribute), true)[0]).Value;
            string title = ((AssemblyTitleAttribute)assembly.GetCustomAttributes(typeof(AssemblyTitleAttribute), true)[0]).Title;

            using (Mutex mutex = new Mutex(false, @"Global\" + guid))
            {
                NTraceBase<NTraceMsgPack, NTrace>.RootPath = Path.GetDirectoryName(new Uri(assembly.CodeBase).LocalPath);
                NTraceBase<NTraceMsgPack, NTrace>.TraceSettings = tsHnd();

                if (!mutex.WaitOne(0, false))
                {
                    NTrace.Instance().Info(string.Format("'{0}' nolu '{1}' uygulamasının bir örneği zaten çalışıyor.", guid, title));
                    return;
                }

                //ConsoleMode 
                if (args.Any(a => a.Equals("/console", StringComparison.InvariantCultureIgnoreCase)))
                {
                    cmHnd();
                }
                else
                {
                    smHnd();
                }
            }
        }

        /// <summary>
        /// Windows Service i için host olusturan fonksiyon. Hangi type, hangi contrat, binding bilgileri verilerek Host olusturulmalı
        /// </summary>
        protected abstract ServiceHost InitializeServiceHost(string address);
        /// <summary>
        /// Windows Serivce icin gerekli endpoint in tanimlanacagi fonksiyon.
        /// hangi contract, hangi binding, hangi adres ve hangi behaviour lar uygulanmali gibi seylerin tanimlanadigi fonksiyon.
        /// </summary>
        protected abstract void InitializeEndpoints(ServiceHost Host, string address);
        /// <summary>
        /// Windows Service Host lar icin gerekli olan ServiceHost eventlarina modifikasyon yapamamizi saglayan behavioru belirledigimiz fonksiyon
        /// Host.Description.Behaviors.Add(logBehavior);
        /// </summary>
        protected abstract void InitializeBehaviours(ServiceHost Host);

        /// <summary>
        /// Windows Service'in icinde yer alan WCF Host un
        /// Elemanların ServiceEvent larindan alınan bildirimleri log dosyası kaydeden fonksiyon.
        /// </summary>

        private void host_Closed(object sender, EventArgs e)
        {
            NTrace.Instance().Info("Host closed.");
        }

        private void host_Closing(object sender, EventArgs e)
        {
            NTrace.Instance().Info("Closing host.");
        }

        private void host_Opened(object sender, EventArgs e)
        {
            NTrace.Instance().Info("Host opened, waiting for connections.");
        }

        private void host_Opening(object sender, EventArgs e)
        {
            NTrace.Instance().Info("Opening host.");
        }

        /// <summary>
        /// WCF Host durdurmak için Close fonksiyonunu çağırışı
        /// </summary>
        protected void Internal_Stop()
        {
            if (Host.Assigned())
                NWcfServiceUtils.CloseConnection(Host);
            this.StopService();
        }

        /// <summary>
        /// Servisin çalışacağı adresi döndürür.
        /// </summary>
        protected virtual string GetEndpointAddress()
        {
            return NWcfServiceUtils.GetEndpointAddress();
        }

        protected virtual void DALConfigure()
        {
        }

        /// <summary>
        /// Localdeki InitializeServiceHostu cağıran fonksiyon.
        /// </summary>
        private void InitializeService()
        {
            DALConfigure();

            // Çalışılacak adres bilgisini config dosyasından yada appsettingden aldığımız fonksiyon
            string address = GetEndpointAddress();
            NTrace.Instance().Verbose(string.Format("Address information obtained : {0}", address));

            //oluşturduğumuz host u çalıştırdığımız fonksiyon
            //Bu fonksiyon bize obje olarak bir Host döndürüyor,
            NTrace.Instance().Verbose("Initializing host");
            Host = this.InitializeServiceHost(address);
            Host.Opening += new EventHandler(host_Opening);
            Host.Opened += new EventHandler(host_Opened);
            Host.Closing += new EventHandler(host_Closing);
            Host.Closed += new EventHandler(host_Closed);
            NTrace.Instance().Info("Service host initialized.");

            // Kullanılabilecek metodu belirlediğimiz fonksiyon
            NTrace.Instance().Verbose(string.Format("Initializing endpoint @{0}", address));
            this.InitializeEndpoints(Host, address);
            NTrace.Instance().Info("Endpoints initialized.");

            //initlağımız Host a behaiour lar ekleyebiliyoruzfonksiyon
            this.InitializeBehaviours(Host);
            NTrace.Instance().Info("Behaviours set.");
        }

        #region Derived Methods
        protected sealed override void OnShutdown()
        {
            this.Internal_Stop();
        }

        /// <summary>
        /// Windows servisiniz çalıştığında otomatik olarak çağırılan fonksiyon. WCF Host u çağırarak baş-lattığımız fonksioyn. Burada kullanıcının haberi olmadan mevcut 
        /// serviste başka nesneler oluşturmak başlatmak söz konusu ise abstract olarak bunları kullanıyoruz.
        /// </summary>
        protected sealed override void OnStart(string[] args)
        {
            try
            {
                this.InitializeService();
                NTrace.Instance().Verbose("Starting service");
                this.StartService();
                this.Host.Open();
            }
            catch (Exception ex)
            {
                NTrace.Instance().Error("Error starting service", ex);
                throw;
            }
        }

        /// <summary>
        /// Windows servisinin içerisinde tanımladığımız WCF Host u durdurmak için gerekli abstract olmayan fonksiyon
        /// </summary>
        protected sealed override void OnStop()
        {
            this.Internal_Stop();
        }
        #endregion

        #region Abstract Methods

        /// <summary>
        /// Baslatılan Dorlevel Servisinin hangi servis ile baslatılması gerektiğini belirlediğimiz fonksiyon..
        /// </summary>
        protected abstract string GetServiceName();

        protected abstract void StartService();

        protected abstract void StopService();
        #endregion
    }
}
