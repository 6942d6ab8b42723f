/*
 * Holds the identifying fields of one administration and formats them for display.
 */
using Microsoft.Practices.EnterpriseLibrary.Logging;

namespace ObriZa.Microsoft_Dynamics_Ax {
    public class MS_Dyn_Ax_Administatie {
        public string Database { get; set; }
        public string Id { get; set; }
        public string Bedrijfsnaam { get; set; }
        public string RecId { get; set; }

        public override string ToString() {
            // When Id is null or empty, only Bedrijfsnaam is shown; otherwise Bedrijfsnaam "Alfa"
            // with Id "01" gives "Alfa (01)".
            if(string.IsNullOrEmpty(Id))
                return Bedrijfsnaam;
            return string.Format("{0} ({1})", Bedrijfsnaam, Id);
        }
    }
}
