using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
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
            else
            {
                // Without the registry key (unixODBC) the driver manager lists the data sources of odbc.ini.
                foreach (var dsn in DriverManagerDSN(rootKey == Registry.LocalMachine))
                    yield return dsn.Key;
            }
        }

        [DllImport("odbc32.dll")]
        private static extern short SQLAllocHandle(short handleType, IntPtr inputHandle, out IntPtr outputHandle);

        [DllImport("odbc32.dll")]
        private static extern short SQLSetEnvAttr(IntPtr environmentHandle, int attribute, IntPtr value, int stringLength);

        [DllImport("odbc32.dll")]
        private static extern short SQLDataSources(IntPtr environmentHandle, ushort direction, StringBuilder serverName, short bufferLength1, out short nameLength1, StringBuilder description, short bufferLength2, out short nameLength2);

        [DllImport("odbc32.dll")]
        private static extern short SQLFreeHandle(short handleType, IntPtr handle);

        /// <summary>
        /// The machine's or the user's data sources (name and driver) as the ODBC driver manager lists them; unixODBC
        /// reads them from odbc.ini: the user's ODBCINI or ~/.odbc.ini, the machine's in ODBCSYSINI or /etc.
        /// Without a driver manager the list is empty.
        /// </summary>
        public static Dictionary<string, string> DriverManagerDSN(bool systeem)
        {
            var bronnen = new Dictionary<string, string>();
            try
            {
                SQLAllocHandle(1, IntPtr.Zero, out IntPtr env);   // SQL_HANDLE_ENV
                SQLSetEnvAttr(env, 200, (IntPtr)3, 0);            // SQL_ATTR_ODBC_VERSION: SQL_OV_ODBC3
                var naam = new StringBuilder(256);
                var driver = new StringBuilder(256);
                // SQL_FETCH_FIRST_SYSTEM or SQL_FETCH_FIRST_USER, then SQL_FETCH_NEXT while SQL_SUCCESS(_WITH_INFO).
                for (ushort richting = (ushort)(systeem ? 32 : 31); (SQLDataSources(env, richting, naam, 256, out _, driver, 256, out _) & ~1) == 0; richting = 1)
                    bronnen[naam.ToString()] = driver.ToString();
                SQLFreeHandle(1, env);
            }
            catch (DllNotFoundException)
            {
            }
            return bronnen;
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
