// BelvaRix's own ProxyData, written from its callers: the user's proxy settings,
// kept as XML in %AppData%\Lanlerix\ProxySettings.xml (beside GebruikersInstellingen.xml) and written by Save().
using System.IO;
using System.Net;
using System.Xml.Serialization;

namespace BelvaRix
{
    /// <summary>
    /// Proxy settings that are loaded once from XML by Instance, turned into a WebProxy by Proxy,
    /// and written back by Save through ObjectSerializer.
    /// </summary>
    public class ProxyData
    {
        public class ProxyCredentials
        {
            public string Username { get; set; } = "";
            public string Password { get; set; } = "";
            public string Domain { get; set; } = "";
        }

        public class ProxyServerSettings
        {
            public string Server { get; set; } = "";
            public int? Port { get; set; }
            public bool UseLoggedInUser { get; set; } = true;
            /// <summary>
            /// XmlSerializer keeps this default when the element is missing from the file, so Proxy
            /// can read Credentials without a null check.
            /// </summary>
            public ProxyCredentials Credentials { get; set; } = new ProxyCredentials();
        }

        private static ProxyData _instance;

        public static ProxyData Instance
        {
            get
            {
                // The file is read only on first access. Later calls return the same object, so
                // changes made through Instance are what Save writes.
                if (_instance == null)
                    _instance = File.Exists(VolledigPad) ? ObjectSerializer.DeserializeObject<ProxyData>(File.ReadAllText(VolledigPad)) : new ProxyData();
                return _instance;
            }
        }

        public static string VolledigPad
        {
            // Uses the folder of the user settings file from ConfigMgr, with only the file name
            // replaced.
            get { return Path.Combine(Path.GetDirectoryName(ConfigMgr.VolledigPadBestandGebruikersInstellingen()), "ProxySettings.xml"); }
        }

        public bool UseProxy { get; set; }

        public ProxyServerSettings ProxySettings { get; set; } = new ProxyServerSettings();

        /// <summary>
        /// De proxy volgens de instellingen; null zonder server.
        /// </summary>
        [XmlIgnore]
        public WebProxy Proxy
        {
            get
            {
                // Without a server no proxy is used. Without a port, WebProxy(string) reads the
                // server text as an address, so "host:8080" still carries a port.
                if (string.IsNullOrEmpty(ProxySettings.Server)) return null;
                WebProxy proxy = ProxySettings.Port.HasValue ? new WebProxy(ProxySettings.Server, ProxySettings.Port.Value) : new WebProxy(ProxySettings.Server);
                // When UseLoggedInUser is true, the stored username, password and domain are
                // ignored and the process's default credentials are sent.
                proxy.Credentials = ProxySettings.UseLoggedInUser ? CredentialCache.DefaultCredentials
                    : new NetworkCredential(ProxySettings.Credentials.Username, ProxySettings.Credentials.Password, ProxySettings.Credentials.Domain);
                return proxy;
            }
        }

        public void Save()
        {
            // CreateDirectory does nothing when the folder exists, and it lets the first save
            // succeed on a profile without that folder.
            Directory.CreateDirectory(Path.GetDirectoryName(VolledigPad));
            File.WriteAllText(VolledigPad, ObjectSerializer.SerializeObject(this));
        }
    }
}
