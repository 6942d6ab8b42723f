/*
 * Exports client or consolidation data to a SQL Server database through an options form. Formulier
 * creates the form on first use. Export copies the form's connection settings into ConfigMgr,
 * builds a connection string from them and passes the chosen periods and action to
 * DataUtilities.OverzettenNaarCyneto. The result is stored in ConfigMgr.StatusExportCyneto as "OK"
 * or as the error message. Formulier must be read before Export or ValidationProvider, because
 * both dereference the form field.
 */
using Microsoft.Practices.EnterpriseLibrary.Logging;
using Noogen.Validation;
using ValbeVel;
using BelvaRix;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace TorroNia
{
    public class ExportCyneto : ExportBase
    {
        /// <summary>
        /// Set by Formulier and reset to null when the form is disposed, so the next read of
        /// Formulier builds a new form.
        /// </summary>
        private FrmExportCyneto formulier;

        public ExportCyneto()
        {
        }

        public override ValidationProvider ValidationProvider
        {
            get
            {
                return formulier.validationProvider;
            }
        }

        public string NaamKlasse
        {
            get
            {
                return GetType().Name;
            }
        }

        public override IEnumerable<ConfigMgr.LicentieType> BeschikbaarBijModule
        {
            get
            {
                yield return ConfigMgr.LicentieType.Bedrijfstoren;
            }
        }

        public override bool IsRadioButton
        {
            get
            {
                // Shown as a radio button only when ConfigMgr.LanlerixSQL is false.
                return !ConfigMgr.LanlerixSQL;
            }
        }

        public override string Naam
        {
            get
            {
                return "Export Cyneto";
            }
        }

        public override string Id
        {
            get
            {
                return "ExportCyneto";
            }
        }

        /// <summary>
        /// Reads every value from ConfigMgr, so Export must store the form's settings there first.
        /// int.Parse throws FormatException when the timeout setting is not a whole number.
        /// </summary>
        public static string Connectionstring()
        {
            return new SqlConnectionStringBuilder()
            {
                DataSource = ConfigMgr.ExportCynetoSQLServer,
                InitialCatalog = ConfigMgr.ExportCynetoSQLDatabase,
                UserID = ConfigMgr.ExportCynetoSQLGebruikersnaam,
                Password = ConfigMgr.ExportCynetoSQLWachtwoord,
                PersistSecurityInfo = true,
                ConnectTimeout = int.Parse(ConfigMgr.ExportCynetoSQLTimeoutVerbinding)
            }.ConnectionString;
        }

        public override Form Formulier
        {
            get
            {
                // Lazy creation: the Disposed handler lets a closed form be replaced instead of
                // reused.
                if (this.formulier == null)
                {
                    this.formulier = new FrmExportCyneto();
                    this.formulier.Disposed += new EventHandler(this.formulier_Disposed);
                }
                // Klantrelatie and Consolidatie are copied on every read, not only at creation, so
                // a reused form shows the current selection.
                this.formulier.Klantrelatie = this.Klantrelatie;
                this.formulier.Consolidatie = this.Consolidatie;
                return this.formulier;
            }
        }

        private void formulier_Disposed(object sender, EventArgs e)
        {
            this.formulier = (FrmExportCyneto)null;
        }

        public override void Export(ExportBase.UpdateStatus updateProgressStatus, ExportBase.UpdateStatus updateItemProgressStatus)
        {
            // These assignments must come before the export call, because Connectionstring builds
            // the connection from ConfigMgr and not from the form.
            ConfigMgr.ExportCynetoSQLServer = this.formulier.SQLServer;
            ConfigMgr.ExportCynetoSQLDatabase = this.formulier.Database;
            ConfigMgr.ExportCynetoSQLGebruikersnaam = this.formulier.Gebruikersnaam;
            ConfigMgr.ExportCynetoSQLWachtwoord = this.formulier.Wachtwoord;
            // If either period is empty, nothing is exported, no message is shown and
            // StatusExportCyneto keeps its old value.
            if (!String.IsNullOrEmpty(this.formulier.Periode1) && !String.IsNullOrEmpty(this.formulier.Periode2))
            {
                try
                {
                    // The form's ExportConsolidatie flag decides whether the consolidation or the
                    // client relation is exported. Periods and action are passed the same way in
                    // both cases.
                    if (this.formulier.ExportConsolidatie)
                        DataUtilities.OverzettenNaarCyneto(this.ExportProgress, Connectionstring(), this.formulier.Consolidatie, this.formulier.Periode1, this.formulier.Periode2, this.formulier.Aktie);
                    else
                        DataUtilities.OverzettenNaarCyneto(this.ExportProgress, Connectionstring(), this.formulier.Klantrelatie, this.formulier.Periode1, this.formulier.Periode2, this.formulier.Aktie);
                    // In batch mode the success dialog is skipped, but error dialogs still appear.
                    if (ConfigMgr.StatusExportCyneto != "Batch")
                        MessageBox.Show(Taalmodule.GetInstance().Foutmelding(this.NaamKlasse, "ExporterenGelukt"), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // Set only after OverzettenNaarCyneto returns without throwing.
                    ConfigMgr.StatusExportCyneto = "OK";
                }
                catch (Exception ex)
                {
                    Exception exception = ex;
                    // The inner exception's message, when there is one, goes to the dialog, the
                    // log and StatusExportCyneto.
                    if (ex.InnerException != (Exception)null)
                        exception = ex.InnerException;
                    MessageBox.Show(Taalmodule.GetInstance().Foutmelding(this.NaamKlasse, "ExporterenMislukt").Replace("@@", exception.Message), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    Logger.Write(exception);
                    ConfigMgr.StatusExportCyneto = exception.Message;
                }
            }
        }
    }
}
