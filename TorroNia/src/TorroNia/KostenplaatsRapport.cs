/*
 * An exporter that fills one report per cost centre of the client relation chosen on its form.
 * Formulier creates that form lazily and hands it the current relation; Disposed drops it again.
 * Export reads every setting from the form, so it does nothing unless Formulier was used and a
 * relation was chosen there.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BelvaRix;
using Noogen.Validation;
using ValbeVel;

namespace TorroNia
{
	/// <summary>
	/// The cost-centre report: the chosen template filled once per cost centre of a client relation,
	/// with that cost centre's periods.
	/// </summary>
	public class KostenplaatsRapport : ExportBase
	{
		private FrmKostenplaatsRapport formulier;

		public KostenplaatsRapport()
		{
		}

		/// <summary>
		/// The runtime type name, passed to Genereren as the source name for its ExportException
		/// errors.
		/// </summary>
		public string NaamKlasse
		{
			get { return GetType().Name; }
		}

		/// <summary>
		/// Reads the form, so Formulier must have been requested first.
		/// </summary>
		public override ValidationProvider ValidationProvider
		{
			get { return formulier.validationProvider; }
		}

		public override IEnumerable<ConfigMgr.LicentieType> BeschikbaarBijModule
		{
			get
			{
				yield return ConfigMgr.LicentieType.KOSTPLAATS;
			}
		}

		public override string Naam
		{
			get { return "Kostenplaats rapport"; }
		}

		public override string Id
		{
			get { return "KostenplaatsRapport"; }
		}

		public override bool IsRadioButton
		{
			get { return true; }
		}

		/// <summary>
		/// For template "C:\T\Kosten.xlsx" the code becomes the base code plus "_Kosten"; with no
		/// template chosen it is the base code.
		/// </summary>
		public override string ExportCode
		{
			get
			{
				string code = base.ExportCode;
				if (!string.IsNullOrEmpty(formulier.GekozenExcelTemplate))
					code += "_" + Path.GetFileNameWithoutExtension(formulier.GekozenExcelTemplate);
				return code;
			}
		}

		/// <summary>
		/// The form is created once and reused, but each get copies the current Klantrelatie onto
		/// it again.
		/// </summary>
		public override Form Formulier
		{
			get
			{
				if (formulier == null)
				{
					formulier = new FrmKostenplaatsRapport();
					formulier.Disposed += formulier_Disposed;
				}
				formulier.Klantrelatie = Klantrelatie;
				return formulier;
			}
		}

		/// <summary>
		/// Clearing the field makes the next Formulier get build a new form instead of returning
		/// the disposed one.
		/// </summary>
		private void formulier_Disposed(object sender, EventArgs e)
		{
			formulier = null;
		}

		public override void Export(UpdateStatus updateProgressStatus, UpdateStatus updateItemProgressStatus)
		{
			if (formulier == null || formulier.Klantrelatie == null)
				return;
			// Adopts the relation chosen on the form.
			Klantrelatie = formulier.Klantrelatie;
			// The cost centres are the relations whose parent is this one; "defined" ones have a code.
			foreach (Klantrelatie kostenplaats in DataUtilities.Klantrelatielijst.Where(x => !x.Verwijderd && x.Moederbedrijf_ID == Klantrelatie.Handelsnaam
				&& (!formulier.AlleenGedefinieerdeKostenplaatsen || !string.IsNullOrEmpty(x.Kostenplaatscode))).ToList())
			{
				// Each cost centre gets its own report named after its Handelsnaam, using the
				// parent relation's rights; no consolidation is passed.
				Rapportage.Genereren(NaamKlasse, kostenplaats, null, kostenplaats.Handelsnaam, Klantrelatie.Gebruikersrechten,
					formulier.GekozenExcelTemplate, formulier.Standaard, formulier.Afbeelding, DirectoryMgr.VolledigPadDirectoryMetKostenplaatsRapportageTemplates(), DirectoryMgr.VolledigPadDirectoryMetKostenplaatsRapportageVoorbeelden(), formulier.AanmakenPDFDocument,
					formulier.getPeriodes(), formulier.getJaarPeriodes(), formulier.getBudgetPeriodes, formulier.BudgetScenario, formulier.VullenRapportages,
					updateProgressStatus, updateItemProgressStatus);
			}
		}
	}
}
