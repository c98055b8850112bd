/*
 * JSON reply shape reading only an output's confirmation count.
 */
namespace Obmevio.Xna
{
  public class gettxout
  {
    public class Rootobject
    {
      public Result result;
    }

    public class Result
    {
      public int confirmations;
    }
  }
}
