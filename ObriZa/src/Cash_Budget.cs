/*
 * Imports budget figures from a Cash administration through the Cash web service and turns them
 * into rows with ledger account, cost centre, debit and credit. The settings form supplies a
 * relation number, user name and password. Each settings change is validated, and then
 * GetAdministraties logs in, keeps the session token in a field and lists administrations keyed as
 * "environment/code". VoorbereidenInlezen must run before Inlezen, because it loads the chart of
 * accounts and the cost centres that Inlezen uses for descriptions and the account kind. Every
 * export call reuses the stored token and the single web service instance, and checks the result
 * code and the errors element before reading records.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Data;
using System.Xml;

namespace ObriZa
{
    public class Cash_Budget : PakketKoppelingBaseBudget
    {
        #region Inner Classes

        /// <summary>
        /// One ledger account from the R0201 records, holding its number, description and kind.
        /// Inlezen reverses the sign of the budget when the kind is "1".
        /// </summary>
        private class Rekening
        {
            public string GrootboekNr { get; set; }
            public string Omschrijving { get; set; }
            public string Soort { get; set; }
        }

        /// <summary>
        /// One cost centre from the R0911 records. Inlezen matches Code against a budget record's
        /// F0911 field to find its description.
        /// </summary>
        private class Kostenplaats
        {
            public string Code { get; set; }
            public string Omschrijving { get; set; }
        }

        private class Conversierecord
        {
            public string GrootboekNr { get; set; }
            public string Kostenplaatscode { get; set; }
            public decimal Saldo { get; set; }
        }

        #endregion

        #region Properties

        private ObriZa.Forms.FrmCash formulier;

        /// <summary>
        /// Maps "environment/code" keys to the display text the user picks. Each export turns the
        /// selected text back into its key to find the administration to request.
        /// </summary>
        private System.Collections.Generic.Dictionary<string, string> administraties = new System.Collections.Generic.Dictionary<string, string>();

        /// <summary>
        /// These lists are set by VoorbereidenInlezen and read for every record in Inlezen. While
        /// they are still null, the first lookup in Inlezen throws, and the caught exception leaves
        /// an empty table.
        /// </summary>
        List<Rekening> rekeningschema = null;
        List<Kostenplaats> kostenplaatsen = null;
        List<Conversierecord> conversietabel = null;

        /// <summary>
        /// GetAdministraties sets this session token, and every Export call passes it. It stays
        /// empty until a login succeeds. The field ar holds the most recent service response.
        /// </summary>
        String token = "";
        ObriZa.CashServices.ApiResponse ar = null;
        ObriZa.CashServices.CASHWebService csw = new ObriZa.CashServices.CASHWebService();
        #endregion

        #region Override - PakketKoppelingBase

        #region BitFlags

        /// <summary>
        /// Geeft een formulier terug met paramertisatie opties voor deze koppeling
        /// </summary>
        public override System.Windows.Forms.Form Formulier
        {
            get
            {
                // The form is created once and reused until it is disposed. Validate and
                // GetAdministraties read the credentials directly from it.
                if (formulier == null)
                {
                    this.formulier = new ObriZa.Forms.FrmCash();
                    this.formulier.Disposed += formulier_Disposed;
                    this.formulier.OnSettingsChanged += formulier_OnSettingsChanged;
                }

                return this.formulier;
            }
        }

        private void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            // Incomplete credentials only bring up a translated message, looked up by package id
            // and error key. The current list of administrations is left as it is.
            string error = Validate();

            if (!string.IsNullOrEmpty(error))
                System.Windows.Forms.MessageBox.Show(ValbeVel.Taalmodule.GetInstance().Melding(this.PakketID, error),
                    string.Empty, System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Error);
            else
            {
                // Logs in, reloads the list and then notifies listeners. A failed login still
                // raises the notification, with an emptied list.
                GetAdministraties();
                AdministratiesChanged();
            }
        }

        private void formulier_Disposed(object sender, EventArgs e)
        {
            // Clearing the field makes the next Formulier access create a new form.
            this.formulier = null;
        }

        /// <summary>
        /// Geeft aan of de gebruiker beschikt over een werkende licentie
        /// </summary>
        public override bool Beschikbaar
        {
            get { return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBCASH || t == SettingsDBKoppeling.LicentieType.DBALLES); }
        }

        /// <summary>
        /// Wel of niet zijn er specifieke inloggegevens vereist
        /// </summary>
        public override bool? RequieresLogin => null;

        /// <summary>
        /// Naam van de administratie
        /// </summary>
        public override System.Collections.Generic.List<string> Administraties => administraties.Values.OrderBy(naam => naam).ToList();

        /// <summary>
        /// Het financiele pakket
        /// </summary>
        public override string FinancieelPakket
        {
            get { return "Cash"; }
        }

        /// <summary>
        /// Het financiele pakket id
        /// </summary>
        public override string PakketID
        {
            get { return "Cash_db"; }
        }
        #endregion

        #region Override - PakketKoppelingBaseBudget

        /// <summary>
        /// Ondersteunt deze pakketkoppeling het gebruik van het RGS uit de administratie?
        /// </summary>
        public override bool RGS_Beschikbaar
        {
            get
            {
                return true;
            }
        }

        public override void VoorbereidenInlezen(int maandstart, int jaarstart, int maandtm, int jaartm)
        {
            // Both lookup lists are rebuilt for the currently selected administration. Inlezen
            // must therefore run after this call and after the selection is final.
            GetRekeningschema();

            DataTable rekeningTabel = BelvaRix.DataConverter.ConvertListToDataTable<Rekening>(rekeningschema);

            GetKostenplaatsen();
        }

        /// <summary>
        /// Inlezen begin - 1; t/m eind
        /// </summary>
        public override DataTable Inlezen(int periode, int jaar)
        {
            DataTable tabel = new DataTable();
            tabel.Columns.AddRange(new DataColumn[]
            {
                new DataColumn("GrootboekNr", typeof(string)),
                new DataColumn("Omschrijving", typeof(string)),
                new DataColumn("Kostenplaatscode", typeof(string)),
                new DataColumn("Kostenplaatsomschrijving", typeof(string)),
                new DataColumn("Debet", typeof(string)),
                new DataColumn("Credit", typeof(string))
            });
            try
            {
                // Turns the display text back into its "environment/code" key. First throws when
                // the selection is not in the list; like any failure below, it is caught and
                // logged, and the method returns whatever rows were added so far.
                string cashadmin =
                                administraties.First(a => a.Value.Equals(Administratie)).Key;
                // admin = CashWebServiceOmgeving/administratiecode
                string[] adminsplit = cashadmin.Split('/');
                string CashWebServiceOmgeving = adminsplit[0];
                string cashadmcode = adminsplit[1];
                // als er geen omgeving is dan is het een lokale omgeving; dan moet er een lege string worden doorgegeven
                if (CashWebServiceOmgeving == "CashWin") CashWebServiceOmgeving = "";

                ObriZa.CashServices.Administration cashadministratie = new ObriZa.CashServices.Administration();
                cashadministratie.admCode = cashadmcode;
                cashadministratie.admMap = CashWebServiceOmgeving;

                String buffer = "";
                // The budget export returns XML text in buffer. A result code other than 1 is
                // logged, and an empty table is returned.
                ar = csw.Export(token, "221", cashadministratie, out buffer);

                if (ar.code != 1)
                {
                    Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(ar.message);
                    return tabel;
                }
                XmlDocument xmlApp = new XmlDocument();
                // With no resolver, the parser does not fetch external DTDs or entities that the
                // response refers to.
                xmlApp.XmlResolver = null;
                // Text before the first <cash> tag is dropped so the XML can be parsed. If the tag
                // is absent, Substring throws and the catch below handles it.
                buffer = buffer.Substring(buffer.IndexOf("<cash>"));
                xmlApp.LoadXml(buffer);

                // Only the error text of the first errors element is logged and shown, and no
                // records are read.
                XmlNodeList vxml = xmlApp.SelectNodes("/cash/errors");
                if (vxml.Count != 0)
                {
                    String vxmlerror = vxml[0]["error"].InnerText;
                    Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(vxmlerror);
                    System.Windows.Forms.MessageBox.Show(vxmlerror,
                        string.Empty, System.Windows.Forms.MessageBoxButtons.OK,
                            System.Windows.Forms.MessageBoxIcon.Error);
                    return tabel;
                }


                vxml = xmlApp.SelectNodes("/cash/R0221");

                conversietabel = new List<Conversierecord>();
               
                foreach (XmlNode vnode in vxml)
                {
                    // The year field is compared with the last two digits of jaar, so 2024 keeps
                    // records holding 24. int.Parse throws on a non-numeric value, and the catch
                    // then ends the whole import.
                    int gjaar = int.Parse(vnode["F0211"].InnerText);
                    if (gjaar != (jaar % 100)) continue;

                    string grootboekNr = vnode["F0201"].InnerText;
                    Rekening rekening = rekeningschema.FirstOrDefault(x => x.GrootboekNr == grootboekNr);
                    // A record without F0911 has an empty cost-centre code, which matches no
                    // Kostenplaats, so its description stays empty.
                    string bronKostenplaatscode = (vnode["F0911"] == null) ? "" : vnode["F0911"].InnerText;
                    Kostenplaats kostenplaats = kostenplaatsen.FirstOrDefault(x => x.Code == bronKostenplaatscode);

                    // Codes a to d carry account number, account description, cost-centre code and
                    // cost-centre description. The KlantRelatie format settings determine how
                    // these combine into each output column.
                    List<ValbeVel.Opmaakgegeven> opmaakextra = new List<ValbeVel.Opmaakgegeven>();
                    opmaakextra.Add(new ValbeVel.Opmaakgegeven() { Code = "a", Waarde = grootboekNr });
                    opmaakextra.Add(new ValbeVel.Opmaakgegeven() { Code = "b", Waarde = (rekening == null)? "" : rekening.Omschrijving });
                    opmaakextra.Add(new ValbeVel.Opmaakgegeven() { Code = "c", Waarde = bronKostenplaatscode });
                    opmaakextra.Add(new ValbeVel.Opmaakgegeven() { Code = "d", Waarde = (kostenplaats == null)? "" : kostenplaats.Omschrijving });

                    string rekeningnummer = ValbeVel.DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakRekeningnummer, opmaakextra);
                    string rekeningomschrijving = ValbeVel.DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakRekeningomschrijving, opmaakextra);
                    string kostenplaatscode = ValbeVel.DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakKostenplaatscode, opmaakextra);
                    string kostenplaatsomschrijving = ValbeVel.DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakKostenplaatsomschrijving, opmaakextra);

                    String savalue = "";

                    // The loop below adds up periods 1 through periode, which gives a budget from
                    // the start of the year to that period.
                    decimal saldo = 0;
                    //bepalen van het budget
                    for (int i = 0; i < periode; i++)
                    {
                        decimal tempsaldo;
                        decimal meersaldo;

                        // When F0221 is present, it is one amount spread over AantalPeriodes.Key
                        // periods, each share rounded to cents. The last period takes the
                        // remainder so that the shares add up to the whole amount. For example,
                        // 100 over 12 periods gives 8.33 eleven times and 100 - 11 * 8.33 = 8.37
                        // in period 12.
                        if (vnode["F0221"]!=null)
                        {
                            savalue = vnode["F0221"].InnerText;
                            // Amounts are parsed with Dutch number formatting, so "1.234,56" reads
                            // as 1234.56. A value that does not parse counts as 0.
                            decimal.TryParse(savalue, NumberStyles.Any, new CultureInfo("nl-NL"), out tempsaldo);
                            meersaldo = Math.Round(tempsaldo / KlantRelatie.AantalPeriodes.Key, 2);
                            if (i + 1 == KlantRelatie.AantalPeriodes.Key)
                                meersaldo = tempsaldo - i * meersaldo;
                        } else
                        {
                            // Otherwise each period has its own field, numbered from F0222: i = 0
                            // reads F0222 and i = 2 reads F0224. A missing field counts as 0.
                            string s1 = "F" + (222 + i).ToString("0000");
                            savalue = (vnode[s1] == null) ? "0" : vnode[s1].InnerText;
                            decimal.TryParse(savalue, NumberStyles.Any, new CultureInfo("nl-NL"), out tempsaldo);
                            meersaldo = Math.Round(tempsaldo, 2);
                        }

                        saldo = saldo + meersaldo;
                    }

                    // Accounts of kind "1" have their sign reversed, so a budget of 500 ends up as
                    // Credit 500. A record whose account is not in the chart keeps its sign.
                    if (rekening != null && rekening.Soort == "1")
                        saldo = (saldo * -1);

                    // Positive totals go to Debet, and all others go to Credit as an absolute
                    // value. Rows whose total is exactly 0 are skipped.
                    string debit = saldo > 0 ? saldo.ToString() : "0";
                    string credit = saldo > 0 ? "0" : Math.Abs(saldo).ToString();

                    if (saldo != 0)
                        tabel.Rows.Add(rekeningnummer, rekeningomschrijving, kostenplaatscode, kostenplaatsomschrijving, debit, credit);
                }
            }
            catch (Exception ex)
            {
                // Problemen
                Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(ex);
            }
            return tabel;
        }

        /// <summary>
        /// Diverse validaties naar voldoening
        /// </summary>
        public override string Validate()
        {
            string error = null;

            // All three login fields on the form must be filled before the service is called. The
            // result is an error key for the language module, or null.
            if (string.IsNullOrEmpty(this.formulier.Relatienummer) ||
                string.IsNullOrEmpty(this.formulier.Gebruikersnaam) ||
                    string.IsNullOrEmpty(this.formulier.Wachtwoord))
            {
                error = "GeenCashInloggegevensOpgegeven";
            }

            return error;
        }

        private void GetAdministraties()
        {
            administraties.Clear();

            try
            {
                // The token is reset first, so a failed login leaves no token from an earlier
                // session for later exports.
                token = "";
                ar = csw.Authenticate(this.formulier.Relatienummer, this.formulier.Gebruikersnaam, this.formulier.Wachtwoord, null, out token);
                if (ar.code != 1)
                {
                    Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(ar.message);
                    return;
                }

                string buffer = "";
                // The response groups administrations by environment: each Dir has a Name and an
                // Adms list of Adm entries, each with a Code and a Name.
                ar = csw.ListAdministrations(token, out buffer);
                if (ar.code != 1)
                {
                    Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(ar.message);
                    return;
                }

                XmlDocument xmlApp = new XmlDocument();
                xmlApp.XmlResolver = null;
                xmlApp.LoadXml(buffer);
                XmlNodeList vxml = xmlApp.SelectNodes("/Dirs/Dir/Adms/Adm");

                foreach (XmlNode vnode in vxml)
                {

                    string administratiecode = vnode["Code"].InnerText.Trim();
                    string administratieomschrijving = vnode["Name"].InnerText.Trim();
                    // The environment name comes from the Name of the Dir that holds this Adm's
                    // Adms list.
                    string omgevingsomschrijving = vnode.ParentNode.ParentNode["Name"].InnerText;

                    // CASH administratiecode kan vals gebruik worden, wanneer in omgeving 1 Admin12 aanwezig is en re omgeving 2 ook, dan is de admincode tegelijk aan te roepen
                    // nu moet er een overzicht zijn waarbij de CashWebServiceOmgeving/administratiecode wordt gebruikt
                    string ad = omgevingsomschrijving + "/" + administratiecode;
                    // For example, environment "Omgeving1", code "ADM12" and name "Demo" give key
                    // "Omgeving1/ADM12" and text "Demo (Omgeving1/ADM12)". A repeated key makes
                    // Add throw, and after the catch the list keeps only the entries added before
                    // it.
                    administraties.Add(ad, administratieomschrijving + " (" + ad + ")");

                }
            }
            catch (Exception ex)
            {
                // Problemen
                Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(ex);

            }
        }

        /// <summary>
        /// RGS en rekeningschema opzoeken obv administratie
        /// </summary>
        private void GetRekeningschema()
        {
            // The list is replaced before any call, so a failing export leaves an empty chart of
            // accounts. Exceptions from the key lookup or the XML are not caught here and reach
            // the caller of VoorbereidenInlezen.
            rekeningschema = new List<Rekening>();

            string cashadmin =
                 administraties.First(a => a.Value.Equals(Administratie)).Key;
            // admin = CashWebServiceOmgeving/administratiecode
            string[] adminsplit = cashadmin.Split('/');
            string CashWebServiceOmgeving = adminsplit[0];
            // als er geen omgeving is dan is het een lokale omgeving; dan moet er een lege string worden doorgegeven
            string cashadmcode = adminsplit[1];
            if (CashWebServiceOmgeving == "CashWin") CashWebServiceOmgeving = "";

            String buffer = "";
            ObriZa.CashServices.Administration cashadministratie = new ObriZa.CashServices.Administration();
            cashadministratie.admCode = cashadmcode;
            cashadministratie.admMap = CashWebServiceOmgeving;
            // A failed result code or an errors element in the XML stops the load.
            ar = csw.Export(token, "I201", cashadministratie, out buffer);
            if (ar.code != 1)
            {
                Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(ar.message);
                return;
            }
                                
            XmlDocument xmlApp = new XmlDocument();
            xmlApp.XmlResolver = null;
            buffer = buffer.Substring(buffer.IndexOf("<cash>"));
            xmlApp.LoadXml(buffer);

            XmlNodeList vxml = xmlApp.SelectNodes("/cash/errors");
            if (vxml.Count != 0)
            {
                String vxmlerror = vxml[0]["error"].InnerText;
                Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(vxmlerror);
                System.Windows.Forms.MessageBox.Show(vxmlerror,
                    string.Empty, System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }

            vxml = xmlApp.SelectNodes("/cash/R0201");

            // Only the account number must be present; a missing description or kind becomes an
            // empty string.
            foreach (XmlNode vnode in vxml)
                rekeningschema.Add(new Rekening()
                {
                    GrootboekNr = vnode["F0201"].InnerText,
                    Omschrijving = (vnode["F0203"] == null) ? "" : vnode["F0203"].InnerText,
                    Soort = (vnode["F0204"] == null) ? "" : vnode["F0204"].InnerText
                });
        }

        /// <summary>
        /// kostenplaats opzoeken obv administratie
        /// </summary>
        private void GetKostenplaatsen()
        {
            // Built the same way as the chart of accounts, from the 911 export and its R0911
            // records. A missing description becomes an empty string.
            kostenplaatsen = new List<Kostenplaats>();

            string cashadmin =
                 administraties.First(a => a.Value.Equals(Administratie)).Key;
            // admin = CashWebServiceOmgeving/administratiecode
            string[] adminsplit = cashadmin.Split('/');
            string CashWebServiceOmgeving = adminsplit[0];
            string cashadmcode = adminsplit[1];
            // als er geen omgeving is dan is het een lokale omgeving; dan moet er een lege string worden doorgegeven
            if (CashWebServiceOmgeving == "CashWin") CashWebServiceOmgeving = "";

            String buffer = "";
            ObriZa.CashServices.Administration cashadministratie = new ObriZa.CashServices.Administration();
            cashadministratie.admCode = cashadmcode;
            cashadministratie.admMap = CashWebServiceOmgeving;
            ar = csw.Export(token, "911", cashadministratie, out buffer);
            if (ar.code != 1)
            {
                Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(ar.message);
                return;
            }

            XmlDocument xmlApp = new XmlDocument();
            xmlApp.XmlResolver = null;
            buffer = buffer.Substring(buffer.IndexOf("<cash>"));
            xmlApp.LoadXml(buffer);

            XmlNodeList vxml = xmlApp.SelectNodes("/cash/errors");
            if (vxml.Count != 0)
            {
                String vxmlerror = vxml[0]["error"].InnerText;
                Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(vxmlerror);
                System.Windows.Forms.MessageBox.Show(vxmlerror,
                    string.Empty, System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }

            vxml = xmlApp.SelectNodes("/cash/R0911");
            foreach (XmlNode vnode in vxml)
            {
                kostenplaatsen.Add(new Kostenplaats()
                {
                    Code = vnode["F0911"].InnerText,
                    Omschrijving = (vnode["F0912"] != null)? vnode["F0912"].InnerText : ""
                });
            }
        }



        #endregion
        #endregion
    }
}
