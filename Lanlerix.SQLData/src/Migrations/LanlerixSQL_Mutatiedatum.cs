/*
 * Adds a required Mutatiedatum date-time column to Administraties and drops it again on Down.
 */
namespace Lanlerix.SQLData.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class LanlerixSQL_Mutatiedatum : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.Administraties", "Mutatiedatum", c => c.DateTime(nullable: false));
        }
        
        public override void Down()
        {
            // Dropping the column discards every stored date.
            DropColumn("dbo.Administraties", "Mutatiedatum");
        }
    }
}
