/*
 * Builds a trial balance from an audit file (.xaf or .adf) chosen on a settings form that is
 * created on first use. VoorbereidenInlezen must run first: it reads the file named on the form
 * into an AuditFile object, using the form's options and the client relation, and keeps that
 * object in a field. Inlezen then sums the object's conversion rows per ledger account,
 * cumulatively up to a year and period. It reshapes the account numbers as the form's settings ask
 * and returns one debit/credit row for each account whose balance is not zero.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using ValbeVel;
using ObriZa.Forms;
using BelvaRix;
using Microsoft.Practices.EnterpriseLibrary.Logging;

namespace ObriZa
{
    public class AuditFile_xaf : PakketKoppelingBase
    {
        /// <summary>
        /// Holds the parsed file between VoorbereidenInlezen and Inlezen; it stays null until
        /// VoorbereidenInlezen has run, so Inlezen depends on that call order.
        /// </summary>
        AuditFile auditfile = null;

        private FrmImportbestandAuditfile formulier;
        public override Form Formulier
        {
            get
            {
                // The form is created on first access and then reused; the Disposed handler clears
                // the field, so the next access builds a fresh form seeded again from the
                // settings.
                if (formulier == null)
                {
                    formulier = new FrmImportbestandAuditfile();
                    formulier.ExtensiesImportbestand = ExtensiesImportbestand;
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);
                    formulier.Importbestand = Administratie;
                    formulier.RekeningenUitvullen = SettingsDBKoppeling.AudifileRekeningUitvullen;
                    formulier.VoorloopnullenWeghalen = SettingsDBKoppeling.AudifileRekeningVoorloopnullenWeghalen;
                }
                return formulier;
            }
        }

        private void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            AdministratiesChanged();
        }

        void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;
        }

        public override bool Beschikbaar
        {
            get
            {
                return SettingsDBKoppeling.Licentie.Any(t => (t == SettingsDBKoppeling.LicentieType.DBAUDIT) || (t == SettingsDBKoppeling.LicentieType.DBALLES));
            }
        }
        public override bool? RequieresLogin
        {
            get { return false; }
        }
        public override List<string> Administraties
        {
            // A file import has no administrations to choose from, so a single placeholder entry
            // is returned.
            get { return new List<string>() { "Leeg" }; }
        }

        public override string FinancieelPakket
        {
            get
            {
                return "Auditfile (.xaf)";
            }
        }

        public override string PakketID
        {
            get
            {
                return "AuditFile_xaf";
            }
        }
        public string ExtensiesImportbestand
        {
            get { return "Auditfile,xaf|Auditfile,adf"; }
        }
        public override bool Importbestand
        {
            get { return true; }
        }
        public override string VolledigPadImportbestand
        {
            get { return formulier.Importbestand; }
        }

        public override void VoorbereidenInlezen()
        {
            auditfile = new AuditFile();
            string voortgang = Taalmodule.GetInstance().ControlTekst(formulier.NaamFormulier, "Voortgang_Auditfile", "");
            auditfile.Inlezen(formulier,
                              voortgang,
                              KlantRelatie,
                              formulier.Importbestand,
                              formulier.ExclusiefBeginbalans,
                              formulier.Vertaaltabel,
                              formulier.DatumBepaaltPeriode,
                              formulier.LengteRekeningnummer);
        }

        public override DataTable Inlezen(int periode, int jaar)
        {
            DataTable saldibalansregels = new DataTable();
            saldibalansregels.Columns.AddRange(new DataColumn[] {
            new DataColumn("GrootboekNr",typeof(string)),
            new DataColumn("Omschrijving", typeof(string)),
            new DataColumn("Debet", typeof(string)),
            new DataColumn("Credit", typeof(string)) });

            int tmperiode = periode;
            // Period 99 lies above any real period number, so the filter below then takes every
            // period of the requested year.
            if (KlantRelatie.AantalPeriodes.Key == periode)
            {
                //het boekjaar is niet in periodes verdeeld
                tmperiode = 99;
            }
            // The sum is cumulative: rows from all earlier years plus this year's periods up to
            // tmperiode are summed per account and ordered by account number. For jaar 2024 and
            // periode 3, rows from 2023 period 12 and from 2024 period 3 count, but rows from 2024
            // period 4 do not.
            var saldoperrek = from x in auditfile.Conversietabel
                              where (x.Jaar < jaar || (x.Jaar == jaar && x.Periode <= tmperiode))
                              group x by new { x.GrootboekNr } into g
                              orderby g.Key.GrootboekNr
                              select new { GrootboekNr = g.Key.GrootboekNr, Saldo = g.Sum(x => x.Saldo) };

            foreach (var saldiregel in saldoperrek)
            {
                string grnr = saldiregel.GrootboekNr;
                // Padding runs before trimming, so with both settings on, account "123" with a
                // maximum length of 6 first becomes "000123" and then becomes "123" again.
                if (formulier.RekeningenUitvullen)
                {
                    grnr = grnr.PadLeft(auditfile.MaxAantalKarInGrootboekNr, '0');
                }
                if (formulier.VoorloopnullenWeghalen)
                {
                    grnr = grnr.Trim().TrimStart('0');
                }

                //de omschrijving van de rekening
                var rekening = auditfile.Rekeningschema.Where(x => x.GrootboekNr == saldiregel.GrootboekNr).FirstOrDefault();
                // The description is looked up by the unaltered account number, not the padded or
                // trimmed one; an account missing from the chart of accounts gets an empty
                // description.
                string omschr = rekening != null ? rekening.Omschrijving : "";

                // Positive balances go to debit and all others to credit as an absolute value: a
                // balance of -250.75 gives debit "0" and credit "250.75". Zero balances are
                // dropped below.
                string debet = saldiregel.Saldo > 0 ? saldiregel.Saldo.ToString() : "0";
                string credit = saldiregel.Saldo > 0 ? "0" : Math.Abs(saldiregel.Saldo).ToString();

                if (saldiregel.Saldo != 0)
                {
                    saldibalansregels.Rows.Add(new object[] { grnr, omschr, debet, credit });
                }
            }

            return saldibalansregels;
        }

        public override string Validate()
        {
            return "";
        }
    }
}
