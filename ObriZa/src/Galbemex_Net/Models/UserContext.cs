/*
 * Holds a user's id, name and type, all kept as strings.
 */
#region Using Directives
using System;
#endregion
namespace ObriZa.Galbemex_Net.Models {
    public class UserContext {

        public string Id { get; set; }

        public string Name { get; set; }

        public string Type { get; set; }
    }
}
