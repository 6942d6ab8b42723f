namespace TalleTec {
    /// <summary>
    /// Basisklasse voor de verschillende 'Entiteiten' / bestanden.
    /// </summary>
    public abstract class Bestand {

        #region Privé velden

        /// <summary>
        /// Stays null when the protected constructor is used, until VolledigPad is set; derived
        /// types read and write the file at this path.
        /// </summary>
        private string volledigPad;

        #endregion

        #region Abstracte methoden

        /// <summary>
        /// Overschrijf deze methode voor het inlezen van gegevens uit een bestand van dit type.
        /// </summary>
        public abstract void Inlezen();

        /// <summary>
        /// Overschrijf deze methode voor het opslaan van gegevens naar een bestand van dit type.
        /// </summary>
        public abstract void Opslaan();

        #endregion

        #region Publieke eigenschappen

        public string VolledigPad {
            get { return volledigPad; }
            set { volledigPad = value; }
        }

        /// <summary>
        /// Overschrijf voor casting op basis van klassenaam.
        /// </summary>
        public virtual string Klassenaam {
            // Derived types return their own name here; XMLBestand uses it as the klasse name when
            // it looks up its error texts.
            get {
                return "Bestand";
            }
        }

        #endregion

        #region Consructors

        /// <summary>
        /// Do not use.
        /// Default constructor.
        /// </summary>
        protected Bestand() {
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="volledigPad">Volledig pad van het bestand</param>
        public Bestand(string volledigPad) {
            this.volledigPad = volledigPad;
        }

        #endregion
    }
}
