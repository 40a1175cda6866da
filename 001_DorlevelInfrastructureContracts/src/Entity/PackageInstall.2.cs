namespace Dorlevel.Infrastructure.Contracts.Entity
{
    using System;
    using System.Globalization;
    using Framework.Utils.Extensions;

    public class PackageInstall
    {
        public int PackageId { get; set; }
        public string MachineName { get; set; }
        public string InstallDate { get; set; }

        public DateTime LocalInstallDate
        {
            get { return InstallDate.Assigned() ? DateTime.Parse(InstallDate, _dateTimeFormat).ToLocalTime() : DateTime.MinValue; }
        }

        private static IFormatProvider _dateTimeFormat = new DateTimeFormatInfo { ShortDatePattern = "dd-MM-yyyy", LongDatePattern = "dd-MM-yyyy hh:mm:ss" };

        public string MachineKey { get; set; }
    }
}
