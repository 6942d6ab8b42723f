/*
 * Reads ledger balances per general-ledger account and cost centre from a Microfas database over
 * ODBC and returns them as a six-column string table, with each balance split into debit and
 * credit. The settings form is created on first use and holds the DSN and login, so every
 * connection string is built from its fields. When the form reports changed settings, Validate
 * checks the DSN and tries a connection. Only if that succeeds is the company list reloaded and
 * AdministratiesChanged raised. The selected Administratie can pre-fill the DSN of a newly created
 * form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Odbc;
using System.Linq;
using System.Windows.Forms;
using ObriZa.Forms;
using ValbeVel;

namespace ObriZa
{
	public class Microfas_Kostenplaatsen : PakketKoppelingBaseKostenplaatsen
	{
		#region Instance

		private FrmMicrofas formulier;
        private string administratie;
        /// <summary>
        /// Maps a key to a company name; it is filled only by GetAdministraties, and Administraties
        /// exposes its values sorted by name.
        /// </summary>
        private Dictionary<string, string> administraties = new Dictionary<string, string>();
		#endregion

		#region Overriden attributen

		public override Form Formulier
		{
			get
			{
				// The Disposed handler sets the field back to null, so the next access after the
				// form closes builds a new form and re-subscribes both events.
				if (formulier == null)
				{
					formulier = new FrmMicrofas();
					formulier.Disposed += formulier_Disposed;
					formulier.OnSettingsChanged += formulier_OnSettingsChanged;
                    if (!string.IsNullOrEmpty(Administratie))
                    {
                        // Takes the text between the last '(' and the last '/' as the DSN, e.g.
                        // "Name (abc/01)" gives "abc".
                        int pos = Administratie.LastIndexOf('(');
                        int endpos = Administratie.LastIndexOf('/');
                        if (pos != 0 && endpos > pos)
                            formulier.MicrofasDSN = Administratie.Substring(pos + 1, endpos - pos -1);
                    }
				}
				return formulier;
			}
		}

        private void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            // Validate returns a message key, or null when the settings are usable; the key is
            // translated through Taalmodule for the error box.
            var result = Validate();
            if (!string.IsNullOrEmpty(result))
            {
                MessageBox.Show(Taalmodule.GetInstance().Melding(PakketID, result), string.Empty,
                    MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1,
                    (MessageBoxOptions)0);
            }
            else
            {
                // The list is reloaded before AdministratiesChanged is raised, so listeners see
                // the new names.
                GetAdministraties();
                AdministratiesChanged();
            }
        }
		#endregion

		//Zet het formulier op null als het gesloten wordt
		private void formulier_Disposed(object sender, EventArgs e)
		{
			formulier = null;
		}

		private string ConnectionString
		{
			get
			{
                // The DSN and login come only from the form's fields, so the form is created when
                // needed. Without a user name, the DSN's own login is used.
                FrmMicrofas form = (FrmMicrofas)Formulier;
                if (string.IsNullOrEmpty(form.Gebruikersnaam))
                    return "DSN=" + form.MicrofasDSN + ";";
                else
                    return "DSN=" + form.MicrofasDSN + ";UID=" + form.Gebruikersnaam + ";PWD=" + form.Wachtwoord + ";";
			}
		}

        public override string Administratie
        {
            get { return administratie; }
            set { administratie = value; }
        }

        public override bool? RequieresLogin => true;

        public override List<string> Administraties => administraties.Values.OrderBy(naam => naam).ToList();

        public override string FinancieelPakket => "Microfas";

        public override string PakketID => "Microfas_db";

        /// <summary>
        /// Available when the licence list contains either the Microfas-specific type or DBALLES.
        /// </summary>
        public override bool Beschikbaar => SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBMICROFAS || t == SettingsDBKoppeling.LicentieType.DBALLES);

        public override DataTable Inlezen(int periode, int jaar)
        {
            DataTable table = new DataTable();
            table.Columns.AddRange(new[]{
                new DataColumn("GrootboekNr", typeof(string)), 
                new DataColumn("Omschrijving", typeof(string)),
                new DataColumn("Kostenplaatscode", typeof(string)),
                new DataColumn("Kostenplaatsomschrijving", typeof(string)),
                new DataColumn("Debet", typeof(string)), 
                new DataColumn("Credit", typeof(string))});

            // Accounts of type code 1 sum every booking up to the end period, while type code 2
            // sums only from period 01 of the year. Periods are compared as text, so {1:00} pads
            // the period (3 becomes "03") to keep "Y-03" ordered below "Y-12". The LEFT JOIN keeps
            // bookings without a cost centre, grouped under empty cost-centre columns.
            string sql = string.Format("SELECT t2.kode, t2.naam, t5.kode, t5.naam, SUM(t1.bedrag) FROM fin_boeking t1 " +
                                        "JOIN fin_grbrek t2 ON t2.id = t1.id_fin_grbrek " +
                                        "JOIN gen_fin_grbrek_type t3 ON t3.id = t2.id_gen_fin_grbrek_type " +
                                        "JOIN alg_periode t4 ON t4.id = t1.id_alg_periode " +
                                        "LEFT JOIN fin_kstrek t5 ON t5.id = t1.id_fin_kstrek " +
                                        "WHERE (t3.kode = 1 OR (t3.kode = 2 AND t4.boek_periode >= '{0}-01')) AND t4.boek_periode <= '{0}-{1:00}' " +
                                        "GROUP BY t2.kode, t2.naam, t5.kode, t5.naam", jaar, periode);

            //Maak de connectie aan
            using (OdbcConnection cn = new OdbcConnection(ConnectionString))
            {
                cn.Open();

                OdbcCommand cmd = new OdbcCommand(sql, cn);
                OdbcDataReader dr = cmd.ExecuteReader();

                while (dr.Read())
                {
                    var values = new List<Opmaakgegeven>();
                    // The four text columns are offered under codes a to d, so the layouts
                    // configured in KlantRelatie can build each output field from them.
                    values.Add(new Opmaakgegeven() { Code = "a", Waarde = dr[0].ToString().Trim() });
                    values.Add(new Opmaakgegeven() { Code = "b", Waarde = dr[1].ToString().Trim() });
                    values.Add(new Opmaakgegeven() { Code = "c", Waarde = dr[2].ToString().Trim() });
                    values.Add(new Opmaakgegeven() { Code = "d", Waarde = dr[3].ToString().Trim() });

                    string grootboek = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakRekeningnummer, values);
                    string omschrijving = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakRekeningomschrijving, values);
                    string kostenplaats = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakKostenplaatscode, values);
                    string kostenplaatsomschrijving = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakKostenplaatsomschrijving, values);
                    decimal saldo = 0;
                    string result = dr[4].ToString().Trim();
                    // When parsing fails, TryParse leaves saldo at 0, so the row still appears
                    // with "0" debit and credit.
                    decimal.TryParse(result, out saldo);
                    saldo = Math.Round(saldo, 2);
                    // A positive balance becomes the debit and anything else becomes the absolute
                    // credit: -150.456 rounds to -150.46, giving debit "0" and credit "150.46".
                    string debet = saldo > 0 ? saldo.ToString() : "0";
                    string credit = saldo > 0 ? "0" : Math.Abs(saldo).ToString();

                    table.Rows.Add(grootboek, omschrijving,
                        kostenplaats,
                        kostenplaatsomschrijving,
                        debet, credit);
                }
            }

            return table;
        }

        public override string Validate()
        {
            string result = null;

            // Reads the DSN from the formulier field itself, not through the Formulier property.
            if (string.IsNullOrEmpty(result) && string.IsNullOrEmpty(formulier.MicrofasDSN))
            {
                result = "GeenMicrofasServer";
            }

            //Maak de connectie aan en test of die werkt
            if (string.IsNullOrEmpty(result))
            {
                try
                {
                    using (OdbcConnection cn = new OdbcConnection(ConnectionString))
                    {
                        // The connection is opened and closed only to prove the DSN and login
                        // work; any exception becomes the "GeenMicrofasVerbinding" key.
                        cn.Open();
                        cn.Close();
                    }
                }
                catch (Exception)
                {
                    result = "GeenMicrofasVerbinding";
                }
            }

            return result;
        }

		//Haal administraties op
		private void GetAdministraties()
		{
			// The list is cleared first, and the empty catch below means a failed connection or
			// query leaves it empty rather than raising an error.
			administraties.Clear();
			try
			{

				using (OdbcConnection cn = new OdbcConnection(ConnectionString))
				{
					cn.Open();
					OdbcCommand cmd = new OdbcCommand("SELECT naam FROM alg_bedrijf", cn);
					OdbcDataReader dr = cmd.ExecuteReader();
                    string naam = "";
					while (dr.Read())
					{
                        // Each row overwrites naam, so only the name from the last row read is
                        // kept; with no rows the name stays empty.
                        naam = dr[0].ToString().Trim();
					}
                    // The single entry always uses key "01".
                    administraties.Add("01", naam);
				}
			}
			catch
			{
			}
		}
	}
}
