/*
 * Finds, by reflection, the converter classes in the MireRen assembly and the package-coupling
 * classes in the ObriZa assembly. It creates each one through its public parameterless constructor
 * and keeps them in dictionaries keyed by package (and type) name. The private constructor fills
 * all six dictionaries in a fixed order: first the three converter lists, then the three
 * database-coupling lists. GetInstance hands out the single shared instance. Before each scan, a
 * configuration file path from DirectoryMgr must exist, or a FileNotFoundException with a
 * localized message is thrown.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using MireRen;
using ValbeVel;
using ObriZa;

namespace DalviVan.BC
{
    public class AdministratieConverterFactory
    {
        /// <summary>
        /// Lazily created shared instance; it stays null if the constructor throws, so a later
        /// GetInstance call attempts the whole build again.
        /// </summary>
        private static AdministratieConverterFactory instance = null;
        /// <summary>
        /// Converters from MireRen keyed by FinancieelPakketEnType; filled in step with
        /// idsFinancielePakketen, so both dictionaries always hold the same keys.
        /// </summary>
        private Dictionary<string, AdministratieConverter> convertersEnTypeOmschrijvingen;
        /// <summary>
        /// Maps each FinancieelPakketEnType key to the IdFinancieelPakket of the converter stored
        /// under the same key.
        /// </summary>
        private Dictionary<string, string> idsFinancielePakketen;
        /// <summary>
        /// StackTrace frame 0 is this getter itself, so ReflectedType is this class and the result
        /// is its class name, used as the section key for Taalmodule error texts.
        /// </summary>
        private static string NaamKlasse
        {
            get
            {
                return new StackTrace().GetFrame(0).GetMethod().ReflectedType.Name;
            }
        }
        public Dictionary<string, AdministratieConverter> ConvertersEnTypeOmschrijvingen
        {
            get { return this.convertersEnTypeOmschrijvingen; }
        }
        /// <summary>
        /// Filled by MaakLijstMetConvertersEnTypeOmschrijvingenVoorKostenplaatsen; keys are each
        /// converter's FinancieelPakketEnType.
        /// </summary>
        public Dictionary<string, PreConverterKostenplaatsen> ConvertersEnTypeOmschrijvingenVoorKostenplaatsen { get; private set; }

        /// <summary>
        /// Holds only couplings whose Beschikbaar was true when they were constructed, keyed by
        /// FinancieelPakket.
        /// </summary>
        public Dictionary<string, PakketKoppelingBase> DatabasePakketKoppelingen { get; private set; }

        public Dictionary<string, PakketKoppelingBaseKostenplaatsen> DatabasePakketKoppelingenVoorKostenplaatsen { get; private set; }

        public Dictionary<string, PreConverterBudget> ConvertersEnTypeOmschrijvingenVoorBudget { get; private set; }

        public Dictionary<string, PakketKoppelingBaseBudget> DatabasePakketKoppelingenVoorBudget { get; private set; }

        public Dictionary<string, string> IdsFinancielePakketen
        {
            get { return idsFinancielePakketen; }
        }

        /// <summary>
        /// Scans MireRen for PreConverter subclasses and wraps each in an AdministratieConverter.
        /// Exceptions from a converter constructor are not caught here, and a second converter with
        /// the same FinancieelPakketEnType makes Dictionary.Add throw ArgumentException; either one
        /// ends the factory construction.
        /// </summary>
        private void MaakLijstMetConvertersEnTypeOmschrijvingen()
        {
            this.convertersEnTypeOmschrijvingen = new Dictionary<string, AdministratieConverter>();
            this.idsFinancielePakketen = new Dictionary<string, string>();
            AdministratieConverter administratieConverter = null;
            Type[] argumentTypes = new Type[0];

            // Only the existence of this file is checked; the types themselves come from the
            // assembly loaded by name below.
            string bestand = DirectoryMgr.VolledigPadConversiefilters();
            if (!File.Exists(bestand))
            {
                Logger.Write("Bestand " + bestand + " niet gevonden");
                // The error text is looked up by class name and key, and any @@ in it is replaced
                // by the missing path.
                var melding = Taalmodule.GetInstance().Foutmelding(NaamKlasse, "MaakLijstMetConvertersEnTypeOmschrijvingen_GeenBestand");
                melding = melding.Replace("@@", bestand);
                throw new FileNotFoundException(melding);
            }

            var assembly = Assembly.Load("MireRen");
            foreach (var item in assembly.GetTypes())
            {
                // IsSubclassOf matches direct and indirect derived classes, but not PreConverter
                // itself.
                if (item.IsSubclassOf(typeof(PreConverter)))
                {
                    // Matches only a public instance constructor with no parameters; a subclass
                    // without one is skipped without any message.
                    ConstructorInfo constructor = item.GetConstructor(BindingFlags.Instance | BindingFlags.Public, null, CallingConventions.HasThis, argumentTypes, null);
                    if (constructor != null)
                    {
                        PreConverter ai = (PreConverter)constructor.Invoke(new object[] { });
                        administratieConverter = new AdministratieConverter(ai);
                        // Both dictionaries are written with the same key, so a duplicate key
                        // throws here, before the id map is touched.
                        this.convertersEnTypeOmschrijvingen.Add(administratieConverter.FinancieelPakketEnType, administratieConverter);
                        this.idsFinancielePakketen.Add(administratieConverter.FinancieelPakketEnType, administratieConverter.IdFinancieelPakket);
                    }
                }
            }
        }

        /// <summary>
        /// Same scan as the general converter list, but for PreConverterKostenplaatsen subclasses,
        /// storing the converter itself without an AdministratieConverter wrapper or id map.
        /// </summary>
        private void MaakLijstMetConvertersEnTypeOmschrijvingenVoorKostenplaatsen()
        {
            ConvertersEnTypeOmschrijvingenVoorKostenplaatsen = new Dictionary<string, PreConverterKostenplaatsen>();
            Type[] argumentTypes = new Type[0];

            string bestand = DirectoryMgr.VolledigPadConversiefilters();
            if (!File.Exists(bestand))
            {
                Logger.Write("Bestand " + bestand + " niet gevonden");
                var melding = Taalmodule.GetInstance().Foutmelding(NaamKlasse, "MaakLijstMetConvertersEnTypeOmschrijvingen_GeenBestand");
                melding = melding.Replace("@@", bestand);
                throw new FileNotFoundException(melding);
            }

            var assembly = Assembly.Load("MireRen");
            foreach (var item in assembly.GetTypes())
            {
                if (item.IsSubclassOf(typeof(PreConverterKostenplaatsen)))
                {
                    ConstructorInfo constructor = item.GetConstructor(BindingFlags.Instance | BindingFlags.Public, null, CallingConventions.HasThis, argumentTypes, null);
                    if (constructor != null)
                    {
                        PreConverterKostenplaatsen ai = (PreConverterKostenplaatsen)constructor.Invoke(new object[] { });
                        ConvertersEnTypeOmschrijvingenVoorKostenplaatsen.Add(ai.FinancieelPakketEnType, ai);
                    }
                }
            }
        }

        /// <summary>
        /// Scans ObriZa for PakketKoppelingBase subclasses. Unlike the converter scans, failures
        /// are handled per type: a DBException shows a warning dialog, other exceptions (including
        /// ArgumentException from a duplicate FinancieelPakket key) are only logged, and the scan
        /// goes on with the next type.
        /// </summary>
        private void MaakLijstMetDatabaseKoppelingenEnOmschrijving()
        {
            DatabasePakketKoppelingen = new Dictionary<string, PakketKoppelingBase>();

            // Checks the database-couplings file path, not the conversion-filter path that the
            // converter lists check.
            string bestand = ValbeVel.DirectoryMgr.VolledigPadDatabaseKoppelingen();
            if (!File.Exists(bestand))
            {
                Logger.Write("Bestand " + bestand + " niet gevonden");
                var melding = Taalmodule.GetInstance().Foutmelding(NaamKlasse, "MaakLijstMetConvertersEnTypeOmschrijvingen_GeenBestand");
                melding = melding.Replace("@@", bestand);
                throw new FileNotFoundException(melding);
            }

            var assembly = Assembly.Load("ObriZa");
            Type[] argumentTypes = new Type[0];
            foreach (var item in assembly.GetTypes())
            {
                if (item.IsSubclassOf(typeof(PakketKoppelingBase)))
                {
                    ConstructorInfo constructor = item.GetConstructor(BindingFlags.Instance | BindingFlags.Public, null, CallingConventions.HasThis, argumentTypes, null);
                    if (constructor != null)
                    {
                        try
                        {
                            PakketKoppelingBase ai = (PakketKoppelingBase)constructor.Invoke(new object[] { });
                            // Instances that report Beschikbaar false are dropped, so the
                            // dictionary lists only couplings that were usable at startup.
                            if (ai.Beschikbaar)
                                DatabasePakketKoppelingen.Add(ai.FinancieelPakket, ai);
                        }
                        catch (DBException ex)
                        {
                            if (ex.InnerException != null) Logger.Write(ex.InnerException);
                            // The exception message serves as a lookup key; when Taalmodule
                            // returns null or empty, the raw message is logged and a fixed Dutch
                            // text is used instead.
                            var melding = Taalmodule.GetInstance().Foutmelding(NaamKlasse, ex.Message);
                            if (String.IsNullOrEmpty(melding))
                            {
                                Logger.Write(ex.Message);
                                melding = "Er is iets mis gegaan bij het ophalen van de lijst met databasekoppelingen.";
                            }

                            // The chosen text is passed through Foutmelding once more before
                            // display, and the modal dialog blocks until the user dismisses it.
                            MessageBox.Show(Taalmodule.GetInstance().Foutmelding(NaamKlasse, melding), "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        catch (Exception e)
                        {
                            // Any other exception is logged and the type is skipped without
                            // telling the user.
                            Logger.Write(e);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same per-type error handling and Beschikbaar filter as
        /// MaakLijstMetDatabaseKoppelingenEnOmschrijving, here for
        /// PakketKoppelingBaseKostenplaatsen subclasses.
        /// </summary>
        private void MaakLijstMetDatabaseKoppelingenEnOmschrijvingVoorKostenplaatsen()
        {
            DatabasePakketKoppelingenVoorKostenplaatsen = new Dictionary<string, PakketKoppelingBaseKostenplaatsen>();

            string bestand = DirectoryMgr.VolledigPadDatabaseKoppelingen();
            if (!File.Exists(bestand))
            {
                Logger.Write("Bestand " + bestand + " niet gevonden");
                var melding = Taalmodule.GetInstance().Foutmelding(NaamKlasse, "MaakLijstMetConvertersEnTypeOmschrijvingen_GeenBestand");
                melding = melding.Replace("@@", bestand);
                throw new FileNotFoundException(melding);
            }

            var assembly = Assembly.Load("ObriZa");
            Type[] argumentTypes = new Type[0];
            foreach (var item in assembly.GetTypes())
            {
                if (item.IsSubclassOf(typeof(PakketKoppelingBaseKostenplaatsen)))
                {
                    ConstructorInfo constructor = item.GetConstructor(BindingFlags.Instance | BindingFlags.Public, null, CallingConventions.HasThis, argumentTypes, null);
                    if (constructor != null)
                    {
                        try
                        {
                            PakketKoppelingBaseKostenplaatsen ai = (PakketKoppelingBaseKostenplaatsen)constructor.Invoke(new object[] { });
                            if (ai.Beschikbaar)
                                DatabasePakketKoppelingenVoorKostenplaatsen.Add(ai.FinancieelPakket, ai);
                        }
                        catch (DBException ex)
                        {
                            if (ex.InnerException != null) Logger.Write(ex.InnerException);
                            var melding = Taalmodule.GetInstance().Foutmelding(NaamKlasse, ex.Message);
                            if (String.IsNullOrEmpty(melding))
                            {
                                Logger.Write(ex.Message);
                                melding = "Er is iets mis gegaan bij het ophalen van de lijst met databasekoppelingen.";
                            }
                            MessageBox.Show(Taalmodule.GetInstance().Foutmelding(NaamKlasse, melding), "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        catch (Exception e)
                        {
                            Logger.Write(e);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same scan as the Kostenplaatsen converter list, here for PreConverterBudget subclasses;
        /// constructor and duplicate-key exceptions propagate to the caller.
        /// </summary>
        private void MaakLijstMetConvertersEnTypeOmschrijvingenVoorBudget()
        {
            ConvertersEnTypeOmschrijvingenVoorBudget = new Dictionary<string, PreConverterBudget>();
            Type[] argumentTypes = new Type[0];

            string bestand = DirectoryMgr.VolledigPadConversiefilters();
            if (!File.Exists(bestand))
            {
                Logger.Write("Bestand " + bestand + " niet gevonden");
                var melding = Taalmodule.GetInstance().Foutmelding(NaamKlasse, "MaakLijstMetConvertersEnTypeOmschrijvingen_GeenBestand");
                melding = melding.Replace("@@", bestand);
                throw new FileNotFoundException(melding);
            }

            var assembly = Assembly.Load("MireRen");
            foreach (var item in assembly.GetTypes())
            {
                if (item.IsSubclassOf(typeof(PreConverterBudget)))
                {
                    ConstructorInfo constructor = item.GetConstructor(BindingFlags.Instance | BindingFlags.Public, null, CallingConventions.HasThis, argumentTypes, null);
                    if (constructor != null)
                    {
                        PreConverterBudget ai = (PreConverterBudget)constructor.Invoke(new object[] { });
                        ConvertersEnTypeOmschrijvingenVoorBudget.Add(ai.FinancieelPakketEnType, ai);
                    }
                }
            }
        }

        /// <summary>
        /// Budget variant of the database-coupling scan, with the same Beschikbaar filter and
        /// per-type error handling.
        /// </summary>
        private void MaakLijstMetDatabaseKoppelingenEnOmschrijvingVoorBudget()
        {
            DatabasePakketKoppelingenVoorBudget = new Dictionary<string, PakketKoppelingBaseBudget>();

            string bestand = DirectoryMgr.VolledigPadDatabaseKoppelingen();
            if (!File.Exists(bestand))
            {
                Logger.Write("Bestand " + bestand + " niet gevonden");
                var melding = Taalmodule.GetInstance().Foutmelding(NaamKlasse, "MaakLijstMetConvertersEnTypeOmschrijvingen_GeenBestand");
                melding = melding.Replace("@@", bestand);
                throw new FileNotFoundException(melding);
            }

            var assembly = Assembly.Load("ObriZa");
            Type[] argumentTypes = new Type[0];
            foreach (var item in assembly.GetTypes())
            {
                if (item.IsSubclassOf(typeof(PakketKoppelingBaseBudget)))
                {
                    ConstructorInfo constructor = item.GetConstructor(BindingFlags.Instance | BindingFlags.Public, null, CallingConventions.HasThis, argumentTypes, null);
                    if (constructor != null)
                    {
                        try
                        {
                            PakketKoppelingBaseBudget ai = (PakketKoppelingBaseBudget)constructor.Invoke(new object[] { });
                            if (ai.Beschikbaar)
                                DatabasePakketKoppelingenVoorBudget.Add(ai.FinancieelPakket, ai);
                        }
                        catch (DBException ex)
                        {
                            if (ex.InnerException != null) Logger.Write(ex.InnerException);
                            var melding = Taalmodule.GetInstance().Foutmelding(NaamKlasse, ex.Message);
                            if(String.IsNullOrEmpty(melding))
                            {
                                Logger.Write(ex.Message);
                                melding = "Er is iets mis gegaan bij het ophalen van de lijst met databasekoppelingen.";
                            }
                            MessageBox.Show(Taalmodule.GetInstance().Foutmelding(NaamKlasse, melding), "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        catch (Exception e)
                        {
                            Logger.Write(e);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Returns the shared instance and builds it on first use. That first call runs all six
        /// reflective scans, so it may show dialogs or throw FileNotFoundException.
        /// </summary>
        public static AdministratieConverterFactory GetInstance()
        {
            if (instance == null)
            {
                instance = new AdministratieConverterFactory();
            }
            return instance;
        }
        /// <summary>
        /// Converter lists are built before coupling lists. A missing file in any step throws out
        /// of the constructor, leaving the later dictionaries unbuilt and the singleton unset.
        /// </summary>
        private AdministratieConverterFactory()
        {
            this.MaakLijstMetConvertersEnTypeOmschrijvingen();
            this.MaakLijstMetConvertersEnTypeOmschrijvingenVoorKostenplaatsen();
            this.MaakLijstMetConvertersEnTypeOmschrijvingenVoorBudget();
            this.MaakLijstMetDatabaseKoppelingenEnOmschrijving();
            this.MaakLijstMetDatabaseKoppelingenEnOmschrijvingVoorKostenplaatsen();
            this.MaakLijstMetDatabaseKoppelingenEnOmschrijvingVoorBudget();
        }
    }
}
