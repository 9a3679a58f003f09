using BIDashboard.Web;
using Xunit;

namespace BIDashboard.Tests
{
    public class WebServiceTests
    {
        [Fact]
        public void GetStringAnswersBob()
        {
            Assert.Equal("Bob", new BIDataService().GetString());
        }
    }
}
