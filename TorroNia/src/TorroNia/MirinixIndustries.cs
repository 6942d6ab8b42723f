/*
 * Builds a consolidation export from stored period files, writes it as an XML table, then opens
 * the chosen Excel template in an external program. The class creates its form on first access to
 * Formulier and clears it again when the form is disposed. Export reads the consolidation,
 * year-periods and template from that form, so the form must exist first. For each period it loads
 * that period's file and the previous period's file, and adds Opening, Cumulative and Month rows
 * for each subsidiary with a nonzero amount. The rows are serialized into one file, after which
 * the executable is found and started.
 */
using Noogen.Validation;
using ValbeVel;
using BelvaRix;

using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;

namespace TorroNia
{
	public class MirinixIndustries : ExportBase
	{
		/// <summary>
		/// Holds the form created on first access to Formulier; it returns to null when the form is
		/// disposed, and while null, Export and VullenFormulier do nothing.
		/// </summary>
		FrmMirinixIndustries formulier;

		public MirinixIndustries()
		{
		}

		public override ValidationProvider ValidationProvider
		{
			get
			{
				// Reads the provider straight from the form, so Formulier must have been accessed
				// first.
				return this.formulier.validationProvider;
			}
		}

		public string NaamKlasse
		{
			get
			{
				// Uses the runtime type, so a subclass reports its own name.
				return this.GetType().Name;
			}
		}

		public override IEnumerable<ConfigMgr.LicentieType> BeschikbaarBijModule
		{
			get
			{
				yield return ConfigMgr.LicentieType.ModuleConsolidatieAGP;
			}
		}

		public override string Naam
		{
			get { return "Mirinix Industries (*.xlsx)"; }
		}

		public override string Id
		{
			get { return "Mirinix_Industries"; }
		}

		public override bool IsRadioButton
		{
			get
			{
				return false;
			}
		}

		public override Form Formulier
		{
			get
			{
				if (this.formulier == null)
				{
					this.formulier = new FrmMirinixIndustries();
					this.formulier.Disposed += new System.EventHandler(this.formulier_Disposed);
				}

				// The consolidation is copied on every access, so a reused form always gets the
				// current one.
				this.formulier.Consolidatie = this.Consolidatie;

				return this.formulier;
			}
		}

		private void formulier_Disposed(object sender, EventArgs e)
		{
			this.formulier = null;
		}

		/// <summary>
		/// Hiermee formulier.VullenFormulier oproepen.
		/// </summary>
		public override void VullenFormulier()
		{
			if (this.formulier != null)
				this.formulier.VullenFormulier();
		}

		public override void Export(UpdateStatus updateProgressStatus, UpdateStatus updateItemProgressStatus)
		{
			if (updateProgressStatus != null)
				updateProgressStatus(this, new ProgressArgs(0d, "Voortgang"));

			int volgorde = 0;

			string bestandsnaam = "";
			// Without a form or consolidation, no file is written and no program is started.
			if (this.formulier != null && this.formulier.Consolidatie != null)
			{
				List<ExportConsolidatie> exportConsolidatieLijst = new List<ExportConsolidatie>();
				var jaarPeriodes = formulier.getJaarPeriodes();

				double voltooid = 0;
				// Progress is counter over count; with 4 periods it reports 0.25, 0.5, 0.75 and 1
				// as each period starts. With an empty list the loop never divides.
				double totaalJP = jaarPeriodes.Count();

				foreach (var jaarPeriode in jaarPeriodes)
				{
					voltooid++;
					if (updateProgressStatus != null)
						updateProgressStatus(this, new ProgressArgs(voltooid / totaalJP, "Voortgang"));

					// Each entry holds year and month separated by an underscore; int.Parse throws
					// FormatException on non-numeric parts.
					var jaarPeriodeVerdeelt = jaarPeriode.Split('_');
					int jaar = int.Parse(jaarPeriodeVerdeelt[0]);
					int maand = int.Parse(jaarPeriodeVerdeelt[1]);

					bestandsnaam = DirectoryMgr.VolledigPadVanConsolidatieBestand(formulier.Consolidatie.ConsolidatieNaam, maand, jaar, false);

					// A period without a consolidation file adds no rows.
					if (DataUtilities.BestaatConsolidatiebestand(formulier.Consolidatie, bestandsnaam))
					{
						var consolidatieBestand = new ConsolidatieBestand(bestandsnaam);
						consolidatieBestand.Inlezen();

						int beginstandjaar = jaar;
						// The previous period wraps at month 1: with AantalPeriodes 12, month 1
						// maps to month 12 of the year before, while month 5 maps to month 4 of
						// the same year.
						int beginstandmaand = maand - 1;
						if (beginstandmaand == 0)
						{
							beginstandjaar--;
							beginstandmaand = formulier.Consolidatie.AantalPeriodes;
						}

						bestandsnaam = DirectoryMgr.VolledigPadVanConsolidatieBestand(formulier.Consolidatie.ConsolidatieNaam, beginstandmaand, beginstandjaar, false);

						// Beginstand bepalen (vorige periode)
						ConsolidatieBestand consolidatieBestandOpening = null;
						if (DataUtilities.BestaatConsolidatiebestand(formulier.Consolidatie, bestandsnaam))
						{
							consolidatieBestandOpening = new ConsolidatieBestand(bestandsnaam);
							consolidatieBestandOpening.Inlezen();
						}

						// Laatste beginstand
						if (consolidatieBestandOpening != null && maand == 1)
						{
							// Only in month 1, the previous file's containers whose Id starts with
							// "0" become Opening rows dated to that previous period.
							volgorde = 0;
							foreach (var ecOpening in consolidatieBestandOpening.EliminatieContainersAlsPlatteLijst.Where(x=>x.Value.Id.StartsWith("0")))
							{
								volgorde++;
								foreach (var dochter in formulier.Consolidatie.Dochters)
								{
									var dochterBedrag = 0m;

									if (ecOpening.Value.DochterBedrag.ContainsKey(dochter.Key.Handelsnaam))
										dochterBedrag = ecOpening.Value.DochterBedrag[dochter.Key.Handelsnaam];

									// A subsidiary missing from DochterBedrag counts as zero, and
									// zero amounts make no row.
									if (dochterBedrag != 0)
										exportConsolidatieLijst.Add(new ExportConsolidatie()
										{
											Volgorde = volgorde,
											Account = ecOpening.Value.WeergaveNaam,
											Bedrijf = dochter.Key.Handelsnaam_Rapportage,
											Attribute = consolidatieBestandOpening.Jaar.ToString() + "-" + consolidatieBestandOpening.Maand.ToString("00") + "-01",
											Type = "Opening",
											Value = dochterBedrag.ToString("0.00", new System.Globalization.CultureInfo("nl-NL"))
										});
								}
							}

						}

						// Numbering restarts per file, so Volgorde is the container's position in
						// the flat list, shared by all its subsidiary rows.
						volgorde = 0;
						foreach (var ec in consolidatieBestand.EliminatieContainersAlsPlatteLijst)
						{
							volgorde++;
							EliminatieContainer ecOpening = null;
							if (consolidatieBestandOpening != null)
							{
								// Outside month 1 every container is compared with the previous
								// period; in month 1 only Id "0" containers are, and the previous
								// file must contain the same key.
								if (consolidatieBestand.Maand != 1 || ec.Value.Id.StartsWith("0"))
									ecOpening = consolidatieBestandOpening.EliminatieContainersAlsPlatteLijst[ec.Key];
							}

							foreach (var dochter in formulier.Consolidatie.Dochters)
							{
								var dochterBedrag = 0m;

								if (ec.Value.DochterBedrag.ContainsKey(dochter.Key.Handelsnaam))
									dochterBedrag = ec.Value.DochterBedrag[dochter.Key.Handelsnaam];

								if (dochterBedrag != 0)
									exportConsolidatieLijst.Add(new ExportConsolidatie()
									{
										Volgorde = volgorde,
										Account = ec.Value.WeergaveNaam,
										Bedrijf = dochter.Key.Handelsnaam_Rapportage,
										Attribute = consolidatieBestand.Jaar.ToString() + "-" + consolidatieBestand.Maand.ToString("00") + "-01",
										Type = "Cumulative",
										Value = dochterBedrag.ToString("0.00", new System.Globalization.CultureInfo("nl-NL"))
									});

								if (ecOpening != null)
								{
									var dochterBedragOpening = 0m;
									if (ecOpening.DochterBedrag.ContainsKey(dochter.Key.Handelsnaam))
										dochterBedragOpening = ecOpening.DochterBedrag[dochter.Key.Handelsnaam];

									// Month is the change from the previous period: cumulative
									// 150.00 against opening 100.00 gives a Month row of 50.00.
									var verschil = dochterBedrag - dochterBedragOpening;

									if (verschil != 0)
										exportConsolidatieLijst.Add(new ExportConsolidatie()
										{
											Volgorde = volgorde,
											Account = ec.Value.WeergaveNaam,
											Bedrijf = dochter.Key.Handelsnaam_Rapportage,
											Attribute = consolidatieBestand.Jaar.ToString() + "-" + consolidatieBestand.Maand.ToString("00") + "-01",
											Type = "Month",
											Value = verschil.ToString("0.00", new System.Globalization.CultureInfo("nl-NL"))
										});
								}

								// Containers with Id "1" have no opening in month 1, so their
								// Month row equals the cumulative amount and is not also produced
								// by the branch above.
								if (consolidatieBestand.Maand == 1 && ec.Value.Id.StartsWith("1") && dochterBedrag != 0)
								{

									exportConsolidatieLijst.Add(new ExportConsolidatie()
									{
										Volgorde = volgorde,
										Account = ec.Value.WeergaveNaam,
										Bedrijf = dochter.Key.Handelsnaam_Rapportage,
										Attribute = consolidatieBestand.Jaar.ToString() + "-" + consolidatieBestand.Maand.ToString("00") + "-01",
										Type = "Month",
										Value = dochterBedrag.ToString("0.00", new System.Globalization.CultureInfo("nl-NL"))
									});
								}
							}
						}
					}
				}

				//Wegschrijven weergavetabel
				XmlWriterSettings xmlSettings = new XmlWriterSettings();
				// Values are formatted with the nl-NL culture, so 1234.5 is written as "1234,50"
				// with a decimal comma.
				xmlSettings.NewLineOnAttributes = true;  //each attribute is on different line
				xmlSettings.Indent = true;
				// The XML is written as UTF-16.
				xmlSettings.Encoding = Encoding.Unicode;

				bestandsnaam = DirectoryMgr.VolledigPadAdministratietabelConsolidatie("ExportConsolidatie", formulier.Consolidatie);
				XmlSerializer xs = new XmlSerializer(typeof(List<ExportConsolidatie>));
				// XmlWriter.Create replaces an existing file; disposing the writer flushes the
				// serialized list.
				using (XmlWriter xmlTextWriter = XmlWriter.Create(bestandsnaam, xmlSettings))
					xs.Serialize(xmlTextWriter, exportConsolidatieLijst);

				// Graphical reports: opening report with the executable from setting "FysiekPadExcelExecutable" in App.config, or else the associated executable
				string fullGraphReportPath = ConfigurationManager.AppSettings["FysiekPadExcelExecutable"] ?? "";
				// When the setting is empty or absent, the program associated with the template
				// file is used.
				if (String.IsNullOrEmpty(fullGraphReportPath))
					fullGraphReportPath = Machine.GetInstance().BepaalGeassocieerdeExecutable(this.formulier.GekozenExcelTemplate);
				if (String.IsNullOrEmpty(fullGraphReportPath))
					throw new ExportException("FrmOpenenRapportage", "Genereren_ExcelNietGevonden");

				// Quoting keeps a template path with spaces as one argument.
				string argumentGraphReport = "\"" + this.formulier.GekozenExcelTemplate + "\"";
				ProcessStartInfo startInfoControlling = new ProcessStartInfo(fullGraphReportPath, argumentGraphReport);
				try
				{
					Process.Start(startInfoControlling);
				}
				catch (Exception ex)
				{
					// Any start failure is rethrown as an ExportException carrying the original
					// exception.
					throw new ExportException("FrmOpenenRapportage", "OpenenRapport", ex);
				}
			}
		}

		/// <summary>
		/// One serialized row; Attribute is the first day of the period in year-month-day form, and
		/// Value is text that is already formatted.
		/// </summary>
		public class ExportConsolidatie
		{
			public int Volgorde { get; set; }
			public string Account { get; set; }
			public string Bedrijf { get; set; }
			public string Attribute { get; set; }
			public string Type { get; set; }
			public string Value { get; set; }
		}
	}
}
