using BrireTo.SDK.MimeMex.Properties;
using Xunit;

namespace BrireTo.Tests
{
    public class MimeMexTests
    {
        [Fact]
        public void StringPropertyReturnsEnglishTextFromEmbeddedResource()
        {
            Assert.Equal("Overwrite Property File", Resources.GIDS_OVERWRITE_PROPERTY_FILE);
        }
    }
}
