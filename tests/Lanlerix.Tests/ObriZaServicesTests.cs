using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Web;
using System.Windows.Forms;
using ObriZa.Forms;
using ObriZa.Galbemex_eAccounting;
using Xunit;
using static Lanlerix.Tests.Testhulp;

namespace Lanlerix.Tests
{
    [Collection("ValbeVel")]
    public class ObriZaServicesTests
    {
        // The eAccounting screen signs in through LoginForm.exe: the authorize page sends the browser to the redirect
        // URI with a code, the screen trades the code for tokens at the token endpoint and keeps them; an expired token
        // is refreshed with the refresh token. Both endpoints are pointed at this machine.
        [Fact]
        public void EAccounting_TradesTheCodeForTokensAndRefreshesThemWhenExpired()
        {
            var tokenverzoeken = new List<NameValueCollection>();
            using (Server(out string basis, (verzoek, body) =>
            {
                if (verzoek.Url.AbsolutePath == "/connect/authorize")
                    return Tuple.Create(302, "", verzoek.QueryString["redirect_uri"] + "?code=C1&state=" + verzoek.QueryString["state"]);
                var velden = HttpUtility.ParseQueryString(body);
                velden["authorization"] = verzoek.Headers["Authorization"];
                lock (tokenverzoeken) tokenverzoeken.Add(velden);
                bool ververs = velden["grant_type"] == "refresh_token";
                return Tuple.Create(200, "application/json", ververs && velden["refresh_token"] == "R1"
                    ? "{\"access_token\":\"A2\",\"refresh_token\":\"R2\",\"expires_in\":3600}"
                    : velden["code"] == "C1" ? "{\"access_token\":\"A1\",\"refresh_token\":\"R1\",\"expires_in\":\"3600\"}" : "{}");
            }))
            {
                GalbemexEAccountingService.AuthServerDescription.AuthorizationEndpoint = new Uri(basis + "connect/authorize");
                GalbemexEAccountingService.AuthServerDescription.TokenEndpoint = new Uri(basis + "connect/token");
                Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;

                var koppeling = new ObriZa.Pakketkoppeling.Galbemex_eAccounting();
                var scherm = (FrmGalbemex_eAccounting)koppeling.Formulier;
                scherm.ControleerAccessToken();

                Assert.Equal("A1", scherm.authorizationState.AccessToken);
                Assert.Equal("R1", scherm.authorizationState.RefreshToken);
                Assert.Equal("authorization_code", tokenverzoeken[0]["grant_type"]);
                Assert.Equal("https://auth.vismaonline.com/redirect_receiver", tokenverzoeken[0]["redirect_uri"]);
                Assert.StartsWith("Basic ", tokenverzoeken[0]["authorization"]);

                // Still valid: no request. Expired: refreshed with R1.
                scherm.ControleerAccessToken();
                Assert.Single(tokenverzoeken);
                scherm.authorizationState.AccessTokenExpirationUtc = DateTime.UtcNow.AddMinutes(-1);
                scherm.ControleerAccessToken();

                Assert.Equal("A2", scherm.authorizationState.AccessToken);
                Assert.Equal("R2", scherm.authorizationState.RefreshToken);
                Assert.True(scherm.authorizationState.AccessTokenExpirationUtc > DateTime.UtcNow.AddMinutes(50));
                Assert.Equal("refresh_token", tokenverzoeken[1]["grant_type"]);
                scherm.Dispose();
            }
        }

        // The Lordeno connector reads its companies and balances from the NAV web services under the URL filled in
        // on its screen; a positive balance becomes debit, a negative one credit.
        [Fact]
        public void Lordeno_ReadsCompaniesAndBalancesFromTheUrlOnItsScreen()
        {
            var paden = new List<string>();
            using (Server(out string basis, (verzoek, body) =>
            {
                lock (paden) paden.Add(verzoek.Url.AbsolutePath + " " + verzoek.Headers["SOAPAction"]);
                string inhoud = verzoek.Url.AbsolutePath.EndsWith("/Page/Companies")
                    ? "<ReadMultiple_Result xmlns=\"urn:microsoft-dynamics-schemas/page/companies\"><ReadMultiple_Result>"
                      + "<Companies><Key>K1</Key><Name>CRONUS</Name></Companies></ReadMultiple_Result></ReadMultiple_Result>"
                    : "<SpeedBookExport_Result xmlns=\"urn:microsoft-dynamics-schemas/codeunit/WS_Lordeno\">"
                      + "<startDate>2024-01-01</startDate><endDate>2024-03-31</endDate><result>"
                      + "<Data xmlns=\"urn:microsoft-dynamics-nav/xmlports/speedbookexport\"><GrootboekNr>1000</GrootboekNr><Omschrijving>Kas</Omschrijving><Saldo>1,250.506</Saldo></Data>"
                      + "<Data xmlns=\"urn:microsoft-dynamics-nav/xmlports/speedbookexport\"><GrootboekNr>8000</GrootboekNr><Omschrijving>Omzet</Omschrijving><Saldo>-300</Saldo></Data>"
                      + "</result></SpeedBookExport_Result>";
                return Tuple.Create(200, "text/xml; charset=utf-8",
                    "<s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\"><s:Body>" + inhoud + "</s:Body></s:Envelope>");
            }))
            {
                var koppeling = new ObriZa.Lorderex_Navision_Api();
                var scherm = (FrmNavisionLordeno)koppeling.Formulier;
                scherm.Controls["txtURL"].Text = basis + "WS";
                scherm.Controls["txtGebruikersnaam"].Text = "gebruiker";
                scherm.SettingChanged();
                Assert.Equal(new[] { "CRONUS" }, koppeling.Administraties);

                koppeling.Administratie = "CRONUS";
                var tabel = koppeling.Inlezen(3, 2024);

                Assert.Equal("/WS/CRONUS/Codeunit/WS_Lordeno", paden.Last().Split(' ')[0]);
                var rijen = tabel.Rows.Cast<System.Data.DataRow>().Select(r => string.Join("|", r.ItemArray)).ToList();
                Assert.Equal(new[] { "1000|Kas|" + 1250.51m + "|0", "8000|Omzet|0|" + 300m }, rijen);
                scherm.Dispose();
            }
        }
        // Asperion reads its administrations page by page from the API address on its screen, and a ledger answer
        // without content (204) ends the paging instead of asking for the same page again.
        [Fact]
        public void Asperion_ReadsEveryPageOfAdministrationsAndStopsOnAnAnswerWithoutContent()
        {
            using (Server(out string basis, (verzoek, body) =>
            {
                if (verzoek.Url.AbsolutePath != "/api/administrations")
                    return Tuple.Create(204, "application/json", "");
                return verzoek.QueryString["page"] == "2"
                    ? Tuple.Create(200, "application/json", "{\"_Data\":[{\"Id\":\"2\",\"Name\":\"Smit\"}],\"_Meta\":{}}")
                    : Tuple.Create(200, "application/json", "{\"_Data\":[{\"Id\":\"1\",\"Name\":\"Bakker\"}],\"_Meta\":{\"NextPage\":\"" + verzoek.Url.GetLeftPart(UriPartial.Path) + "?page=2\"}}");
            }))
            {
                var koppeling = new ObriZa.Asperion_OAuth();
                var scherm = (FrmAsperion_OAuth)koppeling.Formulier;
                scherm.Controls.Find("txtUrlAPI", true).Single().Text = basis + "api";
                scherm.Controls.Find("txtAccessToken", true).Single().Text = "A1";
                scherm.Controls.Find("txtAccessTokenExpire", true).Single().Text = DateTime.UtcNow.AddHours(1).ToString();
                scherm.ControleerAccessToken();
                scherm.SettingChanged();
                Assert.Equal(new[] { "Bakker", "Smit" }, koppeling.Administraties);

                koppeling.Administratie = "Smit";
                Assert.True(System.Threading.Tasks.Task.Run(() => koppeling.VoorbereidenInlezen(1, 2024, 3, 2024)).Wait(10000));
                scherm.Dispose();
            }
        }

        // Both Lordeno connectors fail the read when the balance service answers with a fault, instead of handing
        // back an empty table that looks like a period without balances.
        [Fact]
        public void Lordeno_ServiceFaultFailsTheReadInsteadOfGivingAnEmptyTable()
        {
            using (Server(out string basis, (verzoek, body) => Tuple.Create(500, "text/xml; charset=utf-8",
                "<s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\"><s:Body><s:Fault><faultcode>s:Client</faultcode>"
                + "<faultstring>Geen toegang</faultstring></s:Fault></s:Body></s:Envelope>")))
            {
                foreach (ObriZa.PakketKoppelingMainBase koppeling in new ObriZa.PakketKoppelingMainBase[] { new ObriZa.Lorderex_Navision_Api(), new ObriZa.Lorderex_Navision_Api_Kostenplaatsen() })
                {
                    koppeling.Formulier.Controls["txtURL"].Text = basis + "WS";
                    koppeling.Administratie = "CRONUS";

                    var fout = Assert.ThrowsAny<Exception>(() => koppeling.Inlezen(3, 2024));
                    Assert.Equal("Geen toegang", fout.Message);
                    koppeling.Formulier.Dispose();
                }
            }
        }

        // Informer with a key and code while the service cannot be reached: refreshing the screen leaves an empty list
        // and still tells the listeners, and reading fails instead of giving an empty table.
        [Fact]
        public void Informer_ServiceOutOfReach_EmptyListAndTheReadFails()
        {
            var vrij = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            vrij.Start();
            var proxy = System.Net.WebRequest.DefaultWebProxy;
            System.Net.WebRequest.DefaultWebProxy = new System.Net.WebProxy("http://127.0.0.1:" + ((System.Net.IPEndPoint)vrij.LocalEndpoint).Port);
            vrij.Stop();
            try
            {
                var koppeling = new ObriZa.Informer();
                var scherm = (BaseFormDatabase)koppeling.Formulier;
                scherm.Controls["txtAPISleutel"].Text = "sleutel";
                scherm.Controls["txtBeveiligingscode"].Text = "code";
                int gemeld = 0;
                koppeling.OnAdministratiesChange += (s, e) => gemeld++;

                scherm.SettingChanged();

                Assert.Equal(1, gemeld);
                Assert.Empty(koppeling.Administraties);
                Assert.ThrowsAny<System.Net.WebException>(() => koppeling.Inlezen(3, 2024));
                scherm.Dispose();
            }
            finally
            {
                System.Net.WebRequest.DefaultWebProxy = proxy;
            }
        }

        // Galbemex.Net signed in, whose balance request fails: clicking the refresh icon reads the administrations from the
        // API on this machine, and reading a period fails with the error instead of giving an empty table as if it had no
        // balances.
        [Fact]
        public void GalbemexNet_RefreshIconListsTheAdministrationsAndAFailedBalanceRequestFailsTheRead()
        {
            using (Server(out string basis, (verzoek, body) =>
                verzoek.Url.AbsolutePath.EndsWith("/usercontexts") ? Tuple.Create(200, "application/json", "[{\"Id\":\"C1\",\"Name\":\"Bakker\"}]")
                : verzoek.Url.AbsolutePath.EndsWith("/v1/branch") ? Tuple.Create(200, "application/json", "[{\"Number\":\"1\",\"Name\":\"Hoofd\"}]")
                : Tuple.Create(500, "application/json", "")))
            {
                var koppeling = new ObriZa.Pakketkoppeling.Galbemex_Net();
                var scherm = (FrmGalbemex_Net)koppeling.Formulier;
                scherm.CONTEXTURI = basis + "security";
                typeof(FrmGalbemex_Net).GetField("APIHOST", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(scherm, basis + "api");
                scherm.Controls["txtTokenType"].Text = "Bearer";
                scherm.Controls["txtAccessToken"].Text = "A1";
                scherm.Controls["txtAccessTokenExpire"].Text = DateTime.UtcNow.AddHours(1).ToString();
                typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(scherm.Controls["pctbRefreshConnection"], new object[] { EventArgs.Empty });
                Assert.Equal(new[] { "Bakker - Hoofd (C1/1)" }, koppeling.Administraties);

                koppeling.Administratie = "Bakker - Hoofd (C1/1)";
                Assert.ThrowsAny<System.Net.WebException>(() => koppeling.Inlezen(3, 2024));
                scherm.Dispose();
            }
        }

        // Exact Online per cost centre, its XML API pointed at this machine: a balances page that carries a message of
        // the service fails the read, as the fiscal-year answer does, instead of being passed over for an empty table.
        [Fact]
        public void ExactOnlineKostenplaatsen_BalansenMetEenMelding_FalenHetInlezen()
        {
            using (Server(out string basis, (verzoek, body) => Tuple.Create(200, "text/xml",
                verzoek.Url.AbsolutePath == "/Docs/XMLDivisions.aspx" ? "<Administrations><Administration Code=\"7\" HID=\"42\" Current=\"True\"><Description>Bakker</Description></Administration></Administrations>"
                : verzoek.QueryString["Topic"] == "Balances" ? "<eExact><Messages><Message type=\"0\"><Description>Geen rechten</Description></Message></Messages>"
                    + "<Topics><Topic count=\"1\" pagesize=\"1000\"/></Topics><Balances><Balance code=\"4000\"><Description>Kosten</Description></Balance></Balances></eExact>"
                : "<eExact/>")))
            {
                var koppeling = new ObriZa.Exact_Online_Kostenplaatsen();
                koppeling.GetType().GetField("urlExact", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(koppeling, basis.TrimEnd('/'));
                var scherm = (FrmExactOnline)koppeling.Formulier;
                scherm.Gebruikersnaam = "gebruiker";
                scherm.Wachtwoord = "geheim";
                scherm.SettingChanged();
                Assert.Equal("000042 - Bakker", koppeling.Administratie);
                koppeling.KlantRelatie = Klant("Exact " + Guid.NewGuid().ToString("N"));

                var fout = Assert.Throws<ObriZa.DBException>(() => koppeling.Inlezen(3, 2024));
                Assert.Equal("Error: Geen rechten", fout.InnerException.Message.Trim());
                scherm.Dispose();
            }
        }

        // Legalsense reads the logged minutes page by page; a page that fails (an expired token) fails the read instead
        // of handing back the minutes of the pages before it as if they were all.
        [Fact]
        public void Legalsense_FailingPageFailsTheReadInsteadOfGivingAPartialTable()
        {
            using (Server(out string basis, (verzoek, body) => verzoek.QueryString["page"] == "2"
                ? Tuple.Create(401, "application/json", "{\"detail\":\"Invalid token.\"}")
                : Tuple.Create(200, "application/json", "{\"next\":\"" + verzoek.Url.GetLeftPart(UriPartial.Path) + "?page=2\",\"results\":[{\"minutes\":\"90\","
                    + "\"activity\":{\"id\":\"1\",\"number\":\"100\",\"name\":\"Advies\"},\"user\":{\"id\":\"7\",\"name\":\"Jansen\"}}]}")))
            {
                var koppeling = new ObriZa.DeSelmerel_Legalsense();
                var scherm = (FrmLegalsense)koppeling.Formulier;
                scherm.Domein = basis.TrimEnd('/');
                scherm.Token = "T1";

                Assert.ThrowsAny<System.Net.WebException>(() => koppeling.Inlezen(3, 2024));
                scherm.Dispose();
            }
        }
    }
}
