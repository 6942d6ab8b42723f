/*
 * Imports a semicolon-separated Navision export as cost-centre trial balances. VoorbereidenInlezen
 * parses the file chosen on the import form into the in-memory Conversietabel. Inlezen then totals
 * that table per ledger account, description and cost centre up to a given period, and formats
 * each total through the client's format settings. Formulier must be read before
 * VoorbereidenInlezen or VolledigPadImportbestand, since both dereference the form field it
 * creates. VoorbereidenInlezen must run before Inlezen, which reads the table it fills.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.IO;
using System.Runtime.InteropServices;
using static ObriZa.SettingsDBKoppeling;
using ValbeVel;
using ObriZa.Forms;

namespace ObriZa
{	public class EvroVio_Navision_csv_kostenplaatsen : PakketKoppelingBaseKostenplaatsen
    {
        public string ConnectionString
        {
            get { return "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=@@;Extended Properties=\"Excel 12.0 Xml;hdr=No;IMEX=1\";Persist Security Info=False"; }
        }

		/// <summary>
		/// One parsed line of the import file; Kostenplaats and Kostenplaatsomschrijving stay empty
		/// for lines that lack the two cost-centre fields.
		/// </summary>
		private class Conversierecord
		{
			public int Jaar;
			public int Periode;
			public string GrootboekNr;
			public string Omschrijving;
			public decimal Debet;
			public decimal Credit;
			public string Kostenplaats;
			public string Kostenplaatsomschrijving { get; set; }
		}

		private List<Conversierecord> Conversietabel;

		private FrmImportbestand formulier;
		/// <summary>
		/// The form is created on first use and reused until it is disposed; the Disposed handler
		/// clears the field, so the next access builds a fresh form that starts from the stored
		/// Administratie path.
		/// </summary>
		public override System.Windows.Forms.Form Formulier
		{
			get
			{
				if (formulier == null)
				{
					formulier = new FrmImportbestand();
					formulier.ExtensiesImportbestand = this.ExtensiesImportbestand;
					formulier.Disposed += formulier_Disposed;
					formulier.OnSettingsChanged += formulier_OnSettingsChanged;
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
			formulier = null;
		}

		public override bool Beschikbaar
		{ get { return Licentie.Any(t => t == LicentieType.TERHNNAVIM); } }

		public override bool? RequieresLogin
		{
			get { return false; }
		}

		public override List<string> Administraties
		{
			get { return new List<string> { "Leeg" }; }
		}

		public override string FinancieelPakket
		{
			get { return "Microsoft Navision EvroVio (.csv)"; }
		}

		public override string PakketID
		{
			get { return "EvroVio_Navision_csv_kostenplaatsen"; }
		}

		public string ExtensiesImportbestand
		{
		   get { return "CSV-Bestand,csv"; }
		}

		public override bool Importbestand
		{
			get { return true; }
		}

		public override string VolledigPadImportbestand
		{
			get { return formulier.Importbestand; }
		}

		/// <summary>
		/// Conversietabel is rebuilt from scratch on each call, so a missing file yields an empty
		/// table rather than the previous contents.
		/// </summary>
		public override void VoorbereidenInlezen()
		{
			Conversietabel = new List<Conversierecord>();
			if (File.Exists(formulier.Importbestand))
			{
				string[] regels = File.ReadAllLines(formulier.Importbestand);

				foreach (var regel in regels)
				{
					string[] velden = regel.Split(';');
					// Lines with fewer than five fields, such as blank lines, are skipped, because
					// index 4 holds the amount.
					if (velden.Count() < 5)
						continue;

					string jaar = velden[0];
					string periode = velden[1];
					string grootboekNr = velden[2];
					string omschrijving = velden[3];
					string kostenplaats = "";
					string kostenplaatsomschrijving = "";
					// Cost-centre code and description are read only when a line has exactly seven
					// fields; a six-field line is kept without a cost centre.
					if (velden.Count() == 7)
					{
						kostenplaats = velden[5];
						kostenplaatsomschrijving = velden[6];
					}
					int intJaar = 0;
					// A failed parse leaves zero, and a year of 0 is lower than any requested
					// year, so such lines count in every cumulative total.
					int.TryParse(jaar, out intJaar);
					int intPeriode = 0;
					int.TryParse(periode, out intPeriode);
					decimal debet = 0;
					string debetStr = velden[4];
					// The amount is parsed with the current culture and rounded to cents, e.g.
					// 125,456 under a comma-decimal culture becomes 125.46.
					decimal.TryParse(debetStr, out debet);
					debet = Math.Round(debet, 2);

					int intGrootboek = 0;
					int.TryParse(grootboekNr, out intGrootboek);
					// A ledger number that is not a non-zero integer, such as header text, drops
					// the line.
					if (intGrootboek == 0)
						continue;

					Conversierecord r = new Conversierecord();
					r.Jaar = intJaar;
					r.Periode = intPeriode;
					r.GrootboekNr = grootboekNr;
					r.Omschrijving = omschrijving;
					r.Debet = debet;
					r.Kostenplaats = kostenplaats;
					r.Kostenplaatsomschrijving = kostenplaatsomschrijving;
					Conversietabel.Add(r);
				}
			}
		}

        public override DataTable Inlezen(int periode, int jaar)
        {
			DataTable dt = new DataTable();
			dt.Columns.AddRange(new DataColumn[] { new DataColumn("GrootboekNr", typeof(String)),
									new DataColumn("Omschrijving", typeof(String)),
									new DataColumn("Kostenplaatscode", typeof(String)),
									new DataColumn("Kostenplaatsomschrijving", typeof(String)),
									new DataColumn("Debet", typeof(String)),
									new DataColumn("Credit", typeof(String))});

			// The filter is cumulative: for jaar 2024 and periode 3 it keeps every earlier year
			// plus periods 1 to 3 of 2024. Groups are ordered by ledger number as text, then by
			// cost centre.
			var groepen = Conversietabel
				.Where(x => x.Jaar < jaar || (x.Jaar == jaar && x.Periode <= periode))
				.GroupBy(x => new { x.GrootboekNr, x.Omschrijving, x.Kostenplaats, x.Kostenplaatsomschrijving })
				.OrderBy(g => g.Key.GrootboekNr)
				.ThenBy(g => g.Key.Kostenplaats)
				.ThenBy(g => g.Key.Kostenplaatsomschrijving)
				.Select(g => new { g.Key.GrootboekNr, g.Key.Omschrijving, g.Key.Kostenplaats, g.Key.Kostenplaatsomschrijving, Saldo = g.Sum(x => x.Debet - x.Credit) });

			foreach (var g in groepen)
			{
				string grootboek = g.GrootboekNr;
                string omschrijving = g.Omschrijving;
                string kostenplaats = g.Kostenplaats;
                string kostenplaatsomschrijving = g.Kostenplaatsomschrijving;
				// A positive balance goes to Debet and a negative one to Credit as its absolute
				// value, e.g. -50.50 gives Debet "0" and Credit "50.50"; zero gives "0" in both.
				string debet = g.Saldo > 0 ? g.Saldo.ToString() : "0";
				string credit = g.Saldo > 0 ? "0" : Math.Abs(g.Saldo).ToString();

				// Codes a to d expose the four group values to
				// DataUtilities.BepaalWaardeViaOpmaakExtra, which builds each output column from
				// the client's format setting for that column.
				List<Opmaakgegeven> lijstOpmaakgegevens = new List<Opmaakgegeven>();
				lijstOpmaakgegevens.Add(new Opmaakgegeven { Code = "a", Waarde = grootboek });
				lijstOpmaakgegevens.Add(new Opmaakgegeven { Code = "b", Waarde = omschrijving });
				lijstOpmaakgegevens.Add(new Opmaakgegeven { Code = "c", Waarde = kostenplaats });
				lijstOpmaakgegevens.Add(new Opmaakgegeven { Code = "d", Waarde = kostenplaatsomschrijving });
				string grootboekOpmaak = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakRekeningnummer, lijstOpmaakgegevens);
				string omschrijvingOpmaak = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakRekeningomschrijving, lijstOpmaakgegevens);
                string kostenplaatsOpmaak = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakKostenplaatscode, lijstOpmaakgegevens);
                string kostenplaatsomschrijvingOpmaak = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakKostenplaatsomschrijving, lijstOpmaakgegevens);

				dt.Rows.Add(new object[] { grootboekOpmaak, omschrijvingOpmaak, kostenplaatsOpmaak, kostenplaatsomschrijvingOpmaak, debet, credit });
			}

			return dt;
        }

		public override string Validate()
		{
			return "";
		}

        /// <summary>
        /// Marshal.ReleaseComObject returns the remaining reference count, so the loop keeps
        /// releasing until it reaches zero, after which a garbage collection is forced.
        /// </summary>
        private void ReleaseObject(object obj)
        {
            try
            {
                int hr;
                do
                {
                    hr = Marshal.ReleaseComObject(obj);
                } while (hr > 0);
            }
            finally
            {
                obj = null;
                GC.Collect();
            }
        }
    }
}
