/*
 * Holds product version, install directories, database server, name, type and credentials, a
 * connection string and an application id as plain settable properties, without a DataContract
 * attribute unlike its sibling DTOs.
 */
namespace Dorlevel.Framework.SsoService.SsoContracts.DTO
{
    /// <summary>
    /// Dorlevel Yapilandirma ayarlari icin DTO
    /// </summary>
    public class DorlevelRegistryDTO
    {
        public string Version { get; set; }

        public string RootDirectory { get; set; }

        public string ProgramDirectory { get; set; }

        public string DatabaseName { get; set; }

        public string DatabaseUser { get; set; }

        public string DatabasePassword { get; set; }

        public string DatabaseServer { get; set; }

        public string DatabaseType { get; set; }

        public string ConnectionString { get;set; }

        public int AppId { get; set; }
    }
}
