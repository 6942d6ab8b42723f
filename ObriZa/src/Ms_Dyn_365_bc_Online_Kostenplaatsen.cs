/*
 * Connects the Business Central Online cost-centre import to the application. It creates its
 * settings form lazily and reloads the administrations whenever those settings change. It is
 * available only under the matching licence.
 */
using System;
using System.Linq;
using ValbeVel;
using System.Data;
using BelvaRix;
using System.Windows.Forms;
using DotNetOpenAuth.OAuth2;
using System.Collections.Generic;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using ObriZa.Dynamics365Services;
using System.Net.Http;
using System.Web.Services;
using Newtonsoft.Json;
using System.Data.SqlClient;
using ObriZa.Forms;

namespace ObriZa
{
    public partial class Ms_Dyn_365_bc_Online_Kostenplaatsen : PakketKoppelingBaseKostenplaatsen
    {

        #region Properties
        /// <summary>
        /// Created on first access to Formulier and set back to null when disposed, so the next
        /// access builds a new form.
        /// </summary>
        protected Forms.FrmMs_Dyn_365_bc_Online_kp formulier;
        public override Form Formulier
        {
            get
            {
                if (formulier == null)
                {
                    formulier = new Forms.FrmMs_Dyn_365_bc_Online_kp();
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);
                }
                return formulier;
            }
        }

        /// <summary>
        /// Reloads the companies first, so the base class is notified with the updated list.
        /// </summary>
        protected void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            GetAdministraties();
            AdministratiesChanged();
        }

        protected void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;
        }

        public override Boolean? RequieresLogin
        {
            get { return true; }
        }

		/// <summary>
		/// Null until GetAdministraties first runs, which happens when the form reports changed
		/// settings.
		/// </summary>
		private Dictionary<MS_Dyn_365bc_Administratie, String> administraties = null;
        public override List<string> Administraties
        {
            // Display names sorted alphabetically.
            get { return administraties.OrderBy(admin => admin.Value).Select(admin => admin.Value).ToList(); }
        }

        private MS_Dyn_365bc_Administratie AdministratieID
        {
            // Null when no entry's display name equals the selected Administratie.
            get { return administraties.Where(admin => admin.Value.Equals(Administratie)).Select(admin => admin.Key).FirstOrDefault(); }
        }

        public override string FinancieelPakket
        {
            get { return "Microsoft Dynamics 365 bc Online"; }
        }

		public override string PakketID
        {
            get { return "Ms_Dyn_365_bc_Online_api"; }
        }

		public override Boolean Beschikbaar
		{
			// Requires either the Dynamics 365 licence or the all-packages licence.
			get { return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBMSDYN365 || t == SettingsDBKoppeling.LicentieType.DBALLES); }
		}
		#endregion
	}
}
