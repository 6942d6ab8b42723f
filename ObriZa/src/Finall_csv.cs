/*
 * Builds a cumulative trial balance, one row per ledger account, from a CSV file the user picks in
 * an import form. The form is created lazily through Formulier and keeps the file path.
 * VoorbereidenInlezen reads that file into Conversietabel. Inlezen then totals those records for a
 * chosen year and period. The form must exist before the reading methods run, because they read
 * the path from it directly.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using ObriZa.Forms;

namespace ObriZa
{
  public partial class Finall_csv : PakketKoppelingBase 
  {
    /// <summary>
    /// Holds one record per accepted CSV line and is rebuilt on each call to VoorbereidenInlezen;
    /// Inlezen reads it without reloading the file.
    /// </summary>
    List<Conversierecord> Conversietabel;
    /// <summary>
    /// Set only by the Formulier getter and reset to null when the form is disposed.
    /// </summary>
    FrmImportbestand formulier;

    public string ConnectionString { get { return @"Provider=Microsoft.ACE.OLEDB.12.0;Data Source=@@;Extended Properties=""Excel 12.0 Xml;hdr=No;IMEX=1"";Persist Security Info=False"; } }

    public override Form Formulier 
    {   //Uitzoeken of het formulier al een keertje modaal is aangeroepen. Zo ja, dan bestaat hij dus nog en
      //moet dat formulier ook gebruikt worden. Als die weg is dan moet een nieuwe aangemaakt worden.  
      get 
      { 
        if (formulier == null)
        {
          formulier = new FrmImportbestand() { ExtensiesImportbestand = ExtensiesImportbestand};
          // Clearing the field on dispose makes the next Formulier access build a fresh form
          // instead of returning a disposed one.
          formulier.Disposed += new EventHandler(formulier_Disposed);
          formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);  
          // The form starts with the path currently stored in Administratie.
          formulier.Importbestand = Administratie;  
        }
        return formulier;                   
      }
    }

    void formulier_OnSettingsChanged(object sender, EventArgs e)
    {
      AdministratiesChanged();
    }

   

    void formulier_Disposed(object sender, EventArgs e)
    {
      formulier = null;
    }


    /// <summary>
    /// True when the licence list contains either the DBFINALL or the DBALLES entry.
    /// </summary>
    public override bool Beschikbaar { get { return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBFINALL || t == SettingsDBKoppeling.LicentieType.DBALLES); } }
    public override bool? RequieresLogin { get { return false; } }

    /// <summary>
    /// A fixed single entry, because this source offers no choice of administration.
    /// </summary>
    public override List<string> Administraties { get { return new List<string>() { "Leeg" }; } }
    public override string FinancieelPakket { get { return "Finall (.csv)"; } }
    public override string PakketID { get { return "Finall_csv"; } }
   
    public string ExtensiesImportbestand { get { return "CSV-Bestand,csv"; } }
    public override bool Importbestand { get { return true; } }
    /// <summary>
    /// Needs Formulier to have been read at least once, since formulier is used without a null
    /// check.
    /// </summary>
    public override string VolledigPadImportbestand { get{return formulier.Importbestand;} }

    public override void VoorbereidenInlezen()
    {
      // The table is emptied first, so a missing file gives an empty table rather than the
      // previous file's records.
      Conversietabel = new List<Conversierecord>();
      if (System.IO.File.Exists(formulier.Importbestand))
      {
        string[] Bestand = System.IO.File.ReadAllLines(formulier.Importbestand);
        foreach (string RegelbfStukken in Bestand)
        {
          string[] RegelStukken = SplitsCsvRegel(RegelbfStukken);

          if (RegelStukken.Count() < 7) //Als er niet minimaal 7 velden in een lijn zitten, dan overspringen.
            continue;
          // Fields 4 and 5 are not read; only fields 0 to 3 and field 6 are used.
          string jaarTekst = RegelStukken[0];
          string periodeTekst = RegelStukken[1];
          string grootboekNummer = RegelStukken[2];
          string omschrijving = RegelStukken[3];

          int jaar = 0;
          // A failed parse leaves the value at 0.
          int.TryParse(jaarTekst, out jaar);
          int Periode = 0;
          int.TryParse(periodeTekst, out Periode);


          decimal saldo = 0;
          string sSaldo = RegelStukken[6];
          decimal.TryParse(sSaldo, out saldo);
          // Math.Round with two decimals uses banker's rounding, so 1.005 becomes 1.00 and 1.015
          // becomes 1.02.
          saldo = Math.Round(saldo, 2);



          int sleutel = 0;
          int.TryParse(grootboekNummer, out sleutel);
          // Lines whose account field is not a nonzero integer are dropped, such as a header line,
          // "0" or "8000A".
          if (sleutel != 0)
          {
            Conversierecord cr = new Conversierecord();
            cr.Jaar = jaar;
            cr.Periode = Periode;
            // The original text is stored, not the parsed number, so "0800" keeps its leading
            // zero.
            cr.GrootboekNr = grootboekNummer;
            cr.Omschrijving = omschrijving;
            // The signed balance goes into Debet and Credit stays 0, so the sign alone decides the
            // side later.
            cr.Debet = saldo;

            Conversietabel.Add(cr);
          }

        }
      }
    }

    public override System.Data.DataTable Inlezen(int periode, int jaar)
    {
      System.Data.DataTable dt = new System.Data.DataTable();
      dt.Columns.AddRange(new System.Data.DataColumn[]{
          new System.Data.DataColumn("GrootboekNr", typeof(string)), 
          new System.Data.DataColumn("Omschrijving", typeof(string)), 
          new System.Data.DataColumn("Debet", typeof(string)), 
          new System.Data.DataColumn("Credit", typeof(string))});

      // Totals run up to and including the requested period: for period 3 of year J, this takes
      // every record of earlier years plus periods 1 to 3 of J. Records whose year did not parse
      // have year 0 and count toward every positive year.
      var groepering = from x in Conversietabel.Where(x => x.Jaar < jaar || (x.Jaar == jaar && x.Periode <= periode))
                       group x by new { x.GrootboekNr, x.Omschrijving };
      // Sorting is by string, so "10" comes before "9".
      var Geordend = groepering.OrderBy(g => g.Key.GrootboekNr);
      var Rijen = from g in Geordend select new { g.Key.GrootboekNr, g.Key.Omschrijving, Saldo = g.Sum(x => x.Debet - x.Credit) };

      foreach (var g in Rijen)
      {
        // A positive total goes in Debet with Credit "0". Otherwise Debet is "0" and Credit holds
        // the absolute value, so -125.50 gives Debet "0" and Credit "125.50", and zero gives "0"
        // in both.
        dt.Rows.Add(new Object[] { 
          g.GrootboekNr, //Grootboeknummer 
          g.Omschrijving, //omschrijving van dezelfde rekening 
          g.Saldo > 0 ? g.Saldo.ToString() : "0", //debetsaldo
          g.Saldo > 0 ? "0" : Math.Abs(g.Saldo).ToString() //creditsaldo
        });
      }
      return dt;
    }

    public override string Validate()
    {
      // Returns an empty string on every call and does not check the chosen file.
      return "";
    }


    /// <summary>
    /// A per-line holder for the parsed fields; this file never sets Credit, so it stays 0.
    /// </summary>
    private class Conversierecord
    {
      int jaar;
      public int Jaar
      {
        get { return jaar; }
        set { jaar = value; }
      }

      int periode;
      public int Periode
      {
        get { return periode; }
        set { periode = value; }
      }

      string grootboekNr;
      public string GrootboekNr
      {
        get { return grootboekNr; }
        set { grootboekNr = value; }
      }

      string omschrijving;
      public string Omschrijving
      {
        get { return omschrijving; }
        set { omschrijving = value; }
      }

      decimal debet;
      public decimal Debet
      {
        get { return debet; }
        set { debet = value; }
      }

      decimal credit;
      public decimal Credit
      {
        get { return credit; }
        set { credit = value; }
      }
    }
  }
}
