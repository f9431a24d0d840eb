using System.Collections.Generic;
using Xunit;

namespace Enterprise.Tests.Vision
{
    // Vision's start: the licence check at login, and the application behind it in SLAVE mode.
    public class StartTests : IClassFixture<VisionSite>
    {
        [Fact]
        public void MasterPageShowsTheMenuOfTheSlaveUsersGroup()
        {
            string html = new Browser().Get("TabH.aspx?u=ADMIN");
            Assert.Contains("Klienci", html);
            Assert.Contains("Uprawnienia do menu", html);
        }
    }
}
