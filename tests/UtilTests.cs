/*
 * Tests EPPutilCore.Util against the real shared state it uses: the "UTILTEST" signal queue, the
 * SQLite database and the daily log folder. The signal tests start a second process, so ordering
 * and removal are checked across processes and not just within one. The queue tests call
 * purgeQueue first so signals left over from earlier runs cannot change what getSig returns. Other
 * tests cover batched inserts, logging when the log file cannot be opened, text helpers and the
 * tables the schema creates.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using EPPutilCore;
using Xunit;

namespace EPP.Tests
{
    /// <summary>
    /// xUnit runs classes that share a collection one after another, so these tests do not race
    /// with other "EPP" classes over the queue, database or log files.
    /// </summary>
    [Collection("EPP")]
    public class UtilTests
    {
        // runs C# in another process (Mono's csharp shell) against the same EPPutilCore
        static void InOtherProcess(string code)
        {
            // -r references the assembly file Util was loaded from and -e evaluates the snippet;
            // with UseShellExecute false the process is started directly.
            var p = Process.Start(new ProcessStartInfo("csharp", $"-r:{typeof(Util).Assembly.Location} -e '{code}'") { UseShellExecute = false });
            p.WaitForExit();
            // The snippets signal a failed check with Environment.Exit(3), so any nonzero code
            // fails the test.
            Assert.Equal(0, p.ExitCode);
        }

        [Fact]
        public void SignalsSentByOneProcessAreReadInOrderByAnother()
        {
            Util.purgeQueue("UTILTEST");
            // LATER (100) is sent before FIRST (10), yet FIRST is read first: getSig orders by
            // that number, lowest first, not by arrival.
            InOtherProcess("EPPutilCore.Util.sendSig(\"LATER\",\"UTILTEST\",100,\"b\"); EPPutilCore.Util.sendSig(\"FIRST\",\"UTILTEST\",10,\"a\");");
            string value = "";
            Assert.Equal("FIRST", Util.getSig("UTILTEST", ref value));
            Assert.Equal("a", value);
            Assert.Equal("LATER", Util.getSig("UTILTEST", ref value));
            Assert.Equal("b", value);
            // An empty queue returns "EMPTYQUEUE" and resets the ref value to "".
            Assert.Equal("EMPTYQUEUE", Util.getSig("UTILTEST", ref value));
            Assert.Equal("", value);

            // and the other way round: what this process wrote, another reads and empties
            Util.sendSig("BACK", "UTILTEST", 100, "c");
            // The EMPTYQUEUE check after this shows that the other process's read also removed the
            // signal.
            InOtherProcess("string v=\"\"; if (EPPutilCore.Util.getSig(\"UTILTEST\", ref v) != \"BACK\" || v != \"c\") System.Environment.Exit(3);");
            Assert.Equal("EMPTYQUEUE", Util.getSig("UTILTEST", ref value));
        }

        [Fact]
        public void CleanInboxKeepsTheNewest()
        {
            Util.purgeQueue("UTILTEST");
            for (int i = 0; i < 5; i++)
            {
                Util.sendSig("S" + i, "UTILTEST", 100, "", true);
                // The pause gives each signal a distinct time, so "newest" is well defined.
                System.Threading.Thread.Sleep(2);
            }
            // Keeping 2 of 5 leaves S3 and S4, which are then read oldest first.
            Util.cleanInbox("UTILTEST", 2);
            string value = "";
            Assert.Equal("S3", Util.getSig("UTILTEST", ref value));
            Assert.Equal("S4", Util.getSig("UTILTEST", ref value));
            Assert.Equal("EMPTYQUEUE", Util.getSig("UTILTEST", ref value));
        }

        [Fact]
        public void SaveTableSplitsLongValueListsIntoSeveralStatements()
        {
            Util.runSQLNonQuery("DROP TABLE IF EXISTS utilSaveTest");
            Util.runSQLNonQuery("CREATE TABLE utilSaveTest (a VARCHAR(100), b VARCHAR(100))");
            string sqlLog = string.Format("{0}/SOLVEREN/SOLVEREN PSA Plug-in/logs/{1}/v{2}({3})/EPP_SQL.log", Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                                          DateTime.Now.ToString("yyyyMMdd"), Util.getFromReg("EPPversion"), Util.getFromReg("PSA"));
            Func<int> statements = () => File.ReadAllLines(sqlLog).Count(l => l.Contains("INSERT INTO utilSaveTest"));
            // The day's log accumulates across runs, so only the increase is counted.
            int before = statements();

            // 1200 short rows: at most 500 rows a statement
            Util.saveTable("INSERT INTO utilSaveTest (a,b)", Enumerable.Range(0, 1200).Select(i => Util.params2Values(i, "x")).ToArray());
            Assert.Equal(3, statements() - before);
            // 40 long rows of 1000 characters: each statement stays under 30000 characters
            Util.saveTable("INSERT INTO utilSaveTest (a,b)", Enumerable.Range(0, 40).Select(i => Util.params2Values("long", new string('y', 1000))).ToArray());
            Assert.Equal(5, statements() - before);
            Assert.Equal("1240", Util.runSQLFillTable("SELECT count(*) AS n FROM utilSaveTest").Rows[0]["n"].ToString());
        }

        [Fact]
        public void LoggingGoesOnWhenTheProcessLogCannotBeOpened()
        {
            string log = string.Format("{0}/SOLVEREN/SOLVEREN PSA Plug-in/logs/{1}/v{2}({3})/{4}.log", Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                                       DateTime.Now.ToString("yyyyMMdd"), Util.getFromReg("EPPversion"), Util.getFromReg("PSA"), Util.myFileName().Replace(":", "_"));
            string kept = log + ".kept";
            // Any real log is moved aside and restored in finally.
            if (File.Exists(log)) File.Move(log, kept);
            Directory.CreateDirectory(log);   // a folder where the log file goes: it cannot be opened for writing
            // Task.Run with a 30 s wait turns a hang into a failed assertion instead of a blocked
            // test run.
            try { Assert.True(System.Threading.Tasks.Task.Run(() => Util.Dbg("log unwritable")).Wait(30000), "logging hangs"); }
            finally
            {
                Directory.Delete(log);
                if (File.Exists(kept)) File.Move(kept, log);
            }
        }

        [Fact]
        public void TextRules()
        {
            // Quotes are doubled, the number is quoted and null becomes ''.
            Assert.Equal("('O''Neil','3','')", Util.params2Values("O'Neil", 3, null));
            Assert.Equal("0s", Util.dhms(""));
            Assert.Equal("0s", Util.dhms("-5"));
            Assert.Equal("59s", Util.dhms("59"));
            Assert.Equal("1m 01s", Util.dhms("61"));
            // 3661 gives "1h 01m 01s " with a trailing space.
            Assert.Equal("1h 01m 01s ", Util.dhms("3661"));
            // 2 days, 3 h and 59 s shows only "2d 3h"; the seconds are dropped.
            Assert.Equal("2d 3h", Util.dhms((2 * 86400 + 3 * 3600 + 59).ToString()));
            Assert.Equal("pä$$ wörd", Util.passDecode(Util.passEncode("pä$$ wörd")));
        }

        [Fact]
        public void DbCreateMakesTheTablesThatThePartsUse()
        {
            foreach (string t in new[] { "esetServer", "esetLicense", "esetGroup", "esetProduct", "esetEndpoint", "esetReport",
                                         "DLFilter", "psaAccount", "psaContract", "psaReconciliation", "psaTicket", "psaAssetMap" })
                Assert.Equal("1", Util.runSQLFillTable("SELECT count(*) AS n FROM sqlite_master WHERE type='table' AND name=@0", t).Rows[0]["n"].ToString());
            // The CREATE statement stored for psaReconciliation must contain the esetSeatCount
            // column.
            Assert.Contains("esetSeatCount", Util.runSQLFillTable("SELECT sql FROM sqlite_master WHERE name='psaReconciliation'").Rows[0]["sql"].ToString());
        }
    }
}
