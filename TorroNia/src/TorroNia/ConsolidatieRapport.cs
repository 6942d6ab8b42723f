/*
 * Exports a consolidated report through a settings form it owns. Formulier builds the form on
 * first read, hands it the current consolidation on each read, and drops it when the form is
 * disposed. Export reads the user's template, periods and options back from that form and passes
 * them, with the consolidation template folders, to Rapportage.Genereren. ValidationProvider and
 * ExportCode also read the form, so Formulier must have been read first.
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
	/// The consolidated report: the chosen template filled with a consolidation's files, with its
	/// eliminations.
	/// </summary>
	public class ConsolidatieRapport : ExportBase
	{
		private FrmConsolidatieRapport formulier;

		public ConsolidatieRapport()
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
				yield return ConfigMgr.LicentieType.CONSOLIDAT;
			}
		}

		public override string Naam
		{
			get { return "Geconsolideerd rapport"; }
		}

		public override string Id
		{
			get { return "GeconsolideerdRapport"; }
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
				// A template such as Jaarrapport.xlsx adds "_Jaarrapport" to the base code.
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
					formulier = new FrmConsolidatieRapport();
					// Clearing the field on dispose makes the next read build a new form rather
					// than return a disposed one.
					formulier.Disposed += formulier_Disposed;
				}
				formulier.Consolidatie = Consolidatie;
				return formulier;
			}
		}

		private void formulier_Disposed(object sender, EventArgs e)
		{
			formulier = null;
		}

		/// <summary>
		/// Does nothing when no form is open or the form holds no consolidation. When no relation
		/// matches the trade name, Dochters must be non-empty, since First() throws on an empty
		/// sequence.
		/// </summary>
		public override void Export(UpdateStatus updateProgressStatus, UpdateStatus updateItemProgressStatus)
		{
			if (formulier == null || formulier.Consolidatie == null)
				return;
			Consolidatie = formulier.Consolidatie;
			// The header cells after the name come from the consolidation's own relation (Klantrelatie_Id holds its
			// trade name), else from its first subsidiary.
			Klantrelatie = DataUtilities.Klantrelatielijst.FirstOrDefault(x => x.Handelsnaam == Consolidatie.Klantrelatie_Id) ?? Consolidatie.Dochters.First().Key;
			Rapportage.Genereren(NaamKlasse, Klantrelatie, Consolidatie, Consolidatie.ConsolidatieNaam, Consolidatie.Gebruikersrechten,
				formulier.GekozenExcelTemplate, formulier.Standaard, formulier.Afbeelding, DirectoryMgr.VolledigPadDirectoryMetConsolidatieRapportageTemplates(), DirectoryMgr.VolledigPadDirectoryMetConsolidatieRapportageVoorbeelden(), formulier.AanmakenPDFDocument,
				formulier.getPeriodes(), formulier.getJaarPeriodes(), formulier.getBudgetPeriodes, null, formulier.VullenRapportages,
				updateProgressStatus, updateItemProgressStatus);
		}
	}
}
