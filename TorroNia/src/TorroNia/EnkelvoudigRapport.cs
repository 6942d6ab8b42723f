/*
 * Exports a single-company report for one client relation through a settings form it owns.
 * Formulier builds the form on first read, gives it the current relation on each read, and drops
 * it on dispose. Export reads the user's choices back and passes them, with the ordinary template
 * folders and the chosen budget scenario, to Rapportage.Genereren with no consolidation.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using BelvaRix;
using Noogen.Validation;
using ValbeVel;

namespace TorroNia
{
	/// <summary>
	/// The single-company report: the chosen template filled with one client relation's periods.
	/// </summary>
	public class EnkelvoudigRapport : ExportBase
	{
		private FrmEnkelvoudigRapport formulier;

		public EnkelvoudigRapport()
		{
		}

		public string NaamKlasse
		{
			get { return GetType().Name; }
		}

		public override ValidationProvider ValidationProvider
		{
			get { return formulier.validationProvider; }
		}

		public override IEnumerable<ConfigMgr.LicentieType> BeschikbaarBijModule
		{
			get
			{
				// Offered under four licence types, unlike the consolidated report, which is
				// offered under CONSOLIDAT only.
				yield return ConfigMgr.LicentieType.DEMO;
				yield return ConfigMgr.LicentieType.LANLERIX;
				yield return ConfigMgr.LicentieType.CYNETO;
				yield return ConfigMgr.LicentieType.MELSALIX;
			}
		}

		public override string Naam
		{
			get { return "Enkelvoudig rapport"; }
		}

		public override string Id
		{
			get { return "EnkelvoudigRapport"; }
		}

		public override bool IsRadioButton
		{
			get { return true; }
		}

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

		public override Form Formulier
		{
			get
			{
				if (formulier == null)
				{
					formulier = new FrmEnkelvoudigRapport();
					formulier.Disposed += formulier_Disposed;
				}
				formulier.Klantrelatie = Klantrelatie;
				return formulier;
			}
		}

		/// <summary>
		/// Returns the form as it is, without creating it or setting its relation, so it is null
		/// when no form exists.
		/// </summary>
		public override Form FormulierZonder
		{
			get { return formulier; }
		}

		private void formulier_Disposed(object sender, EventArgs e)
		{
			formulier = null;
		}

		public override void Export(UpdateStatus updateProgressStatus, UpdateStatus updateItemProgressStatus)
		{
			if (formulier == null || formulier.Klantrelatie == null)
				return;
			// Copies the relation chosen on the form back so the export and the report use the
			// same one.
			Klantrelatie = formulier.Klantrelatie;
			Rapportage.Genereren(NaamKlasse, Klantrelatie, null, Klantrelatie.Handelsnaam, Klantrelatie.Gebruikersrechten,
				formulier.GekozenExcelTemplate, formulier.Standaard, formulier.Afbeelding, DirectoryMgr.VolledigPadDirectoryMetRapportageTemplates(), DirectoryMgr.VolledigPadDirectoryMetRapportageVoorbeelden(), formulier.AanmakenPDFDocument,
				formulier.getPeriodes(), formulier.getJaarPeriodes(), formulier.getBudgetPeriodes, formulier.BudgetScenario, formulier.VullenRapportages,
				updateProgressStatus, updateItemProgressStatus);
		}
	}
}
