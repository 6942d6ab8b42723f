using BelvaRix;

namespace ObriZa
{
    /// <summary>
    /// De bedragconversies van BelvaRix in de vorm waarin de koppelingen ze op een string aanroepen.
    /// </summary>
    public static class StringExtensions
    {
        public static decimal ConvertTextToAmount(this string tekst) => DataConverter.ConvertTextToAmount(tekst);

        public static decimal TekstNaarBedrag(this string tekst) => TypeHelper.TekstNaarBedrag(tekst);
    }
}
