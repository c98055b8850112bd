/*
 * JSON reply shape whose result is one string.
 */
namespace Obmevio.Xna
{
  public class getaccount
  {
    public class Rootobject
    {
      public string result;
    }
  }
}
