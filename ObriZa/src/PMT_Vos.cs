/*
 * Reads weekly planned and realised hours and turnover for one store from a web service and turns
 * them into four fixed ledger rows. A settings form, created on first access, supplies the
 * username, password and store number. Its settings-changed event copies the credentials to the
 * base class and rebuilds the administration dictionary, which holds only the store number as both
 * key and value. Inlezen maps a period to a block of weeks, sums the department figures over those
 * weeks, and reports hour totals and turnover per hour.
 */
using MelveVik;
using BelvaRix;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace ObriZa
{
    public class PMT_Vos
        : PakketKoppelingBase
    {
        private Forms.FrmPMT_Vos formulier;
        private Dictionary<string, string> administraties = new Dictionary<string, string>();


        /// <summary>
        /// Reverse lookup: returns the key whose value equals the selected Administratie, or null
        /// when no entry matches.
        /// </summary>
        protected string AdministratieID
        {
            get
            {
                return administraties
                            .Where(admin => admin.Value.Equals(Administratie))
                            .Select(admin => admin.Key)
                            .FirstOrDefault();
            }
        }


        public override bool Beschikbaar
        {
            get
            {
                return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.VOSPMT);
            }
        }


        public override Form Formulier
        {
            get
            {
                if (formulier == null)
                {
                    formulier = new Forms.FrmPMT_Vos();
                    // The Disposed handler clears the field, so the next access to Formulier
                    // builds a fresh form with both handlers attached.
                    formulier.Disposed += formulier_Disposed;
                    formulier.OnSettingsChanged += formulier_OnSettingsChanged;
                }

                return formulier;
            }
        }



        private void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            Username = formulier.Gebruikersnaam;
            Password = formulier.Wachtwoord;

            // With either credential empty the dictionary is reset, so Administraties returns an
            // empty list.
            if (String.IsNullOrEmpty(formulier.Gebruikersnaam) || String.IsNullOrEmpty(formulier.Wachtwoord))
                administraties = new Dictionary<string, string>();
            else
                GetAdministraties();

            // The base class is notified in both branches, also when the list was just emptied.
            AdministratiesChanged();
        }


        private void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;
        }


        public override bool? RequieresLogin
        {
            get { return true; }
        }


        public override List<string> Administraties
        {
            get
            {
                return administraties.Select(admin => admin.Value).ToList();
            }
        }

        public override string FinancieelPakket
        {
            get { return "PMT Vos Supermarkten"; }
        }

        public override string PakketID
        {
            get { return "Vos_PMT_db"; }
        }


        public override BronSoort BronSoort
        {
            get { return BronSoort.Budget; }
        }


        public override DataTable Inlezen(int periode, int jaar)
        {
            DataTable tabInlezen = new DataTable();
            tabInlezen.Columns.AddRange(
                            new DataColumn[]
                            {
                                new DataColumn("GrootboekNr", typeof(string)),
                                new DataColumn("Omschrijving", typeof(string)),
                                new DataColumn("Debet", typeof(string)),
                                new DataColumn("Credit", typeof(string))
                            });




            // Each period spans four weeks, e.g. periode 3 gives weeks 9 to 12; period 13 is
            // stretched to five weeks, 49 to 53.
            int startWeek = ((periode - 1) * 4) + 1;
            int eindWeek = ((periode - 1) * 4) + 4;
            if (periode == 13)
            {
                eindWeek = ((periode - 1) * 4) + 5;
            }

            double normUren = 0,
                   realUren = 0,
                   totaleOmzet = 0;

            ObriZa.PMT_BusinessintelApi.BusinessintelApiService service;
            ObriZa.PMT_BusinessintelApi.PlannedAndActualResult sales;


            for (int week = startWeek; week <= eindWeek; week++ )
            {
                // Each week gets its own service object and auth header, followed by one call with
                // the store number, year and week.
                service = new ObriZa.PMT_BusinessintelApi.BusinessintelApiService();
                service.AuthHeaderElement = new ObriZa.PMT_BusinessintelApi.AuthHeader();
                service.AuthHeaderElement.username = ((Forms.FrmPMT_Vos)Formulier).Gebruikersnaam;
                service.AuthHeaderElement.password = ((Forms.FrmPMT_Vos)Formulier).Wachtwoord;

                sales = service.ReportPlannedAndActual(((Forms.FrmPMT_Vos)Formulier).Winkelnummer, jaar, week);
                // A week with no result or no departments adds nothing to the totals.
                if (sales != null && sales.departments != null)
                {
                    foreach (ObriZa.PMT_BusinessintelApi.PlannedAndActualDepartment afdeling in sales.departments)
                    {
                        normUren += afdeling.norm_hours;
                        realUren += afdeling.realised_hours;
                        // Hours are summed for every department, but turnover leaves out
                        // departments named "VKA" and "MAN".
                        if (afdeling.department_name != "VKA" && afdeling.department_name != "MAN")
                            totaleOmzet += afdeling.realised_turnover;
                    }
                }
            }

            // Totals are rounded to whole numbers and written to the Debet column as text, with
            // Credit always "0".
            tabInlezen.Rows.Add("9000001", "Gewerkte uren Norm", Math.Round(normUren, 0).ToString(), "0");
            tabInlezen.Rows.Add("9000002", "Gewerkte uren Gerealiseerd", Math.Round(realUren, 0).ToString(), "0");
            // Productivity is total turnover divided by total hours, e.g. 12000 turnover over 400
            // norm hours gives "30".
            tabInlezen.Rows.Add("9000003", "Productiviteit per uur Norm", Math.Round(totaleOmzet/normUren, 0).ToString(), "0");
            tabInlezen.Rows.Add("9000004", "Productiviteit per uur Gerealiseerd", Math.Round(totaleOmzet/realUren, 0).ToString(), "0");


            return tabInlezen;
        }


        public override string Validate()
        {
            // Returns the error key when no username is set; null means valid.
            if (String.IsNullOrEmpty(formulier.Gebruikersnaam))
                return "AccountRequiered";

            return null;
        }

        private void GetAdministraties()
        {
            // The dictionary is replaced by a single entry whose key and value are both the store
            // number.
            administraties = new Dictionary<string, string>();
            administraties.Add(formulier.Winkelnummer, formulier.Winkelnummer);           
        }
    }
}
