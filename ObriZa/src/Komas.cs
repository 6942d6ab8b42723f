/*
 * Reads ledger balances for a Komas company through the KOMASLanleRix service client, which is
 * created for a domain taken from the settings form or from the stored settings. GetAdministraties
 * asks the service for its company list and stores each company under its number, with the display
 * value "name (number)". Inlezen maps the selected display value back to that number, requests the
 * year's balances up to a period, and splits each balance into Debet and Credit strings. A
 * settings change rebuilds the list only after Validate passes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using static ObriZa.SettingsDBKoppeling;
using ObriZa.Forms;
using ValbeVel;
using System.Data;
using ObriZa.KomasServices;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using System.Globalization;

namespace ObriZa
{
    public class Komas : PakketKoppelingBase
    {
        FrmKomas formulier;
        /// <summary>
        /// A plain backing field for the Administratie override; nothing here checks the value
        /// against the list.
        /// </summary>
        private string administratie;

        public override Form Formulier
        {
            get
            {
                if (formulier == null)
                {
                    formulier = new FrmKomas();
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);
                }
                return formulier;
            }
        }

        void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            // When validation fails, the old company list stays and AdministratiesChanged is not
            // raised.
            var meldingText = Validate();
            if (!string.IsNullOrEmpty(meldingText))
            {
                // Validate returns a code, and Taalmodule turns that code into the message text
                // for this package.
                MessageBox.Show(Taalmodule.GetInstance().Melding(PakketID, meldingText), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            }
            else
            {
                GetAdministraties();
                AdministratiesChanged();
            }
        }

        void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;
        }

        public override string Administratie
        {
            get
            {
                return administratie;
            }
            set
            {
                administratie = value;
            }
        }

        public override bool Beschikbaar
        {
            get { return SettingsDBKoppeling.Licentie.Any(t => t == LicentieType.DBKOMAS || t == LicentieType.DBALLES); }
        }

        public override bool? RequieresLogin
        {
            get { return false; }
        }

        private Dictionary<string, string> administraties = new Dictionary<string, string>();

        public override List<string> Administraties
        {
            get
            {
                return administraties.Values.OrderBy(naam => naam).ToList();
            }
        }

        public override string FinancieelPakket
        {
            get { return "Komas"; }
        }

        public override string PakketID
        {
            get { return "Komas_db"; }
        }

        public override DataTable Inlezen(int periode, int jaar)
        {
            DataTable result = new DataTable();
            result.Columns.AddRange(new DataColumn[] { new DataColumn("GrootboekNr", typeof(string)),
                new DataColumn("Omschrijving", typeof(string)),
                new DataColumn("Debet", typeof(string)),
                new DataColumn("Credit", typeof(string))});

            // Single throws InvalidOperationException when no entry, or more than one entry, has
            // the selected display value.
            var key = administraties.Single(x => x.Value == Administratie).Key;
            // This uses the form's domain when the form exists, else the stored domain.
            KOMASLanleRix wsKomas = new KOMASLanleRix(formulier != null ? formulier.KomasDomein : SettingsDBKoppeling.KomasDomein);
            // The company number key is sent as Bedrijfsnummer, and the year and period are sent
            // as plain integer strings.
            LanleRixResult saldiJaar = wsKomas.Aanvraag(new LanleRixRequest()
            {
                Bedrijfsnummer = key,
                Boekjaar = jaar.ToString(),
                PeriodeTM = periode.ToString()
            });
            foreach (var saldo in saldiJaar.GrootboekSaldo)
            {
                decimal bedrag = new decimal(0);
                // Amounts are parsed with en-US formatting, so "1,234.50" gives 1234.50. A failed
                // parse leaves 0. Math.Round rounds midpoints to even, so -12.345 becomes -12.34,
                // which gives Debet "0" with Credit "12.34".
                decimal.TryParse(saldo.Saldo, NumberStyles.Any, new CultureInfo("en-US"), out bedrag);
                bedrag = Math.Round(bedrag, 2);
                var debet = bedrag > 0 ? bedrag.ToString() : "0";
                var credit = bedrag > 0 ? "0" : Math.Abs(bedrag).ToString();
                result.Rows.Add(saldo.GrootboekNummer, saldo.Omschrijving, debet, credit);
            }
            return result;
        }

        public override string Validate()
        {
            string meldingText = null;
            // The domain is read from the open form, not from the stored settings.
            if (string.IsNullOrEmpty(meldingText) &&
                string.IsNullOrEmpty(this.formulier.KomasDomein))
            {
                meldingText = "GeenKomasDomein";
            }
            return meldingText;
        }

        void GetAdministraties()
        {
            // The list is cleared first. A service failure therefore leaves it empty, or holding
            // only the companies added before the error.
            administraties.Clear();
            if (!string.IsNullOrEmpty(SettingsDBKoppeling.KomasDomein))
            {
                try
                {
                    KOMASLanleRix wsKomas = new KOMASLanleRix(formulier.KomasDomein);
                    LanleRixBedrijvenLijst lijst = wsKomas.AanvraagBedrijvenLijst();
                    foreach (var b in lijst.BedrijvenLijst)
                    {
                        // A duplicate company number makes Add throw; the catch below logs it and
                        // ends the loop.
                        administraties.Add(b.Nummer, string.Format("{0} ({1})", b.Naam, b.Nummer));
                    }
                }
                catch (Exception ex)
                {
                    Logger.Write(ex);
                }
            }
        }
    }
}
