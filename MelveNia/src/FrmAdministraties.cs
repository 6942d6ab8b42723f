/*
 * Shows a list of client relations in a grid with a checkbox column for marking rows to remove,
 * and compares the number of kept rows against an allowed limit. The caller must set
 * Administraties, AantalBeschikbaar and AantalGebruikt before calling InitialiseerScherm, because
 * the grid rows and the counts come from them. Each checkbox click commits the edit and recounts,
 * and the continue button is hidden while the total is over the limit. Continuing flags the ticked
 * relations as Verwijderd in DataUtilities.Klantrelatielijst, saves the list and closes with OK;
 * buying closes with No.
 */
using BelvaRix;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ValbeVel;
using MelveVik;
using SchermHelper = MelveVik.PCSchermLayout;

namespace MelveNia
{
	public partial class FrmAdministraties : Form
	{
		#region Properties

		private int aantalbeschikbaar;
		/// <summary>
		/// Count used outside this grid; the label shows it plus the grid rows that are not ticked.
		/// </summary>
		private int aantalgebruikt;
		private KlantrelatieLijst klantrelatielijst;
		private List<Klantrelatie> administraties;

		public string NaamFormulier
		{
			get
			{
				return GetType().Name;
			}
		}

		public int AantalBeschikbaar
		{
			set
			{
				aantalbeschikbaar = value;
			}
		}

		public int AantalGebruikt
		{
			get
			{
				return aantalgebruikt;
			}
			set
			{
				aantalgebruikt = value;
			}
		}

		public KlantrelatieLijst Klantrelatielijst
		{
			get
			{
				return klantrelatielijst;
			}
			set
			{
				klantrelatielijst = value;
			}
		}

		public List<Klantrelatie> Administraties
		{
			get
			{
				return administraties;
			}
			set
			{
				administraties = value;
			}
		}

		#endregion

		#region Form

		/// <summary>
		/// Always returns an empty map, so ZetTeksten gets no label-to-control pairs from this
		/// form.
		/// </summary>
		private Dictionary<Label, Control> KoppelLabelsAanControls()
		{
			Dictionary<Label, Control> labelControls = new Dictionary<Label, Control>();
			return labelControls;
		}

		/// <summary>
		/// Counts the kept rows and adds AantalGebruikt. Example: 5 available, 3 used and 4 rows
		/// with one ticked gives 3 + 3 = 6 &gt; 5, so continue is hidden; ticking a second row
		/// gives 5 and shows it again.
		/// </summary>
		private void BijwerkenAantalGebruikt()
		{
			grdAdministraties.Update();
			int aantal = 0;
			foreach (DataGridViewRow row in grdAdministraties.Rows)
			{
				// A null value covers rows whose unbound checkbox has never been set, so they
				// count as kept.
				if (row.Cells["Verwijderen"].Value == null || row.Cells["Verwijderen"].Value.ToString() == bool.FalseString)
				{
					aantal++;
				}
			}
			lblAantalBeschikbaar.Text = aantalbeschikbaar.ToString();
			lblAantalGebruikt.Text = (AantalGebruikt + aantal).ToString();
			pctbDoorgaan.Visible = AantalGebruikt + aantal <= aantalbeschikbaar;
		}

		#region Public functions

		public void InitialiseerScherm()
		{
			if (ConfigMgr.CynetoVersie)
			{
				// The name is changed before ZetTeksten runs, so that call sees the
				// edition-specific name.
				txtUitleg.Name = "txtUitleg_Cyneto";
			}
			else if (ConfigMgr.MelsalixVersie)
			{
				txtUitleg.Name = "txtUitleg_Melsalix";
			}

			SchermHelper.ZetTeksten(this, validationProvider, KoppelLabelsAanControls());

			txtUitleg.BackColor = BackColor;
			txtUitleg.ForeColor = ForeColor;

			// De grid:
			DataTable administraties = new DataTable();
			administraties.Columns.Add("Id");
			administraties.Columns.Add("Handelsnaam");
			administraties.Columns.Add("Woonplaats");
			// Throws if Administraties was not set before this call.
			foreach (Klantrelatie cAdmin in this.administraties)
			{
				administraties.Rows.Add(new object[] { cAdmin.Id, cAdmin.Handelsnaam_Rapportage, cAdmin.Woonplaats });
			}

			grdAdministraties.DataSource = administraties;
			grdAdministraties.Columns[0].Visible = false; // Id
			// Added after binding, so this column is unbound and its values live only in the grid.
			var verwijderen = new DataGridViewCheckBoxColumn { Name = "Verwijderen" };
			grdAdministraties.Columns.Add(verwijderen);
			// Runs once here so the labels and button are correct before any tick.
			BijwerkenAantalGebruikt();
			grdAdministraties.Columns["Handelsnaam"].ReadOnly = true;
			grdAdministraties.Columns["Handelsnaam"].HeaderText = Taalmodule.GetInstance().ControlTekst(this.Name, "grdHandelsnaam", "");
			grdAdministraties.Columns["Woonplaats"].ReadOnly = true;
			grdAdministraties.Columns["Woonplaats"].HeaderText = Taalmodule.GetInstance().ControlTekst(this.Name, "grdWoonplaats", "");
			grdAdministraties.Columns["Verwijderen"].HeaderText = Taalmodule.GetInstance().ControlTekst(this.Name, "grdVerwijderen", "");
			grdAdministraties.Select();
		}

		public bool ControleScherm()
		{
			return true;
		}

		#endregion

		public FrmAdministraties()
		{
			InitializeComponent();

			Dictionary<Label, PictureBox> _mapLabelsNaarControls = new Dictionary<Label, PictureBox>();
			_mapLabelsNaarControls.Add(lblKopen, pctbKopen);
			_mapLabelsNaarControls.Add(lblDoorgaan, pctbDoorgaan);

			SchermHelper.SchermInitialisatie(this, _mapLabelsNaarControls, _mapLabelsNaarControls.Count > 0);

			SchermHelper.ToonPlaatjeInPicturebox(GetType().Assembly, pctbKopen, Plaatjes.knop.ToString(), false, -1d);
			SchermHelper.ToonPlaatjeInPicturebox(GetType().Assembly, pctbDoorgaan, Plaatjes.knop.ToString(), false, -1d);
		}

		#endregion

		#region Events

		#region Buttons

		private void pctbKopen_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.No;
			Close();
		}

		private void pctbDoorgaan_Click(object sender, EventArgs e)
		{
			klantrelatielijst = DataUtilities.Klantrelatielijst;

			aantalgebruikt = 0;
			foreach (DataGridViewRow row in grdAdministraties.Rows)
			{
				// Rows are matched to the freshly loaded list by Id string; rows with no match are
				// skipped.
				string id = row.Cells["Id"].Value.ToString();
				var k = klantrelatielijst.Where(x => x.Id == id).FirstOrDefault();
				if (k != null)
				{
					if (row.Cells["Verwijderen"].Value != null && row.Cells["Verwijderen"].Value.ToString() == bool.TrueString)
					{
						k.Verwijderd = true;
						// For a relation with Kostenplaatsadministratie set, every relation whose
						// Moederbedrijf_ID equals its Handelsnaam is also flagged.
						if (k.Kostenplaatsadministratie)
						{
							foreach (Klantrelatie rel in klantrelatielijst)
							{
								if (rel.Moederbedrijf_ID == k.Handelsnaam)
								{
									rel.Verwijderd = true;
								}
							}
						}
					}
				}
			}

			// Saved once, after all the flags are set.
			klantrelatielijst.Opslaan();
			DialogResult = DialogResult.OK;
			Close();
		}

		private void grdAdministraties_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			// A checkbox edit is otherwise not committed until the cell loses focus, so without
			// this CellValueChanged, and the recount, would lag one click behind.
			grdAdministraties.CommitEdit(DataGridViewDataErrorContexts.Commit);
		}

		private void grdAdministraties_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			BijwerkenAantalGebruikt();
		}

		#endregion

		#endregion
	}
}
