/*
 * Response describing a product key: its product name and group code as strings, plus its license
 * type and install type as enums.
 */
using Dorlevel.Framework.SsoService.SsoContracts.Enums;
using System.Runtime.Serialization;

namespace Dorlevel.Framework.SsoService.SsoContracts.Response
{
    [DataContract]
    public class GetProductKeyInformationResponse:BaseResponse
    {
        [DataMember]
        public string ProductName { get; set; }
        [DataMember]
        public string ProductGroupCode { get; set; }
        [DataMember]
        public LogoLicenseTypes LogoLicenseType { get; set; }
        [DataMember]
        public LogoInstallTypes LogoInstallType { get; set; }
    }
}
