/*
 * Static helpers for SBR/XBRL taxonomy elements. They sort an element into date, amount, number,
 * non-negative, decimal or text groups by its exact Type string, and turn a typed value into an
 * en-US number string. They also strip placeholder tags from titles, recognise report URLs by
 * substring, and build new WinForms controls and Element objects from existing ones. The public
 * static lists are shared by every caller; AfwijkendeElementKeuzes returns Landen itself, so it
 * gives null until that list has been set.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace TorroNia
{
    public partial class SBR_Definities
    {   // Instellen URL voor web services
        /// <summary>
        /// The pre-production address uses plain http and production uses https; callers pick one
        /// of these as the base for web service requests.
        /// </summary>
        public const string BaseUrlPreProd = "http://www.xbrlone.com/pre-webservices/";
        public const string BaseUrlProd = "https://www.xbrlone.com/webservices2020/";

        /// <summary>
        /// Mutable static lists shared process-wide; whoever sets or changes them changes them for
        /// every reader.
        /// </summary>
        public static List<BeschikbareTaxonomie> BeschikbareTaxonomies;
        public static List<BeschikbareTaxonomie> TaxonomiesOCW;
        public static List<ExcelNumberStyle> ExcelNumberStyles;
        public static List<StandaardBerekening> StandaardBerekeningen;
        public static List<Keuze> Landen;
        public static List<Blok> Blokken;
        public static List<Taal> Talen;

        /// <summary>
        /// Only the element id "nl-cd_CountryName" gets its own choices. That case returns the
        /// shared Landen instance, not a copy, so a caller that adds to the result changes it for
        /// everyone. Every other element gets a new empty list.
        /// </summary>
        public static List<Keuze> AfwijkendeElementKeuzes(Element element)
        {   // nl-cd_CountryName
            if (element.Id == "nl-cd_CountryName")
            {
                return Landen;
            }
            return new List<Keuze>();
        }

        // bepaal for ELEMENT if it is from type date
        public static bool IsElementDatum(Element element)
        {
            // Exact, case-sensitive match, so a type spelled "DateItemType" is not a date.
            return element.Type == "dateItemType";
        }

        // bepaal for ELEMENT if it is from type amount
        public static bool IsElementBedrag(Element element)
        {
            // Both amount types also appear in IsElementGetal's list, so every amount counts as a
            // number too. The other way round it fails: "monetaryNoDecimals20ItemType" is a number
            // but not an amount.
            string[] bedragElementType = { "monetaryNoDecimalsItemType", "monetaryItemType" };
            return (bedragElementType.Contains(element.Type));
        }

        // bepaal for ELEMENT if it is from type number
        public static bool IsElementGetal(Element element)
        {
            // The array Contains is LINQ's ordinal, case-sensitive equality, so the Type must
            // match one entry exactly.
            string[] getalElementTypen = { "monetaryNoDecimalsItemType", "monetaryNoDecimals20ItemType", "decimalItemType", "nonNegativeDecimalItemType",
                                           "nonNegative20ItemType", "sharesItemType", "integerItemType", "monetaryItemType", "nonNegativeInteger12VItemType", "pure3_0ItemType",
                                           "percentItemType", "nonNegativeTwoDecimalItemType"};
            return (getalElementTypen.Contains(element.Type));
        }

        // bepaal for ELEMENT if it is from type positive number
        public static bool IsElementPositiefGetal(Element element)
        {
            // Every type here also appears in the number list, so a positive number always passes
            // IsElementGetal as well; the group is non-negative, so zero is allowed.
            string[] getalElementTypen = { "nonNegativeDecimalItemType", "nonNegative20ItemType", "sharesItemType", "pure3_0ItemType", "nonNegativeInteger12VItemType", "nonNegativeTwoDecimalItemType"};
            return (getalElementTypen.Contains(element.Type));
        }

        // bepaal for ELEMENT if it is from type with decimals    
        public static bool IsElementMetDecimalen(Element element)
        {
            // All four types also appear in the number list; "decimalItemType" and
            // "percentItemType" allow negatives, the other two do not.
            string[] getalElementTypen = { "decimalItemType", "nonNegativeDecimalItemType", "percentItemType", "nonNegativeTwoDecimalItemType" };
            return (getalElementTypen.Contains(element.Type));
        }

        // bepaal for ELEMENT if it is from type string    
        public static bool IsElementTekst(Element element)
        {
            // The "string" test is a case-insensitive substring match, so any type containing it,
            // e.g. "stringItemType", counts as text; the explanation type must match exactly.
            return element.Type.ToLower().Contains("string") || element.Type == "formattedExplanationItemType";
        }

        public static string BepaalGetalElementMetOpmaak(Element element, string waarde)
        {   // Opmaak voor elementen van bepaald type
            string waardeOpmaak = "";
            decimal waardeDecimal = 0;
            // NumberStyles.Any with en-US reads dot decimals, comma grouping, signs, parentheses
            // and currency symbols, so "1,234.56" becomes 1234.56. A failed parse sets
            // waardeDecimal to 0.
            decimal.TryParse(waarde, NumberStyles.Any, new CultureInfo("en-US"), out waardeDecimal);
            // Empty, unparsable and zero input all end here and give "", so a real zero can't be
            // told apart from a missing value.
            if (waardeDecimal == 0)
            {
                return waardeOpmaak;
            }
            switch (element.Type)
            {
                case "integerItemType":
                case "monetaryNoDecimalsItemType":
                case "monetaryNoDecimals20ItemType":
                    // Math.Round uses banker's rounding: "2.5" gives 2 and "3.5" gives 4.
                    waardeDecimal = Math.Round(waardeDecimal, 0);
                    // Formatting with en-US keeps a dot as decimal separator and adds no grouping,
                    // whatever the machine culture is.
                    waardeOpmaak = waardeDecimal.ToString(new CultureInfo("en-US"));
                    break;
                case "decimalItemType":
                    waardeOpmaak = waardeDecimal.ToString(new CultureInfo("en-US"));
                    break;
                case "nonNegativeDecimalItemType":
                    // The sign is dropped without notice: "-7.25" becomes "7.25".
                    waardeDecimal = Math.Abs(waardeDecimal);
                    waardeOpmaak = waardeDecimal.ToString(new CultureInfo("en-US"));
                    break;
                case "nonNegative20ItemType":
                case "sharesItemType":
                    // Absolute value first, then banker's rounding: "-3.5" gives 4 and "-2.5"
                    // gives 2.
                    waardeOpmaak = Math.Round(Math.Abs(waardeDecimal), 0).ToString(new CultureInfo("en-US"));
                    break;
                default:
                    // This covers monetaryItemType, percentItemType, pure3_0ItemType,
                    // nonNegativeInteger12VItemType, nonNegativeTwoDecimalItemType and every
                    // non-number type: the parsed value is written back with no rounding or sign
                    // change.
                    waardeOpmaak = waardeDecimal.ToString(new CultureInfo("en-US"));
                    break;
            }
            return waardeOpmaak;
        }

        public static string BijwerkenTitel(string titel)
        {
            // Placeholder matching is case-sensitive; only "[titel]" and "[Titel]" are both
            // handled. "[titel] Balans [member]" becomes "Balans", while "[TITEL]" stays in place.
            return titel.Replace("[titel]", "").Replace("[presentatie]", "").Replace("[Titel]", "").Replace("[member]", "").Trim();
        }

        public static bool UrlIsKVK(string url)
        {
            // Case-insensitive substring test, so the marker may appear anywhere in the URL.
            return url.ToLower().Contains("kvk-rpt");
        }

        public static bool UrlIsBank(string url)
        {
            // Same case-insensitive substring test as UrlIsKVK, with a different marker.
            return url.ToLower().Contains("sbrbanken");
        }

        /// <summary>
        /// Only the listed properties are carried over; child controls and event handlers are not.
        /// Font and Tag end up as the same objects the source panel holds.
        /// </summary>
        public static Panel ClonePanel(Panel panel)
        {
            return new Panel
            {
                Size = panel.Size,
                Location = panel.Location,
                Anchor = panel.Anchor,
                Padding = panel.Padding,
                Margin = panel.Margin,
                Font = panel.Font,
                BackColor = panel.BackColor,
                ForeColor = panel.ForeColor,
                BorderStyle = panel.BorderStyle,
                AutoScroll = panel.AutoScroll,
                Tag = panel.Tag,
            };
        }

        /// <summary>
        /// Like the other control copies, this takes a fixed set of properties and gives the new
        /// label the same Font and Tag objects.
        /// </summary>
        public static Label CloneLabel(Label label)
        {
            return new Label
            {
                Text = label.Text,
                Size = label.Size,
                Location = label.Location,
                Anchor = label.Anchor,
                Padding = label.Padding,
                Margin = label.Margin,
                Font = label.Font,
                BackColor = label.BackColor,
                ForeColor = label.ForeColor,
                BorderStyle = label.BorderStyle,
                AutoSize = label.AutoSize,
                Tag = label.Tag,
            };
        }

        /// <summary>
        /// Properties outside this list, such as Multiline or ReadOnly, keep TextBox defaults on
        /// the copy.
        /// </summary>
        public static TextBox CloneTextBox(TextBox textbox)
        {
            return new TextBox
            {
                Text = textbox.Text,
                Size = textbox.Size,
                Location = textbox.Location,
                Anchor = textbox.Anchor,
                Padding = textbox.Padding,
                Margin = textbox.Margin,
                Font = textbox.Font,
                BackColor = textbox.BackColor,
                ForeColor = textbox.ForeColor,
                BorderStyle = textbox.BorderStyle,
                Tag = textbox.Tag,
            };
        }

        /// <summary>
        /// FlatStyle, image and click handlers are not among the copied properties.
        /// </summary>
        public static Button CloneButton(Button button)
        {
            return new Button
            {
                Text = button.Text,
                Size = button.Size,
                Location = button.Location,
                Anchor = button.Anchor,
                Padding = button.Padding,
                Margin = button.Margin,
                Font = button.Font,
                BackColor = button.BackColor,
                ForeColor = button.ForeColor,
                Tag = button.Tag,
            };
        }

        /// <summary>
        /// Items and DataSource are not copied, so the new list starts empty; BindingContext is the
        /// same object as the source's.
        /// </summary>
        public static ComboBox CloneComboBox(ComboBox combobox)
        {
            return new ComboBox
            {
                Text = combobox.Text,
                Size = combobox.Size,
                Location = combobox.Location,
                Anchor = combobox.Anchor,
                Padding = combobox.Padding,
                Margin = combobox.Margin,
                Font = combobox.Font,
                BackColor = combobox.BackColor,
                ForeColor = combobox.ForeColor,
                BindingContext = combobox.BindingContext,
                FlatStyle = combobox.FlatStyle,
                DropDownWidth = combobox.DropDownWidth,
                DropDownHeight = combobox.DropDownHeight,
                DropDownStyle = combobox.DropDownStyle,
                MaxDropDownItems = combobox.MaxDropDownItems,
                FormattingEnabled = combobox.FormattingEnabled,
                ItemHeight = combobox.ItemHeight,
                Tag = combobox.Tag,
            };
        }

        /// <summary>
        /// The Checked state is not copied, so the copy starts in the CheckBox default state.
        /// </summary>
        public static CheckBox CloneCheckBox(CheckBox checkbox)
        {
            return new CheckBox
            {
                Text = checkbox.Text,
                Size = checkbox.Size,
                Location = checkbox.Location,
                Anchor = checkbox.Anchor,
                Padding = checkbox.Padding,
                Margin = checkbox.Margin,
                Font = checkbox.Font,
                BackColor = checkbox.BackColor,
                ForeColor = checkbox.ForeColor,
                Tag = checkbox.Tag,
            };
        }

        /// <summary>
        /// Image is assigned by reference, so both boxes show the same Image object, and disposing
        /// it affects both.
        /// </summary>
        public static PictureBox ClonePictureBox(PictureBox picturebox)
        {
            return new PictureBox
            {
                Text = picturebox.Text,
                Size = picturebox.Size,
                Location = picturebox.Location,
                Anchor = picturebox.Anchor,
                Padding = picturebox.Padding,
                Margin = picturebox.Margin,
                Font = picturebox.Font,
                BackColor = picturebox.BackColor,
                ForeColor = picturebox.ForeColor,
                BorderStyle = picturebox.BorderStyle,
                Image = picturebox.Image,
                SizeMode = picturebox.SizeMode,
                Tag = picturebox.Tag,
            };
        }

        /// <summary>
        /// The selected date is passed only through the Text string; Value, MinDate and MaxDate are
        /// not set directly.
        /// </summary>
        public static DateTimePicker CloneDatePicker(DateTimePicker datepicker)
        {
            return new DateTimePicker
            {
                Text = datepicker.Text,
                Size = datepicker.Size,
                Location = datepicker.Location,
                Anchor = datepicker.Anchor,
                Padding = datepicker.Padding,
                Margin = datepicker.Margin,
                Font = datepicker.Font,
                BackColor = datepicker.BackColor,
                ForeColor = datepicker.ForeColor,
                ShowUpDown = datepicker.ShowUpDown,
                Format = datepicker.Format, 
                Tag = datepicker.Tag,
            };
        }

        /// <summary>
        /// Copies scalar fields one by one. Parent is assigned by reference, so the copy points to
        /// the same parent object.
        /// </summary>
        public static Element CloneElement(Element element)
        {
            Element newElement = new Element
            {
                Id = element.Id,
                Omschrijving = element.Omschrijving,
                Beschrijving = element.Beschrijving,
                Type = element.Type,
                DC = element.DC,
                PeriodType = element.PeriodType,
                MinLengte = element.MinLengte,
                MaxLengte = element.MaxLengte,
                Opmaak = element.Opmaak,
                Verplicht = element.Verplicht,
                Tuple = element.Tuple,
                Invoer = element.Invoer,
                VergCijfers = element.VergCijfers,
                AantalTyped = element.AantalTyped,
                Budget = element.Budget,
                Prognose = element.Prognose,
                Parent = element.Parent,
                Sortering = element.Sortering,
                RegelNr = element.RegelNr,
                Consolidatie = element.Consolidatie,
                TypedDimensie = element.TypedDimensie
            };
            // Keuzes, Dimensies and Berekeningen are filled item by item into the new element's
            // own collections; the items themselves are the same objects, so changing one through
            // the copy shows in the original.
            foreach (Keuze keuze in element.Keuzes)
            {
                newElement.Keuzes.Add(keuze);
            }
            foreach (Dimensie dimensie in element.Dimensies)
            {
                newElement.Dimensies.Add(dimensie);
            }
            foreach (Berekening berekening in element.Berekeningen)
            {
                newElement.Berekeningen.Add(berekening);
            }
            return newElement;
        }



    }

}
