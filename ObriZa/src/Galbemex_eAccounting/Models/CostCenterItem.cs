/*
 * Holds one cost center item: its own identifier, a field naming a cost center, a full and a short
 * name, and an active flag. Each is kept in a private field and returned as assigned.
 */
namespace ObriZa.Galbemex_eAccounting.Models{
    public class CostCenterItem{
        /// <summary>
        /// Nothing here checks that this value matches the Id of any CostCenter, or that the item
        /// sits in that cost center's Items array.
        /// </summary>
        public string CostCenterId{
            get{
                return costCenterId;
            }
            set{
                costCenterId = value;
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

        public string Name{
            get{
                return name;
            }
            set{
                name = value;
            }
        }

        public string ShortName{
            get{
                return shortName;
            }
            set{
                shortName = value;
            }
        }

        /// <summary>
        /// Defaults to false, so an item built without setting it reads as inactive.
        /// </summary>
        public bool IsActive{
            get{
                return isActive;
            }
            set{
                isActive = value;
            }
        }

        private string costCenterId;

        private string id;

        private string name;

        private string shortName;

        private bool isActive;
    }
}
