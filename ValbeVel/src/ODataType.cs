/*
 * Declares a two-member enum whose members have fixed integer values 0 and 1.
 */
using Microsoft.Practices.EnterpriseLibrary.Logging;
using System.Data.SqlClient;
using BelvaRix;
using System.Windows.Forms;
using ValbeVel;
using System.Data.Entity;

namespace ValbeVel
{
    public enum ODataType
    {
        /// <summary>
        /// Explicit values keep each member's integer unchanged if members are reordered.
        /// </summary>
        Exact = 0,
        Reeleezee = 1
    }
}
