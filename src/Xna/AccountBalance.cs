/*
 * JSON reply shape whose result is a single number.
 */
namespace Obmevio.Xna
{
  public class AccountBalance
  {
    public class Rootobject
    {
      public double result;
    }
  }
}
