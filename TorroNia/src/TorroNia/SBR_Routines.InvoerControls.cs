/*
 * Builds a data-entry screen from a tree of Element objects by cloning template controls from a
 * base panel, placing them in rows and filling them with the stored values. For each element that
 * is input or required, it adds a label plus a picker, check box, combo box or text box, and
 * registers validation rules on the given provider. Child elements are handled recursively, and
 * all levels share one row counter passed by ref. Event handlers wired here link controls by names
 * built from element ids: date check boxes show or hide their picker, numeric boxes filter
 * keystrokes, double-click opens a text editor, and leaving a box recalculates the totals of
 * numeric ancestors.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Web;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using System.Globalization;
using Noogen.Validation;

namespace TorroNia
{
    public static partial class SBR_Routines
    {
		#region Generate Screen Methods

        #region Generate ControlsMethods

		/// <summary>
		/// Lays out controls for the children of hoofdelement onto panel, starting at row regel and
		/// leaving regel one past the last row used. Each shown element takes one row, and each
		/// newly generated typed dimension takes one extra row. Templates are read from basispanel
		/// and never added to panel themselves.
		/// </summary>
		public static void Genereren_Invoer_Panel_Controls(Element hoofdelement, Panel basispanel, Panel panel, ValidationProvider validationprovider, ref int regel)
		{
            Taxonomie taxonomie = Taxonomie;
            // These texts are format strings; each gets the label text as argument {0} when a rule
            // is created below.
            string errorMessage = ValbeVel.Taalmodule.GetInstance().Foutmelding("SBR", "OpmaakFoutief");
            string errorMessageRequired = ValbeVel.Taalmodule.GetInstance().Foutmelding("SBR", "VerplichtOpmaakFoutief");
            string requiredMessage = ValbeVel.Taalmodule.GetInstance().Foutmelding("SBR", "Verplicht");

            // The templates are looked up by these exact control names; positions, fonts and sizes
            // of every generated control are derived from them.
            Label elementLabel = basispanel.Controls["lblBasis"] as Label;
            Label sectionLabel = basispanel.Controls["lblGroep"] as Label;
            TextBox elementTextBox = basispanel.Controls["txtBasis1"] as TextBox;
            TextBox elementIdTextBox = basispanel.Controls["txtBasis2"] as TextBox;
            ComboBox elementComboBox = basispanel.Controls["cmbBasis"] as ComboBox;
            DateTimePicker elementDateTimePicker = basispanel.Controls["dtpBasis"] as DateTimePicker;
            CheckBox elementCheckBox = basispanel.Controls["chkBasis"] as CheckBox;

            string waarde = "";
            string type = "";
            int beginx = 0;
            int beginy = 0;
            int lengte = 0;
            int breedte = 0;
            int test = 0;
            // Never shown; it is only used to measure text widths through PreferredWidth, and is
            // reused for every measurement below.
            Label testlabel = new Label();
            ValidationRule rule;
            // Row pitch is the vertical gap between the two template text boxes. For example,
            // txtBasis1 at Y=10 and txtBasis2 at Y=35 give diff=25, so row 3 is drawn 75 pixels
            // below the template.
            int diff = elementIdTextBox.Location.Y - elementTextBox.Location.Y;

            foreach (Element element in hoofdelement.Elementen)
            {
                // Reset for each element so the text-box branch's null check only sees a rule made
                // for this element.
                rule = null;
                // Elements failing this test get no row, but their children are still visited by
                // the recursion at the end of the loop.
                if (element.Invoer || ElementVerplichtVoorValidatie(element))
                {
                    lengte = 0;
                    breedte = 0;

                    beginx = elementLabel.Location.X;
                    beginy = elementLabel.Location.Y + regel * diff;
                    // Elements that have children get the section-label style instead of the plain
                    // element style.
                    Label label = (element.Elementen.Count() != 0) ? SBR_Definities.CloneLabel(sectionLabel) : SBR_Definities.CloneLabel(elementLabel);
                    label.Location = new Point(beginx, beginy);
                    label.Name = "lbl" + element.Id;
                    label.Text = SBR_Definities.BijwerkenTitel(element.Omschrijving);
                    // Debit/credit elements get their marker appended to the caption, e.g. "Omzet"
                    // becomes "Omzet (C)".
                    if (element.DC == "D" || element.DC == "C")
                    {
                        label.Text = label.Text + " (" + element.DC + ")";
                    }
                    panel.Controls.Add(label);

                    // The input column starts at the template text box's X unless the label is
                    // wider. For example, a label at X=10 that is 200 wide gives 210, which beats
                    // a template X of 150.
                    test = elementLabel.Location.X + label.Width;
                    beginx = elementTextBox.Location.X;
                    if (test > beginx)
                    {
                        beginx = test;
                    }
                    beginy = elementTextBox.Location.Y + regel * diff;
                    // Extra choices are appended to the element's own list, so such an element is
                    // then treated as a choice list below.
                    if (SBR_Definities.AfwijkendeElementKeuzes(element) != null)
                    {
                        element.Keuzes.AddRange(SBR_Definities.AfwijkendeElementKeuzes(element));
                    }

                    type = element.Type;

                    // Any choices override the declared type, so the combo-box branch is taken
                    // even for typed elements.
                    if (element.Keuzes.Count() != 0)
                    {
                        type = "Keuzelijst";
                    }

                    switch (type)
                    {
                        // An empty type leaves only the label, which acts as a heading row.
                        case "":
                            break;
                        // The picker is named "@dtp@"+id and its check box "@chk@"+id;
                        // datecheckbox_CheckedChanged turns one name into the other to pair them.
                        case "dateItemType":
                            waarde = Bepaal_Waarde(element);
                            DateTimePicker combobox = SBR_Definities.CloneDatePicker(elementDateTimePicker);
                            combobox.Name = "@dtp@" + element.Id;
                            combobox.Location = new Point(beginx, beginy);
                            combobox.Tag = element;
                            combobox.TabIndex = panel.Controls.Count;

                            if (!string.IsNullOrEmpty(waarde))
                            {
                                combobox.Checked = true;
                                // Stored dates must be exactly yyyy-MM-dd; any other form makes
                                // ParseExact throw a FormatException.
                                combobox.Value = DateTime.ParseExact(waarde, "yyyy-MM-dd", new CultureInfo("nl-NL"));
                            }

                            if (ElementVerplichtVoorValidatie(element))
                            {
                                //verplichtmetvalidatie
                                rule = new ValidationRule();
                                rule.ErrorMessage = String.Format(requiredMessage, label.Text);
                                rule.IsRequired = true;
                                validationprovider.SetValidationRule(combobox, rule);
                            }

                            // The picker is hidden when there is no stored date, and the check box
                            // next to it controls its visibility afterwards.
                            combobox.Visible = !string.IsNullOrEmpty(waarde);
                            panel.Controls.Add(combobox);

                            CheckBox datecheckBox = SBR_Definities.CloneCheckBox(elementCheckBox);
                            datecheckBox.Name = "@chk@" + element.Id;
                            // The check box sits 10 pixels right of the picker's preferred width
                            // and 4 pixels lower, so it lines up with the picker's text.
                            datecheckBox.Location = new Point(beginx + combobox.PreferredSize.Width + 10, beginy + 4);
                            datecheckBox.Tag = element;
                            datecheckBox.TabIndex = panel.Controls.Count;
                            datecheckBox.CheckedChanged += new EventHandler(datecheckbox_CheckedChanged);

                            // The handler is already attached, so a change of Checked here can
                            // raise CheckedChanged; that handler looks the picker up in CPanel,
                            // and the picker has already been added to panel above.
                            datecheckBox.Checked = !string.IsNullOrEmpty(waarde);
                            panel.Controls.Add(datecheckBox);
                            break; 
                        case "booleanItemType":
                            CheckBox checkBox = SBR_Definities.CloneCheckBox(elementCheckBox);
                            checkBox.Name = "chk" + element.Id;
                            checkBox.Location = new Point(beginx, beginy);
                            checkBox.Tag = element;
                            checkBox.TabIndex = panel.Controls.Count;
                            waarde = Bepaal_Waarde(element);
                            // For booleans the rule carries only the message; IsRequired is left
                            // unset, unlike the other branches.
                            if (ElementVerplichtVoorValidatie(element))
                            {
                                //verplichtmetvalidatie
                                rule = new ValidationRule();
                                rule.ErrorMessage = String.Format(requiredMessage, label.Text);
                                validationprovider.SetValidationRule(checkBox, rule);
                            }

                            // Only "true" and "Ja" tick the box; any other stored value, including
                            // empty, leaves it unchecked.
                            checkBox.Checked = waarde == "true" || waarde == "Ja";
                            panel.Controls.Add(checkBox);
                            break;
                        case "Keuzelijst":
                            ComboBox combobox2 = SBR_Definities.CloneComboBox(elementComboBox);
                            combobox2.Name = "cmb" + element.Id;
                            combobox2.Location = new Point(beginx, beginy);
                            combobox2.Tag = element;
                            combobox2.TabIndex = panel.Controls.Count;
                            // Binding to a list copy shows Keuze.Omschrijving and uses Keuze.Id as
                            // the value. SelectedIndex -1 then clears the first item that binding
                            // selects automatically.
                            combobox2.DataSource = element.Keuzes.ToList();

                            combobox2.DisplayMember = "Omschrijving";
                            combobox2.ValueMember = "Id";
                            combobox2.SelectedIndex = -1;

                            // The width is the widest choice text plus 30 for the drop-down
                            // button. For example, a widest text of 120 pixels gives a 150-pixel
                            // box and drop-down.
                            breedte = 0;
                            foreach (Keuze keuze in element.Keuzes)
                            {
                                testlabel.Font = elementComboBox.Font;
                                testlabel.Text = keuze.Omschrijving;
                                if (testlabel.PreferredWidth > breedte)
                                {
                                    breedte = testlabel.PreferredWidth;
                                }
                            }

                            //last keuze may be too wide!
                            breedte = breedte + 30;
                            combobox2.Size = new Size(breedte, combobox2.Size.Height);
                            combobox2.DropDownWidth = breedte;


                            waarde = Bepaal_Waarde(element);

                            //hack for yesNoItemType
                            if (element.Type == "yesNoItemType")
                            {
                                // yesNo values are stored as true/false, but the choices are
                                // displayed as Ja/Nee, so the value is translated before matching.
                                if (waarde == "false") waarde = "Nee";
                                if (waarde == "true") waarde = "Ja";
                            }

                            //hack for basisdimensions
                            if (string.IsNullOrEmpty(waarde))
                            {
                                if (element.Keuzes.Any(x => x.Omschrijving == "EUR")) waarde = "EUR";
                                if (element.Keuzes.Any(x => x.Omschrijving == "Nederland")) waarde = "Nederland";
                            }

                            // Setting Text selects the item whose display text equals the value,
                            // not the one whose Id does.
                            combobox2.Text = waarde;

                            // The choice is required only when the element carries no typed
                            // dimension.
                            if (!element.Dimensies.Any(x => x.Typed == true))
                            {
                                rule = new ValidationRule();
                                rule.ErrorMessage = String.Format(requiredMessage, label.Text);
                                rule.IsRequired = true;
                                validationprovider.SetValidationRule(combobox2, rule);
                            }
                            panel.Controls.Add(combobox2);
                            break;
                        default:
                            TextBox textbox = SBR_Definities.CloneTextBox(elementTextBox);
                            textbox.Name = "txt" + element.Id;
                            textbox.Location = new Point(beginx, beginy);
                            textbox.Tag = element;
                            textbox.TabIndex = panel.Controls.Count;

                            // lengte is the expected number of characters: 0 or more than 256
                            // becomes 256, a format gives 20, and a numeric element gives 10 (this
                            // check runs last, so it wins).
                            lengte = element.MaxLengte;
                            if (lengte == 0 || lengte > 256)
                            {
                                lengte = 256;
                            }

                            //custom actions
                            if (!string.IsNullOrEmpty(element.Opmaak))
                            {
                                lengte = 20;
                            }

                            if (SBR_Definities.IsElementGetal(element))
                            {
                                lengte = 10;
                            }
                            testlabel.Font = elementTextBox.Font;
                            // The width is that of lengte capital W's, capped at the template
                            // width. For example, a numeric element measures "WWWWWWWWWW".
                            testlabel.Text = string.Join("", Enumerable.Repeat("W", lengte));
                            breedte = testlabel.PreferredWidth;
                            if (breedte > elementTextBox.Size.Width)
                            {
                                breedte = elementTextBox.Size.Width;
                            }
                            textbox.Size = new Size(breedte, elementTextBox.Size.Height);
                            textbox.Text = Bepaal_Waarde(element);

                            // A format makes a regex rule. Required elements use the pattern as
                            // is; optional ones add "|^$" so that empty text still matches. In
                            // both cases validatie_CustomValidationMethod also demands a
                            // full-string match.
                            if (!string.IsNullOrEmpty(element.Opmaak))
                            {
                                rule = new ValidationRule();
                                if (ElementVerplichtVoorValidatie(element))
                                {
                                    rule.RegExPattern = element.Opmaak;
                                    rule.ErrorMessage = String.Format(errorMessageRequired, label.Text);
                                    rule.IsRequired = true;
                                }
                                else
                                {
                                    rule.RegExPattern = element.Opmaak + "|^$";
                                    rule.ErrorMessage = String.Format(errorMessage, label.Text);
                                    rule.IsRequired = false;
                                }

                                rule.CustomValidationMethod += new CustomValidationEventHandler(validatie_CustomValidationMethod);
                            }

                            ////verplichtmetvalidatie
                            if (rule == null)
                            {
                                if (ElementVerplichtVoorValidatie(element))
                                {
                                    rule = new ValidationRule();
                                    rule.ErrorMessage = String.Format(requiredMessage, label.Text);
                                    rule.IsRequired = true;
                                }
                            }

                            if (rule != null)
                            {
                                validationprovider.SetValidationRule(textbox, rule);
                            }

                            // Double-click opens the text editor, KeyPress filters numeric input,
                            // and Leave updates the ancestor totals.
                            textbox.DoubleClick += new EventHandler(textbox_DoubleClick);
                            textbox.KeyPress += new KeyPressEventHandler(textbox_KeyPress);
                            textbox.Leave += new EventHandler(textbox_Leave);
                            panel.Controls.Add(textbox);

                            // Moves past the text box so the optional instant, budget and prognose
                            // controls follow on the same row.
                            beginx = beginx + textbox.Size.Width + 10;

                            // Instant elements get a check box at beginx and a picker shifted
                            // right by the check-box width. The names "chk"+id+"_@instant_inv@"
                            // and "dtp"+id+"_@instant@" are paired by instcheckbox_CheckedChanged.
                            if (element.PeriodType == "instant")
                            {
                                DateTimePicker datepicker = SBR_Definities.CloneDatePicker(elementDateTimePicker);
                                datepicker.Name = "dtp" + element.Id + "_@instant@";
                                // Unlike the date branch, the picker's visibility is not set here;
                                // only the check box's CheckedChanged handler changes it.
                                datepicker.Location = new Point(beginx + MelveVik.PCSchermLayout.BepaalBreedteCheckBox(0), beginy);
                                datepicker.Tag = element;
                                datepicker.TabIndex = panel.Controls.Count;

                                waarde = Bepaal_Instant(element);
                                if (!string.IsNullOrEmpty(waarde))
                                {
                                    datepicker.Checked = true;
                                    datepicker.Value = DateTime.ParseExact(waarde, "yyyy-MM-dd", new CultureInfo("nl-NL"));
                                }

                                panel.Controls.Add(datepicker);

                                CheckBox checkBox2 = SBR_Definities.CloneCheckBox(elementCheckBox);
                                checkBox2.Name = "chk" + element.Id + "_@instant_inv@";
                                checkBox2.Location = new Point(beginx, beginy + 4);
                                checkBox2.Tag = element;
                                checkBox2.TabIndex = panel.Controls.Count;
                                checkBox2.CheckedChanged += new EventHandler(instcheckbox_CheckedChanged);

                                checkBox2.Checked = Bepaal_InstantInv(element);
                                panel.Controls.Add(checkBox2);

                                // Advances past both the check box and the picker, plus a 10-pixel
                                // gap.
                                beginx = beginx + MelveVik.PCSchermLayout.BepaalBreedteCheckBox(0) + datepicker.Width + 10;
                            }
                            // The budget value lives in a clone whose id ends in "#budget#", so
                            // Bepaal_Waarde reads a separate value and the control name differs
                            // from the main box. The budget box only gets the key filter: no
                            // validation rule, double-click or Leave handler.
                            if (element.Budget)
                            {
                                Element budget;
                                budget = SBR_Definities.CloneElement(element);
                                budget.Id = budget.Id + "#budget#";

                                Label labelbudget = SBR_Definities.CloneLabel(elementLabel);
                                labelbudget.Location = new Point(beginx, beginy);
                                labelbudget.Name = "lbl" + budget.Id;
                                labelbudget.Text = "Budget";

                                panel.Controls.Add(labelbudget);

                                beginx = beginx + labelbudget.Width + 10;

                                TextBox textbudget = SBR_Definities.CloneTextBox(elementTextBox);
                                textbudget.Name = "txt" + budget.Id;
                                textbudget.Location = new Point(beginx, beginy);
                                textbudget.Tag = budget;
                                textbudget.TabIndex = panel.Controls.Count;

                                // The length is taken from the original element, but the format
                                // and numeric checks use the clone.
                                lengte = element.MaxLengte;
                                if (lengte == 0 || lengte > 256)
                                {
                                    lengte = 256;
                                }

                                //custom actions
                                if (!string.IsNullOrEmpty(budget.Opmaak))
                                {
                                    lengte = 20;
                                }

                                if (SBR_Definities.IsElementGetal(budget))
                                {
                                    lengte = 10;
                                }
                                testlabel.Font = elementTextBox.Font;
                                testlabel.Text = string.Join("", Enumerable.Repeat("W", lengte));
                                breedte = testlabel.PreferredWidth;
                                if (breedte > elementTextBox.Size.Width)
                                {
                                    breedte = elementTextBox.Size.Width;
                                }
                                textbudget.Size = new Size(breedte, elementTextBox.Size.Height);
                                textbudget.Text = Bepaal_Waarde(budget);

                                textbudget.KeyPress += new KeyPressEventHandler(textbox_KeyPress);

                                panel.Controls.Add(textbudget);

                                beginx = beginx + textbudget.Width + 10;
                            }

                            // Prognose=n adds n boxes on the same row, with ids suffixed
                            // "#prognose#0#" through "#prognose#(n-1)#"; for example, 2 gives
                            // "X#prognose#0#" and "X#prognose#1#".
                            if(element.Prognose != 0)
                            {
                                Label labelprognose = SBR_Definities.CloneLabel(elementLabel);
                                labelprognose.Location = new Point(beginx, beginy);
                                labelprognose.Name = "lbl" + element.Id + "#prognose#";
                                labelprognose.Text = "Prognose (T+1,T+2,...)";

                                panel.Controls.Add(labelprognose);

                                beginx = beginx + labelprognose.Width + 10;

                                for (int x = 0; x < element.Prognose; x++)
                                {
                                    Element prognose;
                                    prognose = SBR_Definities.CloneElement(element);
                                    prognose.Id = prognose.Id + "#prognose#" + x.ToString() + "#";
                                    TextBox textprognose = SBR_Definities.CloneTextBox(elementTextBox);
                                    textprognose.Name = "txt" + prognose.Id;
                                    textprognose.Location = new Point(beginx, beginy);
                                    textprognose.Tag = prognose;
                                    textprognose.TabIndex = panel.Controls.Count;

                                    lengte = element.MaxLengte;
                                    if (lengte == 0 || lengte > 256)
                                    {
                                        lengte = 256;
                                    }

                                    //custom actions
                                    if (!string.IsNullOrEmpty(prognose.Opmaak))
                                    {
                                        lengte = 20;
                                    }

                                    if (SBR_Definities.IsElementGetal(prognose))
                                    {
                                        lengte = 10;
                                    }
                                    testlabel.Font = elementTextBox.Font;
                                    testlabel.Text = string.Join("", Enumerable.Repeat("W", lengte));
                                    breedte = testlabel.PreferredWidth;
                                    if (breedte > elementTextBox.Size.Width)
                                    {
                                        breedte = elementTextBox.Size.Width;
                                    }
                                    textprognose.Size = new Size(breedte, elementTextBox.Size.Height);
                                    textprognose.Text = Bepaal_Waarde(prognose);


                                    // Like the budget box, each prognose box gets only the key
                                    // filter.
                                    textprognose.KeyPress += new KeyPressEventHandler(textbox_KeyPress);

                                    panel.Controls.Add(textprognose);

                                    beginx = beginx + textprognose.Width + 10;
                                }
                            }



                            break;
                    }


                    // Typed dimensions are shared across the taxonomy, keyed by id without prefix.
                    // A missing one is added with an empty value, and its description is
                    // overwritten from the current element each time.
                    foreach (Dimensie dimensie in element.Dimensies.Where(x => x.Typed).ToList())
                    {
                        Dimensie typeddimensie = taxonomie.Dimensies.Where(x => x.Id == ZonderPrefix(dimensie.Id)).FirstOrDefault();
                        if (typeddimensie == null)
                        {
                            typeddimensie = new Dimensie() { Id = ZonderPrefix(dimensie.Id), Waarde = "" };
                            taxonomie.Dimensies.Add(typeddimensie);
                        }
                        typeddimensie.Omschrijving = dimensie.Omschrijving;

                        // Choices are copied only once, behind a leading empty entry, so the user
                        // can select no value.
                        if (dimensie.Keuzes.Count() != 0 && typeddimensie.Keuzes.Count() == 0)
                        {
                            typeddimensie.Keuzes.Add(new Keuze() { Id = "", Omschrijving = "" });
                            foreach (Keuze keuze in dimensie.Keuzes)
                            {
                                typeddimensie.Keuzes.Add(keuze);
                            }
                        }

                        // Gegenereerd makes each typed dimension appear once, on its own extra row
                        // under the first element carrying it; later elements with the same
                        // dimension add nothing.
                        if (!typeddimensie.Gegenereerd)
                        {
                            regel++;
                            beginx = elementLabel.Location.X;
                            beginy = elementLabel.Location.Y + regel * diff;
                            // The label style follows the element's type: an empty type uses the
                            // section style.
                            label = string.IsNullOrEmpty(element.Type) ? SBR_Definities.CloneLabel(sectionLabel) : SBR_Definities.CloneLabel(elementLabel);
                            label.Location = new Point(beginx, beginy);
                            // Names use the full dimension id plus "_Typed". The combo box below
                            // also gets the "txt" prefix, so both kinds share one naming scheme.
                            label.Name = "lbl" + dimensie.Id + "_Typed";
                            label.Text = typeddimensie.Omschrijving.Trim();
                            label.ForeColor = System.Drawing.Color.Blue;
                            panel.Controls.Add(label);

                            //recalulate beginx
                            test = elementLabel.Location.X + label.PreferredWidth;
                            beginx = elementTextBox.Location.X;
                            if (test > beginx)
                            {
                                beginx = test;
                            }
                            beginy = elementTextBox.Location.Y + regel * diff;

                            if (typeddimensie.Keuzes.Count() == 0)
                            {
                                //normal textbox
                                TextBox textbpx = SBR_Definities.CloneTextBox(elementTextBox);
                                textbpx.Name = "txt" + dimensie.Id + "_Typed";
                                textbpx.Location = new Point(beginx, beginy);
                                textbpx.TabIndex = panel.Controls.Count;
                                textbpx.Tag = dimensie;

                                //breedte aanpassen. 

                                testlabel.Font = elementTextBox.Font;
                                // Measures 256 W's, which in practice exceeds the template, so the
                                // box takes the template width.
                                testlabel.Text = string.Join("", Enumerable.Repeat("W", 256));
                                breedte = testlabel.PreferredWidth;
                                if (breedte > elementTextBox.Size.Width)
                                {
                                    breedte = elementTextBox.Size.Width;
                                }
                                textbpx.Size = new Size(breedte, elementTextBox.Size.Height);

                                textbpx.Text = typeddimensie.Waarde;

                                panel.Controls.Add(textbpx);
                            }
                            else
                            {
                                //comboboxen
                                ComboBox combobox2 = SBR_Definities.CloneComboBox(elementComboBox);
                                combobox2.Name = "txt" + dimensie.Id + "_Typed";
                                combobox2.Location = new Point(beginx, beginy);
                                combobox2.TabIndex = panel.Controls.Count;
                                combobox2.Tag = dimensie;
                                combobox2.DataSource = typeddimensie.Keuzes.ToList();

                                combobox2.DisplayMember = "Omschrijving";
                                combobox2.ValueMember = "Id";
                                combobox2.SelectedIndex = -1;

                                breedte = 0;
                                foreach (Keuze keuze in typeddimensie.Keuzes)
                                {
                                    testlabel.Font = elementComboBox.Font;
                                    testlabel.Text = keuze.Omschrijving;
                                    if (testlabel.PreferredWidth > breedte)
                                    {
                                        breedte = testlabel.PreferredWidth;
                                    }
                                }
                                breedte = breedte + 30;
                                combobox2.Size = new Size(breedte, combobox2.Size.Height);

                                combobox2.DropDownWidth = breedte;

                                // Selects the choice whose Id equals the stored dimension value;
                                // if none matches, the box stays empty.
                                Keuze geselecteerd = typeddimensie.Keuzes.Where(x => x.Id == typeddimensie.Waarde).FirstOrDefault();
                                if (geselecteerd != null)
                                {
                                    combobox2.Text = geselecteerd.Omschrijving;
                                }
                                panel.Controls.Add(combobox2);
                            }
                            typeddimensie.Gegenereerd = true;
                        }
                    }
                    // One row per shown element, after any typed-dimension rows it added.
                    regel++;
                }
                // Children continue at the current regel, directly below their parent's rows.
                if (element.Elementen.Count() != 0)
                {
                    Genereren_Invoer_Panel_Controls(element, basispanel, panel, validationprovider, ref regel);
                }
            }
        }

        private static void datecheckbox_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox check = sender as CheckBox;
            string tname = check.Name.Replace("@chk@", "@dtp@");
            CPanel.Controls[tname].Visible = check.Checked;
        }

        private static void instcheckbox_CheckedChanged(object sender, EventArgs e)
		{
            CheckBox check = sender as CheckBox;
            // Substring(3) drops the "chk" prefix, so "chkA_@instant_inv@" becomes
            // "dtpA_@instant@".
            string tname = "dtp" + check.Name.Substring(3).Replace("@instant_inv@", "@instant@");
            CPanel.Controls[tname].Visible = check.Checked;
        }

		/// <summary>
		/// Valid only when the first regex match is the whole value. With pattern \d{4}, "12345"
		/// first matches "1234", so it fails. With "X|^$", an empty value matches "" and passes.
		/// </summary>
		private static void validatie_CustomValidationMethod(object sender, CustomValidationEventArgs e)
		{
			ValidationRule rule = sender as ValidationRule;
			MatchCollection matches = Regex.Matches(e.Value.ToString(), rule.RegExPattern);
			e.IsValid = matches.Count != 0 && matches[0].Value == e.Value.ToString();
		}

		#endregion
		#region ControlEventHandlerMethods

		/// <summary>
		/// Opens a larger text editor for non-numeric elements and copies its text back only when
		/// the dialog returns OK.
		/// </summary>
		private static void textbox_DoubleClick(object sender, EventArgs e)
		{
			// extra scherm om waarden in te voeren

            TextBox textbox = sender as TextBox;
            if (textbox == null) return;
            Element element = textbox.Tag as Element;
            if (element == null) return;
            // Numeric elements are excluded, so their text is only changed through typing and the
            // key filter.
            if (SBR_Definities.IsElementGetal(element)) return;


            FrmTekst tekstscherm = new FrmTekst();
            tekstscherm.Tekst = (sender as TextBox).Text;
            if (tekstscherm.ShowDialog() == DialogResult.OK)
            {
                (sender as TextBox).Text = tekstscherm.Tekst;
            }
        }

		/// <summary>
		/// Filters keystrokes in numeric boxes only. Control keys such as backspace and digits are
		/// always allowed, '-' (45) only when negatives are permitted, and '.' (46) only when
		/// decimals are permitted. Handled=true drops any other key.
		/// </summary>
		private static void textbox_KeyPress(object sender, KeyPressEventArgs e)
		{
            TextBox textbox = sender as TextBox;
            if (textbox == null) return;
            Element element = textbox.Tag as Element;
            if (element == null) return;


            Boolean toegestanewaarde = false;

            if (SBR_Definities.IsElementGetal(element))
            {
                //toegestane waarde; backspace
                if (Char.IsControl(e.KeyChar)) toegestanewaarde = true;

                //numerieke waarden toegestaan
                if (Char.IsDigit(e.KeyChar)) toegestanewaarde = true;

                //negatief getal toegestaan
                if (!SBR_Definities.IsElementPositiefGetal(element) && (e.KeyChar == 45)) toegestanewaarde = true;

                //punt toegestaan bij decimalen
                if (SBR_Definities.IsElementMetDecimalen(element) && (e.KeyChar == 46)) toegestanewaarde = true;

                e.Handled = toegestanewaarde == false;
            }
        }

        /// <summary>
        /// Recalculates totals up the tree: for each numeric ancestor with its own box in the same
        /// container, it sums its numeric children's boxes. The walk stops at the first ancestor
        /// that is not numeric.
        /// </summary>
        private static void textbox_Leave(object sender, EventArgs e)
        {
            TextBox textbox = sender as TextBox;
            if (textbox == null) return;
            Element element = textbox.Tag as Element;
            if (element == null) return;


            Element vader = element.Parent;
            while ((vader != null) && (SBR_Definities.IsElementGetal(vader)))
            {
                string tname = "txt" + vader.Id;
                // Ancestors without a box of their own are skipped, but the walk still moves on to
                // their parents.
                if (!textbox.Parent.Controls.ContainsKey(tname))
                {
                    vader = vader.Parent;
                    continue;
                }
                TextBox textboxsum = textbox.Parent.Controls[tname] as TextBox;
                if (textboxsum == null)
                {
                    vader = vader.Parent;
                    continue;
                }

                // Only the main "txt"+id boxes count; budget and prognose boxes carry suffixed
                // names and are never summed.
                Decimal decimalsum = 0;
                foreach (Element element2 in vader.Elementen)
                {
                    if (!SBR_Definities.IsElementGetal(element2)) continue;
                    tname = "txt" + element2.Id;
                    if (!textbox.Parent.Controls.ContainsKey(tname)) continue;
                    TextBox textbox2 = textbox.Parent.Controls[tname] as TextBox;
                    if (textbox2 == null) continue;
                    Decimal decimalhelp = 0;
                    // Text is read in en-US form, so '.' is the decimal point; text that cannot be
                    // parsed counts as 0.
                    Decimal.TryParse(textbox2.Text, NumberStyles.Any, new CultureInfo("en-US"), out decimalhelp);
                    // Credit children are subtracted. For example, A=100 (D) and B=30 (C) give a
                    // sum of 70.
                    if (element2.DC == "C") decimalhelp = decimalhelp * -1;
                    decimalsum = decimalsum + decimalhelp;
                }

                if (decimalsum != 0)
                {
                    // A credit parent shows the total negated, so the 70 above becomes "-70"; a
                    // total of 0 clears the box instead.
                    if (vader.DC == "C") decimalsum = decimalsum * -1;
                    textboxsum.Text = decimalsum.ToString(new CultureInfo("en-US"));
                }
                else
                {
                    textboxsum.Text = "";
                }

                vader = vader.Parent;
            }
        }
		#endregion
		#endregion


	}
}
