using System;
using System.Linq;
using NORDEMEX.eCommerce.Domain;
using NORDEMEX.eCommerce.Domain.Entities;
using NORDEMEX.eCommerce.Domain.Enums;
using NORDEMEX.eCommerce.Repositories.EntityFramework;
using Xunit;

// The tests share one database (and jobs read the first configuration row of a kind), so they run
// one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace NORDEMEX.Tests.Database
{
    // Against the database at the NORDEMEXDbContext connection string (App.config): the SQL Server
    // stand-in, which .ci/run starts. Each test undoes what it writes.
    public class DatabaseTests
    {
        [Fact]
        public void RepositoryAddSavesRowThatLinqQueryFindsInTransaction()
        {
            using (var context = new NORDEMEXDbContext())
            using (var transaction = context.Database.BeginTransaction())
            {
                var repository = new APITrafficRepository(context);
                var tag = Guid.NewGuid().ToString();
                repository.Add(new APITraffic { MessageType = APITrafficType.Order, Status = true, RequestMessage = tag, DateTimeStamp = DateTime.Now });
                repository.SaveChanges();

                // Text compares without regard to case, as SQL Server's default collation does.
                var upper = tag.ToUpperInvariant();
                var found = repository.Query.Where(x => x.Status && x.RequestMessage == upper).ToList();
                Assert.Single(found);
                Assert.True(found[0].Id > 0);
                transaction.Rollback();
            }
        }

        [Fact]
        public void ExecuteCommandTextReturnsRowsAffectedByTheBatch()
        {
            var rows = Connection.ExecuteCommandText(
                "BEGIN TRAN; DECLARE @tag nvarchar(40) = CAST(NEWID() AS nvarchar(40)); " +
                "INSERT [dbo].[API_Traffic] ([MessageType], [Status], [RequestMessage], [DateTimeStamp]) VALUES (1, 0, @tag, GETDATE()); " +
                "UPDATE API_Traffic SET ResponseMessage = N'done' WHERE RequestMessage = UPPER(@tag); ROLLBACK");
            Assert.Equal(2, rows);
        }
    }
}
