/*
 * Holds one account type deserialized by Json.NET, whose JsonProperty attributes map the lowercase
 * JSON keys, including include_initial_balance, onto these properties.
 */
using Newtonsoft.Json;

using System;

namespace ObriZa.OdooService
{
  [Serializable]
  public class AccountType
  {
    [JsonProperty(PropertyName = "id")]
    public int Id { get; set; }
    [JsonProperty(PropertyName = "type")]
    public string Type { get; set; }
    [JsonProperty(PropertyName = "name")]
    public string Name { get; set; }
    [JsonProperty(PropertyName = "include_initial_balance")]
    public bool Include_Initial_Balance { get; set; }
  }
}
