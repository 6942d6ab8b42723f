/*
 * Tests for the BelvaRix library: the Rijndael encryption round trip, the per-user settings file,
 * LDictionary's dictionary rules and XML form, the saved proxy settings, and reading back a
 * configuration setting after System.Web's configuration system is put in place. All tests are in
 * the "BelvaRix" collection, so xUnit runs them one after another. They share static state: the
 * passphrase, ConfigMgr, ProxyData.Instance and the configuration system.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Net;
using System.Reflection;
using System.Security.Cryptography;
using BelvaRix;
using Xunit;

namespace Lanlerix.Tests
{
    // ConfigMgr, ProxyData and the per-user settings write under %AppData% (XDG_CONFIG_HOME on Mono): point it at a scratch folder.
    [Collection("BelvaRix")]
    public class BelvaRixTests
    {
        public BelvaRixTests()
        {
            // xUnit makes a new instance for each test, so this runs before every test, before
            // ConfigMgr or ProxyData first build their paths in that test.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Path.GetTempPath(), "belvarix-tests"));
        }

        [Fact]
        public void Rijndael_TerugMetZelfdeWachtwoordNietMetAnder()
        {
            RijndaelEncryptor.PassPhrase = "code" + "SPBSQL";
            string versleuteld = RijndaelEncryptor.Encrypt("geheim wachtwoord €");
            Assert.NotEqual("geheim wachtwoord €", versleuteld);
            Assert.Equal("geheim wachtwoord €", RijndaelEncryptor.Decrypt(versleuteld));
            // PassPhrase is static and stays changed after this test, so any test that decrypts
            // must set its own passphrase first.
            RijndaelEncryptor.PassPhrase = "andere" + "SPBSQL";
            Assert.ThrowsAny<CryptographicException>(() => RijndaelEncryptor.Decrypt(versleuteld));
        }

        [Fact]
        public void GebruikersInstellingen_LDictionaryInBestandBlijftBewaard()
        {
            // Get/Set_GebruikersInstellingen keep an LDictionary<string,string> as an XML file: add, overwrite, read back.
            ConfigMgr.Set_GebruikersInstellingen("SBRPlaats", "Utrecht");
            ConfigMgr.Set_GebruikersInstellingen("VolledigPadEigenRapportage", "a.xlsx");
            ConfigMgr.Set_GebruikersInstellingen("SBRPlaats", "Zwolle");
            Assert.Equal("Zwolle", ConfigMgr.Get_GebruikersInstellingen("SBRPlaats"));
            // VolledigPadLaatsteRapportage reads the "VolledigPadEigenRapportage" entry that was
            // set above.
            Assert.Equal("a.xlsx", ConfigMgr.VolledigPadLaatsteRapportage);
            // An unknown key gives an empty string, not null.
            Assert.Equal("", ConfigMgr.Get_GebruikersInstellingen("Onbekend"));
        }

        [Fact]
        public void LDictionary_SleuteltoegangEnXmlZoalsInDatabestand()
        {
            var bedragen = new LDictionary<string, decimal> { { "1000", 12.5m }, { "0800", -3m } };
            // The indexer reads and then writes back: 12.5 + 1 gives 13.5.
            bedragen["1000"] += 1m;
            bedragen["9999"] = 7m;
            Assert.Throws<ArgumentException>(() => bedragen.Add("0800", 1m));
            Assert.True(bedragen.Remove("0800"));
            var terug = ObjectSerializer.DeserializeObject<LDictionary<string, decimal>>(ObjectSerializer.SerializeObject(bedragen));
            // The keys keep the order they were added in, with "0800" gone, after the XML round
            // trip.
            Assert.Equal(new List<string> { "1000", "9999" }, terug.Keys);
            Assert.Equal(new List<decimal> { 13.5m, 7m }, terug.Values);
            Assert.False(terug.ContainsKey("0800"));
            Assert.Throws<KeyNotFoundException>(() => terug["0800"]);
        }

        [Fact]
        public void SetProxyServer_BewaardeInstellingenGevenDeProxy()
        {
            // As /SetProxyServer USEPROXY=1 SERVER=proxy.local PORT=8080 USEWINDOWS=0 USER=jan PASSWORD=pw DOMAIN=kantoor
            ProxyData.Instance.UseProxy = true;
            ProxyData.Instance.ProxySettings.Server = "proxy.local";
            ProxyData.Instance.ProxySettings.Port = 8080;
            ProxyData.Instance.ProxySettings.UseLoggedInUser = false;
            ProxyData.Instance.ProxySettings.Credentials.Username = "jan";
            ProxyData.Instance.ProxySettings.Credentials.Password = "pw";
            ProxyData.Instance.ProxySettings.Credentials.Domain = "kantoor";
            ProxyData.Instance.Save();

            ProxyData terug = ObjectSerializer.DeserializeObject<ProxyData>(File.ReadAllText(ProxyData.VolledigPad));
            Assert.True(terug.UseProxy);
            Assert.Equal(new Uri("http://proxy.local:8080/"), terug.Proxy.Address);
            var inlog = (NetworkCredential)terug.Proxy.Credentials;
            Assert.Equal(new[] { "jan", "pw", "kantoor" }, new[] { inlog.UserName, inlog.Password, inlog.Domain });

            terug.ProxySettings.Server = "";
            // With an empty server, Proxy is null even though UseProxy is still true.
            Assert.Null(terug.Proxy);
        }

        /// <summary>
        /// Under Mono the first use of System.Web (in the program, the connectors' loading by AdministratieConverterFactory)
        /// puts its own configuration system in place: a setting saved then, as the Cyneto export saves its server, is read
        /// back at once.
        /// </summary>
        [Fact]
        public void OpgeslagenInstelling_OnderConfiguratiesysteemVanSystemWeb_MeteenTeruggelezen()
        {
            // configSystem is a private static field of ConfigurationManager. Its value is kept so
            // that the finally block can put it back for the other tests.
            FieldInfo systeem = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.Static | BindingFlags.NonPublic);
            object gewoon = systeem.GetValue(null);
            // The true argument lets Activator call the type's non-public constructor.
            systeem.SetValue(null, Activator.CreateInstance(typeof(System.Web.HttpRuntime).Assembly.GetType("System.Web.Configuration.HttpConfigurationSystem"), true));
            try
            {
                // A new value on each run, so a value saved by an earlier run cannot make the test
                // pass.
                string server = "sql-" + Guid.NewGuid().ToString("N");
                ConfigMgr.ExportCynetoSQLServer = server;
                Assert.Equal(server, ConfigMgr.ExportCynetoSQLServer);
            }
            finally
            {
                systeem.SetValue(null, gewoon);
            }
        }
    }
}
