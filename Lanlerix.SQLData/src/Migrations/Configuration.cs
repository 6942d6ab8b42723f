/*
 * Configures Entity Framework migrations for AdministrationDataContext, with automatic schema
 * updates turned off.
 */
namespace Lanlerix.SQLData.Migrations
{
    using System.Data.Entity.Migrations;

    internal sealed partial class Configuration : DbMigrationsConfiguration<AdministrationDataContext>
    {
        public Configuration()
        {
            // Model changes must therefore be applied through explicit code-based migrations.
            AutomaticMigrationsEnabled = false;
        }
    }
}
