/*
 * Extends the schema with budget rate and percentage columns: Up adds seven non-nullable decimal
 * columns to three tables, and Down drops the same seven in reverse order so the schema returns to
 * its earlier shape.
 */
namespace Lanlerix.SQLData.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class ConsolidatieKoersen : DbMigration
    {
        public override void Up()
        {
            // Precision 38 with scale 15 leaves 23 digits before the decimal point and 15 after
            // it, so a rate such as 1.234567890123456 is stored in full.
            AddColumn("dbo.Administraties", "BudgetBalansKoers", c => c.Decimal(nullable: false, precision: 38, scale: 15));
            AddColumn("dbo.Administraties", "BudgetResultaatKoers", c => c.Decimal(nullable: false, precision: 38, scale: 15));
            AddColumn("dbo.Dochters", "BudgetPercentage", c => c.Decimal(nullable: false, precision: 38, scale: 15));
            AddColumn("dbo.DochterKoersen", "Percentage", c => c.Decimal(nullable: false, precision: 38, scale: 15));
            AddColumn("dbo.DochterKoersen", "BudgetBalansKoers", c => c.Decimal(nullable: false, precision: 38, scale: 15));
            AddColumn("dbo.DochterKoersen", "BudgetResultaatKoers", c => c.Decimal(nullable: false, precision: 38, scale: 15));
            AddColumn("dbo.DochterKoersen", "BudgetPercentage", c => c.Decimal(nullable: false, precision: 38, scale: 15));
        }
        
        /// <summary>
        /// Each column dropped here matches one added in Up, so running Up again after Down finds
        /// none of the seven columns already present.
        /// </summary>
        public override void Down()
        {
            DropColumn("dbo.DochterKoersen", "BudgetPercentage");
            DropColumn("dbo.DochterKoersen", "BudgetResultaatKoers");
            DropColumn("dbo.DochterKoersen", "BudgetBalansKoers");
            DropColumn("dbo.DochterKoersen", "Percentage");
            DropColumn("dbo.Dochters", "BudgetPercentage");
            DropColumn("dbo.Administraties", "BudgetResultaatKoers");
            DropColumn("dbo.Administraties", "BudgetBalansKoers");
        }
    }
}
