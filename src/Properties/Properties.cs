/*
 * Settings class with one user-scoped string, DefaultLanguage, defaulting to en-US; Default
 * returns one synchronized instance created at type initialization and shared by all callers.
 */
using System.Configuration;

namespace Obmevio.Properties
{
  internal sealed class Properties : ApplicationSettingsBase
  {
    private static Properties defaultInstance = (Properties) ApplicationSettingsBase.Synchronized(new Properties());

    public static Properties Default
    {
      get
      {
        return defaultInstance;
      }
    }

    [UserScopedSetting]
    [DefaultSettingValue("en-US")]
    public string DefaultLanguage
    {
      get
      {
        return (string) this["DefaultLanguage"];
      }
      set
      {
        this["DefaultLanguage"] = value;
      }
    }
  }
}
