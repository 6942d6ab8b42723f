/*
 * Widens three rate columns of the Administraties table from decimal(18,2) to decimal(38,15), so
 * rates keep fifteen fractional digits. Down restores the old type, undoing the columns in reverse
 * order.
 */
namespace Lanlerix.SQLData.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AdministratieKoersen : DbMigration
    {
        public override void Up()
        {
            // Precision 38 with scale 15 leaves 23 integer digits, so a value like 1.234567 now
            // stays 1.234567 instead of becoming 1.23.
            AlterColumn("dbo.Administraties", "ValutaKoers", c => c.Decimal(nullable: false, precision: 38, scale: 15));
            AlterColumn("dbo.Administraties", "BalansKoers", c => c.Decimal(nullable: false, precision: 38, scale: 15));
            AlterColumn("dbo.Administraties", "ResultaatKoers", c => c.Decimal(nullable: false, precision: 38, scale: 15));
        }
        
        public override void Down()
        {
            AlterColumn("dbo.Administraties", "ResultaatKoers", c => c.Decimal(nullable: false, precision: 18, scale: 2));
            AlterColumn("dbo.Administraties", "BalansKoers", c => c.Decimal(nullable: false, precision: 18, scale: 2));
            AlterColumn("dbo.Administraties", "ValutaKoers", c => c.Decimal(nullable: false, precision: 18, scale: 2));
        }
    }
}
