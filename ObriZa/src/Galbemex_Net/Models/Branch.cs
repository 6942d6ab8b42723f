/*
 * Holds a branch's number and name as two plain strings.
 */
#region Using Directives
#endregion
namespace ObriZa.Galbemex_Net.Models {
    public class Branch {

        public string Number { get; set; }

        public string Name { get; set; }
    }
}
