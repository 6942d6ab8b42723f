/*
 * Defines two mutable record classes, Caldarel2 and Caldarel3, in which every member is a string
 * held in a private field and exposed through a property that stores and returns it unchanged.
 * Neither class has a constructor, validation, parsing or conversion, so each field starts as null
 * and holds exactly what the last caller assigned, including empty strings and nulls. The two
 * classes share no state and do not reference each other. Callers fill an instance one property at
 * a time and read it back the same way.
 */
using System;
namespace ObriZa
{
    /// <summary>
    /// Carries 24 independent string values, so an instance can be filled in any order and a partly
    /// filled one is legal. No Equals or GetHashCode override exists, so two instances holding
    /// identical values are still unequal under Equals.
    /// </summary>
    public class Caldarel2
    {
        /// <summary>
        /// These fields have no access modifier and are therefore private. Each is reached only
        /// through the property with the same name and a capital first letter, so renaming a field
        /// also means editing that property's getter and setter.
        /// </summary>
        string debiteurnummer;
        string debiteurnaam;
        string woonplaats;
        string straat;
        string postcode;
        string huisnummer;
        string emailadres;
        string land;
        string dealerstatus;
        string categorie;
        string target;
        string debiteurenGroepCode;
        string debiteurenGroepOmschr;
        string vertegenwoordiger;
        string betalingsconditieCode;
        string betalingsconditieOmsch;
        string kredietlimiet;
        string type;
        string nummer;
        string jaar;
        string periode;
        string totaalExclBtw;
        string totaalInclBtw;
        string ordercategorie;
        /// <summary>
        /// The getter returns the field as is and gives null if the setter has never run, so a
        /// reader that uses the value before it is assigned must handle null.
        /// </summary>
        public string Debiteurnummer
        {
            get
            {
                return debiteurnummer;
            }
            set
            {
                debiteurnummer = value;
            }
        }

        public string Debiteurnaam
        {
            get
            {
                return debiteurnaam;
            }
            set
            {
                debiteurnaam = value;
            }
        }

        public string Woonplaats
        {
            get
            {
                return woonplaats;
            }
            set
            {
                woonplaats = value;
            }
        }

        public string Straat
        {
            get
            {
                return straat;
            }
            set
            {
                straat = value;
            }
        }

        public string Postcode
        {
            get
            {
                return postcode;
            }
            set
            {
                postcode = value;
            }
        }

        public string Huisnummer
        {
            get
            {
                return huisnummer;
            }
            set
            {
                huisnummer = value;
            }
        }

        public string Emailadres
        {
            get
            {
                return emailadres;
            }
            set
            {
                emailadres = value;
            }
        }

        public string Land
        {
            get
            {
                return land;
            }
            set
            {
                land = value;
            }
        }

        public string Dealerstatus
        {
            get
            {
                return dealerstatus;
            }
            set
            {
                dealerstatus = value;
            }
        }

        public string Categorie
        {
            get
            {
                return categorie;
            }
            set
            {
                categorie = value;
            }
        }

        public string Target
        {
            get
            {
                return target;
            }
            set
            {
                target = value;
            }
        }

        public string DebiteurenGroepCode
        {
            get
            {
                return debiteurenGroepCode;
            }
            set
            {
                debiteurenGroepCode = value;
            }
        }

        public string DebiteurenGroepOmschr
        {
            get
            {
                return debiteurenGroepOmschr;
            }
            set
            {
                debiteurenGroepOmschr = value;
            }
        }

        public string Vertegenwoordiger
        {
            get
            {
                return vertegenwoordiger;
            }
            set
            {
                vertegenwoordiger = value;
            }
        }

        public string BetalingsconditieCode
        {
            get
            {
                return betalingsconditieCode;
            }
            set
            {
                betalingsconditieCode = value;
            }
        }

        public string BetalingsconditieOmsch
        {
            get
            {
                return betalingsconditieOmsch;
            }
            set
            {
                betalingsconditieOmsch = value;
            }
        }

        /// <summary>
        /// The value is kept as text, so a caller that needs a number must parse it. Parsing is
        /// culture dependent: "1.000" reads as one thousand where the dot groups digits, and as one
        /// where the dot marks decimals.
        /// </summary>
        public string Kredietlimiet
        {
            get
            {
                return kredietlimiet;
            }
            set
            {
                kredietlimiet = value;
            }
        }

        public string Type
        {
            get
            {
                return type;
            }
            set
            {
                type = value;
            }
        }

        public string Nummer
        {
            get
            {
                return nummer;
            }
            set
            {
                nummer = value;
            }
        }

        /// <summary>
        /// Because this is a string, any sorting or comparison on it is textual. Under ordinal
        /// comparison "10" sorts before "9", so callers that need numeric order must convert the
        /// value first.
        /// </summary>
        public string Jaar
        {
            get
            {
                return jaar;
            }
            set
            {
                jaar = value;
            }
        }

        public string Periode
        {
            get
            {
                return periode;
            }
            set
            {
                periode = value;
            }
        }

        /// <summary>
        /// Setting this property leaves TotaalInclBtw untouched, and setting that one leaves this
        /// one untouched. The class keeps no relation between the two, so any link between them is
        /// up to whoever assigns them.
        /// </summary>
        public string TotaalExclBtw
        {
            get
            {
                return totaalExclBtw;
            }
            set
            {
                totaalExclBtw = value;
            }
        }

        public string TotaalInclBtw
        {
            get
            {
                return totaalInclBtw;
            }
            set
            {
                totaalInclBtw = value;
            }
        }

        /// <summary>
        /// Like every other setter here, this one accepts null or an empty string without
        /// complaint. An instance can therefore leave this value unset while the rest are filled.
        /// </summary>
        public string Ordercategorie
        {
            get
            {
                return ordercategorie;
            }
            set
            {
                ordercategorie = value;
            }
        }
    }

    /// <summary>
    /// Carries 13 string values in the same field-and-property shape as Caldarel2. It does not
    /// inherit from that class or share fields with it, so values used by both kinds of record must
    /// be copied across by the caller.
    /// </summary>
    public class Caldarel3
    {
        /// <summary>
        /// As in Caldarel2, these private fields stay null until their setter runs. No member reads
        /// or writes more than one field.
        /// </summary>
        string artikelnummer;
        string zoekcode;
        string artikelomschrijving;
        string opbrengstgroep;
        string kostprijsExcl;
        string verkoopprijsExcl;
        string verkoopprijsIncl;
        string volume;
        string gewicht;
        string leveranciernummer;
        string leverancier;
        string voorraad;
        string geblokkeerd;
        public string Artikelnummer
        {
            get
            {
                return artikelnummer;
            }
            set
            {
                artikelnummer = value;
            }
        }

        public string Zoekcode
        {
            get
            {
                return zoekcode;
            }
            set
            {
                zoekcode = value;
            }
        }

        public string Artikelomschrijving
        {
            get
            {
                return artikelomschrijving;
            }
            set
            {
                artikelomschrijving = value;
            }
        }

        public string Opbrengstgroep
        {
            get
            {
                return opbrengstgroep;
            }
            set
            {
                opbrengstgroep = value;
            }
        }

        /// <summary>
        /// Like every value here, this one is stored unparsed, with no check that it is numeric or
        /// non-negative.
        /// </summary>
        public string KostprijsExcl
        {
            get
            {
                return kostprijsExcl;
            }
            set
            {
                kostprijsExcl = value;
            }
        }

        /// <summary>
        /// This setter is independent of VerkoopprijsIncl and KostprijsExcl. Changing one of the
        /// three never recalculates the others.
        /// </summary>
        public string VerkoopprijsExcl
        {
            get
            {
                return verkoopprijsExcl;
            }
            set
            {
                verkoopprijsExcl = value;
            }
        }

        public string VerkoopprijsIncl
        {
            get
            {
                return verkoopprijsIncl;
            }
            set
            {
                verkoopprijsIncl = value;
            }
        }

        public string Volume
        {
            get
            {
                return volume;
            }
            set
            {
                volume = value;
            }
        }

        public string Gewicht
        {
            get
            {
                return gewicht;
            }
            set
            {
                gewicht = value;
            }
        }

        public string Leveranciernummer
        {
            get
            {
                return leveranciernummer;
            }
            set
            {
                leveranciernummer = value;
            }
        }

        public string Leverancier
        {
            get
            {
                return leverancier;
            }
            set
            {
                leverancier = value;
            }
        }

        /// <summary>
        /// Kept as text, so arithmetic on this value needs parsing by the caller. A value that
        /// fails to parse stays stored here unchanged and causes no error inside the class.
        /// </summary>
        public string Voorraad
        {
            get
            {
                return voorraad;
            }
            set
            {
                voorraad = value;
            }
        }

        /// <summary>
        /// This is a string rather than a bool, so any text is accepted. Code that tests it must
        /// decide how to treat null, empty and unexpected values, because the class itself does not
        /// normalise them.
        /// </summary>
        public string Geblokkeerd
        {
            get
            {
                return geblokkeerd;
            }
            set
            {
                geblokkeerd = value;
            }
        }
    }
}
