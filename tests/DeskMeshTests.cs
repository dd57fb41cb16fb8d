/*
 * Tests the DeskMesh sample service and record: one test checks the fixed field values the service
 * returns, the other checks the text form that ToString builds under the invariant culture.
 */
using System;
using System.Globalization;
using System.Threading;
using SerializationContract;
using SerializationService;
using Xunit;

namespace Tests
{
    public class DeskMeshTests
    {
        [Fact]
        public void ServiceBuildsSampleRecordCreatedHundredDaysAgo()
        {
            // The two clock readings bracket the service call, so a Created value set 100 days
            // before the call must fall between them.
            DateTime before = DateTime.Now.AddDays(-100);
            DeskMesh m = new DeskMeshService().GetDeskMesh("any");
            DateTime after = DateTime.Now.AddDays(-100);

            Assert.Equal(10, m.ID);
            Assert.Equal("Plastic Mesh", m.Name);
            Assert.Equal("aerated plastics ", m.Description);
            Assert.Equal("Piece", m.Unit);
            Assert.Equal(10.79f, m.Price);
            Assert.InRange(m.Created, before, after);
        }

        [Fact]
        public void ToStringPutsIdFirstAndNumberLastWithoutDescription()
        {
            // Invariant culture makes the price print as 1.5 and the date as 01/02/2026 on any
            // machine, and the finally block puts the thread's culture back.
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            try
            {
                DeskMesh m = new DeskMesh { ID = 7, Name = "N", Description = "D", Unit = "U", Price = 1.5f, Created = new DateTime(2026, 1, 2) };
                // Number:4433 is expected even though it is never set here.
                Assert.Equal("ID:7\r\nName: N\r\nUnit:U\r\nPrice:1.5\r\nCreated:01/02/2026\r\nNumber:4433", m.ToString());
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }
    }
}
