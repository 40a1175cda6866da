/*
 * Bundles license information for transfer over a data contract: the license keys, the expiry
 * result, Plugin entries of the same type as in the license XML model, product categories, virtual
 * UI serial and customer identifiers, a health check string, a user count kept as a string, and a
 * user consumption flag.
 */
using Dorlevel.Framework.SsoService.SsoContracts.Enums;
using System.Runtime.Serialization;

namespace Dorlevel.Framework.SsoService.SsoContracts.DTO
{
    [DataContract]
    public class LogoLicenseSummaryDto
    {
        [DataMember]
        public string[] LicenseKeys { get; set; }

        [DataMember]
        public LogoLicenseResultDTO LogoLicenseResult { get; set; }
         
        [DataMember]
        public Plugin[] Plugins { get; set; }

        [DataMember]
        public ProductCategory ProductCategory { get; set; }

        [DataMember]
        public string VirtualUISerialKey { get; set; }

        [DataMember]
        public string VirtualUICustomerId { get; set; }

        [DataMember]
        public string HealthCheck { get; set; }
        
        [DataMember]
        public KetsDocPlaceProductCategory KetsDocPlaceProductCategory { get; set; }

        [DataMember]
        public string KetsDocPlaceProductUserCount { get; set; }

        [DataMember]
        public bool UserConsumeFromMain { get; set; }
    }
}
