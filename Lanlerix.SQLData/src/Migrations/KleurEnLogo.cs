/*
 * Adds an integer Kleur and a string Logo column, both nullable, to dbo.Administraties.
 */
namespace Lanlerix.SQLData.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class KleurEnLogo : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.Administraties", "Kleur", c => c.Int());
            // Without a maxLength this becomes an unbounded string column.
            AddColumn("dbo.Administraties", "Logo", c => c.String());
        }
        
        public override void Down()
        {
            DropColumn("dbo.Administraties", "Logo");
            DropColumn("dbo.Administraties", "Kleur");
        }
    }
}
