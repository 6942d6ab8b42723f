/*
 * Carries paging details for a result set (current page, page size, total pages and total results)
 * plus a server time, all stored exactly as assigned.
 */
using System;

namespace ObriZa.Galbemex_eAccounting.Models{
    public class Meta{
        public int CurrentPage{
            get{
                return currentPage;
            }
            set{
                currentPage = value;
            }
        }

        public int PageSize{
            get{
                return pageSize;
            }
            set{
                pageSize = value;
            }
        }

        /// <summary>
        /// Not derived from TotalNumberOfResults and PageSize. The class keeps no relation among
        /// these counts, and each defaults to 0, so a zero page size causes no error here.
        /// </summary>
        public int TotalNumberOfPages{
            get{
                return totalNumberOfPages;
            }
            set{
                totalNumberOfPages = value;
            }
        }

        public int TotalNumberOfResults{
            get{
                return totalNumberOfResults;
            }
            set{
                totalNumberOfResults = value;
            }
        }

        /// <summary>
        /// The name says UTC, but the setter neither checks nor changes the DateTime Kind, so a
        /// local or unspecified time is kept as given.
        /// </summary>
        public DateTime ServerTimeUtc{
            get{
                return serverTimeUtc;
            }
            set{
                serverTimeUtc = value;
            }
        }

        private int currentPage;

        private int pageSize;

        private int totalNumberOfPages;

        private int totalNumberOfResults;

        private DateTime serverTimeUtc;
    }
}
