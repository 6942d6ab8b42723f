/*
 * Plain data holder for an account: its code, class and description as strings, with no behaviour.
 */
#region Using Directives
using Newtonsoft.Json;
using Microsoft.Practices.EnterpriseLibrary.Logging;
#endregion
namespace ObriZa.Galbemex_Net.Models
{
    public class Account {
        public string AccountCD { get; set; }

        public string AccountClass { get; set; }

        public string Description { get; set; }
    }
}
