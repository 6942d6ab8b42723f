using System.Collections.Generic;
using Microsoft.Win32;

namespace ObriZa
{
    public static class ODBCUtil
    {
        public static IEnumerable<string> GetSystemDSN()
        {
            RegistryKey rootKey = Registry.LocalMachine;
            return EnumDSN(rootKey);
        }

        public static IEnumerable<string> GetUserDSN()
        {
            RegistryKey rootKey = Registry.CurrentUser;
            return EnumDSN(rootKey);
        }

        private static IEnumerable<string> EnumDSN(RegistryKey rootKey)
        {
            // Both system and user DSNs are listed under this key beneath their own registry root.
            var regKey = rootKey.OpenSubKey(@"Software\ODBC\ODBC.INI\ODBC Data Sources");
            // A missing key yields an empty sequence instead of an error.
            if (regKey != null)
            {
                foreach (var name in regKey.GetValueNames())
                {
                    // Lazy iterator: the registry is read only when the result is enumerated.
                    yield return name;
                }
            }
        }

        public static int? ConnectionTimeout
        {
            get
            {
                return SettingsDBKoppeling.ODBCConnectionTimeout;
            }
        }

        public static int? CommandTimeout
        {
            get
            {
                return SettingsDBKoppeling.ODBCCommandTimeout;
            }
        }
    }
}
