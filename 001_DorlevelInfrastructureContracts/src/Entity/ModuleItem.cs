/*
 * Gives LicenseItem a separate packageModule contract name for the entries in a package's module
 * list.
 */
namespace Dorlevel.Infrastructure.Contracts.Entity {
    using System.Runtime.Serialization;

    [DataContractAttribute(Name = "packageModule", Namespace = "http://www.dorlevel.example/License/Server")]
    public class ModuleItem : LicenseItem
    {

    }
}
