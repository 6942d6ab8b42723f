namespace Lanlerix.SQLData.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed partial class LanlerixSQL_OperationeleData : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(LanlerixSQL_OperationeleData));
        
        string IMigrationMetadata.Id
        {
            get { return "201605241049281_LanlerixSQL_OperationeleData"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
    }
}
