/*
 * These tests check the wallet side of the window against a running node. Signing puts the node's
 * signature over the given CRC text followed by the header CRC. Verification accepts an untouched
 * package and rejects one whose header bytes were changed. The wallet tab shows the buyer account,
 * balances and the last payment.
 */
using Obmevio;
using System;
using System.IO;
using Xunit;

namespace Security.Tests
{
  public class WalletTests
  {
    [Fact]
    public void SignPutsTheIssuersSignatureOfCrcAndHeaderInTheBox()
    {
      FormHelper.StartNode();
      frmMain form = FormHelper.Open();
      string strIssuer = (string) FormHelper.Rpc("getnewaddress", "[\"issuer\"]");
      FormHelper.Set(form, "txtAddressIssue", strIssuer);
      FormHelper.Set(form, "txtCRC", "abc");
      FormHelper.Click(form, "llSign_LinkClicked");
      // The signed message is txtCRC's text with the header CRC appended, here "abc" followed by
      // 32 hex characters.
      string strMessage = "abc" + (string) FormHelper.Call(form, "PackFileSecretHeaderGetCRC");
      Assert.Equal((string) FormHelper.Rpc("signmessage", "[\"" + strIssuer + "\",\"" + strMessage + "\"]"), FormHelper.Text(form, "txtSign"));

      // An empty issuer address makes signing fail with the same error as an address missing from
      // the wallet.
      FormHelper.Set(form, "txtAddressIssue", "");
      FormHelper.Click(form, "llSign_LinkClicked");
      Assert.Equal("Sign Connect error.", FormHelper.Text(form, "lblInfo"));
      form.Close();
    }

    [Fact]
    public void VerifyTellsAnUntouchedPackageFromAChangedHeader()
    {
      FormHelper.StartNode();
      frmMain form = FormHelper.Open();
      string strFile = FormHelper.Pack(form, 100, "some secret", (string) FormHelper.Rpc("getnewaddress", "[\"issuer\"]"), "XSeller") + ".xna";
      FormHelper.Set(form, "txtFileName", strFile);
      FormHelper.Click(form, "llSignVeify_LinkClicked");
      Assert.Equal("Legal Xna File!", FormHelper.Text(form, "lblInfo"));

      byte[] package = File.ReadAllBytes(strFile);
      // This increments the byte at offset 7 inside the dPrice field of FilePayHeaderSecret,
      // counted from the start of the file. The test therefore relies on the package starting with
      // that struct's layout. A byte of 255 would wrap to 0, which is still a change.
      ++package[(int) System.Runtime.InteropServices.Marshal.OffsetOf(typeof (FilePayHeaderSecret), "dPrice") + 7];
      File.WriteAllBytes(strFile, package);
      FormHelper.Click(form, "llSignVeify_LinkClicked");
      Assert.Equal("Unknown format File!", FormHelper.Text(form, "lblInfo"));
      form.Close();
    }

    [Fact]
    public void WalletTabShowsTheBuyersAccountBalanceAndLastPayment()
    {
      FormHelper.StartNode();
      frmMain form = FormHelper.Open();
      FormHelper.Click(form, "llObmevioBuy_LinkClicked");
      string strBuyer = FormHelper.Text(form, "txtAddress");
      // The buy link shows the address of the "ObmevioBuy" account, and the name link shows that
      // account's name in lblTime.
      Assert.Equal(strBuyer, (string) FormHelper.Rpc("getaccountaddress", "[\"ObmevioBuy\"]"));
      FormHelper.Click(form, "llObmevioBuyName_LinkClicked");
      Assert.Equal("ObmevioBuy", FormHelper.Text(form, "lblTime"));

      string strWallet = (string) FormHelper.Rpc("getnewaddress", "[\"wallet\"]");
      FormHelper.Rpc("sendfromaddress", "[\"" + strBuyer + "\",\"" + strWallet + "\",\"2.5\",\"\",\"\"]");
      FormHelper.Set(form, "txtAddress", strWallet);
      FormHelper.Click(form, "llCheck_LinkClicked");
      // After 2.5 is sent from the buyer, the check shows the balance, the sender and the amount
      // of the last payment.
      Assert.Equal("2.5 " + strBuyer + " 2.5", string.Join(" ", FormHelper.Text(form, "txtBalance"), FormHelper.Text(form, "txtRecentAddress"), FormHelper.Text(form, "txtRecentAmount")));
      // lblTime must parse as a time within two minutes of UtcNow, so the last payment's time is
      // shown in UTC.
      Assert.True(Math.Abs((DateTime.UtcNow - DateTime.Parse(FormHelper.Text(form, "lblTime"))).TotalMinutes) < 2);

      FormHelper.Click(form, "llAccountBalance_LinkClicked");
      // The account balance box shows getbalance over all accounts ("*") as its ToString text.
      Assert.Equal(FormHelper.Rpc("getbalance", "[\"*\"]").ToString(), FormHelper.Text(form, "txtAccountBalance"));

      // Only the in-memory ini value is changed, and the ini link reads the buy address from
      // there.
      FormHelper.Get<Inifile>(form, "m_ini").m_cfg["Pay"]["Buy"].StringValue = "XFromIni";
      FormHelper.Click(form, "llObmevioBuyIni_LinkClicked");
      Assert.Equal("XFromIni", FormHelper.Text(form, "txtAddress"));
      form.Close();
    }
  }
}
