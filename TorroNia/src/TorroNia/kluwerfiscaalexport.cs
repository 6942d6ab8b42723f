/*
 * Exports a client's financial figures for one period as an XML file of coded, rounded amounts.
 * The constructor fills vertaaltabel with records that tie a data-container Id to a target code,
 * where a leading '-' on the code means subtract. The static lists IB, VPB and VPBONT name the
 * codes allowed for each kind of return. Export needs the cached form, created through the
 * Formulier getter, for its client, period, Ontbonden flag and output path. It reads the period's
 * source file, sums each container's signed amount into its codes, writes the non-zero totals,
 * then shows a completion message.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using System.Reflection;
using System.Diagnostics;
using ValbeVel;
using BelvaRix;
using Noogen.Validation;
using System.Linq;

namespace TorroNia
{
    /// <summary>
    /// Plugs into ExportBase through the overridden members below; user input reaches Export only
    /// through the cached form, not through parameters.
    /// </summary>
    public class KluwerFiscaalExport : ExportBase
    {        
        #region Algemene definities

        /// <summary>
        /// Cached form instance, null until Formulier is first read and null again once the form is
        /// disposed. ValidationProvider and Export dereference it directly, so Formulier has to be
        /// read before either is used.
        /// </summary>
        private FrmKluwerFiscaalExport formulier = null;
        /// <summary>
        /// Filled once in the constructor and walked front to back by Export. The first record
        /// carrying a given code supplies that code's description in the output. Because the list
        /// is public and mutable, records added after construction also take part in the next
        /// Export.
        /// </summary>
        public List<VertaalRecord> vertaaltabel;
        /// <summary>
        /// Hands back the form's own validation provider, so the form must already exist when this
        /// is read.
        /// </summary>
        public override ValidationProvider ValidationProvider
        {
            get
            {
                // Reads through the cached field, not through Formulier, so no form is created
                // here.
                return formulier.ValidationProvider;
            }
        }
        /// <summary>
        /// Returns the runtime type name, so a subclass would report its own name rather than
        /// KluwerFiscaalExport.
        /// </summary>
        public string NaamKlasse
        {
            get
            {
                // zetten van de naam voor de tabname in de helpfile            
                return this.GetType().Name;
            }
        }
        /// <summary>
        /// Fixed to false for this export.
        /// </summary>
        public override bool IsRadioButton
        {
            get { return false; }
        }
        /// <summary>
        /// Yields a single licence type.
        /// </summary>
        public override IEnumerable<ConfigMgr.LicentieType> BeschikbaarBijModule
        {
            get
            {
                yield return ConfigMgr.LicentieType.FinancieleActiviteiten;
            }
        }
        /// <summary>
        /// Display name of this export.
        /// </summary>
        public override string Naam
        {
            get
            {
                return "Kluwer Fiscaal (Xml)";
            }
        }
        /// <summary>
        /// Fixed identifier string for this export, separate from the display name above.
        /// </summary>
        public override string Id
        {
            get
            {
                return "Kluwer_Fiscaal_Xml";
            }
        }

        /// <summary>
        /// Constructor van deze class
        /// </summary>
        public KluwerFiscaalExport()
            : base()
        {
            // Each record means: take the container whose Id equals LanlerixId and add its amount
            // to KluwerCode. A leading '-' subtracts it instead. One Id may feed several codes and
            // one code may collect several Ids; Export applies every record independently, so
            // nothing here is merged or deduplicated.
            vertaaltabel = new List<VertaalRecord>();
            // The first block runs in code order and gives each code its base Id. The Omschrijving
            // strings are copied into the XML unchanged.
            vertaaltabel.Add(new VertaalRecord()
            {
                LanlerixId = "1.4.1.0",
                KluwerCode = "BwvAfschBedrijfsterreinenRegel",
                Omschrijving = "Afschrijving bedrijfsterreinen 6303008"
            });
            vertaaltabel.Add(new VertaalRecord()
            {
                LanlerixId = "1.4.0.3",
                KluwerCode = "BwvAfschGoodwillRegel",
                Omschrijving = "Afschrijving goodwill 6104007"
            });
            vertaaltabel.Add(new VertaalRecord()
            {
                LanlerixId = "1.4.1.1",
                KluwerCode = "BwvAfschMachinesRegel",
                Omschrijving = "Afschrijving machines en installaties 6104037"
            });
            vertaaltabel.Add(new VertaalRecord()
            {
                LanlerixId = "1.4.0",
                KluwerCode = "BwvAfschOverigImmVaRegel",
                Omschrijving = "Afschrijving overige immateriele vaste activa 6104017"
            });
            vertaaltabel.Add(new VertaalRecord()
            {
                LanlerixId = "1.4.1",
                KluwerCode = "BwvAfschOverigRegel",
                Omschrijving = "Afschrijving andere vaste bedrijfsmiddelen 6104047"
            });
            vertaaltabel.Add(new VertaalRecord()
            {
                LanlerixId = "1.14.0",
                KluwerCode = "BwvBaatOverigRegel",
                Omschrijving = "Overige buitengewone baten 6112027"
            });
            vertaaltabel.Add(new VertaalRecord()
            {
                LanlerixId = "1.9.0.2",
                KluwerCode = "BwvBaLaBankTegoedenRegel",
                Omschrijving = "Opbrengsten van rente op banktegoeden 6109037"
            });
            vertaaltabel.Add(new VertaalRecord()
            {
                LanlerixId = "1.8",
                KluwerCode = "BwvBaLaOntvDividendRegel",
                Omschrijving = "Ontvangen dividend 6109047"
            });
            vertaaltabel.Add(new VertaalRecord()
            {
                LanlerixId = "1.13",
                KluwerCode = "BwvBaLaResultaatDeelnemingen",
                Omschrijving = "Resultaat uit deelnemingen 6111007"
            });
            vertaaltabel.Add(new VertaalRecord()
            {
                LanlerixId = "1.9.1.4",
                KluwerCode = "BwvBaLaSchuldGroepsmijen",
                Omschrijving = "Kosten van schulden aan groepsmaatschappijen 6109087"
            });
            vertaaltabel.Add(new VertaalRecord()
            {
                LanlerixId = "1.9.1.5",
                KluwerCode = "BwvBaLaSchuldParticipanten",
                Omschrijving = "Kosten van schulden aan participanten maatschappijen 6109097"
            });
            vertaaltabel.Add(new VertaalRecord()
            {
                LanlerixId = "1.9.1",
                KluwerCode = "BwvBaLaSchuldRentelastenRegel",
                Omschrijving = "Kosten van schulden, andere rentelasten en soortgelijke kosten 6109107"
            });
            vertaaltabel.Add(new VertaalRecord()
            {
                LanlerixId = "1.9.0.0",
                KluwerCode = "BwvBaLaVordGroepsmijen",
                Omschrijving = "Opbrengsten van vorderingen groepsmaatschappijen 6109007"
            });
            vertaaltabel.Add(new VertaalRecord()
            {
                LanlerixId = "1.9.0",
                KluwerCode = "BwvBaLaVordOverigRegel",
                Omschrijving = "Opbrengsten van overige vorderingen 6109027"
            });
            vertaaltabel.Add(new VertaalRecord()
            {
                LanlerixId = "1.9.0.1",
                KluwerCode = "BwvBaLaVordParticipanten",
                Omschrijving = "Opbrengsten van vorderingen participanten maatschappijen 6109017"
            });
            // BwvBaLaWrdEffectenRegel later also collects 1.10.3, and BwvBaLaWrdVorderingenRegel
            // below also collects 1.10.1.
            vertaaltabel.Add(new VertaalRecord()
            {
                LanlerixId = "1.10.2",
                KluwerCode = "BwvBaLaWrdEffectenRegel",
                Omschrijving = "Waardeverandering van effecten 6109077"
            });
            vertaaltabel.Add(new VertaalRecord()
            {
                LanlerixId = "1.10.0",
                KluwerCode = "BwvBaLaWrdVorderingenRegel",
                Omschrijving = "Waardeverandering van vorderingen 6109067"
            });
            // Ids that do not begin with 0.1, such as this one, keep their sign in Export unless
            // the container is credit.
            vertaaltabel.Add(new VertaalRecord()
            {
                LanlerixId = "0.0.5",
                KluwerCode = "BwvEffectenRegel",
                Omschrijving = "Effecten 6206007"
            });
            vertaaltabel.Add(new VertaalRecord()
            {
                LanlerixId = "0.0.2.0",
                KluwerCode = "BwvFinanVastDeelnemingen",
                Omschrijving = "Deelnemingen 6203007"
            });
            vertaaltabel.Add(new VertaalRecord()
            {
                LanlerixId = "0.0.2",
                KluwerCode = "BwvFinanVasteActivaRegel",
                Omschrijving = "Financiele vaste activa 6203007"
            });
            // Same Id 0.0.2 as the record above, so the container's full amount goes to both
            // codes. Which one counts depends on the active list: IB holds only
            // BwvFinanVasteActivaRegel and VPB holds only BwvFinanVastOverig.
            vertaaltabel.Add(new VertaalRecord()
            {
                LanlerixId = "0.0.2",
                KluwerCode = "BwvFinanVastOverig",
                Omschrijving = "Overige financiele vaste activa 6203037"
            });
            vertaaltabel.Add(new VertaalRecord()
            {
                LanlerixId = "0.0.2.1",
                KluwerCode = "BwvFinanVastVordGroepmijen",
                Omschrijving = "Langlopende vorderingen op groepsmaatschappijen 6203017"
            });
            vertaaltabel.Add(new VertaalRecord()
            {
                LanlerixId = "0.0.2.2",
                KluwerCode = "BwvFinanVastVordParticipanten",
                Omschrijving = "Langlopende vorderingen op participanten maatschappijen 6203027"
            });
            vertaaltabel.Add(new VertaalRecord()
            {
                LanlerixId = "0.0.0",
                KluwerCode = "BwvImmActOverigeRegel",
                Omschrijving = "Overige immateriele vaste activa 6201017"
            });
            vertaaltabel.Add(new VertaalRecord()
            {
                LanlerixId = "0.0.0.3",
                KluwerCode = "BwvImmGoodwillRegel",
                Omschrijving = "Goodwill 6201007"
            });
            // Matching compares the whole Id string, so 0.1.7.7.10 does not match 0.1.7.7.1.
            vertaaltabel.Add(new VertaalRecord()
            {
                LanlerixId = "0.1.7.7.10",
                KluwerCode = "BwvKortLoonheffingenRegel",
                Omschrijving = "Loonheffingen 6224027"
            });
            vertaaltabel.Add(new VertaalRecord()
            {
                LanlerixId = "0.1.7",
                KluwerCode = "BwvKortOverigeRegel",
                Omschrijving = "Overige kortlopende schulden 6225057"
            });
            vertaaltabel.Add(new VertaalRecord()
            {
                LanlerixId = "0.1.7.3",
                KluwerCode = "BwvKortSchuldGroepsmijen",
                Omschrijving = "Kortlopende schulden groepsmaatschappijen 6224037"
            });
            vertaaltabel.Add(new VertaalRecord()
            {
                LanlerixId = "0.1.7.6",
                KluwerCode = "BwvKortSchuldLeveranciersRegel",
                Omschrijving = "Schulden aan leveranciers en handelskredieten 6224007"
            });
            vertaaltabel.Add(new VertaalRecord()
            {
                LanlerixId = "0.1.7.7.2",
                KluwerCode = "BwvKortSchuldOmzetRegel",
                Omschrijving = "Schuld omzetbelasting 6224017"
            });
            vertaaltabel.Add(new VertaalRecord()
            {
                LanlerixId = "0.1.7.4",
                KluwerCode = "BwvKortSchuldParticipanten",
                Omschrijving = "Kortlopende schulden participanten maatschappij 6224047"
            });
            vertaaltabel.Add(new VertaalRecord()
            {
                LanlerixId = "1.1",
                KluwerCode = "BwvKostGrondHulpstoffenRegel",
                Omschrijving = "Kosten van grond- en hulpstoffen inkoopprijs van de verkopen 6102007"
            });
            vertaaltabel.Add(new VertaalRecord()
            {
                LanlerixId = "1.1.2",
                KluwerCode = "BwvKostUitbesteedWerkRegel",
                Omschrijving = "Kosten uitbesteed werk en andere externe kosten 6102017"
            });
            vertaaltabel.Add(new VertaalRecord()
            {
                LanlerixId = "0.1.6.6",
                KluwerCode = "BwvLangSchuldGroepsmijen",
                Omschrijving = "Langlopende schulden Groepsmaatschappijen 6223027"
            });
            vertaaltabel.Add(new VertaalRecord()
            {
                LanlerixId = "0.1.6.1",
                KluwerCode = "BwvLangSchuldKredietInstRegel",
                Omschrijving = "Schulden aan kredietinstellingen 6223047"
            });
            vertaaltabel.Add(new VertaalRecord()
            {
                LanlerixId = "0.1.6",
                KluwerCode = "BwvLangSchuldOverigRegel",
                Omschrijving = "Overige langlopende schulden 6223057"
            });
            vertaaltabel.Add(new VertaalRecord()
            {
                LanlerixId = "0.1.6.7",
                KluwerCode = "BwvLangSchuldParticipanten",
                Omschrijving = "Langlopende schulden participanten maatschappij 6223037"
            });
            vertaaltabel.Add(new VertaalRecord()
            {
                LanlerixId = "1.14.1",
                KluwerCode = "BwvLastOverigRegel",
                Omschrijving = "Overige buitengewone lasten 6113037"
            });
            vertaaltabel.Add(new VertaalRecord()
            {
                LanlerixId = "0.0.6",
                KluwerCode = "BwvLiquideMiddelenRegel",
                Omschrijving = "Liquide middelen 6207007"
            });
            vertaaltabel.Add(new VertaalRecord()
            {
                LanlerixId = "0.0.1",
                KluwerCode = "BwvMatActOverigRegel",
                Omschrijving = "Andere vaste bedrijfsmiddelen 6202027"
            });
            vertaaltabel.Add(new VertaalRecord()
            {
                LanlerixId = "0.0.1.0",
                KluwerCode = "BwvMatBedrijfsterreinenRegel",
                Omschrijving = "Bedrijfsterreinen 6303006"
            });
            vertaaltabel.Add(new VertaalRecord()
            {
                LanlerixId = "0.0.1.1",
                KluwerCode = "BwvMatMachinesRegel",
                Omschrijving = "Machines en installaties 6202017"
            });
            vertaaltabel.Add(new VertaalRecord()
            {
                LanlerixId = "0.1.2.1",
                KluwerCode = "BwvOndAgio",
                Omschrijving = "Agio 6221027"
            });
            vertaaltabel.Add(new VertaalRecord()
            {
                LanlerixId = "0.1.2.0",
                KluwerCode = "BwvOndGestortKapitaal",
                Omschrijving = "Gestort en opgevraagd kapitaal 6221007"
            });
            vertaaltabel.Add(new VertaalRecord()
            {
                LanlerixId = "0.1.5.1",
                KluwerCode = "BwvOndHerinvesteringsreserve",
                Omschrijving = "Herinvesteringsreserve 6221059"
            });
            vertaaltabel.Add(new VertaalRecord()
            {
                LanlerixId = "0.1.5.1",
                KluwerCode = "BwvOndHerinvReserveRegel",
                Omschrijving = "Herinvesteringsreserve 6221039"
            });
            // BwvOndOndernemingsvermogen also collects Id 0 from the end of the table.
            vertaaltabel.Add(new VertaalRecord()
            {
                LanlerixId = "0.1.0",
                KluwerCode = "BwvOndOndernemingsvermogen",
                Omschrijving = "Ondernemingsvermogen excl. fiscale reserves 6221057"
            });
            vertaaltabel.Add(new VertaalRecord()
            {
                LanlerixId = "0.1.1",
                KluwerCode = "BwvOndOudedagsReserve",
                Omschrijving = "Oudedagsreserve (FOR) 6221049"
            });
            vertaaltabel.Add(new VertaalRecord()
            {
                LanlerixId = "0.1.2.2",
                KluwerCode = "BwvOndOverigeReserves",
                Omschrijving = "Overige fiscale reserves 6221069"
            });
            vertaaltabel.Add(new VertaalRecord()
            {
                LanlerixId = "0.1.2.5",
                KluwerCode = "BwvOndWinstreserves",
                Omschrijving = "Winstreserves 6221037"
            });
            vertaaltabel.Add(new VertaalRecord()
            {
                LanlerixId = "1.0.3",
                KluwerCode = "BwvOpbGeactiveerdRegel",
                Omschrijving = "Geactiveerde productie voor het eigen bedrijf 6101027"
            });
            vertaaltabel.Add(new VertaalRecord()
            {
                LanlerixId = "1.0.0",
                KluwerCode = "BwvOpbNettoOmzetRegel",
                Omschrijving = "Netto-omzet 6101007"
            });
            vertaaltabel.Add(new VertaalRecord()
            {
                LanlerixId = "1.2",
                KluwerCode = "BwvOpbOverigRegel",
                Omschrijving = "Overige opbrengsten 6101037"
            });
            vertaaltabel.Add(new VertaalRecord()
            {
                LanlerixId = "1.0.1",
                KluwerCode = "BwvOpbWijzigingenVoorradenRegel",
                Omschrijving = "Wijziging in voorraden gereed product en onderhanden werk 6101017"
            });
            vertaaltabel.Add(new VertaalRecord()
            {
                LanlerixId = "1.5",
                KluwerCode = "BwvOpbWrdVasteActivaRegel",
                Omschrijving = "Overige waardeveranderingen van (im)materiele vaste activa 6105007"
            });
            vertaaltabel.Add(new VertaalRecord()
            {
                LanlerixId = "1.6",
                KluwerCode = "BwvOpbWrdVlottendeActivaRegel",
                Omschrijving = "Bijzondere waardeverandering van vlottende activa 6106007"
            });
            vertaaltabel.Add(new VertaalRecord()
            {
                LanlerixId = "1.7.3",
                KluwerCode = "BwvOvrgAndereRegel",
                Omschrijving = "Andere kosten 6107047"
            });
            vertaaltabel.Add(new VertaalRecord()
            {
                LanlerixId = "1.7.0",
                KluwerCode = "BwvOvrgHuisvestingRegel",
                Omschrijving = "Huisvestingskosten 6107017"
            });
            vertaaltabel.Add(new VertaalRecord()
            {
                LanlerixId = "1.7.1",
                KluwerCode = "BwvOvrgOnderhoudRegel",
                Omschrijving = "Onderhoudskosten overige materiele vaste activa 6107027"
            });
            vertaaltabel.Add(new VertaalRecord()
            {
                LanlerixId = "1.7.2",
                KluwerCode = "BwvOvrgTransportRegel",
                Omschrijving = "Autokosten en transportkosten 6107007"
            });
            vertaaltabel.Add(new VertaalRecord()
            {
                LanlerixId = "1.7.4",
                KluwerCode = "BwvOvrgVerkoopRegel",
                Omschrijving = "Verkoopkosten 6107037"
            });
            vertaaltabel.Add(new VertaalRecord()
            {
                LanlerixId = "1.3.0",
                KluwerCode = "BwvPersLonenRegel",
                Omschrijving = "Lonen en salarissen 6103007"
            });
            vertaaltabel.Add(new VertaalRecord()
            {
                LanlerixId = "1.3.0.7",
                KluwerCode = "BwvPersOntvSubsUitkRegel",
                Omschrijving = "Ontvangen uitkeringen en loonsubsidies 6103047"
            });
            vertaaltabel.Add(new VertaalRecord()
            {
                LanlerixId = "1.3.3",
                KluwerCode = "BwvPersOverigRegel",
                Omschrijving = "Overige personeelskosten 6103037"
            });
            vertaaltabel.Add(new VertaalRecord()
            {
                LanlerixId = "1.3.2",
                KluwerCode = "BwvPersPensioenlastenRegel",
                Omschrijving = "Pensioenlasten 6103027"
            });
            vertaaltabel.Add(new VertaalRecord()
            {
                LanlerixId = "1.3.1",
                KluwerCode = "BwvPersSocialeLastenRegel",
                Omschrijving = "Sociale lasten 6103017"
            });
            vertaaltabel.Add(new VertaalRecord()
            {
                LanlerixId = "0.0.3.1",
                KluwerCode = "BwvVoorOnderhandenWerkRegel",
                Omschrijving = "Onderhanden werk 6204017"
            });
            vertaaltabel.Add(new VertaalRecord()
            {
                LanlerixId = "0.0.3.0",
                KluwerCode = "BwvVoorVoorraden",
                Omschrijving = "Voorraden 6204007"
            });
            vertaaltabel.Add(new VertaalRecord()
            {
                LanlerixId = "0.1.5.4",
                KluwerCode = "BwvVoorzGarantie",
                Omschrijving = "Garantievoorziening 6222007"
            });
            vertaaltabel.Add(new VertaalRecord()
            {
                LanlerixId = "0.1.5.4",
                KluwerCode = "BwvVoorzGarantieRegel",
                Omschrijving = "Garantievoorziening 6223007"
            });
            vertaaltabel.Add(new VertaalRecord()
            {
                LanlerixId = "0.1.5.0",
                KluwerCode = "BwvVoorzLijfrente",
                Omschrijving = "Lijfrente en pensioen voorziening 6222017"
            });
            vertaaltabel.Add(new VertaalRecord()
            {
                LanlerixId = "0.1.5.5",
                KluwerCode = "BwvVoorzOverigRegel",
                Omschrijving = "Overige voorzieningen 6222027"
            });
            vertaaltabel.Add(new VertaalRecord()
            {
                LanlerixId = "0.0.4.0",
                KluwerCode = "BwvVordDebiteurenRegel",
                Omschrijving = "Vorderingen op handelsdebiteuren 6205007"
            });
            vertaaltabel.Add(new VertaalRecord()
            {
                LanlerixId = "0.0.4.1",
                KluwerCode = "BwvVordGroepsmijen",
                Omschrijving = "Kortlopende vorderingen op groepsmaatschappijen 6205027"
            });
            vertaaltabel.Add(new VertaalRecord()
            {
                LanlerixId = "0.0.4.3.2",
                KluwerCode = "BwvVordOmzetbelastingRegel",
                Omschrijving = "Vordering omzetbelasting 6205017"
            });
            vertaaltabel.Add(new VertaalRecord()
            {
                LanlerixId = "0.0.4",
                KluwerCode = "BwvVordOverigRegel",
                Omschrijving = "Overige vorderingen 6205047"
            });
            vertaaltabel.Add(new VertaalRecord()
            {
                LanlerixId = "0.0.4.2",
                KluwerCode = "BwvVordParticipanten",
                Omschrijving = "Kortlopende vorderingen op participanten maatschappijen 6205037"
            });
            vertaaltabel.Add(new VertaalRecord()
            {
                LanlerixId = "0.0.0.3",
                KluwerCode = "-BwvImmActOverigeRegel",
                Omschrijving = "Overige immateriele vaste activa 6201017"
            });
            vertaaltabel.Add(new VertaalRecord()
            {
                LanlerixId = "1.4.0.3",
                KluwerCode = "-BwvAfschOverigImmVaRegel",
                Omschrijving = "Afschrijving overige immateriele vaste activa 6104017"
            });
            vertaaltabel.Add(new VertaalRecord()
            {
                LanlerixId = "0.0.1.0",
                KluwerCode = "-BwvMatActOverigRegel",
                Omschrijving = "Andere vaste bedrijfsmiddelen 6202027"
            });
            vertaaltabel.Add(new VertaalRecord()
            {
                LanlerixId = "1.4.1.0",
                KluwerCode = "-BwvAfschOverigRegel",
                Omschrijving = "Afschrijving andere vaste bedrijfsmiddelen 6104047"
            });
            vertaaltabel.Add(new VertaalRecord()
            {
                LanlerixId = "0.0.2.0",
                KluwerCode = "-BwvFinanVasteActivaRegel",
                Omschrijving = "Financiele vaste activa 6203007"
            });
            vertaaltabel.Add(new VertaalRecord()
            {
                LanlerixId = "0.0.2.0",
                KluwerCode = "-BwvFinanVastOverig",
                Omschrijving = "Overige financiele vaste activa 6203037"
            });
            vertaaltabel.Add(new VertaalRecord()
            {
                LanlerixId = "0.0.4.0",
                KluwerCode = "-BwvVordOverigRegel",
                Omschrijving = "Overige vorderingen 6205047"
            });
            vertaaltabel.Add(new VertaalRecord()
            {
                LanlerixId = "0.1.2.3",
                KluwerCode = "BwvOndOverigeReserves",
                Omschrijving = "Overige fiscale reserves 6221069"
            });
            vertaaltabel.Add(new VertaalRecord()
            {
                LanlerixId = "0.1.2.6",
                KluwerCode = "BwvOndWinstreserves",
                Omschrijving = "Winstreserves 6221037"
            });
            vertaaltabel.Add(new VertaalRecord()
            {
                LanlerixId = "0.1.5.2",
                KluwerCode = "BwvVoorzLijfrente",
                Omschrijving = "Lijfrente en pensioen voorziening 6222017"
            });
            vertaaltabel.Add(new VertaalRecord()
            {
                LanlerixId = "0.1.5.6",
                KluwerCode = "BwvVoorzOverigRegel",
                Omschrijving = "Overige voorzieningen 6222027"
            });
            vertaaltabel.Add(new VertaalRecord()
            {
                LanlerixId = "0.1.6.6",
                KluwerCode = "-BwvLangSchuldOverigRegel",
                Omschrijving = "Overige langlopende schulden 6223057"
            });
            vertaaltabel.Add(new VertaalRecord()
            {
                LanlerixId = "0.1.7.7.10",
                KluwerCode = "-BwvKortOverigeRegel",
                Omschrijving = "Overige kortlopende schulden 6225057"
            });
            // 1.0.2 feeds the same code as 1.0.1, so BwvOpbWijzigingenVoorradenRegel is their sum.
            vertaaltabel.Add(new VertaalRecord()
            {
                LanlerixId = "1.0.2",
                KluwerCode = "BwvOpbWijzigingenVoorradenRegel",
                Omschrijving = "Wijziging in voorraden gereed product en onderhanden werk 6101017"
            });
            // 1.1.2 counts in BwvKostUitbesteedWerkRegel and is taken out of
            // BwvKostGrondHulpstoffenRegel, which is fed by 1.1.
            vertaaltabel.Add(new VertaalRecord()
            {
                LanlerixId = "1.1.2",
                KluwerCode = "-BwvKostGrondHulpstoffenRegel",
                Omschrijving = "Kosten van grond- en hulpstoffen inkoopprijs van de verkopen 6102007"
            });
            vertaaltabel.Add(new VertaalRecord()
            {
                LanlerixId = "1.10.1",
                KluwerCode = "BwvBaLaWrdVorderingenRegel",
                Omschrijving = "Waardeverandering van vorderingen 6109067"
            });
            vertaaltabel.Add(new VertaalRecord()
            {
                LanlerixId = "1.10.3",
                KluwerCode = "BwvBaLaWrdEffectenRegel",
                Omschrijving = "Waardeverandering van effecten 6109077"
            });
            vertaaltabel.Add(new VertaalRecord()
            {
                LanlerixId = "1.3.0.7",
                KluwerCode = "-BwvPersLonenRegel",
                Omschrijving = "Lonen en salarissen 6103007"
            });
            // BwvOvrgAndereRegel collects 1.7.3 and 1.7.5 through 1.7.10, one record per Id spread
            // over the rest of the table.
            vertaaltabel.Add(new VertaalRecord()
            {
                LanlerixId = "1.7.5",
                KluwerCode = "BwvOvrgAndereRegel",
                Omschrijving = "Andere kosten 6107047"
            });
            vertaaltabel.Add(new VertaalRecord()
            {
                LanlerixId = "1.9.0.2",
                KluwerCode = "-BwvBaLaVordOverigRegel",
                Omschrijving = "Opbrengsten van overige vorderingen 6109027"
            });
            vertaaltabel.Add(new VertaalRecord()
            {
                LanlerixId = "1.9.1.4",
                KluwerCode = "-BwvBaLaSchuldRentelastenRegel",
                Omschrijving = "Kosten van schulden, andere rentelasten en soortgelijke kosten 6109107"
            });
            vertaaltabel.Add(new VertaalRecord()
            {
                LanlerixId = "0.0.1.1",
                KluwerCode = "-BwvMatActOverigRegel",
                Omschrijving = "Andere vaste bedrijfsmiddelen 6202027"
            });
            vertaaltabel.Add(new VertaalRecord()
            {
                LanlerixId = "1.4.1.1",
                KluwerCode = "-BwvAfschOverigRegel",
                Omschrijving = "Afschrijving andere vaste bedrijfsmiddelen 6104047"
            });
            vertaaltabel.Add(new VertaalRecord()
            {
                LanlerixId = "0.0.2.1",
                KluwerCode = "-BwvFinanVasteActivaRegel",
                Omschrijving = "Financiele vaste activa 6203007"
            });
            vertaaltabel.Add(new VertaalRecord()
            {
                LanlerixId = "0.0.2.1",
                KluwerCode = "-BwvFinanVastOverig",
                Omschrijving = "Overige financiele vaste activa 6203037"
            });
            vertaaltabel.Add(new VertaalRecord()
            {
                LanlerixId = "0.0.4.1",
                KluwerCode = "-BwvVordOverigRegel",
                Omschrijving = "Overige vorderingen 6205047"
            });
            vertaaltabel.Add(new VertaalRecord()
            {
                LanlerixId = "0.1.2.4",
                KluwerCode = "BwvOndOverigeReserves",
                Omschrijving = "Overige fiscale reserves 6221069"
            });
            vertaaltabel.Add(new VertaalRecord()
            {
                LanlerixId = "0.1.2.7",
                KluwerCode = "BwvOndWinstreserves",
                Omschrijving = "Winstreserves 6221037"
            });
            vertaaltabel.Add(new VertaalRecord()
            {
                LanlerixId = "0.1.5.3",
                KluwerCode = "BwvVoorzLijfrente",
                Omschrijving = "Lijfrente en pensioen voorziening 6222017"
            });
            vertaaltabel.Add(new VertaalRecord()
            {
                LanlerixId = "0.1.5.7",
                KluwerCode = "BwvVoorzOverigRegel",
                Omschrijving = "Overige voorzieningen 6222027"
            });
            vertaaltabel.Add(new VertaalRecord()
            {
                LanlerixId = "0.1.6.1",
                KluwerCode = "-BwvLangSchuldOverigRegel",
                Omschrijving = "Overige langlopende schulden 6223057"
            });
            vertaaltabel.Add(new VertaalRecord()
            {
                LanlerixId = "0.1.7.3",
                KluwerCode = "-BwvKortOverigeRegel",
                Omschrijving = "Overige kortlopende schulden 6225057"
            });
            vertaaltabel.Add(new VertaalRecord()
            {
                LanlerixId = "1.7.6",
                KluwerCode = "BwvOvrgAndereRegel",
                Omschrijving = "Andere kosten 6107047"
            });
            vertaaltabel.Add(new VertaalRecord()
            {
                LanlerixId = "1.9.0.1",
                KluwerCode = "-BwvBaLaVordOverigRegel",
                Omschrijving = "Opbrengsten van overige vorderingen 6109027"
            });
            vertaaltabel.Add(new VertaalRecord()
            {
                LanlerixId = "1.9.1.5",
                KluwerCode = "-BwvBaLaSchuldRentelastenRegel",
                Omschrijving = "Kosten van schulden, andere rentelasten en soortgelijke kosten 6109107"
            });
            vertaaltabel.Add(new VertaalRecord()
            {
                LanlerixId = "0.0.2.2",
                KluwerCode = "-BwvFinanVasteActivaRegel",
                Omschrijving = "Financiele vaste activa 6203007"
            });
            vertaaltabel.Add(new VertaalRecord()
            {
                LanlerixId = "0.0.2.2",
                KluwerCode = "-BwvFinanVastOverig",
                Omschrijving = "Overige financiele vaste activa 6203037"
            });
            vertaaltabel.Add(new VertaalRecord()
            {
                LanlerixId = "0.0.4.3.2",
                KluwerCode = "-BwvVordOverigRegel",
                Omschrijving = "Overige vorderingen 6205047"
            });
            vertaaltabel.Add(new VertaalRecord()
            {
                LanlerixId = "0.1.2.8",
                KluwerCode = "BwvOndWinstreserves",
                Omschrijving = "Winstreserves 6221037"
            });
            vertaaltabel.Add(new VertaalRecord()
            {
                LanlerixId = "0.1.5.8",
                KluwerCode = "BwvVoorzOverigRegel",
                Omschrijving = "Overige voorzieningen 6222027"
            });
            vertaaltabel.Add(new VertaalRecord()
            {
                LanlerixId = "0.1.6.7",
                KluwerCode = "-BwvLangSchuldOverigRegel",
                Omschrijving = "Overige langlopende schulden 6223057"
            });
            vertaaltabel.Add(new VertaalRecord()
            {
                LanlerixId = "0.1.7.6",
                KluwerCode = "-BwvKortOverigeRegel",
                Omschrijving = "Overige kortlopende schulden 6225057"
            });
            vertaaltabel.Add(new VertaalRecord()
            {
                LanlerixId = "1.7.7",
                KluwerCode = "BwvOvrgAndereRegel",
                Omschrijving = "Andere kosten 6107047"
            });
            vertaaltabel.Add(new VertaalRecord()
            {
                LanlerixId = "1.9.0.0",
                KluwerCode = "-BwvBaLaVordOverigRegel",
                Omschrijving = "Opbrengsten van overige vorderingen 6109027"
            });
            vertaaltabel.Add(new VertaalRecord()
            {
                LanlerixId = "0.0.4.2",
                KluwerCode = "-BwvVordOverigRegel",
                Omschrijving = "Overige vorderingen 6205047"
            });
            vertaaltabel.Add(new VertaalRecord()
            {
                LanlerixId = "0.1.2.9",
                KluwerCode = "BwvOndWinstreserves",
                Omschrijving = "Winstreserves 6221037"
            });
            vertaaltabel.Add(new VertaalRecord()
            {
                LanlerixId = "0.1.3",
                KluwerCode = "BwvLangSchuldOverigRegel",
                Omschrijving = "Overige langlopende schulden 6223057"
            });
            vertaaltabel.Add(new VertaalRecord()
            {
                LanlerixId = "0.1.5.9",
                KluwerCode = "BwvVoorzOverigRegel",
                Omschrijving = "Overige voorzieningen 6222027"
            });
            vertaaltabel.Add(new VertaalRecord()
            {
                LanlerixId = "0.1.7.7.2",
                KluwerCode = "-BwvKortOverigeRegel",
                Omschrijving = "Overige kortlopende schulden 6225057"
            });
            vertaaltabel.Add(new VertaalRecord()
            {
                LanlerixId = "1.7.8",
                KluwerCode = "BwvOvrgAndereRegel",
                Omschrijving = "Andere kosten 6107047"
            });
            vertaaltabel.Add(new VertaalRecord()
            {
                LanlerixId = "0.1.5.10",
                KluwerCode = "BwvVoorzOverigRegel",
                Omschrijving = "Overige voorzieningen 6222027"
            });
            vertaaltabel.Add(new VertaalRecord()
            {
                LanlerixId = "0.1.7.4",
                KluwerCode = "-BwvKortOverigeRegel",
                Omschrijving = "Overige kortlopende schulden 6225057"
            });
            vertaaltabel.Add(new VertaalRecord()
            {
                LanlerixId = "1.7.9",
                KluwerCode = "BwvOvrgAndereRegel",
                Omschrijving = "Andere kosten 6107047"
            });
            // 1.7.10 is the last Id for BwvOvrgAndereRegel; the record for Id 0 begins on the same
            // line.
            vertaaltabel.Add(new VertaalRecord()
            {
                LanlerixId = "1.7.10",
                KluwerCode = "BwvOvrgAndereRegel",
                Omschrijving = "Andere kosten 6107047"
            }); vertaaltabel.Add(new VertaalRecord()
            {
                LanlerixId = "0",
                KluwerCode = "BwvOndOndernemingsvermogen",
                Omschrijving = "Ondernemingsvermogen excl. fiscale reserves 6221057"
            });
            // Id 0 feeds BwvOndOndernemingsvermogen (previous record) and BwvOndWinstreserves. IB
            // lists only the first and VPB only the second, so the amount lands in one code per
            // return kind. Id 0 does not start with 0.1, so its sign follows only the debit flag.
            vertaaltabel.Add(new VertaalRecord()
            {
                LanlerixId = "0",
                KluwerCode = "BwvOndWinstreserves",
                Omschrijving = "Winstreserves 6221037"
            });

        }
        #endregion

        /// <summary>
        /// Codes accepted when Ondernemingsvorm is one of the two strings checked in Export.
        /// Contains is an exact, case-sensitive string search. A code listed here with no record in
        /// vertaaltabel never gets a value, so it never reaches the file.
        /// </summary>
        private static List<string> IB = new List<string>() { "BwvAfschBedrGebouwBeschikkingRegel",
"BwvAfschBedrijfsgebouwenRegel",
"BwvAfschBedrijfsterreinenRegel",
"BwvAfschGoodwillRegel",
"BwvAfschMachinesRegel",
"BwvAfschOverigImmVaRegel",
"BwvAfschOverigRegel",
"BwvAfschWilAfMilieuRegel",
"BwvBaatBoekwinstActivaRegel",
"BwvBaatOphefPosTerugReserveRegel",
"BwvBaatOverigRegel",
"BwvBaLaBankTegoedenRegel",
"BwvBaLaKwijtscheldingsRegel",
"BwvBaLaOntvDividendRegel",
"BwvBaLaSchuldRentelastenRegel",
"BwvBaLaVordOverigRegel",
"BwvBaLaWrdEffectenRegel",
"BwvBaLaWrdVorderingenRegel",
"BwvEffectenRegel",
"BwvFinanVasteActivaRegel",
"BwvImmActOverigeRegel",
"BwvImmGoodwillRegel",
"BwvKortLoonheffingenRegel",
"BwvKortOverigeRegel",
"BwvKortSchuldLeveranciersRegel",
"BwvKortSchuldOmzetRegel",
"BwvKostGrondHulpstoffenRegel",
"BwvKostUitbesteedWerkRegel",
"BwvLangSchuldKredietInstRegel",
"BwvLangSchuldOverigRegel",
"BwvLastAfbHerinvestReserveRegel",
"BwvLastOphefNegTerugReserveRegel",
"BwvLastOverigRegel",
"BwvLiquideMiddelenRegel",
"BwvMatActOverigRegel",
"BwvMatBedrGebouwBeschikkingRegel",
"BwvMatBedrGebouwNietAfschrRegel",
"BwvMatBedrijfsgebouwenRegel",
"BwvMatBedrijfsterreinenRegel",
"BwvMatMachinesRegel",
"BwvMatWilAfMilieuRegel",
"BwvOndEgalReserveRegel",
"BwvOndHerinvReserveRegel",
"BwvOndOndernemingsvermogen",
"BwvOndOudedagsReserve",
"BwvOpbGeactiveerdRegel",
"BwvOpbNettoOmzetRegel",
"BwvOpbOverigRegel",
"BwvOpbWijzigingenVoorradenRegel",
"BwvOpbWrdVasteActivaRegel",
"BwvOpbWrdVlottendeActivaRegel",
"BwvOvrgAndereRegel",
"BwvOvrgHuisvestingRegel",
"BwvOvrgOnderhoudRegel",
"BwvOvrgTransportRegel",
"BwvOvrgVerkoopRegel",
"BwvPersBeloningFiscPartnerRegel",
"BwvPersLonenRegel",
"BwvPersOntvSubsUitkRegel",
"BwvPersOverigRegel",
"BwvPersPensioenlastenRegel",
"BwvPersSocialeLastenRegel",
"BwvTerugkeerReserve",
"BwvVoorOnderhandenWerkRegel",
"BwvVoorVoorraden",
"BwvVoorzGarantieRegel",
"BwvVoorzOverigRegel",
"BwvVordDebiteurenRegel",
"BwvVordOmzetbelastingRegel",
"BwvVordOverigRegel" };

        /// <summary>
        /// Codes accepted for any other Ondernemingsvorm while formulier.Ontbonden is false.
        /// </summary>
        private static List<string> VPB = new List<string>() { "BwvAfschBedrGebouwBeschikkingRegel",
"BwvAfschBedrijfsgebouwenRegel",
"BwvAfschBedrijfsterreinenRegel",
"BwvAfschGoodwillRegel",
"BwvAfschMachinesRegel",
"BwvAfschOverigImmVaRegel",
"BwvAfschOverigRegel",
"BwvAfschWilAfMilieuRegel",
"BwvBaLaVordGroepsmijen",
"BwvEffectenRegel",
"BwvFinanVastDeelnemingen",
"BwvFinanVastOverig",
"BwvFinanVastVordGroepmijen",
"BwvFinanVastVordParticipanten",
"BwvImmActOverigeRegel",
"BwvImmGoodwillRegel",
"BwvKortLoonheffingenRegel",
"BwvKortOverigeRegel",
"BwvKortSchuldGroepsmijen",
"BwvKortSchuldLeveranciersRegel",
"BwvKortSchuldOmzetRegel",
"BwvKortSchuldParticipanten",
"BwvKostGrondHulpstoffenRegel",
"BwvKostUitbesteedWerkRegel",
"BwvLangConvSchuld",
"BwvLangObligaties",
"BwvLangSchuldGroepsmijen",
"BwvLangSchuldKredietInstRegel",
"BwvLangSchuldOverigRegel",
"BwvLangSchuldParticipanten",
"BwvLiquideMiddelenRegel",
"BwvMatActOverigRegel",
"BwvMatBedrGebouwBeschikkingRegel",
"BwvMatBedrGebouwNietAfschrRegel",
"BwvMatBedrijfsgebouwenRegel",
"BwvMatBedrijfsterreinenRegel",
"BwvMatMachinesRegel",
"BwvMatWilAfMilieuRegel",
"BwvOndAgio",
"BwvOndCompartimenteringsreserve",
"BwvOndEgalisatiereserve",
"BwvOndGestortKapitaal",
"BwvOndHerinvesteringsreserve",
"BwvOndInformeelKaptiaal",
"BwvOndOverigeReserves",
"BwvOndWinstreserves",
"BwvOpbGeactiveerdRegel",
"BwvOpbNettoOmzetRegel",
"BwvOpbOverigRegel",
"BwvOpbWijzigingenVoorradenRegel",
"BwvOpbWrdVasteActivaRegel",
"BwvOpbWrdVlottendeActivaRegel",
"BwvOvrgAndereRegel",
"BwvOvrgHuisvestingRegel",
"BwvOvrgOnderhoudRegel",
"BwvOvrgTransportRegel",
"BwvOvrgVerkoopRegel",
"BwvPersLonenRegel",
"BwvPersOntvSubsUitkRegel",
"BwvPersOverigRegel",
"BwvPersPensioenlastenRegel",
"BwvPersSocialeLastenRegel",
"BwvVoorOnderhandenWerkRegel",
"BwvVoorVoorraden",
"BwvVoorzGarantie",
"BwvVoorzLijfrente",
"BwvVoorzOverigRegel",
"BwvVordDebiteurenRegel",
"BwvVordGroepsmijen",
"BwvVordOmzetbelastingRegel",
"BwvVordOverigRegel",
"BwvVordParticipanten" };
        /// <summary>
        /// Codes accepted for any other Ondernemingsvorm when formulier.Ontbonden is true. It holds
        /// none of the codes that the table maps from Ids beginning with 0, so in that case only
        /// Ids beginning with 1 reach the file.
        /// </summary>
        private static List<string> VPBONT = new List<string>() { "BwvAfschBedrGebouwBeschikkingRegel",
"BwvAfschBedrijfsgebouwenRegel",
"BwvAfschBedrijfsterreinenRegel",
"BwvAfschGoodwillRegel",
"BwvAfschMachinesRegel",
"BwvAfschOverigImmVaRegel",
"BwvAfschOverigRegel",
"BwvAfschWilAfMilieuRegel",
"BwvBaatBoekwinstActivaRegel",
"BwvBaatOverigRegel",
"BwvBaatVoordeelOntvoeging",
"BwvBaLaBankTegoedenRegel",
"BwvBaLaKwijtscheldingsRegel",
"BwvBaLaOntvDividendRegel",
"BwvBaLaResultaatDeelnemingen",
"BwvBaLaSchuldGroepsmijen",
"BwvBaLaSchuldParticipanten",
"BwvBaLaSchuldRentelastenRegel",
"BwvBaLaVordGroepsmijen",
"BwvBaLaVordOverigRegel",
"BwvBaLaVordParticipanten",
"BwvBaLaWrdEffectenRegel",
"BwvBaLaWrdVorderingenRegel",
"BwvKostGrondHulpstoffenRegel",
"BwvKostUitbesteedWerkRegel",
"BwvLastAfbHerinvestReserveRegel",
"BwvLastOverigRegel",
"BwvLastUitkeringFondswerving",
"BwvOpbGeactiveerdRegel",
"BwvOpbNettoOmzetRegel",
"BwvOpbOverigRegel",
"BwvOpbWijzigingenVoorradenRegel",
"BwvOpbWrdVasteActivaRegel",
"BwvOpbWrdVlottendeActivaRegel",
"BwvOvrgAndereRegel",
"BwvOvrgHuisvestingRegel",
"BwvOvrgOnderhoudRegel",
"BwvOvrgTransportRegel",
"BwvOvrgVerkoopRegel",
"BwvPersLonenRegel",
"BwvPersOntvSubsUitkRegel",
"BwvPersOverigRegel",
"BwvPersPensioenlastenRegel",
"BwvPersSocialeLastenRegel" };
        /// <summary>
        /// One row of the translation table. It is plain data with no checks, and Export reads the
        /// first character of KluwerCode, so that code must not be empty.
        /// </summary>
        public class VertaalRecord
        {
            /// <summary>
            /// Dotted Id compared case-insensitively and as a whole string with DataContainer.Id.
            /// </summary>
            public string LanlerixId { get; set; }
            /// <summary>
            /// Target code, optionally prefixed with '-'. The prefix is stripped before the list
            /// check and before the code becomes a dictionary key.
            /// </summary>
            public string KluwerCode { get; set; }
            /// <summary>
            /// Written as the Omschrijving element for the first record whose KluwerCode equals the
            /// unprefixed output code.
            /// </summary>
            public string Omschrijving { get; set; }
        }
        /// <summary>
        /// Lazily created, cached form that carries the user's choices for Export.
        /// </summary>
        public override Form Formulier
        {
            get
            {
                // formulier instantie aanmaken
                if ((formulier == null))
                {
                    formulier = new FrmKluwerFiscaalExport();
                    // The handler clears the cache; without it a disposed form would be handed out
                    // again.
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                }
                // Copied on every access, so a reused form still shows the export's current
                // client.
                formulier.Klantrelatie = this.Klantrelatie;
                return formulier;
            }
        }

        /// <summary>
        /// Resets the cache so that Formulier's null check creates a fresh form next time.
        /// </summary>
        private void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;
        }

        /// <summary>
        /// Builds per-code totals from the chosen period's source file, writes them as XML to
        /// formulier.FileToSave, and reports progress through the optional callbacks. It
        /// dereferences formulier directly, so Formulier must have been read first.
        /// </summary>
        public override void Export(UpdateStatus updateProgressStatus, UpdateStatus updateItemProgressStatus)
        {
            // Without a client there is nothing to export: no file is written and no progress is
            // reported.
            if (formulier.Klantrelatie == null)
            {
                return;
            }
            // Selects the IB list when true; otherwise VPB or VPBONT is used, depending on
            // formulier.Ontbonden.
            bool aangiftePersonenvennootschap = false;
            // Only these two exact strings match; any other value, including null, leaves the flag
            // false.
            switch (formulier.Klantrelatie.Ondernemingsvorm)
            {
                case "Eenmanszaak":
                case "VOF (Vennootschap onder Firma)":
                    aangiftePersonenvennootschap = true;
                    break;
            }

            // Loads the client's source-file paths. GekozenPeriode indexes both this list and
            // LijstMetBeschikbarePeriodes for the header below.
            BronbestandPadLijst paden = new BronbestandPadLijst(formulier.Klantrelatie);
            paden.Inlezen();

            // Reads the one source file for the chosen period.
            var bronbestand = new Bronbestand(paden[formulier.GekozenPeriode]);
            bronbestand.Inlezen();


            // Running total per unprefixed code, filled only by records that pass the list check.
            Dictionary<string, decimal> KluwerBijLanlerix = new Dictionary<string, decimal>();
            // Flattened view of all containers; each record below scans it linearly.
            IEnumerable<DataContainer> alleDatacontainers = bronbestand.DataContainersAlsPlatteLijst.Values;

            // Records are applied independently and in table order.
            foreach (var vertaalrecord in vertaaltabel)
            {
                // Only the first container with a matching Id is used. Records whose Id is absent
                // from the file are skipped without error.
                var dc = alleDatacontainers.FirstOrDefault(c => c.Id.Equals(vertaalrecord.LanlerixId, StringComparison.InvariantCultureIgnoreCase));
                if (dc != null)
                {
                    string kluwerCode = vertaalrecord.KluwerCode;
                    // Multiplier for the container amount; it always ends as +1 or -1.
                    decimal aantalkeer1 = 1m;
                    // A '-' prefix starts the factor at -1 and is stripped, so the list checks and
                    // the dictionary key use the plain code.
                    if (kluwerCode.Substring(0, 1) == "-")
                    {
                        aantalkeer1 = -1m;
                        kluwerCode = kluwerCode.Substring(1);
                    }
                    // Exactly one of the three terms can hold: IB for the two named legal forms,
                    // otherwise VPB or VPBONT by the Ontbonden flag. A record whose code is not in
                    // the selected list contributes nothing.
                    if ((aangiftePersonenvennootschap && IB.Contains(kluwerCode)) || (!aangiftePersonenvennootschap && !formulier.Ontbonden && VPB.Contains(kluwerCode)) || (!aangiftePersonenvennootschap && formulier.Ontbonden && VPBONT.Contains(kluwerCode)))
                    {
                        if (!dc.IsDebet || dc.Id.StartsWith("0.1"))
                        {
                            // Multiplying keeps the effect of the prefix, so -1 becomes +1 and +1
                            // becomes -1.
                            aantalkeer1 = aantalkeer1 * -1;
                        }
                        // nu telefoonboekje van kluwercode opvullen
                        if (KluwerBijLanlerix.ContainsKey(kluwerCode))
                        {
                            // Several Ids for the same code accumulate here, each with its own
                            // sign.
                            KluwerBijLanlerix[kluwerCode] = KluwerBijLanlerix[kluwerCode] + (dc.BedragNaJournalisering * aantalkeer1);
                        }
                        else
                        {
                            // The first contribution creates the key. A code that sums to zero is
                            // still stored and is filtered out when writing.
                            KluwerBijLanlerix.Add(kluwerCode, dc.BedragNaJournalisering * aantalkeer1);
                        }
                    }
                }
            }
            // Marks the aggregation stage on the overall callback and half of the item callback;
            // both delegates are optional.
            if (updateProgressStatus != null)
            {
                updateProgressStatus(this, new ProgressArgs(1, ""));
            }
            if (updateItemProgressStatus != null)
            {
                updateItemProgressStatus(this, new ProgressArgs(0.5, ""));
            }
            // Indented output with each attribute on its own line.
            XmlWriterSettings xmlWriterSettings = new XmlWriterSettings { Indent = true, NewLineOnAttributes = true };
            // Creates or overwrites the file at FileToSave. The using block closes it before the
            // completion message appears.
            using (var writer = XmlWriter.Create(formulier.FileToSave, xmlWriterSettings))
            {
                // The product version of the running assembly's file goes into the Softwarenaam
                // element.
                Assembly assemblyVersion = Assembly.GetExecutingAssembly();
                FileVersionInfo fileVersionInfo = FileVersionInfo.GetVersionInfo(assemblyVersion.Location);

                writer.WriteStartDocument();
                // A single Root element wraps the Header and all Record elements.
                writer.WriteStartElement("Root");
                writer.WriteStartElement("Header");
                writer.WriteElementString("Software", "Lanlerix Software B.V.");
                writer.WriteElementString("Softwarenaam", "Lanlerix " + fileVersionInfo.ProductVersion.ToString());
                // Jaar takes the first four characters of the chosen period's label, so the label
                // must be at least four characters long.
                writer.WriteElementString("Jaar", paden.LijstMetBeschikbarePeriodes[formulier.GekozenPeriode].Substring(0, 4));
                writer.WriteElementString("Bedrijf", formulier.Klantrelatie.Handelsnaam_Rapportage);
                // FiscaalNummer is filled from the client's Btwnummer.
                writer.WriteElementString("FiscaalNummer", formulier.Klantrelatie.Btwnummer);
                writer.WriteEndElement();
                // One Record per accumulated code, in the dictionary's enumeration order.
                foreach (var kluweritem in KluwerBijLanlerix)
                {
                    // Totals that cancel to exactly zero are left out. A total of 0.4 is kept and
                    // written as 0 after rounding.
                    if (kluweritem.Value != 0)
                    {
                        // Each Record holds Code, Omschrijving and Bedrag, in that order.
                        writer.WriteStartElement("Record");
                        writer.WriteElementString("Code", kluweritem.Key);
                        // Looks up the description by the unprefixed code. Every '-' code in the
                        // table also has an unprefixed record, so First finds a match.
                        writer.WriteElementString("Omschrijving", vertaaltabel.First(k => k.KluwerCode.Equals(kluweritem.Key)).Omschrijving);
                        // decimal.Round defaults to round-half-to-even, so 12.5 becomes 12 and
                        // 13.5 becomes 14. ToString then formats the result with the current
                        // culture.
                        writer.WriteElementString("Bedrag", decimal.Round(kluweritem.Value, 0).ToString());
                        writer.WriteEndElement();
                    }
                }
                // Closes Root; WriteEndDocument then closes any elements still open.
                writer.WriteEndElement();
                writer.WriteEndDocument();
            }
            // Marks the item progress complete once the file has been written and closed.
            if (updateItemProgressStatus != null)
            {
                updateItemProgressStatus(this, new ProgressArgs(1, ""));
            }
            // The message text comes from Taalmodule, keyed by the form's name and
            // Genereren_ExportVoltooid. It is shown only after a successful write.
            MessageBox.Show(Taalmodule.GetInstance().Melding(formulier.Name, "Genereren_ExportVoltooid"), "", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
