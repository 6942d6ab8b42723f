/*
 * Reads general-ledger balances for one period from a Dynamics NAV company and returns them as a
 * six-column table, reusing the base class's company lookup, form-backed server and database,
 * credentials and connection string. Inlezen makes two passes on separate connections: first it
 * walks the company's Accounting Period rows to find the fiscal-year start and the start of the
 * period after the requested one, then it runs the balance query up to the day before that date.
 * Each result row is mapped through the customer's format templates before being added. The form
 * and a selected company must already exist, because AdministratieID and ConnectionString read
 * from them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using ValbeVel;
using ObriZa.Forms;
using ObriZa.Microsoft_Dynamics_Nav;
namespace ObriZa
{
    using BelvaRix;

    /// <summary>
    /// Variant for one customer that takes the cost centre from the posted document dimension
    /// 'AFDELING' instead of Global Dimension 1.
    /// </summary>
    public class Sellaren_MS_Dyn_Nav_Kostenplaatsen : MS_Dyn_Nav_Kostenplaatsen
    {
        /// <summary>
        /// Availability depends only on the YMORMSNAV license type; the types that enable the base
        /// class, DBMSDYNNAV and DBALLES, do not enable this one.
        /// </summary>
        public override bool Beschikbaar
        {
            get { return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.YMORMSNAV); }
        }

        public override string FinancieelPakket
        {
            get { return "Microsoft Dynamics Nav Sellaren"; }
        }

        public override string PakketID
        {
            get { return "MS_Dyn_Nav_Sellaren"; }
        }

        /// <summary>
        /// Produces the same columns as the base Inlezen, with Debet and Credit as strings, but
        /// gets cost centres and balances through a different query.
        /// </summary>
        public override System.Data.DataTable Inlezen(int periode, int jaar)
        {
            DataTable dt = new DataTable();
            dt.Columns.AddRange(new[]
	            {
	                new DataColumn("GrootboekNr", typeof (string)), 
	                new DataColumn("Omschrijving", typeof (string)), 
	                new DataColumn("Kostenplaatscode", typeof (string)), 
	                new DataColumn("Kostenplaatsomschrijving", typeof (string)),
                    new DataColumn("Debet", typeof (string)),
                    new DataColumn("Credit", typeof (string))
	            });

            #region Periode informatie bepalen

            // Here the table prefix is built from the company name with "." replaced by "_",
            // rather than from BedrijfsnaamDB.
            string bepaalDatumQuery = string.Format(@"SELECT [Starting Date]
        ,[New Fiscal Year] FROM   [{0}$Accounting Period] WHERE Year([Starting Date]) >= {1} AND Year([Starting Date]) <= {2} ORDER BY [Starting Date] ", AdministratieID.Bedrijfsnaam.Replace(".","_").Replace("]", "]]"), jaar - 1, jaar + 1);

            // begindatum_periode ends up as the start of the period after the requested one,
            // because the counter only reaches periode on that row; the main query uses the day
            // before it as the end bound.
            DateTime? begindatum_periode = null;
            DateTime? begindatum_boekjaar = null;

            // Zero means counting has not started yet; it then grows by one per row until the loop
            // ends.
            int tellerperiode = 0;
            bool nfy = false;

            // Keeps the last row read, so after the loop it is the last period start in the table
            // and the base for extrapolation.
            DateTime startingdate = DateTime.MinValue;

            try
            {
                using (SqlConnection con = new SqlConnection(ConnectionString))
                {
                    con.Open();

                    SqlCommand cmd = new SqlCommand(bepaalDatumQuery, con) { CommandTimeout = SQLTimeout };
                    SqlDataReader reader = cmd.ExecuteReader();

                    while (reader.Read())
                    {
                        startingdate = Convert.ToDateTime(reader[0]);

                        // Example for jaar 2023 and monthly rows with 2023-01-01 flagged:
                        // 2023-02-01 counts 1, 2023-03-01 counts 2 and 2023-04-01 counts 3, so
                        // periode 3 ends on 2023-03-31 and covers January to March.
                        if (tellerperiode > 0 || (nfy && startingdate.Year == jaar))
                        {
                            tellerperiode++;
                        }

                        // With periode 0, every row read before counting begins matches, so the
                        // value becomes the last of those rows.
                        if (tellerperiode == periode)
                        {
                            begindatum_periode = startingdate;
                        }

                        nfy = Convert.ToBoolean(reader[1]);

                        // In the example above, the flagged 2023-01-01 is taken here because
                        // counting is still at zero, and it becomes the start date for balance
                        // accounts.
                        if (nfy && tellerperiode == 0)
                        {
                            begindatum_boekjaar = startingdate;
                        }
                    }

                    con.Close();
                }

                if (!begindatum_periode.HasValue)
                {
                    // Example: if the table stops at 2023-12-01, which counts 11, periode 12 is
                    // extrapolated monthly to 2024-01-01, so the period ends 2023-12-31.
                    if (tellerperiode > 0 && tellerperiode == (periode - 1))
                    {
                        switch (KlantRelatie.AantalPeriodes.Key)
                        {
                            case (int)PeriodeTypes.KWARTAAL:
                                begindatum_periode = startingdate.AddMonths(3);
                                break;

                            case (int)PeriodeTypes.MAND:
                                begindatum_periode = startingdate.AddMonths(1);
                                break;

                            case (int)PeriodeTypes.PER_4WEKEN:
                                begindatum_periode = startingdate.AddDays(28);
                                break;

                            default:
                                begindatum_periode = DateTime.MinValue;
                                break;
                        }
                    }
                    else
                    {
                        throw new DBException(
                            new Exception(string.Format("Periode niet gevonden in periodetabel. Periode: {0} Jaar: {1}", periode, jaar)),
                            "Bepalen_Periode");
                    }

                    if (!begindatum_boekjaar.HasValue)
                    {
                        throw new DBException(
                            new Exception(string.Format("Kan begin van het boekjaar niet bepalen. Jaar: {0}", jaar)),
                            "Bepalen_Start_Boekjaar");
                    }
                }
            }
            catch (Exception ex)
            {
                throw new DBException(ex, "Bepalen_Periode");
            }


            #endregion


            // Starts from G_L Account with LEFT JOINs so accounts without entries in range still
            // show, with a balance of 0.00 through ISNULL; only accounts of Account Type 0 are
            // included. The date filter sits in the join, not the WHERE clause, so it does not
            // drop those accounts.
            string q = string.Format(@"SELECT [{0}$G_L Account].[No_] AS [GrootboekNr] 
   ,[{0}$G_L Account].[Name] AS [Omschrijving] 
   ,PDD.[Dimension Value Code] AS Kostenplaatscode 
   ,DV.Name as [Kostenplaatsomschrijving] 
   ,DV2.Code AS [Kostendragercode] 
   ,DV2.Name AS [KostendragerOmschrijving] 
   ,ISNULL(ROUND(SUM([{0}$G_L Entry].[Amount]), 2), 0.00) AS [Saldo] 
FROM [{0}$G_L Account] 
LEFT JOIN [{0}$G_L Entry] ON  
   [{0}$G_L Account].[No_] = [{0}$G_L Entry].[G_L Account No_] AND 
   [{0}$G_L Entry].[Posting Date] >= CASE [{0}$G_L Account].[Income_Balance] WHEN 1 THEN [{0}$G_L Entry].[Posting Date] ELSE	CONVERT(Datetime, '{2:yyyy-MM-dd}', 121) END 
   AND [{0}$G_L Entry].[Posting Date] < CONVERT(Datetime, '{1:yyyy-MM-dd} 23:59:59', 121) 
LEFT JOIN [{0}$Posted Document Dimension] PDD on [{0}$G_L Entry].[Document No_] = PDD.[Document No_] and PDD.[Dimension Code]='AFDELING' and PDD.[Table ID]=122 
LEFT JOIN [{0}$Dimension Value] DV ON (PDD.[Dimension Value Code] = DV.[Code] AND DV.[Dimension Code] = PDD.[Dimension Code]) 
LEFT JOIN [{0}$Dimension Value] DV2 ON ([{0}$G_L Entry].[Global Dimension 2 Code] = DV2.[Code] AND [DV2].[Global Dimension No_]=2) 
WHERE [{0}$G_L Account].[Account Type] = 0 
GROUP BY [{0}$G_L Account].[No_], [{0}$G_L Account].[Name] ,PDD.[Dimension Value Code],DV.Name, DV2.Code, DV2.Name 
ORDER BY [{0}$G_L Account].[No_], PDD.[Dimension Value Code], DV2.Code", AdministratieID.Bedrijfsnaam.Replace(".", "_").Replace("]", "]]"), begindatum_periode.Value.AddDays(-1), begindatum_boekjaar.Value);

            // ConnectionString is evaluated again here, so it throws again if the company or
            // server was cleared in between.
            using (SqlConnection cnn = new SqlConnection(ConnectionString))
            {
                cnn.Open();

                SqlCommand cmd = new SqlCommand(q, cnn) { CommandTimeout = SQLTimeout };
                SqlDataReader reader = cmd.ExecuteReader();

                while (reader.Read())
                {
                    // The SQL ISNULL makes this column 0.00 for accounts without entries, so it is
                    // never DBNull. The value is turned into text and parsed back in the current
                    // culture.
                    string bedrag = reader[6].ToString();
                    decimal saldo = 0;
                    // The balance is parsed from the reader's text in the current culture; a text
                    // that does not parse stops the whole read.
                    if (!Decimal.TryParse(bedrag,
                        System.Globalization.NumberStyles.Any,
                        System.Globalization.CultureInfo.CurrentCulture,
                        out saldo))
                    {
                        // Any failed parse aborts the read and returns no partial table, reported
                        // under the context name Saldo_Error.
                        throw new DBException(new Exception(string.Format("ongeldige conversie van bedrag: {0}", bedrag)), "Saldo_Error");
                    }
                    // Dimension columns are NULL when an entry has no AFDELING row or an account
                    // has no entries. DBNull converts to an empty string, so these reach the
                    // templates as empty codes and names.
                    string grootboekNr = reader[0].ToString().Trim();
                    string grootboekOms = reader[1].ToString().Trim();
                    string kostenplaatsCode = reader[2].ToString().Trim();
                    string kostenplaatsOms = reader[3].ToString().Trim();
                    string kostendragerCode = reader[4].ToString().Trim();
                    string kostendragerOms = reader[5].ToString().Trim();

                    // The cost-carrier code and name have no output column; they only take part
                    // through the four format templates.
                    string rekeningnummer = DataUtilities.BepaalWaardeViaOpmaak(
                            KlantRelatie.OpmaakRekeningnummer,
                            grootboekNr,
                            grootboekOms,
                            kostenplaatsCode,
                            kostenplaatsOms,
                            kostendragerCode,
                            kostendragerOms);

                    string rekeningOms = DataUtilities.BepaalWaardeViaOpmaak(
                            KlantRelatie.OpmaakRekeningomschrijving,
                            grootboekNr,
                            grootboekOms,
                            kostenplaatsCode,
                            kostenplaatsOms,
                            kostendragerCode,
                            kostendragerOms);

                    string outputKostenplaatsCode = DataUtilities.BepaalWaardeViaOpmaak(
                           KlantRelatie.OpmaakKostenplaatscode,
                           grootboekNr,
                           grootboekOms,
                           kostenplaatsCode,
                           kostenplaatsOms,
                           kostendragerCode,
                           kostendragerOms);

                    string outputKostenplaatsOms = DataUtilities.BepaalWaardeViaOpmaak(
                          KlantRelatie.OpmaakKostenplaatsomschrijving,
                          grootboekNr,
                          grootboekOms,
                          kostenplaatsCode,
                          kostenplaatsOms,
                          kostendragerCode,
                          kostendragerOms);



                    // Accounts kept by the LEFT JOIN with no entries have a balance of zero, so
                    // they still produce a row with "0" in both Debet and Credit.
                    dt.Rows.Add(new object[] { rekeningnummer, rekeningOms, outputKostenplaatsCode, outputKostenplaatsOms, saldo > 0 ? Math.Round(saldo, 2).ToString() : "0", saldo < 0 ? (Math.Round(saldo, 2) * -1).ToString() : "0" });
                }
            }

            return dt;
        }
    }
}
