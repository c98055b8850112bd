// Stand-in for the SharpConfig library, which the package registry does not serve: a small
// replacement with only the members Inifile and frmMain call. It reads and writes plain ini
// text: [Section] lines, Key=Value lines, arrays written as {a,b}.
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace SharpConfig
{
  public class Configuration
  {
    private List<Section> m_sections = new List<Section>();

    public Section this[string strName]
    {
      get
      {
        Section section = this.m_sections.Find(s => s.Name == strName);
        if (section == null)
        {
          section = new Section(strName);
          this.m_sections.Add(section);
        }
        return section;
      }
    }

    public void Remove(string strName)
    {
      this.m_sections.RemoveAll(s => s.Name == strName);
    }

    public static Configuration LoadFromFile(string strFileName)
    {
      Configuration cfg = new Configuration();
      Section section = null;
      foreach (string strRaw in File.ReadAllLines(strFileName, Encoding.UTF8))
      {
        string strLine = strRaw.Trim();
        int nEqual = strLine.IndexOf('=');
        if (strLine.StartsWith("[") && strLine.EndsWith("]"))
          section = cfg[strLine.Substring(1, strLine.Length - 2).Trim()];
        else if (section != null && nEqual > 0 && !strLine.StartsWith(";") && !strLine.StartsWith("#"))
          section[strLine.Substring(0, nEqual).Trim()].StringValue = strLine.Substring(nEqual + 1).Trim();
      }
      return cfg;
    }

    public void SaveToFile(string strFileName)
    {
      StringBuilder sb = new StringBuilder();
      foreach (Section section in this.m_sections)
      {
        sb.AppendLine("[" + section.Name + "]");
        foreach (Setting setting in section.m_settings)
          sb.AppendLine(setting.Name + "=" + setting.StringValue);
        sb.AppendLine();
      }
      File.WriteAllText(strFileName, sb.ToString(), Encoding.UTF8);
    }
  }
}
