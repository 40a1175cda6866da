/*
 * Internal WCF contract for querying licenses, install transactions and install logs. Each
 * operation takes its own request message and returns a BaseResponse-derived reply in the shared
 * server namespace.
 */
namespace Dorlevel.Infrastructure.Contracts.ServiceInterfaces
{
    using Dorlevel.Infrastructure.Contracts.Request;
    using Dorlevel.Infrastructure.Contracts.Response;
    using System.ServiceModel;

    [ServiceContract(Namespace = LicenseConstants.DorlevelServerNamespace)]
    public interface IInternalLicenseService
    {
        [OperationContract]
        GetLicensesResponse GetLicenses(GetLicensesRequest req);

        [OperationContract]
        GetInstallTraResponse GetInstallTra(GetInstallTraRequest req);

        [OperationContract]
        GetInstallLogResponse GetInstallLogs(GetInstallLogRequest req);

        [OperationContract]
        GetInstallTraWithLogIdResponse GetInstallTraWithLogId(GetInstallTraWithLogIdRequest req);
    }
}
