/*
 * Reads a year-to-date trial balance for one SAP company code over ODBC. The DSN and credentials
 * come from the settings form. GetAdministraties lists companies from T001 under keys of the form
 * DSN/MANDT/BUKRS. Inlezen splits the selected key back into client and company code and sums the
 * FAGLFLEXT period columns per account. Saving the settings validates the connection before it
 * reloads the list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Odbc;
using System.Linq;
using System.Windows.Forms;

namespace ObriZa
{
    public class Pelrirex_SapECC : PakketKoppelingBase
    {
        /// <summary>
        /// Created lazily and set back to null on dispose. ConnectionString, Validate and
        /// GetAdministraties all read it, so it must exist before they are called.
        /// </summary>
        private Forms.FrmSapECC_Pelrirex formulier;

        public override Form Formulier
        {
            get
            {
                if (formulier == null)
                {
                    formulier = new Forms.FrmSapECC_Pelrirex();
                    formulier.Disposed += formulier_Disposed;
                    formulier.OnSettingsChanged += formulier_OnSettingsChanged;
                }
                return formulier;
            }
        }

        void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            // The list is reloaded only when the DSN is set and a trial connection opens.
            // Otherwise the validation key is shown through the language module.
            string validation = Validate();
            if (!string.IsNullOrEmpty(validation))
            {
                MessageBox.Show(ValbeVel.Taalmodule.GetInstance().Melding(PakketID, validation), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                GetAdministraties();
                AdministratiesChanged();
            }
        }

        void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;
        }

        private string ConnectionString
        {
            get
            {
                // UID and PWD are added only when a user name is entered. Without one, the DSN
                // alone is used.
                return string.IsNullOrEmpty(formulier.Gebruikersnaam) ? "DSN=" + formulier.SapECCDSN + ";" : "DSN=" + formulier.SapECCDSN + ";UID=" + formulier.Gebruikersnaam + ";PWD=" + formulier.Wachtwoord + ";";
            }
        }

        private string administratie;
        public override string Administratie
        {
            get
            {
                return administratie;
            }
            set
            {
                administratie = value;
            }
        }

        public override bool? RequieresLogin
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Key is "DSN/MANDT/BUKRS", and the value shown to the user is "name (key)".
        /// </summary>
        private Dictionary<string, string> administraties = new Dictionary<string, string>();

        public override List<string> Administraties
        {
            get
            {
                return administraties.Values
                    .OrderBy(naam => naam)
                    .ToList();
            }
        }

        public override string FinancieelPakket
        {
            get
            {
                return "Sap ECC Pelrirex";
            }
        }

        public override string PakketID
        {
            get 
            { 
                return "Pelrirex_SapECC_db"; 
            }
        }

        public override bool Beschikbaar
        {
            get 
            {
                return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.NORRIRO);
            }
        }

        public override DataTable Inlezen(int periode, int jaar)
        {
            DataTable dt = new DataTable();
            dt.Columns.AddRange(new DataColumn[] { 
				new DataColumn("GrootboekNr",typeof(string)),
				new DataColumn("Omschrijving",typeof(string)),
				new DataColumn("Debet",typeof(string)),
				new DataColumn("Credit",typeof(string)),
			});

            // First throws when no company has the selected display name. Example: key
            // "PRD/100/1000" gives mandt "100" and bukrs "1000".
            string mandt = administraties.First(a => a.Value.Equals(Administratie)).Key.Split('/')[1];
            string bukrs = administraties.First(a => a.Value.Equals(Administratie)).Key.Split('/')[2];
            int laatsteper = periode;
            // When periode equals KlantRelatie.AantalPeriodes.Key, the sum runs through column 14,
            // as the comment there marks.
            if (KlantRelatie.AantalPeriodes.Key == periode)
                laatsteper = 14; //speciale periode

            // HSLVT plus HSL01 up to the chosen period are summed. Example: periode 3 gives HSLVT
            // + HSL01 + HSL02 + HSL03.
            string sqlText = "SELECT t3.SAKAN, t4.TXT50, SUM( t1.HSLVT ";
            for (int i = 1; i <= laatsteper; i++)
                sqlText += "+ t1.HSL" + i.ToString("00") + " ";

            // The LEFT JOIN on SKAT with language 'N' keeps accounts that have no text, which
            // leaves their description empty.
            sqlText += ") "
                + "FROM FAGLFLEXT t1 "
                + "JOIN T001 t2 ON t2.MANDT = t1.RCLNT AND t2.BUKRS = t1.RBUKRS "
                + "JOIN SKA1 t3 ON t3.MANDT = t1.RCLNT AND t3.KTOPL = t2.KTOPL AND t3.SAKNR = t1.RACCT "
                + "LEFT JOIN SKAT t4 ON t4.MANDT = t1.RCLNT AND t4.KTOPL = t2.KTOPL AND t4.SPRAS = 'N' AND t4.SAKNR = t1.RACCT "
                + "WHERE t1.RCLNT = '{0}' AND t1.RBUKRS = '{1}' AND t1.RYEAR = {2} "
                + "GROUP BY t3.SAKAN, t4.TXT50 "
                + "ORDER BY t3.SAKAN";
            sqlText = string.Format(sqlText, mandt, bukrs, jaar);

            Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(sqlText);

            //balans ophalen
            using (OdbcConnection cn = new OdbcConnection(ConnectionString))
            {
                cn.Open();
                OdbcCommand sql = new OdbcCommand(sqlText, cn);
                OdbcDataReader dr = sql.ExecuteReader();
                while (dr.Read())
                {
                    string code = dr[0].ToString().Trim();
                    string omschrijving = dr[1].ToString().Trim();
                     decimal saldo = 0;
                    string saldotxt = dr[2].ToString().Trim();
                    // A value that fails to parse leaves saldo at 0, so the row is dropped by the
                    // check below.
                    decimal.TryParse(saldotxt, out saldo);
                    saldo = Math.Round(saldo, 2);
                    string debet = (saldo > 0 ? saldo.ToString() : "0");
                    // Positive balances go to Debet. Negative balances go to Credit as absolute
                    // values, and zero balances are not added at all.
                    string credit = (saldo > 0 ? "0" : Math.Abs(saldo).ToString());
                    if (saldo != 0)
                    {
                        dt.Rows.Add(code, omschrijving, debet, credit);
                    }
                }
            }

            return dt;
        }

        public override string Validate()
        {
            string returnValue = null;
            // An empty DSN gives "GeenSapECCServer". A DSN that fails to open gives
            // "GeenSapECCVerbinding". These keys are passed to the language module by the settings
            // handler.
            if (string.IsNullOrEmpty(returnValue) && string.IsNullOrEmpty(formulier.SapECCDSN))
            {
                returnValue = "GeenSapECCServer";
            }
            if (string.IsNullOrEmpty(returnValue))
            {
                try
                {
                    using (OdbcConnection con = new OdbcConnection(ConnectionString))
                    {
                        con.Open();
                        con.Close();
                    }
                }
                catch (Exception)
                {
                    returnValue = "GeenSapECCVerbinding";
                }
            }
            return returnValue;
        }

        private void GetAdministraties()
        {
            // Any error, including a duplicate key, ends the load silently and keeps the rows read
            // so far.
            administraties.Clear();
            try
            {
                using (OdbcConnection cn = new OdbcConnection(ConnectionString))
                {
                    cn.Open();
                    OdbcCommand sql = new OdbcCommand("SELECT MANDT, BUKRS, BUTXT FROM T001", cn);
                    OdbcDataReader dr = sql.ExecuteReader();
                    while (dr.Read())
                    {
                        string mandt = dr[0].ToString().Trim();
                        string bukrs = dr[1].ToString().Trim();
                        string key = string.Format("{0}/{1}/{2}", formulier.SapECCDSN, mandt, bukrs);
                        string naam = dr[2].ToString().Trim();
                        administraties.Add(key, string.Format("{0} ({1})", naam, key));
                    }
                }
            }
            catch
            {
            }
        }
    }
}
