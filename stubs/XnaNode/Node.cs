// Stand-in for the XNA node's wallet RPC (see Program.cs): an in-memory wallet and chain that
// answers JSON-RPC calls, positional or named params, over HttpListener on loopback. Coins exist
// only as given at start; every answer is computed from the calls made to it.
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading;

namespace XnaNode
{
  public class Node
  {
    private HttpListener m_listener = new HttpListener();
    private Dictionary<string, byte[]> m_keys = new Dictionary<string, byte[]>();
    private Dictionary<string, string> m_accountOf = new Dictionary<string, string>();
    private Dictionary<string, string> m_accountAddress = new Dictionary<string, string>();
    private List<Tx> m_txs = new List<Tx>();

    public Node(string[] args)
    {
      string strPort = args.First(a => a.All(char.IsDigit));
      foreach (string strArg in args)
      {
        if (strArg.Contains("="))
        {
          string[] parts = strArg.Split('=');
          this.Mine(new List<Vout>(), this.AccountAddress(parts[0]), decimal.Parse(parts[1], CultureInfo.InvariantCulture), 0m, null);
        }
        else if (strArg != strPort)
          this.m_listener.Prefixes.Add("http://" + strArg + ":" + strPort + "/");
      }
    }

    public void Start()
    {
      this.m_listener.Start();
      new Thread(new ThreadStart(this.Serve)) { IsBackground = true }.Start();
    }

    /// <summary>
    /// Answers any request without checking RPC credentials and gives every failure error code -1,
    /// where the real node requires credentials and uses distinct codes such as -32601 for an
    /// unknown method.
    /// </summary>
    private void Serve()
    {
      while (this.m_listener.IsListening)
      {
        HttpListenerContext context;
        try
        {
          context = this.m_listener.GetContext();
        }
        catch (Exception)
        {
          return;
        }
        JObject reply = new JObject();
        try
        {
          JObject request = JObject.Parse(new StreamReader(context.Request.InputStream).ReadToEnd());
          reply["id"] = request["id"];
          reply["result"] = this.Call((string) request["method"], request["params"]);
          reply["error"] = null;
        }
        catch (Exception ex)
        {
          reply["result"] = null;
          reply["error"] = new JObject() { { "code", -1 }, { "message", ex.Message } };
        }
        byte[] bytes = Encoding.UTF8.GetBytes(reply.ToString());
        context.Response.ContentType = "application/json";
        context.Response.OutputStream.Write(bytes, 0, bytes.Length);
        context.Response.Close();
      }
    }

    private JToken Call(string strMethod, JToken p)
    {
      switch (strMethod)
      {
        case "getnewaddress":
          return this.NewAddress((string) Param(p, 0, "account") ?? "");
        case "getaccountaddress":
          return this.AccountAddress((string) Param(p, 0, "account"));
        case "getaccount":
          string strAccount;
          return this.m_accountOf.TryGetValue((string) Param(p, 0, "address"), out strAccount) ? strAccount : "";
        // Accepts any passphrase and unlocks nothing, unlike the real node, which rejects a wrong
        // passphrase.
        case "walletpassphrase":
          return null;
        case "signmessage":
          return this.Sign((string) Param(p, 0, "address"), (string) Param(p, 1, "message"));
        case "verifymessage":
          string strAddress = (string) Param(p, 0, "address");
          return this.m_keys.ContainsKey(strAddress) && (string) Param(p, 1, "signature") == this.Sign(strAddress, (string) Param(p, 2, "message"));
        case "sendfromaddress":
          return this.Send((string) Param(p, 0, "fromaddress"), (string) Param(p, 1, "toaddress"), decimal.Parse((string) Param(p, 2, "amount"), CultureInfo.InvariantCulture));
        case "gettxout":
          Tx tx = this.m_txs.Find(t => t.txid == (string) Param(p, 0, "txid"));
          int n = (int) Param(p, 1, "n");
          if (tx == null || n >= tx.vout.Count)
            return null;
          // Confirmations here count transactions from this one to the newest, as if each were its
          // own block; the real node counts blocks.
          return new JObject() { { "confirmations", this.m_txs.Count - tx.height }, { "value", tx.vout[n].value }, { "scriptPubKey", Addresses(tx.vout[n].address) } };
        case "getaddressbalance":
          List<string> addresses = AddressList(Param(p, 0, "addresses"));
          return new JObject() { { "balance", Satoshis(this.Unspent(addresses).Sum(o => o.value)) }, { "received", Satoshis(this.Outputs().Where(o => addresses.Contains(o.address)).Sum(o => o.value)) } };
        case "getbalance":
          return this.Unspent(this.m_keys.Keys).Sum(o => o.value);
        case "getaddressutxos":
          return new JArray(this.Unspent(AddressList(Param(p, 0, "addresses"))).Select(o => new JObject() { { "address", o.address }, { "txid", o.tx.txid }, { "outputIndex", o.n }, { "satoshis", Satoshis(o.value) }, { "height", o.tx.height } }));
        case "getrawtransaction":
          // Always returns the decoded object and ignores a verbose argument, whereas the real
          // node returns a hex string unless verbose is set.
          Tx raw = this.m_txs.First(t => t.txid == (string) Param(p, 0, "txid"));
          return new JObject() { { "txid", raw.txid }, { "time", raw.time }, { "confirmations", this.m_txs.Count - raw.height }, { "vin", new JArray(raw.vin.Select(i => new JObject() { { "txid", i.tx.txid }, { "vout", i.n }, { "address", i.address }, { "value", i.value } })) }, { "vout", new JArray(raw.vout.Select(o => new JObject() { { "value", o.value }, { "n", o.n }, { "scriptPubKey", Addresses(o.address) } })) } };
      }
      throw new InvalidOperationException("Method not found: " + strMethod);
    }

    private static JToken Param(JToken p, int n, string strName)
    {
      if (p is JArray)
        return n < ((JArray) p).Count ? p[n] : null;
      return p is JObject ? p[strName] : null;
    }

    private static List<string> AddressList(JToken addresses)
    {
      return addresses is JArray ? addresses.Values<string>().ToList() : new List<string>() { (string) addresses };
    }

    private static JObject Addresses(string strAddress)
    {
      return new JObject() { { "addresses", new JArray(strAddress) } };
    }

    private static long Satoshis(decimal dValue)
    {
      return (long) (dValue * 100000000m);
    }

    private string NewAddress(string strAccount)
    {
      byte[] key = new byte[32];
      using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
        rng.GetBytes(key);
      string strAddress = "X" + Convert.ToBase64String(SHA256.Create().ComputeHash(key)).Replace("+", "").Replace("/", "").Substring(0, 33);
      this.m_keys[strAddress] = key;
      this.m_accountOf[strAddress] = strAccount;
      return strAddress;
    }

    private string AccountAddress(string strAccount)
    {
      if (!this.m_accountAddress.ContainsKey(strAccount))
        this.m_accountAddress[strAccount] = this.NewAddress(strAccount);
      return this.m_accountAddress[strAccount];
    }

    /// <summary>
    /// Signs with HMAC-SHA256 under the address's random key, not the real node's ECDSA message
    /// signature, so verifymessage succeeds only for addresses this node holds.
    /// </summary>
    private string Sign(string strAddress, string strMessage)
    {
      if (!this.m_keys.ContainsKey(strAddress))
        throw new InvalidOperationException("Private key for address is not known");
      using (HMACSHA256 hmac = new HMACSHA256(this.m_keys[strAddress]))
        return Convert.ToBase64String(hmac.ComputeHash(Encoding.UTF8.GetBytes(strMessage)));
    }

    private string Send(string strFrom, string strTo, decimal dAmount)
    {
      List<Vout> coins = this.Unspent(new string[] { strFrom }).ToList();
      decimal dHeld = coins.Sum(o => o.value);
      if (dHeld < dAmount)
        throw new InvalidOperationException("Insufficient funds");
      coins.ForEach(o => o.spent = true);
      // No fee is taken: the change output gets everything above the amount.
      return this.Mine(coins, strTo, dAmount, dHeld - dAmount, strFrom);
    }

    private string Mine(List<Vout> vin, string strTo, decimal dAmount, decimal dChange, string strChange)
    {
      Tx tx = new Tx() { height = this.m_txs.Count, time = DateTimeOffset.UtcNow.ToUnixTimeSeconds(), vin = vin, vout = new List<Vout>() };
      tx.txid = BitConverter.ToString(SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes(tx.height + strTo + dAmount + Guid.NewGuid()))).Replace("-", "").ToLower();
      tx.vout.Add(new Vout() { tx = tx, n = 0, address = strTo, value = dAmount });
      if (strChange != null)
        tx.vout.Add(new Vout() { tx = tx, n = 1, address = strChange, value = dChange });
      this.m_txs.Add(tx);
      return tx.txid;
    }

    private IEnumerable<Vout> Outputs()
    {
      return this.m_txs.SelectMany(t => t.vout);
    }

    private IEnumerable<Vout> Unspent(IEnumerable<string> addresses)
    {
      return this.Outputs().Where(o => !o.spent && addresses.Contains(o.address));
    }

    private class Tx
    {
      public string txid;
      public int height;
      public long time;
      public List<Vout> vin;
      public List<Vout> vout;
    }

    private class Vout
    {
      public Tx tx;
      public int n;
      public string address;
      public decimal value;
      public bool spent;
    }
  }
}
