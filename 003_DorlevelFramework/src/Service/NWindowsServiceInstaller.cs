namespace Dorlevel.Framework.Service
{
    using System.ComponentModel;
    using System.Configuration.Install;
    using System.ServiceProcess;

    [RunInstaller(true)]
    public abstract class NWindowsServiceInstaller : Installer
    {

        /// <summary>
        /// Kurduğumuz Windows Service ' im ismi neyse buraya da aynı isim verilmeli.
        /// </summary>
        /// <returns></returns>
        protected abstract string GetBaseServiceName();

        /// <summary>
        /// Kurduğumuz servisin adı neyse burada açıklama metni olarak aynısını belirlememiz gerekli.
        /// </summary>
        /// <returns></returns>
        protected abstract string GetInstallerDescription();

        public NWindowsServiceInstaller()
        {
            ServiceProcessInstaller process = new ServiceProcessInstaller();
            ServiceInstaller service = new ServiceInstaller();

            //set the privileges
            process.Account = ServiceAccount.LocalSystem;
            process.Username = null;
            process.Password = null;

            //must be the same as what was set in Program's constructor
            service.DisplayName = this.GetInstallerDescription();
            service.StartType = ServiceStartMode.Automatic;
            service.ServiceName = this.GetBaseServiceName();

            Installers.Add(process);
            Installers.Add(service);
        }
    }
}
