/*
 * Drives the EuroTaxShort page over HTTP and checks the figures it shows for vehicles valued by
 * the Eurotax service. Get loads the page for a query naming vehicle type, mileage, registration
 * date and policy date. Refresh posts that page back with a new policy date, reusing the hidden
 * state fields Field reads from the earlier HTML. The client keeps a cookie container, so the
 * post-back carries any cookies the first answer set.
 */
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using Xunit;

namespace Enterprise.Tests.EuroTax
{
    // The EuroTaxShort page (007) over HTTP, valued by the Eurotax stand-in.
    public class EuroTaxShortTests : IClassFixture<EuroTaxHosts>
    {
        const string Page = "http://127.0.0.1:8007/EuroTaxShort.aspx?";
        readonly HttpClient client = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() });

        // An input's value, or the text of another element, by its id.
        static string Field(string html, string id)
        {
            // Finds the first element whose id equals the one asked for, capturing its tag name
            // and its text up to the next '<'. If nothing matches, the method returns "".
            Match m = Regex.Match(html, "<(\\w+)[^>]*\\bid=\"" + id + "\"[^>]*>([^<]*)");
            Match v = Regex.Match(m.Value, "\\bvalue=\"([^\"]*)\"");
            // Inputs give their HTML-decoded value attribute; any other element gives its raw
            // inner text.
            return m.Groups[1].Value == "input" ? WebUtility.HtmlDecode(v.Groups[1].Value) : m.Groups[2].Value;
        }

        string Get(string query)
        {
            // Blocks on the task, since the tests themselves run synchronously.
            return client.GetStringAsync(Page + query).Result;
        }

        // Clicks btnRefresh with the given policy date, posting the form as a browser does.
        string Refresh(string query, string html, string policyDate)
        {
            // An ASP.NET post-back needs __VIEWSTATE and __EVENTVALIDATION from the page.
            // btnRefresh with its caption names the button that was clicked, and VAT carries the
            // chosen radio button.
            FormUrlEncodedContent form = new FormUrlEncodedContent(new Dictionary<string, string>
            {
                { "__VIEWSTATE", Field(html, "__VIEWSTATE") },
                { "__EVENTVALIDATION", Field(html, "__EVENTVALIDATION") },
                { "dtePolicyDate", policyDate },
                { "VAT", "rbtnWithVAT" },
                { "btnRefresh", "Przelicz" },
            });
            return client.PostAsync(Page + query, form).Result.Content.ReadAsStringAsync().Result;
        }

        [Fact]
        public void Art40_NotationIsNet_GrossAddsVat()
        {
            string html = Get("TYPE=4001&MILE=90000&RDATE=2018-03-15&PDATE=2024-06-15");
            Assert.Equal("Samochody dostawcze", Field(html, "lblArt"));
            Assert.Equal("Ford Transit 2.2 TDCi 350 L3H2", Field(html, "lblVehicleType"));
            // For art 40 the notation is net: 47300 net, and 47300 × 1.22 = 57706 gross.
            Assert.Equal("47300", Field(html, "lblNotret"));
            Assert.Equal("57706", Field(html, "lblNotretGross"));
            Assert.Equal("-1490", Field(html, "lblMonadjret"));
            // The adjustment of -1490 is added to both: 47300 − 1490 = 45810 net and 57706 − 1490
            // = 56216 gross.
            Assert.Equal("45810", Field(html, "lblVehicleValue"));
            Assert.Equal("56216", Field(html, "lblVehicleValueGross"));
        }

        [Fact]
        public void OtherArt_NotationIsGross_NetTakesVatOff()
        {
            string html = Get("TYPE=1001&MILE=120000&RDATE=2016-09-01&PDATE=2024-06-15");
            Assert.Equal("Samochody osobowe", Field(html, "lblArt"));
            // Here the notation is gross: 24500 / 1.22 ≈ 20081.97, shown as 20082. The adjustment
            // of 800 is added to both, giving 20882 and 25300.
            Assert.Equal("20082", Field(html, "lblNotret"));
            Assert.Equal("24500", Field(html, "lblNotretGross"));
            Assert.Equal("20882", Field(html, "lblVehicleValue"));
            Assert.Equal("25300", Field(html, "lblVehicleValueGross"));
        }

        [Fact]
        public void ModeO_LeavesTheRegistrationAdjustmentOut()
        {
            string html = Get("TYPE=1003&MILE=250000&RDATE=2005-05-10&PDATE=2024-06-15");
            Assert.StartsWith("(O) ", Field(html, "lblMode"));
            // Mode O shows an adjustment of -70, yet the values equal the notation, so it is not
            // applied.
            Assert.Equal("-70", Field(html, "lblMonadjret"));
            Assert.Equal(Field(html, "lblNotret"), Field(html, "lblVehicleValue"));
            Assert.Equal(Field(html, "lblNotretGross"), Field(html, "lblVehicleValueGross"));
        }

        [Fact]
        public void Refresh_ValuesAtThePostedDate()
        {
            const string query = "TYPE=4001&MILE=90000&RDATE=2018-03-15&PDATE=2024-06-15";
            string html = Refresh(query, Get(query), "2025-01-20");
            Assert.Equal("2025-01-20", Field(html, "dtePolicyDate"));
            // At the posted date the notation is 41600 and the value 42500, an adjustment of +900.
            Assert.Equal("41600", Field(html, "lblNotret"));
            Assert.Equal("42500", Field(html, "lblVehicleValue"));
        }

        [Fact]
        public void Refresh_RefusesAFutureDate()
        {
            const string query = "TYPE=4001&MILE=90000&RDATE=2018-03-15&PDATE=2024-06-15";
            // Two days after today, so the date lies in the future whatever day the test runs.
            string html = Refresh(query, Get(query), System.DateTime.Now.AddDays(2).ToString("yyyy-MM-dd"));
            Assert.Equal("Data wyceny nie może być starsza niż aktualna data.", Field(html, "lblError"));
            // A refused date leaves the value computed at the query's own policy date.
            Assert.Equal("45810", Field(html, "lblVehicleValue"));
        }
    }
}
