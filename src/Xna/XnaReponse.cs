/*
 * JSON reply shape that reads only the request id.
 */
namespace Obmevio.Xna
{
  public class XnaReponse
  {
    public class Rootobject
    {
      public string id;
    }
  }
}
