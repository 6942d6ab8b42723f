using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data.Odbc;
using System.Runtime.InteropServices;
using System.IO;
using System.Data;
using System.Net.Http;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ObriZa.Forms;

namespace ObriZa
{
    /// <summary>
    /// Import plug-in that reads a semicolon-separated export file and returns per account and cost
    /// centre the balance up to a chosen period.
    /// </summary>
    public class Plug_Navision_csv_kostenplaatsen : PakketKoppelingBaseKostenplaatsen
    {
        public String ConnectionString
        {
            get { return "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=@@;Extended Properties=\"Excel 12.0 Xml;hdr=No;IMEX=1\";Persist Security Info=False"; }
        }

        private FrmImportbestand formulier = null;

        /// <summary>
        /// Formulier laten zien en door kunnen gaan met verdere configuratie
        /// </summary>
        public override Form Formulier
        {
            get
            {
                // The form is created once and reused; its Disposed handler clears the field so
                // the next access builds a fresh one.
                if (formulier == null)
                {
                    formulier = new FrmImportbestand();
                    formulier.ExtensiesImportbestand = ExtensiesImportbestand;
                    formulier.Disposed += formulier_Disposed;
                    formulier.OnSettingsChanged += formulier_OnSettingsChanged;
                    // The selected administration value is handed to the form as the import file
                    // path.
                    formulier.Importbestand = Administratie;
                }
                return formulier;
            }
        }

        /// <summary>
        /// OnSettingsChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            AdministratiesChanged();
        }

        /// <summary>
        /// Wanneer het formulier gesloten wordt
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;
        }

        /// <summary>
        /// Kan dit pakket gebruikt worden ivm de licentie
        /// </summary>
        public override Boolean Beschikbaar
        {
            get
            {
                return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.PLUGNAVIM);
            }
        }

        /// <summary>
        /// Valt gebruik dit pakket pakket onder het Online-pakket met licentie per bedrijf/administratie/omgeving
        /// </summary>
        public override Boolean? RequieresLogin
        {
            get { return false; }
        }

        /// <summary>
        /// Alleen maar één administratie terug sturen
        /// </summary>
        public override List<string> Administraties
        {
            get
            {
                // This source always offers exactly one placeholder administration, since all data
                // comes from one file.
                return new List<string>() { "Leeg" };
            }
        }

        /// <summary>
        /// Naam financieel pakket
        /// </summary>
        public override String FinancieelPakket
        {
            get { return "Microsoft Navision Plug (.csv)"; }
        }

        /// <summary>
        /// ID financieel pakket
        /// </summary>
        public override String PakketID
        {
            get { return "Plug_Navision_csv_kostenplaatsen"; }
        }

        /// <summary>
        /// Geeft terug welke extensies er zijn
        /// </summary>
        public String ExtensiesImportbestand
        {
            get { return "CSV-Bestand,csv"; }
        }

        /// <summary>
        /// Valt dit pakket onder het type Importbestand
        /// </summary>
        public override Boolean Importbestand
        {
            get { return true; }
        }

        /// <summary>
        /// Geeft terug hoe het volledig pad naar het importbestand is
        /// </summary>
        /// <remarks>
        /// Alleen voor financiele pakketten die onder het type Importbestand vallen en de optie Importbestand configureerbaar is
        /// </remarks>
        public override String VolledigPadImportbestand
        {
            // Throws if the form was never created or was already disposed, because the field is
            // then null.
            get { return formulier.Importbestand; }
        }

        private class Conversierecord
        {
            public Int32 Jaar, Periode;
            public String GrootboekNr, Omschrijving;
            public decimal Debet;
            public decimal Credit;
            public String Kostenplaats;
        }

        // Tabel met alle data waarmee de conversie kan plaats vinden
        private List<Conversierecord> Conversietabel = null;

        /// <summary>
        /// Voor het moment waarop het inlezen gaat beginnen kan dit pakket alles doen wat nodig is, wel in niet-UI mode
        /// </summary>
        /// <remarks>
        /// Dit komt ivm het automatisch opstarten van de werkzaamheden, dial-up, batchmode, etc
        /// </remarks>
        public override void VoorbereidenInlezen()
        {
            // The table is rebuilt on every call, so a missing file leaves it empty rather than
            // holding stale rows.
            Conversietabel = new List<Conversierecord>();

            String importbestand = formulier != null ? formulier.Importbestand : Administratie;
            if (File.Exists(importbestand))
            {
                String[] Data = File.ReadAllLines(importbestand);

                foreach (String s in Data)
                {
                    // Expected columns: year;period;account;description;amount, with an optional
                    // sixth column holding the cost centre.
                    String[] r = s.Split(';');
                    // Lines with fewer than five fields, such as blank lines, are skipped.
                    if (r.Count() < 5) continue;

                    String jaar = r[0];
                    String periode = r[1];
                    String rekeningnr = r[2];
                    String omschrijving = r[3];
                    String kostenplaats = "";
                    // Only an exact count of six fields yields a cost centre; seven or more leave
                    // it empty.
                    if (r.Count() == 6) kostenplaats = r[5];



                    Int32 iJaar = 0;
                    // Year and period that fail to parse stay 0, so such rows fall before every
                    // requested period and are always included.
                    Int32.TryParse(jaar, out iJaar);
                    Int32 iPeriode = 0;
                    Int32.TryParse(periode, out iPeriode);

                    decimal bedrag = 0;

                    String debet = r[4];

                    // The amount is parsed with the current culture; an unparsable amount counts
                    // as 0 but the row is still kept.
                    decimal.TryParse(debet, out bedrag);

                    // OP 2 CIJFERS achter de komma afronden
                    bedrag = Math.Round(bedrag, 2);

                    Int32 iRekeningnr = 0;
                    Int32.TryParse(rekeningnr, out iRekeningnr);
                    // Rows whose account is not a nonzero integer, such as a header line, are
                    // dropped; the original text is stored, not the parsed number.
                    if (iRekeningnr == 0) continue;

                    Conversierecord record = new Conversierecord();

                    record.Jaar = iJaar;
                    record.Periode = iPeriode;
                    record.GrootboekNr = rekeningnr;
                    record.Omschrijving = omschrijving;
                    // The single amount column is stored as Debet and Credit stays 0, so a
                    // negative amount represents a credit.
                    record.Debet = bedrag;
                    record.Kostenplaats = kostenplaats;

                    Conversietabel.Add(record);
                }
            }
        }

        /// <summary>
        /// Inlezen/importeren van alle gegevens laten plaats vinden aan de hand van bepaalde perioden en jaren
        /// </summary>
        /// 
        public override DataTable Inlezen(Int32 periode, Int32 jaar)
        {

            // Cumulative balance: every year before the requested one plus periods up to and
            // including the requested period. For example, jaar 2023 and periode 3 includes
            // 2022/12 and 2023/3 but not 2023/4. Rows are grouped by account, description and cost
            // centre, so one account with two descriptions gives two rows.
            var data = Conversietabel.Where(x => x.Jaar < jaar || (x.Jaar == jaar && x.Periode <= periode)).GroupBy(x => new { x.GrootboekNr, x.Omschrijving, x.Kostenplaats }).OrderBy(g => g.Key.GrootboekNr).ThenBy(g => g.Key.Kostenplaats).Select(g => new
            {
                GrootboekNr = g.Key.GrootboekNr,
                Omschrijving = g.Key.Omschrijving,
                Kostenplaats = g.Key.Kostenplaats,
                Saldo = g.Sum(x => x.Debet - x.Credit)
            });


            DataTable dataTable = new DataTable();
            dataTable.Columns.AddRange(new DataColumn[] {
                                          new DataColumn("GrootboekNr", typeof(String)),
                                          new DataColumn("Omschrijving", typeof(String)),
                                          new DataColumn("Kostenplaatscode", typeof(String)),
                                          new DataColumn("Kostenplaatsomschrijving", typeof(String)),
                                          new DataColumn("Debet", typeof(String)),
                                          new DataColumn("Credit", typeof(String))});


            foreach (var record in data)
            {
                String rekeningnr = record.GrootboekNr;
                String rekeningomschrijving = record.Omschrijving;
                String kostenplaatscode = record.Kostenplaats;
                // A positive balance goes to Debet, a zero or negative balance goes to Credit as
                // an absolute value. For example, -12.50 gives Debet "0" and Credit "12.50"; zero
                // gives "0" in both. Zero-balance rows are kept here.
                String debet = record.Saldo > 0 ? record.Saldo.ToString() : "0";
                String credit = record.Saldo <= 0 ? Math.Abs(record.Saldo).ToString() : "0";

                // Codes a to d feed the customer's format templates; d is the cost centre
                // description, which this file does not have.
                var args = new List<ValbeVel.Opmaakgegeven>();
                args.Add(new ValbeVel.Opmaakgegeven { Code = "a", Waarde = rekeningnr });
                args.Add(new ValbeVel.Opmaakgegeven { Code = "b", Waarde = rekeningomschrijving });
                args.Add(new ValbeVel.Opmaakgegeven { Code = "c", Waarde = kostenplaatscode });
                args.Add(new ValbeVel.Opmaakgegeven { Code = "d", Waarde = "" });

                String rekeningnummer = ValbeVel.DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakRekeningnummer, args);
                String grootboekrekeningnaam = ValbeVel.DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakRekeningomschrijving, args);
                String kostenplaatscode2 = ValbeVel.DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakKostenplaatscode, args);
                String kostenplaatsnaam2 = ValbeVel.DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakKostenplaatsomschrijving, args);

                dataTable.Rows.Add(
                    rekeningnummer,
                    grootboekrekeningnaam,
                    kostenplaatscode2,
                    kostenplaatsnaam2,
                    debet,
                    credit);
            }

            return dataTable;
        }

        /// <summary>
        /// Validatie van importbestand
        /// </summary>
        public override String Validate()
        {
            return "";
        }

        /// <summary>
        /// Releasen van objects
        /// </summary>
        private void ReleaseObject(Object obj)
        {
            try
            {
                int i;

                do
                {
                    // Repeats until the runtime callable wrapper's reference count reaches zero.
                    i = Marshal.ReleaseComObject(obj);
                } while (i > 0);
            }
            finally
            {
                obj = null;
                GC.Collect();
            }
        }

    }
}
