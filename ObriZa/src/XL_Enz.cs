namespace ObriZa.XL_Enz
{
    /// <summary>
    /// Bedrijf uit PUB.gbc_Company van XL-Enz; de id's staan als tekst zoals de koppeling ze in de SQL zet.
    /// </summary>
    public class Administratie
    {
        public string Company_obj { get; set; }
        public string CompanyCode { get; set; }
        public string CompanyName { get; set; }
        public string ApplLanguage_obj { get; set; }

        public override string ToString() => string.Format("{0} ({1})", CompanyName, CompanyCode);
    }

    /// <summary>
    /// Taal uit PUB.gbc_ApplLanguage van XL-Enz.
    /// </summary>
    public class Language
    {
        public string ApplLanguage_obj { get; set; }
        public string ApplLanguageCode { get; set; }
        public string ApplLanguageDescr { get; set; }

        public override string ToString() => string.Format("{0} ({1})", ApplLanguageDescr, ApplLanguageCode);
    }
}
