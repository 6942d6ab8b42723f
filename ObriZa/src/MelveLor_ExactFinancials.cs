/*
 * Reads trial-balance figures for one administration from a SOAP web service over HTTPS and turns
 * them into a table with one debit/credit row per account. When the settings form reports new
 * credentials, GetAdministraties logs in, keeps the returned security code in a field and fills
 * the administration list. VoorbereidenInlezen then uses that code to fetch the account
 * descriptions once and the balances year by year, merging them into Conversietabel. Inlezen only
 * reads that in-memory table, so VoorbereidenInlezen must have run for the requested year before
 * Inlezen is called.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.ServiceModel;
using System.Windows.Forms;
using ValbeVel;
using ObriZa.Forms;
using BelvaRix;

namespace ObriZa
{
    public class MelveLor_ExactFinancials : PakketKoppelingBase
    {
        #region Variables

        /// <summary>
        /// Security code returned by the login call in GetAdministraties. Every later search passes
        /// it as its first argument, so it stays unset until credentials have been entered and a
        /// login has run.
        /// </summary>
        string Beveiligingscode;
        FrmExactFinancials_MelveLor formulier;
        /// <summary>
        /// Maps the administration number as text to the display text "description (number)", e.g.
        /// key "12" holds "Sales (12)". The key is what the service needs, and the value is what
        /// the user picks.
        /// </summary>
        Dictionary<string, string> administraties = new Dictionary<string, string>();
        /// <summary>
        /// Shared by every service client in this class. The receive limit is raised to
        /// int.MaxValue so large balance responses are accepted, and Transport mode requires the
        /// endpoint to be HTTPS.
        /// </summary>
        BasicHttpBinding Binding = new BasicHttpBinding()
        {
            MaxReceivedMessageSize = 2147483647,
            Security = new BasicHttpSecurity()
            {
                Mode = BasicHttpSecurityMode.Transport
            }
        };
        EndpointAddress Endpoint = new EndpointAddress("https://webservice.example/wsaexact/wsaexact");

        /// <summary>
        /// Onderstaande velden gebruiken wij om gegevens van twee webservice-aanroepen samen te voegen.
        /// Om de omschrijving uit het Ledger op te zoeken.
        /// </summary>
        MelveLor_Ledger.po_dscontext3 Ledger;
        /// <summary>
        /// Balance rows for every year fetched by the last VoorbereidenInlezen call. It is rebuilt
        /// on each call and only read by Inlezen.
        /// </summary>
        List<Conversierecord> Conversietabel;

        #endregion

        #region Properties

        /// <summary>
        /// Reverse lookup: returns the number whose display text equals the inherited Administratie
        /// value, or null when none matches. The int.Parse calls in VoorbereidenInlezen then
        /// receive that null.
        /// </summary>
        private string AdministratieID
        {
            get 
            {
                return administraties.Where(admin => admin.Value.Equals(Administratie)).Select(admin => admin.Key).FirstOrDefault();
            }
        }

        /// <summary>
        /// The form is created lazily, and its handlers are attached only when a new instance is
        /// made. Disposal clears the field, so the next access builds and wires a fresh form.
        /// </summary>
        public override Form Formulier
        {
            get
            {
                if (formulier == null)
                {
                    formulier = new FrmExactFinancials_MelveLor();

                    formulier.Disposed += formulier_Disposed;
                    formulier.OnSettingsChanged += formulier_OnSettingsChanged;
                }
                return formulier;
            }
        }

        /// <summary>
        /// Without both credentials the list is emptied without contacting the service; otherwise
        /// it is reloaded through a new login. In both cases AdministratiesChanged is raised so
        /// listeners pick up the new list.
        /// </summary>
        private void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(formulier.Gebruikersnaam) || string.IsNullOrEmpty(formulier.Wachtwoord))
            {
                administraties = new Dictionary<string, string>();
            }
            else
            {
                GetAdministraties();
            }

            AdministratiesChanged();
        }

        private void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;
        }

        public override bool? RequieresLogin
        {
            get { return true; }
        }

        public override List<string> Administraties
        {
            // Returns the display texts in dictionary order, without sorting.
            get { return administraties.Select(admin => admin.Value).ToList(); }
        }

        public override string FinancieelPakket
        {
            get { return "Exact Financials (BRARATO Synolor)"; }
        }

        public override string PakketID
        {
            get { return "MelveLor_ExactFinancials_db"; }
        }

        #endregion

        public override bool Beschikbaar
        {
            get { return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.GGDFLEVEXF); }
        }

        /// <summary>
        /// Inlezen van businessobjects.
        /// </summary>
        /// <param name="periode"></param>
        /// <param name="jaar"></param>
        /// <returns></returns>
        public override DataTable Inlezen(int periode, int jaar)
        {
            DataTable result = new DataTable();
            result.Columns.AddRange(new DataColumn[] 
                { 
                    new DataColumn("GrootboekNr", typeof(string)), 
                    new DataColumn("Omschrijving", typeof(string)), 
                    new DataColumn("Debet", typeof(string)), 
                    new DataColumn("Credit", typeof(string)) 
                });

            // Boekjaar en periode waaraan de geselecteerde periode-jaarcombinatie gerelateerd is
            int tmtperiode = periode,
                tmtfin_yr = jaar;

            if (periode == KlantRelatie.AantalPeriodes.Key)
                tmtperiode = 13; // Als de geselecteerde periode gelijk is aan het aantal periodes, inlezen tot en met de laatste periode (inclusief correctie)

            // Pak alle te exporteren records
            var analysedata = Conversietabel.Where(x => x.Jaar == tmtfin_yr && x.Periode <= tmtperiode) // Records vinden die bij de geselecteerde periode horen
                .GroupBy(x => new { x.GrootboekNr, x.Omschrijving }).OrderBy(g => g.Key.GrootboekNr) // Deze records groeperen per grootboeknummer en omschrijving
                .Select(g => new { g.Key.GrootboekNr, g.Key.Omschrijving, Saldo = g.Sum(x => x.Saldo) }); // De saldi per grootboeknummer en omschrijving saldoeren en naar object wegschrijven

            // Each group becomes one row, with the net balance placed wholly on one side. Saldo
            // 300 gives Debet "300" and Credit "0"; Saldo -150.50 gives Debet "0" and Credit
            // "150.50"; Saldo 0 gives "0" on both sides.
            foreach (var record in analysedata)
            {
                string GrootboekNr = record.GrootboekNr;
                string Omschr = record.Omschrijving;
                string Debet = record.Saldo > 0 ? record.Saldo.ToString() : "0";
                string Credit = record.Saldo > 0 ? "0" : Math.Abs(record.Saldo).ToString();

                // An account number that does not parse as an int, is too large for one, or parses
                // to 0 is replaced by "1" left-padded with zeros to its original length. For
                // example, "ABCD" or "0000" becomes "0001", and an empty number becomes "1".
                int numGrootboekNr = 0;
                Int32.TryParse(GrootboekNr, out numGrootboekNr);
                if (numGrootboekNr == 0)
                    GrootboekNr = "1".PadLeft(GrootboekNr.Length, '0');

                result.Rows.Add(new object[] { GrootboekNr, Omschr, Debet, Credit });
            }

            return result;
        }

        /// <summary>
        /// Valideren van de koppeling alvorens de businessobjects in te lezen.
        /// </summary>
        /// <returns></returns>
        public override string Validate()
        {
            // Only checks that both credentials are filled in. It returns null when they are,
            // otherwise the message key.
            string result = null;

            if (string.IsNullOrEmpty(formulier.Gebruikersnaam) || string.IsNullOrEmpty(formulier.Wachtwoord))
            {
                result = "AccountRequiered";
            }

            return result;
        }

        #region Basisinformatie

        /// <summary>
        /// Fetches the ledger descriptions once, then the balances for each year from jaarstart to
        /// jaartm inclusive. The result replaces Conversietabel, and Inlezen later filters it by
        /// year and period.
        /// </summary>
        public override void VoorbereidenInlezen(int maandstart, int jaarstart, int maandtm, int jaartm)
        {
            #region Ledger

            // The service reports success as a nullable bool; the "?? false" checks below treat a
            // null answer like a failed search.
            bool? success = false;
            MelveLor_Ledger.ledgerObjClient ledger_service = new MelveLor_Ledger.ledgerObjClient(Binding, Endpoint);

            MelveLor_Ledger.pi_dscontext6 ledger_parameters = new MelveLor_Ledger.pi_dscontext6();
            ledger_parameters.itmpLedger = new MelveLor_Ledger.pi_dscontext6ItmpLedger[] { new MelveLor_Ledger.pi_dscontext6ItmpLedger() { adm_nr = int.Parse(AdministratieID), adm_nrSpecified = true, record_to_handle = true } };

            MelveLor_Ledger.po_dscontext3 ledger_response = new MelveLor_Ledger.po_dscontext3();
            ledger_service.search(Beveiligingscode, ledger_parameters, out ledger_response, out success);

            // Ledger is only replaced on success, so a failed search leaves whatever an earlier
            // call stored there, or null.
            if (success ?? false) // False = Er werden geen records gevonden in het grootboekenoverzicht
                Ledger = ledger_response;

            #endregion

            #region Balans

            MelveLor_Balsht.balshtObjClient balsht_service = new MelveLor_Balsht.balshtObjClient(Binding, Endpoint);
            // Reset here so rows from an earlier preparation are not summed a second time by
            // Inlezen.
            Conversietabel = new List<Conversierecord>();

            // One balance search per financial year, so a range spanning two years makes two calls
            // with the same security code.
            for (int count = jaarstart; count <= jaartm; count++) // Van jaar naar jaar door
            {
                MelveLor_Balsht.pi_dscontext2 balsht_parameters = new MelveLor_Balsht.pi_dscontext2();
                balsht_parameters.itmpBalsht = new MelveLor_Balsht.pi_dscontext2ItmpBalsht[] { new MelveLor_Balsht.pi_dscontext2ItmpBalsht() { adm_nr = int.Parse(AdministratieID), adm_nrSpecified = true, fin_yr = count, fin_yrSpecified = true, acc_nr = "*", record_to_handle = true } };

                MelveLor_Balsht.po_dscontext2 balsht_response = new MelveLor_Balsht.po_dscontext2();
                balsht_service.search(Beveiligingscode, balsht_parameters, out balsht_response, out success);

                if (success ?? false)
                    foreach (MelveLor_Balsht.po_dscontext2OtmpBalsht balsht in balsht_response.otmpBalsht)
                    {
                        // The description is found by an exact acc_nr match in the ledger result.
                        // With no ledger or no match it stays empty, and because Inlezen groups by
                        // number and description, such rows form their own group.
                        MelveLor_Ledger.po_dscontext3OtmpLedger ledger = Ledger == null ? null : Ledger.otmpLedger.FirstOrDefault(x => x.acc_nr == balsht.acc_nr);

                        // Net balance is debit minus credit, with a missing side counted as 0.
                        // Debit 500 with credit null gives 500; debit 200 with credit 350 gives
                        // -150.
                        Conversietabel.Add(new Conversierecord()
                        {
                            Jaar = count,
                            Periode = balsht.period,
                            GrootboekNr = balsht.acc_nr,
                            Omschrijving = ledger == null ? "" : ledger.description,
                            Saldo = (balsht.balance_debit ?? 0) - (balsht.balance_credit ?? 0)
                        });
                    }
            }

            #endregion
        }

        /// <summary>
        /// One balance row per year, period and account as returned by the service, plus the
        /// description joined in from the ledger search.
        /// </summary>
        public class Conversierecord
        {
            int jaar;
            int periode;
            string grootboeknr;
            string omschrijving;
            decimal saldo;

            public int Jaar { get { return jaar; } set { jaar = value; } }
            public int Periode { get { return periode; } set { periode = value; } }
            public string GrootboekNr { get { return grootboeknr; } set { grootboeknr = value; } }
            public string Omschrijving { get { return omschrijving; } set { omschrijving = value; } }
            public decimal Saldo { get { return saldo; } set { saldo = value; } }
        }

        #endregion

        #region Databasespecifieke functies

        private void GetAdministraties()
        {
            // Cleared first so a failed login or search leaves an empty list rather than entries
            // from earlier credentials.
            administraties.Clear();

            MelveLor_Login.loginObjClient login_service = new MelveLor_Login.loginObjClient(Binding, Endpoint);
            bool? success;
            // The returned code is written straight into the field, replacing any code from an
            // earlier login.
            login_service.login(formulier.Gebruikersnaam, formulier.Wachtwoord, out Beveiligingscode);

            if (string.IsNullOrEmpty(Beveiligingscode)) // Leeg zal nooit voorkomen, maar wij denken graag in gevallen
                return;

            #region Administraties (Admdat)

            MelveLor_Admdat.admdatObjClient admdat_service = new MelveLor_Admdat.admdatObjClient(Binding, Endpoint);

            MelveLor_Admdat.pi_dscontext6 admdat_parameters = new MelveLor_Admdat.pi_dscontext6();
            admdat_parameters.itmpAdmdat = new MelveLor_Admdat.pi_dscontext6ItmpAdmdat[] { new MelveLor_Admdat.pi_dscontext6ItmpAdmdat() { record_to_handle = true } };

            MelveLor_Admdat.po_dscontext3 admdat_response = new MelveLor_Admdat.po_dscontext3();
            admdat_service.search(Beveiligingscode, admdat_parameters, out admdat_response, out success);

            // Each administration number becomes a key, so a repeated number makes Dictionary.Add
            // throw. Number 12 described as "Sales" is stored as "12" → "Sales (12)".
            if (success ?? false)
                foreach (MelveLor_Admdat.po_dscontext3OtmpAdmdat admdat in admdat_response.otmpAdmdat)
                {
                    string key = admdat.adm_nr.ToString();
                    administraties.Add(key, string.Format("{0} ({1})", admdat.description, key));
                }

            #endregion
        }

        #endregion
    }
}
