/*
 * Drives the main window: it reads the PSA name from the registry, relabels tabs and menus for it,
 * and attaches two-pane mapping helpers (EPPguiMap) and single-grid helpers (EPPguiGrid) to the
 * tab pages. User actions become requests queued through Util.sendSig, mostly to the receiver
 * "KRN". A 1.5 s timer drains the "GUI" queue through Util.getSig and routes log, status and
 * countdown messages into the log box and status bar. showProgress is the shared writer; it turns
 * tag prefixes such as "RED." or "STATUS." into line colours or status-bar text. Settings export
 * and import round-trip registry values and group/product mappings as XML, and connection tests
 * launch helper executables from background tasks, then wait on reply queues.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.ServiceProcess;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Linq;
using Microsoft.Win32;
using EPPutilCore;

namespace EPPgui
{
    /// <summary>
    /// Several fields are static (PSA, selectedTab, the counters, the filter flags and the
    /// tab-switch guard), so every instance of this form and the static methods below share them.
    /// </summary>
    public class EPPguiMainScreen : Form
    {
        /// <summary>
        /// Helper objects created in the constructor. Each wraps one or two of the DataGridViews
        /// built by InitializeComponent, and the tab and button handlers call their Refresh, Map,
        /// Unmap and click methods.
        /// </summary>
        private EPPguiGrid endpointsGrid;
        private EPPguiMap reportGrid;
        private EPPguiGrid adjustmentsGrid;
        private EPPguiGrid transactionsGrid;
        private EPPguiGrid ticketsGrid;
        private EPPguiMap contractsMap;
        private EPPguiMap servicesMap;
        private EPPguiMap prioritiesMap;
        /// <summary>
        /// Caption of the tab last reported by the Selected event. tabControlMain_Layout matches it
        /// against caption strings, so it holds the displayed text, not the control name.
        /// </summary>
        private static string selectedTab;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem openToolStripMenuItem;
        private ToolStripMenuItem toolsToolStripMenuItem;
        private ToolStripMenuItem optionsToolStripMenuItem;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem aboutToolStripMenuItem;
        private ToolStripMenuItem toolsToolStripMenuItem1;
        private ToolStripMenuItem contractsToolStripMenuItem;
        private ToolStripMenuItem productsToolStripMenuItem;
        private ToolStripMenuItem tsmiToolsPSA;
        private ToolStripMenuItem eSETConsoleToolStripMenuItem;
        private ToolStripMenuItem sampleToolStripMenuItem;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripButton3;
        private ToolStripButton toolStripButton6;
        private ToolStripMenuItem feedbackToolStripMenuItem;
        private ToolStripMenuItem syncToolStripMenuItem;
        private System.Windows.Forms.Timer tiInputQueue;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel tsSecondsToSyncESET;
        private ToolStripMenuItem mainMenuSyncPSA;
        private ToolStripMenuItem eSETToolStripMenuItem;
        private ToolStripMenuItem bothToolStripMenuItem;
        private ToolStripSplitButton toolStripSplitButton1;
        private ToolStripMenuItem toolbarSyncPSA;
        private ToolStripMenuItem eSETToolStripMenuItem1;
        private ToolStripMenuItem bothToolStripMenuItem1;
        private ToolStripStatusLabel tsSecondsToSyncPSA;
        private ToolStripMenuItem exportSettingsToolStripMenuItem;
        private ToolStripMenuItem importSettingsToolStripMenuItem;
        private SaveFileDialog sfdSettings;
        private OpenFileDialog ofdSettings;
        private ToolStripMenuItem clearLogToolStripMenuItem;
        private ToolStripButton toolStripButton4;
        private ToolStripButton toolStripButton5;
        private ToolStripMenuItem mapPrioritiesToolStripMenuItem;
        private ToolStripMenuItem windowToolStripMenuItem;
        private ToolStripMenuItem refreshLogsToolStripMenuItem;
        private ToolStripMenuItem endpointsToolStripMenuItem;
        private ToolStripMenuItem adjustmentsToolStripMenuItem;
        private ToolStripMenuItem transactionsToolStripMenuItem;
        private ToolStripMenuItem ticketsToolStripMenuItem;
        private ToolStripMenuItem manualToolStripMenuItem;
        private ToolStripMenuItem maintenanceToolStripMenuItem;
        private ToolStripMenuItem restartServiceToolStripMenuItem;
        private ToolStripMenuItem stopESETModuleToolStripMenuItem;
        private ToolStripMenuItem stopPSAModuleToolStripMenuItem;
        private ToolStripStatusLabel EppMainStatus;
        private ToolStripStatusLabel activePassiveStatus;
        private TabPage tabPageRefreshLog;
        private SplitContainer splitContainer1;
        private RichTextBox tbRefreshLog;
        private RichTextBox tbKrnQueue;
        private ToolStrip toolStrip9;
        private ToolStripButton toolStripButton21;
        private TabPage tabPagePriorities;
        private SplitContainer splitContainer4;
        private DataGridView ESETdynamicGroupsGridView;
        private DataGridView PSAprioritiesGridView;
        private ToolStrip toolStrip7;
        private ToolStripButton toolStripButton11;
        private ToolStripButton toolStripButton15;
        private ToolStripButton toolStripButton12;
        private TabPage tabPageServices;
        private ToolStrip toolStrip4;
        private ToolStripButton toolStripButton7;
        private ToolStripButton toolStripButton14;
        private ToolStripButton toolStripButton8;
        private SplitContainer splitContainer3;
        private DataGridView ESETproductsGridView;
        private DataGridView PSAservicesGridView;
        private TabPage tabPageAccounts;
        private ToolStrip toolStrip3;
        private ToolStripButton toolStripButton1;
        private ToolStripButton toolStripButton13;
        private ToolStripButton toolStripButton2;
        private SplitContainer splitContainer2;
        private DataGridView ESETstaticGroupsGridView;
        private DataGridView PSAcontractsGridView;
        private TabPage tabPageTickets;
        private ToolStrip toolStrip8;
        private ToolStripButton toolStripButton19;
        private DataGridView ticketsGridView;
        private TabPage tabPageAdjustments;
        private GroupBox groupBox1;
        private CheckBox Additions;
        private CheckBox Deletions;
        private CheckBox Modifications;
        private ToolStrip AdjustmentsToolStrip;
        private ToolStripButton RefreshButton9;
        private ToolStripButton SelectAllButton;
        private ToolStripButton InvertSelectionButton;
        private ToolStripButton BatchSubmitButton;
        private DataGridView adjustmentsGridView;
        private TabPage tabPageTransactions;
        private DataGridView transactionsGridView;
        private ToolStrip toolStrip6;
        private ToolStripButton toolStripButton10;
        private TabPage tabPageReport;
        private DataGridView ESETreportGridView;
        private ToolStrip ReportRefreshButton;
        private ToolStripButton RefreshReportToolStripButton;
        private TabPage tabPageEndpoints;
        private DataGridView endpointsGridView;
        private ToolStrip toolStrip2;
        private ToolStripButton RefreshButton;
        private ToolStripButton showHideInactive;
        private TabControl tabControlMain;
        /// <summary>
        /// Value of the "PSA" registry entry, read in the constructor. It drives captions, signal
        /// targets, helper executable and process names, and the name of the adjustments count
        /// column.
        /// </summary>
        private static string PSA = "";
        /// <summary>
        /// Running numbers printed as four digits in log lines and status-bar messages. They start
        /// at 1 and are only ever incremented, so clearing the log does not restart them.
        /// </summary>
        private static int logLineNumber = 1;
        private static int statusLineNumber = 1;
        private int serverCount = 0;
        /// <summary>
        /// Text shown under "Task in progress" in the queue box. The countdown signals set it back
        /// to "none", and the in-progress signals replace it with a description.
        /// </summary>
        private static string taskInProgress = "none";
        /// <summary>
        /// Record whether the last esetSync_Click or psaSync_Click passed its registry checks and
        /// queued its signal; allSync_Click reads them to decide whether to go on. They do not
        /// report how the sync itself ended.
        /// </summary>
        private bool esetSyncSucceeded = false;
        private bool psaSyncSucceeded = false;
        /// <summary>
        /// SQL fragment handed to endpointsGrid.Refresh. The default keeps only rows with
        /// esetEndpoint.active = 'TRUE'; showHideInactive_Click swaps it with an empty string so
        /// that every endpoint is listed.
        /// </summary>
        private string showInactive = " AND esetEndpoint.active = 'TRUE'";
        private ToolStripMenuItem inflateToolStripMenuItem;
        private ToolStripMenuItem deflateToolStripMenuItem;
        /// <summary>
        /// Registry path under HKEY_LOCAL_MACHINE. RefreshToDoList lists the value names of its "TO
        /// DO\KRN" subkey as the pending-task queue.
        /// </summary>
        private static string EPPreg = "SOFTWARE\\SOLVEREN\\SOLVEREN PSA Plug-in";
        private BackgroundWorker DBaccessBGW;
        /// <summary>
        /// Set by the Layout handler after its single reload and cleared by the Selected handler.
        /// This way the frequent Layout events reload data only once per tab selection.
        /// </summary>
        private static bool switchedTab = false;
        private SplitContainer splitContainer5;
        private DataGridView PSAreportGridView;

        /// <summary>
        /// Designer container for components that need disposal; the input timer is created inside
        /// it, and Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Filter state for the Adjustments tab, kept equal to the three check boxes; enactFilter
        /// copies these flags onto row selection.
        /// </summary>
        static bool filterAdditions = false;
        static bool filterModifications = false;
        static bool filterDeletions = false;

        public EPPguiMainScreen()
        {
            // Setting the DBGGUI registry value to exactly "TRUE" offers to attach a debugger
            // before anything else runs.
            if (Util.getFromReg("DBGGUI", "") == "TRUE")
            {
                Debugger.Launch();
            }

            // Without a PSA value the form cannot label itself, so it shows a message and ends the
            // process with exit code -1 before any control is built.
            PSA = Util.getFromReg("PSA", "");
            if (PSA == "")
            {
                MessageBox.Show("Some components of this applications are missing. Re-installing might help!");
                Environment.Exit(-1);
            }
            PSA = Util.getFromReg("PSA", "");
            while (PSA == "")
            {
                Thread.Sleep(1000);
                PSA = Util.getFromReg("PSA", "");
            }            

            // InitializeComponent must run first: the helpers and CustomizeUItoPSA below reference
            // the grid views, menu items and tab pages it creates.
            InitializeComponent();

            // Each EPPguiMap pairs a left and a right grid view and gets two side names, e.g.
            // "StaticGroups"/"Contracts" for the accounts tab; the priorities and report tabs are
            // built the same way.
            contractsMap = new EPPguiMap() {
                ESETside = "StaticGroups",
                PSAside = "Contracts",
                ESETview = ESETstaticGroupsGridView,
                PSAview = PSAcontractsGridView,
            };
            servicesMap = new EPPguiMap() {
                ESETside = "Products",
                PSAside = "Services",
                ESETview = ESETproductsGridView,
                PSAview = PSAservicesGridView,
            };
            prioritiesMap = new EPPguiMap()
            {
                ESETside = "DynamicGroups",
                PSAside = "Priorities",
                ESETview = ESETdynamicGroupsGridView,
                PSAview = PSAprioritiesGridView,
            };
            // Single-grid helpers pair a name with one grid view. Only the endpoints grid ever
            // gets a non-empty filter argument in its Refresh calls.
            endpointsGrid = new EPPguiGrid()
            {
                gridName = "Endpoints",
                gridView = endpointsGridView,
            };
            reportGrid = new EPPguiMap()
            {
                ESETside = "ReportESET",
                PSAside = "ReportPSA",
                ESETview = ESETreportGridView,
                PSAview = PSAreportGridView,
            };
            adjustmentsGrid = new EPPguiGrid()
            {
                gridName = "Adjustments",
                gridView = adjustmentsGridView,
            };
            transactionsGrid = new EPPguiGrid()
            {
                gridName = "Transactions",
                gridView = transactionsGridView,
            };
            ticketsGrid = new EPPguiGrid()
            {
                gridName = "Tickets",
                gridView = ticketsGridView,
            };

            // Runs after the helpers exist. It renames tab captions, and tabControlMain_Layout
            // later matches those captions to choose what to reload.
            CustomizeUItoPSA(PSA);

            // Starts on the Progress tab. That caption has no case in tabControlMain_Layout, so
            // selecting it loads no grid data.
            tabControlMain.SelectedTab = tabPageRefreshLog;

            // READONLY defaults to "TRUE". Only the exact string "FALSE" gives ACTIVE in red;
            // anything else, including a missing value, gives PASSIVE in blue. The same check runs
            // again after the options dialog and after an import.
            if (Util.getFromReg("READONLY", "TRUE") != "FALSE")
            {
                activePassiveStatus.Text = "PASSIVE";
                activePassiveStatus.ForeColor = Color.Blue;
            }
            else
            {
                activePassiveStatus.Text = "ACTIVE";
                activePassiveStatus.ForeColor = Color.Red;
            }
        }

        /// <summary>
        /// Sets generic captions first, then applies per-PSA overrides chosen by the lower-cased
        /// name, so the registry value matches in any letter case. Tab pages are looked up by
        /// control Name, which stays fixed while their Text changes. Any caption introduced here
        /// must also appear among the cases of tabControlMain_Layout, or selecting that tab reloads
        /// nothing.
        /// </summary>
        private void CustomizeUItoPSA(string PSA)
        {
            Text = "ESET Remote Administrator Plug-in for " + PSA;
            stopPSAModuleToolStripMenuItem.Text = string.Format("Stop {0} Module", PSA);
            mainMenuSyncPSA.Text = PSA;
            toolbarSyncPSA.Text = PSA;
            tsmiToolsPSA.Text = PSA;
            // Unlisted values keep the designer captions; the default branch only repeats the
            // console menu text set above. Three branches hide the Inflate and Deflate items, and
            // one blanks and disables the console item.
            switch (PSA.ToLower())
            {
                case "netsuite":
                    tabControlMain.TabPages["tabPageEndpoints"].Text = "Assets";
                    tabControlMain.TabPages["tabPageTickets"].Text = "Cases";
                    tabControlMain.TabPages["tabPageServices"].Text = "Map Products";
                    contractsToolStripMenuItem.Text = "Map Groups/Accounts";
                    productsToolStripMenuItem.Text = "Map ESET products/NetSuite products";
                    mapPrioritiesToolStripMenuItem.Text = "Map Dynamic groups/Cases";
                    endpointsToolStripMenuItem.Text = "Assets";
                    ticketsToolStripMenuItem.Text = "Cases";
                    mainMenuSyncPSA.Text = "NetSuite";
                    tsmiToolsPSA.Text = "NetSuite Dashboard";
                    inflateToolStripMenuItem.Visible = false;
                    deflateToolStripMenuItem.Visible = false;
                    break;
                case "salesforce":
                    tabControlMain.TabPages["tabPageEndpoints"].Text = "Assets";
                    tabControlMain.TabPages["tabPageTickets"].Text = "Cases";
                    tabControlMain.TabPages["tabPageServices"].Text = "Map Products";
                    contractsToolStripMenuItem.Text = "Map Groups/Accounts";
                    productsToolStripMenuItem.Text = "Map ESET products/SF products";
                    mapPrioritiesToolStripMenuItem.Text = "Map Dynamic groups/Case priorities";
                    endpointsToolStripMenuItem.Text = "Assets";
                    ticketsToolStripMenuItem.Text = "Cases";
                    mainMenuSyncPSA.Text = "Salesforce";
                    tsmiToolsPSA.Text = "Salesforce Console";
                    inflateToolStripMenuItem.Visible = false;
                    deflateToolStripMenuItem.Visible = false;
                    break;
                case "connectwise":
                    tabControlMain.TabPages["tabPageEndpoints"].Text = "Configurations";
                    tabControlMain.TabPages["tabPageTickets"].Text = "Tickets";
                    tabControlMain.TabPages["tabPageServices"].Text = "Map Products";
                    endpointsToolStripMenuItem.Text = "Configurations";
                    mainMenuSyncPSA.Text = "ConnectWise Manage";
                    Text = "ESET Remote Administrator Plug-in for ConnectWise Manage";
                    tsmiToolsPSA.Text = "ConnectWise Manage Console";
                    break;
                case "autotask":
                    inflateToolStripMenuItem.Visible = false;
                    deflateToolStripMenuItem.Visible = false;
                    break;
                case "tigerpaw":
                    tabControlMain.TabPages["tabPageServices"].Text = "Map Services";
                    tsmiToolsPSA.Text = "";
                    tsmiToolsPSA.Enabled = false;
                    break;
                default:
                    tsmiToolsPSA.Text = PSA;
                    break;
            }
        }

        /// <summary>
        /// Re-reads READONLY after the modal options dialog returns, so the status label shows
        /// whatever value is stored at that moment.
        /// </summary>
        void toolsOptions_Click(object sender, EventArgs e)
        {
            using (var dialog = new ToolsOptions()) dialog.ShowDialog();

            if (Util.getFromReg("READONLY", "TRUE") != "FALSE")
            {
                activePassiveStatus.Text = "PASSIVE";
                activePassiveStatus.ForeColor = Color.Blue;
            }
            else
            {
                activePassiveStatus.Text = "ACTIVE";
                activePassiveStatus.ForeColor = Color.Red;
            }
        }

        void helpAbout_Click(object sender, EventArgs e)
        {
            using (var dialog = new HelpAbout()) dialog.ShowDialog();
        }

        void fileExit_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        void toolsMapGroups_Click(object sender, EventArgs e)
        {
            tabControlMain.SelectedTab = tabPageAccounts;
        }

        void toolsMapProducts_Click(object sender, EventArgs e)
        {
            tabControlMain.SelectedTab = tabPageServices;
        }

        void Autotask_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing the main form ends the whole application, including any other open windows.
            // Mono raises FormClosing again from Application.Exit, so the call is made only once.
            if (e.CloseReason != CloseReason.ApplicationExitCall)
                Application.Exit();
        }

        /// <summary>
        /// Rebuilds the console submenu each time the Tools menu is clicked, from the '|'-separated
        /// "ERA Servers" value; clearing first also removes the designer's Sample item. Empty
        /// pieces from leading, trailing or doubled separators are skipped. Example: "|b|a|" splits
        /// into "", "b", "a", "", so items a and b are added, sorted by name. The default "|"
        /// yields no servers.
        /// </summary>
        private void toolsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var esetViews = new List<ToolStripMenuItem>();

            eSETConsoleToolStripMenuItem.DropDownItems.Clear();
            string eraStr = Util.getFromReg("ERA Servers", "|");
            string[] eraList = eraStr.Split(new char[] { '|' });
            foreach (string eraServer in eraList)
            {
                if (eraServer.Equals(""))
                {
                }
                else
                {
                    ToolStripMenuItem tool = new ToolStripMenuItem(eraServer);
                    tool.Name = eraServer;
                    tool.Size = new System.Drawing.Size(152, 22);
                    tool.Text = eraServer;
                    tool.Click += esetConsoleStripMenuItem_Click;
                    esetViews.Add(tool);
                }
            }
            // With zero or one server the submenu stays empty, and a click on the console item
            // itself opens the single server. serverCount ends as the number of non-empty names in
            // every branch.
            switch (esetViews.Count())
            {
                case 0:
                    serverCount = 0;
                    break;
                case 1:
                    serverCount = 1;
                    break;
                default:
                    serverCount = esetViews.Count();
                    eSETConsoleToolStripMenuItem.DropDownItems.AddRange(esetViews.OrderBy(x => x.Name).ToArray());
                    break;
            }
        }

        /// <summary>
        /// Handler for the per-server items built above; the item's ToString gives its text, which
        /// was set to the server name.
        /// </summary>
        private void esetConsoleStripMenuItem_Click(object sender, EventArgs e)
        {
            string esetServerName = sender.ToString();
            String esetVersion = Util.getFromReg(esetServerName + " Version", "");
            showProgress("Opening ESET Console: " + esetServerName + ", Version:" + esetVersion);
            // A stored version starting with "6" opens the web console over https on that host.
            // Any other version, including none stored, starts the locally installed console
            // executable.
            if (esetVersion.StartsWith("6"))
            {
                string theUrl = "https://" + esetServerName + "/era/webconsole";
                showProgress("Opening ERAv6 console at " + theUrl);
                System.Diagnostics.Process.Start(theUrl);
            }
            else
            {
                try
                {
                    string subkey = @"SOFTWARE\ESET\ESET Remote Administrator\Console\CurrentVersion\Info";
                    // If the key is absent, localKey is null. That case, a missing InstallDir, or
                    // a failed start all land in the catch, which logs in red and shows a message
                    // box.
                    RegistryKey localKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(subkey, RegistryKeyPermissionCheck.ReadSubTree);
                    var consolePath = localKey.GetValue("InstallDir").ToString() + "\\Console.exe";
                    showProgress(String.Format("Opening ESET Remote Administator Console at {0}",consolePath));
                    System.Diagnostics.Process.Start(consolePath);
                }
                catch
                {
                    showProgress("RED.Could not find/start a copy of ESET Remote Administrator Console installed on this computer. Please install ERA v5 Console locally.");
                    MessageBox.Show("Could not find/start a copy of ESET Remote Administrator Console installed on this computer. Please install ERA v5 Console locally.");
                }
            }
        }

        /// <summary>
        /// Acts only when the server list splits into exactly three parts, i.e. the stored form
        /// "|host|" with the name at index 1. With more servers the count differs and the
        /// per-server submenu items take the click instead.
        /// </summary>
        private void eSETConsoleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string eraStr = Util.getFromReg("ERA Servers", "|");
            string[] eraList = eraStr.Split(new char[] { '|' });
            if (eraList.Count() != 3)
                return;
            string firstESET = eraList[1];
            String esetVersion = Util.getFromReg(firstESET + " Version", "");
            showProgress("Opening ESET Console: " + firstESET + ", Version:" + esetVersion);
            if (esetVersion.StartsWith("6"))
            {
                string theUrl = "https://" + firstESET + "/era/webconsole";
                showProgress("Opening ERAv6 console at " + theUrl);
                System.Diagnostics.Process.Start(theUrl);
            }
            else
            {
                showProgress("Opening ESET Remote Administator Console");
                try
                {
                    string subkey = @"SOFTWARE\ESET\ESET Remote Administrator\Console\CurrentVersion\Info";
                    RegistryKey localKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(subkey, RegistryKeyPermissionCheck.ReadSubTree);
                    var consolePath = localKey.GetValue("InstallDir").ToString() + "\\Console.exe";
                    System.Diagnostics.Process.Start(consolePath);
                }
                catch
                {
                    showProgress("Could not find/start a copy of ESET Remote Administrator Console installed on this computer. Please install ERA Console locally.");
                }
            }
        }

        /// <summary>
        /// Toolbar buttons forward to the matching menu handlers, so both paths behave the same,
        /// including the status refresh after the options dialog.
        /// </summary>
        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            toolsOptions_Click(sender, e);
        }

        private void toolStripButton4_Click(object sender, EventArgs e)
        {
            toolsMapGroups_Click(sender, e);
        }

        private void toolStripButton5_Click(object sender, EventArgs e)
        {
            toolsMapProducts_Click(sender, e);
        }

        void helpFeedback_Click(object sender, EventArgs e)
        {
            using (var dialog = new HelpFeedback()) dialog.ShowDialog();
        }

        private void Feedback_Click(object sender, EventArgs e)
        {
            helpFeedback_Click(sender, e);
        }

        /// <summary>
        /// Only queues a REFRESHPSA request for KRN and returns; it does no sync work itself. Both
        /// checks must pass: credentials in "xCreds" and at least one server in "ERA Servers",
        /// where a lone "|" counts as none. psaSyncSucceeded records the result of these checks.
        /// </summary>
        private void psaSync_Click(object sender, EventArgs e)
        {
            if (Util.getFromReg("xCreds", "") == "")
            {
                showProgress(string.Format("RED.You need to setup credentials to your {0} server (use the \"Options\" or \"Import\" buttons)", PSA));
                psaSyncSucceeded = false;
                return;
            }
            if (Util.getFromReg("ERA Servers", "") == "" || Util.getFromReg("ERA Servers", "") == "|")
            {
                showProgress("RED.You need to setup credentials to one or more ESET servers (use the \"Options\" or \"Import\" buttons)");
                psaSyncSucceeded = false;
                return;
            }
            // Switches to the Progress tab first, so the user sees the log lines that later queue
            // messages produce.
            tabControlMain.SelectedTab = tabPageRefreshLog;
            Util.sendSig("REFRESHPSA", "KRN", 100, "", false);
            psaSyncSucceeded = true;
        }

        /// <summary>
        /// Needs only the server list, not the PSA credentials. The wait cursor covers just the
        /// sendSig call, so it shows only while the request is queued.
        /// </summary>
        private void esetSync_Click(object sender, EventArgs e)
        {
            if (Util.getFromReg("ERA Servers", "") == "" || Util.getFromReg("ERA Servers", "") == "|")
            {
                showProgress("RED.You need to setup credentials to one or more ESET servers (use the \"Options\" or \"Import\" buttons)");
                esetSyncSucceeded = false;
                return;
            }
            tabControlMain.SelectedTab = tabPageRefreshLog;
            Cursor = Cursors.WaitCursor;
            Util.sendSig("REFRESHESET", "KRN", 100, "", false);
            Cursor = Cursors.Default;
            esetSyncSucceeded = true;
        }

        /// <summary>
        /// Queues the server-side request first and the PSA request only if the first was queued.
        /// "Manual Sync initiated" is logged only when both were queued; each called handler logs
        /// its own red message when a check fails.
        /// </summary>
        private void allSync_Click(object sender, EventArgs e)
        {
            tabControlMain.SelectedTab = tabPageRefreshLog;
            showProgress("Manual Sync requested");
            esetSync_Click(sender, e);
            if (esetSyncSucceeded)
            {
                psaSync_Click(sender, e);
                if (psaSyncSucceeded)
                {
                    showProgress("Manual Sync initiated");
                }
            }
        }

        /// <summary>
        /// Stops the timer while draining so that a long batch cannot overlap the next tick, then
        /// restarts it. The to-do box is redrawn once per tick before the queue is read. The loop
        /// handles every queued GUI message in one tick and ends when getSig returns "EMPTYQUEUE".
        /// Names are matched upper-cased, and unknown ones are logged in red.
        /// </summary>
        void timer1_Tick(object sender, EventArgs e)
        {
            tiInputQueue.Stop();

            string sigData = "";
            string sig = Util.getSig("GUI", ref sigData, true);
            RefreshToDoList();
            while (sig != "EMPTYQUEUE")
            {
                switch (sig.ToUpper())
                {
                    // LOG payloads are re-tagged so showProgress prints them without its
                    // timestamp/caller leader; a colour tag inside the payload still takes effect.
                    case "LOG":
                        showProgress("LOG." + sigData);
                        break;
                    case "STATUS":
                        showStatus(sigData);
                        break;
                    // Countdown payloads are formatted by Util.dhms for display. Receiving a
                    // countdown also marks that no task is running.
                    case "COUNTDOWNESET":
                        taskInProgress = "none";
                        tsSecondsToSyncESET.Text = String.Format("ESET Sync in {0}", Util.dhms(sigData));
                        break;
                    case "COUNTDOWNPSA":
                        taskInProgress = "none";
                        tsSecondsToSyncPSA.Text = String.Format("{0} Sync in {1}", PSA, Util.dhms(sigData));
                        break;
                    case "ESETSYNCDISABLED":
                        tsSecondsToSyncESET.Text = "ESET Sync disabled";
                        break;
                    case "PSASYNCDISABLED":
                        tsSecondsToSyncPSA.Text = String.Format("{0} Sync disabled", PSA);
                        break;
                    // During a sync the other side's label is blanked, so only the running side
                    // shows a time.
                    case "ESETSYNCINPROGRESS":
                        taskInProgress = "Downloading ESET info";
                        tsSecondsToSyncESET.Text = String.Format("ESET Sync in progress ({0})", Util.dhms(sigData));
                        tsSecondsToSyncPSA.Text = "";
                        break;
                    case "PSASYNCINPROGRESS":
                        taskInProgress = String.Format("Refreshing {0} info", PSA);
                        tsSecondsToSyncESET.Text = "";
                        tsSecondsToSyncPSA.Text = String.Format("{0} Sync in progress ({1})", PSA, Util.dhms(sigData));
                        break;
                    default:
                        showProgress("RED." + "Should take care of signal " + sig);
                        break;
                }
                sig = Util.getSig("GUI", ref sigData, true);
            }

            tiInputQueue.Start();
        }

        /// <summary>
        /// Lists the value names under the KRN to-do registry key as upcoming tasks, sorted with
        /// the invariant culture. Each name is cut to its first and last dot-separated parts before
        /// cleanSigName rewrites the command. Example: a name "A.B.REFRESHPSA" is shown as
        /// "A.Refresh &lt;PSA&gt; info". A missing key or a key with no values prints "none".
        /// </summary>
        private void RefreshToDoList()
        {
            string listString = String.Format("Task in progress:\n  {0}\n",taskInProgress);
            string todoListString = "Upcoming Tasks:\n";
            string restString = "";
            string none = "  none\n";

            string keyName = String.Format("{0}\\TO DO\\KRN\\", EPPreg);
            // OpenSubKey returns null when the key is absent. The block is then skipped,
            // restString stays empty, and the "none" entry is used.
            RegistryKey sourceKey = Registry.LocalMachine.OpenSubKey(keyName, RegistryKeyPermissionCheck.ReadWriteSubTree);
            if (sourceKey != null)
            {
                string[] regList = sourceKey.GetValueNames();
                Array.Sort(regList, StringComparer.InvariantCulture);

                foreach (string item in regList)
                {
                    string anItem = item.Split(new Char[] {'.'}).First() + "." + item.Split(new Char[] { '.' }).Last();
                    restString += String.Format("  {0}\n", cleanSigName(anItem));
                }
                sourceKey.Close();
            }

            if (restString == "")
            {
                todoListString += none;
            }
            else
            {
                todoListString += restString;
            }

            tbKrnQueue.Text = listString + todoListString;
        }

        /// <summary>
        /// Splits on '.' and keeps the first part as the sender and the last as the command. Known
        /// command codes become readable text that includes the PSA name; others pass through
        /// unchanged. A name with no dot yields the same text for both parts, e.g. "X" becomes
        /// "X.X".
        /// </summary>
        private string cleanSigName(string aSigName)
        {
            string sender = aSigName.Split(new Char[] { '.' }).First();
            string command = aSigName.Split(new Char[] { '.' }).Last();

            switch (command)
            {
                case "DOWNLOADESET":
                case "REFRESHESET":
                    command = "Download ESET info";
                    break;
                case "SUBMITPSA":
                    command = String.Format("Submit {0} changes",PSA);
                    break;
                case "DOWNLOADPSA":
                    command = String.Format("Download {0} info", PSA);
                    break;
                case "REFRESHPSA":
                    command = String.Format("Refresh {0} info", PSA);
                    break;
                case "USERUPDATEDESETSYNCINTERVAL":
                    command = "Update ESET sync interval";
                    break;
                case "USERUPDATEDPSASYNCINTERVAL":
                    command = String.Format("Update {0} sync interval", PSA);
                    break;
            }

            return String.Format("{0}.{1}", sender, command);
        }

        /// <summary>
        /// Puts a message in the main status label after removing every "STATUS." occurrence.
        /// Unlike showProgress, it adds no counter and writes nothing to the log.
        /// </summary>
        private void showStatus(string msg)
        {
            if (msg.Contains("STATUS."))
                msg = msg.Replace("STATUS.","");
            EppMainStatus.Text = msg;
        }

        /// <summary>
        /// Central log writer used throughout the form. "STATUS." sends the text to the status bar
        /// with a running number instead of the log. Otherwise the first colour tag found sets the
        /// line background and is removed; the tags are checked in the order RED, PINK, ORANGE,
        /// YELLOW, GREEN, BLUE, PURPLE, GREY, WHITE. The compiler fills the caller attributes,
        /// which feed the leader.
        /// </summary>
        public void showProgress(string msg, 
            [CallerFilePath] string callerFilePath = "", 
            [CallerMemberName] string callerMemberName = "", 
            [CallerLineNumber] int callerLineNumber = 0)
        {
            // "LOG." anywhere in the text suppresses the leader, but only a leading "LOG." is
            // stripped from the text.
            bool suppressLeader = msg.Contains("LOG.");
            String epp_version = Util.getFromReg("EPPversion", "");
            // Leader layout: a yyyy/MM/dd HH:mm:ss:fff timestamp, the caller's file name without
            // directory, and the caller's line in parentheses, e.g. "<timestamp> Foo.cs(120): ".
            String leaderString = string.Format("{0} {1}({2}): ", DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss:fff"), Path.GetFileName(callerFilePath), callerLineNumber);

            if (suppressLeader)
            {
                msg = Regex.Replace(msg, "^LOG[.]", "");
                leaderString = "";
            }

            // The log tab page itself is not brought to front: a hidden page shows nothing anyway, and
            // under Mono TabPage.BringToFront moves the page to the first tab and breaks tab selection.
            tbRefreshLog.BringToFront();
            // The selection back colour applies to the text appended next. So it is set before
            // AppendText and reset to white afterwards; otherwise the following line would inherit
            // the colour.
            tbRefreshLog.SelectionBackColor = Color.White;
            if (msg.Contains("STATUS."))
            {
                msg = Regex.Replace(msg, "STATUS[.]", "");
                // The status number is padded to four digits and post-incremented: with the
                // counter at 7 the label reads "0007 - text", and the next status message gets 8.
                EppMainStatus.Text = string.Format("{0:D4} - {1}", statusLineNumber++, msg);
            }
            else
            {
                // Any message that goes to the log clears the status label.
                EppMainStatus.Text = "";

                if(msg.Contains("RED."))
                {

                    tbRefreshLog.SelectionBackColor = Color.OrangeRed;
                    // Regex.Replace removes every occurrence of the tag, not only the first.
                    msg = Regex.Replace(msg, "RED[.]", "");
                }
                else if (msg.Contains("PINK."))
                {

                    tbRefreshLog.SelectionBackColor = Color.LightPink;
                    msg = Regex.Replace(msg, "PINK[.]", "");
                }
                else if (msg.Contains("ORANGE."))
                {

                    tbRefreshLog.SelectionBackColor = Color.Orange;
                    msg = Regex.Replace(msg, "ORANGE[.]", "");
                }
                else if (msg.Contains("YELLOW."))
                {

                    tbRefreshLog.SelectionBackColor = Color.Gold;
                    msg = Regex.Replace(msg, "YELLOW[.]", "");
                }
                else if (msg.Contains("GREEN."))
                {

                    tbRefreshLog.SelectionBackColor = Color.Chartreuse;
                    msg = Regex.Replace(msg, "GREEN[.]", "");
                }
                else if (msg.Contains("BLUE."))
                {

                    tbRefreshLog.SelectionBackColor = Color.Cyan;
                    msg = Regex.Replace(msg, "BLUE[.]", "");
                }
                else if (msg.Contains("PURPLE."))
                {

                    tbRefreshLog.SelectionBackColor = Color.Magenta;
                    msg = Regex.Replace(msg, "PURPLE[.]", "");
                }
                else if (msg.Contains("GREY."))
                {

                    tbRefreshLog.SelectionBackColor = Color.Silver;
                    msg = Regex.Replace(msg, "GREY[.]", "");
                }
                else if (msg.Contains("WHITE."))
                {

                    tbRefreshLog.SelectionBackColor = Color.White;
                    msg = Regex.Replace(msg, "WHITE[.]", "");
                }

                // Line layout: version, four-digit log number, leader, message. With version "V",
                // number 12 and no leader, the line is "V - 0012 - message" followed by a newline;
                // the number is post-incremented.
                tbRefreshLog.AppendText(string.Format("{0} - {1:D4} - {2}{3}\n", epp_version, logLineNumber++, leaderString, msg));
                tbRefreshLog.SelectionBackColor = Color.White;
                tbRefreshLog.Refresh();
            }
            // The debug trace receives the text after tag stripping, so it carries no colour, LOG
            // or STATUS prefix.
            Util.Dbg("<<" + msg);
        }

        private void exportSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExportSettings();
        }

        /// <summary>
        /// Writes two files derived from the chosen name; the chosen name itself is never written.
        /// Every ".epp" in the path is replaced, so "backup.epp" becomes "backup_creds.epp"
        /// (registry values) and "backup_mappings.epp" (groups and products). Existing files are
        /// overwritten, and cancelling the dialog does nothing.
        /// </summary>
        private void ExportSettings()
        {
            DialogResult result = sfdSettings.ShowDialog();
            if (result == DialogResult.OK)
            {
                string strCreds = buildSettingsContents(true, false);
                string CredsFile = sfdSettings.FileName.Replace(".epp", "_creds.epp");
                Util.Dbg("Saving creds to " + CredsFile);
                StreamWriter credsWriter = new StreamWriter(CredsFile, false);
                credsWriter.Write(strCreds);
                credsWriter.Close();
                showProgress(String.Format("{0} exported",CredsFile));

                string strMappings = buildSettingsContents(false, true);
                string MappingsFile = sfdSettings.FileName.Replace(".epp", "_mappings.epp");
                Util.Dbg("Saving mappings to " + MappingsFile);
                StreamWriter MappingsStrWriter = new StreamWriter(MappingsFile, false);
                MappingsStrWriter.Write(strMappings);
                MappingsStrWriter.Close();
                showProgress(String.Format("{0} exported", MappingsFile));

                tabControlMain.SelectedTab = tabPageRefreshLog;
            }
        }

        /// <summary>
        /// Serialises settings as an &lt;EPPSettings&gt; XML string. installSettings and
        /// installGroupsAndProducts read the same element and attribute names back, so renaming any
        /// of them stops existing files from importing. The settings flag adds
        /// &lt;RegistryKeys&gt;; the mappings flag adds &lt;Products&gt;, &lt;Groups&gt; and
        /// &lt;Priorities&gt;.
        /// </summary>
        public static string buildSettingsContents(Boolean settings, Boolean mappings)
        {
            var xSettings = new XElement("EPPSettings");
            if (settings)
            {
                var regKeys = new XElement("RegistryKeys");
                xSettings.Add(regKeys);

                // Value names are sorted, so the export lists them in a stable order. The checks
                // below drop exact names and name prefixes; everything else is exported with its
                // current string, including "xCreds", "ERA Servers", the per-server values and
                // READONLY.
                var keyTable = Util.getValueNames();
                keyTable.Sort();
                foreach (string field in keyTable)
                {
                    if (field == "")
                        continue;

                    if (field == "PSA")
                        continue;
                    if (field == "InstallDir")
                        continue;
                    if (field == "AutotaskAccountsLastRequestDate")
                        continue;
                    if (field == "AutotaskServicesLastModifiedDate")
                        continue;
                    if (field == "Total ERA servers")
                        continue;
                    if (field == "Total Seat Count")
                        continue;
                    if (field == "DB created")
                        continue;
                    if (field == "DB path")
                        continue;
                    if (field == "EPPversion")
                        continue;
                    if (field == "EPPeset Ran")
                        continue;
                    if (field == "SyncESET")
                        continue;
                    if (field == "SyncPSA")
                        continue;
                    if (field == " Version")
                        continue;
                    if (field.StartsWith("__"))
                        continue;
                    if (field.StartsWith("CONSENT"))
                        continue;
                    if (field.StartsWith("AutoSubmit"))
                        continue;
                    if (field.StartsWith("EPPesetArg"))
                        continue;
                    if (field.StartsWith("ERAS5."))
                        continue;
                    if (field.StartsWith("ERAS6."))
                        continue;
                    if (field.ToUpper().StartsWith("DBG"))
                        continue;
                    if (field.StartsWith("Heartbeat"))
                        continue;
                    if (field.StartsWith("Last "))
                        continue;
                    if (field.StartsWith("ESTAT Installation Key"))
                        continue;
                    string val = Util.getFromReg(field, "");
                    regKeys.Add(new XElement("regEntry", new XAttribute("name", field), new XAttribute("value", val)));
                }
                
            }

            if (mappings)
            {
                var products = new XElement("Products");
                xSettings.Add(products);
                // If the returned table is null, or reading its rows fails, the catch logs a debug
                // line and <Products> stays empty or partial.
                DataTable productsList = Util.runSQLFillTable("SELECT name,psaServiceID FROM esetProduct");
                try
                {
                    foreach (DataRow xdr in productsList.Rows)
                    {
                        products.Add(
                            new XElement("product",
                                new XAttribute("ESETproduct", xdr["name"]),
                                new XAttribute("PSAservice", xdr["psaServiceID"]))
                        );
                    }
                }
                catch
                {
                    Util.Dbg("No products in DB ... yet");
                }

                var groups = new XElement("Groups");
                var priorities = new XElement("Priorities");
                xSettings.Add(groups);
                xSettings.Add(priorities);

                // Static groups go to <Groups>; non-static groups with a non-empty priority go to
                // <Priorities>. Both sections use the same attribute set, and
                // installGroupsAndProducts applies them the same way.
                DataTable groupsList = Util.runSQLFillTable("SELECT serverFQDN,name,uuid,description,type,contractID,priority,rank FROM esetGroup WHERE type='static'");
                try
                {
                    foreach (DataRow xdr in groupsList.Rows)
                    {
                        var group = new XElement("group",
                                new XAttribute("serverFQDN", xdr["serverFQDN"]),
                                new XAttribute("groupName", xdr["name"]),
                                new XAttribute("groupUUID", xdr["uuid"]),
                                new XAttribute("description", xdr["description"]),
                                new XAttribute("type", xdr["type"]),
                                new XAttribute("PSAContract", xdr["contractID"]),
                                new XAttribute("priority", xdr["priority"]),
                                new XAttribute("rank", xdr["rank"])
                            );
                        groups.Add(group);
                    }
                }
                catch
                {
                    Util.Dbg("No groups in DB ... yet");
                }

                groupsList = Util.runSQLFillTable("SELECT serverFQDN,name,uuid,description,type,contractID,priority,rank FROM esetGroup WHERE type<>'static' and priority<>''");
                try
                {
                    foreach (DataRow xdr in groupsList.Rows)
                    {
                        var priority = new XElement("group",
                                new XAttribute("serverFQDN", xdr["serverFQDN"]),
                                new XAttribute("groupName", xdr["name"]),
                                new XAttribute("groupUUID", xdr["uuid"]),
                                new XAttribute("description", xdr["description"]),
                                new XAttribute("type", xdr["type"]),
                                new XAttribute("PSAContract", xdr["contractID"]),
                                new XAttribute("priority", xdr["priority"]),
                                new XAttribute("rank", xdr["rank"])
                            );
                        priorities.Add(priority);
                    }
                }
                catch
                {
                    Util.Dbg("No priorities in DB ... yet");
                }
            }

            return xSettings.ToString();
        }

        /// <summary>
        /// Import order: write the registry values, start the connection tests, then write the
        /// group and product mappings. The two verify methods are async void, so each returns here
        /// at its first await. The mapping updates and closing log lines therefore run while the
        /// tests are still going. If installSettings returns null, the tests still start and the
        /// mapping step does nothing.
        /// </summary>
        private void ImportSettings()
        {
            tabControlMain.SelectedTab = tabPageRefreshLog;
            string settingsFile = "";
            if (ofdSettings.ShowDialog() == DialogResult.OK)
            {
                settingsFile = ofdSettings.FileName;
                showProgress("Reading settings FROM file " + settingsFile);
                // The whole file is read as one XML string. Every section is optional to the
                // importer, so either of the two exported files can be chosen.
                var st = File.ReadAllText(settingsFile);
                XElement xSettings = installSettings(st);
                verifyESETconnectivityAndPerformInitialDownload();
                verifyPSAConnectivityAndPerformInitialDownload();
                installGroupsAndProducts(xSettings);
                showProgress(String.Format("{0} has been imported",settingsFile));
                showProgress(String.Format("ORANGE.You may want to sync ESET and/or {0} next",PSA));
                // These "Last ..." values are removed after import. Export skips every name
                // starting with "Last ", so an imported file never restores them.
                Util.deleteFromReg("Last Accounts Update");
                Util.deleteFromReg("Last Additions Update");
                Util.deleteFromReg("Last Agreement Update");
                Util.deleteFromReg("Last Configuration Update");
                Util.deleteFromReg("Last Service Update");
            }
        }

        /// <summary>
        /// Runs the blocking PSATestConnection on a pool thread. The lambda writes the captured
        /// local, and after the await the result is logged back on the UI thread.
        /// </summary>
        private async void verifyPSAConnectivityAndPerformInitialDownload()
        {
            showProgress(String.Format("YELLOW.Attempting connection to {0} server ... Patience please ...", PSA));
            var success = false;
            await Task.Run(() => { success = PSATestConnection(); });
            if (success)
            {
                showProgress(String.Format("GREEN.Successfully connected to {0} server", PSA));
            }
            else
            {
                showProgress(String.Format("RED.Failed to connect to {0} server", PSA));
            }
        }

        /// <summary>
        /// Queues a TESTCONNECTION request carrying the "xCreds" value to the helper's queue,
        /// starts the helper with /TestConnection from InstallDir, then polls "GUICONNECTION" every
        /// 500 ms. There is no time limit: it returns when any signal arrives, and returns true
        /// only for "CONNECTIONOK". A helper that cannot be started counts as a failed connection.
        /// </summary>
        internal static bool PSATestConnection()
        {
            // Lower-cased for the file name and upper-cased for the queue: PSA "Abc" launches
            // "EPPabc.exe" and addresses the queue "EPPABC".
            string PSA = Util.getFromReg("PSA", "").ToLower();
            string sigValue = Util.getFromReg("xCreds", "");
            Util.Dbg("sigValue length = " + sigValue.Length);
            // The request is queued before the helper process is started.
            Util.sendSig("TESTCONNECTION", "EPP" + PSA.ToUpper(), 50, sigValue, false);
            ProcessStartInfo start = new ProcessStartInfo();
            start.UseShellExecute = false;
            start.WindowStyle = ProcessWindowStyle.Hidden;
            start.CreateNoWindow = true;
            start.ErrorDialog = false;
            start.WorkingDirectory = Environment.CurrentDirectory;
            start.FileName = Path.Combine(Util.getFromReg("InstallDir", ""), "EPP" + PSA + ".exe");
            start.Arguments = "/TestConnection";
            try
            {
                Process.Start(start);
            }
            catch
            {
                // a missing helper is a failed connection
                return false;
            }

            string sig = "EMPTYQUEUE";
            while (sig == "EMPTYQUEUE")
            {
                sig = Util.getSig("GUICONNECTION", ref sigValue, false);
                Thread.Sleep(500);
            }
            Util.Dbg("Sig = " + sig);
            return (sig == "CONNECTIONOK");
        }

        /// <summary>
        /// Tests each configured server in turn. The await inside the loop means servers are
        /// checked one after another, never in parallel. The UI stays responsive during the awaits
        /// and shows the wait cursor until the last server is done.
        /// </summary>
        private async void verifyESETconnectivityAndPerformInitialDownload()
        {
            Cursor = Cursors.WaitCursor;
            string esetServerNames = Util.getFromReg("ERA Servers", "");
            string[] fqdns = esetServerNames.Split(new char[] { '|' });
            foreach (string eraFQDN in fqdns)
            {
                if (eraFQDN.Equals(""))
                    continue;

                string eraVersion = Util.getFromReg(eraFQDN + " Version", "");
                showProgress(string.Format("YELLOW.Attempting connection to ESET Server at FQDN: [{0}], version: {1}", eraFQDN, eraVersion));
                // EPPesetArg2 holds the server being tested and is written again after a
                // successful test.
                Util.setToReg("EPPesetArg2", eraFQDN);
                
                string serverXML = collectFromRegESET(eraFQDN);
                var success = false;
                await Task.Run(() => { success = connectionStatusESET(serverXML);}  );
                if (success)
                {
                    showProgress(String.Format("GREEN.Successfully connected to ERA server at FQDN [{0}]", eraFQDN));
                    Util.setToReg("EPPesetArg2", eraFQDN);
                }
                else
                {
                    showProgress(String.Format("RED.Failed to connect to ERA server at FQDN [{0}/{1}]", eraFQDN, eraVersion));
                }
            }
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Same handshake as PSATestConnection, but for one server: queue the server XML to
        /// "EPPESET", start the version-specific helper, then poll "ESETCONNECTION" with no pause
        /// until a reply arrives. Only "CONNECTIONOK" is success. A failure to start the process,
        /// or any exception while polling, returns false.
        /// </summary>
        private bool connectionStatusESET(string serverXML)
        {
            Util.sendSig("TESTCONNECTION", "EPPESET", 50, serverXML, false);
            ProcessStartInfo start = new ProcessStartInfo();
            start.UseShellExecute = false;
            start.WindowStyle = ProcessWindowStyle.Hidden;
            start.CreateNoWindow = true;
            start.ErrorDialog = false;
            var eset = XElement.Parse(serverXML);
            var incomingVersion = eset.Elements("version").First().Value;
            // "6.3+" and "6.4" share the 6.3 helper; other versions are used as given. Example:
            // "6.4" gives the folder suffix "ESET6.3" and the file "EPPeset6.3.exe".
            var version = ((incomingVersion == "6.3+") || (incomingVersion == "6.4") ? "6.3":incomingVersion);
            
            start.WorkingDirectory = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86) + "\\ESET\\ESET PSA Plug-in" + "\\ESET" + version;
            // Backslashes in the built file name are swapped for the platform separator; the
            // working directory keeps its backslashes.
            start.FileName = (start.WorkingDirectory + "\\EPPeset"+version+".exe").Replace('\\', Path.DirectorySeparatorChar);
            start.Arguments = "/TestConnection";
            try
            { 
                Process.Start(start);
                {
                    string sigValue = "";
                    string sig = "EMPTYQUEUE";
                    while (sig == "EMPTYQUEUE")
                    {
                        sig = Util.getSig("ESETCONNECTION", ref sigValue, false);
                    }
                    Util.Dbg("Sig = " + sig);
                    return (sig == "CONNECTIONOK");
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Builds the &lt;server&gt; XML that connectionStatusESET queues and parses: fqdn, port,
        /// version, username, password and the domain-credentials flag. Each value comes from a
        /// registry entry named after the server, e.g. "host1 Port". Missing values become empty
        /// elements. The version gets the same 6.3 mapping, so the helper chosen later matches.
        /// </summary>
        private string collectFromRegESET(string era)
        {
            String fqdn = era;
            String port = Util.getFromReg(era + " Port", "");
            String tmpVersion = Util.getFromReg(era + " Version", "");
            string eraVersion;
            eraVersion =  ((tmpVersion == "6.3+") || (tmpVersion == "6.4") ? "6.3" : tmpVersion);

            String username = Util.getFromReg(era + " Username", "");
            String password = Util.getFromReg(era + " Password", "");
            String domain = Util.getFromReg(era + " Domain Creds", "");
            // convert to xml string
            return new XElement("server",
                new XElement("fqdn", fqdn),
                new XElement("port", port),
                new XElement("version", eraVersion),
                new XElement("username", username),
                new XElement("password", password),
                new XElement("isDomainCreds", domain)
                ).ToString();
        }

        /// <summary>
        /// Waits for the "DB created" registry value to read "TRUE"; if it still does not, nothing
        /// is written and null is returned. Otherwise each &lt;regEntry&gt; becomes a registry
        /// value, replacing any existing one. Both sync-interval update signals are then queued to
        /// KRN, and the parsed document is returned for installGroupsAndProducts.
        /// </summary>
        public static XElement installSettings(string settings)
        {
            int iCounter = 0;
            // The post-increment lets the test pass for counter values 0 to 9, giving at most ten
            // 100 ms sleeps, about one second.
            while ((iCounter++ < 10) && (Util.getFromReg("DB created", "") != "TRUE"))
            {
                Util.Dbg("GUI waiting for DB creation ...");
                Thread.Sleep(100);
            }
            if (Util.getFromReg("DB created", "") != "TRUE")
            {
                Util.Dbg("The DB does not seem to be available");
                return (null);
            }

            XElement xSettings = XElement.Parse(settings);
            var regKeys = xSettings.Element("RegistryKeys");
            if (regKeys != null)
            {
                foreach (var regEntry in regKeys.Elements())
                {
                    // Both attributes are required; a missing one throws a NullReferenceException
                    // out of the import.
                    String regKey = regEntry.Attribute("name").Value;
                    String regValue = regEntry.Attribute("value").Value;

                    Util.setToReg(regKey, regValue);
                    Util.Dbg(string.Format("Setting regKey {0}", regKey));
                }
            }

            // reset timers
            Util.sendSig("USERUPDATEDESETSYNCINTERVAL", "KRN", 25, "", false);
            Util.sendSig("USERUPDATEDPSASYNCINTERVAL", "KRN", 25, "", false);

            return (xSettings);
        }

        /// <summary>
        /// Applies imported mappings with UPDATE statements keyed on server FQDN and group name, or
        /// on product name. Only rows already in the database change; nothing is inserted. The four
        /// leading group attributes are read without guards. The optional ones default to empty,
        /// with type defaulting to "static". A failed UPDATE is logged in red and the loop
        /// continues.
        /// </summary>
        private static void installGroupsAndProducts(XElement xSettings)
        {
            if (xSettings == null)
                return;
            var groups = xSettings.Element("Groups");
            if (groups != null)
            {
                foreach (var group in groups.Elements())
                {
                    String serverFQDN = group.Attribute("serverFQDN").Value;
                    String groupName = group.Attribute("groupName").Value;
                    String uuid = group.Attribute("groupUUID").Value;
                    String contractID = group.Attribute("PSAContract").Value;

                    String description = "";
                    String type = "static";
                    String priority = "";
                    String rank = "";
                    // Read in order, so a missing attribute stops the block and leaves it and the
                    // later ones at their defaults. Example: without priority, description and
                    // type are read, while priority and rank stay empty.
                    try
                    {
                        description = group.Attribute("description").Value;
                        type = group.Attribute("type").Value;
                        priority = group.Attribute("priority").Value;
                        rank = group.Attribute("rank").Value;
                    }
                    catch
                    {
                        Util.logToGUI("RED.caught something here");
                    }

                    try 
                    { 
                        // Parameter positions follow the array: @0 server, @1 name, then @2 uuid
                        // through @7 rank.
                        Util.runSQLNonQuery("update esetGroup set uuid=@2,description=@3,type=@4,contractID=@5,priority=@6,rank=@7 WHERE serverFQDN=@0 and name=@1",
                        new string[] {serverFQDN, groupName, uuid, description, type, contractID,priority,rank});
                    }
                    catch
                    {
                        Util.logToGUI("RED.caught something here");
                    }
                }
            }


            // Priority groups go through the identical update; only the file keeps them in a
            // separate section.
            var priorities = xSettings.Element("Priorities");
            if (priorities != null)
            {
                foreach (var group in priorities.Elements())
                {
                    String serverFQDN = group.Attribute("serverFQDN").Value;
                    String groupName = group.Attribute("groupName").Value;
                    String uuid = group.Attribute("groupUUID").Value;
                    String contractID = group.Attribute("PSAContract").Value;

                    String description = "";
                    String type = "static";
                    String priority = "";
                    String rank = "";
                    try
                    {
                        description = group.Attribute("description").Value;
                        type = group.Attribute("type").Value;
                        priority = group.Attribute("priority").Value;
                        rank = group.Attribute("rank").Value;
                    }
                    catch
                    {
                        Util.logToGUI("RED.caught something here");
                    }

                    try
                    { 
                        Util.runSQLNonQuery("update esetGroup set uuid=@2,description=@3,type=@4,contractID=@5,priority=@6,rank=@7 WHERE serverFQDN=@0 and name=@1",
                        new string[] {serverFQDN, groupName, uuid, description, type, contractID, priority, rank});
                    }
                    catch
                    {
                        Util.logToGUI("RED.caught something here");
                    }
                }
            }

            var products = xSettings.Element("Products");
            if (products != null)
            {
                foreach (var product in products.Elements())
                {
                    String eProduct = product.Attribute("ESETproduct").Value;
                    String pProductID = product.Attribute("PSAservice").Value;
                    try
                    {
                        // Products are matched by name alone, across all servers.
                        Util.runSQLNonQuery("update esetProduct set psaServiceID=@1 WHERE name=@0", new string[] { eProduct, pProductID });
                    }
                    catch
                    {
                        Util.logToGUI("RED.caught something here");
                    }
                }
            }
        }

        private void tsbClearLog_Click(object sender, EventArgs e)
        {
            tbRefreshLog.Text = "";
        }

        private void clearLogToolStripMenuItem_Click(object sender, EventArgs e)
        {
            tsbClearLog_Click(sender, e);
        }

        /// <summary>
        /// Each Refresh*Tab writes a trace line through Util.Dbg and then delegates to its helper;
        /// the single grids get an empty filter.
        /// </summary>
        private void RefreshTransactionsTab()
        {
            Util.Dbg(Util.trace(""));
            transactionsGrid.Refresh("");
        }

        private void RefreshTicketsTab()
        {
            Util.Dbg(Util.trace(""));
            ticketsGrid.Refresh("");
        }

        private void RefreshAdjustmentsTab()
        {
            Util.Dbg(Util.trace(""));
            adjustmentsGrid.Refresh("");
        }

        private void RefreshPrioritiesTab()
        {
            Util.Dbg(Util.trace(""));
            prioritiesMap.Refresh();
        }

        private void RefreshReportTab()
        {
            Util.Dbg(Util.trace(""));
            reportGrid.Refresh();
        }

        private void RefreshServicesTab()
        {
            Util.Dbg(Util.trace(""));
            servicesMap.Refresh();
        }

        /// <summary>
        /// Only the endpoints grid receives a filter: the current showInactive fragment.
        /// </summary>
        private void RefreshEndpointsTab()
        {
            Util.Dbg(Util.trace(""));
            endpointsGrid.Refresh(showInactive);
        }

        private void RefreshAccountsTab()
        {
            Util.Dbg(Util.trace(""));
            contractsMap.Refresh();
        }

        /// <summary>
        /// Opens the PSA's web interface. "xCreds" is parsed as XML. One case only requires a
        /// &lt;username&gt; element; every other PSA needs a &lt;server&gt; element, whose value is
        /// kept as the host. A missing element logs a red message and opens nothing.
        /// </summary>
        private void tsmiToolsPSA_Click(object sender, EventArgs e)
        {
            string PSA = Util.getFromReg("PSA", "");
            string creds = Util.getFromReg("xCreds", "");
            if (creds == "")
            {
                Util.logToGUI(String.Format("RED.Credentials are not set/incorrect: please update {0} connection info",PSA));
                return;
            }

            var cred = XElement.Parse(creds);
            string psaUrl = "";
            try
            {
                switch (PSA.ToUpper())
                {
                    case "AUTOTASK":
                        var username = cred.Elements("username").First().Value;
                        break;
                    default:
                        psaUrl = cred.Elements("server").First().Value;
                        break;
                }
            }
            catch
            {
                Util.logToGUI(String.Format("RED.Credentials are incorrect: please update {0} connection info", PSA));
                return;

            }

            // Two cases open fixed addresses, and three build an https address from the stored
            // server value. PSA values with no case here open nothing.
            switch (PSA.ToLower())
            {
                case "autotask":
                    System.Diagnostics.Process.Start("http://www.autotask.net");
                    break;
                case "connectwise":
                    System.Diagnostics.Process.Start("https://" + psaUrl);
                    break;
                case "salesforce":
                    System.Diagnostics.Process.Start("https://login.salesforce.com/");
                    break;
                case "netsuite":
                    System.Diagnostics.Process.Start("https://" + psaUrl);
                    break;
                case "tigerpaw":
                    System.Diagnostics.Process.Start("https://" + psaUrl);
                    break;
            }
        }

        /// <summary>
        /// When the grid's visibility changes, the widths produced by the designer's auto-size mode
        /// are kept and auto-sizing is switched off, so the user can resize columns freely; the
        /// other VisibleChanged handlers below do the same.
        /// </summary>
        private void endpointsGridView_VisibleChanged(object sender, EventArgs e)
        {
            endpointsGridView.Refresh();
            endpointsGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
        }

        private void servicesGridView_VisibleChanged(object sender, EventArgs e)
        {
            ESETproductsGridView.Refresh();
            ESETproductsGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
        }

        private void transactionsGridView_VisibleChanged(object sender, EventArgs e)
        {
            transactionsGridView.Refresh();
            transactionsGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
        }

        private void accountsGridView_VisibleChanged(object sender, EventArgs e)
        {
            ESETstaticGroupsGridView.Refresh();
            ESETstaticGroupsGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
            // The column is hidden only when the bound data supplies one with that name.
            if (ESETstaticGroupsGridView.Columns.Contains("Group ID"))
            {
                ESETstaticGroupsGridView.Columns["Group ID"].Visible = false;
            }
        }

        private void EndpointsRefreshButton_Click(object sender, EventArgs e)
        {
            RefreshEndpointsTab();
        }

        private void AdjustmentsRefreshButton_Click(object sender, EventArgs e)
        {
            RefreshAdjustmentsTab();
        }

        private void TransactionsRefreshButton_Click(object sender, EventArgs e)
        {
            RefreshTransactionsTab();
        }

        /// <summary>
        /// Re-reads READONLY after the import, because exported files carry that value: it is not
        /// on the export skip list.
        /// </summary>
        private void importSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            tabControlMain.SelectedTab = tabPageRefreshLog;
            ImportSettings();
            if (Util.getFromReg("READONLY", "TRUE") != "FALSE")
            {
                activePassiveStatus.Text = "PASSIVE";
                activePassiveStatus.ForeColor = Color.Blue;
            }
            else
            {
                activePassiveStatus.Text = "ACTIVE";
                activePassiveStatus.ForeColor = Color.Red;
            }
        }

        private void RefreshTicketsTable_Click(object sender, EventArgs e)
        {
            RefreshTicketsTab();
        }

        private void toolStripButton4_Click_1(object sender, EventArgs e)
        {
            importSettingsToolStripMenuItem_Click(sender, e);
        }

        private void exportSettingsButton_Click(object sender, EventArgs e)
        {
            exportSettingsToolStripMenuItem_Click(sender, e);
        }

        private void mapPrioritiesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            tabControlMain.SelectedTab = tabPagePriorities;
        }

        private void refreshLogsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            tabControlMain.SelectedTab = tabPageRefreshLog;
        }

        private void endpointsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            tabControlMain.SelectedTab = tabPageEndpoints;
        }

        private void adjustmentsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            tabControlMain.SelectedTab = tabPageAdjustments;
        }

        private void transactionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            tabControlMain.SelectedTab = tabPageTransactions;
        }

        private void ticketsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            tabControlMain.SelectedTab = tabPageTickets;
        }

        private void mapEndpointsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            tabControlMain.SelectedTab = tabPageEndpoints;
        }

        private void toolStripButtonClear_Click(object sender, EventArgs e)
        {
            tbRefreshLog.Text = "";
        }

        /// <summary>
        /// Builds the online help address from the lower-cased PSA name.
        /// </summary>
        private void manualToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(String.Format("http://help.eset.com/era/6/{0}/",PSA.ToLower()));
        }

        /// <summary>
        /// Toolbar and cell handlers for the three mapping tabs forward directly to the EPPguiMap
        /// objects built in the constructor.
        /// </summary>
        private void contractsMapRefresh(object sender, EventArgs e)
        {
            contractsMap.Refresh();
        }

        private void contractsMapMap(object sender, EventArgs e)
        {
            contractsMap.Map();
        }

        private void contractsMapUnmap(object sender, EventArgs e)
        {
            contractsMap.Unmap();
        }

        private void contractMapESETclick(object sender, DataGridViewCellEventArgs e)
        {
            contractsMap.ESETclick(e);
        }

        private void contractMapsPSAclick(object sender, DataGridViewCellEventArgs e)
        {
            contractsMap.PSAclick(e);
        }

        private void servicesMapRefresh(object sender, EventArgs e)
        {
            servicesMap.Refresh();
        }

        private void servicesMapMap(object sender, EventArgs e)
        {
            servicesMap.Map();
        }

        private void servicesMapUnmap(object sender, EventArgs e)
        {
            servicesMap.Unmap();
        }

        private void servicesMapESETclick(object sender, DataGridViewCellEventArgs e)
        {
            servicesMap.ESETclick(e);
        }

        private void servicesMapPSAclick(object sender, DataGridViewCellEventArgs e)
        {
            servicesMap.PSAclick(e);
        }

        private void prioritiesMapRefresh(object sender, EventArgs e)
        {
            prioritiesMap.Refresh();
        }

        private void prioritiesMapMap(object sender, EventArgs e)
        {
            prioritiesMap.Map();
        }

        private void prioritiesMapUnmap(object sender, EventArgs e)
        {
            prioritiesMap.Unmap();
        }

        private void prioritiesMapESETclick(object sender, DataGridViewCellEventArgs e)
        {
            prioritiesMap.ESETclick(e);
        }

        private void prioritiesMapPSAclick(object sender, DataGridViewCellEventArgs e)
        {
            prioritiesMap.PSAclick(e);
        }

        /// <summary>
        /// Stores the new tab's caption and re-arms the one-shot reload in the Layout handler.
        /// </summary>
        private void tabControlMain_Selected(object sender, TabControlEventArgs e)
        {
            selectedTab = e.TabPage.Text;
            switchedTab = false;
        }

        /// <summary>
        /// Layout fires repeatedly, so the switchedTab guard limits it to one reload per selection.
        /// The case labels are captions, covering the designer texts and those set in
        /// CustomizeUItoPSA; e.g. with PSA "netsuite" the endpoints tab reads "Assets" and reloads
        /// endpoints. "Progress" has no case, and a null selectedTab before any selection matches
        /// none.
        /// </summary>
        private void tabControlMain_Layout(object sender, LayoutEventArgs e)
        {
            if (switchedTab)
                return;

            switchedTab = true;
            switch (selectedTab)
            {
                // endpoints
                case "Configurations":
                case "Endpoints":
                case "Assets":
                    RefreshEndpointsTab();
                    break;

                // contracts
                case "Accounts":
                case "Map Accounts":
                    RefreshAccountsTab();
                    break;

                // services/products
                case "Services":
                case "Products":
                case "Map Services":
                case "Map Products":
                    RefreshServicesTab();
                    break;

                // adjustments
                case "Adjustments":
                    RefreshAdjustmentsTab();
                    break;

                // transactions
                case "Transactions":
                    RefreshTransactionsTab();
                    break;

                // priorities
                case "Priorities":
                case "Map Priorities":
                    RefreshPrioritiesTab();
                    break;

                case "Seat Reports":
                    RefreshReportTab();
                    break;

                // tickets
                case "Tickets":
                case "Cases":
                    RefreshTicketsTab();
                    break;
            }
        }

        /// <summary>
        /// Links detected in the log text are passed to Process.Start, which opens them with the
        /// shell's default handler.
        /// </summary>
        private void tbRefreshLog_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start(e.LinkText);
        }

        /// <summary>
        /// Passes the clicked cell's text, its column header text and its row index to
        /// UtilGUI.navigateTo. A header click has index -1 and an empty cell has a null value; both
        /// make the lookup throw, and the catch swallows it.
        /// </summary>
        private void ticketsGridView_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                string lookup = ticketsGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                string field = ticketsGridView.Columns[e.ColumnIndex].HeaderText;

                UtilGUI.navigateTo(PSA, lookup, field, e.RowIndex);
            }
            catch
            {
                // easier to do it this way than to check for visibility/existance of rows up front.
            }
        }

        /// <summary>
        /// Same lookup as the tickets grid, applied to adjustment rows.
        /// </summary>
        private void adjustmentsGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                string lookup = adjustmentsGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                string field = adjustmentsGridView.Columns[e.ColumnIndex].HeaderText;

                UtilGUI.navigateTo(PSA, lookup, field, e.RowIndex);
            }
            catch
            {
                // easier to do it this way than to check for visibility/existance of rows up front.
            }
        }

        private void transactionsGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                string lookup = transactionsGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                string field = transactionsGridView.Columns[e.ColumnIndex].HeaderText;

                UtilGUI.navigateTo(PSA, lookup, field, e.RowIndex);
            }
            catch
            {
                // easier to do it this way than to check for visibility/existance of rows up front.
            }
        }

        private void endpointsGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                string lookup = endpointsGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                string field = endpointsGridView.Columns[e.ColumnIndex].HeaderText;

                UtilGUI.navigateTo(PSA, lookup, field, e.RowIndex);
            }
            catch
            {
                // easier to do it this way than to check for visibility/existance of rows up front.
            }
        }

        /// <summary>
        /// Order matters: every reconciliation row is first set to autosubmit 'FALSE', then only
        /// the selected grid rows are set to 'TRUE' by the rowid held in their "Tag" column. Only
        /// the current selection is marked when SUBMITPSA is queued. psaSyncSucceeded is set as
        /// after a manual PSA sync.
        /// </summary>
        private void submitSelectedButton_Click(object sender, EventArgs e)
        {
            Util.runSQLNonQuery("UPDATE psaReconciliation SET autosubmit = 'FALSE'");

            foreach (DataGridViewRow dr in adjustmentsGridView.Rows)
            {
                string rowID = dr.Cells["Tag"].Value.ToString();
                if (dr.Selected)
                {
                    Util.runSQLNonQuery("UPDATE psaReconciliation SET autosubmit = 'TRUE' WHERE rowid = @0", new string[] { rowID });
                }
            }

            tabControlMain.SelectedTab = tabPageRefreshLog;

            Cursor = Cursors.WaitCursor;
            Util.sendSig("SUBMITPSA", "KRN", 100, "", false);
            Cursor = Cursors.Default;
            psaSyncSucceeded = true;
        }

        private void invertSelectionButton_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow dr in adjustmentsGridView.Rows)
            {
                dr.Selected = !dr.Selected;
            }
        }

        private void selectAllButton_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow dr in adjustmentsGridView.Rows)
            {
                dr.Selected = true;
            }
        }

        private void filterAllButton_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow dr in adjustmentsGridView.Rows)
            {
                dr.Selected = true;
            }
        }

        /// <summary>
        /// Applies the check-box filters again to the rows currently in the grid.
        /// </summary>
        private void toolStripDropDownButton1_Click_1(object sender, EventArgs e)
        {
            enactFilter();
        }

        private void toolStripSplitButton1_ButtonClick(object sender, EventArgs e)
        {
            allSync_Click(sender, e);
        }

        /// <summary>
        /// The button text is the state: "Show Inactive" means inactive endpoints are hidden right
        /// now. Each click flips the text and the filter, then reloads the grid.
        /// </summary>
        private void showHideInactive_Click(object s, EventArgs e)
        {
            ToolStripButton b = (ToolStripButton)s;
            if (b.Text.Equals("Show Inactive"))
            {
                b.Text = "Hide Inactive";
                showInactive = "";
            }
            else
            {
                b.Text = "Show Inactive";
                showInactive = " AND esetEndpoint.active = 'TRUE'";
            }
            RefreshEndpointsTab();
        }

        /// <summary>
        /// Stops and then starts the service, waiting up to one second for each state. The service
        /// name depends on PSA matching the compared string exactly, case included. A failed or
        /// timed-out stop is logged, and the start is tried anyway.
        /// </summary>
        private void restartServiceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            tabControlMain.SelectedTab = tabPageRefreshLog;
            showProgress("YELLOW.Restarting Plug-in Service");
            String serviceName = "ESET PSA Plug-in Service";
            int timeoutMilliseconds = 1000;
            if (PSA == "ConnectWise")
                serviceName = "ESET Plug-in for ConnectWise Manage Service";

            ServiceController service = new ServiceController(serviceName);
            try
            {
                TimeSpan timeout = TimeSpan.FromMilliseconds(timeoutMilliseconds);
                service.Stop();
                service.WaitForStatus(ServiceControllerStatus.Stopped, timeout);
                showProgress("GREEN.Plug-in Service Stopped");
            }
            catch
            {
                showProgress("RED.Stopping Plug-in Service - Will try to restart anyway");
            }

            try
            {
                TimeSpan timeout = TimeSpan.FromMilliseconds(timeoutMilliseconds);
                service.Start();
                service.WaitForStatus(ServiceControllerStatus.Running, timeout);
                showProgress("GREEN.Plug-in Service Re-started");
            }
            catch
            {
                showProgress("RED.Restarting Plug-in Service - FAILED");
            }
        }

        /// <summary>
        /// Kills every process whose name starts with "EPPeset", which covers the version-specific
        /// helpers. The first exception ends the loop and is logged in red with its message.
        /// </summary>
        private void stopESETModuleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            tabControlMain.SelectedTab = tabPageRefreshLog;
            showProgress("YELLOW.Stopping ESET Module");
            try
            {
                foreach (Process proc in Process.GetProcesses())
                {
                    if (proc.ProcessName.StartsWith("EPPeset"))
                    {
                        proc.Kill();
                        showProgress(String.Format("GREEN.Stopped process {0}", proc.ProcessName));
                    }
                }
            }
            catch(Exception ex)
            {
                showProgress(String.Format("RED.Failed to stop ESET module - {0}", ex.Message));
            }
        }

        /// <summary>
        /// Matches names beginning with "EPP" plus the lower-cased PSA, the same form
        /// PSATestConnection uses for the helper's file name.
        /// </summary>
        private void stopPSAModuleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            tabControlMain.SelectedTab = tabPageRefreshLog;
            showProgress(String.Format("YELLOW.Stopping {0} Module", PSA));
            try
            {
                foreach (Process proc in Process.GetProcesses())
                {
                    if (proc.ProcessName.StartsWith(String.Format("EPP{0}",PSA.ToLower())))
                    {
                        proc.Kill();
                        showProgress(String.Format("GREEN.Stopped process {0}",proc.ProcessName));
                    }
                }
            }
            catch(Exception ex)
            {
                showProgress(String.Format("RED.Failed to stop {0} module - {1}",PSA,ex.Message));
            }
        }

        /// <summary>
        /// Classifies each adjustment row from its two counts and sets its selection from the
        /// matching flag. The three tests are separate ifs, so a later one overrides an earlier
        /// one. With "ESET Count"/PSA count: 5/0 is an addition, 5/3 a modification, 0/3 a
        /// deletion, and 0/0 also ends as a deletion. The PSA column is named from PSA, e.g. "Xyz
        /// Count".
        /// </summary>
        void enactFilter()
        {
            foreach (DataGridViewRow dr in adjustmentsGridView.Rows)
            {
                long eCount = Convert.ToInt64(dr.Cells["ESET Count"].Value.ToString());
                long pCount = Convert.ToInt64(dr.Cells[String.Format("{0} Count",PSA)].Value.ToString());

                if (pCount == 0)
                    dr.Selected = filterAdditions;
                if ((pCount != 0) && (eCount != 0))
                    dr.Selected = filterModifications;
                if (eCount == 0)
                    dr.Selected = filterDeletions;
            }
        }

        /// <summary>
        /// The flags start false and the boxes unchecked. Each change flips the flag so it equals
        /// the new Checked value; the assignment then sets the same value, which raises no further
        /// CheckedChanged.
        /// </summary>
        private void Additions_CheckedChanged(object sender, EventArgs e)
        {
            filterAdditions = !filterAdditions;
            Additions.Checked = filterAdditions;
            enactFilter();
        }

        private void Modifications_CheckedChanged(object sender, EventArgs e)
        {
            filterModifications = !filterModifications;
            Modifications.Checked = filterModifications;
            enactFilter();
        }

        private void Deletions_CheckedChanged(object sender, EventArgs e)
        {
            filterDeletions = !filterDeletions;
            Deletions.Checked = filterDeletions;
            enactFilter();
        }

        /// <summary>
        /// Same reload as RefreshReportTab, reached from the Seat Reports toolbar button.
        /// </summary>
        private void RefreshReportButton_Click(object sender, EventArgs e)
        {
            Util.Dbg(Util.trace(""));
            reportGrid.Refresh();
        }

        /// <summary>
        /// Same credential and server checks as psaSync_Click, then queues INFLATEPSA to KRN.
        /// CustomizeUItoPSA hides this item for three PSA values; the Deflate handler below works
        /// the same way with DEFLATEPSA.
        /// </summary>
        private void inflateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Util.getFromReg("xCreds", "") == "")
            {
                showProgress(string.Format("RED.You need to setup credentials to your {0} server (use the \"Options\" or \"Import\" buttons)", PSA));
                return;
            }
            if (Util.getFromReg("ERA Servers", "") == "" || Util.getFromReg("ERA Servers", "") == "|")
            {
                showProgress("RED.You need to setup credentials to one or more ESET servers (use the \"Options\" or \"Import\" buttons)");
                return;
            }
            tabControlMain.SelectedTab = tabPageRefreshLog;
            Util.sendSig("INFLATEPSA", "KRN", 100, "", false);
        }

        private void deflateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Util.getFromReg("xCreds", "") == "")
            {
                showProgress(string.Format("RED.You need to setup credentials to your {0} server (use the \"Options\" or \"Import\" buttons)", PSA));
                return;
            }
            if (Util.getFromReg("ERA Servers", "") == "" || Util.getFromReg("ERA Servers", "") == "|")
            {
                showProgress("RED.You need to setup credentials to one or more ESET servers (use the \"Options\" or \"Import\" buttons)");
                return;
            }
            tabControlMain.SelectedTab = tabPageRefreshLog;
            Util.sendSig("DEFLATEPSA", "KRN", 100, "", false);
        }

        private void DBaccessBGW_DoWork(object sender, DoWorkEventArgs e)
        {
        }

        /// <summary>
        /// Releases the designer container, and with it the input timer, before the base form is
        /// disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds every control and attaches the handlers above by name. The input timer is created
        /// enabled with a 1500 ms interval, so polling starts once the message loop runs. Tab pages
        /// are added with Endpoints first and Progress last. The adjustments grid uses full-row,
        /// multi-row selection, which the batch submit and the filters work on. Static-group cells
        /// are wired for both click and double click.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(EPPguiMainScreen));
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle10 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle11 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle12 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle13 = new DataGridViewCellStyle();
            menuStrip1 = new MenuStrip();
            fileToolStripMenuItem = new ToolStripMenuItem();
            exportSettingsToolStripMenuItem = new ToolStripMenuItem();
            importSettingsToolStripMenuItem = new ToolStripMenuItem();
            openToolStripMenuItem = new ToolStripMenuItem();
            syncToolStripMenuItem = new ToolStripMenuItem();
            mainMenuSyncPSA = new ToolStripMenuItem();
            eSETToolStripMenuItem = new ToolStripMenuItem();
            bothToolStripMenuItem = new ToolStripMenuItem();
            toolsToolStripMenuItem = new ToolStripMenuItem();
            toolsToolStripMenuItem1 = new ToolStripMenuItem();
            clearLogToolStripMenuItem = new ToolStripMenuItem();
            contractsToolStripMenuItem = new ToolStripMenuItem();
            productsToolStripMenuItem = new ToolStripMenuItem();
            mapPrioritiesToolStripMenuItem = new ToolStripMenuItem();
            tsmiToolsPSA = new ToolStripMenuItem();
            eSETConsoleToolStripMenuItem = new ToolStripMenuItem();
            sampleToolStripMenuItem = new ToolStripMenuItem();
            maintenanceToolStripMenuItem = new ToolStripMenuItem();
            restartServiceToolStripMenuItem = new ToolStripMenuItem();
            stopESETModuleToolStripMenuItem = new ToolStripMenuItem();
            stopPSAModuleToolStripMenuItem = new ToolStripMenuItem();
            inflateToolStripMenuItem = new ToolStripMenuItem();
            deflateToolStripMenuItem = new ToolStripMenuItem();
            windowToolStripMenuItem = new ToolStripMenuItem();
            endpointsToolStripMenuItem = new ToolStripMenuItem();
            adjustmentsToolStripMenuItem = new ToolStripMenuItem();
            transactionsToolStripMenuItem = new ToolStripMenuItem();
            ticketsToolStripMenuItem = new ToolStripMenuItem();
            refreshLogsToolStripMenuItem = new ToolStripMenuItem();
            helpToolStripMenuItem = new ToolStripMenuItem();
            aboutToolStripMenuItem = new ToolStripMenuItem();
            feedbackToolStripMenuItem = new ToolStripMenuItem();
            manualToolStripMenuItem = new ToolStripMenuItem();
            optionsToolStripMenuItem = new ToolStripMenuItem();
            toolStrip1 = new ToolStrip();
            toolStripButton3 = new ToolStripButton();
            toolStripSplitButton1 = new ToolStripSplitButton();
            toolbarSyncPSA = new ToolStripMenuItem();
            eSETToolStripMenuItem1 = new ToolStripMenuItem();
            bothToolStripMenuItem1 = new ToolStripMenuItem();
            toolStripButton6 = new ToolStripButton();
            toolStripButton4 = new ToolStripButton();
            toolStripButton5 = new ToolStripButton();
            tiInputQueue = new System.Windows.Forms.Timer(components);
            statusStrip1 = new StatusStrip();
            activePassiveStatus = new ToolStripStatusLabel();
            tsSecondsToSyncESET = new ToolStripStatusLabel();
            tsSecondsToSyncPSA = new ToolStripStatusLabel();
            EppMainStatus = new ToolStripStatusLabel();
            sfdSettings = new SaveFileDialog();
            ofdSettings = new OpenFileDialog();
            tabPageRefreshLog = new TabPage();
            splitContainer1 = new SplitContainer();
            tbRefreshLog = new RichTextBox();
            tbKrnQueue = new RichTextBox();
            toolStrip9 = new ToolStrip();
            toolStripButton21 = new ToolStripButton();
            tabPagePriorities = new TabPage();
            splitContainer4 = new SplitContainer();
            ESETdynamicGroupsGridView = new DataGridView();
            PSAprioritiesGridView = new DataGridView();
            toolStrip7 = new ToolStrip();
            toolStripButton11 = new ToolStripButton();
            toolStripButton15 = new ToolStripButton();
            toolStripButton12 = new ToolStripButton();
            tabPageServices = new TabPage();
            toolStrip4 = new ToolStrip();
            toolStripButton7 = new ToolStripButton();
            toolStripButton14 = new ToolStripButton();
            toolStripButton8 = new ToolStripButton();
            splitContainer3 = new SplitContainer();
            ESETproductsGridView = new DataGridView();
            PSAservicesGridView = new DataGridView();
            tabPageAccounts = new TabPage();
            toolStrip3 = new ToolStrip();
            toolStripButton1 = new ToolStripButton();
            toolStripButton13 = new ToolStripButton();
            toolStripButton2 = new ToolStripButton();
            splitContainer2 = new SplitContainer();
            ESETstaticGroupsGridView = new DataGridView();
            PSAcontractsGridView = new DataGridView();
            tabPageTickets = new TabPage();
            toolStrip8 = new ToolStrip();
            toolStripButton19 = new ToolStripButton();
            ticketsGridView = new DataGridView();
            tabPageAdjustments = new TabPage();
            AdjustmentsToolStrip = new ToolStrip();
            RefreshButton9 = new ToolStripButton();
            SelectAllButton = new ToolStripButton();
            InvertSelectionButton = new ToolStripButton();
            BatchSubmitButton = new ToolStripButton();
            groupBox1 = new GroupBox();
            Additions = new CheckBox();
            Deletions = new CheckBox();
            Modifications = new CheckBox();
            adjustmentsGridView = new DataGridView();
            tabPageTransactions = new TabPage();
            transactionsGridView = new DataGridView();
            toolStrip6 = new ToolStrip();
            toolStripButton10 = new ToolStripButton();
            tabPageReport = new TabPage();
            splitContainer5 = new SplitContainer();
            ESETreportGridView = new DataGridView();
            PSAreportGridView = new DataGridView();
            ReportRefreshButton = new ToolStrip();
            RefreshReportToolStripButton = new ToolStripButton();
            tabPageEndpoints = new TabPage();
            endpointsGridView = new DataGridView();
            toolStrip2 = new ToolStrip();
            RefreshButton = new ToolStripButton();
            showHideInactive = new ToolStripButton();
            tabControlMain = new TabControl();
            DBaccessBGW = new BackgroundWorker();
            menuStrip1.SuspendLayout();
            toolStrip1.SuspendLayout();
            statusStrip1.SuspendLayout();
            tabPageRefreshLog.SuspendLayout();
            ((ISupportInitialize)splitContainer1).BeginInit();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            toolStrip9.SuspendLayout();
            tabPagePriorities.SuspendLayout();
            ((ISupportInitialize)splitContainer4).BeginInit();
            splitContainer4.Panel1.SuspendLayout();
            splitContainer4.Panel2.SuspendLayout();
            splitContainer4.SuspendLayout();
            ((ISupportInitialize)ESETdynamicGroupsGridView).BeginInit();
            ((ISupportInitialize)PSAprioritiesGridView).BeginInit();
            toolStrip7.SuspendLayout();
            tabPageServices.SuspendLayout();
            toolStrip4.SuspendLayout();
            ((ISupportInitialize)splitContainer3).BeginInit();
            splitContainer3.Panel1.SuspendLayout();
            splitContainer3.Panel2.SuspendLayout();
            splitContainer3.SuspendLayout();
            ((ISupportInitialize)ESETproductsGridView).BeginInit();
            ((ISupportInitialize)PSAservicesGridView).BeginInit();
            tabPageAccounts.SuspendLayout();
            toolStrip3.SuspendLayout();
            ((ISupportInitialize)splitContainer2).BeginInit();
            splitContainer2.Panel1.SuspendLayout();
            splitContainer2.Panel2.SuspendLayout();
            splitContainer2.SuspendLayout();
            ((ISupportInitialize)ESETstaticGroupsGridView).BeginInit();
            ((ISupportInitialize)PSAcontractsGridView).BeginInit();
            tabPageTickets.SuspendLayout();
            toolStrip8.SuspendLayout();
            ((ISupportInitialize)ticketsGridView).BeginInit();
            tabPageAdjustments.SuspendLayout();
            AdjustmentsToolStrip.SuspendLayout();
            groupBox1.SuspendLayout();
            ((ISupportInitialize)adjustmentsGridView).BeginInit();
            tabPageTransactions.SuspendLayout();
            ((ISupportInitialize)transactionsGridView).BeginInit();
            toolStrip6.SuspendLayout();
            tabPageReport.SuspendLayout();
            ((ISupportInitialize)splitContainer5).BeginInit();
            splitContainer5.Panel1.SuspendLayout();
            splitContainer5.Panel2.SuspendLayout();
            splitContainer5.SuspendLayout();
            ((ISupportInitialize)ESETreportGridView).BeginInit();
            ((ISupportInitialize)PSAreportGridView).BeginInit();
            ReportRefreshButton.SuspendLayout();
            tabPageEndpoints.SuspendLayout();
            ((ISupportInitialize)endpointsGridView).BeginInit();
            toolStrip2.SuspendLayout();
            tabControlMain.SuspendLayout();
            SuspendLayout();
            // 
            // menuStrip1
            // 
            menuStrip1.BackColor = Color.Silver;
            menuStrip1.Font = new Font("Calibri", 9F, FontStyle.Bold);
            menuStrip1.Items.AddRange(new ToolStripItem[] {
                fileToolStripMenuItem,
                syncToolStripMenuItem,
                toolsToolStripMenuItem,
                windowToolStripMenuItem,
                helpToolStripMenuItem});
            menuStrip1.Location = new Point(0, 0);
            menuStrip1.Name = "menuStrip1";
            menuStrip1.Size = new Size(1186, 24);
            menuStrip1.TabIndex = 0;
            menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            fileToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                exportSettingsToolStripMenuItem,
                importSettingsToolStripMenuItem,
                openToolStripMenuItem});
            fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            fileToolStripMenuItem.Size = new Size(37, 20);
            fileToolStripMenuItem.Text = "&File";
            // 
            // exportSettingsToolStripMenuItem
            // 
            exportSettingsToolStripMenuItem.Image = (Image)resources.GetObject("exportSettingsToolStripMenuItem.Image");
            exportSettingsToolStripMenuItem.Name = "exportSettingsToolStripMenuItem";
            exportSettingsToolStripMenuItem.Size = new Size(158, 22);
            exportSettingsToolStripMenuItem.Text = "&Export settings...";
            exportSettingsToolStripMenuItem.Click += exportSettingsToolStripMenuItem_Click;
            // 
            // importSettingsToolStripMenuItem
            // 
            importSettingsToolStripMenuItem.Image = (Image)resources.GetObject("importSettingsToolStripMenuItem.Image");
            importSettingsToolStripMenuItem.Name = "importSettingsToolStripMenuItem";
            importSettingsToolStripMenuItem.Size = new Size(158, 22);
            importSettingsToolStripMenuItem.Text = "&Import settings...";
            importSettingsToolStripMenuItem.Click += importSettingsToolStripMenuItem_Click;
            // 
            // openToolStripMenuItem
            // 
            openToolStripMenuItem.Name = "openToolStripMenuItem";
            openToolStripMenuItem.Size = new Size(158, 22);
            openToolStripMenuItem.Text = "E&xit";
            openToolStripMenuItem.Click += fileExit_Click;
            // 
            // syncToolStripMenuItem
            // 
            syncToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                mainMenuSyncPSA,
                eSETToolStripMenuItem,
                bothToolStripMenuItem});
            syncToolStripMenuItem.Name = "syncToolStripMenuItem";
            syncToolStripMenuItem.Size = new Size(42, 20);
            syncToolStripMenuItem.Text = "&Sync";
            // 
            // mainMenuSyncPSA
            // 
            mainMenuSyncPSA.Image = (Image)resources.GetObject("mainMenuSyncPSA.Image");
            mainMenuSyncPSA.Name = "mainMenuSyncPSA";
            mainMenuSyncPSA.Size = new Size(98, 22);
            mainMenuSyncPSA.Text = "&PSA";
            mainMenuSyncPSA.Click += psaSync_Click;
            // 
            // eSETToolStripMenuItem
            // 
            eSETToolStripMenuItem.Image = (Image)resources.GetObject("eSETToolStripMenuItem.Image");
            eSETToolStripMenuItem.Name = "eSETToolStripMenuItem";
            eSETToolStripMenuItem.Size = new Size(98, 22);
            eSETToolStripMenuItem.Text = "&ESET";
            eSETToolStripMenuItem.Click += esetSync_Click;
            // 
            // bothToolStripMenuItem
            // 
            bothToolStripMenuItem.Image = (Image)resources.GetObject("bothToolStripMenuItem.Image");
            bothToolStripMenuItem.Name = "bothToolStripMenuItem";
            bothToolStripMenuItem.Size = new Size(98, 22);
            bothToolStripMenuItem.Text = "&Both";
            bothToolStripMenuItem.Click += allSync_Click;
            // 
            // toolsToolStripMenuItem
            // 
            toolsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                toolsToolStripMenuItem1,
                clearLogToolStripMenuItem,
                contractsToolStripMenuItem,
                productsToolStripMenuItem,
                mapPrioritiesToolStripMenuItem,
                tsmiToolsPSA,
                eSETConsoleToolStripMenuItem,
                maintenanceToolStripMenuItem});
            toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            toolsToolStripMenuItem.Size = new Size(44, 20);
            toolsToolStripMenuItem.Text = "&Tools";
            toolsToolStripMenuItem.Click += toolsToolStripMenuItem_Click;
            // 
            // toolsToolStripMenuItem1
            // 
            toolsToolStripMenuItem1.Image = (Image)resources.GetObject("toolsToolStripMenuItem1.Image");
            toolsToolStripMenuItem1.Name = "toolsToolStripMenuItem1";
            toolsToolStripMenuItem1.Size = new Size(196, 22);
            toolsToolStripMenuItem1.Text = "&Options...";
            toolsToolStripMenuItem1.Click += toolsOptions_Click;
            // 
            // clearLogToolStripMenuItem
            // 
            clearLogToolStripMenuItem.Image = (Image)resources.GetObject("clearLogToolStripMenuItem.Image");
            clearLogToolStripMenuItem.Name = "clearLogToolStripMenuItem";
            clearLogToolStripMenuItem.Size = new Size(196, 22);
            clearLogToolStripMenuItem.Text = "Clear &Log";
            clearLogToolStripMenuItem.Click += clearLogToolStripMenuItem_Click;
            // 
            // contractsToolStripMenuItem
            // 
            contractsToolStripMenuItem.Image = (Image)resources.GetObject("contractsToolStripMenuItem.Image");
            contractsToolStripMenuItem.Name = "contractsToolStripMenuItem";
            contractsToolStripMenuItem.Size = new Size(196, 22);
            contractsToolStripMenuItem.Text = "Map &Groups/contracts...";
            contractsToolStripMenuItem.Click += toolsMapGroups_Click;
            // 
            // productsToolStripMenuItem
            // 
            productsToolStripMenuItem.Image = (Image)resources.GetObject("productsToolStripMenuItem.Image");
            productsToolStripMenuItem.Name = "productsToolStripMenuItem";
            productsToolStripMenuItem.Size = new Size(196, 22);
            productsToolStripMenuItem.Text = "Map &Services/products...";
            productsToolStripMenuItem.Click += toolsMapProducts_Click;
            // 
            // mapPrioritiesToolStripMenuItem
            // 
            mapPrioritiesToolStripMenuItem.Image = (Image)resources.GetObject("mapPrioritiesToolStripMenuItem.Image");
            mapPrioritiesToolStripMenuItem.Name = "mapPrioritiesToolStripMenuItem";
            mapPrioritiesToolStripMenuItem.Size = new Size(196, 22);
            mapPrioritiesToolStripMenuItem.Text = "Map &Priorities";
            mapPrioritiesToolStripMenuItem.Click += mapPrioritiesToolStripMenuItem_Click;
            // 
            // tsmiToolsPSA
            // 
            tsmiToolsPSA.Name = "tsmiToolsPSA";
            tsmiToolsPSA.Size = new Size(196, 22);
            tsmiToolsPSA.Text = "PS&A";
            tsmiToolsPSA.Click += tsmiToolsPSA_Click;
            // 
            // eSETConsoleToolStripMenuItem
            // 
            eSETConsoleToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                sampleToolStripMenuItem});
            eSETConsoleToolStripMenuItem.Name = "eSETConsoleToolStripMenuItem";
            eSETConsoleToolStripMenuItem.Size = new Size(196, 22);
            eSETConsoleToolStripMenuItem.Text = "ESET &Console";
            eSETConsoleToolStripMenuItem.Click += eSETConsoleToolStripMenuItem_Click;
            // 
            // sampleToolStripMenuItem
            // 
            sampleToolStripMenuItem.Name = "sampleToolStripMenuItem";
            sampleToolStripMenuItem.Size = new Size(111, 22);
            sampleToolStripMenuItem.Text = "Sample";
            // 
            // maintenanceToolStripMenuItem
            // 
            maintenanceToolStripMenuItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
            maintenanceToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                restartServiceToolStripMenuItem,
                stopESETModuleToolStripMenuItem,
                stopPSAModuleToolStripMenuItem,
                inflateToolStripMenuItem,
                deflateToolStripMenuItem});
            maintenanceToolStripMenuItem.Name = "maintenanceToolStripMenuItem";
            maintenanceToolStripMenuItem.Size = new Size(196, 22);
            maintenanceToolStripMenuItem.Text = "Maintenance";
            // 
            // restartServiceToolStripMenuItem
            // 
            restartServiceToolStripMenuItem.Name = "restartServiceToolStripMenuItem";
            restartServiceToolStripMenuItem.Size = new Size(186, 22);
            restartServiceToolStripMenuItem.Text = "Restart Plug-in Service";
            restartServiceToolStripMenuItem.Click += restartServiceToolStripMenuItem_Click;
            // 
            // stopESETModuleToolStripMenuItem
            // 
            stopESETModuleToolStripMenuItem.Name = "stopESETModuleToolStripMenuItem";
            stopESETModuleToolStripMenuItem.Size = new Size(186, 22);
            stopESETModuleToolStripMenuItem.Text = "Stop ESET Module";
            stopESETModuleToolStripMenuItem.Click += stopESETModuleToolStripMenuItem_Click;
            // 
            // stopPSAModuleToolStripMenuItem
            // 
            stopPSAModuleToolStripMenuItem.Name = "stopPSAModuleToolStripMenuItem";
            stopPSAModuleToolStripMenuItem.Size = new Size(186, 22);
            stopPSAModuleToolStripMenuItem.Text = "Stop PSA Module";
            stopPSAModuleToolStripMenuItem.Click += stopPSAModuleToolStripMenuItem_Click;
            // 
            // inflateToolStripMenuItem
            // 
            inflateToolStripMenuItem.Name = "inflateToolStripMenuItem";
            inflateToolStripMenuItem.Size = new Size(186, 22);
            inflateToolStripMenuItem.Text = "Inflate";
            inflateToolStripMenuItem.Click += inflateToolStripMenuItem_Click;
            // 
            // deflateToolStripMenuItem
            // 
            deflateToolStripMenuItem.Name = "deflateToolStripMenuItem";
            deflateToolStripMenuItem.Size = new Size(186, 22);
            deflateToolStripMenuItem.Text = "Deflate";
            deflateToolStripMenuItem.Click += deflateToolStripMenuItem_Click;
            // 
            // windowToolStripMenuItem
            // 
            windowToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                endpointsToolStripMenuItem,
                adjustmentsToolStripMenuItem,
                transactionsToolStripMenuItem,
                ticketsToolStripMenuItem,
                refreshLogsToolStripMenuItem});
            windowToolStripMenuItem.Name = "windowToolStripMenuItem";
            windowToolStripMenuItem.Size = new Size(60, 20);
            windowToolStripMenuItem.Text = "&Window";
            // 
            // endpointsToolStripMenuItem
            // 
            endpointsToolStripMenuItem.Image = (Image)resources.GetObject("endpointsToolStripMenuItem.Image");
            endpointsToolStripMenuItem.Name = "endpointsToolStripMenuItem";
            endpointsToolStripMenuItem.Size = new Size(136, 22);
            endpointsToolStripMenuItem.Text = "&Endpoints";
            endpointsToolStripMenuItem.Click += endpointsToolStripMenuItem_Click;
            // 
            // adjustmentsToolStripMenuItem
            // 
            adjustmentsToolStripMenuItem.Image = (Image)resources.GetObject("adjustmentsToolStripMenuItem.Image");
            adjustmentsToolStripMenuItem.Name = "adjustmentsToolStripMenuItem";
            adjustmentsToolStripMenuItem.Size = new Size(136, 22);
            adjustmentsToolStripMenuItem.Text = "&Adjustments";
            adjustmentsToolStripMenuItem.Click += adjustmentsToolStripMenuItem_Click;
            // 
            // transactionsToolStripMenuItem
            // 
            transactionsToolStripMenuItem.Image = (Image)resources.GetObject("transactionsToolStripMenuItem.Image");
            transactionsToolStripMenuItem.Name = "transactionsToolStripMenuItem";
            transactionsToolStripMenuItem.Size = new Size(136, 22);
            transactionsToolStripMenuItem.Text = "&Transactions";
            transactionsToolStripMenuItem.Click += transactionsToolStripMenuItem_Click;
            // 
            // ticketsToolStripMenuItem
            // 
            ticketsToolStripMenuItem.Image = (Image)resources.GetObject("ticketsToolStripMenuItem.Image");
            ticketsToolStripMenuItem.Name = "ticketsToolStripMenuItem";
            ticketsToolStripMenuItem.Size = new Size(136, 22);
            ticketsToolStripMenuItem.Text = "Tic&kets";
            ticketsToolStripMenuItem.Click += ticketsToolStripMenuItem_Click;
            // 
            // refreshLogsToolStripMenuItem
            // 
            refreshLogsToolStripMenuItem.Image = (Image)resources.GetObject("refreshLogsToolStripMenuItem.Image");
            refreshLogsToolStripMenuItem.Name = "refreshLogsToolStripMenuItem";
            refreshLogsToolStripMenuItem.Size = new Size(136, 22);
            refreshLogsToolStripMenuItem.Text = "&Progress";
            refreshLogsToolStripMenuItem.Click += refreshLogsToolStripMenuItem_Click;
            // 
            // helpToolStripMenuItem
            // 
            helpToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                aboutToolStripMenuItem,
                feedbackToolStripMenuItem,
                manualToolStripMenuItem});
            helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            helpToolStripMenuItem.Size = new Size(42, 20);
            helpToolStripMenuItem.Text = "&Help";
            // 
            // aboutToolStripMenuItem
            // 
            aboutToolStripMenuItem.Image = (Image)resources.GetObject("aboutToolStripMenuItem.Image");
            aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            aboutToolStripMenuItem.Size = new Size(136, 22);
            aboutToolStripMenuItem.Text = "&About";
            aboutToolStripMenuItem.Click += helpAbout_Click;
            // 
            // feedbackToolStripMenuItem
            // 
            feedbackToolStripMenuItem.Image = (Image)resources.GetObject("feedbackToolStripMenuItem.Image");
            feedbackToolStripMenuItem.Name = "feedbackToolStripMenuItem";
            feedbackToolStripMenuItem.Size = new Size(136, 22);
            feedbackToolStripMenuItem.Text = "&Feedback";
            feedbackToolStripMenuItem.Click += helpFeedback_Click;
            // 
            // manualToolStripMenuItem
            // 
            manualToolStripMenuItem.Image = (Image)resources.GetObject("manualToolStripMenuItem.Image");
            manualToolStripMenuItem.Name = "manualToolStripMenuItem";
            manualToolStripMenuItem.Size = new Size(136, 22);
            manualToolStripMenuItem.Text = "On-line Help";
            manualToolStripMenuItem.Click += manualToolStripMenuItem_Click;
            // 
            // optionsToolStripMenuItem
            // 
            optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            optionsToolStripMenuItem.Size = new Size(152, 22);
            optionsToolStripMenuItem.Text = "Options";
            // 
            // toolStrip1
            // 
            toolStrip1.BackColor = Color.Transparent;
            toolStrip1.Font = new Font("Calibri", 9F, FontStyle.Bold);
            toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            toolStrip1.ImageScalingSize = new Size(32, 32);
            toolStrip1.Items.AddRange(new ToolStripItem[] {
                toolStripButton3,
                toolStripSplitButton1,
                toolStripButton6,
                toolStripButton4,
                toolStripButton5});
            toolStrip1.Location = new Point(0, 24);
            toolStrip1.Name = "toolStrip1";
            toolStrip1.Size = new Size(1186, 53);
            toolStrip1.TabIndex = 4;
            toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButton3
            // 
            toolStripButton3.Image = (Image)resources.GetObject("toolStripButton3.Image");
            toolStripButton3.ImageTransparentColor = Color.Magenta;
            toolStripButton3.Name = "toolStripButton3";
            toolStripButton3.Size = new Size(49, 50);
            toolStripButton3.Text = "&Options";
            toolStripButton3.TextImageRelation = TextImageRelation.ImageAboveText;
            toolStripButton3.Click += toolStripButton3_Click;
            // 
            // toolStripSplitButton1
            // 
            toolStripSplitButton1.DropDownItems.AddRange(new ToolStripItem[] {
                toolbarSyncPSA,
                eSETToolStripMenuItem1,
                bothToolStripMenuItem1});
            toolStripSplitButton1.Image = (Image)resources.GetObject("toolStripSplitButton1.Image");
            toolStripSplitButton1.ImageTransparentColor = Color.Magenta;
            toolStripSplitButton1.Name = "toolStripSplitButton1";
            toolStripSplitButton1.Size = new Size(48, 50);
            toolStripSplitButton1.Text = "S&ync";
            toolStripSplitButton1.TextImageRelation = TextImageRelation.ImageAboveText;
            toolStripSplitButton1.ButtonClick += toolStripSplitButton1_ButtonClick;
            // 
            // toolbarSyncPSA
            // 
            toolbarSyncPSA.Name = "toolbarSyncPSA";
            toolbarSyncPSA.Size = new Size(98, 22);
            toolbarSyncPSA.Text = "&PSA";
            toolbarSyncPSA.Click += psaSync_Click;
            // 
            // eSETToolStripMenuItem1
            // 
            eSETToolStripMenuItem1.Name = "eSETToolStripMenuItem1";
            eSETToolStripMenuItem1.Size = new Size(98, 22);
            eSETToolStripMenuItem1.Text = "&ESET";
            eSETToolStripMenuItem1.Click += esetSync_Click;
            // 
            // bothToolStripMenuItem1
            // 
            bothToolStripMenuItem1.Name = "bothToolStripMenuItem1";
            bothToolStripMenuItem1.Size = new Size(98, 22);
            bothToolStripMenuItem1.Text = "&Both";
            bothToolStripMenuItem1.Click += allSync_Click;
            // 
            // toolStripButton6
            // 
            toolStripButton6.Alignment = ToolStripItemAlignment.Right;
            toolStripButton6.Image = (Image)resources.GetObject("toolStripButton6.Image");
            toolStripButton6.ImageTransparentColor = Color.Magenta;
            toolStripButton6.Name = "toolStripButton6";
            toolStripButton6.Size = new Size(58, 50);
            toolStripButton6.Text = "F&eedback";
            toolStripButton6.TextImageRelation = TextImageRelation.ImageAboveText;
            toolStripButton6.Click += Feedback_Click;
            // 
            // toolStripButton4
            // 
            toolStripButton4.Image = (Image)resources.GetObject("toolStripButton4.Image");
            toolStripButton4.ImageTransparentColor = Color.Magenta;
            toolStripButton4.Name = "toolStripButton4";
            toolStripButton4.Size = new Size(53, 50);
            toolStripButton4.Text = "&Import...";
            toolStripButton4.TextImageRelation = TextImageRelation.ImageAboveText;
            toolStripButton4.Click += toolStripButton4_Click_1;
            // 
            // toolStripButton5
            // 
            toolStripButton5.Image = (Image)resources.GetObject("toolStripButton5.Image");
            toolStripButton5.ImageTransparentColor = Color.Magenta;
            toolStripButton5.Name = "toolStripButton5";
            toolStripButton5.Size = new Size(52, 50);
            toolStripButton5.Text = "&Export...";
            toolStripButton5.TextImageRelation = TextImageRelation.ImageAboveText;
            toolStripButton5.Click += exportSettingsButton_Click;
            // 
            // tiInputQueue
            // 
            tiInputQueue.Enabled = true;
            tiInputQueue.Interval = 1500;
            tiInputQueue.Tick += timer1_Tick;
            // 
            // statusStrip1
            // 
            statusStrip1.Items.AddRange(new ToolStripItem[] {
                activePassiveStatus,
                tsSecondsToSyncESET,
                tsSecondsToSyncPSA,
                EppMainStatus});
            statusStrip1.Location = new Point(0, 490);
            statusStrip1.Name = "statusStrip1";
            statusStrip1.Size = new Size(1186, 22);
            statusStrip1.TabIndex = 6;
            statusStrip1.Text = "statusStrip1";
            // 
            // activePassiveStatus
            // 
            activePassiveStatus.BorderSides = ToolStripStatusLabelBorderSides.All;
            activePassiveStatus.BorderStyle = Border3DStyle.SunkenInner;
            activePassiveStatus.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            activePassiveStatus.Name = "activePassiveStatus";
            activePassiveStatus.Size = new Size(4, 17);
            // 
            // tsSecondsToSyncESET
            // 
            tsSecondsToSyncESET.BorderSides = ToolStripStatusLabelBorderSides.All;
            tsSecondsToSyncESET.BorderStyle = Border3DStyle.SunkenInner;
            tsSecondsToSyncESET.Name = "tsSecondsToSyncESET";
            tsSecondsToSyncESET.Size = new Size(4, 17);
            // 
            // tsSecondsToSyncPSA
            // 
            tsSecondsToSyncPSA.BorderSides = ToolStripStatusLabelBorderSides.All;
            tsSecondsToSyncPSA.BorderStyle = Border3DStyle.SunkenInner;
            tsSecondsToSyncPSA.Name = "tsSecondsToSyncPSA";
            tsSecondsToSyncPSA.Size = new Size(4, 17);
            // 
            // EppMainStatus
            // 
            EppMainStatus.BorderSides = ToolStripStatusLabelBorderSides.All;
            EppMainStatus.BorderStyle = Border3DStyle.SunkenInner;
            EppMainStatus.Name = "EppMainStatus";
            EppMainStatus.Size = new Size(4, 17);
            // 
            // sfdSettings
            // 
            sfdSettings.DefaultExt = "epp";
            sfdSettings.Filter = "epp files (*.epp)|*.epp";
            sfdSettings.Title = "EPP Settings Export";
            // 
            // ofdSettings
            // 
            ofdSettings.DefaultExt = "epp";
            ofdSettings.Filter = "epp files (*.epp)|*.epp";
            ofdSettings.Title = "EPP settings import";
            // 
            // tabPageRefreshLog
            // 
            tabPageRefreshLog.BackColor = Color.DimGray;
            tabPageRefreshLog.Controls.Add(splitContainer1);
            tabPageRefreshLog.Controls.Add(toolStrip9);
            tabPageRefreshLog.Font = new Font("Calibri", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            tabPageRefreshLog.Location = new Point(4, 23);
            tabPageRefreshLog.Name = "tabPageRefreshLog";
            tabPageRefreshLog.Padding = new Padding(3);
            tabPageRefreshLog.Size = new Size(1178, 378);
            tabPageRefreshLog.TabIndex = 1;
            tabPageRefreshLog.Text = "Progress";
            // 
            // splitContainer1
            // 
            splitContainer1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            splitContainer1.Location = new Point(1, 25);
            splitContainer1.Name = "splitContainer1";
            splitContainer1.Panel1.BackColor = Color.DimGray;
            splitContainer1.Panel1.Controls.Add(tbRefreshLog);
            splitContainer1.Panel2.Controls.Add(tbKrnQueue);
            splitContainer1.Size = new Size(1177, 353);
            splitContainer1.SplitterDistance = 903;
            splitContainer1.TabIndex = 12;
            // 
            // tbRefreshLog
            // 
            tbRefreshLog.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tbRefreshLog.Location = new Point(0, 0);
            tbRefreshLog.Name = "tbRefreshLog";
            tbRefreshLog.Size = new Size(903, 353);
            tbRefreshLog.TabIndex = 10;
            tbRefreshLog.Text = "";
            tbRefreshLog.LinkClicked += tbRefreshLog_LinkClicked;
            // 
            // tbKrnQueue
            // 
            tbKrnQueue.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tbKrnQueue.Location = new Point(0, 0);
            tbKrnQueue.Name = "tbKrnQueue";
            tbKrnQueue.Size = new Size(270, 353);
            tbKrnQueue.TabIndex = 11;
            tbKrnQueue.Text = "";
            // 
            // toolStrip9
            // 
            toolStrip9.BackColor = Color.Transparent;
            toolStrip9.Dock = DockStyle.None;
            toolStrip9.Font = new Font("Calibri", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            toolStrip9.GripStyle = ToolStripGripStyle.Hidden;
            toolStrip9.ImeMode = ImeMode.NoControl;
            toolStrip9.Items.AddRange(new ToolStripItem[] {
                toolStripButton21});
            toolStrip9.Location = new Point(3, 3);
            toolStrip9.Margin = new Padding(1);
            toolStrip9.Name = "toolStrip9";
            toolStrip9.Size = new Size(55, 25);
            toolStrip9.TabIndex = 9;
            toolStrip9.Text = "toolStrip9";
            // 
            // toolStripButton21
            // 
            toolStripButton21.BackColor = Color.White;
            toolStripButton21.Font = new Font("Calibri", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            toolStripButton21.Image = (Image)resources.GetObject("toolStripButton21.Image");
            toolStripButton21.ImageTransparentColor = Color.Magenta;
            toolStripButton21.Name = "toolStripButton21";
            toolStripButton21.Size = new Size(52, 22);
            toolStripButton21.Text = "Clear";
            toolStripButton21.Click += toolStripButtonClear_Click;
            // 
            // tabPagePriorities
            // 
            tabPagePriorities.BackColor = Color.DimGray;
            tabPagePriorities.Controls.Add(splitContainer4);
            tabPagePriorities.Controls.Add(toolStrip7);
            tabPagePriorities.Location = new Point(4, 23);
            tabPagePriorities.Name = "tabPagePriorities";
            tabPagePriorities.Padding = new Padding(3);
            tabPagePriorities.Size = new Size(1178, 378);
            tabPagePriorities.TabIndex = 6;
            tabPagePriorities.Text = "Map Priorities";
            // 
            // splitContainer4
            // 
            splitContainer4.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            splitContainer4.BackColor = Color.DimGray;
            splitContainer4.Location = new Point(0, 28);
            splitContainer4.Name = "splitContainer4";
            splitContainer4.Panel1.Controls.Add(ESETdynamicGroupsGridView);
            splitContainer4.Panel2.Controls.Add(PSAprioritiesGridView);
            splitContainer4.Size = new Size(1178, 347);
            splitContainer4.SplitterDistance = 584;
            splitContainer4.SplitterWidth = 6;
            splitContainer4.TabIndex = 5;
            splitContainer4.TabStop = false;
            // 
            // ESETdynamicGroupsGridView
            // 
            ESETdynamicGroupsGridView.AllowUserToAddRows = false;
            ESETdynamicGroupsGridView.AllowUserToDeleteRows = false;
            ESETdynamicGroupsGridView.AllowUserToOrderColumns = true;
            ESETdynamicGroupsGridView.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = Color.FromArgb(224, 224, 224);
            ESETdynamicGroupsGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            ESETdynamicGroupsGridView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            ESETdynamicGroupsGridView.BackgroundColor = SystemColors.Window;
            ESETdynamicGroupsGridView.CellBorderStyle = DataGridViewCellBorderStyle.Raised;
            ESETdynamicGroupsGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            ESETdynamicGroupsGridView.EditMode = DataGridViewEditMode.EditOnEnter;
            ESETdynamicGroupsGridView.Location = new Point(0, 0);
            ESETdynamicGroupsGridView.Margin = new Padding(0);
            ESETdynamicGroupsGridView.MultiSelect = false;
            ESETdynamicGroupsGridView.Name = "ESETdynamicGroupsGridView";
            ESETdynamicGroupsGridView.ReadOnly = true;
            ESETdynamicGroupsGridView.RowHeadersVisible = false;
            ESETdynamicGroupsGridView.Size = new Size(584, 347);
            ESETdynamicGroupsGridView.TabIndex = 0;
            ESETdynamicGroupsGridView.CellClick += prioritiesMapESETclick;
            // 
            // PSAprioritiesGridView
            // 
            PSAprioritiesGridView.AllowUserToAddRows = false;
            PSAprioritiesGridView.AllowUserToDeleteRows = false;
            PSAprioritiesGridView.AllowUserToOrderColumns = true;
            PSAprioritiesGridView.AllowUserToResizeRows = false;
            dataGridViewCellStyle2.BackColor = Color.FromArgb(224, 224, 224);
            PSAprioritiesGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle2;
            PSAprioritiesGridView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            PSAprioritiesGridView.BackgroundColor = SystemColors.Window;
            PSAprioritiesGridView.CellBorderStyle = DataGridViewCellBorderStyle.Raised;
            PSAprioritiesGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            PSAprioritiesGridView.Cursor = Cursors.Default;
            PSAprioritiesGridView.Location = new Point(0, 0);
            PSAprioritiesGridView.Margin = new Padding(0);
            PSAprioritiesGridView.MultiSelect = false;
            PSAprioritiesGridView.Name = "PSAprioritiesGridView";
            PSAprioritiesGridView.ReadOnly = true;
            PSAprioritiesGridView.RowHeadersVisible = false;
            PSAprioritiesGridView.Size = new Size(588, 347);
            PSAprioritiesGridView.TabIndex = 12;
            PSAprioritiesGridView.CellClick += prioritiesMapPSAclick;
            // 
            // toolStrip7
            // 
            toolStrip7.BackColor = Color.DimGray;
            toolStrip7.Font = new Font("Calibri", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            toolStrip7.GripStyle = ToolStripGripStyle.Hidden;
            toolStrip7.ImeMode = ImeMode.NoControl;
            toolStrip7.Items.AddRange(new ToolStripItem[] {
                toolStripButton11,
                toolStripButton15,
                toolStripButton12});
            toolStrip7.Location = new Point(3, 3);
            toolStrip7.Name = "toolStrip7";
            toolStrip7.Size = new Size(1172, 25);
            toolStrip7.TabIndex = 4;
            toolStrip7.Text = "toolStrip7";
            // 
            // toolStripButton11
            // 
            toolStripButton11.BackColor = Color.White;
            toolStripButton11.Font = new Font("Calibri", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            toolStripButton11.Image = (Image)resources.GetObject("toolStripButton11.Image");
            toolStripButton11.ImageTransparentColor = Color.Magenta;
            toolStripButton11.Margin = new Padding(1);
            toolStripButton11.Name = "toolStripButton11";
            toolStripButton11.Padding = new Padding(1);
            toolStripButton11.Size = new Size(67, 23);
            toolStripButton11.Text = "Refresh";
            toolStripButton11.Click += prioritiesMapRefresh;
            // 
            // toolStripButton15
            // 
            toolStripButton15.BackColor = Color.White;
            toolStripButton15.Image = (Image)resources.GetObject("toolStripButton15.Image");
            toolStripButton15.ImageTransparentColor = Color.Magenta;
            toolStripButton15.Margin = new Padding(1);
            toolStripButton15.Name = "toolStripButton15";
            toolStripButton15.Padding = new Padding(1);
            toolStripButton15.Size = new Size(90, 23);
            toolStripButton15.Text = "Map Priority";
            toolStripButton15.Click += prioritiesMapMap;
            // 
            // toolStripButton12
            // 
            toolStripButton12.BackColor = Color.White;
            toolStripButton12.Image = (Image)resources.GetObject("toolStripButton12.Image");
            toolStripButton12.ImageTransparentColor = Color.Magenta;
            toolStripButton12.Margin = new Padding(1);
            toolStripButton12.Name = "toolStripButton12";
            toolStripButton12.Padding = new Padding(1);
            toolStripButton12.Size = new Size(104, 23);
            toolStripButton12.Text = "Unmap Priority";
            toolStripButton12.Click += prioritiesMapUnmap;
            // 
            // tabPageServices
            // 
            tabPageServices.BackColor = Color.DimGray;
            tabPageServices.Controls.Add(toolStrip4);
            tabPageServices.Controls.Add(splitContainer3);
            tabPageServices.Font = new Font("Calibri", 9F, FontStyle.Bold);
            tabPageServices.Location = new Point(4, 23);
            tabPageServices.Name = "tabPageServices";
            tabPageServices.Size = new Size(1178, 378);
            tabPageServices.TabIndex = 4;
            tabPageServices.Text = "Map Services";
            // 
            // toolStrip4
            // 
            toolStrip4.BackColor = Color.DimGray;
            toolStrip4.Font = new Font("Calibri", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            toolStrip4.GripStyle = ToolStripGripStyle.Hidden;
            toolStrip4.ImeMode = ImeMode.NoControl;
            toolStrip4.Items.AddRange(new ToolStripItem[] {
                toolStripButton7,
                toolStripButton14,
                toolStripButton8});
            toolStrip4.Location = new Point(0, 0);
            toolStrip4.Name = "toolStrip4";
            toolStrip4.Size = new Size(1178, 25);
            toolStrip4.TabIndex = 4;
            toolStrip4.Text = "toolStrip4";
            // 
            // toolStripButton7
            // 
            toolStripButton7.BackColor = Color.White;
            toolStripButton7.Font = new Font("Calibri", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            toolStripButton7.Image = (Image)resources.GetObject("toolStripButton7.Image");
            toolStripButton7.ImageTransparentColor = Color.Magenta;
            toolStripButton7.Margin = new Padding(1);
            toolStripButton7.Name = "toolStripButton7";
            toolStripButton7.Size = new Size(65, 23);
            toolStripButton7.Text = "Refresh";
            toolStripButton7.Click += servicesMapRefresh;
            // 
            // toolStripButton14
            // 
            toolStripButton14.BackColor = Color.White;
            toolStripButton14.Image = (Image)resources.GetObject("toolStripButton14.Image");
            toolStripButton14.ImageTransparentColor = Color.Magenta;
            toolStripButton14.Margin = new Padding(1);
            toolStripButton14.Name = "toolStripButton14";
            toolStripButton14.Size = new Size(88, 23);
            toolStripButton14.Text = "Map Service";
            toolStripButton14.Click += servicesMapMap;
            // 
            // toolStripButton8
            // 
            toolStripButton8.BackColor = Color.White;
            toolStripButton8.Image = (Image)resources.GetObject("toolStripButton8.Image");
            toolStripButton8.ImageTransparentColor = Color.Magenta;
            toolStripButton8.Margin = new Padding(1);
            toolStripButton8.Name = "toolStripButton8";
            toolStripButton8.Size = new Size(102, 23);
            toolStripButton8.Text = "Unmap Service";
            toolStripButton8.Click += servicesMapUnmap;
            // 
            // splitContainer3
            // 
            splitContainer3.BackColor = Color.DimGray;
            splitContainer3.Dock = DockStyle.Fill;
            splitContainer3.Location = new Point(0, 0);
            splitContainer3.Name = "splitContainer3";
            splitContainer3.Panel1.Controls.Add(ESETproductsGridView);
            splitContainer3.Panel2.BackColor = Color.DimGray;
            splitContainer3.Panel2.Controls.Add(PSAservicesGridView);
            splitContainer3.Size = new Size(1178, 378);
            splitContainer3.SplitterDistance = 584;
            splitContainer3.SplitterWidth = 6;
            splitContainer3.TabIndex = 1;
            // 
            // ESETproductsGridView
            // 
            ESETproductsGridView.AllowUserToAddRows = false;
            ESETproductsGridView.AllowUserToDeleteRows = false;
            ESETproductsGridView.AllowUserToOrderColumns = true;
            ESETproductsGridView.AllowUserToResizeRows = false;
            dataGridViewCellStyle3.BackColor = Color.FromArgb(224, 224, 224);
            ESETproductsGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle3;
            ESETproductsGridView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            ESETproductsGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
            ESETproductsGridView.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCells;
            ESETproductsGridView.BackgroundColor = SystemColors.Window;
            ESETproductsGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            ESETproductsGridView.EditMode = DataGridViewEditMode.EditOnEnter;
            ESETproductsGridView.Location = new Point(0, 25);
            ESETproductsGridView.Margin = new Padding(0);
            ESETproductsGridView.MultiSelect = false;
            ESETproductsGridView.Name = "ESETproductsGridView";
            ESETproductsGridView.ReadOnly = true;
            ESETproductsGridView.RowHeadersVisible = false;
            ESETproductsGridView.RowTemplate.Resizable = DataGridViewTriState.True;
            ESETproductsGridView.Size = new Size(584, 353);
            ESETproductsGridView.TabIndex = 0;
            ESETproductsGridView.CellClick += servicesMapESETclick;
            ESETproductsGridView.VisibleChanged += servicesGridView_VisibleChanged;
            // 
            // PSAservicesGridView
            // 
            PSAservicesGridView.AllowUserToAddRows = false;
            PSAservicesGridView.AllowUserToDeleteRows = false;
            PSAservicesGridView.AllowUserToOrderColumns = true;
            PSAservicesGridView.AllowUserToResizeRows = false;
            dataGridViewCellStyle4.BackColor = Color.FromArgb(224, 224, 224);
            PSAservicesGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle4;
            PSAservicesGridView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            PSAservicesGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
            PSAservicesGridView.BackgroundColor = SystemColors.Window;
            PSAservicesGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            PSAservicesGridView.Cursor = Cursors.Default;
            PSAservicesGridView.Location = new Point(0, 25);
            PSAservicesGridView.Margin = new Padding(0);
            PSAservicesGridView.MultiSelect = false;
            PSAservicesGridView.Name = "PSAservicesGridView";
            PSAservicesGridView.ReadOnly = true;
            PSAservicesGridView.RowHeadersVisible = false;
            PSAservicesGridView.Size = new Size(588, 353);
            PSAservicesGridView.TabIndex = 7;
            PSAservicesGridView.CellClick += servicesMapPSAclick;
            // 
            // tabPageAccounts
            // 
            tabPageAccounts.BackColor = Color.DimGray;
            tabPageAccounts.Controls.Add(toolStrip3);
            tabPageAccounts.Controls.Add(splitContainer2);
            tabPageAccounts.Font = new Font("Calibri", 9F, FontStyle.Bold);
            tabPageAccounts.Location = new Point(4, 23);
            tabPageAccounts.Name = "tabPageAccounts";
            tabPageAccounts.Size = new Size(1178, 378);
            tabPageAccounts.TabIndex = 3;
            tabPageAccounts.Text = "Map Accounts";
            // 
            // toolStrip3
            // 
            toolStrip3.BackColor = Color.DimGray;
            toolStrip3.Font = new Font("Calibri", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            toolStrip3.GripStyle = ToolStripGripStyle.Hidden;
            toolStrip3.ImeMode = ImeMode.NoControl;
            toolStrip3.Items.AddRange(new ToolStripItem[] {
                toolStripButton1,
                toolStripButton13,
                toolStripButton2});
            toolStrip3.Location = new Point(0, 0);
            toolStrip3.Name = "toolStrip3";
            toolStrip3.Size = new Size(1178, 25);
            toolStrip3.TabIndex = 3;
            toolStrip3.Text = "toolStrip3";
            // 
            // toolStripButton1
            // 
            toolStripButton1.BackColor = Color.White;
            toolStripButton1.Font = new Font("Calibri", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            toolStripButton1.Image = (Image)resources.GetObject("toolStripButton1.Image");
            toolStripButton1.ImageTransparentColor = Color.Magenta;
            toolStripButton1.Margin = new Padding(1);
            toolStripButton1.Name = "toolStripButton1";
            toolStripButton1.Size = new Size(65, 23);
            toolStripButton1.Text = "Refresh";
            toolStripButton1.Click += contractsMapRefresh;
            // 
            // toolStripButton13
            // 
            toolStripButton13.BackColor = Color.White;
            toolStripButton13.Image = (Image)resources.GetObject("toolStripButton13.Image");
            toolStripButton13.ImageTransparentColor = Color.Magenta;
            toolStripButton13.Margin = new Padding(1);
            toolStripButton13.Name = "toolStripButton13";
            toolStripButton13.Size = new Size(91, 23);
            toolStripButton13.Text = "Map Account";
            toolStripButton13.Click += contractsMapMap;
            // 
            // toolStripButton2
            // 
            toolStripButton2.BackColor = Color.White;
            toolStripButton2.Image = (Image)resources.GetObject("toolStripButton2.Image");
            toolStripButton2.ImageTransparentColor = Color.Magenta;
            toolStripButton2.Margin = new Padding(1);
            toolStripButton2.Name = "toolStripButton2";
            toolStripButton2.Size = new Size(105, 23);
            toolStripButton2.Text = "Unmap Account";
            toolStripButton2.Click += contractsMapUnmap;
            // 
            // splitContainer2
            // 
            splitContainer2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            splitContainer2.BackColor = Color.DimGray;
            splitContainer2.Location = new Point(0, 28);
            splitContainer2.Name = "splitContainer2";
            splitContainer2.Panel1.Controls.Add(ESETstaticGroupsGridView);
            splitContainer2.Panel2.BackColor = Color.DimGray;
            splitContainer2.Panel2.Controls.Add(PSAcontractsGridView);
            splitContainer2.Size = new Size(1178, 347);
            splitContainer2.SplitterDistance = 720;
            splitContainer2.SplitterWidth = 6;
            splitContainer2.TabIndex = 1;
            splitContainer2.TabStop = false;
            // 
            // ESETstaticGroupsGridView
            // 
            ESETstaticGroupsGridView.AllowUserToAddRows = false;
            ESETstaticGroupsGridView.AllowUserToDeleteRows = false;
            ESETstaticGroupsGridView.AllowUserToOrderColumns = true;
            ESETstaticGroupsGridView.AllowUserToResizeRows = false;
            dataGridViewCellStyle5.BackColor = Color.FromArgb(224, 224, 224);
            ESETstaticGroupsGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle5;
            ESETstaticGroupsGridView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            ESETstaticGroupsGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
            ESETstaticGroupsGridView.BackgroundColor = SystemColors.Window;
            ESETstaticGroupsGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            ESETstaticGroupsGridView.EditMode = DataGridViewEditMode.EditOnEnter;
            ESETstaticGroupsGridView.Location = new Point(0, 0);
            ESETstaticGroupsGridView.Margin = new Padding(0);
            ESETstaticGroupsGridView.MultiSelect = false;
            ESETstaticGroupsGridView.Name = "ESETstaticGroupsGridView";
            ESETstaticGroupsGridView.ReadOnly = true;
            ESETstaticGroupsGridView.RowHeadersVisible = false;
            ESETstaticGroupsGridView.Size = new Size(720, 347);
            ESETstaticGroupsGridView.TabIndex = 0;
            ESETstaticGroupsGridView.CellClick += contractMapESETclick;
            ESETstaticGroupsGridView.CellDoubleClick += contractMapESETclick;
            ESETstaticGroupsGridView.VisibleChanged += accountsGridView_VisibleChanged;
            // 
            // PSAcontractsGridView
            // 
            PSAcontractsGridView.AllowUserToAddRows = false;
            PSAcontractsGridView.AllowUserToDeleteRows = false;
            PSAcontractsGridView.AllowUserToOrderColumns = true;
            PSAcontractsGridView.AllowUserToResizeRows = false;
            dataGridViewCellStyle6.BackColor = Color.FromArgb(224, 224, 224);
            PSAcontractsGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle6;
            PSAcontractsGridView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            PSAcontractsGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
            PSAcontractsGridView.BackgroundColor = SystemColors.Window;
            PSAcontractsGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            PSAcontractsGridView.Cursor = Cursors.Default;
            PSAcontractsGridView.Location = new Point(0, 0);
            PSAcontractsGridView.Margin = new Padding(0);
            PSAcontractsGridView.MultiSelect = false;
            PSAcontractsGridView.Name = "PSAcontractsGridView";
            PSAcontractsGridView.ReadOnly = true;
            PSAcontractsGridView.RowHeadersVisible = false;
            PSAcontractsGridView.Size = new Size(452, 347);
            PSAcontractsGridView.TabIndex = 12;
            PSAcontractsGridView.CellClick += contractMapsPSAclick;
            // 
            // tabPageTickets
            // 
            tabPageTickets.BackColor = Color.DimGray;
            tabPageTickets.Controls.Add(toolStrip8);
            tabPageTickets.Controls.Add(ticketsGridView);
            tabPageTickets.Location = new Point(4, 23);
            tabPageTickets.Name = "tabPageTickets";
            tabPageTickets.Size = new Size(1178, 378);
            tabPageTickets.TabIndex = 7;
            tabPageTickets.Text = "Tickets";
            // 
            // toolStrip8
            // 
            toolStrip8.BackColor = Color.DimGray;
            toolStrip8.Font = new Font("Calibri", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            toolStrip8.GripStyle = ToolStripGripStyle.Hidden;
            toolStrip8.ImeMode = ImeMode.NoControl;
            toolStrip8.Items.AddRange(new ToolStripItem[] {
                toolStripButton19});
            toolStrip8.Location = new Point(0, 0);
            toolStrip8.Name = "toolStrip8";
            toolStrip8.Size = new Size(1178, 25);
            toolStrip8.TabIndex = 5;
            toolStrip8.Text = "toolStrip8";
            // 
            // toolStripButton19
            // 
            toolStripButton19.BackColor = Color.White;
            toolStripButton19.Font = new Font("Calibri", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            toolStripButton19.Image = (Image)resources.GetObject("toolStripButton19.Image");
            toolStripButton19.ImageTransparentColor = Color.Magenta;
            toolStripButton19.Margin = new Padding(1);
            toolStripButton19.Name = "toolStripButton19";
            toolStripButton19.Size = new Size(65, 23);
            toolStripButton19.Text = "Refresh";
            toolStripButton19.Click += RefreshTicketsTable_Click;
            // 
            // ticketsGridView
            // 
            ticketsGridView.AllowUserToAddRows = false;
            ticketsGridView.AllowUserToDeleteRows = false;
            ticketsGridView.AllowUserToOrderColumns = true;
            ticketsGridView.AllowUserToResizeRows = false;
            dataGridViewCellStyle7.BackColor = Color.FromArgb(224, 224, 224);
            ticketsGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle7;
            ticketsGridView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            ticketsGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            ticketsGridView.BackgroundColor = SystemColors.Window;
            ticketsGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            ticketsGridView.EditMode = DataGridViewEditMode.EditOnEnter;
            ticketsGridView.Location = new Point(0, 28);
            ticketsGridView.MultiSelect = false;
            ticketsGridView.Name = "ticketsGridView";
            ticketsGridView.ReadOnly = true;
            ticketsGridView.RowHeadersVisible = false;
            ticketsGridView.Size = new Size(1178, 350);
            ticketsGridView.TabIndex = 4;
            ticketsGridView.CellContentDoubleClick += ticketsGridView_CellContentDoubleClick;
            // 
            // tabPageAdjustments
            // 
            tabPageAdjustments.BackColor = Color.DimGray;
            tabPageAdjustments.Controls.Add(AdjustmentsToolStrip);
            tabPageAdjustments.Controls.Add(groupBox1);
            tabPageAdjustments.Controls.Add(adjustmentsGridView);
            tabPageAdjustments.Font = new Font("Calibri", 9F, FontStyle.Bold);
            tabPageAdjustments.Location = new Point(4, 23);
            tabPageAdjustments.Name = "tabPageAdjustments";
            tabPageAdjustments.Padding = new Padding(3);
            tabPageAdjustments.Size = new Size(1178, 378);
            tabPageAdjustments.TabIndex = 0;
            tabPageAdjustments.Text = "Adjustments";
            // 
            // AdjustmentsToolStrip
            // 
            AdjustmentsToolStrip.BackColor = Color.DimGray;
            AdjustmentsToolStrip.Dock = DockStyle.None;
            AdjustmentsToolStrip.Font = new Font("Calibri", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            AdjustmentsToolStrip.GripStyle = ToolStripGripStyle.Hidden;
            AdjustmentsToolStrip.ImeMode = ImeMode.NoControl;
            AdjustmentsToolStrip.Items.AddRange(new ToolStripItem[] {
                RefreshButton9,
                SelectAllButton,
                InvertSelectionButton,
                BatchSubmitButton});
            AdjustmentsToolStrip.Location = new Point(0, 0);
            AdjustmentsToolStrip.Name = "AdjustmentsToolStrip";
            AdjustmentsToolStrip.Size = new Size(408, 25);
            AdjustmentsToolStrip.TabIndex = 4;
            AdjustmentsToolStrip.Text = "toolStrip5";
            // 
            // RefreshButton9
            // 
            RefreshButton9.BackColor = Color.White;
            RefreshButton9.Font = new Font("Calibri", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            RefreshButton9.Image = (Image)resources.GetObject("RefreshButton9.Image");
            RefreshButton9.ImageTransparentColor = Color.Magenta;
            RefreshButton9.Margin = new Padding(1);
            RefreshButton9.Name = "RefreshButton9";
            RefreshButton9.Size = new Size(65, 23);
            RefreshButton9.Text = "Refresh";
            RefreshButton9.Click += AdjustmentsRefreshButton_Click;
            // 
            // SelectAllButton
            // 
            SelectAllButton.BackColor = Color.White;
            SelectAllButton.DisplayStyle = ToolStripItemDisplayStyle.Text;
            SelectAllButton.Image = (Image)resources.GetObject("SelectAllButton.Image");
            SelectAllButton.ImageTransparentColor = Color.Magenta;
            SelectAllButton.Margin = new Padding(1);
            SelectAllButton.Name = "SelectAllButton";
            SelectAllButton.Size = new Size(57, 23);
            SelectAllButton.Text = "Select All";
            SelectAllButton.Click += selectAllButton_Click;
            // 
            // InvertSelectionButton
            // 
            InvertSelectionButton.BackColor = Color.White;
            InvertSelectionButton.DisplayStyle = ToolStripItemDisplayStyle.Text;
            InvertSelectionButton.Image = (Image)resources.GetObject("InvertSelectionButton.Image");
            InvertSelectionButton.ImageTransparentColor = Color.Magenta;
            InvertSelectionButton.Margin = new Padding(1);
            InvertSelectionButton.Name = "InvertSelectionButton";
            InvertSelectionButton.Size = new Size(88, 23);
            InvertSelectionButton.Text = "Invert Selection";
            InvertSelectionButton.Click += invertSelectionButton_Click;
            // 
            // BatchSubmitButton
            // 
            BatchSubmitButton.BackColor = Color.White;
            BatchSubmitButton.DisplayStyle = ToolStripItemDisplayStyle.Text;
            BatchSubmitButton.Image = (Image)resources.GetObject("BatchSubmitButton.Image");
            BatchSubmitButton.ImageTransparentColor = Color.Magenta;
            BatchSubmitButton.Margin = new Padding(1);
            BatchSubmitButton.Name = "BatchSubmitButton";
            BatchSubmitButton.Size = new Size(187, 23);
            BatchSubmitButton.Text = "Batch Submit Selected Adjustments";
            BatchSubmitButton.ToolTipText = "Batch Submit Selected Adjustments. This adds the currently selected items as adjustments, and forces a PSA sync.";
            BatchSubmitButton.Click += submitSelectedButton_Click;
            // 
            // groupBox1
            // 
            groupBox1.BackColor = Color.White;
            groupBox1.Controls.Add(Additions);
            groupBox1.Controls.Add(Deletions);
            groupBox1.Controls.Add(Modifications);
            groupBox1.Location = new Point(0, 28);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(405, 49);
            groupBox1.TabIndex = 9;
            groupBox1.TabStop = false;
            groupBox1.Text = "Filter";
            // 
            // Additions
            // 
            Additions.AutoSize = true;
            Additions.BackColor = Color.White;
            Additions.Location = new Point(6, 21);
            Additions.Name = "Additions";
            Additions.Size = new Size(72, 18);
            Additions.TabIndex = 6;
            Additions.Text = "Additions";
            Additions.UseVisualStyleBackColor = false;
            Additions.CheckedChanged += Additions_CheckedChanged;
            // 
            // Deletions
            // 
            Deletions.AutoSize = true;
            Deletions.BackColor = Color.White;
            Deletions.Location = new Point(183, 21);
            Deletions.Name = "Deletions";
            Deletions.Size = new Size(73, 18);
            Deletions.TabIndex = 8;
            Deletions.Text = "Deletions";
            Deletions.UseVisualStyleBackColor = false;
            Deletions.CheckedChanged += Deletions_CheckedChanged;
            // 
            // Modifications
            // 
            Modifications.AutoSize = true;
            Modifications.BackColor = Color.White;
            Modifications.Location = new Point(84, 21);
            Modifications.Name = "Modifications";
            Modifications.Size = new Size(93, 18);
            Modifications.TabIndex = 7;
            Modifications.Text = "Modifications";
            Modifications.UseVisualStyleBackColor = false;
            Modifications.CheckedChanged += Modifications_CheckedChanged;
            // 
            // adjustmentsGridView
            // 
            adjustmentsGridView.AllowUserToAddRows = false;
            adjustmentsGridView.AllowUserToDeleteRows = false;
            adjustmentsGridView.AllowUserToOrderColumns = true;
            adjustmentsGridView.AllowUserToResizeRows = false;
            dataGridViewCellStyle8.BackColor = Color.FromArgb(224, 224, 224);
            adjustmentsGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle8;
            adjustmentsGridView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            adjustmentsGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            adjustmentsGridView.BackgroundColor = SystemColors.Window;
            adjustmentsGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            adjustmentsGridView.EditMode = DataGridViewEditMode.EditOnEnter;
            adjustmentsGridView.Location = new Point(0, 79);
            adjustmentsGridView.Name = "adjustmentsGridView";
            adjustmentsGridView.ReadOnly = true;
            adjustmentsGridView.RowHeadersVisible = false;
            adjustmentsGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            adjustmentsGridView.Size = new Size(1175, 299);
            adjustmentsGridView.TabIndex = 3;
            adjustmentsGridView.CellDoubleClick += adjustmentsGridView_CellDoubleClick;
            // 
            // tabPageTransactions
            // 
            tabPageTransactions.BackColor = Color.DimGray;
            tabPageTransactions.Controls.Add(transactionsGridView);
            tabPageTransactions.Controls.Add(toolStrip6);
            tabPageTransactions.Font = new Font("Calibri", 9F, FontStyle.Bold);
            tabPageTransactions.Location = new Point(4, 23);
            tabPageTransactions.Name = "tabPageTransactions";
            tabPageTransactions.Padding = new Padding(3);
            tabPageTransactions.Size = new Size(1178, 378);
            tabPageTransactions.TabIndex = 5;
            tabPageTransactions.Text = "Transactions";
            // 
            // transactionsGridView
            // 
            transactionsGridView.AllowUserToAddRows = false;
            transactionsGridView.AllowUserToDeleteRows = false;
            transactionsGridView.AllowUserToOrderColumns = true;
            transactionsGridView.AllowUserToResizeRows = false;
            dataGridViewCellStyle9.BackColor = Color.FromArgb(224, 224, 224);
            transactionsGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle9;
            transactionsGridView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            transactionsGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            transactionsGridView.BackgroundColor = SystemColors.Window;
            transactionsGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            transactionsGridView.EditMode = DataGridViewEditMode.EditOnEnter;
            transactionsGridView.Location = new Point(3, 28);
            transactionsGridView.MultiSelect = false;
            transactionsGridView.Name = "transactionsGridView";
            transactionsGridView.ReadOnly = true;
            transactionsGridView.RowHeadersVisible = false;
            transactionsGridView.Size = new Size(1172, 347);
            transactionsGridView.TabIndex = 2;
            transactionsGridView.CellDoubleClick += transactionsGridView_CellDoubleClick;
            transactionsGridView.VisibleChanged += transactionsGridView_VisibleChanged;
            // 
            // toolStrip6
            // 
            toolStrip6.BackColor = Color.DimGray;
            toolStrip6.Font = new Font("Calibri", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            toolStrip6.GripStyle = ToolStripGripStyle.Hidden;
            toolStrip6.ImeMode = ImeMode.NoControl;
            toolStrip6.Items.AddRange(new ToolStripItem[] {
                toolStripButton10});
            toolStrip6.Location = new Point(3, 3);
            toolStrip6.Name = "toolStrip6";
            toolStrip6.Size = new Size(1172, 25);
            toolStrip6.TabIndex = 3;
            toolStrip6.Text = "toolStrip6";
            // 
            // toolStripButton10
            // 
            toolStripButton10.BackColor = Color.White;
            toolStripButton10.Font = new Font("Calibri", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            toolStripButton10.Image = (Image)resources.GetObject("toolStripButton10.Image");
            toolStripButton10.ImageTransparentColor = Color.Magenta;
            toolStripButton10.Margin = new Padding(1);
            toolStripButton10.Name = "toolStripButton10";
            toolStripButton10.Size = new Size(65, 23);
            toolStripButton10.Text = "Refresh";
            toolStripButton10.Click += TransactionsRefreshButton_Click;
            // 
            // tabPageReport
            // 
            tabPageReport.BackColor = Color.DimGray;
            tabPageReport.Controls.Add(splitContainer5);
            tabPageReport.Controls.Add(ReportRefreshButton);
            tabPageReport.Location = new Point(4, 23);
            tabPageReport.Name = "tabPageReport";
            tabPageReport.Size = new Size(1178, 378);
            tabPageReport.TabIndex = 8;
            tabPageReport.Text = "Seat Reports";
            // 
            // splitContainer5
            // 
            splitContainer5.Location = new Point(0, 25);
            splitContainer5.Name = "splitContainer5";
            splitContainer5.Panel1.Controls.Add(ESETreportGridView);
            splitContainer5.Panel2.Controls.Add(PSAreportGridView);
            splitContainer5.Size = new Size(1178, 353);
            splitContainer5.SplitterDistance = 536;
            splitContainer5.TabIndex = 6;
            // 
            // ESETreportGridView
            // 
            ESETreportGridView.AllowUserToAddRows = false;
            ESETreportGridView.AllowUserToDeleteRows = false;
            ESETreportGridView.AllowUserToOrderColumns = true;
            ESETreportGridView.AllowUserToResizeRows = false;
            dataGridViewCellStyle10.BackColor = Color.FromArgb(224, 224, 224);
            ESETreportGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle10;
            ESETreportGridView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            ESETreportGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            ESETreportGridView.BackgroundColor = SystemColors.Window;
            ESETreportGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            ESETreportGridView.EditMode = DataGridViewEditMode.EditOnEnter;
            ESETreportGridView.Location = new Point(1, 1);
            ESETreportGridView.MultiSelect = false;
            ESETreportGridView.Name = "ESETreportGridView";
            ESETreportGridView.ReadOnly = true;
            ESETreportGridView.RowHeadersVisible = false;
            ESETreportGridView.Size = new Size(534, 349);
            ESETreportGridView.TabIndex = 5;
            // 
            // PSAreportGridView
            // 
            PSAreportGridView.AllowUserToAddRows = false;
            PSAreportGridView.AllowUserToDeleteRows = false;
            PSAreportGridView.AllowUserToOrderColumns = true;
            PSAreportGridView.AllowUserToResizeRows = false;
            dataGridViewCellStyle11.BackColor = Color.FromArgb(224, 224, 224);
            PSAreportGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle11;
            PSAreportGridView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            PSAreportGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            PSAreportGridView.BackgroundColor = SystemColors.Window;
            PSAreportGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            PSAreportGridView.EditMode = DataGridViewEditMode.EditOnEnter;
            PSAreportGridView.Location = new Point(1, 1);
            PSAreportGridView.MultiSelect = false;
            PSAreportGridView.Name = "PSAreportGridView";
            PSAreportGridView.ReadOnly = true;
            PSAreportGridView.RowHeadersVisible = false;
            PSAreportGridView.Size = new Size(634, 349);
            PSAreportGridView.TabIndex = 6;
            // 
            // ReportRefreshButton
            // 
            ReportRefreshButton.BackColor = Color.DimGray;
            ReportRefreshButton.Font = new Font("Calibri", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            ReportRefreshButton.GripStyle = ToolStripGripStyle.Hidden;
            ReportRefreshButton.ImeMode = ImeMode.NoControl;
            ReportRefreshButton.Items.AddRange(new ToolStripItem[] {
                RefreshReportToolStripButton});
            ReportRefreshButton.Location = new Point(0, 0);
            ReportRefreshButton.Name = "ReportRefreshButton";
            ReportRefreshButton.Size = new Size(1178, 25);
            ReportRefreshButton.TabIndex = 4;
            ReportRefreshButton.Text = "toolStrip5";
            // 
            // RefreshReportToolStripButton
            // 
            RefreshReportToolStripButton.BackColor = Color.White;
            RefreshReportToolStripButton.Font = new Font("Calibri", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            RefreshReportToolStripButton.Image = (Image)resources.GetObject("RefreshReportToolStripButton.Image");
            RefreshReportToolStripButton.ImageTransparentColor = Color.Magenta;
            RefreshReportToolStripButton.Margin = new Padding(1);
            RefreshReportToolStripButton.Name = "RefreshReportToolStripButton";
            RefreshReportToolStripButton.Size = new Size(65, 23);
            RefreshReportToolStripButton.Text = "Refresh";
            RefreshReportToolStripButton.Click += RefreshReportButton_Click;
            // 
            // tabPageEndpoints
            // 
            tabPageEndpoints.BackColor = Color.DimGray;
            tabPageEndpoints.Controls.Add(endpointsGridView);
            tabPageEndpoints.Controls.Add(toolStrip2);
            tabPageEndpoints.Font = new Font("Calibri", 9F, FontStyle.Bold);
            tabPageEndpoints.Location = new Point(4, 23);
            tabPageEndpoints.Name = "tabPageEndpoints";
            tabPageEndpoints.Size = new Size(1178, 378);
            tabPageEndpoints.TabIndex = 2;
            tabPageEndpoints.Text = "Endpoints";
            // 
            // endpointsGridView
            // 
            endpointsGridView.AllowUserToAddRows = false;
            endpointsGridView.AllowUserToDeleteRows = false;
            endpointsGridView.AllowUserToOrderColumns = true;
            endpointsGridView.AllowUserToResizeRows = false;
            dataGridViewCellStyle12.BackColor = Color.FromArgb(224, 224, 224);
            endpointsGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle12;
            endpointsGridView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            endpointsGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            endpointsGridView.BackgroundColor = SystemColors.Window;
            endpointsGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            endpointsGridView.EditMode = DataGridViewEditMode.EditOnEnter;
            endpointsGridView.Location = new Point(3, 28);
            endpointsGridView.Margin = new Padding(0);
            endpointsGridView.MultiSelect = false;
            endpointsGridView.Name = "endpointsGridView";
            endpointsGridView.ReadOnly = true;
            endpointsGridView.RowHeadersVisible = false;
            dataGridViewCellStyle13.Font = new Font("Calibri", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            endpointsGridView.RowsDefaultCellStyle = dataGridViewCellStyle13;
            endpointsGridView.Size = new Size(1173, 347);
            endpointsGridView.TabIndex = 0;
            endpointsGridView.CellDoubleClick += endpointsGridView_CellDoubleClick;
            endpointsGridView.VisibleChanged += endpointsGridView_VisibleChanged;
            // 
            // toolStrip2
            // 
            toolStrip2.BackColor = Color.DimGray;
            toolStrip2.Font = new Font("Calibri", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            toolStrip2.GripStyle = ToolStripGripStyle.Hidden;
            toolStrip2.ImeMode = ImeMode.NoControl;
            toolStrip2.Items.AddRange(new ToolStripItem[] {
                RefreshButton,
                showHideInactive});
            toolStrip2.Location = new Point(0, 0);
            toolStrip2.Name = "toolStrip2";
            toolStrip2.Size = new Size(1178, 25);
            toolStrip2.TabIndex = 2;
            toolStrip2.Text = "toolStrip2";
            // 
            // RefreshButton
            // 
            RefreshButton.BackColor = Color.White;
            RefreshButton.Font = new Font("Calibri", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            RefreshButton.Image = (Image)resources.GetObject("RefreshButton.Image");
            RefreshButton.ImageAlign = ContentAlignment.MiddleLeft;
            RefreshButton.ImageTransparentColor = Color.Magenta;
            RefreshButton.Margin = new Padding(1);
            RefreshButton.Name = "RefreshButton";
            RefreshButton.Size = new Size(65, 23);
            RefreshButton.Text = "Refresh";
            RefreshButton.Click += EndpointsRefreshButton_Click;
            // 
            // showHideInactive
            // 
            showHideInactive.BackColor = Color.White;
            showHideInactive.Image = (Image)resources.GetObject("showHideInactive.Image");
            showHideInactive.ImageTransparentColor = Color.Magenta;
            showHideInactive.Margin = new Padding(1);
            showHideInactive.Name = "showHideInactive";
            showHideInactive.Size = new Size(96, 23);
            showHideInactive.Text = "Show Inactive";
            showHideInactive.Click += showHideInactive_Click;
            // 
            // tabControlMain
            // 
            tabControlMain.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tabControlMain.Controls.Add(tabPageEndpoints);
            tabControlMain.Controls.Add(tabPageReport);
            tabControlMain.Controls.Add(tabPageTransactions);
            tabControlMain.Controls.Add(tabPageAdjustments);
            tabControlMain.Controls.Add(tabPageTickets);
            tabControlMain.Controls.Add(tabPageAccounts);
            tabControlMain.Controls.Add(tabPageServices);
            tabControlMain.Controls.Add(tabPagePriorities);
            tabControlMain.Controls.Add(tabPageRefreshLog);
            tabControlMain.Font = new Font("Calibri", 9F, FontStyle.Bold);
            tabControlMain.Location = new Point(0, 80);
            tabControlMain.Name = "tabControlMain";
            tabControlMain.SelectedIndex = 0;
            tabControlMain.Size = new Size(1186, 405);
            tabControlMain.TabIndex = 5;
            tabControlMain.Selected += tabControlMain_Selected;
            tabControlMain.Layout += tabControlMain_Layout;
            // 
            // DBaccessBGW
            // 
            DBaccessBGW.DoWork += DBaccessBGW_DoWork;
            // 
            // EPPguiMainScreen
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = SystemColors.Window;
            ClientSize = new Size(1186, 512);
            Controls.Add(statusStrip1);
            Controls.Add(tabControlMain);
            Controls.Add(toolStrip1);
            Controls.Add(menuStrip1);
            Icon = (Icon)resources.GetObject("$this.Icon");
            MainMenuStrip = menuStrip1;
            Name = "EPPguiMainScreen";
            Text = "ESET Remote Administrator PSA Plug-in ";
            FormClosing += Autotask_FormClosing;
            menuStrip1.ResumeLayout(false);
            menuStrip1.PerformLayout();
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            statusStrip1.ResumeLayout(false);
            statusStrip1.PerformLayout();
            tabPageRefreshLog.ResumeLayout(false);
            tabPageRefreshLog.PerformLayout();
            splitContainer1.Panel1.ResumeLayout(false);
            splitContainer1.Panel2.ResumeLayout(false);
            ((ISupportInitialize)splitContainer1).EndInit();
            splitContainer1.ResumeLayout(false);
            toolStrip9.ResumeLayout(false);
            toolStrip9.PerformLayout();
            tabPagePriorities.ResumeLayout(false);
            tabPagePriorities.PerformLayout();
            splitContainer4.Panel1.ResumeLayout(false);
            splitContainer4.Panel2.ResumeLayout(false);
            ((ISupportInitialize)splitContainer4).EndInit();
            splitContainer4.ResumeLayout(false);
            ((ISupportInitialize)ESETdynamicGroupsGridView).EndInit();
            ((ISupportInitialize)PSAprioritiesGridView).EndInit();
            toolStrip7.ResumeLayout(false);
            toolStrip7.PerformLayout();
            tabPageServices.ResumeLayout(false);
            tabPageServices.PerformLayout();
            toolStrip4.ResumeLayout(false);
            toolStrip4.PerformLayout();
            splitContainer3.Panel1.ResumeLayout(false);
            splitContainer3.Panel2.ResumeLayout(false);
            ((ISupportInitialize)splitContainer3).EndInit();
            splitContainer3.ResumeLayout(false);
            ((ISupportInitialize)ESETproductsGridView).EndInit();
            ((ISupportInitialize)PSAservicesGridView).EndInit();
            tabPageAccounts.ResumeLayout(false);
            tabPageAccounts.PerformLayout();
            toolStrip3.ResumeLayout(false);
            toolStrip3.PerformLayout();
            splitContainer2.Panel1.ResumeLayout(false);
            splitContainer2.Panel2.ResumeLayout(false);
            ((ISupportInitialize)splitContainer2).EndInit();
            splitContainer2.ResumeLayout(false);
            ((ISupportInitialize)ESETstaticGroupsGridView).EndInit();
            ((ISupportInitialize)PSAcontractsGridView).EndInit();
            tabPageTickets.ResumeLayout(false);
            tabPageTickets.PerformLayout();
            toolStrip8.ResumeLayout(false);
            toolStrip8.PerformLayout();
            ((ISupportInitialize)ticketsGridView).EndInit();
            tabPageAdjustments.ResumeLayout(false);
            tabPageAdjustments.PerformLayout();
            AdjustmentsToolStrip.ResumeLayout(false);
            AdjustmentsToolStrip.PerformLayout();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ((ISupportInitialize)adjustmentsGridView).EndInit();
            tabPageTransactions.ResumeLayout(false);
            tabPageTransactions.PerformLayout();
            ((ISupportInitialize)transactionsGridView).EndInit();
            toolStrip6.ResumeLayout(false);
            toolStrip6.PerformLayout();
            tabPageReport.ResumeLayout(false);
            tabPageReport.PerformLayout();
            splitContainer5.Panel1.ResumeLayout(false);
            splitContainer5.Panel2.ResumeLayout(false);
            ((ISupportInitialize)splitContainer5).EndInit();
            splitContainer5.ResumeLayout(false);
            ((ISupportInitialize)ESETreportGridView).EndInit();
            ((ISupportInitialize)PSAreportGridView).EndInit();
            ReportRefreshButton.ResumeLayout(false);
            ReportRefreshButton.PerformLayout();
            tabPageEndpoints.ResumeLayout(false);
            tabPageEndpoints.PerformLayout();
            ((ISupportInitialize)endpointsGridView).EndInit();
            toolStrip2.ResumeLayout(false);
            toolStrip2.PerformLayout();
            tabControlMain.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
