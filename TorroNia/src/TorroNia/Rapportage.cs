/*
 * Produces one filled report from a template. It works out the target path, copies or converts the
 * template there, and has FinancieleAnalyse fill it. A standard report then replaces the one in
 * the templates folder and is announced through vullenRapportages. Finally the result is either
 * turned into a PDF or opened in the spreadsheet program. A failed fill stops the run silently;
 * failed conversions or a failed start throw ExportException.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using BelvaRix;
using ObriZa.ExcelHelpers;
using ValbeVel;

namespace TorroNia
{
	/// <summary>
	/// The steps the report exporters share: copy the chosen template to the report (or, as a
	/// standard report, to the templates folder), fill its source sheets as the financial analysis
	/// does, then make a PDF of it or open it in Excel.
	/// </summary>
	internal static class Rapportage
	{
		internal static void Genereren(string naamKlasse, Klantrelatie klantrelatie, Consolidatie consolidatie, string naam, string gebruikersrechten,
			string template, bool standaard, string afbeelding, string templatesMap, string voorbeeldenMap, bool aanmakenPDFDocument,
			List<string> periodes, List<string> jaarperiodes, Func<List<string>> budgetperiodes, ScenarioItem budgetScenario, Action<string> vullenRapportages,
			ExportBase.UpdateStatus updateProgressStatus, ExportBase.UpdateStatus updateItemProgressStatus)
		{
			// An old ".xls" template is converted, so "Jaar.xls" becomes "Jaar.xlsm"; "Jaar.xlsx"
			// keeps its own extension.
			bool oudeTemplate = Path.GetExtension(template).Equals(".xls", StringComparison.OrdinalIgnoreCase);
			string extensie = oudeTemplate ? ".xlsm" : Path.GetExtension(template);
			string volledigPadRapportage = DirectoryMgr.MaakBestandsnaamExcelRapportage(naam, Path.GetFileNameWithoutExtension(template) + extensie);
			string standaardNaamRapport = ExportBase.BepaalStandaardRapportnaam(template);
			string volledigAfbeeldingsPad = "";
			// The standard route is taken only when it was requested and the user's rights allow
			// changing reports.
			standaard = standaard && ConfigMgr.MagRapportAangepastWorden(gebruikersrechten);
			if (standaard)
			{
				// A standard report overwrites the template file under the standard name. Its
				// image goes to the examples folder with the image file's own extension.
				volledigPadRapportage = Path.Combine(templatesMap, standaardNaamRapport + extensie);
				if (!string.IsNullOrEmpty(afbeelding))
					volledigAfbeeldingsPad = Path.Combine(voorbeeldenMap, standaardNaamRapport + Path.GetExtension(afbeelding));
			}
			Directory.CreateDirectory(Path.GetDirectoryName(volledigPadRapportage));

			if (oudeTemplate)
			{
				if (!ExcelHelper.ConvertXlsToXlsm(template, volledigPadRapportage))
					throw new ExportException(naamKlasse, "Converteren_oude_rapporttemplate");
			}
			else if (template != volledigPadRapportage)
			{
				File.Copy(template, volledigPadRapportage, true);
			}

			// A failed fill returns before any image copy, PDF or opening.
			if (!new FinancieleAnalyse().VullenRapport(klantrelatie, consolidatie, volledigPadRapportage, periodes, jaarperiodes, budgetperiodes, budgetScenario, updateProgressStatus, updateItemProgressStatus))
				return;

			if (standaard)
			{
				// The image is copied only after a successful fill.
				if (!string.IsNullOrEmpty(volledigAfbeeldingsPad) && File.Exists(afbeelding))
					File.Copy(afbeelding, volledigAfbeeldingsPad, true);
				vullenRapportages(standaardNaamRapport);
			}

			// Without Excel the PDF is made by LibreOffice; the setting names it only when it was made.
			if (aanmakenPDFDocument || ConfigMgr.AlleenAanmakenPDFDocumenten(gebruikersrechten))
			{
				// The PDF sits beside the report with the same name; returning here keeps the
				// spreadsheet from also being opened.
				string volledigPadPDF = Path.ChangeExtension(volledigPadRapportage, ".pdf");
				if (!ExcelHelper.ConvertToPdf(volledigPadRapportage, volledigPadPDF))
					throw new ExportException(naamKlasse, "Genereren_PDFMislukt");
				ConfigMgr.LaatstAangemaaktPDFDocument = volledigPadPDF;
				return;
			}

			// A configured executable wins; otherwise the program associated with the file type is
			// used.
			string excelProgram = ConfigurationManager.AppSettings["FysiekPadExcelExecutable"] ?? "";
			if (string.IsNullOrEmpty(excelProgram))
				excelProgram = Machine.GetInstance().BepaalGeassocieerdeExecutable(volledigPadRapportage);
			if (string.IsNullOrEmpty(excelProgram))
				throw new ExportException(naamKlasse, "Genereren_ExcelNietGevonden");
			try
			{
				// The path is quoted so a path with spaces arrives as one argument.
				Process.Start(new ProcessStartInfo(excelProgram, "\"" + volledigPadRapportage + "\""));
			}
			catch (Exception ex)
			{
				throw new ExportException("FrmOpenenRapportage", "OpenenRapport", ex);
			}
		}
	}
}
