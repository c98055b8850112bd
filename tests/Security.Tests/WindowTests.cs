/*
 * These tests check the window's own state. Startup fills the window from the ini file. Sellers
 * and models are edited through the links, with models written back to the ini. The server link
 * points the client at a new node, and the number boxes filter keystrokes. They need no node,
 * although opening the form reads and writes the real ini file.
 */
using Obmevio;
using Obmevio.Xna;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Security.Tests
{
  public class WindowTests
  {
    [Fact]
    public void StartFillsTheWindowFromTheIni()
    {
      string strIni = new Inifile().GetInifileName();
      // The form is opened and closed once before the ini is overwritten, so the new text is what
      // a later startup reads.
      FormHelper.Open().Close();
      // Host and Port are for the client, Host1 and Port1 for verification. Donate=1 sets
      // m_bDonate. The brace list Models={m1,m2} gives the model names.
      File.WriteAllText(strIni, "[General]\nHost=127.0.0.5\nPort=9001\nHost1=127.0.0.6\nPort1=9002\nDonate=1\n[Pay]\nBuy=XBuyer\nWalletPass=secret\n[Models]\nModels={m1,m2}\n");
      frmMain form = new frmMain();
      form.Show();
      Assert.Equal("en-US", Thread.CurrentThread.CurrentUICulture.Name);
      Assert.Equal("Issuer address:", FormHelper.Text(form, "label14"));
      Assert.Equal(6, FormHelper.Get<TabControl>(form, "tabControl1").TabPages.Count);
      Assert.Equal("127.0.0.5 9001 127.0.0.6 9002 XBuyer secret", string.Join(" ", FormHelper.Text(form, "txtIP"), FormHelper.Text(form, "txtPort"), FormHelper.Text(form, "txtIPVerify"), FormHelper.Text(form, "txtPortVerify"), FormHelper.Text(form, "txtAddress"), FormHelper.Text(form, "txtPwd")));
      Assert.Equal(new object[] { "m1", "m2" }, FormHelper.Get<ListBox>(form, "lbModel").Items.Cast<object>());
      // The static client endpoint takes Host and Port, not Host1 and Port1.
      Assert.Equal("127.0.0.5:9001", XnaBalance.hostName + ":" + XnaBalance.port);
      Assert.True(FormHelper.Get<bool>(form, "m_bDonate"));
      Assert.Contains("Config file: " + strIni, FormHelper.Text(form, "txtLog"));
      form.Close();
    }

    [Fact]
    public void SellersAreAddedSelectedModifiedDeletedAndCleared()
    {
      frmMain form = FormHelper.Open();
      ListView lvSeller = FormHelper.Get<ListView>(form, "lvSeller");
      foreach (string strAddress in new string[] { "XA", "XB", "XC" })
      {
        FormHelper.Set(form, "txtAddressSeller", strAddress);
        FormHelper.Set(form, "txtPercentSeller", "10");
        FormHelper.Click(form, "llSellerAdd_LinkClicked");
      }
      // Selecting a row loads its address into the seller boxes. Modify and Delete then act on
      // that selected row.
      lvSeller.Items[1].Selected = true;
      Assert.Equal("XB", FormHelper.Text(form, "txtAddressSeller"));
      FormHelper.Set(form, "txtPercentSeller", "25");
      FormHelper.Click(form, "llSellerModify_LinkClicked");
      // Only the selected seller's percent changes, from 10 to 25.
      Assert.Equal("25", lvSeller.Items[1].SubItems[1].Text);
      FormHelper.Click(form, "llSellerDelete_LinkClicked");
      Assert.Equal(new string[] { "XA", "XC" }, lvSeller.Items.Cast<ListViewItem>().Select(i => i.Text));
      FormHelper.Click(form, "llSellerClear_LinkClicked");
      Assert.Empty(lvSeller.Items);
      form.Close();
    }

    [Fact]
    public void ModelsAreSavedReloadedModifiedAndDeletedInTheIni()
    {
      frmMain form = FormHelper.Open();
      string strIni = new Inifile().GetInifileName();
      ListBox lbModel = FormHelper.Get<ListBox>(form, "lbModel");
      FormHelper.Click(form, "llModelAdd_LinkClicked");
      // With no model name typed, adding a model saves nothing.
      Assert.Empty(lbModel.Items);
      FormHelper.Set(form, "txtAddressIssue", "XIssuer");
      FormHelper.Set(form, "txtPercent", "60");
      FormHelper.Set(form, "txtPrice", "10");
      FormHelper.Set(form, "txtAddressSeller", "XSeller");
      FormHelper.Set(form, "txtPercentSeller", "40");
      FormHelper.Click(form, "llSellerAdd_LinkClicked");
      FormHelper.Set(form, "txtModel", "shop");
      FormHelper.Click(form, "llModelAdd_LinkClicked");
      string strText = File.ReadAllText(strIni);
      Assert.Contains("Models={shop}", strText);
      // The model's own section holds the issuer, percent, price and a brace list of seller and
      // percent pairs. The line ends are matched to the platform's.
      Assert.Contains("[shop]\r\nIssue=XIssuer\r\nPercent=60\r\nPrice=10\r\nSeller={XSeller,40}".Replace("\r\n", System.Environment.NewLine), strText);

      foreach (string strBox in new string[] { "txtAddressIssue", "txtPercent", "txtPrice", "txtModel" })
        FormHelper.Set(form, strBox, "");
      FormHelper.Click(form, "llSellerClear_LinkClicked");
      // Selecting the saved model refills the boxes and seller list that were just cleared.
      lbModel.SelectedIndex = 0;
      Assert.Equal("shop XIssuer 60 10", string.Join(" ", FormHelper.Text(form, "txtModel"), FormHelper.Text(form, "txtAddressIssue"), FormHelper.Text(form, "txtPercent"), FormHelper.Text(form, "txtPrice")));
      Assert.Equal("XSeller 40", FormHelper.Get<ListView>(form, "lvSeller").Items[0].Text + " " + FormHelper.Get<ListView>(form, "lvSeller").Items[0].SubItems[1].Text);

      FormHelper.Set(form, "txtPrice", "12");
      FormHelper.Click(form, "llModelModify_LinkClicked");
      Assert.Contains("Price=12", File.ReadAllText(strIni));

      FormHelper.Click(form, "llModelAddDelete_LinkClicked");
      // Deleting a model removes both its section and its name, leaving an empty list Models={}.
      Assert.Empty(lbModel.Items);
      Assert.DoesNotContain("[shop]", File.ReadAllText(strIni));
      Assert.Contains("Models={}", File.ReadAllText(strIni));
      form.Close();
    }

    [Fact]
    public void ServerApplyPointsTheClientAtTheTypedNode()
    {
      frmMain form = FormHelper.Open();
      FormHelper.Set(form, "txtIP", "127.0.0.9");
      FormHelper.Set(form, "txtPort", "9009");
      FormHelper.Click(form, "llServerApply_LinkClicked");
      Assert.Equal("127.0.0.9:9009", XnaBalance.hostName + ":" + XnaBalance.port);
      Inifile ini = FormHelper.Get<Inifile>(form, "m_ini");
      // Applying a server changes both the static client endpoint and the General section of the
      // in-memory ini.
      Assert.Equal("127.0.0.9:9009", ini.m_cfg["General"]["Host"].StringValue + ":" + ini.m_cfg["General"]["Port"].StringValue);
      form.Close();
    }

    [Fact]
    public void NumberBoxesAcceptDigitsOneDecimalPointAndBackspace()
    {
      frmMain form = FormHelper.Open();
      foreach (string strBox in new string[] { "txtPercent", "txtPrice", "txtPercentSeller" })
      {
        FormHelper.Set(form, strBox, "12");
        // Starting from "12", a digit, the first decimal point and backspace are all let through,
        // because Handled stays false.
        foreach (char c in "7.\b")
          Assert.False(FormHelper.Press(form, strBox, c).Handled, strBox + " " + c);
        Assert.True(FormHelper.Press(form, strBox, 'a').Handled, strBox);
        // The full-width ideographic full stop is rewritten to '.', so it counts as a decimal
        // point.
        Assert.Equal('.', FormHelper.Press(form, strBox, '。').KeyChar);
        FormHelper.Set(form, strBox, "1.5");
        // Once the text already has a point, both '.' and '。' are refused, so a box holds at most
        // one decimal point.
        Assert.True(FormHelper.Press(form, strBox, '.').Handled, strBox);
        Assert.True(FormHelper.Press(form, strBox, '。').Handled, strBox);
      }
      form.Close();
    }
  }
}
