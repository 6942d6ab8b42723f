using System;
using System.Data;
using System.Data.Odbc;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using ObriZa;
using ValbeVel;
using Xunit;
using static Lanlerix.Tests.Testhulp;

namespace Lanlerix.Tests
{
    /// <summary>
    /// ObriZa: package connectors built the way AdministratieConverterFactory builds them (public parameterless
    /// constructor) and driven the way BronbestandFactory drives them: administration and client relation set, the
    /// screen's settings stored, Validate, both VoorbereidenInlezen, then Inlezen(periode, jaar).
    /// </summary>
    [Collection("ValbeVel")]
    public class ObriZaTests
    {
        private static Klantrelatie Klant(string naam)
        {
            return Testhulp.Klant(naam, k => k.InloggegevensOnthouden = true);
        }

        private static DataTable Inlezen(PakketKoppelingMainBase koppeling, string administratie, int periode, int jaar)
        {
            koppeling.Administratie = administratie;
            koppeling.KlantRelatie = Klant("Bestand " + Guid.NewGuid().ToString("N"));
            DataUtilities.Opslaan_Inloggegevens(koppeling.KlantRelatie, koppeling.Formulier, false);
            Assert.True(string.IsNullOrEmpty(koppeling.Validate()));
            koppeling.VoorbereidenInlezen();
            koppeling.VoorbereidenInlezen(1, jaar, periode, jaar);
            return koppeling.Inlezen(periode, jaar);
        }

        private static string Rij(DataTable tabel, string rekening) =>
            string.Join("|", tabel.Rows.Cast<DataRow>().Where(r => (string)r["GrootboekNr"] == rekening)
                .Select(r => r["Omschrijving"] + ";" + decimal.Parse((string)r["Debet"], CultureInfo.CurrentCulture) + ";" + decimal.Parse((string)r["Credit"], CultureInfo.CurrentCulture)));

        [Fact]
        public void AuditfileXaf_SaldoPerRekeningTotEnMetDePeriode_MetBeginbalans()
        {
            string xaf = Bestand("administratie.xaf", "<auditfile xmlns='http://www.auditfiles.nl/XAF/3.2'><header><fiscalYear>2024</fiscalYear></header><company>" +
                "<generalLedger><ledgerAccount><accID>0100</accID><accDesc>Kas</accDesc></ledgerAccount><ledgerAccount><accID>8000</accID><accDesc>Omzet</accDesc></ledgerAccount></generalLedger>" +
                "<openingBalance><obLine><accID>0100</accID><amnt>1000.00</amnt><amntTp>D</amntTp></obLine></openingBalance><transactions><journal>" +
                "<transaction><periodNumber>1</periodNumber><trLine><accID>0100</accID><amnt>250.50</amnt><amntTp>D</amntTp></trLine><trLine><accID>8000</accID><amnt>250.50</amnt><amntTp>C</amntTp></trLine></transaction>" +
                "<transaction><periodNumber>3</periodNumber><trLine><accID>0100</accID><amnt>99</amnt><amntTp>D</amntTp></trLine><trLine><accID>8000</accID><amnt>99</amnt><amntTp>C</amntTp></trLine></transaction>" +
                "</journal></transactions></company></auditfile>");

            DataTable tabel = Inlezen(new AuditFile_xaf(), xaf, 2, 2024);

            Assert.Equal(2, tabel.Rows.Count);
            Assert.Equal("Kas;1250.50;0", Rij(tabel, "0100").Replace(',', '.'));
            Assert.Equal("Omzet;0;250.50", Rij(tabel, "8000").Replace(',', '.'));
        }

        [Fact]
        public void AuditfileXaf_GeenXml_WordtGemeldBijVoorbereiden()
        {
            var koppeling = new AuditFile_xaf();
            Assert.ThrowsAny<System.Xml.XmlException>(() => Inlezen(koppeling, Bestand("administratie.xaf", "geen auditfile"), 1, 2024));
        }

        [Fact]
        public void FinallCsv_TeltPeriodesOp_SlaatKopregelEnKorteRegelOver_SplitstOpPuntkommaBuitenAanhalingstekens()
        {
            string csv = Bestand("saldi.csv", "Jaar;Periode;Rekening;Omschrijving;Kp;Kd;Saldo\n2024;1;1000;\"Kas; contant\";;;300\n2024;2;1000;\"Kas; contant\";;;-100\n" +
                "2024;3;1000;\"Kas; contant\";;;5\n2024;1;4000;Omzet;;;-300\n2024;1;4000;Omzet\n");

            DataTable tabel = Inlezen(new Finall_csv(), csv, 2, 2024);

            Assert.Equal(2, tabel.Rows.Count);
            Assert.Equal("Kas; contant;200;0", Rij(tabel, "1000"));
            Assert.Equal("Omzet;0;300", Rij(tabel, "4000"));
        }

        /// <summary>
        /// The Informer screen as a user fills it: stored for the client relation when reading starts, restored into
        /// the screen of a new connector the way the batch does, and checked by the connector's Validate.
        /// </summary>
        [Theory]
        [InlineData("sleutel", "code", null)]
        [InlineData("sleutel", "", "SLeutelEnCodeVerplicht")]
        public void InformerScherm_OpgeslagenEnTeruggezet_BereiktValidate(string sleutel, string code, string melding)
        {
            Klantrelatie klant = Klant("Informer " + Guid.NewGuid().ToString("N"));
            var ingevuld = new Informer { KlantRelatie = klant };
            ingevuld.Formulier.Controls["txtAPISleutel"].Text = sleutel;
            ingevuld.Formulier.Controls["txtBeveiligingscode"].Text = code;
            DataUtilities.Opslaan_Inloggegevens(klant, ingevuld.Formulier, false);

            var koppeling = new Informer { KlantRelatie = klant };
            Form scherm = koppeling.Formulier;
            DataUtilities.Opvragen_Inloggegevens(klant, scherm, false);

            Assert.Equal(sleutel, scherm.Controls["txtAPISleutel"].Text);
            Assert.Equal(melding, koppeling.Validate());
        }

        /// <summary>A SQLite database behind the DSN <paramref name="naam"/> of an odbc.ini that ODBCINI points to, filled by
        /// <paramref name="sql"/>; returns the old ODBCINI, which the test puts back.</summary>
        private static string Dsn(string naam, string bestand, params string[] sql)
        {
            string db = Exportbestand(bestand), oud = Environment.GetEnvironmentVariable("ODBCINI");
            Environment.SetEnvironmentVariable("ODBCINI", Bestand("odbc.ini", "[" + naam + "]\nDriver=SQLite3\nDatabase=" + db + "\n"));
            using (var verbinding = new OdbcConnection("Driver=SQLite3;Database=" + db))
            {
                verbinding.Open();
                foreach (string opdracht in sql)
                    new OdbcCommand(opdracht, verbinding).ExecuteNonQuery();
            }
            return oud;
        }

        /// <summary>
        /// AGP through a DSN of unixODBC's odbc.ini (ODBCINI) on a SQLite database with the package's tables: the
        /// screen lists the DSN where the registry has none, and the connector's SQL runs on it unchanged.
        /// </summary>
        [Fact]
        public void AGP_DsnUitOdbcIni_BalansrekeningenMetVorigeJaren_ResultaatrekeningenAlleenDitJaar()
        {
            string oud = Dsn("AGP proef", "agp.db", "CREATE TABLE actiecodes (code TEXT)", "CREATE TABLE rekeningschema (reknr TEXT, omschrijving TEXT, soort TEXT)",
                "CREATE TABLE financieelsaldos (jaar INTEGER, periode INTEGER, rekening_nr TEXT, debet REAL, kredit REAL)",
                "INSERT INTO rekeningschema VALUES ('0100', 'Kas', 'A'), ('8000', 'Omzet', 'W')",
                "INSERT INTO financieelsaldos VALUES (2023, 12, '0100', 1000, 0), (2023, 12, '8000', 0, 1000), (2024, 1, '0100', 250.5, 0), (2024, 1, '8000', 0, 250.5), (2024, 3, '0100', 99, 0)");
            try
            {
                DataTable tabel = Inlezen(new AGP(), "AGP proef", 2, 2024);

                Assert.Equal(2, tabel.Rows.Count);
                Assert.Equal("Kas;1250.5;0", Rij(tabel, "0100").Replace(',', '.'));
                Assert.Equal("Omzet;0;250.5", Rij(tabel, "8000").Replace(',', '.'));
            }
            finally
            {
                Environment.SetEnvironmentVariable("ODBCINI", oud);
            }
        }

        /// <summary>Excel per cost centre (per period and per column) with an account format that joins two columns: the
        /// account read is the format applied once, as on import.</summary>
        [Fact]
        public void ExcelKostenplaatsen_RekeningopmaakVanTweeKolommen_WordtEenmaalToegepast()
        {
            Klantrelatie klant = Testhulp.Klant("Excel kp " + Guid.NewGuid().ToString("N"), k => k.OpmaakRekeningnummer = "[a]-[b]");
            var perPeriode = new ExcelAlgemeenPer_xls_Kostenplaatsen { Administratie = Werkmap("Saldi", new object[] { 2024, 1, 4000, "Lonen", "K1", "Kantoor", 100 }), KlantRelatie = klant };
            var perKolom = new ExcelAlgemeenKol_xls_Kostenplaatsen { Administratie = Werkmap("Saldi", new object[] { 4000, "Lonen", "K1", "Kantoor", 100 }), KlantRelatie = klant };
            foreach (PakketKoppelingMainBase koppeling in new PakketKoppelingMainBase[] { perPeriode, perKolom })
            {
                Assert.NotNull(koppeling.Formulier);
                koppeling.VoorbereidenInlezen();

                Assert.Equal(new object[] { "4000-Lonen" }, koppeling.Inlezen(1, 2024).Rows.Cast<DataRow>().Select(r => r["GrootboekNr"]));
            }
        }

        /// <summary>QuickBooks Offline without the QuickBooks COM server: its "not registered" ends in the connector's catch, which logs it.</summary>
        [Fact]
        public void QuickbooksOffline_ZonderQuickbooks_EindigtInDeMeldingVanHetProgramma()
        {
            Func<int> meldingen = () => Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "*.log").Sum(f => File.ReadLines(f).Count(r => r.Contains("(QBXMLRP2Lib) is not registered")));
            int eerder = meldingen();

            DataTable tabel = Inlezen(new Quickbooks_Offline_Koppeling(), "Bedrijf", 1, 2024);

            Assert.Equal(0, tabel.Rows.Count);
            Assert.Equal(eerder + 1, meldingen());
        }

        /// <summary>
        /// Every connector screen that FrmInlezenAdministratie can list in database mode (the factory's connectors),
        /// embedded as its ToonPakketFormulier embeds it: in a panel, with a transparent background.
        /// </summary>
        [Fact]
        public void Koppelingschermen_IngebedZoalsInlezenAdministratie_KunnenTransparant()
        {
            var paneel = new Panel();
            Klantrelatie klant = Klant("Schermen " + Guid.NewGuid().ToString("N"));
            var geweigerd = typeof(PakketKoppelingMainBase).Assembly.GetTypes()
                .Where(t => t.IsSubclassOf(typeof(PakketKoppelingMainBase)) && !t.IsAbstract && t.GetConstructor(Type.EmptyTypes) != null)
                .Select(t => { var koppeling = (PakketKoppelingMainBase)Activator.CreateInstance(t); koppeling.KlantRelatie = klant; return koppeling.Formulier; }).Where(frm => frm != null)
                .Where(frm => { frm.TopLevel = false; frm.Parent = paneel; try { frm.BackColor = System.Drawing.Color.Transparent; return false; } catch (ArgumentException) { return true; } })
                .Select(frm => frm.Name).ToList();
            Assert.Empty(geweigerd);
        }

        /// <summary>Oculus (Bulthuis): the chosen folder's administrations come from its GRBKBUL&lt;year&gt;.CSV file.</summary>
        [Fact]
        public void BulthuisOculus_ImportmapMetCsvBestand_ToontDeAdministraties()
        {
            string map = Path.GetDirectoryName(Bestand("GRBKBUL2024.CSV", "BDFNR;ADMID;GBRNR\n01;Bakker;1000\n02;Smit;1000\n01;Bakker;8000\n"));
            var koppeling = new Bulthuis_Oculus_csv();
            koppeling.Formulier.Controls["txtImportmap"].Text = map;

            Assert.Equal(new[] { "Bakker (01)", "Smit (02)" }, koppeling.Administraties);
        }

        /// <summary>AMF's screen: the server typed and refreshed is the one the connector connects to at once.</summary>
        [Fact]
        public void AMFScherm_VernieuwenVerbindtMetDeGetypteServer()
        {
            var sqlserver = new TcpListener(IPAddress.Loopback, 0);
            sqlserver.Start();
            Task<TcpClient> verbinding = sqlserver.AcceptTcpClientAsync();
            verbinding.ContinueWith(t => t.Result.Close(), TaskContinuationOptions.OnlyOnRanToCompletion);
            Form scherm = new AMF().Formulier;
            scherm.Controls["txtSQLServer"].Text = "127.0.0.1," + ((IPEndPoint)sqlserver.LocalEndpoint).Port;

            Wegklikken(() => typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(scherm.Controls["pctbRefreshConnection"], new object[] { EventArgs.Empty }));
            sqlserver.Stop();

            Assert.Equal(TaskStatus.RanToCompletion, verbinding.Status);
        }

        /// <summary>
        /// Exact Financials through a DSN of unixODBC's odbc.ini on a SQLite database with the 560 layout (admdat,
        /// ledger, ledtrs): the last period of the year takes in the closing period 13.
        /// </summary>
        [Fact]
        public void ExactFinancials_LaatstePeriode_TeltDeAfsluitperiodeMee()
        {
            string oud = Dsn("Exact proef", "exact.db", "CREATE TABLE admdat (adm_nr INTEGER, adm_name TEXT)", "CREATE TABLE ledger (adm_nr INTEGER, acc_nr TEXT, description TEXT)",
                "CREATE TABLE ledtrs (adm_nr INTEGER, acc_nr TEXT, fin_yr INTEGER, period INTEGER, amt_def_cur REAL)",
                "INSERT INTO admdat VALUES (2, 'Bakker')", "INSERT INTO ledger VALUES (2, '1000', 'Kas')",
                "INSERT INTO ledtrs VALUES (2, '1000', 2024, 1, 100), (2, '1000', 2024, 13, 50)");
            try
            {
                var koppeling = new Exact_Financials();
                var scherm = (ObriZa.Forms.FrmExactFinancials)koppeling.Formulier;
                scherm.ExactFinancialsDSN = "Exact proef";
                scherm.SettingChanged();
                Assert.Equal(new[] { "Bakker (Exact proef/2)" }, koppeling.Administraties);

                DataTable tabel = Inlezen(koppeling, "Bakker (Exact proef/2)", 12, 2024);

                Assert.Equal("Kas;150;0", Rij(tabel, "1000"));
            }
            finally
            {
                Environment.SetEnvironmentVariable("ODBCINI", oud);
            }
        }

        /// <summary>e-Boekhouden with a chosen administration that is not in its (empty) list: reading stops with a message, not a crash in the preparation.</summary>
        [Fact]
        public void EBoekhouden_AdministratieNietInDeLijst_MeldtDatBijHetInlezen()
        {
            var koppeling = new EBoekhouden();
            koppeling.Formulier.Controls["txtGebruikersnaam"].Text = "gebruiker";

            var fout = Assert.Throws<Exception>(() => Inlezen(koppeling, "Bakker", 1, 2024));
            Assert.Equal("Selecteer eerst een administratie", fout.Message);
        }

        /// <summary>A dBase table as AccountView writes it: header, field descriptors (name, type, length), 0x0D and
        /// the 263-byte back link, then one record per row (a space flag, then the fields' bytes).</summary>
        private static void Dbf(string pad, (string naam, char type, int lengte)[] velden, params byte[][] records)
        {
            using (var w = new BinaryWriter(File.Create(pad)))
            {
                w.Write((byte)0x30); w.Write(new byte[3]);
                w.Write(records.Length); w.Write((short)(32 + 32 * velden.Length + 264)); w.Write((short)(1 + velden.Sum(v => v.lengte))); w.Write(new byte[20]);
                foreach (var v in velden)
                {
                    w.Write(System.Text.Encoding.ASCII.GetBytes(v.naam.PadRight(11, '\0'))); w.Write((byte)v.type);
                    w.Write(new byte[4]); w.Write((byte)v.lengte); w.Write(new byte[15]);
                }
                w.Write((byte)0x0D); w.Write(new byte[263]);
                foreach (byte[] record in records) { w.Write((byte)' '); w.Write(record); }
            }
        }

        private static byte[] Velden(params object[] waarden) =>
            waarden.SelectMany(w => w is int i ? BitConverter.GetBytes(i) : w is long l ? BitConverter.GetBytes(l) : System.Text.Encoding.ASCII.GetBytes((string)w)).ToArray();

        /// <summary>AccountView: the data folder typed on the screen, its administration read from a period table in which
        /// a later period's start date is left empty (spaces), as AccountView stores it.</summary>
        [Fact]
        public void Accountview_LegeDatumInDePeriodetabel_WordtIngelezen()
        {
            string map = Path.GetDirectoryName(Exportbestand("x"));
            Directory.CreateDirectory(Path.Combine(map, "sys_vfp"));
            Directory.CreateDirectory(Path.Combine(map, "adm1"));
            Dbf(Path.Combine(map, "sys_vfp", "adm_list.dbf"), new[] { ("ADM_CODE", 'C', 4), ("ADM_DESC", 'C', 10), ("ADM_DIR", 'C', 8) }, Velden("01  ", "Bakker    ", "adm1    "));
            Dbf(Path.Combine(map, "adm1", "ADM_PER.dbf"), new[] { ("PER_NR", 'I', 4), ("START_DATE", 'D', 8) }, Velden(1, "20240101"), Velden(2, "        "));
            Dbf(Path.Combine(map, "adm1", "gl_stat.dbf"), new[] { ("ACCT_NR", 'C', 4), ("ACT_CY", 'Y', 8), ("TRN_PER", 'I', 4) }, Velden("0100", 12505100L, 1), Velden("8000", -3000000L, 1));
            Dbf(Path.Combine(map, "adm1", "ledger.dbf"), new[] { ("ACCT_NAME", 'C', 6), ("ACCT_NR", 'C', 4) }, Velden("Kas   ", "0100"), Velden("Omzet ", "8000"));
            var koppeling = new Accountview();
            Control veld = koppeling.Formulier.Controls.Find("txtInstallDir", true).Single();
            try
            {
                veld.Text = map;
                typeof(Control).GetMethod("OnLeave", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(veld, new object[] { EventArgs.Empty });
                Assert.Equal(new[] { "01 - Bakker - adm1" }, koppeling.Administraties);

                DataTable tabel = Inlezen(koppeling, "01 - Bakker - adm1", 1, 2024);

                Assert.Equal("Kas;1250.51;0", Rij(tabel, "0100").Replace(',', '.'));
                Assert.Equal("Omzet;0;300", Rij(tabel, "8000").Replace(',', '.'));
            }
            finally
            {
                SettingsDBKoppeling.AccountviewInstallDir = string.Empty;
            }
        }
        /// <summary>AccountView: a data folder whose administration list holds no administrations shows an empty list.</summary>
        [Fact]
        public void Accountview_GeenAdministratiesInDeLijst_LegeLijst()
        {
            string map = Path.GetDirectoryName(Exportbestand("x"));
            Directory.CreateDirectory(Path.Combine(map, "sys_vfp"));
            Dbf(Path.Combine(map, "sys_vfp", "adm_list.dbf"), new[] { ("ADM_CODE", 'C', 4), ("ADM_DESC", 'C', 10), ("ADM_DIR", 'C', 8) });
            var koppeling = new Accountview();
            Control veld = koppeling.Formulier.Controls.Find("txtInstallDir", true).Single();
            try
            {
                veld.Text = map;
                typeof(Control).GetMethod("OnLeave", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(veld, new object[] { EventArgs.Empty });

                Assert.Empty(koppeling.Administraties);
            }
            finally
            {
                SettingsDBKoppeling.AccountviewInstallDir = string.Empty;
            }
        }

        /// <summary>An Excel budget that cannot be opened (here an empty file) is reported, not read in as an empty budget.</summary>
        [Fact]
        public void ExcelBudget_BestandDatNietOpent_GeeftEenFoutBijVoorbereiden()
        {
            var koppeling = new ExcelAlgemeen_xls_Budget { Administratie = Bestand("begroting.xlsx", "") };
            Assert.NotNull(koppeling.Formulier);

            Assert.ThrowsAny<Exception>(() => koppeling.VoorbereidenInlezen());
        }

        /// <summary>LorreRio's BC screen opens with the server URL stored on this pc: refreshing lists that server's companies and keeps the URL.</summary>
        [Fact]
        public void LorreRioScherm_VernieuwenLeestDeBedrijvenVanDeOpgeslagenServer()
        {
            string oud = SettingsDBKoppeling.MS_Dyn_365_bc_ServerUrl;
            using (Server(out string basis, (verzoek, body) => Tuple.Create(200, "application/json", "{\"value\":[{\"Id\":\"C1\",\"Name\":\"CRONUS\",\"DisplayName\":\"Cronus BV\"}]}")))
            {
                try
                {
                    SettingsDBKoppeling.MS_Dyn_365_bc_ServerUrl = basis.TrimEnd('/');
                    var koppeling = new LorreRio_Navision();
                    Form scherm = koppeling.Formulier;

                    typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(scherm.Controls["pctbRefreshConnection"], new object[] { EventArgs.Empty });

                    Assert.Equal(new[] { "Cronus BV (C1)" }, koppeling.Administraties);
                    Assert.Equal(basis.TrimEnd('/'), SettingsDBKoppeling.MS_Dyn_365_bc_ServerUrl);
                    scherm.Dispose();
                }
                finally
                {
                    SettingsDBKoppeling.MS_Dyn_365_bc_ServerUrl = oud;
                }
            }
        }

        /// <summary>FIS2000 read for one company and then for another of the same DSN: each is joined with its own chart of accounts.</summary>
        [Fact]
        public void FIS2000_TweedeAdministratie_LeestMetHaarEigenRekeningschema()
        {
            string oud = Dsn("FIS proef", "fis.db", "CREATE TABLE dcia (iabedr INTEGER, iaanm TEXT)", "CREATE TABLE fasr1 (srbdr INTEGER, srbjr INTEGER, srnr TEXT, sroms TEXT, srbirt TEXT)",
                "CREATE TABLE fabbh (bbbdr INTEGER, bbbjr INTEGER, bbper INTEGER, bbrnr TEXT, bbbed REAL)",
                "INSERT INTO dcia VALUES (1, 'Noord'), (2, 'Zuid')",
                "INSERT INTO fasr1 VALUES (1, 24, '0100', 'Kas', 'B'), (2, 24, '0200', 'Bank', 'B')",
                "INSERT INTO fabbh VALUES (1, 24, 1, '0100', 100), (2, 24, 1, '0200', 250.5)");
            try
            {
                var koppeling = new FIS2000();
                ((ObriZa.Forms.FrmFIS2000)koppeling.Formulier).FIS2000DSN = "FIS proef";
                ((ObriZa.Forms.BaseFormDatabase)koppeling.Formulier).SettingChanged();

                Assert.Equal("Kas;100;0", Rij(Inlezen(koppeling, "Noord (FIS proef/1)", 3, 2024), "0100"));
                Assert.Equal("Bank;250.5;0", Rij(Inlezen(koppeling, "Zuid (FIS proef/2)", 3, 2024), "0200").Replace(',', '.'));
            }
            finally
            {
                Environment.SetEnvironmentVariable("ODBCINI", oud);
            }
        }

        /// <summary>Legalsense: every period is read from 1 January on, so reading period 2 after period 1 counts January's minutes once.</summary>
        [Fact]
        public void Legalsense_TweedePeriodeNaDeEerste_TeltDeMinutenEenmaal()
        {
            Func<string, string, string> regel = (id, minuten) => "{\"id\":\"" + id + "\",\"minutes\":\"" + minuten +
                "\",\"activity\":{\"id\":\"1\",\"number\":\"100\",\"name\":\"Advies\"},\"user\":{\"id\":\"7\",\"name\":\"Jansen\"}}";
            using (Server(out string basis, (verzoek, body) => Tuple.Create(200, "application/json", "{\"next\":null,\"results\":[" +
                (verzoek.QueryString["end_date"] == "2024-1-31" ? regel("1", "60") : regel("1", "60") + "," + regel("2", "30")) + "]}")))
            {
                var koppeling = new DeSelmerel_Legalsense();
                ((ObriZa.Forms.FrmLegalsense)koppeling.Formulier).Domein = basis.TrimEnd('/');
                koppeling.Inlezen(1, 2024);
                DataTable tabel = koppeling.Inlezen(2, 2024);

                Assert.Equal(new[] { "100|Advies|7|Jansen|90|" }, tabel.Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray)));
            }
        }

        /// <summary>Unit4 Multivers whose service answers with an error: the read fails with an error and its progress window is closed again.</summary>
        [Fact]
        public void Unit4Multivers_DienstGeeftEenFout_SluitHetVoortgangsvenster()
        {
            using (Server(out string basis, (verzoek, body) => Tuple.Create(500, "application/json", "")))
            {
                var koppeling = new Unit4MultiversApi();
                ((ObriZa.Forms.FrmUnit4Multivers_OAuth)koppeling.Formulier).MultiversApi = basis.TrimEnd('/');

                Assert.ThrowsAny<Exception>(() => koppeling.VoorbereidenInlezen(1, 2024, 3, 2024));
                Assert.Empty(Application.OpenForms.OfType<FrmProgress>());
                koppeling.Formulier.Dispose();
            }
        }

        /// <summary>Galvetro (Navision csv): the ledger file may come before the chart file in the folder; result accounts still count this year only.</summary>
        [Fact]
        public void GalvetroNavisionCsv_BoekingenVoorHetRekeningschema_ResultaatrekeningenAlleenDitJaar()
        {
            string map = Path.GetDirectoryName(Bestand("rekeningschema_t15.csv", "Nr;Naam;a;b;c;d;Soort\n0100;Kas;;;;;Balans\n8000;Omzet;;;;;Resultatenrekening\n"));
            File.WriteAllText(Path.Combine(map, "boekingen_t17.csv"), "Volgnr;Nr;Datum;a;b;c;d;Bedrag\n1;0100;15-12-23;;;;;1000\n2;8000;15-12-23;;;;;-1000\n3;0100;10-01-24;;;;;250\n4;8000;10-01-24;;;;;-250\n");
            var koppeling = new Galvetro_Navision_csv();
            koppeling.Formulier.Controls["txtImportmap"].Text = map;

            DataTable tabel = Inlezen(koppeling, "Leeg", 2, 2024);

            Assert.Equal("Kas;1250;0", Rij(tabel, "0100"));
            Assert.Equal("Omzet;0;250", Rij(tabel, "8000"));
        }

        /// <summary>JD Edwards per cost centre where f0012 holds the GLG6 boundary of the default company 00000 before that
        /// of the chosen company: the company's own boundary decides which accounts take the carried-forward balance.</summary>
        [Fact]
        public void JDEdwardsKostenplaatsen_EigenGrensVanHetBedrijf_GaatVoorDieVanHetStandaardbedrijf()
        {
            string oud = Dsn("JDE proef", "jde.db", "CREATE TABLE f0010 (ccco TEXT, ccname TEXT)", "CREATE TABLE f0012 (kgitem TEXT, kgco TEXT, kgobj TEXT)",
                "CREATE TABLE f0901 (gmaid TEXT, gmobj TEXT, gmdl01 TEXT)", "CREATE TABLE f0025 (lhlt TEXT, lhglga TEXT)", "CREATE TABLE f0006 (mcmcu TEXT, mcdc TEXT)",
                "CREATE TABLE f0902 (gbaid TEXT, gbmcu TEXT, gbco TEXT, gbctry INTEGER, gbfy INTEGER, gblt TEXT, gbapyc INTEGER, gban01 INTEGER, gban02 INTEGER)",
                "INSERT INTO f0010 VALUES ('00100', 'Bakker')", "INSERT INTO f0012 VALUES ('GLG6', '00000', '4000'), ('GLG6', '00100', '5000')",
                "INSERT INTO f0901 VALUES ('1', '4500', 'Voorraad')", "INSERT INTO f0025 VALUES ('AA', '1')", "INSERT INTO f0006 VALUES ('KP1', 'Winkel')",
                "INSERT INTO f0902 VALUES ('1', 'KP1', '00100', 20, 24, 'AA', 100000, 2500, 0)");
            try
            {
                var koppeling = new JDEdwards_Kostenplaatsen();
                ((ObriZa.Forms.FrmJDEdwards)koppeling.Formulier).JDEdwardsDSN = "JDE proef";
                ((ObriZa.Forms.BaseFormDatabase)koppeling.Formulier).SettingChanged();

                DataTable tabel = Inlezen(koppeling, "Bakker (JDE proef/00100)", 2, 2024);

                Assert.Equal("Voorraad;1025;0", Rij(tabel, "4500"));
            }
            finally
            {
                Environment.SetEnvironmentVariable("ODBCINI", oud);
            }
        }

        /// <summary>Metacom (Obvedex) whose service answers the balance table with an error row: the preparation stops with
        /// that error instead of leaving the year without balances.</summary>
        [Fact]
        public void ObvedexMetacom_DienstMeldtEenFout_WordtGemeldBijVoorbereiden()
        {
            using (Server(out string basis, (verzoek, body) => Tuple.Create(200, "text/xml; charset=utf-8",
                "<s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\"><s:Body><gettableResponse xmlns=\"urn:metaschema:MetaSchema\">"
                + "<result/><MetaResultSet><Rekeningtellingen/></MetaResultSet><Errorstatus>true</Errorstatus><Errors><ErrorsRow><errortext>Geen rechten</errortext></ErrorsRow></Errors>"
                + "</gettableResponse></s:Body></s:Envelope>")))
            {
                var koppeling = new Obvedex_Metacom();
                koppeling.Formulier.Controls.Find("txtURL", true).Single().Text = basis + "Metacom";

                var fout = Assert.ThrowsAny<Exception>(() => koppeling.VoorbereidenInlezen(1, 2024, 3, 2024));
                Assert.Equal("Geen rechten", fout.Message);
                koppeling.Formulier.Dispose();
            }
        }

        /// <summary>Minox whose balance report answers with a server error: reading fails with that error instead of taking
        /// in an empty trial balance as if it had been read.</summary>
        [Fact]
        public void Minox_SaldibalansGeeftEenFout_WordtNietLeegIngelezen()
        {
            using (Server(out string basis, (verzoek, body) =>
                verzoek.Url.AbsolutePath.EndsWith("/inspect") ? Tuple.Create(200, "application/json", "{\"Linked_Tenants\":[{\"Tenant_Id\":\"7\",\"Name\":\"Kantoor\"}]}")
                : verzoek.Url.AbsolutePath.EndsWith("/administration") ? Tuple.Create(200, "application/json", "{\"Collection\":[{\"Id\":\"3\",\"Name\":\"Bakker\"}]}")
                : verzoek.Url.AbsolutePath.EndsWith("/ledger_account") ? Tuple.Create(200, "application/json", "{\"Collection\":[]}")
                : Tuple.Create(500, "application/json", "")))
            {
                var koppeling = new Minox();
                var scherm = (ObriZa.Forms.FrmMinox)koppeling.Formulier;
                scherm.Controls.Find("txtUrlMinox", true).Single().Text = basis.TrimEnd('/');
                scherm.Controls.Find("txtAccessToken", true).Single().Text = "A1";
                scherm.SettingChanged();
                Assert.Equal(new[] { "Bakker (7/3)" }, koppeling.Administraties);

                koppeling.Administratie = "Bakker (7/3)";
                koppeling.VoorbereidenInlezen();
                Assert.ThrowsAny<WebException>(() => koppeling.Inlezen(3, 2024));
                scherm.Dispose();
            }
        }

        /// <summary>Inventive per cost centre with journal lines read: the ledger's and the journal's rows without a cost centre
        /// each keep only their own remainder, so all rows together add up to the account's total.</summary>
        [Fact]
        public void InventiveKostenplaatsen_MetJournaalregels_TrektKostenplaatsenPerBronAf()
        {
            string regels = " (administratie TEXT, boekjaar INTEGER, periode INTEGER, grootboekrekening TEXT, kostenplaats TEXT, debet INTEGER, credit INTEGER)";
            string oud = Dsn("Inventive proef", "inventive.db", "CREATE TABLE administratie (code TEXT, omschrijving TEXT)",
                "CREATE TABLE grootboekrekening (administratie TEXT, code TEXT, omschrijving TEXT)", "CREATE TABLE kostenplaats (code TEXT, omschrijving TEXT)",
                "CREATE TABLE grootboekregel" + regels, "CREATE TABLE journaalregel" + regels,
                "INSERT INTO administratie VALUES ('01', 'Bakker')", "INSERT INTO grootboekrekening VALUES ('01', '4000', 'Kosten')", "INSERT INTO kostenplaats VALUES ('K1', 'Kantoor')",
                "INSERT INTO grootboekregel VALUES ('01', 2024, 1, '4000', 'K1', 600, 0), ('01', 2024, 1, '4000', '', 400, 0)",
                "INSERT INTO journaalregel VALUES ('01', 2024, 1, '4000', 'K1', 50, 0), ('01', 2024, 1, '4000', '', 150, 0)");
            try
            {
                var koppeling = new Inventive_Kostenplaatsen();
                var scherm = (ObriZa.Forms.FrmInventive)koppeling.Formulier;
                scherm.InventiveDSN = "Inventive proef";
                ((CheckBox)scherm.Controls.Find("cbJournaalregelsInlezen", true).Single()).Checked = true;
                scherm.SettingChanged();
                Assert.Equal(new[] { "Bakker (Inventive proef/01)" }, koppeling.Administraties);

                DataTable tabel = Inlezen(koppeling, "Bakker (Inventive proef/01)", 1, 2024);

                Assert.Equal(new[] { ";400;0", ";150;0", "K1;600;0", "K1;50;0" },
                    tabel.Rows.Cast<DataRow>().Select(r => r["Kostenplaatscode"] + ";" + r["Debet"] + ";" + r["Credit"]));
            }
            finally
            {
                Environment.SetEnvironmentVariable("ODBCINI", oud);
            }
        }

        /// <summary>Unas per cost centre through a DSN of unixODBC's odbc.ini on a SQLite database with the package's tables: a period below 13 reads the opening balance plus the periods up to it.</summary>
        [Fact]
        public void UnasKostenplaats_PeriodeVoor13_LeestBeginbalansEnPeriodesTotEnMet()
        {
            string perioden = string.Join(", ", Enumerable.Range(1, 13).Select(p => "astd" + p.ToString("00") + " REAL, astc" + p.ToString("00") + " REAL"));
            string oud = Dsn("Unas proef", "unas.db", "CREATE TABLE asdivi (asdivn INTEGER, oms TEXT)", "CREATE TABLE grootb (grbknr TEXT, oms TEXT)", "CREATE TABLE kstpls (kplnr TEXT, kstpl TEXT)",
                "CREATE TABLE askpdj (asdivk INTEGER, asjaar TEXT, grbknr TEXT, kplnr TEXT, beginb REAL, " + perioden + ")",
                "INSERT INTO asdivi VALUES (1, 'Noord')", "INSERT INTO grootb VALUES ('0100', 'Kas')", "INSERT INTO kstpls VALUES ('10', 'Winkel')",
                "INSERT INTO askpdj (asdivk, asjaar, grbknr, kplnr, beginb, astd01, astc01, astd02, astc02, astd03, astc03) VALUES (1, '2024', '0100', '10', 1000, 250.5, 0, 0, 50, 99, 0)");
            try
            {
                var koppeling = new Unas_Kostenplaats();
                ((ObriZa.Forms.FrmUnas)koppeling.Formulier).UnasDSN = "Unas proef";
                ((ObriZa.Forms.BaseFormDatabase)koppeling.Formulier).SettingChanged();

                Assert.Equal("Kas;1200.5;0", Rij(Inlezen(koppeling, "1 - Noord", 2, 2024), "0100").Replace(',', '.'));
            }
            finally
            {
                Environment.SetEnvironmentVariable("ODBCINI", oud);
            }
        }

        /// <summary>Ross with a stored administration whose screen was not confirmed in this session (the batch's way): reading fills the list itself.</summary>
        [Fact]
        public void Ross_OpgeslagenAdministratieZonderVernieuwen_WordtIngelezen()
        {
            string oud = Dsn("Ross proef", "ross.db", "CREATE TABLE COMPANY_CONTROLS (COMPANY_CODE TEXT, COMPANY_NAME TEXT)", "CREATE TABLE GL_ACCOUNTS (ACCOUNT_NUMBER TEXT, ACCOUNT_DESCRIPTION TEXT)",
                "CREATE TABLE GL_ACCOUNT_BALANCES (GL_ELEMENT_01 TEXT, GL_ELEMENT_04 TEXT, ACCOUNT_NUMBER TEXT, CURRENT_YEAR INTEGER, ACCOUNT_IDENT TEXT, GL_CLOSE_BALANCE_02 REAL)",
                "INSERT INTO COMPANY_CONTROLS VALUES ('01', 'Bakker')", "INSERT INTO GL_ACCOUNTS VALUES ('A1000', 'Kas')",
                "INSERT INTO GL_ACCOUNT_BALANCES VALUES ('01', '1000', 'A1000', 2024, 'BASE', 250.5), ('02', '1000', 'A1000', 2024, 'BASE', 99)");
            try
            {
                Assert.Equal("Kas;250.5;0", Rij(Inlezen(new Ross(), "Bakker (Ross proef/01)", 2, 2024), "1000").Replace(',', '.'));
            }
            finally
            {
                Environment.SetEnvironmentVariable("ODBCINI", oud);
            }
        }

        /// <summary>Sage 50cloud whose driver gives the journal dates as text (d-M-yyyy H:m:s), with a time after noon: the balances are read.</summary>
        [Fact]
        public void Sage50Cloud_DatumsMetTijdNaDeMiddag_WordenIngelezen()
        {
            string oud = Dsn("Sage proef", "sage.db", "CREATE TABLE nominal_ledger (account_ref TEXT, name TEXT, account_type INTEGER)", "CREATE TABLE audit_journal (date TEXT, account_ref TEXT, amount REAL)",
                "INSERT INTO nominal_ledger VALUES ('1200', 'Bank', 1), ('4000', 'Omzet', 3)",
                "INSERT INTO audit_journal VALUES ('15-1-2024 14:30:00', '1200', 100.5), ('15-1-2024 14:30:00', '4000', -100.5), ('1-3-2024 9:00:00', '1200', 7)");
            try
            {
                var koppeling = new Sage50Cloud();
                ((ObriZa.Forms.FrmSage50Cloud)koppeling.Formulier).Sage50CloudDSN = "Sage proef";
                DataTable tabel = Inlezen(koppeling, "", 2, 2024);

                Assert.Equal("Bank;100.5;0", Rij(tabel, "1200").Replace(',', '.'));
                Assert.Equal("Omzet;0;100.5", Rij(tabel, "4000").Replace(',', '.'));
            }
            finally
            {
                Environment.SetEnvironmentVariable("ODBCINI", oud);
            }
        }

        /// <summary>Lanlerix Online with a fiscal year from October: its fourth month is January of the next calendar year,
        /// read from the fiscal year's ledger period 4 into the source file of January.</summary>
        [Fact]
        public void LanlerixOnline_BoekjaarVanafOktober_LeestDePeriodeNaDeJaarwisseling()
        {
            using (Server(out string basis, (verzoek, body) => Tuple.Create(200, "application/json",
                verzoek.Url.AbsolutePath == "/token" ? "{\"access_token\":\"T1\"}"
                : verzoek.Url.AbsolutePath.EndsWith("/Administrations") ? "{\"value\":[{\"Id\":5,\"Name\":\"Bakker\",\"StartDate\":\"2023-10-01T00:00:00\",\"PeriodType\":\"Months\",\"CustomClasses\":[]}]}"
                : verzoek.Url.AbsolutePath.EndsWith("/LedgerAccounts") ? "{\"value\":[{\"Id\":1,\"Code\":\"1000\",\"Description\":\"Kas\",\"SourceType\":\"Financial\"}]}"
                : verzoek.Url.AbsolutePath.EndsWith("/LedgerPeriods") ? "{\"value\":[{\"Id\":44,\"Year\":2023,\"Period\":4}]}"
                : verzoek.Url.AbsolutePath.EndsWith("/LedgerBalances") ? "{\"value\":[{\"LedgerPeriodId\":44,\"LedgerAccountId\":1,\"Debit\":250.5,\"Credit\":0}]}"
                : "{\"value\":[]}")))
            {
                BelvaRix.ConfigMgr.SlaAppsettingOp("LanlerixOnlineODataURL", basis + "odata/");
                try
                {
                    var koppeling = new Lanlerix_Online();
                    var scherm = (ObriZa.Forms.FrmLanlerixOnline)koppeling.Formulier;
                    scherm.Gebruikersnaam = "gebruiker";
                    scherm.Wachtwoord = "wachtwoord";
                    scherm.SettingChanged();
                    Assert.Equal(new[] { "Bakker" }, koppeling.Administraties);
                    koppeling.Administratie = "Bakker";
                    koppeling.KlantRelatie = Testhulp.Klant("Online " + Guid.NewGuid().ToString("N"), k => k.StartPeriode = 9);
                    koppeling.VoorbereidenInlezen();

                    Assert.Equal("Kas;250.5;0", Rij(koppeling.Inlezen(4, 2023), "1000").Replace(',', '.'));
                    Assert.True(File.Exists(DirectoryMgr.VolledigPadVanBronbestand(koppeling.KlantRelatie.Handelsnaam, 1, 2024)));
                    scherm.Dispose();
                }
                finally
                {
                    var config = System.Configuration.ConfigurationManager.OpenExeConfiguration(System.Configuration.ConfigurationUserLevel.None);
                    config.AppSettings.Settings.Remove("LanlerixOnlineODataURL");
                    config.Save();
                    BelvaRix.ConfigMgr.HerlaadAppsettings();
                }
            }
        }

        /// <summary>A table of an iMUIS data set; a column takes the type of its first value.</summary>
        private static DataTable Muistabel(string naam, string[] kolommen, params object[][] rijen)
        {
            var tabel = new DataTable(naam);
            for (int i = 0; i < kolommen.Length; i++)
                tabel.Columns.Add(kolommen[i], rijen.Select(r => r[i]).FirstOrDefault(w => w != null)?.GetType() ?? typeof(string));
            foreach (object[] rij in rijen)
                tabel.Rows.Add(rij.Select(w => w ?? DBNull.Value).ToArray());
            return tabel;
        }

        /// <summary>
        /// The iMUIS service on this machine for <paramref name="koppeling"/>: a login gives session S1, any other call the
        /// table that <paramref name="antwoord"/> gives for the table the request names; each call's environment code and
        /// session go into <paramref name="sessies"/>.
        /// </summary>
        private static HttpListener Muisdienst(PakketKoppelingMainBase koppeling, System.Collections.Generic.List<string> sessies, Func<string, DataTable> antwoord)
        {
            HttpListener server = Server(out string basis, (verzoek, body) =>
            {
                Func<string, string> veld = naam => System.Xml.Linq.XDocument.Parse(body).Descendants().FirstOrDefault(e => e.Name.LocalName == naam)?.Value;
                string actie = verzoek.Headers["SOAPAction"].Trim('"').Split('/').Last(), uit = "<m:SessionId>S1</m:SessionId>";
                if (actie != "Login")
                {
                    lock (sessies) sessies.Add(veld("Omgevingscode") + "/" + veld("SessionId"));
                    var set = new DataSet();
                    set.Tables.Add(antwoord(veld("TABLE")));
                    Func<Action<System.Xml.XmlWriter>, string> xml = schrijf =>
                    {
                        var tekst = new StringWriter();
                        using (var schrijver = System.Xml.XmlWriter.Create(tekst, new System.Xml.XmlWriterSettings { OmitXmlDeclaration = true }))
                            schrijf(schrijver);
                        return tekst.ToString();
                    };
                    uit = "<m:Records>" + xml(schrijver => set.WriteXmlSchema(schrijver)) + xml(schrijver => set.WriteXml(schrijver, XmlWriteMode.DiffGram)) + "</m:Records>";
                }
                return Tuple.Create(200, "text/xml; charset=utf-8", "<s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\"><s:Body><m:" + actie + "Response xmlns:m=\"https://cloudswitch.imuisonline.com/\">"
                    + "<m:" + actie + "Result>true</m:" + actie + "Result>" + uit + "</m:" + actie + "Response></s:Body></s:Envelope>");
            });
            koppeling.GetType().GetField("processXmlServiceUrl", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(koppeling, basis + "ws1.asmx");
            return server;
        }

        /// <summary>iMUIS, its screen logged in and then closed: the balances are read with that login's environment code and
        /// session, and each account's RGS code comes from the chart of accounts (the balances carry none).</summary>
        [Fact]
        public void Muis_SchermGesloten_LeestMetDeSessieEnRgsUitHetRekeningschema()
        {
            var sessies = new System.Collections.Generic.List<string>();
            var koppeling = new Muis();
            using (Muisdienst(koppeling, sessies, tabel =>
                tabel == "GRB" ? Muistabel("DATA", new[] { "NR", "OMSCHR", "RGS" }, new object[] { 1000, "Kas", "BLimKas" }, new object[] { 8000, "Omzet", null })
                : tabel == "PERIODESALDI" ? Muistabel("PERIODESALDI", new[] { "NR", "NIVO", "SALDO" }, new object[] { 1000, 0, 250.5 }, new object[] { 8000, 0, -250.5 })
                : Muistabel("BASALG", new[] { "NAAM" })))
            {
                var scherm = (ObriZa.Forms.FrmMuis)koppeling.Formulier;
                scherm.OmgevingsCode = "OMG1";
                scherm.SettingChanged();
                scherm.Dispose();
                koppeling.KlantRelatie = Klant("Muis " + Guid.NewGuid().ToString("N"));

                DataTable tabel = koppeling.Inlezen(3, 2024);

                Assert.Equal(new[] { "1000|BLimKas", "8000|" }, tabel.Rows.Cast<DataRow>().Select(r => r["GrootboekNr"] + "|" + r["RGSCode"]));
                Assert.Equal(new[] { "OMG1/S1", "OMG1/S1", "OMG1/S1" }, sessies);
            }
        }

        /// <summary>iMUIS per cost centre, its screen logged in and then closed: the preparation and the read use that login's
        /// environment code and session.</summary>
        [Fact]
        public void MuisKostenplaatsen_SchermGesloten_LeestMetDeSessieVanDeLogin()
        {
            var sessies = new System.Collections.Generic.List<string>();
            var koppeling = new Muis_Kostenplaatsen();
            using (Muisdienst(koppeling, sessies, tabel =>
                tabel == "GRB" ? Muistabel("DATA", new[] { "NR", "OMSCHR", "APBL", "RGS" }, new object[] { "4000", "Kosten", "L", "WBedKos" })
                : tabel == "KPL" ? Muistabel("DATA", new[] { "NR", "OMSCHR" }, new object[] { "K1", "Kantoor" })
                : tabel == "BOE" ? Muistabel("DATA", new[] { "JR", "PN", "GRB", "TEGREK", "KPL", "BEDR", "DEB", "CRE" }, new object[] { "2024", "2", "4000", "1000", "K1", "600", "", "" })
                : tabel == "PERIODESALDI" ? Muistabel("PERIODESALDI", new[] { "NR", "NIVO", "SALDO" }, new object[] { "4000", "0", "1000" })
                : Muistabel("BASALG", new[] { "NAAM" })))
            {
                var scherm = (ObriZa.Forms.FrmMuis)koppeling.Formulier;
                scherm.OmgevingsCode = "OMG1";
                scherm.SettingChanged();
                scherm.Dispose();
                koppeling.KlantRelatie = Klant("Muis " + Guid.NewGuid().ToString("N"));

                koppeling.VoorbereidenInlezen(1, 2024, 3, 2024);
                DataTable tabel = koppeling.Inlezen(3, 2024);

                Assert.Equal(new[] { "4000||400|0", "4000|K1|600|0" }, tabel.Rows.Cast<DataRow>().Select(r => r["GrootboekNr"] + "|" + r["Kostenplaatscode"] + "|" + r["Debet"] + "|" + r["Credit"]));
                Assert.Equal(Enumerable.Repeat("OMG1/S1", 5), sessies);
            }
        }

        /// <summary>e-Boekhouden whose service closes the connection at once: refreshing the screen asks the service for a
        /// session and tells that the administrations could not be fetched, instead of an empty list as if there were none.</summary>
        [Fact]
        public void EBoekhouden_DienstVerbreektDeVerbinding_MeldtDatBijHetOphalen()
        {
            var dienst = new TcpListener(IPAddress.Loopback, 0);
            dienst.Start();
            Task<bool> gevraagd = dienst.AcceptTcpClientAsync().ContinueWith(t => { t.Result.Close(); return true; });
            var koppeling = new EBoekhouden();
            typeof(EBoekhouden).GetField("urlApi", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(koppeling, "https://127.0.0.1:" + ((IPEndPoint)dienst.LocalEndpoint).Port + "/soap.asmx");
            var scherm = (ObriZa.Forms.BaseFormDatabase)koppeling.Formulier;
            foreach (string veld in new[] { "txtGebruikersnaam", "txtBeveiligingscode1", "txtBeveiligingscode2" })
                scherm.Controls.Find(veld, true).Single().Text = "x";
            try
            {
                var meldingen = Wegklikken(() => scherm.SettingChanged());

                Assert.True(gevraagd.Wait(10000));
                Assert.Single(meldingen);
                Assert.Empty(koppeling.Administraties);
            }
            finally
            {
                dienst.Stop();
                scherm.Dispose();
            }
        }

        /// <summary>Exact Financials per cost centre on the 560 layout: the last period of the year takes in the closing period 13.</summary>
        [Fact]
        public void ExactFinancialsKostenplaatsen_LaatstePeriode_TeltDeAfsluitperiodeMee()
        {
            string oud = Dsn("Exact kp proef", "exactkp.db", "CREATE TABLE admdat (adm_nr INTEGER, adm_name TEXT)", "CREATE TABLE ledger (adm_nr INTEGER, acc_nr TEXT, description TEXT)",
                "CREATE TABLE ccent (adm_nr INTEGER, cost_center TEXT, descr TEXT)", "CREATE TABLE cunit (adm_nr INTEGER, cost_unit TEXT, descr TEXT)",
                "CREATE TABLE ledtrs (adm_nr INTEGER, acc_nr TEXT, cost_center TEXT, cost_unit TEXT, fin_yr INTEGER, period INTEGER, amt_def_cur REAL)",
                "INSERT INTO admdat VALUES (2, 'Bakker')", "INSERT INTO ledger VALUES (2, '4000', 'Kosten')", "INSERT INTO ccent VALUES (2, 'K1', 'Kantoor')",
                "INSERT INTO ledtrs VALUES (2, '4000', 'K1', NULL, 2024, 1, 100), (2, '4000', 'K1', NULL, 2024, 13, 50)");
            try
            {
                var koppeling = new Exact_Financials_Kostenplaatsen();
                var scherm = (ObriZa.Forms.FrmExactFinancials)koppeling.Formulier;
                scherm.ExactFinancialsDSN = "Exact kp proef";
                scherm.SettingChanged();

                DataTable tabel = Inlezen(koppeling, "Bakker (Exact kp proef/2)", 12, 2024);

                Assert.Equal("Kosten;150;0", Rij(tabel, "4000"));
            }
            finally
            {
                Environment.SetEnvironmentVariable("ODBCINI", oud);
            }
        }

        /// <summary>Exsion, as a whole and per cost centre, with a database, consolidation and organisation chosen on its screen
        /// while the SQL Server cannot be reached: the read fails instead of giving an empty table.</summary>
        [Fact]
        public void Exsion_ServerBuitenBereik_InlezenMislukt()
        {
            string oud = SettingsDBKoppeling.ExsionSQLServer, oudeTimeout = System.Configuration.ConfigurationManager.AppSettings["SQLTimeout"] ?? "";
            var vrij = new TcpListener(IPAddress.Loopback, 0);
            vrij.Start();
            int poort = ((IPEndPoint)vrij.LocalEndpoint).Port;
            vrij.Stop();
            try
            {
                SettingsDBKoppeling.ExsionSQLServer = "127.0.0.1," + poort;
                SettingsDBKoppeling.SlaAppsettingOp("SQLTimeout", "1");
                foreach (PakketKoppelingMainBase koppeling in new PakketKoppelingMainBase[] { new Exsion(), new Exsion_Kostenplaatsen() })
                {
                    var scherm = (ObriZa.Forms.FrmExsion)koppeling.Formulier;
                    var consolidatie = new ExsionConsolidatie { Nummer = "10", Omschrijving = "Groep" };
                    consolidatie.Organisaties.Add(new ExsionOrganisatie { Nummer = "200", Omschrijving = "Holding" });
                    var database = new ExsionDatabase { Database = "FinDb" };
                    database.Consolidaties.Add(consolidatie);
                    scherm.cmbExsionDatabase.DataSource = new System.Collections.Generic.List<ExsionDatabase> { database };
                    koppeling.Administratie = koppeling.Administraties.Single();

                    Assert.ThrowsAny<System.Data.Common.DbException>(() => koppeling.Inlezen(3, 2024));
                    scherm.Dispose();
                }
            }
            finally
            {
                SettingsDBKoppeling.ExsionSQLServer = oud;
                SettingsDBKoppeling.SlaAppsettingOp("SQLTimeout", oudeTimeout);
            }
        }
    }
}
