using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using JetOleDb;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using ValbeVel;
using BelvaRix;

namespace ObriZa
{
    /// <summary>
    /// Koppeling met het financieel pakket Excel Algemeen Kolom (gehele administratie).
    /// </summary>
    public class ExcelAlgemeenKol_xls_Kostenplaatsen : ObriZa.PakketKoppelingBaseKostenplaatsen
    {
        /// <summary>
        /// One amount from the sheet: a single account and cost center row in a single period
        /// column.
        /// </summary>
        public class Conversierecord
        {
            #region Public fields

            public int Periode;
            public string GrootboekNr;
            public string Omschrijving;
            public string Kostenplaatscode;
            public string Kostenplaatsomschrijving;
            public decimal Debet;
            public decimal Credit;

            #endregion
        }

        private Forms.FrmImportbestand formulier;

        #region Public properties

        /// <summary>
        /// The @@ placeholder is replaced by the file path before connecting. hdr=No makes row one
        /// an ordinary data row, and IMEX=1 reads mixed columns as text.
        /// </summary>
        public string ConnectionString { get { return "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=@@;Extended Properties=\"Excel 12.0 Xml;hdr=No;IMEX=1\";Persist Security Info=False"; } }

        /// <summary>
        /// Het is de wijze waarop het formulier van de koppeling is gemaakt en hoe een object ervan kan worden terugverkregen. 
        /// </summary>
        public override System.Windows.Forms.Form Formulier
        {
            get
            {
                if (formulier == null)
                {
                    formulier = new Forms.FrmImportbestand();
                    formulier.ExtensiesImportbestand = ExtensiesImportbestand;
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);

                    // The chosen file path is stored as the administration name, so it is restored
                    // when the form is rebuilt.
                    formulier.Importbestand = Administratie;
                }
                return formulier;
            }
        }

        void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            AdministratiesChanged();
        }

        void formulier_Disposed(object sender, EventArgs e)
        {
            // Clearing the cache lets Formulier build a new form after the user closes it.
            formulier = null;
        }

        /// <summary>
        /// Geeft aan of de koppeling al dan niet beschikbaar moet worden gemaakt in het programma.
        /// </summary>
        public override bool Beschikbaar
        {
            get { return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBEXCEL || t == SettingsDBKoppeling.LicentieType.DBALLES); }
        }

        /// <summary>
        /// Geeft aan of voor deze koppeling een login vereist is.
        /// </summary>
        public override bool? RequieresLogin { get { return false; } }

        /// <summary>
        /// Verkrijgen van een lijst van administratienamen voor deze koppeling.
        /// </summary>
        /// <returns>Een lijst met de enige administratie "Leeg".</returns>
        public override List<string> Administraties
        {
            get
            {
                return new List<string>() { "Leeg" };
            }
        }

        /// <summary>
        /// De naam van het financieel pakket, waarmee gekoppeld wordt.
        /// </summary>
        public override string FinancieelPakket
        {
            get
            {
                return "Excel Algemeen Kolom (.xlsx)";
            }
        }

        /// <summary>
        /// De uniek identificatie van het financieel pakket, waarmee gekoppeld wordt.
        /// </summary>
        public override string PakketID
        {
            get
            {
                return "ExcelAlgemeenKol_xls";
            }
        }

        /// <summary>
        /// Omsluitende mappen met bestandsextensies (waarmee het bestand wordt geopend) die aan een gebruiker moeten worden aangeboden.
        /// </summary>
        public string ExtensiesImportbestand
        {
            get
            {
                return "Excelbestand,xlsx|Excel 97-2003,xls";
            }
        }
        #endregion

        #region Inlezen

        /// <summary>
        /// Geeft aan dat het beschikbare bestand een importbestand is.
        /// </summary>
        public override bool Importbestand
        {
            get { return true; }
        }

        /// <summary>
        /// Verkrijg het pad naar het importbestand.
        /// </summary>
        public override string VolledigPadImportbestand
        {
            // Valid only after Formulier has been read once; before that the form field is null.
            get { return formulier.Importbestand; }
        }

        /// <summary>
        /// Geeft aan welk mutatiebestand souort verwerkt kan worden.
        /// </summary> 
        public override BronSoort BronSoort
        {
            get { return BronSoort.Beide; }
        }

        public List<Conversierecord> Conversietabel;

        public override void VoorbereidenInlezen()
        {
            #region Conversietabel
            // The table is rebuilt on every call; if reading fails, the error is logged and
            // rethrown.
            Conversietabel = new List<Conversierecord>();
            try
            {
                string Tabbladnaam = SettingsDBKoppeling.BepaalEersteWerkbladnaam(formulier.Importbestand);
                string conStr = SettingsDBKoppeling.ExcelVerbinding(ConnectionString, formulier.Importbestand);
                using (OleDbConnection cnn = new OleDbConnection(conStr))
                {
                    cnn.Open();
                    OleDbCommand cmd = new OleDbCommand(string.Format("SELECT * FROM [{0}]", Tabbladnaam), cnn);
                    OleDbDataReader dr = cmd.ExecuteReader();
                    while (dr.Read())
                    {
                        // Rows need four text columns plus at least one period column.
                        if (dr.FieldCount < 5) continue;
                        long Periode = 0;
                        long.TryParse(dr[0].ToString(), out Periode);
                        // Rows whose first cell is not a nonzero whole number, such as headers and
                        // blank rows, are skipped.
                        if (Periode != 0)
                        {
                            string a = dr[0].ToString();
                            string b = dr[1].ToString();
                            string c = dr[2].ToString();
                            string d = dr[3].ToString();
                            // Each column from the fifth on is one period: column 4 is period 1,
                            // column 5 is period 2.
                            for (int i = 4; i < dr.FieldCount; i++)
                            {
                                string Debet;
                                string Credit;
                                // Quotes, currency signs and minus signs are stripped, so only the
                                // magnitude remains; the sign is taken from the raw text below.
                                string Bedrag = dr[i].ToString().Trim(new[] { '"', '$', '€', '-' }).Trim();
                                // A minus anywhere in the raw cell makes it a credit. For example,
                                // "-€120" gives debit 0 and credit 120, while "120" gives debit
                                // 120 and credit 0.
                                if (dr[i].ToString().Contains('-'))
                                {
                                    Debet = "0";
                                    Credit = Bedrag;
                                }
                                else
                                {
                                    Debet = Bedrag;
                                    Credit = "0";
                                }
                                int Kolomindex = i - 3;
                                decimal decDebet = TypeHelper.TekstNaarBedrag(Debet);
                                decimal decCredit = TypeHelper.TekstNaarBedrag(Credit);
                                //opmaakcodes aanmaken
                                List<Opmaakgegeven> ListOpmaakGegevens = new List<Opmaakgegeven>();

                                ListOpmaakGegevens.Add(new Opmaakgegeven() { Code = "a", Waarde = a });
                                ListOpmaakGegevens.Add(new Opmaakgegeven() { Code = "b", Waarde = b });
                                ListOpmaakGegevens.Add(new Opmaakgegeven() { Code = "c", Waarde = c });
                                ListOpmaakGegevens.Add(new Opmaakgegeven() { Code = "d", Waarde = d });

                                // The four text columns are exposed as codes a to d, so the
                                // client's formats decide which columns form the account and cost
                                // center.
                                string strRekeningnummer = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakRekeningnummer, ListOpmaakGegevens);
                                string strRekeningomschrijving = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakRekeningomschrijving, ListOpmaakGegevens);
                                string strKostenplaats = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakKostenplaatscode, ListOpmaakGegevens);
                                string strKostenplaatsomschrijving = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakKostenplaatsomschrijving, ListOpmaakGegevens);
                               
                                Conversierecord Rec = new Conversierecord();

                                Rec.Periode = Kolomindex;
                                Rec.GrootboekNr = strRekeningnummer;
                                Rec.Omschrijving = strRekeningomschrijving;
                                Rec.Kostenplaatscode = strKostenplaats;
                                Rec.Kostenplaatsomschrijving = strKostenplaatsomschrijving;
                                Rec.Debet = decDebet;
                                Rec.Credit = decCredit;

                                Conversietabel.Add(Rec);
                            }

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Write(ex);
                throw;
            }
            #endregion
        }

        /// <summary>
        /// Verkrijgen van de tabel met inleesgegevens, op basis van de geselecteerde administraties.
        /// </summary>
        /// <param name="periode">Periode waarop de inleesgegevens betrekking moeten hebben.</param>
        /// <param name="jaar">Boekjaar waarop de inleesgegevens betrekking moeten hebben.</param>
        /// <returns>De inleesgegevens van het financieel pakket</returns>
        public override DataTable Inlezen(int periode, int jaar)
        {
            DataTable dtFin = new DataTable();
            dtFin.Columns.AddRange(new DataColumn[] {
            new DataColumn("GrootboekNr", typeof(System.String)),
            new DataColumn("Omschrijving", typeof(System.String)),
            new DataColumn("Kostenplaatscode", typeof(System.String)),
            new DataColumn("Kostenplaatsomschrijving", typeof(System.String)),
            new DataColumn("Debet", typeof(System.String)),
            new DataColumn("Credit", typeof(System.String))});

            // Balances are cumulative: every period up to and including the requested one is
            // summed. The year is not used.
            var MetSaldo = from x in Conversietabel where (x.Periode <= periode)
                           group x
                           by new 
                           {
                               // Rows that differ only in description form separate groups, so one
                               // account can appear more than once.
                               x.GrootboekNr, 
                               x.Omschrijving, 
                               x.Kostenplaatscode, 
                               x.Kostenplaatsomschrijving
                           }
                               into g
                               orderby g.Key.GrootboekNr
                               select new 
                                {
                                    g.Key.GrootboekNr,
                                    g.Key.Omschrijving,
                                    g.Key.Kostenplaatscode,
                                    g.Key.Kostenplaatsomschrijving,
                                    Saldo = g.Sum(x => x.Debet - x.Credit)
                                };
                                
                            

            foreach (var g in MetSaldo)
            {
                // Trim throws if a formatted field is null, so the formats must always produce a
                // string.
                string GrootboekNr = g.GrootboekNr.Trim();
                string GrootboekOmschrijving = g.Omschrijving.Trim();
                string Kostenplaatscode = g.Kostenplaatscode.Trim();
                string Kostenplaatsomschrijving = g.Kostenplaatsomschrijving.Trim();
                string appGrootboekNr = DataUtilities.BepaalWaardeViaOpmaak("[A]", GrootboekNr, GrootboekOmschrijving, Kostenplaatscode, Kostenplaatsomschrijving, string.Empty, string.Empty);
                string appGrootboekOmschrijving = DataUtilities.BepaalWaardeViaOpmaak("[B]", GrootboekNr, GrootboekOmschrijving, Kostenplaatscode, Kostenplaatsomschrijving, string.Empty, string.Empty);
                // The cost center columns, like the account columns above, use fixed formats instead
                // of the client's formats, because the format results were already resolved when the
                // file was read.
                string appKostenplaatscode = DataUtilities.BepaalWaardeViaOpmaak("[C]", GrootboekNr, GrootboekOmschrijving, Kostenplaatscode, Kostenplaatsomschrijving, string.Empty, string.Empty);
                string appKostenplaatsomschrijving = DataUtilities.BepaalWaardeViaOpmaak("[D]", GrootboekNr, GrootboekOmschrijving, Kostenplaatscode, Kostenplaatsomschrijving, string.Empty, string.Empty);
                // A positive balance goes to debit and anything else to credit, so zero becomes
                // debit 0 and credit 0. For example, a balance of -75 gives debit 0 and credit 75.
                string strDebet = (g.Saldo) > 0 ? g.Saldo.ToString() : "0";
                string strCredit = (g.Saldo) > 0 ? "0" : Math.Abs(g.Saldo).ToString();

                dtFin.Rows.Add(new object[] { appGrootboekNr, appGrootboekOmschrijving, appKostenplaatscode, appKostenplaatsomschrijving,  strDebet, strCredit });
            }

            return dtFin;
        }

        /// <summary>
        /// Methode valideert de door de gebruiker ingevoerde data in het formulier op juistheid.
        /// </summary>
        /// <returns>Indien het formulier juist is ingevuld, een lege string; anders de validatie boodschap.</returns>
        public override string Validate()
        {
            return string.Empty;
        }

        private void ReleaseObject(object obj)
        {
            try
            {
                int i = 0;
                do
                {
                    // Releasing repeats until the COM reference count reaches zero.
                    i = System.Runtime.InteropServices.Marshal.ReleaseComObject(obj);
                } while (i > 0);
            }
            finally
            {
                // This clears only the local parameter; the caller's reference is unchanged.
                obj = null;
                GC.Collect();
            }
        }
        #endregion
    }
}
