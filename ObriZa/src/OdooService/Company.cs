/*
 * Plain data holder pairing a string identifier with a display name.
 */
namespace ObriZa.OdooService
{
    public class Company
    {
        public string Id { get; set; }
        public string Name { get; set; }
    }
}
