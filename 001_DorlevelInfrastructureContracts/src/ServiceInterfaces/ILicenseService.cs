/*
 * Public WCF contract of the licensing service. Default uses Action and ReplyAction "*", so any
 * incoming message whose action matches no other operation is routed to it and answered with a raw
 * Message. The remaining operations each take a typed request and return a response message.
 * GetExistingLicense, UpdateCertifiedVersion, GetNotebookLicense and GetTestLicense all reply with
 * GetLicenseResponse. The two Logo operations share GetLogoLicenseResponse.
 */
namespace Dorlevel.Infrastructure.Contracts.ServiceInterfaces
{
    using Dorlevel.Infrastructure.Contracts.Request;
    using Dorlevel.Infrastructure.Contracts.Response;
    using System.ServiceModel;
    using System.ServiceModel.Channels;

    [ServiceContract(Namespace = LicenseConstants.DorlevelServerNamespace)]
    public interface ILicenseService
    {
        /// <summary>
        /// WSDL Support Method
        /// </summary>
        [OperationContract(Action = "*", ReplyAction = "*")]
        Message Default();

        /// <summary>
        /// The only typed operation that takes no request; the time comes back as a string inside
        /// GetServerTimeResponse.
        /// </summary>
        [OperationContract]
        GetServerTimeResponse GetServerTime();

        /// <summary>
        /// Gets License
        /// </summary>
        [OperationContract]
        GetLicenseResponse GetLicense(LicenseRequest request);

        /// <summary>
        /// Gets License From NSS
        /// </summary>
        [OperationContract]
        GetLicenseFromNssResponse GetLicenseFromNss(LicenseNssRequest request);

        /// <summary>
        /// Çağrıldığı gibi kullanıcı lisanslarını geri döner. 
        /// </summary>
        [OperationContract]
        CustomerLicensesResponse GetCustomerLicenses(GetAllLicensesRequest req);

        /// <summary>
        ///  Yeni sözleşme yenileme lisansı, versiyon yükseltme vs. oluşturmak için.
        ///  Taze kurulum için bir lisansı alınması için GetLicense metodu çağrılmalı.
        /// </summary>
        [OperationContract]
        GetNewLicensesResponse GetNewLicense(GetNewLicensesRequest req);

        /// <summary>
        /// Shares both its request and response types with GetNotebookLicense and GetTestLicense,
        /// so at the contract level the three differ only by operation name.
        /// </summary>
        [OperationContract]
        GetLicenseResponse GetExistingLicense(LicenseInstallMasRequest req);

        /// <summary>
        /// Sertifikalama yeniden kurulumda bu metot çağrıldığında, versiyonun
        /// sertifikalandığı ve yeniden kurulabileceği bilgisi atılır.
        /// </summary>
        [OperationContract]
        GetLicenseResponse UpdateCertifiedVersion(UpdateVersionRequest req);

        /// <summary>
        /// The response type is declared in the LicenseServer.Shared.Response namespace, so it is
        /// fully qualified here.
        /// </summary>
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
