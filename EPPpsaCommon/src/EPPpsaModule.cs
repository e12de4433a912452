/*
 * Drives one PSA integration run chosen by the first command-line argument: the constructor reads
 * registry flags, dispatches to refresh, download, inflate, deflate, submit, SQL setup or a
 * connection test, and finishes all work before returning. Concrete subclasses supply the
 * PSA-specific steps through the abstract methods, while this class fixes their order and gates
 * each run on ConnectOK with credentials from the registry. Billing reconciliation rebuilds
 * psaReconciliation from ESET seat totals and PSA contract line items, flags rows for automatic
 * submission, then hands each differing flagged row to alterLineItemFor. Static fields hold state
 * shared by all instances, including the PSA name and the company id list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Diagnostics;
using EPPutilCore;

namespace EPPpsaCommon
{
    public abstract class EPPpsaModule
    {
        /// <summary>
        /// Read once when the type is first used, defaulting to empty; it names the PSA in log
        /// text, in the signal queue name and in the adjustments header.
        /// </summary>
        protected static string PSA = Util.getFromReg("PSA", "");
        protected static bool isReadOnly = false;

        public static List<BTId> BTList = new List<BTId>();
        /// <summary>
        /// Filled by PopulateCompanyIds, which appends without clearing, so entries build up across
        /// calls within the process and are shared by every instance.
        /// </summary>
        public static List<int> CompanyIDs = new List<int>();

        /// <summary>
        /// Runs the whole job inside the constructor, so abstract overrides are called before the
        /// derived class's constructor body runs and must not rely on anything it sets; derived
        /// field initializers have already run by then.
        /// </summary>
        public EPPpsaModule(string[] args)
        {
            // Setting DBGPSA to exactly TRUE opens the debugger prompt before any work starts.
            if (Util.getFromReg("DBGPSA", "") == "TRUE")
            {
                System.Diagnostics.Debugger.Launch();
            }
            // Any value other than exactly FALSE counts as read-only, and a missing READONLY value
            // defaults to TRUE.
            isReadOnly = (Util.getFromReg("READONLY", "TRUE") != "FALSE");
            if (isReadOnly)
            {
                Util.logToGUI("BLUE.PASSIVE MODE");
            }
            else
            {
                Util.logToGUI("RED.ACTIVE MODE");
            }
            Util.logToGUI($"EPPpsaModule Module instantiated for {PSA}");

            int cnt = 0;
            foreach(string s in args)
            {
                Util.logToGUI($"psaModule: Arg[{cnt++}] = [{s}]");
            }

            // With no arguments the run defaults to a refresh; only args[0] picks the action, and
            // later arguments are just logged.
            string todo = "/REFRESH";
            if (args.Count() > 0)
            {
                // ToUpper makes the action match case-insensitively, so /refresh and /REFRESH
                // behave the same.
                todo = args[0].ToUpper();
            }

            // Unrecognised actions fall to default and do nothing. Every action except /SETSQL and
            // /TESTCONNECTION loads base tables before its main step.
            switch (todo.ToUpper())
            {
                case "/REFRESH":
                    this.BaseTables();
                    Refresh();
                    break;
                case "/DOWNLOAD":
                    this.BaseTables();
                    Download();
                    break;
                case "/BASE":
                    BaseTables();
                    break;
                case "/INFLATE":
                    this.BaseTables();
                    Inflate();
                    break;
                case "/DEFLATE":
                    this.BaseTables();
                    Deflate();
                    break;
                case "/SUBMIT":
                    this.BaseTables();
                    Submit();
                    break;
                case "/SETSQL":
                    this.SetSQL();
                    break;
                case "/TESTCONNECTION":
                    {
                        string full = "";
                        string sig = "EMPTYQUEUE";
                        // Keeps asking the EPP-plus-PSA queue until a signal other than EMPTYQUEUE
                        // arrives; full receives that signal's payload by ref.
                        while (sig == "EMPTYQUEUE")
                        {
                            sig = Util.getSig($"EPP{ PSA }", ref full, false);
                        }
                        switch (sig)
                        {
                            // The payload of a TESTCONNECTION signal is used as the credentials,
                            // and the outcome is reported on the GUICONNECTION channel.
                            case "TESTCONNECTION":
                                if (ConnectOK(full))
                                {
                                    Util.sendSig("CONNECTIONOK", "GUICONNECTION", 100);
                                }
                                else
                                {
                                    Util.sendSig("CONNECTIONFAILED", "GUICONNECTION", 100);
                                }
                                break;
                            // Any other signal is answered with SIGNALUNKNOWN on the GUI channel,
                            // and no connection is tried.
                            default:
                                Util.sendSig("SIGNALUNKNOWN", "GUI", 100, "");
                                break;
                        }
                    }
                    break;
                default:
                    break;
            }

            Util.Dbg("EPPpsaModule Ending");
        }

        /// <summary>
        /// Calls the six Deflate steps in a fixed order, details and agreements before services and
        /// companies; returns false without running any of them when ConnectOK rejects the stored
        /// xCreds. The constructor ignores the result.
        /// </summary>
        bool Deflate()
        {
            Util.logToGUI($"Deflating { PSA } database");
            string creds = Util.getFromReg("xCreds");
            if (ConnectOK(creds))
            {
                DeflateAgreementsDetails();
                DeflateAgreements();
                DeflateServices();
                DeflateCompanies();
                DeflateConfigurations();
                DeflatePriorities();
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Fills services with a count of 100 and each other table with 10, services first; what
        /// count means is left to the overrides.
        /// </summary>
        bool Inflate()
        {
            Util.logToGUI($"Inflating { PSA } database");
            string creds = Util.getFromReg("xCreds");
            if (ConnectOK(creds))
            {
                InflateServices(100);
                InflateCompanies(10);
                InflateAgreements(10);
                InflateAgreementsDetails(10);
                InflateConfigurations(10);
                InflatePriorities(10);
                return true;
            }
            else
            {
                return false;
            }
        }
        public abstract void DeflateCompanies();
        public abstract void DeflateAgreements();
        public abstract void DeflateAgreementsDetails();
        public abstract void DeflateConfigurations();
        public abstract void DeflatePriorities();
        public abstract void DeflateServices();

        public abstract void InflateCompanies(int count);
        public abstract void InflateAgreements(int count);
        public abstract void InflateAgreementsDetails(int count);
        public abstract void InflateConfigurations(int count);
        public abstract void InflatePriorities(int count);
        public abstract void InflateServices(int count);

        /// <summary>
        /// BaseTables runs before Refresh, Download, Inflate, Deflate and Submit.
        /// </summary>
        public abstract void BaseTables();
        public abstract void populateBaseTable(string bt);

        /// <summary>
        /// Every remote operation here is gated on this: Deflate, Inflate, Download and Submit pass
        /// the xCreds registry value, and the connection test passes the signal payload.
        /// </summary>
        public abstract bool ConnectOK(string creds);

        #region download methods
        public abstract void DownloadPriorities();

        /// <summary>
        /// If Download fails to connect, billing and ticketing are skipped and only a failure line
        /// is logged.
        /// </summary>
        void Refresh()
        {
            Util.logToGUI($"Refreshing { PSA } Tables");
            if (Download())
            {
                Util.logToGUI($"Syncing Billing...");
                // true makes CommitBilling rebuild psaReconciliation from fresh data before
                // submitting.
                CommitBilling(true);
                Util.logToGUI($"Syncinc Ticketing...");
                CommitTicketing();
                Util.logToGUI($"GREEN.Refreshing { PSA } Tables... Done.");
            }
            else
            {
                Util.logToGUI($"RED.Refreshing Tables... Connection Failed...");
            }
        }

        public virtual void SetSQL()
        {

            Util.Dbg("Setting up SQL/Headers... for all PSAs");
            Util.setToReg("__Endpoints.sql",
                "SELECT esetEndpoint.serverID, esetGroup.name as groupName, esetEndpoint.name as endpointName, psaAccount.name as accountName, psaContract.name as contractName, esetEndpoint.productName, esetEndpoint.active, esetEndpoint.hostName, esetEndpoint.ipAddress, esetEndpoint.macAddress,  esetEndpoint.lastConnected " +
                " From esetEndpoint, psaContract " +
                " Left Join esetGroup On esetEndpoint.groupID = esetGroup.uuid And esetEndpoint.serverID = esetGroup.serverFQDN " +
                " Left Join psaAccount On psaContract.accountNumber = psaAccount.id " +
                " WHERE esetGroup.contractID = psaContract.id");
            Util.setToReg("__Endpoints.headers", "Server|Group|Name|Account|Contract|Product|Active|Hostname|IP|MAC|Last Connected");

            Util.setToReg("__Report.sql", "SELECT serverFQDN,groupName,productName,SeatCount FROM esetReport " +
                " WHERE contractID <> ''");
            Util.setToReg("__Report.headers", "Server|Group|Product|Seats");


            Util.setToReg("__ReportESET.sql", "SELECT serverFQDN,groupName,productName,SeatCount FROM esetReport " +
                " WHERE contractID <> ''");
            Util.setToReg("__ReportESET.headers", "Server|Group|Product|Seats");

            Util.setToReg("__ReportPSA.sql", "select psaAccount.name as Account, psaContract.Name as Contract, esetProduct.name as Service, psaContractServiceUnit.units as Seats " +
                "from psaAccount, psaContract, esetProduct, psaContractServiceUnit where psaContractServiceUnit.isActive = 'TRUE' " +
                "and esetProduct.psaServiceID = psaContractServiceUnit.serviceID " +
                "and psaContractServiceUnit.contractID = psaContract.id " +
                "and psaAccount.id = psaContract.accountNumber");
            Util.setToReg("__ReportPSA.headers", "Account|Contract|Service|Seats");

            Util.setToReg("__Transactions.sql", "SELECT transactionDate, psaAccount.name, psaContract.name, psaContract.id, esetProduct.name, seatCount, diag " +
                "FROM psaTransaction " +
                "Left Join esetProduct On psaTransaction.serviceID = esetProduct.psaServiceID " +
                "INNER JOIN psaContract On psaTransaction.contractID = psaContract.id " +
                "INNER JOIN psaAccount On psaAccount.ID = psaContract.accountNumber");
            Util.setToReg("__Transactions.headers", "Date|Company|Contract Name|Contract ID|ESET Product|Seat Count|Result");

            Util.setToReg("__Adjustments.sql", "SELECT psaAccount.name, psaContract.name, psaService.name, " +
                "sum(psaReconciliation.esetSeatCount), sum(psaReconciliation.psaSeatCount), " +
                "sum(psaReconciliation.esetSeatCount - psaReconciliation.psaSeatCount), psaReconciliation.contractID, " +
                "psaReconciliation.serviceID, " +
                "psaReconciliation.rowid " +
                "FROM psaReconciliation " +
                "INNER JOIN psaService On psaReconciliation.serviceID = psaService.id " +
                "INNER JOIN psaAccount On psaReconciliation.contractID = psaContract.id " +
                "INNER JOIN psaContract On psaAccount.ID = psaContract.accountnumber " +
                "Group By psaReconciliation.contractID, psaReconciliation.serviceID");
            // Only this header embeds the PSA name, so it reflects the PSA value read when the
            // type was loaded.
            Util.setToReg("__Adjustments.headers", $"Company|Contract|Service|ESET Count|{ PSA } Count|Adjustment|Contract ID|Service ID|Tag");

            Util.setToReg("__Tickets.sql",
                "SELECT psaTicket.ID as ticket, psaTicket.status as status, psaTicket.serverID as server, psaTicket.uuid as computer, " +
                "psaTicket.groupID as issue, psaTicket.priority as priority, psaAccount.name as account FROM psaTicket, psaAccount " +
                "WHERE psaTicket.account = psaAccount.id");
            Util.setToReg("__Tickets.headers", "Ticket|Status|Server|Computer|Issue|Priority|Account");

            Util.setToReg("__StaticGroups.sql",
                "SELECT esetGroup.name AS GroupName, esetGroup.type AS GroupType, esetGroup.serverFQDN, " +
                "psaAccount.name AS accountName, psaContract.name AS contractName, psaContract.id AS contractID, esetGroup.uuid AS GroupID " +
                "FROM esetGroup " +
                "LEFT OUTER JOIN psaContract On esetGroup.contractID = psaContract.id " +
                "LEFT OUTER JOIN psaAccount ON psaContract.accountNumber = psaAccount.id");
            Util.setToReg("__StaticGroups.headers", "ESET Group|Group Type|ESET Server|Company|Agreement|Agreement ID|Group ID");

            Util.setToReg("__Contracts.sql",
                "SELECT psaAccount.name as Company, psaContract.name, psaContract.id " +
                "FROM psaContract INNER JOIN psaAccount ON psaContract.accountNumber = psaAccount.id WHERE " +
                "psaContract.isActive='TRUE'");
            Util.setToReg("__Contracts.headers", "Company|Agreement|Agreement ID");

            // @0 takes the Agreement ID column, @1 ESET Server and @2 Group ID, matching the
            // updateParams order.
            Util.setToReg("__StaticGroups.update", "UPDATE esetGroup SET contractID=@0 WHERE serverFQDN=@1 And uuid=@2");
            Util.setToReg("__StaticGroups.updateParams", "Agreement ID|ESET Server|Group ID");

            Util.setToReg("__Products.sql", 
                "SELECT esetProduct.name, psaService.name,  psaService.id FROM esetProduct LEFT OUTER JOIN psaService On esetProduct.psaServiceID = psaService.id");
            Util.setToReg("__Products.headers", "ESET Product|Service Name|Service ID");

            Util.setToReg("__Services.sql", 
                "SELECT name, id FROM psaService WHERE isActive='TRUE'");
            Util.setToReg("__Services.headers", "Service Name|Service ID");

            // @0 takes Service ID and @1 ESET Product.
            Util.setToReg("__Products.update", "UPDATE esetProduct SET psaServiceID=@0 WHERE name=@1");
            Util.setToReg("__Products.updateParams", "Service ID|ESET Product");

            Util.setToReg("__DynamicGroups.sql", "SELECT serverFQDN,name,priority,rank FROM esetGroup WHERE esetGroup.type is not 'static'");
            Util.setToReg("__DynamicGroups.headers", "ESET Server|Dynamic Group|Priority|Rank");

            Util.setToReg("__Priorities.sql", "SELECT id,name,level FROM psaTicketPriority");
            Util.setToReg("__Priorities.headers", "Id|Priority|Rank");

            Util.setToReg("__DynamicGroups.update", "UPDATE esetGroup SET priority=@2,rank=@3 WHERE serverFQDN=@0 And name=@1");
            Util.setToReg("__DynamicGroups.updateParams", "ESET Server|Dynamic Group|Priority|Rank");

            Util.setToReg("__DLFilter.sql", "SELECT * FROM DlFilter");
            Util.setToReg("__DLFilter.headers", "Criterion|Id|Name|Show");
        }
        /// <summary>
        /// Unlike Refresh, passes false, so existing psaReconciliation rows and their autosubmit
        /// flags are submitted as they stand, without recalculation; nothing happens when the
        /// connection fails.
        /// </summary>
        public void Submit()
        {
            string creds = Util.getFromReg("xCreds");
            if (ConnectOK(creds))
            {
                CommitBilling(false);
            }
        }
        /// <summary>
        /// PopulateCompanyIds reads the local psaContract table, so it sits after
        /// DownloadAgreements and before DownloadAccounts; the endpoint type is ensured before
        /// configurations are downloaded. Returns false, with no step run, when xCreds fail
        /// ConnectOK.
        /// </summary>
        bool Download()
        {
            Util.Dbg(Util.trace());
            string creds = Util.getFromReg("xCreds");
            if (ConnectOK(creds))
            {
                DownloadServices();
                DownloadAgreements();
                PopulateCompanyIds();
                DownloadAccounts();
                DownloadAgreementsDetails();
                EnsureThereIsAnESETEndpointType();
                DownloadConfigurations();
                DownloadPriorities();
                return true;
            }
            else
            {
                return false;
            }
        }
        public abstract void DownloadConfigurations();
        public abstract void DownloadAgreementsDetails();
        public abstract void DownloadAccounts();
        public abstract void DownloadAgreements();
        public abstract void DownloadServices();
        #endregion download methods

        /// <summary>
        /// Adds one int per distinct active accountNumber; the value passes through its string
        /// form, so an empty or non-numeric value makes Convert.ToInt32 throw FormatException.
        /// </summary>
        public void PopulateCompanyIds()
        {
            string companyIdListSql = @"SELECT DISTINCT accountNumber FROM psaContract WHERE isActive = 'TRUE'";
            DataTable odt = Util.runSQLFillTable(companyIdListSql);
            foreach (DataRow row in odt.Rows)
            {
                CompanyIDs.Add(Convert.ToInt32($"{ row["accountNumber"] }"));
            }
        }

        #region billing methods
        /// <summary>
        /// With startEmpty the table is cleared, filled from ESET totals, merged with PSA line
        /// items and flagged before submitting; without it, only rows already flagged TRUE are
        /// submitted.
        /// </summary>
        public void CommitBilling(bool startEmpty)
        {
            if (startEmpty)
            {
                // Order is required: ESET rows must exist before the PSA pass so its UPDATE can
                // merge into them, and flags are set only once both counts are in.
                EmptyPSAReconciliation();
                AddSeatCountsFromESETtoReconciliation();
                AddSeatCountsFromPSAtoReconciliation();
                ApplyAutoSubmit();
            }
            SubmitAdjustmentsAndUpdateTransactionTable();
        }
        public void EmptyPSAReconciliation()
        {
            Util.runSQLNonQuery("DELETE FROM psaReconciliation");
        }
        /// <summary>
        /// Sets one outcome per row: equal counts delete the row; an ESET count of 0 flags it TRUE
        /// only when AutoSubmitDeleting is exactly TRUE; any other difference flags it TRUE only
        /// when AutoSubmitAltering is exactly TRUE; otherwise it is set FALSE. For example, ESET 7
        /// against PSA 5 is flagged only with altering enabled, and ESET 0 against PSA 3 only with
        /// deleting enabled.
        /// </summary>
        public void ApplyAutoSubmit()
        {
            bool autoSubmitAltering = Util.getFromReg("AutoSubmitAltering") == "TRUE";
            bool autoSubmitDeleting = Util.getFromReg("AutoSubmitDeleting") == "TRUE";

            string reconSql = "SELECT *,rowid FROM psaReconciliation";
            DataTable oldt = Util.runSQLFillTable(reconSql);
            foreach (DataRow row in oldt.Rows)
            {
                long esetSeatCount = Convert.ToInt64(row["esetSeatCount"]);
                long psaSeatCount = Convert.ToInt64(row["psaSeatCount"]);
                long rowId = Convert.ToInt64(row["rowId"]);

                // Default outcome, kept unless a branch below replaces it.
                string sql = $"UPDATE psaReconciliation SET autosubmit = 'FALSE' WHERE rowId = '{ rowId }'";

                if (esetSeatCount == psaSeatCount)
                {
                    sql = $"DELETE FROM psaReconciliation WHERE rowId = '{ rowId }'";
                }
                else if (esetSeatCount == 0)
                {
                    if (autoSubmitDeleting)
                    {
                        sql = $"UPDATE psaReconciliation SET autosubmit = 'TRUE' WHERE rowId = '{ rowId }'";
                    }
                }
                else
                {
                    if (autoSubmitAltering)
                    {
                        sql = $"UPDATE psaReconciliation SET autosubmit = 'TRUE' WHERE rowId = '{ rowId }'";
                    }
                }
                Util.runSQLNonQuery(sql);
            }

        }
        /// <summary>
        /// Takes only line items whose service is mapped to an ESET product and whose contract is
        /// linked to an ESET group. Each item is first inserted with an ESET count of 0; when
        /// INSERT OR IGNORE skips it because of a conflicting row, the following UPDATE writes the
        /// PSA units and detail id into the row with the same contract and service.
        /// </summary>
        private void AddSeatCountsFromPSAtoReconciliation()
        {
            string reconSql = "SELECT id,contractID,serviceID,units FROM psaContractServiceUnit " +
                "WHERE " +
                " serviceID IN (SELECT psaServiceID FROM esetProduct) AND " +
                "contractID IN (SELECT contractID FROM esetGroup WHERE contractID <> '')";
            DataTable odt = Util.runSQLFillTable(reconSql);
            foreach (DataRow row in odt.Rows)
            {
                Util.runSQLNonQuery("INSERT OR IGNORE INTO psaReconciliation (contractID, serviceId, psaSeatCount, esetSeatCount, itemDescription, autosubmit, detailId)" +
                    " VALUES (@0,@1,@2,'0','','FALSE',@3)",
                    row["contractID"].ToString(), row["serviceID"].ToString(), row["units"].ToString(), row["id"].ToString());
                Util.runSQLNonQuery("UPDATE psaReconciliation SET psaSeatCount=@0, detailID=@1" +
                    " WHERE contractID=@2 AND serviceID=@3",
                    row["units"].ToString(), row["id"].ToString(), row["contractID"].ToString(), row["serviceID"].ToString());
            }
        }
        /// <summary>
        /// Produces one row per contract and service with the summed ESET seat count and a PSA
        /// count of 0; report rows with an empty contract, or with a service missing from
        /// psaService, are left out by the WHERE and the inner join.
        /// </summary>
        private void AddSeatCountsFromESETtoReconciliation()
        {
            Util.runSQLNonQuery("INSERT INTO psaReconciliation (contractID, serviceID, esetSeatCount, psaSeatCount, itemDescription, autosubmit) " +
                    "SELECT esetReport.contractID, esetReport.serviceID, sum(esetReport.seatCount), 0, psaService.description AS name, 'FALSE' " +
                    "FROM esetReport INNER JOIN psaService ON esetReport.serviceID = psaService.id " +
                    "WHERE(esetReport.contractID <> '') GROUP BY contractID, serviceID");
        }
        /// <summary>
        /// Walks only rows flagged TRUE. A row without a detail id cannot be altered, so it gets a
        /// warning in the log and a psaTransaction record carrying the ESET count; every other
        /// differing row goes to alterLineItemFor.
        /// </summary>
        private void SubmitAdjustmentsAndUpdateTransactionTable()
        {
            string reconSql = "SELECT contractID,serviceID,esetSeatCount,psaSeatCount,detailId FROM psaReconciliation WHERE autosubmit = 'TRUE'";
            DataTable oldt = Util.runSQLFillTable(reconSql);
            foreach (DataRow row in oldt.Rows)
            {
                long esetSeatCount = Convert.ToInt64(row["esetSeatCount"]);
                long psaSeatCount = Convert.ToInt64(row["psaSeatCount"]);
                string contractID = row["contractID"].ToString();
                string serviceId = row["serviceID"].ToString();
                string detailID = row["detailID"].ToString();

                if (psaSeatCount == esetSeatCount)
                {
                    //  DON'T ALTER THIS.
                    //  ON A SUBMIT WE TYPICALLY CALL SubmitAdjustmentsAndUpdateTransactionTable
                    //  DIRECTLY.  ON A REFRESH THIS HAPPENS LATE, AFTER BILLING RECONCILIATION
                    //  IS RECALCULATED.
                    continue;
                }
                if (detailID == "")
                {
                    Util.logToGUI($"RED.There is no line item for product {serviceId} in contract {contractID}. Check the Transactions tab for more detail ");
                    Util.runSQLNonQuery("INSERT INTO psaTransaction (transactionDate,contractID,serviceID,seatCount,diag)" +
                        " VALUES(@0,@1,@2,@3,'WARNING: You need to create a line item to this order/contract')",
                        DateTime.Now.ToString(), contractID, serviceId, esetSeatCount.ToString());
                    continue;
                }
                // The ESET count becomes the new seat count, and the PSA count is passed as the
                // old one.
                alterLineItemFor(detailID, esetSeatCount, contractID, serviceId, psaSeatCount);
            }

        }

        /// <summary>
        /// Overrides receive the line-item detail id, with the ESET count as newSeatCount and the
        /// PSA count as oldSeatCount.
        /// </summary>
        public abstract void alterLineItemFor(string detailId, long newSeatCount, string contractId, string serviceId, long oldSeatCount);
        #endregion

        #region ticketing methods


        /// <summary>
        /// Only sends service orders for endpoints at risk; Refresh calls it after billing.
        /// </summary>
        public void CommitTicketing()
        {
            Util.Dbg(Util.trace());
            SendServiceOrdersForEndpointsAtRisk();
        }


        public abstract void EnsureThereIsAnESETEndpointType();

        public abstract void SubmitAssetUpdatesAndUpdateEndpointTableWithNewAssetIDs();



        public abstract void SendServiceOrdersForEndpointsAtRisk();


        #endregion

        /// <summary>
        /// Joins the parts as company+username:password and returns the Base64 of its UTF-8 bytes;
        /// for company a, user b and password c, the encoded text is a+b:c.
        /// </summary>
        protected static string MyB64(string company, string username, string password)
        {
            Util.Dbg(Util.trace());
            byte[] byteData;
            string connectStr, b64edCredsStr;
            connectStr = $"{ company }+{ username }:{ password }";
            byteData = Encoding.UTF8.GetBytes(connectStr);
            b64edCredsStr = Convert.ToBase64String(byteData);
            return b64edCredsStr;
        }
    }
}
