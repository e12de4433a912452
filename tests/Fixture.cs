using System;
using EPPutilCore;
using Xunit;

// The parts share the machine's registry and one database: every test runs in one collection, one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EPP.Tests
{
    [CollectionDefinition("EPP")]
    public class EPPCollection : ICollectionFixture<EPPFixture> { }

    public class EPPFixture
    {
        public EPPFixture()
        {
            // what the installer writes, then a fresh database as the service's first run makes it
            Util.setToReg("EPPversion", "6.3");
            Util.setToReg("PSA", "Autotask");
            Util.setToReg("DB created", "FALSE");
            Util.dbCreate();
        }

        public static void Drain(string queue) => Util.purgeQueue(queue);
    }
}
