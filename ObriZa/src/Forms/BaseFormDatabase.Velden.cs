using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MelveVik;

namespace ObriZa.Forms
{
    /// <summary>
    /// Opbouw zonder designer van de eenvoudige instellingenschermen: per instelling een rij met een label en een
    /// invoerveld, rechts het plaatje waarmee de gebruiker de verbinding vernieuwt. Een veld dat een instelling van
    /// deze pc toont (SettingsDBKoppeling) krijgt de tag [DB], zodat DataUtilities.Opvragen_Inloggegevens het niet per
    /// klantrelatie terugzet; vernieuwen slaat die instellingen op en roept SettingChanged aan.
    /// </summary>
    public partial class BaseFormDatabase
    {
        private readonly Dictionary<Label, Control> velden = new Dictionary<Label, Control>();
        private readonly List<Action> instellingenOpslaan = new List<Action>();
        private int volgendeRij = -1;

        public string NaamFormulier => GetType().Name;

        /// <summary>
        /// Voegt onder de bestaande velden een rij toe; het veld heet naar zijn soort "txt", "cb" of "cmb" plus naam.
        /// </summary>
        private T Veld<T>(string voorvoegsel, string naam, string tekst) where T : Control, new()
        {
            if (volgendeRij < 0)
            {
                volgendeRij = Controls.Count == 0 ? 6 : ClientSize.Height;
                if (Controls.Count == 0)
                {
                    Name = GetType().Name;
                    AutoScaleMode = AutoScaleMode.None;
                    BackColor = SystemColors.ControlLight;
                    Font = new Font("Verdana", 9F);
                    FormBorderStyle = FormBorderStyle.None;
                    StartPosition = FormStartPosition.CenterParent;
                    // Zoals de designerschermen: ingebed in het inleesscherm krijgt het scherm een transparante achtergrond.
                    SetStyle(ControlStyles.SupportsTransparentBackColor, true);
                }
            }
            var label = new Label { Name = "lbl" + naam, Text = tekst, AutoSize = true, Location = new Point(12, volgendeRij + 3) };
            var veld = new T { Name = voorvoegsel + naam, Location = new Point(228, volgendeRij), TabIndex = velden.Count };
            if (!(veld is CheckBox)) veld.Size = new Size(383, 22);
            Controls.Add(label);
            Controls.Add(veld);
            velden.Add(label, veld);
            volgendeRij += 28;
            ClientSize = new Size(Math.Max(ClientSize.Width, 700), Math.Max(62, volgendeRij));
            return veld;
        }

        protected TextBox Tekstveld(string naam, string tekst, bool verborgen = false)
        {
            var veld = Veld<TextBox>("txt", naam, tekst);
            veld.UseSystemPasswordChar = verborgen;
            return veld;
        }

        protected CheckBox Vinkje(string naam, string tekst) => Veld<CheckBox>("cb", naam, tekst);

        protected ComboBox Keuzelijst(string naam, string tekst) => Veld<ComboBox>("cmb", naam, tekst);

        /// <summary>
        /// Toont in het veld een instelling van deze pc; vernieuwen slaat de waarde weer op.
        /// </summary>
        protected void Instelling(Control veld, string waarde, Action<string> opslaan)
        {
            veld.Text = waarde;
            Setting(veld);
            instellingenOpslaan.Add(() => opslaan(veld.Text));
        }

        protected void Instelling(CheckBox veld, bool waarde, Action<bool> opslaan)
        {
            veld.Checked = waarde;
            Setting(veld);
            instellingenOpslaan.Add(() => opslaan(veld.Checked));
        }

        /// <summary>
        /// Vervangt de keuzes van een keuzelijst; null laat haar leeg.
        /// </summary>
        protected static void VulKeuzes(ComboBox keuzelijst, IEnumerable<string> keuzes)
        {
            keuzelijst.Items.Clear();
            if (keuzes != null) keuzelijst.Items.AddRange(keuzes.Cast<object>().ToArray());
        }

        /// <summary>
        /// Plaatst zo nodig het vernieuwplaatje en zet de teksten; aan te roepen nadat de velden er staan, opnieuw
        /// wanneer een afgeleid scherm velden toevoegt.
        /// </summary>
        protected void Schermopbouw()
        {
            if (!Controls.ContainsKey("pctbRefreshConnection"))
            {
                var vernieuwen = new PictureBox { Name = "pctbRefreshConnection", Location = new Point(640, 6), Size = new Size(59, 50), SizeMode = PictureBoxSizeMode.StretchImage, TabStop = false };
                vernieuwen.Click += (sender, e) => Vernieuwen();
                Controls.Add(vernieuwen);
                PCSchermLayout.ToonPlaatjeInPicturebox(GetType().Assembly, vernieuwen, "Symbol_Refresh", true);
            }
            PCSchermLayout.ZetTeksten(this, null, velden);
        }

        /// <summary>
        /// Wat het vernieuwplaatje doet: de instellingen van deze pc opslaan en OnSettingsChanged melden.
        /// </summary>
        private void Vernieuwen()
        {
            instellingenOpslaan.ForEach(opslaan => opslaan());
            SettingChanged();
        }
    }
}
