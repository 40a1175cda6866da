/*
 * Declares the WCF contracts of the SSO service. A large synchronous contract covers logins,
 * installation and licensing, updater control and shared utility calls. A second, asynchronous
 * contract exposes three of those same operations in Begin/End form. Both contracts have the wire
 * name ISsoServiceImpl, so a client built on the asynchronous interface can call
 * UpdateLastActivity, RefreshUpdatersApplications and GetAppSettings on an endpoint that serves
 * the synchronous contract. Most operations pair a request type with a response type; some take
 * plain values or return primitives instead.
 */
using System;
using System.Security.Permissions;
using System.ServiceModel;
using Dorlevel.Framework.SsoService.SsoContracts.Request;
using Dorlevel.Framework.SsoService.SsoContracts.Response;
using Dorlevel.Framework.SsoService.SsoContracts.Request.Updater;
using Dorlevel.Framework.SsoService.SsoContracts.Response.Updater;

namespace Dorlevel.Framework.SsoService.SsoContracts.Interfaces
{
    #region Async
    /// <summary>
    /// Name makes this contract's WCF name equal the synchronous interface's default name, so its
    /// operations resolve to the same actions; renaming either side breaks that match.
    /// </summary>
    [ServiceContract(Name = "ISsoServiceImpl")]
    public interface ISsoServiceAsyncImpl
    {
        /// <summary>
        /// With AsyncPattern, WCF names the operation UpdateLastActivity, dropping the Begin
        /// prefix, and pairs it with EndUpdateLastActivity by name; callback and asyncState stay on
        /// the caller's side and are never sent.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginUpdateLastActivity(UpdateLastActivityRequest request, AsyncCallback callback, object asyncState);
        /// <summary>
        /// End methods carry no OperationContract; they block until the call completes, then return
        /// the response or rethrow a fault for the IAsyncResult that Begin returned.
        /// </summary>
        UpdateLastActivityResponse EndUpdateLastActivity(IAsyncResult result);

        /// <summary>
        /// Takes no request, matching the parameterless synchronous RefreshUpdatersApplications it
        /// maps onto.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginRefreshUpdatersApplications(AsyncCallback callback, object asyncState);
        RefreshUpdatersApplicationsResponse EndRefreshUpdatersApplications(IAsyncResult result);

        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginGetAppSettings(GetAppSettingsRequest request, AsyncCallback callback, object asyncState);
        GetAppSettingsResponse EndGetAppSettings(IAsyncResult result);
    }
    #endregion
    /// <summary>
    /// No Name or Namespace is set, so WCF uses the interface name and its default namespace; none
    /// of the operations below sets IsOneWay, so all of them are request-reply.
    /// </summary>
    [ServiceContract]
    public interface ISsoServiceImpl
    {
        #region User Login
        //Ssoya login olan kullanıcı sayısını döndürür.
        [OperationContract]
        int GetUserCount(int appId);

        [OperationContract]
        GetLoginsResponse GetLogins();

        /// <summary>
        /// CheckLoginToProgram and CheckLoginByUsername return this same CheckLoginResponse type,
        /// so callers can handle all three results with one code path.
        /// </summary>
        [OperationContract]
        CheckLoginResponse CheckLogin(CheckLoginRequest request);

        /// <summary>
        /// AddLogin, AuthenticateUser, FindPreLoginInfo, LoginWithExistingLogin, AddNetOpenXLogin,
        /// AddNetOpenXHashLogin and AddLogoAppLogin all take an AddLoginRequest and return an
        /// AddLoginResponse; at the contract level, only their operation names differ.
        /// </summary>
        [OperationContract]
        AddLoginResponse AddLogin(AddLoginRequest request);

        [OperationContract]
        AddLoginResponse AuthenticateUser(AddLoginRequest request);

        [OperationContract]
        AddLoginResponse FindPreLoginInfo(AddLoginRequest addLoginRequest);

        /// <summary>
        /// RemoveLogoAppLogin also returns RemoveLoginResponse, but it takes its own request type.
        /// </summary>
        [OperationContract]
        RemoveLoginResponse RemoveLogin(RemoveLoginRequest request);

        [OperationContract]
        UpdateLastActivityResponse UpdateLastActivity(UpdateLastActivityRequest request);

        [OperationContract]
        GetLicencedApplicationsResponse GetLicencedApplications();

        [OperationContract]
        CheckLoginResponse CheckLoginToProgram(CheckLoginToProgramRequest request);

        [OperationContract]
        GetServiceSettingsResponse GetServiceConfiguration();

        /// <summary>
        /// Takes the same SaveAppSettingsRequest as SaveAppSettings but answers with
        /// GetServiceSettingsResponse, the type GetServiceConfiguration returns.
        /// </summary>
        [OperationContract]
        GetServiceSettingsResponse SaveServiceConfiguration(SaveAppSettingsRequest request);

        /// <summary>
        /// The params keyword only helps C# callers of this interface, letting them list values
        /// without building an array; on the wire it is still one array argument.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(BaseResponse))]
        SaveUserResponse SaveUser(SaveUserRequest request, params object[] authParams);

        [OperationContract]
        GetSsoUsersResponse GetSsoUsers();

        /// <summary>
        /// Shares GetSsoUsersResponse with the parameterless GetSsoUsers, adding a request that
        /// carries ids.
        /// </summary>
        [OperationContract]
        GetSsoUsersResponse GetSsoUsersByIds(GetSsoUsersRequest request);

        [OperationContract]
        [FaultContract(typeof(BaseResponse))]
        ChangePasswordResponse ChangeUserPassword(ChangeUserPasswordRequest request, params object[] authParams);

        /// <summary>
        /// GetApplicationUsers, GetUserApplications and GetAppUsersForRights return this same
        /// GetAppUsersResponse type from different requests.
        /// </summary>
        [OperationContract]
        GetAppUsersResponse GetAppUsers();

        [OperationContract]
        GetAppUsersResponse GetApplicationUsers(GetAppUsersRequest request);

        /// <summary>
        /// GetAppLocalUserGroups takes the same request type and returns the same response type as
        /// this operation.
        /// </summary>
        [OperationContract]
        GetAppLocalUsersResponse GetAppLocalUsers(GetAppLocalUsersRequest request);

        [OperationContract]
        GetAppLocalUsersResponse GetAppLocalUserGroups(GetAppLocalUsersRequest request);

        [OperationContract]
        GetAppUsersResponse GetUserApplications(GetUserApplicationsRequest applicationsRequest);

        [OperationContract]
        GetAppAuthorizationInfoResponse GetAppAuthorizationInfo(GetAppAuthorizationInfoRequest request);

        [OperationContract]
        BaseResponse AddAppAuthorizationInfo(AddAppAuthorizationInfoRequest request);

        [OperationContract]
        [FaultContract(typeof(BaseResponse))]
        MapUserResponse MapUser(MapUserRequest request, params object[] authParams);

        [OperationContract]
        [FaultContract(typeof(BaseResponse))]
        CreateAndMapUserResponse CreateAndMapUser(CreateAndMapUserRequest request, params object[] authParams);

        [OperationContract]
        LoginToConsoleResponse LoginToConsole(LoginToConsoleRequest request);

        [OperationContract]
        ConvertNetInfoNssResponse ConvertNetInfoNss(ConvertNetInfoNssRequest request);

        [OperationContract]
        GetNewLicenseResponse GetNewLicense(GetNewLicenseRequest request);

        [OperationContract]
        BaseResponse ChangeUserState(ChangeUserStateRequest changeUserRequest);

        /// <summary>
        /// Returns a bare int; the contract assigns no meaning to its values.
        /// </summary>
        [OperationContract]
        int CheckDomainUser(string domainUserName);

        [OperationContract]
        AddLoginResponse LoginWithExistingLogin(AddLoginRequest addLoginRequest);
        #endregion

        #region Installation
        /// <summary>
        /// Unlike most operations here, this one returns a long rather than a response object.
        /// </summary>
        [OperationContract]
        long GetServiceId();

        [OperationContract]
        string GetServerInfo();

        [OperationContract]
        string GetAppConnectionString(int appId);

        [OperationContract]
        string CreateDbUserForApp(int appId);

        /// <summary>
        /// GetLicenseForWeb and GetNetInfoNssLicense share this response type; only this operation
        /// and GetNetInfoNssLicense take a machineKey.
        /// </summary>
        [OperationContract]
        GetLicenseResponse GetLicense(int appId, string machineKey);

        [OperationContract]
        GetLicenseResponse GetLicenseForWeb(int appId);

        /// <summary>
        /// Takes flat arguments rather than a request object; RemoveInstallation later identifies
        /// an installation by packageId and machineKey.
        /// </summary>
        [OperationContract]
        BaseResponse SaveInstallation(int appId, string machineId, string additionalInfo, string connectionString);

        [OperationContract]
        GetCustomerLicensesResponse GetCustomerLicenses(GetCustomerLicensesRequest request);

        [OperationContract]
        GetNativeTimeResponse GetNativeTime();

        [OperationContract]
        BaseResponse GetExistingLicence(GetExistingLicenceRequest request);

        [OperationContract]
        GetLicenseResponse GetNetInfoNssLicense(int productId, string machineKey);

        /// <summary>
        /// GetLicensesXml takes the same packages string but returns a raw string instead of a
        /// response object.
        /// </summary>
        [OperationContract]
        GetLicensesResponse GetLicences(string packages);

        [OperationContract]
        bool CheckService();

        [OperationContract]
        string GetLicensesXml(string packages);

        /// <summary>
        /// With flat parameters, each parameter name becomes a message element name, so renaming
        /// one, including mixed-case names such as BranchCode or DorlevelUserId, breaks existing
        /// clients. GetModulProgramRightsData returns the same response from a request object.
        /// </summary>
        [OperationContract]
        GetModulProgramRightsResponse GetModulProgramRights(int appId, string sirket, string BranchCode, int DorlevelUserId);

        [OperationContract]
        GetUserGroupsResponse GetUserGroups(int appId, string sirket, string BranchCode);

        [OperationContract]
        BaseResponse SaveUserRights(int appId, string sirket, string BranchCode, int DorlevelUserId, SaveUserRightsRequest req);

        /// <summary>
        /// The isUser flag and the Sirket string travel as separate arguments beside the source and
        /// target ids and branches.
        /// </summary>
        [OperationContract]
        BaseResponse CopyUserRights(int appId, int SourceUserId, int TargetUserId, string SourceBranch, string TargetBranch, bool isUser, string Sirket);

        [OperationContract]
        BaseResponse RemoveInstallation(int packageId, string machineKey);

        [OperationContract]
        ListDatabasesResponse ListLicenseDatabases();

        [OperationContract]
        BaseResponse CopyLicenses(string sourceDb);

        [OperationContract]
        GetDorlevelRegistryResponse GetDorlevelRegistryList();

        [OperationContract]
        BaseResponse Ping();

        [OperationContract]
        BaseResponse InitializeLicenseManager();

        /// <summary>
        /// A void operation without IsOneWay still waits for an empty reply, so callers see its
        /// faults; the Sts, Ntf, Comet and NdfService setters each pair with a getter.
        /// </summary>
        [OperationContract]
        void SetStsAddress(string stsAddress);

        [OperationContract]
        string GetStsAddress();

        [OperationContract]
        BaseResponse TestConnectionString(string connectionString);

        [OperationContract]
        BaseResponse ChangeAppConnectionString(ChangeAppConnectionStringRequest request);

        [OperationContract]
        bool IsEnterprise();

        [OperationContract]
        void SetNtfAddress(string ntfAddress);

        [OperationContract]
        string GetNtfAddress();

        [OperationContract]
        void SetCometAddress(string cometAddress);
        [OperationContract]
        string GetCometAddress();

        [OperationContract]
        void SetNdfServiceAddress(string address);

        [OperationContract]
        string GetNdfServiceAddress();

        [OperationContract]
        CheckLoginResponse CheckLoginByUsername(string username);

        [OperationContract]
        AddLoginResponse AddNetOpenXLogin(AddLoginRequest request);

        [OperationContract]
        BaseResponse ChangeAppAuthorizationInfo(ChanegeAppAuthorizationInfoRequest request);

        [OperationContract]
        GetAppUsersResponse GetAppUsersForRights(GetAppUsersForRightsRequest request);

        /// <summary>
        /// ValidateToken returns the same GetTokenResponse type but takes the token as a raw
        /// string.
        /// </summary>
        [OperationContract]
        GetTokenResponse GetToken(GetTokenRequest request);

        [OperationContract]
        GetTokenResponse ValidateToken(string token);

        [OperationContract]
        BaseResponse UpdateConnectionString(UpdateConnectionStringRequest request);

        /// <summary>
        /// The blank line doesn't detach the attribute; it still applies to GetPackageInstalls.
        /// </summary>
        [OperationContract]

        GetPackageInstallsResponse GetPackageInstalls(GetPackageInstallsRequest request);

        /// <summary>
        /// CheckVersionInfo takes and returns the same types; GetLedgerFileVersion and
        /// GetFileVersion return CheckVersionResponse without a request.
        /// </summary>
        [OperationContract]
        CheckVersionResponse CheckVersion(CheckVersionRequest request);

        [OperationContract]
        UpgradeVersionResponse UpgradeVersion(UpgradeVersionRequest request);

        [OperationContract]
        GetAppLocalUserResponse GetAppLocalUser(GetAppLocalUserRequest request);

        /// <summary>
        /// GetSSOLogData shares this request and response type, but takes no authParams and
        /// declares no fault type.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(BaseResponse))]
        GetLogsResponse GetLogs(GetLogsRequest request, params object[] authParams);

        /// <summary>
        /// UpdateContractExpireDate is also parameterless and returns the same response type.
        /// </summary>
        [OperationContract]
        GetContractExpireDateResponse GetContractExpireDate();

        [OperationContract]
        GetContractExpireDateResponse UpdateContractExpireDate();
        
        /// <summary>
        /// Takes authParams but declares no FaultContract, so its faults carry no typed
        /// BaseResponse detail.
        /// </summary>
        [OperationContract]
        BaseResponse DeleteSsoUser(DeleteSsoUserRequest request, params object[] authParams);

        [OperationContract]
        GetSsoUserResponse GetSsoUser(GetSsoUserRequest request);

        [OperationContract]
        SaveAppSettingsResponse SaveAppSettings(SaveAppSettingsRequest request);

        /// <summary>
        /// Also reachable in Begin/End form through ISsoServiceAsyncImpl; GetAllAppSettings returns
        /// a separate response type without a request.
        /// </summary>
        [OperationContract]
        GetAppSettingsResponse GetAppSettings(GetAppSettingsRequest request);

        [OperationContract]
        BaseResponse SaveUserGroup(SaveUserGroupRequest request);
        #endregion

        #region Updater
        [OperationContract]
        BaseResponse RegisterUpdater(RegisterUpdaterRequest request);

        /// <summary>
        /// Also reachable through BeginRefreshUpdatersApplications on the async contract.
        /// </summary>
        [OperationContract]
        RefreshUpdatersApplicationsResponse RefreshUpdatersApplications();

        /// <summary>
        /// Shares UpdaterApplicationOperationRequest with Stop, Start and RestartApplication but
        /// returns its own response type.
        /// </summary>
        [OperationContract]
        RefreshUpdaterApplicationResponse RefreshUpdaterApplication(UpdaterApplicationOperationRequest request);

        /// <summary>
        /// StartApplication and RestartApplication have the same request and response types;
        /// UpdateUpdaterApplication returns the same response from its own request.
        /// </summary>
        [OperationContract]
        UpdaterApplicationOperationResponse StopApplication(UpdaterApplicationOperationRequest request);

        [OperationContract]
        UpdaterApplicationOperationResponse StartApplication(UpdaterApplicationOperationRequest request);

        [OperationContract]
        UpdaterApplicationOperationResponse RestartApplication(UpdaterApplicationOperationRequest request);

        [OperationContract]
        GetAllAppSettingsResponse GetAllAppSettings();

        [OperationContract]
        UpdaterApplicationOperationResponse UpdateUpdaterApplication(UpdateUpdaterApplicationRequest request);
        #endregion

        #region Commons
        [OperationContract]
        VerifyUserResponse VerifyUser(VerifyUserRequest request);

        [OperationContract]
        BaseResponse RemoveUserLogins(RemoveUserLoginsRequest request);

        [OperationContract]
        GetLicencesContentResponse GetLicencesContent();

        [OperationContract]
        BaseResponse UpdateTime();

        [OperationContract]
        GetAppUserResponse GetAppUser(GetAppUserRequest request);

        [OperationContract]
        GetConnectionInfoResponse GetConnectionInfoForPackages();

        [OperationContract]
        string GetSsoVersion();

        [OperationContract]
        BaseResponse HasLicence(int appId);

        [OperationContract]
        BaseResponse CheckModuleDetail(int packageId, int moduleId, string info);

        /// <summary>
        /// SendForgotPasswordEmail, ChangePasswordWithToken and ValidateForgotPasswordToken all
        /// return BaseResponse; only validation takes the token as a raw string.
        /// </summary>
        [OperationContract]
        BaseResponse SendForgotPasswordEmail(ForgotPasswordRequest request);

        [OperationContract]
        BaseResponse ChangePasswordWithToken(ChangePasswordWithTokenRequest request);

        [OperationContract]
        BaseResponse ValidateForgotPasswordToken(string token);

        /// <summary>
        /// ReActivateLogoLicense returns this same GetLogoLicenseResponse; the other Logo license
        /// calls each have their own response type.
        /// </summary>
        [OperationContract]
        GetLogoLicenseResponse GetLogoLicense(GetLogoLicenseRequest request);

        [OperationContract]
        string GetHardwareId();

        [OperationContract]
        GetLogoLicenseContentResponse GetLogoLicenseContent(GetLogoLicenseContentRequest request);

        [OperationContract]
        GetLogoLicenseInfoResponse GetLogoLicenseInfo(GetLogoLicenseInfoRequest request);

        [OperationContract]
        GetLogoLicenseValueResponse GetLogoLicenseValue(GetLogoLicenseValueRequest request);

        [OperationContract]
        GetLogoLicenseResponse ReActivateLogoLicense(ReActivateLogoLicenseRequest request);

        [OperationContract]
        AddLoginResponse AddNetOpenXHashLogin(AddLoginRequest request);

        [OperationContract]
        GetProductKeyInformationResponse GetProductKeyInformation(GetProductKeyInformationRequest request);

        [OperationContract]
        AddLoginResponse AddLogoAppLogin(AddLoginRequest addLoginRequest);

        /// <summary>
        /// Returns a plain int; the contract doesn't tie it to the UserType enum.
        /// </summary>
        [OperationContract]
        int GetUserType(string userName, string uId);

        [OperationContract]
        RemoveLoginResponse RemoveLogoAppLogin(RemoveLogoAppLoginRequest request);

        [OperationContract]
        BaseResponse CheckSystemMinRequirements(CheckSystemMinReqRequest request);

        /// <summary>
        /// The license agreement calls split into get and approve for content, and save and get for
        /// the per-application agreement, each with its own types.
        /// </summary>
        [OperationContract]
        GetLicenseAgreementResponse GetLicenseAgreementContent(GetLicenseAgreementRequest request);

        [OperationContract]
        ApproveLicenseAgreementResponse ApproveLicenseAgreementContent(ApproveLicenseAgreementRequest request);

        [OperationContract]
        SaveAppLicAgreementResponse SaveAppLicAgreement(SaveAppLicAgreementRequest request);

        [OperationContract]
        GetAppLicAgreementResponse GetAppLicAgreement(GetAppLicAgreementRequest request);

        [OperationContract]
        CheckVersionResponse GetLedgerFileVersion();

        [OperationContract]
        GetLogsResponse GetSSOLogData(GetLogsRequest request);

        /// <summary>
        /// Takes only authParams and declares no FaultContract.
        /// </summary>
        [OperationContract]
        BaseResponse CloseConsole(params object[] authParams);

        [OperationContract]
        GetKetsDocPlaceInformationResponse GetKetsDocPlaceInformation(GetKetsDocPlaceInformationRequest request);

        /// <summary>
        /// Unlike CheckModuleDetail, this takes no info string.
        /// </summary>
        [OperationContract]
        BaseResponse CheckModuleExist(int packageId, int moduleId);

        [OperationContract]
        CheckVersionResponse CheckVersionInfo(CheckVersionRequest request);

        [OperationContract]
        string GetRESTAddress();

        [OperationContract]
        CheckVersionResponse GetFileVersion();

        /// <summary>
        /// The restriction calls cover listing all, saving, reading by request and deleting, each
        /// with its own request or response type.
        /// </summary>
        [OperationContract]
        GetAllAppUserRestrictResponse GetAllAppUserRestrictions();

        [OperationContract]
        SaveAppUserRestrictResponse SaveAppUserRestrictions(SaveAppUserRestrictsRequest request);

        [OperationContract]
        GetAppUserRestrictResponse GetAppUserRestrictions(GetAppUserRestrictRequest request);

        [OperationContract]
        BaseResponse DeleteAppUserRestriction(DeleteAppUserRestrictionRequest request);

        /// <summary>
        /// Returns a bare int looked up by userName.
        /// </summary>
        [OperationContract]
        int GetUserId(string userName);

        [OperationContract]
        GetModulProgramRightsResponse GetModulProgramRightsData(GetModulProgramRightsRequest request);

        [OperationContract]
        GetRegResponse GetRegParam();

        /// <summary>
        /// Takes no arguments and reports only a BaseResponse.
        /// </summary>
        [OperationContract]
        BaseResponse RestartNotificationService();
        #endregion
    }
}
