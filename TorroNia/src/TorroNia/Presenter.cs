/*
 * Exports a customer's source files for a range of years as XML copies into a "lanlerix" subfolder
 * of an export location chosen on a form, and can then start an external presenter program. The
 * Formulier property creates the form lazily and clears the cached reference when the form is
 * disposed, so VullenFormulier and Export do nothing until Formulier has been read. Export checks
 * the location and the year range, empties the subfolder, then reads, adjusts and saves each
 * year's source files there. Deletion fills the first 30% of overall progress and copying fills
 * the remaining 70%.
 */
using Val = Noogen.Validation;
using ValbeVel;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using BelvaRix;

namespace TorroNia
{
	/// <summary>
	/// Voor het exporteren naar de Presenter toepassing
	/// </summary>
	public class Presenter : ExportBase
	{
		/// <summary>
		/// Cached form; null until Formulier is first read, and null again after the form is
		/// disposed.
		/// </summary>
		private FrmPresenter formulier = null;

		public Presenter() : base()
		{ }
		/// <summary>
		/// Delegates to the form, so it needs Formulier to have been read first.
		/// </summary>
		public override Noogen.Validation.ValidationProvider ValidationProvider { get { return this.formulier.ValidationProvider; } }

		public string NaamKlasse
		{
			// Uses the runtime type name, so a subclass gets its own name; this is the section key
			// for the Taalmodule messages below.
			get { return GetType().Name; }
		}

		public override IEnumerable<BelvaRix.ConfigMgr.LicentieType> BeschikbaarBijModule
		{
			get { yield return BelvaRix.ConfigMgr.LicentieType.Presenter; }
		}

		public override string Naam
		{
			get { return "Presenter"; }
		}

		public override string Id
		{
			get { return "Presenter"; }
		}

		public override bool IsRadioButton
		{
			get { return false; }
		}

		public override Form Formulier
		{
			get
			{
				if (this.formulier == null)
				{
					this.formulier = new FrmPresenter();
					// Clearing the field on dispose makes the next Formulier read build a fresh
					// form instead of returning a disposed one.
					this.formulier.Disposed += new EventHandler(this.formulier_Disposed);
				}
				// Copied on every read, including reuse of an existing form, so the form always
				// shows the current customer.
				this.formulier.Klantrelatie = this.Klantrelatie;
				return this.formulier;
			}
		}

		private void formulier_Disposed(object sender, EventArgs e)
		{
			this.formulier = null;
		}

		public override void VullenFormulier()
		{
			if (this.formulier != null)
			{
				this.formulier.VullenFormulier();
			}
		}

		/// <summary>
		/// maak .xml bestanden aan
		/// </summary>
		public override void Export(ExportBase.UpdateStatus updateProgressStatus, ExportBase.UpdateStatus updateItemProgressStatus)
		{
			if (this.formulier != null)
			{
				// The form's customer replaces this object's customer for the rest of the export.
				this.Klantrelatie = this.formulier.Klantrelatie;

				string exportLocatie = this.formulier.Exportlocatie;
				if (string.IsNullOrEmpty(exportLocatie)) { throw new ExportException(this.Id, "GeenDataDir"); }
				string lanlerixMap = Path.Combine(exportLocatie, "lanlerix");
				// The lanlerix subfolder must already exist, since it is never created here.
				if (!Directory.Exists(lanlerixMap)) { throw new ExportException(this.Id, "PathNotFound"); }

				int jaarBegin, jaarEind;
				if (!this.formulier.getJaarSelectie(out jaarBegin, out jaarEind))
				{
					throw new ExportException(this.Id, "BeginEindJaarLeeg");
				}
				// Equal years are allowed and export a single year.
				if (jaarEind < jaarBegin)
				{
					throw new ExportException(this.Id, "EindVoorBegin");
				}
				// The message key is built from Id, which gives "Genereren_Presenter".
				string melding = ValbeVel.Taalmodule.GetInstance().Melding(this.NaamKlasse, String.Format("Genereren_{0}", this.Id));
				if (updateProgressStatus != null) { updateProgressStatus(this, new ProgressArgs(0.00, melding)); };
				if (updateItemProgressStatus != null) { updateItemProgressStatus(this, new ProgressArgs(0.00, "")); }
				// Null callbacks are replaced by empty delegates only after the initial reports,
				// so later progress calls need no null checks.
				if (updateProgressStatus == null) { updateProgressStatus = delegate { }; }
				if (updateItemProgressStatus == null) { updateItemProgressStatus = delegate { }; }

				#region Lege torronia directory
				DirectoryInfo di = new DirectoryInfo(lanlerixMap);
				FileInfo[] files = di.GetFiles();
				string verwijderBestanden = ValbeVel.Taalmodule.GetInstance().Melding(this.NaamKlasse, "VerwijderBestanden");
				// With zero files this still reports item 1 of 0, and the loop below does not run.
				updateItemProgressStatus(this, new ProgressArgs(0.00, String.Format(verwijderBestanden, 1, files.Length)));
				for (int i = 0; i < files.Length; i++)
				{
					try
					{
						// A failed deletion stops the export, and files deleted before it stay
						// deleted.
						files[i].Delete();
						// With 4 files, after the second deletion the item progress is 0.5 and the
						// overall progress is 0.15.
						double voltooid = (i + 1) / (double)files.Length;
						updateItemProgressStatus(this, new ProgressArgs(voltooid, String.Format(verwijderBestanden, i + 1, files.Length)));
						updateProgressStatus(this, new ProgressArgs(voltooid * 0.30, melding));
					}
					catch (Exception exc)
					{ throw new ExportException(this.Id, "CanNotEmptyDir", exc); }
				}
				#endregion
				ValbeVel.BronbestandPadLijst bronbestandPadLijst = new ValbeVel.BronbestandPadLijst(this.Klantrelatie.Handelsnaam);
				bronbestandPadLijst.Inlezen();
				var kl = DataUtilities.Klantrelatielijst;
				string plaatsBestanden = ValbeVel.Taalmodule.GetInstance().Melding(this.NaamKlasse, "PlaatsBestanden");

				#region Fetch en kopieer bestanden
				// The estimate counts one file per period, so 2019 to 2020 with 12 periods gives a
				// total of 24.
				int totaal = (jaarEind - jaarBegin + 1) * this.Klantrelatie.AantalPeriodes.Key;
				int klaar = 0;
				for (int jaar = jaarBegin; jaar <= jaarEind; jaar++)
				{
					// Resets the count at the start of each year, so a short year does not shift
					// later years; 2020 in that example starts at 12, which is 0.5, or 0.65
					// overall.
					klaar = (jaar - jaarBegin) * this.Klantrelatie.AantalPeriodes.Key;
					double voltooid = (double)klaar / totaal;
					updateItemProgressStatus(this, new ProgressArgs(voltooid, plaatsBestanden));
					updateProgressStatus(this, new ProgressArgs(voltooid * 0.7 + 0.3, melding));

					if (bronbestandPadLijst.BestandenBijBoekjaar.ContainsKey(jaar))
					{
						foreach (string pad in bronbestandPadLijst.BestandenBijBoekjaar[jaar])
						{
							Bronbestand bronbestand = null;
							// Without a parent company, each path is a full source file. Otherwise
							// the path is a cost-centre file, and the data comes from the parent's
							// source file for the same month and year.
							if (string.IsNullOrEmpty(Klantrelatie.Moederbedrijf_ID))
							{
								bronbestand = new ValbeVel.Bronbestand(pad);
								bronbestand.Inlezen();
							}
							else // haal kostenplaatsen van deze periode uit index
							{
								ValbeVel.KostenplaatsBestand kpBestand = new KostenplaatsBestand(pad);
								kpBestand.Inlezen();

								bronbestand = new ValbeVel.Bronbestand(ValbeVel.DirectoryMgr.VolledigPadVanBronbestand(this.Klantrelatie.Moederbedrijf_ID, kpBestand.Maand, kpBestand.Jaar));
								bronbestand.Inlezen();

								// Each rubric takes its debit and credit from the cost-centre
								// record with the same key, or zero when none matches.
								foreach (var containerComb in bronbestand.LijstVanImportRecIdEnDataContainerComb)
								{
									LDictionary<string, ValbeVel.ImportRecord> rubricering = containerComb.Value.Rubricering;

									rubricering.ForEach(r =>
									{
										if (kpBestand.KostenplaatsRecords.ContainsKey(r.Key))
										{
											r.Value.Debet = kpBestand.KostenplaatsRecords[r.Key].Debet;
											r.Value.Credit = kpBestand.KostenplaatsRecords[r.Key].Credit;
										}
										else
										{
											r.Value.Debet = 0.0m;
											r.Value.Credit = 0.0m;
										}
									});
								}
							}
							// Containers that are not fit for budget use are rebuilt from the
							// template before CleanUp.
							if (!bronbestand.ContainersBruikbaarVoorBudget)
							{
								bronbestand.UpdateContainersFromTemplate();
							}
							bronbestand.CleanUp();

							Dictionary<string, ValbeVel.DataContainer> platteContainers = bronbestand.DataContainersAlsPlatteLijst;
							foreach (ValbeVel.DataContainer container in platteContainers.Values)
							{
								// The current display name is fixed as the manually assigned name.
								container.HandmatigToegewezenNaam = container.WeergaveNaam;
							}

							// het is bij lanlerix niet de bedoeling dat er rapportages mogen zijn....
							// de rapportages worden uit lanlerix 'weg-geintegreerd'
							bronbestand.Klantrelatie.Handelsnaam_Rapportage = this.Klantrelatie.Handelsnaam_Rapportage;

							// Only the file name is kept, so the copy lands in the lanlerix folder
							// and the source is left as it was. Sources with the same name
							// overwrite each other there.
							bronbestand.VolledigPad = Path.Combine(lanlerixMap, Path.GetFileName(bronbestand.VolledigPad));
							bronbestand.Opslaan_XML();

							// Counts saved files, so a year with more files than periods pushes
							// progress past that year's share.
							klaar++;
							voltooid = (double)klaar / totaal;
							updateItemProgressStatus(this, new ProgressArgs(voltooid, plaatsBestanden));
							updateProgressStatus(this, new ProgressArgs(voltooid * 0.7 + 0.3, melding));
						}
					}
				}
				#endregion

				if (this.formulier.StartPresenter && di.GetFiles("*.xml").Length > 0)
				{
					// If the registry key is absent, the path is empty and the check looks for
					// "presenter.exe" relative to the current directory.
					Microsoft.Win32.RegistryKey lanlerixKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"Software\Lanlerix\presenter");
					string pad = lanlerixKey == null ? string.Empty : lanlerixKey.GetValue("installdir", string.Empty).ToString();
					string startExe = Path.Combine(pad, "presenter.exe");
					if (File.Exists(startExe))
					{
						// The working directory is the export location, not its lanlerix subfolder.
						Process.Start(new ProcessStartInfo(startExe) { WorkingDirectory = exportLocatie });
					}
				}
				else if (di.GetFiles("*.xml").Length == 0)
				{
					// This is reached only when no XML file exists. If StartPresenter is set,
					// files exist but the program is not found, Export returns without error.
					throw new ExportException(this.Id, "GeenBestanden");
				}
			}
		}
	}
}
