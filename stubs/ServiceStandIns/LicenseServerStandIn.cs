/*
 * Stand-in for the licence server: only GetLicense, the operation the example calls, under the
 * licence contract's name and namespace. Like every stand-in of a licence server it always
 * refuses: it answers with a failure code and its resource message, never with a licence.
 */
using System.ServiceModel;
using Dorlevel.Framework.Service;
using Dorlevel.Infrastructure.Contracts;
using Dorlevel.Infrastructure.Contracts.Entity;
using Dorlevel.Infrastructure.Contracts.Request;
using Dorlevel.Infrastructure.Contracts.Resource;
using Dorlevel.Infrastructure.Contracts.Response;

namespace Dorlevel.ServiceStandIns
{
    [ServiceContract(Name = "ILicenseService", Namespace = LicenseConstants.DorlevelServerNamespace)]
    public interface ILicenseServerStandIn
    {
        [OperationContract]
        GetLicenseResponse GetLicense(LicenseRequest request);
    }

    public class LicenseServerStandIn : ILicenseServerStandIn
    {
        public GetLicenseResponse GetLicense(LicenseRequest request)
        {
            return new GetLicenseResponse
            {
                ResultCode = ResultCodes.NO_VALID_LICENSE_FOR_PACKAGE,
                ResultMessage = ResourceUtils.GetMessage(ResultCodes.NO_VALID_LICENSE_FOR_PACKAGE)
            };
        }
    }

    /// <summary>
    /// Hosts the licence server stand-in on the "LicenseConnectionAddr" address.
    /// </summary>
    public class LicenseServerHost : StandInService<ILicenseServerStandIn, LicenseServerStandIn>
    {
        protected override string GetServiceName()
        {
            return "Dorlevel Licence Server Stand-in Host Instance";
        }

        protected override string GetEndpointAddress()
        {
            return NWcfServiceUtils.GetEndpointAddress("LicenseConnectionAddr");
        }
    }
}
