/*
 * Keeps settings in a Configuration saved beside the assembly with its extension changed to .ini;
 * Load replaces m_cfg only if that file exists.
 */
using SharpConfig;
using System.IO;

namespace Obmevio
{
  public class Inifile
  {
    public Configuration m_cfg;

    public Inifile()
    {
      this.m_cfg = new Configuration();
    }

    public string GetInifileName()
    {
      return Path.ChangeExtension(typeof (Inifile).Assembly.Location, ".ini");
    }

    public void Load()
    {
      if (File.Exists(this.GetInifileName()))
        this.m_cfg = Configuration.LoadFromFile(this.GetInifileName());
    }

    public void Save()
    {
      this.m_cfg.SaveToFile(this.GetInifileName());
    }
  }
}
