/*
 * Makes Begindatum and Einddatum in dbo.Periodes nullable, and Down makes them required again.
 */
namespace Lanlerix.SQLData.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class PeriodeDatumNullable : DbMigration
    {
        public override void Up()
        {
            AlterColumn("dbo.Periodes", "Begindatum", c => c.DateTime());
            AlterColumn("dbo.Periodes", "Einddatum", c => c.DateTime());
        }
        
        public override void Down()
        {
            // This fails while any row still holds a null date, so those rows need a value first.
            AlterColumn("dbo.Periodes", "Einddatum", c => c.DateTime(nullable: false));
            AlterColumn("dbo.Periodes", "Begindatum", c => c.DateTime(nullable: false));
        }
    }
}
