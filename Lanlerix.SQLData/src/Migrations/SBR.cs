/*
 * Removes twenty-one string columns from the dbo.Administraties table when the migration is
 * applied, and re-adds them when it is reverted. Entity Framework calls Up when migrating forward
 * past this migration and Down when rolling back below it. The migration's Id and target model
 * come from the other partial declaration of SBR, and the runner uses these to decide whether this
 * step has already run. Both methods only queue schema operations, and the runner turns them into
 * SQL afterwards.
 */
namespace Lanlerix.SQLData.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class SBR : DbMigration
    {
        /// <summary>
        /// Each DropColumn discards that column's stored values, so any data in these fields is
        /// gone once Up has run.
        /// </summary>
        public override void Up()
        {
            // The drops are independent of one another, so their order is not significant for this
            // table.
            DropColumn("dbo.Administraties", "DepClassificatie");
            DropColumn("dbo.Administraties", "DepSbicode");
            DropColumn("dbo.Administraties", "DepSoortContactpersoon");
            DropColumn("dbo.Administraties", "DepVoornamen");
            DropColumn("dbo.Administraties", "DepAchternaam");
            DropColumn("dbo.Administraties", "DepNaamOrganistatie");
            DropColumn("dbo.Administraties", "DepTelefoonnummer");
            DropColumn("dbo.Administraties", "RappStatutaireNaam");
            DropColumn("dbo.Administraties", "DepEmailAdres");
            DropColumn("dbo.Administraties", "RappRechtsvorm");
            DropColumn("dbo.Administraties", "RappHandelsnaam");
            DropColumn("dbo.Administraties", "RappAlternatief");
            DropColumn("dbo.Administraties", "RappLocatieomschrijving");
            DropColumn("dbo.Administraties", "RappStraatnaam");
            DropColumn("dbo.Administraties", "RappHuisnummer");
            DropColumn("dbo.Administraties", "RappToevoeging");
            DropColumn("dbo.Administraties", "RappPostbus");
            DropColumn("dbo.Administraties", "RappPostcode");
            DropColumn("dbo.Administraties", "RappVestigingsplaats");
            DropColumn("dbo.Administraties", "RappRegio");
            DropColumn("dbo.Administraties", "RappLandnaam");
        }
        
        /// <summary>
        /// Re-creates exactly the twenty-one columns that Up drops, listed in reverse order so Down
        /// mirrors Up step by step.
        /// </summary>
        public override void Down()
        {
            // Each column comes back as a string column capped at 4000 characters with no default
            // value, so existing rows get no value and the data removed by Up is not restored.
            AddColumn("dbo.Administraties", "RappLandnaam", c => c.String(maxLength: 4000));
            AddColumn("dbo.Administraties", "RappRegio", c => c.String(maxLength: 4000));
            AddColumn("dbo.Administraties", "RappVestigingsplaats", c => c.String(maxLength: 4000));
            AddColumn("dbo.Administraties", "RappPostcode", c => c.String(maxLength: 4000));
            AddColumn("dbo.Administraties", "RappPostbus", c => c.String(maxLength: 4000));
            AddColumn("dbo.Administraties", "RappToevoeging", c => c.String(maxLength: 4000));
            AddColumn("dbo.Administraties", "RappHuisnummer", c => c.String(maxLength: 4000));
            AddColumn("dbo.Administraties", "RappStraatnaam", c => c.String(maxLength: 4000));
            AddColumn("dbo.Administraties", "RappLocatieomschrijving", c => c.String(maxLength: 4000));
            AddColumn("dbo.Administraties", "RappAlternatief", c => c.String(maxLength: 4000));
            AddColumn("dbo.Administraties", "RappHandelsnaam", c => c.String(maxLength: 4000));
            AddColumn("dbo.Administraties", "RappRechtsvorm", c => c.String(maxLength: 4000));
            AddColumn("dbo.Administraties", "DepEmailAdres", c => c.String(maxLength: 4000));
            AddColumn("dbo.Administraties", "RappStatutaireNaam", c => c.String(maxLength: 4000));
            AddColumn("dbo.Administraties", "DepTelefoonnummer", c => c.String(maxLength: 4000));
            AddColumn("dbo.Administraties", "DepNaamOrganistatie", c => c.String(maxLength: 4000));
            AddColumn("dbo.Administraties", "DepAchternaam", c => c.String(maxLength: 4000));
            AddColumn("dbo.Administraties", "DepVoornamen", c => c.String(maxLength: 4000));
            AddColumn("dbo.Administraties", "DepSoortContactpersoon", c => c.String(maxLength: 4000));
            AddColumn("dbo.Administraties", "DepSbicode", c => c.String(maxLength: 4000));
            // This last AddColumn undoes the first DropColumn in Up, which completes the reversal.
            AddColumn("dbo.Administraties", "DepClassificatie", c => c.String(maxLength: 4000));
        }
    }
}
