/*
 * Version reply declared in the LicenseServer.Shared.Response namespace. It still derives from the
 * contracts library's BaseResponse and uses the same server XML namespace.
 */
namespace LicenseServer.Shared.Response
{
    using Dorlevel.Infrastructure.Contracts;
    using System.Runtime.Serialization;

    [DataContract(Name = "getVersionResponse", Namespace = LicenseConstants.DorlevelServerNamespace)]
    public sealed class GetVersionResponse : Dorlevel.Infrastructure.Contracts.Response.BaseResponse
    {
        [DataMember(Name = "version")]
        public string Version { get; set; }
    }
}
