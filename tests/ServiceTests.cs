/*
 * Drives the EPPkrn service through reflection, calling its queue, tick and start methods the way
 * its timers and queue loop would. Each test then checks what the service wrote to the registry,
 * the database and the GUI signal queue. Call runs a static method by name, Handle puts one signal
 * on the KRN queue and processes it, and Gui empties the GUI queue into "SIG value" strings. Every
 * test starts with Setup. Tests put back the sync intervals and the version they change so later
 * tests in the "EPP" collection, which xUnit runs one at a time, find the usual values.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using EPPutilCore;
using Xunit;

namespace EPP.Tests
{
    // The service (EPPkrn) driven through its own methods, as its timers and its queue loop call them;
    // the helpers it starts are the installed ones (scripts/install.sh lays them out).
    [Collection("EPP")]
    public class ServiceTests
    {
        /// <summary>
        /// Every reflection lookup goes through this type, so a renamed service member breaks the
        /// tests at run time, not at compile time.
        /// </summary>
        static readonly Type Krn = typeof(global::EPPkrn.EPPkrn);
        /// <summary>
        /// Three directories above the test binaries' base directory; the data folders and the
        /// EStats server script are found from here.
        /// </summary>
        static readonly string Repo = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../.."));
        /// <summary>
        /// The password goes through passEncode, so the registry holds it in the same encoded form
        /// the service reads back.
        /// </summary>
        static string Creds => $"<creds><username>api@example.test</username><password>{Util.passEncode("Secret123")}</password></creds>";

        /// <summary>
        /// Picks the first method whose name and parameter count match, ignoring parameter types,
        /// and invokes it with a null target, so it reaches static methods only; Call("EstatsTick",
        /// null, null) passes a two-element array and so matches a two-parameter method.
        /// </summary>
        static object Call(string name, params object[] args) =>
            Krn.GetMethods(BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public)
               .First(m => m.Name == name && m.GetParameters().Length == args.Length).Invoke(null, args);

        // one turn of the service's queue loop
        static void Handle(string sig, string value = "")
        {
            // The value travels with the signal; processQueue then handles what is queued for KRN.
            Util.sendSig(sig, "KRN", 100, value);
            Call("processQueue");
        }

        // what the service sent to the GUI ("SIG value"), drained
        static List<string> Gui()
        {
            var got = new List<string>(); string v = "";
            // The loop stops on the "EMPTYQUEUE" sentinel; v is refilled by each getSig, so a
            // signal sent with an empty value comes out as "SIG " with a trailing space.
            for (string s; (s = Util.getSig("GUI", ref v, true)) != "EMPTYQUEUE";) got.Add(s + " " + v);
            return got;
        }

        static void Setup()
        {
            // Emptying both queues keeps signals left by an earlier test from satisfying or
            // confusing this test's assertions.
            EPPFixture.Drain("KRN"); EPPFixture.Drain("GUI");
            // the stand-ins' data as scripts/install.sh sets it (other tests point them at temporary copies)
            Util.setToReg("EraApiWrapper DataDir", Path.Combine(Repo, "stubs/EraApiWrapper/data"));
            Util.setToReg("Autotask DataFile", "/ESET/ESET PSA Plug-in/autotask.xml");
            // as the service has them once started (InitializationTick)
            Krn.GetField("PSA", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, "autotask");
            // Both next-sync times are set 120 minutes ahead, the same interval the tests restore
            // when they finish.
            foreach (string next in new[] { "ESETnext", "PSAnext" })
                Krn.GetField(next, BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, DateTime.Now.AddMinutes(120));
        }

        [Fact]
        public void FirstRunStoresTheVersionRunsSetSqlCreatesTheDbAndReportsToEStats()
        {
            Setup();
            // FreshInstall TRUE and no installation key make firstRunTasks take the first-run path
            // and create a new key.
            Util.setToReg("FreshInstall", "TRUE");
            Util.deleteFromReg("ESTAT Installation Key");
            Util.setToReg("EStats URL", "http://127.0.0.1:8790/plugin_statistics/");
            // The local EStats server's standard output is redirected so the requests it prints
            // can be read once it has been killed.
            var stats = Process.Start(new ProcessStartInfo("python3", $"\"{Repo}/stubs/EStatsServer/estats_server.py\" 8790")
                                      { UseShellExecute = false, RedirectStandardOutput = true });
            try
            {
                Call("firstRunTasks");
                Assert.Equal("FALSE", Util.getFromReg("FreshInstall"));
                // firstRunTasks stores the service assembly's own version, which the finally block
                // below overwrites again.
                Assert.Equal(Krn.Assembly.GetName().Version.ToString(), Util.getFromReg("EPPversion"));
                var gui = Gui();
                Assert.Contains(gui, m => m.Contains("arg: /SETSQL"));
                Assert.Contains(gui, m => m.Contains("ended with status: 0"));
                Assert.Equal("TRUE", Util.getFromReg("DB created"));
                string key = Util.getFromReg("ESTAT Installation Key");
                // Five groups of four capital letters or digits joined by hyphens, for example
                // "AB12-CD34-EF56-GH78-IJ90".
                Assert.Matches("^[0-9A-Z]{4}(-[0-9A-Z]{4}){4}$", key);

                // the 12-hour report: licences and the active endpoints of static groups, per product
                Util.runSQLNonQuery("INSERT INTO esetLicense (fqdn, licensedTo, seats, expires, prodName, licId, partnerId) VALUES (@0,@1,@2,@3,@4,@5,@6)",
                                    "era6.example.test", "Example MSP", "50", "2027-12-31", "Endpoint Antivirus", "L-1", "P-1");
                Util.runSQLNonQuery("INSERT INTO esetGroup (serverFQDN, name, uuid, type) VALUES ('era6.example.test','Acme','g1','static')");
                // One active and one inactive endpoint in the static group; the report counts only
                // e1, which gives client_solveren_count = 1 and Total 1 below.
                Util.runSQLNonQuery("INSERT INTO esetEndpoint (uuid, active, serverID, groupID, productName) VALUES ('e1','TRUE','era6.example.test','g1','Endpoint Antivirus'), ('e2','FALSE','era6.example.test','g1','Endpoint Antivirus')");
                // Called as a timer handler, with null sender and event arguments.
                Call("EstatsTick", null, null);
                Assert.Contains(Gui(), m => m.Contains("EStats Report transmitted"));
            }
            finally
            {
                stats.Kill();
                // Runs whether or not the asserts passed; 6.3 is the version in the helper name
                // ESET6.3 that the CallProcess test starts.
                Util.setToReg("EPPversion", "6.3");
            }
            // The server has been killed, so reading to the end returns everything it printed
            // instead of waiting for more.
            string posted = stats.StandardOutput.ReadToEnd();
            Assert.Contains($"POST /plugin_statistics/{Util.getFromReg("ESTAT Installation Key")}", posted);
            Assert.Contains("client_solveren_count = 1", posted);
            Assert.Contains("\"Name\":\"Endpoint Antivirus\",\"Total\":1", posted);
            Assert.Contains("\"licenseProduct\":\"Endpoint Antivirus\"", posted);
        }

        [Fact]
        public void RefreshEsetRunsTheEraHelperForEachServerAndSingleDownloadForTheNamedOne()
        {
            Setup();
            // Server names are separated by '|', and the list starts with one.
            Util.setToReg("ERA Servers", "|era6.example.test|era5.example.test");
            // Each row holds the server name, ERA version, port and password.
            foreach (var s in new[] { new[] { "era6.example.test", "6.4", "2223", "Era6Secret" }, new[] { "era5.example.test", "5.3", "2222", "Era5Secret" } })
            {
                Util.setToReg(s[0] + " Version", s[1]); Util.setToReg(s[0] + " Port", s[2]);
                Util.setToReg(s[0] + " Username", "Administrator"); Util.setToReg(s[0] + " Password", Util.passEncode(s[3]));
                Util.setToReg(s[0] + " Domain Creds", "False");
            }
            Util.setToReg("SyncIntervalSOLVEREN", "120");
            Util.runSQLNonQuery("DELETE FROM esetEndpoint");

            Handle("REFRESHESET");
            Call("GUItick");
            var gui = Gui();
            Assert.Contains("ESETSYNCINPROGRESS 0", gui);
            Assert.Contains(gui, m => m.Contains("GREEN.ERAS Server era6.example.test synced"));
            Assert.Contains(gui, m => m.Contains("GREEN.ERAS Server era5.example.test synced"));
            // 120 minutes is 7200 seconds; the range down to 7190 allows for time passing between
            // the refresh and GUItick, and the last countdown message is the one read.
            Assert.InRange(int.Parse(gui.Last(m => m.StartsWith("COUNTDOWNESET ")).Split(' ')[1]), 7190, 7200);
            // Both servers stored endpoints, so there are two distinct server IDs.
            Assert.Equal(2, Util.runSQLFillTable("SELECT DISTINCT serverID FROM esetEndpoint").Rows.Count);

            Util.runSQLNonQuery("DELETE FROM esetEndpoint");
            // After clearing the table, only era5.example.test's endpoints should come back.
            Handle("ESETSINGLEDOWNLOAD", "era5.example.test");
            Assert.Contains(Gui(), m => m.Contains("server era5.example.test has synced"));
            Assert.Equal("era5.example.test", Util.runSQLFillTable("SELECT DISTINCT serverID FROM esetEndpoint").Rows.Cast<System.Data.DataRow>().Single()[0]);
        }

        [Fact]
        public void PsaSignalsRunThePsaHelperWithTheirOperation()
        {
            Setup();
            Util.setToReg("xCreds", Creds);
            // Credentials and a finished ERA run are the two things CallProcess needs before it
            // starts a PSA helper.
            Util.setToReg("EPPeset Ran", "TRUE");
            foreach (var op in new[] { "REFRESH", "DOWNLOAD", "SUBMIT", "BASE", "INFLATE", "DEFLATE" })
            {
                Handle(op + "PSA");
                var gui = Gui();
                // For "REFRESH" the signal is REFRESHPSA, and the log line must hold "ARGS:
                // /REFRESH, WD:" once upper-cased, so the case of the logged argument does not
                // matter.
                Assert.Contains(gui, m => m.ToUpper().Contains($"ARGS: /{op}, WD:"));
                // "autotask" is the PSA name Setup put in the service's PSA field.
                Assert.Contains(gui, m => m.Contains("GREEN.autotask server has synced"));
            }
        }

        [Fact]
        public void CallProcessRefusesPsaRunsWithoutCredentialsOrEraRunAndGivesTheHelpersExitCode()
        {
            Setup();
            Util.deleteFromReg("xCreds");
            Util.setToReg("EPPeset Ran", "TRUE");
            Assert.False((bool)Call("CallProcess", "autotask", "/Refresh"));
            Util.setToReg("xCreds", Creds);
            Util.setToReg("EPPeset Ran", "FALSE");
            Assert.False((bool)Call("CallProcess", "autotask", "/Submit"));
            // Neither refused call logged a "CallProcess:" line, so no helper was started.
            Assert.DoesNotContain(Gui(), m => m.Contains("CallProcess:"));   // nothing was started

            Assert.True((bool)Call("CallProcess", "autotask", "/Base"));   // /BASE needs no ERA run; the helper exits 0

            // a helper that fails (the ERA helper, on a database without its tables) gives false
            string db = Util.getFromReg("DB path");
            // A new empty temporary file makes the ERA helper fail; the finally block puts the
            // real database path back.
            Util.setToReg("DB path", Path.GetTempFileName());
            try { Assert.False((bool)Call("CallProcess", "ESET6.3", "")); }
            finally { Util.setToReg("DB path", db); }
            Assert.Contains(Gui(), m => m.Contains("ended with status: 1"));
        }

        [Fact]
        public void ServiceStartsItsTimersAndQueueLoopWithBothSyncsDisabled()
        {
            Setup();
            // Intervals of 0 are what make the service send ESETSYNCDISABLED and PSASYNCDISABLED,
            // checked below.
            Util.setToReg("FreshInstall", "FALSE");
            Util.setToReg("SyncIntervalSOLVEREN", "0");
            Util.setToReg("SyncIntervalPSA", "0");
            FieldInfo started = Krn.GetField("EStatStarted", BindingFlags.Static | BindingFlags.NonPublic);
            object wasStarted = started.GetValue(null);
            // The old value is saved so the finally block can restore it for the other tests.
            started.SetValue(null, true);   // the first EStats report is the first-run test's
            Exception failed = null;
            var service = new global::EPPkrn.EPPkrn();
            // the start handler, as the initialization timer calls it: it ends in the queue loop
            var start = new System.Threading.Thread(() =>
            {
                // InitializationTick does not return, so it runs on a background thread, and any
                // exception is kept in failed because a throw on another thread would not fail the
                // test.
                try { Krn.GetMethod("InitializationTick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(service, new object[] { null, null }); }
                catch (Exception e) { failed = e; }
            }) { IsBackground = true };
            start.Start();
            try
            {
                // A reply saying the signal is unknown shows that the queue loop is running.
                Util.sendSig("NOSUCHSIGNAL", "KRN");
                var gui = new List<string>();
                // At most 100 polls of 200 ms, about 20 seconds, stopping early on a reply or an
                // exception.
                for (int i = 0; i < 100 && failed == null && !gui.Any(m => m.Contains("Unknown signal: NOSUCHSIGNAL")); i++)
                {
                    System.Threading.Thread.Sleep(200);
                    gui.AddRange(Gui());
                }
                Assert.Null(failed);
                Assert.Contains(gui, m => m.Contains("Unknown signal: NOSUCHSIGNAL"));
                // Gives the timers time to send their disabled messages before the GUI queue is
                // read again.
                System.Threading.Thread.Sleep(1500);
                gui.AddRange(Gui());
                Assert.Contains(gui, m => m.StartsWith("ESETSYNCDISABLED"));
                Assert.Contains(gui, m => m.StartsWith("PSASYNCDISABLED"));
            }
            finally
            {
                start.Abort(); start.Join(5000);
                // The timers are stopped through their static fields so they do not keep queueing
                // signals during later tests.
                foreach (string t in new[] { "GUItimer", "ESETtimer", "PSAtimer", "ESTATStimer" })
                    ((System.Timers.Timer)Krn.GetField(t, BindingFlags.Static | BindingFlags.NonPublic).GetValue(null)).Stop();
                started.SetValue(null, wasStarted);
                Util.setToReg("SyncIntervalSOLVEREN", "120");
                Util.setToReg("SyncIntervalPSA", "120");
                // Sending the interval signals applies the restored 120-minute values to the
                // running service.
                Handle("USERUPDATEDESETSYNCINTERVAL");
                Handle("USERUPDATEDPSASYNCINTERVAL");
                EPPFixture.Drain("GUI");
            }
        }

        [Fact]
        public void IntervalSignalsApplyTheIntervalOrDisableAndTheTimersQueueTheirSyncs()
        {
            Setup();
            string v = "";
            // The first pass disables both syncs; the second sets them to 5 minutes.
            foreach (string n in new[] { "0", "5" })
            {
                Util.setToReg("SyncIntervalSOLVEREN", n);
                Util.setToReg("SyncIntervalPSA", n);
                Handle("USERUPDATEDESETSYNCINTERVAL");
                Handle("USERUPDATEDPSASYNCINTERVAL");
                Call("GUItick");
                // With the interval at 0 the ticks queue nothing; at 5 minutes each queues its
                // refresh signal on KRN.
                Call("ESETtick", null, null);
                Call("PSAtick", null, null);
                var gui = Gui();
                var krn = new List<string>();
                // The ticks' refresh signals go to KRN, not GUI, so that queue is drained here as
                // well.
                for (string s; (s = Util.getSig("KRN", ref v, true)) != "EMPTYQUEUE";) krn.Add(s);
                if (n == "0")
                {
                    Assert.Contains("ESETSYNCDISABLED autotask", gui);
                    Assert.Contains("PSASYNCDISABLED autotask", gui);
                    Assert.Empty(krn);
                }
                else
                {
                    // 5 minutes is 300 seconds; 290 leaves room for time passing during the test.
                    Assert.InRange(int.Parse(gui.Last(m => m.StartsWith("COUNTDOWNESET ")).Split(' ')[1]), 290, 300);
                    Assert.InRange(int.Parse(gui.Last(m => m.StartsWith("COUNTDOWNPSA ")).Split(' ')[1]), 290, 300);
                    // The order follows the calls: ESETtick ran before PSAtick.
                    Assert.Equal(new[] { "REFRESHESET", "REFRESHPSA" }, krn);
                }
            }
            Handle("NOSUCHSIGNAL");
            Assert.Contains(Gui(), m => m.Contains("Unknown signal: NOSUCHSIGNAL"));
            // Later tests expect the usual 120-minute intervals in the registry.
            Util.setToReg("SyncIntervalSOLVEREN", "120");
            Util.setToReg("SyncIntervalPSA", "120");
        }
    }
}
