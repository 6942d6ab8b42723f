/*
 * Reads time-registration log lines from a REST service and turns them into a table of minutes per
 * activity and user, laid out like a ledger import with cost centres. The settings form holds the
 * domain, the credentials and the token. When its settings change, GetAdministraties logs in,
 * stores the returned token on the form and publishes the domain as the single administration.
 * Inlezen needs that same form instance, because it reads the domain and token from it. It pages
 * through the log lines and sums the minutes into Conversietabel, then writes one row per activity
 * and user pair.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Net;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using ObriZa.Forms;
using ValbeVel;
using BelvaRix;
using static ObriZa.SettingsDBKoppeling;

namespace ObriZa
{
    public class DeSelmerel_Legalsense : PakketKoppelingBaseKostenplaatsen
    {

        private Dictionary<long, String> administraties = new Dictionary<long, String>();

        private ObriZa.Forms.FrmLegalsense formulier = null;

        /// <summary>
        /// One aggregation bucket: GrootboekNr holds the activity number, Kostenplaatscode the user
        /// id, and Saldo the summed minutes for that pair.
        /// </summary>
        private class Conversierecord
        {
            public int Jaar;
            public int Periode;
            public string GrootboekNr;
            public string Kostenplaatscode;
            public decimal Saldo;
            public bool cumtotaal;
            public Conversierecord()
            {
            }
        }

        /// <summary>
        /// Looks up the key whose value equals Administratie, or 0 when none matches.
        /// GetAdministraties only ever adds key 0, so the result is 0 in both cases.
        /// </summary>
        private long AdministratieID
        {
            get
            {
                return administraties.Where(admin => admin.Value.Equals(Administratie))
                    .Select(admin => admin.Key)
                    .FirstOrDefault();
            }
        }

        #region Terugleverwaarden
        public override Form Formulier
        {
            // The form is created once and then reused, and its domain starts as the current
            // Administratie. The Disposed handler clears the field, so the next read builds a
            // fresh form.
            get
            {
                if (formulier == null)
                {
                    formulier = new ObriZa.Forms.FrmLegalsense();
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);
                    formulier.Domein = Administratie;
                }
                return formulier;
            }
        }

        /// <summary>
        /// Logging in again rebuilds the administration list before listeners are told that it
        /// changed.
        /// </summary>
        void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            GetAdministraties();
            AdministratiesChanged();
        }

        void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;
        }


        public override bool? RequieresLogin { get { return true; } }

        /// <summary>
        /// Only the names are exposed, sorted alphabetically. Here that is at most the one domain
        /// added on a successful login.
        /// </summary>
        public override List<String> Administraties
        {
            get
            {
                return administraties.OrderBy(admin => admin.Value)
                    .Select(admin => admin.Value)
                    .ToList();
            }
        }

        public override String FinancieelPakket
        {
            get
            {
                return "Legalsense De Selmerel Zallano Boon";
            }
        }

         public override String PakketID
        {
            get
            {
                return "DeSelmerel_Legalsense_db";
            }
        }

        public override BronSoort BronSoort
        {
            get
            {
                return BronSoort.Operationeel;
            }
        }

        /// <summary>
        /// Available only when the licence list holds the BREIJLEGAL type.
        /// </summary>
        public override bool Beschikbaar
        {
            get
            {
                return SettingsDBKoppeling.Licentie.Any(t => t == LicentieType.BREIJLEGAL);
            }
        }

        /// <summary>
        /// These lists are cleared at the start of each Inlezen call, so each call totals only
        /// its own minutes.
        /// </summary>
        private List<User> Users = new List<User>();

        private List<Activity> Activities = new List<Activity>();

        private List<Conversierecord> Conversietabel = new List<Conversierecord>();


        /// <summary>
        /// Resets the three caches, then asks for all log lines from the first of January up to the
        /// last day of the given period. It totals the minutes per activity number and user id.
        /// periode is used as the month, so it must be 1 to 12 or DaysInMonth throws.
        /// </summary>
        public override System.Data.DataTable Inlezen(int periode, int jaar)
        {
            System.Data.DataTable retval = new System.Data.DataTable();
            Users.Clear();
            Activities.Clear();
            Conversietabel.Clear();
            retval.Columns.AddRange(new System.Data.DataColumn[] {
                new System.Data.DataColumn("GrootboekNr", typeof(String))
               ,new System.Data.DataColumn("Omschrijving", typeof(String))
               ,new System.Data.DataColumn("Kostenplaatscode", typeof(String))
               ,new System.Data.DataColumn("Kostenplaatsomschrijving", typeof(String))
               ,new System.Data.DataColumn("Debet", typeof(String))
               ,new System.Data.DataColumn("Credit", typeof(String))
               });


            String StartDatumS = jaar.ToString() + "-01-01";
            // The month and day are not zero-padded. For periode 4 the end is jaar-4-30, and for
            // periode 2 in a leap year the last day is 29.
            String EindDatumS = jaar.ToString() + "-" + periode.ToString() + "-" + System.DateTime.DaysInMonth(jaar, periode).ToString();

            // Domein is read from the form field directly, so Formulier must have been read before
            // this call.
            string url = string.Format(formulier.Domein + "/rest/loglines/?begin_date={0}&end_date={1}",
                StartDatumS, EindDatumS
                );

            try
            {

                // Each pass fetches one page. The loop stops when next is null or the status is
                // not OK; otherwise url is replaced by the server's next link.
                while (true)
                {
                    HttpWebRequest LoglinesRequest = (HttpWebRequest)WebRequest.Create(url);
                    LoglinesRequest.Method = "GET";
                    LoglinesRequest.ContentType = "application/json";
                    LoglinesRequest.Accept = "application/json";
                    // The token comes from the login in GetAdministraties.
                    LoglinesRequest.Headers.Add("Authorization", "Token " + formulier.Token);

                    var LoglinesResponse = (HttpWebResponse)LoglinesRequest.GetResponse();
                    if (LoglinesResponse.StatusCode == HttpStatusCode.OK)
                    {
                        LoglineBody logline = null;
                        try
                        {
                            logline = Newtonsoft.Json.JsonConvert.DeserializeObject<LoglineBody>(new StreamReader(LoglinesResponse.GetResponseStream()).ReadToEnd());
                        }
                        catch
                        {
                        }

                        foreach (var loglineRecord in logline.results)
                        {
                            // Each user and activity is kept once per id, so its name can be
                            // looked up when the rows are written.
                            if (!Users.Any(x => x.id == loglineRecord.user.id))
                            {
                                Users.Add(loglineRecord.user);
                            }

                            if (!Activities.Any(x => x.id == loglineRecord.activity.id))
                            {
                                Activities.Add(loglineRecord.activity);
                            }

                            // A linear search for the activity number and user id pair. An unseen
                            // pair gets a new bucket starting at zero, so repeated lines for the
                            // same pair add up. For example, lines of 30 and 45 minutes for one
                            // user and activity give one bucket with Saldo 75.
                            Conversierecord convrec = Conversietabel.Where(x => x.GrootboekNr == loglineRecord.activity.number && x.Kostenplaatscode == loglineRecord.user.id).FirstOrDefault();
                            if (convrec == null)
                            {
                                convrec = new Conversierecord();

                                convrec.GrootboekNr = loglineRecord.activity.number;
                                convrec.Kostenplaatscode = loglineRecord.user.id;
                                convrec.Saldo = 0;

                                Conversietabel.Add(convrec);
                            }

                            // Parse throws on a non-integer value. The outer catch logs it and
                            // passes it on.
                            convrec.Saldo += Int32.Parse(loglineRecord.minutes);
                        }

                        // continue with next page if exists
                        if (logline.next == null)
                        {
                            break;
                        }

                        url = logline.next;
                    }
                    else
                    {
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure while paging is logged and passed on, so no partial table is returned.
                Logger.Write(ex);
                throw;
            }

            // Each bucket becomes one row. The names come from the first activity with that number
            // and the first user with that id, and the Debet column gets the minute total as text.
            foreach (var cr in Conversietabel)
            {
                retval.Rows.Add(new object[] {
                    cr.GrootboekNr
                ,Activities.Where(x => x.number == cr.GrootboekNr).FirstOrDefault().name
                ,cr.Kostenplaatscode
                ,Users.Where(x => x.id == cr.Kostenplaatscode).FirstOrDefault().name
                ,cr.Saldo.ToString()
            });
            }

            return retval;
        }

        /// <summary>
        /// No settings are checked, so this always reports no problem.
        /// </summary>
        public override string Validate()
        {
            return null;
        }



        /// <summary>
        /// Clears the list and points the form at a fixed domain. It then posts the username, the
        /// password and a client name as JSON to the login endpoint.
        /// </summary>
        private void GetAdministraties()
        {
            administraties.Clear();
            // Login
            formulier.Domein = "https://kantoor.tijdschrijven.example";

            // POST request to login
            HttpWebRequest LogoutRequest = (HttpWebRequest)WebRequest.Create(formulier.Domein + "/rest/auth/login/");
            LogoutRequest.Method = "POST";
            LogoutRequest.ContentType = "application/json";
            LogoutRequest.Accept = "application/json";

            JObject credentials = new JObject();

            credentials.Add(new JProperty("username", formulier.Gebruikersnaam));
            credentials.Add(new JProperty("password", formulier.Wachtwoord));
            credentials.Add(new JProperty("client", "Lanlerix"));

            // The body is encoded first, so its byte length can be set before the request stream
            // is opened and written.
            byte[] byteArray = Encoding.UTF8.GetBytes(credentials.ToString());
            LogoutRequest.ContentLength = byteArray.Length;
            Stream dataStream = null;

            try
            {
                dataStream = LogoutRequest.GetRequestStream();
                dataStream.Write(byteArray, 0, byteArray.Length);
                dataStream.Close();


                WebResponse LoginResponse = LogoutRequest.GetResponse();
                // The domain is added under key 0 as soon as a response arrives, before the token
                // is read.
                administraties.Add(0, formulier.Domein);

                dataStream = LoginResponse.GetResponseStream();

                // Open the stream using a StreamReader for easy access.
                StreamReader reader = new StreamReader(dataStream);

                // Read the content.
                string responseFromServer = reader.ReadToEnd();

                JObject RESTresponse = JObject.Parse(responseFromServer);

                // The token is stored on the form, where Inlezen picks it up for its Authorization
                // header.
                formulier.Token = RESTresponse["auth_token"].ToString();

            }
            catch (WebException ex)
            {
                // A failed login usually has a body. Its non_field_errors text is logged when it can
                // be parsed, and the user always gets the translated message.
                HttpWebResponse errorResponse = (HttpWebResponse)ex.Response;

                // When there is no response, for example because the host cannot be reached, an
                // empty stream is read instead. Parsing then fails silently and only the message
                // is shown.
                dataStream = errorResponse != null ? errorResponse.GetResponseStream() : new MemoryStream();

                // Open the stream using a StreamReader for easy access.
                StreamReader reader = new StreamReader(dataStream);

                // Read the content.
                string responseFromServer = reader.ReadToEnd();

                try
                {
                    JObject RESTresponse = JObject.Parse(responseFromServer);
                    Logger.Write(RESTresponse["non_field_errors"].ToString());
                }
                catch
                {
                }

                // The message text is looked up by the form's name and a fixed key, in the user's
                // language.
                string message = Taalmodule.GetInstance().Foutmelding(formulier.NaamFormulier, "Login_Legalsense_Failed");

                MessageBox.Show(message, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);

            }


        }

        #endregion

    }
}
