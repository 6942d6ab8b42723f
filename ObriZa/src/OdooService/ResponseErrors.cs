/*
 * Models a JSON-RPC error reply on three nested levels: an envelope with version and id, an error
 * with code and message, then name, debug and message details.
 */
namespace ObriZa.OdooService
{
  public class OdooErrorResponse
  {
    public string JsonRpc { get; set; }
    public int Id { get; set; }
    public OdooError Error { get; set; }
  }

  public class OdooError
  {
    public int Code { get; set; }
    public string Message { get; set; }
    public OdooErrorData Data { get; set; }
  }

  public class OdooErrorData
  {
    public string Name { get; set; }
    public string Debug { get; set; }
    public string Message { get; set; }
  }
}
