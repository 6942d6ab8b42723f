namespace ObriZa
{
  /// <summary>
  /// Pakketkoppeling basisklasse
  /// </summary>
  abstract public class PakketKoppelingBase : PakketKoppelingMainBase
  {
  }
}
