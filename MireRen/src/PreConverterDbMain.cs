/*
 * Abstract base for converters that turn an export into a DataTable in one call. BronSoort is
 * Balans and RGS_Beschikbaar is false unless a subclass overrides them.
 */
using System.Data;
using BelvaRix;

namespace MireRen
{
    public abstract class PreConverterDbMain
    {
        public abstract string IdFinancieelPakket { get; }
        public abstract string FinancieelPakketEnType { get; }

        public abstract DataTable ConverteerExportBestand(string volledigPadExportbestand);
        public virtual BronSoort BronSoort { get { return BronSoort.Balans; } }

        public virtual bool RGS_Beschikbaar
        {
            get
            {
                return false;
            }
        }
    }
}
