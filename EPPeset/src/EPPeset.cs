using System;
using System.Collections.Generic;
using System.Linq;
using EPPutilCore;
using System.Diagnostics;
using System.Xml.Linq;
using System.Data;
using Microsoft.Win32;
using EraApiWrapper;

namespace EPPeset
{
  class EPPeset
  {
    // globals for RefreshESET
    private static string fqdn = "";
    private static string serverVersion = "";
    private static string username = "";
    private static string password = "";
    private static string domainCreds = "";
    private static string port = "";
    private static string moduleVersion = "";  // This one holds the version of the module

    // Used in EndpointsAndProducts, stores Groups Name, ID, Endpoints, and Groups Table
    private static List<string> groupValues = new List<string>();
    private static List<string> productValues = new List<string>();
    private static List<string> endpointValues = new List<string>();

    // Will store the group names that match group IDs. Global for optimization
    private static Dictionary<string, string> Group_ID_Name = new Dictionary<string, string>();

    // This dictionary holds all endpoints that are in a group
    private static Dictionary<string, string> endpointsInGroupDic = new Dictionary<string, string>();

    static int Main(string[] args)
    {
      int result = 0;

      EPPutilCore.Util.Dbg("DEBUG enabled");
      if (EPPutilCore.Util.getFromReg("DBGESET", "") == "TRUE") Debugger.Launch();
    

      EPPutilCore.Util.Dbg("EPPeset Started");

      // The module version is taken from the file name.
      var myfile = EPPutilCore.Util.myFileName();
      EPPutilCore.Util.Dbg("EPPeset -> MyFileName = " + myfile);
      // This takes the three characters from index 7 of the file name. A name shorter than 10
      // characters throws here, before any argument is read.
      moduleVersion = myfile.Substring(7, 3); // sets 'moduleVersion' to 5.3, 6.2 or 6.3 depending on file name
      EPPutilCore.Util.Dbg("EPPeset -> MyVersion = " + moduleVersion);

      // Read incoming arguments. There should be only 1.
      EPPutilCore.Util.Dbg("EPPeset Running");
      int i = 0;
      foreach (string arg in args)
      {
        EPPutilCore.Util.Dbg("EPPeset: Arg[" + i + "] = [" + arg + "]");
        i++;
      }
      string sigName = "/REFRESH";
      bool connectionResult = false;
      string sig = "";
      string sigValue="";
      // With no arguments, sigName stays "/REFRESH", so running the program with no arguments
      // performs a refresh.
      if (args.Count() != 0)
      {
        sigName = args[0].ToUpper();

      } else
      {
        EPPutilCore.Util.Dbg("EPPeset: no arguments");
      }
      
      switch (sigName)
      {
        case "/REFRESH":
        case "/DOWNLOAD":

          // Perform the refresh operation
          RefreshESET();

          // Record that the refresh has run.
          EPPutilCore.Util.setToReg("EPPeset Ran", "TRUE");
          break;

        case "/TESTCONNECTION":

          // if the arguments include testconnection and a second argument, just connect 
          // else wait until a testconnection request appears in the queue
          // and when it does, get the <server> element and start connection routine
          if (args.Count() > 1)
          {
            sig = "TESTCONNECTION";
            if (moduleVersion == "5.3") sigValue = "<server><fqdn>localhost</fqdn><port>2226</port><version>5.3</version><username>Administrator</username><password></password><isDomainCreds>False</isDomainCreds></server>";
            if (moduleVersion == "6.2") sigValue = "<server><fqdn>testserver-62.example</fqdn><port>2223</port><version>6.2</version><username>Administrator</username><password>ENCODED_PASSWORD_PLACEHOLDER</password><isDomainCreds>False</isDomainCreds></server>";
            // If the module version matches none of these, sigValue stays empty and Populate
            // throws when it parses it.
            if (moduleVersion == "6.3" || moduleVersion == "6.3+" || moduleVersion=="6.4") sigValue = "<server><fqdn>testserver-63.example</fqdn><port>2223</port><version>6.3</version><username>Administrator</username><password>ENCODED_PASSWORD_PLACEHOLDER</password><isDomainCreds>False</isDomainCreds></server>";

          }
          else
          {
            sig = "EMPTYQUEUE";
            // This loops without any delay until the queue returns something other than
            // EMPTYQUEUE. Any non-test signal answers SIGNALUNKNOWN and skips the connection test.
            while (sig == "EMPTYQUEUE")
            {
              sig = EPPutilCore.Util.getSig("EPPESET",ref sigValue,false);
            }
            if (sig != "TESTCONNECTION")
            {
              EPPutilCore.Util.sendSig("SIGNALUNKNOWN","GUI",100,"",false);
              break;
            }
          }
          EPPutilCore.Util.Dbg(string.Format("sigValue (before populate) length = {0}", sigValue == null ? 0 : sigValue.Length));
          Populate(sigValue);
          EPPutilCore.Util.Dbg(string.Format("sigValue (after populate) length = {0}", sigValue == null ? 0 : sigValue.Length));

          switch (serverVersion)
          {
            case "5.3":
              G1_Server server5;
              server5 = V5Connect(fqdn, port, username, password, domainCreds);
              EPPutilCore.Util.Dbg("Server v5 connection attempted");
              if (server5 != null)
              {
                EPPutilCore.Util.sendSig("CONNECTIONOK", "ESETCONNECTION", 100, "", false);
                EPPutilCore.Util.Dbg("Connection success");
                connectionResult = true;
              }
              break;
            // Any version other than "5.3" takes the v6 path, including values that are not v6.
            default: // we don't really care what version of 6 it is, only that it is.
              connectionResult = V6Connect(fqdn, port, username, password, domainCreds);
              EPPutilCore.Util.Dbg("Server v6 connection attempted");

              if (connectionResult)
              {
                if (G2_Server.isConnectionAlive())
                {
                    EPPutilCore.Util.Dbg("Connection success");
                }
                // CONNECTIONOK is sent even if isConnectionAlive returns false. That check only
                // controls the debug line.
                EPPutilCore.Util.sendSig("CONNECTIONOK", "ESETCONNECTION", 100, "", false);
                connectionResult = true;
              }
              try
              {
                G2_Server.Disconnect();
                EPPutilCore.Util.Dbg("Disconnected OK");
              }
              catch
              {
                EPPutilCore.Util.Dbg("Failed to disconnect");
              }
              break;
          }

          if (!connectionResult)
          {
            EPPutilCore.Util.Dbg("Connection failed: " + username + "@" + fqdn);
            EPPutilCore.Util.sendSig("CONNECTIONFAILED", "ESETCONNECTION", 100, "", false);
          }

          break;
        default:
          EPPutilCore.Util.Dbg("EPPeset: no arguments, ending");
          break;
      }
      EPPutilCore.Util.Dbg("EPPeset Ending");
      return result;
    }

    // This is the refresh function. It enumerates the currently configured servers, and updates the local 
    // data tables for Products, Groups, and Endpoints.
    public static void RefreshESET()
    {

      // Let the GUI know things are beginning.
      EPPutilCore.Util.logToGUI("Refreshing ESET Tables");

      // Obtain the server we are processing licenses for
      string serverID = EPPutilCore.Util.getFromReg("EPPesetArg2");

      // Good if it has an argument
      if (serverID != "") 
      {
        // make all endpoints "inactive" before writing new endpoint table. At the end of this 
        // refresh a report is generated and written into table esetReport, so endpoints which
        // are no longer active are left out of the report.
        // destructive action. 

        EPPutilCore.Util.runSQLNonQuery("UPDATE esetEndpoint SET active='FALSE' WHERE serverID=@0", new string[] { serverID });

        // And kick off the table refresh
        RefreshESETServer(serverID);
        // Finally, generate the report for the refreshed server
        GenerateESETReport(serverID);
      } else
      {
        // Complain!!, bad parameter
        EPPutilCore.Util.logToGUI("RED.Bad Parameter in EPPesetArg2\n");
       }
    }


    // This is the inner refresh function. It takes the data that has been sent to it, and
    // populates the tables "esetServer", "esetGroup", and "esetEndpoint".
    private static void RefreshESETServer(string FQDN)
    {
      G1_Server server5 = null;

      // And kick off the table refresh
      string serverVersion = EPPutilCore.Util.getFromReg(FQDN + " Version");
      string username = EPPutilCore.Util.getFromReg(FQDN + " Username");
      string password = EPPutilCore.Util.passDecode(EPPutilCore.Util.getFromReg(FQDN + " Password"));
      string port = EPPutilCore.Util.getFromReg(FQDN + " Port");
      string domainCreds = EPPutilCore.Util.getFromReg(FQDN + " Domain Creds");
      string groupRoot = EPPutilCore.Util.getFromReg(FQDN + " Group Root");
      bool connectionResult;

      // Insert a placeholder into the esetServer table for our new server
      EPPutilCore.Util.runSQLNonQuery("DELETE FROM esetServer WHERE fqdn = @0", new string[] { FQDN });
      EPPutilCore.Util.runSQLNonQuery("INSERT INTO esetServer (fqdn,version,username,password,port,isdomain) VALUES (@0,@1,@2,@3,@4,@5)",
        new string[] { FQDN, serverVersion, username, EPPutilCore.Util.passEncode(password), port, domainCreds });

      EPPutilCore.Util.Dbg("ServerVersion = " + serverVersion);

      // Connect to the target, and inventory the object model
      // from ESET Version
      switch (serverVersion.Substring(0, 1))
      {
        case "5":
          server5 = V5Connect(FQDN, port, username, password, domainCreds);
          if (server5 != null)
          {
            InventoryLicensesV5(FQDN, server5);
            InventoryGroupsV5(FQDN, server5);
          }
          break;
        case "6":
          connectionResult = V6Connect(FQDN, port, username, password, domainCreds);
          if (connectionResult)
          {
            if (G2_Server.isConnectionAlive())
            {
              EPPutilCore.Util.Dbg("About to inventory Licenses");
              // Each inventory step catches its own exception, so a license failure does not stop
              // the group inventory.
              try
              {
                InventoryLicensesV6(FQDN);
              }
              catch (Exception e)
              {
                EPPutilCore.Util.Dbg(string.Format("Inventory Licenses failed {0}",e));
              }
              EPPutilCore.Util.Dbg("About to inventory Groups");
              try
              {
                InventoryGroupsV6(FQDN);
              }
              catch(Exception e)
              {
                EPPutilCore.Util.Dbg(string.Format("Inventory groups failed {0}",e));
                G2_Server.Disconnect();
              }
            }
            else
            {
              EPPutilCore.Util.logToGUI("RED.Connection is not alive !!!!!!");
              G2_Server.Disconnect();
            }
          }
          else
          {
            EPPutilCore.Util.logToGUI("RED.Connection Failed");
          }
          break;
      }

      EPPutilCore.Util.Dbg("About to update table esetGroup");

      // Remove any groups that are actually active and may already have been assigned an owner and priority to avoid non-unique uuid runtime error
      EPPutilCore.Util.runSQLNonQuery("DELETE FROM esetGroup WHERE serverFQDN = @0 AND (contractID IS NULL OR contractID = '') AND(priority IS NULL OR priority = '') AND(rank IS NULL OR rank = '')", new string[] { FQDN });
      // Save the entire group list to the table.
      EPPutilCore.Util.saveTable("INSERT INTO esetGroup (serverFQDN,name,uuid,parentid,description,type)", groupValues.Distinct<string>().ToArray(), " ON CONFLICT (serverFQDN, uuid) DO UPDATE SET name=excluded.name, parentid=excluded.parentid");
      EPPutilCore.Util.logToGUI(String.Format("Added/replaced {0} ESET Groups", groupValues.Distinct<string>().Count()));

      // Store the products in master esetProduct table.
      EPPutilCore.Util.Dbg("About to update table esetProduct");
      // Do NOT overwrite (REPLACE), esetProducts may hold active mappings
      EPPutilCore.Util.saveTable("INSERT OR IGNORE INTO esetProduct(name, psaServiceID)", productValues.Distinct<string>().ToArray(), "");
      EPPutilCore.Util.logToGUI(String.Format("Added/replaced {0} ESET products", productValues.Distinct<string>().Count()));

      // Store the endpoints
      EPPutilCore.Util.Dbg("About to update table esetEndpoint");
      // INSERT OR REPLACE writes active='TRUE' over the rows that RefreshESET set to 'FALSE'.
      // Endpoints not seen in this run keep 'FALSE'.
      EPPutilCore.Util.saveTable("INSERT OR REPLACE INTO esetEndpoint (uuid, name, hostName, macAddress, ipAddress, lastConnected, lastThreat, lastThreatDate, protectionStatus, protectionStatusText, serverID, groupID, productName, active)",
        endpointValues.Distinct<string>().ToArray(), "");
      // One endpoint can belong to several groups and so have several rows. The count takes
      // distinct first fields, which hold the uuid, to count each endpoint only once.
      EPPutilCore.Util.logToGUI(String.Format("Added/replaced {0} ESET endpoints", endpointValues.Distinct<string>().Select(p => p.Split(',').First()).Distinct().Count()));

    }// End of RefreshESETServer

    // This function inventories the static and dynamic groups v6 with their endpoints
    private static void InventoryGroupsV6(string FQDN)
    {
      EPPutilCore.Util.Dbg("About to query Database for allGroups");
      DataTable groups = G2_Server.queryDatabaseTable("allGroupsAndParents");
      if (groups != null)
      {
        List<string> groupIDs = Groups(FQDN, groups, 6);
        foreach (string groupID in groupIDs)
        {
          EPPutilCore.Util.Dbg(string.Format("About to query Database for Groups in {0}", groupID));
          DataTable myClients = G2_Server.Group.getClientsInGroup(groupID);
          
          // This must run before EndpointsAndProducts for the same group, because that method
          // filters on the keys added here.
          V6Clients(FQDN, groupID, myClients);

          EPPutilCore.Util.Dbg(string.Format("About to query Database for endponts and products in {0}", groupID));
          // The full client table is fetched again for every group. EndpointsAndProducts keeps
          // only the rows whose IDs V6Clients just recorded for this group.
          DataTable TableClientProducts = G2_Server.queryDatabaseTable("client");
          EndpointsAndProducts(FQDN, TableClientProducts, 6, groupID);
        }

        // v6.2 and later have dynamic groups
        try
        {
          DataTable dynamicGroups = G2_Server.queryDatabaseTable("allDynamicGroups");
          if (dynamicGroups != null)
          {
            List<string> dynList = Groups(FQDN, dynamicGroups, 6, "dynamic");
            foreach (string groupID in dynList)
            {
              DataTable myClients = G2_Server.DynamicGroup.getClientsInGroup(groupID);
              V6Clients(FQDN, groupID, myClients);
              DataTable TableClientProducts = G2_Server.queryDatabaseTable("client");
              EndpointsAndProducts(FQDN, TableClientProducts, 6, groupID);
            }
          }
        }
        catch (Exception e)
        {
          EPPutilCore.Util.Dbg("Could not access dynamic groups, ERA 6.2 or greater required: " + e.ToString());
        }
      }

      // MUST disconnect, or the connection is locked for the next operation.
      G2_Server.Disconnect();

    }// End InventoryGroupsV6

    // This function inventories the license table v6
    static void InventoryLicensesV6(string FQDN)
    {
      // Destructive action. Remove all licenses for this server, not sure how to track to some site
      // or contract here as these are global across the entire server.
      EPPutilCore.Util.runSQLNonQuery("DELETE FROM esetLicense WHERE fqdn=@0", new string[] { FQDN });
      DataTable licenses = null;

      // query the server, will return null if there are no licenses, or an
      // an exception if the API does not support the queryDatabaseTable call.
      try
      {
        licenses = G2_Server.queryDatabaseTable("license");

      } catch(Exception e)
      {
        EPPutilCore.Util.Dbg(String.Format("Failed to obtain licenses from table esetLicense: {0}",e));
      }
      
      if (licenses != null)
      {
        foreach (DataRow ALicense in licenses.Rows)
        {
          string sql = "";

          // Attempt to insert the license
          try
          {
            sql = "INSERT OR REPLACE INTO esetLicense(fqdn,licensedTo,seats,expires,prodName,licId,partnerId) VALUES (@0,@1,@2,@3,@4,@5,@6)";
            EPPutilCore.Util.runSQLNonQuery(sql, new string[] { FQDN, ALicense["licensed_to"].ToString(), ALicense["license_clients"].ToString(), ALicense["license_expires"].ToString(), ALicense["product_name"].ToString(), ALicense["license_id"].ToString(), ALicense["license_partnerid"].ToString() });
          } catch(Exception e)
          {
            EPPutilCore.Util.Dbg(string.Format("Failed to run SQL request: {0}",e));
            EPPutilCore.Util.Dbg(string.Format("Request: {0}",sql));
          }
          
        }
      }

    } // end of InventoryLicensesV6



    // This function inventories the groups v5
    static void InventoryGroupsV5(string FQDN, G1_Server server5)
    {

      // Obtain the static groups on this v5 server
      DataTable groups = server5.queryERAGroups(G1_Native.Group.Era_GroupDisplayType.StaticGroup);

      if (groups != null)
      {
        List<string> groupIDs = Groups(FQDN, groups, 5);
        foreach (string groupID in groupIDs)
        {
          // Now the endpoints/products
          G1_Server.DatabaseQuery_Condition groupFilter = new G1_Server.DatabaseQuery_Condition();
          groupFilter.columnname = "group_id";
          groupFilter.sign = G1_Server.Era_Sign.Equals;
          groupFilter.value = groupID;

          // The filter on group_id means only this group's clients come back, so v5 does not need
          // the V6Clients dictionary.
          DataTable TableClientProducts = server5.queryDatabaseTable("client", new string[0], new G1_Server.DatabaseQuery_Condition[1] { groupFilter }, -1, "", false, -1);
          EndpointsAndProducts(FQDN, TableClientProducts, 5, groupID);
        }
      }


    }

    // This function inventories the license table v5
    static void InventoryLicensesV5(string FQDN, G1_Server server5)
    {
      // Destructive action. Remove all licenses for this server, not sure how to track to some site
      // or contract here as these are global across the entire server.
      EPPutilCore.Util.runSQLNonQuery("DELETE FROM esetLicense WHERE fqdn=@0", new string[] { FQDN });
      try
      {
        // Obtain available licenses
        DataTable licenseTable = server5.GetLicenseInfo();
        // Good if it returns any
        if (licenseTable != null)
          foreach (DataRow license in licenseTable.Rows)
          {
            // Attempt to insert the license
            string sql = "INSERT OR REPLACE INTO esetLicense(fqdn,licensedTo,seats,expires,prodName,licId,partnerId) VALUES (@0,@1,@2,@3,@4,@5,@6)";
            EPPutilCore.Util.runSQLNonQuery(sql, new string[] { FQDN, license["licensed_to"].ToString(), license["license_clients"].ToString(), license["license_expires"].ToString(), license["product_name"].ToString(), license["license_id"].ToString(), license["license_partnerid"].ToString() });
          }
      }
      catch
      {
        // Probably not logged in, complain and move on
        EPPutilCore.Util.logToGUI("RED.Error accessing licenses. Make sure the server has one or more license file");
      }
    } // end of InventoryLicensesV5


    // This will add a group table from the DataTable and save all the group names.
    // This is for 6.2, but also work in 5.3 by converting the version 5 table to 6.2 columns.
    static List<string> Groups(string FQDN, DataTable TGroups, int Version, string groupType = "static")
    {

      List<string> groupIDs = new List<string>();

      // Process the incoming datatable. This set of columns is set for IDLG from v 6.2
      // and "static" group types in 6.3
      foreach (DataRow Group in TGroups.Rows)
      {
        string ID = "";
        string Name = "";
        string Description = "";
        string ParentID = "";
        if (Version == 5)
        {
          ID = Group["id"].ToString();
          Name = Group["name"].ToString();
          Description = Group["description"].ToString();
          groupType = Group["group_type"].ToString();
          // Any v5 type other than "static" is stored as "dynamic". This also overwrites the
          // groupType argument for the rest of the loop.
          if (groupType != "static") groupType = "dynamic"; // comes over as DYNAMIC_GROUP

        } else // we only support v6.2 and that is pretty common.
        {
          ID = Group["group_id"].ToString();
          if (groupType == "static")
          {
            // Only static groups carry parent_id. Dynamic groups keep ParentID empty, so they
            // always use their plain name.
            ParentID = Group["parent_id"].ToString();
          }
          // The parent's name is added as a prefix, as in "Parent > Child", unless the group has
          // no parent or its parent is the fixed root ID. Only one level is joined. A
          // grandparent's name is not included.
          if (ParentID != "" && ParentID != "00000000-0000-0000-7001-000000000001")
          {
            string filter = String.Format("group_id = '{0}'", Group["parent_id"]);
            // First() throws if the parent ID is not among the rows of this same table.
            Name = String.Format("{0} > {1}", TGroups.Select(filter).First()["group_name"], Group["group_name"]);
          } else
          {
            Name = Group["group_name"].ToString();
          }
        }
        // Save the group ID for further processing where we only need group ID and Endpoints
        groupIDs.Add(ID);

        // Save Name to ID Mappings for future use
        Group_ID_Name.Add(FQDN + "|" + ID, Name);

        // Save the values for storing to the esetGroup table
        groupValues.Add(EPPutilCore.Util.params2Values(FQDN, Name, ID, ParentID, Description, groupType));
        
      }
      return groupIDs;
    }

    // Used to iterate the groups and store all endpoint IDs in the endpointsInGroupDic dictionary.
    // The massive join produces hard to parse results, so lets use client_ids for an "IN".
    static void V6Clients(string FQDN, string groupID, DataTable TClients)
    {
      foreach (DataRow client in TClients.Rows)
      {
        try
        {
          // Dictionary.Add throws on a duplicate key. The catch logs it and keeps going, so a
          // client listed twice in one group is recorded once.
          endpointsInGroupDic.Add(string.Format("{0}|{1}|{2}", FQDN,groupID,client["client_id"]),"");
        }
        catch (Exception exc)
        {
          EPPutilCore.Util.Dbg("Exception " + exc);
        }

      }
    }


    // This is used by V5 and V6 to parse the endpoints and products 
    static void EndpointsAndProducts(string FQDN, DataTable TClientProducts, int erasVersion, string groupID)
    {

      int clientCount = 0;  // this is a total for each group printed out at end

      // Process the incoming endpoint table
      foreach (DataRow Endpoint in TClientProducts.Rows)
      {
        string endpointID = Endpoint["id"].ToString();

        if (erasVersion == 6)
        {
          // this fixes chicken vs egg. We don't know which endpoints station in groups without
          // iterating. Once we have the IDs, we can use selective storage against a fixed dictionary
          // of IDs from the previous iteration. 
          if (!endpointsInGroupDic.ContainsKey(FQDN + "|" + groupID + "|" + endpointID)) continue;
        }

        string name = Endpoint["client_name"].ToString();
        string computer = Endpoint["computer_name"].ToString();
        string macAddr = Endpoint["mac_address"].ToString();
        string ip = Endpoint["ip"].ToString();
        string product = Endpoint["product_name"].ToString();
        string protectionStatus = Endpoint["protection_status"].ToString();
        string protectionStatusText = Endpoint["protection_status_text"].ToString();
        string lastConnected = Endpoint["last_connected"].ToString();
        string lastThreat = Endpoint["last_threat_alert"].ToString();
        string lastThreatDate = Endpoint["last_threat_alert_date"].ToString();
        string OSPlatform = Endpoint["os_platform"].ToString();
        if (OSPlatform == "") OSPlatform = "Microsoft Windows";  // ESET has two product mappings with same name and different OS platform.

        clientCount = clientCount + 1;
        // Endpoints with no product are counted in clientCount but not stored, so they never appear in the
        // report.
        if (product != "")
        {
          // The OS platform is added to the product name, so the same product on different
          // platforms becomes separate esetProduct rows. An empty platform counts as "Microsoft
          // Windows".
          product = product + " (" + OSPlatform + ")";  // discern differences in ESET names between MS and Linux
          productValues.Add(EPPutilCore.Util.params2Values(product, ""));
          endpointValues.Add(EPPutilCore.Util.params2Values(endpointID, name, computer, macAddr, ip, lastConnected, lastThreat, lastThreatDate, protectionStatus, protectionStatusText, FQDN, groupID, product, "TRUE"));
          EPPutilCore.Util.Dbg(string.Format("Endpoint: {0} -> {1}/{2} running {3}",endpointID, name, computer, product));
        }
      }// <-- for each endpoint in this group

      
      // Group_ID_Name is filled for every group before this runs, so the lookup only fails if the
      // group was never passed through Groups. clientCount includes endpoints with an empty
      // product name, so it can be higher than the number of endpoint rows stored for the group.
      EPPutilCore.Util.logToGUI(string.Format("Group {0} ({1}) - {2} client(s)", groupID, Group_ID_Name[FQDN + "|" + groupID], clientCount));
    }

    // parse the sigValue to get values for server, port, username, password, version, isdomaincreds
    static void Populate(string sigValue)
    {
      XElement XML = XElement.Parse(sigValue);
      // First() throws if an element is missing, so the XML must contain all six elements.
      fqdn = XML.Elements("fqdn").First().Value;
      port = XML.Elements("port").First().Value;
      domainCreds = XML.Elements("isDomainCreds").First().Value;
      serverVersion = XML.Elements("version").First().Value;
      username = XML.Elements("username").First().Value;
      password = EPPutilCore.Util.passDecode(XML.Elements("password").First().Value);
    }

    // Connect v5
    public static G1_Server V5Connect(string FQDN, string port, string Username, string Password, string domainCreds)
    {
      bool UseDomain = domainCreds == "True";
      G1_Server server5;
      try
      {
        // A port that is missing, not numeric or above 65535 throws here and is treated as a
        // failed connection.
        ushort numPort = ushort.Parse(port);
        server5 = new G1_Server(FQDN, numPort, Username, Password, UseDomain, false);
      }
      catch (Exception e1)
      {
        EPPutilCore.Util.Dbg("Failed to connect server " + FQDN + ":" + e1.ToString());
        return null;
      }

      return server5;
    }

    // Connect v6
    public static bool V6Connect(string FQDN, string port, string Username, string Password, string domainCreds)
    {
      EPPutilCore.Util.logToGUI(string.Format("V6Connect, FQDN = {0}, port={1}, username={2}",FQDN,port,Username));

      bool UseDomain = domainCreds == "True";
      G2_Server.Connection connectResult;

      // Connect to the target; a port that is missing, not numeric or above 65535 is a failed connection
      ushort numPort;
      if (!ushort.TryParse(port, out numPort))
        return false;

      connectResult = G2_Server.Connect(FQDN, numPort, Username, Password, UseDomain);
      EPPutilCore.Util.logToGUI(string.Format("V6Connect, result = {0}",connectResult));

      if (connectResult == G2_Server.Connection.Connected)
        return true;

      switch (connectResult)
      {
        case G2_Server.Connection.AuthenticationFailed:
          EPPutilCore.Util.logToGUI("Authentication Failed");
          break;
        case G2_Server.Connection.FailedToLoad:
          EPPutilCore.Util.logToGUI("Server API Load Failure");
          break;
        case G2_Server.Connection.InvalidCertificate:
          EPPutilCore.Util.logToGUI("Certificate Validation Failed");
          break;
        case G2_Server.Connection.ConnectFailed:
          EPPutilCore.Util.logToGUI("Connection Failed");
          break;
        case G2_Server.Connection.ConnectionExists:
          EPPutilCore.Util.logToGUI("A Connection Exists");
          break;
      }

      return false;
    }// <-- V6Connect

    // GenerateESETReport reads from tables esetEndpoint, esetGroup and esetProduct
    public static void GenerateESETReport(string eraFQDN)
    {
      //Destroy the existing report
      EPPutilCore.Util.runSQLNonQuery("DELETE FROM esetReport");
      // Insert all the rows of the Report
      EPPutilCore.Util.runSQLNonQuery("INSERT INTO esetReport(reportedOn,serverFQDN,groupName,productName,seatCount,contractID,serviceID) SELECT datetime(),serverID,esetGroup.name,productName,count(esetEndpoint.uuid),contractID,psaServiceID FROM esetEndpoint,esetGroup,esetProduct WHERE esetEndpoint.groupID = esetGroup.uuid and esetEndpoint.serverID = esetGroup.serverFQDN and esetEndpoint.active = 'TRUE' and esetproduct.name = esetEndpoint.productName group by serverID,groupID,productName");
    }

  }// <== EPPeset class

}// <== EPPeset namespace
