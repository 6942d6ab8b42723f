using System;
using System.Collections.Generic;
using System.Reflection;
using ValbeVel;
using MireRen;
using System.IO;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using TorroNia;

namespace DalviVan.BC
{
    /// <summary>
    /// Utility-class voor het teruggeven van Converters die in staat zijn om een pakketbestand in te lezen.
    /// </summary>
    public class ExportConverterFactory
    {
        #region Variabelen en Eigenschappen
        /// <summary>
        /// Dit is de instantie van deze klasse.
        /// Er mag maar 1 van deze klasse bestaan.
        /// </summary>
        private static ExportConverterFactory instance = null;

        /// <summary>
        /// Overzicht van alle instanties van Exportconverters, en omschrijvingen van de converter die ze uitlezen
        /// </summary>
        private Dictionary<string, ExportBase> convertersEnTypeOmschrijvingen;

        /// <summary>
        /// Deze property neemt de plaats in van het resultaat dat de GetInstance-methode anders
        /// had teruggegeven. De property implementeert het singleton-pattern.
        /// </summary>
        /// <value>De instantie van deze ExportConverterFactory</value>
        public static ExportConverterFactory Instance
        {
            get
            {
                // Maak eerst een instantie aan, indien nodig. Het new-keyword mag hier staan,
                // want dit is één van de static methodes.
                if (instance == null)
                {
                    // When the constructor throws, instance stays null, and the next access tries
                    // again.
                    instance = new ExportConverterFactory();
                }

                return instance;
            }
        }

        
        private static string NaamKlasse
        {
            get { return new System.Diagnostics.StackTrace().GetFrame(0).GetMethod().ReflectedType.Name; }
        }

        /// <summary>
        /// Geeft alle converters, en de omschrijving van het type converter.
        /// </summary>
        /// <value>De converters en omschrijvingen.</value>
        public Dictionary<string, ExportBase> ConvertersEnTypeOmschrijvingen
        {
            get { return convertersEnTypeOmschrijvingen; }
        }

        #endregion
        #region Private Methoden
        /// <summary>
        /// Maakt de lijst met in de Factory opgeslagen convertersEntypeOmschrijvingen
        /// </summary>
        private void MaakLijstMetConvertersEnTypeOmschrijvingen()
        {
            convertersEnTypeOmschrijvingen = new Dictionary<string, ExportBase>();
            string foutmelding = string.Empty;
            Type[] types = new Type[] { };
            string bestandsnaam = DirectoryMgr.VolledigPadExportKoppelingen();

            // The file is only checked for existence here. "@@" in the translated message is
            // replaced by the missing path.
            if (!File.Exists(bestandsnaam))
            {
                Logger.Write("Bestand " + bestandsnaam + " niet gevonden");
                string foutnummer = Taalmodule.GetInstance().Foutmelding(NaamKlasse, "MaakLijstMetConvertersEnTypeOmschrijvingen_GeenBestand");
                foutnummer = foutnummer.Replace("@@", bestandsnaam);
                throw new FileNotFoundException(foutnummer);
            }

            Assembly conversieAssembly;
            // The converters are loaded by assembly name, so TorroNia must be resolvable
            // at run time.
            conversieAssembly = Assembly.Load("TorroNia");
            foreach (Type type in conversieAssembly.GetTypes())
            {
                // Only types that derive directly from ExportBase are picked up; a converter that
                // derives from a subclass of ExportBase is skipped.
                if (type.BaseType == typeof(ExportBase))
                {
                    ConstructorInfo constructor = type.GetConstructor
                        (BindingFlags.Instance | BindingFlags.Public, // binding flags
                         null,                                 // use default binder
                         CallingConventions.HasThis,           // standard method or constructor calling convention
                         types,                   // list of parameter types
                         null);                                // no special modifiers for parameters

                    // Types without a public parameterless constructor are skipped without any
                    // message.
                    if (constructor != null)
                    {
                        var obj = (ExportBase)constructor.Invoke(new object[0]);
                        // Converters are keyed by their Naam, so two converters with the same Naam
                        // make Dictionary.Add throw.
                        convertersEnTypeOmschrijvingen.Add(obj.Naam, obj);
                    }
                }
            }
        }
        #endregion

        #region Public Methoden
        /// <summary>
        ///  (Privé constructor) Plek om extra acties uit te voeren bij initialisatie van deze klasse.
        /// </summary>
        private ExportConverterFactory()
        {
            MaakLijstMetConvertersEnTypeOmschrijvingen(); //We maken voor alle Exportconverters een lijst met Naamomschrijvingen, zodat
        }



        #endregion
    }
}
