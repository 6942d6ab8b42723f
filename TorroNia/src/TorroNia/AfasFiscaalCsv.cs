/*
 * Adds up the amounts of a client's or consolidation's data containers per tax-return code and
 * writes the totals as lines of code, description, chosen-year amount and prior-year amount.
 * Export picks the IB or VPB tables by comparing the legal form with three fixed strings. It
 * copies the matching static mapping and may extend the copy from a text file. It then reads the
 * last source file of the chosen year and, when one exists, of the year before, adding each
 * nonzero container amount times the map factor to the item for that map's code. Each code's own
 * factor turns signs only when the lines are written. The export form, created on demand through
 * Formulier, holds the selection, the year and the target path, so Formulier has to be read before
 * Export or ValidationProvider.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Noogen.Validation;
using ValbeVel;
using MelveVik;
using BelvaRix;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using System.IO;

namespace TorroNia
{
    /// <summary>
    /// Exports a client's or consolidation's year figures as semicolon-separated lines of code,
    /// description, current-year amount and prior-year amount. The income tax or corporate tax
    /// tables are chosen from the legal form. Extra mappings can be read from AfasFiscaal.txt in
    /// the Lanlerix data folder.
    /// </summary>
    public class AfasFiscaalCsv : ExportBase
    {
        #region "Mapping E-file lijsten"

        /// <summary>
        /// Code list for the VPB case. Export looks up each output item here by exact Code to get
        /// its description and the sign factor that multiplies both amounts when the line is
        /// written. A Factor -1 row turns the summed sign around, so a summed -2500 under 14a is
        /// written as 2500. Codes are lowercase, which matters because codes read from the mapping
        /// text file are lowercased before they are checked against this list.
        /// </summary>
        public static List<Rubriek> RubriekenVPB = new List<Rubriek>()
        {
            new Rubriek() { Code = "1a", Omschrijving = "Goodwill", Factor = 1 },
            new Rubriek() { Code = "1b", Omschrijving = "Productierechten", Factor = 1 },
            new Rubriek() { Code = "1c", Omschrijving = "Overige immateriële vaste activa", Factor = 1 },
            new Rubriek() { Code = "2a", Omschrijving = "Gebouwen en terreinen", Factor = 1 },
            new Rubriek() { Code = "2b", Omschrijving = "Machines en installaties", Factor = 1 },
            new Rubriek() { Code = "2c", Omschrijving = "Dieren", Factor = 1 },
            new Rubriek() { Code = "2d", Omschrijving = "Plant en pootgoed en boomopstanden", Factor = 1 },
            new Rubriek() { Code = "2e", Omschrijving = "Overige activa landbouw", Factor = 1 },
            new Rubriek() { Code = "2f", Omschrijving = "Andere materiële vaste activa", Factor = 1 },
            new Rubriek() { Code = "3a", Omschrijving = "Deelnemingen", Factor = 1 },
            new Rubriek() { Code = "3b", Omschrijving = "Langlopende vorderingen op groepsmaatschappijen", Factor = 1 },
            new Rubriek() { Code = "3c", Omschrijving = "Langlopende vord. op participanten/mij.'en waarin wordt deelgenomen", Factor = 1 },
            new Rubriek() { Code = "3d", Omschrijving = "Overige financiële vaste activa", Factor = 1 },
            new Rubriek() { Code = "4a", Omschrijving = "Voorraden", Factor = 1 },
            new Rubriek() { Code = "4b", Omschrijving = "Onderhanden werk", Factor = 1 },
            new Rubriek() { Code = "4c", Omschrijving = "Voorraad dieren", Factor = 1 },
            new Rubriek() { Code = "4d", Omschrijving = "Bloembollenkraam", Factor = 1 },
            new Rubriek() { Code = "4e", Omschrijving = "Champignons", Factor = 1 },
            new Rubriek() { Code = "4f", Omschrijving = "Veldinventaris", Factor = 1 },
            new Rubriek() { Code = "4g", Omschrijving = "Overige voorraad landbouw", Factor = 1 },
            new Rubriek() { Code = "5a", Omschrijving = "Vorderingen op handelsdebiteuren", Factor = 1 },
            new Rubriek() { Code = "5b", Omschrijving = "Vordering omzetbelasting", Factor = 1 },
            new Rubriek() { Code = "5c", Omschrijving = "Vorderingen op groepsmaatschappijen", Factor = 1 },
            new Rubriek() { Code = "5d", Omschrijving = "Vorderingen op participanten/mij.'en waarin wordt deelgenomen", Factor = 1 },
            new Rubriek() { Code = "5e", Omschrijving = "Overige vorderingen", Factor = 1 },
            new Rubriek() { Code = "6a", Omschrijving = "Effecten", Factor = 1 },
            new Rubriek() { Code = "7a", Omschrijving = "Liquide middelen", Factor = 1 },
            new Rubriek() { Code = "9a", Omschrijving = "Gestort en opgvraagd kapitaal", Factor = -1 },
            new Rubriek() { Code = "9c", Omschrijving = "Agio", Factor = -1 },
            new Rubriek() { Code = "9d", Omschrijving = "Winstreserves", Factor = -1 },
            new Rubriek() { Code = "10a", Omschrijving = "Garantievoorziening", Factor = -1 },
            new Rubriek() { Code = "10b", Omschrijving = "Voorzieningen voor lijfrente en pensioen", Factor = -1 },
            new Rubriek() { Code = "10c", Omschrijving = "Overige voorzieningen", Factor = -1 },
            new Rubriek() { Code = "11a", Omschrijving = "Converteerbare leningen", Factor = -1 },
            new Rubriek() { Code = "11b", Omschrijving = "Obligaties", Factor = -1 },
            new Rubriek() { Code = "11c", Omschrijving = "Langlopende schulden groepsmaatschappijen", Factor = -1 },
            new Rubriek() { Code = "11d", Omschrijving = "Langlopende schulden participanten/mij.'en waarin wordt deelgenomen", Factor = -1 },
            new Rubriek() { Code = "11e", Omschrijving = "Schulden aan kredietinstellingen", Factor = -1 },
            new Rubriek() { Code = "11f", Omschrijving = "Overige langlopende schulden", Factor = -1 },
            new Rubriek() { Code = "12a", Omschrijving = "Schulden aan leveranciers en handelskredieten", Factor = -1 },
            new Rubriek() { Code = "12b", Omschrijving = "Omzetbelasting", Factor = -1 },
            new Rubriek() { Code = "12c", Omschrijving = "Loonheffingen", Factor = -1 },
            new Rubriek() { Code = "12d", Omschrijving = "Kortlopende schulden groepsmaatschappijen", Factor = -1 },
            new Rubriek() { Code = "12e", Omschrijving = "Kortlopende schulden participanten/mij.'en waarin wordt deelgenomen", Factor = -1 },
            new Rubriek() { Code = "12f", Omschrijving = "Overige kortlopende schulden", Factor = -1 },
            new Rubriek() { Code = "14a", Omschrijving = "Netto-omzet", Factor = -1 },
            new Rubriek() { Code = "14b", Omschrijving = "Wijziging in voorraden gereed product en onderhanden werk", Factor = -1 },
            new Rubriek() { Code = "14c", Omschrijving = "Geactiveerde productie voor het eigen bedrijf", Factor = -1 },
            new Rubriek() { Code = "14d", Omschrijving = "Subsidie agrarisch natuurbeheer", Factor = -1 },
            new Rubriek() { Code = "14e", Omschrijving = "Werk voor derden", Factor = -1 },
            new Rubriek() { Code = "14f", Omschrijving = "Voergeld", Factor = -1 },
            new Rubriek() { Code = "14g", Omschrijving = "Overige opbrengsten", Factor = -1 },
            new Rubriek() { Code = "15a", Omschrijving = "Kosten van grond- en hulpstoffen, inkoopprijs van de verkopen", Factor = 1 },
            new Rubriek() { Code = "15b", Omschrijving = "Kosten uitbesteed werk en andere externe kosten", Factor = 1 },
            new Rubriek() { Code = "16a", Omschrijving = "Lonen en salarissen", Factor = 1 },
            new Rubriek() { Code = "16b", Omschrijving = "Sociale lasten", Factor = 1 },
            new Rubriek() { Code = "16c", Omschrijving = "Pensioenslasten", Factor = 1 },
            new Rubriek() { Code = "16d", Omschrijving = "Overige personeelskosten", Factor = 1 },
            new Rubriek() { Code = "16e", Omschrijving = "Af: ontvangen loonsubsidies", Factor = 1 },
            new Rubriek() { Code = "17a", Omschrijving = "Goodwill", Factor = 1 },
            new Rubriek() { Code = "17b", Omschrijving = "Overige immateriële vaste activa", Factor = 1 },
            new Rubriek() { Code = "17c", Omschrijving = "Gebouwen en terreinen", Factor = 1 },
            new Rubriek() { Code = "17d", Omschrijving = "Machines en installaties", Factor = 1 },
            new Rubriek() { Code = "17e", Omschrijving = "Productierechten", Factor = 1 },
            new Rubriek() { Code = "17f", Omschrijving = "Andere vaste bedrijfsmiddelen", Factor = 1 },
            new Rubriek() { Code = "18a", Omschrijving = "Overige waardeveranderingen imm. en mat. vaste activa", Factor = 1 },
            new Rubriek() { Code = "19a", Omschrijving = "Bijzondere waardevermindering vlottende activa", Factor = 1 },
            new Rubriek() { Code = "20a", Omschrijving = "Autokosten en transportkosten", Factor = 1 },
            new Rubriek() { Code = "20b", Omschrijving = "Huisvestingskosten", Factor = 1 },
            new Rubriek() { Code = "20c", Omschrijving = "Onderhoudskosten overige materiële activa", Factor = 1 },
            new Rubriek() { Code = "20d", Omschrijving = "Verkoopkosten", Factor = 1 },
            new Rubriek() { Code = "20e", Omschrijving = "Andere kosten", Factor = 1 },
            new Rubriek() { Code = "22a", Omschrijving = "Opbrengsten vorderingen groepsmaatschappijen", Factor = -1 },
            new Rubriek() { Code = "22b", Omschrijving = "Opbrengsten vord. participanten/mij.'en waarin wordt deelgenomen", Factor = -1 },
            new Rubriek() { Code = "22c", Omschrijving = "Opbrengsten van overige vorderingen", Factor = -1 },
            new Rubriek() { Code = "22d", Omschrijving = "Opbrengsten van rente op banktegoeden", Factor = -1 },
            new Rubriek() { Code = "22e", Omschrijving = "Ontvangen dividend (niet van deelnemingen)", Factor = -1 },
            new Rubriek() { Code = "22f", Omschrijving = "Kwijtscheldingswinst", Factor = 1 },
            new Rubriek() { Code = "22g", Omschrijving = "Waardeverandering van vorderingen", Factor = 1 },
            new Rubriek() { Code = "22h", Omschrijving = "Waardeverandering van effecten", Factor = -1 },
            new Rubriek() { Code = "22i", Omschrijving = "Af: Kosten van schulden aan groepsmaatschappijen", Factor = 1 },
            new Rubriek() { Code = "22j", Omschrijving = "Af: Kosten van schulden aan participanten/mij.'en waarin wordt deelgenomen", Factor = 1 },
            new Rubriek() { Code = "22k", Omschrijving = "Af: Kosten van schulden, andere rentelasten en soortgelijke kosten", Factor = 1 },
            new Rubriek() { Code = "24a", Omschrijving = "Resultaat uit deelnemingen", Factor = -1 },
            new Rubriek() { Code = "25b", Omschrijving = "Boekwinst op activa", Factor = -1 },
            new Rubriek() { Code = "25c", Omschrijving = "Overige buitengewone baten", Factor = -1 },
            new Rubriek() { Code = "26c", Omschrijving = "Uitkeringen van fondswervende instellingen", Factor = -1 },
            new Rubriek() { Code = "99a", Omschrijving = "Vennootschapsbelasting", Factor = 1 }
        };

        public static List<Map> MappingVPB = new List<Map>()
        {
            new Map() { Code = "1a", Id = "0.0.0.3", Factor = 1 },
            new Map() { Code = "1c", Id = "0.0.0", Factor = 1 },
            new Map() { Code = "2a", Id = "0.0.1.0", Factor = 1 },
            new Map() { Code = "2b", Id = "0.0.1.1", Factor = 1 },
            new Map() { Code = "2f", Id = "0.0.1", Factor = 1 },
            new Map() { Code = "3a", Id = "0.0.2.0", Factor = 1 },
            new Map() { Code = "3b", Id = "0.0.2.1", Factor = 1 },
            new Map() { Code = "3c", Id = "0.0.2.2", Factor = 1 },
            new Map() { Code = "3d", Id = "0.0.2", Factor = 1 },
            new Map() { Code = "4a", Id = "0.0.3.0", Factor = 1 },
            new Map() { Code = "4b", Id = "0.0.3.1", Factor = 1 },
            new Map() { Code = "5a", Id = "0.0.4.0", Factor = 1 },
            new Map() { Code = "5b", Id = "0.0.4.3.2", Factor = 1 },
            new Map() { Code = "5c", Id = "0.0.4.1", Factor = 1 },
            new Map() { Code = "5d", Id = "0.0.4.2", Factor = 1 },
            new Map() { Code = "5e", Id = "0.0.4", Factor = 1 },
            new Map() { Code = "6a", Id = "0.0.5", Factor = 1 },
            new Map() { Code = "7a", Id = "0.0.6", Factor = 1 },
            new Map() { Code = "9a", Id = "0.1.2.0", Factor = 1 },
            new Map() { Code = "9c", Id = "0.1.2.1", Factor = 1 },
            new Map() { Code = "9d", Id = "0.1.2", Factor = 1 },
            new Map() { Code = "10a", Id = "0.1.5.4", Factor = 1 },
            new Map() { Code = "10b", Id = "0.1.5.2", Factor = 1 },
            new Map() { Code = "10c", Id = "0.1.5", Factor = 1 },
            new Map() { Code = "11a", Id = "0.1.6.2", Factor = 1 },
            new Map() { Code = "11b", Id = "0.1.6.3", Factor = 1 },
            new Map() { Code = "11c", Id = "0.1.6.6", Factor = 1 },
            new Map() { Code = "11d", Id = "0.1.6.7", Factor = 1 },
            new Map() { Code = "11e", Id = "0.1.6.1", Factor = 1 },
            new Map() { Code = "11f", Id = "0.1.6", Factor = 1 },
            new Map() { Code = "12a", Id = "0.1.7.6", Factor = 1 },
            new Map() { Code = "12b", Id = "0.1.7.7.2", Factor = 1 },
            new Map() { Code = "12c", Id = "0.1.7.7.10", Factor = 1 },
            new Map() { Code = "12d", Id = "0.1.7.3", Factor = 1 },
            new Map() { Code = "12e", Id = "0.1.7.4", Factor = 1 },
            new Map() { Code = "12f", Id = "0.1.7", Factor = 1 },
            new Map() { Code = "14a", Id = "1.0.0", Factor = 1 },
            new Map() { Code = "14b", Id = "1.0.1", Factor = 1 },
            new Map() { Code = "14c", Id = "1.0.3", Factor = 1 },
            new Map() { Code = "14g", Id = "1.2", Factor = 1 },
            new Map() { Code = "15a", Id = "1.1.0", Factor = 1 },
            new Map() { Code = "15b", Id = "1.1.2", Factor = 1 },
            new Map() { Code = "16a", Id = "1.3.0", Factor = 1 },
            new Map() { Code = "16b", Id = "1.3.1", Factor = 1 },
            new Map() { Code = "16c", Id = "1.3.2", Factor = 1 },
            new Map() { Code = "16d", Id = "1.3.3", Factor = 1 },
            new Map() { Code = "17a", Id = "1.4.0.3", Factor = 1 },
            new Map() { Code = "17b", Id = "1.4.0", Factor = 1 },
            new Map() { Code = "17c", Id = "1.4.1.0", Factor = 1 },
            new Map() { Code = "17d", Id = "1.4.1.1", Factor = 1 },
            new Map() { Code = "17f", Id = "1.4.1", Factor = 1 },
            new Map() { Code = "18a", Id = "1.5", Factor = 1 },
            new Map() { Code = "19a", Id = "1.6", Factor = 1 },
            new Map() { Code = "20a", Id = "1.7.2", Factor = 1 },
            new Map() { Code = "20b", Id = "1.7.0", Factor = 1 },
            new Map() { Code = "20c", Id = "1.7.1", Factor = 1 },
            new Map() { Code = "20d", Id = "1.7.4", Factor = 1 },
            new Map() { Code = "20e", Id = "1.7", Factor = 1 },
            new Map() { Code = "22a", Id = "1.9.0.0", Factor = 1 },
            new Map() { Code = "22b", Id = "1.9.0.1", Factor = 1 },
            new Map() { Code = "22c", Id = "1.9.0", Factor = 1 },
            new Map() { Code = "22d", Id = "1.9.0.3", Factor = 1 },
            new Map() { Code = "22g", Id = "1.10.0", Factor = 1 },
            new Map() { Code = "22h", Id = "1.10.2", Factor = 1 },
            new Map() { Code = "22i", Id = "1.9.1.4", Factor = 1 },
            new Map() { Code = "22j", Id = "1.9.1.5", Factor = 1 },
            new Map() { Code = "22k", Id = "1.9", Factor = 1 },
            new Map() { Code = "24a", Id = "1.13", Factor = 1 },
            new Map() { Code = "25c", Id = "1.14.0", Factor = 1 },
            new Map() { Code = "99a", Id = "1.12", Factor = 1 },
            new Map() { Code = "1c", Id = "0.0.0.3", Factor = -1 },
            new Map() { Code = "2f", Id = "0.0.1.0", Factor = -1 },
            new Map() { Code = "3d", Id = "0.0.2.0", Factor = -1 },
            new Map() { Code = "5e", Id = "0.0.4.0", Factor = -1 },
            new Map() { Code = "9d", Id = "0.1.2.0", Factor = -1 },
            new Map() { Code = "10c", Id = "0.1.5.4", Factor = -1 },
            new Map() { Code = "11f", Id = "0.1.6.2", Factor = -1 },
            new Map() { Code = "12f", Id = "0.1.7.6", Factor = -1 },
            new Map() { Code = "15a", Id = "1.1.1", Factor = 1 },
            new Map() { Code = "17b", Id = "1.4.0.3", Factor = -1 },
            new Map() { Code = "17f", Id = "1.4.1.0", Factor = -1 },
            new Map() { Code = "20e", Id = "1.7.2", Factor = -1 },
            new Map() { Code = "22c", Id = "1.9.0.0", Factor = -1 },
            new Map() { Code = "22g", Id = "1.10.1", Factor = 1 },
            new Map() { Code = "22h", Id = "1.10.3", Factor = 1 },
            new Map() { Code = "22k", Id = "1.9.1.4", Factor = -1 },
            new Map() { Code = "24a", Id = "1.8", Factor = 1 },
            new Map() { Code = "25c", Id = "1.14.1", Factor = 1 },
            new Map() { Code = "2f", Id = "0.0.1.1", Factor = -1 },
            new Map() { Code = "3d", Id = "0.0.2.1", Factor = -1 },
            new Map() { Code = "5e", Id = "0.0.4.3.2", Factor = -1 },
            new Map() { Code = "9d", Id = "0.1.2.1", Factor = -1 },
            new Map() { Code = "10c", Id = "0.1.5.2", Factor = -1 },
            new Map() { Code = "11f", Id = "0.1.6.3", Factor = -1 },
            new Map() { Code = "12f", Id = "0.1.7.7.2", Factor = -1 },
            new Map() { Code = "17f", Id = "1.4.1.1", Factor = -1 },
            new Map() { Code = "20e", Id = "1.7.0", Factor = -1 },
            new Map() { Code = "22c", Id = "1.9.0.1", Factor = -1 },
            new Map() { Code = "22k", Id = "1.9.1.5", Factor = -1 },
            new Map() { Code = "3d", Id = "0.0.2.2", Factor = -1 },
            new Map() { Code = "5e", Id = "0.0.4.1", Factor = -1 },
            new Map() { Code = "11f", Id = "0.1.6.6", Factor = -1 },
            new Map() { Code = "12f", Id = "0.1.7.7.10", Factor = -1 },
            new Map() { Code = "20e", Id = "1.7.1", Factor = -1 },
            new Map() { Code = "22c", Id = "1.9.0.3", Factor = -1 },
            new Map() { Code = "5e", Id = "0.0.4.2", Factor = -1 },
            new Map() { Code = "11f", Id = "0.1.6.7", Factor = -1 },
            new Map() { Code = "12f", Id = "0.1.7.3", Factor = -1 },
            new Map() { Code = "20e", Id = "1.7.4", Factor = -1 },
            new Map() { Code = "11f", Id = "0.1.6.1", Factor = -1 },
            new Map() { Code = "12f", Id = "0.1.7.4", Factor = -1 },
            new Map() { Code = "9d", Id = "1", Factor = 1 },
            new Map() { Code = "22k", Id = "1.9.0", Factor = -1 },
            new Map() { Code = "10b", Id = "0.1.5.0", Factor = 1 },
            new Map() { Code = "10b", Id = "0.1.5.3", Factor = 1 },
            new Map() { Code = "10c", Id = "0.1.5.0", Factor = -1 },
            new Map() { Code = "10c", Id = "0.1.5.3", Factor = -1 },
            new Map() { Code = "15a", Id = "1.1.3", Factor = 1 }
        };

        /// <summary>
        /// Code list for the IB case, used the same way as RubriekenVPB but with its own numbering.
        /// The same code text can name a different line in each list: 12a here is a debt to credit
        /// institutions, while in the VPB list it is a debt to suppliers.
        /// </summary>
        public static List<Rubriek> RubriekenIB = new List<Rubriek>()
        {
            new Rubriek() { Code = "1a", Omschrijving = "Goodwill", Factor = 1 },
            new Rubriek() { Code = "1b", Omschrijving = "Productierechten", Factor = 1 },
            new Rubriek() { Code = "1c", Omschrijving = "Overige immateriële vaste activa", Factor = 1 },
            new Rubriek() { Code = "2a", Omschrijving = "Gebouwen en terreinen", Factor = 1 },
            new Rubriek() { Code = "2b", Omschrijving = "Machines en installaties", Factor = 1 },
            new Rubriek() { Code = "2c", Omschrijving = "Dieren", Factor = 1 },
            new Rubriek() { Code = "2d", Omschrijving = "Plant en pootgoed en boomopstanden", Factor = 1 },
            new Rubriek() { Code = "2e", Omschrijving = "Overige activa landbouw", Factor = 1 },
            new Rubriek() { Code = "2f", Omschrijving = "Andere materiële vaste activa", Factor = 1 },
            new Rubriek() { Code = "3a", Omschrijving = "Financiële vaste activa", Factor = 1 },
            new Rubriek() { Code = "4a", Omschrijving = "Voorraden", Factor = 1 },
            new Rubriek() { Code = "4b", Omschrijving = "Onderhanden werk", Factor = 1 },
            new Rubriek() { Code = "4c", Omschrijving = "Voorraad dieren", Factor = 1 },
            new Rubriek() { Code = "4d", Omschrijving = "Bloembollenkraam", Factor = 1 },
            new Rubriek() { Code = "4e", Omschrijving = "Champignons", Factor = 1 },
            new Rubriek() { Code = "4f", Omschrijving = "Veldinventaris", Factor = 1 },
            new Rubriek() { Code = "4g", Omschrijving = "Overige voorraad landbouw", Factor = 1 },
            new Rubriek() { Code = "5a", Omschrijving = "Vorderingen op handelsdebiteuren", Factor = 1 },
            new Rubriek() { Code = "5b", Omschrijving = "Vordering omzetbelasting", Factor = 1 },
            new Rubriek() { Code = "5c", Omschrijving = "Overige vorderingen", Factor = 1 },
            new Rubriek() { Code = "6a", Omschrijving = "Effecten", Factor = 1 },
            new Rubriek() { Code = "7a", Omschrijving = "Liquide middelen", Factor = 1 },
            new Rubriek() { Code = "9a", Omschrijving = "Egalisatiereserve", Factor = -1 },
            new Rubriek() { Code = "9b", Omschrijving = "Herinvesteringsreserve", Factor = -1 },
            new Rubriek() { Code = "9c", Omschrijving = "Fiscale Oudedagsreserve", Factor = -1 },
            new Rubriek() { Code = "9d", Omschrijving = "Ondernemingsvermogen ex fiscale reserves", Factor = -1 },
            new Rubriek() { Code = "10a", Omschrijving = "Terugkeerreserve", Factor = -1 },
            new Rubriek() { Code = "11a", Omschrijving = "Garantievoorziening", Factor = -1 },
            new Rubriek() { Code = "11b", Omschrijving = "Overige voorzieningen", Factor = -1 },
            new Rubriek() { Code = "12a", Omschrijving = "Schulden aan kredietinstellingen", Factor = -1 },
            new Rubriek() { Code = "12b", Omschrijving = "Overige langlopende schulden", Factor = -1 },
            new Rubriek() { Code = "13a", Omschrijving = "Schulden aan leveranciers en handelskredieten", Factor = -1 },
            new Rubriek() { Code = "13b", Omschrijving = "Omzetbelasting", Factor = -1 },
            new Rubriek() { Code = "13c", Omschrijving = "Loonheffingen", Factor = -1 },
            new Rubriek() { Code = "13d", Omschrijving = "Overige kortlopende schulden", Factor = -1 },
            new Rubriek() { Code = "15a", Omschrijving = "Netto-omzet", Factor = -1 },
            new Rubriek() { Code = "15b", Omschrijving = "Wijziging in voorraden gereed product en onderhanden werk", Factor = -1 },
            new Rubriek() { Code = "15c", Omschrijving = "Geactiveerde productie voor het eigen bedrijf", Factor = -1 },
            new Rubriek() { Code = "15d", Omschrijving = "Subsidie agrarisch natuurbeheer", Factor = -1 },
            new Rubriek() { Code = "15e", Omschrijving = "Werk voor derden", Factor = -1 },
            new Rubriek() { Code = "15f", Omschrijving = "Voergeld", Factor = -1 },
            new Rubriek() { Code = "15g", Omschrijving = "Overige opbrengsten", Factor = -1 },
            new Rubriek() { Code = "16a", Omschrijving = "Kosten van grond- en hulpstoffen, inkoopprijs van de verkopen", Factor = 1 },
            new Rubriek() { Code = "16b", Omschrijving = "Kosten uitbesteed werk en andere externe kosten", Factor = 1 },
            new Rubriek() { Code = "17a", Omschrijving = "Lonen en salarissen", Factor = 1 },
            new Rubriek() { Code = "17b", Omschrijving = "Arbeidsbeloning fiscale partner", Factor = 1 },
            new Rubriek() { Code = "17c", Omschrijving = "Sociale lasten", Factor = 1 },
            new Rubriek() { Code = "17d", Omschrijving = "Pensioenslasten", Factor = 1 },
            new Rubriek() { Code = "17e", Omschrijving = "Overige personeelskosten", Factor = 1 },
            new Rubriek() { Code = "17f", Omschrijving = "AF: ontvangen loonsubsidies", Factor = 1 },
            new Rubriek() { Code = "18a", Omschrijving = "Goodwill", Factor = 1 },
            new Rubriek() { Code = "18b", Omschrijving = "Overige immateriële vaste activa", Factor = 1 },
            new Rubriek() { Code = "18c", Omschrijving = "Gebouwen en terreinen", Factor = 1 },
            new Rubriek() { Code = "18d", Omschrijving = "Machines en installaties", Factor = 1 },
            new Rubriek() { Code = "18e", Omschrijving = "Productierechten", Factor = 1 },
            new Rubriek() { Code = "18f", Omschrijving = "Andere vaste bedrijfsmiddelen", Factor = 1 },
            new Rubriek() { Code = "19a", Omschrijving = "Overige waardeveranderingen imm. en mat. vaste activa", Factor = 1 },
            new Rubriek() { Code = "20a", Omschrijving = "Bijzondere waardevermindering van vlottende activa", Factor = 1 },
            new Rubriek() { Code = "21a", Omschrijving = "Autokosten en transportkosten", Factor = 1 },
            new Rubriek() { Code = "21b", Omschrijving = "Huisvestingskosten", Factor = 1 },
            new Rubriek() { Code = "21c", Omschrijving = "Onderhoudskosten overige materiële vaste activa", Factor = 1 },
            new Rubriek() { Code = "21d", Omschrijving = "Verkoopkosten", Factor = 1 },
            new Rubriek() { Code = "21e", Omschrijving = "Andere kosten", Factor = 1 },
            new Rubriek() { Code = "23a", Omschrijving = "Opbrengsten van overige vorderingen", Factor = -1 },
            new Rubriek() { Code = "23b", Omschrijving = "Opbrengsten van rente op banktegoeden", Factor = -1 },
            new Rubriek() { Code = "23c", Omschrijving = "Ontvangen dividend (niet van deelnemingen)", Factor = -1 },
            new Rubriek() { Code = "23d", Omschrijving = "Kwijtscheldingswinst", Factor = -1 },
            new Rubriek() { Code = "23e", Omschrijving = "Waardeverandering van vorderingen", Factor = 1 },
            new Rubriek() { Code = "23f", Omschrijving = "Waardeverandering van effecten", Factor = 1 },
            new Rubriek() { Code = "23g", Omschrijving = "AF: Kosten van schulden, andere rentelasten en soortgelijke kosten", Factor = 1 },
            new Rubriek() { Code = "25a", Omschrijving = "Boekwinst op activa", Factor = 1 },
            new Rubriek() { Code = "25b", Omschrijving = "Opheffing positieve terugkeerreserve", Factor = 1 },
            new Rubriek() { Code = "25c", Omschrijving = "Overige buitengewone baten", Factor = 1 },
            new Rubriek() { Code = "26a", Omschrijving = "Afboeking herinvesteringsreserve op gekochte activa", Factor = 1 },
            new Rubriek() { Code = "26b", Omschrijving = "Opheffing negatieve terugkeerreserve", Factor = 1 },
            new Rubriek() { Code = "26c", Omschrijving = "Overige buitengewone lasten", Factor = 1 }
        };

        public static List<Map> MappingIB = new List<Map>()
        {
            new Map() { Code = "1a", Id = "0.0.0.3", Factor = 1 },
            new Map() { Code = "1c", Id = "0.0.0", Factor = 1 },
            new Map() { Code = "2a", Id = "0.0.1.0", Factor = 1 },
            new Map() { Code = "2b", Id = "0.0.1.1", Factor = 1 },
            new Map() { Code = "2f", Id = "0.0.1", Factor = 1 },
            new Map() { Code = "3a", Id = "0.0.2", Factor = 1 },
            new Map() { Code = "4a", Id = "0.0.3.0", Factor = 1 },
            new Map() { Code = "4b", Id = "0.0.3.1", Factor = 1 },
            new Map() { Code = "5a", Id = "0.0.4.0", Factor = 1 },
            new Map() { Code = "5b", Id = "0.0.4.3.2", Factor = 1 },
            new Map() { Code = "5c", Id = "0.0.4", Factor = 1 },
            new Map() { Code = "6a", Id = "0.0.5", Factor = 1 },
            new Map() { Code = "7a", Id = "0.0.6", Factor = 1 },
            new Map() { Code = "9c", Id = "0.1.1", Factor = 1 },
            new Map() { Code = "9d", Id = "0.1.0", Factor = 1 },
            new Map() { Code = "11a", Id = "0.1.5.4", Factor = 1 },
            new Map() { Code = "11b", Id = "0.1.5", Factor = 1 },
            new Map() { Code = "12a", Id = "0.1.6.1", Factor = 1 },
            new Map() { Code = "12b", Id = "0.1.6", Factor = 1 },
            new Map() { Code = "13a", Id = "0.1.7.6", Factor = 1 },
            new Map() { Code = "13b", Id = "0.1.7.7.2", Factor = 1 },
            new Map() { Code = "13c", Id = "0.1.7.7.10", Factor = 1 },
            new Map() { Code = "13d", Id = "0.1.7", Factor = 1 },
            new Map() { Code = "15a", Id = "1.0.0", Factor = 1 },
            new Map() { Code = "15b", Id = "1.0.1", Factor = 1 },
            new Map() { Code = "15c", Id = "1.0.3", Factor = 1 },
            new Map() { Code = "15g", Id = "1.2", Factor = 1 },
            new Map() { Code = "16a", Id = "1.1.0", Factor = 1 },
            new Map() { Code = "16b", Id = "1.1.2", Factor = 1 },
            new Map() { Code = "17a", Id = "1.3.0", Factor = 1 },
            new Map() { Code = "17c", Id = "1.3.1", Factor = 1 },
            new Map() { Code = "17d", Id = "1.3.2", Factor = 1 },
            new Map() { Code = "17e", Id = "1.3.3", Factor = 1 },
            new Map() { Code = "18a", Id = "1.4.0.3", Factor = 1 },
            new Map() { Code = "18b", Id = "1.4.0", Factor = 1 },
            new Map() { Code = "18c", Id = "1.4.1.0", Factor = 1 },
            new Map() { Code = "18d", Id = "1.4.1.1", Factor = 1 },
            new Map() { Code = "18f", Id = "1.4.1", Factor = 1 },
            new Map() { Code = "19a", Id = "1.5", Factor = 1 },
            new Map() { Code = "20a", Id = "1.6", Factor = 1 },
            new Map() { Code = "21a", Id = "1.7.2", Factor = 1 },
            new Map() { Code = "21b", Id = "1.7.0", Factor = 1 },
            new Map() { Code = "21c", Id = "1.7.1", Factor = 1 },
            new Map() { Code = "21d", Id = "1.7.4", Factor = 1 },
            new Map() { Code = "21e", Id = "1.7", Factor = 1 },
            new Map() { Code = "23a", Id = "1.9.0", Factor = 1 },
            new Map() { Code = "23b", Id = "1.9.0.3", Factor = 1 },
            new Map() { Code = "23e", Id = "1.10.0", Factor = 1 },
            new Map() { Code = "23f", Id = "1.10.2", Factor = 1 },
            new Map() { Code = "23g", Id = "1.9.1", Factor = 1 },
            new Map() { Code = "25c", Id = "1.14.0", Factor = 1 },
            new Map() { Code = "26c", Id = "1.14.1", Factor = 1 },
            new Map() { Code = "1c", Id = "0.0.0.3", Factor = -1 },
            new Map() { Code = "2f", Id = "0.0.1.0", Factor = -1 },
            new Map() { Code = "5c", Id = "0.0.4.0", Factor = -1 },
            new Map() { Code = "11b", Id = "0.1.5.4", Factor = -1 },
            new Map() { Code = "12b", Id = "0.1.6.1", Factor = -1 },
            new Map() { Code = "13d", Id = "0.1.7.6", Factor = -1 },
            new Map() { Code = "16a", Id = "1.1.1", Factor = 1 },
            new Map() { Code = "18b", Id = "1.4.0.3", Factor = -1 },
            new Map() { Code = "18f", Id = "1.4.1.0", Factor = -1 },
            new Map() { Code = "21e", Id = "1.7.2", Factor = -1 },
            new Map() { Code = "23a", Id = "1.9.0.3", Factor = -1 },
            new Map() { Code = "23e", Id = "1.10.1", Factor = 1 },
            new Map() { Code = "23f", Id = "1.10.3", Factor = 1 },
            new Map() { Code = "2f", Id = "0.0.1.1", Factor = -1 },
            new Map() { Code = "5c", Id = "0.0.4.3.2", Factor = -1 },
            new Map() { Code = "13d", Id = "0.1.7.7.2", Factor = -1 },
            new Map() { Code = "18f", Id = "1.4.1.1", Factor = -1 },
            new Map() { Code = "21e", Id = "1.7.0", Factor = -1 },
            new Map() { Code = "13d", Id = "0.1.7.7.10", Factor = -1 },
            new Map() { Code = "21e", Id = "1.7.1", Factor = -1 },
            new Map() { Code = "21e", Id = "1.7.4", Factor = -1 },
            new Map() { Code = "23a", Id = "1.11.0", Factor = 1 },
            new Map() { Code = "23g", Id = "1.11.1", Factor = 1 },
            new Map() { Code = "9d", Id = "0.1.0.10", Factor = -1 },
            new Map() { Code = "16a", Id = "1.1.3", Factor = 1 }
        };

        #endregion

        /// <summary>
        /// The export form, kept between reads of Formulier and set back to null when the form is
        /// disposed; ValidationProvider and Export read it without a null check.
        /// </summary>
        private FrmAfasFiscaalCsvExport formulier = null;

        /// <summary>
        /// Nothing is prepared here: the tables are static and the form is only created on the
        /// first read of Formulier.
        /// </summary>
        public AfasFiscaalCsv()
        {

        }

        #region "ExportBase Members"

        /// <summary>
        /// One output code. Code is matched exactly against Map.Code and ExportItem.Code,
        /// Omschrijving becomes the second field of the line, and Factor multiplies both amounts at
        /// write time.
        /// </summary>
        public class Rubriek
        {
            public String Code { get; set; }
            public String Omschrijving { get; set; }
            /// <summary>
            /// Every entry in the two static code lists uses 1 or -1.
            /// </summary>
            public int Factor { get; set; }
        }

        /// <summary>
        /// One link from a container Id to a code; the container amount times Factor is added to
        /// that code's total, so a -1 entry subtracts.
        /// </summary>
        public class Map
        {
            /// <summary>
            /// Compared by exact string equality with IDataContainer.Id, so "1.9" and "1.9.0" are
            /// unrelated keys and no prefix matching takes place.
            /// </summary>
            public string Id { get; set; }
            public String Code { get; set; }
            /// <summary>
            /// Static entries use 1 or -1. Entries from the text file take whatever integer the
            /// fourth field parses to, or 0 when it does not parse, and a 0 entry adds nothing.
            /// </summary>
            public int Factor { get; set; }
        }

        /// <summary>
        /// Running totals for one code. The item is created on the first container that maps to the
        /// code in either year pass, and items are written in that creation order.
        /// </summary>
        public class ExportItem
        {
            public String Code { get; set; }
            /// <summary>
            /// Prior-year total, taken from the file of year jaar - 1 and written as the fourth
            /// field.
            /// </summary>
            public decimal BedragVJ { get; set; }
            /// <summary>
            /// Chosen-year total, written as the third field, before the prior-year amount.
            /// </summary>
            public decimal BedragHJ { get; set; }
        }

        /// <summary>
        /// Delegates to the form's provider. formulier is only set through Formulier, so before
        /// that first read this getter dereferences null.
        /// </summary>
        public override ValidationProvider ValidationProvider
        {
            get
            {
                return formulier.ValidationProvider;
            }
        }

        /// <summary>
        /// Returns the runtime type name, so a subclass reports its own name rather than this
        /// class's.
        /// </summary>
        public string NaamKlasse
        {
            get { return this.GetType().Name; }
        }

        /// <summary>
        /// Offers this export under a single license type.
        /// </summary>
        public override IEnumerable<ConfigMgr.LicentieType> BeschikbaarBijModule
        {
            get { yield return ConfigMgr.LicentieType.LanlerixAAExportDC; }
        }

        public override string Naam
        {
            get { return "Afas Fiscaal (Csv)"; }
        }

        /// <summary>
        /// Also forms the status text key "Genereren_" + Id that Export looks up, so changing this
        /// value changes which caption is shown.
        /// </summary>
        public override string Id
        {
            get { return "AfasFiscaal_Csv"; }
        }

        public override Boolean IsRadioButton
        {
            get { return false; }
        }

        /// <summary>
        /// Checks recursively that the user has rights to every daughter of a consolidation. A
        /// daughter without Consolidatie_ID is matched by Handelsnaam in the shared
        /// Klantrelatielijst. A daughter with one is matched by ConsolidatieNaam in
        /// Consolidatielijst and checked again by this same method. The first daughter that is not
        /// found or not accessible gives false; a consolidation without daughters gives true.
        /// </summary>
        private bool ControleerRechtenConsolidatie(Consolidatie consolidatie)
        {
            foreach (Klantrelatie dochter in consolidatie.Dochters.Keys)
            {
                Klantrelatie kro;

                // A null or empty Consolidatie_ID means the daughter is a plain client relation.
                // This branch always ends in continue or return, so the lookup below is only
                // reached for daughters that have an ID.
                if (string.IsNullOrEmpty(dochter.Consolidatie_ID))
                {
                    // Deze dochter heeft geen consolidatie bestaande in de consolidatielijst
                    kro = ExportBase.Klantrelatielijst.Where(x => x.Handelsnaam == dochter.Handelsnaam).FirstOrDefault();

                    // Only the first relation with the same trade name decides; any rights level
                    // other than GEEN is enough.
                    if (kro != null && ConfigMgr.BepaalRechtenGebruiker(kro.Gebruikersrechten) != ConfigMgr.Rechten.GEEN)
                    {
                        // Er zijn rechten naar deze klantrelatie
                        continue;
                    }
                    else
                    {
                        // Niet alle klantrelaties toegankelijk
                        return false;
                    }                    
                }

                // Only the first consolidation whose name equals the daughter's Consolidatie_ID is
                // checked.
                Consolidatie dochterConsolidatie = ExportBase.Consolidatielijst.Where(x => x.ConsolidatieNaam == dochter.Consolidatie_ID).FirstOrDefault();

                // The recursion goes one level deeper for each nested consolidation, and a
                // consolidation that is not found counts the same as one without rights.
                if (dochterConsolidatie != null && this.ControleerRechtenConsolidatie(dochterConsolidatie))
                {
                    // Er zijn rechten naar alle consolidaties
                    continue;
                }
                else
                {
                    // Niet alle consolidaties toegankelijk
                    return false;
                }   
            }

            return true;
        }

        /// <summary>
        /// Creates the form on first use and reuses it afterwards. Every read copies this export's
        /// current Klantrelatie and Consolidatie onto the form, so an existing form always shows
        /// the latest selection. Export later returns without output if the copied selection it
        /// needs is null.
        /// </summary>
        public override Form Formulier
        {
            get
            {
                if (formulier == null)
                {
                    formulier = new FrmAfasFiscaalCsvExport();
                    // When the form is disposed, the handler clears the field, so the next read
                    // builds a new form instead of handing out a disposed one.
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                }

                formulier.Klantrelatie = this.Klantrelatie;
                formulier.Consolidatie = this.Consolidatie;

                return formulier;
            }
        }

        /// <summary>
        /// Clearing formulier is what makes Formulier build a new form; until that happens,
        /// ValidationProvider and Export have no form to read.
        /// </summary>
        void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;
        }

        /// <summary>
        /// Runs the whole export from the form's current state. It returns without a file when the
        /// selection is missing or when the chosen year lacks the expected last period, and it
        /// throws ExportException when no source files exist. Results and write errors are reported
        /// through message boxes. The overall callback receives 1, and the item callback receives
        /// 0, 0.5 and 1 as the passes finish. Either callback may be null.
        /// </summary>
        public override void Export(UpdateStatus updateProgressStatus, UpdateStatus updateItemProgressStatus)
        {
            // Enkelvoudig selects the single-client path; it is read again at each later branch to
            // choose the file lists, the period rule and the file class.
            if (formulier.Enkelvoudig)
            {
                // No client selected: return with no message and no file.
                if (formulier.Klantrelatie == null)
                    return;
            }
            else
            {
                // No consolidation selected: return with no message and no file.
                if (formulier.Consolidatie == null)
                    return;
            }

            string ondernemingsvorm = "";
            if (formulier.Enkelvoudig)
            {
                ondernemingsvorm = formulier.Klantrelatie.Ondernemingsvorm;
            }
            else
            {
                // For a consolidation, the legal form of the first daughter key decides for the
                // whole export; First() throws InvalidOperationException when Dochters is empty.
                ondernemingsvorm = formulier.Consolidatie.Dochters.First().Key.Ondernemingsvorm;
            }

            bool IB = false;
            // Exact, case-sensitive comparison with three strings. Any other value, including an
            // empty one, leads to the VPB tables.
            if ((ondernemingsvorm == "Eenmanszaak") ||
                (ondernemingsvorm == "VOF (Vennootschap onder Firma)") ||
                (ondernemingsvorm == "Maatschap"))
            {
                IB = true;
            }

            // The code list is used by reference because it is only read. The mapping is copied
            // because file entries are added to it below and must not end up in the static list.
            List<Rubriek> rubrieken = AfasFiscaalCsv.RubriekenVPB;
            List<Map> mapping = new List<Map>(AfasFiscaalCsv.MappingVPB);
            if (IB == true)
            {
                rubrieken = AfasFiscaalCsv.RubriekenIB;
                // Same copy rule for the IB mapping, so MappingIB also keeps only its static
                // entries.
                mapping = new List<Map>(AfasFiscaalCsv.MappingIB);
            }

            // Optional extra mappings in the folder given by ConfigMgr.VolledigPadValbeVel;
            // without the file, only the static mappings are used.
            string exportFile = Path.Combine(ConfigMgr.VolledigPadValbeVel, @"AfasFiscaal.txt");
            if (File.Exists(exportFile))
            {
                string[] exportMap = File.ReadAllLines(exportFile);
                foreach (string regel in exportMap)
                {
                    // Each line reads group;code;id;factor. Lines that do not split into exactly
                    // four fields are skipped without notice, including blank lines and lines
                    // ending in an extra semicolon (which gives five fields).
                    string[] velden = regel.Split(';');
                    if (velden.Count() == 4)
                    {
                        // Group and code are lowercased, so "IB" and "1A" still match; the Id
                        // keeps its case because it is compared exactly with container Ids.
                        String propgroup = velden[0].ToLower();
                        String code = velden[1].ToLower();
                        String id = velden[2];
                        int factor = 0;
                        // TryParse leaves factor at 0 when the text is not an integer, so such an
                        // entry contributes nothing.
                        int.TryParse(velden[3], out factor);
                        // Codes that are not in the active code list are dropped. Together with
                        // the static mappings, whose codes all occur in their own lists, this
                        // gives every exported code a rubriek.
                        if (rubrieken.Any(x => x.Code == code))
                        {
                            // && binds tighter than ||, so this reads as two alternatives. In IB
                            // mode only group "ib" is taken; in VPB mode every group except "ib"
                            // is taken, so "vpb" or any other word applies to VPB.
                            if ((IB == true) && (propgroup == "ib") ||
                               (IB == false) && (propgroup != "ib"))
                            {
                                Map map = new Map();
                                map.Code = code;
                                map.Id = id;
                                map.Factor = factor;

                                // File entries are appended after the static ones. A file entry
                                // with the same Id and code as a static entry adds the amount a
                                // second time rather than replacing the static entry.
                                mapping.Add(map);
                            }
                        }
                    }
                }
            }

            // One item per code, filled by both year passes and written in insertion order.
            List<ExportItem> exportitems = new List<ExportItem>();

            // Caption text looked up by form name and the key "Genereren_" + Id.
            string statusCaption = Taalmodule.GetInstance().Melding(formulier.Name, "Genereren_" + this.Id);
            // Reports the overall step as 1 with the caption, then resets item progress to 0.
            if (updateProgressStatus != null)
                updateProgressStatus(this, new ProgressArgs(1, statusCaption));

            if (updateItemProgressStatus != null)
                updateItemProgressStatus(this, new ProgressArgs(0, ""));

            // Only one of these lists is filled, depending on Enkelvoudig; the other stays null
            // and is not read on that path.
            BronbestandPadLijst bestandenEnkelvoudig = null;
            ConsolidatiebestandPadLijst bestandenConsolidatie = null;
            if (formulier.Enkelvoudig)
            {
                // Lists the client's source files; Inlezen fills the list before Count is checked.
                bestandenEnkelvoudig = new BronbestandPadLijst(formulier.Klantrelatie);
                bestandenEnkelvoudig.Inlezen();

                // With no source files at all, ExportException with key Genereren_GeenBronbestand
                // is raised before any data is read or any file is written.
                if (bestandenEnkelvoudig == null || bestandenEnkelvoudig.Count == 0)
                    throw new ExportException(formulier.Name, "Genereren_GeenBronbestand");
            }
            else
            {
                // The consolidation's file list is located by ConsolidatieNaam and filled by
                // Inlezen.
                bestandenConsolidatie = new ConsolidatiebestandPadLijst(formulier.Consolidatie.ConsolidatieNaam);
                bestandenConsolidatie.Inlezen();

                if (bestandenConsolidatie == null || bestandenConsolidatie.Count == 0)
                    throw new ExportException(formulier.Name, "Genereren_GeenBronbestand");
            }

            // Int32.Parse throws FormatException when GekozenJaar is not integer text.
            int jaar = Int32.Parse(formulier.GekozenJaar);

            // Period and book year that the last read-in period has to match before the export
            // runs.
            int periodeTotAfsluiten;
            int boekjaarTotAfsluiten;

            // Als EB: sluit de meest recente (niet gecorrigeerde) periode af
            if (formulier.Enkelvoudig)
            {
                boekjaarTotAfsluiten = jaar;
                // The period count comes from AantalPeriodes.Key. A count above 12 is used
                // directly as the period number, so 13 for year Y requires "Y_13".
                periodeTotAfsluiten = formulier.Klantrelatie.AantalPeriodes.Key;
                if (periodeTotAfsluiten <= 12)
                {
                    // With 12 periods or fewer, StartPeriode gives the period instead. A start of
                    // 0 requires period 12 of the chosen year; any other start is used as the
                    // period with the year raised by one, so start 4 for year Y requires "Y+1_04".
                    periodeTotAfsluiten = formulier.Klantrelatie.StartPeriode;
                    if (periodeTotAfsluiten == 0)
                        periodeTotAfsluiten = 12;
                    else
                        boekjaarTotAfsluiten++;
                }

                // Controleer of de gewenste periode ingelezen is
                string laatsteperiode = boekjaarTotAfsluiten.ToString() + "_" + periodeTotAfsluiten.ToString("00");
                // The key is the year and the two-digit period joined by an underscore. Both a
                // file list for the chosen year and that key among the available periods must
                // exist; otherwise an error is shown and the method returns.
                if (!bestandenEnkelvoudig.BestandenBijBoekjaar.ContainsKey(jaar) || 
                    !bestandenEnkelvoudig.LijstMetBeschikbarePeriodes.Any(x => x.Value == laatsteperiode))
                {
                    // Error text looked up by form name and Genereren_JaarNietIngelezen; the
                    // return that follows leaves no output file.
                    MessageBox.Show(Taalmodule.GetInstance().Foutmelding(formulier.Name, "Genereren_JaarNietIngelezen"), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }                
            }
            else
            {
                // Same rule as the single-client branch, except that AantalPeriodes is a plain
                // number on the consolidation rather than a key.
                boekjaarTotAfsluiten = jaar;
                periodeTotAfsluiten = formulier.Consolidatie.AantalPeriodes;
                if (periodeTotAfsluiten <= 12)
                {
                    periodeTotAfsluiten = formulier.Consolidatie.StartPeriode;
                    if (periodeTotAfsluiten == 0)
                        periodeTotAfsluiten = 12;
                    else
                        boekjaarTotAfsluiten++;
                }

                // Controleer of de gewenste periode ingelezen is
                string laatsteperiode = boekjaarTotAfsluiten.ToString() + "_" + periodeTotAfsluiten.ToString("00");
                // Same check against the consolidation's file lists and available periods.
                if (!bestandenConsolidatie.BestandenBijBoekjaar.ContainsKey(jaar) || 
                    !bestandenConsolidatie.LijstMetBeschikbarePeriodes.Any(x => x.Value == laatsteperiode))
                {
                    MessageBox.Show(Taalmodule.GetInstance().Foutmelding(formulier.Name, "Genereren_JaarNietIngelezen"), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }                
            }

            // Holds the file read for the current pass and is reused for the prior-year pass.
            IDataBestand dbestand = null;
            if (formulier.Enkelvoudig)
            {
                // Only the last file listed for the year is read; earlier files of that year are
                // ignored.
                dbestand = new Bronbestand(bestandenEnkelvoudig.BestandenBijBoekjaar[jaar].Last());
                dbestand.Inlezen();
            }
            else
            {
                // Consolidations use ConsolidatieBestand; both classes are handled through
                // IDataBestand, so the summing loop below is shared.
                dbestand = new ConsolidatieBestand(bestandenConsolidatie.BestandenBijBoekjaar[jaar].Last());
                dbestand.Inlezen();
            }

            // Only containers with a nonzero amount after correction are used, so a code whose
            // containers are all zero gets no item at all.
            foreach (IDataContainer dc in dbestand.DataContainersAlsPlatteLijst.Values.Where(x => x.BedragNaCorrectie != 0))
            {
                // Every map with the same Id applies, so one container can add to several codes,
                // each with its own factor.
                foreach (Map map in mapping.Where(x => x.Id == dc.Id))
                {
                    // Linear lookup by code. The item is created on the first hit, and both year
                    // passes then share one item per code.
                    ExportItem exportitem = exportitems.FirstOrDefault(x => x.Code == map.Code);
                    if (exportitem == null)
                    {
                        exportitem = new ExportItem() { Code = map.Code };
                        exportitems.Add(exportitem);
                    }

                    // Chosen-year amounts go into BedragHJ. For example, a container of 1000 under
                    // a map with factor -1 lowers the code's total by 1000.
                    exportitem.BedragHJ += dc.BedragNaCorrectie * map.Factor;
                }
            }

            // Item progress moves to half after the chosen-year pass.
            if (updateItemProgressStatus != null)
                updateItemProgressStatus(this, new ProgressArgs(0.5, ""));

            // Periode van vorig boekjaar
            jaar = jaar - 1;
            // The prior year is optional. jaar now holds the year before the chosen one, and only
            // the existence of a file list for it is checked, not its last period. When there is
            // none, every BedragVJ stays 0.
            bool periodeGevonden = formulier.Enkelvoudig ?
                    bestandenEnkelvoudig.BestandenBijBoekjaar.ContainsKey(jaar) :
                    bestandenConsolidatie.BestandenBijBoekjaar.ContainsKey(jaar);

            if (periodeGevonden)
            {
                if (formulier.Enkelvoudig)
                {
                    // Again only the last file listed for that year is read, and it replaces the
                    // chosen-year file in dbestand.
                    dbestand = new Bronbestand(bestandenEnkelvoudig.BestandenBijBoekjaar[jaar].Last());
                    dbestand.Inlezen();
                }
                else
                {
                    // The consolidation case reads the prior year's last consolidation file the
                    // same way.
                    dbestand = new ConsolidatieBestand(bestandenConsolidatie.BestandenBijBoekjaar[jaar].Last());
                    dbestand.Inlezen();
                }

                // Same filter and matching as the chosen-year pass, so a code can appear through
                // prior-year data alone and then has BedragHJ 0.
                foreach (IDataContainer dc in dbestand.DataContainersAlsPlatteLijst.Values.Where(x => x.BedragNaCorrectie != 0))
                {
                    foreach (Map map in mapping.Where(x => x.Id == dc.Id))
                    {
                        ExportItem exportitem = exportitems.FirstOrDefault(x => x.Code == map.Code);
                        if (exportitem == null)
                        {
                            exportitem = new ExportItem() { Code = map.Code };
                            exportitems.Add(exportitem);
                        }

                        // Prior-year amounts go into BedragVJ, using the same map factors as the
                        // chosen year.
                        exportitem.BedragVJ += dc.BedragNaCorrectie * map.Factor;
                    }
                }
            }

            // Item progress is reported as complete before the text is built.
            if (updateItemProgressStatus != null)
                updateItemProgressStatus(this, new ProgressArgs(1, ""));

            // Lines are built in item order, without a header line.
            StringBuilder exportBuilder = new StringBuilder();
            foreach (ExportItem exportitem in exportitems)
            {
                // Description and output factor are looked up by exact code in the active code
                // list.
                Rubriek rubriek = rubrieken.FirstOrDefault(x => x.Code == exportitem.Code);
                string rubriekOmschrijving = (rubriek == null ? "" : rubriek.Omschrijving);
                // Items whose two totals are both zero are left out, for example when +1 and -1
                // maps cancel. Both amounts are multiplied by the code factor and rounded with
                // Math.Round's default banker's rounding, so 1234.5 gives 1234 and 1235.5 gives
                // 1236, with no decimal places written.
                if ((exportitem.BedragHJ != 0) || (exportitem.BedragVJ != 0))
                    exportBuilder.AppendLine(exportitem.Code + ";" + rubriekOmschrijving + ";" +
                        Math.Round(exportitem.BedragHJ * rubriek.Factor, 0).ToString() + ";" +
                        Math.Round(exportitem.BedragVJ * rubriek.Factor, 0).ToString());
            }

            try
            {
                // Writing overwrites any existing file. If the write or the message fails, the
                // error is logged and shown to the user.
                File.WriteAllText(formulier.FileToSave, exportBuilder.ToString());

                // The success message is shown only after the write has returned.
                string message = Taalmodule.GetInstance().Melding(formulier.Name, "Genereren_ExportVoltooid");
                MessageBox.Show(message, "", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception e)
            {
                // The exception message is logged and shown, and Export then returns normally, so
                // the caller does not see the failure.
                Logger.Write(e.Message);
                MessageBox.Show(e.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

    }



}
