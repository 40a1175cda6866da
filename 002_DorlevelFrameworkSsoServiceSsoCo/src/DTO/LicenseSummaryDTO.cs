/*
 * Summarizes a customer's licence for one package. It holds ids and names for the package, product
 * and sub-product, user and install counts, and a version string. It also holds nested ModuleDTO
 * entries, a nested licence summary object, free-text detail strings and the active product key.
 * Every property is a DataMember, so the nested types must also be serializable as data contracts.
 */
using System;
using System.Runtime.Serialization;

namespace Dorlevel.Framework.SsoService.SsoContracts.DTO
{
    [DataContract()]
    public class LicenseSummaryDTO
    {
        [DataMember()]
        public string CustomerNo { get; set; }

        [DataMember()]
        public int PackageId { get; set; }

        [DataMember()]
        public string PackageName { get; set; }

        [DataMember()]
        public int ProductId { get; set; }

        [DataMember()]
        public string ProductName { get; set; }

        [DataMember()]
        public int SubProductId { get; set; }

        [DataMember()]
        public string SubProductName { get; set; }

        [DataMember()]
        public int UserCount { get; set; }

        [DataMember()]
        public string Version { get; set; }

        [DataMember()]
        public int InstallCount { get; set; }

        [DataMember()]
        public int ActiveInstallCount { get; set; }

        [DataMember()]
        public int Database { get; set; }

        [DataMember()]
        public ModuleDTO[] Modules { get; set; }

        [DataMember()]
        public string ModuleDetails { get; set; }

        [DataMember()]
        public string LicenseDetails { get; set; }

        [DataMember()]
        public LogoLicenseSummaryDto LogoLicenseSummary { get; set; }

        [DataMember()]
        public string ActiveProductKey { get; set; }
    }
}
