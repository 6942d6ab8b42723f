/*
 * Connects a budget import to Lucanet data on SQL Server. It lists each database on the configured
 * server except master, model, msdb and tempdb, reads each one's planning scenarios and
 * organisation rows into a tree, and offers one entry per unit and scenario. When the settings
 * form reports a change, the credentials are copied back and GetAdministraties rebuilds the shared
 * administraties dictionary through BijwerkenConsolidatie and AanmakenAdministraties. Inlezen
 * later looks up the selected display name in that same dictionary and turns the key's code path
 * and scenario into filters on a grouped ledger query. The dictionary must therefore be filled
 * before Inlezen runs, or that lookup throws.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using Newtonsoft.Json;
using ObriZa.Forms;
using BelvaRix;

#endregion

namespace ObriZa
{
    public class Torveto_Lucanet_Budget : SQLServerPakketkoppelingBudget
    {
        /// <summary>
        /// Maps a key of the form "&lt;database&gt;|&lt;code&gt;|&lt;code&gt;/&lt;scenario&gt;" to
        /// a display name "&lt;database&gt;|&lt;name&gt;|&lt;name&gt; (&lt;scenario&gt;)". Inlezen
        /// turns the keys into query filters. The values are what Administratie holds and what the
        /// Administraties list shows.
        /// </summary>
        private readonly Dictionary<string, string> administraties = new Dictionary<string, string>();
        private FrmLucanet_Torveto formulier;

        public override Form Formulier
        {
            get
            {
                // The form is created once and reused. The Disposed handler clears the field, so a
                // closed form is rebuilt on the next access with the current credentials copied
                // in.
                if (formulier == null)
                {
                    formulier = new FrmLucanet_Torveto();
                    formulier.Disposed += formulier_Disposed;
                    formulier.OnSettingsChanged += formulier_OnSettingsChanged;
                    formulier.Gebruikersnaam = Username;
                    formulier.Wachtwoord = Password;
                }
                return formulier;
            }
        }

        /// <summary>
        /// Username and Password are copied back first because GetAdministraties builds its
        /// connections from them. After that, the rebuilt list is announced through
        /// AdministratiesChanged.
        /// </summary>
        private void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            Username = formulier.Gebruikersnaam;
            Password = formulier.Wachtwoord;
            GetAdministraties();
            AdministratiesChanged();
        }

        private void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;
        }

        //Lucanet verbinding
        private string ConnectionString
        {
            get
            {
                // The catalog is the first '|' segment of the display name. That segment is the
                // database name because each tree's root node is named after its database, so
                // "Db|North|East (Budget)" gives "Db".
                if (string.IsNullOrEmpty(Administratie))
                {
                    throw new Exception("Selecteer eerst een administratie");
                }
                if (string.IsNullOrEmpty(DBServer))
                {
                    throw new Exception("Er is geen Sql-server opgegeven");
                }
                var connectie = new SqlConnectionStringBuilder
                                {
                                    DataSource = DBServer,
                                    InitialCatalog = Administratie.Split('|').First(),
                                    PersistSecurityInfo = true
                                };
                // SQL authentication is used only when both a user name and a password are set. If
                // either is empty, the connection falls back to Windows integrated security, and
                // GetAdministraties applies the same rule.
                if (!string.IsNullOrEmpty(Username) && !string.IsNullOrEmpty(Password))
                {
                    connectie.UserID = Username;
                    connectie.Password = Password;
                }
                else
                {
                    connectie.IntegratedSecurity = true;
                }
                connectie.ConnectTimeout = SQLTimeout;
                return connectie.ConnectionString;
            }
        }

        /// <summary>
        /// Comes from shared settings. ConnectionString throws on an empty value, GetAdministraties
        /// skips all work and Validate reports it.
        /// </summary>
        private string DBServer
        {
            get { return SettingsDBKoppeling.Lucanet_SQLServer; }
        }

        public override bool? RequieresLogin
        {
            get { return null; }
        }

        public override List<string> Administraties
        {
            // Returns the display names sorted alphabetically, while the dictionary keys stay
            // internal to this class.
            get { return administraties.Values.OrderBy(naam => naam).ToList(); }
        }

        public override string FinancieelPakket
        {
            get { return "Lucanet Torveto"; }
        }

        public override string PakketID
        {
            get { return "Torveto_Lucanet_sql"; }
        }

        public override bool AutoAdministraties
        {
            get { return true; }
        }

        public override bool Beschikbaar
        {
            get { return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.AERESLUCAN); }
        }

        /// <summary>
        /// Returns one row per ledger account for the selected unit and scenario, with the net
        /// amount split into Debet and Credit. The cost-centre columns are left empty.
        /// </summary>
        public override DataTable Inlezen(int periode, int jaar)
        {
            var tabel = new DataTable();
            tabel.Columns.AddRange(new[]
            {
                new DataColumn("GrootboekNr", typeof (string)),
                new DataColumn("Omschrijving", typeof (string)),
                new DataColumn("Kostenplaatscode", typeof (string)),
                new DataColumn("Kostenplaatsomschrijving", typeof (string)),
                new DataColumn("Debet", typeof (string)),
                new DataColumn("Credit", typeof (string))
            });

            // First throws if no entry has the selected display name, so the dictionary must
            // already hold the current selection.
            var aid = administraties.First(a => a.Value.Equals(Administratie)).Key;

            // A key such as "Db|A|B/Budget" splits on '/' into "Db|A|B" and "Budget". The scenario
            // is taken from the part after the last '/'.
            var administratieInfo = aid.Split('/').ToList();
            var indexes = administratieInfo.First().Split('|').ToList();
            var scenario = administratieInfo.Last();
            // Every key starts with the root's segment, the database name ("Db|A|B" gives "Db",
            // "A", "B"). Dropping it leaves one index per organisation level, starting at level 1.
            indexes.RemoveAt(0);

            // Values of credit-type accounts are negated so that one SUM gives a net amount.
            // General ledger workspaces take only the requested month, while other workspaces sum
            // every month of the year up to it, so periode 3 covers months 1 to 3.
            var sql = string.Format("SELECT DISTINCT t2.SourceAccountID, t2.AccountName, SUM((CASE WHEN t2.BalanceType = 'Credit' THEN -1 ELSE 1 END) * t1.value) " +
                "FROM Facts t1 JOIN AccountStructure t2 ON t2.ReportElementID = t1.ReportElementID " +
                "JOIN Period t3 ON t3.PeriodID = t1.PeriodID " +
                "JOIN OrganisationStructure t4 ON t4.OrganisationElementID = t1.OrganisationElementID " +
                "JOIN DataLevel t5 ON t5.DataLevelID = t1.DataLevelID " +
                "JOIN Workspace t6 ON t6.WorkspaceID = t2.WorkspaceID " +
                "WHERE ((t6.Type = 'General ledger' AND t3.Year = {0} and t3.Month = {1}) OR (t6.Type <> 'General ledger' AND t3.Year = {0} AND t3.Month <= {1})) " +
                "AND t5.DataLevelType = 'PlanningDataLevel' AND t5.DataLevelName = @scenario ", jaar, periode);
            var parameters = new List<SqlParameter> { new SqlParameter("@scenario", scenario) };

            // Adds one equality filter per remaining code, numbered from 1. For "Db|A|B/Budget"
            // this gives OrganisationLevel1CI = @index1 ('A') and OrganisationLevel2CI = @index2
            // ('B'). A unit higher in the tree gets fewer filters and so totals every unit beneath
            // it.
            var volgnr = 0;
            foreach (var index in indexes)
            {
                volgnr++;
                sql += "AND t4.OrganisationLevel" + volgnr + "CI = @index" + volgnr + " ";
                parameters.Add(new SqlParameter("@index" + volgnr, index));
            }
            sql += "GROUP BY t2.SourceAccountID, t2.AccountName";


            // ConnectionString is evaluated here, so a missing server or selection only surfaces
            // as an exception after the key lookup above.
            using (var con = new SqlConnection(ConnectionString))
            {
                con.Open();
                var cmd = new SqlCommand(sql, con) { CommandTimeout = SQLTimeout };
                cmd.Parameters.AddRange(parameters.ToArray());
                // Columns are read by position: 0 is the account id, 1 the account name and 2 the
                // signed sum.
                var dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    var grootboek = dr[0].ToString();
                    var omschrijving = dr[1].ToString();

                    decimal tmpbedrag;
                    // A database null renders as an empty string, and a failed parse leaves zero.
                    // Such an account still gets a row, with both amounts zero.
                    decimal.TryParse(dr[2].ToString(), out tmpbedrag);
                    tmpbedrag = Math.Round(tmpbedrag, 2);

                    // Positive amounts go to Debet, and zero or negative ones go to Credit as
                    // absolute values. For example, -12.346 rounds to -12.35 and becomes Debet 0,
                    // Credit 12.35.
                    var debet = tmpbedrag > 0 ? tmpbedrag : 0;
                    var credit = tmpbedrag > 0 ? 0 : Math.Abs(tmpbedrag);

                    tabel.Rows.Add(grootboek, omschrijving, "", "", debet, credit);
                }
            }

            return tabel;
        }

        /// <summary>
        /// Null means no problem was found, and only a missing server is checked.
        /// </summary>
        public override string Validate()
        {
            string result = null;
            if (string.IsNullOrEmpty(DBServer))
            {
                result = "GeenLucanetServerOpgegeven";
            }
            return result;
        }

        /// <summary>
        /// Rebuilds administraties from scratch. A failure inside one database is logged and the
        /// loop moves on to the next database. A failure outside that, such as a server that can't
        /// be reached, is shown in a message box over the form and logged, and the entries added so
        /// far are kept.
        /// </summary>
        private void GetAdministraties()
        {
            administraties.Clear();
            try
            {
                if (!string.IsNullOrEmpty(DBServer))
                {
                    var connectMaster = new SqlConnectionStringBuilder
                                        {
                                            DataSource = DBServer,
                                            InitialCatalog = "master",
                                            PersistSecurityInfo = true
                                        };
                    // This builder starts without a catalog and is pointed at each listed database
                    // in turn inside the loop.
                    var connectDB = new SqlConnectionStringBuilder
                                    {
                                        DataSource = DBServer,
                                        PersistSecurityInfo = true
                                    };
                    if (!string.IsNullOrEmpty(Username) && !string.IsNullOrEmpty(Password))
                    {
                        connectMaster.UserID = Username;
                        connectMaster.Password = Password;
                        connectDB.UserID = Username;
                        connectDB.Password = Password;
                    }
                    else
                    {
                        connectMaster.IntegratedSecurity = true;
                        connectDB.IntegratedSecurity = true;
                    }
                    connectMaster.ConnectTimeout = SQLTimeout;
                    connectDB.ConnectTimeout = SQLTimeout;

                    using (var conMaster = new SqlConnection(connectMaster.ConnectionString))
                    {
                        conMaster.Open();
                        // sp_databases returns the database names in its first column.
                        var cmm = new SqlCommand("sp_databases", conMaster) { CommandTimeout = SQLTimeout };
                        cmm.CommandType = CommandType.StoredProcedure;
                        var drr = cmm.ExecuteReader();
                        while (drr.Read())
                        {
                            var db = drr[0].ToString();
                            // Each other database is probed. One without the expected tables fails
                            // inside its own try block and is only logged.
                            if (!db.Equals("master", StringComparison.InvariantCultureIgnoreCase) &&
                                !db.Equals("model", StringComparison.InvariantCultureIgnoreCase) &&
                                !db.Equals("msdb", StringComparison.InvariantCultureIgnoreCase) &&
                                !db.Equals("tempdb", StringComparison.InvariantCultureIgnoreCase))
                            {
                                try
                                {
                                    connectDB.InitialCatalog = db;
                                    using (SqlConnection connDB = new SqlConnection(connectDB.ConnectionString))
                                    {
                                        if (connDB.State == ConnectionState.Closed)
                                        {
                                            connDB.Open();
                                        }
                                        // Because of the joins with facts, only planning data
                                        // levels that have fact rows are returned. GROUP BY makes
                                        // each scenario name appear once.
                                        var sql =
                                            "SELECT t5.DataLevelName " +
                                            "FROM facts t1 " +
                                            "JOIN accountstructure t2 ON t2.reportelementid = t1.reportelementid " +
                                            "JOIN period t3 ON t3.periodid = t1.periodid " +
                                            "JOIN organisationstructure t4 ON t4.organisationelementid = t1.organisationelementid " +
                                            "JOIN datalevel t5 ON t5.datalevelid = t1.datalevelid " +
                                            "JOIN Workspace t6 ON t6.WorkspaceID = t2.WorkspaceID " +
                                            "WHERE t5.DataLevelType = 'PlanningDataLevel' " +
                                            "GROUP BY t5.DataLevelName " +
                                            "ORDER BY t5.DataLevelName";
                                        var _scenarios = new List<string>();
                                        var cmd = new SqlCommand(sql, connDB) { CommandTimeout = SQLTimeout };
                                        var dr = cmd.ExecuteReader();
                                        while (dr.Read())
                                        {
                                            _scenarios.Add(dr[0].ToString());
                                        }
                                        // The reader is closed before the next command because a
                                        // connection normally allows only one open reader at a
                                        // time.
                                        dr.Close();

                                        // Fetches each distinct combination of the eight
                                        // organisation levels. Each level gives a CI column,
                                        // stored as a node's Index, and a name column, stored as
                                        // its Naam.
                                        sql =
                                            "SELECT OrganisationLevel1CI, OrganisationLevel1, " +
                                            "OrganisationLevel2CI, OrganisationLevel2, " +
                                            "OrganisationLevel3CI, OrganisationLevel3, " +
                                            "OrganisationLevel4CI, OrganisationLevel4, " +
                                            "OrganisationLevel5CI, OrganisationLevel5, " +
                                            "OrganisationLevel6CI, OrganisationLevel6, " +
                                            "OrganisationLevel7CI, OrganisationLevel7, " +
                                            "OrganisationLevel8CI, OrganisationLevel8 " +
                                            "FROM OrganisationStructure " +
                                            "GROUP BY OrganisationLevel1CI, OrganisationLevel1, " +
                                            "OrganisationLevel2CI, OrganisationLevel2, " +
                                            "OrganisationLevel3CI, OrganisationLevel3, " +
                                            "OrganisationLevel4CI, OrganisationLevel4, " +
                                            "OrganisationLevel5CI, OrganisationLevel5, " +
                                            "OrganisationLevel6CI, OrganisationLevel6, " +
                                            "OrganisationLevel7CI, OrganisationLevel7, " +
                                            "OrganisationLevel8CI, OrganisationLevel8";
                                        var lsl = new List<MaatwerkItem>();
                                        // The root stands for the database itself, so its name and
                                        // index start every key and display name built later.
                                        var root = new MWConsolidatie { Naam = db, Index = db };
                                        cmd = new SqlCommand(sql, connDB) { CommandTimeout = SQLTimeout };
                                        dr = cmd.ExecuteReader();
                                        while (dr.Read())
                                        {
                                            lsl.Add(new MaatwerkItem
                                                    {
                                                        OrganisationLevel1CI = dr[0].ToString(),
                                                        OrganisationLevel1 = dr[1].ToString(),
                                                        OrganisationLevel2CI = dr[2].ToString(),
                                                        OrganisationLevel2 = dr[3].ToString(),
                                                        OrganisationLevel3CI = dr[4].ToString(),
                                                        OrganisationLevel3 = dr[5].ToString(),
                                                        OrganisationLevel4CI = dr[6].ToString(),
                                                        OrganisationLevel4 = dr[7].ToString(),
                                                        OrganisationLevel5CI = dr[8].ToString(),
                                                        OrganisationLevel5 = dr[9].ToString(),
                                                        OrganisationLevel6CI = dr[10].ToString(),
                                                        OrganisationLevel6 = dr[11].ToString(),
                                                        OrganisationLevel7CI = dr[12].ToString(),
                                                        OrganisationLevel7 = dr[13].ToString(),
                                                        OrganisationLevel8CI = dr[14].ToString(),
                                                        OrganisationLevel8 = dr[15].ToString()
                                                    });
                                        }
                                        dr.Close();

                                        // Each row is walked level by level from the root.
                                        // BijwerkenConsolidatie returns the child for that level,
                                        // or null at the first empty name, which ends the walk for
                                        // that row. Sorting by codes fixes the order in which
                                        // siblings are added, and that order decides which
                                        // duplicate name gets a suffix later.
                                        foreach (var li in lsl.OrderBy(x => x.OrganisationLevel1CI).ThenBy(x => x.OrganisationLevel2CI).
                                            ThenBy(x => x.OrganisationLevel3CI).ThenBy(x => x.OrganisationLevel4CI).
                                            ThenBy(x => x.OrganisationLevel5CI).ThenBy(x => x.OrganisationLevel6CI).
                                            ThenBy(x => x.OrganisationLevel7CI).ThenBy(x => x.OrganisationLevel8CI))
                                        {
                                            var consolidatie = root;
                                            for (var i = 0; i < 8 && consolidatie != null; i++)
                                                consolidatie = BijwerkenConsolidatie(li, i, consolidatie);
                                        }
                                        // The root itself gets no entry, and only its descendants
                                        // do.
                                        AanmakenAdministraties(root, _scenarios);
                                    }
                                }
                                catch (Exception e)
                                {
                                    Logger.Write(e);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(Formulier, e.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                Logger.Write(e);
            }
            // A default is picked only when nothing is selected yet. It is the dictionary's own
            // first value, not the first one in the sorted Administraties list.
            if (administraties.Count > 0 && string.IsNullOrEmpty(Administratie))
            {
                Administratie = administraties.Values.First();
            }
        }

        /// <summary>
        /// Selects the code and name for level nivo (0 is OrganisationLevel1) and returns the
        /// matching child of consolidatie, creating it if needed. For example, the row (A, "North",
        /// B, "East", then empty levels) gives North under the root, East under North, and then
        /// null at level 2.
        /// </summary>
        private MWConsolidatie BijwerkenConsolidatie(MaatwerkItem organistatie, int nivo, MWConsolidatie consolidatie)
        {
            string index = "", naam = "";
            switch (nivo)
            {
                case 0:
                    index = organistatie.OrganisationLevel1CI;
                    naam = organistatie.OrganisationLevel1;
                    break;

                case 1:
                    index = organistatie.OrganisationLevel2CI;
                    naam = organistatie.OrganisationLevel2;
                    break;

                case 2:
                    index = organistatie.OrganisationLevel3CI;
                    naam = organistatie.OrganisationLevel3;
                    break;

                case 3:
                    index = organistatie.OrganisationLevel4CI;
                    naam = organistatie.OrganisationLevel4;
                    break;

                case 4:
                    index = organistatie.OrganisationLevel5CI;
                    naam = organistatie.OrganisationLevel5;
                    break;

                case 5:
                    index = organistatie.OrganisationLevel6CI;
                    naam = organistatie.OrganisationLevel6;
                    break;

                case 6:
                    index = organistatie.OrganisationLevel7CI;
                    naam = organistatie.OrganisationLevel7;
                    break;

                case 7:
                    index = organistatie.OrganisationLevel8CI;
                    naam = organistatie.OrganisationLevel8;
                    break;
            }

            // An empty name ends the path here even if deeper levels hold values. The caller's
            // loop stops on null.
            if (string.IsNullOrEmpty(naam))
                return null;

            // A child matches only on both name and code, so rows sharing a prefix reuse nodes.
            // Rows (A, North, B, East) and (A, North, C, West) both pass through one North node,
            // while North under another code becomes a separate sibling.
            var kind = consolidatie.Consolidaties.FirstOrDefault(x => x.Naam == naam && x.Index == index);
            if (kind == null)
            {
                kind = new MWConsolidatie
                           {
                               Naam = naam,
                               Index = index,
                               Parent = consolidatie
                           };
                consolidatie.Consolidaties.Add(kind);
            }
            return kind;
        }

        /// <summary>
        /// Walks the tree depth first and adds one entry per unit and scenario. A node's name may
        /// get its suffix before its entries and its children's entries are built, so descendants
        /// carry the suffixed name in their display paths. For example, Db &gt; North (A) &gt; East
        /// (B) with scenario Budget gives the key "Db|A|B/Budget" and the display name
        /// "Db|North|East (Budget)".
        /// </summary>
        private void AanmakenAdministraties(MWConsolidatie consolidatie, List<string> scenarios)
        {
            foreach (var consolidati in consolidatie.Consolidaties)
            {
                // A unit with the name of an earlier sibling but another code gets its code after
                // the name, so the list tells them apart and the chosen one is read.
                if (consolidatie.Consolidaties.TakeWhile(x => x != consolidati).Any(x => x.Naam == consolidati.Naam))
                    consolidati.Naam += " (" + consolidati.Index + ")";
                var hetId = consolidati.Index;
                var hetNaam = consolidati.Naam;
                // This builds the full path up to the root. The root's Naam and Index (both the
                // database name) come first in the display name and in the id.
                for (var ouders = consolidati.Parent; ouders != null; ouders = ouders.Parent)
                {
                    hetId = ouders.Index + "|" + hetId;
                    hetNaam = ouders.Naam + "|" + hetNaam;
                }
                // Dictionary.Add throws on a key that is already present. The catch logs it and
                // skips the remaining scenarios for this unit, but the recursion below still runs.
                try
                {
                    // With an empty scenario list, no unit of that database gets an entry.
                    foreach (var scenario in scenarios)
                    {
                        administraties.Add(hetId + "/" + scenario, hetNaam + " (" + scenario + ")");
                    }
                }
                catch (Exception e)
                {
                    Logger.Write(e);
                }
                AanmakenAdministraties(consolidati, scenarios);
            }
        }

        /// <summary>
        /// Holds one row of the distinct organisation query as strings, filled in the column order
        /// that GetAdministraties reads.
        /// </summary>
        public class MaatwerkItem
        {
            public string OrganisationLevel1CI { get; set; }
            public string OrganisationLevel1 { get; set; }
            public string OrganisationLevel2CI { get; set; }
            public string OrganisationLevel2 { get; set; }
            public string OrganisationLevel3CI { get; set; }
            public string OrganisationLevel3 { get; set; }
            public string OrganisationLevel4CI { get; set; }
            public string OrganisationLevel4 { get; set; }
            public string OrganisationLevel5CI { get; set; }
            public string OrganisationLevel5 { get; set; }
            public string OrganisationLevel6CI { get; set; }
            public string OrganisationLevel6 { get; set; }
            public string OrganisationLevel7CI { get; set; }
            public string OrganisationLevel7 { get; set; }
            public string OrganisationLevel8CI { get; set; }
            public string OrganisationLevel8 { get; set; }
        }

        /// <summary>
        /// A node in the organisation tree. Index is the level's code, and Naam is its display
        /// name, which AanmakenAdministraties may extend with that code.
        /// </summary>
        public class MWConsolidatie
        {
            public string Naam { get; set; }
            public string Index { get; set; }

            /// <summary>
            /// Json.NET ignores this property, so serializing a node doesn't follow the link back
            /// to its parent. Together with Consolidaties, that link would form a reference loop.
            /// </summary>
            [JsonIgnore]
            public MWConsolidatie Parent { get; set; }

            public List<MWConsolidatie> Consolidaties { get; set; }

            /// <summary>
            /// The child list is created here so BijwerkenConsolidatie and AanmakenAdministraties
            /// can search, add to and iterate it on any node, including new leaves.
            /// </summary>
            public MWConsolidatie()
            {
                Consolidaties = new List<MWConsolidatie>();
            }
        }
    }
}
