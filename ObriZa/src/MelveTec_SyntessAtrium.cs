/*
 * Reads ledger balances and sales-offer lines from a Firebird database and turns them into a
 * trial-balance DataTable for one chosen administration. The settings form is created lazily by
 * Formulier, and its credentials drive every connection. Each settings change runs Validate and
 * then GetAdministraties, which refills the id-to-name dictionary behind Administraties.
 * VoorbereidenInlezen loads the offer lines into Offertes and writes them to XML. Inlezen then
 * sums journal amounts per account and appends per-employee offer totals plus one balancing row,
 * so it must run after VoorbereidenInlezen. The form's Dagboekrelaties flag switches both the
 * administration list and the journal query between two ways of linking an administration.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Windows.Forms;
using System.IO;
using BelvaRix;
using ValbeVel;
using TorroNia;
using System.Data.OleDb;
using System.Xml.Serialization;
using System.Xml;
using FirebirdSql.Data.FirebirdClient;

namespace ObriZa
{
    /// <summary>
    /// Operational-source package adapter whose connection data, administration list and query
    /// variant all come from one settings form instance.
    /// </summary>
    public class MelveTec_SyntessAtrium : PakketKoppelingBase
    {
        /// <summary>
        /// Filled by VoorbereidenInlezen and read by Inlezen; it stays null until the first
        /// preparation, so Inlezen cannot run before it.
        /// </summary>
        public List<MW_Offerte> Offertes = null;

        public MelveTec_SyntessAtrium()
        {
        }

        #region properties

        /// <summary>
        /// Built on every access from the form's current user, password and database, so it reads
        /// formulier and needs Formulier to have been created first.
        /// </summary>
        private string ConnectionString
        {
            get
            {
                return "User=" + formulier.Gebruikersnaam + ";Password=" + formulier.Wachtwoord + ";Database=" + formulier.Database + ";DataSource=localhost;Port=3050;Dialect=3;Charset=NONE;Role=;Connection lifetime=15;Pooling=true;MinPoolSize=0;MaxPoolSize=50;Packet Size=8192;ServerType=0";
            }
        }
        #endregion

        #region PakketKoppelingBase override members

        /// <summary>
        /// Available only when the licence list contains the IPGRPSYNAT licence type.
        /// </summary>
        public override bool Beschikbaar
        {
            get
            {
                return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.IPGRPSYNAT);
            }
        }

        /// <summary>
        /// Cached form; reset to null on dispose so the next Formulier access builds a fresh one.
        /// </summary>
        private Forms.FrmSyntessAtrium formulier = null;

        public override bool? RequieresLogin
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Maps the database id (trimmed) to a display text "naam (id)"; the lookups in
        /// VoorbereidenInlezen and Inlezen search by that display text to get the id back.
        /// </summary>
        private Dictionary<string, string> administraties = new Dictionary<string, string>();
        /// <summary>
        /// Returns only the display texts, sorted alphabetically; callers pick one and it comes
        /// back through the Administratie property.
        /// </summary>
        public override List<string> Administraties
        {
            get
            {
                return administraties.Values.OrderBy(naam => naam).ToList();
            }
        }

        /// <summary>
        /// Lazily creates the form and hooks its events once per instance, so handlers are not
        /// attached twice while the same form lives.
        /// </summary>
        public override Form Formulier
        {
            get
            {
                if (formulier == null)
                {
                    formulier = new Forms.FrmSyntessAtrium();
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_settingsChanged);
                }
                return formulier;
            }
        }

        /// <summary>
        /// Only reloads administrations when Validate returns no message key; otherwise the key is
        /// translated through Taalmodule and shown, and the old list stays as it was.
        /// </summary>
        void formulier_settingsChanged(object sender, EventArgs e)
        {
            string melding = Validate();
            if (!string.IsNullOrEmpty(melding))
            {
                MessageBox.Show(Taalmodule.GetInstance().Melding(PakketID, melding), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            else
            {
                GetAdministraties();
                AdministratiesChanged();
            }
        }

        /// <summary>
        /// Clearing the field lets Formulier recreate the form instead of returning a disposed one.
        /// </summary>
        private void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;
        }

        public override string FinancieelPakket
        {          
            get
            {
                return "Syntess Atrium IP Groep";
            }
        }

        public override string PakketID
        {
            get
            {
                return "MelveTec_SyntessAtrium_fdb";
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
        /// Loads all offer lines of the selected administration in one query; the period cut-off is
        /// applied later in Inlezen. The list is replaced, not appended to, on each call.
        /// </summary>
        public override void VoorbereidenInlezen(int maandstart, int jaarstart, int maandtm, int jaartm)
        {
            // First throws InvalidOperationException when no display text matches Administratie,
            // for example when the list was never loaded.
            var administratieCode = administraties.First(a => a.Value.Equals(Administratie)).Key;
            #region select clause
            var selectExpression = "SELECT t2.gc_code, t3.gc_code, t3.gc_omschrijving, t2.gc_boekdatum, t1.gc_omschrijving, t4.scoringskans, t1.aantal, t1.bedrag " +
                                                    "FROM at_offreg t1 " +
                                                    "JOIN at_document t2 ON t2.gc_id = t1.document_gc_id " +
                                                    "JOIN at_medew t3 ON t3.gc_id = t2.eig_medew_gc_id " +
                                                    "JOIN at_tekstdoc t4 ON t4.document_gc_id = t1.document_gc_id " +
                                                    "JOIN at_werk t5 ON t5.gc_id = t4.werk_gc_id " +
                                                    "WHERE t5.adminis_gc_id = @administratieCode " +
                                                    "AND t1.type_offreg <> 'P' " +
                                                    "AND t4.status_offerte = 'U'" +
                                                    "ORDER BY t2.gc_code, t3.gc_code, t2.gc_boekdatum";
            #endregion
            this.Offertes = new List<MW_Offerte>();

            // Each reader row maps by column position to the SELECT order: document code, employee
            // code and name, booking date, description, scoring chance, quantity and amount.
            FbConnection dbConnectionSalaris = new FbConnection(this.ConnectionString);
            dbConnectionSalaris.Open();
            FbCommand dbCommand = new FbCommand(selectExpression, dbConnectionSalaris);
            dbCommand.Parameters.AddWithValue("@administratieCode", administratieCode);
            FbDataReader dbReader = dbCommand.ExecuteReader();
            while (dbReader.Read())
            {
                this.Offertes.Add(new MW_Offerte()
                {
                    Nummer = dbReader[0].ToString(),
                    Medewerkercode = dbReader[1].ToString(),
                    Medewerkernaam = dbReader[2].ToString(),
                    Boekingsdatum = BepaaldDatum(dbReader[3].ToString()),
                    Omschrijving = dbReader[4].ToString(),
                    Scoringskans = DataConverter.ConvertTextToAmount(dbReader[5].ToString()),
                    Aantal = DataConverter.ConvertTextToAmount(dbReader[6].ToString()),
                    Bedrag = DataConverter.ConvertTextToAmount(dbReader[7].ToString())
                }
                );
            }
            dbConnectionSalaris.Close();

            // XmlWriter.Create with a file path creates or overwrites the file, so each
            // preparation replaces the previous export.
            string pathrapport = DirectoryMgr.VolledigPadAdministratietabelKlantrelatie("MW_Offertes", KlantRelatie);
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.NewLineOnAttributes = true;
            settings.Indent = true;
            settings.Encoding = Encoding.UTF8;
            XmlSerializer serializer = new XmlSerializer(typeof(List<MW_Offerte>));
            using (XmlWriter writer = XmlWriter.Create(pathrapport, settings))
            {
                serializer.Serialize(writer, this.Offertes);
            }
        }

        /// <summary>
        /// Expects the reader value as text shaped "day-month-year time", e.g. "dd-MM-yyyy
        /// hh:mm:ss": three parts on '-', and the last part must split into exactly two on a space.
        /// The time is dropped, so the result is always midnight.
        /// </summary>
        private DateTime BepaaldDatum(string datum)
        {
            string[] delen = datum.Split('-');
            if (delen.Count() != 3)
            {
                throw new Exception("Datum formaat verkeerd");
            }
            if (delen[2].Split(' ').Count() != 2)
            {
                throw new Exception("Datum formaat verkeerd");
            }
            int dag = int.Parse(delen[0]);
            int maand = int.Parse(delen[1]);
            int jaar = int.Parse(delen[2].Split(' ').First());
            return new DateTime(jaar, maand, dag);
        }

        /// <summary>
        /// Produces GrootboekNr, Omschrijving, Debet and Credit as strings: first one row per
        /// ledger account with a non-zero balance, then per-employee offer rows, then a
        /// counter-entry.
        /// </summary>
        public override DataTable Inlezen(int periode, int jaar)
        {
            #region get dataset structure
            DataTable result = new DataTable();
            result.Columns.AddRange(new DataColumn[] { new DataColumn("GrootboekNr", typeof(string)), new DataColumn("Omschrijving", typeof(string)), new DataColumn("Debet", typeof(string)), new DataColumn("Credit", typeof(string)) });
            #endregion
            #region select clause
            string administratieCode = administraties.First(a => a.Value.Equals(Administratie)).Key;
            // Period codes are compared as concatenated text year + period: with periode 4 the
            // range runs from the year text plus "00" to the year text plus "04".
            string vanafDatum = jaar.ToString() + "00";
            string totEnMetDatum = jaar.ToString() + periode.ToString().PadLeft(2, '0');
            // For the last period of the client's period count the upper bound becomes year +
            // "99", so any higher period codes of that year are included too.
            if (KlantRelatie.AantalPeriodes.Key == periode)
                totEnMetDatum = jaar.ToString() + "99";
            string sql = "";
            // With Dagboekrelaties the administration id is matched against the day book's
            // relation; otherwise it is matched against the session's administration, consistent
            // with the list GetAdministraties loaded.
            if (formulier.Dagboekrelaties)
            {
                sql = "SELECT tab2.gc_code AS GrootboekNr, tab2.gc_omschrijving AS Omschrijving, SUM(IIF(tab1.debet_credit = 'D', tab1.bedrag, tab1.bedrag * -1)) AS Saldo " +
                                                    "FROM at_journaal tab1 " +
                                                    "JOIN at_rubriek tab2 ON tab2.gc_id = tab1.rubriek_gc_id " +
                                                    "JOIN at_sessie tab4 ON tab4.gc_id = tab1.sessie_gc_id " +
                                                    "JOIN at_periode tab5 ON tab5.gc_id = tab4.periode_gc_id " +
                                                    "JOIN at_boekjaar tab6 ON tab6.gc_id = tab5.boekjaar_gc_id " +
                                                    "JOIN at_dagboek tab7 ON tab7.gc_id = tab4.dagboek_gc_id " +
                                                    "WHERE tab7.dagbrel_gc_id = @administratieCode " +
                                                    "AND tab6.gc_code || tab5.code >= @vanafDatum " +
                                                    "AND tab6.gc_code || tab5.code <= @totEnMetDatum " +
                                                    "GROUP BY tab2.gc_code, tab2.gc_omschrijving " +
                                                    "ORDER BY tab2.gc_code, tab2.gc_omschrijving";
            }
            else
            {
                sql = "SELECT tab2.gc_code AS GrootboekNr, tab2.gc_omschrijving AS Omschrijving, SUM(IIF(tab1.debet_credit = 'D', tab1.bedrag, tab1.bedrag * -1)) AS Saldo " +
                                                    "FROM at_journaal tab1 " +
                                                    "JOIN at_rubriek tab2 ON tab2.gc_id = tab1.rubriek_gc_id " +
                                                    "JOIN at_sessie tab4 ON tab4.gc_id = tab1.sessie_gc_id " +
                                                    "JOIN at_periode tab5 ON tab5.gc_id = tab4.periode_gc_id " +
                                                    "JOIN at_boekjaar tab6 ON tab6.gc_id = tab5.boekjaar_gc_id " +
                                                    "WHERE tab4.adminis_gc_id = @administratieCode " +
                                                    "AND tab6.gc_code || tab5.code >= @vanafDatum " +
                                                    "AND tab6.gc_code || tab5.code <= @totEnMetDatum " +
                                                    "GROUP BY tab2.gc_code, tab2.gc_omschrijving " +
                                                    "ORDER BY tab2.gc_code, tab2.gc_omschrijving";
            }
            #endregion
            FbConnection dbConnection = new FbConnection(this.ConnectionString);
            dbConnection.Open();
            FbCommand dbCommand = new FbCommand(sql, dbConnection);
            dbCommand.Parameters.AddWithValue("@administratieCode", administratieCode);
            dbCommand.Parameters.AddWithValue("@vanafDatum", vanafDatum);
            dbCommand.Parameters.AddWithValue("@totEnMetDatum", totEnMetDatum);
            FbDataReader myReader = dbCommand.ExecuteReader();

            string grootboekNummer;
            string grootboekOmschrijving;
            string saldo;
            decimal saldoresult;
            decimal debet;
            decimal credit;
            #region read from database
            while (myReader.Read())
            {
                grootboekNummer = ControleerGrootboekNummer(myReader["GrootboekNr"].ToString());
                grootboekOmschrijving = myReader["Omschrijving"].ToString();
                saldo = myReader["Saldo"].ToString();
                saldoresult = 0;
                // A value that does not parse leaves saldoresult at 0, and that row is then
                // skipped by the zero check below.
                decimal.TryParse(saldo, out saldoresult);
                saldoresult = Math.Round(saldoresult, 2);

                // bepaal Debet en Credit
                debet = saldoresult > 0 ? saldoresult : 0;
                // A positive balance goes to Debet, anything else to Credit as its absolute value:
                // -12.345 rounds (to even) to -12.34, giving Debet 0 and Credit 12.34.
                credit = saldoresult > 0 ? 0 : Math.Abs(saldoresult);

                #region voeg toe aan resultaat
                // Accounts that net to zero after rounding are left out of the table.
                if (debet + credit != 0)
                {
                    result.Rows.Add(new object[] { grootboekNummer, grootboekOmschrijving, debet.ToString(), credit.ToString() });
                }
                #endregion
            }
            #endregion
            dbConnection.Close();
            #region eindafrekening
            // Cut-off is the last day of month periode, so periode must be 1–12 here or the
            // DateTime constructor throws ArgumentOutOfRangeException.
            DateTime tmdatum = new DateTime(jaar, periode, DateTime.DaysInMonth(jaar, periode));
            // Per employee code and name, Totaal sums Aantal × Bedrag and GewogenGemiddelde
            // weights each line by Scoringskans / 100: Aantal 2, Bedrag 100, Scoringskans 25 gives
            // Totaal 200 and GewogenGemiddelde 50.
            var groeperingen = Offertes
                            .Where(x => x.Boekingsdatum <= tmdatum)
                            .GroupBy(x => new { Medewerkercode = x.Medewerkercode, Medewerkernaam = x.Medewerkernaam })
                            .Select(g => new
                            {
                                Medewerkercode = g.Key.Medewerkercode,
                                Medewerkernaam = g.Key.Medewerkernaam,
                                GewogenGemiddelde = g.Sum(x => x.Aantal * x.Bedrag * (x.Scoringskans / 100)),
                                Totaal = g.Sum(x => x.Aantal * x.Bedrag)
                            });
            decimal totaal = 0;
            foreach(var dr in groeperingen)
            {
                // The employee code plus suffix "0" or "1" keeps the total and the weighted rows
                // on separate account numbers.
                grootboekNummer =  dr.Medewerkercode + "0";
                grootboekOmschrijving = dr.Medewerkernaam + " - Totaal";
                saldoresult = Math.Round(dr.Totaal, 2);

                // bepaal Debet en Credit
                debet = saldoresult > 0 ? saldoresult : 0;
                credit = saldoresult > 0 ? 0 : Math.Abs(saldoresult);

                if (saldoresult != 0)
                {
                    // Only non-zero rounded amounts are added to the running total, so the
                    // counter-entry matches exactly the rows written.
                    totaal += saldoresult;
                    result.Rows.Add(new object[] { grootboekNummer, grootboekOmschrijving, debet.ToString(), credit.ToString() });
                }


                // Same debit/credit split and zero skip as the total row, applied to the weighted
                // amount.
                grootboekNummer = dr.Medewerkercode + "1";
                grootboekOmschrijving = dr.Medewerkernaam + " - Gewogen gemiddelde";
                saldoresult = Math.Round(dr.GewogenGemiddelde, 2);

                // bepaal Debet en Credit
                debet = saldoresult > 0 ? saldoresult : 0;
                credit = saldoresult > 0 ? 0 : Math.Abs(saldoresult);

                if (saldoresult != 0)
                {
                    totaal += saldoresult;
                    result.Rows.Add(new object[] { grootboekNummer, grootboekOmschrijving, debet.ToString(), credit.ToString() });
                }

            }
            // The counter-entry posts the negated sum of all offer rows so they balance: 200 + 50
            // gives 250 in total, written as Credit 250 on account 99999.
            if (totaal != 0)
            {
                grootboekNummer = "99999";
                grootboekOmschrijving = "Tegenboeking";
                saldoresult = Math.Round(totaal * -1, 2);

                // bepaal Debet en Credit
                debet = saldoresult > 0 ? saldoresult : 0;
                credit = saldoresult > 0 ? 0 : Math.Abs(saldoresult);
                result.Rows.Add(new object[] { grootboekNummer, grootboekOmschrijving, debet.ToString(), credit.ToString() });
            }
            #endregion

            return result;
        }

        /// <summary>
        /// Checks database, user name, password and then a test connection, stopping at the first
        /// failure; returns that message key, or null when everything passes.
        /// </summary>
        public override string Validate()
        {
            string melding = null;
            if (string.IsNullOrEmpty(melding))
            {
                if (string.IsNullOrEmpty(formulier.Database))
                {
                    melding = "GeenSyntessDatabase";
                }
            }
            if (string.IsNullOrEmpty(melding))
            {
                if (string.IsNullOrEmpty(formulier.Gebruikersnaam))
                {
                    melding = "GeenSyntessGebruiker";
                }
            }
            if (string.IsNullOrEmpty(melding))
            {
                if (string.IsNullOrEmpty(formulier.Wachtwoord))
                {
                    melding = "GeenSyntessWachtwoord";
                }
            }
            // Any exception while opening the connection is turned into the same message key, so
            // the caller sees no detail about the cause.
            if (string.IsNullOrEmpty(melding))
            {
                try
                {
                    using (FbConnection dbConnection = new FbConnection(this.ConnectionString))
                    {
                        dbConnection.Open();
                        dbConnection.Close();
                    }
                }
                catch
                {
                    melding = "GeenSyntessVerbinding";
                }
            }
            return melding;
        }
        #endregion

        #region private functions

        /// <summary>
        /// Clears the dictionary first, so a failure partway leaves it partly filled; any error,
        /// including a duplicate id from Dictionary.Add, is rethrown as DBException with the
        /// FoutSyntessInloggen key.
        /// </summary>
        private void GetAdministraties()
        {
            administraties.Clear();
            try
            {
                FbConnection dbConnection = new FbConnection(this.ConnectionString);
                dbConnection.Open();
                var selectExpression = "";
                if (formulier.Dagboekrelaties)
                {
                    selectExpression = "select gc_id, gc_omschrijving " +
                                            "from at_dagbrel";
                }
                else
                {
                    selectExpression = "SELECT tab1.gc_id, tab2.gc_omschrijving " +
                                            "FROM at_adminis tab1 " +
                                            "JOIN at_relatie tab2 ON tab2.gc_id = tab1.relatie_gc_id";
                }
                FbCommand dbCommand = new FbCommand(selectExpression, dbConnection);
                FbDataReader dbReader = dbCommand.ExecuteReader();
                while (dbReader.Read())
                {
                    var id = dbReader[0].ToString().Trim();
                    var naam = dbReader[1].ToString().Trim();

                    // Putting the id in the display text keeps two administrations with the same
                    // name distinguishable for the reverse lookup.
                    administraties.Add(id, string.Format("{0} ({1})", naam, id));
                }
                dbConnection.Close();
            }
            catch (Exception ex)
            {
                throw new ObriZa.DBException(new Exception(ex.Message), "FoutSyntessInloggen");
            }
        }

        /// <summary>
        /// Normalises account codes: "A12-3.4" first loses the leading non-digit to give "12-3.4",
        /// then the separators to give "1234". The P-to-15 replacement only runs when a '-' or '.'
        /// is present.
        /// </summary>
        private string ControleerGrootboekNummer(string Grootboeknummer)
        {
            string Nummer = Grootboeknummer;

            // eerste teken is de grootboektype, Syntess ondersteunt dit niet, dus verwijderen
            if (Nummer.Length > 0 && !char.IsDigit(Nummer[0]))
            {
                Nummer = Nummer.Substring(1);
            }

            // sommige klanten gebruiken het - teken als scheidingsteken, dit verwijderen
            // sommige klanten gebruiken het . teken als scheidingsteken, dit verwijderen
            // sommige klanten gebruiken P5 als grootboek en niet 15, dus dit vervangen door 15
            if (Nummer.Contains('-') || Nummer.Contains('.'))
            {
                Nummer = Nummer.Replace("-", "");
                Nummer = Nummer.Replace(".", "");
                Nummer = Nummer.Replace("P", 15.ToString());
            }
            return Nummer;
        }
        #endregion

        /// <summary>
        /// Public settable properties and the implicit parameterless constructor let XmlSerializer
        /// write the list in VoorbereidenInlezen.
        /// </summary>
        public class MW_Offerte
        {
            public string Nummer { get; set; }
            public string Medewerkercode { get; set; }
            public string Medewerkernaam { get; set; }
            public DateTime Boekingsdatum { get; set; }
            public string Omschrijving { get; set; }
            public decimal Scoringskans { get; set; }
            public decimal Aantal { get; set; }
            public decimal Bedrag { get; set; }
        }

    }
}
