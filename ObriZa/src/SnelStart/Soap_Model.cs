/*
 * Defines mutable data holders for a ledger mutation and the references it carries: a journal, a
 * relation identifier and attached documents. Every property is lower-case and backed by a private
 * field with a "1" suffix, and it only reads or writes that field. Nothing here links or checks
 * the values against each other.
 */
using System;

namespace ObriZa.SnelStart
{
  /// <summary>
  /// Combines account, cost centre, journal and relation references with amounts, a date and
  /// documents for one mutation.
  /// </summary>
  public class Grootboekmutatie
  {
    private Grootboek grootboek1;

    public Grootboek grootboek
    {
      get { return grootboek1; }
      set { grootboek1 = value; }
    }
    private Kostenplaats kostenplaats1;

    public Kostenplaats kostenplaats
    {
      get { return kostenplaats1; }
      set { kostenplaats1 = value; }
    }

    /// <summary>
    /// As a DateTime this defaults to DateTime.MinValue when never set.
    /// </summary>
    private DateTime datum1;
    public DateTime datum
    {
      get { return datum1; }
      set { datum1 = value; }
    }
    /// <summary>
    /// Kept as raw text and never parsed into a date here.
    /// </summary>
    private string modifiedOn1;
    public string modifiedOn
    {
      get { return modifiedOn1; }
      set { modifiedOn1 = value; }
    }

    private Dagboek dagboek1;
    public Dagboek dagboek
    {
      get { return dagboek1; }
      set { dagboek1 = value; }
    }

    private string omschrijving1;
    public string omschrijving
    {
      get { return omschrijving1; }
      set { omschrijving1 = value; }
    }
    /// <summary>
    /// Debet, credit and saldo are stored separately, so saldo is not recomputed and may disagree
    /// with debet minus credit.
    /// </summary>
    private decimal debet1;
    public decimal debet
    {
      get { return debet1; }
      set { debet1 = value; }
    }
    private decimal credit1;
    public decimal credit
    {
      get { return credit1; }
      set { credit1 = value; }
    }
    private decimal saldo1;
    public decimal saldo
    {
      get { return saldo1; }
      set { saldo1 = value; }
    }
    /// <summary>
    /// Stays null until assigned, so callers must handle null as well as an empty array.
    /// </summary>
    private Document[] documents1;
    public Document[] documents
    {
      get { return documents1; }
      set { documents1 = value; }
    }
    private string boekstuk1;
    public string boekstuk
    {
      get { return boekstuk1; }
      set { boekstuk1 = value; }
    }
    private string factuurNummer1;
    public string factuurNummer
    {
      get { return factuurNummer1; }
      set { factuurNummer1 = value; }
    }
    private Relatiepublicidentifier relatiePublicIdentifier1;
    public Relatiepublicidentifier relatiePublicIdentifier
    {
      get { return relatiePublicIdentifier1; }
      set { relatiePublicIdentifier1 = value; }
    }
    private string id1;
    public string id
    {
      get { return id1; }
      set { id1 = value; }
    }
    private string uri1;
    public string uri
    {
      get { return uri1; }
      set { uri1 = value; }
    }
  }


  /// <summary>
  /// Refers to a journal only by id and uri, the same shape as Relatiepublicidentifier.
  /// </summary>
  public class Dagboek
  {
    private string id1;

    public string id
    {
      get { return id1; }
      set { id1 = value; }
    }
    private string uri1;
    public string uri
    {
      get { return uri1; }
      set { uri1 = value; }
    }
  }

  public class Relatiepublicidentifier
  {
    private string id1;
    public string id
    {
      get { return id1; }
      set { id1 = value; }
    }
    private string uri1;
    public string uri
    {
      get { return uri1; }
      set { uri1 = value; }
    }
  }

  /// <summary>
  /// Describes one attached document by parent identifier, file name and read-only flag, plus its
  /// own id and uri.
  /// </summary>
  public class Document
  {
    private string parentIdentifier1;

    public string parentIdentifier
    {
      get { return parentIdentifier1; }
      set { parentIdentifier1 = value; }
    }
    private string fileName1;
    public string fileName
    {
      get { return fileName1; }
      set { fileName1 = value; }
    }
    private bool readOnly1;
    public bool readOnly
    {
      get { return readOnly1; }
      set { readOnly1 = value; }
    }
    private string id1;
    public string id
    {
      get { return id1; }
      set { id1 = value; }
    }
    private string uri1;
    public string uri
    {
      get { return uri1; }
      set { uri1 = value; }
    }
  }
}
