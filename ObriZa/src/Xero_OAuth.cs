/*
 * Connects the reporting program to Xero: the settings form handles the connection, lists the
 * organisations and runs report requests, while this class turns Xero's trial-balance report into
 * the shared four-column table. Confirming the settings refreshes the organisation list, a map
 * from key to name, and notifies the base class. Inlezen asks the form for the trial balance at
 * the last day of the requested month and splits each account line into code, description, debit
 * and credit. Reading goes through the form instance, so Formulier must have been accessed first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using BelvaRix;
using ValbeVel;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;
using ObriZa.Xero_Model;
using System.Globalization;
using ObriZa.Forms;
using DotNetOpenAuth.OAuth2;

namespace ObriZa
{
    public class Xero_OAuth : PakketKoppelingBase
    {
        /// <summary>
        /// Created lazily by Formulier and cleared on dispose; Inlezen and GetAdministraties use it
        /// directly.
        /// </summary>
        private ObriZa.Forms.FrmXero_OAuth formulier;
        private string administratie;

        /// <summary>
        /// Maps the key the form reports for each organisation to its display name; AdministratieID
        /// looks keys up by name.
        /// </summary>
        private Dictionary<string, string> administraties = new Dictionary<string, string>();

        public override Form Formulier
        {
            get
            {
                if (formulier == null)
                {
                    formulier = new ObriZa.Forms.FrmXero_OAuth();
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);
                }

                return formulier;
            }
        }

        void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            // Validate here always returns null, so in practice the list is always refreshed; the
            // message branch uses the package's own text keys.
            string result = Validate();
            if (!String.IsNullOrEmpty(result))
            {
                MessageBox.Show(Taalmodule.GetInstance().Melding(PakketID, result), String.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                GetAdministraties();
                AdministratiesChanged();
            }
        }

        private void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;
        }

        private string AdministratieID
        {
            get
            {
                // Yields null when the selected name is not in the current list.
                return administraties.Where(admin => admin.Value.Equals(Administratie)).Select(admin => admin.Key).FirstOrDefault();
            }
        }

        public override String Administratie
        {
            set
            {
                this.administratie = value;
            }
            get
            {
                return this.administratie;
            }
        }

        public override bool Beschikbaar
        {
            get
            {
                return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBXERO || t == SettingsDBKoppeling.LicentieType.DBALLES);
            }
        }

        public override bool? RequieresLogin
        {
            get { return null; }
        }

        public override List<string> Administraties
        {
            // Names are returned in alphabetical order, not in the order the form supplied them.
            get { return administraties.Values.OrderBy(naam => naam).ToList(); }
        }

        public override String FinancieelPakket
        {
            get { return "Xero"; }
        }

        public override string PakketID
        {
            get { return "Xero_db"; }
        }

        public override DataTable Inlezen(int periode, int jaar)
        {
            DataTable result = new DataTable();
            result.Columns.AddRange(new DataColumn[]{ new DataColumn("GrootboekNr", typeof(string))
                      , new DataColumn("Omschrijving", typeof(string))
                      , new DataColumn("Debet", typeof(string))
                      , new DataColumn("Credit", typeof(string))
            });


            // Report date is the month's last day: jaar 2024, periode 2 gives "2024-02-29".
            // periode must be 1 to 12, or DateTime throws.
            string reportDate = new DateTime(jaar, periode, DateTime.DaysInMonth(jaar, periode)).ToString("yyyy-MM-dd");
            RootobjectReports rootObject = formulier.Inlezen<RootobjectReports>(AdministratieID, string.Format("Reports/TrialBalance?date={0}", reportDate));

            if (rootObject != null)
            {
                if (rootObject.Reports != null)
                {
                    // Only the first report is read, and only section rows with nested rows
                    // contribute lines.
                    if (rootObject.Reports.Count() > 0)
                    {
                        Row[] rows = rootObject.Reports.First().Rows;
                        foreach (var row in rows)
                        {
                            if (row.Rows != null)
                            {
                                foreach (Row1 row1 in row.Rows)
                                {
                                    string s = row1.Cells[0].Value;
                                    // Account lines look like "Name (code)"; a cell without "(" is
                                    // skipped. The last part is the code, so "Loan (bank) (800)"
                                    // gives code "800" and description "Loan (bank)".
                                    string[] s1 = s.Split(new Char[] { '(' });
                                    if (s1.Count() < 2) continue;

                                    string temp = "";
                                    string grootboeknr = "";
                                    string grootboekomschrijving = "";

                                    temp = s1.Last();
                                    grootboekomschrijving = s.Replace("(" + temp, "").Trim();
                                    temp = temp.Replace(")", "").Trim();
                                    grootboeknr = temp;
                                    // Debit is read from the fourth cell and credit from the
                                    // fifth.
                                    var debet = row1.Cells[3].Value;
                                    decimal debetdec = 0;
                                    // Amounts are parsed with US number format; unparsable text
                                    // leaves 0. Math.Round rounds midpoints to even, so
                                    // "1,234.567" becomes 1234.57 and 0.125 becomes 0.12, and
                                    // ToString then writes it in the current culture.
                                    decimal.TryParse(debet, NumberStyles.Any, new CultureInfo("en-US"), out debetdec);
                                    debetdec = Math.Round(debetdec, 2);
                                    debet = debetdec.ToString();
                                    var credit = row1.Cells[4].Value;

                                    decimal creditdec = 0;
                                    decimal.TryParse(credit, NumberStyles.Any, new CultureInfo("en-US"), out creditdec);
                                    creditdec = Math.Round(creditdec, 2);
                                    credit = creditdec.ToString();


                                    result.Rows.Add(new object[] { grootboeknr, grootboekomschrijving, debet, credit });
                                }
                            }
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Valideert de ingegeven gegevens. Retourneert null indien alles OK is.
        /// </summary>
        public override string Validate()
        {
            return null;
        }

        private void GetAdministraties()
        {
            administraties.Clear();

            try
            {
                // The form fills the map in place for this client relation.
                formulier.BepaalAdministraties(KlantRelatie, administraties);
            }
            catch
            {
                // Any failure is reported as a missing Xero connection; entries added before the
                // failure remain in the map.
                MessageBox.Show(Formulier, Taalmodule.GetInstance().Melding(PakketID, "GeenXeroVerbinding"), "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
    }
}
