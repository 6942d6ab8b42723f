using System.Data.Entity;

namespace Lanlerix.SQLData
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.Data.Entity.Infrastructure;
    using System.Runtime.CompilerServices;
    using Lanlerix.SQLData.Attributes;
    using Lanlerix.SQLData.Models;
    using BelvaRix;

    public class AdministrationDataContext : DbContext
    {
        public static string Connectionstring(string database)
        {
            if (string.IsNullOrEmpty(ConfigMgr.LanlerixSQLConnectionString))
            {
                System.Data.SqlClient.SqlConnectionStringBuilder conn = new System.Data.SqlClient.SqlConnectionStringBuilder();
                conn.DataSource = ConfigMgr.LanlerixSQLServer;
                conn.InitialCatalog = database;
                conn.PersistSecurityInfo = true;
                if (!string.IsNullOrEmpty(ConfigMgr.LanlerixSQLGebruikersnaam) && !string.IsNullOrEmpty(ConfigMgr.LanlerixSQLWachtwoord))
                {
                    conn.UserID = ConfigMgr.LanlerixSQLGebruikersnaam;
                    conn.Password = ConfigMgr.LanlerixSQLWachtwoord;
                }
                else
                {
                    conn.IntegratedSecurity = true;
                }

                int IN = 0;
                string outNmbr = ConfigMgr.LanlerixSQLTimeoutVerbinding;
                Int32.TryParse(outNmbr, out IN);
                if(IN <= 0)
                {
                    IN = 30;
                }
                conn.ConnectTimeout = IN;
                return conn.ConnectionString;
            }
            else
            {
                return ConfigMgr.LanlerixSQLConnectionString;
            }
        }

        public AdministrationDataContext() : base(AdministrationDataContext.Connectionstring(ConfigMgr.LanlerixSQLDatabase))
        {            
            int IN = 0;
            string outNmbr = ConfigMgr.LanlerixSQLTimeoutCommando;
            Int32.TryParse(outNmbr, out IN);
            if (IN <= 0)
            {
                IN = 30;
            }
            ((IObjectContextAdapter)this).ObjectContext.CommandTimeout = IN;

            this.Configuration.LazyLoadingEnabled = false;
        }

        public AdministrationDataContext(string connectionstring) : base(connectionstring)
        {
            int IN = 0;
            string outNmbr = ConfigMgr.LanlerixSQLTimeoutCommando;
            Int32.TryParse(outNmbr, out IN);
            if (IN <= 0)
            {
                IN = 30;
            }
            ((IObjectContextAdapter)this).ObjectContext.CommandTimeout = IN;

            this.Configuration.LazyLoadingEnabled = false;
        }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            PrecisionAttribute.ConfigureModelBuilder(modelBuilder);
        }

        public DbSet<Administratie> Db_Administraties { get; set; }
        public DbSet<Grootboekrekening> Db_Grootboekrekeningen { get; set; }
        public DbSet<Periode> Db_Periodes { get; set; }
        public DbSet<Periodesaldo> Db_Periodesaldi { get; set; }
        public DbSet<Rubricering> Db_Rubricering { get; set; }
        public DbSet<Rubriek> Db_Rubrieken { get; set; }
        public DbSet<RubriekOmschrijving> Db_Rubrieknamen { get; set; }
        public DbSet<AdministratieToegang> Db_GebruikersPerAdministratie { get; set; }
        public DbSet<BronbestandSQL> Db_Bronbestanden { get; set; }
        public DbSet<Kostenplaats> Db_Kostenplaatsen { get; set; }
        public DbSet<ConsolidatieSQL> Db_Consolidaties { get; set; }
        public DbSet<ConsolidatieEliminatie> Db_ConsolidatieEliminaties { get; set; }
        public DbSet<Dochter> Db_Dochters { get; set; }
        public DbSet<DochterKoers> Db_DochterKoersen { get; set; }
        public DbSet<DochterEliminatie> Db_DochterEliminaties { get; set; }
        public DbSet<BudgetScenario> Db_BudgetScenarios { get; set; }
        public DbSet<BudgetScenarioOpbouw> Db_BudgetScenarioOpbouw { get; set; }
        public DbSet<DatacontainerKoppelingSQL> Db_DatacontainerKoppelingen { get; set; }
    }
}
