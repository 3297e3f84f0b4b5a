/*
 * Persists and reads named values under HKEY_CURRENT_USER\Software\<appName>, opening both keys
 * fresh on each call and disposing them when the call ends.
 */
using System;
using Microsoft.Win32;

namespace SQLServerInstanceFinder
{
    class RegistryTools
    {
        public static void SaveRegistryKey(string appName, String name, Object value)
        {
            using (RegistryKey rkSoftware = Registry.CurrentUser.OpenSubKey("Software", true))
            using (RegistryKey rkAppName = rkSoftware.CreateSubKey(appName))
            {
                rkAppName.SetValue(name, value);
            }
        }
        /// <summary>
        /// Reading also creates the application subkey when it is absent, because CreateSubKey
        /// opens or creates it; a missing value yields default_value.
        /// </summary>
        public static Object GetRegistryKey(string appName, String name, Object default_value)
        {
            using (RegistryKey rkSoftware = Registry.CurrentUser.OpenSubKey("Software", true))
            using (RegistryKey rkAppName = rkSoftware.CreateSubKey(appName))
            {
                return rkAppName.GetValue(name, default_value);
            }
        }
    }
}
