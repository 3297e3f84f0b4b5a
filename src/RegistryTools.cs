using System;
using Microsoft.Win32;

namespace SQLServerInstanceFinder
{
    class RegistryTools
    {
        /// <summary>
        /// Values live under HKEY_CURRENT_USER\Software\appName, and the subkey is created if it is
        /// absent.
        /// </summary>
        public static void SaveRegistryKey(string appName, String name, Object value)
        {
            RegistryKey rkSoftware = Registry.CurrentUser.OpenSubKey("Software", true);
            RegistryKey rkAppName = rkSoftware.CreateSubKey(appName);
            rkAppName.SetValue(name, value);
        }
        public static Object GetRegistryKey(string appName, String name, Object default_value)
        {
            RegistryKey rkSoftware = Registry.CurrentUser.OpenSubKey("Software", true);
            // CreateSubKey also runs on reads, so a lookup leaves the key behind. default_value is
            // returned when the value is missing.
            RegistryKey rkAppName = rkSoftware.CreateSubKey(appName);
            return rkAppName.GetValue(name, default_value);
        }
    }
}
