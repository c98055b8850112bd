/*
 * Sets the UI culture and reapplies localized resources: LoadLanguage applies the form's "$this"
 * entries, then Loading walks child controls depth-first, keying each by its Name.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

namespace Obmevio
{
  public static class MultiLanguage
  {
    public static void SetDefaultLanguage(string strLanguage)
    {
      // Changes only the calling thread's culture, so resources loaded afterwards on this thread
      // use it.
      Thread.CurrentThread.CurrentUICulture = new CultureInfo(strLanguage);
    }

    public static void LoadLanguage(Control form, Type formType)
    {
      ComponentResourceManager resources = new ComponentResourceManager(formType);
      resources.ApplyResources(form, "$this");
      MultiLanguage.Loading(form, resources);
    }

    private static void Loading(Control control, ComponentResourceManager resources)
    {
      foreach (Control child in control.Controls)
      {
        resources.ApplyResources(child, child.Name);
        MultiLanguage.Loading(child, resources);
      }
    }
  }
}
