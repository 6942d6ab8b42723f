/*
 * Reads ledger balances from the Cash web service for one administration and one period, and
 * returns them as a table split per cost centre, each row with an RGS code. A settings change in
 * the lazily created form logs in and lists the administrations. That stores the token and the
 * administration map that every later export uses. VoorbereidenInlezen must then load the chart of
 * accounts, RGS mappings and cost centres into fields before Inlezen runs. Inlezen combines total
 * balances with per-cost-centre balances, subtracts what the cost centres account for, and reports
 * the remainder under an empty cost centre code.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using System.Linq;

using Microsoft.Practices.EnterpriseLibrary.Logging;

using ObriZa.Forms;
using ObriZa.CashServices;

namespace ObriZa {
	#region Cash_Kostenplaatsen
	public class Cash_Kostenplaatsen : PakketKoppelingBaseKostenplaatsen {
		#region formulier
		private FrmCash formulier;
		/// <summary>
		/// Creates the form on first access and hooks its events; the Disposed handler clears the
		/// field so a closed form is rebuilt on the next get.
		/// </summary>
		public override Form Formulier {
			get {
				if(formulier == null) {
					formulier = new FrmCash();
					formulier.Disposed += formulier_Disposed;
					formulier.OnSettingsChanged += formulier_OnSettingsChanged;
				}
				return formulier;
			}
		}

		/// <summary>
		/// When login data is missing, the translated validation message is shown; otherwise it
		/// logs in again, rebuilds the administration list and notifies the base class through
		/// AdministratiesChanged.
		/// </summary>
		private void formulier_OnSettingsChanged(object sender, EventArgs e) {
			string controle = Validate();
			if(!String.IsNullOrEmpty(controle)) {
				MessageBox.Show(ValbeVel.Taalmodule.GetInstance().Melding(PakketID, controle), String.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
			} else {
				GetAdministraties();
				AdministratiesChanged();
			}
		}

		private void formulier_Disposed(object sender, EventArgs e) {
			formulier = null;
		}
		#endregion formulier

		#region overschrijvingen
		/// <summary>
		/// Available only when the licence list contains DBCASH or DBALLES.
		/// </summary>
		public override bool Beschikbaar { get { return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBCASH || t == SettingsDBKoppeling.LicentieType.DBALLES); } }
		public override bool? RequieresLogin { get { return null; } }

		public override List<string> Administraties {
			get {
				// Returns the display names sorted; Inlezen and the Get methods map the chosen
				// name back to its key.
				return administraties.Values.OrderBy(naam => naam).ToList();
			}
		}

		public override string FinancieelPakket { get { return "Cash"; } }
		public override string PakketID { get { return "Cash_db"; } }
		public override bool RGS_Beschikbaar { get { return true; } }

		/// <summary>
		/// Fills the three lookup lists that Inlezen reads, each through the token set by
		/// GetAdministraties; the period parameters are not used here.
		/// </summary>
		public override void VoorbereidenInlezen(int maandstart, int jaarstart, int maandtm, int jaartm) {
			GetRekeningschema();
			GetRGSMapping();
			GetKostenplaatsen();
		}

		/// <summary>
		/// Every column is typed as string, so Debet and Credit hold the decimal amounts as text.
		/// </summary>
		public override DataTable Inlezen(int periode, int jaar) {
			DataTable rslt = new DataTable();
			rslt.Columns.AddRange(new DataColumn[] { 
				new DataColumn("GrootboekNr", System.Type.GetType("System.String")),
				new DataColumn("Omschrijving", System.Type.GetType("System.String")),
				new DataColumn("Kostenplaatscode", System.Type.GetType("System.String")),
				new DataColumn("Kostenplaatsomschrijving", System.Type.GetType("System.String")),
				new DataColumn("Debet", System.Type.GetType("System.String")),
				new DataColumn("Credit", System.Type.GetType("System.String")),
				new DataColumn("RGSCode", System.Type.GetType("System.String"))
			});

			// First throws InvalidOperationException when no display name equals Administratie.
			// The key has the form "directory/code" and is split below; the directory "CashWin" is
			// sent as an empty admMap.
			string administratie = administraties.First(a => a.Value.Equals(Administratie)).Key;
			string admsel = administratie;

			string[] administratiegegevens = admsel.Split('/');
			string admMap = administratiegegevens[0];
			string admCode = administratiegegevens[1];

			if(admMap == "CashWin")
				admMap = "";

			Administration administratie_CASH = new Administration();
			administratie_CASH.admCode = admCode;
			administratie_CASH.admMap = admMap;
			string cashresponse = "";
			// Requests the totals export for two-digit year plus period, e.g. jaar 2023 and
			// periode 5 give "211T|2305". A failing code returns the empty table.
			ar = csw.Export(token, "211T|" + (jaar % 100).ToString("00") + periode.ToString("00"), administratie_CASH, out cashresponse);
			if(ar.code != 1) {
				Logger.Write(ar.message);
				return rslt;
			}

			System.Xml.XmlDocument cashDoc = new System.Xml.XmlDocument() { XmlResolver = null };
			// Text before the "<cash>" element is dropped so that LoadXml receives only the XML.
			cashresponse = cashresponse.Substring(cashresponse.IndexOf("<cash>"));
			cashDoc.LoadXml(cashresponse);

			// An errors element stops the read: the first error is logged and shown, and the empty
			// table is returned.
			System.Xml.XmlNodeList foutnodes = cashDoc.SelectNodes("/cash/errors");
			if(foutnodes.Count != 0) {
				string melding = foutnodes[0]["error"].InnerText;
				Logger.Write(melding);
				MessageBox.Show(melding, String.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return rslt;
			}

			System.Xml.XmlNodeList nodes = cashDoc.SelectNodes("/cash/R211");
			// Records with an empty cost centre code carry the total per ledger account. Amounts
			// are divided by 100, e.g. F0213 "12345" and F0214 "2345" give (12345 - 2345) / 100 =
			// 100; a missing element counts as 0.
			conversietabel = new List<Conversierecord>();
			foreach(System.Xml.XmlNode node in nodes) {
				conversietabel.Add(new Conversierecord() {
					GrootboekNr = node["F0201"].InnerText, Kostenplaatscode = "",
					Saldo = (Decimal.Parse(node["F0213"] == null ? "0" : node["F0213"].InnerText) - Decimal.Parse(node["F0214"] == null ? "0" : node["F0214"].InnerText)) / 100
				});
			}
			// A failing export for one cost centre skips only that cost centre.
			foreach(Kostenplaats kostenplaats in kostenplaatsen) {
				cashresponse = "";
				ar = csw.Export(token, "I213|" + kostenplaats.Code, administratie_CASH, out cashresponse);
				if(ar.code != 1) {
					continue;
				}

				cashDoc = new System.Xml.XmlDocument() { XmlResolver = null };
				cashresponse = cashresponse.Substring(cashresponse.IndexOf("<cash>"));
				cashDoc.LoadXml(cashresponse);

				nodes = cashDoc.SelectNodes("/cash/R0211");				
				foreach(System.Xml.XmlNode node in nodes) {
					// Keeps only records whose F0211 equals the year modulo 100 without padding,
					// e.g. "23" for 2023 but "5" for 2005.
					if(node["F0211"].InnerText != (jaar % 100).ToString())
						continue;
					
					string grootboeknr = node["F0201"].InnerText;
					Rekening rekening = rekeningschema.Where(x => x.GrootboekNr == grootboeknr).FirstOrDefault();
					// Both amount fields are tilde-separated lists indexed by period; a missing
					// field or a list too short for an index counts as 0.
					string[] bedragen = node["F0213"] == null ? null : (node["F0213"].InnerText).Split('~');
					string[] bedragenCB = node["F0214"] == null ? null : (node["F0214"].InnerText).Split('~');

					Decimal saldo = 0;
					
					// Adds entries 0 through periode inclusive, parsed with Dutch formatting:
					// "10,00~5,50~2" with periode 1 contributes 15,50. An unparsable entry adds 0
					// because TryParse sets the out value to 0.
					for(int i = 0; i <= periode; i++) {
						Decimal bedrag = 0;
						if((bedragen != null) && (bedragen.Count() > i))
							Decimal.TryParse(bedragen[i], NumberStyles.Any, new System.Globalization.CultureInfo("nl-NL"), out bedrag);
						
						Decimal bedragCB = 0;
						if((bedragenCB != null) && (bedragenCB.Count() > i))
							Decimal.TryParse(bedragenCB[i], NumberStyles.Any, new System.Globalization.CultureInfo("nl-NL"), out bedragCB);
						
						saldo += (bedrag + bedragCB);
					}
					// Zero sums get no cost centre record, and neither do accounts with Soort "B";
					// accounts missing from the chart are kept.
					if((saldo != 0) && (rekening == null || rekening.Soort != "B")) {
						conversietabel.Add(new Conversierecord() { GrootboekNr = grootboeknr, Kostenplaatscode = kostenplaats.Code, Saldo = saldo });
					}
				}
			}

			// Groups by ledger and cost centre and sums the saldi, ordered by ledger then code, so
			// repeated pairs become one row.
			var saldiregels = from x in conversietabel
											  group x by new { x.GrootboekNr, x.Kostenplaatscode } into g
											  orderby g.Key.GrootboekNr, g.Key.Kostenplaatscode
											  select new { g.Key.GrootboekNr, g.Key.Kostenplaatscode, Saldo = g.Sum(x => x.Saldo) };
									
			foreach(var saldiregel in saldiregels) {
				Rekening rekening = rekeningschema.Where(x => x.GrootboekNr == saldiregel.GrootboekNr).FirstOrDefault();
				string omschr = rekening != null ? rekening.Omschrijving : "";

				string kpcode = saldiregel.Kostenplaatscode;
				Kostenplaats kostenplaats = kostenplaatsen.Where(x => x.Code == saldiregel.Kostenplaatscode).FirstOrDefault();
				string kpomschr = kostenplaats != null ? kostenplaats.Omschrijving : "";

				Decimal saldo = saldiregel.Saldo;
				// For a total row, the cost centre parts of the same ledger are subtracted,
				// leaving the unallocated rest: total 100 with cost centres of 30 and 50 gives 20
				// under an empty code.
				if(String.IsNullOrEmpty(kpcode)) {
					Decimal som = conversietabel.Where(x => x.GrootboekNr == saldiregel.GrootboekNr && !String.IsNullOrEmpty(x.Kostenplaatscode)).Sum(x => x.Saldo);
					saldo -= som;
				}

				// A positive saldo goes to Debet, anything else to Credit as an absolute value: 20
				// gives "20"/"0", -20 gives "0"/"20". ToString uses the current culture.
				string bedragDB = saldo > 0 ? saldo.ToString() : "0";
				string bedragCR = saldo > 0 ? "0" : Math.Abs(saldo).ToString();

				string RGSCode = "";
				// With several mappings, the one whose Versie sorts last as a string wins; without
				// any, RGSCode stays empty.
				List<RGSMapping> mappings = rgsmappings.Where(x => x.GrootboekNr == saldiregel.GrootboekNr).ToList();
				if(mappings.Any()) {
					RGSCode = rgsmappings.Where(x => x.GrootboekNr == saldiregel.GrootboekNr).OrderBy(x => x.Versie).Last().RGSCode;
				}

				// Rows that net to zero are left out, including totals that the cost centres fully
				// cover.
				if(saldo != 0)
					rslt.Rows.Add(saldiregel.GrootboekNr, omschr, kpcode, kpomschr, bedragDB, bedragCR, RGSCode);
			}
			return rslt;
		}
		#endregion overschrijvingen

		#region bewerken
		/// <summary>
		/// Returns a message key rather than text when relation number, user name or password is
		/// empty; null means valid. The caller translates the key through Taalmodule.
		/// </summary>
		public override string Validate() {
			string rslt = null;
			if(String.IsNullOrEmpty(formulier.Relatienummer) || String.IsNullOrEmpty(formulier.Gebruikersnaam) || String.IsNullOrEmpty(formulier.Wachtwoord)) {
				rslt = "GeenCashInloggegevensOpgegeven";
			}
			return rslt;
		}

		/// <summary>
		/// The list is cleared first, so a failed login leaves it empty; failures and exceptions
		/// are only logged.
		/// </summary>
		private void GetAdministraties() {
			administraties.Clear();
			try {
				token = "";
				ar = csw.Authenticate(formulier.Relatienummer, formulier.Gebruikersnaam, formulier.Wachtwoord, null, out token);
				if(ar.code != 1) {
					Logger.Write(ar.message);
					return;
				}

				string adms = "";
				ar = csw.ListAdministrations(token, out adms);
				if(ar.code != 1) {
					Logger.Write(ar.message);
					return;
				}

				System.Xml.XmlDocument admsDoc = new System.Xml.XmlDocument() { XmlResolver = null };
				admsDoc.LoadXml(adms);

				System.Xml.XmlNodeList nodes = admsDoc.SelectNodes("/Dirs/Dir/Adms/Adm");
				foreach(System.Xml.XmlNode node in nodes) {
					string admCode = node["Code"].InnerText.Trim();
					string admNaam = node["Name"].InnerText.Trim();
					// The directory name comes from the Dir element two levels above each Adm. A
					// duplicate key makes Add throw; the catch logs it and keeps the entries added
					// so far.
					string dirNaam = node.ParentNode.ParentNode["Name"].InnerText;
					string key = String.Format("{0}/{1}", dirNaam, admCode);

					administraties.Add(key, String.Format("{0} ({1})", admNaam, key));
				}
			} catch(Exception e) {
				Logger.Write(e);
			}
		}
		#endregion bewerken

		#region privé
		/// <summary>
		/// Maps "directory/code" keys to display names of the form "name (directory/code)".
		/// </summary>
		Dictionary<string, string> administraties = new Dictionary<string, string>();
		List<Rekening> rekeningschema = null;
		List<RGSMapping> rgsmappings = null;
		List<Kostenplaats> kostenplaatsen = null;
		List<Conversierecord> conversietabel = null;
		/// <summary>
		/// token comes from Authenticate and is passed to every Export; ar holds the response of
		/// the latest service call.
		/// </summary>
		string token = "";
		ApiResponse ar = null;
		CASHWebService csw = new CASHWebService();

		private void GetRekeningschema() {
			rekeningschema = new List<Rekening>();

			// If the Export fails, no "<cash>" may be present, so ar.code is checked as in
			// Inlezen.
			string administratie = administraties.First(a => a.Value.Equals(Administratie)).Key;
			string admsel = administratie;

			string[] administratiegegevens = admsel.Split('/');
			string admMap = administratiegegevens[0];
			string admCode = administratiegegevens[1];

			if(admMap == "CashWin")
				admMap = "";

			string cashresponse = "";
			ar = csw.Export(token, "I201", new Administration() { admCode = admCode, admMap = admMap }, out cashresponse);
			if(ar.code != 1) {
				Logger.Write(ar.message);
				return;
			}
			System.Xml.XmlDocument cashDoc = new System.Xml.XmlDocument() { XmlResolver = null };
			cashresponse = cashresponse.Substring(cashresponse.IndexOf("<cash>"));
			cashDoc.LoadXml(cashresponse);

			System.Xml.XmlNodeList nodes = cashDoc.SelectNodes("/cash/errors");
			if(nodes.Count != 0) {
				string melding = nodes[0]["error"].InnerText;
				Logger.Write(melding);
				MessageBox.Show(melding, String.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			// Each account record yields ledger number, description and Soort; missing optional
			// fields become empty strings, and Inlezen compares Soort with "B".
			nodes = cashDoc.SelectNodes("/cash/R0201");
			foreach(System.Xml.XmlNode node in nodes)
				rekeningschema.Add(new Rekening() {
					GrootboekNr = node["F0201"].InnerText,
					Omschrijving = node["F0203"] == null ? "" : node["F0203"].InnerText,
					Soort = node["F0204"] == null ? "" : node["F0204"].InnerText
				});
		}

		private void GetRGSMapping() {
			rgsmappings = new List<RGSMapping>();

			string administratie = administraties.First(a => a.Value.Equals(Administratie)).Key;
			string admsel = administratie;

			string[] administratiegegevens = admsel.Split('/');
			string admMap = administratiegegevens[0];
			string admCode = administratiegegevens[1];

			if(admMap == "CashWin") admMap = "";
			Administration administratie_CASH = new Administration() { admCode = admCode, admMap = admMap };
			string cashresponse = "";
			ar = csw.Export(token, "1582", administratie_CASH, out cashresponse);
			if(ar.code != 1) {
				Logger.Write(ar.message);
				return;
			}

			System.Xml.XmlDocument cashDoc = new System.Xml.XmlDocument() { XmlResolver = null };
			cashresponse = cashresponse.Substring(cashresponse.IndexOf("<cash>"));
			cashDoc.LoadXml(cashresponse);
			System.Xml.XmlNodeList foutnodes = cashDoc.SelectNodes("/cash/errors");
			// Unlike the other exports, an errors element here returns silently and leaves the
			// mapping list empty.
			if(foutnodes.Count != 0) {
				return;
			}

			System.Xml.XmlNodeList nodes = cashDoc.SelectNodes("/cash/R1582");
			foreach(System.Xml.XmlNode node in nodes)
				rgsmappings.Add(new RGSMapping() { GrootboekNr = node["F0201"].InnerText, Versie = node["F1584"].InnerText, RGSCode = node["F1580"].InnerText });
		}

		private void GetKostenplaatsen() {
			kostenplaatsen = new List<Kostenplaats>();

			string administratie = administraties.First(a => a.Value.Equals(Administratie)).Key;
			string admsel = administratie;

			string[] administratiegegevens = admsel.Split('/');
			string admMap = administratiegegevens[0];
			string admCode = administratiegegevens[1];

			if(admMap == "CashWin") admMap = "";
			string cashresponse = "";
			ar = csw.Export(token, "911", new Administration() { admCode = admCode, admMap = admMap }, out cashresponse);
			if(ar.code != 1) {
				Logger.Write(ar.message);
				return;
			}
			System.Xml.XmlDocument cashDoc = new System.Xml.XmlDocument() { XmlResolver = null };
			cashresponse = cashresponse.Substring(cashresponse.IndexOf("<cash>"));
			cashDoc.LoadXml(cashresponse);

			System.Xml.XmlNodeList nodes = cashDoc.SelectNodes("/cash/errors");
			if(nodes.Count != 0) {
				string melding = nodes[0]["error"].InnerText;
				Logger.Write(melding);
				MessageBox.Show(melding, String.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			// The cost centre codes read here drive the per-cost-centre exports in Inlezen; a
			// missing description becomes an empty string.
			nodes = cashDoc.SelectNodes("/cash/R0911");
			foreach(System.Xml.XmlNode node in nodes)
				kostenplaatsen.Add(new Kostenplaats() { Code = node["F0911"].InnerText, Omschrijving = node["F0912"] != null ? node["F0912"].InnerText : "" });
		}

		private class Rekening {
			public string GrootboekNr { get; set; }
			public string Omschrijving { get; set; }
			public string Soort { get; set; }
		}
		private class RGSMapping {
			public string GrootboekNr { get; set; }
			public string Versie { get; set; }
			public string RGSCode { get; set; }
		}
		private class Kostenplaats {
			public string Code { get; set; }
			public string Omschrijving { get; set; }
		}
		/// <summary>
		/// One balance line; an empty Kostenplaatscode marks a ledger total from the totals export.
		/// </summary>
		private class Conversierecord {
			public string GrootboekNr { get; set; }
			public string Kostenplaatscode { get; set; }
			public Decimal Saldo { get; set; }
		}

		#endregion privé

	}
	#endregion Cash_Kostenplaatsen
}
