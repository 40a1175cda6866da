/*
 * Holds one package installation on one machine and turns its text install date into a local
 * DateTime. InstallDate is kept as the raw string, and LocalInstallDate reads it through a
 * day-first format that is set up once for the whole class.
 */
namespace Dorlevel.Infrastructure.Contracts.Entity {
    using System;

    public class PackageInstall {
        private static IFormatProvider _dateTimeFormat;

        private int packageId;
        private string machineName;
        private string installDate;
        private string machineKey;

        /// <summary>
        /// Runs once before first use, so every instance parses with the same shared day-month-year
        /// patterns.
        /// </summary>
        static PackageInstall() {
            System.Globalization.DateTimeFormatInfo dateTimeFormat = new System.Globalization.DateTimeFormatInfo();
            dateTimeFormat.ShortDatePattern = "dd-MM-yyyy";
            dateTimeFormat.LongDatePattern = "dd-MM-yyyy hh:mm:ss";
            _dateTimeFormat = dateTimeFormat;
        }

        public int PackageId {
            get { return packageId; }
            set { packageId = value; }
        }

        public string MachineName {
            get { return machineName; }
            set { machineName = value; }
        }

        public string InstallDate {
            get { return installDate; }
            set { installDate = value; }
        }

        public string MachineKey {
            get { return machineKey; }
            set { machineKey = value; }
        }

        public DateTime LocalInstallDate {
            get {
                // When Assigned does not report InstallDate as set, MinValue is returned and no
                // parse is attempted.
                if (Dorlevel.Framework.Utils.Extensions.CommonExtension.Assigned(InstallDate)) {
                    // Under this format Parse reads the day before the month and throws on text it
                    // cannot read. ToLocalTime treats the unspecified result as UTC and shifts it
                    // into the local zone.
                    return DateTime.Parse(InstallDate, _dateTimeFormat).ToLocalTime();
                }
                else return DateTime.MinValue;
            }
        }
    }
}
