/*
 * A window that collects login details, a choice between single client relations and
 * consolidations, a from/through year and period range, and a set of checked grid rows, all
 * exposed through public properties. The constructor sets texts, builds the grid's context menu
 * and checks rdbEnkelvoudig, which raises its CheckedChanged handler so the grid and the period
 * lists are filled before the form is shown. Load then puts the saved username and decrypted
 * password into the text boxes. The fill methods and the radio handlers share klanttabel and
 * maxperiode: the table must be rebuilt first and maxperiode set before InstellenPeriodes runs.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using ValbeVel;
using MelveVik;
using BelvaRix;
using System.Data;

namespace TorroNia
{
    public partial class FrmLanlerixOnline : Form
    {
        public string NaamFormulier
		{
			get
			{
				return this.GetType().Name;
			}
		}

        #region properties

        public string Gebruikersnaam
        {
            get { return txtGebruikersnaam.Text; }
            set { txtGebruikersnaam.Text = value; }
        }

        public string Wachtwoord
        {
            get { return txtWachtwoord.Text; }
            set { txtWachtwoord.Text = value; }
        }

        public bool WachtwoordOnthouden
        {
            get { return chkWachtwoordOnthouden.Checked; }
        }

        public bool Enkelvoudig
        {
            get { return rdbEnkelvoudig.Checked; }
        }

        public int VanJaar
        {
            // int.Parse throws on empty text, so callers must read the four range properties only
            // once each combo has a selection; the validation rules mark these combos as required.
            get { return int.Parse(cmbVanJaar.Text); }
            set { cmbVanJaar.Text = value.ToString(); }
        }

        public int VanPeriode
        {
            get { return int.Parse(cmbVanPeriode.Text); }
            set { cmbVanPeriode.Text = value.ToString(); }
        }

        public int TMTJaar
        {
            get { return int.Parse(cmbTMTJaar.Text); }
            set { cmbTMTJaar.Text = value.ToString(); }
        }

        public int TMTPeriode
        {
            get { return int.Parse(cmbTMTPeriode.Text); }
            set { cmbTMTPeriode.Text = value.ToString(); }
        }

        /// <summary>
        /// Backs the grid; it is replaced by a new table on every mode switch, so KlantIds always
        /// reads the current mode's rows.
        /// </summary>
        private DataTable klanttabel;
        /// <summary>
        /// Highest period number offered in the period combos; the radio handlers set it before
        /// calling InstellenPeriodes.
        /// </summary>
        private int maxperiode = 0;

        /// <summary>
        /// When set, this list overrides the grid's selection in the KlantIds getter.
        /// </summary>
        List<string> klantids;
        public List<string> KlantIds
        {
            get
            {
                // A list assigned through the setter wins, even an empty one; only null falls
                // through to reading the grid.
                if (klantids != null)
					return klantids;

                // Commits a checkbox edit still open in the grid so its value reaches the
                // DataTable before the rows are read.
                grdvwKlantrelaties.EndEdit();
				grdvwKlantrelaties.Update();

                List<string> lstKlantids = new List<string>();

                foreach (DataRow dr in klanttabel.Rows)
                {
                    // A DBNull or missing value fails the 'as' cast and counts as not selected
                    // through the ?? false.
                    if (dr["selecteer"] as Nullable<bool> ?? false)
					{
						lstKlantids.Add(dr["Id"].ToString());
					}
                }
                // Returns the hidden Id column, which holds a client relation Id in single mode
                // and the consolidation name in consolidated mode.
                return lstKlantids;
            }
            set
            {
                klantids = value;
            }
        }

        public string ConfigGebruikersnaam
        {
            get
            {
                return ConfigMgr.Get_GebruikersInstellingen("ExportLanlerixOnlineGebruikersnaam");
            }
            set
            {
                ConfigMgr.Set_GebruikersInstellingen("ExportLanlerixOnlineGebruikersnaam", value);
            }
        }

        public string ConfigWachtwoord
        {
            get 
            {
                // The passphrase is set on each get and set so that encrypting and decrypting use
                // the same key derived from the activation code.
                RijndaelEncryptor.PassPhrase = ConfigMgr.Activatiecode + "SPONLINE";
                string wachtwoord = "";

                try
				{
                    // An empty or missing stored setting skips decryption and yields an empty
                    // password.
                    if (!string.IsNullOrEmpty(ConfigMgr.Get_GebruikersInstellingen("ExportLanlerixOnlineWachtwoord")))
					{
						wachtwoord = RijndaelEncryptor.Decrypt(ConfigMgr.Get_GebruikersInstellingen("ExportLanlerixOnlineWachtwoord"));
					}
				}
				catch
				{					
				}

                return wachtwoord;
            }
            set
            {
                RijndaelEncryptor.PassPhrase = ConfigMgr.Activatiecode + "SPONLINE";
                string wachtwoord = "";

                // An empty password is stored as an empty string instead of cipher text, which the
                // getter then reads back as empty.
                if (!string.IsNullOrEmpty(value))
                {
                    wachtwoord = RijndaelEncryptor.Encrypt(value);
                }

                ConfigMgr.Set_GebruikersInstellingen("ExportLanlerixOnlineWachtwoord", wachtwoord);
            }
        }

        /// <summary>
        /// Pairs each label with the input it describes for the layout helper called in the
        /// constructor.
        /// </summary>
        private Dictionary<Label, Control> KoppelLabelsAanControls()
        {
            return new Dictionary<Label, Control>
			{
				{ lblGebruikersnaam, txtGebruikersnaam },
				{ lblWachtwoord, txtWachtwoord }
			};
        }
        #endregion

        /// <summary>
        /// Context menu on the grid whose two items set or clear the Selecteer flag of all selected
        /// rows.
        /// </summary>
        ContextMenuStrip menu;
        ToolStripMenuItem menu_selecteren;
        ToolStripMenuItem menu_deselecteren;

        #region Constructor

        public FrmLanlerixOnline()
        {
            InitializeComponent();

			// These style flags make the form paint itself double buffered to limit flicker on
			// redraw and resize.
			SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            PCSchermLayout.ZetTeksten(this, validationProvider, KoppelLabelsAanControls());

            //Contextmenu
            menu_selecteren = new ToolStripMenuItem();
            menu_selecteren.Text = Taalmodule.GetInstance().ControlTekst(NaamFormulier, "Contextmenu_Selecteren", "");
            menu_selecteren.MouseDown += new MouseEventHandler(menu_selecteren_MouseDown);

            menu_deselecteren = new ToolStripMenuItem();
            menu_deselecteren.Text = Taalmodule.GetInstance().ControlTekst(NaamFormulier, "Contextmenu_Deselecteren", "");
            menu_deselecteren.MouseDown += new MouseEventHandler(menu_deselecteren_MouseDown);

            menu = new ContextMenuStrip();
            menu.ShowImageMargin = false;
            menu.ShowCheckMargin = false;
            menu.Items.AddRange(new ToolStripItem[] { menu_selecteren, menu_deselecteren });
            grdvwKlantrelaties.ContextMenuStrip = menu;

            // The designer leaves Checked false, so this change raises
            // rdbEnkelvoudig_CheckedChanged, which fills the grid and period lists during
            // construction.
            rdbEnkelvoudig.Checked = true;
            var knoptekst = butAanmelden.Text;
            // Keeps only the text before the first parenthesis, for example "Aanmelden (x)"
            // becomes "Aanmelden"; text without '(' is left as is.
            if (knoptekst.Contains('('))
            {
                knoptekst = knoptekst.Split('(').First().Trim();
            }
            butAanmelden.Text = knoptekst;
        }
        #endregion

        public void VullenFormulier()
        {
            // In consolidated mode the grid is left unchanged.
            if(rdbEnkelvoudig.Checked)
                VullenKlantrelatiesTabel();
        }

        public void VullenKlantrelatiesTabel()
        {
            klanttabel = new DataTable();
            klanttabel.Columns.Add("Id", typeof(string));
            klanttabel.Columns.Add("Handelsnaam", typeof(string));
            klanttabel.Columns.Add("AantalPeriodes", typeof(int));
            klanttabel.Columns.Add("LaatsteUpload", typeof(string));
            klanttabel.Columns.Add("Selecteer", typeof(bool));

            // Link data is fetched once and matched per client relation; only entries with
            // Consolidatie false and an equal Id count.
            var koppelgegevens = ApiRoutines.Opvragen_API_Koppelgegevens();

            foreach (var klantrelatie in DataUtilities.KlantrelatiesGebruiker)
            {
                var koppelgegeven = koppelgegevens.FirstOrDefault(x => !x.Consolidatie && x.Id == klantrelatie.Id);

                var selecteer = false;
                string uploaded = "";

                // Without a matching link entry the row shows an empty upload date and starts
                // unchecked.
                if (koppelgegeven != null)
                {
                    uploaded = koppelgegeven.LaatsteUpload.ToString("yyyy-MM-dd");
                    selecteer = koppelgegeven.Selecteren;
                }

                // AantalPeriodes is a key/value pair here; only its Key goes into the integer
                // column.
                klanttabel.Rows.Add(klantrelatie.Id, klantrelatie.Handelsnaam_Rapportage, klantrelatie.AantalPeriodes.Key, uploaded, selecteer);
            }

            grdvwKlantrelaties.DataSource = klanttabel;
            // Id stays in the table for KlantIds but is hidden from view.
            grdvwKlantrelaties.Columns["Id"].Visible = false;

            // Headers come from the hidden title labels, so they show whatever text those labels
            // carry.
            grdvwKlantrelaties.Columns["Handelsnaam"].HeaderText = lblTitelKolom1.Text;
            // The fill weights 60, 12, 15 and 13 add up to 100, so they act as percentages of the
            // grid width.
            grdvwKlantrelaties.Columns["Handelsnaam"].FillWeight = 60;
            grdvwKlantrelaties.Columns["Handelsnaam"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            // Only the Selecteer column is left editable, so the checkbox is the sole cell a user
            // can change.
            grdvwKlantrelaties.Columns["Handelsnaam"].ReadOnly = true;

            grdvwKlantrelaties.Columns["AantalPeriodes"].HeaderText = lblTitelKolom2.Text;
            grdvwKlantrelaties.Columns["AantalPeriodes"].FillWeight = 12;
            grdvwKlantrelaties.Columns["AantalPeriodes"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            grdvwKlantrelaties.Columns["AantalPeriodes"].ReadOnly = true;

            grdvwKlantrelaties.Columns["LaatsteUpload"].HeaderText = lblTitelKolom3.Text;
            grdvwKlantrelaties.Columns["LaatsteUpload"].FillWeight = 15;
            grdvwKlantrelaties.Columns["LaatsteUpload"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            grdvwKlantrelaties.Columns["LaatsteUpload"].ReadOnly = true;
            
            grdvwKlantrelaties.Columns["Selecteer"].FillWeight = 13;
            grdvwKlantrelaties.Columns["Selecteer"].HeaderText = lblTitelKolom4.Text;
            grdvwKlantrelaties.Columns["Selecteer"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            grdvwKlantrelaties.Columns["Selecteer"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
        }

        public void VullenConsolidatiesTabel()
        {
            klanttabel = new DataTable();
            klanttabel.Columns.Add("Id", typeof(string));
            klanttabel.Columns.Add("Handelsnaam", typeof(string));
            klanttabel.Columns.Add("AantalPeriodes", typeof(int));
            klanttabel.Columns.Add("LaatsteUpload", typeof(string));
            klanttabel.Columns.Add("Selecteer", typeof(bool));

            var koppelgegevens = ApiRoutines.Opvragen_API_Koppelgegevens();

            foreach (var consolidatie in DataUtilities.ConsolidatiesGebruiker)
            {
                // Consolidations are matched on Consolidatie true and their name, which doubles as
                // Id.
                var koppelgegeven = koppelgegevens.FirstOrDefault(x => x.Consolidatie && x.Id == consolidatie.ConsolidatieNaam);

                var selecteer = false;
                string uploaded = "";

                if (koppelgegeven != null)
                {
                    uploaded = koppelgegeven.LaatsteUpload.ToString("yyyy-MM-dd");
                    selecteer = koppelgegeven.Selecteren;
                }

                // The consolidation name fills both Id and Handelsnaam; AantalPeriodes is a plain
                // number here.
                klanttabel.Rows.Add(consolidatie.ConsolidatieNaam, consolidatie.ConsolidatieNaam, consolidatie.AantalPeriodes, uploaded, selecteer);
            }

            grdvwKlantrelaties.DataSource = klanttabel;
            grdvwKlantrelaties.Columns["Id"].Visible = false;

            // Uses the fifth title label for the name column instead of the first used in single
            // mode.
            grdvwKlantrelaties.Columns["Handelsnaam"].HeaderText = lblTitelKolom5.Text;
            grdvwKlantrelaties.Columns["Handelsnaam"].FillWeight = 60;
            grdvwKlantrelaties.Columns["Handelsnaam"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            grdvwKlantrelaties.Columns["Handelsnaam"].ReadOnly = true;

            grdvwKlantrelaties.Columns["AantalPeriodes"].HeaderText = lblTitelKolom2.Text;
            grdvwKlantrelaties.Columns["AantalPeriodes"].FillWeight = 12;
            grdvwKlantrelaties.Columns["AantalPeriodes"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            grdvwKlantrelaties.Columns["AantalPeriodes"].ReadOnly = true;

            grdvwKlantrelaties.Columns["LaatsteUpload"].HeaderText = lblTitelKolom3.Text;
            grdvwKlantrelaties.Columns["LaatsteUpload"].FillWeight = 15;
            grdvwKlantrelaties.Columns["LaatsteUpload"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            grdvwKlantrelaties.Columns["LaatsteUpload"].ReadOnly = true;

            grdvwKlantrelaties.Columns["Selecteer"].FillWeight = 13;
            grdvwKlantrelaties.Columns["Selecteer"].HeaderText = lblTitelKolom4.Text;
            grdvwKlantrelaties.Columns["Selecteer"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            grdvwKlantrelaties.Columns["Selecteer"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
        }

        #region contextmenu events

        void menu_selecteren_MouseDown(object sender, MouseEventArgs e)
        {
            // Closing the menu first and committing any open edit keeps an unsaved checkbox value
            // from overwriting the change below.
            menu.Close();
            grdvwKlantrelaties.EndEdit();
            grdvwKlantrelaties.Update();

            // Writes through the bound DataRowView, so the flag lands in klanttabel, which
            // KlantIds reads.
            foreach (DataGridViewRow row in grdvwKlantrelaties.SelectedRows)
            {
                ((DataRowView)row.DataBoundItem)["Selecteer"] = true;
            }

            // Redraws the grid so the new checkbox states show at once.
            grdvwKlantrelaties.Refresh();
        }

        void menu_deselecteren_MouseDown(object sender, MouseEventArgs e)
        {
            menu.Close();
            grdvwKlantrelaties.EndEdit();
            grdvwKlantrelaties.Update();

            foreach (DataGridViewRow row in grdvwKlantrelaties.SelectedRows)
            {
                ((DataRowView)row.DataBoundItem)["Selecteer"] = false;
            }

            grdvwKlantrelaties.Refresh();
        }

        #endregion

        private void FrmLanlerixOnline_Load(object sender, EventArgs e)
        {
            txtGebruikersnaam.Text = ConfigGebruikersnaam;
            txtWachtwoord.Text = ConfigWachtwoord;
            // Reads the stored password a second time; a non-empty decrypted value means the user
            // had chosen to keep it.
            chkWachtwoordOnthouden.Checked = !string.IsNullOrEmpty(ConfigWachtwoord);
        }

        private void butLanlerixOnline_Click(object sender, EventArgs e)
        {
            // Derives the site address by removing "api.", ".api" and "/odata/" from the OData
            // base address, then opens it with the default handler.
            Process.Start(ApiRoutines.ODataBaseURL.Replace("api.", "").Replace(".api", "").Replace("/odata/", ""));
        }

        private void butAanmelden_Click(object sender, EventArgs e)
        {
            // Holders of the Dashboard license type get the registration page with their
            // activation code; everyone else gets a mail draft.
            if (ConfigMgr.Types.Any(type => type == ConfigMgr.LicentieType.Dashboard))
            {
                var url = "https://start.ledgerportal.example";

                // The test flag switches to the test host; the path and code stay the same.
                if (ConfigMgr.Test)
                {
                    url = "https://test.ledgerportal.example";
                }

                var registerStart = url + string.Format("/license/register/dashboard?code={0}", ConfigMgr.Activatiecode);

                Process.Start(registerStart);
            }
            else
            {
                // The third argument is the text used when no translation is found for this key.
                var title = Taalmodule.GetInstance().ControlTekst(NaamFormulier, "butAanmeldenOnderwerp", "Aanvraag Dashboard licentie");
                var uriString = "mailto:sales@ledgerportal.example?subject=" + title;
                Process.Start(uriString);
            }
        }

        /// <summary>
        /// CheckedChanged also fires when the button is cleared, so the guard only acts when it
        /// becomes checked.
        /// </summary>
        private void rdbEnkelvoudig_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbEnkelvoudig.Checked)
            {
                this.VullenKlantrelatiesTabel();

                if (DataUtilities.KlantrelatiesGebruiker.Count > 0)
                {
                    // Uses the largest period count over all client relations; with none it falls
                    // back to 12.
                    maxperiode = DataUtilities.KlantrelatiesGebruiker.Max(x => x.AantalPeriodes.Key);
                }
                else
                {
                    maxperiode = 12;
                }

                InstellenPeriodes();
            }
        }

        /// <summary>
        /// Handled on Click; the guard skips clicks that leave it unchecked.
        /// </summary>
        private void rdbGeconsolideerd_Click(object sender, EventArgs e)
        {
            if (rdbGeconsolideerd.Checked)
            {
                this.VullenConsolidatiesTabel();

                if (DataUtilities.ConsolidatiesGebruiker.Count > 0)
                {
                    maxperiode = DataUtilities.ConsolidatiesGebruiker.Max(x => x.AantalPeriodes);
                }
                else
                {
                    maxperiode = 12;
                }

                InstellenPeriodes();
            }
        }

        /// <summary>
        /// Rebuilds all four range combos and picks a default range of period 1 through the
        /// previous month in the current year.
        /// </summary>
        private void InstellenPeriodes()
        {
            cmbVanJaar.Items.Clear();

            // Years run downward from five years ahead to 2001; in 2024 that is 2029 to 2001, 29
            // items.
            for (int i = DateTime.Now.Year + 5; i > 2000; i--) cmbVanJaar.Items.Add(i);

            cmbVanPeriode.Items.Clear();

            // Periods run from 1 up to maxperiode, for example 1 to 12.
            for (int i = 1; i <= maxperiode; i++) cmbVanPeriode.Items.Add(i);

            cmbTMTJaar.Items.Clear();

            for (int i = DateTime.Now.Year + 5; i > 2000; i--) cmbTMTJaar.Items.Add(i);

            cmbTMTPeriode.Items.Clear();

            for (int i = 1; i <= maxperiode; i++) cmbTMTPeriode.Items.Add(i);

            int jaar = DateTime.Now.Year;
            // The default end period is the previous month's number, for example 2 in March.
            int periode = DateTime.Now.Month - 1;

            // In January the previous month lies in the prior year, so the range becomes that year
            // with its last period, e.g. 2023 and 12.
            if (periode == 0)
            {
                jaar--;
                periode = maxperiode;
            }

            // The items were added as int, so SelectedItem must be given an int to match them.
            cmbVanJaar.SelectedItem = jaar;
            cmbVanPeriode.SelectedItem = 1;
            cmbTMTJaar.SelectedItem = jaar;
            cmbTMTPeriode.SelectedItem = periode;
        }
    }
}
