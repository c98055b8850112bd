/*
 * JSON reply shape whose result object holds an integer balance.
 */
namespace Obmevio.Xna
{
  public class GetBalance
  {
    public class Rootobject
    {
      public Result result;
    }

    public class Result
    {
      public long balance;
    }
  }
}
