/*
 * OdooParams fills each JSON-RPC request's params; Authenticate receives the login reply, whose
 * Result Login returns as user id.
 */
namespace ObriZa.OdooService
{
    public class Authenticate
    {
        public string JsonRpc { get; set; }
        public int Id { get; set; }
        public int Result { get; set; }
    }

    public class OdooParams
    {
        public string service { get; set; }
        public string method { get; set; }
        public object[] args { get; set; }
    }
}
