/*
 * Wraps an array of PackageInstall records, which is null until assigned.
 */
namespace Dorlevel.Infrastructure.Contracts.Entity
{
    public class PackageInstalls
    {
        public PackageInstalls()
        {
        }

        public PackageInstall[] Installs { get; set; }
    }
}
