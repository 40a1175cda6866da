/*
 * Wraps one NewLicenseDTO, referenced through the DTO namespace, as the request's only data
 * member.
 */
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Dorlevel.Framework.SsoService.SsoContracts.Request
{
    [DataContract()]
    public class GetNewLicenseRequest
    {
        [DataMember()]
        public DTO.NewLicenseDTO NewLicenseDTO { get; set; }
    }

}
