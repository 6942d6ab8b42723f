/*
 * Reads ledger balances from a web service proxy and returns them in a six-column table of text
 * values. The settings form holds the service URL and the credentials. A settings change copies
 * the credentials into this object, reloads the company list from a companies service and calls
 * AdministriesChanged. Inlezen builds the export URL from the form's URL and the selected company
 * name, requests the range from January 1 to the end of the chosen month, and maps each record
 * through the client relation's format patterns.
 */
using ValbeVel;
using ObriZa.Forms;
using ObriZa.LordenoServices;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net;
using System.Windows.Forms;

namespace ObriZa
{
    public class Lorderex_Navision_Api_Kostenplaatsen : PakketKoppelingBaseKostenplaatsen
    {
        private FrmNavisionLordeno formulier;
        /// <summary>
        /// Maps each company key from the companies service to its name. The name, not the key, is
        /// listed and later placed in the export URL as the selected company.
        /// </summary>
        private Dictionary<string, string> administraties = new Dictionary<string, string>();

        public override bool Beschikbaar
        {
            get
            {
                return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.INTCELNAVA);
            }
        }

        public override List<string> Administraties
        {
            get { return this.administraties.Values.OrderBy(naam => naam).ToList(); }
        }

        public override Form Formulier
        {
            get
            {
                if (this.formulier == null)
                {
                    this.formulier = new FrmNavisionLordeno();
                    this.formulier.Disposed += formulier_Disposed;
                    this.formulier.OnSettingsChanged += formulier_settingsChanged;
                }

                return this.formulier;
            }
        }

        private void formulier_settingsChanged(object sender, EventArgs e)
        {
            // Kept here, because a form built again after a dispose has the stored URL but no
            // credentials.
            this.Username = this.formulier.Gebruikersnaam;
            this.Password = this.formulier.Wachtwoord;

            this.GetAdministraties();

            this.AdministratiesChanged();
        }

        private void formulier_Disposed(object sender, EventArgs e)
        {
            this.formulier = null;
        }

        public override string FinancieelPakket
        {
            get
            {
                return "Microsoft Navision Lordeno";
            }
        }

        public override string PakketID
        {
            get
            {
                return "Lordeno_Navision_api";
            }
        }


        public override bool? RequieresLogin
        {
            get { return true; }
        }
        /// <summary>
        /// Treats periode as a calendar month. For example, jaar 2024 and periode 2 give 2024-01-01
        /// to 2024-02-29. A periode outside 1 to 12 makes DaysInMonth throw.
        /// </summary>
        public override DataTable Inlezen(int periode, int jaar)
        {
            DataTable dt = new DataTable();
            dt.Columns.AddRange(new DataColumn[] {
                new DataColumn("GrootboekNr", typeof(string)),
                new DataColumn("Omschrijving", typeof(string)),
                new DataColumn("Kostenplaatscode", typeof(string)),
                new DataColumn("Kostenplaatsomschrijving", typeof(string)),
                new DataColumn("Debet", typeof(string)),
                new DataColumn("Credit", typeof(string))
            });


            try
            {
               
                var service = new WS_Lordeno();

                // The URL comes from the form, which Formulier creates with the stored URL when it
                // was never opened or has been disposed; the credentials were kept when the
                // settings last changed.
                var frm = (FrmNavisionLordeno)this.Formulier;
                service.Url = $"{frm.URL}/{this.Administratie}/Codeunit/WS_Lordeno";
                service.Credentials = new NetworkCredential(this.Username, this.Password);

                string monthstart = jaar + "-01-01";
                string monthend = jaar + "-" + periode.ToString("00") + "-" + DateTime.DaysInMonth(jaar, periode);

                var response = new Root();

                // Both dates and the response are passed by ref, so the call may change them; the
                // rows are read from response.Data afterwards.
                service.SpeedBookExport(ref monthstart, ref monthend, ref response);

                string json = Newtonsoft.Json.JsonConvert.SerializeObject(response.Data);

                // A null Data array yields an empty table instead of an error.
                foreach (var item in response.Data ?? new Data[0])
                {

                    // The six fields get the codes a to f in the same order as the positional
                    // fields of the SQL reader: account, description, cost center code and name,
                    // and cost carrier code and name.
                    List<Opmaakgegeven> data = new List<Opmaakgegeven>();
                    data.Add(new Opmaakgegeven() { Code = "a", Waarde = item.GrootboekNr });
                    data.Add(new Opmaakgegeven() { Code = "b", Waarde = item.Omschrijving });
                    data.Add(new Opmaakgegeven() { Code = "c", Waarde = item.Kostenplaatscode });
                    data.Add(new Opmaakgegeven() { Code = "d", Waarde = item.Kostenplaatscodeomschrijving });
                    data.Add(new Opmaakgegeven() { Code = "e", Waarde = item.Kostendragercode });
                    data.Add(new Opmaakgegeven() { Code = "f", Waarde = item.Kostendragercodeomschrijving }); 

                    string rekeningnr = DataUtilities.BepaalWaardeViaOpmaakExtra(this.KlantRelatie.OpmaakRekeningnummer, data);
                    string rekeningomschr = DataUtilities.BepaalWaardeViaOpmaakExtra(this.KlantRelatie.OpmaakRekeningomschrijving, data);
                    string kostenplaatscode = DataUtilities.BepaalWaardeViaOpmaakExtra(this.KlantRelatie.OpmaakKostenplaatscode, data);
                    string kostenplaatsomschrijving = DataUtilities.BepaalWaardeViaOpmaakExtra(this.KlantRelatie.OpmaakKostenplaatsomschrijving, data);
                    decimal saldo = new decimal(0);

                    // The text is parsed with en-US rules and any number style, so 1,234.565
                    // becomes 1234.565, which then rounds half to even to 1234.56. Text that fails
                    // to parse leaves saldo at 0.
                    decimal.TryParse(item.Saldo, System.Globalization.NumberStyles.Any, new System.Globalization.CultureInfo("en-US"),  out saldo);

                    saldo = Math.Round(saldo, 2);

                    string debet = saldo > 0 ? saldo.ToString() : "0";
                    string credit = saldo > 0 ? "0" : Math.Abs(saldo).ToString();

                    // Positive balances go to Debet, negative ones go to Credit as a positive
                    // number, and zero gives 0 in both columns.
                    dt.Rows.Add(rekeningnr,
                                    rekeningomschr,
                                    kostenplaatscode,
                                    kostenplaatsomschrijving,
                                    saldo > 0 ? saldo.ToString() : "0",
                                    saldo < 0 ? (saldo * -1).ToString() : "0");

                }
            }
            catch 
            {
                throw;
            }


            return dt;
        }

        public override string Validate()
        {
            return "";
        }

        /// <summary>
        /// Clears the list first, then reads the company records with the credentials typed in the
        /// form. A duplicate Key makes Add throw; that error and any service error are swallowed,
        /// leaving the list empty or partly filled.
        /// </summary>
        private void GetAdministraties()
        {
            this.administraties.Clear();

            try
            {
                var service = new Companies_Service();

                // The companies are always read from the fixed "LORDENO LIVE" company path,
                // whichever company is selected.
                service.Url = $"{this.formulier.URL}/{"LORDENO LIVE"}/Page/Companies";
                service.Credentials = new NetworkCredential(this.formulier.Gebruikersnaam, this.formulier.Wachtwoord);

                var response = new Root();

                var companies = service.ReadMultiple(null, null, 0);

                foreach (var comp in companies)
                {
                    this.administraties.Add(comp.Key, comp.Name);
                }
            }
            catch {}
        }
    }
}
