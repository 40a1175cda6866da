namespace Dorlevel.Infrastructure.Contracts.ServiceInterfaces
{
    using System.ServiceModel;
    using Dorlevel.Infrastructure.Contracts.Request;
    using Dorlevel.Infrastructure.Contracts.Response;

    [ServiceContract(Namespace = "http://www.vendor.example/License/Server")]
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
