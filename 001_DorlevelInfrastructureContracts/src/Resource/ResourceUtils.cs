/*
 * Turns numeric codes into localized display text. Each method builds a prefixed key and asks the
 * matching generated resource class's ResourceManager for it. No culture argument is passed, so
 * the current thread's UI culture picks the language. The methods differ mainly in what they
 * return when the lookup result is NotAssigned: a generic message with the code, null, the number
 * as text, or an empty string. Callers must allow for the fallback of the method they use.
 */
namespace Dorlevel.Infrastructure.Contracts.Resource
{
    using Dorlevel.Framework.Utils.Extensions;

    public sealed class ResourceUtils
    {
        public static string GetMessage(int resultCode)
        {
            // Example: resultCode 5 looks up the key "R5" in CommonResource.
            string message = CommonResource.ResourceManager.GetString("R" + resultCode);

            if (message.NotAssigned())
            {
                // An unknown code still shows its number, as the "Common" text followed by the
                // code in parentheses, e.g. "<Common text> (5)".
                message = string.Format("{0} ({1})", CommonResource.ResourceManager.GetString("Common"), resultCode);
            }

            return message;
        }

        public static string GetModuleName(int moduleId)
        {
            string module = ModuleResource.ResourceManager.GetString("M" + moduleId);

            if (module.NotAssigned())
            {
                // Unlike the other lookups, an unknown module gives null, so callers must check
                // for it.
                return null;
            }

            return module;
        }

        public static string GetPackageName(int packageId)
        {
            string package = PackageResource.ResourceManager.GetString("P" + packageId);

            if (package.NotAssigned())
            {
                return packageId.ToString();
            }

            return package;
        }

        public static string GetInstallLogCodeName(int code)
        {
            string codeName = InstallLogCodeResource.ResourceManager.GetString("C" + code);

            if (codeName.NotAssigned())
            {
                return string.Empty;
            }

            return codeName;
        }

        public static string GetOperationTypeName(int code)
        {
            // Uses the same "C" prefix as GetInstallLogCodeName but reads a different resource
            // set, so equal codes can map to different names.
            string operationType = OperationTypeResource.ResourceManager.GetString("C" + code);

            if (operationType.NotAssigned())
            {
                return string.Empty;
            }

            return operationType;
        }

        public static string GetMainVersionName(int mainVersionId)
        {
            string mainVersionName = VersionResources.ResourceManager.GetString("MV" + mainVersionId);

            if (mainVersionName.NotAssigned())
            {
                return mainVersionId.ToString();
            }

            return mainVersionName;
        }

        public static string GetSubVersionName(int mainVersionId, int subVersionId)
        {
            // Only main version 2 has sub-version names. For example, (2, 3) looks up "SV3", while
            // (1, 3) returns an empty string without any lookup.
            if (mainVersionId == 2)
            {
                string subVersionName = VersionResources.ResourceManager.GetString("SV" + subVersionId);

                if (subVersionName.NotAssigned())
                {
                    return subVersionId.ToString();
                }

                return subVersionName;
            }

            return string.Empty;
        }

        /// <summary>
        /// Raw key lookup with no fallback; a missing key yields whatever GetString returns for it,
        /// which is null.
        /// </summary>
        public static string GetMessage(string resource)
        {
            return CommonResource.ResourceManager.GetString(resource);
        }

        /// <summary>
        /// Evaluated on every access, so it reads "LicenseExpire" from CommonResource each time.
        /// </summary>
        public static string LICENSE_EXPIRE => GetMessage("LicenseExpire");
    }
}
