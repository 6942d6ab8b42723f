namespace ObriZa
{
    /// <summary>
    /// Pakketkoppeling basisklasse voor budgetten
    /// </summary>
    public abstract class PakketKoppelingBaseBudget : PakketKoppelingMainBase
    {
        protected PakketKoppelingBaseBudget() { }
    }
}
