/*
 * Records one package installation, meaning which package, on which machine by name and key, and
 * when, for transfer over a data contract.
 */
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System;

namespace Dorlevel.Framework.SsoService.SsoContracts.DTO
{   
    /// <summary>
    /// Dorlevel Paket Yükleme bilgileri için DTO
    /// </summary>
    [DataContract]
    public class PackageInstallDTO
    {    
        [DataMember]
        public int PackageId { get; set; }
        
        [DataMember]
        public string MachineName { get; set; }

        [DataMember]
        public DateTime InstallDate { get; set; }

        [DataMember]
        public string MachineKey { get; set; }
    }
}
