/*
 * Runs the ERA helper executable as its own process against inventory files found through the
 * "EraApiWrapper DataDir" registry value, then checks what it wrote to the database, the registry
 * and the GUI and ESETCONNECTION queues. Each test first writes the registry settings or the
 * EPPESET message that the helper reads. It then starts the helper and waits for it to exit with
 * code 0 before reading any result. All tests share the machine registry and one database through
 * the "EPP" collection, so a refresh test first calls Clean to remove one server's rows and drain
 * the GUI queue.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using EPPutilCore;
using Xunit;

namespace EPP.Tests
{
    // The ERA helper run as a process, as the service and the ERA server dialog run it, against the ERA stand-in's data.
    [Collection("EPP")]
    public class EsetTests
    {
        /// <summary>
        /// Server names used both as registry key prefixes and, with ".xml" added, as the names of
        /// the inventory files the helper reads.
        /// </summary>
        const string Era6 = "era6.example.test", Era5 = "era5.example.test";
        /// <summary>
        /// Folder of the test assembly: the helper executables live here and it is also their
        /// working directory.
        /// </summary>
        static readonly string Bin = Path.GetDirectoryName(typeof(EsetTests).Assembly.Location);
        /// <summary>
        /// Three levels up from Bin, then into the data folder; GetFullPath resolves the ".." parts
        /// so the registry gets an absolute path.
        /// </summary>
        static readonly string Data = Path.GetFullPath(Path.Combine(Bin, "../../../stubs/EraApiWrapper/data"));

        // the helper named for the ERA version (the 5.3 one is the same build under the 5.3 name)
        static void RunHelper(string version, string arg = "")
        {
            // The executable name is built from the version, so "5.3" gives EPPeset5.3.exe.
            string exe = Path.Combine(Bin, $"EPPeset{version}.exe");
            // For any version but 6.3, the 6.3 build is copied under the new name; the overwrite
            // flag keeps a copy left by an earlier run from making File.Copy throw.
            if (version != "6.3") File.Copy(Path.Combine(Bin, "EPPeset6.3.exe"), exe, true);
            // UseShellExecute is off so the executable is started directly, with its working
            // directory set to Bin.
            using (Process p = Process.Start(new ProcessStartInfo(exe, arg) { UseShellExecute = false, WorkingDirectory = Bin }))
            {
                // WaitForExit returns false after 60 seconds, which fails the test instead of
                // blocking the run.
                Assert.True(p.WaitForExit(60000), "helper hangs");
                // Even a refresh with a wrong password must exit with 0; the failure only shows in
                // the tables and the log.
                Assert.Equal(0, p.ExitCode);
            }
        }

        // the settings that the ERA server dialog stores, then what the service does: EPPesetArg2 and a run without argument
        static void Refresh(string fqdn, string version, string password, string dataDir = null)
        {
            // With no dataDir the shared data folder is used; one test passes a temporary folder
            // so it can edit the inventory between runs.
            Util.setToReg("EraApiWrapper DataDir", dataDir ?? Data);
            Util.setToReg(fqdn + " FQDN", fqdn);
            // Port 2222 for 5.3 and 2223 otherwise; a connection test further down shows that 2222
            // against the 6.x server fails with ConnectFailed.
            Util.setToReg(fqdn + " Port", version == "5.3" ? "2222" : "2223");
            Util.setToReg(fqdn + " Username", "Administrator");
            // Stored in the encoded form produced by Util.passEncode, the same form the dialog
            // test later reads back with passDecode.
            Util.setToReg(fqdn + " Password", Util.passEncode(password));
            // Any version other than 5.3 is stored as "6.3+", and the esetServer row then carries
            // "6.3+".
            Util.setToReg(fqdn + " Version", version == "5.3" ? "5.3" : "6.3+");
            Util.setToReg(fqdn + " Domain Creds", "False");
            // EPPesetArg2 names the server to refresh, and the helper is then started with no
            // argument.
            Util.setToReg("EPPesetArg2", fqdn);
            RunHelper(version);
        }

        /// <summary>
        /// Reads values until the queue reports EMPTYQUEUE and returns only the values; signal
        /// names are dropped, so callers match log lines by their ending.
        /// </summary>
        static List<string> Queue(string q)
        {
            var values = new List<string>();
            string value = "";
            while (Util.getSig(q, ref value, true) != "EMPTYQUEUE") values.Add(value);
            return values;
        }

        /// <summary>
        /// Deletes one server's rows from the four ESET tables (endpoints are keyed by serverID
        /// holding the FQDN), then drains GUI so later log checks see only this run.
        /// </summary>
        static void Clean(string fqdn)
        {
            foreach (string sql in new[] { "DELETE FROM esetServer WHERE fqdn=@0", "DELETE FROM esetLicense WHERE fqdn=@0",
                                           "DELETE FROM esetGroup WHERE serverFQDN=@0", "DELETE FROM esetEndpoint WHERE serverID=@0" })
                Util.runSQLNonQuery(sql, fqdn);
            EPPFixture.Drain("GUI");
        }

        /// <summary>
        /// Each row becomes its values joined by "|" in column order, for example
        /// "era6.example.test|6.3+|Administrator|2223|False", and the rows are sorted so that the
        /// expected arrays don't depend on database order.
        /// </summary>
        static List<string> Column(string sql, params string[] p) =>
            Util.runSQLFillTable(sql, p).Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray)).OrderBy(s => s).ToList();

        // what the ERA server dialog sends on the EPPESET queue, then the helper started with /TestConnection
        static string TestConnection(string helper, string fqdn, string port, string version, string password, string arg = "/TestConnection")
        {
            // Both queues are drained so an old request can't reach the helper and an old answer
            // can't be read at the end.
            EPPFixture.Drain("EPPESET");
            EPPFixture.Drain("ESETCONNECTION");
            Util.setToReg("EraApiWrapper DataDir", Data);
            // The server element carries the same fields the refresh stores in the registry, with
            // the password in encoded form.
            Util.sendSig("TESTCONNECTION", "EPPESET", 50, new XElement("server", new XElement("fqdn", fqdn), new XElement("port", port),
                new XElement("version", version), new XElement("username", "Administrator"), new XElement("password", Util.passEncode(password)),
                new XElement("isDomainCreds", "False")).ToString());
            // arg defaults to "/TestConnection"; the built-in server test passes its own.
            RunHelper(helper, arg);
            string value = "";
            // Returns the signal name, not its value; the tests expect either CONNECTIONOK or
            // CONNECTIONFAILED.
            return Util.getSig("ESETCONNECTION", ref value);
        }

        [Fact]
        public void Era6RefreshFillsTheTablesWithParentNamesAndWithoutProductlessEndpoints()
        {
            Clean(Era6);
            Refresh(Era6, "6.3", "Era6Secret");

            // Port and isdomain come from the registry values that Refresh wrote, not from the
            // inventory file.
            Assert.Equal(new[] { $"{Era6}|6.3+|Administrator|2223|False" }, Column("SELECT fqdn,version,username,port,isdomain FROM esetServer WHERE fqdn=@0", Era6));
            Assert.Equal(new[] { "6L-EEA-0001|50", "6L-EFS-0002|10" }, Column("SELECT licId,seats FROM esetLicense WHERE fqdn=@0", Era6));
            // Nested groups are stored under a joined name ("Customers > Acme"), and dynamic
            // groups sit in the same table; the five rows match the count logged at the end.
            Assert.Equal(new[] { "All|static", "Customers > Acme|static", "Customers|static", "Globex|static", "Servers|dynamic" },
                Column("SELECT name,type FROM esetGroup WHERE serverFQDN=@0", Era6));
            Assert.Subset(new HashSet<string>(Column("SELECT name FROM esetProduct")),
                new HashSet<string> { "Endpoint Antivirus (Microsoft Windows)", "File Security (Microsoft Windows)", "File Security (Linux)" });
            // the printer has no product: left out
            Assert.Equal(new[] { "acme-pc1|TRUE", "acme-srv|TRUE", "acme-srv|TRUE", "acme-web|TRUE", "acme-web|TRUE", "globex-pc1|TRUE" },
                Column("SELECT name,active FROM esetEndpoint WHERE serverID=@0", Era6));
            // One report row per group and product, each with a seat count of 1 in this data.
            Assert.Equal(new[] { "Customers > Acme|Endpoint Antivirus (Microsoft Windows)|1", "Customers > Acme|File Security (Linux)|1",
                                 "Customers > Acme|File Security (Microsoft Windows)|1", "Globex|Endpoint Antivirus (Microsoft Windows)|1",
                                 "Servers|File Security (Linux)|1", "Servers|File Security (Microsoft Windows)|1" },
                Column("SELECT groupName,productName,seatCount FROM esetReport WHERE serverFQDN=@0", Era6));
            // The helper records in the registry that it ran.
            Assert.Equal("TRUE", Util.getFromReg("EPPeset Ran"));
            List<string> log = Queue("GUI");
            Assert.Contains(log, l => l.EndsWith("Added/replaced 5 ESET Groups"));
            Assert.Contains(log, l => l.EndsWith("Added/replaced 4 ESET endpoints"));
        }

        [Fact]
        public void Era5RefreshThroughThe53HelperFillsTheTables()
        {
            // This version runs through the renamed copy of the 6.3 build and uses port 2222.
            Clean(Era5);
            Refresh(Era5, "5.3", "Era5Secret");

            Assert.Equal(new[] { "5L-EES-0001|25" }, Column("SELECT licId,seats FROM esetLicense WHERE fqdn=@0", Era5));
            Assert.Equal(new[] { "Initech Branch|static", "Initech|static", "Umbrella|static" }, Column("SELECT name,type FROM esetGroup WHERE serverFQDN=@0", Era5));
            // Only active rows are read; in this data groupID holds the ERA 5 group number.
            Assert.Equal(new[] { "initech-br1|502|Endpoint Security (Microsoft Windows)", "initech-pc1|501|Endpoint Security (Microsoft Windows)",
                                 "umbrella-fs|503|File Security (Microsoft Windows)" },
                Column("SELECT name,groupID,productName FROM esetEndpoint WHERE serverID=@0 AND active='TRUE'", Era5));
            Assert.Equal(new[] { "Initech Branch|1", "Initech|1", "Umbrella|1" }, Column("SELECT groupName,seatCount FROM esetReport WHERE serverFQDN=@0", Era5));
            Assert.Contains(Queue("GUI"), l => l.EndsWith("Added/replaced 3 ESET endpoints"));
        }

        [Fact]
        public void EndpointMissingFromANewInventoryTurnsInactiveAndGroupMappingSurvives()
        {
            // A random temporary folder gets its own copy of the inventory, so removing a client
            // doesn't touch the shared data.
            string dir = Path.Combine(Path.GetTempPath(), "eset-" + Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            // The file is saved unchanged first, so the first refresh sees the full inventory.
            XElement server = XElement.Load(Path.Combine(Data, Era6 + ".xml"));
            server.Save(Path.Combine(dir, Era6 + ".xml"));
            Clean(Era6);
            Refresh(Era6, "6.3", "Era6Secret", dir);
            // A contract mapping is set between the two refreshes, to show that a refresh keeps
            // it.
            Util.runSQLNonQuery("UPDATE esetGroup SET contractID='C-77' WHERE serverFQDN=@0 AND name='Customers > Acme'", Era6);

            // Single throws unless exactly one client is named acme-web.
            string webID = server.Elements("client").Single(c => (string)c.Attribute("client_name") == "acme-web").Attribute("id").Value;
            // Removes the client element and every element whose client attribute points to it.
            server.Elements().Where(e => (string)e.Attribute("id") == webID || (string)e.Attribute("client") == webID).Remove();
            server.Save(Path.Combine(dir, Era6 + ".xml"));
            Refresh(Era6, "6.3", "Era6Secret", dir);

            // acme-web's rows stay in the table, marked FALSE, instead of being deleted.
            Assert.Equal(new[] { "acme-pc1|TRUE", "acme-srv|TRUE", "acme-srv|TRUE", "acme-web|FALSE", "acme-web|FALSE", "globex-pc1|TRUE" },
                Column("SELECT name,active FROM esetEndpoint WHERE serverID=@0", Era6));
            Assert.Equal(new[] { "Customers > Acme|C-77" }, Column("SELECT name,contractID FROM esetGroup WHERE serverFQDN=@0 AND contractID<>''", Era6));
            // The mapped group's report rows carry the contract; the File Security (Linux) row
            // that the first refresh had under Customers > Acme is no longer there.
            Assert.Equal(new[] { "Customers > Acme|Endpoint Antivirus (Microsoft Windows)|C-77", "Customers > Acme|File Security (Microsoft Windows)|C-77" },
                Column("SELECT groupName,productName,contractID FROM esetReport WHERE serverFQDN=@0 AND contractID<>''", Era6));
            // Reached only when every assertion passed.
            Directory.Delete(dir, true);
        }

        [Fact]
        public void TestConnectionFromTheDialogsQueueAnswersOnESETCONNECTION()
        {
            // Each helper is tested against its own server and port.
            Assert.Equal("CONNECTIONOK", TestConnection("6.3", Era6, "2223", "6.3", "Era6Secret"));
            Assert.Equal("CONNECTIONOK", TestConnection("5.3", Era5, "2222", "5.3", "Era5Secret"));
        }

        [Fact]
        public void WrongPasswordOrPortFailsTheConnection()
        {
            EPPFixture.Drain("GUI");
            // A wrong password is logged as AuthenticationFailed, while the 5.3 port against the
            // 6.x server is logged as ConnectFailed.
            Assert.Equal("CONNECTIONFAILED", TestConnection("6.3", Era6, "2223", "6.3", "wrong"));
            Assert.Contains(Queue("GUI"), l => l.EndsWith("V6Connect, result = AuthenticationFailed"));
            Assert.Equal("CONNECTIONFAILED", TestConnection("6.3", Era6, "2222", "6.3", "Era6Secret"));
            Assert.Contains(Queue("GUI"), l => l.EndsWith("V6Connect, result = ConnectFailed"));
            // An empty port fails the connection as well.
            Assert.Equal("CONNECTIONFAILED", TestConnection("6.3", Era6, "", "6.3", "Era6Secret"));
            Assert.Equal("CONNECTIONFAILED", TestConnection("5.3", Era5, "2222", "5.3", "wrong"));

            // a refresh with a wrong password keeps the endpoints, inactive
            Clean(Era6);
            // The first refresh fills the endpoints; the second, with a wrong password, still
            // exits with 0 and marks every endpoint of the server inactive.
            Refresh(Era6, "6.3", "Era6Secret");
            Refresh(Era6, "6.3", "wrong");
            Assert.Equal(new[] { "FALSE" }, Column("SELECT DISTINCT active FROM esetEndpoint WHERE serverID=@0", Era6));
            // The log line carries the "RED." prefix, which the main window strips when it draws
            // the line.
            Assert.Contains(Queue("GUI"), l => l.EndsWith("RED.Connection Failed"));
        }

        [Fact]
        public void TestConnectionWithASecondArgumentTriesTheBuiltInServerOfThe53Helper()
        {
            string dir = Path.Combine(Path.GetTempPath(), "eset-" + Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            // A copy of the ERA 5 inventory under the name localhost.xml, with port 2226 and an
            // empty password, is what the "builtin" argument connects to.
            XElement local = XElement.Load(Path.Combine(Data, Era5 + ".xml"));
            local.SetAttributeValue("port", "2226");
            local.SetAttributeValue("password", "");
            local.Save(Path.Combine(dir, "localhost.xml"));
            EPPFixture.Drain("ESETCONNECTION");
            // Points the helper at the temporary folder that holds only localhost.xml.
            Util.setToReg("EraApiWrapper DataDir", dir);
            RunHelper("5.3", "/TESTCONNECTION builtin");
            string value = "";
            Assert.Equal("CONNECTIONOK", Util.getSig("ESETCONNECTION", ref value));
            // With localhost.xml gone, the same run must report CONNECTIONFAILED; value is reused
            // from the first read.
            File.Delete(Path.Combine(dir, "localhost.xml"));
            RunHelper("5.3", "/TESTCONNECTION builtin");
            Assert.Equal("CONNECTIONFAILED", Util.getSig("ESETCONNECTION", ref value));
            Directory.Delete(dir, true);
        }
    }
}
