/*
 * Loads the reporting data for one client relation or consolidation into the shared Taxonomie. A
 * mapping XML file links account codes to taxonomy elements and creates Gegeven entries, then a
 * data bridge XML file fills in their values, period instants and dimension members. When no data
 * bridge file exists for the reporting year itself, identification master data is set through
 * Instellen_Gegeven. Bijwerken_Gegevens later copies values entered in a panel's controls back
 * into the same Gegevens and Dimensies lists. Opvragen_Gegevens replaces Taxonomie.Gegevens, so it
 * must run before the other two methods can find any entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using System.IO;
using ValbeVel;
using BelvaRix;

namespace TorroNia
{
    public static partial class SBR_Routines
    {

        #region Publieke procedures

        /// <summary>
        /// enkelvoudig selects the client relation path (true) or the consolidation path (false).
        /// rapportagejaar must be a numeric year string, because int.Parse throws a FormatException
        /// otherwise. Nothing happens when no taxonomy is loaded.
        /// </summary>
        public static void Opvragen_Gegevens(bool enkelvoudig, Klantrelatie klantrelatie, Consolidatie consolidatie, string rapportagejaar)
        {
            if (Taxonomie == null)
            {
                return;
            }

            // Gegevens starts empty on every call. Dimensies is not cleared here, so dimensions
            // added by an earlier call remain.
            Taxonomie.Gegevens = new List<Gegeven>();
            // The neighbouring years are fallbacks for the file lookups below, e.g. "2023" gives
            // "2022" and "2024".
            int vorigjaar = int.Parse(rapportagejaar) - 1;
            string s_vorigjaar = vorigjaar.ToString();

            int volgendjaar = int.Parse(rapportagejaar) + 1;
            string s_volgendjaar = volgendjaar.ToString();

            string curdir = Path.Combine(DirectoryMgr.VolledigPadLanlerixKlantdata((klantrelatie != null) ? klantrelatie.Handelsnaam : consolidatie.ConsolidatieNaam), @"XBRLBestanden");
            string fullname = "";

            string datamap = Taxonomie.WerkTaxonomie.DataMap;
            // The lookup order is reporting year, then previous year, then next year, and the
            // first existing file wins. If none exists, no mapping entries are created and
            // Gegevens stays empty.
            fullname = VolledigPadSBRBestand(enkelvoudig, klantrelatie, consolidatie, SBRType.Mapping, rapportagejaar, datamap, false);
            if (!File.Exists(fullname))
            {
                fullname = VolledigPadSBRBestand(enkelvoudig, klantrelatie, consolidatie, SBRType.Mapping, s_vorigjaar, datamap, false);
            }
            if (!File.Exists(fullname))
            {
                fullname = VolledigPadSBRBestand(enkelvoudig, klantrelatie, consolidatie, SBRType.Mapping, s_volgendjaar, datamap, false);
            }

            if (File.Exists(fullname))
            {
                XDocument xdocMapping = XDocument.Load(fullname);
                foreach (var maprelation in xdocMapping.Descendants().Where(x => x.Name.LocalName == "MapRelation"))
                {
                    // Single throws when a MapRelation has no AccountCode descendant or has more
                    // than one at any depth.
                    string accountcode = maprelation.Descendants().Single(x => x.Name.LocalName == "AccountCode").Value;

                    // A direct match of the element Id to the account code is tried first.
                    // Otherwise the element identifier from the relation is used, and
                    // ElementIdentifier takes precedence over ElementName because it is read
                    // second.
                    Element taxonomie_element = Taxonomie.PlatteLijst.FirstOrDefault(x => x.Id == accountcode);
                    if (taxonomie_element == null)
                    {
                        string elementidentifier = "";
                        if (maprelation.Descendants().Any(x => x.Name.LocalName == "ElementName"))
                        {
                            elementidentifier = maprelation.Descendants().Single(x => x.Name.LocalName == "ElementName").Value;
                        }
                        if (maprelation.Descendants().Any(x => x.Name.LocalName == "ElementIdentifier"))
                        {
                            elementidentifier = maprelation.Descendants().Single(x => x.Name.LocalName == "ElementIdentifier").Value;
                        }

                        // A relation whose code and identifier match no element is skipped and
                        // produces no Gegeven.
                        taxonomie_element = Taxonomie.PlatteLijst.FirstOrDefault(x => Bepaal_ElementIdentifier(x) == elementidentifier);
                    }

                    // Budget and forecast account codes get their own copy of the element with the
                    // account code as Id, so several codes can map to one taxonomy element without
                    // sharing it. CloneElement is called only when an element was found.
                    if (taxonomie_element != null && (accountcode.Contains("#budget#") || accountcode.Contains("#prognose#")))
                    {
                        taxonomie_element = SBR_Definities.CloneElement(taxonomie_element);
                        taxonomie_element.Id = accountcode;
                    }

                    if (taxonomie_element != null)
                    {
                        // The identifier is derived from the found or cloned element, not taken
                        // from the XML text.
                        Gegeven gegeven = new Gegeven() { AccountCode = accountcode, Element = taxonomie_element, ElementIdentifier = Bepaal_ElementIdentifier(taxonomie_element) };
                        Taxonomie.Gegevens.Add(gegeven);
                    }
                }
            }

            datamap = Taxonomie.WerkTaxonomie.DataMap;
            // The data bridge file uses the same year fallback order as the mapping file.
            fullname = VolledigPadSBRBestand(enkelvoudig, klantrelatie, consolidatie, SBRType.Databridge, rapportagejaar, datamap, false);
            if (!File.Exists(fullname))
            {
                fullname = VolledigPadSBRBestand(enkelvoudig, klantrelatie, consolidatie, SBRType.Databridge, s_vorigjaar, datamap, false);
            }
            if (!File.Exists(fullname))
            {
                fullname = VolledigPadSBRBestand(enkelvoudig, klantrelatie, consolidatie, SBRType.Databridge, s_volgendjaar, datamap, false);
            }

            if (File.Exists(fullname))
            {
                XDocument xdocDataBridge = XDocument.Load(fullname);
                foreach (var datarow in xdocDataBridge.Descendants().Where(x => x.Name.LocalName == "DataRow"))
                {
                    var periodeInstant = datarow.Descendants().FirstOrDefault(x => x.Name.LocalName == "PeriodInstant");
                    string accountcode = datarow.Descendants().Single(x => x.Name.LocalName == "AccountCode").Value;

                    // Data rows are only applied to account codes that the mapping turned into a
                    // Gegeven; other rows are ignored.
                    Gegeven gegeven = Taxonomie.Gegevens.FirstOrDefault(x => x.AccountCode == accountcode);
                    if (gegeven != null)
                    {
                        // Each data row for a mapped code must contain exactly one AccountValue
                        // descendant, or Single throws.
                        gegeven.AccountValue = datarow.Descendants().Single(x => x.Name.LocalName == "AccountValue").Value;
                        // InstantInv is true only when a PeriodInstant element exists and has
                        // text. When the element is absent, Instant becomes an empty string.
                        gegeven.InstantInv = (periodeInstant != null && !string.IsNullOrEmpty(periodeInstant.Value));
                        gegeven.Instant = periodeInstant == null ? "" : periodeInstant.Value;

                        foreach (var dimensiemember in datarow.Descendants().Where(x => x.Name.LocalName == "DimensionMember"))
                        {
                            // DimensionMember elements without child elements are skipped. The
                            // others must contain exactly one Member.
                            if (dimensiemember.Descendants().Count() != 0)
                            {
                                string memberid = dimensiemember.Descendants().Single(x => x.Name.LocalName == "Member").Value;
                                if (dimensiemember.Descendants().Any(x => x.Name.LocalName == "Dimension"))
                                {
                                    // When the account code holds an "@", everything from the "@"
                                    // onward is appended to the dimension id. For example,
                                    // dimension "X" with account code "A@1" becomes "X@1", so the
                                    // same dimension is kept apart per suffix.
                                    string dimensieid = ZonderPrefix(dimensiemember.Descendants().Single(x => x.Name.LocalName == "Dimension").Value);
                                    if (accountcode.Contains("@"))
                                    {
                                        dimensieid += accountcode.Substring(accountcode.IndexOf('@'));
                                    }
                                    var detaxonomie_dimensie = Taxonomie.Dimensies.Where(x => x.Id == dimensieid).FirstOrDefault();
                                    // Only unknown ids are added, so the first member seen for an
                                    // id is kept and later rows do not overwrite it.
                                    if (detaxonomie_dimensie == null)
                                    {
                                        Taxonomie.Dimensies.Add(new Dimensie() { Id = dimensieid, Waarde = memberid });
                                    }
                                }
                            }
                        }
                    }
                }
            }

            #region Kopieren legacy stamgegevens naar actueel jaar

            // This block runs only when there is no data bridge file for the exact reporting year.
            // A file found for a fallback year does not count.
            if (!File.Exists(VolledigPadSBRBestand(enkelvoudig, klantrelatie, consolidatie, SBRType.Databridge, rapportagejaar, datamap, false)))
            {
                Klantrelatie kr = klantrelatie;
                if (!enkelvoudig)
                {
                    // For a consolidation, the master data comes from the first client relation
                    // whose Consolidatie_ID is empty.
                    kr = DataUtilities.Klantrelatielijst.FirstOrDefault(x => string.IsNullOrEmpty(x.Consolidatie_ID));
                }

                int AantalPeriodes, StartPeriode;
                if (!enkelvoudig)
                {
                    AantalPeriodes = consolidatie.AantalPeriodes;
                    StartPeriode = consolidatie.StartPeriode;
                }
                else
                {
                    AantalPeriodes = klantrelatie.AantalPeriodes.Key;
                    StartPeriode = klantrelatie.StartPeriode;
                }

                #region rapportageperiode

                int rp_start_year = int.Parse(rapportagejaar);
                int rp_stop_year = int.Parse(rapportagejaar);

                int rp_start_month = 1;
                int rp_stop_month = 12;

                // With more than 12 periods the period is the calendar year. Otherwise it runs 12
                // months starting at month StartPeriode + 1. For example, StartPeriode 6 in 2023
                // gives a start of July 2023 and a stop month of 18, which becomes June 2024.
                // StartPeriode 0 gives January to December of the same year. Values outside 0 to
                // 11 make the DateTime constructor throw.
                if (AantalPeriodes <= 12)
                {
                    rp_start_month = StartPeriode + 1;

                    rp_start_year = int.Parse(rapportagejaar);
                    rp_stop_year = int.Parse(rapportagejaar);

                    rp_stop_month = StartPeriode + 12;
                    if (rp_stop_month > 12)
                    {
                        rp_stop_year++;
                        rp_stop_month = rp_stop_month - 12;
                    }
                }

                DateTime rp_start = new DateTime(rp_start_year, rp_start_month, 1);
                // DaysInMonth gives the real last day of the stop month, including February in
                // leap years.
                DateTime rp_stop = new DateTime(rp_stop_year, rp_stop_month, DateTime.DaysInMonth(rp_stop_year, rp_stop_month));

                #endregion

                #region rapportageperiode vorig jaar

                // The previous period is the same calculation shifted back one year. For example,
                // StartPeriode 6 with 2023 gives 2022-07-01 to 2023-06-30.
                int rp_start_year_previous = int.Parse(rapportagejaar) - 1;
                int rp_stop_year_previous = int.Parse(rapportagejaar) - 1;

                int rp_start_month_previous = 1;
                int rp_stop_month_previous = 12;

                if (AantalPeriodes <= 12)
                {
                    rp_start_month_previous = StartPeriode + 1;

                    rp_start_year_previous = int.Parse(rapportagejaar) - 1;
                    rp_stop_year_previous = int.Parse(rapportagejaar) - 1;

                    rp_stop_month_previous = StartPeriode + 12;
                    if (rp_stop_month_previous > 12)
                    {
                        rp_stop_year_previous++;
                        rp_stop_month_previous = rp_stop_month_previous - 12;
                    }
                }

                DateTime rp_start_previous = new DateTime(rp_start_year_previous, rp_start_month_previous, 1);
                DateTime rp_stop_previous = new DateTime(rp_stop_year_previous, rp_stop_month_previous, DateTime.DaysInMonth(rp_stop_year_previous, rp_stop_month_previous));

                #endregion



                #region Eco Identification stamgegevens

                // Each value is stored only when the taxonomy has an input element with this
                // identifier (see Instellen_Gegeven).
                Instellen_Gegeven(@"ChamberOfCommerceRegistrationNumber", kr.Kvknummer);
                Instellen_Gegeven(@"LegalEntityName", kr.Handelsnaam_Rapportage);

                Instellen_Gegeven(@"FinancialReportingPeriodCurrentStartDate", rp_start.ToString("yyyy-MM-dd"));
                Instellen_Gegeven(@"FinancialReportingPeriodCurrentEndDate", rp_stop.ToString("yyyy-MM-dd"));

                // The previous period dates are only filled when a data bridge file exists for the
                // previous year.
                if (File.Exists(VolledigPadSBRBestand(enkelvoudig, klantrelatie, consolidatie, SBRType.Databridge, s_vorigjaar, datamap, false)))
                {
                    Instellen_Gegeven(@"FinancialReportingPeriodPreviousStartDate", rp_start_previous.ToString("yyyy-MM-dd"));
                    Instellen_Gegeven(@"FinancialReportingPeriodPreviousEndDate", rp_stop_previous.ToString("yyyy-MM-dd"));
                }

                // The culture "nl-NL" selects the Dutch address elements. The Dutch postal code is
                // normalised, e.g. "1234 ab" becomes "1234AB", while a foreign postal code is
                // stored as given.
                if (kr.CultuurInformatie == "nl-NL")
                {
                    Instellen_Gegeven(@"EntityAddressPresentation,StreetNameNL", kr.Adres);
                    Instellen_Gegeven(@"EntityAddressPresentation,PostalCodeNL", kr.Postcode.Replace(" ", string.Empty).Trim().ToUpper());
                    Instellen_Gegeven(@"EntityAddressPresentation,PlaceOfResidenceNL", kr.Woonplaats);
                }
                else
                {
                    Instellen_Gegeven(@"EntityAddressPresentation,StreetNameAbroad", kr.Adres);
                    Instellen_Gegeven(@"EntityAddressPresentation,PostalCodeAbroad", kr.Postcode);
                    Instellen_Gegeven(@"EntityAddressPresentation,PlaceOfResidenceAbroad", kr.Woonplaats);
                }

                #endregion

            }
            #endregion
        }

        /// <summary>
        /// Finds the element whose identifier matches and does nothing when there is none or when
        /// it is not an input element (Invoer). It reuses the first Gegeven with that identifier,
        /// or creates one that takes the element Id as account code, and then overwrites its
        /// AccountValue.
        /// </summary>
        public static void Instellen_Gegeven(string elementidentifier, string accountvalue)
        {
            var taxonomie = Taxonomie;

            var element = taxonomie.PlatteLijst.FirstOrDefault(x => Bepaal_ElementIdentifier(x) == elementidentifier);
            if (element == null)
            {
                return;
            }
            if (!element.Invoer)
            {
                return;
            }

            Gegeven gegeven = taxonomie.Gegevens.Where(x => x.ElementIdentifier == elementidentifier).FirstOrDefault();
            if (gegeven == null)
            {
                gegeven = new Gegeven() { AccountCode = element.Id, ElementIdentifier = elementidentifier, Element = element };
                taxonomie.Gegevens.Add(gegeven);
            }
            gegeven.AccountValue = accountvalue;
        }

        /// <summary>
        /// Writes the panel's input back into the taxonomy. Each non-Label control's Tag decides
        /// its role: an Element updates a Gegeven, a Dimensie updates a dimension value, and any
        /// other tag is ignored.
        /// </summary>
        public static void Bijwerken_Gegevens(Panel panel)
        {
            var taxonomie = Taxonomie;
            if (taxonomie == null)
            {
                return;
            }

            // Labels are excluded by exact type, so controls derived from Label are still visited.
            IEnumerable<Control> controls = panel.Controls.Cast<Control>().ToList().Where(x => x.GetType() != typeof(Label));
            foreach (Control control in controls)
            {
                #region Element

                Element element = control.Tag as Element;
                if (element != null)
                {
                    string elementidentifier = Bepaal_ElementIdentifier(element);

                    // Several controls can serve one element (value, instant checkbox, instant
                    // date), and all of them update the same Gegeven, which is created when
                    // missing.
                    Gegeven gegeven = taxonomie.Gegevens.Where(x => x.ElementIdentifier == elementidentifier).FirstOrDefault();
                    if (gegeven == null)
                    {
                        gegeven = new Gegeven() { AccountCode = element.Id, ElementIdentifier = elementidentifier, Element = control.Tag as Element };
                        taxonomie.Gegevens.Add(gegeven);
                    }

                    // Controls are recognised by name markers. The "@instant@" picker reads
                    // InstantInv, so it sees the checkbox state of this pass only when the
                    // "@instant_inv@" checkbox comes earlier in the panel's Controls order;
                    // otherwise it uses the previously stored flag.
                    if (control.Name.Contains(@"@instant_inv@"))
                    {
                        gegeven.InstantInv = (control as CheckBox).Checked;
                        continue;
                    }

                    if (control.Name.Contains(@"@instant@"))
                    {
                        if (gegeven.InstantInv)
                        {
                            gegeven.Instant = (control as DateTimePicker).Value.ToString("yyyy-MM-dd");
                        }
                        else
                        {
                            gegeven.Instant = "";
                        }
                        continue;
                    }

                    switch (element.Type)
                    {
                        case "dateItemType":
                            {
                                // Date elements pair an "@dtp@" picker with an "@chk@" checkbox of
                                // the same name. The checkbox itself is skipped, and the picker's
                                // value is cleared to an empty string when that checkbox is
                                // unchecked.
                                if (control.Name.Contains(@"@chk@"))
                                {
                                    continue;
                                }
                                gegeven.AccountValue = (control as DateTimePicker).Value.ToString("yyyy-MM-dd");
                                CheckBox chk = panel.Controls[control.Name.Replace(@"@dtp@", @"@chk@")] as CheckBox;
                                if (!chk.Checked)
                                {
                                    gegeven.AccountValue = "";
                                }
                                break;
                            }

                        case "booleanItemType":
                            {
                                // Boolean elements are stored as the lowercase strings "true" and
                                // "false".
                                gegeven.AccountValue = (control as CheckBox).Checked ? "true" : "false";
                                break;
                            }

                        default:
                            {
                                gegeven.AccountValue = control.Text;
                                break;
                            }
                    }

                    // For numeric elements, the formatted value from SBR_Definities replaces
                    // whatever the switch stored, based on the control's text.
                    if (SBR_Definities.IsElementGetal(element))
                    {
                        gegeven.AccountValue = SBR_Definities.BepaalGetalElementMetOpmaak(element, control.Text);
                    }


                    continue;
                }

                #endregion

                #region Dimensions

                Dimensie dimensie = control.Tag as Dimensie;
                if (dimensie != null)
                {
                    // The Tag's dimension id passes through ZonderPrefix before the lookup, and
                    // dimensions not present in Dimensies are ignored.
                    Dimensie taxonomie_dimensie = taxonomie.Dimensies.Where(x => x.Id == ZonderPrefix(dimensie.Id)).FirstOrDefault();
                    if (taxonomie_dimensie != null)
                    {
                        // With a choice list, the Id of the choice whose Omschrijving equals the
                        // control text is stored. Text matching no choice leaves the value
                        // unchanged. Without choices, the raw text is stored.
                        if (taxonomie_dimensie.Keuzes.Count != 0)
                        {
                            Keuze keuze = taxonomie_dimensie.Keuzes.Where(x => x.Omschrijving == control.Text).FirstOrDefault();
                            if (keuze != null)
                            {
                                taxonomie_dimensie.Waarde = keuze.Id;
                            }
                        }
                        else
                        {
                            taxonomie_dimensie.Waarde = control.Text;
                        }
                    }
                }

                #endregion

            }
        }

        #endregion

    }

}
