/*
 * Test helpers that drive a live frmMain by reflection and query the XnaNode server over HTTP;
 * WaitFor and CloseMessageBox pump the message loop while they poll. Tests run one at a time
 * because they share one ini file, one node and the process-wide list of open forms.
 */
using Newtonsoft.Json.Linq;
using Obmevio;
using Obmevio.Xna;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Security.Tests
{
  // Drives the real frmMain: its private handlers and fields are reached by reflection.
  internal static class FormHelper
  {
    /// <summary>
    /// Captured once at type initialization so Open can write it back, whatever was written to the
    /// ini since.
    /// </summary>
    private static readonly string m_strIni = File.ReadAllText(new Inifile().GetInifileName());
    private static XnaNode.Node m_node;

    // The node stand-in, on the address and port the shipped ini names, started once for the run.
    public static void StartNode()
    {
      // One node per process: later calls return here and reuse its listener.
      if (FormHelper.m_node != null)
        return;
      FormHelper.m_node = new XnaNode.Node(new string[] { "18766", "127.0.0.1", "127.0.0.2", "ObmevioBuy=100" });
      FormHelper.m_node.Start();
    }

    public static JToken Rpc(string strMethod, string strParams)
    {
      // Uses a fixed server, not XnaBalance.hostName and port; a failed post returns empty text,
      // which JObject.Parse rejects with an exception.
      return JObject.Parse(XnaBalance.ConnectMethod("127.0.0.1:18766", strMethod, strParams))["result"];
    }

    public static double Balance(string strAddress)
    {
      // Balance comes in satoshis; dividing by 1E+08 gives coins, so 250000000 becomes 2.5.
      return (double) FormHelper.Rpc("getaddressbalance", "{\"addresses\":[\"" + strAddress + "\"]}")["balance"] / 1E+08;
    }

    // Clicks Browse and answers the open-file dialog with the path, as a user would.
    public static void Browse(frmMain form, string strFile)
    {
      // A Windows Forms timer ticks on the UI thread even while the dialog runs modally, so it is
      // started before the click, which may not return until the dialog closes.
      Timer timer = new Timer() { Interval = 300 };
      timer.Tick += (sender, e) =>
      {
        Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "Open");
        if (dialog == null)
          return;
        timer.Stop();
        // Types the path into the focused combo box.
        dialog.Controls.OfType<ComboBox>().First(c => c.Focused).Text = strFile;
        dialog.Controls.OfType<Button>().First(b => b.Text == "Open").PerformClick();
      };
      timer.Start();
      FormHelper.Click(form, "bnFileBrowse_Click");
    }

    // Deletes the packed file's original, then unpacks its package paid from the buyer account.
    public static void Unpack(frmMain form, string strFile)
    {
      File.Delete(strFile);
      FormHelper.Click(form, "llObmevioBuy_LinkClicked");
      FormHelper.Browse(form, strFile + ".xna");
      FormHelper.Click(form, "llUnPackS_LinkClicked");
    }

    // Closes the next message box that any thread shows; true when one was shown.
    public static bool CloseMessageBox(int nSeconds)
    {
      Stopwatch stopwatch = Stopwatch.StartNew();
      while (stopwatch.Elapsed.TotalSeconds < nSeconds)
      {
        // Any visible form other than frmMain counts, not only message boxes.
        Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => !(f is frmMain) && f.Visible);
        if (box != null)
        {
          // Invoke closes it on its owning thread, which need not be this one.
          box.Invoke((Action) (() => box.Close()));
          return true;
        }
        Application.DoEvents();
        System.Threading.Thread.Sleep(20);
      }
      return false;
    }

    // Loads a new file of nBytes random bytes, fills the pack fields (no seller when strSeller is null) and packs it; returns the file's path.
    public static string Pack(frmMain form, int nBytes, string strSecret, string strIssuer, string strSeller)
    {
      string strFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".bin");
      byte[] content = new byte[nBytes];
      new Random().NextBytes(content);
      File.WriteAllBytes(strFile, content);
      FormHelper.Browse(form, strFile);
      FormHelper.Set(form, "txtAddressIssue", strIssuer);
      FormHelper.Set(form, "txtPercent", "60");
      FormHelper.Set(form, "txtPrice", "10");
      if (strSeller != null)
      {
        FormHelper.Set(form, "txtAddressSeller", strSeller);
        FormHelper.Set(form, "txtPercentSeller", "40");
        FormHelper.Click(form, "llSellerAdd_LinkClicked");
      }
      FormHelper.Set(form, "txtProductName", "Übersicht 数据");
      FormHelper.Set(form, "txtProductMemo", "line one\r\nline two");
      FormHelper.Set(form, "txtTSecret", strSecret);
      FormHelper.Click(form, "llPackS_LinkClicked");
      // lblInfo showing "File is packed." marks the end of packing; the test fails after 30
      // seconds without it.
      FormHelper.WaitFor(() => FormHelper.Text(form, "lblInfo") == "File is packed.", 30);
      return strFile;
    }

    public static frmMain Open()
    {
      File.WriteAllText(new Inifile().GetInifileName(), FormHelper.m_strIni);
      frmMain form = new frmMain();
      // Show raises Load, and DoEvents processes pending messages before tests touch the controls.
      form.Show();
      Application.DoEvents();
      return form;
    }

    public static object Call(object target, string strMethod, params object[] args)
    {
      MethodInfo method = null;
      // Searches from the runtime type up through base types for a name and parameter count; an
      // unknown name reaches a null type and throws NullReferenceException.
      for (Type type = target.GetType(); method == null; type = type.BaseType)
        method = Array.Find(type.GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public), m => m.Name == strMethod && m.GetParameters().Length == args.Length);
      return method.Invoke(target, args);
    }

    public static void Click(frmMain form, string strHandler)
    {
      // Handlers take sender and event args; both are passed as null.
      FormHelper.Call(form, strHandler, null, null);
    }

    public static T Get<T>(frmMain form, string strField)
    {
      // Only non-public instance fields declared on frmMain itself are found; an unknown name
      // throws here.
      return (T) typeof (frmMain).GetField(strField, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
    }

    public static string Text(frmMain form, string strControl)
    {
      return FormHelper.Get<Control>(form, strControl).Text;
    }

    public static void Set(frmMain form, string strControl, string strText)
    {
      FormHelper.Get<Control>(form, strControl).Text = strText;
    }

    public static KeyPressEventArgs Press(frmMain form, string strBox, char c)
    {
      KeyPressEventArgs e = new KeyPressEventArgs(c);
      // The box is passed as sender; the returned args show whether the handler set Handled.
      FormHelper.Call(form, strBox + "_KeyPress", FormHelper.Get<Control>(form, strBox), e);
      return e;
    }

    public static void WaitFor(Func<bool> condition, int nSeconds)
    {
      Stopwatch stopwatch = Stopwatch.StartNew();
      while (!condition())
      {
        // A condition still false after nSeconds fails the test with "timed out".
        Assert.True(stopwatch.Elapsed.TotalSeconds < nSeconds, "timed out");
        Application.DoEvents();
        System.Threading.Thread.Sleep(20);
      }
    }
  }
}
