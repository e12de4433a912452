// Stand-in for the ERA server API: G2_Server, the ERA 6 connection and its queries, served from the server's data file.
using System;
using System.Data;
using System.Xml.Linq;

namespace EraApiWrapper
{
  public static class G2_Server
  {
    public enum Connection { Connected, AuthenticationFailed, FailedToLoad, InvalidCertificate, ConnectFailed, ConnectionExists }

    static XElement server;

    public static Connection Connect(string fqdn, ushort port, string user, string password, bool domainCreds)
    {
      if (server != null) return Connection.ConnectionExists;
      XElement data = EraData.Load(fqdn, port);
      if (data == null) return Connection.ConnectFailed;
      if (!EraData.LogsIn(data, user, password)) return Connection.AuthenticationFailed;
      server = data;
      return Connection.Connected;
    }

    public static bool isConnectionAlive()
    {
      return server != null;
    }

    public static void Disconnect()
    {
      server = null;
    }

    public static DataTable queryDatabaseTable(string name)
    {
      if (server == null) throw new InvalidOperationException("not connected");
      switch (name)
      {
        case "allGroupsAndParents":
          return EraData.Table(server, "group", "type", "static", "group_id", "group_name", "parent_id");
        case "allDynamicGroups":
          return EraData.Table(server, "group", "type", "dynamic", "group_id", "group_name");
        case "client":
          return EraData.Table(server, "client", null, null, "id", "client_name", "computer_name", "mac_address", "ip", "product_name",
            "protection_status", "protection_status_text", "last_connected", "last_threat_alert", "last_threat_alert_date", "os_platform");
        case "license":
          return EraData.Table(server, "license", null, null, "licensed_to", "license_clients", "license_expires", "product_name", "license_id", "license_partnerid");
      }
      throw new ArgumentException("unknown table " + name);
    }

    public static class Group
    {
      public static DataTable getClientsInGroup(string id)
      {
        return EraData.Table(server, "member", "group", id, "client_id=client");
      }
    }

    public static class DynamicGroup
    {
      // static and dynamic groups list their members alike
      public static DataTable getClientsInGroup(string id)
      {
        return Group.getClientsInGroup(id);
      }
    }
  }
}
