/*
 * Returns one newly created LicensePackage. Its lowercase property name package matches both its
 * DataContract member name and its XML element name, under the getNewLicensesResp root.
 */
namespace Dorlevel.Infrastructure.Contracts.Response
{
    using Dorlevel.Infrastructure.Contracts.Entity;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    [DataContract(Name = "getNewLicensesResp", Namespace = LicenseConstants.DorlevelServerNamespace)]
    [XmlRoot(ElementName = "getNewLicensesResp", Namespace = LicenseConstants.DorlevelServerNamespace)]
    public class GetNewLicensesResponse : BaseResponse
    {
        [XmlElement(ElementName = "package")]
        [DataMember(Name = "package")]
        public LicensePackage package { get; set; }
    }
}
