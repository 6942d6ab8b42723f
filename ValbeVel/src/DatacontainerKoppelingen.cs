/*
 * Moves a map of category id pairs between memory and either a SQL database or an XML document,
 * with ConfigMgr.LanlerixSQL checked on every Inlezen and Opslaan call. In SQL mode, both reading
 * and saving first find the owning administration from the file path through
 * VullenVanuitVolledigpad. Ids are stored as longs in the database but kept as strings in the map,
 * converted by DataUtilities in each direction.
 */
using System;
using System.Linq;
using System.Xml.Serialization;
using System.Xml.Linq;
using System.Data.Entity;
using BelvaRix;
using Lanlerix.SQLData;
using Lanlerix.SQLData.Models;
using System.IO;

namespace ValbeVel
{
	/// <summary>
	/// Links a ledger category id (key) to its counter category id (value) for one administration
	/// or consolidation, stored in SQL or XML depending on ConfigMgr.LanlerixSQL.
	/// </summary>
	[Serializable]
	[XmlRoot("GekoppeldeDatacontainers")]
	public class DatacontainerKoppelingen : XMLBestand
	{
		private LDictionary<string, string> gekoppeldeDataContainers;
		protected DatacontainerKoppelingen() { }

		public DatacontainerKoppelingen(string volledigPad)
				: base(volledigPad, null)
		{
			// The public constructor always starts with an empty map, which Inlezen_XML then
			// clears and refills in place.
			this.gekoppeldeDataContainers = new LDictionary<string, string>();
		}

		public BelvaRix.LDictionary<string, string> GekoppeldeDataContainers
		{
			get { return gekoppeldeDataContainers; }
			set { gekoppeldeDataContainers = value; }
		}

		public override void Inlezen()
		{
			if (ConfigMgr.LanlerixSQL)
			{
				Inlezen_SQL();
			}
			else
			{
				Inlezen_XML();
			}
		}

		public void Inlezen_SQL()
		{
			AdministrationDataContext sbcontext = new AdministrationDataContext();

			Administratie dbadm = VullenVanuitVolledigpad(sbcontext);

			// A fresh map replaces the old one, so entries from an earlier read never linger.
			GekoppeldeDataContainers = new LDictionary<string, string>();

			foreach (DatacontainerKoppelingSQL dbwaarde in sbcontext.Db_DatacontainerKoppelingen
																		  .Include("Rubriek")
																		  .Include("TegenRubriek")
																		  .Where(x => x.AdministratieId == dbadm.AdministratieId)
																		  .ToList())
			{
				if (dbwaarde.Rubriek != null && dbwaarde.TegenRubriek != null)
				{
					string rubriekid = "";
					Rubriek rubriek = dbwaarde.Rubriek;
					// Descends from the stored category: each step takes the category whose
					// Parent_BalansVW is the current one, choosing the lowest RubriekId, until
					// none is left, and keeps the id of the last one reached. For example, stored
					// 10 with children 12 and 15, where 12 has no child, gives the id of 12.
					while (rubriek != null)
					{
						rubriekid = DataUtilities.ContainerIdLongToString(rubriek.RubriekId);
						rubriek = sbcontext.Db_Rubrieken.Where(x => x.Parent_BalansVW.RubriekId == rubriek.RubriekId).OrderBy(x => x.RubriekId).FirstOrDefault();
					}

					string tegenrubriekid = "";
					Rubriek tegenRubriek = dbwaarde.TegenRubriek;
					// The counter category is resolved by the same descent.
					while (tegenRubriek != null)
					{
						tegenrubriekid = DataUtilities.ContainerIdLongToString(tegenRubriek.RubriekId);
						tegenRubriek = sbcontext.Db_Rubrieken.Where(x => x.Parent_BalansVW.RubriekId == tegenRubriek.RubriekId).OrderBy(x => x.RubriekId).FirstOrDefault();
					}

					// If two rows resolve to the same key, the first row read is kept and later
					// ones are skipped.
					if (!GekoppeldeDataContainers.Any(x => x.Key == rubriekid))
					{
						GekoppeldeDataContainers.Add(rubriekid, tegenrubriekid);
					}
				}
			}
		}

		public void Inlezen_XML()
		{
			// base.Inlezen fills Inhoud, which is deserialized into a temporary instance; its
			// pairs are copied in after clearing, so the existing map object stays the same.
			base.Inlezen();
			DatacontainerKoppelingen Koppelingen = ObjectSerializer.DeserializeObject<DatacontainerKoppelingen>(this.Inhoud.ToString());
			this.gekoppeldeDataContainers.Clear();
			foreach (KeyValueComb<string, string> Koppeling in Koppelingen.GekoppeldeDataContainers)
			{
				this.gekoppeldeDataContainers.Add(Koppeling.Key, Koppeling.Value);
			}
		}

		public override void Opslaan()
		{
			if (ConfigMgr.LanlerixSQL)
			{
				Opslaan_SQL();
			}
			else
			{
				Opslaan_XML();
			}
		}

		public void Opslaan_SQL()
		{
			AdministrationDataContext sbcontext = new AdministrationDataContext();

			Administratie dbadm = VullenVanuitVolledigpad(sbcontext);

			// All links of this administration are deleted before the map is inserted again, so a
			// key no longer in the map also disappears from the table.
			string sqlDelete = "DELETE datacontainerkoppelingen WHERE administratie_administratieid = {0} ";
			sbcontext.Database.ExecuteSqlCommand(sqlDelete, dbadm.AdministratieId);

			foreach (KeyValueComb<string, string> kvpwaarde in GekoppeldeDataContainers)
			{
				long rubriekid = DataUtilities.ContainerIdStringToLong(kvpwaarde.Key, false);
				Rubriek rubriek1 = sbcontext.Db_Rubrieken.Where(x => x.RubriekId == rubriekid).FirstOrDefault();

				long tegenrubriekid = DataUtilities.ContainerIdStringToLong(kvpwaarde.Value, false);
				// FirstOrDefault yields null when no category has the converted id.
				Rubriek rubriek2 = sbcontext.Db_Rubrieken.Where(x => x.RubriekId == tegenrubriekid).FirstOrDefault();

				DatacontainerKoppelingSQL dbwaarde = new DatacontainerKoppelingSQL()
				{
					AdministratieId = dbadm.AdministratieId,
					Rubriek = rubriek1,
					TegenRubriek = rubriek2
				};
				sbcontext.Db_DatacontainerKoppelingen.Add(dbwaarde);
			}
			// The delete above runs at once, while the inserts only reach the database here.
			sbcontext.SaveChanges();
		}

		public void Opslaan_XML()
		{
			// The whole object is serialized into documentInhoud, which base.Opslaan then writes.
			documentInhoud = XDocument.Parse(ObjectSerializer.SerializeObject<DatacontainerKoppelingen>(this));
			base.Opslaan();
		}

		/// <summary>
		/// Splits the path below the administration directory on backslashes. When the second
		/// segment is the consolidation file, the first is matched against consolidation names
		/// after removing invalid file name characters and trailing dots, lowercasing and trimming,
		/// so "Groep A." becomes "groep a". The administration of that consolidation is returned.
		/// Otherwise, the first segment is looked up as an administration.
		/// </summary>
		public Administratie VullenVanuitVolledigpad(AdministrationDataContext sbcontext)
		{
			string[] arrvolledigpad = DirectoryMgr.PadOnderAdministratie(this.VolledigPad).Split(new string[] { "\\" }, StringSplitOptions.None);
			Administratie dbadm = null;
			if (arrvolledigpad.Count() > 1 && arrvolledigpad[1] == "gekoppeldecontainersconsolidatie.xml")
			{
				string consolidatienaam = string.Join("", arrvolledigpad[0].Split(Path.GetInvalidFileNameChars())).TrimEnd('.').ToLower().Trim();
				Consolidatie consolidatie = DataUtilities.Consolidatielijst.Where(x => string.Join("", x.ConsolidatieNaam.Split(Path.GetInvalidFileNameChars())).TrimEnd('.').ToLower().Trim() == consolidatienaam).FirstOrDefault();
				dbadm = DataUtilities.ZoekConsolidatie(sbcontext, consolidatie.ConsolidatieNaam).Administratie;
			}
			else
			{
				dbadm = DataUtilities.ZoekAdministratie(sbcontext, arrvolledigpad[0]);
			}
			return dbadm;
		}
	}
}
