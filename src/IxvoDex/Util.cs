/*
 * Reads one named value from a registry key under HKEY_LOCAL_MACHINE and returns it as a string,
 * or null if the key or value is absent; the key path comes from application settings.
 */
using System;
using Microsoft.Win32;
using ZENRORIO;

namespace IxvoDex
{
    static public class Util
    {
        static ZENRORIO.Logger logger = ZENRORIO.Logger.Get("Util");

        static public string GetRegistryValue(string key)
        {
            string registryKey = IxvoDex.Properties.Settings.Default.RegistryKey;
            // A null, empty or whitespace-only setting falls back to the built-in path.
            if (String.IsNullOrWhiteSpace(registryKey))
                registryKey = @"Software\Zalnoro\XwordPlugin";
            logger.Debug($"Using registry {registryKey}");
            string result = null;
            // OpenSubKey opens the key read-only and returns null when it doesn't exist, so a
            // missing key yields null instead of throwing.
            RegistryKey subKey = Registry.LocalMachine.OpenSubKey(registryKey);
            if (subKey == null)
            {
                logger.Debug($@"Key {key} not found");
                return result;
            }
            object value = subKey.GetValue(key);
            subKey.Close();
            // A stored DWORD such as 5 comes back as "5".
            if (value != null)
                result = value.ToString();
            logger.Debug($@"Key {key} returned value {result}");
            return result;
        }
    }
}
