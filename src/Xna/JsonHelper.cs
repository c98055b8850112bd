/*
 * Reports whether text parses to a JSON object or array; a bare value or malformed JSON gives
 * false.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Obmevio.Xna
{
  public static class JsonHelper
  {
    public static bool IsJson(string strText)
    {
      try
      {
        return JToken.Parse(strText) is JContainer;
      }
      catch (JsonReaderException)
      {
        return false;
      }
    }
  }
}
