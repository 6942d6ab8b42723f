// Weergavewaarde<T>: the program's own display wrapper, written from its
// callers: one value shown under the property Omschrijving (a grid column or a combo box text).
namespace MelveNia
{
    public class Weergavewaarde<T>
    {
        public Weergavewaarde(T omschrijving)
        {
            Omschrijving = omschrijving;
        }

        public T Omschrijving { get; set; }
    }
}
