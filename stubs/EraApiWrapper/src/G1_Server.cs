// Stand-in for the ERA server API: G1_Server (ERA 5) and G1_Native, served from the server's data file.
using System;
using System.Data;
using System.Linq;
using System.Xml.Linq;

namespace EraApiWrapper
{
  public class G1_Native
  {
    public class Group
    {
      public enum Era_GroupDisplayType { StaticGroup }
    }
  }

  public class G1_Server
  {
    public enum Era_Sign { Equals }

    public class DatabaseQuery_Condition
    {
      public string columnname;
      public Era_Sign sign;
      public string value;
    }

    XElement server;

    // logs in, or fails as the real one does when the server cannot be reached or refuses the credentials
    public G1_Server(string fqdn, ushort port, string user, string password, bool domain, bool secure)
    {
      server = EraData.Load(fqdn, port);
      if (server == null) throw new Exception("Cannot connect to " + fqdn + ":" + port);
      if (!EraData.LogsIn(server, user, password)) throw new UnauthorizedAccessException("Login failed for " + user);
    }

    public DataTable queryERAGroups(G1_Native.Group.Era_GroupDisplayType type)
    {
      return EraData.Table(server, "group", "type", "static", "id=group_id", "name=group_name", "description", "group_type=type");
    }

    // columns: none = all; the conditions (Equals) filter the rows
    public DataTable queryDatabaseTable(string table, string[] columns, DatabaseQuery_Condition[] conditions, int maxRows, string orderBy, bool descending, int offset)
    {
      if (table != "client") throw new ArgumentException("unknown table " + table);
      DataTable result = EraData.Table(server, "client", null, null, "id", "group_id", "client_name", "computer_name", "mac_address", "ip", "product_name",
        "protection_status", "protection_status_text", "last_connected", "last_threat_alert", "last_threat_alert_date", "os_platform");
      foreach (DataRow row in result.Rows.Cast<DataRow>().ToList())
        if (conditions.Any(c => row[c.columnname].ToString() != c.value)) result.Rows.Remove(row);
      if (columns.Length > 0) result = result.DefaultView.ToTable(false, columns);
      return result;
    }

    public DataTable GetLicenseInfo()
    {
      return EraData.Table(server, "license", null, null, "licensed_to", "license_clients", "license_expires", "product_name", "license_id", "license_partnerid");
    }
  }
}
