using System.Data.Odbc;

using ValbeVel;

namespace ObriZa
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Windows.Forms;

    using ObriZa.Forms;

    using LicentieType = SettingsDBKoppeling.LicentieType;

    /// <inheritdoc cref="PakketKoppelingBase" />
    public class IMuisInterbase : PakketKoppelingBase
    {
        /// <summary>
        ///     Dit wordt het formulier dat gebruikt wordt om het DSN, Gebruikersnaam en Wachtwoord en de administratie te
        ///     kunnen opgeven
        /// </summary>
        private FrmIMuisInterbase formulier;

        /// <inheritdoc cref="PakketKoppelingBase.Formulier" />
        public override Form Formulier
        {
            get
            {
                if (this.formulier == null)
                {
                    this.formulier = new FrmIMuisInterbase();

                    // Als het formulier verdwijnt moet de verwijzing ook weg
                    this.formulier.Disposed += this.formulier_Disposed;

                    // Als iets verandert aan  bijvoorbeeld de gebruikersnaam moet PakketKoppeling dit weten
                    this.formulier.OnSettingsChanged += formulier_OnSettingsChanged;

                    if (!string.IsNullOrEmpty(this.Administratie))
                    {
                        // Administratie has the form "name (DSN/number)", as built in
                        // GetAdministraties. The DSN is the text between the last '(' and the last
                        // '/'. For example, "Firma (IMUIS/001)" gives "IMUIS".
                        var iPosHaakjeOpen = this.Administratie.LastIndexOf('(');
                        var iPosSlash = this.Administratie.LastIndexOf('/');

                        if (iPosHaakjeOpen != 0 && iPosSlash > iPosHaakjeOpen)
                            this.formulier.IMuisInterbaseDSN = this.Administratie.Substring(iPosHaakjeOpen + 1, iPosSlash - iPosHaakjeOpen - 1);
                    }
                }

                return this.formulier;
            }
        }

        /// <summary>
        ///     Als iets verandert aan de gebruikersnaam/het wachtwoord/de omgeving zorgt dit er voor dat die settings worden
        ///     bewaard en vervolgens de beschikbare Administraties pas worden ingelezen (met de nieuwe Gebruikersnaan/het
        ///     wachtwoord/de omgeving)
        /// </summary>
        /// <param name="sender">Het object dat de aanroep heeft veroordzaakt (altijd FrmIMuisInterbase)</param>
        /// <param name="e">De parameters van de verandering (altijd een Eventargs)</param>
        private void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            // Test verbinding
            var foutmelding = this.Validate();
            // The connection is tested first. On failure, a message is shown and the
            // administration list is left unchanged.
            if (!string.IsNullOrEmpty(foutmelding))
            {
                MessageBox.Show(Taalmodule.GetInstance().Melding(this.PakketID, foutmelding), string.Empty, MessageBoxButtons.OK,
                    MessageBoxIcon.Stop);
            }
            else
            {
                // Lees eventuele administraties in
                this.GetAdministraties();

                // Kondig aan dat er iets aan de Administraties is gewijzigd
                this.AdministratiesChanged();
            }
        }

        /// <summary>
        ///     Als het formulier wordt gedisposed (weg is) moet deze klasse de verwijzing weghalen (i.v.m. de
        ///     geheugenhuishouding)
        /// </summary>
        /// <param name="sender">Het object dat de aanroep heeft veroordzaakt (altijd FrmIMuisInterbase)</param>
        /// <param name="e">De parameters van het object dat is weggevallen (altijd Event)</param>
        private void formulier_Disposed(object sender, EventArgs e)
        {
            this.formulier = null;
        }

        /// <summary>
        /// This connection is opened in GetAdministraties and reused by Inlezen, so Inlezen needs a
        /// successful GetAdministraties beforehand.
        /// </summary>
        private OdbcConnection con = null;
        
        /// <summary>De connectiestring die wordt gebruikt voor het communiceren met Interbase</summary>
        private string ConnectionString
        {
            get
            {
                // DSN, user and password come straight from the form, so the form must exist.
                return "DSN=" + this.formulier.IMuisInterbaseDSN + ";UID=" + this.formulier.IMuisInterbaseGebruikersnaam + ";PWD=" + this.formulier.IMuisInterbaseWachtwoord + ";";
            }
        }

        /// <inheritdoc cref="PakketKoppelingBase.Administratie" />
        private string administratie;

        /// <inheritdoc />
        public override string Administratie
        {
            get
            {
                return this.administratie;
            }

            set
            {
                this.administratie = value;
            }
        }

        /// <inheritdoc cref="PakketKoppelingBase.RequieresLogin" />
        public override bool? RequieresLogin
        {
            get
            {
                // Altijd true
                return true;
            }
        }

        /// <inheritdoc cref="PakketKoppelingBase.Administraties" />
        private readonly Dictionary<string, string> administraties = new Dictionary<string, string>();

        /// <inheritdoc />
        public override List<string> Administraties
        {
            get
            {
                // Geef de waarden als een lijst zodat deze te onderscheiden zijn op naam en op de gekoppelde waarde
                return administraties.Values.OrderBy(naam => naam).ToList();
            }
        }

        /// <inheritdoc cref="PakketKoppelingBase.FinancieelPakket" />
        public override string FinancieelPakket
        {
            get
            {
                return "IMuis (Interbase)";
            }
        }

        /// <inheritdoc cref="PakketKoppelingBase.PakketID" />
        public override string PakketID
        {
            get
            {
                return "IMuisInterbase_ib";
            }
        }

        /// <inheritdoc cref="PakketKoppelingBase.Beschikbaar" />
        public override bool Beschikbaar
        {
            get
            {
                return SettingsDBKoppeling.Licentie.Any(t => t == LicentieType.DBIMUISIB || t == LicentieType.DBALLES);
            }
        }

        /// <inheritdoc cref="PakketKoppelingBase.Inlezen" />
        public override DataTable Inlezen(int periode, int jaar)
        {
            // Maak eerst een tabel aan waarin alles moet komen te staan
            var result = new DataTable();

            result.Columns.AddRange(
                new[]
                {
                    new DataColumn("GrootboekNr"),
                    new DataColumn("Omschrijving"),
                    new DataColumn("Debet"),
                    new DataColumn("Credit")
                });

            int iPeriode;
            // When the requested period is the last one of the year, period 14 is read instead.
            // This way the period that carries the result is included.
            if (KlantRelatie.AantalPeriodes.Key == periode)
            {
                // 14 (bij 12 perioden) is de periode om de winst op te krijgen in iMuis
                iPeriode = 14;
            }
            else
            {
                iPeriode = periode;
            }

            // Deze query levert als het goed is het salde op per grootboeknummer (zonder beginbalans)
            var strcmd = string.Format("SELECT GRB.NR NR, GRBXU.OMSCHR GRBOMSCHR, SUM(GRB.SALDO) SALDO " +
                                       "FROM GRBXP GRB INNER JOIN GRBXU ON GRB.NR = GRBXU.NR INNER JOIN VALXU ON GRB.VAL = VALXU.ZKSL " +
                                       "WHERE (GRB.JR = {0}) AND (GRB.PN BETWEEN 0 AND {1}) " +
                                       "GROUP BY GRB.NR, GRBXU.OMSCHR ORDER BY GRB.NR", jaar, iPeriode);

            var cmd1 = new OdbcCommand(strcmd, this.con);
            var dr1 = cmd1.ExecuteReader();

            while (dr1.Read())
            {
                var grootboeknr = dr1[0].ToString().Trim();
                var omschrijving = dr1[1].ToString().Trim();

                var bedrag = 0.0m;
                var saldo = dr1[2].ToString().Trim();
                // If the text cannot be parsed, bedrag stays 0 and the ledger is left out below.
                // Parsing uses the current culture.
                decimal.TryParse(saldo, out bedrag);

                // Rounding to cents happens before the sign and zero tests, so residues below half
                // a cent disappear.
                bedrag = Math.Round(bedrag, 2);

                var debet = bedrag > 0 ? bedrag.ToString() : "0";
                var credit = bedrag > 0 ? "0" : Math.Abs(bedrag).ToString();

                if (bedrag != 0)
                {
                    result.Rows.Add(grootboeknr, omschrijving, debet, credit);
                }
            }

            return result;
        }

        /// <summary>
        ///     Een methode om te kijken of alle parameters bij het laden van het formulier goed zijn ingevuld
        /// </summary>
        /// <returns>Een code als er een fout is gevonden en anders een lege string</returns>
        public override string Validate()
        {
            // On success the result is null, not an empty string. Callers test with IsNullOrEmpty.
            string foutCode = null;
            if (string.IsNullOrEmpty(foutCode) && string.IsNullOrEmpty(this.formulier.IMuisInterbaseDSN))
            {
                foutCode = "GeenIMuisInterbaseServer";
            }

            if (string.IsNullOrEmpty(foutCode))
            {
                try
                {
                    // The connection is opened only to test it and is closed straight away.
                    using (var con = new OdbcConnection(ConnectionString))
                    {
                        con.Open();
                        con.Close();
                    }
                }
                catch (Exception)
                {
                    foutCode = "GeenIMuisInterbaseVerbinding";
                }
            }

            return foutCode;
        }

        /// <summary>Een methode die opgeeft wat er aan administraties voor deze koppeling beschikbaar is</summary>
        private void GetAdministraties()
        {
            // Maak de lijst leeg
            this.administraties.Clear();
            try
            {
                // Maak een connectie via ODBC met de gegevens die de gebruiker heeft opgegeven in het
                // Inloggenformulier.
                con = new OdbcConnection(ConnectionString);
                con.Open();

                var cmd = new OdbcCommand("SELECT nr, naam FROM basalgxu", con);
                var dr = cmd.ExecuteReader();

                // Zolang de leesopdracht data meeneemt, resulteert het in de namen van de administraties en bijbehorende data
                while (dr.Read())
                {
                    var databasenaam = dr[0].ToString().Trim();
                    var administratienaam = dr[1].ToString().Trim();

                    // Combineer het DSN en het administratienummer tot een unieke sleutel die ook in de naam
                    // wordt getoond
                    var admMetId = string.Format("{0}/{1}", this.formulier.IMuisInterbaseDSN, databasenaam);

                    // Add throws on a duplicate key. The empty catch then ends the loop, and the
                    // entries read so far are kept.
                    this.administraties.Add(admMetId, string.Format("{0} ({1})", administratienaam, admMetId));
                }
            }
            catch
            {
            }
        }
    }
}
