/*
 * Drives EPPguiMainScreen and its dialogs by calling their private event handlers through
 * reflection, the way a click would. Before each run it seeds the registry and the database, and
 * afterwards reads the outcome from the database, the registry, the queues and the controls. OnGui
 * queues a body onto one dedicated STA thread and waits for it. WithWindow builds and shows the
 * main window on that thread. Pump processes Windows Forms messages and the custom Loop context
 * until a condition holds, so awaited work inside handlers can finish. Answer and InstallHelpers
 * register timers and undo actions, and OnGui disposes or runs these after each body, even when
 * the body throws.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using EPPgui;
using EPPpsaCommon;
using EPPutilCore;
using Xunit;

namespace EPP.Tests
{
    // The main window and its two dialogs, driven through their own handlers as a click would (under xvfb).
    [Collection("EPP")]
    public class GuiTests
    {
        /// <summary>
        /// Folder of the test assembly, which holds the helper executables copied by
        /// InstallHelpers.
        /// </summary>
        static readonly string Bin = Path.GetDirectoryName(typeof(GuiTests).Assembly.Location);
        /// <summary>
        /// DeclaredOnly finds only members declared on the given type, so Get walks the base types
        /// itself and Call sees only the runtime type's own methods.
        /// </summary>
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;

        /// <summary>
        /// Walks from the runtime type up through its base types and returns the first field with
        /// that name, such as Get&lt;RichTextBox&gt;(w, "tbRefreshLog"). It throws
        /// MissingFieldException when none matches and an invalid cast when the field's value has
        /// another type.
        /// </summary>
        static T Get<T>(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
                if (t.GetField(name, Any) is FieldInfo f) return (T)f.GetValue(o);
            throw new MissingFieldException(name);
        }
        /// <summary>
        /// Picks the first declared method with that name and parameter count; of two overloads
        /// with the same count, whichever reflection lists first is called.
        /// </summary>
        static object Call(object o, string name, params object[] a)
        {
            try { return o.GetType().GetMethods(Any).First(m => m.Name == name && m.GetParameters().Length == a.Length).Invoke(o, a); }
            catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); throw; }
        }
        /// <summary>
        /// Handlers get the form itself as sender and EventArgs.Empty.
        /// </summary>
        static void Click(object o, string handler) => Call(o, handler, o, EventArgs.Empty);
        /// <summary>
        /// Finds a static method by name on a type in the EPPgui namespace and invokes it with no
        /// target; exceptions reach the caller wrapped in TargetInvocationException, which the
        /// ThrowsAny check in the last test accepts.
        /// </summary>
        static object Static(string type, string name, params object[] a) =>
            typeof(EPPguiMainScreen).Assembly.GetType("EPPgui." + type).GetMethod(name, Any).Invoke(null, a);

        /// <summary>
        /// Returns true as soon as done() holds, which may be before any pumping, and false once ms
        /// milliseconds pass. Each round processes window messages, runs the callbacks posted to
        /// loop and sleeps 20 ms. Pump(() =&gt; false, 300) simply keeps the window running for 300
        /// ms.
        /// </summary>
        static bool Pump(Func<bool> done, int ms = 20000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (!done())
            {
                if (DateTime.Now > end) return false;
                Application.DoEvents();
                // Puts loop back as the current context before draining it, so anything posted
                // while its callbacks run is queued on loop as well.
                SynchronizationContext.SetSynchronizationContext(loop);
                loop.Run(); Thread.Sleep(20);
            }
            return true;
        }

        // every window on one STA thread whose awaits come back through this loop, run while a test pumps (Mono's own
        // WinForms context marshals through whichever thread made the first one, which may be another test's)
        sealed class Loop : SynchronizationContext
        {
            /// <summary>
            /// A concurrent queue, because continuations may post from thread-pool threads while
            /// the GUI thread drains it.
            /// </summary>
            readonly ConcurrentQueue<Action> posted = new ConcurrentQueue<Action>();
            /// <summary>
            /// Posting only queues the call; nothing runs until Pump calls Run on the GUI thread.
            /// </summary>
            public override void Post(SendOrPostCallback d, object state) => posted.Enqueue(() => d(state));
            /// <summary>
            /// Copies share this instance, so every copy posts into the same queue.
            /// </summary>
            public override SynchronizationContext CreateCopy() => this;
            /// <summary>
            /// Drains until the queue is empty, including callbacks posted by the ones it runs.
            /// </summary>
            public void Run() { while (posted.TryDequeue(out Action a)) a(); }
        }
        /// <summary>
        /// Static fields initialize in textual order, so loop and work exist before StartGui starts
        /// the thread that reads work.
        /// </summary>
        static readonly Loop loop = new Loop();
        static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();
        static readonly Thread gui = StartGui();
        static Thread StartGui()
        {
            // Runs queued bodies one at a time, in order, blocking while the queue is empty; as a
            // background thread it doesn't keep the test process alive.
            var t = new Thread(() => { foreach (Action a in work.GetConsumingEnumerable()) a(); }) { IsBackground = true };
            // Windows Forms dialogs such as the file dialogs need a single-threaded apartment.
            t.SetApartmentState(ApartmentState.STA); t.Start();
            return t;
        }
        /// <summary>
        /// Runs body on the GUI thread and waits for it, then rethrows any exception on the test
        /// thread with the trace captured where it was thrown.
        /// </summary>
        static void OnGui(Action body)
        {
            ExceptionDispatchInfo err = null;
            var done = new ManualResetEventSlim();
            work.Add(() =>
            {
                // Creating the first control can install another synchronization context, so loop
                // is set before the body and set again in WithWindow.
                try { SynchronizationContext.SetSynchronizationContext(loop); body(); } catch (Exception e) { err = ExceptionDispatchInfo.Capture(e); }
                finally { answering.ForEach(t => t.Dispose()); answering.Clear(); undo.ForEach(u => u()); undo.Clear(); done.Set(); }
            });
            // After two minutes the test fails; the GUI thread stays stuck, and later OnGui calls
            // queue behind it.
            Assert.True(done.Wait(TimeSpan.FromMinutes(2)), "the window hangs");
            err?.Throw();
        }
        static void WithWindow(Action<EPPguiMainScreen> body) => OnGui(() =>
        {
            var w = new EPPguiMainScreen();
            // The window's constructor creates controls, which can replace the current context, so
            // loop is set again before Show.
            SynchronizationContext.SetSynchronizationContext(loop);
            // 300 ms of pumping lets the window's load and first paint handlers run before the
            // body.
            w.Show(); Pump(() => false, 300);
            try { body(w); } finally { w.Dispose(); }
        });
        /// <summary>
        /// The refresh log box, where the window writes the log lines it reads from the GUI queue.
        /// </summary>
        static string Log(EPPguiMainScreen w) => Get<RichTextBox>(w, "tbRefreshLog").Text;

        // answers the modal boxes a handler opens (file dialogs, message boxes), so that no test waits on a user
        static readonly List<System.Windows.Forms.Timer> answering = new List<System.Windows.Forms.Timer>();
        /// <summary>
        /// Starts a timer that, every 200 ms, records the title of each open modal form and passes
        /// the form to act. Because it is a Windows Forms timer, it ticks on the GUI thread even
        /// inside a handler's modal loop. Exceptions from act are only printed, so a failed answer
        /// doesn't break the handler under test. The returned list keeps growing while the timer
        /// runs, and one box can be recorded on more than one tick.
        /// </summary>
        static List<string> Answer(Action<Form> act)
        {
            var seen = new List<string>();
            var tm = new System.Windows.Forms.Timer { Interval = 200 };
            answering.Add(tm);
            tm.Tick += (s, e) =>
            {
                foreach (Form d in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    try { seen.Add(d.Text); act(d); } catch (Exception x) { Console.WriteLine("ANSWER " + d.GetType() + " " + x); }
            };
            tm.Start();
            return seen;
        }
        /// <summary>
        /// Fills the file name box of the file dialog's form and clicks its Open/Save button, both
        /// found by private field name.
        /// </summary>
        static void Pick(FileDialog fd, string path)
        {
            Get<ComboBox>(fd, "fileNameComboBox").Text = path;
            Get<Button>(fd, "openSaveButton").BeginInvoke((Action)Get<Button>(fd, "openSaveButton").PerformClick);   // after this tick, so its own boxes get answered
        }

        /// <summary>
        /// Collects signal names until EMPTYQUEUE; when a list is passed, the values are added to
        /// it in the same order.
        /// </summary>
        static List<string> Sigs(string q, List<string> values = null)
        {
            var sigs = new List<string>();
            string v = "", s;
            while ((s = Util.getSig(q, ref v, true)) != "EMPTYQUEUE") { sigs.Add(s); values?.Add(v); }
            return sigs;
        }
        /// <summary>
        /// First column of the first row as text; it throws when the query returns no rows.
        /// </summary>
        static string Cell(string sql, params string[] p) => Util.runSQLFillTable(sql, p).Rows[0][0].ToString();
        /// <summary>
        /// Index of the first row whose cell in column col shows val; First throws when none does.
        /// </summary>
        static int Row(DataGridView g, string col, string val) =>
            g.Rows.Cast<DataGridViewRow>().First(r => r.Cells[col].Value.ToString() == val).Index;

        // the report SQL as the PSA helper's /SETSQL stores it (EPPpsaModule.SetSQL uses no instance state)
        static void SetSQL()
        {
            // A dynamic method in EPPpsaModule's module loads null as the receiver and calls
            // SetSQL with a plain call, so no EPPpsaModule is built. Any read of instance state
            // inside SetSQL would throw NullReferenceException.
            var dm = new DynamicMethod("setSql", null, null, typeof(EPPpsaModule).Module);
            ILGenerator il = dm.GetILGenerator();
            il.Emit(OpCodes.Ldnull); il.Emit(OpCodes.Call, typeof(EPPpsaModule).GetMethod("SetSQL")); il.Emit(OpCodes.Ret);
            ((Action)dm.CreateDelegate(typeof(Action)))();
        }

        // settings as the installer, the dialogs and a download leave them, and one account's worth of rows
        static void Seed()
        {
            // Stores the report SQL before anything reads it.
            SetSQL();
            // The fixture left "DB created" FALSE, and installSettings does nothing until it is
            // TRUE.
            Util.setToReg("DB created", "TRUE");
            Util.setToReg("READONLY", "TRUE");
            // Server names are kept between "|" marks; "|" alone means no server.
            Util.setToReg("ERA Servers", "|era6.example.test|");
            Util.setToReg("era6.example.test Version", "6.3+");
            Util.setToReg("era6.example.test Port", "2223");
            Util.setToReg("era6.example.test Username", "Administrator");
            Util.setToReg("era6.example.test Password", Util.passEncode("Era6Secret"));
            Util.setToReg("era6.example.test Domain Creds", "False");
            // Autotask credentials as an XML element, with the password encoded like the ERA one.
            Util.setToReg("xCreds", new XElement("creds", new XElement("username", "api@example.test"), new XElement("password", Util.passEncode("Secret123"))).ToString());
            // Every table a tab reads is emptied, so each test starts from the same rows.
            foreach (string t in new[] { "psaAccount", "psaContract", "psaService", "esetGroup", "esetProduct", "esetEndpoint", "psaReconciliation",
                                         "psaTransaction", "psaTicket", "psaTicketPriority", "esetReport", "psaContractServiceUnit", "DLFilter" })
                Util.runSQLNonQuery("DELETE FROM " + t);
            // The rows the tabs and counts below expect. Endpoint e2 is inactive, for the
            // show/hide test, and Infected is the one dynamic group. The four reconciliation rows
            // hold the count pairs 0/3, 5/3, 4/0 and 0/0 that the adjustment filters select.
            foreach (string sql in new[] {
                "INSERT INTO psaAccount VALUES ('100','Acme Corp','Customer','TRUE'),('200','Globex','Customer','TRUE')",
                "INSERT INTO psaContract VALUES ('C1','Acme AV','Acme Corp','100','','','','','','TRUE'),('C2','Globex AV','Globex','200','','','','','','TRUE')",
                "INSERT INTO psaService VALUES ('S1','Endpoint seat','5','','TRUE'),('S2','File seat','9','','TRUE')",
                "INSERT INTO esetGroup VALUES ('era6.example.test','Acme','g-acme','','','static','C1','',''),('era6.example.test','Globex','g-globex','','','static','','',''),('era6.example.test','Infected','d-inf','','','dynamic','','','')",
                "INSERT INTO esetProduct VALUES ('ESET Endpoint Security','S1'),('ESET File Security','')",
                "INSERT INTO esetEndpoint (uuid,active,name,serverID,groupID,productName) VALUES ('e1','TRUE','pc-01','era6.example.test','g-acme','ESET Endpoint Security'),('e2','FALSE','pc-02','era6.example.test','g-acme','ESET Endpoint Security')",
                "INSERT INTO psaReconciliation VALUES ('C1','S1',0,3,'','','FALSE'),('C2','S1',5,3,'','','FALSE'),('C2','S2',4,0,'','','FALSE'),('C1','S2',0,0,'','','FALSE')",
                "INSERT INTO psaTransaction VALUES ('2026-12-01','C1','S1',3,'','','','OK',1)",
                "INSERT INTO psaTicket VALUES ('T1','','era6.example.test','Infected','pc-01','100','C1','High','New','','')",
                "INSERT INTO psaTicketPriority VALUES ('1','High','red',1),('2','Low','green',3)",
                "INSERT INTO esetReport VALUES ('2026-12-13','era6.example.test','Acme','ESET Endpoint Security',1,'C1','S1')",
                "INSERT INTO psaContractServiceUnit VALUES ('U1','C1','S1',3,'','','TRUE')" })
                Util.runSQLNonQuery(sql);
            // Messages queued by earlier tests would otherwise appear in the window's log or in
            // the KRN checks.
            foreach (string q in new[] { "GUI", "KRN" }) EPPFixture.Drain(q);
        }

        // the helpers where the window starts them: ESET6.3 under the install folder it names, the PSA helper in InstallDir;
        // the install's own settings come back when the window's work is done
        static readonly List<Action> undo = new List<Action>();
        /// <summary>
        /// Saves three registry values and copies the 6.3 helper with its libraries into the
        /// ESET6.3 folder under Program Files (x86). It then points the registry at Bin, the ERA
        /// data and a temporary copy of the Autotask data. Last, it drains the four connection
        /// queues and queues an undo that writes the saved values back.
        /// </summary>
        static void InstallHelpers()
        {
            string[] keys = { "InstallDir", "EraApiWrapper DataDir", "Autotask DataFile" };
            string[] saved = keys.Select(k => Util.getFromReg(k)).ToArray();
            string eset = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86) + "/ESET/ESET PSA Plug-in/ESET6.3";
            Directory.CreateDirectory(eset);
            foreach (string f in new[] { "EPPeset6.3.exe", "EPPeset6.3.exe.config", "EPPutilCore.dll", "EraApiWrapper.dll", "System.Data.SQLite.dll", "libe_sqlite3.so" })
                File.Copy(Path.Combine(Bin, f), Path.Combine(eset, f), true);
            // A copy is used so that writes by the Autotask helper don't change the data under the
            // source tree.
            string data = Path.Combine(Path.GetTempPath(), "gui-autotask.xml");   // the Autotask stand-in may write its file
            File.Copy(Path.GetFullPath(Path.Combine(Bin, "../../../stubs/Autotask/data/autotask.xml")), data, true);
            Util.setToReg("InstallDir", Bin);
            Util.setToReg("EraApiWrapper DataDir", Path.GetFullPath(Path.Combine(Bin, "../../../stubs/EraApiWrapper/data")));
            Util.setToReg("Autotask DataFile", data);
            foreach (string q in new[] { "EPPESET", "ESETCONNECTION", "EPPAUTOTASK", "GUICONNECTION" }) EPPFixture.Drain(q);
            // Restores the saved values, empty ones included, after OnGui's body ends.
            undo.Add(() => { for (int i = 0; i < keys.Length; i++) Util.setToReg(keys[i], saved[i]); });
        }

        [Fact]
        public void LogStatusBarAndToDoListFollowTheQueues()
        {
            Seed();
            // A line with the RED. prefix, a plain line, an unknown signal, a status, a sync
            // countdown and a KRN task are all queued before the window opens.
            Util.sendSig("LOG", "GUI", 10, "RED.a red line");
            Util.sendSig("LOG", "GUI", 11, "plain line");
            Util.sendSig("ODDITY", "GUI", 12);
            Util.sendSig("STATUS", "GUI", 13, "STATUS.working");
            Util.sendSig("ESETSYNCINPROGRESS", "GUI", 14, "42");
            Util.sendSig("REFRESHESET", "KRN");
            WithWindow(w =>
            {
                Click(w, "timer1_Tick");
                Click(w, "timer1_Tick");   // the to-do list is drawn before the signals are read, so the task shows on the next tick
                string log = Log(w);
                Assert.Contains("a red line", log);
                Assert.DoesNotContain("RED.", log);
                Assert.Contains("Should take care of signal ODDITY", log);
                Assert.Equal("Endpoints", Get<TabControl>(w, "tabControlMain").TabPages[0].Text);   // logging leaves the tabs in their order
                Assert.Equal("working", Get<ToolStripStatusLabel>(w, "EppMainStatus").Text);
                Assert.Equal("ESET Sync in progress (" + Util.dhms("42") + ")", Get<ToolStripStatusLabel>(w, "tsSecondsToSyncESET").Text);
                Assert.Equal("Task in progress:\n  Downloading ESET info\nUpcoming Tasks:\n  100.Download ESET info\n", Get<RichTextBox>(w, "tbKrnQueue").Text);
                // The window reads the KRN queue without taking the task off it.
                Assert.Equal(new[] { "REFRESHESET" }, Sigs("KRN"));
                // Once Sigs has drained KRN, the two next ticks show no task, and the new PSA
                // countdown shows in its label.
                Util.sendSig("COUNTDOWNPSA", "GUI", 10, "125");
                Click(w, "timer1_Tick");
                Click(w, "timer1_Tick");
                Assert.Equal("Autotask Sync in " + Util.dhms("125"), Get<ToolStripStatusLabel>(w, "tsSecondsToSyncPSA").Text);
                Assert.Equal("Task in progress:\n  none\nUpcoming Tasks:\n  none\n", Get<RichTextBox>(w, "tbKrnQueue").Text);
            });
        }

        [Fact]
        public void SyncQueuesTheRefreshesOrSaysWhichSettingIsMissing()
        {
            Seed();
            WithWindow(w =>
            {
                // With empty credentials the PSA sync only logs what is missing.
                Util.setToReg("xCreds", "");
                Click(w, "psaSync_Click");
                Assert.Contains("You need to setup credentials to your Autotask server", Log(w));
                // A list holding only "|" counts as no ERA server for both the ESET and the full
                // sync.
                Util.setToReg("ERA Servers", "|");
                Click(w, "esetSync_Click");
                Click(w, "allSync_Click");
                Assert.Equal(2, Log(w).Split('\n').Count(l => l.Contains("one or more ESET servers")));
                // Neither refusal queued a task.
                Assert.Empty(Sigs("KRN"));

                // Seeding again restores the credentials and the server list while the window
                // stays open.
                Seed();
                Click(w, "psaSync_Click");
                Assert.Equal(new[] { "REFRESHPSA" }, Sigs("KRN"));
                Click(w, "esetSync_Click");
                Assert.Equal(new[] { "REFRESHESET" }, Sigs("KRN"));
                Click(w, "allSync_Click");
                // A full sync queues both refreshes, in no fixed order, so they are compared
                // sorted.
                Assert.Equal(new[] { "REFRESHESET", "REFRESHPSA" }, Sigs("KRN").OrderBy(s => s));
                Assert.Contains("Manual Sync initiated", Log(w));
            });
        }

        [Fact]
        public void EveryTabFillsFromTheDatabase()
        {
            Seed();
            WithWindow(w =>
            {
                var tabs = Get<TabControl>(w, "tabControlMain");
                // Selects a tab, then pumps until each of its grids holds the expected row count;
                // a failure reports the count actually found.
                void Shows(string page, params (string grid, int rows)[] grids)
                {
                    tabs.SelectedTab = Get<TabPage>(w, page);
                    foreach (var (grid, rows) in grids)
                        Assert.True(Pump(() => Get<DataGridView>(w, grid).Rows.Count == rows), $"{page}: {grid} has {Get<DataGridView>(w, grid).Rows.Count} rows, not {rows}");
                }
                Shows("tabPageEndpoints", ("endpointsGridView", 1));
                // Column headers come from the "__Endpoints.headers" registry value, split on "|".
                Assert.Equal(Util.getFromReg("__Endpoints.headers").Split('|'), Get<DataGridView>(w, "endpointsGridView").Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));
                // The first click adds inactive endpoints (pc-02 makes 2 rows), and the second
                // hides them again.
                Call(w, "showHideInactive_Click", Get<ToolStripButton>(w, "showHideInactive"), EventArgs.Empty);
                Assert.True(Pump(() => Get<DataGridView>(w, "endpointsGridView").Rows.Count == 2), "Show Inactive");
                Call(w, "showHideInactive_Click", Get<ToolStripButton>(w, "showHideInactive"), EventArgs.Empty);
                Assert.True(Pump(() => Get<DataGridView>(w, "endpointsGridView").Rows.Count == 1), "Hide Inactive");
                Shows("tabPageReport", ("ESETreportGridView", 1), ("PSAreportGridView", 1));
                Shows("tabPageTransactions", ("transactionsGridView", 1));
                // One row for each of the four reconciliation rows.
                Shows("tabPageAdjustments", ("adjustmentsGridView", 4));
                Shows("tabPageTickets", ("ticketsGridView", 1));
                Shows("tabPageAccounts", ("ESETstaticGroupsGridView", 3), ("PSAcontractsGridView", 2));
                Shows("tabPageServices", ("ESETproductsGridView", 2), ("PSAservicesGridView", 2));
                Shows("tabPagePriorities", ("ESETdynamicGroupsGridView", 1), ("PSAprioritiesGridView", 2));
            });
        }

        [Fact]
        public void MapAndUnmapWriteTheDatabase()
        {
            Seed();
            WithWindow(w =>
            {
                var tabs = Get<TabControl>(w, "tabControlMain");
                DataGridView eset = Get<DataGridView>(w, "ESETproductsGridView"), psa = Get<DataGridView>(w, "PSAservicesGridView");
                tabs.SelectedTab = Get<TabPage>(w, "tabPageServices");
                Assert.True(Pump(() => eset.Rows.Count == 2 && psa.Rows.Count == 2));
                // Clicking the ESET row and then the PSA row maps the product to that service at
                // once.
                Call(w, "servicesMapESETclick", eset, new DataGridViewCellEventArgs(0, Row(eset, "ESET Product", "ESET File Security")));
                Call(w, "servicesMapPSAclick", psa, new DataGridViewCellEventArgs(0, Row(psa, "Service ID", "S2")));
                Assert.Equal("S2", Cell("SELECT psaServiceID FROM esetProduct WHERE name='ESET File Security'"));
                Click(w, "servicesMapUnmap");
                Assert.Equal("", Cell("SELECT psaServiceID FROM esetProduct WHERE name='ESET File Security'"));
                // A row index of -1 is a header click.
                Call(w, "servicesMapPSAclick", psa, new DataGridViewCellEventArgs(0, -1));   // a header click maps nothing
                Assert.Equal("", Cell("SELECT psaServiceID FROM esetProduct WHERE name='ESET File Security'"));

                // with no ESET row clicked, Map takes the first (sorted) row and Unmap does nothing
                eset = Get<DataGridView>(w, "ESETstaticGroupsGridView"); psa = Get<DataGridView>(w, "PSAcontractsGridView");
                tabs.SelectedTab = Get<TabPage>(w, "tabPageAccounts");
                Assert.True(Pump(() => eset.Rows.Count == 3 && psa.Rows.Count == 2));
                // No ESET row was clicked, so C2 goes to Acme, the first row in sorted order.
                Call(w, "contractMapsPSAclick", psa, new DataGridViewCellEventArgs(0, Row(psa, "Agreement ID", "C2")));
                Assert.Equal("C2", Cell("SELECT contractID FROM esetGroup WHERE uuid='g-acme'"));
                object esetTable = eset.DataSource, psaTable = psa.DataSource;
                // Refresh clears the remembered ESET row and reloads the PSA table, which the pump
                // waits for.
                Click(w, "contractsMapRefresh");
                Assert.True(Pump(() => Get<object>(Get<object>(w, "contractsMap"), "ESETrow") == null && psa.DataSource != psaTable));
                // With no ESET row remembered, Unmap leaves Acme's contract in place.
                Click(w, "contractsMapUnmap");
                Assert.Equal("C2", Cell("SELECT contractID FROM esetGroup WHERE uuid='g-acme'"));
                Call(w, "contractMapESETclick", eset, new DataGridViewCellEventArgs(0, Row(eset, "ESET Group", "Acme")));
                Click(w, "contractsMapUnmap");
                Assert.Equal("", Cell("SELECT contractID FROM esetGroup WHERE uuid='g-acme'"));

                // an ESET row clicked while the PSA table still loads is the one mapped
                esetTable = eset.DataSource; psaTable = psa.DataSource;
                // The pump waits only for the ESET table to reload, so the PSA table is still the
                // old one when Globex is clicked.
                Click(w, "contractsMapRefresh");
                Assert.True(Pump(() => eset.DataSource != esetTable));
                Assert.Same(psaTable, psa.DataSource);
                Call(w, "contractMapESETclick", eset, new DataGridViewCellEventArgs(0, Row(eset, "ESET Group", "Globex")));
                Assert.True(Pump(() => psa.DataSource != psaTable));
                Call(w, "contractMapsPSAclick", psa, new DataGridViewCellEventArgs(0, Row(psa, "Agreement ID", "C2")));
                // The click made during the reload is the one used: Globex gets C2, and Acme stays
                // unmapped.
                Assert.Equal("C2", Cell("SELECT contractID FROM esetGroup WHERE uuid='g-globex'"));
                Assert.Equal("", Cell("SELECT contractID FROM esetGroup WHERE uuid='g-acme'"));
            });
        }

        [Fact]
        public void AdjustmentsFilterSelectInvertAndSubmit()
        {
            Seed();
            // Static filter fields are cleared before the window exists, so every checkbox starts
            // unchecked and checking one selects rows.
            foreach (string f in new[] { "filterAdditions", "filterModifications", "filterDeletions" })
                typeof(EPPguiMainScreen).GetField(f, Any).SetValue(null, false);
            WithWindow(w =>
            {
                var grid = Get<DataGridView>(w, "adjustmentsGridView");
                Get<TabControl>(w, "tabControlMain").SelectedTab = Get<TabPage>(w, "tabPageAdjustments");
                Assert.True(Pump(() => grid.Rows.Count == 4));
                // Selected rows as sorted "contract/service" pairs.
                string Picked() => string.Join(",", grid.Rows.Cast<DataGridViewRow>().Where(r => r.Selected)
                    .Select(r => r.Cells["Contract ID"].Value + "/" + r.Cells["Service ID"].Value).OrderBy(s => s));
                grid.ClearSelection();
                Get<CheckBox>(w, "Additions").Checked = true;
                Assert.Equal("C1/S1", Picked());            // PSA 0: an addition; 0 and 0 is left to Deletions, the last test
                Get<CheckBox>(w, "Deletions").Checked = true;
                // Deletions adds the rows with a zero second count: C1/S2 (0 and 0) and C2/S2 (4
                // and 0).
                Assert.Equal("C1/S1,C1/S2,C2/S2", Picked());
                Get<CheckBox>(w, "Additions").Checked = false;
                Get<CheckBox>(w, "Modifications").Checked = true;
                // Modifications adds C2/S1 (5 and 3); with Additions cleared, C1/S1 is no longer
                // selected.
                Assert.Equal("C1/S2,C2/S1,C2/S2", Picked());
                Click(w, "selectAllButton_Click");
                Assert.Equal(4, grid.SelectedRows.Count);
                Click(w, "invertSelectionButton_Click");
                Assert.Equal(0, grid.SelectedRows.Count);
                // C2/S1 is the row whose counts 5 and 3 give an adjustment of -2.
                grid.Rows[Row(grid, "Adjustment", "-2")].Selected = true;
                // C1 rows are flagged beforehand, so the check after the window closes shows that
                // submitting flags only the selected row.
                Util.runSQLNonQuery("UPDATE psaReconciliation SET autosubmit='TRUE' WHERE contractID='C1'");
                Click(w, "submitSelectedButton_Click");
            });
            Assert.Equal("C2/S1", Cell("SELECT group_concat(contractID||'/'||serviceID) FROM psaReconciliation WHERE autosubmit='TRUE'"));
            // Submitting queues one SUBMITPSA task.
            Assert.Equal(new[] { "SUBMITPSA" }, Sigs("KRN"));
        }

        [Fact]
        public void ExportWritesTwoFilesAndImportReadsThemBackAndTestsBothConnections()
        {
            Seed();
            InstallHelpers();
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Desktop));   // Mono's file dialog starts there
            string dir = Path.Combine(Path.GetTempPath(), "gui-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            WithWindow(w =>
            {
                string pick = Path.Combine(dir, "site.epp");
                Answer(d => { if (d.GetType().Name == "MessageBoxForm") d.DialogResult = DialogResult.OK;
                              else Pick(new[] { "sfdSettings", "ofdSettings" }.Select(n => Get<FileDialog>(w, n)).First(f => Get<Form>(f, "form") == d), pick); });
                Click(w, "exportSettingsToolStripMenuItem_Click");
                // Exporting to site.epp writes two files, one for credentials and one for
                // mappings.
                string creds = File.ReadAllText(Path.Combine(dir, "site_creds.epp")), mappings = File.ReadAllText(Path.Combine(dir, "site_mappings.epp"));
                Assert.Contains("name=\"ERA Servers\" value=\"|era6.example.test|\"", creds);
                Assert.Contains("ESETproduct=\"ESET Endpoint Security\" PSAservice=\"S1\"", mappings);
                Assert.Contains("groupName=\"Acme\" groupUUID=\"g-acme\"", mappings);

                // Both kinds of settings are cleared, so the imports must bring them back.
                Util.setToReg("ERA Servers", "|");
                Util.runSQLNonQuery("UPDATE esetProduct SET psaServiceID=''");
                Util.runSQLNonQuery("UPDATE esetGroup SET contractID=''");
                pick = Path.Combine(dir, "site_creds.epp");
                Click(w, "importSettingsToolStripMenuItem_Click");
                Assert.Equal("|era6.example.test|", Util.getFromReg("ERA Servers"));
                // The connection tests run after the import returns, so the pump waits up to 60
                // seconds for both success lines.
                Assert.True(Pump(() => Log(w).Contains("Successfully connected to Autotask server") && Log(w).Contains("Successfully connected to ERA server at FQDN [era6.example.test]"), 60000), Log(w));
                pick = Path.Combine(dir, "site_mappings.epp");
                Click(w, "importSettingsToolStripMenuItem_Click");
                Assert.Equal("S1", Cell("SELECT psaServiceID FROM esetProduct WHERE name='ESET Endpoint Security'"));
                Assert.Equal("C1", Cell("SELECT contractID FROM esetGroup WHERE uuid='g-acme'"));
                // Importing the mappings tests both connections again, which makes four success
                // lines in all.
                Assert.True(Pump(() => Log(w).Split('\n').Count(l => l.Contains("Successfully connected")) == 4, 60000), Log(w));
            });
            // Each import queues both interval signals; Distinct folds the repeats.
            Assert.Equal(new[] { "USERUPDATEDESETSYNCINTERVAL", "USERUPDATEDPSASYNCINTERVAL" }, Sigs("KRN").Distinct().OrderBy(s => s));
            Directory.Delete(dir, true);
        }

        [Fact]
        public void EraServerDialogRefusesAWrongPasswordThenTestsAndAddsTheServer()
        {
            Seed();
            InstallHelpers();
            Util.setToReg("ERA Servers", "|");
            OnGui(() =>
            {
                // The dialog adds the new server to the item collection of this detached list.
                var list = new ListView();
                var d = new ERAServerForm("Add", list.Items, "");
                d.Show(); Pump(() => false, 200);
                // Every modal box opened by the dialog is confirmed and its title recorded.
                var boxes = Answer(b => b.DialogResult = DialogResult.OK);
                Get<TextBox>(d, "serverTextBox").Text = "era6.example.test";
                Get<ComboBox>(d, "versionComboBox").SelectedItem = "6.3+";
                Get<NumericUpDown>(d, "portTextBox").Value = 2223;
                Get<TextBox>(d, "usernameTextBox").Text = "Administrator";
                Get<TextBox>(d, "passwordTextBox").Text = "wrong";
                Click(d, "AddButton_Click");
                // A failed test shows one "Connection Failed" box and leaves the server list
                // unchanged.
                Assert.Equal(new[] { "Connection Failed" }, boxes);
                Assert.Equal("|", Util.getFromReg("ERA Servers"));
                Get<TextBox>(d, "passwordTextBox").Text = "Era6Secret";
                Click(d, "AddButton_Click");
                Assert.Equal(new[] { "Connection Failed", "Connection OK" }, boxes);
                // With the right password a "Connection OK" box follows and the server is added to
                // the list.
                Assert.Single(list.Items);
            });
            Assert.Equal("|era6.example.test|", Util.getFromReg("ERA Servers"));
            // The password is stored encoded; decoding it gives back what was typed.
            Assert.Equal("Era6Secret", Util.passDecode(Util.getFromReg("era6.example.test Password")));
            var values = new List<string>();
            // Adding a server queues one ESETSINGLEDOWNLOAD task whose value is the FQDN.
            Assert.Equal(new[] { "ESETSINGLEDOWNLOAD" }, Sigs("KRN", values));
            Assert.Equal("era6.example.test", values[0]);
        }

        [Fact]
        public void MenuDialogsAreDisposedWhenTheyClose_SoTheFinalizerLeavesTheWindowRunning()
        {
            Seed();
            var sent = new HashSet<Form>();
            int boxes = 0;
            WithWindow(w =>
            {
                // the top dialog each tick: a message box is answered, Options opens its download filter and Feedback
                // sends an empty message (a box it owns) once, then each closes
                var seen = Answer(d =>
                {
                    // Only the topmost modal form is handled, so a box opened by a dialog is
                    // answered before the dialog itself is closed.
                    if (d != Application.OpenForms.Cast<Form>().Last(f => f.Modal)) return;
                    // Message boxes are confirmed and counted, and the count must be nonzero at
                    // the end.
                    if (d.GetType().Name == "MessageBoxForm") { boxes++; d.DialogResult = DialogResult.OK; }
                    else if (sent.Add(d) && !(d is HelpAbout) && !(d is DownloadFilter))
                        d.BeginInvoke((Action)(() => Click(d, d is ToolsOptions ? "downloadFilterButton_Click" : "sendButton_Click")));
                    else d.Close();
                });
                foreach (string menu in new[] { "toolsOptions_Click", "helpAbout_Click", "helpFeedback_Click" }) Click(w, menu);
                // Titles can repeat across ticks, so distinct titles are compared in the order
                // they first appeared.
                Assert.Equal(new[] { "Options", "DownloadFilter", "About", "Feedback" }, seen.Distinct());
                Assert.NotEqual(0, boxes);
                // Closing must have disposed each dialog that was handled.
                Assert.All(sent, d => Assert.True(d.IsDisposed));
                // what the collector finalizes now must not lay out a dialog whose fonts it has already finalized
                sent.Clear();
                GC.Collect(); GC.WaitForPendingFinalizers();
                Pump(() => false, 300);
            });
        }

        [Fact]
        public void DownloadFilterShowsHidesInvertsAndShowsAll()
        {
            Seed();
            // Names the criteria shown as tree nodes; the DLFilter rows give Account Type three
            // entries and Ticket Priority one.
            Util.setToReg("__DownloadTabs", "Account Type|Ticket Priority");
            Util.runSQLNonQuery("INSERT INTO DLFilter VALUES ('Account Type','1','Customer','TRUE','TRUE'),('Account Type','2','Lead','TRUE','TRUE'),('Account Type','6','Vendor','FALSE','FALSE'),('Ticket Priority','1','High','TRUE','TRUE')");
            // Account Type rows as "name=show" in id order.
            string Shown() => Cell("SELECT group_concat(name||'='||show) FROM (SELECT name, show FROM DLFilter WHERE criterion='Account Type' ORDER BY id)");
            OnGui(() =>
            {
                var d = new DownloadFilter();
                d.Show(); Pump(() => false, 200);
                var tree = Get<TreeView>(d, "DFtreeView");
                var grid = Get<DataGridView>(d, "DFdataGridView");
                Assert.Equal(new[] { "Account Type", "Ticket Priority" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
                // Clicking the first node loads its three rows into the grid.
                Call(d, "DFtreeView_NodeMouseClick", tree, new TreeNodeMouseClickEventArgs(tree.Nodes[0], MouseButtons.Left, 1, 0, 0));
                Assert.Equal(3, grid.Rows.Count);
                // Selects the first cell of each named row; it hides the static Pick inside this
                // test.
                void Pick(params string[] names) { grid.ClearSelection(); foreach (string n in names) grid.Rows[Row(grid, "Name", n)].Cells[0].Selected = true; }
                Pick("Customer"); Click(d, "DFHide_Click");
                Assert.Equal("Customer=FALSE,Lead=TRUE,Vendor=FALSE", Shown());
                Click(d, "DFShow_Click");
                Assert.Equal("Customer=TRUE,Lead=TRUE,Vendor=FALSE", Shown());
                Pick("Customer", "Vendor"); Click(d, "DFInvertSelection_Click");
                // Invert flips each selected row: Customer goes from TRUE to FALSE and Vendor from
                // FALSE to TRUE.
                Assert.Equal("Customer=FALSE,Lead=TRUE,Vendor=TRUE", Shown());
                // A selected cell in the Show column also picks its row for the flip.
                grid.ClearSelection(); grid.Rows[Row(grid, "Name", "Lead")].Cells["Show"].Selected = true;
                Click(d, "DFInvertSelection_Click");
                Assert.Equal("Customer=FALSE,Lead=FALSE,Vendor=TRUE", Shown());
                Click(d, "DFShowAll_Click");
                Assert.Equal("Customer=TRUE,Lead=TRUE,Vendor=TRUE", Shown());
                d.Dispose();
            });
        }

        [Fact]
        public void MaintenanceQueuesInflateAndDeflateAndRunsRestartAndStop()
        {
            Seed();
            WithWindow(w =>
            {
                // Inflate and deflate each queue one task; the order is not fixed, so they are
                // compared sorted.
                Click(w, "inflateToolStripMenuItem_Click");
                Click(w, "deflateToolStripMenuItem_Click");
                Assert.Equal(new[] { "DEFLATEPSA", "INFLATEPSA" }, Sigs("KRN").OrderBy(s => s));
                // Without Autotask credentials, inflate queues nothing and logs what is missing.
                Util.setToReg("xCreds", "");
                Click(w, "inflateToolStripMenuItem_Click");
                Assert.Empty(Sigs("KRN"));
                Assert.Contains("You need to setup credentials to your Autotask server", Log(w));
                // no service manager and every process named mono-sgen under Mono: the code runs and says so
                Click(w, "restartServiceToolStripMenuItem_Click");
                Assert.Contains("Restarting Plug-in Service - FAILED", Log(w));
                Click(w, "stopESETModuleToolStripMenuItem_Click");
                Click(w, "stopPSAModuleToolStripMenuItem_Click");
                Assert.Contains("Stopping ESET Module", Log(w));
                Assert.Contains("Stopping Autotask Module", Log(w));
                Assert.DoesNotContain("Failed to stop", Log(w));
            });
        }

        [Fact]
        public void ConsoleHelpAndDoubleClickHandTheirAddressToTheSystem()
        {
            Seed();
            // Mono here has no URL handler: Process.Start(url) throws, which shows that the address was handed over
            static void Opens(Action a) => Assert.Contains("Process.Start", Assert.Throws<Win32Exception>(a).StackTrace);
            WithWindow(w =>
            {
                Opens(() => Click(w, "eSETConsoleToolStripMenuItem_Click"));
                // The console address is built from the first ERA server in the list.
                Assert.Contains("Opening ERAv6 console at https://era6.example.test/era/webconsole", Log(w));
                Opens(() => Click(w, "tsmiToolsPSA_Click"));
                Opens(() => Click(w, "manualToolStripMenuItem_Click"));

                var grid = Get<DataGridView>(w, "ticketsGridView");
                Get<TabControl>(w, "tabControlMain").SelectedTab = Get<TabPage>(w, "tabPageTickets");
                Assert.True(Pump(() => grid.Rows.Count == 1));
                FieldInfo psa = typeof(EPPguiMainScreen).GetField("PSA", Any);
                EPPFixture.Drain("GUI");
                // Double-clicks the Ticket cell of the only ticket row.
                Call(w, "ticketsGridView_CellContentDoubleClick", grid, new DataGridViewCellEventArgs(grid.Columns["Ticket"].Index, 0));
                Assert.Empty(Sigs("GUI"));   // Autotask has no record address
                // PSA is a static field, so switching it changes how the open window builds the
                // address; finally restores Autotask even when the call throws.
                psa.SetValue(null, "NetSuite");
                try { Call(w, "ticketsGridView_CellContentDoubleClick", grid, new DataGridViewCellEventArgs(grid.Columns["Ticket"].Index, 0)); }
                finally { psa.SetValue(null, "Autotask"); }
                var values = new List<string>();
                Sigs("GUI", values);
                // The address carries the ticket ID, T1.
                Assert.Contains(values, v => v.EndsWith("STATUS.Navigating to:https://system.eu2.netsuite.com/app/crm/support/supportcase.nl?id=T1"));
            });
        }

        [Fact]
        public void ExportSkipsMachineRuntimeAndDebugKeys()
        {
            Seed();
            // Names that the export must leave out.
            string[] skipped = { "PSA", "DB path", "EPPversion", "DB created", "SyncESET", "SyncPSA", " Version", "Total ERA servers", "Total Seat Count",
                                 "EPPeset Ran", "AutotaskAccountsLastRequestDate", "__Endpoints.sql", "CONSENTGUI", "AutoSubmitGUI", "EPPesetArgGUI",
                                 "ERAS5.3 used", "ERAS6.3 used", "dbgGUI", "HeartbeatGUI", "Last GUI Update", "ESTAT Installation Key", "InstallDir" };
            List<string> before = Util.getValueNames();
            // Only names missing from the registry are added, and only those are deleted in
            // finally; "GUI kept" has GUI in its name but is not on the list.
            List<string> added = skipped.Skip(4).Concat(new[] { "GUI kept" }).Except(before).ToList();   // the first four are the fixture's
            foreach (string k in added) Util.setToReg(k, "x");
            try
            {
                // The true/false arguments give the export with registry keys; none of the skipped
                // names may appear, while the encoded ERA password is kept.
                var names = XElement.Parse(EPPguiMainScreen.buildSettingsContents(true, false)).Element("RegistryKeys").Elements().Select(e => e.Attribute("name").Value).ToList();
                Assert.Empty(names.Intersect(skipped));
                Assert.Contains("GUI kept", names);
                Assert.Contains("era6.example.test Password", names);
                // The other argument pair exports no RegistryKeys element.
                Assert.Null(XElement.Parse(EPPguiMainScreen.buildSettingsContents(false, true)).Element("RegistryKeys"));
            }
            finally { foreach (string k in added) Util.deleteFromReg(k); }
        }

        [Fact]
        public void InstallSettingsWaitsForTheDatabaseAndInstallGroupsUpdatesKnownRowsOnly()
        {
            Seed();
            string settings = "<EPPSettings><RegistryKeys><regEntry name=\"Imported Key\" value=\"v1\" /></RegistryKeys>" +
                "<Groups><group serverFQDN=\"era6.example.test\" groupName=\"Globex\" groupUUID=\"g-globex\" PSAContract=\"C2\" description=\"d\" priority=\"P\" rank=\"9\" />" +
                "<group serverFQDN=\"era6.example.test\" groupName=\"Nowhere\" groupUUID=\"g-new\" PSAContract=\"C1\" /></Groups>" +
                "<Priorities><group serverFQDN=\"era6.example.test\" groupName=\"Infected\" groupUUID=\"d-inf\" PSAContract=\"\" description=\"\" type=\"dynamic\" priority=\"High\" rank=\"1\" /></Priorities>" +
                "<Products><product ESETproduct=\"ESET File Security\" PSAservice=\"S2\" /></Products></EPPSettings>";
            Util.deleteFromReg("Imported Key");
            Util.setToReg("DB created", "FALSE");
            // While "DB created" is FALSE, installSettings returns null without writing the key or
            // queuing a signal.
            Assert.Null(EPPguiMainScreen.installSettings(settings));
            Assert.Equal("", Util.getFromReg("Imported Key"));
            Assert.Empty(Sigs("KRN"));
            Util.setToReg("DB created", "TRUE");
            // With the database ready it writes the registry key, queues both interval signals and
            // returns the parsed settings.
            XElement x = EPPguiMainScreen.installSettings(settings);
            Assert.Equal("v1", Util.getFromReg("Imported Key"));
            Assert.Equal(new[] { "USERUPDATEDESETSYNCINTERVAL", "USERUPDATEDPSASYNCINTERVAL" }, Sigs("KRN").OrderBy(s => s));
            // Groups are updated only when their UUID already exists in esetGroup.
            Static("EPPguiMainScreen", "installGroupsAndProducts", x);
            // without "type" the rest of the optional attributes are dropped and the group stays static
            Assert.Equal("C2|d|static||", Cell("SELECT contractID||'|'||description||'|'||type||'|'||priority||'|'||rank FROM esetGroup WHERE uuid='g-globex'"));
            // The unknown group g-new is not inserted.
            Assert.Equal("0", Cell("SELECT count(*) FROM esetGroup WHERE uuid='g-new'"));
            // The priority entry sets priority and rank on the existing dynamic group.
            Assert.Equal("High|1", Cell("SELECT priority||'|'||rank FROM esetGroup WHERE uuid='d-inf'"));
            Assert.Equal("S2", Cell("SELECT psaServiceID FROM esetProduct WHERE name='ESET File Security'"));
            Util.deleteFromReg("Imported Key");
            // Drains the log lines the import queued.
            Sigs("GUI");
        }

        [Fact]
        public void GetTableNamesColumnsByTheStoredHeadersInQueryOrder()
        {
            Seed();
            // The query stored under "__Probe.sql" that GetTable runs for the name "Probe".
            Util.setToReg("__Probe.sql", "SELECT id, name, unitPrice FROM psaService");
            Util.setToReg("__Probe.headers", "Service ID|Service Name");
            // The second argument is appended to the stored query, so " WHERE id='S2'" leaves the
            // single File seat row.
            var t = (DataTable)Static("UtilGUI", "GetTable", "Probe", " WHERE id='S2'");
            // Headers rename columns by position: id becomes Service ID and name becomes Service
            // Name, while unitPrice, having no header, keeps its own name.
            Assert.Equal(new[] { "Service ID", "Service Name", "unitPrice" }, t.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            Assert.Equal("File seat", t.Rows.Cast<DataRow>().Single()["Service Name"]);
            Util.setToReg("__Probe.headers", "A|B|C|D");
            // Four headers for three columns make GetTable throw.
            Assert.ThrowsAny<Exception>(() => Static("UtilGUI", "GetTable", "Probe", ""));
        }
    }
}
