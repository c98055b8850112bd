/*
 * Posts JSON-RPC bodies over HTTP to a node and returns the reply text, built from an XnaRequest
 * or from a method name and raw params.
 */
using Newtonsoft.Json;
using System;
using System.Net;

namespace Obmevio.Xna
{
  public static class XnaBalance
  {
    /// <summary>
    /// Shared by all callers; Connect and the two-argument ConnectMethod join them as host:port.
    /// </summary>
    public static string hostName = "";
    public static string port = "";

    public static string Connect(XnaRequest request)
    {
      return XnaBalance.Post(XnaBalance.hostName + ":" + XnaBalance.port, JsonConvert.SerializeObject(request));
    }

    public static string ConnectMethod(string strMethod, string strParams)
    {
      return XnaBalance.ConnectMethod(XnaBalance.hostName + ":" + XnaBalance.port, strMethod, strParams);
    }

    public static string ConnectMethod(string strServer, string strMethod, string strParams)
    {
      // The method is escaped as a JSON string, but strParams goes in as is, so it has to be JSON
      // already.
      return XnaBalance.Post(strServer, "{\"jsonrpc\":\"2.0\",\"id\":\"0\",\"method\":" + JsonConvert.ToString(strMethod) + ",\"params\":" + strParams + "}");
    }

    private static string Post(string strServer, string strJson)
    {
      try
      {
        using (WebClient webClient = new WebClient())
        {
          webClient.Headers[HttpRequestHeader.ContentType] = "application/json";
          return webClient.UploadString("http://" + strServer + "/", strJson);
        }
      }
      catch (Exception)
      {
        // Any failure, an HTTP error status included, gives an empty string.
        return "";
      }
    }
  }
}
