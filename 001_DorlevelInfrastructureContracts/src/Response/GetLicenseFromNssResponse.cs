/*
 * Sealed response that returns one LicensePackage under the member name license, in the
 * getLicenseFromNssResponse contract, plus the BaseResponse members.
 */
namespace Dorlevel.Infrastructure.Contracts.Response
{
    using Dorlevel.Infrastructure.Contracts.Entity;
    using System.Runtime.Serialization;

    [DataContract(Name = "getLicenseFromNssResponse", Namespace = LicenseConstants.DorlevelServerNamespace)]
    public sealed class GetLicenseFromNssResponse : BaseResponse
    {
        [DataMember(Name = "license")]
        public LicensePackage License { get; set; }
    }
}
