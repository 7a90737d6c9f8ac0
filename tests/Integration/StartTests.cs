using NORDEMEX.eCommerce.Integration.Start;
using Xunit;

namespace NORDEMEX.Tests.Integration
{
    public class StartTests
    {
        [Fact]
        public void StartFailsCleanlyWhenTheDatabaseIsNotReachable()
        {
            Assert.Equal(1, Program.Run("Data Source=127.0.0.1,1;Initial Catalog=NORDEMEX;User ID=nordemex;Password=nordemex;Connect Timeout=2", new[] { "NORDEMEXTasksIntegration" }));
        }

        [Fact]
        public void StartRefusesAnUnknownJobBeforeTouchingTheDatabase()
        {
            Assert.Equal(2, Program.Run("Data Source=127.0.0.1,1;Connect Timeout=2", new[] { "NoSuchIntegration" }));
        }
    }
}
