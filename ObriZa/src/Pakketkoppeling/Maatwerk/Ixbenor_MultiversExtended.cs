/*
 * Reads ledger balances for an Ixbenor setup on top of the Multivers Extended reader, and splits
 * some revenue and cost accounts into product-group detail lines. Inlezen first takes the
 * inherited balance rows and groups them per account. It then runs two ODBC queries. One sums
 * invoice line amounts on accounts with function 'OMZ', and the other sums cost prices on accounts
 * with function 'KPR'; each is broken down by level-2 product group in category 'PR2'. Every
 * detail row is added to the result, and its amount is also totalled per account in one shared
 * dictionary. Finally each grouped account gets one balance row with those detail totals taken
 * off, so the detail rows and the remainder together make up the account's balance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.Odbc;
using BelvaRix;

namespace ObriZa.Pakketkoppeling.Maatwerk
{
    public class Ixbenor_MultiversExtended : Unit4MultiversExtended
    {
        /// <summary>
        /// Available only with the IXBENORUME license; unlike the base classes, DBALLES does not
        /// enable it.
        /// </summary>
        public override bool Beschikbaar
        {
            get { return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.IXBENORUME); }
        }

        /// <summary>
        /// With the base name this yields "Maatwerk Unit4 Multivers Extended Ixbenor".
        /// </summary>
        public override string FinancieelPakket
        {
            get { return "Maatwerk " + base.FinancieelPakket + " Ixbenor"; }
        }

        /// <summary>
        /// With the base ID this yields "MW_Ixbenor_Unit4_Multivers_Extended".
        /// </summary>
        public override string PakketID
        {
            get { return "MW_Ixbenor_" + base.PakketID; }
        }

        /// <summary>
        /// Returns the same four string columns as the base reader: GrootboekNr, Omschrijving,
        /// Debet and Credit, with the amounts as text. Revenue detail rows come first, then cost
        /// detail rows, then one balance row per grouped account.
        /// </summary>
        public override DataTable Inlezen(int Periode, int Jaar)
        {
            // The base call gets its own copy of Periode, so the increment below does not reach
            // it. Its rows may list one account several times, once for the period totals and
            // again for the balance amounts, which is why they are grouped here.
            DataTable OpbrengstTabel = base.Inlezen(Periode, Jaar);

            // Deferred LINQ: it runs only when the foreach at the end enumerates it. Columns are
            // read by position (0 account, 1 description, 2 debit, 3 credit). Saldo is debit minus
            // credit, summed over all rows with the same account and description, so a positive
            // value means a debit balance.
            var QueryOpbrengsten = from row in OpbrengstTabel.AsEnumerable()
                                     group new { Debet = row[2].ToString(), Credit = row[3].ToString() }
                                     by new { Grootboeknr = row[0].ToString(), Omschrijving = row[1].ToString() } into g
                                     select new { g.Key.Grootboeknr, g.Key.Omschrijving, Saldo = g.Sum(r => TypeHelper.TekstNaarBedrag(r.Debet) - TypeHelper.TekstNaarBedrag(r.Credit)) };

            // Holds the net detail amount per account number: revenue sums negated, cost sums as
            // returned. Both query loops add into it, and the final loop subtracts it from the
            // account's saldo.
            Dictionary<String, Decimal> dicKosten = new Dictionary<String, Decimal>();

            // When the requested period equals the key of KlantRelatie.AantalPeriodes, the queries
            // filter on one period more. For example, with a key of 12 and period 12 they use
            // periode <= 13.
            if (KlantRelatie.AantalPeriodes.Key == Periode)
                Periode++;

            DataTable Result = new DataTable();
            Result.Columns.AddRange(new DataColumn[] {
                new DataColumn("GrootboekNr", typeof(String)),
                new DataColumn("Omschrijving", typeof(String)),
                new DataColumn("Debet", typeof(String)),
                new DataColumn("Credit", typeof(String))
            });

            // Joins invoices, invoice lines, order lines, products and the product classification
            // to the ledger reference, then sums the line amounts per account and level-2 product
            // group. A group is linked to an account when the first two characters of its code
            // equal the account's detailfunc. Periode and Jaar are formatted in as integers; the
            // administration code goes through the single ? placeholder.
            String strSQL = String.Format(
                @"SELECT  ""ref-grootboek"".grbreknr, " +
                   @"""prod-grp"".cdprodgrp, " +
                   @"""prod-grp"".""omschr-30"", " +
                   @"SUM(""factuurregel"".regelbedr) " +
                 @"FROM DATA.PUB.""aa-271"" ""verkoopfactuur"", " +
                   @"DATA.PUB.""ab-145"" ""ref-grootboek"", " +
                   @"DATA.PUB.""ab-158"" ""grootboek"", " +
                   @"DATA.PUB.""ae-420"" ""factuurregel"", " +
                   @"DATA.PUB.""bb-040"" ""product"", " +
                   @"DATA.PUB.""bb-041"" ""prod-cat"", " +
                   @"DATA.PUB.""bb-042"" ""prod-grp"", " +
                   @"DATA.PUB.""bb-043"" ""prod-indeling"", " +
                   @"DATA.PUB.""va-211"" ""orderregel"" " +
                 @"WHERE ""prod-grp"".cdprodcat = ""prod-cat"".cdprodcat " +
                   @"AND ""prod-indeling"".cdprodcat = ""prod-cat"".cdprodcat " +
                   @"AND ""prod-indeling"".cdprodcat = ""prod-grp"".cdprodcat " +
                   @"AND ""prod-indeling"".cdprodgrp = ""prod-grp"".cdprodgrp " +
                   @"AND ""factuurregel"".cdadmin = ""verkoopfactuur"".cdadmin " +
                   @"AND ""factuurregel"".factnr = ""verkoopfactuur"".factnr " +
                   @"AND ""Ref-Grootboek"".cdadmin = ""factuurregel"".cdadmin " +
                   @"AND ""Ref-Grootboek"".cdvestiging = ""verkoopfactuur"".cdvestiging " +
                   @"AND ""orderregel"".cdadmin = ""verkoopfactuur"".cdadmin " +
                   @"AND ""orderregel"".cdadmin = ""Ref-Grootboek"".cdadmin " +
                   @"AND ""orderregel"".cdadmin = ""factuurregel"".cdadmin " +
                   @"AND ""orderregel"".cdorder = ""factuurregel"".cdorder " +
                   @"AND ""orderregel"".nrordrgl = ""factuurregel"".nrordrgl " +
                   @"AND ""orderregel"".cdprodukt = ""prod-indeling"".cdprodukt " +
                   @"AND ""product"".cdprodukt = ""prod-indeling"".cdprodukt " +
                   @"AND ""product"".cdprodukt = ""orderregel"".cdprodukt " +
                   @"AND ""Grootboek"".boekjaar = ""verkoopfactuur"".boekjaar " +
                   @"AND ""Grootboek"".boekjaar = ""Ref-Grootboek"".boekjaar " +
                   @"AND ""Grootboek"".cdadmin = ""verkoopfactuur"".cdadmin " +
                   @"AND ""Grootboek"".cdadmin = ""Ref-Grootboek"".cdadmin " +
                   @"AND ""Grootboek"".cdadmin = ""factuurregel"".cdadmin " +
                   @"AND ""Grootboek"".cdadmin = ""orderregel"".cdadmin " +
                   @"AND ""Grootboek"".grbreknr = ""Ref-Grootboek"".grbreknr " +
                   @"AND ((""factuurregel"".regelbedr<>0.00) " +
                   @"AND (""verkoopfactuur"".periode <= {0}) " +
                   @"AND (""verkoopfactuur"".boekjaar={1}) " +
                   @"AND (""prod-cat"".cdprodcat='PR2') " +
                   @"AND (""verkoopfactuur"".cdadmin=?) " +
                   @"AND (""prod-grp"".nivo=2) " +
                   @"AND (LEFT(""prod-grp"".cdprodgrp,2)=""Ref-Grootboek"".detailfunc)) " +
                  @"AND ( ""ref-grootboek"".cdfunc = 'OMZ') " +
                 @"GROUP BY ""ref-grootboek"".grbreknr, ""prod-grp"".cdprodgrp, ""prod-grp"".""omschr-30"" " +
                 "ORDER BY \"ref-grootboek\".grbreknr, \"prod-grp\".cdprodgrp, \"prod-grp\".\"omschr-30\" " +
                 "\r\n", Periode, Jaar);

            using (OdbcConnection Connection = new OdbcConnection(ConnectionString))
            {
                Connection.Open();

                OdbcCommand Query = new OdbcCommand(strSQL, Connection);
                // ODBC binds ? placeholders by position, so the name is only a label; a null
                // AdministratieID is sent as an empty string.
                Query.Parameters.AddWithValue("cdadmin", AdministratieID ?? String.Empty);
                OdbcDataReader Array = Query.ExecuteReader();

                while (Array.Read())
                {
                    String Grootboeknr = Array[0].ToString().Trim();
                    String Grootboekprod = Array[1].ToString().Trim();
                    // Negated only for the per-account total; the row added below keeps the
                    // original sum text.
                    Decimal Bedrag = TypeHelper.TekstNaarBedrag(Array[3].ToString().Trim()) * -1;

                    if (dicKosten.ContainsKey(Grootboeknr))
                    {
                        dicKosten[Grootboeknr] += Bedrag;
                    }
                    else
                    {
                        dicKosten.Add(Grootboeknr, Bedrag);
                    }

                    // The detail key is the account number followed by the product group code, so
                    // account 8000 with group AB10 gives "8000AB10". The revenue sum goes in
                    // Credit, with Debet "0".
                    Result.Rows.Add(new String[] { 
                            String.Format("{0}{1}", Grootboeknr, Grootboekprod),
                            Array[2].ToString().Trim(),
                            "0",
                            Array[3].ToString().Trim(),
                        });
                }
            }

            // Same joins and filters as the revenue query, but it sums kostprijs instead of
            // regelbedr, skips lines with a zero cost price and keeps accounts with function
            // 'KPR'. Periode already holds the adjusted value here.
            strSQL = String.Format(
                  @"SELECT  ""ref-grootboek"".grbreknr, " +
                   @"""prod-grp"".cdprodgrp, " +
                   @"""prod-grp"".""omschr-30"", " +
                   @"SUM(""factuurregel"".kostprijs) " +
                 @"FROM DATA.PUB.""aa-271"" ""verkoopfactuur"", " +
                   @"DATA.PUB.""ab-145"" ""ref-grootboek"", " +
                   @"DATA.PUB.""ab-158"" ""grootboek"", " +
                   @"DATA.PUB.""ae-420"" ""factuurregel"", " +
                   @"DATA.PUB.""bb-040"" ""product"", " +
                   @"DATA.PUB.""bb-041"" ""prod-cat"", " +
                   @"DATA.PUB.""bb-042"" ""prod-grp"", " +
                   @"DATA.PUB.""bb-043"" ""prod-indeling"", " +
                   @"DATA.PUB.""va-211"" ""orderregel"" " +
                 @"WHERE ""prod-grp"".cdprodcat = ""prod-cat"".cdprodcat " +
                   @"AND ""prod-indeling"".cdprodcat = ""prod-cat"".cdprodcat " +
                   @"AND ""prod-indeling"".cdprodcat = ""prod-grp"".cdprodcat " +
                   @"AND ""prod-indeling"".cdprodgrp = ""prod-grp"".cdprodgrp " +
                   @"AND ""factuurregel"".cdadmin = ""verkoopfactuur"".cdadmin " +
                   @"AND ""factuurregel"".factnr = ""verkoopfactuur"".factnr " +
                   @"AND ""Ref-Grootboek"".cdadmin = ""factuurregel"".cdadmin " +
                   @"AND ""Ref-Grootboek"".cdvestiging = ""verkoopfactuur"".cdvestiging " +
                   @"AND ""orderregel"".cdadmin = ""verkoopfactuur"".cdadmin " +
                   @"AND ""orderregel"".cdadmin = ""Ref-Grootboek"".cdadmin " +
                   @"AND ""orderregel"".cdadmin = ""factuurregel"".cdadmin " +
                   @"AND ""orderregel"".cdorder = ""factuurregel"".cdorder " +
                   @"AND ""orderregel"".nrordrgl = ""factuurregel"".nrordrgl " +
                   @"AND ""orderregel"".cdprodukt = ""prod-indeling"".cdprodukt " +
                   @"AND ""product"".cdprodukt = ""prod-indeling"".cdprodukt " +
                   @"AND ""product"".cdprodukt = ""orderregel"".cdprodukt " +
                   @"AND ""Grootboek"".boekjaar = ""verkoopfactuur"".boekjaar " +
                   @"AND ""Grootboek"".boekjaar = ""Ref-Grootboek"".boekjaar " +
                   @"AND ""Grootboek"".cdadmin = ""verkoopfactuur"".cdadmin " +
                   @"AND ""Grootboek"".cdadmin = ""Ref-Grootboek"".cdadmin " +
                   @"AND ""Grootboek"".cdadmin = ""factuurregel"".cdadmin " +
                   @"AND ""Grootboek"".cdadmin = ""orderregel"".cdadmin " +
                   @"AND ""Grootboek"".grbreknr = ""Ref-Grootboek"".grbreknr " +
                   @"AND ((""factuurregel"".kostprijs<>0.00) " +
                   @"AND (""verkoopfactuur"".periode <= {0}) " +
                   @"AND (""verkoopfactuur"".boekjaar={1}) " +
                   @"AND (""prod-cat"".cdprodcat='PR2') " +
                   @"AND (""verkoopfactuur"".cdadmin=?) " +
                   @"AND (""prod-grp"".nivo=2) " +
                   @"AND (LEFT(""prod-grp"".cdprodgrp,2)=""Ref-Grootboek"".detailfunc)) " +
                  @"AND ( ""ref-grootboek"".cdfunc = 'KPR') " +
                 @"GROUP BY ""ref-grootboek"".grbreknr, ""prod-grp"".cdprodgrp, ""prod-grp"".""omschr-30"" " +
                 "ORDER BY \"ref-grootboek\".grbreknr, \"prod-grp\".cdprodgrp, \"prod-grp\".\"omschr-30\" " + 
                 "\r\n", Periode, Jaar);

            using (OdbcConnection Connection = new OdbcConnection(ConnectionString))
            {
                Connection.Open();

                OdbcCommand Query = new OdbcCommand(strSQL, Connection);
                Query.Parameters.AddWithValue("cdadmin", AdministratieID ?? String.Empty);
                OdbcDataReader Array = Query.ExecuteReader();

                while (Array.Read())
                {
                    String Grootboeknr = Array[0].ToString().Trim();
                    String Grootboekprod = Array[1].ToString().Trim();
                    // Cost sums enter the per-account total with their sign unchanged.
                    Decimal Bedrag = TypeHelper.TekstNaarBedrag(Array[3].ToString().Trim()) * 1;

                    if (dicKosten.ContainsKey(Grootboeknr))
                    {
                        dicKosten[Grootboeknr] += Bedrag;
                    }
                    else
                    {
                        dicKosten.Add(Grootboeknr, Bedrag);
                    }

                    // Cost detail rows mirror the revenue ones but put the sum in Debet, with
                    // Credit "0".
                    Result.Rows.Add(new String[] { 
                            String.Format("{0}{1}", Grootboeknr, Grootboekprod),
                            Array[2].ToString().Trim(),
                            Array[3].ToString().Trim(),
                            "0",
                        });
                }
            }

            // Only accounts in the base result get a balance row; an account that appears only in
            // the detail queries gets detail rows but no remainder row.
            foreach (var GB in QueryOpbrengsten)
            {
                decimal saldo = GB.Saldo;

                if (dicKosten.ContainsKey(GB.Grootboeknr))
                {
                    // Takes off what the detail rows already carry. Example: a revenue account
                    // with saldo -1000 and detail sums of 600 has -600 in the dictionary, which
                    // leaves -1000 - (-600) = -400. A cost account with saldo 700 and detail cost
                    // of 500 leaves 200.
                    saldo -= dicKosten[GB.Grootboeknr];
                }

                // A positive remainder goes to Debet, and a negative one goes to Credit as its
                // absolute value; zero writes "0" in both. For example, -400 gives Debet "0" and
                // Credit "400".
                Result.Rows.Add(new String[] { 
                        GB.Grootboeknr,
                        GB.Omschrijving,
                        (saldo>0 ? saldo.ToString() : "0"),
                        (saldo<0 ? (saldo*-1).ToString() : "0"),
                    });
            }

            return Result;
        }
    }
}
