/*
 * Holds a company's name, two address lines, postal code, city, identity and VAT codes, email and
 * several payment and location identifiers, all as plain strings. Each property reads and writes
 * only its own private field, with no validation, trimming or formatting. Whatever string is
 * assigned, including null or empty, is returned unchanged.
 */
namespace ObriZa.Galbemex_eAccounting.Models {
    public class Company{
        public string Name{
            get{
                return name;
            }
            set{
                name = value;
            }
        }

        public string Address1{
            get{
                return address1;
            }
            set{
                address1 = value;
            }
        }

        public string Address2{
            get{
                return address2;
            }
            set{
                address2 = value;
            }
        }

        /// <summary>
        /// Kept as a string rather than a number, so leading zeros and spaces in a postal code
        /// survive a round trip.
        /// </summary>
        public string Postalcode{
            get{
                return postalcode;
            }
            set{
                postalcode = value;
            }
        }

        public string City{
            get{
                return city;
            }
            set{
                city = value;
            }
        }

        /// <summary>
        /// Neither this nor VatCode is checked against any format here, and a mismatch between them
        /// goes unnoticed by this class.
        /// </summary>
        public string CorporateIdentityNumber{
            get{
                return corporateIdentityNumber;
            }
            set{
                corporateIdentityNumber = value;
            }
        }

        public string VatCode{
            get{
                return vatCode;
            }
            set{
                vatCode = value;
            }
        }

        public string Email{
            get{
                return email;
            }
            set{
                email = value;
            }
        }

        /// <summary>
        /// The payment fields are independent. Setting one does not clear or change the others, so
        /// several can be filled at once and none is required.
        /// </summary>
        public string BankGiro{
            get{
                return bankGiro;
            }
            set{
                bankGiro = value;
            }
        }

        public string PlusGiro{
            get{
                return plusGiro;
            }
            set{
                plusGiro = value;
            }
        }

        public string BankAccountNumber{
            get{
                return bankAccountNumber;
            }
            set{
                bankAccountNumber = value;
            }
        }

        public string BankIban{
            get{
                return bankIban;
            }
            set{
                bankIban = value;
            }
        }

        public string Gln{
            get{
                return gln;
            }
            set{
                gln = value;
            }
        }

        /// <summary>
        /// Backing fields start as null, which is what the getters return until a setter runs.
        /// </summary>
        private string name;

        private string address1;

        private string address2;

        private string postalcode;

        private string city;

        private string corporateIdentityNumber;

        private string vatCode;

        private string email;

        private string bankGiro;

        private string plusGiro;

        private string bankAccountNumber;

        private string bankIban;

        private string gln;
    }
}
