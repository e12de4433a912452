using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using EPPutilCore;
using Xunit;

namespace EPP.Tests
{
    [Collection("EPP")]
    public class UtilTests
    {
        [Fact]
        public void DbCreateMakesTheTablesThatThePartsUse()
        {
            foreach (string t in new[] { "esetServer", "esetLicense", "esetGroup", "esetProduct", "esetEndpoint", "esetReport",
                                         "DLFilter", "psaAccount", "psaContract", "psaReconciliation", "psaTicket", "psaAssetMap" })
                Assert.Equal("1", Util.runSQLFillTable("SELECT count(*) AS n FROM sqlite_master WHERE type='table' AND name=@0", t).Rows[0]["n"].ToString());
            Assert.Contains("esetSeatCount", Util.runSQLFillTable("SELECT sql FROM sqlite_master WHERE name='psaReconciliation'").Rows[0]["sql"].ToString());
        }
    }
}
