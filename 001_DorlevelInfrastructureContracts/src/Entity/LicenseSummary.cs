/*
 * Flat summary of one customer's license for a package, product and sub-product, with user and
 * install counts, version text, module data and detail strings. Modules, ModuleUserCounts and
 * ModuleNames are separate arrays, and nothing here keeps their lengths in step. Database is an
 * int here rather than a Database object.
 */
namespace Dorlevel.Infrastructure.Contracts.Entity
{
    public sealed class LicenseSummary
    {

        public LicenseSummary()
        {
        }

        public string CustomerNo { get; set; }

        public int PackageId { get; set; }

        public string PackageName { get; set; }

        // Ürün Ana Sürüm
        public int ProductId { get; set; }

        // Ürün Ana Sürüm Adı
        public string ProductName { get; set; }

        // Ürün Alt Sürüm
        public int SubProductId { get; set; }

        // Ürün Alt Sürüm Adı
        public string SubProductName { get; set; }

        // Kullanıcı Sayısı
        public int UserCount { get; set; }

        public int InstallCount { get; set; }

        public int ActiveInstallCount { get; set; }

        public string Version { get; set; }

        public int[] Modules { get; set; }

        public int[] ModuleUserCounts { get; set; }

        public string[] ModuleNames { get; set; }

        public int Database { get; set; }

        public string ModuleDetails { get; set; }

        public string LicenseDetails { get; set; }
        public string PluginDetails { get; set; }

        public string ActiveProductKey { get; set; }
    }
}
