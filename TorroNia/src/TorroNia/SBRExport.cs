/*
 * Wraps FrmSBRExport as an ExportBase entry with a fixed name, id and SBRExport licence. Formulier
 * creates the form on first read and keeps it in a field until the form is disposed, after which
 * the next read builds a new one. Klantrelatie and Consolidatie are passed from the base onto the
 * form.
 */
using ValbeVel;
using static BelvaRix.ConfigMgr;
using System;
using System.Collections.Generic;
using System.Data;

namespace TorroNia
{
    public class SBRExport : ExportBase
    {
        FrmSBRExport formulier;

        public SBRExport() : base() { }

        public override Noogen.Validation.ValidationProvider ValidationProvider
        {
            // Formulier must be read first; before that, or after the form is disposed, the field
            // is null.
            get { return formulier.validationProvider; }
        }

        public string NaamKlasse
        {
            get { return GetType().Name; }
        }

        public override IEnumerable<LicentieType> BeschikbaarBijModule
        {
            get { yield return LicentieType.SBRExport; }
        }

        public override String Naam
        {
            get { return "SBR Export"; }
        }

        public override String Id
        {
            get { return "SBRExport"; }
        }

        public override bool IsRadioButton
        {
            get { return true; }
        }

        public override System.Windows.Forms.Form Formulier
        {
            get
            {
                if (formulier == null)
                {
                    formulier = new FrmSBRExport();
                    // Clearing the field on dispose lets the next Formulier read build a fresh
                    // form.
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                }
                // Only a null value on the form is filled from the base, so a value the form
                // already holds is kept on later reads.
                if (formulier.Klantrelatie == null)
                {
                    formulier.Klantrelatie = Klantrelatie;
                }
                if (formulier.Consolidatie == null)
                {
                    formulier.Consolidatie = Consolidatie;
                }
                return formulier;
            }
        }

        void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;
        }

        public override void VullenFormulier()
        {
            // Does nothing until Formulier has created the form.
            if (formulier != null)
            {
                formulier.VullenFormulier();
            }
        }

        public override void Export(UpdateStatus updateProgressStatus, UpdateStatus updateItemProgressStatus)
        {
        }
    }
}
