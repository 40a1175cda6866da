using System.Runtime.Serialization;

namespace Dorlevel.Infrastructure.Contracts.Entity
{
    [DataContract(Name = "packageModule", Namespace = "http://www.vendor.example/License/Server")]
    public class ModuleItem : LicenseItem { }
}
