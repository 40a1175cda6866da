namespace Dorlevel.Infrastructure.Contracts.Entity
{
    public class PackageInstalls
    {
        public PackageInstall[] Installs { get; set; }
    }
}
