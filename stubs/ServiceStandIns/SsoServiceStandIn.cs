/*
 * Stand-in for the SSO service: only GetAppSettings, the one operation the project calls, under the
 * SSO contract's name and namespace. It answers from JSON files in the folder that the
 * "SsoSettingsFolder" app setting names (relative to the program's folder): global.json holds the
 * global settings (a GlobalSettingsDTO) and <AppId>.json or <AppId>_<SubAppId>.json an
 * application's settings as NJsonSettingSerializer writes them. The files are read on each call.
 */
using System;
using System.IO;
using System.ServiceModel;
using Dorlevel.Framework.SsoService.SsoContracts.DTO;
using Dorlevel.Framework.SsoService.SsoContracts.Enums;
using Dorlevel.Framework.SsoService.SsoContracts.Request;
using Dorlevel.Framework.SsoService.SsoContracts.Response;
using Dorlevel.Framework.Types;
using Newtonsoft.Json;

namespace Dorlevel.ServiceStandIns
{
    [ServiceContract(Name = "ISsoServiceImpl", Namespace = "http://tempuri.org/")]
    public interface ISsoSettingsService
    {
        [OperationContract]
        GetAppSettingsResponse GetAppSettings(GetAppSettingsRequest request);
    }

    public class SsoSettingsService : ISsoSettingsService
    {
        public GetAppSettingsResponse GetAppSettings(GetAppSettingsRequest request)
        {
            var folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, NAppSettings.ReadSetting("SsoSettingsFolder", "settings"));
            var name = request.SubAppId.HasValue ? request.AppId + "_" + request.SubAppId : request.AppId.ToString();
            var file = Path.Combine(folder, name + ".json");
            if (!File.Exists(file))
                return new GetAppSettingsResponse { ResultCode = ResultCodes.AppNotFound, ResultMessage = string.Format("'{0}' uygulaması bulunamadı.", name) };

            return new GetAppSettingsResponse
            {
                ResultCode = ResultCodes.Success,
                AppSettingsDTO = new SsoAppSettingsDTO { AppId = request.AppId, SubAppId = request.SubAppId, Settings = File.ReadAllText(file) },
                GlobalSettings = JsonConvert.DeserializeObject<GlobalSettingsDTO>(File.ReadAllText(Path.Combine(folder, "global.json")))
            };
        }
    }

    /// <summary>
    /// Hosts the SSO stand-in on the "ConnectionAddr" address.
    /// </summary>
    public class SsoServiceHost : StandInService<ISsoSettingsService, SsoSettingsService>
    {
        protected override string GetServiceName()
        {
            return "Dorlevel SSO Stand-in Host Instance";
        }
    }
}
