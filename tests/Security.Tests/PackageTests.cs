/*
 * These tests drive the main window of the packaging tool through FormHelper and check packages
 * end to end: hashing a plain file, packing it with a signed header, verifying and unpacking it,
 * and splitting the payment between issuer and sellers. The tests from PackFile onward start a
 * node with StartNode and create fresh addresses with getnewaddress, so balances begin at zero.
 * The header checks call the form's private methods through Call. The last test exercises
 * AesCrypter without any form.
 */
using Obmevio;
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Windows.Forms;
using Xunit;

namespace Security.Tests
{
  public class PackageTests
  {
    [Fact]
    public void LoadingAPlainFileShowsItsHashAndLength()
    {
      // A plain file fills the product fields with its own file name and length, and the log says
      // it is not a package.
      frmMain form = FormHelper.Open();
      string strFile = Path.GetTempFileName();
      File.WriteAllText(strFile, "hello world");
      FormHelper.Browse(form, strFile);
      Assert.Equal(strFile, FormHelper.Text(form, "txtFileName"));
      // The expected value is the SHA-512 digest as uppercase hex without dashes, compared
      // ignoring case, so txtCRC may use either case.
      Assert.Equal(BitConverter.ToString(SHA512.Create().ComputeHash(File.ReadAllBytes(strFile))).Replace("-", ""), FormHelper.Text(form, "txtCRC"), StringComparer.OrdinalIgnoreCase);
      Assert.Contains("It is not XNA Pay file!", FormHelper.Text(form, "txtLog"));
      Assert.Equal(Path.GetFileName(strFile), FormHelper.Text(form, "txtProductName"));
      // "hello world" is 11 bytes, so the memo reads "File length:11".
      Assert.Equal("File length:11", FormHelper.Text(form, "txtProductMemo"));
      form.Close();
    }

    [Fact]
    public void PackWritesAHeaderThatLoadsBackAndVerifiesWithAndWithoutSellersAndNeedsASignature()
    {
      FormHelper.StartNode();
      frmMain form = FormHelper.Open();
      string strIssuer = (string) FormHelper.Rpc("getnewaddress", "[\"issuer\"]");
      string strFile = FormHelper.Pack(form, 5000, "some secret", strIssuer, "XSeller");
      // A finished pack leaves the progress bar at 10.
      Assert.Equal(10, FormHelper.Get<ProgressBar>(form, "progressBar1").Value);
      string strCRC = FormHelper.Text(form, "txtCRC");
      string strSign = FormHelper.Text(form, "txtSign");
      Assert.NotEqual("", strSign);
      FormHelper.Browse(form, strFile + ".xna");
      FormHelper.Click(form, "llSignVeify_LinkClicked");
      Assert.Equal("Legal Xna File!", FormHelper.Text(form, "lblInfo"));
      // After reloading the package, every signed header field comes back unchanged. The issuer
      // share of 60 plus the seller's 40 adds up to 100.
      Assert.Equal(string.Join("|", strIssuer, strCRC, strSign, "60", "10", "Übersicht 数据", "line one\r\nline two"), string.Join("|", new string[] { "txtAddressIssue", "txtCRC", "txtSign", "txtPercent", "txtPrice", "txtProductName", "txtProductMemo" }.Select(s => FormHelper.Text(form, s))));
      ListViewItem seller = FormHelper.Get<ListView>(form, "lvSeller").Items.Cast<ListViewItem>().Single();
      Assert.Equal("XSeller 40", seller.Text + " " + seller.SubItems[1].Text);

      // Passing null packs without a seller, and the seller list comes back empty.
      strFile = FormHelper.Pack(form, 100, "some secret", strIssuer, null);
      FormHelper.Browse(form, strFile + ".xna");
      FormHelper.Click(form, "llSignVeify_LinkClicked");
      Assert.Equal("Legal Xna File!", FormHelper.Text(form, "lblInfo"));
      Assert.Equal("Übersicht 数据", FormHelper.Text(form, "txtProductName"));
      Assert.Empty(FormHelper.Get<ListView>(form, "lvSeller").Items);

      // The old package is removed so the assertion below can only pass if this failed pack wrote
      // nothing.
      File.Delete(strFile + ".xna");
      FormHelper.Browse(form, strFile);
      // The wallet holds no key for this issuer, so signing fails and no .xna file is written.
      FormHelper.Set(form, "txtAddressIssue", "XNotInTheWallet");
      FormHelper.Click(form, "llPackS_LinkClicked");
      Assert.Equal("Sign Connect error.", FormHelper.Text(form, "lblInfo"));
      Assert.False(File.Exists(strFile + ".xna"));
      form.Close();
    }

    [Fact]
    public void UnpackPaysTheIssuerAndSellersAndRestoresTheFile()
    {
      FormHelper.StartNode();
      frmMain form = FormHelper.Open();
      string strIssuer = (string) FormHelper.Rpc("getnewaddress", "[\"issuer\"]");
      string strSeller = (string) FormHelper.Rpc("getnewaddress", "[\"seller\"]");
      // The price of 10 is split by the shares, so the issuer's 60 percent gives 6.0 and the
      // seller's 40 percent gives 4.0 on fresh addresses.
      string strFile = FormHelper.Pack(form, 100000, "TOTP_SECRET_PLACEHOLDER", strIssuer, strSeller);
      byte[] content = File.ReadAllBytes(strFile);
      FormHelper.Unpack(form, strFile);
      // Decryption finishes asynchronously, so the test polls both the status text and the
      // progress bar, with 60 as WaitFor's limit.
      FormHelper.WaitFor(() => FormHelper.Text(form, "lblInfo") == "Decrypt file complete." && FormHelper.Get<ProgressBar>(form, "progressBar1").Value == 10, 60);
      // The unpacked file must match the bytes read before unpacking, byte for byte.
      Assert.Equal(content, File.ReadAllBytes(strFile));
      Assert.Equal(6.0, FormHelper.Balance(strIssuer));
      Assert.Equal(4.0, FormHelper.Balance(strSeller));
      form.Close();
    }

    [Fact]
    public void UnpackRefusesAPackageWithAnotherSecret()
    {
      FormHelper.StartNode();
      frmMain form = FormHelper.Open();
      string strIssuer = (string) FormHelper.Rpc("getnewaddress", "[\"issuer\"]");
      string strFile = FormHelper.Pack(form, 100, "another secret", strIssuer, "XSeller");
      FormHelper.Unpack(form, strFile);
      // A refused unpack shows a message box. The file is not restored, and the issuer is paid
      // nothing.
      Assert.True(FormHelper.CloseMessageBox(20));
      Assert.False(File.Exists(strFile));
      Assert.Equal(0.0, FormHelper.Balance(strIssuer));
      form.Close();
    }

    [Fact]
    public void VersionCheckTakesOnlyPf1Version1Xna()
    {
      frmMain form = FormHelper.Open();
      // The fourth argument is fixed at 1. Only the header, the version and the coin name vary
      // between cases.
      Func<string, int, string, bool> check = (strHeader, nVersion, strCoin) => (bool) FormHelper.Call(form, "UnpackFileVersionCheck", strHeader, nVersion, 1, strCoin);
      Assert.True(check("PF1", 1, "XNA"));
      // Each rejected case changes one field against the accepted one: the header text, the
      // version 2 or the coin.
      Assert.False(check("pf2", 1, "xna"));
      Assert.False(check("pf1", 2, "xna"));
      Assert.False(check("pf1", 1, "btc"));
      form.Close();
    }

    [Fact]
    public void HeaderCrcChangesWithEverySignedField()
    {
      frmMain form = FormHelper.Open();
      // Each box is set to "1" so that a single change to any one box can be measured against the
      // same base.
      string[] boxes = { "txtAddressIssue", "txtPercent", "txtPrice", "txtTSecret", "txtCRC", "txtProductName", "txtProducer", "txtProductCapability", "txtProductUsage", "txtProductParams", "txtProductContact", "txtProductMemo", "txtProductType" };
      foreach (string strBox in boxes)
        FormHelper.Set(form, strBox, "1");
      Func<string> crc = () =>
      {
        // PackFileSecretHeader must run before PackFileSecretHeaderGetCRC so that the CRC is taken
        // over the current box values.
        FormHelper.Call(form, "PackFileSecretHeader");
        return (string) FormHelper.Call(form, "PackFileSecretHeaderGetCRC");
      };
      string strBase = crc();
      // The CRC is 32 uppercase hex characters.
      Assert.Matches("^[0-9A-F]{32}$", strBase);
      FormHelper.Set(form, "txtSign", "other");
      // txtSign is not part of the CRC, because the signature is made over that CRC.
      Assert.Equal(strBase, crc());
      foreach (string strBox in boxes)
      {
        FormHelper.Set(form, strBox, "2");
        Assert.NotEqual(strBase, crc());
        // The box is set back to "1" so the next box is compared against the same base.
        FormHelper.Set(form, strBox, "1");
      }
      FormHelper.Set(form, "txtAddressSeller", "XSeller");
      FormHelper.Click(form, "llSellerAdd_LinkClicked");
      // Adding a seller changes the CRC, so the seller list is signed too.
      Assert.NotEqual(strBase, crc());
      form.Close();
    }

    [Fact]
    public void AesRoundTripsMoreThanOneBlock()
    {
      // 70000 random bytes span many AES blocks. Seed 1 gives the same data on every run.
      byte[] content = new byte[70000];
      new Random(1).NextBytes(content);
      AesCrypter aes = new AesCrypter(Tuple.Create(new byte[32], new byte[16]));
      MemoryStream encrypted = new MemoryStream();
      aes.Encrypt(new MemoryStream(content)).CopyTo(encrypted);
      // Only the first content.Length bytes are compared, because the ciphertext can be longer
      // than the input.
      Assert.NotEqual(content, encrypted.ToArray().Take(content.Length));
      // CopyTo leaves the stream at its end. It must be rewound before decrypting, or Decrypt
      // would read nothing.
      encrypted.Position = 0;
      MemoryStream decrypted = new MemoryStream();
      aes.Decrypt(encrypted).CopyTo(decrypted);
      Assert.Equal(content, decrypted.ToArray());
    }
  }
}
