/*
 * JSON reply shape for a decoded transaction: input addresses, output values with their address
 * lists, and the time.
 */
namespace Obmevio.Xna
{
  public class getrawtransaction
  {
    public class Rootobject
    {
      public Result result;
    }

    public class Result
    {
      public Vin[] vin;
      public Vout[] vout;
      public long time;
    }

    public class Vin
    {
      public string address;
    }

    public class Vout
    {
      /// <summary>
      /// float keeps about seven significant digits.
      /// </summary>
      public float value;
      public ScriptPubKey scriptPubKey;
    }

    public class ScriptPubKey
    {
      public string[] addresses;
    }
  }
}
