/*
 * Keeps one cost centre's debit and credit balances for one month, keyed by account number, and
 * loads or saves them as an XML document or as actual period balances in SQL, chosen by
 * ConfigMgr.LanlerixSQL on each read and save. The SQL read first derives the administration, year
 * and month from the file path and then adds the balances. The SQL save deletes the period's
 * existing balances for the cost centre and inserts one per record. Read as an IDataBestand, it
 * rebuilds its containers from the parent's source file on every access and lays these records
 * over it.
 */
using Lanlerix.SQLData;
using Lanlerix.SQLData.Models;
using BelvaRix;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Linq;
using System.Xml;

namespace ValbeVel
{
    /// <summary>
    /// Balances of one cost centre for one month, keyed by ledger account number. Stored either as
    /// XML or as period balances in SQL, depending on ConfigMgr.LanlerixSQL.
    /// </summary>
    public class KostenplaatsBestand : XMLBestand, IDataBestand
    {
        /// <summary>
        /// Backing field for Klantrelatie, filled by VullenVanuitVolledigpad; Opslaan_SQL saves
        /// nothing while it is null.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        private Klantrelatie klantrelatie;

        /// <summary>
        /// Both constructors start this empty. Inlezen_XML replaces it wholesale, while Inlezen_SQL
        /// adds to whatever it already holds. Its keys are matched against the source file's import
        /// keys when the containers are built.
        /// </summary>
        public LDictionary<string, KostenplaatsRecord> KostenplaatsRecords { get; set; }

        /// <summary>
        /// Kept out of the XML, so only Moederbedrijf_ID is persisted; it is passed to the
        /// existence check of the source file.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public Klantrelatie Moederbedrijf { get; set; }
        /// <summary>
        /// Together with Maand and Jaar this locates the parent's source file.
        /// </summary>
        public string Moederbedrijf_ID { get; set; }
        public string Id { get; set; }
        /// <summary>
        /// Month and year are parsed from the path on the SQL read and restored from the document
        /// on the XML read.
        /// </summary>
        public int Maand { get; set; }
        public int Jaar { get; set; }

        [System.Xml.Serialization.XmlIgnore]
        public Klantrelatie Klantrelatie
        {
            get { return klantrelatie; }
            set { klantrelatie = value; }
        }

        /// <summary>
        /// Each access reads the source file from disk again and rebuilds the tree; nothing is
        /// cached, so a caller should keep the result rather than ask twice.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        LDictionary<string, IDataContainer> IDataBestand.Containers
        {
            get { return MaakDataconainterTree(); }
        }


        Dictionary<string, IDataContainer> IDataBestand.DataContainersAlsPlatteLijst
        {
            get { return MaakDataconainterTreePlatteLijst(); }
        }

        private LDictionary<string, IDataContainer> MaakDataconainterTree()
        {
            IDataBestand bronbestand = MaakKostenplaatsBoomOBVBronbestand();
            return bronbestand.Containers;
        }

        private Dictionary<string, IDataContainer> MaakDataconainterTreePlatteLijst()
        {
            IDataBestand bronbestand = MaakKostenplaatsBoomOBVBronbestand();
            return bronbestand.DataContainersAlsPlatteLijst;
        }


        /// <summary>
        /// Throws FileNotFoundException when the path is blank or the source file does not exist.
        /// </summary>
        private Bronbestand MaakKostenplaatsBoomOBVBronbestand()
        {

            string bronbestandMetVolledigpad = DirectoryMgr.VolledigPadVanBronbestand(Moederbedrijf_ID, Maand, Jaar);
            if (string.IsNullOrEmpty(bronbestandMetVolledigpad.Trim())) throw new System.IO.FileNotFoundException("Bijbehorende bronbestand niet gevonden!", bronbestandMetVolledigpad);
            if (!DataUtilities.BestaatBronbestand(Moederbedrijf, bronbestandMetVolledigpad)) throw new System.IO.FileNotFoundException("Bijbehorende bronbestand niet gevonden!", bronbestandMetVolledigpad);

            Bronbestand bronbestand = new Bronbestand(bronbestandMetVolledigpad);
            bronbestand.Inlezen();

            //eerst saldi voorbewerken:
            foreach (var pair in bronbestand.DataContainersAlsPlatteLijst)
            {
                pair.Value.AutoJournaalpost = 0;
                pair.Value.BedragJournaliseringDebet = 0;
                pair.Value.BedragJournaliseringCredit = 0;
            }

            // Per import key, resets the container and its classification entry for that key, then
            // copies this file's amounts in when the key is present. A record with Debet 100 and
            // Credit 40 gives that entry 100 and 40, and a key with no record stays at 0 and 0.
            // Rubricering must hold an entry for each key listed.
            foreach (var pair in bronbestand.LijstVanImportRecIdEnDataContainerComb)
            {
                DataContainer dataContainer = pair.Value;
                string importhashcode = pair.Key;

                dataContainer.BedragJournaliseringCredit = 0.0m;
                dataContainer.BedragJournaliseringDebet = 0.0m;

                dataContainer.Rubricering[importhashcode].Debet = 0.0m;
                dataContainer.Rubricering[importhashcode].Credit = 0.0m;

                if (KostenplaatsRecords.ContainsKey(importhashcode))
                {
                    dataContainer.Rubricering[importhashcode].Debet = KostenplaatsRecords[importhashcode].Debet;
                    dataContainer.Rubricering[importhashcode].Credit = KostenplaatsRecords[importhashcode].Credit;
                }
            }
            return bronbestand;
        }

        /// <summary>
        /// Same switch as Opslaan, so as long as the setting is unchanged a file is read from the
        /// store it was saved to.
        /// </summary>
        override public void Inlezen()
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

        /// <summary>
        /// If the administration has no cost centre with the code derived from the path, this
        /// returns without adding any record. Include loads each balance's account in the same
        /// query, so its Rekeningnummer can serve as the key.
        /// </summary>
        public void Inlezen_SQL()
        {
            using (AdministrationDataContext sbcontext = new AdministrationDataContext())
            {
                var kpadministratie = VullenVanuitVolledigpad(sbcontext);
                var administratie = kpadministratie.Moederbedrijf;
                this.Moederbedrijf_ID = administratie.Handelsnaam;

                var kostenplaats = sbcontext.Db_Kostenplaatsen.Where(x => x.AdministratieId == administratie.AdministratieId && x.Code == kpadministratie.Kostenplaatscode).FirstOrDefault();
                if (kostenplaats == null) return;

                var periode = DataUtilities.BepaalPeriode(sbcontext, administratie, Jaar, Maand);

                List<Periodesaldo> data = sbcontext.Db_Periodesaldi.Where(x => x.Periode.PeriodeId == periode.PeriodeId && x.Scenario == Scenario.Actuals && x.Kostenplaats.KostenplaatId == kostenplaats.KostenplaatId).Include("Grootboekrekening").ToList();
                foreach (Periodesaldo periodesaldo in data)
                {
                    this.KostenplaatsRecords.Add(periodesaldo.Grootboekrekening.Rekeningnummer, new KostenplaatsRecord() { Debet = periodesaldo.Debet, Credit = periodesaldo.Credit });
                }

            }
        }

        /// <summary>
        /// base.Inlezen loads the document into Inhoud. Only the four persisted values are copied
        /// from the deserialized copy, so Id, Klantrelatie and Moederbedrijf keep their current
        /// values.
        /// </summary>
        public void Inlezen_XML()
        {
            base.Inlezen();
            KostenplaatsBestand kostenplaatsBestand = ObjectSerializer.DeserializeObject<KostenplaatsBestand>(base.Inhoud.ToString());
            this.KostenplaatsRecords = kostenplaatsBestand.KostenplaatsRecords;
            this.Moederbedrijf_ID = kostenplaatsBestand.Moederbedrijf_ID;
            this.Jaar = kostenplaatsBestand.Jaar;
            this.Maand = kostenplaatsBestand.Maand;
        }

        public void Opslaan(BronSoort bronsoort)
        {
            if (ConfigMgr.LanlerixSQL)
            {
                Opslaan_SQL(bronsoort);
            }
            else
            {
                Opslaan_XML();
            }
        }

        /// <summary>
        /// Needs Klantrelatie to be set beforehand, normally by Inlezen_SQL through
        /// VullenVanuitVolledigpad. The administration is looked up by its parent's trade name.
        /// </summary>
        public void Opslaan_SQL(BronSoort bronsoort)
        {
            if (klantrelatie == null) return;
            using (AdministrationDataContext sbcontext = new AdministrationDataContext())
            {
                var administratie = sbcontext.Db_Administraties.Include("Consolidaties").Where(x => x.Handelsnaam == klantrelatie.Moederbedrijf_ID).FirstOrDefault();
                Periode periode = DataUtilities.BepaalPeriode(sbcontext, administratie, Jaar, Maand);

                //zoek of kp record aanwezig;
                var kostenplaats = sbcontext.Db_Kostenplaatsen.Where(x => x.AdministratieId == administratie.AdministratieId && x.Code == klantrelatie.Kostenplaatscode).FirstOrDefault();
                if (kostenplaats == null)
                {
                    kostenplaats = new Kostenplaats() { AdministratieId = administratie.AdministratieId, Code = klantrelatie.Kostenplaatscode  };
                    kostenplaats.Omschrijving = klantrelatie.Kostenplaatsomschrijving  ;
                    sbcontext.Db_Kostenplaatsen.Add(kostenplaats);
                }
                // Saving here gives a new cost centre its key, which the raw delete below needs as
                // KostenplaatId.
                sbcontext.SaveChanges();



                // The LEFT JOIN keeps balances whose account has no classification row, and the IS
                // NULL branch of either filter below deletes them too.
                string sql = String.Format("DELETE periodesaldi FROM periodesaldi t1 LEFT JOIN rubriceringen t2 ON t2.grootboekrekening_grootboekrekeningid = t1.grootboekrekening_grootboekrekeningid WHERE t1.periode_periodeid = {0} AND t1.scenario = {1} AND t1.kostenplaats_kostenplaatid = {2}", periode.PeriodeId, (int)Scenario.Actuals, kostenplaats.KostenplaatId);

                // A cost-centre journal deletes balances whose classification id does not start
                // with 102, and a holdings journal deletes those that do. Any other source kind
                // deletes every actual balance of this cost centre and period.
                if(bronsoort == BronSoort.journaal_kostenplaatsen) sql += " AND (t2.rubriek_rubriekid IS NULL OR t2.rubriek_rubriekid NOT LIKE '102%')";
                if(bronsoort == BronSoort.journaal_holdings) sql += " AND (t2.rubriek_rubriekid IS NULL OR t2.rubriek_rubriekid LIKE '102%')"; 
                 
                //verwijder de bestaande rekeningen in periodesaldi obv dit kostenplaatsbestand
                sbcontext.Database.ExecuteSqlCommand(sql);

                //rekeningen toevoegen obv dit kostenplaatsbestand
                foreach (var kprec in this.KostenplaatsRecords)
                {
                    // An account number unknown in this administration (the first read-in, which saves the cost centres
                    // before the parent's source file) is added here; the source file fills in its description.
                    Grootboekrekening grootboekrekening = sbcontext.Db_Grootboekrekeningen.Where(x => x.AdministratieId == administratie.AdministratieId && x.Rekeningnummer == kprec.Key).FirstOrDefault()
                        ?? sbcontext.Db_Grootboekrekeningen.Add(new Grootboekrekening() { AdministratieId = administratie.AdministratieId, Rekeningnummer = kprec.Key, Rekeningtype = Rekeningtype.Grootboek });
                    if (grootboekrekening != null)
                    {
                        // One actual balance per record, tied to the period and cost centre found
                        // above and to the account found or added.
                        Periodesaldo periodeSaldo = new Periodesaldo()
                        {
                            Periode = periode,
                            Scenario = Scenario.Actuals,
                            Grootboekrekening = grootboekrekening,
                            Kostenplaats = kostenplaats,
                            Debet = kprec.Value.Debet,
                            Credit = kprec.Value.Credit
                        };
                        sbcontext.Db_Periodesaldi.Add(periodeSaldo);
                    }
                }

                //alles committen.
                sbcontext.SaveChanges();
            }
        }

        /// <summary>
        /// Serializes this object into documentInhoud, leaving out the XmlIgnore members, and
        /// base.Opslaan then writes it.
        /// </summary>
        public void Opslaan_XML()
        {
            this.documentInhoud = System.Xml.Linq.XDocument.Parse(ObjectSerializer.SerializeObject<KostenplaatsBestand>(this));
            base.Opslaan();
        }

        /// <summary>
        /// Splits the path below the administration folder at \kostenplaatsen\. For
        /// A\kostenplaatsen\K1\x_2024_3.xml, the administration looked up is A_K1 (with _leeg_
        /// removed from K1), Jaar becomes 2024 and Maand becomes 3. Klantrelatie and Moederbedrijf
        /// are then filled from that administration and its parent. A path missing either part
        /// throws IndexOutOfRangeException, and non-numeric year or month parts throw
        /// FormatException.
        /// </summary>
        public Lanlerix.SQLData.Models.Administratie VullenVanuitVolledigpad(AdministrationDataContext sbcontext)
        {
            string[] delen = DirectoryMgr.PadOnderAdministratie(VolledigPad).Split(new string[] { "\\kostenplaatsen\\" }, StringSplitOptions.None);
            var delen0 = delen[0];
            var delen1 = delen[1];

            string[] jaarmaand = delen1.Split('\\');

            string m = jaarmaand[0].Replace("_leeg_", "");
            string j = jaarmaand[1].Replace(".xml", "");

            var impportdatabase = DataUtilities.ZoekAdministratie(sbcontext,delen0 + "_" + m);
            this.Klantrelatie = new Klantrelatie(); 
            this.Klantrelatie.VullenUitDatabase(impportdatabase);           

            jaarmaand = j.Split('_');
            Jaar = int.Parse(jaarmaand[1]);
            Maand = int.Parse(jaarmaand[2]);
            Id = impportdatabase.Handelsnaam ;
            Moederbedrijf_ID = impportdatabase.Moederbedrijf.Handelsnaam;
            this.Moederbedrijf = new Klantrelatie();
            this.Moederbedrijf.VullenUitDatabase(impportdatabase.Moederbedrijf);

            return impportdatabase;

            

        }

        #region IDataBestand Members

        string IDataBestand.Naam
        {
            get { return this.Id; }
        }

        #endregion

    

        public KostenplaatsBestand()
        {
            KostenplaatsRecords = new LDictionary<string, KostenplaatsRecord>();
        }

        public KostenplaatsBestand(string volledigpad)
            : base(volledigpad)
        {
            KostenplaatsRecords = new LDictionary<string, KostenplaatsRecord>();
        }
    }
}
