/*
 * Packs a chosen file into an encrypted, signed container, and unpacks it after paying the
 * recipients named in its header, talking to a wallet node over JSON-RPC through the static
 * XnaBalance host and port. Packing builds m_fph1 (header), m_fhs (seller shares) and m_pf
 * (product text) from the form, signs the file hash plus an MD5 of the header with the node, then
 * writes the three structures followed by AES ciphertext on a background task. Unpacking reads the
 * same structures back, verifies the signature, checks a time-based code, sends the price shares,
 * waits for confirmation and decrypts the rest. Both directions derive the AES key and IV from the
 * header's secret and CRC, so the header must be built or read before either runs. Other handlers
 * query balances and transactions, and keep named models of issuer, price and sellers in an ini
 * file.
 */
using Obmevio.Properties;
using Obmevio.Xna;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Resources;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using TwoStepsAuthenticator;

namespace Obmevio
{
  public partial class frmMain : Form
  {
    /// <summary>
    /// Header of the file being packed or unpacked: built from the form by PackFileSecretHeader, or
    /// read from disk by UnpackFileSecretHead; PackFileSecretHeaderGetCRC hashes whichever is
    /// current.
    /// </summary>
    protected FilePayHeaderSecret m_fph1;
    /// <summary>
    /// Product description block, written after the seller records and included in the header hash.
    /// </summary>
    protected FileProduct m_pf;
    /// <summary>
    /// Replaced on every pack or unpack with a crypter keyed from the current secret and CRC.
    /// </summary>
    protected AesCrypter m_aes;
    /// <summary>
    /// Last transaction id returned by Sendfromaddress; each send overwrites it.
    /// </summary>
    protected string m_strTxtid;
    protected Inifile m_ini;
    /// <summary>
    /// Seller shares, filled from the list view before packing and from the file during unpacking;
    /// null until one of those runs.
    /// </summary>
    private FilePayHeaderSeller[] m_fhs;
    /// <summary>
    /// When true, UnpackFilePayToFile diverts one percent of the price to a fixed address before
    /// paying the shares.
    /// </summary>
    private bool m_bDonate;
    private Language CurrentSelectedLanguage;

    public frmMain()
    {
      this.InitializeComponent();
      this.m_ini = new Inifile();
      this.m_strTxtid = "";
      this.m_fhs = null;
      this.m_bDonate = true;
      // Culture names other than "zh-cn" and "en-us" leave CurrentSelectedLanguage at its default,
      // the enum's first member ChineseSimplified.
      string defaultLanguage = Obmevio.Properties.Properties.Default.DefaultLanguage;
      MultiLanguage.SetDefaultLanguage(defaultLanguage);
      MultiLanguage.LoadLanguage(this, typeof (frmMain));
      string strLanguage = defaultLanguage.ToLower();
      if (strLanguage == "zh-cn")
        this.CurrentSelectedLanguage = Language.ChineseSimplified;
      else if (strLanguage == "en-us")
        this.CurrentSelectedLanguage = Language.English;
    }

    protected void Log(string stMessage)
    {
      // Prepends, so the newest entry is always at the top of the log box.
      this.txtLog.Text = DateTime.Now.ToShortTimeString() + " " + stMessage + "\r\n" + this.txtLog.Text;
    }

    private void frmMain_Load(object sender, EventArgs e)
    {
      // Loads the ini before any field is read; the same object is later changed and saved by the
      // model handlers.
      this.m_ini.Load();
      this.txtIP.Text = this.m_ini.m_cfg["General"]["Host"].StringValue;
      this.txtPort.Text = this.m_ini.m_cfg["General"]["Port"].StringValue;
      this.txtIPVerify.Text = this.m_ini.m_cfg["General"]["Host1"].StringValue;
      this.txtPortVerify.Text = this.m_ini.m_cfg["General"]["Port1"].StringValue;
      this.txtAddress.Text = this.m_ini.m_cfg["Pay"]["Buy"].StringValue;
      this.txtPwd.Text = this.m_ini.m_cfg["Pay"]["WalletPass"].StringValue;
      string[] models = this.m_ini.m_cfg["Models"]["Models"].StringValueArray;
      // Any value other than exactly "1", including an empty one, turns the donation off.
      if (this.m_ini.m_cfg["General"]["Donate"].StringValue != "1")
        this.m_bDonate = false;
      foreach (string stringValue in models)
        this.lbModel.Items.Add(stringValue);
      // XnaBalance keeps host and port in static fields, so every RPC call in this form goes to
      // this node until llServerApply changes them.
      XnaBalance.hostName = this.txtIP.Text;
      XnaBalance.port = this.txtPort.Text;
      this.Log("Config file: " + this.m_ini.GetInifileName());
    }

    protected string Getnewaddress(string strAccount)
    {
      JObject jobject = new JObject();
      jobject.Add("account", strAccount);
      // Sends named parameters ({"account": ...}); the reply is parsed and discarded, and the raw
      // reply text is returned.
      string str = XnaBalance.Connect(new XnaRequest()
      {
        reqid = "0",
        reqmethod = "getnewaddress",
        reqparams = jobject,
        reqjsonrpc = "2.0"
      });
      if (JsonHelper.IsJson(str))
      {
        JsonConvert.DeserializeObject<getnewaddress.Rootobject>(str);
      }
      return str;
    }

    protected string getnewaddress2(string strAddressSender, string strAddressReceive, double dAmount)
    {
      if (strAddressReceive == "")
        return "";
      string qstrMethod = "getnewaddress";
      // Builds the same five-element positional array as Sendfromaddress, with
      // JsonConvert.ToString quoting and escaping both addresses; an empty receiver returns ""
      // before any call.
      string qstrParams = "[" + JsonConvert.ToString(strAddressSender) + " ," + JsonConvert.ToString(strAddressReceive) + ", \"" + dAmount.ToString() + "\", \"xnafile\", \"xnafile post\"]";
      string input = XnaBalance.ConnectMethod(qstrMethod, qstrParams);
      if (JsonHelper.IsJson(input))
      {
        sendfromaddress.Rootobject rootobject = JsonConvert.DeserializeObject<sendfromaddress.Rootobject>(input);
        if (rootobject != null)
          Trace.WriteLine("Sendfromaddress--" + rootobject.result);
      }
      return input;
    }

    protected string Getaccountaddress(string strAccount)
    {
      JObject jobject = new JObject();
      jobject.Add("account", strAccount);
      string str = XnaBalance.Connect(new XnaRequest()
      {
        reqid = "0",
        reqmethod = "getaccountaddress",
        reqparams = jobject,
        reqjsonrpc = "2.0"
      });
      if (JsonHelper.IsJson(str))
      {
        // Returns the address from the result field; a non-JSON reply or one that deserializes to
        // null falls through and the raw text is returned instead.
        getnewaddress.Rootobject rootobject = JsonConvert.DeserializeObject<getnewaddress.Rootobject>(str);
        if (rootobject != null)
        {
          Trace.WriteLine(rootobject.result);
          return rootobject.result;
        }
      }
      return str;
    }

    private void Info(string strInfo)
    {
      // PackFileSecret and UnpackFileSecret run on pool threads via Task.Run, so status text from
      // them is marshalled to the UI thread here.
      if (this.InvokeRequired)
      {
        this.Invoke(new Action<string>(this.Info), strInfo);
      }
      else
      {
        this.lblInfo.Text = strInfo;
      }
    }

    private void bnFileBrowse_Click(object sender, EventArgs e)
    {
      this.setProgress(0);
      OpenFileDialog openFileDialog = new OpenFileDialog();
      openFileDialog.Filter = "*.*|*.*";
      if (openFileDialog.ShowDialog() != DialogResult.OK)
        return;
      this.txtFileName.Text = openFileDialog.FileName;
      try
      {
        // Hashes the chosen file first; if it turns out to be a packed file, UnpackFileSecretHead
        // replaces this with the CRC stored in its header, which is the hash of the original plain
        // file.
        this.txtCRC.Text = FileCrypt.GetSHA512FromFile(this.txtFileName.Text);
        // A plain file fails the header check, so the header fields are cleared and the product
        // name is taken from the file name.
        if (!this.UnpackFileSecretHead())
          this.UnpackFileSecretHeadClear();
        this.Info("File loaded.");
      }
      catch (Exception ex)
      {
        this.Log("读取文件失败--" + ex.Message);
      }
    }

    private void llSign_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      this.PacketFileSign();
    }

    private bool PacketFileSign()
    {
      try
      {
        // Unlocks the wallet for signing; the result is not checked, so a failed unlock shows up
        // as an empty or error signature.
        this.Walletpassphrase(this.txtPwd.Text);
        string strHeaderCRC = this.PackFileSecretHeaderGetCRC();
        // The signed message is the file hash text followed by the MD5 of the header string, e.g.
        // "<sha512 hex>" + "<md5 of header>", so changing the file, price, percentages, addresses
        // or product text invalidates the signature.
        string strSign = this.Signmessage(this.txtAddressIssue.Text, this.txtCRC.Text + strHeaderCRC);
        // Stored into the header that PackFileSecret writes; strSign is not part of the hashed
        // header string, so storing it here does not change the hash just signed.
        this.m_fph1.strSign = strSign;
        this.txtSign.Text = strSign;
        if (string.IsNullOrEmpty(strSign))
        {
          this.Info("Sign Connect error.");
        }
        else
        {
          return true;
        }
      }
      catch (Exception ex)
      {
        this.Log("Sign Error" + ex.Message);
      }
      return false;
    }

    protected string Walletpassphrase(string strPwd)
    {
      JObject jobject = new JObject();
      jobject.Add("passphrase", strPwd);
      // Timeout in seconds for which the node keeps the wallet unlocked.
      jobject.Add("timeout", 120);
      string str = XnaBalance.Connect(new XnaRequest()
      {
        reqid = "0",
        reqmethod = "walletpassphrase",
        reqparams = jobject,
        reqjsonrpc = "2.0"
      });
      if (JsonHelper.IsJson(str))
      {
        XnaReponse.Rootobject rootobject = JsonConvert.DeserializeObject<XnaReponse.Rootobject>(str);
        if (rootobject != null)
          Trace.WriteLine("Walletpassphrase--" + rootobject.id);
      }
      return str;
    }

    protected string Signmessage2(string strAddress, string strMessage)
    {
      JObject jobject = new JObject();
      jobject.Add("address", strAddress);
      jobject.Add("message", strMessage);
      XnaRequest request = new XnaRequest()
      {
        reqid = "0",
        reqmethod = "signmessage",
        reqparams = jobject,
        reqjsonrpc = "2.0"
      };
      Trace.WriteLine(request.reqparams);
      string input = XnaBalance.Connect(request);
      if (JsonHelper.IsJson(input))
      {
        // Writes the signature straight into txtSign; Signmessage, which PacketFileSign uses,
        // returns it instead.
        this.txtSign.Text = JsonConvert.DeserializeObject<getnewaddress.Rootobject>(input).result;
      }
      return input;
    }

    protected string Signmessage(string strAddress, string strMessage)
    {
      // An empty issuer address skips the RPC and yields "", which PacketFileSign reports as a
      // sign error.
      if (strAddress == "")
        return "";
      string qstrMethod = "signmessage";
      // Positional parameters [address, message], each quoted and escaped by JsonConvert.ToString.
      string qstrParams = "[" + JsonConvert.ToString(strAddress) + "," + JsonConvert.ToString(strMessage) + "]";
      string input = XnaBalance.ConnectMethod(qstrMethod, qstrParams);
      if (JsonHelper.IsJson(input))
      {
        sendfromaddress.Rootobject rootobject = JsonConvert.DeserializeObject<sendfromaddress.Rootobject>(input);
        if (rootobject != null)
        {
          Trace.WriteLine("Signmessage--" + rootobject.result);
          return rootobject.result;
        }
      }
      // When the reply is not JSON, the raw reply text is returned in place of a signature.
      return input;
    }

    private void llPackS_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      this.Info("");
      this.progressBar1.BackColor = Color.Green;
      this.progressBar1.Minimum = 0;
      this.progressBar1.Maximum = 10;
      // Order matters: the seller array and header must exist before PacketFileSign hashes them,
      // and the signature must be stored in m_fph1 before PackFileSecret writes it.
      this.PackFileSeller();
      this.PackFileSecretHeader();
      if (!this.PacketFileSign())
        return;
      // Writing and encrypting run on a pool thread; progress and status come back through
      // setProgress, setColor and Info.
      Task.Run(new Action(this.PackFileSecret));
    }

    private void llUnPackS_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      this.Info("");
      this.progressBar1.BackColor = Color.Green;
      this.progressBar1.Minimum = 0;
      this.progressBar1.Maximum = 10;
      // Fills the code box with the current 30-second code for the fixed literal secret;
      // UnpackFileSecret later checks this code against the secret stored in the file header, so
      // it passes only when both secrets give the same code.
      this.txtTCode.Text = new TimeAuthenticator(null, null, 30, 2).GetCode("TOTP_SECRET_PLACEHOLDER");
      this.lvSeller.Items.Clear();
      this.setProgress(0);
      // Reads the header into m_fph1 and m_pf and refreshes the form, so the hash and verification
      // below use the file's values, not stale form input.
      if (!this.UnpackFileSecretHead())
        return;
      string secretHeaderGetCrc = this.PackFileSecretHeaderGetCRC();
      // Recomputes the same message PacketFileSign signed (stored CRC plus header MD5) and asks
      // the node to verify it against the issuer address.
      if (!this.Verifymessage(this.txtAddressIssue.Text, this.txtSign.Text, this.txtCRC.Text + secretHeaderGetCrc))
      {
        this.Log("File Verify failed!");
      }
      else
      {
        string getFileName = this.UnPacketFileGetFileName();
        // Overwriting needs a Yes; the default button is No.
        if (File.Exists(getFileName) && MessageBox.Show(getFileName + "\r\nAre you srue overwrite a exist file!", "Info", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.No)
        {
          this.Log("Unpacket file cancelled!");
        }
        else
        {
          // Decryption, payment and confirmation all happen on the pool thread; the log line below
          // is written as soon as the task starts, not when it ends.
          Task.Run(new Action(this.UnpackFileSecret));
          this.Log("File decrypted!");
        }
      }
    }

    private string UnPacketFileGetFileName()
    {
      // strCoinName comes from the header read last; with "xna", "C:\a\doc.pdf.xna" becomes
      // "C:\a\doc.pdf" (cut at the last ".xna"), and a name without ".xna" gets ".tmp" appended.
      string str = "." + this.m_fph1.strCoinName;
      int startIndex = this.txtFileName.Text.LastIndexOf(str);
      if (startIndex >= 0)
        return this.txtFileName.Text.Substring(0, startIndex);
      return this.txtFileName.Text + ".tmp";
    }

    private void UnPackFileSeller(FilePayHeaderSeller[] fhs)
    {
      if (fhs == null)
        return;
      // Rows show the address and the percent as text; the same two-column layout is read back by
      // PackFileSeller.
      foreach (FilePayHeaderSeller fpfSeller in fhs)
      {
        ListViewItem listViewItem = new ListViewItem(fpfSeller.strAddressSeller);
        listViewItem.SubItems.Add(fpfSeller.dPercentSeller.ToString());
        this.lvSeller.Items.Add(listViewItem);
      }
    }

    private void PackFileSeller()
    {
      int count = this.lvSeller.Items.Count;
      // The array is sized to the list every time, so a cleared list packs an empty array and no
      // seller records.
      this.m_fhs = new FilePayHeaderSeller[count];
      if (count == 0)
        return;
      int index = 0;
      foreach (ListViewItem listViewItem in this.lvSeller.Items)
      {
        this.m_fhs[index].strAddressSeller = listViewItem.SubItems[0].Text;
        this.m_fhs[index].dPercentSeller = Convert.ToDouble(listViewItem.SubItems[1].Text);
        ++index;
      }
    }

    private async void PackFileSecret()
    {
      // Returns with no file written and no status message when no file is chosen.
      if (this.txtFileName.Text == "")
        return;
      Trace.WriteLine("FilePayHeaderInit长度为：" + Marshal.SizeOf(typeof (FilePayHeader)).ToString());
      using FileStream fileStream1 = new FileStream(this.txtFileName.Text + "." + this.m_fph1.strCoinName, FileMode.Create);
      BinaryWriter binaryWriter = new BinaryWriter(fileStream1);
      // Layout: header struct, then nSellerCount seller structs, then the product struct, then
      // ciphertext. UnpackFileSecretHead and UnpackFileSecret read in this order, so the count in
      // the header must equal the number of seller records written.
      BinaryFileHelper.WriteStruct(binaryWriter, this.m_fph1);
      if (this.m_fhs != null)
      {
        foreach (FilePayHeaderSeller fpfSeller in this.m_fhs)
        {
          BinaryFileHelper.WriteStruct(binaryWriter, fpfSeller);
          Trace.WriteLine(fpfSeller.strAddressSeller);
        }
      }
      BinaryFileHelper.WriteStruct(binaryWriter, this.m_pf);
      // IV: the first 16 bytes of the CRC text in the system default encoding, base64-encoded here
      // and decoded again below, so the bytes are unchanged.
      string base64String = Convert.ToBase64String(Encoding.Default.GetBytes(this.txtCRC.Text).Take(16).ToArray());
      // Key material from the secret and CRC; UnpackFileSecret calls SecretEncode001 with the
      // header's strSecret and strCRC, which were set from these same two boxes.
      string str = this.SecretEncode001(this.txtTSecret.Text, this.txtCRC.Text);
      this.m_aes = new AesCrypter(Tuple.Create(Convert.FromBase64String(str), Convert.FromBase64String(base64String)));
      long length = 0L;
      using (FileStream inFileStream = new FileStream(this.txtFileName.Text, FileMode.OpenOrCreate, FileAccess.Read))
      {
        try
        {
          // Progress runs 0..10 as set in llPackS_LinkClicked; the intermediate steps are fixed
          // marks, not measured fractions of the file.
          this.setProgress(2);
          using Stream stream = this.m_aes.Encrypt(inFileStream);
          this.setProgress(4);
          this.setProgress(6);
          // Appends the encrypted stream after the headers already written to the same output
          // stream.
          stream.CopyTo(fileStream1);
          length = fileStream1.Length;
          fileStream1.Flush();
          stream.Close();
          inFileStream.Close();
          fileStream1.Close();
          this.setProgress(10);
          this.Info("File is packed.");
        }
        catch (Exception ex)
        {
          // Any failure while encrypting turns the bar red; the partly written output file stays
          // on disk.
          this.setColor(Color.Red);
          Trace.WriteLine("Error: " + ex.ToString() + "\n");
        }
        Trace.WriteLine("FilePayHeaderInit长度为：" + length.ToString());
      }
    }

    public void setProgress(int progress)
    {
      // Called from pool threads during packing and unpacking; Invoke runs the update on the UI
      // thread and waits for it.
      if (this.InvokeRequired)
      {
        this.Invoke(new Action<int>(this.setProgress), progress);
      }
      else
      {
        this.progressBar1.Value = progress;
      }
    }

    public void setColor(Color color)
    {
      if (this.InvokeRequired)
      {
        this.Invoke(new Action<Color>(this.setColor), color);
      }
      else
      {
        this.progressBar1.BackColor = color;
      }
    }

    private void PackFileSecretHeader()
    {
      // A new struct each time, so no field from a previously read file carries over.
      this.m_fph1 = new FilePayHeaderSecret();
      this.m_fph1.Header = "pf1";
      this.m_fph1.nVesion = 1;
      this.m_fph1.nFlag = 1;
      // The count is taken from the list view, which matches m_fhs only when PackFileSeller ran
      // just before with the same list.
      this.m_fph1.nSellerCount = this.lvSeller.Items.Count;
      this.m_fph1.strCoinName = "xna";
      this.m_fph1.strAddressIssue = this.txtAddressIssue.Text;
      // Throws FormatException on empty or non-numeric text; llPackS_LinkClicked does not catch
      // it, so an empty price or percent stops packing here.
      this.m_fph1.dPercentIssue = Convert.ToDouble(this.txtPercent.Text);
      this.m_fph1.dPrice = Convert.ToDouble(this.txtPrice.Text);
      this.m_fph1.nCointype = 1197;
      // The secret is stored in the header; unpacking reads it back both for the time-code check
      // and for deriving the key.
      this.m_fph1.strSecret = this.txtTSecret.Text;
      this.m_fph1.strCRC = this.txtCRC.Text;
      // Still the old signature from the form; PacketFileSign overwrites it after hashing, which
      // is possible because strSign is left out of the hashed string.
      this.m_fph1.strSign = this.txtSign.Text;
      this.PackFileSecretHeaderProduct();
    }

    private void PackFileSecretHeaderProduct()
    {
      this.m_pf = new FileProduct();
      this.m_pf.Name = this.txtProductName.Text;
      this.m_pf.ManufacturerName = this.txtProducer.Text;
      this.m_pf.Capability = this.txtProductCapability.Text;
      this.m_pf.Usage = this.txtProductUsage.Text;
      this.m_pf.Params = this.txtProductParams.Text;
      this.m_pf.Contact = this.txtProductContact.Text;
      this.m_pf.Description = this.txtProductMemo.Text;
      this.m_pf.ProductType = this.txtProductType.Text;
    }

    private string SecretEncode001(string strSecret, string strCRC)
    {
      string text1 = "AES_TEXT_KEY_PLACEHOLDER";
      string text2 = "AES_TEXT_IV_PLACEHOLDER";
      // Needs a CRC of at least six characters, otherwise Substring throws; the last six
      // characters plus "e" are appended to the encrypted secret.
      string str = strCRC.Substring(strCRC.Length - 6) + "e";
      // The secret is AES-encrypted with the fixed text key and IV, then the CRC suffix is
      // appended, and that text is encrypted again with Crypt4_3DES.
      string text3 = FileCrypt.AesTextEncryption(strSecret, text1, text2) + str;
      string text4 = new Crypt4_3DES().EncryptString(text3);
      // The first 32 bytes of the result in the default encoding become the key, giving a 256-bit
      // AES key when the 3DES output is at least 32 bytes long.
      return Convert.ToBase64String(Encoding.Default.GetBytes(text4).Take(32).ToArray());
    }

    private bool UnpackFileVersionCheck(
      string strHeader,
      int nVersion,
      int nFlag,
      string strCoinName)
    {
      // The header tag is matched without case, so "PF1" is accepted.
      strHeader = strHeader.ToLower();
      if (strHeader != "pf1")
        return false;
      bool bVersion = false;
      bool bCoinName = false;
      if (nVersion == 1)
        bVersion = true;
      if (strCoinName.ToLower() == "xna")
        bCoinName = true;
      // nFlag is passed in but takes no part in the result; only header, version 1 and coin name
      // "xna" decide it.
      return bVersion & bCoinName;
    }

    private bool UnpackFileSecretHead()
    {
      if (!File.Exists(this.txtFileName.Text))
      {
        this.Info("File does not exist!");
        return false;
      }
      using FileStream fileStream = new FileStream(this.txtFileName.Text, FileMode.OpenOrCreate, FileAccess.Read);
      BinaryReader binaryReader = new BinaryReader(fileStream);
      FilePayHeaderSecret filePayHeaderSecret = BinaryFileHelper.ReadStruct<FilePayHeaderSecret>(binaryReader, 0);
      // m_fph1 is replaced even when the check below fails, so after a failed check it holds
      // whatever bytes the plain file began with.
      this.m_fph1 = filePayHeaderSecret;
      if (!this.UnpackFileVersionCheck(filePayHeaderSecret.Header, filePayHeaderSecret.nVesion, filePayHeaderSecret.nFlag, filePayHeaderSecret.strCoinName))
      {
        this.Log("It is not XNA Pay file!---" + this.txtFileName.Text);
        this.Info("It is not XNA Pay file!");
        fileStream.Close();
        return false;
      }
      this.Info("Detect XNA Pay file!");
      Trace.WriteLine("FilePayHeader:--" + filePayHeaderSecret.strCoinName + filePayHeaderSecret.nVesion.ToString());
      Trace.WriteLine("dPrice:--" + filePayHeaderSecret.dPrice.ToString());
      Trace.WriteLine("nCointype:--" + filePayHeaderSecret.nCointype.ToString());
      Trace.WriteLine("Count:--" + filePayHeaderSecret.nSellerCount.ToString());
      Trace.WriteLine("strAddressIssue:--" + filePayHeaderSecret.strAddressIssue);
      Trace.WriteLine("dPercentIssue:--" + filePayHeaderSecret.dPercentIssue.ToString());
      Trace.WriteLine("strAddressIssue:--" + filePayHeaderSecret.dPercentIssue.ToString());
      Trace.WriteLine("strCRC:--" + filePayHeaderSecret.strCRC);
      this.txtAddressIssue.Text = filePayHeaderSecret.strAddressIssue;
      this.txtCRC.Text = filePayHeaderSecret.strCRC;
      this.txtSign.Text = filePayHeaderSecret.strSign;
      this.txtPercent.Text = filePayHeaderSecret.dPercentIssue.ToString();
      this.txtPrice.Text = filePayHeaderSecret.dPrice.ToString();
      // Clears before adding, so sellers from a previously opened file do not remain.
      this.lvSeller.Items.Clear();
      int nSellerCount = filePayHeaderSecret.nSellerCount;
      if (nSellerCount > 0)
      {
        FilePayHeaderSeller[] fhs = new FilePayHeaderSeller[nSellerCount];
        // Records are read in sequence after the header, as many as the header says; a wrong count
        // shifts where the product struct is read from.
        for (int index = 0; index < nSellerCount; ++index)
          fhs[index] = BinaryFileHelper.ReadStructContinue<FilePayHeaderSeller>(binaryReader, 0);
        this.UnPackFileSeller(fhs);
      }
      // Reading the product block last leaves the reader at the start of the ciphertext.
      this.m_pf = BinaryFileHelper.ReadStructContinue<FileProduct>(binaryReader, 0);
      this.UnpackFileSecretHeadProduct();
      fileStream.Close();
      return true;
    }

    private bool UnpackFileSecretHeadProduct()
    {
      this.txtProductName.Text = this.m_pf.Name;
      this.txtProducer.Text = this.m_pf.ManufacturerName;
      this.txtProductCapability.Text = this.m_pf.Capability;
      this.txtProductUsage.Text = this.m_pf.Usage;
      this.txtProductParams.Text = this.m_pf.Params;
      this.txtProductContact.Text = this.m_pf.Contact;
      this.txtProductMemo.Text = this.m_pf.Description;
      this.txtProductType.Text = this.m_pf.ProductType;
      return true;
    }

    private void UnpackFileSecretHeadClear()
    {
      this.txtSign.Text = "";
      this.lvSeller.Items.Clear();
      this.UnpackFileSecretHeadProductClear();
    }

    private void UnpackFileSecretHeadProductClear()
    {
      // Fills defaults for a plain file: its name as product name and its byte length in the memo.
      FileInfo fileInfo = new FileInfo(this.txtFileName.Text);
      this.txtProductName.Text = fileInfo.Name;
      this.txtProducer.Text = "";
      this.txtProductCapability.Text = "";
      this.txtProductUsage.Text = "";
      this.txtProductParams.Text = "";
      this.txtProductContact.Text = "";
      this.txtProductMemo.Text = "File length:" + fileInfo.Length.ToString();
      this.txtProductType.Text = "";
    }

    private void UnpackFileSecret()
    {
      using FileStream fileStream = new FileStream(this.txtFileName.Text, FileMode.OpenOrCreate, FileAccess.Read);
      BinaryReader binaryReader = new BinaryReader(fileStream);
      // Re-reads the headers from the file rather than using m_fph1, so the reader ends at the
      // first ciphertext byte, which is where Decrypt starts.
      FilePayHeaderSecret filePayHeaderSecret = BinaryFileHelper.ReadStruct<FilePayHeaderSecret>(binaryReader, 0);
      Trace.WriteLine("FilePayHeader:--" + filePayHeaderSecret.strCoinName + filePayHeaderSecret.nVesion.ToString());
      Trace.WriteLine("dPrice:--" + filePayHeaderSecret.dPrice.ToString());
      Trace.WriteLine("nCointype:--" + filePayHeaderSecret.nCointype.ToString());
      Trace.WriteLine("Count:--" + filePayHeaderSecret.nSellerCount.ToString());
      Trace.WriteLine("strAddressIssue:--" + filePayHeaderSecret.strAddressIssue);
      Trace.WriteLine("dPercentIssue:--" + filePayHeaderSecret.dPercentIssue.ToString());
      Trace.WriteLine("strAddressIssue:--" + filePayHeaderSecret.dPercentIssue.ToString());
      Trace.WriteLine("strCRC:--" + filePayHeaderSecret.strCRC);
      int nSellerCount = filePayHeaderSecret.nSellerCount;
      if (nSellerCount > 0)
      {
        // Replaces m_fhs with the sellers from the file; these are the recipients paid below.
        this.m_fhs = new FilePayHeaderSeller[nSellerCount];
        for (int index = 0; index < nSellerCount; ++index)
          this.m_fhs[index] = BinaryFileHelper.ReadStructContinue<FilePayHeaderSeller>(binaryReader, 0);
      }
      this.m_pf = BinaryFileHelper.ReadStructContinue<FileProduct>(binaryReader, 0);
      string strSecret = filePayHeaderSecret.strSecret;
      string strCode = this.txtTCode.Text;
      TimeAuthenticator authenticator = new TimeAuthenticator(null, null, 30, 2);
      // An empty code stops before any payment or decryption.
      if (strCode == "")
      {
        MessageBox.Show("code is null！");
      }
      else
      {
        // TimeAuthenticator with a 30-second step; the code in txtTCode must match the one
        // computed from the header's secret.
        if (authenticator.CheckCode(strSecret, strCode))
        {
          Trace.WriteLine("合格！");
        }
        else
        {
          MessageBox.Show("eror！");
          return;
        }
        // Payment and confirmation wait run before the output file is opened; decryption continues
        // once this returns.
        this.UnpackFilePayToFile(filePayHeaderSecret, this.m_fhs);
        string getFileName = this.UnPacketFileGetFileName();
        try
        {
          using FileStream outFileStream = new FileStream(getFileName, FileMode.Create);
          // Key and IV are derived exactly as in PackFileSecret, from the stored CRC and secret,
          // so they match the ones used to encrypt.
          string base64String = Convert.ToBase64String(Encoding.Default.GetBytes(filePayHeaderSecret.strCRC).Take(16).ToArray());
          string str = this.SecretEncode001(filePayHeaderSecret.strSecret, filePayHeaderSecret.strCRC);
          this.m_aes = new AesCrypter(Tuple.Create(Convert.FromBase64String(str), Convert.FromBase64String(base64String)));
          this.setProgress(6);
          // Decrypts from the current position of fileStream, just past the product struct.
          Stream stream = this.m_aes.Decrypt(fileStream);
          this.setProgress(7);
          stream.CopyTo(outFileStream);
          stream.Close();
          this.setProgress(8);
          outFileStream.Flush();
          Trace.WriteLine("解密-FilePayHeaderInit长度为：");
          this.Info("Decrypt file complete.");
          fileStream.Close();
          outFileStream.Close();
        }
        catch (Exception ex)
        {
          // A wrong key or damaged ciphertext ends here with a red bar; the output file created
          // above may remain, empty or partial.
          this.setColor(Color.Red);
          Trace.WriteLine("Error: " + ex.ToString() + "\n");
        }
        this.setProgress(10);
      }
    }

    protected bool UnpackFilePayToFile(FilePayHeaderSecret fh, FilePayHeaderSeller[] fhs)
    {
      // Unlocks the wallet so the sends below can be signed by the node.
      this.Walletpassphrase(this.txtPwd.Text);
      string txtAddress = this.txtAddress.Text;
      double dPrice = fh.dPrice;
      this.setProgress(1);
      if (this.m_bDonate)
      {
        // Worked example with donation on: price 100 becomes 99, the donation is 0.99, and every
        // share below is a percent of 99, so issuer at 70% gets 69.3.
        dPrice *= 0.99;
        double dDonation = Convert.ToDouble((dPrice * 0.01).ToString("f8"));
        this.Sendfromaddress(txtAddress, "DONATION_ADDRESS_PLACEHOLDER", dDonation);
      }
      double dAmountIssue = Convert.ToDouble((fh.dPercentIssue / 100.0 * dPrice).ToString("f8"));
      // Only the issuer payment's transaction id is kept and later polled for confirmation; an
      // empty issuer address skips the send and yields "".
      string strTxID = this.Sendfromaddress(txtAddress, fh.strAddressIssue, dAmountIssue);
      this.setProgress(2);
      if (fhs != null)
      {
        foreach (FilePayHeaderSeller fpfSeller in fhs)
        {
          // Each seller gets its percent of the same (possibly reduced) price; the percentages are
          // not checked to add up to 100.
          double dAmountSeller = Convert.ToDouble((fpfSeller.dPercentSeller / 100.0 * dPrice).ToString("f8"));
          this.Sendfromaddress(txtAddress, fpfSeller.strAddressSeller, dAmountSeller);
        }
      }
      this.setProgress(3);
      this.Info("Confirming...");
      int nTries = 0;
      // Tries the separate verify node first, up to 13 polls; if that returns false, polls the
      // main node every 5 seconds until it reports at least one confirmation.
      if (!this.UnpackFilePayCheck(strTxID, 12))
      {
        int nConfirmations;
        do
        {
          Thread.Sleep(5000);
          nConfirmations = this.Gettxout(strTxID);
          ++nTries;
          // Stops after 37 polls, about three minutes, with a time-out message.
          if (nTries > 36)
          {
            this.Info("Time out. Please check.");
            break;
          }
        }
        while (nConfirmations <= 0);
      }
      this.setProgress(5);
      // Returns false on every path, whether or not the payment confirmed.
      return false;
    }

    protected bool UnpackFilePayCheck(string strTxID, int nLimits)
    {
      int nConfirmations = 0;
      // Host and port of a second node, used to see the transaction from a node other than the
      // main one.
      string strServer = this.txtIPVerify.Text + ":" + this.txtPortVerify.Text;
      int nTries = 0;
      bool bLocalVerify = false;
      // Collects whether the verify host is one of this machine's own addresses.
      foreach (IPAddress address in Dns.GetHostEntry(Dns.GetHostName()).AddressList)
      {
        Trace.WriteLine("IP Address: " + address.ToString());
        if (this.txtIPVerify.Text == address.ToString())
          bLocalVerify = true;
      }
      // When the verify node is the main host, "localhost" or a local address, the check waits 60
      // seconds and returns false, so the caller falls back to polling the main node.
      if (this.txtIPVerify.Text == this.txtIP.Text || this.txtIPVerify.Text.ToLower() == "localhost" || bLocalVerify)
      {
        Trace.WriteLine("Backup node looping----" + strServer);
        Thread.Sleep(60000);
        return false;
      }
      do
      {
        Thread.Sleep(5000);
        Trace.WriteLine("Backup node confirming----" + strServer);
        nConfirmations = this.Gettxout(strServer, strTxID);
        // Any reply with a result counts, including zero confirmations; -1 means no JSON or a null
        // result.
        if (nConfirmations >= 0)
          return true;
        ++nTries;
        // nTries passes nLimits after nLimits + 1 polls; with 12 that is 13 polls five seconds
        // apart, about 65 seconds.
        if (nTries > nLimits)
          return false;
      }
      while (nConfirmations < 0);
      return false;
    }

    protected string Sendfromaddress(
      string strAddressSender,
      string strAddressReceive,
      double dAmount)
    {
      // An empty receiver skips the RPC and returns "", so blank share addresses are simply not
      // paid.
      if (strAddressReceive == "")
        return "";
      string qstrMethod = "sendfromaddress";
      // Positional parameters: sender, receiver, the amount as a quoted string from
      // dAmount.ToString(), and two fixed comment strings.
      string qstrParams = "[" + JsonConvert.ToString(strAddressSender) + " ," + JsonConvert.ToString(strAddressReceive) + ", \"" + dAmount.ToString() + "\", \"xnafile\", \"xnafile post\"]";
      string input = XnaBalance.ConnectMethod(qstrMethod, qstrParams);
      if (JsonHelper.IsJson(input))
      {
        sendfromaddress.Rootobject rootobject = JsonConvert.DeserializeObject<sendfromaddress.Rootobject>(input);
        if (rootobject != null)
        {
          Trace.WriteLine("Sendfromaddress--" + rootobject.result);
          // Every successful send overwrites m_strTxtid, so after a payment run it holds the last
          // send's id.
          this.m_strTxtid = rootobject.result;
          return rootobject.result;
        }
      }
      return "";
    }

    protected int Gettxout(string strTxtid)
    {
      string qstrMethod = "gettxout";
      // Asks for output 1 of the transaction and includes the mempool (third argument true).
      string qstrParams = "[\"" + strTxtid + "\", 1, true]";
      string input = XnaBalance.ConnectMethod(qstrMethod, qstrParams);
      if (JsonHelper.IsJson(input))
      {
        gettxout.Rootobject rootobject = JsonConvert.DeserializeObject<gettxout.Rootobject>(input);
        // A null result yields -1, which the callers treat as not yet seen.
        if (rootobject != null && rootobject.result != null)
        {
          Trace.WriteLine("confirmations--" + rootobject.result.confirmations.ToString());
          return rootobject.result.confirmations;
        }
      }
      return -1;
    }

    protected int Gettxout(string strServer, string strTxtid)
    {
      string qstrMethod = "gettxout";
      string qstrParams = "[\"" + strTxtid + "\", 1, true]";
      // Same request as the single-argument overload, sent to the given "host:port" instead of the
      // static node.
      string input = XnaBalance.ConnectMethod(strServer, qstrMethod, qstrParams);
      if (JsonHelper.IsJson(input))
      {
        gettxout.Rootobject rootobject = JsonConvert.DeserializeObject<gettxout.Rootobject>(input);
        if (rootobject != null && rootobject.result != null)
        {
          Trace.WriteLine(strServer + " confirmations--" + rootobject.result.confirmations.ToString());
          return rootobject.result.confirmations;
        }
      }
      return -1;
    }

    private void llSignVeify_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      // Reads the header from the current file first, so verification uses the file's stored CRC,
      // signature and fields.
      if (!this.UnpackFileSecretHead())
        return;
      string secretHeaderGetCrc = this.PackFileSecretHeaderGetCRC();
      if (this.Verifymessage(this.txtAddressIssue.Text, this.txtSign.Text, this.txtCRC.Text + secretHeaderGetCrc))
        this.Info("Legal Xna File!");
      else
        this.Info("Unknown format File!");
    }

    protected string Verifymessage2(string strAddress, string strSign, string strMessage)
    {
      JObject jobject = new JObject();
      jobject.Add("address", strAddress);
      jobject.Add("signature", strSign);
      jobject.Add("message", strMessage);
      string input = XnaBalance.Connect(new XnaRequest()
      {
        reqid = "0",
        reqmethod = "verifymessage",
        reqparams = jobject,
        reqjsonrpc = "2.0"
      });
      if (JsonHelper.IsJson(input))
      {
        verifymessage.Rootobject rootobject = JsonConvert.DeserializeObject<verifymessage.Rootobject>(input);
        if (rootobject != null)
          Trace.WriteLine(string.Format("{0}",  rootobject.result));
      }
      return input;
    }

    protected bool Verifymessage(string strAddress, string strSign, string strMessage)
    {
      // An empty address returns false without contacting the node.
      if (strAddress == "")
        return false;
      string qstrMethod = "verifymessage";
      // Positional parameters [address, signature, message], each quoted by JsonConvert.ToString.
      string qstrParams = "[" + JsonConvert.ToString(strAddress) + " ," + JsonConvert.ToString(strSign) + "," + JsonConvert.ToString(strMessage) + "]";
      string input = XnaBalance.ConnectMethod(qstrMethod, qstrParams);
      if (JsonHelper.IsJson(input))
      {
        verifymessage.Rootobject rootobject = JsonConvert.DeserializeObject<verifymessage.Rootobject>(input);
        if (rootobject != null)
        {
          Trace.WriteLine(string.Format("{0}",  rootobject.result));
          // result is the node's boolean verdict; any other reply shape returns false.
          return rootobject.result;
        }
      }
      return false;
    }

    private void llObmevioBuy_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      // Asks the node for the address of the fixed account "ObmevioBuy"; a failed call puts the
      // raw reply text into the box.
      this.txtAddress.Text = this.Getaccountaddress("ObmevioBuy");
    }

    protected string Getaccount(string strAddress)
    {
      JObject jobject = new JObject();
      jobject.Add("address", strAddress);
      string str = XnaBalance.Connect(new XnaRequest()
      {
        reqid = "0",
        reqmethod = "getaccount",
        reqparams = jobject,
        reqjsonrpc = "2.0"
      });
      if (JsonHelper.IsJson(str))
      {
        getaccount.Rootobject rootobject = JsonConvert.DeserializeObject<getaccount.Rootobject>(str);
        // Shows the account name returned for the address in lblTime.
        this.lblTime.Text = rootobject.result;
        Trace.WriteLine(rootobject.result);
      }
      return str;
    }

    private void llObmevioBuyName_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      this.Getaccount(this.txtAddress.Text);
    }

    private void llCheck_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      Trace.WriteLine(this.GetXnaBalance(this.txtAddress.Text));
      Trace.WriteLine(this.GetAddressutxos(this.txtAddress.Text));
    }

    private void llAccountBalance_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      Trace.WriteLine(this.GetAccountBalance());
    }

    protected string GetXnaBalance(string strAddress)
    {
      if (strAddress == "")
        return "";
      JObject jobject = new JObject();
      // Named parameters with "addresses" set to a single address string.
      jobject.Add("addresses", strAddress);
      string str = XnaBalance.Connect(new XnaRequest()
      {
        reqid = "0",
        reqmethod = "getaddressbalance",
        reqparams = jobject,
        reqjsonrpc = "2.0"
      });
      if (JsonHelper.IsJson(str))
      {
        GetBalance.Rootobject rootobject = JsonConvert.DeserializeObject<GetBalance.Rootobject>(str);
        // The balance is divided by 1E+08 to convert from the smallest unit to whole coins, e.g.
        // 250000000 becomes 2.5.
        this.txtBalance.Text = (rootobject.result.balance / 1E+08).ToString();
      }
      return str;
    }

    protected string GetAccountBalance()
    {
      JObject jobject = new JObject();
      // "*" asks for the balance over all accounts.
      jobject.Add("account", "*");
      string str = XnaBalance.Connect(new XnaRequest()
      {
        reqid = "0",
        reqmethod = "getbalance",
        reqparams = jobject,
        reqjsonrpc = "2.0"
      });
      if (JsonHelper.IsJson(str))
      {
        double result = JsonConvert.DeserializeObject<AccountBalance.Rootobject>(str).result;
        this.txtAccountBalance.Text = result.ToString();
      }
      return str;
    }

    protected string GetAddressutxos(string strAddress)
    {
      JObject jobject = new JObject();
      jobject.Add("addresses", strAddress);
      string str = XnaBalance.Connect(new XnaRequest()
      {
        reqid = "0",
        reqmethod = "getaddressutxos",
        reqparams = jobject,
        reqjsonrpc = "2.0"
      });
      if (JsonHelper.IsJson(str))
      {
        getaddressutxos.Rootobject rootobject = JsonConvert.DeserializeObject<getaddressutxos.Rootobject>(str);
        double dTotal = 0.0;
        // Outputs of one transaction arrive as separate entries; the set makes each txid fetched
        // and counted once.
        HashSet<string> txids = new HashSet<string>();
        if (rootobject != null)
        {
          foreach (getaddressutxos.Result utxo in rootobject.result)
          {
            string strTxid = utxo.txid;
            if (!txids.Add(strTxid))
              continue;
            // Each GetRawtransaction call overwrites the recent-transaction fields, so the form
            // ends up showing the last transaction processed.
            dTotal += this.GetRawtransaction(strTxid, strAddress);
          }
        }
        Trace.WriteLine("Total is ******----" + dTotal.ToString());
      }
      return str;
    }

    protected double GetRawtransaction(string strTxid, string strAddress)
    {
      JObject jobject = new JObject();
      jobject.Add("txid", strTxid);
      // verbose true makes the node return the decoded transaction with vin, vout and time instead
      // of raw hex.
      jobject.Add("verbose", true);
      string input = XnaBalance.Connect(new XnaRequest()
      {
        reqid = "0",
        reqmethod = "getrawtransaction",
        reqparams = jobject,
        reqjsonrpc = "2.0"
      });
      double dAmount = 0.0;
      if (JsonHelper.IsJson(input))
      {
        getrawtransaction.Rootobject rootobject = JsonConvert.DeserializeObject<getrawtransaction.Rootobject>(input);
        if (rootobject != null && rootobject.result != null)
        {
          foreach (getrawtransaction.Vout vout in rootobject.result.vout)
          {
            // Only the first address of each output is compared; outputs paying strAddress are
            // summed.
            string strAddressOut = vout.scriptPubKey.addresses[0];
            if (strAddress == strAddressOut)
              dAmount += vout.value;
          }
          string strAddressesIn = "";
          foreach (getrawtransaction.Vin vin in rootobject.result.vin)
          {
            // Builds a comma-separated list of input addresses; the IndexOf test skips an address
            // already contained in the list text.
            if (strAddressesIn == "")
              strAddressesIn = vin.address;
            else if (strAddressesIn.IndexOf(vin.address) < 0)
              strAddressesIn = strAddressesIn + "," + vin.address;
          }
          this.txtRecentAddress.Text = strAddressesIn;
          this.txtRecentAmount.Text = dAmount.ToString();
          // time is in seconds since 1970-01-01, converted here to a DateTime for display.
          this.lblTime.Text = new DateTime(1970, 1, 1).AddSeconds(rootobject.result.time).ToString();
          Trace.WriteLine(this.lblTime.Text + " " + dAmount.ToString() + " " + this.txtRecentAddress.Text);
        }
      }
      return dAmount;
    }

    private void llObmevioBuyIni_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      // Restores the buyer address saved in the ini's [Pay] section.
      this.txtAddress.Text = this.m_ini.m_cfg["Pay"]["Buy"].StringValue;
    }

    private void llSellerAdd_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      this.SellerAdd();
    }

    private void llSellerModify_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      this.SellerModify();
    }

    protected void SellerAdd()
    {
      // Adds the typed address and percent as a new row with no check for an existing row with the
      // same address.
      ListViewItem listViewItem = new ListViewItem(this.txtAddressSeller.Text);
      listViewItem.SubItems.Add(this.txtPercentSeller.Text);
      this.lvSeller.Items.Add(listViewItem);
    }

    private void llSellerDelete_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      // Removes every selected row, not just the first.
      foreach (ListViewItem selectedItem in this.lvSeller.SelectedItems)
        this.lvSeller.Items.Remove(selectedItem);
    }

    private void lvSeller_SelectedIndexChanged(object sender, EventArgs e)
    {
      // Selecting nothing leaves the edit boxes as they are; otherwise the first selected row is
      // copied into them.
      if (this.lvSeller.SelectedIndices == null || this.lvSeller.SelectedIndices.Count <= 0)
        return;
      ListView.SelectedIndexCollection selectedIndices = this.lvSeller.SelectedIndices;
      this.txtAddressSeller.Text = this.lvSeller.Items[selectedIndices[0]].SubItems[0].Text;
      this.txtPercentSeller.Text = this.lvSeller.Items[selectedIndices[0]].SubItems[1].Text;
    }

    protected void SellerModify()
    {
      this.lvSeller.Invoke((Action) (() =>
      {
        // FindItemWithText matches by prefix, so the first row whose address starts with the typed
        // text gets the new percent; no match leaves the list unchanged.
        ListViewItem listview = this.lvSeller.FindItemWithText(this.txtAddressSeller.Text);
        if (listview == null)
          return;
        listview.SubItems[1].Text = this.txtPercentSeller.Text;
      }));
    }

    private void llModelAdd_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      this.ModelAdd();
    }

    private void llModelModify_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      this.ModelModify();
    }

    private void llModelAddDelete_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      this.ModelDelete();
    }

    protected void ModelAdd()
    {
      // An empty model name is ignored; an existing name is written over in its section and added
      // to the list a second time.
      if (this.txtModel.Text == "")
        return;
      // Each model is a section named after the model holding issuer address, percent and price.
      this.m_ini.m_cfg[this.txtModel.Text]["Issue"].StringValue = this.txtAddressIssue.Text;
      this.m_ini.m_cfg[this.txtModel.Text]["Percent"].StringValue = this.txtPercent.Text;
      this.m_ini.m_cfg[this.txtModel.Text]["Price"].StringValue = this.txtPrice.Text;
      this.ModelSellerUpdate();
      this.lbModel.Items.Add(this.txtModel.Text);
      // The [Models] list is rewritten from the list box before saving, so the order on screen is
      // the order stored.
      this.m_ini.m_cfg["Models"]["Models"].StringValueArray = this.lbModel.Items.OfType<string>().ToArray();
      this.m_ini.Save();
    }

    protected void ModelSellerUpdate()
    {
      // Sellers are flattened into pairs: [address1, percent1, address2, percent2, ...]; an empty
      // list stores an empty array.
      string[] values = new string[this.lvSeller.Items.Count * 2];
      int index = 0;
      foreach (ListViewItem listViewItem in this.lvSeller.Items)
      {
        values[index] = listViewItem.SubItems[0].Text;
        values[index + 1] = listViewItem.SubItems[1].Text;
        index += 2;
      }
      this.m_ini.m_cfg[this.txtModel.Text]["Seller"].StringValueArray = values;
    }

    protected void ModelModify()
    {
      // Writes under whatever name is in txtModel, so a name not in the list creates a section
      // that the list box does not show.
      this.m_ini.m_cfg[this.txtModel.Text]["Issue"].StringValue = this.txtAddressIssue.Text;
      this.m_ini.m_cfg[this.txtModel.Text]["Percent"].StringValue = this.txtPercent.Text;
      this.m_ini.m_cfg[this.txtModel.Text]["Price"].StringValue = this.txtPrice.Text;
      this.ModelSellerUpdate();
      this.m_ini.Save();
    }

    protected void ModelDelete()
    {
      string strModel = this.txtModel.Text;
      // Removes both the list entry and the model's whole section, then saves.
      this.lbModel.Items.Remove(this.txtModel.Text);
      this.m_ini.m_cfg["Models"]["Models"].StringValueArray = this.lbModel.Items.OfType<string>().ToArray();
      this.m_ini.m_cfg.Remove(strModel);
      this.m_ini.Save();
    }

    private void lbModel_SelectedIndexChanged(object sender, EventArgs e)
    {
      // Reloads the ini from disk before reading, so values saved by the model handlers are what
      // appear.
      this.txtModel.Text = (string) this.lbModel.SelectedItem;
      this.m_ini.Load();
      this.txtAddressIssue.Text = this.m_ini.m_cfg[this.txtModel.Text]["Issue"].StringValue;
      this.txtPercent.Text = this.m_ini.m_cfg[this.txtModel.Text]["Percent"].StringValue;
      this.txtPrice.Text = this.m_ini.m_cfg[this.txtModel.Text]["Price"].StringValue;
      this.ModelSellerRead();
    }

    protected void ModelSellerRead()
    {
      this.lvSeller.Items.Clear();
      string[] stringValueArray = this.m_ini.m_cfg[this.txtModel.Text]["Seller"].StringValueArray;
      if (stringValueArray == null)
        return;
      int length = stringValueArray.Length;
      // Reads the pairs written by ModelSellerUpdate; the array must have an even length or index
      // + 1 runs past the end.
      for (int index = 0; index < length; index += 2)
      {
        ListViewItem listViewItem = new ListViewItem(stringValueArray[index]);
        listViewItem.SubItems.Add(stringValueArray[index + 1]);
        this.lvSeller.Items.Add(listViewItem);
      }
    }

    private void llSellerClear_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      this.lvSeller.Items.Clear();
    }

    private string PackFileSecretHeaderGetString()
    {
      // strSign is not part of this string, so the hash can be signed and the signature then
      // stored in the same header; numbers are formatted with the current culture.
      return this.m_fph1.Header + this.m_fph1.nVesion.ToString() + this.m_fph1.nFlag.ToString() + this.m_fph1.nSellerCount.ToString() + this.m_fph1.strCoinName + this.m_fph1.strAddressIssue + this.m_fph1.dPercentIssue.ToString() + this.m_fph1.dPrice.ToString() + this.m_fph1.nCointype.ToString() + this.m_fph1.strSecret + this.m_fph1.strCRC + this.PackFileProductGetString();
    }

    private string PackFileProductGetString()
    {
      return this.m_pf.Name + this.m_pf.ManufacturerName + this.m_pf.Capability + this.m_pf.Usage + this.m_pf.Params + this.m_pf.Contact + this.m_pf.Description + this.m_pf.ProductType;
    }

    private string PackFileSecretHeaderGetCRC()
    {
      // MD5 over the concatenated header and product text; sign and verify both append this to the
      // file CRC as the message.
      string strCRC = FileCrypt.GetMD5Hash(this.PackFileSecretHeaderGetString(), true);
      Trace.WriteLine("CRC header----****------:" + strCRC);
      return strCRC;
    }

    private void txtPercent_KeyPress(object sender, KeyPressEventArgs e)
    {
      // Accepts digits (char.IsNumber, which also accepts other Unicode numerals), backspace and a
      // single decimal point; the full-width "。" is turned into ".".
      if (char.IsNumber(e.KeyChar))
      {
        e.Handled = false;
      }
      else
      {
        if (e.KeyChar == Convert.ToChar("。") || e.KeyChar == Convert.ToChar("."))
        {
          int num = 0;
          // A dot already present rejects the new one, e.g. typing "." into "12.5" is ignored.
          for (int index = 0; index < this.txtPercent.Text.Length; ++index)
          {
            if (this.txtPercent.Text.Substring(index, 1) == ".")
            {
              e.Handled = true;
              ++num;
              return;
            }
          }
          if (num == 0)
          {
            e.KeyChar = Convert.ToChar(".");
            e.Handled = false;
          }
        }
        else if (e.KeyChar == (char) 8)
          e.Handled = false;
        else
          e.Handled = true;
        // Repeats the same test on the possibly rewritten key; a "。" changed to "." in the first
        // pass reaches this point as ".".
        if (char.IsNumber(e.KeyChar))
        {
          e.Handled = false;
        }
        else
        {
          if (e.KeyChar == Convert.ToChar("。") || e.KeyChar == Convert.ToChar("."))
          {
            int num = 0;
            for (int index = 0; index < this.txtPercent.Text.Length; ++index)
            {
              if (this.txtPercent.Text.Substring(index, 1) == ".")
              {
                e.Handled = true;
                ++num;
                return;
              }
            }
            if (num == 0)
            {
              e.KeyChar = Convert.ToChar(".");
              e.Handled = false;
            }
          }
          else if (e.KeyChar == (char) 8)
            e.Handled = false;
          else
            e.Handled = true;
        }
      }
    }

    private void txtPrice_KeyPress(object sender, KeyPressEventArgs e)
    {
      // Same rules as txtPercent_KeyPress, applied to the price box.
      if (char.IsNumber(e.KeyChar))
      {
        e.Handled = false;
      }
      else
      {
        if (e.KeyChar == Convert.ToChar("。") || e.KeyChar == Convert.ToChar("."))
        {
          int num = 0;
          for (int index = 0; index < this.txtPrice.Text.Length; ++index)
          {
            if (this.txtPrice.Text.Substring(index, 1) == ".")
            {
              e.Handled = true;
              ++num;
              return;
            }
          }
          if (num == 0)
          {
            e.KeyChar = Convert.ToChar(".");
            e.Handled = false;
          }
        }
        else if (e.KeyChar == (char) 8)
          e.Handled = false;
        else
          e.Handled = true;
        if (char.IsNumber(e.KeyChar))
        {
          e.Handled = false;
        }
        else
        {
          if (e.KeyChar == Convert.ToChar("。") || e.KeyChar == Convert.ToChar("."))
          {
            int num = 0;
            for (int index = 0; index < this.txtPrice.Text.Length; ++index)
            {
              if (this.txtPrice.Text.Substring(index, 1) == ".")
              {
                e.Handled = true;
                ++num;
                return;
              }
            }
            if (num == 0)
            {
              e.KeyChar = Convert.ToChar(".");
              e.Handled = false;
            }
          }
          else if (e.KeyChar == (char) 8)
            e.Handled = false;
          else
            e.Handled = true;
        }
      }
    }

    private void txtPercentSeller_KeyPress(object sender, KeyPressEventArgs e)
    {
      // Same rules as txtPercent_KeyPress, applied to a seller's percent.
      if (char.IsNumber(e.KeyChar))
      {
        e.Handled = false;
      }
      else
      {
        if (e.KeyChar == Convert.ToChar("。") || e.KeyChar == Convert.ToChar("."))
        {
          int num = 0;
          for (int index = 0; index < this.txtPercentSeller.Text.Length; ++index)
          {
            if (this.txtPercentSeller.Text.Substring(index, 1) == ".")
            {
              e.Handled = true;
              ++num;
              return;
            }
          }
          if (num == 0)
          {
            e.KeyChar = Convert.ToChar(".");
            e.Handled = false;
          }
        }
        else if (e.KeyChar == (char) 8)
          e.Handled = false;
        else
          e.Handled = true;
        if (char.IsNumber(e.KeyChar))
        {
          e.Handled = false;
        }
        else
        {
          if (e.KeyChar == Convert.ToChar("。") || e.KeyChar == Convert.ToChar("."))
          {
            int num = 0;
            for (int index = 0; index < this.txtPercentSeller.Text.Length; ++index)
            {
              if (this.txtPercentSeller.Text.Substring(index, 1) == ".")
              {
                e.Handled = true;
                ++num;
                return;
              }
            }
            if (num == 0)
            {
              e.KeyChar = Convert.ToChar(".");
              e.Handled = false;
            }
          }
          else if (e.KeyChar == (char) 8)
            e.Handled = false;
          else
            e.Handled = true;
        }
      }
    }

    private void llServerApply_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      // Takes effect at once for all later RPC calls, since XnaBalance holds the node address
      // statically.
      XnaBalance.hostName = this.txtIP.Text;
      XnaBalance.port = this.txtPort.Text;
      // Changes the ini in memory only; it reaches disk when a later model add, modify or delete
      // calls Save.
      this.m_ini.m_cfg["General"]["Host"].StringValue = this.txtIP.Text;
      this.m_ini.m_cfg["General"]["Port"].StringValue = this.txtPort.Text;
    }

    /// <summary>
    /// Set in the constructor from the default culture name: "zh-cn" maps to the first member,
    /// "en-us" to the second.
    /// </summary>
    public enum Language
    {
      ChineseSimplified,
      English,
    }
  }
}
