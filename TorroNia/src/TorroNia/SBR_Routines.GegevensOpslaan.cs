/*
 * Writes an SBR data set for one reporting year as two XML files, using the Gegevens list of the
 * shared Taxonomie. The first is a DataBridge file of values with their periods and dimension
 * members. The second is a Map file that links each written account code to its element
 * identifier. Before writing, the code fills in each entry's Element where it is missing, clears
 * values that have no element, and, for the current-year and prior-year Databridge variants, drops
 * duplicate entries. After writing, it rewrites the two marker values in memory. The Bepaal_
 * helpers read single entries back by element identifier, and the header dates and the KvK number
 * come from them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Net.Mime;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using System.Xml.Serialization;
using Newtonsoft.Json.Linq;
using System.IO;
using ValbeVel;
using BelvaRix;
using Formatting = Newtonsoft.Json.Formatting;
using Newtonsoft.Json;
using System.IO.Compression;

namespace TorroNia
{
    #region SBRRoutines

    public static partial class SBR_Routines
    {
        public static void Opslaan_Gegevens(bool enkelvoudig, ValbeVel.Klantrelatie klantrelatie, ValbeVel.Consolidatie consolidatie, string rapportagejaar, SBRType sbrtypedatabridge = SBRType.Databridge, SBRType sbrtypemapping = SBRType.Mapping)
        {
            // Set when the main loop meets a prognosis entry; the extra DataGroups for prognosis
            // years are written only when this is true.
            bool hasprognoses = false;
            var w = Taxonomie;
            // With no taxonomy loaded, nothing is written and no file is created.
            if (w == null) return;
            // Links entries that lack an Element to the flat element list by matching AccountCode
            // against Id. An entry with no match keeps a null Element and has its value cleared
            // further down.
            foreach (var gegeven in w.Gegevens.Where(x => x.Element == null))
            {
                gegeven.Element = Taxonomie.PlatteLijst.FirstOrDefault(x => x.Id == gegeven.AccountCode);
            }
            // Uses the entered KvK number if there is one. Otherwise it comes from the client
            // relation or, when that is null, from the first subsidiary key of the consolidation,
            // so at least one of the two must be given, and a consolidation must then have at
            // least one subsidiary.
            string kvknummer = Bepaal_Waarde("ChamberOfCommerceRegistrationNumber");
            if (string.IsNullOrEmpty(kvknummer))
            {
                if (klantrelatie != null)
                    kvknummer = klantrelatie.Kvknummer;
                else
                    kvknummer = consolidatie.Dochters.First().Key.Kvknummer;
            }
            // Throws on a year that is not numeric. The parsed number is turned back into a string
            // for the path calls, so " 2020" arrives there as "2020".
            int iRapportagejaar = int.Parse(rapportagejaar);
            const string dataXmlNS = "http://xbrlone.com/xbrl/xsd/2015/v3.1/sdbx";
            const string dataXmlSL = "http://xbrlone.com/xbrl/xsd/2015/v3.1/sdbx http://xbrlone.com/xbrl/xsd/2015/v3.1/semansys-databridge-2015-04-30.xsd";
            const string mapXmlNS = "http://xbrlone.com/xbrl/xsd/2015/v3.1/map";
            const string mapXmlSL = "http://xbrlone.com/xbrl/xsd/2015/v3.1/map http://xbrlone.com/xbrl/xsd/2015/v3.1/semansys-map-2015-04-30.xsd";
            const string xmlsi = "http://www.w3.org/2001/XMLSchema-instance";
            const string common = "http://xbrlone.com/xbrl/xsd/2015/v3.1/common";

            // Both writers below share these settings: indented output with each attribute on its
            // own line.
            var settings = new XmlWriterSettings();
            settings.Indent = true;
            settings.NewLineOnAttributes = true;
            var datamap = w.WerkTaxonomie.DataMap;
            // Path of the DataBridge file. The Map file further down gets its own path from the
            // same call with the mapping type.
            var opslaglocatie = VolledigPadSBRBestand(enkelvoudig, klantrelatie, consolidatie, sbrtypedatabridge, iRapportagejaar.ToString(), datamap, true);
            // Entries with a value take the element's Id as their AccountCode. Entries whose
            // element could not be resolved lose their value, so the value filters below drop
            // them.
            foreach (var ww in w.Gegevens.Where(x => !string.IsNullOrEmpty(x.AccountValue)))
            {
                if (ww.Element != null)
                    ww.AccountCode = ww.Element.Id;
                else
                    ww.AccountValue = "";
            }

            // Removes duplicates, so that the same fact with the same period and dimension values
            // is written only once in these year-specific files.
            if (sbrtypedatabridge == SBRType.DatabridgeHuidigJaar || sbrtypedatabridge == SBRType.DatabridgeVorigJaar)
            {
                // First grouping: by prefixed element identifier. Budget and prognosis entries are
                // left out, so they are never removed.
                Dictionary<string, List<Gegeven>> dTemp = new Dictionary<string, List<Gegeven>>();
                foreach (Gegeven gegeven in w.Gegevens)
                {
                    // Only runs for DatabridgeHuidigJaar and DatabridgeVorigJaar; an entry whose
                    // AccountCode had no match in PlatteLijst has no Element and is skipped here.
                    if (gegeven.Element != null
                        && !gegeven.Element.Id.Contains("#budget#")
                        && !gegeven.Element.Id.Contains("#prognose#"))
                    {
                        var elid = Bepaal_ElementIdentifierMetPrefix(gegeven.Element);
                        if (dTemp.ContainsKey(elid))
                        {
                            dTemp[elid].Add(gegeven);
                        }
                        else
                        {
                            dTemp.Add(elid, new List<Gegeven> { gegeven });
                        }
                    }
                }

                // Only identifiers shared by more than one entry need the finer check.
                foreach (var kp in dTemp.Where(x => x.Value.Count() > 1))
                {
                    // Second grouping: within one identifier, by a key built from the instant and
                    // the dimension values.
                    Dictionary<string, List<Gegeven>> jeDimensie = new Dictionary<string, List<Gegeven>>();
                    
                    foreach (Gegeven g in kp.Value)
                    {
                        string checkId = "";

                        // The key is the instant followed by "|value" for each dimension, with the
                        // dimensions ordered by Id. For a typed dimension the value is the one set
                        // globally in w.Dimensies. Example: instant "2020-12-31", an explicit
                        // dimension with value "x" and a typed one whose global value is "42" give
                        // "2020-12-31|x|42".
                        if (!string.IsNullOrEmpty(g.Instant))
                        {
                            checkId += g.Instant;
                        }
                        foreach (var keydimensie in g.Element.Dimensies.OrderBy(x=>x.Id))
                        {
                            string waarde = keydimensie.Waarde;
                            if (keydimensie.Typed)
                            {
                                var gefdimensie = w.Dimensies.Where(x=>x.Id == ZonderPrefix(keydimensie.Id)).FirstOrDefault();
                                if (gefdimensie != null)
                                {
                                    waarde = gefdimensie.Waarde;
                                }
                            }

                            checkId += "|" + waarde;
                        }

                        if (jeDimensie.ContainsKey(checkId))
                        {
                            jeDimensie[checkId].Add(g);
                        }
                        else
                        {
                            jeDimensie.Add(checkId, new List<Gegeven> { g });
                        }
                    }
                    // In each group of more than one entry, the first entry in list order stays
                    // and the rest are removed from w.Gegevens. The removal is permanent, so both
                    // files and any later reader of the list see the shorter list.
                    foreach (var kp1 in jeDimensie.Where(x => x.Value.Count() > 1))
                    {
                        bool eerste = true;
                        foreach (var g in kp1.Value)
                        {
                            if (eerste == false)
                            {
                                w.Gegevens.Remove(g);
                            }
                            eerste = false;
                        }
                    }

                }
            }

            // The file is overwritten if it exists. The using block closes the writer, and with it
            // the file, even when an exception is thrown.
            using (XmlWriter writer = XmlWriter.Create(opslaglocatie, settings))
            {
                writer.WriteStartDocument();
                writer.WriteStartElement("sdbx", "DataBridge", dataXmlNS);
                
                // Declares the data namespace both as default and under the prefix sdbx, along
                // with the xsi and common prefixes used below.
                writer.WriteAttributeString("xmlns", dataXmlNS);
                writer.WriteAttributeString("xmlns", "sdbx", null, dataXmlNS);
                writer.WriteAttributeString("xmlns", "xsi", null, xmlsi);
                writer.WriteAttributeString("xmlns", "common", null, common);
                writer.WriteAttributeString("xsi", "schemaLocation", null, dataXmlSL);

                // For a taxonomy whose URL contains "bank", the period start and end are read from
                // the first-period identifiers instead of the current-period ones. The prognosis
                // groups below use the same choice.
                string typedstart = "FinancialReportingPeriodCurrentStartDate";
                if (w.URL.ToLower().Contains("bank"))
                {
                    typedstart = "FinancialReportingPeriodFirstPeriodStartDate";
                }

                string typedeind = "FinancialReportingPeriodCurrentEndDate";
                if (w.URL.ToLower().Contains("bank"))
                {
                    typedeind = "FinancialReportingPeriodFirstPeriodEndDate";
                }

                writer.WriteStartElement("sdbx", "DataSource", dataXmlNS);
                writer.WriteStartElement("sdbx", "DataGroup", dataXmlNS);

                // The instant of the main group is the period end date. All three dates are read
                // from the entered values, so they are empty when nothing was entered.
                writer.WriteElementString("common", "PeriodStart", common, Bepaal_Waarde(typedstart));
                writer.WriteElementString("common", "PeriodEnd", common, Bepaal_Waarde(typedeind));
                writer.WriteElementString("common", "PeriodInstant", common, Bepaal_Waarde(typedeind));
                writer.WriteElementString("common", "EntityID", common, kvknummer);
                writer.WriteElementString("common", "EntityScheme", common, "http://www.kvk.nl/kvk-id");
                writer.WriteElementString("common", "Unit", common, Bepaal_Waarde("DocumentPresentationCurrency"));

                // Writes an entry when it has a value or uses its own instant, and its element is
                // either an input element or required for validation. Output follows the element's
                // Sortering order.
                foreach (var g in w.Gegevens.Where(x => (!string.IsNullOrEmpty(x.AccountValue) || x.InstantInv) && (x.Element.Invoer || ElementVerplichtVoorValidatie(x.Element))).OrderBy(x=>x.Element.Sortering))
                {
                    // Prognosis entries are held back here and written later in their own per-year
                    // DataGroups.
                    if (g.AccountCode.Contains("#prognose#"))
                    {
                        hasprognoses = true;
                        continue;
                    }

                    // An element with a typed dimension is skipped entirely while that dimension
                    // has no value set in w.Dimensies, since its fact would have no member.
                    if (g.Element.TypedDimensie)
                    {
                        if (g.Element.Dimensies.Any(x => x.Typed))
                        {
                            var dim = g.Element.Dimensies.First(x => x.Typed);
                            var cg = w.Dimensies.FirstOrDefault(x => x.Id == ZonderPrefix(dim.Id));
                            if (cg == null || string.IsNullOrEmpty(cg.Waarde)) continue;
                        }
                    }

                    string AccountValue = g.AccountValue;
                    // This marker value is never written as data, but the Map loop below still
                    // writes a relation for it.
                    if (AccountValue == GeenGetalWelMapping)
                    {
                        continue;
                    }
                    else if (AccountValue == LegeGetalWaarde)
                    {
                        AccountValue = "0";
                    }
                    else
                    {
                        // Numeric values with their own instant are normalised to an en-US decimal
                        // string. Example: "1,234.50" parses under NumberStyles.Any to 1234.50 and
                        // is written as "1234.50". Text that does not parse is written as "0".
                        if (g.InstantInv && SBR_Definities.IsElementGetal(g.Element))
                        {
                            decimal tempval = 0;
                            Decimal.TryParse(AccountValue, System.Globalization.NumberStyles.Any, new System.Globalization.CultureInfo("en-US"), out tempval);
                            AccountValue = tempval.ToString(new System.Globalization.CultureInfo("en-US"));
                        }

                        // Other numeric values are written as entered, but a value that parses to
                        // zero, or does not parse at all, leaves the entry out.
                        if (!g.InstantInv && SBR_Definities.IsElementGetal(g.Element))
                        {
                            decimal tempval = 0;
                            Decimal.TryParse(AccountValue, System.Globalization.NumberStyles.Any, new System.Globalization.CultureInfo("en-US"), out tempval);
                            if (tempval == 0)
                            {
                                continue;
                            }
                        }
                    }

                    writer.WriteStartElement("sdbx", "DataRow", dataXmlNS);

                    writer.WriteElementString("common", "AccountCode", common, g.AccountCode);

                    // Round-trips the value through UTF-8 before it is written.
                    AccountValue = RemoveInvalidISOCharacters(AccountValue);

                    writer.WriteStartElement("common", "AccountValue", common);
                    // Wrapping the value in an XElement and comparing the serialized text shows
                    // whether escaping changes it. If the text would change (for example "a&b"
                    // becomes "a&amp;b"), it is written as CDATA instead, so the stored characters
                    // stay readable.
                    if (string.IsNullOrEmpty(AccountValue) || new System.Xml.Linq.XElement("t", AccountValue).LastNode.ToString() == AccountValue)
                    {
                        writer.WriteString(AccountValue);
                    }
                    else
                    {
                        writer.WriteCData(AccountValue);
                    }
                    writer.WriteEndElement();

                    // Entries with their own instant carry that instant. All others take the
                    // group's PeriodInstant.
                    if (g.InstantInv)
                    {
                        writer.WriteElementString("common", "PeriodInstant", common, g.Instant);
                    }

                    var element = g.Element;
                    // Elements without dimensions get no DimensionMember at all, and so no budget
                    // member either.
                    if (element != null && element.Dimensies.Count() != 0)
                    {
                        foreach (var dimensie in element.Dimensies)
                        {
                            if (dimensie.Typed == false)
                            {
                                // For this one account and axis, no member is chosen from the
                                // taxonomy choices.
                                if (g.AccountCode == "venj-bw2-i_RevaluationReserve" && dimensie.Id == "rj-dim_ClassesOfRevaluationReserveAxis")
                                {
                                    //Er kunnen meerdere dimensies zijn van dit type ipv. waarde uit de taxonomie een waarde selecteren
                                    continue;
                                }
                                else
                                {
                                    // An explicit dimension with one choice always uses it. With
                                    // several choices, the one whose Omschrijving equals the
                                    // dimension's Waarde is used. If none matches, nothing is
                                    // written. Explicit members are written without a Dimension
                                    // element.
                                    if (dimensie.Keuzes.Count() != 0)
                                    {
                                        var keuze = dimensie.Keuzes.First();
                                        if (dimensie.Keuzes.Count() != 1)
                                        {
                                            keuze = dimensie.Keuzes.Where(x => x.Omschrijving == dimensie.Waarde).FirstOrDefault();
                                        }

                                        if (keuze != null)
                                        {
                                            writer.WriteStartElement("common", "DimensionMember", common);
                                            writer.WriteElementString("common", "Member", common, keuze.Id);
                                            writer.WriteEndElement();
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // A typed dimension writes both its name and the value set
                                // globally in w.Dimensies. It is left out when that value is
                                // empty.
                                var gefdimensie = w.Dimensies.Where(x=>x.Id == ZonderPrefix(dimensie.Id)).FirstOrDefault();

                                var dimid = dimensie.Id;
                                // Any part from '@' on is cut from the written dimension name.
                                // Example: "abc@2" is written as "abc".
                                if (dimensie.Id.Contains("@"))
                                {
                                    dimid = dimensie.Id.Substring(0, dimensie.Id.IndexOf('@'));
                                }
                                if (gefdimensie != null && !string.IsNullOrEmpty(gefdimensie.Waarde))
                                {
                                    writer.WriteStartElement("common", "DimensionMember", common);
                                    writer.WriteElementString("common", "Dimension", common, dimid);
                                    writer.WriteElementString("common", "Member", common, gefdimensie.Waarde);
                                    writer.WriteEndElement();
                                }
                            }
                        }

                        // Budget entries get an extra fixed BudgetMember next to their other
                        // dimension members.
                        if (g.AccountCode.Contains("#budget#"))
                        {
                            writer.WriteStartElement("common", "DimensionMember", common);
                            writer.WriteElementString("common", "Member", common, "BudgetMember");
                            writer.WriteEndElement();
                        }
                        
                    }

                    writer.WriteEndElement();
                }

                // Closes the main DataGroup. Any prognosis groups follow as siblings inside the
                // same DataSource.
                writer.WriteEndElement();

                if (hasprognoses)
                {
                    // At most ten prognosis years, 0 to 9. The loop stops at the first year index
                    // that has no entries, so higher indices after a gap are not written.
                    for (int iJaar = 0; iJaar < 10; iJaar++)
                    {
                        string prognoseid = "#prognose#" + iJaar + "#";
                        if (!w.Gegevens.Any(x => x.AccountCode.Contains(prognoseid)))
                        {
                            break;
                        }
                        
                        // TryParseExact writes its out value even on failure, setting it to
                        // DateTime.MinValue, so an unparsable date gives that value rather than
                        // the current time.
                        DateTime actueelbegin = DateTime.Now;
	                    DateTime.TryParseExact(Bepaal_Waarde(typedstart),
	                      "yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture,
	                      System.Globalization.DateTimeStyles.None, out actueelbegin);
                                
	                    DateTime actueeleind = DateTime.Now;
	                    DateTime.TryParseExact(Bepaal_Waarde(typedeind),
	                      "yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture,
	                      System.Globalization.DateTimeStyles.None, out actueeleind);

                        // Year n lies n+1 years after the current period. For example, a start of
                        // 2015-01-01 gives 2016-01-01 for year 0 and 2018-01-01 for year 2. A
                        // date of 29 February becomes 28 February in a non-leap year.
                        string prognoseJaarStart = actueelbegin.AddYears(1 + iJaar).ToString("yyyy-MM-dd");
                        // The end date moves by the same number of years as the start date.
                        string prognoseJaarEnd = actueeleind.AddYears(1 + iJaar).ToString("yyyy-MM-dd");
                        // Each prognosis year is a separate DataGroup with its own period and
                        // entity but, unlike the main group, no Unit element.
                        writer.WriteStartElement("sdbx", "DataGroup", dataXmlNS);

                        writer.WriteElementString("common", "PeriodStart", common, prognoseJaarStart);
                        writer.WriteElementString("common", "PeriodEnd", common, prognoseJaarEnd);
                        writer.WriteElementString("common", "PeriodInstant", common, prognoseJaarEnd);
                        writer.WriteElementString("common", "EntityID", common, kvknummer);
                        writer.WriteElementString("common", "EntityScheme", common, "http://www.kvk.nl/kvk-id");

                        // Prognosis entries need a value and an input element. Entries that are
                        // only required for validation or only carry an instant are not included
                        // here, and nothing is sorted.
                        foreach (var g in w.Gegevens.Where(x => !string.IsNullOrEmpty(x.AccountValue) && x.Element.Invoer && x.AccountCode.Contains(prognoseid)))
                        {
                            // Same value rules as in the main loop: the mapping-only marker is
                            // skipped, the empty marker becomes "0", and a numeric zero is skipped
                            // unless the entry has its own instant.
                            string AccountValue = g.AccountValue;
                            if (AccountValue == GeenGetalWelMapping)
                            {
                                continue;
                            }
                            else if (AccountValue == LegeGetalWaarde)
                            {
                                AccountValue = "0";
                            }
                            else
                            {
                                if (g.InstantInv && SBR_Definities.IsElementGetal(g.Element))
                                {
                                    decimal tempval = 0;
                                    Decimal.TryParse(AccountValue, System.Globalization.NumberStyles.Any, new System.Globalization.CultureInfo("en-US"), out tempval);
                                    AccountValue = tempval.ToString(new System.Globalization.CultureInfo("en-US"));
                                }

                                if (!g.InstantInv && SBR_Definities.IsElementGetal(g.Element))
                                {
                                    decimal tempval = 0;
                                    Decimal.TryParse(AccountValue, System.Globalization.NumberStyles.Any, new System.Globalization.CultureInfo("en-US"), out tempval);
                                    if (tempval == 0)
                                    {
                                        continue;
                                    }
                                }

                            }

                            writer.WriteStartElement("sdbx", "DataRow", dataXmlNS);

                            writer.WriteElementString("common", "AccountCode", common, g.AccountCode);

                            writer.WriteStartElement("common", "AccountValue", common);
                            // The escaping check decides between plain text and CDATA as in the
                            // main loop. This loop does not apply the UTF-8 round trip, and no
                            // PeriodInstant or budget member is written here.
                            if (new System.Xml.Linq.XElement("t", AccountValue).LastNode.ToString() == AccountValue)
                            {
                                writer.WriteString(AccountValue);
                            }
                            else
                            {
                                writer.WriteCData(AccountValue);
                            }
                            writer.WriteEndElement();

                            // Dimension members are chosen with the same rules as for the main
                            // group.
                            var element = g.Element;
                            if (element != null && element.Dimensies.Count() != 0)
                            {
                                foreach (var dimensie in element.Dimensies)
                                {
                                    if (dimensie.Typed == false)
                                    {
                                        if (g.AccountCode == "venj-bw2-i_RevaluationReserve" && dimensie.Id == "rj-dim_ClassesOfRevaluationReserveAxis")
                                        {
                                            //Er kunnen meerdere dimensies zijn van dit type ipv. waarde uit de taxonomie een waarde selecteren
                                            continue;
                                        }
                                        else
                                        {
                                            if (dimensie.Keuzes.Count() != 0)
                                            {
                                                var keuze = dimensie.Keuzes.First();
                                                if (dimensie.Keuzes.Count() != 1)
                                                {
                                                    keuze = dimensie.Keuzes.Where(x => x.Omschrijving == dimensie.Waarde).FirstOrDefault();
                                                }

                                                if (keuze != null)
                                                {
                                                    writer.WriteStartElement("common", "DimensionMember", common);
                                                    writer.WriteElementString("common", "Member", common, keuze.Id);
                                                    writer.WriteEndElement();
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        var gefdimensie = w.Dimensies.Where(x => x.Id == ZonderPrefix(dimensie.Id)).FirstOrDefault();

                                        var dimid = dimensie.Id;
                                        if (dimensie.Id.Contains("@"))
                                        {
                                            dimid = dimensie.Id.Substring(0, dimensie.Id.IndexOf('@'));
                                        }
                                        if (gefdimensie != null && !string.IsNullOrEmpty(gefdimensie.Waarde))
                                        {
                                            writer.WriteStartElement("common", "DimensionMember", common);
                                            writer.WriteElementString("common", "Dimension", common, dimid);
                                            writer.WriteElementString("common", "Member", common, gefdimensie.Waarde);
                                            writer.WriteEndElement();
                                        }
                                    }
                                }
                            }

                            writer.WriteEndElement();
                        }
                        writer.WriteEndElement();
                    }
                }

                // Closes DataSource and then the DataBridge root. Both files are finished with
                // WriteEndDocument.
                writer.WriteEndElement();
                writer.WriteEndElement();

                writer.WriteEndDocument();
            }

            //Ook het mapping xmldocument
            opslaglocatie = VolledigPadSBRBestand(enkelvoudig, klantrelatie, consolidatie, sbrtypemapping, iRapportagejaar.ToString(), datamap, true);
            // The Map file is written after the DataBridge file, with the same settings and over
            // any existing file. A failure here leaves the DataBridge file already written.
            using (XmlWriter writer = XmlWriter.Create(opslaglocatie, settings))
            {
                writer.WriteStartDocument();
                writer.WriteStartElement("map", "Map", mapXmlNS);
                
                writer.WriteAttributeString("xmlns", mapXmlNS);
                writer.WriteAttributeString("xmlns", "map", null, mapXmlNS);
                writer.WriteAttributeString("xmlns", "xsi", null, xmlsi);
                writer.WriteAttributeString("xmlns", "common", null, common);
                writer.WriteAttributeString("xsi", "schemaLocation", null, mapXmlSL);
                // The language of the working taxonomy is written once, before all relations.
                writer.WriteStartElement("map", "MapContent", mapXmlNS);

                writer.WriteElementString("common", "Language", common, w.WerkTaxonomie.Taal);

                // Uses the same filter and order as the data loop, but prognosis entries and
                // mapping-only markers are not skipped. A Map relation can therefore exist for an
                // entry that has no DataRow.
                foreach (var g in w.Gegevens.Where(x => (!string.IsNullOrEmpty(x.AccountValue) || x.InstantInv) && (x.Element.Invoer || ElementVerplichtVoorValidatie(x.Element))).OrderBy(x=>x.Element.Sortering))
                {
                    // Uses the same typed-dimension check as the data loop, so such an element
                    // appears in neither file while its dimension value is empty.
                    if (g.Element.TypedDimensie)
                    {
                        if (g.Element.Dimensies.Any(x => x.Typed))
                        {
                            var dim = g.Element.Dimensies.First(x => x.Typed);
                            var cg = w.Dimensies.FirstOrDefault(x => x.Id == ZonderPrefix(dim.Id));
                            if (cg == null || string.IsNullOrEmpty(cg.Waarde)) continue;
                        }
                    }

                    // Drops numeric entries that are zero or that do not parse, except for the two
                    // markers and entries with their own instant. This matches the data loop.
                    if (g.AccountValue != LegeGetalWaarde && g.AccountValue != GeenGetalWelMapping && !g.InstantInv && SBR_Definities.IsElementGetal(g.Element))
                    {
                        decimal tempval = 0;
                        Decimal.TryParse(g.AccountValue, System.Globalization.NumberStyles.Any, new System.Globalization.CultureInfo("en-US"), out tempval);
                        if (tempval == 0)
                        {
                            continue;
                        }
                    }

                    // Each relation pairs the entry's AccountCode with its prefixed element
                    // identifier, the same key used for de-duplication above.
                    writer.WriteStartElement("map", "MapRelation", mapXmlNS);

                    writer.WriteStartElement("common", "Account", common);
                    writer.WriteElementString("common", "AccountCode", common, g.AccountCode);
                    writer.WriteEndElement();

                    writer.WriteElementString("ElementIdentifier", Bepaal_ElementIdentifierMetPrefix(g.Element));

                    writer.WriteEndElement();
                }

                // Closes only MapContent. WriteEndDocument then closes the Map root element.
                writer.WriteEndElement();
                
                writer.WriteEndDocument();
            }

            //nullen er nu uit knallen
            foreach (var gegeven in w.Gegevens.Where(x => x.AccountValue == LegeGetalWaarde))
            {
                gegeven.AccountValue = "0";
            }
            foreach (var gegeven in w.Gegevens.Where(x => x.AccountValue == GeenGetalWelMapping))
            {
                gegeven.AccountValue = "";
            }

            // Cleared only after both files have been written. An exception earlier leaves it
            // unchanged.
            ValbeVel.DataUtilities.SchermVerlatenMelding = "";
        }

        /// <summary>
        /// Encodes the text as UTF-8 and decodes it again. Characters UTF-8 cannot encode, such as
        /// a lone surrogate, come back as the replacement character, and all other text is returned
        /// unchanged.
        /// </summary>
        public static string RemoveInvalidISOCharacters(string input)
        {
            var bytesIso8859 = System.Text.Encoding.GetEncoding("UTF-8").GetBytes(input);
            var output = System.Text.Encoding.GetEncoding("UTF-8").GetString(bytesIso8859);

            return output;
        }

        /// <summary>
        /// Builds the identifier from the element and its tuple parent, then looks up the entered
        /// value through the string overload.
        /// </summary>
        public static string Bepaal_Waarde(Element element)
        {
            string elementidentifier = Bepaal_ElementIdentifier(element);
            return Bepaal_Waarde(elementidentifier);
        }

        /// <summary>
        /// Builds the identifier as in Bepaal_Waarde and returns whether that entry uses its own
        /// instant.
        /// </summary>
        public static bool Bepaal_InstantInv(Element element)
        {
            string elementidentifier = Bepaal_ElementIdentifier(element);
            return Bepaal_InstantInv(elementidentifier);
        }

        /// <summary>
        /// Builds the identifier as in Bepaal_Waarde and returns that entry's own instant.
        /// </summary>
        public static string Bepaal_Instant(Element element)
        {
            string elementidentifier = Bepaal_ElementIdentifier(element);
            return Bepaal_Instant(elementidentifier);
        }

        /// <summary>
        /// Returns the AccountValue of the first entry with this identifier, or an empty string
        /// when there is none. The marker values are returned unchanged, so before the final
        /// rewrite in Opslaan_Gegevens they can appear here.
        /// </summary>
        public static string Bepaal_Waarde(string elementidentifier)
        {
            var w = Taxonomie;
            var gegeven = w.Gegevens.Where(x => x.ElementIdentifier == elementidentifier).FirstOrDefault();
            string waarde = "";
            if (gegeven != null)
            {
                waarde = gegeven.AccountValue;
            }
            return waarde;
        }

        /// <summary>
        /// Returns the InstantInv flag of the first matching entry, or false when there is none.
        /// </summary>
        public static bool Bepaal_InstantInv(string elementidentifier)
        {
            var w = Taxonomie;
            var gegeven = w.Gegevens.Where(x => x.ElementIdentifier == elementidentifier).FirstOrDefault();
            bool instantinv = false;
            if (gegeven != null)
            {
                instantinv = gegeven.InstantInv;
            }
            return instantinv;
        }

        /// <summary>
        /// Returns the Instant of the first matching entry, or an empty string when there is none.
        /// </summary>
        public static string Bepaal_Instant(string elementidentifier)
        {
            var w = Taxonomie;
            var gegeven = w.Gegevens.Where(x => x.ElementIdentifier == elementidentifier).FirstOrDefault();
            string instant = "";
            if (gegeven != null)
            {
                instant = gegeven.Instant;
            }
            return instant;
        }

        /// <summary>
        /// For an element under a tuple, the identifier is the parent id and the element id, each
        /// run through ZonderPrefix and joined by a comma. Any other element gets just its own id,
        /// run through ZonderPrefix. The lookups above compare against this form.
        /// </summary>
        public static string Bepaal_ElementIdentifier(Element element)
        {
            string elementidentifier = "";
            if (element.Parent != null && element.Parent.Tuple)
            {
                elementidentifier += ZonderPrefix(element.Parent.Id) + ",";
            }
            elementidentifier += ZonderPrefix(element.Id);
            return elementidentifier;
        }
    }

    #endregion
    
}
