/*
 * Exports the financial period files of one client relation or one consolidation to the FinConnect
 * web service as a single serialized FinanData document. The Formulier property creates the
 * options form that supplies the credentials, the period range, the consolidation flag and the
 * file list, so it must exist before PreExport and Export run. PreExport validates the periods,
 * checks the service status with the entered credentials, and finds or creates the remote
 * customer, which it keeps in a field. Export then fetches the customer's data types, builds the
 * document with CreateFinancialData and AddAccounts, and uploads it. Every service method builds
 * its own client on a binding from CreateBinding, logs any exception, and then returns null or
 * false.
 */
using Microsoft.Practices.EnterpriseLibrary.Logging;
using Noogen.Validation;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.IO;
using System.Reflection;
using System.Collections;
using System.ServiceModel;
using System.ServiceModel.Channels;

using ValbeVel;
using TorroNia.Finan;
using TorroNia.Finan.FinConnect;
using TorroNia.FinConnect;
using TorroNia.FinConnect.New;
using BelvaRix;

namespace TorroNia
{
    /// <summary>
    /// Fyndoo export via de FinConnect webservice
    /// </summary>
    public class FyndooAdvise : ExportBase
    {
        /// <summary>
        /// Base address; each service method appends one of the paths below with string.Format to
        /// build its endpoint, for example this value plus the status path for the credential
        /// check.
        /// </summary>
        private string Server = "https://advise.fyndoo.com";
        private string StatusService = "/finconnect/v2/status";
        private string GroupService = "/finconnect/v2/group";
        private string CustomerService = "/finconnect/2018/1/customer";
        private string DataTypeService = "/finconnect/v2/datatype";
        private string ImportService = "/finconnect/v2/import";
        private string SBIService = "/finconnect/v2/sbicode";
        private string LegalFormService = "/finconnect/v2/legalform";

        /// <summary>
        /// Runtime type name of this instance, used as the key for localized messages and for the
        /// ExportExceptions thrown in PreExport; a subclass would report its own name here.
        /// </summary>
        public string NaamKlasse
        {
            get { return this.GetType().Name; }
        }

        /// <summary>
        /// Remote customer found or created by PreExport; Export, RetrieveDataTypes and
        /// TransferFinancialData all read it, so a successful PreExport must come first.
        /// </summary>
        TorroNia.FinConnect.New.Customer customer;


        /// <summary>
        /// Yields AdviesPlus as the only license type this export is tied to.
        /// </summary>
        public override IEnumerable<ConfigMgr.LicentieType> BeschikbaarBijModule
        {
            get { yield return ConfigMgr.LicentieType.AdviesPlus; }
        }

        public override bool IsRadioButton
        {
            get { return false; }
        }

        public override string Naam
        {
            get { return "Fyndoo Advise"; }
        }

        /// <summary>
        /// Fixed identifier; Export also builds a message key from it ("Genereren_" plus this
        /// value) and uses it as the key of the exception thrown when sending fails.
        /// </summary>
        public override string Id
        {
            get { return "FyndooAdvise"; }
        }

        /// <summary>
        /// Positions in a file name split on SCHEIDINGSTEKEN; AddAccounts reads the year from part
        /// 1 and the month or period number from part 2, so a name like X_2020_03 gives year 2020
        /// and period 3.
        /// </summary>
        protected const int NAAM_INDEX = 0;
        protected const int JAAR_INDEX = 1;
        protected const int MAAND_INDEX = 2;
        public const char SCHEIDINGSTEKEN = '_';

        /// <summary>
        /// Options form shared by nearly every step: it supplies the user name and password for
        /// each service call, the period range, the consolidation flag and the list of files, so
        /// most methods here expect it to be set.
        /// </summary>
        FrmFyndooAdvise formulier;

        /// <summary>
        /// The form is created lazily, and on every access it receives the current client relation
        /// and consolidation, so it reflects this export's values each time it is fetched.
        /// </summary>
        public override System.Windows.Forms.Form Formulier
        {
            get
            {
                if (this.formulier == null)
                {
                    this.formulier = new FrmFyndooAdvise();
                    this.formulier.Disposed += new EventHandler(formulier_Disposed);
                }
                this.formulier.Klantrelatie = this.Klantrelatie;
                this.formulier.Consolidatie = this.Consolidatie;
                return this.formulier;
            }
        }

        /// <summary>
        /// Clears the cached form once it is disposed, so the next Formulier access builds a new
        /// one instead of handing out a disposed instance.
        /// </summary>
        private void formulier_Disposed(object sender, EventArgs e)
        {
            this.formulier = null;
        }

        /// <summary>
        /// The day of the given date is ignored: the method goes to the first of the month, adds a
        /// month and steps back one day, so 10 Feb 2020 becomes 29 Feb 2020.
        /// </summary>
        private DateTime GetEndOfMonth(DateTime beginOfMonth)
        {
            DateTime oDate = new DateTime(beginOfMonth.Year, beginOfMonth.Month, 1).AddMonths(1).AddDays(-1);
            return oDate;
        }

        /// <summary>
        /// Adds a column that covers one month and returns its id. The id is the year followed by
        /// the unpadded month, so March 2020 gives "20203" and December 2020 gives "202012". The
        /// title is only the year, and the start is the given date itself.
        /// </summary>
        private string CreateCollumForSingleMonth(DateTime date, TimeLine tl)
        {
            var column = new Column
            {
                Id = date.Year.ToString() + date.Month.ToString(),
                Title = date.Year.ToString(),
                StartDate = date,
                EndDate = GetEndOfMonth(date),
                Currency = "EUR", Scale = 1
            };
            tl.Columns.Add(column);
            return column.Id;
        }

        private string CreateCollumn(DateTime currentDateTime, DateTime? dateTimePrevFile, TimeLine tl)
        {
            // With no start date, or when the current month is the start month itself, the column
            // covers one calendar month; otherwise it spans from the start date to the end of the
            // current month.
            if (!dateTimePrevFile.HasValue || (dateTimePrevFile.Value.Year == currentDateTime.Year && dateTimePrevFile.Value.Month == currentDateTime.Month))
            {
                return CreateCollumForSingleMonth(currentDateTime, tl);
            }
            // Wider column: the id comes from the current month, but the title year and the start
            // come from the start date. For example, a start of 1 Feb 2021 and a current month of
            // April 2021 give id "20214", title "2021" and a range of 1 Feb to 30 Apr 2021.
            var column = new Column
            {
                Id = currentDateTime.Year.ToString() + currentDateTime.Month.ToString(),
                Title = dateTimePrevFile.Value.Year.ToString(),
                StartDate = dateTimePrevFile.Value,
                EndDate = GetEndOfMonth(currentDateTime),
                Currency = "EUR", Scale = 1
            };
            tl.Columns.Add(column);
            return column.Id;
        }

        /// <summary>
        /// De werkelijke situatie per kolom is de stand in die maand. Omdat SDB cumulatief werkt, 
        /// moet het bedrag in de huidige maand verminderd worden met het werkelijke bedrag in de vorige periode.
        /// </summary>
        private decimal BerekenEnkelvoudigBedrag(List<Cell> cellen, decimal nieuwBedrag, string currentColumnId, string previousColumnId)
        {
            // The cumulative year-to-date amount becomes a monthly amount by subtracting the
            // previous file's column year-to-date amount, e.g. 300 in March minus 200 in February
            // gives 100. Without a cell for the previous file, the full amount stays.
            decimal teBerekenenBedrag = nieuwBedrag;
            // Only the first cell with the previous column id counts. Its raw container amount is
            // subtracted rather than its already reduced Value, because the source amounts are
            // cumulative.
            var matchingCelInPreviousPeriod = cellen.Where(c => c.Column.Equals(previousColumnId)).FirstOrDefault();
            if (matchingCelInPreviousPeriod != null)
            {
                var vorigeBedrag = matchingCelInPreviousPeriod.ValueInDataContainer;
                return teBerekenenBedrag -= vorigeBedrag;
            }
            return teBerekenenBedrag;
        }

        /// <summary>
        /// Reads one period file and appends one cell per data container to the shared account
        /// list, creating an account the first time an id appears. After all files, each account
        /// therefore holds one cell per column, in file order. The startBoekjaar flag keeps amounts
        /// cumulative for a financial year's first column; otherwise vorigeKolomId names the column
        /// whose raw amounts are subtracted.
        /// </summary>
        private void AddAccounts(string kolomId, string bestandsNaam, ref List<Account> accounts, bool startBoekjaar, string vorigeKolomId, ExportBase.UpdateStatus updateItemProgressStatus)
        {
            string[] bestandsNaamOnderdelen = System.IO.Path.GetFileNameWithoutExtension(bestandsNaam).Split(FyndooAdvise.SCHEIDINGSTEKEN);
            // The period count comes from the consolidation or from the client relation, depending
            // on the form's flag, which matches the kind of file read below.
            int iAantalPeriodes = formulier.ExportConsolidatie ? base.Consolidatie.AantalPeriodes : base.Klantrelatie.AantalPeriodes.Key;
            // With 12 or 4 periods per year the label is a month name; otherwise it reads as a
            // week when 54 periods are set, else as a period. That 54 check uses the same period
            // count as above.
            string periodelabel = (iAantalPeriodes == 12 || iAantalPeriodes == 4)
                ? Taalmodule.GetInstance().NaamMaand(Convert.ToInt32(bestandsNaamOnderdelen[MAAND_INDEX]))
                : String.Format("{0} {1:D2} -", Taalmodule.GetInstance().Algemeen((iAantalPeriodes == 54 ? "cap_week" : "cap_periode")), Convert.ToInt32(bestandsNaamOnderdelen[MAAND_INDEX]));
            // The progress text is the period label followed by the year part of the file name,
            // for example a month name and then 2020.
            string progressMessage = string.Format("{0} {1}", periodelabel, bestandsNaamOnderdelen[JAAR_INDEX]);
            if (updateItemProgressStatus != null)
                updateItemProgressStatus(this, new ProgressArgs(0, progressMessage));

            // The consolidation flag also picks the file reader; the file is read in full before
            // its flattened container list is taken.
            IDataBestand bestand = (formulier.ExportConsolidatie) ? (IDataBestand)new ConsolidatieBestand(bestandsNaam) : new Bronbestand(bestandsNaam);
            bestand.Inlezen();
            var data = bestand.DataContainersAlsPlatteLijst;

            // Resultaat uit reguliere bedrijfsuitoefening na belastingen: 0.1.0.10

            string rootId = "0.1.2.7";
            // wzj is the corrected amount of the first container. When it is zero, no search for
            // the target id is made, and subtracting it below changes nothing.
            decimal wzj = bestand.Containers[0].Value.BedragNaCorrectie;
            if (wzj != 0.0m)
            {
                var resultaat_na_belastingen = data.FirstOrDefault(dc => dc.Value != null && dc.Value.Id.Equals("0.1.0"));
                var total = resultaat_na_belastingen.Value;
                if (total != null && total.BedragNaCorrectie != 0.0m)
                    rootId = "0.1.0.10";
                else
                    rootId = "0.1.2.7";
            }

            int counter = 0;
            foreach (var dataContainer in data)
            {
                IDataContainer value = dataContainer.Value;
                // Accounts are matched by container id across all files, so the same id in a later
                // file adds a cell to the existing account instead of creating a second one.
                var account = accounts.FirstOrDefault(a => a.Id == dataContainer.Value.Id);

                if (account == null)
                {
                    // New accounts get booking sign Debet, whatever the sign of their amounts.
                    account = new Account
                                  {
                                      Id = dataContainer.Value.Id,
                                      Cells = new List<Cell>(),
                                      BookingSign = "Debet"
                                  };
                    accounts.Add(account);
                }
                // Ids starting with "0" keep the raw amount, as does every id in a start-of-year
                // column. Other ids get the difference with the previous column, e.g. raw 300 now
                // and 200 before give 100. ValueInDataContainer keeps the raw amount so that the
                // next column can subtract it.
                Cell c = new Cell
                {
                    Column = kolomId,
                    Value = (!startBoekjaar && (!dataContainer.Value.Id.StartsWith("0"))) ? BerekenEnkelvoudigBedrag(account.Cells, value.BedragNaCorrectie, kolomId, vorigeKolomId) : value.BedragNaCorrectie,
                    Entered = true,
                    ValueInDataContainer = value.BedragNaCorrectie
                };
                // The account with the chosen target id has wzj taken off after any differencing,
                // so a cell of 100 with wzj 40 becomes 60; its raw amount stays unchanged for the
                // next column.
                if (account.Id == rootId)
                    c.Value -= wzj;
                account.Cells.Add(c);

                counter++;
                // Item progress is the share of this file's containers done so far, and it starts
                // again from 0 for each file.
                if (updateItemProgressStatus != null)
                    updateItemProgressStatus(this, new ProgressArgs((double)counter / (double)data.Count, progressMessage));
            }
        }

        /// <summary>
        /// Must run before Export. It takes the client relation or the consolidation from the form,
        /// checks the period range and the credentials, and sets the customer field. It returns
        /// false when there is no form or source, when the user cancels the choice dialog, or when
        /// creating the customer fails. Missing or reversed periods and a failed status check throw
        /// ExportException instead.
        /// </summary>
        public override bool PreExport()
        {
            string reference = string.Empty;

            // A client relation is used only when consolidation is off and one is set; otherwise
            // any consolidation on the form is used, and its name serves as the reference id
            // instead of the relation id.
            if (formulier != null && !formulier.ExportConsolidatie && !Equals(formulier.Klantrelatie, null))
            {
                Klantrelatie = formulier.Klantrelatie;
                reference = Klantrelatie.Id;
            }
            else if (formulier != null && !Equals(formulier.Consolidatie, null))
            {
                Consolidatie = formulier.Consolidatie;
                reference = Consolidatie.ConsolidatieNaam;
            }
            else
            {
                return false;
            }

            // Controleer of er data is opgegeven.
            if (!formulier.GetPeriode1.HasValue)
                throw new ExportException(NaamKlasse, "periode1_null");
            if (!formulier.GetPeriode2.HasValue)
                throw new ExportException(NaamKlasse, "periode2_null");
            // Equal periods pass; only a first period that lies after the second is rejected.
            if (formulier.GetPeriode1.Value > formulier.GetPeriode2.Value)
                throw new ExportException(NaamKlasse, "periode1_na_periode2");

            // Controleer of de connectie met de server mogelijk is (status oke)
            bool isOk = CheckStatusAndCredentials();

            // A status other than exactly "ok", or an exception during the check, ends up in the
            // else branch and throws login_failed.
            if (isOk)
            {

                // Controleer of de customer al bestaat in FinConnect, zo niet, creëer deze.
                customer = FindCustomersByReferenceId(reference);

                // The lookup also returns null after a logged exception, so an error while
                // searching leads into the creation path just like a customer that does not exist.
                if (customer == null)
                {
                    // First retrieve all groups from Fyndoo
                    TorroNia.FinConnect.SharedTypes.Group[] Groups = RetrieveGroups();
                    TorroNia.FinConnect.SharedTypes.Group Kantoor = null;

                    // Retrieve all legalforms
                    TorroNia.FinConnect.SharedTypes.LegalForm[] LegalForms = RetrieveLegalForms();
                    TorroNia.FinConnect.SharedTypes.LegalForm LegalForm = null;

                    // Retrieve all SBI-codes
                    TorroNia.FinConnect.SharedTypes.SBICode[] SBICodes = RetrieveSBICodes();
                    TorroNia.FinConnect.SharedTypes.SBICode SBICode = null;

                    // The choice dialog receives all three lists; cancelling it returns false
                    // before anything is created on the service.
                    FrmFinanKeuzes frm = new FrmFinanKeuzes();
                    frm.Groups = Groups;
                    frm.SBICodes = SBICodes;
                    frm.LegalForms = LegalForms;

                    if (frm.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                    {
                        return false;
                    }
                    // The dialog's choices feed the new customer built below. For a consolidation,
                    // only its name, period count and these three choices are sent; chamber of
                    // commerce number, street, zip code and city stay null.
                    Kantoor = frm.Kantoor;
                    SBICode = frm.SBICode;
                    LegalForm = frm.LegalForm;

                    // Maak customer aan
                    TorroNia.FinConnect.New.Customer create = new TorroNia.FinConnect.New.Customer
                    {
                        referenceId = reference,
                        name = (formulier.ExportConsolidatie) ? Consolidatie.ConsolidatieNaam : Klantrelatie.Handelsnaam_Rapportage,
                        chamberOfCommerce = (formulier.ExportConsolidatie) ? null : Klantrelatie.Kvknummer,
                        street = (formulier.ExportConsolidatie) ? null : Klantrelatie.Adres,
                        zipcode = (formulier.ExportConsolidatie) ? null : Klantrelatie.Postcode,
                        city = (formulier.ExportConsolidatie) ? null : Klantrelatie.Woonplaats,
                        numberOfPeriodsInYear = (formulier.ExportConsolidatie) ? Consolidatie.AantalPeriodes : Klantrelatie.AantalPeriodes.Key,
                        groups = new TorroNia.FinConnect.New.Group[]
                                 {
                                     new TorroNia.FinConnect.New.Group()
                                         {
                                             // The access level is converted between the two
                                             // generated enum types by member name, so Enum.Parse
                                             // throws if that name does not exist in the target
                                             // type.
                                             id = Kantoor.id,
                                             name = Kantoor.name,
                                             description = Kantoor.description,
                                             accessLevel = (TorroNia.FinConnect.New.AccessLevel)Enum.Parse(typeof(TorroNia.FinConnect.New.AccessLevel), Kantoor.accessLevel.ToString()),
                                             accessLevelSpecified = Kantoor.accessLevelSpecified
                                         }
                                 },
                        sbiCode = new TorroNia.FinConnect.New.SBICode[]
                        {
                            new TorroNia.FinConnect.New.SBICode()
                                {
                                    id = SBICode.id,
                                    name = SBICode.name,
                                    longDescription = SBICode.longDescription,
                                    shortDescription = SBICode.shortDescription
                                }
                        },
                        legalForm = new TorroNia.FinConnect.New.LegalForm()
                                    {
                                        id = LegalForm.id,
                                        description = LegalForm.description,
                                        name = LegalForm.name
                                    }
                    };

                    // The customer returned by the service replaces the field; a null result,
                    // including one caused by a logged exception, stops the export with false.
                    customer = CreateNewCustomer(create);

                    if (customer == null)
                        return false;
                }
            }
            else
            {
                throw new ExportException(NaamKlasse, "login_failed");
            }
            return true;
        }

        /// <summary>
        /// Exporteer naar Fyndoo Advise.  
        /// Source een of meerdere bestanden uit de projectenmap.
        /// </summary>
        public override void Export(ExportBase.UpdateStatus updateProgressStatus, ExportBase.UpdateStatus updateItemProgressStatus)
        {
            // Overall progress starts at 0, rises toward 0.95 during the file loop and is set to
            // 0.95 before the upload; the item bar shows per-file progress and then the sending
            // message.
            string progressMessage = Taalmodule.GetInstance().Melding(NaamKlasse, string.Format("Genereren_{0}", this.Id));

            if (updateProgressStatus != null)
                updateProgressStatus(this, new ProgressArgs(0, progressMessage));

            if (updateItemProgressStatus != null)
                updateItemProgressStatus(this, new ProgressArgs(0, ""));

            // Retrieve all datatypes for this Customer
            TorroNia.FinConnect.SharedTypes.DataType[] DataTypes = RetrieveDataTypes();

            // Creating the FinanData XML.
            string FinanData = CreateFinancialData(updateProgressStatus, updateItemProgressStatus);

            if (updateProgressStatus != null)
                updateProgressStatus(this, new ProgressArgs(0.95, progressMessage));

            if (updateItemProgressStatus != null)
                updateItemProgressStatus(this, new ProgressArgs(0, "Verzenden gegevens"));

            // Transfer the data to the server. 
            // Assuming DataType[0] is the FinanData datatype
            bool result = TransferFinancialData(FinanData, DataTypes[0]);

            // Open browser when export is succesfully.
            if (result)
            {
                // On success, the customer's page on the service opens in the default browser,
                // using the UUID of the customer set by PreExport. A false result, including one
                // after a logged exception during upload, throws Data_niet_verzonden.
                Process.Start(string.Format("https://advise.fyndoo.com/customer/{0}", customer.UUID));
            }
            else
            {
                throw new ExportException(this.Id, "Data_niet_verzonden");
            }
        }

        private TorroNia.FinConnect.New.Customer CreateNewCustomer(TorroNia.FinConnect.New.Customer create)
        {
            // Same steps as every service method here: a new client per call on the binding from
            // CreateBinding, the default credentials behavior replaced by CustomCredentials before
            // the form's user name and password are set, and any exception logged and turned into
            // a null result.
            try
            {
                // Create binding for the connection
                CustomBinding myBinding = CreateBinding();

                // Create endpoint for the connection
                EndpointAddress myEndpoint = new EndpointAddress(string.Format("{0}{1}", Server, CustomerService));

                using (CustomerServiceClient client = new CustomerServiceClient(myBinding, myEndpoint))
                {
                    // Remove default behaviors
                    client.ChannelFactory.Endpoint.Behaviors.Remove<System.ServiceModel.Description.ClientCredentials>();

                    // Add custom behaviors
                    client.ChannelFactory.Endpoint.Behaviors.Add(new CustomCredentials());

                    // Set the client credentials
                    client.ClientCredentials.UserName.UserName = formulier.Username;
                    client.ClientCredentials.UserName.Password = formulier.Password;

                    // Call the method
                    createCustomerResponse response = client.createCustomer(new TorroNia.FinConnect.New.createCustomer() { customer = create });

                    // The created customer returned here becomes the object that the later calls
                    // and the browser step read.
                    return response.@return;
                }
            }
            catch (Exception ex)
            {
                // Log exception
                Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(ex);
            }
            return null;
        }

        /// <summary>
        /// Uploads the document text with the given data type for the customer set by PreExport,
        /// asking the service to overwrite existing data. The customer is first copied into the
        /// SharedTypes shape, with street and house number joined and trimmed, so a missing number
        /// leaves no trailing space.
        /// </summary>
        private bool TransferFinancialData(string FyndooAdvise, TorroNia.FinConnect.SharedTypes.DataType DataType)
        {
            try
            {
                // Create binding for the connection
                CustomBinding myBinding = CreateBinding();

                // Create endpoint for the connection
                EndpointAddress myEndpoint = new EndpointAddress(string.Format("{0}{1}", Server, ImportService));

                using (ImportServiceClient client = new ImportServiceClient(myBinding, myEndpoint))
                {
                    // Remove default behaviors
                    client.ChannelFactory.Endpoint.Behaviors.Remove<System.ServiceModel.Description.ClientCredentials>();

                    // Add custom behaviors
                    client.ChannelFactory.Endpoint.Behaviors.Add(new CustomCredentials());

                    // Set the client credentials
                    client.ClientCredentials.UserName.UserName = formulier.Username;
                    client.ClientCredentials.UserName.Password = formulier.Password;

                    // Call the method
                    importDataResponse response = client.importData(new TorroNia.FinConnect.ImportData()
                    {
                        customer = new TorroNia.FinConnect.SharedTypes.Customer()
                        {
                            id = customer.id,
                            referenceId = customer.referenceId,
                            name = customer.name,
                            chamberOfCommerce = customer.chamberOfCommerce,
                            adress = string.Format("{0} {1}", customer.street, customer.housenumber).Trim(),
                            zipcode = customer.zipcode,
                            city = customer.city,
                            numberOfPeriodsInYear = customer.numberOfPeriodsInYear,
                            groups = customer.groups.Select(x => new TorroNia.FinConnect.SharedTypes.Group()
                                {
                                    id = x.id,
                                    name = x.name,
                                    description = x.description,
                                    accessLevel = (TorroNia.FinConnect.SharedTypes.AccessLevel)Enum.Parse(typeof(TorroNia.FinConnect.SharedTypes.AccessLevel), x.accessLevel.ToString()),
                                    accessLevelSpecified = x.accessLevelSpecified = x.accessLevelSpecified
                                }
                            ).ToArray(),
                            sbiCode = customer.sbiCode.Select(x => new TorroNia.FinConnect.SharedTypes.SBICode()
                                {
                                    id = x.id,
                                    name = x.name,
                                    shortDescription = x.shortDescription,
                                    longDescription = x.longDescription
                                }
                            ).ToArray(),
                            legalForm = new TorroNia.FinConnect.SharedTypes.LegalForm()
                            {
                                id = customer.legalForm.id,
                                name = customer.legalForm.name,
                                description = customer.legalForm.description,
                            }
                        },
                        data = FyndooAdvise,
                        datatype = DataType,
                        overwrite = true
                    });

                    // Success is judged only from the reply text, which must begin with
                    // "succesfully", spelled that way, in any letter case; any other reply returns
                    // false without an exception.
                    if (response.@return.StartsWith("succesfully", StringComparison.CurrentCultureIgnoreCase))
                        return true;
                }
            }
            catch (Exception ex)
            {
                // Log exception
                Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(ex);
            }
            return false;
        }

        /// <summary>
        /// Asks for the data types available to the current customer, sending the same converted
        /// customer as the upload; Export uses the first element of the result as the type of the
        /// document.
        /// </summary>
        private TorroNia.FinConnect.SharedTypes.DataType[] RetrieveDataTypes()
        {
            try
            {
                // Create binding for the connection
                CustomBinding myBinding = CreateBinding();

                // Create endpoint for the connection
                EndpointAddress myEndpoint = new EndpointAddress(string.Format("{0}{1}", Server, DataTypeService));

                using (DataTypeServiceClient client = new DataTypeServiceClient(myBinding, myEndpoint))
                {
                    // Remove default behaviors
                    client.ChannelFactory.Endpoint.Behaviors.Remove<System.ServiceModel.Description.ClientCredentials>();

                    // Add custom behaviors
                    client.ChannelFactory.Endpoint.Behaviors.Add(new CustomCredentials());

                    // Set the client credentials
                    client.ClientCredentials.UserName.UserName = formulier.Username;
                    client.ClientCredentials.UserName.Password = formulier.Password;

                    // Call the method
                    var response = client.getDataTypes(new TorroNia.FinConnect.getDataTypes()
                    {
                        customer = new TorroNia.FinConnect.SharedTypes.Customer()
                        {
                            id = customer.id,
                            referenceId = customer.referenceId,
                            name = customer.name,
                            chamberOfCommerce = customer.chamberOfCommerce,
                            adress = string.Format("{0} {1}", customer.street, customer.housenumber).Trim(),
                            zipcode = customer.zipcode,
                            city = customer.city,
                            numberOfPeriodsInYear = customer.numberOfPeriodsInYear,
                            groups = customer.groups.Select(x => new TorroNia.FinConnect.SharedTypes.Group()
                                {
                                    id = x.id,
                                    name = x.name,
                                    description = x.description,
                                    accessLevel = (TorroNia.FinConnect.SharedTypes.AccessLevel)Enum.Parse(typeof(TorroNia.FinConnect.SharedTypes.AccessLevel), x.accessLevel.ToString()),
                                    accessLevelSpecified = x.accessLevelSpecified = x.accessLevelSpecified
                                }
                            ).ToArray(),
                            sbiCode = customer.sbiCode.Select(x => new TorroNia.FinConnect.SharedTypes.SBICode()
                                {
                                    id = x.id,
                                    name = x.name,
                                    shortDescription = x.shortDescription,
                                    longDescription = x.longDescription
                                }
                            ).ToArray(),
                            legalForm = new TorroNia.FinConnect.SharedTypes.LegalForm()
                            {
                                id = customer.legalForm.id,
                                name = customer.legalForm.name,
                                description = customer.legalForm.description,
                            }
                        }
                    });

                    return response;
                }
            }
            catch (Exception ex)
            {
                // Log exception
                Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(ex);
            }
            return null;
        }

        /// <summary>
        /// Fetches the full SBI code list for the choice dialog; unlike the customer-specific
        /// calls, it sends an empty request.
        /// </summary>
        private TorroNia.FinConnect.SharedTypes.SBICode[] RetrieveSBICodes()
        {
            try
            {
                // Create binding for the connection
                CustomBinding myBinding = CreateBinding();

                // Create endpoint for the connection
                EndpointAddress myEndpoint = new EndpointAddress(string.Format("{0}{1}", Server, SBIService));

                using (SBICodeServiceClient client = new SBICodeServiceClient(myBinding, myEndpoint))
                {
                    // Remove default behaviors
                    client.ChannelFactory.Endpoint.Behaviors.Remove<System.ServiceModel.Description.ClientCredentials>();

                    // Add custom behaviors
                    client.ChannelFactory.Endpoint.Behaviors.Add(new CustomCredentials());

                    // Set the client credentials
                    client.ClientCredentials.UserName.UserName = formulier.Username;
                    client.ClientCredentials.UserName.Password = formulier.Password;

                    // Call the method
                    var response = client.getSBICodes(new TorroNia.FinConnect.getSBICodes());
                    return response;
                }
            }
            catch (Exception ex)
            {
                // Log exception
                Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(ex);
            }
            return null;
        }

        /// <summary>
        /// Fetches the legal forms for the choice dialog, again with an empty request object.
        /// </summary>
        private TorroNia.FinConnect.SharedTypes.LegalForm[] RetrieveLegalForms()
        {
            try
            {
                // Create binding for the connection
                CustomBinding myBinding = CreateBinding();

                // Create endpoint for the connection
                EndpointAddress myEndpoint = new EndpointAddress(string.Format("{0}{1}", Server, LegalFormService));

                using (LegalFormServiceClient client = new LegalFormServiceClient(myBinding, myEndpoint))
                {
                    // Remove default behaviors
                    client.ChannelFactory.Endpoint.Behaviors.Remove<System.ServiceModel.Description.ClientCredentials>();

                    // Add custom behaviors
                    client.ChannelFactory.Endpoint.Behaviors.Add(new CustomCredentials());

                    // Set the client credentials
                    client.ClientCredentials.UserName.UserName = formulier.Username;
                    client.ClientCredentials.UserName.Password = formulier.Password;

                    // Call the method
                    var response = client.getLegalForms(new TorroNia.FinConnect.getLegalForms());
                    return response;
                }
            }
            catch (Exception ex)
            {
                // Log exception
                Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(ex);
            }
            return null;
        }

        /// <summary>
        /// Fetches the groups shown in the choice dialog; the chosen one becomes the only group of
        /// a new customer.
        /// </summary>
        private TorroNia.FinConnect.SharedTypes.Group[] RetrieveGroups()
        {
            try
            {
                // Create binding for the connection
                CustomBinding myBinding = CreateBinding();

                // Create endpoint for the connection
                EndpointAddress myEndpoint = new EndpointAddress(string.Format("{0}{1}", Server, GroupService));

                using (GroupServiceClient client = new GroupServiceClient(myBinding, myEndpoint))
                {
                    // Remove default behaviors
                    client.ChannelFactory.Endpoint.Behaviors.Remove<System.ServiceModel.Description.ClientCredentials>();

                    // Add custom behaviors
                    client.ChannelFactory.Endpoint.Behaviors.Add(new CustomCredentials());

                    // Set the client credentials
                    client.ClientCredentials.UserName.UserName = formulier.Username;
                    client.ClientCredentials.UserName.Password = formulier.Password;

                    // Call the method
                    var response = client.getGroups(new TorroNia.FinConnect.getGroups());
                    return response;
                }
            }
            catch (Exception ex)
            {
                // Log exception
                Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(ex);
            }
            return null;
        }

        /// <summary>
        /// Looks up customers by the reference id from PreExport and returns the first match; an
        /// empty or null reply, or any exception, gives null.
        /// </summary>
        private TorroNia.FinConnect.New.Customer FindCustomersByReferenceId(string id)
        {
            try
            {
                // Create binding for the connection
                CustomBinding myBinding = CreateBinding();

                // Create endpoint for the connection
                EndpointAddress myEndpoint = new EndpointAddress(string.Format("{0}{1}", Server, CustomerService));

                using (CustomerServiceClient client = new CustomerServiceClient(myBinding, myEndpoint))
                {
                    // Remove default behaviors
                    client.ChannelFactory.Endpoint.Behaviors.Remove<System.ServiceModel.Description.ClientCredentials>();

                    // Add custom behaviors
                    client.ChannelFactory.Endpoint.Behaviors.Add(new CustomCredentials());

                    // Set the client credentials
                    client.ClientCredentials.UserName.UserName = formulier.Username;
                    client.ClientCredentials.UserName.Password = formulier.Password;


                    var response = client.findCustomersByReferenceId(new TorroNia.FinConnect.New.findCustomersByReferenceId() { referenceId = id });

                    if (response != null && response.Length > 0)
                    {
                        return response.First();
                    }
                }
            }
            catch (Exception ex)
            {
                // Log exception
                Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(ex);
            }
            return null;
        }

        /// <summary>
        /// Calls the status service with the form's credentials and returns true only when the
        /// reply status equals "ok" exactly, case included; status and version are also written to
        /// the console.
        /// </summary>
        private bool CheckStatusAndCredentials()
        {
            try
            {
                // Create binding for the connection
                CustomBinding myBinding = CreateBinding();

                // Create endpoint for the connection
                EndpointAddress myEndpoint = new EndpointAddress(string.Format("{0}{1}", Server, StatusService));

                using (StatusServiceClient client = new StatusServiceClient(myBinding, myEndpoint))
                {
                    // Remove default behaviors
                    client.ChannelFactory.Endpoint.Behaviors.Remove<System.ServiceModel.Description.ClientCredentials>();

                    // Add custom behaviors
                    client.ChannelFactory.Endpoint.Behaviors.Add(new CustomCredentials());

                    // Set the client credentials
                    client.ClientCredentials.UserName.UserName = formulier.Username;
                    client.ClientCredentials.UserName.Password = formulier.Password;

                    // Call the method
                    var response = client.getStatus(new TorroNia.FinConnect.getStatus()); Console.WriteLine(response.@return.status);
                    Console.WriteLine(response.@return.version);

                    return response.@return.status.Equals("ok");
                }
            }
            catch (Exception ex)
            {
                // Log exception
                Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(ex);
            }
            return false;
        }

        /// <summary>
        /// Builds a BasicHttpBinding with HTTPS transport and the user name carried in the message,
        /// then copies its binding elements into a CustomBinding. The copy is needed because the
        /// timestamp and unsecured-response switches live on the SecurityBindingElement, which
        /// BasicHttpBinding does not expose. Sends may wait up to ten minutes, and replies over
        /// 1048576 bytes fail.
        /// </summary>
        private static CustomBinding CreateBinding()
        {
            // Create the binding
            CustomBinding cBinding = new CustomBinding();

            // Create the transport layer and set it to https
            BasicHttpBinding transport = new BasicHttpBinding(BasicHttpSecurityMode.TransportWithMessageCredential) { MaxBufferPoolSize = 1048576 };
            transport.Security.Mode = BasicHttpSecurityMode.TransportWithMessageCredential;

            // Set the credentials for the tranport layer (https)
            transport.Security.Transport.ClientCredentialType = System.ServiceModel.HttpClientCredentialType.None;
            // No HTTP-level client or proxy authentication is used; the user name and password
            // travel only in the message security header.
            transport.Security.Transport.ProxyCredentialType = System.ServiceModel.HttpProxyCredentialType.None;

            // Set the message security credentials
            transport.Security.Message.ClientCredentialType = BasicHttpMessageCredentialType.UserName;

            // Set the algorithm to use (to support SHA algorithm for encrypting)
            transport.Security.Message.AlgorithmSuite = System.ServiceModel.Security.SecurityAlgorithmSuite.Default;

            // Set the timeout time
            transport.SendTimeout = new TimeSpan(0, 10, 0);

            // Set the max amount of bytes to recieve
            transport.MaxReceivedMessageSize = 1048576; // 1MB

            // With a configured proxy, its address is used and the system default proxy is
            // switched off; otherwise the binding keeps its default proxy handling.
            if (ProxyData.Instance.UseProxy)
            {
                transport.ProxyAddress = ProxyData.Instance.Proxy.Address;
                transport.UseDefaultWebProxy = false;
            }

            // Get the binding elements of the transport layer and add them to the custombinding list.
            BindingElementCollection bindingElementCollection = transport.CreateBindingElements();

            // Only the security element is changed, so that no timestamp is sent and replies
            // without security headers are accepted; all elements keep their order from the basic
            // binding.
            foreach (BindingElement bindingElement in bindingElementCollection)
            {
                if (bindingElement is SecurityBindingElement)
                {
                    (bindingElement as SecurityBindingElement).IncludeTimestamp = false;
                    (bindingElement as SecurityBindingElement).EnableUnsecuredResponse = true;
                }
                cBinding.Elements.Add(bindingElement);
            }
            return cBinding;
        }

        /// <summary>
        /// Builds the whole export document, made of a header, one timeline with a column per
        /// selected file, and the accounts filled by AddAccounts, then serializes it to the string
        /// that Export uploads.
        /// </summary>
        private string CreateFinancialData(ExportBase.UpdateStatus updateProgressStatus, ExportBase.UpdateStatus updateItemProgressStatus)
        {
            Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write("start financialData");

            // The creator version in the header is the product version of the entry assembly's
            // file.
            var asm = Assembly.GetEntryAssembly();
            FileVersionInfo version = FileVersionInfo.GetVersionInfo(asm.Location);
            string aktueleVersie = version.ProductVersion.ToString();
            Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(aktueleVersie);

            FinanData oFinanData = new FinanData();
            string buildUser = "";
            try
            {
                buildUser = System.DirectoryServices.AccountManagement.UserPrincipal.Current.DisplayName;
            }
            catch (Exception ex)
            {
                Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(ex);
            }
            // The build user falls back from the directory display name to the principal's string
            // form and, if that lookup throws, to the Windows user name; each failure is only
            // logged.
            if (string.IsNullOrEmpty(buildUser))
            {
                try
                {
                    buildUser = System.DirectoryServices.AccountManagement.UserPrincipal.Current.ToString();
                }
                catch (Exception ex)
                {
                    Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(ex);
                    buildUser = Environment.UserName;
                }
            }
            oFinanData.Header = new Header
                                    {
                                        BuildDate = DateTime.Today,
                                        BuildUser = buildUser,
                                        CodeList = "Lanlerix",
                                        CodeListVersion = "1.0",
                                        CompanyName = (formulier.ExportConsolidatie) ? base.Consolidatie.ConsolidatieNaam : base.Klantrelatie.Handelsnaam_Rapportage,
                                        Creator = "Lanlerix",
                                        CreatorVersion = aktueleVersie,
                                        DocumentCode = "Lanlerix",
                                        DocumentDescription = "Lanlerix"
                                    };

            oFinanData.Timelines = new List<TimeLine>();

            // A single timeline holds every column, and the accounts gather their cells across all
            // files through the one shared list.
            var timeline = new TimeLine { Title = "test", FormulaSet = "NoTrend" };
            timeline.Columns = new List<Column> { };
            // Files are handled in the order this call returns them; the differencing in
            // AddAccounts subtracts the previous file's amounts, so that order decides which
            // column each amount is reduced by.
            var periodes = formulier.GetRelevantFilesAndDates();
            var accounts = new List<Account>();
            string vorigeKolomId = null;
            DateTime? dateTimePrevFile = null;
            bool isLastMonthOfFinancialYear = false;
            int progressCounter = 0;
            foreach (var periode in periodes)
            {
                if (updateProgressStatus != null)
                {
                    // Overall progress is reported before the counter rises, so n files give 0,
                    // 0.95/n and so on up to 0.95 times (n-1)/n.
                    updateProgressStatus(this, new ProgressArgs(0.95 * ((double)progressCounter / (double)periodes.Count), ""));
                }
                progressCounter++;
                string filename = periode.Value;
                isLastMonthOfFinancialYear = false;

                // Bij het eerste bestand, of wanneer binnen hetzelfde jaar de grens van het boekjaar
                // wordt overschreden, begint een nieuw boekjaar
                int boekjaarEindeMaand = formulier.ExportConsolidatie ? Consolidatie.StartPeriode : Klantrelatie.StartPeriode;
                // A previous file in an earlier financial year, also across skipped months, starts
                // the column at the start of this file's financial year.
                if (dateTimePrevFile.HasValue && dateTimePrevFile.Value.AddMonths(-1 - boekjaarEindeMaand).Year != periode.Key.AddMonths(-boekjaarEindeMaand).Year)
                {
                    // The financial year is the calendar year of a date shifted back by the
                    // configured month. The previous side shifts one month more, because the
                    // stored date is one month past the last file. With a month of 3, a last file
                    // in March 2021 gives 2020 and an April 2021 file gives 2021, so the start
                    // becomes 1 April 2021.
                    dateTimePrevFile = new DateTime(periode.Key.AddMonths(-boekjaarEindeMaand).Year, boekjaarEindeMaand + 1, 1);
                }
                // At the first file the start date is the month after the configured month.
                if (!dateTimePrevFile.HasValue)
                {
                    // With a month of 0 and a first file in March 2020, the start is 1 January
                    // 2020, so the first column spans January to March and keeps cumulative
                    // amounts.
                    dateTimePrevFile = new DateTime(periode.Key.Year, boekjaarEindeMaand + 1, 1);
                }

                // The flag is true when the column starts in the first month of the financial
                // year, as after the first file or a reset above; AddAccounts then keeps amounts
                // cumulative instead of subtracting the previous column.
                if (dateTimePrevFile.Value.Month == boekjaarEindeMaand + 1)
                    isLastMonthOfFinancialYear = true;
                string columnId = CreateCollumn(periode.Key, dateTimePrevFile, timeline);
                AddAccounts(columnId, filename, ref accounts, isLastMonthOfFinancialYear, vorigeKolomId, updateItemProgressStatus);
                // The id just built becomes the previous id for the next file, so differencing
                // always refers to the column created in the previous pass.
                vorigeKolomId = columnId;

                // After each file the start date moves one month past the file's month, so a next
                // file in that month gets a single-month column; a gap of skipped
                // months widens the next column back to this date.
                dateTimePrevFile = periode.Key;
                dateTimePrevFile = dateTimePrevFile.Value.AddMonths(1);
            }

            oFinanData.Timelines.Add(timeline);
            oFinanData.Accounts = accounts;
            // The header, the one timeline and all accounts are serialized together into the
            // single string passed to TransferFinancialData.
            string financialData = ObjectSerializer.SerializeObject(oFinanData);
            return financialData;
        }

        /// <summary>
        /// Validation comes from the options form, so the form must exist before this property is
        /// read.
        /// </summary>
        public override ValidationProvider ValidationProvider
        {
            get { return formulier.ValidationProvider; }
        }
    }
}
