namespace TalleTec.Properties {
    /// <summary>
    ///   Een strongly-typed resourceklasse, voor het zoeken naar gelokaliseerde tekenreeksen enz.
    /// </summary>
    // Deze klasse is automatisch gegenereerd door de StronglyTypedResourceBuilder
    // klasse via een tool zoals ResGen of Visual Studio.
    // Als u een lid wilt verwijderen of de naam van u wilt wijzigen, bewerkt u het .ResX-bestand
    // en voert u ResGen opnieuw uit (met de optie /str), of hebt u het VS-project opnieuw opgebouwd.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Retourneert de in de cache opgeslagen ResourceManager-exemplaar van deze klasse. Dit lid is
        ///   alleen-lezen.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("TalleTec.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overschrijft de CurrentUICulture-eigenschap van de huidige thread voor alle
        ///   resourceopzoekingen die gebruikmaken van deze sterk getypeerde resourceklasse.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
    }
}
