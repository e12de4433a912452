/*
 * Links the service's local SQL tables to Autotask through the ATWS client. Query and Write wrap
 * every Autotask call and log failures in red to the GUI; Write also returns null instead of
 * writing while in passive mode. atws is set only in ConnectOK, so a connection has to be made
 * before any other Autotask call; BaseTables does this itself. The download methods fill the psa*
 * tables, filtered by the shown picklist ids held in BTList. The billing and ticketing methods
 * send seat-count adjustments and tickets back and record them in psaTransaction and psaTicket.
 * The inflate and deflate methods create, deactivate or delete records whose names begin with
 * SamplePrefix.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net;
using System.Security;
using System.Xml.Linq;
using EPPpsaCommon;
using EPPutilCore;
using SelreNex.WebReference;

namespace SelreNex.AutotaskAPI
{
    /// <summary>
    /// The Autotask connector. The base constructor runs the action named by args[0]; these members do
    /// each step against Autotask through the web reference's ATWS client. In passive mode (READONLY not
    /// exactly FALSE) every write to Autotask is skipped with a log line.
    /// </summary>
    public class SelreNexModule : EPPpsaModule
    {
        /// <summary>
        /// Replaced by each ConnectOK; null until the first one, so Query, Write and GetFieldInfo
        /// calls all depend on it.
        /// </summary>
        private ATWS atws;

        // The installed product (configuration item) type that marks ERA endpoints in Autotask.
        private const string EndpointTypeName = "ESET Endpoint";
        // Records made by Inflate carry this prefix, so Deflate finds exactly those.
        private const string SamplePrefix = "EPP Sample";

        // The picklists that decide what is downloaded: criterion, entity, field.
        private static readonly string[][] criteria =
        {
            new[] { "Account Type", "Account", "AccountType" },
            new[] { "Contract Category", "Contract", "ContractCategory" },
            new[] { "Contract Type", "Contract", "ContractType" },
        };

        public SelreNexModule(string[] args) : base(args)
        {
        }

        #region Autotask calls
        /// <summary>
        /// Turns null into "", so SQL parameters and comparisons never get null; a null
        /// ContractCategory becomes "", which Shown accepts.
        /// </summary>
        private static string S(object o) => o == null ? "" : o.ToString();

        /// <summary>
        /// "True", "true" and "1" give "TRUE"; anything else, null included, gives "FALSE", the
        /// strings the local tables use.
        /// </summary>
        private static string Bool(object o) => S(o).ToLower() == "true" || S(o) == "1" ? "TRUE" : "FALSE";

        /// <summary>
        /// Builds one queryxml field condition, with the value XML-escaped so that a name
        /// containing &amp; or &lt; keeps the XML valid. Expr("id", "equals", 0) gives
        /// &lt;field&gt;id&lt;expression op="equals"&gt;0&lt;/expression&gt;&lt;/field&gt;.
        /// </summary>
        private static string Expr(string field, string op, object value) =>
            $"<field>{field}<expression op=\"{op}\">{SecurityElement.Escape(value.ToString())}</expression></field>";

        /// <summary>
        /// A null Errors array gives "".
        /// </summary>
        private static string Errors(ATWSResponse r) => string.Join("; ", (r.Errors ?? new ATWSError[0]).Select(e => e.Message));

        /// <summary>
        /// ReturnCode 1 is success; a null response, as Write returns in passive mode, counts as
        /// not OK, so callers skip whatever follows a write.
        /// </summary>
        private static bool Ok(ATWSResponse r) => r != null && r.ReturnCode == 1;

        /// <summary>
        /// The entity name is taken from the C# type name, so T must carry the Autotask entity's
        /// name.
        /// </summary>
        private T[] Query<T>(string conditions) where T : Entity
        {
            ATWSResponse r = atws.query($"<queryxml><entity>{typeof(T).Name}</entity><query>{conditions}</query></queryxml>");
            if (!Ok(r))
            {
                // A failed query is logged and yields an empty array, so callers loop over nothing
                // instead of stopping.
                Util.logToGUI($"RED.Autotask query of {typeof(T).Name} failed: {Errors(r)}");
                return new T[0];
            }
            return r.EntityResults.Cast<T>().ToArray();
        }

        // Every write to Autotask goes through here; in passive mode it is skipped (null).
        private ATWSResponse Write(string what, Func<Entity[], ATWSResponse> call, params Entity[] entities)
        {
            // Passive mode is checked before the call, so the delegate never runs and nothing
            // reaches Autotask.
            if (isReadOnly)
            {
                Util.logToGUI($"BLUE.PASSIVE MODE: not written to {PSA}: {what}");
                // null, unlike a refused response, tells alterLineItemFor that the write was
                // skipped and not refused.
                return null;
            }
            ATWSResponse r = call(entities);
            if (!Ok(r))
            {
                // The refused response is still returned so the caller can test it with Ok.
                Util.logToGUI($"RED.{PSA} refused to {what}: {Errors(r)}");
            }
            return r;
        }

        /// <summary>
        /// An empty id counts as shown, so records with no value for the criterion pass the filter.
        /// Otherwise the pair must be in BTList: category "3" passes only if BTList holds
        /// ("Contract Category", "3").
        /// </summary>
        private bool Shown(string criterion, string id) => id == "" || BTList.Any(b => b.criterion == criterion && b.id == id);

        /// <summary>
        /// The first shown id in BTList order, or "1" when none is shown; the sample records use it
        /// so that they pass the download filters.
        /// </summary>
        private string FirstShown(string criterion) => BTList.Where(b => b.criterion == criterion).Select(b => b.id).DefaultIfEmpty("1").First();

        /// <summary>
        /// psaAssetType holds at most the one row written by EnsureThereIsAnESETEndpointType; ""
        /// means there is no endpoint type.
        /// </summary>
        private static string AssetTypeID()
        {
            DataTable types = Util.runSQLFillTable("SELECT typeID FROM psaAssetType");
            return types.Rows.Count == 0 ? "" : types.Rows[0]["typeID"].ToString();
        }
        #endregion

        /// <summary>
        /// creds is the xCreds XML (username, and password encoded with Util.passEncode). Any call logs in;
        /// the service refuses wrong credentials.
        /// </summary>
        public override bool ConnectOK(string creds)
        {
            Util.Dbg(Util.trace());
            // An empty creds string fails before a client is built.
            if (creds == "")
            {
                Util.logToGUI($"RED.{PSA} credentials are not set");
                return false;
            }
            try
            {
                XElement cred = XElement.Parse(creds);
                // A new client each time; the credentials come from the decoded xCreds password.
                atws = new ATWS();
                atws.Credentials = new NetworkCredential(cred.Elements("username").First().Value, Util.passDecode(cred.Elements("password").First().Value));
                // The probe's response is not examined: only an exception, from this call or from
                // parsing creds, leads to false.
                atws.query("<queryxml><entity>Account</entity><query>" + Expr("id", "equals", 0) + "</query></queryxml>");
                Util.logToGUI($"GREEN.Connected to {PSA}");
                return true;
            }
            catch (Exception e)
            {
                Util.logToGUI($"RED.{PSA} login failed: {e.Message}");
                return false;
            }
        }

        #region base tables
        /// <summary>
        /// DLFilter holds the picklist values that decide what is downloaded; BTList the shown ones.
        /// </summary>
        public override void BaseTables()
        {
            // Written before connecting, so the criterion names are stored even when Autotask is
            // unreachable.
            Util.setToReg("__DownloadTabs", string.Join("|", criteria.Select(c => c[0])));
            // The picklists are refreshed only after a successful login; otherwise DLFilter keeps
            // its earlier values.
            if (ConnectOK(Util.getFromReg("xCreds")))
            {
                foreach (string[] c in criteria)
                {
                    populateBaseTable(c[0]);
                }
            }
            // BTList is built from DLFilter in both cases, so filtering also works with the
            // picklists of an earlier run.
            foreach (DataRow row in Util.runSQLFillTable("SELECT criterion,id FROM DLFilter WHERE show='TRUE'").Rows)
            {
                BTList.Add(new BTId(row["criterion"].ToString(), row["id"].ToString()));
            }
        }

        /// <summary>
        /// New values are shown until the user hides them in the Download Filter; show survives later runs.
        /// </summary>
        public override void populateBaseTable(string bt)
        {
            // First throws when bt is not one of the criterion names.
            string[] c = criteria.First(x => x[0] == bt);
            // c[1] is the entity and c[2] the picklist field on it.
            Field field = atws.GetFieldInfo(c[1]).First(f => f.Name == c[2]);
            foreach (PickListValue v in field.PicklistValues)
            {
                // INSERT OR IGNORE adds only values new to DLFilter, with show TRUE; it relies on
                // a uniqueness constraint over criterion and id to skip existing ones.
                Util.runSQLNonQuery("INSERT OR IGNORE INTO DLFilter (criterion,id,name,isActive,show) VALUES (@0,@1,@2,@3,'TRUE')",
                    bt, v.Value, v.Label, v.IsActive ? "TRUE" : "FALSE");
                // Existing rows get the current label and active flag, while the user's show
                // setting is left as it was.
                Util.runSQLNonQuery("UPDATE DLFilter SET name=@2, isActive=@3 WHERE criterion=@0 AND id=@1",
                    bt, v.Value, v.Label, v.IsActive ? "TRUE" : "FALSE");
            }
        }
        #endregion

        #region download
        /// <summary>
        /// Only services modified since the last download are asked for.
        /// </summary>
        public override void DownloadServices()
        {
            // The empty default means a first run, which asks for every service with id greater
            // than 0.
            string since = Util.getFromReg("AutotaskServicesLastModifiedDate", "");
            Service[] services = Query<Service>(since == "" ? Expr("id", "greaterthan", 0) : Expr("LastModifiedDate", "greaterthan", since));
            foreach (Service s in services)
            {
                // INSERT OR REPLACE lets a changed service overwrite its earlier row.
                Util.runSQLNonQuery("INSERT OR REPLACE INTO psaService (id,name,unitPrice,description,isActive) VALUES (@0,@1,@2,@3,@4)",
                    s.id.ToString(), S(s.Name), S(s.UnitPrice), S(s.Description), Bool(s.IsActive));
                // The mark moves forward by ordinal string comparison, so it ends at the largest
                // LastModifiedDate text seen.
                if (string.CompareOrdinal(S(s.LastModifiedDate), since) > 0)
                {
                    since = S(s.LastModifiedDate);
                }
            }
            // Stored even when nothing came back, which keeps the previous mark.
            Util.setToReg("AutotaskServicesLastModifiedDate", since);
            Util.logToGUI($"{services.Length} {PSA} service(s) downloaded");
        }

        /// <summary>
        /// Only contracts of shown categories and types.
        /// </summary>
        public override void DownloadAgreements()
        {
            // A full refresh: the table is emptied, every contract is asked for, and the filtering
            // happens here, not in the query.
            Util.runSQLNonQuery("DELETE FROM psaContract");
            int n = 0;
            foreach (Contract c in Query<Contract>(Expr("id", "greaterthan", 0)))
            {
                // Both the category and the type must be shown, or empty, for the contract to be
                // kept.
                if (!Shown("Contract Category", S(c.ContractCategory)) || !Shown("Contract Type", S(c.ContractType)))
                {
                    continue;
                }
                // Status "1" is stored as active; every other status is stored as inactive.
                Util.runSQLNonQuery("INSERT INTO psaContract (id,name,accountNumber,startDate,endDate,category,type,isActive) VALUES (@0,@1,@2,@3,@4,@5,@6,@7)",
                    c.id.ToString(), S(c.ContractName), S(c.AccountID), S(c.StartDate), S(c.EndDate), S(c.ContractCategory), S(c.ContractType), S(c.Status) == "1" ? "TRUE" : "FALSE");
                // n counts only the stored contracts, not all the contracts returned.
                n++;
            }
            Util.logToGUI($"{n} {PSA} contract(s) downloaded");
        }

        /// <summary>
        /// The accounts of CompanyIDs (of shown types): those changed since the last request, and those
        /// never downloaded.
        /// </summary>
        public override void DownloadAccounts()
        {
            string since = Util.getFromReg("AutotaskAccountsLastRequestDate", "");
            // Taken before the query, so activity that happens while it runs is asked for again
            // next time and not missed.
            string requested = DateTime.Now.ToString("s");
            // On a first run every account is asked for; later, only those active since the stored
            // time.
            string query = since == "" ? Expr("id", "greaterthan", 0) : Expr("LastActivityDate", "greaterthan", since);
            DataTable known = Util.runSQLFillTable("SELECT id FROM psaAccount");
            // Company ids missing from psaAccount are ORed in so they are fetched even if
            // unchanged: CompanyIDs {5, 7} with 5 already stored adds "id equals 7".
            foreach (int id in CompanyIDs.Distinct().Where(i => known.Select($"id = '{i}'").Length == 0))
            {
                query += $"<condition operator=\"OR\">{Expr("id", "equals", id)}</condition>";
            }
            int n = 0;
            // Accounts found by date but not in CompanyIDs, or of a hidden type, are dropped.
            foreach (Account a in Query<Account>(query).Where(a => CompanyIDs.Contains((int)a.id) && Shown("Account Type", S(a.AccountType))))
            {
                Util.runSQLNonQuery("INSERT OR REPLACE INTO psaAccount (id,name,accountType,isActive) VALUES (@0,@1,@2,@3)",
                    a.id.ToString(), S(a.AccountName), S(a.AccountType), Bool(a.Active));
                n++;
            }
            // Saved whatever the count, so the next run asks only for later activity.
            Util.setToReg("AutotaskAccountsLastRequestDate", requested);
            Util.logToGUI($"{n} {PSA} account(s) downloaded");
        }

        /// <summary>
        /// The services of each downloaded contract and their unit period that contains today; its id is
        /// the detail id that billing hands to alterLineItemFor.
        /// </summary>
        public override void DownloadAgreementsDetails()
        {
            // Both tables are rebuilt on every run.
            Util.runSQLNonQuery("DELETE FROM psaContractService");
            Util.runSQLNonQuery("DELETE FROM psaContractServiceUnit");
            // Only contracts already in psaContract count, so DownloadAgreements has to run first.
            HashSet<string> contracts = new HashSet<string>(Util.runSQLFillTable("SELECT id FROM psaContract").Rows.Cast<DataRow>().Select(r => r["id"].ToString()));
            // Today at midnight in sortable form, used for both ends of the unit period.
            string today = DateTime.Today.ToString("s");
            Dictionary<string, ContractServiceUnit> current = new Dictionary<string, ContractServiceUnit>();
            // Only units whose period covers today are returned.
            foreach (ContractServiceUnit u in Query<ContractServiceUnit>(Expr("StartDate", "lessthanorequals", today) + Expr("EndDate", "greaterthanorequals", today)))
            {
                if (!contracts.Contains(S(u.ContractID)))
                {
                    continue;
                }
                // Keyed by contract service; if two units of one contract service cover today, the
                // later one returned wins.
                current[S(u.ContractServiceID)] = u;
                Util.runSQLNonQuery("INSERT OR REPLACE INTO psaContractServiceUnit (id,contractID,serviceID,units,startDate,endDate,isActive) VALUES (@0,@1,@2,@3,@4,@5,'TRUE')",
                    u.id.ToString(), S(u.ContractID), S(u.ServiceID), S(u.Units), S(u.StartDate), S(u.EndDate));
            }
            foreach (ContractService cs in Query<ContractService>(Expr("id", "greaterthan", 0)).Where(cs => contracts.Contains(S(cs.ContractID))))
            {
                // A contract service with no current unit leaves u null and gets seat count "0".
                current.TryGetValue(cs.id.ToString(), out ContractServiceUnit u);
                Util.runSQLNonQuery("INSERT OR REPLACE INTO psaContractService (contractID,serviceID,seatCount,detailID,itemDescription,orderItemID,unitPrice,isActive) VALUES (@0,@1,@2,@3,@4,'',@5,'TRUE')",
                    S(cs.ContractID), S(cs.ServiceID), u == null ? "0" : S(u.Units), cs.id.ToString(), S(cs.InternalDescription), S(cs.UnitPrice));
            }
            // The count is of current units, not of contract services.
            Util.logToGUI($"{current.Count} {PSA} contract service unit(s) downloaded");
        }

        public override void EnsureThereIsAnESETEndpointType()
        {
            // Emptied first, so if the type is neither found nor created AssetTypeID gives "" and
            // the configuration item steps are skipped.
            Util.runSQLNonQuery("DELETE FROM psaAssetType");
            InstalledProductType type = Query<InstalledProductType>(Expr("Name", "equals", EndpointTypeName)).FirstOrDefault();
            if (type == null)
            {
                // In passive mode Write returns null, Ok fails, and the table stays empty.
                ATWSResponse r = Write($"create the configuration item type {EndpointTypeName}", atws.create, new InstalledProductType { Name = EndpointTypeName, Active = true });
                if (!Ok(r))
                {
                    return;
                }
                // The created type is read back from the response to get its id.
                type = (InstalledProductType)r.EntityResults[0];
            }
            Util.runSQLNonQuery("INSERT INTO psaAssetType (typeID,description) VALUES (@0,@1)", type.id.ToString(), S(type.Name));
        }

        /// <summary>
        /// The configuration items of the ERA endpoint type, then the ones that are missing.
        /// </summary>
        public override void DownloadConfigurations()
        {
            // Reloaded in full, since SubmitAssetUpdatesAndUpdateEndpointTableWithNewAssetIDs
            // looks items up here.
            Util.runSQLNonQuery("DELETE FROM psaAsset");
            string typeID = AssetTypeID();
            if (typeID == "")
            {
                Util.logToGUI($"RED.No {PSA} configuration item type {EndpointTypeName}: configuration items skipped");
                return;
            }
            // Only items of the endpoint type; their serial number holds the endpoint uuid.
            InstalledProduct[] products = Query<InstalledProduct>(Expr("Type", "equals", typeID));
            foreach (InstalledProduct p in products)
            {
                Util.runSQLNonQuery("INSERT OR REPLACE INTO psaAsset (assetID,isActive,accountnumber,fkmspassettypes,providersassetname,providersassetid) VALUES (@0,@1,@2,@3,@4,@5)",
                    p.id.ToString(), Bool(p.Active), S(p.AccountID), S(p.Type), S(p.ReferenceTitle), S(p.SerialNumber));
            }
            Util.logToGUI($"{products.Length} {PSA} configuration item(s) downloaded");
            // Run after the reload so that items already in Autotask are reused and not created
            // again.
            SubmitAssetUpdatesAndUpdateEndpointTableWithNewAssetIDs();
        }

        /// <summary>
        /// Active endpoints of groups mapped to a contract get a configuration item (the one with their uuid
        /// as serial number on that account, or a new one) and its id in esetEndpoint and psaAssetMap.
        /// </summary>
        public override void SubmitAssetUpdatesAndUpdateEndpointTableWithNewAssetIDs()
        {
            string typeID = AssetTypeID();
            // Active endpoints with no asset id whose group is mapped to a downloaded contract;
            // the account comes from that contract.
            DataTable endpoints = Util.runSQLFillTable(
                "SELECT esetEndpoint.serverID, esetEndpoint.groupID, esetEndpoint.uuid, esetEndpoint.name, esetGroup.contractID, psaContract.accountNumber " +
                "FROM esetEndpoint INNER JOIN esetGroup ON esetEndpoint.groupID = esetGroup.uuid AND esetEndpoint.serverID = esetGroup.serverFQDN " +
                "INNER JOIN psaContract ON esetGroup.contractID = psaContract.id " +
                "WHERE esetEndpoint.active = 'TRUE' AND (esetEndpoint.assetID IS NULL OR esetEndpoint.assetID = '')");
            foreach (DataRow row in endpoints.Rows)
            {
                string uuid = row["uuid"].ToString(), account = row["accountNumber"].ToString();
                // An item with the endpoint's uuid on the same account is reused, so an endpoint
                // that lost its asset id does not get a second item.
                DataTable known = Util.runSQLFillTable("SELECT assetID FROM psaAsset WHERE providersassetid=@0 AND accountnumber=@1", uuid, account);
                string assetID;
                if (known.Rows.Count > 0)
                {
                    assetID = known.Rows[0]["assetID"].ToString();
                }
                else
                {
                    InstalledProduct p = new InstalledProduct { AccountID = account, ContractID = row["contractID"].ToString(), Type = typeID, Active = true, ReferenceTitle = row["name"].ToString(), SerialNumber = uuid };
                    ATWSResponse r = Write($"create a configuration item for {row["name"]}", atws.create, p);
                    // When the write is skipped or refused, the endpoint keeps no asset id and is
                    // tried again on the next run.
                    if (!Ok(r))
                    {
                        continue;
                    }
                    assetID = r.EntityResults[0].id.ToString();
                    // Recorded locally at once, so a later row with the same uuid and account in
                    // this loop reuses the item.
                    Util.runSQLNonQuery("INSERT OR REPLACE INTO psaAsset (assetID,isActive,accountnumber,fkmspassettypes,providersassetname,providersassetid) VALUES (@0,'TRUE',@1,@2,@3,@4)",
                        assetID, account, typeID, row["name"].ToString(), uuid);
                }
                // An endpoint row is identified by server, group and uuid together.
                Util.runSQLNonQuery("UPDATE esetEndpoint SET assetID=@0 WHERE serverID=@1 AND groupID=@2 AND uuid=@3", assetID, row["serverID"].ToString(), row["groupID"].ToString(), uuid);
                // INSERT OR IGNORE leaves an existing mapping as it is.
                Util.runSQLNonQuery("INSERT OR IGNORE INTO psaAssetMap (psaAssetID,solverenServerID,solverenGroupID,solverenUUID) VALUES (@0,@1,@2,@3)",
                    assetID, row["serverID"].ToString(), row["groupID"].ToString(), uuid);
            }
        }

        /// <summary>
        /// The ticket priority picklist; level is the picklist value.
        /// </summary>
        public override void DownloadPriorities()
        {
            // The picklist is read before the table is emptied, so if this call throws the old
            // priorities remain.
            Field field = atws.GetFieldInfo("Ticket").First(f => f.Name == "Priority");
            Util.runSQLNonQuery("DELETE FROM psaTicketPriority");
            // Only active values; the id and the level are both the picklist value, and tickets
            // send that level as their priority.
            foreach (PickListValue v in field.PicklistValues.Where(v => v.IsActive))
            {
                Util.runSQLNonQuery("INSERT OR REPLACE INTO psaTicketPriority (id,name,color,level) VALUES (@0,@1,'',@0)", v.Value, v.Label);
            }
        }
        #endregion

        #region billing and ticketing
        /// <summary>
        /// A ContractServiceAdjustment of the contract service whose unit period is detailId, from today.
        /// </summary>
        public override void alterLineItemFor(string detailId, long newSeatCount, string contractId, string serviceId, long oldSeatCount)
        {
            string diag;
            // detailId is looked up as a unit id.
            ContractServiceUnit unit = Query<ContractServiceUnit>(Expr("id", "equals", detailId)).FirstOrDefault();
            if (unit == null)
            {
                diag = $"ERROR: contract service unit {detailId} not found in {PSA}";
            }
            else
            {
                // UnitChange is the difference, effective today: 10 seats raised to 12 gives +2,
                // and lowered to 7 gives -3.
                ContractServiceAdjustment adjustment = new ContractServiceAdjustment { ContractID = contractId, ServiceID = serviceId, ContractServiceID = S(unit.ContractServiceID), EffectiveDate = DateTime.Today, UnitChange = newSeatCount - oldSeatCount };
                ATWSResponse r = Write($"change contract {contractId} service {serviceId} from {oldSeatCount} to {newSeatCount} units", atws.create, adjustment);
                // null means passive mode, which is recorded without being treated as an error.
                if (r == null)
                {
                    diag = $"PASSIVE MODE: {oldSeatCount} -> {newSeatCount} units not submitted";
                }
                else if (Ok(r))
                {
                    diag = $"OK: {oldSeatCount} -> {newSeatCount} units";
                    // a second submit of the same row finds nothing left to change
                    Util.runSQLNonQuery("UPDATE psaContractServiceUnit SET units=@0 WHERE id=@1", newSeatCount.ToString(), detailId);
                    // The reconciliation row also gets the new count for this contract and
                    // service.
                    Util.runSQLNonQuery("UPDATE psaReconciliation SET psaSeatCount=@0 WHERE contractID=@1 AND serviceID=@2", newSeatCount.ToString(), contractId, serviceId);
                }
                else
                {
                    diag = "ERROR: " + Errors(r);
                }
            }
            // Every outcome, including a missing unit and passive mode, is logged and recorded in
            // psaTransaction.
            Util.logToGUI($"Contract {contractId}, service {serviceId}: {diag}");
            Util.runSQLNonQuery("INSERT INTO psaTransaction (transactionDate,contractID,serviceID,seatCount,diag,detailID) VALUES (@0,@1,@2,@3,@4,@5)",
                DateTime.Now.ToString(), contractId, serviceId, newSeatCount.ToString(), diag, detailId);
        }

        /// <summary>
        /// One ticket per active endpoint of a dynamic group with a priority, on the account and contract of
        /// the endpoint's static group; psaTicket keeps it from being sent twice.
        /// </summary>
        public override void SendServiceOrdersForEndpointsAtRisk()
        {
            // d is a non-static group whose priority name matches psaTicketPriority; e is an
            // active endpoint in d; se and s find the same endpoint in a static group whose
            // contract was downloaded. NOT EXISTS skips combinations already ticketed. The
            // grouping leaves one row per server, group, endpoint, account and contract, with MAX
            // choosing one asset id; an endpoint in two static groups on different contracts gets
            // one ticket for each.
            DataTable atRisk = Util.runSQLFillTable(
                "SELECT d.serverFQDN, d.uuid AS groupID, d.name AS groupName, d.priority, p.level, e.uuid, e.name AS endpointName, " +
                "s.contractID, c.accountNumber, MAX(se.assetID) AS assetID " +
                "FROM esetGroup d INNER JOIN psaTicketPriority p ON p.name = d.priority " +
                "INNER JOIN esetEndpoint e ON e.groupID = d.uuid AND e.serverID = d.serverFQDN " +
                "INNER JOIN esetEndpoint se ON se.uuid = e.uuid AND se.serverID = e.serverID " +
                "INNER JOIN esetGroup s ON s.uuid = se.groupID AND s.serverFQDN = se.serverID " +
                "INNER JOIN psaContract c ON c.id = s.contractID " +
                "WHERE d.type <> 'static' AND s.type = 'static' AND e.active = 'TRUE' AND NOT EXISTS (SELECT 1 FROM psaTicket t " +
                "WHERE t.serverID = d.serverFQDN AND t.groupID = d.uuid AND t.uuid = e.uuid AND t.account = c.accountNumber AND t.contract = s.contractID) " +
                "GROUP BY d.serverFQDN, d.uuid, e.uuid, c.accountNumber, s.contractID");
            foreach (DataRow row in atRisk.Rows)
            {
                // A missing asset id leaves the ticket without a configuration item; the due time
                // is one day from now.
                Ticket t = new Ticket
                {
                    AccountID = row["accountNumber"].ToString(),
                    ContractID = row["contractID"].ToString(),
                    InstalledProductID = row["assetID"].ToString() == "" ? null : row["assetID"].ToString(),
                    Title = $"{row["endpointName"]} is in {row["groupName"]}",
                    Description = $"ERA server {row["serverFQDN"]}: endpoint {row["endpointName"]} ({row["uuid"]}) is in dynamic group {row["groupName"]}",
                    Priority = row["level"].ToString(),
                    Status = 1,
                    DueDateTime = DateTime.Now.AddDays(1),
                };
                ATWSResponse r = Write($"open a ticket for {row["endpointName"]} in {row["groupName"]}", atws.create, t);
                if (!Ok(r))
                {
                    // A skipped or refused ticket is not recorded, so it is tried again on the
                    // next run.
                    continue;
                }
                // This row is what the NOT EXISTS clause checks, so it keeps the ticket from being
                // opened again.
                Util.runSQLNonQuery("INSERT OR IGNORE INTO psaTicket (id,itemID,serverID,groupID,uuid,account,contract,priority,status,dateCreated,dateModified) VALUES (@0,@1,@2,@3,@4,@5,@6,@7,'New',@8,@8)",
                    r.EntityResults[0].id.ToString(), row["assetID"].ToString(), row["serverFQDN"].ToString(), row["groupID"].ToString(), row["uuid"].ToString(),
                    row["accountNumber"].ToString(), row["contractID"].ToString(), row["priority"].ToString(), DateTime.Now.ToString());
                Util.logToGUI($"{PSA} ticket {r.EntityResults[0].id} opened for {row["endpointName"]} in {row["groupName"]}");
            }
        }
        #endregion

        #region inflate and deflate
        /// <summary>
        /// Records whose name field begins with SamplePrefix.
        /// </summary>
        private T[] Samples<T>(string nameField) where T : Entity => Query<T>(Expr(nameField, "beginswith", SamplePrefix));

        public override void InflateServices(int count)
        {
            // One create call for all of them, named "EPP Sample Service 1" to "EPP Sample Service
            // {count}".
            Write($"create {count} sample services", atws.create, Enumerable.Range(1, count).Select(i =>
                new Service { Name = $"{SamplePrefix} Service {i}", Description = $"{SamplePrefix} Service {i}", UnitPrice = 1.0m, IsActive = true }).ToArray<Entity>());
        }

        public override void InflateCompanies(int count)
        {
            // The account type is a shown one, so the samples pass the Account Type filter when
            // downloaded.
            Write($"create {count} sample accounts", atws.create, Enumerable.Range(1, count).Select(i =>
                new Account { AccountName = $"{SamplePrefix} Account {i}", AccountType = FirstShown("Account Type"), Active = true }).ToArray<Entity>());
        }

        public override void InflateAgreements(int count)
        {
            // At most one contract per sample account: with count 5 and 3 sample accounts, 3
            // contracts are made.
            Account[] accounts = Samples<Account>("AccountName");
            // Each contract runs a year from the first day of this month, ending the day before
            // that day a year later.
            DateTime start = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            Write($"create {count} sample contracts", atws.create, accounts.Take(count).Select((a, i) =>
                new Contract { AccountID = a.id, ContractName = $"{SamplePrefix} Contract {i + 1}", ContractCategory = FirstShown("Contract Category"), ContractType = FirstShown("Contract Type"),
                               StartDate = start, EndDate = start.AddYears(1).AddDays(-1), Status = 1 }).ToArray<Entity>());
        }

        public override void InflateAgreementsDetails(int count)
        {
            Contract[] contracts = Samples<Contract>("ContractName");
            Service[] services = Samples<Service>("Name");
            // Nothing is made unless both sample contracts and sample services exist.
            if (contracts.Length == 0 || services.Length == 0)
            {
                return;
            }
            // Pairs go round-robin: with 2 contracts, 3 services and count 4, i = 0..3 gives
            // (c0,s0), (c1,s1), (c0,s2), (c1,s0).
            Write($"add {count} sample services to contracts", atws.create, Enumerable.Range(0, count).Select(i =>
                new ContractService { ContractID = contracts[i % contracts.Length].id, ServiceID = services[i % services.Length].id, UnitPrice = 1.0m, InternalDescription = $"{SamplePrefix} Contract Service {i + 1}" }).ToArray<Entity>());
        }

        public override void InflateConfigurations(int count)
        {
            // The endpoint type is made first if missing; without it or without sample accounts
            // nothing is created.
            EnsureThereIsAnESETEndpointType();
            Account[] accounts = Samples<Account>("AccountName");
            if (AssetTypeID() == "" || accounts.Length == 0)
            {
                return;
            }
            // Each item gets a new random GUID as serial number, so no two samples share one.
            Write($"create {count} sample configuration items", atws.create, Enumerable.Range(0, count).Select(i =>
                new InstalledProduct { AccountID = accounts[i % accounts.Length].id, Type = AssetTypeID(), Active = true, ReferenceTitle = $"{SamplePrefix} Endpoint {i + 1}", SerialNumber = Guid.NewGuid().ToString() }).ToArray<Entity>());
        }

        /// <summary>
        /// Only logs; nothing is written.
        /// </summary>
        public override void InflatePriorities(int count)
        {
            Util.logToGUI($"{PSA} ticket priorities are a picklist that its API cannot add to: no sample priorities");
        }

        public override void DeflateAgreementsDetails()
        {
            // The ids of the sample contracts, whose services are removed.
            HashSet<long> contracts = new HashSet<long>(Samples<Contract>("ContractName").Select(c => c.id));
            // Every contract service is fetched and then filtered here by contract id.
            ContractService[] details = Query<ContractService>(Expr("id", "greaterthan", 0)).Where(cs => contracts.Contains(Convert.ToInt64(cs.ContractID))).ToArray();
            if (details.Length > 0)
            {
                // These are deleted, unlike the other samples, which are deactivated.
                Write($"delete {details.Length} sample contract services", atws.delete, details);
            }
        }

        // Autotask deletes no contracts, accounts, services or configuration items: they are deactivated.
        private void Deactivate<T>(string nameField, Action<T> deactivate) where T : Entity
        {
            // Each fetched sample gets its flag set locally, and all of them are then sent in one
            // update.
            T[] samples = Samples<T>(nameField);
            foreach (T s in samples)
            {
                deactivate(s);
            }
            // Nothing is sent when there are no samples.
            if (samples.Length > 0)
            {
                Write($"deactivate {samples.Length} sample {typeof(T).Name} records", atws.update, samples);
            }
        }

        public override void DeflateAgreements()
        {
            // Status 0 undoes the Status 1 that InflateAgreements sets.
            Deactivate<Contract>("ContractName", c => c.Status = 0);
        }

        public override void DeflateServices()
        {
            Deactivate<Service>("Name", s => s.IsActive = false);
        }

        public override void DeflateCompanies()
        {
            Deactivate<Account>("AccountName", a => a.Active = false);
        }

        public override void DeflateConfigurations()
        {
            Deactivate<InstalledProduct>("ReferenceTitle", p => p.Active = false);
        }

        /// <summary>
        /// Only logs; nothing is written.
        /// </summary>
        public override void DeflatePriorities()
        {
            Util.logToGUI($"{PSA} ticket priorities are a picklist that its API cannot remove from: no sample priorities");
        }
        #endregion
    }
}
