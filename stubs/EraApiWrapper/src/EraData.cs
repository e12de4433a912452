// Stand-in for the ERA server API: reads one ERA server's data file (<fqdn>.xml in the folder named by the
// registry value "EraApiWrapper DataDir"), checks port and credentials, and builds the tables that the calls ask for.
using System.Data;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace EraApiWrapper
{
  static class EraData
  {
    // the server's data file, or null when there is no such server or it does not listen on that port
    public static XElement Load(string fqdn, ushort port)
    {
      string file = Path.Combine(EPPutilCore.Util.getFromReg("EraApiWrapper DataDir"), fqdn + ".xml");
      if (!File.Exists(file)) return null;
      XElement server = XElement.Load(file);
      return (string)server.Attribute("port") == port.ToString() ? server : null;
    }

    public static bool LogsIn(XElement server, string user, string password)
    {
      return (string)server.Attribute("user") == user && (string)server.Attribute("password") == password;
    }

    // a table of the given columns from the elements with that name whose attribute 'where' equals 'value'
    // (all of them when where is null); a column "a=b" takes its value from attribute b
    public static DataTable Table(XElement server, string element, string where, string value, params string[] columns)
    {
      DataTable table = new DataTable(element);
      foreach (string column in columns) table.Columns.Add(column.Split('=')[0]);
      foreach (XElement row in server.Elements(element).Where(e => where == null || ((string)e.Attribute(where) ?? "") == value))
        table.Rows.Add(columns.Select(c => (object)((string)row.Attribute(c.Split('=').Last()) ?? "")).ToArray());
      return table;
    }
  }
}
