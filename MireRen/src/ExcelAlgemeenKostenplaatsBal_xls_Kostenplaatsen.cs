/*
 * Inherits everything from ExcelAlgemeenKostenplaats_xls_Kostenplaatsen and overrides only the
 * display name, the package id and the BronSoort it reports, leaving conversion to the base class.
 */
namespace MireRen
{
  using BelvaRix;

  public class ExcelAlgemeenKostenplaatsBal_xls_Kostenplaatsen : ExcelAlgemeenKostenplaats_xls_Kostenplaatsen
  {
    public override string FinancieelPakketEnType
    {
      get
      {
        return "Excel Algemeen Financieel (.xls)";
      }
    }

    public override string IdFinancieelPakket
    {
      get { return "ExcelAlgemeenKostenplaatsBal_xls"; }
    }

    public override BronSoort BronSoort
    {
      get
      {
        return BronSoort.Kostenplaatsadministratie;
      }
    }
  }
}
