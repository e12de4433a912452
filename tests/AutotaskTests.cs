/*
 * Runs the PSA helper EPPautotask.exe as a separate process, one switch per run, and checks what
 * it leaves in two places: the temp copy of the Autotask data file, read through Records and
 * Units, and the SQL tables, read through Scalar. xUnit builds a new instance for each test, so
 * the constructor gives every test its own data file and sets the registry and database back to
 * one known state. Tests in the "EPP" collection do not run in parallel, which the shared registry
 * and database need. Dispose drains the GUI queue and deletes the copy.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using EPPutilCore;
using Xunit;

namespace EPP.Tests
{
    /// <summary>
    /// The PSA helper EPPautotask.exe, run as the service runs it, against a temp copy of the Autotask
    /// stand-in's example data file.
    /// </summary>
    [Collection("EPP")]
    public class AutotaskTests : IDisposable
    {
        /// <summary>
        /// The base directory with backslashes turned to forward slashes and exactly one trailing
        /// slash, so that Bin + "EPPautotask.exe" is a full path whether or not the directory ended
        /// in a separator.
        /// </summary>
        static readonly string Bin = AppDomain.CurrentDomain.BaseDirectory.Replace('\\', '/').TrimEnd('/') + "/";
        static readonly string Example = Path.GetFullPath(Path.Combine(Bin, "../../../stubs/Autotask/data/autotask.xml"));
        /// <summary>
        /// A new GUID name for each instance, so each test's copy is a fresh file and File.Copy
        /// without overwrite cannot find one already there.
        /// </summary>
        readonly string data = Path.Combine(Path.GetTempPath(), $"autotask-{Guid.NewGuid()}.xml");

        public AutotaskTests()
        {
            File.Copy(Example, data);
            Util.setToReg("PSA", "Autotask");
            Util.setToReg("Autotask DataFile", data);
            Util.setToReg("xCreds", Creds("Secret123"));
            // "FALSE" here is active mode: PassiveModeWritesNothingToAutotask deletes this value
            // to get passive behaviour, and the options dialog writes FALSE when active mode is
            // switched on.
            Util.setToReg("READONLY", "FALSE");
            // Both auto-submit settings start on; the RefreshSubmitsOnlyWhatAutoSubmitAllows
            // theory overrides them per case.
            Util.setToReg("AutoSubmitAltering", "TRUE");
            Util.setToReg("AutoSubmitDeleting", "TRUE");
            // Cleared so that no value from an earlier run carries over; the download test checks
            // that the services value is written again.
            Util.deleteFromReg("AutotaskAccountsLastRequestDate");
            Util.deleteFromReg("AutotaskServicesLastModifiedDate");
            // Every PSA table and the download filter are emptied because the database is shared
            // by all tests of the collection.
            foreach (string t in new[] { "DLFilter", "psaAccount", "psaContract", "psaService", "psaContractService", "psaContractServiceUnit", "psaReconciliation",
                                         "psaTransaction", "psaAssetType", "psaAsset", "psaAssetMap", "psaTicketPriority", "psaTicket" })
                Util.runSQLNonQuery("DELETE FROM " + t);
            // Seeded with no report rows; tests that need report rows call SeedEra again, which
            // first empties the ERA tables.
            SeedEra();
            // Signals left by earlier tests are drained so that the queue reads in a test see only
            // what this test caused.
            foreach (string q in new[] { "GUI", "GUICONNECTION", "EPPAUTOTASK" })
                EPPFixture.Drain(q);
        }

        public void Dispose()
        {
            // A refresh logs to the GUI queue, so it is drained again before the next test starts.
            EPPFixture.Drain("GUI");
            File.Delete(data);
        }

        static string Creds(string password) =>
            new XElement("autotask", new XElement("username", "api@example.test"), new XElement("password", Util.passEncode(password))).ToString();

        // ERA data as the ERA helper leaves it: Contoso's group mapped to contract 301, Fabrikam's to 302,
        // a dynamic group with priority High; report rows (contract, service, seats).
        static void SeedEra(params string[] report)
        {
            foreach (string t in new[] { "esetGroup", "esetProduct", "esetEndpoint", "esetReport" })
                Util.runSQLNonQuery("DELETE FROM " + t);
            // Static group g1 maps to contract 301 and g2 to 302. The dynamic group d1 has no
            // contract and carries priority High with rank 1, which the refresh test turns into a
            // ticket of level 1.
            Util.runSQLNonQuery("INSERT INTO esetGroup (serverFQDN,name,uuid,type,contractID,priority,rank) VALUES " +
                "('era6.example.test','Contoso','g1','static','301','',''), ('era6.example.test','Fabrikam','g2','static','302','',''), " +
                "('era6.example.test','Threats','d1','dynamic','','High','1')");
            Util.runSQLNonQuery("INSERT INTO esetProduct VALUES ('EEA (Microsoft Windows)','201'), ('EFS (Microsoft Windows)','202')");
            // e1 appears twice, once in g1 and once in the dynamic group d1. e2 is in g1 but
            // inactive. The download test expects a configuration item only for e1.
            Util.runSQLNonQuery("INSERT INTO esetEndpoint (uuid,active,name,serverID,groupID,productName) VALUES " +
                "('e1','TRUE','pc1','era6.example.test','g1','EEA (Microsoft Windows)'), ('e2','FALSE','pc2','era6.example.test','g1','EEA (Microsoft Windows)'), " +
                "('e1','TRUE','pc1','era6.example.test','d1','EEA (Microsoft Windows)')");
            // report is read in triples (contract, service, seats), and the seat count is bound as
            // @2. For example, SeedEra("301", "201", "5") inserts one row with 5 seats for
            // contract 301 and service 201.
            for (int i = 0; i < report.Length; i += 3)
                Util.runSQLNonQuery("INSERT INTO esetReport VALUES (datetime(),'era6.example.test','g','p',@2,@0,@1)", report[i], report[i + 1], report[i + 2]);
        }

        static void Run(string arg)
        {
            // Standard output is redirected so a failed run can show what the helper printed.
            ProcessStartInfo psi = new ProcessStartInfo(Bin + "EPPautotask.exe", arg) { UseShellExecute = false, RedirectStandardOutput = true };
            using (Process p = Process.Start(psi))
            {
                // The output is read to the end before WaitForExit, so the helper cannot block on
                // a full output pipe while the test waits for it to exit.
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                // The failure message is at most the last 3000 characters; Math.Max keeps the
                // Substring start at 0 when the output is shorter.
                Assert.True(p.ExitCode == 0, output.Substring(Math.Max(0, output.Length - 3000)));
            }
        }

        /// <summary>
        /// Gives the first column of the first row as text, or null when the query returns no rows;
        /// the Assert.Null in the auto-submit theory relies on that.
        /// </summary>
        static string Scalar(string sql, params string[] p) => Util.runSQLFillTable(sql, p).Rows.Cast<System.Data.DataRow>().Select(r => r[0].ToString()).FirstOrDefault();

        /// <summary>
        /// The file is reloaded on each call, so every read sees what the helper last wrote.
        /// </summary>
        IEnumerable<XElement> Records(string entity) => XDocument.Load(data).Root.Element("entities").Elements(entity);

        /// <summary>
        /// Single throws unless exactly one ContractServiceUnit has that id.
        /// </summary>
        string Units(string unitId) => Records("ContractServiceUnit").Single(u => (string)u.Attribute("id") == unitId).Attribute("Units").Value;

        [Fact]
        public void SetSqlStoresReportQueriesThatReturnRowsAfterARefresh()
        {
            SeedEra("301", "201", "5");
            // The stored adjustments query is removed first, so the "Adjustments" check shows that
            // /SETSQL writes it again.
            Util.deleteFromReg("__Adjustments.sql");
            Run("/SETSQL");
            Run("/REFRESH");
            // Each of these stored queries must return at least one row once /REFRESH has filled
            // the tables.
            foreach (string name in new[] { "Endpoints", "Report", "ReportESET", "ReportPSA", "Transactions", "Adjustments", "Tickets",
                                            "StaticGroups", "Contracts", "Products", "Services", "DynamicGroups", "Priorities", "DLFilter" })
                Assert.True(Util.getTable(name).Rows.Count > 0, name);
        }

        [Fact]
        public void BaseFillsTheDownloadFilterAndKeepsTheUsersChoice()
        {
            Run("/BASE");
            Assert.Equal("Account Type|Contract Category|Contract Type", Util.getFromReg("__DownloadTabs"));
            Assert.Equal("7", Scalar("SELECT count(*) FROM DLFilter WHERE show='TRUE'"));
            Assert.Equal("FALSE", Scalar("SELECT isActive FROM DLFilter WHERE criterion='Account Type' AND id='6'"));
            // The user hides one filter row; the second /BASE must keep that choice rather than
            // reset it.
            Util.runSQLNonQuery("UPDATE DLFilter SET show='FALSE' WHERE criterion='Contract Type' AND id='1'");
            Run("/BASE");
            Assert.Equal("FALSE", Scalar("SELECT show FROM DLFilter WHERE criterion='Contract Type' AND id='1'"));
        }

        [Fact]
        public void DownloadFillsThePsaTablesAndGivesMappedEndpointsOneConfigurationItem()
        {
            Run("/BASE");
            Util.runSQLNonQuery("UPDATE DLFilter SET show='FALSE' WHERE criterion='Contract Type' AND id='1'");
            Run("/DOWNLOAD");
            Assert.Equal("301,302", Scalar("SELECT group_concat(id) FROM (SELECT id FROM psaContract ORDER BY id)"));
            Assert.Equal("101,102", Scalar("SELECT group_concat(id) FROM (SELECT id FROM psaAccount ORDER BY id)"));
            Assert.Equal("3", Scalar("SELECT count(*) FROM psaService"));
            // Unit 502 starts at 3 for contract 301 and service 201, so the refresh tests see it
            // move from 3 to the ERA seat count.
            Assert.Equal("3", Scalar("SELECT units FROM psaContractServiceUnit WHERE contractID='301' AND serviceID='201'"));
            Assert.Equal("502", Scalar("SELECT id FROM psaContractServiceUnit WHERE contractID='301' AND serviceID='201'"));
            Assert.Equal("1", Scalar("SELECT level FROM psaTicketPriority WHERE name='High'"));
            Assert.Equal("2026-01-04T12:00:00", Util.getFromReg("AutotaskServicesLastModifiedDate"));
            // The id of the "ESET Endpoint" product type is read from the data file and must be
            // the one stored in psaAssetType.
            string type = Records("InstalledProductType").Single(t => (string)t.Attribute("Name") == "ESET Endpoint").Attribute("id").Value;
            Assert.Equal(type, Scalar("SELECT typeID FROM psaAssetType"));
            // Single shows that the download made exactly one configuration item, for e1, under
            // account 101.
            XElement item = Records("InstalledProduct").Single();
            Assert.Equal(new[] { "e1", "101", type }, new[] { "SerialNumber", "AccountID", "Type" }.Select(a => item.Attribute(a).Value));
            // The item's id is written back both to e1's row in g1 and to the asset map.
            Assert.Equal(item.Attribute("id").Value, Scalar("SELECT assetID FROM esetEndpoint WHERE uuid='e1' AND groupID='g1'"));
            Assert.Equal(item.Attribute("id").Value, Scalar("SELECT psaAssetID FROM psaAssetMap WHERE solverenUUID='e1'"));
            // the ERA helper rewrites endpoint rows without assetID: the configuration item is found again, not made twice
            Util.runSQLNonQuery("UPDATE esetEndpoint SET assetID=''");
            Run("/DOWNLOAD");
            Assert.Single(Records("InstalledProduct"));
            Assert.Equal(item.Attribute("id").Value, Scalar("SELECT assetID FROM esetEndpoint WHERE uuid='e1' AND groupID='g1'"));
        }

        [Fact]
        public void RefreshAdjustsUnitsOpensOneTicketAndLogsToTheGui()
        {
            SeedEra("301", "201", "5");
            Run("/REFRESH");
            // 5 ERA seats against 3 units: the unit count is raised to 5 and the transaction is
            // marked OK.
            Assert.Equal("5", Units("502"));
            Assert.StartsWith("OK", Scalar("SELECT diag FROM psaTransaction WHERE contractID='301' AND serviceID='201'"));
            XElement ticket = Records("Ticket").Single();
            // The ticket carries priority 1, which is the level that High was mapped to in the
            // download test.
            Assert.Equal(new[] { "101", "301", "1" }, new[] { "AccountID", "ContractID", "Priority" }.Select(a => ticket.Attribute(a).Value));
            // The ticket belongs to e1 as a member of the dynamic group d1, under contract 301.
            Assert.Equal(ticket.Attribute("id").Value, Scalar("SELECT id FROM psaTicket WHERE uuid='e1' AND groupID='d1' AND contract='301'"));
            List<string> log = new List<string>();
            string v = "";
            // getSig puts each message in v and returns "EMPTYQUEUE" once the queue is empty, so
            // this loop collects the whole GUI log.
            while (Util.getSig("GUI", ref v, true) != "EMPTYQUEUE")
                log.Add(v);
            Assert.Contains(log, l => l.Contains("GREEN.Refreshing Autotask Tables... Done."));
            Run("/REFRESH");
            // A second refresh finds the open ticket and makes no new one.
            Assert.Single(Records("Ticket"));
        }

        [Fact]
        public void SubmitSendsOnlyTheFlaggedRows()
        {
            // Two reconciliation rows: 502 should go from 3 to 4 with autoSubmit on, and 503 from
            // 1 to 5 with it off.
            Util.runSQLNonQuery("INSERT INTO psaReconciliation (contractID,serviceID,psaSeatCount,esetSeatCount,detailID,autoSubmit) VALUES " +
                "('301','201',3,4,'502','TRUE'), ('301','202',1,5,'503','FALSE')");
            Run("/SUBMIT");
            Assert.Equal("4", Units("502"));
            Assert.Equal("1", Units("503"));
            // Only the flagged row produced a transaction.
            Assert.Equal("1", Scalar("SELECT count(*) FROM psaTransaction"));
        }

        [Fact]
        public void InflateCreatesSampleRecordsOfEachKind()
        {
            Run("/INFLATE");
            // Sample records are counted by element name, as any entity with an attribute value
            // starting "EPP Sample"; Assert.Equal compares the dictionary's contents, so an extra
            // kind or count fails.
            Dictionary<string, int> made = XDocument.Load(data).Root.Element("entities").Elements()
                .Where(e => e.Attributes().Any(a => a.Value.StartsWith("EPP Sample"))).GroupBy(e => e.Name.LocalName).ToDictionary(g => g.Key, g => g.Count());
            Assert.Equal(new Dictionary<string, int> { { "Service", 100 }, { "Account", 10 }, { "Contract", 10 }, { "ContractService", 10 }, { "InstalledProduct", 10 } }, made);
        }

        [Fact]
        public void DeflateRemovesOrDeactivatesExactlyTheSamples()
        {
            Run("/INFLATE");
            Run("/DEFLATE");
            // Sample contract services are deleted, while sample accounts, contracts and services
            // stay in the file, marked inactive.
            Assert.Empty(Records("ContractService").Where(c => ((string)c.Attribute("InternalDescription")).StartsWith("EPP Sample")));
            Assert.All(Records("Account").Where(a => ((string)a.Attribute("AccountName")).StartsWith("EPP Sample")), a => Assert.Equal("False", (string)a.Attribute("Active")));
            Assert.All(Records("Contract").Where(c => ((string)c.Attribute("ContractName")).StartsWith("EPP Sample")), c => Assert.Equal("0", (string)c.Attribute("Status")));
            Assert.All(Records("Service").Where(s => ((string)s.Attribute("Name")).StartsWith("EPP Sample")), s => Assert.Equal("False", (string)s.Attribute("IsActive")));
            // Every installed product is inactive after /DEFLATE.
            Assert.All(Records("InstalledProduct"), p => Assert.Equal("False", (string)p.Attribute("Active")));
            // The three contract services that remain are those of the example file.
            Assert.Equal(3, Records("ContractService").Count());
            // The example file's own first account keeps its value "true", so deflate did not
            // touch records that are not samples.
            Assert.Equal("true", (string)Records("Account").First().Attribute("Active"));
        }

        [Theory]
        [InlineData("Secret123", "CONNECTIONOK")]
        [InlineData("wrong", "CONNECTIONFAILED")]
        public void TestConnectionAnswersOnGuiConnection(string password, string answer)
        {
            // The request goes on the EPPAUTOTASK queue, with the credentials as its value, before
            // the helper runs; the helper then answers on GUICONNECTION.
            Util.sendSig("TESTCONNECTION", "EPPAUTOTASK", 50, Creds(password));
            Run("/TESTCONNECTION");
            string v = "";
            Assert.Equal(answer, Util.getSig("GUICONNECTION", ref v, true));
        }

        // 301/201: 5 ERA seats against 3 units (altered); 301/202: none against 1 unit (deleted);
        // 302/201: 10 against 10 (row dropped); 302/202: 4 seats and no line item (warning).
        [Theory]
        [InlineData("TRUE", "FALSE", "5", "1")]
        [InlineData("FALSE", "TRUE", "3", "0")]
        public void RefreshSubmitsOnlyWhatAutoSubmitAllows(string altering, string deleting, string units502, string units503)
        {
            // Case one allows only altering: 502 goes to 5 and 503 keeps 1. Case two allows only
            // deleting: 502 keeps 3 and 503 goes to 0.
            Util.setToReg("AutoSubmitAltering", altering);
            Util.setToReg("AutoSubmitDeleting", deleting);
            SeedEra("301", "201", "5", "302", "201", "10", "302", "202", "4");
            Run("/REFRESH");
            Assert.Equal(units502, Units("502"));
            Assert.Equal(units503, Units("503"));
            // 10 seats against 10 units, so 504 is unchanged in both cases.
            Assert.Equal("10", Units("504"));
            // The matching pair leaves no reconciliation row.
            Assert.Null(Scalar("SELECT rowid FROM psaReconciliation WHERE contractID='302' AND serviceID='201'"));
            // The warning transaction for the missing line item appears only when altering is
            // allowed.
            Assert.Equal(altering == "TRUE" ? "1" : "0", Scalar("SELECT count(*) FROM psaTransaction WHERE contractID='302' AND serviceID='202' AND diag LIKE 'WARNING%'"));
        }

        [Fact]
        public void PassiveModeWritesNothingToAutotask()
        {
            Util.deleteFromReg("READONLY");
            SeedEra("301", "201", "5");
            // Comparing the whole file byte for byte proves that the helper wrote nothing to it.
            byte[] before = File.ReadAllBytes(data);
            Run("/REFRESH");
            Assert.Equal(before, File.ReadAllBytes(data));
            Assert.StartsWith("PASSIVE MODE", Scalar("SELECT diag FROM psaTransaction WHERE contractID='301' AND serviceID='201'"));
            // In passive mode no ticket is recorded either.
            Assert.Equal("0", Scalar("SELECT count(*) FROM psaTicket"));
        }
    }
}
