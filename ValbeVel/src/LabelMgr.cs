namespace ValbeVel
{
  /// <summary>
  /// De namen van de velden in een opmaak, zoals "[a]"; DataUtilities.BepaalWaardeViaOpmaak vult ze in.
  /// </summary>
  public static class LabelMgr
  {
    public const string Nummer = "a";
    public const string Omschrijving = "b";
    public const string Kostenplaats = "c";
    public const string KPOmschrijving = "d";
  }
}
