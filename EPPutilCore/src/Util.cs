/*
 * Shared static helpers for the plug-in's processes: settings and inter-process signals stored as
 * values under one HKLM registry key, a dated tree of log files under common application data, and
 * a local SQLite database whose tables it creates and queries. Registry reads and writes go
 * through setToReg, getFromReg and deleteFromReg, all serialised by regLock and retried by
 * reopenWhileEmpty. Dbg reads the version and PSA values from that key before writing anything, so
 * logging stays silent until both are set. Signals are queued as named values under a per-queue
 * "TO DO" subkey and dequeued in sorted order by getSig. The SQL helpers each open their own
 * connection through dbOpen from the "DB path" value that dbCreate stores, so dbCreate has to run
 * first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Microsoft.Win32;
using System.Threading;
using System.IO;
using System.Data.SQLite;
using System.Data;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Reflection;

namespace EPPutilCore
{
    /// <summary>
    /// All members are static; the only shared state is the registry path, the lock and the
    /// collision counter below.
    /// </summary>
    public class Util
	{
        /// <summary>
        /// Path relative to HKLM; every setting, every signal queue ("TO DO\&lt;queue&gt;") and
        /// every retry in reopenWhileEmpty is built on it.
        /// </summary>
        private static String EPPreg = @"SOFTWARE\SOLVEREN\SOLVEREN PSA Plug-in";
        /// <summary>
        /// Only initReg assigns this field; the registry helpers declare a local of the same name
        /// that hides it.
        /// </summary>
        private static RegistryKey regRoot;
        // Registry calls come from several threads (timers, background workers): one at a time.
        private static readonly object regLock = new object();
        /// <summary>
        /// Counts failed log writes in this process across all log files; forceWrite copies the
        /// running total into the registry after each failure.
        /// </summary>
        private static int dbgCatchCount = 0;

        /// <summary>
        /// Process exit codes passed to Environment.Exit when registry or database setup fails, so
        /// the caller of the process can tell which step stopped it.
        /// </summary>
        private enum exitCode
		{
			OK                          = 0,
			ERR_CANNOT_CREATE_REG_KEY   = 1,
			ERR_CANNOT_UPDATE_REG_KEY   = 2,
			ERR_CANNOT_CREATE_DB_FOLDER = 3,
			ERR_CANNOT_OPEN_DB          = 4,
		};

		/// <summary>
		/// Callers replace ':' with '_' in this name before using it in a file name or log prefix.
		/// </summary>
		public static String myFileName()
		{
			return (System.AppDomain.CurrentDomain.FriendlyName);
		}

		/// <summary>
		/// Log lines are routed by prefix: "SQL:", "SIG:", "SENT:", "RCV:" and "REST:" go to their
		/// own shared files with the prefix removed, and any other text goes to both a per-process
		/// file and EPP.log. The caller parameters are filled in at each call site. Every call
		/// costs two locked registry reads before anything is written.
		/// </summary>
		public static void Dbg(String s,[CallerFilePath] string callerFilePath = "",[CallerMemberName] string callerMemberName = "",[CallerLineNumber] int callerLineNumber = 0)
		{
			String ver = getFromReg("EPPversion", "");
			String platformService = getFromReg("PSA", "");
			if (ver == "" || platformService == "") return; // not setup registry control yet. don't do anything

			// Newlines become "||" so one message stays on one line in the debug and console
			// output, e.g. "app.exe(v<ver>):Util.cs:<line>:text".
			String output = String.Format("{0}(v{1}):{2}:{3}:{4}", myFileName().Replace(":", "_"), ver, Path.GetFileName(callerFilePath), callerLineNumber, s).Replace(Environment.NewLine, "||");
			Debug.WriteLine(String.Format("[EC][EPP]{0}", output));
			Console.WriteLine(output);
			// Folder is <CommonAppData>\...\logs\<yyyyMMdd>\v<ver>(<PSA>), so logs split by day,
			// by the stored version and by the PSA value.
			String pathLogs = String.Format("{0}\\SOLVEREN\\SOLVEREN PSA Plug-in\\logs\\{1}\\v{2}({3})",
					Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData),
					DateTime.Now.ToString("yyyyMMdd"),ver, platformService
					);
			// Run on every call because the date part of the path changes at midnight; it does
			// nothing when the folder already exists.
			Directory.CreateDirectory(pathLogs);

			String processLog     = String.Format("{0}\\{1}.log", pathLogs, myFileName().Replace(":","_"));
			String aggregatedLog  = String.Format("{0}\\EPP.log", pathLogs);
			if (s.StartsWith("SQL:"))
			{
				String aggregatedSQLlog  = pathLogs + "\\" + "EPP_SQL.log";
				// trace counts its own frame as 1, so frame 5 is four calls up: past Dbg, dbgSql
				// and a runSQL helper, this is normally the code that issued the SQL.
				string stack = trace("", false, 5);
				forceWrite(callerFilePath, aggregatedSQLlog, String.Format("{0} {1} {2} -- {3}", DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss:fff"),
																myFileName().Replace(":","_"),
																stack,
																s.Substring(4)
																));
			}
			else if (s.StartsWith("SIG:"))
			{
				String aggregatedSIGlog  = pathLogs + "\\" + "EPP_SIG.log";
				// Frame 4 skips trace, Dbg and sendSig or getSig, naming the method that sent or
				// received the signal.
				string stack = trace("", false, 4);
				forceWrite(callerFilePath, aggregatedSIGlog, String.Format("{0} {1} {2} {3}", DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss:fff"),
																myFileName().Replace(":","_"),
																stack,
																s.Substring(4)
																));
			}
			else if (s.StartsWith("SENT:"))
			{
				String aggregatedSIGlog  = pathLogs + "\\" + "EPP_SIGSENT.log";
				string stack = trace("", false, 4);
				// Substring(5) removes the five-character "SENT:" prefix; the other prefixes here
				// are four characters except "REST:".
				forceWrite(callerFilePath, aggregatedSIGlog, String.Format("{0} {1} {2} {3}", DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss:fff"),
																myFileName().Replace(":","_"),
																stack,
																s.Substring(5)
																));
			}
			else if (s.StartsWith("RCV:"))
			{
				String aggregatedSIGlog  = pathLogs + "\\" + "EPP_SIGRCV.log";
				string stack = trace("", false, 4);
				forceWrite(callerFilePath, aggregatedSIGlog, String.Format("{0} {1} {2} {3}", DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss:fff"),
																myFileName().Replace(":","_"),
																stack,
																s.Substring(4)
																));
			}
			else if (s.StartsWith("REST:"))
			{
				// Fed by DbgREST, so frame 4 is the method that called DbgREST.
				String aggregatedSIGlog  = pathLogs + "\\" + "EPP_REST.log";
				string stack = trace("", false, 4);
				forceWrite(callerFilePath, aggregatedSIGlog, String.Format("{0} {1} {2} {3}", DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss:fff"),
																myFileName().Replace(":","_"),
																stack,
																s.Substring(5)
																));
			}
			else
			{
				// Unlike the routed files, this line carries the version, caller file and caller
				// line, and it is written to both the per-process log and the shared EPP.log.
				String msg = String.Format("{0} {1}(v{2}):{3}:{4}:{5}", DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss:fff"), myFileName().Replace(":","_"), ver, Path.GetFileName(callerFilePath), callerLineNumber, s);
				forceWrite(callerFilePath, processLog, msg);
				forceWrite(callerFilePath, aggregatedLog, msg);
			}
		}

		/// <summary>
		/// The "REST:" prefix routes the call into EPP_REST.log through Dbg.
		/// </summary>
		public static void DbgREST(string url,string method, string JSON = "")
		{
			Dbg(String.Format("REST:METHOD={0}, URL={1}, JSON={2}", method, url, JSON));
		}
		/// <summary>
		/// Makes up to 10 attempts 100 ms apart, so a locked file delays the caller by about a
		/// second at most, after which the message is dropped without an error. Each failure is
		/// recorded under a registry value named after the caller's file, e.g. "Dbg collision
		/// count(Util.cs)"; setToReg exits the process if even that write fails.
		/// </summary>
		private static void forceWrite(String @file, String logFileName, String msg)
		{
			int MAX_ATTEMPTS = 10;
			Boolean done = false;
			for (int attempt = 0; !done && attempt < MAX_ATTEMPTS; attempt++) try
				{
					// Opening in append mode creates the file if it is missing; the writer is
					// closed after each line so other processes can open the same file.
					using (TextWriter tw = new StreamWriter(logFileName, true))
						tw.WriteLine(msg);
					done = true;
				}
				catch
				{
					System.Threading.Thread.Sleep(100);
					dbgCatchCount++;
					setToReg(String.Format("Dbg collision count({0})", Path.GetFileName(@file)), dbgCatchCount.ToString());
				}
		}

		public static void logToGUI(string msg,[CallerFilePath] string @file = "",[CallerMemberName] string member = "",[CallerLineNumber] int line = 0)
		{
			string finalMsg = String.Format("{0} ({1}): {2}",
					DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss:fff ")+@file.Split('\\', '/').Last().Split('.').First(), line, msg
					);
			Dbg(String.Format("log to Gui -> [{0}]",finalMsg));
			sendSig("LOG","GUI",100, finalMsg,true);
		}

		/// <summary>
		/// Only the first dequeue is logged; the loop then removes one value per call until getSig
		/// reports EMPTYQUEUE, which it also does when the queue key is missing or a read fails.
		/// </summary>
		public static void purgeQueue(string q)
		{
			String msg = "";
			String sig = getSig(q, ref msg, false);
			while (sig != "EMPTYQUEUE")
			{
				sig = getSig(q, ref msg, true);
			}
		}

		/// <summary>
		/// Creates the root key with read-write access, or ends the process with exit code 1 if
		/// that fails.
		/// </summary>
		private static void initReg()
		{
			try
			{
				regRoot = Registry.LocalMachine.CreateSubKey(EPPreg, RegistryKeyPermissionCheck.ReadWriteSubTree);
				regRoot.Close();
			}
			catch
			{
				Environment.Exit((int)exitCode.ERR_CANNOT_CREATE_REG_KEY);
			}
		}
	
		// Mono rewrites a key's values file in place, so a key opened by one process while another
		// writes can show no values: the root key always holds some, and is opened again until it does.
		private static RegistryKey reopenWhileEmpty(RegistryKey key, bool create)
		{
			// Up to 50 reopenings 10 ms apart, about half a second in all; a null key is returned
			// as is, and a key that is still empty after the last try is returned anyway. create
			// chooses between CreateSubKey and OpenSubKey for each reopening.
			for (int i = 0; key != null && key.ValueCount == 0 && i < 50; i++)
			{
				key.Close();
				Thread.Sleep(10);
				key = create ? Registry.LocalMachine.CreateSubKey(EPPreg) : Registry.LocalMachine.OpenSubKey(EPPreg, RegistryKeyPermissionCheck.ReadWriteSubTree);
			}
			return key;
		}

		/// <summary>
		/// The first open only checks whether the key can be reached and calls initReg if not; the
		/// value is written through a second, created handle. Any failure in the write ends the
		/// process with exit code 2, so callers never see an exception.
		/// </summary>
		public static void setToReg(String regName, String newVal)
		{
			lock (regLock) {
			RegistryKey regRoot = null;
			try
			{
				regRoot = Registry.LocalMachine.OpenSubKey(EPPreg, RegistryKeyPermissionCheck.ReadWriteSubTree);
			}
			catch
			{
				initReg();
			}
			try
			{
				// The checking handle is closed before the writable one replaces it, so no handle
				// is left open.
				regRoot?.Close();
				regRoot = Registry.LocalMachine.CreateSubKey(EPPreg);
				regRoot = reopenWhileEmpty(regRoot, true);
				regRoot.SetValue(regName, newVal);
				regRoot.Close();
				// Dbg log folders are named after this value, so changes to it are written to
				// debug output with the call chain that made them.
				if (regName == "EPPversion")
				{
					Debug.WriteLine("[EC][EPP] EPP version changed in registry:"+newVal+"-"+trace());
				}
			}
			catch
			{
				Environment.Exit((int)exitCode.ERR_CANNOT_UPDATE_REG_KEY);
			}
			}
		}

		/// <summary>
		/// Returns the stored value as text, or defaultVal when the value is missing from an
		/// existing key. When the key itself is missing, the open returns null, the read below
		/// throws, and the default is both returned and stored as the value.
		/// </summary>
		public static String getFromReg(String regName, String defaultVal = "")
		{
			lock (regLock) {
			String val = "";
			RegistryKey regRoot = null;
			try
			{
				regRoot = Registry.LocalMachine.OpenSubKey(EPPreg, RegistryKeyPermissionCheck.ReadWriteSubTree);
				regRoot = reopenWhileEmpty(regRoot, false);
			}
			catch
			{
				Debug.WriteLine(@"Could not locate reg key HKLM\" + EPPreg);
				initReg();
			}
			try
			{
				// ToString turns non-string registry values, such as DWORDs, into text.
				val = regRoot.GetValue (regName, defaultVal).ToString();
				regRoot.Close();
			}
			catch
			{
				val = defaultVal;
				Debug.WriteLine(@"Could not locate reg key [HKLM\" + EPPreg + "\\" + regName + "] - Using default value");
				try
				{
					// Storing the default here means the next read finds a real value; if this
					// write fails the process exits with code 2.
					regRoot = Registry.LocalMachine.CreateSubKey(EPPreg);
					regRoot.SetValue(regName, val); 
					regRoot.Close();
				}
				catch
				{
					Debug.WriteLine(@"Could not update reg key [HKLM\" + EPPreg + "\\" + regName + "] - Exit");
					Environment.Exit((int)exitCode.ERR_CANNOT_UPDATE_REG_KEY);
				}
			}
			return val;
			}
		}

		/// <summary>
		/// DeleteValue is called with false so a missing value is ignored; if the open throws,
		/// regRoot stays null and nothing is deleted.
		/// </summary>
		public static void deleteFromReg(String regName)
		{
			lock (regLock) {
			RegistryKey regRoot = null;
			try
			{
				regRoot = Registry.LocalMachine.OpenSubKey(EPPreg, RegistryKeyPermissionCheck.ReadWriteSubTree);
				regRoot = reopenWhileEmpty(regRoot, false);
			}
			catch
			{
				Util.Dbg(@"Could not locate reg key HKLM\" + EPPreg);
				initReg();
			}
            regRoot?.DeleteValue(regName, false);
            regRoot?.Close();
			}
		}

		/// <summary>
		/// Opens the key read-only and lists only its own value names, not subkeys such as "TO DO";
		/// a missing key gives an empty list.
		/// </summary>
		public static List<string> getValueNames()
		{
			lock (regLock) {
            RegistryKey regRoot = Registry.LocalMachine.OpenSubKey(EPPreg, RegistryKeyPermissionCheck.ReadSubTree);
			List<string> names = regRoot == null ? new List<string>() : (regRoot.GetValueNames()).ToList();
			regRoot?.Close();
			return names;
			}
		}

		/// <summary>
		/// Each value is formatted with "{0}" (null becomes empty text), passed through ToSql and
		/// single-quoted, e.g. (1, "a") gives "('1','a')". With no arguments the result is just
		/// ")".
		/// </summary>
		public static String params2Values(params Object[] VALUES)
		{
			String sqlString = "";
			for (int i = 0; i < VALUES.Length; i++)
			{
				String val = String.Format("{0}", VALUES[i]).ToSql();
				if (i == 0)
				{
					sqlString = String.Format("('{0}'", val);
				}
				else
				{
					sqlString = String.Format("{0},'{1}'", sqlString, val);
				}
			}
			sqlString += ")";
			return(sqlString);
		}

		/// <summary>
		/// Each signal becomes one value named "ppp.&lt;yyyyMMddHHmmssfff&gt;.&lt;guid&gt;.SIG"
		/// holding the payload. The three-digit priority comes first, so a sorted queue yields
		/// lower numbers first and then older signals; priorities must stay within 0–999 for that
		/// padding to keep order. The GUID keeps names unique within one millisecond. Signal names
		/// must contain no '.', since getSig keeps only the text after the last dot.
		/// </summary>
		public static void sendSig(string sig, string procTo, int priority = 100, string value = "", bool noLog = false)
		{
			lock (regLock) {
			sig    = sig.ToUpper();
			procTo = procTo.ToUpper();

			String keyPath = String.Format(@"{0}\TO DO\{1}\", EPPreg, procTo);
			// CreateSubKey creates the recipient's queue on its first signal; sig and recipient
			// are uppercased above, so queues and signal names are always stored in upper case.
			RegistryKey inbox = Registry.LocalMachine.CreateSubKey(keyPath);
			String keyName = String.Format("{0:000}.{1}.{2}.{3}",priority, DateTime.Now.ToString("yyyyMMddHHmmssfff"), Guid.NewGuid(), sig);
			inbox.SetValue(keyName, value);
			inbox.Close();
			if (!noLog)
			{
				// Writes one detailed SIG entry and one short SENT entry; logToGUI passes noLog so
				// GUI log traffic is not logged again.
				Util.Dbg(String.Format("SIG:sending {0} to {1}, pri = {2}, value = {3} keyname = {4}", sig, procTo, priority, value, keyName));
				Util.Dbg(String.Format("SENT:{0} ==> {1}", sig, procTo));
			}
			}
		}

		/// <summary>
		/// Removes and returns the first signal in sorted order, returning its payload through
		/// value. value is cleared first, and "EMPTYQUEUE" is returned when the queue key is
		/// missing, holds no values, or a read fails. queueName is used as given, whereas sendSig
		/// uppercases the recipient name.
		/// </summary>
		public static String getSig(string queueName, ref String value, bool noLog = false)
		{
			lock (regLock) {
			String sig = "EMPTYQUEUE";
			value = "";
			String keyPath = String.Format(@"{0}\TO DO\{1}\", EPPreg, queueName);
			RegistryKey inbox = Registry.LocalMachine.OpenSubKey(keyPath, RegistryKeyPermissionCheck.ReadWriteSubTree);
			try
			{
				if (inbox != null)
				{
					String[] sigs = inbox.GetValueNames();                                            // get all values
					Array.Sort(sigs, StringComparer.InvariantCulture);                                // sort alphabetically
					if (sigs.Count() != 0)                                                            // if there were values,
					{
						String keyName = sigs.First();                                                // grab the first
						// Only the last dot-separated field is returned, e.g.
						// "100.<timestamp>.<guid>.REFRESHPSA" gives "REFRESHPSA".
						sig = keyName.Split('.').Last();                                              // extract the SIG part
						value = inbox.GetValue(keyName).ToString();
						inbox.DeleteValue(keyName);                                                   // delete it
					}
				}
			}
			catch (Exception ex)
			{
				Util.Dbg(String.Format("SIG:getSig exception in getSig {0}",ex.Message));
			}
			finally
			{
				inbox?.Close();
			}
			// Signals whose names contain COUNTDOWN or SYNCINPROGRESS are dequeued without being
			// logged, as are calls made with noLog.
			if (!sig.Equals("EMPTYQUEUE") && !sig.Contains("COUNTDOWN") && !sig.Contains("SYNCINPROGRESS") && (!noLog))
			{	
				Util.Dbg(String.Format("SIG:dequeued {0} FROM queue {1}, value = {2}", sig, queueName, value));
				Util.Dbg(String.Format("RCV:{0} <== {1}", sig, queueName));
			}
			return sig;
			}
		}

		/// <summary>
		/// Trims a queue to at most maxLen entries by deleting the entries that sort first, the
		/// ones getSig would return next. For example, 7 entries with maxLen 5 delete sigs[0] and
		/// sigs[1]; a maxLen of 0 or less empties the queue.
		/// </summary>
		public static void cleanInbox(string procTo, int maxLen)
		{
			procTo = procTo.ToUpper();
			String keyPath = String.Format(@"{0}\TO DO\{1}\", EPPreg, procTo);
			RegistryKey inbox = Registry.LocalMachine.OpenSubKey(keyPath, RegistryKeyPermissionCheck.ReadWriteSubTree);
			if (inbox != null)
			{
				String[] sigs = inbox.GetValueNames();                                         // get all messages
				Array.Sort(sigs, StringComparer.InvariantCulture);                             // sort alphabetically
				int count = sigs.Count();                                                      // assume each message is 1 line
				int i = 0;
				while (count > maxLen)
				{
					String keyName = sigs[i];                                                  // grab the oldest remaining message
					inbox.DeleteValue(keyName);                                                // delete it
					i++;
					count--;
				}
				inbox.Close();
			}
		}

		/// <summary>
		/// The caller owns the returned open connection and must close it. When opening fails, the
		/// error is logged with the configured path and thrown again.
		/// </summary>
		public static SQLiteConnection dbOpen()
		{
			SQLiteConnection sqlite_conn = new SQLiteConnection(@"Data Source=" + getFromReg("DB path", "") + @";Version=3;");
            try
			{
				sqlite_conn.Open();
			}
			catch (Exception e)
			{
				Util.Dbg("Could not open Database(" + getFromReg("DB path", "") + "): " + e.ToString());
                throw e;
			}
            return sqlite_conn;
		}

		public static String trace(string exclude = "", Boolean nonZeroOnly = false, int frameNo = 0)
		{
			String stackTrace = "";
			StackTrace st = new StackTrace(true);
			StackFrame[] stArray = st.GetFrames();  // get method calls (frames)
														// Iterate over them and take out the function that called current function
			int count = 0;
			int len = stArray.Count();
			foreach (StackFrame stFrame in stArray)
			{
				count++;
				len--;
				if (frameNo > 0 && frameNo == count)
				{
					stackTrace = stFrame.GetMethod().Name + ":" + stFrame.GetFileLineNumber().ToString(); // Get calling method name
					break;
				}
				if (frameNo < 0 && frameNo == len)
				{
					stackTrace = stFrame.GetMethod().Name + ":" + stFrame.GetFileLineNumber().ToString(); // Get calling method name
					break;
				}
				if (nonZeroOnly && (stFrame.GetFileLineNumber().ToString() == "0"))
				{
					continue;
				}
				if (exclude != "")
				{
					if (stFrame.GetMethod().Name.StartsWith(exclude))
					{
						continue;
					}
				}
				if ((stFrame.GetMethod().Name.ToLower()) == "trace")
				{
					continue;
				}
				// Each kept frame is put in front of the text so far, so outer callers read first
				// and the string ends with " << ".
				stackTrace = stFrame.GetMethod().Name + ":" + stFrame.GetFileLineNumber().ToString() + " << " + stackTrace;
				if ((stFrame.GetMethod().Name.ToLower()) == "main")
				{
					break;
				}
			}
			return stackTrace;
		}

		/// <summary>
		/// The database path is written to the registry on every run. Tables are built only while
		/// "DB created" is not TRUE. The flag is set only after both table sets are created, so a
		/// run that stops part-way rebuilds everything next time. If the new file cannot be opened,
		/// the process exits with code 4.
		/// </summary>
		public static void dbCreate()
		{
			String dbPath = Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + "\\SOLVEREN\\SOLVEREN PSA Plug-in\\database";
			Dbg("DBFolder = "+dbPath);
			Directory.CreateDirectory(dbPath);
			String dbFullPath = dbPath+@"\EPP.sqlite";
			Dbg("DBpath = "+dbFullPath);
			setToReg("DB path", dbFullPath);
			String dbSetup = getFromReg("DB created", "FALSE");
			if (dbSetup != "TRUE")
			{
				Dbg("DB file not found, creating "+dbFullPath);
				try
				{
					// A failure here is only logged; the open test below decides whether the
					// process continues.
					SQLiteConnection.CreateFile(dbFullPath);
					Dbg("DB File created");
				}
				catch
				{
					Dbg("Failed to create DBFile:" + dbFullPath);
				}
				try
				{
					SQLiteConnection dbConnection = dbOpen();
					dbConnection.Close();
				}
				catch
				{
					Dbg("Failed to connect to DBFile:" + dbFullPath);
					Environment.Exit((int)exitCode.ERR_CANNOT_OPEN_DB);
				}
				createSOLVERENTables();
				createPSATables();
				setToReg("DB created", "TRUE");
				Dbg("Changed DB Created to TRUE");
			}
			else
			{
				setToReg("DB created", "TRUE");
			}
		}

		/// <summary>
		/// Every table is dropped and created again, so any rows are lost. Each index is created
		/// after its table because dropping a SQLite table also drops its indexes.
		/// </summary>
		public static void createSOLVERENTables()
		{
			createTableOrIndex("CREATE TABLE DLFilter (criterion VARCHAR(100), id VARCHAR(100), name VARCHAR(200), isActive VARCHAR(100), show VARCHAR(100))", "DLFilter");
			createTableOrIndex("CREATE UNIQUE INDEX DLFilterIndex on DLFilter (criterion,id)", "DLFilterIndex");

			createTableOrIndex("CREATE TABLE esetServer (fqdn VARCHAR(100) PRIMARY KEY, version VARCHAR(23), username VARCHAR(100), password VARCHAR(100), port VARCHAR(20), isdomain VARCHAR(5))", "esetServer");
			createTableOrIndex("CREATE TABLE esetLicense (fqdn VARCHAR(100), licensedTo VARCHAR(100),seats INTEGER,expires VARCHAR(25),prodName VARCHAR(200),licId VARCHAR(200) PRIMARY KEY,partnerId VARCHAR(200))","esetLicense");
			createTableOrIndex("CREATE TABLE esetGroup (serverFQDN VARCHAR(100), name VARCHAR(200), uuid VARCHAR(100), parentid VARCHAR(100), description VARCHAR(1000), type VARCHAR(100), contractID VARCHAR(100), priority VARCHAR(100), rank VARCHAR(100), PRIMARY KEY(serverFQDN,uuid))", "esetGroup");
			createTableOrIndex("CREATE UNIQUE INDEX esetGroupIndex on esetGroup (serverFQDN,uuid)", "esetGroupIndex");

			createTableOrIndex("CREATE TABLE esetProduct (name VARCHAR(100), psaServiceID VARCHAR(100))", "esetProduct");
			createTableOrIndex("CREATE UNIQUE INDEX esetProductIndex on esetProduct (name)", "esetProductIndex");

			createTableOrIndex("CREATE TABLE esetEndpoint ( " +
										"uuid VARCHAR(100), " +
										"active VARCHAR(100), " +
										"name VARCHAR(100), " +
										"hostName VARCHAR(100), " +
										"ipAddress VARCHAR(100), " +
										"macAddress VARCHAR(100), " +
										"lastConnected VARCHAR(100), " +
										"lastThreat VARCHAR(100), " +
										"lastThreatDate VARCHAR(100), " +
										"protectionStatus VARCHAR(256), " +
										"protectionStatusText VARCHAR(256), " +
										"serverID VARCHAR(100), " +
										"groupID VARCHAR(100), " +
										"assetID VARCHAR(100), " +
										"productName VARCHAR(100)" +
										")", "esetEndpoint");
			createTableOrIndex("CREATE UNIQUE INDEX esetEndpointIndex on esetEndpoint (serverID, groupID, uuid)", "esetEndpointIndex");

			createTableOrIndex("CREATE TABLE esetReport (reportedOn VARCHAR(20), serverFQDN VARCHAR(100), groupName VARCHAR(100), productName VARCHAR(100), seatCount INTEGER, contractID VARCHAR(100), serviceID VARCHAR(100))", "esetReport");
		}

		/// <summary>
		/// The name is dropped both as a table and as an index because the caller does not say
		/// which kind it is. Each of the three statements opens and closes its own connection.
		/// </summary>
		public static void createTableOrIndex(string sql, string tableOrIndexName)
		{
			runSQLNonQuery("DROP TABLE IF EXISTS " + tableOrIndexName);
			runSQLNonQuery("DROP INDEX IF EXISTS " + tableOrIndexName);
			runSQLNonQuery(sql);
		}

		/// <summary>
		/// Only "ALL", in any letter case, does anything: it queues REFRESHESET and REFRESHPSA to
		/// the KRN queue at the default priority 100. Other values are ignored.
		/// </summary>
		public static void manualRefresh(string whichPsa)
		{
			switch (whichPsa.ToUpper())
			{
				case "ALL":
					sendSig("REFRESHESET", "KRN");
					sendSig("REFRESHPSA", "KRN");
					break;
			}
		}
		/// <summary>
		/// Same drop-and-recreate rule as the other table set. psaContract also gets a second,
		/// non-unique index on accountNumber, and psaTransaction gets no index.
		/// </summary>
		public static void createPSATables()
		{
			createTableOrIndex("CREATE TABLE psaAccount (id VARCHAR(100), name VARCHAR(1000), accountType VARCHAR(100), isActive VARCHAR(5))", "psaAccount");
			createTableOrIndex("CREATE UNIQUE INDEX psaAccountIndex on psaAccount (id)", "psaAccountIndex");

			createTableOrIndex("CREATE TABLE psaContract (id VARCHAR(100), name VARCHAR(100), accountName VARCHAR(1000), accountNumber VARCHAR(100), startDate VARCHAR(100), endDate VARCHAR(100), category VARCHAR(100), periodType VARCHAR(100), type VARCHAR(100), isActive VARCHAR(5))", "psaContract");
			createTableOrIndex("CREATE UNIQUE INDEX psaContractIndex on psaContract (id)", "psaContractIndex");
			createTableOrIndex("CREATE INDEX psaContractIndex2 on psaContract (accountNumber)", "psaContractIndex2");

			createTableOrIndex("CREATE TABLE psaService (id VARCHAR(100), name VARCHAR(100), unitPrice VARCHAR(20), description VARCHAR(1000), isActive VARCHAR(5))", "psaService");
			createTableOrIndex("CREATE UNIQUE INDEX psaServiceIndex on psaService (id)", "psaServiceIndex");

			createTableOrIndex("CREATE TABLE psaContractService (contractID VARCHAR(100), serviceID VARCHAR(100), seatCount INTEGER, detailID INTEGER, itemDescription VARCHAR(100), orderItemID VARCHAR(100), unitPrice VARCHAR(20), isActive VARCHAR(5))", "psaContractService");
			createTableOrIndex("CREATE UNIQUE INDEX psaContractServiceIndex on psaContractService (contractID, serviceID, detailID, orderItemID)", "psaContractServiceIndex");

			createTableOrIndex("CREATE TABLE psaContractServiceUnit (id VARCHAR(100), contractID VARCHAR(100), serviceID VARCHAR(100), units INTEGER, startDate VARCHAR(100), endDate VARCHAR(100), isActive VARCHAR(5))", "psaContractServiceUnit");
			createTableOrIndex("CREATE UNIQUE INDEX psaContractServiceUnitIndex on psaContractServiceUnit (id,contractID,serviceID)", "psaContractServiceUnitIndex");

			createTableOrIndex("CREATE TABLE psaReconciliation (contractID VARCHAR(100), serviceID VARCHAR(100), psaSeatCount INTEGER, esetSeatCount INTEGER, detailID VARCHAR(100), itemDescription VARCHAR(100), autoSubmit VARCHAR(5))", "psaReconciliation");
			createTableOrIndex("CREATE UNIQUE INDEX psaReconciliationIndex on psaReconciliation (contractID,serviceID)", "psaReconciliationIndex");

			createTableOrIndex("CREATE TABLE psaTransaction (transactionDate VARCHAR(100), contractID VARCHAR(100), serviceID VARCHAR(100), seatCount INTEGER, accountName VARCHAR(100), contractName VARCHAR(100), serviceName VARCHAR(100), diag VARCHAR(500),detailID INTEGER)", "psaTransaction");

			createTableOrIndex("CREATE TABLE psaAssetType (typeID VARCHAR(100), description VARCHAR(1000))", "psaAssetType");
			createTableOrIndex("CREATE UNIQUE INDEX psaAssetTypeIndex on psaAssetType (typeID)", "psaAssetTypeIndex");

			createTableOrIndex("CREATE TABLE psaAsset (" +
										"assetID"                  + " VARCHAR(100)," +
										"isActive"                + " VARCHAR(5)," + 
										"fkassignedexternalaccount" + " VARCHAR(100)," + 
										"fkmspassettypes"           + " VARCHAR(100)," + 
										"accountnumber"             + " VARCHAR(100)," + 
										"providersassetname"        + " VARCHAR(100)," + 
										"providersassetid"          + " VARCHAR(100)," + 
										"pricelevel"                + " VARCHAR(100)," + 
										"inactiveindicator"         + " VARCHAR(100)," + 
										"flatprice"                 + " VARCHAR(100)," + 
										"useflatprice"              + " VARCHAR(100)," + 
										"priceoverride"             + " VARCHAR(100)," + 
										"dateadded"                 + " VARCHAR(100)," + 
										"lastpolleddate"            + " VARCHAR(100)," + 
										"producttype"               + " VARCHAR(100)," + 
										"ipaddress"                 + " VARCHAR(100)," + 
										"macaddress"                + " VARCHAR(100)," + 
										"os"                        + " VARCHAR(100)," + 
										"serialnumber"              + " VARCHAR(100)," + 
										"description"               + " VARCHAR(100)," + 
										"lastloggedinuser"          + " VARCHAR(100)," + 
										"cpu"                       + " VARCHAR(100)," + 
										"memory"                    + " VARCHAR(100)," + 
										"harddrivespace"            + " VARCHAR(100)" + 
										")" 
										, "psaAsset");

			createTableOrIndex("CREATE UNIQUE INDEX psaAssetIndex on psaAsset (assetID)", "psaAssetIndex");

			createTableOrIndex("CREATE TABLE psaAssetMap (  psaAssetID VARCHAR(100) , solverenServerID VARCHAR(100), solverenGroupID VARCHAR(100), solverenUUID VARCHAR(100))"
										, "psaAssetMap");
			createTableOrIndex("CREATE UNIQUE INDEX psaAssetMapIndex on psaAssetMap (  psaAssetID, solverenServerID, solverenGroupID, solverenUUID)"
										, "psaAssetMapIndex");
			createTableOrIndex("CREATE TABLE psaTicketPriority (  id VARCHAR(100), name VARCHAR(100), color VARCHAR(100), level INTEGER)"
										, "psaTicketPriority");
			createTableOrIndex("CREATE UNIQUE INDEX psaTicketPriorityIndex on psaTicketPriority (  name)"
										, "psaTicketPriorityIndex");
			createTableOrIndex("CREATE TABLE psaTicket (  id VARCHAR(100) , itemID VARCHAR(100), serverID VARCHAR(100), groupID VARCHAR(100), uuid VARCHAR(100), account VARCHAR(100), contract VARCHAR(100), priority VARCHAR(100), status VARCHAR(100), dateCreated VARCHAR(100), dateModified VARCHAR(100))"
										, "psaTicket");
			createTableOrIndex("CREATE UNIQUE INDEX psaTicketIndex on psaTicket ( serverID, groupID, uuid, account, contract)"
										, "psaTicketIndex");
		}

		//Converting a UTF8 string word into an array parts
		public static byte[] convertUTF8ToUTF16(String word)
		{
			// UnicodeEncoding with default settings gives little-endian UTF-16 with no byte-order
			// mark, two bytes per character for most text, e.g. "abc" gives 6 bytes.
			UnicodeEncoding unicodeEncoding = new UnicodeEncoding();
			return unicodeEncoding.GetBytes(word);      //This will convert word into a byte array
		}

		public static String convertUTF8ToUTF16(byte[] word)
		{
			// This is the reverse of the overload above: it reads little-endian UTF-16 bytes back
			// into a string.
			UnicodeEncoding unicodeEncoding = new UnicodeEncoding();
			return unicodeEncoding.GetString(word);      //This will convert a byte array into a string
		}

		public static String convertUTF16ToUTF8(byte[] word)
		{
			// Converts the UTF-16 bytes to UTF-8 bytes and decodes those, giving the same string
			// as decoding the UTF-16 bytes directly.
			byte[] utf8Bytes = System.Text.Encoding.Convert(Encoding.Unicode, Encoding.UTF8, word);
			return Encoding.UTF8.GetString(utf8Bytes);
		}

		//Converting byte array into a Base64 string
		public static String getBase64String(byte[] buffer)
		{
			return Convert.ToBase64String(buffer);
		}

		/// <summary>
		/// Six key tables whose lengths, 11 to 31, match the moduli in iceEncrypt, so each rotating
		/// index always stays inside its own table.
		/// </summary>
		static readonly byte[] chLmp11 = { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
		static readonly byte[] chLmp13 = { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
		static readonly byte[] chLmp17 = { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
		static readonly byte[] chLmp23 = { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
		static readonly byte[] chLmp29 = { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
		static readonly byte[] chLmp31 = { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };

		/**
		* crypt_ice_encrypt
		* Description: Data encryption/decryption method which returns encrypted/decrypted data with various shifted constants
		*
		* up_utf16 - data to be Encrypted/Decrypted (modified in place and returned)
		* nOffset - Starting point of Data Encryption or Data Decryption.
		**/
		public static byte[] iceEncrypt(byte[] up_utf16, UInt64 nOffset)
		{
			// Each counter starts at nOffset modulo its table length, e.g. nOffset 25 gives 3, 12,
			// 8, 2, 25 and 25. All six advance by one per byte and wrap to 0, and each byte is
			// XORed with the XOR of the six current entries. The key byte depends only on nOffset
			// and the position, so running the method twice with the same nOffset restores the
			// input; encoding and decoding share this one method. The input array itself is
			// changed.
			byte c11 = (byte)(nOffset % 11);
			byte c13 = (byte)(nOffset % 13);
			byte c17 = (byte)(nOffset % 17);
			byte c23 = (byte)(nOffset % 23);
			byte c29 = (byte)(nOffset % 29);
			byte c31 = (byte)(nOffset % 31);
			for (int i = 0; i < up_utf16.Length; i++)
			{
				up_utf16[i] ^= (byte)(chLmp11[c11] ^ chLmp13[c13] ^ chLmp17[c17] ^ chLmp23[c23] ^ chLmp29[c29] ^ chLmp31[c31]);
				if (++c11 >= 11) c11 -= 11;
				if (++c13 >= 13) c13 -= 13;
				if (++c17 >= 17) c17 -= 17;
				if (++c23 >= 23) c23 -= 23;
				if (++c29 >= 29) c29 -= 29;
				if (++c31 >= 31) c31 -= 31;
			}
			return up_utf16;
		}

		/// <summary>
		/// Reverses passEncode: Base64 text, then the same XOR pass at offset 0, then UTF-16 back
		/// to a string. Text that is not valid Base64 makes FromBase64String throw a
		/// FormatException.
		/// </summary>
		public static String passDecode(String s)
		{
			byte[] b64Decoded = System.Convert.FromBase64String(s);
			byte[] utf16 = Util.iceEncrypt(b64Decoded, 0);
			String str_utf8 = Util.convertUTF16ToUTF8(utf16);
			return (str_utf8);
		}
		public static String passEncode(String up)
		{
			// The string becomes UTF-16 bytes, goes through the XOR pass at offset 0, and is
			// returned as Base64; passDecode undoes these steps in reverse order.
			byte[] utf16 = Util.convertUTF8ToUTF16(up); // convert UTF8 ==> UTF16 to be able to process with iceEncrypt()
			byte[] icekey = Util.iceEncrypt(utf16, 0); // perform actual ENCODING
			String b64 = Convert.ToBase64String(icekey);
			return b64;
		}

		/// <summary>
		/// Maps account id to name from psaAccount. Dictionary.Add throws on a repeated id;
		/// psaAccount's unique index on id keeps stored ids distinct.
		/// </summary>
		public static Dictionary<String,String> loadAccountsDic()
		{
			Dictionary<String,String> dic = new Dictionary<String,String>();
			DataTable dtAccounts = Util.runSQLFillTable("SELECT id,name FROM psaAccount");
			foreach (DataRow row in dtAccounts.Rows)
			{
				dic.Add(row["id"].ToString(),row["name"].ToString());
			}
			Dbg("Built Account Dictionary, size:"+dic.Count().ToString());
			return dic;
		}

		public static void runSQLNonQuery(string sql, params string[] sParams)
		{
			// Every statement gets a fresh connection, which is closed in finally even when
			// execution throws; the exception still reaches the caller. The statement is logged
			// before it runs.
			SQLiteCommand command = new SQLiteCommand(sql, Util.dbOpen());
			command.addParams(sParams);
			Util.dbgSql(sql,sParams);
			try { command.ExecuteNonQuery(); }
			finally { command.Connection.Close(); }
		}

		private static void dbgSql(string sql, string[] sParams)
		{
			String dbgMsg = String.Format("{0}",sql);
			int i = 0;
			foreach (String s in sParams)
			{
				dbgMsg += "\n";
				dbgMsg = String.Format("{0}@{1}:{2}",dbgMsg,i,s);
				i++;
			}
			if (Util.getFromReg("DBGGUI","") == "TRUE")
			{
				Util.logToGUI(String.Format("BLUE.SQL: {0}.",dbgMsg));
				Util.logToGUI(Util.trace());
			}
			else
			{
				Util.Dbg(String.Format("SQL:{0}",dbgMsg));
			}
		}

		public static void runSQLInsertOrUpdate(string isql, string usql, params string[] sParams)
		{
			// This overload opens its own connection and closes it after both attempts, while the
			// overload below leaves the connection to its caller.
			SQLiteConnection db = Util.dbOpen();
			dbgSql(isql, sParams);
			try { Util.runSQLInsertOrUpdate(db, isql, usql, sParams); }
			finally { db.Close(); }
		}

		/// <summary>
		/// The insert runs first, and any exception from it, such as a unique-index clash, runs the
		/// update with the same parameters, so both statements must use the same parameter names.
		/// An exception from the update reaches the caller.
		/// </summary>
		public static void runSQLInsertOrUpdate(SQLiteConnection connection, string isql, string usql, params string[] sParams)
		{
			SQLiteCommand command = new SQLiteCommand(isql, connection);
			command.addParams(sParams);
			try
			{
				dbgSql(isql, sParams);
				command.ExecuteNonQuery();
			}
			catch
			{
				dbgSql(usql, sParams);
				SQLiteCommand command2 = new SQLiteCommand(usql, connection);
				command2.addParams(sParams);
				command2.ExecuteNonQuery();
			}
		}

		/// <summary>
		/// Up to 5 fill attempts 100 ms apart. If all of them fail, the failure is only logged and
		/// whatever the table holds is returned, so callers get a table and no exception. Errors
		/// from dbOpen are thrown before any retry.
		/// </summary>
		public static DataTable runSQLFillTable(string sql, params string[] sParams)
		{
			int MAX_ATTEMPTS = 5;
			SQLiteCommand command = new SQLiteCommand(sql, Util.dbOpen());
			command.addParams(sParams);
			SQLiteDataAdapter adapter = new SQLiteDataAdapter(command);
			DataTable table = new DataTable();
			int attempt = 0;
			bool success = false;
			while (attempt < MAX_ATTEMPTS)
			{
				try
				{
					adapter.Fill(table);
					success = true;
				}
				catch
				{
					Dbg(String.Format("Filltable attempt {0} failed, trying again in 0.1 second, up to {1} times",attempt,MAX_ATTEMPTS));
					attempt++;
					Thread.Sleep(100);
					continue;
				}
				break;
			}
			if (!success)
			{
				Dbg(String.Format("Filltable failed, after {0} attempts",MAX_ATTEMPTS));
			}
			command.Connection.Close();
			return table;
		}

		/// <summary>
		/// The query text is read from the registry value "__&lt;tablename&gt;.sql" and run as is.
		/// </summary>
		public static DataTable getTable(string tablename)
		{
			string PSAplugin = getFromReg("PSA", "");
			string sql = getFromReg("__" + tablename + ".sql", "");
			DataTable data = Util.runSQLFillTable(sql);
			string headers = getFromReg("__" + tablename + ".headers", "");
			return data;
		}

		/// <summary>
		/// Rows are sent in batches of one statement each: rootSQL + " VALUES" + rows separated by
		/// commas + extraSql. A batch ends at 500 rows or when the next row and its comma would
		/// reach 30000 characters. For example, 1200 short rows make batches of 500, 500 and 200.
		/// An empty array runs nothing.
		/// </summary>
		public static void saveTable(String rootSQL, String[] VALUES, String extraSql = "")
		{
			int MAX_ROWS = 500;                                                              // max of 500 VALUES segments (to avoid "Too long SQL error")
			int MAX_LEN = 30000;                                                             // stay close to 32k limit per SQL statement
			int totRows = VALUES.Count();                                                    // total VALUES segments to insert/update
			if (totRows == 0)
				return;                                                                      // if no rows just leave
			int currRows = 0;                                                                // start with zero rows

			do
			{                                                                              // asserted that we have at least 1 row at this point
				int rows = 0;                                                                // prep to count rows in each loop
				String sql = String.Format("{0} VALUES", rootSQL);                            // set up first part of SQL
                int sqlLen;
                do
				{                                                                            // assert that each group of rows adds to less than 32K in len
					if (rows > 0)
						sql = sql + ",";                                                     // if not the first row, add a comma first
					// The first row of each batch is always added, even one longer than MAX_LEN,
					// so every pass of the outer loop makes progress.
					sql = sql + VALUES[currRows];                                            // always add a new row
					rows++;                                                                  // count rows in each do loop
					currRows++;
					sqlLen = sql.Length;                                                     // get length of current SQL statement
				} while ((rows < MAX_ROWS) && (currRows < totRows) && ((sqlLen + VALUES[currRows].Length) + 1 < MAX_LEN));
				sql = sql + extraSql;
				Util.runSQLNonQuery(sql);                                                      // insert/update can run ok
			} while (currRows < totRows);
		}

        /// <summary>
        /// Turns a count of seconds into short text, using only its two largest units. 90061 gives
        /// "1d 1h", 3725 gives "1h 02m 05s", 65 gives "1m 05s", and empty or negative input gives
        /// "0s". Text that is not a number makes Convert.ToInt64 throw.
        /// </summary>
        public static string dhms(String s)
        {
			if (s == "")
			{
				return ("0s");
			}
            long t = Convert.ToInt64(s);
			if (t < 0)
				t = 0;
			int d = 0;
			int h = 0;
			int m = 0;
			// Repeated subtraction peels off whole days, then hours, then minutes, leaving t
			// between 0 and 59 for the seconds field.
			while (t > (24 * 60 * 60 - 1))
			{
				d++;
				t = t - 24 * 60 * 60;
			}
			while (t > (60 * 60 - 1))
			{
				h++;
				t = t - 60 * 60;
			}
			while (t > (60 - 1))
			{
				m++;
				t = t - 60;
			}
			if (d > 0)
				return String.Format("{0}d {1}h",d,h);
			if (h > 0)
				return String.Format("{0}h {1:00}m {2:00}s ",h,m,t);
			if (m > 0)
				return String.Format("{0}m {1:00}s",m,t);
			return String.Format("{0}s",t);
        }
    }
}
