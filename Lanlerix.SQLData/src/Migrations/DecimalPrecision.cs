/*
 * Applies the same widening from decimal(18,2) to decimal(38,15) to the Dochters percentage and to
 * both DochterKoersen rate columns. Down reverts them in reverse order.
 */
namespace Lanlerix.SQLData.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class DecimalPrecision : DbMigration
    {
        public override void Up()
        {
            AlterColumn("dbo.Dochters", "Percentage", c => c.Decimal(nullable: false, precision: 38, scale: 15));
            AlterColumn("dbo.DochterKoersen", "BalansKoers", c => c.Decimal(nullable: false, precision: 38, scale: 15));
            AlterColumn("dbo.DochterKoersen", "ResultaatKoers", c => c.Decimal(nullable: false, precision: 38, scale: 15));
        }
        
        /// <summary>
        /// Narrowing back to scale 2 rounds the stored fractions, so 33.333333 becomes 33.33, and
        /// migrating up again cannot bring the lost digits back.
        /// </summary>
        public override void Down()
        {
            AlterColumn("dbo.DochterKoersen", "ResultaatKoers", c => c.Decimal(nullable: false, precision: 18, scale: 2));
            AlterColumn("dbo.DochterKoersen", "BalansKoers", c => c.Decimal(nullable: false, precision: 18, scale: 2));
            AlterColumn("dbo.Dochters", "Percentage", c => c.Decimal(nullable: false, precision: 18, scale: 2));
        }
    }
}
