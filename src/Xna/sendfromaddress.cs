/*
 * JSON reply shape whose result is one string.
 */
namespace Obmevio.Xna
{
  public class sendfromaddress
  {
    public class Rootobject
    {
      public string result;
    }
  }
}
