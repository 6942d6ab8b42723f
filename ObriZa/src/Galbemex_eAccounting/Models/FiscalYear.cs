/*
 * Records a fiscal year as an identifier plus start and end dates, with no check that StartDate
 * comes before EndDate.
 */
using System;

namespace ObriZa.Galbemex_eAccounting.Models{
    public class FiscalYear{
        public string Id{
            get{
                return id;
            }
            set{
                id = value;
            }
        }

        /// <summary>
        /// An unset DateTime field holds DateTime.MinValue, not null, so a missing date cannot be
        /// told apart from that value.
        /// </summary>
        public DateTime StartDate{
            get{
                return startDate;
            }
            set{
                startDate = value;
            }
        }

        public DateTime EndDate{
            get{
                return endDate;
            }
            set{
                endDate = value;
            }
        }

        private string id;

        private DateTime startDate;

        private DateTime endDate;
    }
}
