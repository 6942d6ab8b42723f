/*
 * Account record shape: id, code, name, type, and User_Type_Id as a string array.
 */
namespace ObriZa.OdooService
{
    public class Account
    {
        public string Id { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
        public string Account_Type { get; set; }
        public string[] User_Type_Id { get; set; }
    }
}
