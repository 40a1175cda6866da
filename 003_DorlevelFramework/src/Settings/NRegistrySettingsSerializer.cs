/*
 * Stores a settings object as values under HKLM, in the subkey settingsKey beneath registryKey,
 * and reads it back. Serialize deletes and recreates the settings subkey before writing the
 * name/value pairs from GetValues, so values that are no longer produced do not linger.
 * Deserialize collects every value under the subkey and passes the pairs to SetValues on a fresh
 * instance of the settings type.
 */
using System;
using System.Collections.Generic;
using Dorlevel.Framework.Utils.Extensions;
using Microsoft.Win32;

namespace Dorlevel.Framework.Settings
{
    public class NRegistrySettingsSerializer : NSettingsSerializer
    {
        private string _registryKey;
        private string _settingKey;

        public NRegistrySettingsSerializer(Type settingsType, string registryKey, string settingsKey)
            : base(settingsType)
        {
            _registryKey = registryKey;
            _settingKey = settingsKey;
        }

        public override void Serialize(NSettingsBase settings)
        {
            // Opened writable because the settings subkey is deleted and created beneath it;
            // OpenSubKey returns null when the key is missing, and the check below turns that into
            // an exception.
            RegistryKey key = Registry.LocalMachine.OpenSubKey(_registryKey, true);
            if (key.NotAssigned())
                throw new Exception(string.Format("Could not find '{0}' registry key under HKLM", _registryKey));

            // Passing false means a missing subkey is not an error, so the first save also works.
            key.DeleteSubKey(_settingKey, false);
            key.Flush();
            RegistryKey setKey = key.CreateSubKey(_settingKey);
            List<KeyValuePair<string, object>> keyValues = GetValues(settings);
            foreach (KeyValuePair<string, object> item in keyValues)
            {
                // SetValue picks the registry kind from each value's runtime type: for example, an
                // int becomes a DWORD and a string becomes a String value.
                setKey.SetValue(item.Key, item.Value);
            }

            setKey.Close();
            key.Close();
        }

        public override NSettingsBase Deserialize()
        {
            RegistryKey rootKey = Registry.LocalMachine.OpenSubKey(_registryKey);
            if (rootKey.NotAssigned())
                throw new Exception(string.Format("Could not find '{0}' registry key under HKLM", _registryKey));

            RegistryKey key = rootKey.OpenSubKey(_settingKey);
            rootKey.Close();
            // A missing root key throws, but a missing settings subkey returns null, so callers
            // must treat null as meaning no saved settings.
            if (key.NotAssigned()) return null;

            var entity = (NSettingsBase)Activator.CreateInstance(_settingType);
            var keyValues = new List<KeyValuePair<string, object>>();
            foreach (var item in key.GetValueNames())
            {
                keyValues.Add(new KeyValuePair<string, object>(item, key.GetValue(item)));
            }
            key.Close();

            SetValues(entity, keyValues);

            return entity;
        }
    }
}
