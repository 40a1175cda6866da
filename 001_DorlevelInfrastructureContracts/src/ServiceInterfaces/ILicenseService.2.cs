namespace Dorlevel.Infrastructure.Contracts.ServiceInterfaces
{
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using Dorlevel.Infrastructure.Contracts.Entity;
    using Dorlevel.Infrastructure.Contracts.Request;
    using Dorlevel.Infrastructure.Contracts.Response;

    [ServiceContract(Namespace = "http://www.vendor.example/License/Server")]
    public interface ILicenseService
    {
        [OperationContract(Action = "*", ReplyAction = "*")]
        Message Default();

        [OperationContract]
        GetServerTimeResponse GetServerTime();

        [OperationContract]
        GetLicenseResponse GetLicense(LicenseRequest request);

        [OperationContract]
        GetLicenseFromNssResponse GetLicenseFromNss(LicenseNssRequest request);

        [OperationContract]
        CustomerLicensesResponse GetCustomerLicenses(GetAllLicensesRequest req);

        [OperationContract]
        GetNewLicensesResponse GetNewLicense(GetNewLicensesRequest req);

        [OperationContract]
        GetLicenseResponse GetExistingLicense(LicenseInstallMasRequest req);

        [OperationContract]
        GetLicenseResponse UpdateCertifiedVersion(UpdateVersionRequest req);

        [OperationContract]
        LicenseServer.Shared.Response.GetVersionResponse GetLatestVersion(VersionRequest req);

        [OperationContract]
        AcknowledgementResponse SendAck(AcknowledgementRequest req);

        [OperationContract]
        GetContractExpireDateResponse GetContractExpireDate(GetContractExpireDateRequest req);

        [OperationContract]
        GetLicenseResponse GetNotebookLicense(LicenseInstallMasRequest req);

        [OperationContract]
        GetLicenseResponse GetTestLicense(LicenseInstallMasRequest req);

        [OperationContract]
        GetLogoLicenseResponse GetLogoLicense(GetLogoLicenseRequest req);

        [OperationContract]
        GetLogoLicenseResponse ReActivateLogoLicense(ReActivateLogoLicenseRequest req);
    }
}
