/*
 * Builds an element tree from taxonomy concept nodes, flattens it into a numbered list, and turns
 * it into WinForms panels. The tree is built by recursion over the concept nodes: each node fills
 * in type, length, pattern, choice, debit/credit and dimension data. Flattening walks the tree
 * depth-first into PlatteLijst, sets row numbers and sort indexes, and pushes consolidation and
 * typed-dimension flags up to the ancestors. When typed dimensions are switched on, it first
 * inserts numbered copies of subtrees. The shared Taxonomie is saved as XML. The main panel gets
 * one label, picture and button row per top-level element that needs input, and each button opens
 * an input form and records the result in Taxonomie.Controle.
 */
using System.ServiceModel;

using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System;
using System.IO;
using Noogen.Validation;
using Microsoft.Practices.EnterpriseLibrary.Logging;

using Lanlerix;
using System.Xml.Serialization;
using MelveVik;
using System.Data;
using ValbeVel;

namespace TorroNia
{
    public static partial class SBR_Routines
    {
        /// <summary>
        /// Recursively turns each concept node into an Element under element, then descends into
        /// the node's child nodes with the new Element as parent. The new Element is added to
        /// element.Elementen before its fields are filled in, so the parent's list holds the
        /// finished object once the loop body ends.
        /// </summary>
        private static void Opvragen_SubElementen_Taxonomie(SBR_TaxonomyBrowser.GetDTSBasicXBRLConceptNode[] conceptnodes, Element element)
        {
            Taxonomie taxonomie = Taxonomie;

            foreach (var node in conceptnodes)
            {
                Element elementsubexport = new Element()
                {
                    Id = node.Concept.ConceptId,
                    Omschrijving = node.Concept.ConceptLabel,
                    Type = "",
                    DC = "",
                    MinLengte = 0,
                    MaxLengte = 0,
                    Opmaak = "",
                    Parent = element,
                    Tuple = node.Concept.SubstitutionGroup == SBR_TaxonomyBrowser.v4ConceptSubstitutionGroupType.tuple,
                    PeriodType = node.Concept.PeriodType.ToString(),
                };

                // Called while Type, DC, the lengths, pattern, choices and dimensions still hold
                // their initial values, so the result can only depend on the fields set in the
                // initializer above.
                elementsubexport.Invoer = ElementVerplichtVoorDefinitie(elementsubexport);
                element.Elementen.Add(elementsubexport);
                if (node.Concept.ComplexType != null)
                {
                    if (node.Concept.ComplexType.Item != null)
                    {
                        // Wel complextype
                        elementsubexport.Type = node.Concept.ComplexType.name;
                        // Facets are only read when the complex type holds simple content with a
                        // restriction; any other content keeps the complex type name as Type.
                        var itemsc = node.Concept.ComplexType.Item as SBR_TaxonomyBrowser.XmlSchemaSimpleContent;
                        if (itemsc != null)
                        {
                            // An abstract concept has its Type cleared, so it falls through to the
                            // data-type mapping further down. If its data type is not in that
                            // list, Type stays empty.
                            if (node.Concept.IsAbstract)
                            {
                                elementsubexport.Type = "";
                            }
                            var itemscr = itemsc.Item as SBR_TaxonomyBrowser.XmlSchemaSimpleContentRestriction;
                            if (itemscr != null && itemscr.Items != null)
                            {
                                foreach (SBR_TaxonomyBrowser.XmlSchemaFacet itemsr in itemscr.Items)
                                {
                                    // Both the length and the maxLength facet write MaxLengte, so
                                    // whichever comes later in the facet list wins. For example, a
                                    // single length facet of 8 gives MaxLengte 8 and leaves
                                    // MinLengte at 0. int.Parse throws on a non-numeric facet
                                    // value.
                                    if (itemsr is SBR_TaxonomyBrowser.XmlSchemaLengthFacet)
                                    {
                                        elementsubexport.MaxLengte = int.Parse(itemsr.value);
                                    }
                                    if (itemsr is SBR_TaxonomyBrowser.XmlSchemaMinLengthFacet)
                                    {
                                        elementsubexport.MinLengte = int.Parse(itemsr.value);
                                    }
                                    if (itemsr is SBR_TaxonomyBrowser.XmlSchemaMaxLengthFacet)
                                    {
                                        elementsubexport.MaxLengte = int.Parse(itemsr.value);
                                    }
                                    if (itemsr is SBR_TaxonomyBrowser.XmlSchemaPatternFacet)
                                    {
                                        elementsubexport.Opmaak = itemsr.value;
                                    }
                                    // Each enumeration facet adds one choice with the facet's id
                                    // and value, and no duplicate check is made here.
                                    if (itemsr is SBR_TaxonomyBrowser.XmlSchemaEnumerationFacet)
                                    {
                                        elementsubexport.Keuzes.Add(new Keuze()
                                        {
                                            Id = itemsr.id,
                                            Omschrijving = itemsr.value
                                        });
                                    }
                                }
                            }
                        }
                    }

                }
                // Reached when no complex type name was set, or when it was cleared for an
                // abstract concept. A data type outside these seven cases leaves Type empty.
                if (string.IsNullOrEmpty(elementsubexport.Type)) // Niet lijstitem of plug zonder complextype
                {
                    switch (node.Concept.DataType)
                    {
                        case "date":
                            elementsubexport.Type = "dateItemType"; break;
                        case "decimal":
                            elementsubexport.Type = "decimalItemType"; break;
                        case "shares":
                            elementsubexport.Type = "sharesItemType"; break;
                        case "pure":
                            elementsubexport.Type = "percentItemType"; break;
                        case "integer":
                            elementsubexport.Type = "integerItemType"; break;
                        case "nonNegativeInteger":
                            elementsubexport.Type = "nonNegativeInteger12VItemType"; break;
                        case "monetary":
                            elementsubexport.Type = "monetaryItemType"; break;
                    }
                }

                // A balance value other than these three leaves DC at its empty initial value.
                switch (node.Concept.Balance)
                {
                    case SBR_TaxonomyBrowser.v4ConceptBalanceType.debit: elementsubexport.DC = "D"; break;
                    case SBR_TaxonomyBrowser.v4ConceptBalanceType.credit: elementsubexport.DC = "C"; break;
                    case SBR_TaxonomyBrowser.v4ConceptBalanceType.none: elementsubexport.DC = "N"; break;
                }

                if (node.Concept.DimensionalMembersSet != null)
                {
                    foreach (var dtsdimensiemember in node.Concept.DimensionalMembersSet)
                    {
                        string dimensieomschrijving;
                        // Dimensions are merged by DimensionId, so a dimension listed more than
                        // once in the member set becomes one Dimensie with the combined members.
                        Dimensie dimensie = elementsubexport.Dimensies.Where(x => x.Id == dtsdimensiemember.DimensionId).FirstOrDefault();
                        if (dimensie == null)
                        {
                            // The "[as]" marker is removed from the label, so "Basis [as]" becomes
                            // "Basis".
                            dimensieomschrijving = dtsdimensiemember.DimensionLabel.Replace("[as]", "").Trim();
                            dimensie = new Dimensie()
                            {
                                Id = dtsdimensiemember.DimensionId,
                                Omschrijving = dimensieomschrijving,
                                Typed = dtsdimensiemember.IsTypedDimension
                            };
                            elementsubexport.Dimensies.Add(dimensie);
                        }
                        if (dtsdimensiemember.DimMembers != null)
                        {
                            foreach (var dimensiemember in dtsdimensiemember.DimMembers)
                            {
                                // Members are deduplicated by MemberName, and "[member]" is
                                // stripped from the label.
                                if (!dimensie.Keuzes.Any(x => x.Id == dimensiemember.MemberName))
                                {
                                    dimensie.Keuzes.Add(new Keuze()
                                    {
                                        Id = dimensiemember.MemberName,
                                        Omschrijving = dimensiemember.MemberLabel.Replace("[member]", "").Trim()
                                    });
                                }
                            }

                            // Outside these two axes, a dimension with more than one member is
                            // treated as typed, even when the taxonomy did not mark it typed. For
                            // example, two members gives Typed true, while one member keeps the
                            // value from IsTypedDimension.
                            if (!dtsdimensiemember.DimensionId.Contains("BasisOfPreparationAxis") &&
                                !dtsdimensiemember.DimensionId.Contains("FinancialStatementsTypeAxis"))
                            {
                                if (dimensie.Keuzes.Count > 1)
                                {
                                    dimensie.Typed = true;
                                }
                            }
                        }
                        else
                        {
                            // Without a member list, the single member named on the dimension
                            // entry itself is used, provided the name is not empty.
                            if (!string.IsNullOrEmpty(dtsdimensiemember.MemberName))
                            {
                                if (!dimensie.Keuzes.Any(x => x.Id == dtsdimensiemember.MemberName))
                                {
                                    dimensie.Keuzes.Add(new Keuze()
                                    {
                                        Id = dtsdimensiemember.MemberName,
                                        Omschrijving = dtsdimensiemember.MemberLabel.Replace("[member]", "").Trim()
                                    });
                                }
                            }
                        }
                    }
                }
                if (node.Nodes.Count() > 0)
                {
                    Opvragen_SubElementen_Taxonomie(node.Nodes, elementsubexport);
                }
            }
        }

        /// <summary>
        /// A null taxonomy is ignored. Otherwise PlatteLijst is rebuilt from scratch, so earlier
        /// contents are discarded.
        /// </summary>
        public static void Plattelijst_Taxonomie(Taxonomie taxonomie, Boolean typeddimensies)
        {
            if (taxonomie == null)
            {
                return;
            }

            taxonomie.PlatteLijst = new List<Element>();

            Plattelijst_Taxonomie_Elementen(taxonomie, null, taxonomie.Elementen, typeddimensies);
            // After flattening, each direct child of a top-level element gets that element's
            // RegelNr in place of its own sibling position. For example, all children of the third
            // top-level element get 3, which the main panel then shows as "003".
            foreach (Element i in taxonomie.Elementen)
            {
                foreach (Element k in i.Elementen)
                {
                    k.RegelNr = i.RegelNr;
                }
            }
        }

        /// <summary>
        /// Depth-first pre-order walk that appends every element to PlatteLijst. Before numbering a
        /// child list, it may expand that list with numbered copies for typed dimensions.
        /// </summary>
        public static void Plattelijst_Taxonomie_Elementen(Taxonomie taxonomie, Element parent, List<Element> elementen, Boolean typeddimensies)
        {
            int aantaltyped = 0;
            if (parent != null)
            {
                // AantalTyped is a string, and null counts as "1". At the top level the parent is
                // null, so the count stays 0 and nothing is expanded there. int.Parse throws on a
                // non-numeric value.
                aantaltyped = int.Parse(parent.AantalTyped ?? "1");
            }
            if (typeddimensies && aantaltyped > 1)
            {
                List<Element> toevoegen = new List<Element>();
                // With AantalTyped "3", copies of the parent with ids "X@2" and "X@3" are made,
                // and each receives copies of the parent's current children numbered the same way.
                for (int i = 2; i <= aantaltyped; i++)
                {
                    Element elementsubexport2 = new Element()
                    {
                        Id = parent.Id + "@" + i.ToString(),
                        Omschrijving = parent.Omschrijving + " " + i.ToString(),
                        Beschrijving = parent.Beschrijving,
                        Type = parent.Type,
                        DC = parent.DC,
                        Invoer = parent.Invoer,
                        Keuzes = parent.Keuzes,
                        Berekeningen = parent.Berekeningen,
                        MaxLengte = parent.MaxLengte,
                        MinLengte = parent.MinLengte,
                        PeriodType = parent.PeriodType,
                        Sortering = parent.Sortering,
                        Tuple = parent.Tuple,
                        VergCijfers = parent.VergCijfers,
                        Verplicht = parent.Verplicht
                    };
                    toevoegen.Add(elementsubexport2);
                    ToevoegenElementenTypedDimensie(i, toevoegen, elementsubexport2, elementen);
                }
                // The copies are appended only after all of them are built, so the loop that
                // copies children never walks a list that is growing. They are then numbered and
                // flattened in the loop below like the original children.
                foreach (Element l in toevoegen)
                {
                    l.Parent = parent;
                    elementen.Add(l);
                }
            }

            int sortering = 0;
            foreach (Element element in elementen)
            {
                sortering += 1;
                // RegelNr is the 1-based position among siblings, while Sortering is the index in
                // the whole flat list. For example, an element added when PlatteLijst already
                // holds 5 entries gets Sortering 5.
                element.RegelNr = sortering;
                taxonomie.PlatteLijst.Add(element);
                element.Parent = parent;
                element.Sortering = taxonomie.PlatteLijst.IndexOf(element);
                // The match on "Geconsolideerd" is case-sensitive and looks at the descriptions of
                // the dimension choices only.
                element.Consolidatie = element.Dimensies.Any(x => x.Keuzes.Any(y => y.Omschrijving.Contains("Geconsolideerd")));
                // Parents are handled before their children, so an element's own flags are set
                // here before its descendants OR theirs into it. Doing the children first would
                // let these assignments overwrite the propagated flags.
                element.TypedDimensie = element.Dimensies.Any(x => x.Typed);

                // Either flag marks every ancestor up to the root. A flag once set on an ancestor
                // stays set, so any flagged descendant marks it.
                if (element.Consolidatie || element.TypedDimensie)
                {
                    for (Element parel = element.Parent; parel != null; parel = parel.Parent)
                    {
                        parel.Consolidatie = parel.Consolidatie || element.Consolidatie;
                        parel.TypedDimensie = parel.TypedDimensie || element.TypedDimensie;
                    }
                }
                if (element.Elementen != null && element.Elementen.Count() > 0)
                {
                    Plattelijst_Taxonomie_Elementen(taxonomie, element, element.Elementen, typeddimensies);
                }
            }
        }

        public static void ToevoegenElementenTypedDimensie(int dimtel, List<Element> toevoegen, Element dimparent, List<Element> elementen)
        {
            foreach (Element element in elementen)
            {
                Element elementsubexport = new Element()
                {
                    Id = element.Id + "@" + dimtel.ToString(),
                    Omschrijving = element.Omschrijving + " " + dimtel.ToString(),
                    Beschrijving = element.Beschrijving,
                    Type = element.Type,
                    DC = element.DC,
                    Invoer = element.Invoer,
                    Keuzes = element.Keuzes,
                    Parent = dimparent,
                    Berekeningen = element.Berekeningen,
                    MaxLengte = element.MaxLengte,
                    MinLengte = element.MinLengte,
                    PeriodType = element.PeriodType,
                    Sortering = element.Sortering,
                    Tuple = element.Tuple,
                    VergCijfers = element.VergCijfers,
                    Verplicht = element.Verplicht
                };
                dimparent.Elementen.Add(elementsubexport);
                // A copy stays an input field only if the original was one and has at least one
                // typed dimension.
                if (elementsubexport.Invoer)
                {
                    elementsubexport.Invoer = element.Dimensies.Any(x => x.Typed);
                }
                foreach (Dimensie dimensie in element.Dimensies)
                {
                    Dimensie dimid = new Dimensie()
                    {
                        Id = dimensie.Id + (dimensie.Typed ? "@" + dimtel.ToString() : ""),
                        Omschrijving = dimensie.Omschrijving + (dimensie.Typed ? " " + dimtel.ToString() : ""),
                        Typed = dimensie.Typed,
                        Keuzes = dimensie.Keuzes,
                        Waarde = dimensie.Waarde
                    };
                    elementsubexport.Dimensies.Add(dimid);
                }
                // The original is marked as having one typed instance. When the flattening later
                // recurses into it, it therefore makes no further copies at that level. The copies
                // never set AantalTyped, so they fall back to "1".
                element.AantalTyped = "1";
                if (element.Elementen.Count > 0)
                {
                    ToevoegenElementenTypedDimensie(dimtel, toevoegen, elementsubexport, element.Elementen);
                }
            }
        }

        /// <summary>
        /// Write errors are logged and thrown again, so the caller finds out the file was not
        /// saved.
        /// </summary>
        public static void Opslaan_Taxonomie(WerkTaxonomie werktaxonomie)
        {
            // The shared Taxonomie is what gets written. werktaxonomie only supplies the name used
            // to build the file path.
            Taxonomie taxonomie = Taxonomie;
            try
            {
                string bestandspad = DirectoryMgr.VolledigPadTaxonomieBestand(werktaxonomie.Naam);
                // Creates the folder when it is missing, so the StreamWriter below does not fail
                // for a new taxonomy name.
                Directory.CreateDirectory(Path.GetDirectoryName(bestandspad));
                XmlSerializer serializer = new XmlSerializer(typeof(Taxonomie));
                // StreamWriter replaces any existing file, and the using block closes it even when
                // serialization throws.
                using (System.IO.StreamWriter file = new StreamWriter(bestandspad))
                {
                    serializer.Serialize(file, taxonomie);
                }
            }
            catch(Exception ex)
            {
                Logger.Write(ex);
                throw;
            }
        }

        /// <summary>
        /// Clones the template panel and lays out one row per qualifying top-level element. Each
        /// row's label, picture and button is cloned from the template control of the same kind and
        /// keeps that control's X position. The row height is the vertical gap between lblBasis1
        /// and lblBasis2.
        /// </summary>
        public static Panel Genereren_Hoofd_Panel(Panel basispanel)
        {
            Taxonomie taxonomie = Taxonomie;
            Panel hoofdpanel = SBR_Definities.ClonePanel(basispanel);
            hoofdpanel.Name = "pnlInvoer";

            Label lbl1 = basispanel.Controls["lblBasis1"] as Label;
            Label lbl2 = basispanel.Controls["lblBasis2"] as Label;
            Button btn = basispanel.Controls["butBasis"] as Button;
            PictureBox pct = basispanel.Controls["pctbBasis"] as PictureBox;
            // For example, lblBasis1 at Y 10 and lblBasis2 at Y 35 give a row height of 25, so the
            // third row's label sits at Y 60.
            Int32 hoogte = lbl2.Location.Y - lbl1.Location.Y;
            int x = 0;
            int y = 0;
            int regelnr = 0;

            foreach (Element elm in taxonomie.Elementen)
            {
                // Only the first child's subtree decides whether the row is shown. First() throws
                // when a top-level element has no children.
                Element first = elm.Elementen.First();
                // regelnr only advances for rows that are added, so skipped elements leave no gaps
                // in the layout.
                if (Controle_Genereren_Hoofd_Element(first.Elementen))
                {
                    x = lbl1.Location.X;
                    y = lbl1.Location.Y + (regelnr * hoogte);
                    Label lbl = SBR_Definities.CloneLabel(lbl1);
                    lbl.Location = new Point(x, y);
                    lbl.Name = "lbl" + elm.Id;
                    // The row number is padded to three digits, so RegelNr 7 produces a caption
                    // starting "007_".
                    lbl.Text = first.RegelNr.ToString("000") + "_" + SBR_Definities.BijwerkenTitel(first.Omschrijving);
                    hoofdpanel.Controls.Add(lbl);

                    x = pct.Location.X;
                    y = pct.Location.Y + (regelnr * hoogte);
                    PictureBox pctb = SBR_Definities.ClonePictureBox(pct);
                    pctb.Location = new Point(x, y);
                    pctb.Name = "pctb" + elm.Id;
                    pctb.Text = "Invoer";
                    hoofdpanel.Controls.Add(pctb);

                    // The key "pctb" plus the element id is the same one button_Click builds to
                    // find this row's picture and status.
                    taxonomie.Controle.Add(pctb.Name, new Controle(){PictureBox = pctb});

                    x = btn.Location.X;
                    y = btn.Location.Y + (regelnr * hoogte);
                    Button but = SBR_Definities.CloneButton(btn);
                    but.Location = new Point(x, y);
                    but.Name = "btn" + elm.Id;
                    but.Text = "Invoer";
                    // The element is stored in Tag so the click handler knows which subtree to
                    // open in the input form.
                    but.Tag = elm;
                    but.Click += new EventHandler(button_Click);
                    hoofdpanel.Controls.Add(but);
                    regelnr += 1;
                }
            }
            PCSchermLayout.TekenVelden(hoofdpanel);
            return hoofdpanel;
        }

        /// <summary>
        /// Opens the input form for the element behind the clicked button. An OK result shows the
        /// Akkoord image and sets Akkoord true; any other result shows NietAkkoord and sets it
        /// false.
        /// </summary>
        private static void button_Click(object sender, EventArgs e)
        {
            Button btn = sender as Button;
            Element ts = btn.Tag as Element;

            PictureBox pic = Taxonomie.Controle["pctb" + ts.Id].PictureBox;
            // The button's parent is the generated panel, and the panel's parent is expected to be
            // the form. If that parent is not a Form, parentform is null.
            Form parentform = btn.Parent.Parent as Form;

            FrmSBRInvoer frmSBRInvoer = new FrmSBRInvoer(parentform, ts);
            if (frmSBRInvoer.ShowDialog() == DialogResult.OK)
            {
                PCSchermLayout.ToonPlaatjeInPicturebox(null, pic, Plaatjes.Akkoord.ToString(), true, PCSchermLayout.GEEN_SCHALINGWAARDE);
                Taxonomie.Controle["pctb" + ts.Id].Akkoord = true;
            }
            else
            {
                PCSchermLayout.ToonPlaatjeInPicturebox(null, pic, Plaatjes.NietAkkoord.ToString(), true, PCSchermLayout.GEEN_SCHALINGWAARDE);
                Taxonomie.Controle["pctb" + ts.Id].Akkoord = false;
            }
        }

        /// <summary>
        /// Depth-first search that returns true at the first element that is an input field, that
        /// has such a descendant, or that is required for validation. An empty list returns false.
        /// </summary>
        public static Boolean Controle_Genereren_Hoofd_Element(List<Element> elementen)
        {
            bool invoer = false;
            foreach (Element element in elementen)
            {
                invoer = element.Invoer || Controle_Genereren_Hoofd_Element(element.Elementen);
                if (invoer || ElementVerplichtVoorValidatie(element))
                {
                    return true;
                }
            }
            return false;
        }
        
        /// <summary>
        /// Clones the template panel, stores it in CPanel, and fills it with controls for element.
        /// The row counter is passed by reference, so the controls code can advance it across
        /// nested calls.
        /// </summary>
        public static Panel Genereren_Invoer_Panel(Element element, Panel basispanel, ValidationProvider validationprovider)
        {
            Taxonomie taxonomie = Taxonomie;
            Panel invoerpanel = SBR_Definities.ClonePanel(basispanel);
            CPanel = invoerpanel;
            int regelnr = 0;
            // Clears the Gegenereerd flag on every taxonomy dimension, so flags left over from an
            // earlier panel start out false for this one.
            foreach (Dimensie dimensie in taxonomie.Dimensies)
            {
                dimensie.Gegenereerd = false;
            }
            Genereren_Invoer_Panel_Controls(element, basispanel, invoerpanel, validationprovider, ref regelnr);
            PCSchermLayout.TekenVelden(invoerpanel);
            return invoerpanel;
        }
    }
}
