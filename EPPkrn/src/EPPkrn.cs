using System;
using System.ServiceProcess;
using System.ComponentModel; 
using System.Data;
using System.IO;
using System.Diagnostics;
using System.Timers;
using System.Text.RegularExpressions;
using System.Reflection;
using System.Collections.Generic;
using System.Web.Script.Serialization;
using System.Security.Principal;
using Microsoft.Win32;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using EPPutilCore;
using EStats;


namespace EPPkrn
{
    public partial class EPPkrn : ServiceBase
    {
        #region vars
        public EPPkrn()
        {
            InitializeComponent();
        }

        private static double millisecond = 1.0;
        /// <summary>
        /// All values are in milliseconds, e.g. 120 minutes is 7,200,000 and 12 hours is
        /// 43,200,000.
        /// </summary>
        private static double second = 1000.0 * millisecond;
        private static double minute = 60.0 * second;
        private static double hour = 60.0 * minute;

        private static System.Timers.Timer Dtimer = new System.Timers.Timer(2.0 * second);
        private static System.Timers.Timer GUItimer = new System.Timers.Timer(1.0 * second);
        private static System.Timers.Timer PSAtimer = new System.Timers.Timer(120.0 * minute);
        private static System.Timers.Timer ESETtimer = new System.Timers.Timer(120.0 * minute);
        /// <summary>
        /// OnStart returns at once; setup runs 5 seconds later on this timer's thread.
        /// </summary>
        private static System.Timers.Timer InitializationTimer = new System.Timers.Timer(5.0 * second);
        private static System.Timers.Timer ESTATStimer = new System.Timers.Timer(12.0 * hour);

        private static bool ESETinProgress = false;
        private static bool PSAinProgress = false;
        private static bool ESETdisabled = false;
        private static bool PSAdisabled = false;

        private static DateTime ESETnext;
        private static DateTime PSAnext;

        private static EStats.EStats estat = null;
        private static string PSA = "";
        private static string InstallationKey = "";
        private static bool EStatStarted = false;
        #endregion vars

        #region Start-n-Stop
        protected override void OnStart(string[] args)
        {
            InitializationTimer.Elapsed += InitializationTick;
            InitializationTimer.Start();

            // Start Dtimer for Debugging only
            Dtimer.Elapsed += CheckDebug;
            Dtimer.Start();
        }


        private void CheckDebug(Object sender, ElapsedEventArgs e)    // Dbg code for running under VS
        {
            // The timer is stopped only once the flag is TRUE; until then the registry is read
            // every 2 seconds.
            if (Util.getFromReg("DBGKRN", "FALSE") == "TRUE")
            {
                Dtimer.Stop();
                System.Diagnostics.Debugger.Launch();
            }
        }


        /// <summary>
        /// Queues up SOLVEREN sync operation in the signal queue
        /// </summary>
        private static void ESETtick(Object sender, ElapsedEventArgs e)
        {
            // The timer keeps firing at its old interval after sync is disabled, so the registry
            // is checked again on every tick.
            int interval = Int32.Parse(Util.getFromReg("SyncIntervalSOLVEREN", "120"));
            if (interval > 0)
            {
                Util.logToGUI("GREEN.Queuing Sync for SOLVEREN");
                // This only queues a signal. The sync itself runs on the queue loop, so SOLVEREN
                // and PSA syncs never overlap.
                Util.sendSig("REFRESHESET", "KRN", 150, "", false);
            }
            else
            {
                Util.logToGUI("GREEN.Sync for SOLVEREN is disabled");
            }
        }

        /// <summary>
        /// Queues up PSA operation in the signal queue
        /// </summary>
        private static void PSAtick(Object sender, ElapsedEventArgs e)
        {
            int interval = Int32.Parse(Util.getFromReg("SyncIntervalPSA", "120"));
            if (interval > 0)
            {
                Util.logToGUI($"GREEN.Queuing Sync for {PSA}");
                Util.sendSig("REFRESHPSA", "KRN", 150, "", false);
            }
            else
            {
                Util.logToGUI($"GREEN.Sync for {PSA} is disabled");
            }
        }

        /// <summary>
        /// This is the tick tock method that runs at one second intervals
        /// 
        /// Note this tick method is executed by the Timer every so many ticks
        /// </summary>
        private static void GUItick(Object sender = null, ElapsedEventArgs e = null)    {
            GUItick();
        }

        /// <summary>
        /// Same as above but called from within the code
        /// </summary>
        private static void GUItick()
        {
            Util.cleanInbox("GUI", 500);
            // While either sync runs, no countdown is sent, so the GUI only receives the
            // in-progress counters sent from CallProcess.
            if (!ESETinProgress && !PSAinProgress)
            {
                // SOLVEREN timers
                if (ESETdisabled)
                {
                    Util.sendSig("ESETSYNCDISABLED", "GUI", 100, PSA, false);
                }
                else
                {
                    TimeSpan span = ESETnext - DateTime.Now;
                    // The value is whole seconds until the next expected tick, e.g. 7200 just
                    // after a 120-minute start, and it can be negative once that time has passed.
                    Util.sendSig("COUNTDOWNESET", "GUI", 100, $"{Convert.ToInt32(span.TotalSeconds)}", true);
                }
                // And PSA Timers
                if (PSAdisabled)
                {
                    Util.sendSig("PSASYNCDISABLED", "GUI", 100, PSA, false);
                }
                else
                {
                    TimeSpan span = PSAnext - DateTime.Now;
                    Util.sendSig("COUNTDOWNPSA", "GUI", 100, $"{Convert.ToInt32(span.TotalSeconds)}", true);
                }
            }
        }

        protected override void OnStop()
        {
            Util.Dbg("EPPkrn Service Stopping");
        }
        #endregion Start-n-Stop

        private static void firstRunTasks()
        {
            PSA = Util.getFromReg("PSA");
            // With no PSA configured, no DB is created and EStats is not initialised, but the
            // timers and the queue loop still start.
            if (PSA == "") return;

            if (Util.getFromReg("EPPversion") != "")
            {
                Util.Dbg("First Run");
            }

            // Do fresh Installation tasks
            if (Util.getFromReg("FreshInstall") == "TRUE")
            {
                FreshInstallTasks();
            }

            // Create DB, log, write stuff to registry & reset Dates
            Util.Dbg("About to create DB");
            try
            {
                Util.dbCreate();
                Util.Dbg("DB created");
                Util.logToGUI("DB created");
                Util.setToReg("DB created", "TRUE");
            }
            catch (Exception e)
            {
                Util.Dbg("RED.DB Creation failed: " + e.ToString());
            }

            // delete last modified dates
            Util.deleteFromReg("AutotaskAccountsLastRequestDate");
            Util.deleteFromReg("AutotaskServicesLastModifiedDate");
            Util.logToGUI("Last Modified Dates were reset");

            // processEstats runs its body once per process; after that only the 12-hour timer
            // reports.
            processEstats();            // includes first time init of EStat and its first report


            Util.logToGUI("End First Run Tasks...");
        }

        private static void FreshInstallTasks()
        {
            if (Util.getFromReg("EPPversion") != "")
            {
                Util.Dbg("Fresh Install");
            }

            try
            {
                Util.deleteFromReg("SyncSOLVEREN");
                Util.deleteFromReg("SyncPSA");
                Util.deleteFromReg("ERA Servers");
                Util.deleteFromReg("xCreds");
                Util.deleteFromReg("DB created");   // so dbCreate makes the tables again in the reset DB

                // Reset debug flags
                
                Util.setToReg("DBGPSA", "FALSE");
                Util.setToReg("DBGESET", "FALSE");
                Util.setToReg("DBGKRN", "FALSE");
                Util.setToReg("DBGGUI", "FALSE");
            }
            catch { }
            
            //
            // Get the install folder (i.e. Program Files)
            //
            string p = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86) + "\\SOLVEREN\\SOLVEREN PSA Plug-in";
            //
            // Set EPP version
            //
            string version = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            Util.setToReg("EPPversion", version);
            Util.logToGUI("EPPversion Stored: " + version);
            Util.Dbg("EPPversion Stored: " + version);
            Util.Dbg($"Install folder = {p}");

            // Reset Registry
            //
            Util.Dbg("Registry was reset");

            // Delete DB
            string dbFolder = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\SOLVEREN\\SOLVEREN PSA Plug-in\\database";
            string mydb = dbFolder + "\\EPP.sqlite";
            try
            {
                // File.Delete throws if the file is in use; the failure is logged and the
                // fresh-install steps continue.
                File.Delete(mydb);  // this will fail if the DLL is using the db
                Util.Dbg("DB was reset");
            }
            catch
            {
                Util.Dbg("DB reset FAILED, will empty tables instead");
            }
            // The sync counters restart at "0" after their keys were deleted above.
            Util.setToReg("SyncSOLVEREN", "0");
            Util.setToReg("SyncPSA", "0");

            // Do more fresh install tasks via the PSA wrapper: set up its sqlite tables
            //
            CallProcess(PSA, "/SETSQL");
            
            Util.logToGUI("Fresh Install -- Now we're ready");
            // This is cleared only at the end, so an exception earlier, such as Process.Start
            // failing in CallProcess, leaves FreshInstall TRUE and the tasks run again on the next
            // start.
            Util.setToReg("FreshInstall", "FALSE");
        }

        #region EstatStuff
        /// <summary>
        /// This is called by the timer; reports on the current seat count for each product (from the local DB) for this SaaS company
        /// </summary>
        private static void EstatsTick(object sender, ElapsedEventArgs e)
        {

            if (ReportSeatCountPerProduct2EStat(InstallationKey))
                {
                    Util.logToGUI("EStats Report transmitted");
                    Util.Dbg("EStats Report transmitted");
                }
                else
                {
                    Util.logToGUI("RED.EStats Connection Failed");
                    Util.Dbg("EStats Connection Failed");
                }
        }
        #endregion EstatsStuff
        /// <summary>
        /// 
        // This is where we wait for the UI to purge the log, then run first setup tasks
        /// </summary>
        private void InitializationTick(Object sender, ElapsedEventArgs e)
        {
            // Stop InitializationTimer
            InitializationTimer.Stop();

            // Do First Setup Tasks
            System.Diagnostics.Debug.WriteLine("About to run First Setup Tasks");
            // The timer is stopped first because this handler never returns: the queue loop at the
            // end holds this thread for the life of the service. Left running, the timer would
            // fire again every 5 seconds and start another copy of the setup and the loop.
            firstRunTasks();

            // Start GUI Timer
            GUItimer.Elapsed += GUItick;
            GUItimer.Start();

            // Start SOLVEREN Sync Timer
            int interval = Int32.Parse(Util.getFromReg("SyncIntervalSOLVEREN", "120"));
            
            ESETtimer.Elapsed += ESETtick;
            // Timer.Interval rejects zero or negative values: 0 or less leaves the default
            // interval and means disabled, as in the tick and Update methods.
            if (interval > 0) ESETtimer.Interval = interval * minute; else ESETdisabled = true;
            // This is only for the GUI countdown; the timer itself does not expose its next fire
            // time.
            ESETnext = DateTime.Now.AddMinutes(interval);
            Util.Dbg($"ESETnext = {ESETnext}");
            ESETtimer.Start();

            // Start PSA Sync Timer
            // At this point, the PSA has not been synced, so the count persisted in the registry / Sqlite will show zero until the first sync occurs
            int psaInterval = Int32.Parse(Util.getFromReg("SyncIntervalPSA", "120"));
            PSAtimer.Elapsed += PSAtick;
            if (psaInterval > 0) PSAtimer.Interval = psaInterval * minute; else PSAdisabled = true;
            PSAnext = DateTime.Now.AddMinutes(psaInterval);
            Util.Dbg($"PSAnext = {PSAnext}");
            PSAtimer.Start();

            
            // Report to SOLVEREN
            //
            ESTATStimer.Elapsed += EstatsTick;
            ESTATStimer.Start();

            Util.Dbg("Estat time started");



            // and start the queue-processing loop
            while (true) processQueue();
        }

        /// <summary>
        /// This runs in a loop all the time, waiting for the EPPpsa, EPPeset, or EPPgui to send it a signal of what to do next
        /// </summary>
        private static void processQueue()
        {
            string sigValue = "";
            string sig = Util.getSig("KRN", ref sigValue);          // its signal
            
            // EMPTYQUEUE is not logged because it arrives every 500 ms while idle.
            if( sig.ToUpper() != "EMPTYQUEUE" ) Util.Dbg($"ProcessQueue, sig = {sig}, sigValue = {sigValue}" );

            // Signal names are compared case-insensitively.
            switch (sig.ToUpper())
            {
                case "EMPTYQUEUE":
                    // This poll delay is the longest a queued signal waits before it is handled.
                    System.Threading.Thread.Sleep(500);
                    break;
                // These keep ESETnext and PSAnext aligned with the restarted timers, so the GUI
                // countdown matches the next real tick.
                case "USERUPDATEDESETSYNCINTERVAL":
                    UpdateESETsync();
                    break;
                case "USERUPDATEDPSASYNCINTERVAL":
                    UpdatePSAsync();
                    break;

                case "ESETSINGLEDOWNLOAD":      // this is NO LONGER even used, but leave it here in case, b/c ERAS only as of this version of EPP!
                    SolverenSingleDownload(sigValue);
                    UpdateESETsync();
                    break;
                case "DOWNLOADESET":
                case "REFRESHESET":
                    SolverenDownloadRefresh();
                    // Called after every sync because Stop/Start inside the sync restarted the
                    // timer from zero.
                    UpdateESETsync();
                    break;
                case "REFRESHPSA":
                    PSADownloadRefreshSubmit("/Refresh");
                    UpdatePSAsync();
                    break;
                case "INFLATEPSA":
                    PSADownloadRefreshSubmit("/Inflate");
                    UpdatePSAsync();
                    break;
                case "DEFLATEPSA":
                    PSADownloadRefreshSubmit("/Deflate");
                    UpdatePSAsync();
                    break;
                case "BASEPSA":
                    PSADownloadRefreshSubmit("/Base");
                    UpdatePSAsync();
                    break;
                case "DOWNLOADPSA":
                    PSADownloadRefreshSubmit("/Download");
                    UpdatePSAsync();
                    break;
                case "SUBMITPSA":
                    PSADownloadRefreshSubmit("/Submit");
                    UpdatePSAsync();
                    break;
                default:
                    Util.logToGUI($"Unknown signal: {sig}");
                    break;
            }
        }


        private static void UpdatePSAsync()
        {
            int interval = Int32.Parse(Util.getFromReg("SyncIntervalPSA", "120"));
            if (interval > 0)
            {
                PSAnext = DateTime.Now.AddMinutes(interval);
                Util.Dbg($"PSAnext = {PSAnext}");
                PSAtimer.Interval = interval * minute;
                Util.logToGUI($"BLUE.Sync interval for {PSA} is now {interval} min.");
                PSAdisabled = false;
            }
            else
            {
                Util.logToGUI($"BLUE.AutoSync has been disabled for {PSA}");
                PSAdisabled = true;
            }
        }

        private static void UpdateESETsync()
        {
            int interval = Int32.Parse(Util.getFromReg("SyncIntervalSOLVEREN", "120"));
            if (interval > 0)
            {
                ESETnext = DateTime.Now.AddMinutes(interval);
                Util.Dbg($"ESETnext = {ESETnext}");
                ESETtimer.Interval = interval * minute;
                Util.logToGUI($"BLUE.Sync interval for SOLVEREN is now {interval} min.");
                ESETdisabled = false;
            }
            else
            {
                Util.logToGUI("BLUE.AutoSync has been disabled for SOLVEREN");
                ESETdisabled = true;
            }

        }

        // Downloads and performs refresh of class csv sync from PSA / Refresh 
        // And/or for PSA / Submit
        private static void PSADownloadRefreshSubmit(string PSAoperation)    // e.g. /Refresh, /Submit, /Base, /Inflate, /Deflate or /Download
        {
            if (PSA == "") return;
            Util.sendSig("PSASYNCINPROGRESS", "GUI", 100, "", true);
            PSAinProgress = true;
            // The timer is stopped while the helper runs so it cannot queue another sync during a
            // long run. Start then restarts the full interval, which is why the caller resets
            // PSAnext afterwards.
            PSAtimer.Stop();
            Util.logToGUI($"GREEN.{PSA} sync in progress");
            if (CallProcess(PSA, PSAoperation))
                Util.logToGUI($"GREEN.{PSA} server has synced");
            else
            {
                Util.logToGUI($"RED.{PSA} server sync FAILED");
            }
            PSAinProgress = false;
            PSAtimer.Start();
        }

        private static void SolverenDownloadRefresh()
        {
            if (PSA == "") return;
            Util.sendSig("ESETSYNCINPROGRESS", "GUI", 100, "0", true);
            ESETinProgress = true;
            // Same as for the PSA timer: no SOLVEREN tick is queued during the run, and Start
            // restarts the full interval.
            ESETtimer.Stop();
            Util.logToGUI("GREEN.SOLVEREN Sync in progress");
            if (Util.getFromReg("ERA Servers") != "")
            {
                // The ERA Servers value holds server fqdns separated by '|'.
                string[] servers = Util.getFromReg("ERA Servers").Split('|');
                // each server is an fqdn; its version (from the registry) is used to find the EPPesetxxx.exe to run
                foreach (string fqdn in servers)
                {
                    // Empty entries, such as the one from the leading '|', are skipped.
                    if (!fqdn.Equals(""))
                    {

                        string version = Util.getFromReg($"{fqdn} Version");
                        Util.logToGUI("Will refresh FROM SOLVEREN Server at FQDN: [" + fqdn + "], version: " + version);
                        // The call below passes no arguments, so EPPesetArg2 is rewritten for each
                        // server before its helper is started.
                        Util.setToReg("EPPesetArg2", fqdn);
                        // The helper folder comes from the server's stored version, e.g. "6.4"
                        // gives "ESET6.4". CallProcess maps that to "ESET6.3" and runs
                        // ...\ESET PSA Plug-in\ESET6.3\EPPeset6.3.exe.
                        if (CallProcess($"ESET{version}"))
                        {
                            Util.logToGUI($"GREEN.ERAS Server {fqdn} synced");
                        }
                        else
                        {
                            Util.logToGUI($"RED.ERAS Server {fqdn} sync FAILED");
                        }
                    }
                }
            }
            Util.logToGUI($"GREEN.All SOLVEREN Servers have synced");
            ESETinProgress = false;
            ESETtimer.Start();
        }

        // Syncs a single SOLVEREN server, given its fqdn
        private static void SolverenSingleDownload(string sigValue)
        {
            if (PSA == "") return;
            Util.sendSig("ESETSYNCINPROGRESS", "GUI", 100, "0", true);
            ESETinProgress = true;
            ESETtimer.Stop();

            Util.logToGUI("GREEN.SOLVEREN sync in progress");
            string fqdn = sigValue;
            string version = Util.getFromReg($"{fqdn} Version");
            Util.logToGUI("Will refresh FROM SOLVEREN Server at FQDN: [" + fqdn + "], version: " + version);
            Util.setToReg("EPPesetArg2", fqdn);
            if (CallProcess($"ESET{version}"))
                Util.logToGUI($"GREEN.SOLVEREN server {fqdn} has synced");
            else
                Util.logToGUI($"RED.SOLVEREN server {fqdn} sync FAILED");
            ESETtimer.Start();
            ESETinProgress = false;
        }

        #region ESTATstuff  // EStats Processing
        private static void processEstats()
        {
            if (EStatStarted) return;

            // PSA is lowercased here so it matches the switch below; firstRunTasks stored it
            // unchanged.
            PSA = Util.getFromReg("PSA").ToLower();
            Util.Dbg($"PSA = {PSA}");
            if( PSA == "" ) return; // too soon
            InstallationKey = Util.getFromReg("ESTAT Installation Key");

            if (InstallationKey == "")
            {
                Util.Dbg("No installation key found, requesting a fresh one");
                estat = new EStats.EStats();
                string eStatPSA = "";

                // Any other PSA name leaves eStatPSA empty when the key is requested.
                switch (PSA)
                {
                    case "autotask":
                        eStatPSA = "psaat";
                        break;
                    case "netsuite":
                        eStatPSA = "psans";
                        break;
                    case "salesforce":
                        eStatPSA = "psasf";
                        break;
                    case "connectwise":
                        eStatPSA = "psacw";
                        break;
                    case "tigerpaw":
                        eStatPSA = "psatp";
                        break;
                }
                estat = new EStats.EStats();
                
                InstallationKey = estat.GetKey(eStatPSA);
                Util.setToReg("ESTAT Installation Key", InstallationKey);
            }
            Util.Dbg($"Installation Key = {InstallationKey}");

            if (ReportSeatCountPerProduct2EStat(InstallationKey))
            {
                Util.logToGUI("EStats Connection Initialized");
            }
            else
            {
                Util.logToGUI("RED.EStats Connection Failed");
            }
            // Set even when the report failed, so a failed first report is retried only by the
            // 12-hour timer.
            EStatStarted = true;     // run once-only
        }

        /// <summary>
        /// ESTAT REPORTING
        /// ===============
        /// 
        /// This method runs every 12 hours while the service is running.  It gets the current product seat counts (as currently in
        /// the local DB) and transmits them to EStats.  Registry is also updated for user visual reporting within
        /// the SOLVEREN PSA Configurator (Config) panel.
        /// </summary>
        private static bool ReportSeatCountPerProduct2EStat(string InstallationKey)
        {
            Util.Dbg($"Estat key:  {InstallationKey}");
            
            // Create a Estat object
            estat = new EStats.EStats();
            estat.Installation_name = $"{PSA} - {Util.getFromReg("PSA")}";
            estat.Plugin_version = $"{PSA} v{Util.getFromReg("EPPversion")}";

            // ==================
            // 1. Licensing Status
            // ==================
            //
            List<EStats.EStats.eraLicense> licenses = new List<EStats.EStats.eraLicense>();
            DataTable dt = Util.runSQLFillTable("SELECT * FROM esetLicense");

            if (dt == null)
            {
                Util.logToGUI("RED.DataTable Licenses did not fill up");
            }

            string license = "";

            // now get each license's partner, prodName, expDate, and seatCount
            if (dt != null && dt.Rows.Count > 0)
            {
                foreach (DataRow row in dt.Rows)
                {
                    licenses.Add(new EStats.EStats.eraLicense(row["licensedTo"].ToString(), row["partnerId"].ToString(), row["prodName"].ToString(), row["expires"].ToString(), Int32.Parse(row["seats"].ToString())));
                    // This is overwritten on every row, so only the last licence's details are
                    // appended to the installation name.
                    license = $" -- License ID: {row["licId"]}, Partner ID: {row["partnerId"]}, Licensed To: {row["licensedTo"]}";
                }
                estat.Installation_name += license;
                Util.Dbg($"EStat installation name = {estat.Installation_name}");
            }
            // ===================
            // 2. Endpoint Count
            // =================== 
            string qryr = "SELECT esetEndpoint.productName As product, Count(esetEndpoint.productName) As seats FROM esetEndpoint INNER JOIN esetGroup On esetEndpoint.groupID = esetGroup.uuid WHERE esetGroup.type = 'static' And esetEndpoint.active = 'TRUE' Group By esetEndpoint.productName";
            DataTable seatTable = Util.runSQLFillTable(qryr);

            int totalSeats = 0;
            List<EStats.EStats.Product> myproducts = new List<EStats.EStats.Product>();
            
            if (seatTable != null)
            foreach (DataRow row in seatTable.Rows)
            {
                string product = row["product"].ToString();
                int seatsPerProduct = Int32.Parse(row["seats"].ToString());
                totalSeats += seatsPerProduct;
                myproducts.Add(new EStats.EStats.Product(product, seatsPerProduct));
                Util.Dbg("Prod=" + product + ":" + seatsPerProduct.ToString() + " seats");
            }
            // The total is the sum over products, e.g. 10 + 5 seats gives 15. It is stored for
            // display even when nothing is sent.
            Util.setToReg("Total Seat Count", totalSeats.ToString());
            estat.Client_solveren_count = totalSeats;
            Util.Dbg("Estats Total Seats: " + totalSeats.ToString());
            string eraServers = Util.getFromReg("ERA Servers", "|");
            string[] serverNames = eraServers.Split('|');
            // The list has empty ends, e.g. "|a|b|" splits into "", "a", "b" and "", so the
            // empty entries are not counted: 2 servers.
            int serverCount = serverNames.Count(s => s != "");
            Util.setToReg("Total ERA servers", serverCount.ToString());
            estat.Server_count  = serverCount;
            Util.Dbg("Estats Server count: " + serverCount.ToString());

            // and Report everything to Estats
            try // to connect to SOLVEREN's ESTAT server
            {
                // And send it along to SOLVEREN; Send is capable of sending a Product list, a license list, or both
                if (myproducts.Count > 0 && licenses.Count > 0)
                {
                    estat.Send(InstallationKey, myproducts.ToArray(), licenses.ToArray());
                    Util.Dbg($"Sent {myproducts.Count} products and {licenses.Count} licenses to EStats");
                }
                else if (myproducts.Count > 0)
                {
                    estat.Send(InstallationKey, myproducts.ToArray());
                    Util.Dbg($"Sent {myproducts.Count} products to EStats");
                }
                else if (licenses.Count > 0)
                {
                    estat.Send(InstallationKey, licenses.ToArray());
                    Util.Dbg($"Sent {licenses.Count} licenses to EStats");
                }
                else
                {
                    Util.Dbg("Sent NOTHING to EStats");
                }
                
                return true;
            }
            catch
            {
                return false;
            }
        }
        #endregion ESTAT
        /// <summary>
        /// This is what runs the EPPpsaxxx.exe file given the operation (see below)
        ///    Op codes:
        ///       /REFRESH           // adds/updates/disables as needed
        ///       /SUBMIT            // adds/updates
        ///       /BASE              // adds
        ///       /DEFLATE           // disables
        ///       /INFLATE           // enable
        ///       /DOWNLOAD          // downloads
        ///       /SETSQL            // sets up the sqlite tables
        /// </summary>
        static public bool CallProcess(string helper, string arg = "")
        {
            // This part of the code is for KRN only calling PSA.
            if (helper == PSA && arg.ToUpper() != "/SETSQL" && arg.ToUpper() != "/BASE")
            {
                // Every PSA operation except /SETSQL and /BASE needs stored credentials and a
                // completed EPPeset run; otherwise it returns false without starting a process.
                if (Util.getFromReg("xCreds") == "" || Util.getFromReg("EPPeset Ran") != "TRUE")
                {
                    return false;
                }
            }

            //
            // ESET 6.3+ and 6.4 servers share the 6.3 wrapper
            //
            if (helper == "ESET6.3+" || helper == "ESET6.4")
            {
                helper = "ESET6.3";
            }
            
            Util.logToGUI($"STATUS.CallProcess: {helper}, arg: {arg}");
            ProcessStartInfo startInfo = new ProcessStartInfo();
            startInfo.UseShellExecute = false;
            startInfo.WindowStyle = ProcessWindowStyle.Hidden;
            startInfo.CreateNoWindow = true;
            startInfo.ErrorDialog = false;
            startInfo.WorkingDirectory = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86) + "\\ESET\\ESET PSA Plug-in";
            if( helper.StartsWith("ESET"))
            {
                startInfo.WorkingDirectory = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86) + "\\ESET\\ESET PSA Plug-in\\" + helper;
            }

            // The file name is the lowercased helper name; e.g. PSA "autotask" runs
            // EPPautotask.exe from the plug-in folder. Process.Start needs the platform's separator.
            startInfo.FileName = $"{startInfo.WorkingDirectory}\\EPP{helper.ToLower()}.exe".Replace('\\', Path.DirectorySeparatorChar);
            
            startInfo.Arguments = arg;
            Util.logToGUI($"STATUS.process: {helper}, args: {arg}, WD: {startInfo.WorkingDirectory}, filename: {startInfo.FileName}");
            using Process proc = new Process();
            proc.StartInfo = startInfo;
            proc.Start();

            Util.logToGUI($"Started EPP{helper}.exe, PID = {proc.Id}");

            // report progress to the GUI every second while waiting
            int secondsWaited = 0;
            // This polls once a second with no upper limit, so the caller, usually the queue loop,
            // is blocked until the helper exits. secondsWaited is roughly the number of seconds waited.
            while (!proc.WaitForExit(1000))
            {
                secondsWaited++;

                // Progress goes to the PSA counter only when helper is exactly the PSA name; every
                // other helper, including the remapped ESET names, reports as the ESET
                // counter.
                if (helper == PSA)
                {
                    Util.sendSig("PSASYNCINPROGRESS", "GUI", 100, secondsWaited.ToString(), true);
                }
                else
                {
                    Util.sendSig("ESETSYNCINPROGRESS", "GUI", 100, secondsWaited.ToString(), true);
                }


            }

            // Only exit code 0 counts as success.
            if (proc.ExitCode == 0)
            {
                Util.logToGUI($"GREEN.EPP{helper}.exe ended with status: {proc.ExitCode}");
                return true;
            }
            else
            {
                Util.logToGUI($"RED.EPP{helper}.exe ended with status: {proc.ExitCode} - (should be 0)");
                return false;
            }
        }
    }
}
