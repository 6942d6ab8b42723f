/*
 * Enums shared by the models. Entity Framework stores each as its integer, so the explicit numbers
 * must stay fixed.
 */
namespace Lanlerix.SQLData.Models
{
    public enum Rubriektype
    {
        Credit = -1,
        NVT = 0,
        Debet = 1
    };

    public enum Rekeningtype
    {
        Grootboek = 1,
        Journaalpost = 2,
        AutomatischeJournaalpost = 3,
        Resultaat = 4,
        Budget = 5
    };

    public enum Scenario
    {
        Actuals = 1,
        Budget = 2,
        Forecast = 3
    };
}
