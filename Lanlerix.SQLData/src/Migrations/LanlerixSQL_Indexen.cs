/*
 * Lengthens Administraties.Handelsnaam from 200 to 256 non-Unicode characters and back again,
 * rebuilding its index around each change.
 */
namespace Lanlerix.SQLData.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class LanlerixSQL_Indexen : DbMigration
    {
        public override void Up()
        {
            // The index is dropped first because SQL Server refuses to alter a column that an
            // index depends on; it is recreated once the column is changed.
            DropIndex("dbo.Administraties", new[] { "Handelsnaam" });
            AlterColumn("dbo.Administraties", "Handelsnaam", c => c.String(maxLength: 256, unicode: false));
            CreateIndex("dbo.Administraties", "Handelsnaam");
        }
        
        public override void Down()
        {
            DropIndex("dbo.Administraties", new[] { "Handelsnaam" });
            AlterColumn("dbo.Administraties", "Handelsnaam", c => c.String(maxLength: 200, unicode: false));
            CreateIndex("dbo.Administraties", "Handelsnaam");
        }
    }
}
