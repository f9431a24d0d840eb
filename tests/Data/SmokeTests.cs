using Xunit;

namespace Enterprise.Tests.Data
{
    public class SmokeTests
    {
        [Fact]
        public void Placeholder() { Assert.True(true); }
    }
}
