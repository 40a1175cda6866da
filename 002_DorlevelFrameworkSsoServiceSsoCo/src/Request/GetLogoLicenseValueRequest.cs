/*
 * Request pairing a package id with an integer Code, both sent as data members.
 */
using System.Runtime.Serialization;

namespace Dorlevel.Framework.SsoService.SsoContracts.Request
{
    [DataContract]
    public class GetLogoLicenseValueRequest
    {
        [DataMember]
        public int PackageId { get; set; }
        [DataMember]
        public int Code { get; set; }
    }
}
