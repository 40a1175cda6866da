/*
 * Lists licenses as InstallMasDTO records. Both DataContract and XmlSerializer attributes place
 * them in installTra elements under a getInstallTraResp root.
 */
namespace Dorlevel.Infrastructure.Contracts.Response
{
    using Dorlevel.Infrastructure.Contracts.DTO;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    [DataContract(Name = "getInstallTraResp", Namespace = LicenseConstants.DorlevelServerNamespace)]
    [XmlRoot(ElementName = "getInstallTraResp", Namespace = LicenseConstants.DorlevelServerNamespace)]
    public class GetLicensesResponse : BaseResponse
    {
        [XmlElement(ElementName = "installTra")]
        [DataMember(Name = "installTra")]
        public InstallMasDTO[] Licenses { get; set; }
    }
}
