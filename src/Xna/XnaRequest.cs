/*
 * JSON-RPC request body; JsonProperty maps the req fields to id, method, params and jsonrpc.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Obmevio.Xna
{
  public class XnaRequest
  {
    [JsonProperty("id")]
    public string reqid;
    [JsonProperty("method")]
    public string reqmethod;
    [JsonProperty("params")]
    public JObject reqparams;
    [JsonProperty("jsonrpc")]
    public string reqjsonrpc;
  }
}
