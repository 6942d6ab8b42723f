/*
 * Adds two text columns, FinancieelPakketOperationeel and VolledigPadExportbestandOperationeel, to
 * Bronbestanden, and removes them in reverse order on Down.
 */
namespace Lanlerix.SQLData.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class LanlerixSQL_OperationeleData : DbMigration
    {
        public override void Up()
        {
            // String() with no length or nullable argument yields a nullable nvarchar(max), so
            // existing rows simply hold null.
            AddColumn("dbo.Bronbestanden", "FinancieelPakketOperationeel", c => c.String());
            AddColumn("dbo.Bronbestanden", "VolledigPadExportbestandOperationeel", c => c.String());
        }
        
        public override void Down()
        {
            DropColumn("dbo.Bronbestanden", "VolledigPadExportbestandOperationeel");
            DropColumn("dbo.Bronbestanden", "FinancieelPakketOperationeel");
        }
    }
}
