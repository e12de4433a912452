/*
 * Helpers for the GUI: they clear a server's stored settings, load a table from a query and header
 * list held in the registry, open a record in the browser, and ask for the user's consent before
 * write modes are turned on. Every method goes through EPPutilCore.Util for registry access, SQL
 * and logging. The consent methods share one pattern: a stored "TRUE" skips the prompt, and any
 * other value shows a Yes/No dialog whose answer is saved.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace EPPgui
{
    class UtilGUI
    {
        enum exitCode { OK = 0, ERR_CANNOT_CREATE_REG_KEY, ERR_CANNOT_UPDATE_REG_KEY };

        /// <summary>
        /// Deletes the seven registry values stored for a server, each named as the server name, a
        /// space and a fixed suffix. For example, "Main" removes "Main FQDN", "Main Port" and so
        /// on. The list of suffixes must match whatever code writes these values, or some entries
        /// will be left behind.
        /// </summary>
        public static void removeServerFromReg(string sname)
        {
            EPPutilCore.Util.deleteFromReg(sname + " FQDN");
            EPPutilCore.Util.deleteFromReg(sname + " Port");
            EPPutilCore.Util.deleteFromReg(sname + " Username");
            EPPutilCore.Util.deleteFromReg(sname + " Password");
            EPPutilCore.Util.deleteFromReg(sname + " Domain Creds");
            EPPutilCore.Util.deleteFromReg(sname + " Group Root");
            EPPutilCore.Util.deleteFromReg(sname + " Version");
        }
        /// <summary>
        /// Reads the query text stored under "__{tableName}.sql" and the header list stored under
        /// "__{tableName}.headers". It appends showInactive to the query as raw text, runs it, and
        /// renames the result columns in order from the '|'-separated headers. For example,
        /// "Name|Email" renames columns 0 and 1. The list must not have more headers than the
        /// result has columns, or Columns[i] throws. When the header value is empty, Split returns
        /// one empty string, so column 0 is given an empty name.
        /// </summary>
        public static DataTable GetTable(string tableName, string showInactive = "")
        {
            string DB = EPPutilCore.Util.getFromReg("PSA", "");
            string query = EPPutilCore.Util.getFromReg($"__{tableName}.sql", "") + showInactive;
            string headers = EPPutilCore.Util.getFromReg($"__{tableName}.headers", "");
            DataTable table = EPPutilCore.Util.runSQLFillTable(query);
            string[] heads = headers.Split('|');
            int i = 0;
            foreach (string h in heads)
                table.Columns[i++].ColumnName = h;
            return table;
        }

        /// <summary>
        /// Builds a web address for a grid cell's value and opens it. The address depends on the
        /// PSA name, compared without regard to case, and for NetSuite also on the column name.
        /// When no case matches, uri stays empty and nothing is logged or opened.
        /// </summary>
        public static void navigateTo(string PSA, string val, string colName, int row)
        {
            string uri = "";
            EPPutilCore.Util.Dbg($"Navigate: PSA={PSA}, val={val}, col={colName}, row={row}");
            switch (PSA.ToLower())
            {
                case "salesforce":
                    // A Salesforce address is built only when the value is exactly 18 characters
                    // long. The host comes from the "ServiceEndPoint" registry value, with a fixed
                    // default.
                    if(val.Length == 18)
                    {
                        uri = @"https://" + EPPutilCore.Util.getFromReg("ServiceEndPoint", "na1.salesforce.com") + "/" + val;
                    }
                    break;
                case "netsuite":
                    string netsuiteFrame = @"https://system.eu2.netsuite.com";
                    // Most columns map to the same keyword search with a different prefix.
                    // "account" and "company" both search customer, and "order number", "order id"
                    // and "contract" all search order. The "accountid" and "ticket" columns open a
                    // record page by id.
                    switch (colName.ToLower())
                    {
                        case "order number":
                        case "order id":
                            uri = $@"{netsuiteFrame}/app/common/search/ubersearchresults.nl?quicksearch=T&searchtype=Uber&frame=be&Uber_NAMEtype=KEYWORDSTARTSWITH&Uber_NAME=order:{val}"; 
                                break;
                        case "product":
                        case "product name":
                        case "product id":
                        case "description":
                            uri = $@"{netsuiteFrame}/app/common/search/ubersearchresults.nl?quicksearch=T&searchtype=Uber&frame=be&Uber_NAMEtype=KEYWORDSTARTSWITH&Uber_NAME=item:{val}";
                            break;
                        case "account":
                            uri = $@"{netsuiteFrame}/app/common/search/ubersearchresults.nl?quicksearch=T&searchtype=Uber&frame=be&Uber_NAMEtype=KEYWORDSTARTSWITH&Uber_NAME=customer:{val}";
                            break;
                        case "company":
                            uri = $@"{netsuiteFrame}/app/common/search/ubersearchresults.nl?quicksearch=T&searchtype=Uber&frame=be&Uber_NAMEtype=KEYWORDSTARTSWITH&Uber_NAME=customer:{val}";
                            break;
                        case "contract":
                            uri = $@"{netsuiteFrame}/app/common/search/ubersearchresults.nl?quicksearch=T&searchtype=Uber&frame=be&Uber_NAMEtype=KEYWORDSTARTSWITH&Uber_NAME=order:{val}";
                            break;
                        case "accountid":
                            uri = $@"{netsuiteFrame}/app/common/entity/entity.nl?id={val}";
                            break;
                        case "ticket":
                            uri = $@"{netsuiteFrame}/app/crm/support/supportcase.nl?id={val}";
                            break;
                    }
                    break;
            }
            // The status is logged before the address is handed to Process.Start, which opens it
            // with the system's handler.
            if (uri != "")
            {
                EPPutilCore.Util.logToGUI($"STATUS.Navigating to:{uri}");
                System.Diagnostics.Process.Start(uri);
            }
        }
        /// <summary>
        /// Returns true at once when CONSENTACTIVE is already "TRUE". Otherwise it asks the user
        /// and saves "TRUE" or "FALSE". Because only "TRUE" skips the prompt, a saved "FALSE" means
        /// the user is asked again on the next call.
        /// </summary>
        internal static bool getActiveConsent()
        {
            string consent = EPPutilCore.Util.getFromReg("CONSENTACTIVE", "");
            if (consent == "TRUE")
                return true;
            DialogResult result = MessageBox.Show($"I understand that switching to ACTIVE mode allows this program to create, modify, and/or delete records in my {EPPutilCore.Util.getFromReg("PSA", "")} data.\n\nOh, and yes, my backups are definitely up to date.", "Active mode consent", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
            if (result == DialogResult.Yes)
            {
                EPPutilCore.Util.setToReg("CONSENTACTIVE", "TRUE");
                return true;
            }
            else
            {
                EPPutilCore.Util.setToReg("CONSENTACTIVE", "FALSE");
                return false;
            }

        }

        /// <summary>
        /// Works the same way as getActiveConsent, using the CONSENTCREATE value and wording that
        /// mentions only creating records.
        /// </summary>
        internal static bool getCreateConsent()
        {
            string consent = EPPutilCore.Util.getFromReg("CONSENTCREATE", "");
            if (consent == "TRUE")
                return true;
            DialogResult result = MessageBox.Show($"I understand that switching to AutoCreate mode allows this program to create records in my {EPPutilCore.Util.getFromReg("PSA", "")} data.\n\nOh, and yes, my backups are definitely up to date.", "AutoCreate mode consent", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
            if (result == DialogResult.Yes)
            {
                EPPutilCore.Util.setToReg("CONSENTCREATE", "TRUE");
                return true;
            }
            else
            {
                EPPutilCore.Util.setToReg("CONSENTCREATE", "FALSE");
                return false;
            }

        }
        /// <summary>
        /// Works the same way as getActiveConsent, using the CONSENTALTER value and wording about
        /// modifying records.
        /// </summary>
        internal static bool getAlterConsent()
        {
            string consent = EPPutilCore.Util.getFromReg("CONSENTALTER", "");
            if (consent == "TRUE")
                return true;
            DialogResult result = MessageBox.Show($"I understand that switching to AutoAlter mode allows this program to modify records in my {EPPutilCore.Util.getFromReg("PSA", "")} data.\n\nOh, and yes, my backups are definitely up to date.", "AutoAlter mode consent", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
            if (result == DialogResult.Yes)
            {
                EPPutilCore.Util.setToReg("CONSENTALTER", "TRUE");
                return true;
            }
            else
            {
                EPPutilCore.Util.setToReg("CONSENTALTER", "FALSE");
                return false;
            }

        }

        /// <summary>
        /// Works the same way as getActiveConsent, using the CONSENTDELETE value and wording about
        /// deleting records.
        /// </summary>
        internal static bool getDeleteConsent()
        {
            string consent = EPPutilCore.Util.getFromReg("CONSENTDELETE", "");
            if (consent == "TRUE")
                return true;
            DialogResult result = MessageBox.Show($"I understand that switching to AutoDelete mode allows this program to delete records from my {EPPutilCore.Util.getFromReg("PSA", "")} data.\n\nOh, and yes, my backups are definitely up to date.", "AutoDelete mode consent", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
            if (result == DialogResult.Yes)
            {
                EPPutilCore.Util.setToReg("CONSENTDELETE", "TRUE");
                return true;
            }
            else
            {
                EPPutilCore.Util.setToReg("CONSENTDELETE", "FALSE");
                return false;
            }

        }

    }
}
