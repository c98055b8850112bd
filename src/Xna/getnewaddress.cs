/*
 * JSON reply shape whose result is one string.
 */
namespace Obmevio.Xna
{
  public class getnewaddress
  {
    public class Rootobject
    {
      public string result;
    }
  }
}
