using System.CodeDom.Compiler;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;
using System.Resources;
using Lanlerix.SQLData.Migrations;
using System.Data.Entity.Migrations.Builders;
using System.Data.Entity.Infrastructure.Annotations;
using System.Data.Entity.Infrastructure;

namespace Lanlerix.SQLData.Migrations
{
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed partial class ConsolidatieKoersen : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(ConsolidatieKoersen));

        string IMigrationMetadata.Id
        {
            get { return "201702021536163_ConsolidatieKoersen"; }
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
