/*
 * Adds a required boolean column InloggegevensOnthouden to Administraties; Down drops it again.
 */
namespace Lanlerix.SQLData.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class LanlerixSQL_Inloggegevens : DbMigration
    {
        public override void Up()
        {
            // Because the column is non-nullable, existing rows get a default value, false.
            AddColumn("dbo.Administraties", "InloggegevensOnthouden", c => c.Boolean(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.Administraties", "InloggegevensOnthouden");
        }
    }
}
