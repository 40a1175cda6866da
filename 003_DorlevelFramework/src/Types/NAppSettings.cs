/*
 * Reads values from the application's appSettings section and returns the supplied default when
 * the key is missing or its value is not assigned.
 */
using System;
using System.Configuration;
using Dorlevel.Framework.Utils.Extensions;

namespace Dorlevel.Framework.Types
{

    public class NAppSettings
    {
        public static string ReadSetting(string key, string defaultValue="")
        {
            var value = ConfigurationManager.AppSettings.Get(key);
            if (value.NotAssigned()) value = defaultValue;

            return value;
        }

        public static T ReadSetting<T>(string key, T defaultValue = default(T))
        {

            var value = ConfigurationManager.AppSettings.Get(key);
            // A value that is set is converted with Convert.ChangeType: "25" with T as int gives
            // 25, while text that cannot be converted, such as "abc", throws instead of returning
            // the default.
            return value.Assigned() ? (T)Convert.ChangeType(value, typeof(T)) : defaultValue;

        }
    }

}
