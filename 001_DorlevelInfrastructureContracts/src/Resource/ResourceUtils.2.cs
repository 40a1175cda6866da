using Dorlevel.Framework.Utils.Extensions;

namespace Dorlevel.Infrastructure.Contracts.Resource {
    public sealed class ResourceUtils {
        public static string GetMessage(int resultCode){
            string resultName = CommonResource.ResourceManager.GetString("R" + resultCode);
            if (resultName.NotAssigned()) {
                resultName = string.Format("{0} ({1})", CommonResource.ResourceManager.GetString("Common"), resultCode);
            }
            return resultName;
        }

        public static string GetModuleName(int moduleId){
            string moduleName = ModuleResource.ResourceManager.GetString("M" + moduleId);
            if (moduleName.NotAssigned()) {
                return null;
            }
            return moduleName;
        }

        public static string GetPackageName(int packageId) {
            string packageName = PackageResource.ResourceManager.GetString("P" + packageId);
            if (packageName.NotAssigned()) {
                return packageId.ToString();
            }
            return packageName;
        }

        public static string GetInstallLogCodeName(int code) {
            string packageName = InstallLogCodeResource.ResourceManager.GetString("C" + code);
            if (packageName.NotAssigned()) {
                return string.Empty;
            }
            return packageName;
        }

        public static string GetOperationTypeName(int code) {
            string packageName = OperationTypeResource.ResourceManager.GetString("C" + code);
            if (packageName.NotAssigned()) {
                return string.Empty;
            }
            return packageName;
        }

        public static string GetMainVersionName(int mainVersionId) {
            string versionName = VersionResources.ResourceManager.GetString("MV" + mainVersionId);
            if (versionName.NotAssigned()) {
                return mainVersionId.ToString();
            }
            return versionName;
        }

        public static string GetSubVersionName(int mainVersionId, int subVersionId) {
            if (mainVersionId == 2) {
                string versionName = VersionResources.ResourceManager.GetString("SV" + subVersionId);
                if (versionName.NotAssigned()) {
                    return subVersionId.ToString();
                }
                return versionName;
                
            }
            return string.Empty;
        }

        public static string GetMessage(string resource){
            return CommonResource.ResourceManager.GetString(resource);
        }

        #region Common

        public static string LICENSE_EXPIRE { get { return GetMessage("LicenseExpire"); } }

        #endregion

    }
}
