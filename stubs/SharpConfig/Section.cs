// Stand-in for SharpConfig's Section (see Configuration.cs): a named group of settings.
using System.Collections.Generic;

namespace SharpConfig
{
  public class Section
  {
    internal List<Setting> m_settings = new List<Setting>();

    public Section(string strName)
    {
      this.Name = strName;
    }

    public string Name { get; private set; }

    public Setting this[string strName]
    {
      get
      {
        Setting setting = this.m_settings.Find(s => s.Name == strName);
        if (setting == null)
        {
          setting = new Setting(strName);
          this.m_settings.Add(setting);
        }
        return setting;
      }
    }
  }
}
