using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;
using DotNetOpenAuth.OAuth2;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using Newtonsoft.Json;

// De instellingenschermen van de koppelingen die met OAuth 2.0 inloggen en die de eerste versie aanmaakt maar niet
// bevat. Elk scherm heeft alleen de velden die zijn koppeling leest.
namespace ObriZa.Forms
{
    /// <summary>
    /// Scherm van een koppeling die met OAuth 2.0 inlogt. Adressen, client-id en secret van de applicatie staan in
    /// het scherm; Inloggen opent LoginForm.exe met de autorisatiepagina en wisselt de code die terugkomt in voor
    /// tokens. De tokens staan in txtAccessToken, txtRefreshToken en txtAccessTokenExpire, zodat DataUtilities ze
    /// per klantrelatie bewaart.
    /// </summary>
    public abstract class FrmOAuth : BaseFormDatabase
    {
        private readonly TextBox txtAutorisatieUrl, txtTokenUrl, txtRedirect, txtClientId, txtSecret, txtAccessToken, txtRefreshToken, txtAccessTokenExpire;

        public AuthorizationState Authorizationstate { get; private set; } = new AuthorizationState();

        protected FrmOAuth()
        {
            txtAutorisatieUrl = Tekstveld("AutorisatieUrl", "Autorisatieadres");
            txtTokenUrl = Tekstveld("TokenUrl", "Tokenadres");
            txtRedirect = Tekstveld("Redirect", "Redirect-adres");
            txtClientId = Tekstveld("ClientId", "Client-id");
            txtSecret = Tekstveld("Secret", "Secret", true);
            txtAccessToken = Tekstveld("AccessToken", "Access token", true);
            txtRefreshToken = Tekstveld("RefreshToken", "Refresh token", true);
            txtAccessTokenExpire = Tekstveld("AccessTokenExpire", "Geldig tot");
            var butInloggen = new Button { Name = "butInloggen", Text = "Inloggen", Location = new Point(640, 62), AutoSize = true };
            butInloggen.Click += (sender, e) => Inloggen();
            Controls.Add(butInloggen);
        }

        public string ClientId => txtClientId.Text;
        public string Secret => txtSecret.Text;
        public string AccessToken => txtAccessToken.Text;

        private UserAgentClient Client => new UserAgentClient(new AuthorizationServerDescription { AuthorizationEndpoint = new Uri(txtAutorisatieUrl.Text), TokenEndpoint = new Uri(txtTokenUrl.Text) },
            ClientId, ClientCredentialApplicator.PostParameter(Secret));

        /// <summary>
        /// Of er een bruikbaar access token is; een token dat binnen 30 seconden verloopt, wordt eerst met het refresh
        /// token vernieuwd. Zonder bruikbaar token worden de tokenvelden leeg.
        /// </summary>
        public bool ControleerAccessToken()
        {
            DateTime verloopt;
            Authorizationstate = new AuthorizationState { AccessToken = txtAccessToken.Text, RefreshToken = txtRefreshToken.Text };
            if (DateTime.TryParse(txtAccessTokenExpire.Text, out verloopt)) Authorizationstate.AccessTokenExpirationUtc = verloopt;
            bool geldig = !string.IsNullOrEmpty(Authorizationstate.AccessToken) && Authorizationstate.AccessTokenExpirationUtc != null;
            if (geldig && Authorizationstate.AccessTokenExpirationUtc.Value.Subtract(DateTime.UtcNow).TotalSeconds < 30)
            {
                try
                {
                    geldig = Client.RefreshAuthorization(Authorizationstate);
                }
                catch (Exception ex)
                {
                    Logger.Write(ex);
                    geldig = false;
                }
            }
            ToonTokens(geldig);
            return geldig;
        }

        private void ToonTokens(bool geldig)
        {
            txtAccessToken.Text = geldig ? Authorizationstate.AccessToken : "";
            txtRefreshToken.Text = geldig ? Authorizationstate.RefreshToken : "";
            txtAccessTokenExpire.Text = geldig ? Authorizationstate.AccessTokenExpirationUtc.ToString() : "";
        }

        /// <summary>
        /// LoginForm.exe schrijft het redirect-adres met de autorisatiecode als eerste regel op zijn uitvoer.
        /// </summary>
        private void Inloggen()
        {
            try
            {
                var state = new AuthorizationState { Callback = new Uri(txtRedirect.Text) };
                Uri pagina = Client.RequestUserAuthorization(state);
                string terug;
                using (var loginForm = Process.Start(new ProcessStartInfo("LoginForm.exe", string.Format("\"{0}\" {1}", pagina, txtRedirect.Text)) { UseShellExecute = false, RedirectStandardOutput = true }))
                {
                    terug = loginForm.StandardOutput.ReadLine();
                    loginForm.WaitForExit();
                }
                if (string.IsNullOrEmpty(terug)) return;
                Client.ProcessUserAuthorization(new Uri(terug), state);
                Authorizationstate = state;
                ToonTokens(!string.IsNullOrEmpty(state.AccessToken));
                SettingChanged();
            }
            catch (Exception ex)
            {
                Logger.Write(ex);
                MessageBox.Show(ex.Message, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Haalt een adres op met het access token en leest het JSON-antwoord als T; bij een fout null.
        /// </summary>
        protected T Lees<T>(string url) where T : class
        {
            try
            {
                var request = (HttpWebRequest)WebRequest.Create(url);
                request.Accept = "application/json";
                request.Headers.Add("Authorization", "Bearer " + AccessToken);
                using (var response = request.GetResponse())
                using (var reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                    return JsonConvert.DeserializeObject<T>(reader.ReadToEnd());
            }
            catch (Exception ex)
            {
                Logger.Write(ex);
                return null;
            }
        }
    }

    /// <summary>Instellingen van de koppeling met Asperion.</summary>
    public class FrmAsperion_OAuth : FrmOAuth
    {
        private readonly TextBox txtUrlAPI;

        public FrmAsperion_OAuth()
        {
            txtUrlAPI = Tekstveld("UrlAPI", "API-adres");
            Schermopbouw();
        }

        public string UrlAPI => txtUrlAPI.Text;
    }

    /// <summary>Instellingen van de koppeling met Inventive: het API-adres, de bedrijfscode en of journaalregels meekomen.</summary>
    public class FrmInventive_OAuth : FrmOAuth
    {
        private readonly TextBox txtUrlAPI, txtAdministratie;
        private readonly CheckBox cbJournaalregelsInlezen;

        public FrmInventive_OAuth()
        {
            txtUrlAPI = Tekstveld("UrlAPI", "API-adres");
            txtAdministratie = Tekstveld("Administratie", "Bedrijfscode");
            cbJournaalregelsInlezen = Vinkje("JournaalregelsInlezen", "Journaalregels inlezen");
            Schermopbouw();
        }

        public string Administratie => txtAdministratie.Text;
        public bool JournaalregelsInlezen => cbJournaalregelsInlezen.Checked;

        /// <summary>
        /// Leest een onderdeel van de API (bijvoorbeeld "general/admin"); zonder geldig token of bij een fout null.
        /// </summary>
        public T Inlezen<T>(string onderdeel) where T : class => ControleerAccessToken() ? Lees<T>(txtUrlAPI.Text.TrimEnd('/') + "/" + onderdeel) : null;
    }

    /// <summary>Instellingen van de koppeling met Lantevo: het cluster van de webservices en het regime.</summary>
    public class FrmLantevo_OAuth : FrmOAuth
    {
        private readonly TextBox txtLantevoCluster, txtLantevoRegime;

        public FrmLantevo_OAuth()
        {
            txtLantevoCluster = Tekstveld("LantevoCluster", "Cluster");
            txtLantevoRegime = Tekstveld("LantevoRegime", "Regime");
            Schermopbouw();
        }

        public string LantevoCluster => txtLantevoCluster.Text;
        public string LantevoRegime => txtLantevoRegime.Text;
    }

    /// <summary>Instellingen van de koppeling met Minox: het API-adres; client-id en secret gebruikt de koppeling ook zelf.</summary>
    public class FrmMinox : FrmOAuth
    {
        private readonly TextBox txtUrlMinox;

        public FrmMinox()
        {
            txtUrlMinox = Tekstveld("UrlMinox", "API-adres");
            Schermopbouw();
        }

        public string UrlMinox => txtUrlMinox.Text;
    }
}
