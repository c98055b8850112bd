// Stand-in for SharpConfig's Setting (see Configuration.cs): one Key=Value line; an array
// value is kept as {a,b}.
using System;
using System.Linq;

namespace SharpConfig
{
  public class Setting
  {
    public Setting(string strName)
    {
      this.Name = strName;
      this.StringValue = "";
    }

    public string Name { get; private set; }

    public string StringValue { get; set; }

    public string[] StringValueArray
    {
      get
      {
        string strValue = this.StringValue.Trim().TrimStart('{').TrimEnd('}');
        if (strValue.Trim() == "")
          return new string[0];
        return strValue.Split(',').Select(s => s.Trim()).ToArray();
      }
      set
      {
        this.StringValue = "{" + string.Join(",", value) + "}";
      }
    }
  }
}
