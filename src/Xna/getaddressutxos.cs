/*
 * JSON reply shape listing outputs, reading only each txid.
 */
namespace Obmevio.Xna
{
  public class getaddressutxos
  {
    public class Rootobject
    {
      public Result[] result;
    }

    public class Result
    {
      public string txid;
    }
  }
}
