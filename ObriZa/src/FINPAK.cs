using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Odbc;
using System.Linq;
using System.Text.RegularExpressions;
using System.IO;
using ObriZa.Forms;

namespace ObriZa
{
    /// <summary>
    /// Werkt de connectie met FINPAK in voor Lanlerix.
    /// </summary>
    public class FINPAK : PakketKoppelingBase
    {
        /// <summary>
        /// Keyed and valued by the same administration name, so a duplicate file name would make
        /// Add throw; Clear runs before each refill.
        /// </summary>
        private Dictionary<string, string> administraties = new Dictionary<string, string>(); 
        private FrmFINPAK2 formulier;

        private string ConnectionString
        {
            get
            {
                // The chosen administration maps to one Access file in the data folder, e.g.
                // folder C:\fin and administration "Bedrijf1" gives DBQ=C:\fin\Bedrijf1.mdb.
                return
                    "Driver={Microsoft Access Driver (*.mdb, *.accdb)};DBQ=" + Path.Combine(formulier.FINPAKDataDirectory, Administratie + ".mdb") + ";";
            }
        }

        /// <summary>
        /// Het formulier dat de koppeling met de records van FINPAK aanmaakt.
        /// </summary>
        public override System.Windows.Forms.Form Formulier
        {
            get
            {
                // The form is created lazily and recreated after it is disposed, because the
                // Disposed handler clears the field.
                if (formulier == null)
                {
                    formulier = new FrmFINPAK2();
                    formulier.Disposed += formulier_Disposed;
                    formulier.OnSettingsChanged += formulier_OnSettingsChanged;
                }

                return formulier;
            }
        }

        /// <summary>
        /// Vereist dat er ingelogd wordt met FINPAK om te kunnen communiceren.
        /// </summary>
        public override bool? RequieresLogin { get { return false; } }

        /// <summary>
        /// De beschikbare administraties in de extern pakket.
        /// </summary>
        public override List<string> Administraties
        {
            get
            {
                // Rescans the data folder on every read, so the list reflects files added or
                // removed since the last call; this needs the form to exist.
                GetAdministraties();

                return administraties.Values.OrderBy(naam => naam).ToList();
            }
        }

        /// <summary>
        /// De naam van het financieel pakket.
        /// </summary>
        public override string FinancieelPakket { get { return "FINPAK"; } }

        /// <summary>
        /// De ID's van dit pakket dat wordt aangeroepen met Taalmodule.GetTaalString.
        /// </summary>
        public override string PakketID { get { return "FINPAK_db"; } }

        void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            GetAdministraties();
            AdministratiesChanged();
        }

        private void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;
        }

        /// <summary>
        /// Is deze koppeling geactiveerd, en dus beschikbaar voor gebruik?
        /// </summary>
        public override bool Beschikbaar
        {
            // Available with either the dedicated FINPAK licence or the all-packages licence.
            get { return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBFINPAK || t == SettingsDBKoppeling.LicentieType.DBALLES); }
        }

        /// <summary>
        /// Wordt benodigt om de boekingen / mutaties te kunnen inlezen.
        /// </summary>
        /// <param name="periode">De periode van de boekingen</param>
        /// <param name="jaar">Het jaar van de boekingen</param>
        /// <returns>Tabel met de juiste kolommen</returns>
        public override DataTable Inlezen(int periode, int jaar)
        {
            DataTable tabel = new DataTable();
            tabel.Columns.AddRange(new[]
                {
                    new DataColumn("GrootboekNr", typeof (string)),
                    new DataColumn("Omschrijving", typeof (string)), 
                    new DataColumn("Debet", typeof (string)), 
                    new DataColumn("Credit", typeof (string)),
                });

            // Sums debit minus credit for periods 0 up to the requested period, so the result is a
            // cumulative balance to date rather than the movement of one period. The year is
            // compared as a quoted text value.
            string query = string.Format("SELECT t1.grootboekrekening, t2.omschrijving, SUM(t1.debet - t1.credit) FROM grbdgb t1 LEFT JOIN grbstm t2 ON t2.rekeningnummer = t1.grootboekrekening WHERE t1.boekjaar = '{0}' and t1.periode >= 0 and t1.periode <= {1} GROUP BY t1.grootboekrekening, t2.omschrijving ORDER BY t1.grootboekrekening", jaar, periode);
            using (OdbcConnection verbinding = new OdbcConnection(ConnectionString))
            {
                verbinding.Open();

                OdbcCommand commando = new OdbcCommand(query, verbinding);
                OdbcDataReader reader = commando.ExecuteReader();
                while (reader.Read())
                {
                    string grootboeknummer = reader[0].ToString().Trim();
                    string grootboeknummerOmschrijving = reader[1].ToString().Trim();

                    string bedrag = reader[2].ToString().Trim();
                    decimal resultaat = 0;
                    // A null or unparsable sum stays 0 and the row is then skipped.
                    decimal.TryParse(bedrag, out resultaat);
                    resultaat = Math.Round(resultaat, 2);

                    // A positive balance goes to debit and a negative one to credit as its
                    // absolute value, e.g. -12.345 rounds to -12.35 and gives Debet "0", Credit
                    // "12.35".
                    string debetBedrag = resultaat > 0 ? resultaat.ToString() : "0";
                    string creditBedrag = resultaat > 0 ? "0" : Math.Abs(resultaat).ToString();

                    // Accounts whose rounded balance is zero are left out of the table.
                    if (resultaat != 0)
                    {
                        tabel.Rows.Add(grootboeknummer, grootboeknummerOmschrijving, debetBedrag, creditBedrag);
                    }
                }
            }

            return tabel;
        }

        /// <summary>
        /// Valideert of de verbinding met het externe pakket correct gelegd kan worden.
        /// </summary>
        /// <returns>De error code (verwijzend naar Taalmodule), null bij succes.</returns>
        public override string Validate()
        {
            // No connection check is done for this package; success is always reported.
            return null;
        }

        private void GetAdministraties()
        {
            administraties.Clear();
            // With no data folder set, the list stays empty.
            if (!string.IsNullOrEmpty(formulier.FINPAKDataDirectory))
            {
                string[] files = Directory.GetFiles(formulier.FINPAKDataDirectory, "*.mdb");
                foreach (string a in files)
                {
                    string s = a;
                    // Strips the folder prefix case-insensitively and then the .mdb extension, so
                    // C:\fin\Bedrijf1.MDB becomes "Bedrijf1".
                    s = Regex.Replace(s, "(" + Regex.Escape(formulier.FINPAKDataDirectory + "\\") + ")", "", RegexOptions.IgnoreCase);
                    s = Regex.Replace(s, "(\\.mdb)$", "", RegexOptions.IgnoreCase);
                    administraties.Add(s, s);
                }
            }
        }
    }
}
