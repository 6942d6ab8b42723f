/*
 * Administrations pairs an array of Administration records with one Meta value. Each
 * Administration holds an id and a name as strings. Both classes are plain property bags whose
 * accessors read and write a private field directly, with no checks.
 */
using System.CodeDom.Compiler;
using System.Web.Services;
using System.Xml.Serialization;

namespace ObriZa.AsperionServices 
{
    public class Administrations
    {
        /// <summary>
        /// Stays null until _data is set; the setter keeps the array reference it is given, so
        /// later changes to that array show through _data.
        /// </summary>
        private Administration[] _dataField;

        private Meta _metaField;

        public Administration[] _data
        {
            get
            {
                return this._dataField;
            }
            set
            {
                this._dataField = value;
            }
        }
        
        public Meta _meta
        {
            get
            {
                return this._metaField;
            }
            set
            {
                this._metaField = value;
            }
        }
    }

    public class Administration
    {

        /// <summary>
        /// Both fields default to null; no format, emptiness or uniqueness rule is enforced here.
        /// </summary>
        private string idField;

        private string nameField;

        public string id
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
            }
        }

        public string name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
            }
        }
    }

}
