/*
 * Abstract base for export modules. Subclasses supply name, id, form, validation, licence types
 * and the Export work, which reports progress through two status callbacks. The base holds the
 * chosen Klantrelatie and Consolidatie and exposes the shared lists from DataUtilities. It also
 * offers static helpers that wait for a report file to open and derive a standard report name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Noogen.Validation;
using ValbeVel;
using BelvaRix;
using System.IO;
using ConfigMgr = BelvaRix.ConfigMgr;

namespace TorroNia
{
	public abstract class ExportBase
	{
		public delegate void UpdateStatus(object sender, EventArgs e);

		public abstract IEnumerable<ConfigMgr.LicentieType> BeschikbaarBijModule { get; }
		public abstract bool IsRadioButton { get; }
		public abstract string Naam { get; }
		public abstract string Id { get; }
		public abstract Form Formulier { get; }

		private Klantrelatie _Klantrelatie;
		public virtual Klantrelatie Klantrelatie
		{
			get { return _Klantrelatie; }
			set { _Klantrelatie = value; }
		}

		private Consolidatie _Consolidatie;
		public virtual Consolidatie Consolidatie
		{
			get { return _Consolidatie; }
			set { _Consolidatie = value; }
		}

		public static IEnumerable<Klantrelatie> Klantrelatielijst
		{
			get { return DataUtilities.Klantrelatielijst; }
		}

		public static IEnumerable<Consolidatie> Consolidatielijst
		{
			get { return DataUtilities.Consolidatielijst; }
		}

		public virtual Form FormulierZonder
		{
			get{return null;}
		}

		public virtual void VullenFormulier(){}

		private static DateTime klantrelatiesLastRead = DateTime.MinValue;
		private static string volledigpadLastRead = "";
		private static DateTime consolidatiesLastRead = DateTime.MinValue;
		private static KlantrelatieLijst _klantrelatielijst;
		private static ConsolidatieLijst _consolidatielijst;

		public abstract void Export(UpdateStatus updateProgressStatus,UpdateStatus updateItemProgressStatus);

		public virtual string ExportCode
		{
			get
			{
				// A new GUID is made on every read, so two reads never return the same code; keep
				// the value if it is needed twice.
				return string.Format("{0}_{1}", Guid.NewGuid().ToString(), Naam);
			}

		}

		public virtual bool AanmakenPDFDocument
		{
			get;
			set;
		}

		/// <summary>
		/// Tries to open the file five times, two seconds apart. If every try fails, it asks the
		/// user: Yes resets the counter for five more tries, No returns false.
		/// </summary>
		public static bool ControleerRapportbestand(string volledigPadRapportage)
		{
			bool gelukt = false;
			int aantalPogingen = 0;
			do
			{
				while (!gelukt && aantalPogingen < 5)
				{
					try
					{
						// File.Open throws while the file is missing or held open elsewhere; the
						// stream is closed at once because only opening matters.
						var s = File.Open(volledigPadRapportage, FileMode.Open);
						s.Close();
						gelukt = true;
					}
					catch (Exception)
					{
						aantalPogingen++;
						Thread.Sleep(2000);
					}

				}
				if (!gelukt)
				{
					aantalPogingen = 0;
					DialogResult dr =
						MessageBox.Show(
							Taalmodule.GetInstance().Foutmelding("FrmOpenenRapportage", "Genereren_KanRapportNietOpenen"),
							"", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1,
							MessageBoxOptions.ServiceNotification);
					if (dr == DialogResult.No)
						return false;
				}
			}
			while (!gelukt);
			return gelukt;
		}

		public override string ToString()
		{
			return Naam;
		}

		public virtual bool PreExport()
		{
			return true;
		}

		public virtual FrmProgress ExportProgress { get; set; }

		public abstract ValidationProvider ValidationProvider { get; }

		public static string BepaalStandaardRapportnaam(string rapportnaam)
		{
			string toevoegingNaamStandaardRapporten = Taalmodule.GetInstance().ControlTekst("FrmOpenenRapportage", "ToevoegingNaamStandaardRapporten", "_Standaard");
			var filenaam = Path.GetFileNameWithoutExtension(rapportnaam);
			var splits = filenaam.Split(new char[] { '_' }).ToList();
			var count = splits.Count() - 1;
			try
			{
				while (true)
				{
					// Strips trailing groups of three parts whose first is a year above 2000 and
					// whose second is a month. For example "Balans_2023_05_01" removes indices 3,
					// 2 and 1, leaving "Balans". The next pass indexes below zero and throws, and
					// a non-numeric part throws on parsing; either exception ends the loop.
					var jaar = int.Parse(splits[count - 2]);
					var maand = int.Parse(splits[count - 1]);
					if (jaar > 2000 && (maand >= 1 && maand <= 12))
					{
						splits.RemoveAt(count);
						splits.RemoveAt(count - 1);
						splits.RemoveAt(count - 2);
					}
					else
					{
						break;
					}
					count -= 3;
				}
			}
			catch
			{
			}
			filenaam = String.Join("_", splits);
			// Appending only when missing keeps the suffix from being doubled.
			if (!filenaam.EndsWith(toevoegingNaamStandaardRapporten))
				filenaam += toevoegingNaamStandaardRapporten;

			return filenaam;
		}
	}
}
