/*
 * Connects the package layer to a Lucanet Torveto SQL Server: it finds the administrations a user
 * can pick and reads account balances for a period. GetAdministraties asks the master database for
 * the list of databases and reads the distinct organisation-level combinations from each user
 * database. BijwerkenConsolidatie builds those combinations into a tree of MWConsolidatie nodes,
 * and AanmakenAdministraties flattens the tree into the administraties dictionary, which maps code
 * paths to name paths. The selected Administratie is a name path: ConnectionString takes its first
 * segment as the database, and Inlezen maps it back to its code path to filter Facts by
 * organisation level. Credentials come from the settings form, and a settings change reloads the
 * administration list.
 */
#region Using

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using Newtonsoft.Json;
using ObriZa.Forms;

#endregion

namespace ObriZa
{
    public class Torveto_Lucanet : SQLServerPakketkoppeling
    {

        #region privÚ velden

        /// <summary>
        /// Created on the first read of Formulier and reset to null when the form is disposed, so
        /// the next read builds a fresh form.
        /// </summary>
        private FrmLucanet_Torveto formulier;

        #endregion

        #region publieke eigenschappen

        public override System.Windows.Forms.Form Formulier
        {
            get
            {
                // Events are hooked and credentials copied in only when the form is created, so a
                // form that is reused keeps what the user typed.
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
        /// Writes the form's credentials back, rebuilds the administration list with them, then
        /// calls AdministratiesChanged; this order lets listeners read the new Administraties
        /// rather than the old one.
        /// </summary>
        private void formulier_OnSettingsChanged(object sender, System.EventArgs e)
        {
            Username = formulier.Gebruikersnaam;
            Password = formulier.Wachtwoord;
            GetAdministraties();
            AdministratiesChanged();
        }

        void formulier_Disposed(object sender, System.EventArgs e)
        {
            formulier = null;
        }

        /// <summary>
        /// Both checks throw before any connection is attempted. The database is the first segment
        /// of the selected name path, which is the database name because each tree's root node uses
        /// it as its name, e.g. 'Cons|A|B' connects to database 'Cons'.
        /// </summary>
        private string ConnectionString
        {
            get
            {
                if(string.IsNullOrEmpty(Administratie))
                {
                    throw new System.Exception("Selecteer eerst een administratie");
                }

                if(string.IsNullOrEmpty(DBServer))
                {
                    throw new System.Exception("Er is geen Sql-server opgegeven");
                }

                SqlConnectionStringBuilder ConnectionStringBuilder = new SqlConnectionStringBuilder();

                ConnectionStringBuilder.DataSource = DBServer;
                ConnectionStringBuilder.InitialCatalog = Administratie.Split('|').First();
                ConnectionStringBuilder.PersistSecurityInfo = true;

                // SQL login is used only when both user name and password are filled in; otherwise
                // Windows integrated security is used.
                if(!string.IsNullOrEmpty(Username) && !string.IsNullOrEmpty(Password))
                {
                    ConnectionStringBuilder.UserID = Username;
                    ConnectionStringBuilder.Password = Password;
                }
                else
                {
                    ConnectionStringBuilder.IntegratedSecurity = true;
                }
                ConnectionStringBuilder.ConnectTimeout = this.SQLTimeout;
                return ConnectionStringBuilder.ConnectionString;
            }
        }

        private string DBServer
        {
            get
            {
                return SettingsDBKoppeling.Lucanet_SQLServer;
            }
        }

        public override bool? RequieresLogin
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Returns a sorted copy of the name paths, which are the dictionary values; the code paths
        /// stay internal.
        /// </summary>
        public override List<string> Administraties
        {
            get
            {
                return administraties.Values.OrderBy(naam => naam).ToList();
            }
        }

        public override string FinancieelPakket
        {
            get
            {
                return "Lucanet Torveto";
            }
        }

        public override string PakketID
        {
            get
            {
                return "Torveto_Lucanet_sql";
            }
        }

        public override bool AutoAdministraties
        {
            get
            {
                return true;
            }
        }

        public override bool Beschikbaar
        {
            get
            {
                return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.AERESLUCAN);
            }
        }

        #endregion

        #region publieke methoden

        /// <summary>
        /// Returns one row per account with its signed total split into Debet or Credit. periode is
        /// the month and jaar the year, both formatted straight into the query text; the
        /// organisation codes go in as parameters.
        /// </summary>
        public override DataTable Inlezen(int periode, int jaar)
        {
            DataTable tabel = new DataTable();
            tabel.Columns.AddRange(new[] { new DataColumn("GrootboekNr", typeof(string)), new DataColumn("Omschrijving", typeof(string)), new DataColumn("Debet", typeof(string)), new DataColumn("Credit", typeof(string)) });

            // Maps the selected name path back to its code path; First throws when no entry has
            // that value, e.g. after the list was reloaded without it.
            string administratieKey = administraties.First(a => a.Value.Equals(Administratie)).Key;

            // The first segment is the database, so it is removed and the rest are level codes,
            // e.g. the key 'Cons|10|20' gives ['10', '20'].
            List<string> Niveaus = administratieKey.Split('|').ToList();
            Niveaus.RemoveAt(0);

            // Credit balance types are negated so the sum is signed. General ledger workspaces
            // take only the given month, while other workspaces add up every month of the year up
            // to it; only actual data levels count.
            string SQL = string.Format("SELECT DISTINCT t2.SourceAccountID, t2.AccountName, SUM((CASE WHEN t2.BalanceType = 'Credit' THEN -1 ELSE 1 END) * t1.value) " +
                     "FROM Facts t1 JOIN AccountStructure t2 ON t2.ReportElementID = t1.ReportElementID JOIN Period t3 ON t3.PeriodID = t1.PeriodID JOIN OrganisationStructure t4 ON t4.OrganisationElementID = t1.OrganisationElementID " +
                     "JOIN DataLevel t5 ON t5.DataLevelID = t1.DataLevelID JOIN Workspace t6 ON t6.WorkspaceID = t2.WorkspaceID " +
                     "WHERE ((t6.Type = 'General ledger' AND t3.Year = {0} and t3.Month = {1}) OR (t6.Type <> 'General ledger' AND t3.Year = {0} AND t3.Month <= {1})) AND t5.DataLevelType = 'ActualDataLevel' ", jaar, periode);

            // Adds one equality filter per level, numbered from 1: ['10','20'] appends
            // OrganisationLevel1CI = @niveau1 and OrganisationLevel2CI = @niveau2, so a node
            // filters on its whole path and covers all units below it.
            int TelNiveau = 0;
            foreach (string n in Niveaus)
            {
                TelNiveau++;
                SQL += "AND t4.OrganisationLevel" + TelNiveau + "CI = @niveau" + TelNiveau + " ";
            }
            SQL += "GROUP BY t2.SourceAccountID, t2.AccountName";

            using (SqlConnection Connection = new SqlConnection(ConnectionString))
            {
                Connection.Open();

                SqlCommand Select = new SqlCommand(SQL, Connection);
                Select.CommandTimeout = this.SQLTimeout;
                // Parameter names must match the numbering above: index 0 binds @niveau1.
                for (int niveauNr = 0; niveauNr < Niveaus.Count; niveauNr++)
                {
                    Select.Parameters.AddWithValue("@niveau" + (niveauNr + 1), Niveaus[niveauNr]);
                }

                SqlDataReader Reader = Select.ExecuteReader();
                while (Reader.Read())
                {
                    string GrootBoekNr = Reader[0].ToString();
                    string Omschrijving = Reader[1].ToString();

                    // A value that does not parse as a decimal counts as 0. Rounding is to two
                    // places with Math.Round's default to-even rule, e.g. -12.345 becomes -12.34.
                    decimal bedrag = new decimal(0);
                    decimal.TryParse(Reader[2].ToString(), out bedrag);
                    bedrag = Math.Round(bedrag, 2);

                    // Positive totals go to Debet and negative ones to Credit as their absolute
                    // value, so -12.34 gives Debet 0 and Credit 12.34, and zero gives 0 in both.
                    decimal Debet = (bedrag > 0) ? bedrag : 0;
                    decimal Credit = (bedrag > 0) ? 0 : Math.Abs(bedrag);

                    tabel.Rows.Add(GrootBoekNr, Omschrijving, Debet, Credit);
                }
            }

            return tabel;
        }

        /// <summary>
        /// Returns null when a server is set, otherwise a message key rather than display text.
        /// </summary>
        public override string Validate()
        {
            string Melding = null;

            if(string.IsNullOrEmpty(DBServer))
            {
                Melding = "GeenLucanetServerOpgegeven";
            }

            return Melding;
        }

        #endregion

        #region interne methoden

        /// <summary>
        /// Rebuilds administraties from scratch; with no server set it stays empty. A failure in
        /// one database, such as a missing OrganisationStructure table, is logged and that database
        /// is skipped. A failure reaching the master database shows a warning and is logged.
        /// </summary>
        private void GetAdministraties()
        {
            administraties.Clear();
            try
            {
                if(!string.IsNullOrEmpty(DBServer))
                {
                    SqlConnectionStringBuilder ConnectionStringBuilderMaster = new SqlConnectionStringBuilder();
                    // This second builder gets the same server, credentials and timeout; its
                    // catalog is set per database in the loop below.
                    SqlConnectionStringBuilder ConnectionStringBuilder = new SqlConnectionStringBuilder();

                    ConnectionStringBuilderMaster.DataSource = DBServer;
                    ConnectionStringBuilderMaster.InitialCatalog = "master";
                    ConnectionStringBuilderMaster.PersistSecurityInfo = true;

                    ConnectionStringBuilder.DataSource = DBServer;
                    ConnectionStringBuilder.PersistSecurityInfo = true;

                    if(!string.IsNullOrEmpty(Username) && !string.IsNullOrEmpty(Password))
                    {
                        ConnectionStringBuilderMaster.UserID = Username;
                        ConnectionStringBuilderMaster.Password = Password;

                        ConnectionStringBuilder.UserID = Username;
                        ConnectionStringBuilder.Password = Password;
                    }
                    else
                    {
                        ConnectionStringBuilderMaster.IntegratedSecurity = true;

                        ConnectionStringBuilder.IntegratedSecurity = true;
                    }
                    ConnectionStringBuilderMaster.ConnectTimeout = this.SQLTimeout;
                    ConnectionStringBuilder.ConnectTimeout = this.SQLTimeout;

                    using (SqlConnection Connection = new SqlConnection(ConnectionStringBuilderMaster.ConnectionString))
                    {
                        Connection.Open();

                        SqlCommand StoredProcedure = new SqlCommand("sp_databases", Connection);
                        StoredProcedure.CommandTimeout = this.SQLTimeout;
                        StoredProcedure.CommandType = CommandType.StoredProcedure;
                        SqlDataReader Reader = StoredProcedure.ExecuteReader();

                        int i = 0;
                        string Log = "gevonden databases: ";
                        while(Reader.Read())
                        {
                            i++;
                            string DatabaseName = Reader[0].ToString();
                            Log += DatabaseName + ", ";

                            // System databases are skipped; every other database is tried as a
                            // possible Lucanet database.
                            if(!DatabaseName.Equals("master", StringComparison.InvariantCultureIgnoreCase) &&
                                    !DatabaseName.Equals("model", StringComparison.InvariantCultureIgnoreCase) &&
                                    !DatabaseName.Equals("msdb", StringComparison.InvariantCultureIgnoreCase) &&
                                    !DatabaseName.Equals("tempdb", StringComparison.InvariantCultureIgnoreCase))
                            {
                                try
                                {
                                    ConnectionStringBuilder.InitialCatalog = DatabaseName;

                                    using (SqlConnection maatwerkConnection = new SqlConnection(ConnectionStringBuilder.ConnectionString))
                                    {
                                        if(maatwerkConnection.State == ConnectionState.Closed)
                                        {
                                            maatwerkConnection.Open();
                                        }

                                        // Returns one row per distinct combination of the eight
                                        // level codes and names.
                                        string SQl = @"SELECT OrganisationLevel1CI, OrganisationLevel1, OrganisationLevel2CI, OrganisationLevel2, OrganisationLevel3CI, OrganisationLevel3, OrganisationLevel4CI, OrganisationLevel4, 
                                        OrganisationLevel5CI, OrganisationLevel5, OrganisationLevel6CI, OrganisationLevel6, OrganisationLevel7CI, OrganisationLevel7, OrganisationLevel8CI, OrganisationLevel8 
                                        FROM OrganisationStructure GROUP BY OrganisationLevel1CI, OrganisationLevel1, OrganisationLevel2CI, OrganisationLevel2, OrganisationLevel3CI, OrganisationLevel3, OrganisationLevel4CI, 
                                        OrganisationLevel4, OrganisationLevel5CI, OrganisationLevel5, OrganisationLevel6CI, OrganisationLevel6, OrganisationLevel7CI, OrganisationLevel7, OrganisationLevel8CI, OrganisationLevel8";

                                        List<MaatwerkItem> maatwerkItems = new List<MaatwerkItem>();
                                        MWConsolidatie ConsolidatieOverzicht = new MWConsolidatie { Naam = DatabaseName, Index = DatabaseName };

                                        SqlCommand maatwerkCommand = new SqlCommand(SQl, maatwerkConnection);
                                        maatwerkCommand.CommandTimeout = this.SQLTimeout;

                                        SqlDataReader maatwerkReader = maatwerkCommand.ExecuteReader();
                                        while(maatwerkReader.Read())
                                        {
                                            maatwerkItems.Add(new MaatwerkItem
                                            {
                                                OrganisationLevel1CI = maatwerkReader[0].ToString(),
                                                OrganisationLevel1 = maatwerkReader[1].ToString(),
                                                OrganisationLevel2CI = maatwerkReader[2].ToString(),
                                                OrganisationLevel2 = maatwerkReader[3].ToString(),
                                                OrganisationLevel3CI = maatwerkReader[4].ToString(),
                                                OrganisationLevel3 = maatwerkReader[5].ToString(),
                                                OrganisationLevel4CI = maatwerkReader[6].ToString(),
                                                OrganisationLevel4 = maatwerkReader[7].ToString(),
                                                OrganisationLevel5CI = maatwerkReader[8].ToString(),
                                                OrganisationLevel5 = maatwerkReader[9].ToString(),
                                                OrganisationLevel6CI = maatwerkReader[10].ToString(),
                                                OrganisationLevel6 = maatwerkReader[11].ToString(),
                                                OrganisationLevel7CI = maatwerkReader[12].ToString(),
                                                OrganisationLevel7 = maatwerkReader[13].ToString(),
                                                OrganisationLevel8CI = maatwerkReader[14].ToString(),
                                                OrganisationLevel8 = maatwerkReader[15].ToString()
                                            });
                                        }
                                        maatwerkReader.Close();

                                        // Sorting by the level codes puts children in code order
                                        // in each node's list. That order decides the order in
                                        // which AanmakenAdministraties adds them and which sibling
                                        // keeps its plain name.
                                        foreach (MaatwerkItem maatwerkitem in maatwerkItems.OrderBy(x => x.OrganisationLevel1CI).ThenBy(x => x.OrganisationLevel2CI)
                                            .ThenBy(x => x.OrganisationLevel3CI).ThenBy(x => x.OrganisationLevel4CI).ThenBy(x => x.OrganisationLevel5CI).ThenBy(x => x.OrganisationLevel6CI).ThenBy(x => x.OrganisationLevel7CI)
                                            .ThenBy(x => x.OrganisationLevel8CI))
                                        {
                                            // Each row is walked from the database root down eight
                                            // levels, and each step returns the child for that
                                            // level as the parent of the next step. After a level
                                            // with an empty name returns null, later steps get
                                            // null as their parent and, with empty names, return
                                            // null as well.
                                            MWConsolidatie huidigeConsolidatie = ConsolidatieOverzicht;
                                            for (int nivo = 0; nivo < 8; nivo++)
                                                huidigeConsolidatie = BijwerkenConsolidatie(maatwerkitem, nivo, huidigeConsolidatie);
                                        }
                                        // Only the nodes below the database root become entries;
                                        // the root itself shows up as the prefix of each path.
                                        AanmakenAdministraties(ConsolidatieOverzicht);
                                    }
                                }
                                catch(System.Exception ex)
                                {
                                    Logger.Write(ex);
                                }
                            }
                        }
                    }

                }

            }
            catch(System.Exception ex)
            {
                // Passes Formulier as the owner, which creates the form if none exists.
                System.Windows.Forms.MessageBox.Show(Formulier, ex.Message, "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                Logger.Write(ex);
            }

            // Selects the first dictionary value when nothing is selected yet; this need not be
            // the first entry of the sorted Administraties list.
            if(administraties.Count > 0 && string.IsNullOrEmpty(Administratie))
            {
                Administratie = administraties.Values.First();
            }
        }

        /// <summary>
        /// Returns the child of consolidatie for level nivo (0 gives level 1), creating it when it
        /// is missing, or null when that level's name is empty. Children are matched on both name
        /// and code, so the same name with another code becomes a separate sibling. E.g. a row with
        /// level 1 '10'/'A' and level 2 '20'/'B' gives root→A at nivo 0, A→B at nivo 1 and null
        /// from nivo 2 on.
        /// </summary>
        private MWConsolidatie BijwerkenConsolidatie(MaatwerkItem organistatie, int nivo, MWConsolidatie consolidatie)
        {
            MWConsolidatie Row;
            string index = "";
            string naam = "";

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
            if (string.IsNullOrEmpty(naam))
                return null;
            else
            {
                Row = consolidatie.Consolidaties.FirstOrDefault(x => x.Naam == naam && x.Index == index);
                if (Row == null)
                {
                    // Parent lets AanmakenAdministraties walk up the tree to build the path.
                    Row = new MWConsolidatie()
                    {
                        Naam = naam,
                        Index = index,
                        Parent = consolidatie
                    };
                    consolidatie.Consolidaties.Add(Row);
                }
                return Row;
            }
        }

        /// <summary>
        /// Walks the tree depth first and adds every node below consolidatie, not only the leaves,
        /// with its code path as the key and its name path as the value; a parent is added before
        /// its children.
        /// </summary>
        private void AanmakenAdministraties(MWConsolidatie consolidatie)
        {
            foreach (MWConsolidatie row in consolidatie.Consolidaties)
            {
                // A unit with the name of an earlier sibling but another code gets its code after
                // the name, so the list tells them apart and the chosen one is read.
                if (consolidatie.Consolidaties.TakeWhile(x => x != row).Any(x => x.Naam == row.Naam))
                    row.Naam += " (" + row.Index + ")";
                // The renamed Naam is used here and, through the walk up the parents, in the name
                // path of every descendant.
                string IndexOmgekeerd = row.Index;
                string NaamOmgekeerd = row.Naam;
                MWConsolidatie OuderElement = row.Parent;
                // Builds the path from the node up to the root. The root is the database node whose
                // Index is the database name, so the key starts with the database name, e.g.
                // root "Cons" plus levels "10" and "20" give the name "Cons|A|B" and the key
                // "Cons|10|20".
                while(OuderElement != null)
                {
                    IndexOmgekeerd = OuderElement.Index + "|" + IndexOmgekeerd;
                    NaamOmgekeerd = OuderElement.Naam + "|" + NaamOmgekeerd;
                    OuderElement = OuderElement.Parent;
                }
                try
                {
                    // A code path that is already present makes Add throw; that is logged and the
                    // node is skipped, but its children are still processed.
                    administraties.Add(IndexOmgekeerd, NaamOmgekeerd);
                }
                catch (Exception ex)
                {
                    Logger.Write(ex);
                }
                AanmakenAdministraties(row);
            }
        }

        /// <summary>
        /// Holds one row of the OrganisationStructure query for eight levels: the CI property of
        /// each level becomes a node's Index and the plain property its Naam.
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
        /// Tree node: Index holds a level code, or the database name for the root, and Naam holds
        /// the display name.
        /// </summary>
        public class MWConsolidatie
        {
            public string Naam { get; set; }
            public string Index { get; set; }
            /// <summary>
            /// JsonIgnore keeps Json.NET from following this child-to-parent reference, which
            /// together with Consolidaties would form a cycle.
            /// </summary>
            [JsonIgnore]
            public MWConsolidatie Parent { get; set; }
            public List<MWConsolidatie> Consolidaties { get; set; }

            /// <summary>
            /// Starts Consolidaties as an empty list so BijwerkenConsolidatie can search it and add
            /// to it without a null check.
            /// </summary>
            public MWConsolidatie()
            {
                Consolidaties = new List<MWConsolidatie>();
            }
        }

        /// <summary>
        /// Maps a code path (e.g. 'Cons|10|20') to a name path (e.g. 'Cons|A|B'); only
        /// GetAdministraties fills it.
        /// </summary>
        private Dictionary<string, string> administraties = new Dictionary<string, string>();

        #endregion
    }
}
