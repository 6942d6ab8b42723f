/*
 * Abstract base for the file converters. Each subclass supplies a connection-string template with
 * an @@ marker, schema.ini text, the query to run and a preparation step. The base holds the
 * shared list of column-name fragments to skip, and a helper that sets '.' as the decimal
 * separator on the current thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BelvaRix;

namespace MireRen
{
    public abstract class PreConverter
    {
        private List<string> kolommenOverTeSlaan;

        public List<string> KolommenOverTeSlaan 
        { 
            get { return kolommenOverTeSlaan; }
            set { kolommenOverTeSlaan = value; }
        }

        public string Bestand { get; set; }
        public abstract string IdFinancieelPakket { get; }
        public abstract string FinancieelPakketEnType { get; }
        public abstract string Schema { get; }
        public abstract string ConnectionString { get; }
        public abstract string Sql { get; }
        public abstract bool ExportbestandIsDataSource { get; }

        public abstract void ConverteerExportBestand(string volledigPadExportbestand, string tijdelijkeDirectory);

        /// <summary>
        /// Returns Balans unless a subclass overrides it.
        /// </summary>
        public virtual BronSoort BronSoort { get { return BronSoort.Balans; } }

        /// <summary>
        /// Gives the current thread a copy of its culture with '.' as decimal and ',' as group
        /// separator. Callers save the culture first and put it back in finally.
        /// </summary>
        protected void OverwriteSeperator()
        {
            System.Globalization.CultureInfo cultuur = (System.Globalization.CultureInfo)System.Threading.Thread.CurrentThread.CurrentCulture.Clone();
            cultuur.NumberFormat.NumberDecimalSeparator = ".";
            cultuur.NumberFormat.NumberGroupSeparator = ",";
            System.Threading.Thread.CurrentThread.CurrentCulture = cultuur;
        }

        public virtual bool RGS_Beschikbaar
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Returns true when any list entry occurs anywhere in the upper-cased column name. Entries
        /// are compared as stored, so they must be upper case to match, and a null list makes the
        /// query throw.
        /// </summary>
        public bool KolomOverslaan(string kolomNaam)
        {
            var r = from overTeSlaan in kolommenOverTeSlaan where kolomNaam.ToUpper().IndexOf(overTeSlaan) >= 0 select overTeSlaan;
            return r.Count() > 0;
        }
    }
}
