/*
 * Holds a list of administrations, each just an id and a name, together with a Meta value, as
 * plain property bags with no logic. The wrapper pairs the array with its Meta so both travel as
 * one object, and every property only reads or writes its backing field.
 */
using System.Net.Http;
using Newtonsoft.Json;
using Newtonsoft;
using System.Data.Odbc;

namespace ObriZa.AsperionServices
{
    public class AsperionAdministrations
    {
        private AsperionAdministration[] _data;
        private Meta _meta;

        public AsperionAdministration[] _Data { get => _data; set => _data = value; }
        public Meta _Meta { get => _meta; set => _meta = value; }
    }
    public class AsperionAdministration{

        
        private string id;
        private string name;

        public string Id
        {
            get => id;
            set => id = value;
        }
        public string Name
        {
            get => name;
            set => name = value;
        }

    }
  

}
