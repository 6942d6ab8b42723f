/*
 * Describes a cost center by name, number, active flag, identifier and an array of its items, each
 * kept in a private field with no checks.
 */
namespace ObriZa.Galbemex_eAccounting.Models{
    /// <summary>
    /// Declared without an access modifier, so it is internal and code outside this assembly cannot
    /// use it, unlike the public CostCenterItem it holds.
    /// </summary>
    class CostCenter{
        public string Name{
            get{
                return name;
            }
            set{
                name = value;
            }
        }

        /// <summary>
        /// Defaults to 0, and IsActive defaults to false, when never set.
        /// </summary>
        public int Number{
            get{
                return number;
            }
            set{
                number = value;
            }
        }

        public bool IsActive{
            get{
                return isActive;
            }
            set{
                isActive = value;
            }
        }

        /// <summary>
        /// The array reference is stored and returned as is, so a caller's changes to its elements
        /// show through here. It is null until set.
        /// </summary>
        public CostCenterItem[] Items{
            get{
                return items;
            }
            set{
                items = value;
            }
        }

        public string Id{
            get{
                return id;
            }
            set{
                id = value;
            }
        }

        private string name;

        private int number;

        private bool isActive;

        private CostCenterItem[] items;

        private string id;
    }
}
