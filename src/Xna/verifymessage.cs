/*
 * JSON reply shape whose result is true or false.
 */
namespace Obmevio.Xna
{
  public class verifymessage
  {
    public class Rootobject
    {
      public bool result;
    }
  }
}
