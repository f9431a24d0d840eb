/*
 * Calls the SOAP services of 006 over HTTP and searches the raw XML they answer. The fixture
 * initialises the database before starting the web root, and IClassFixture builds it once for the
 * test class. Call wraps a method body in a SOAP 1.1 envelope whose header carries the
 * credentials. Values picks element texts out of the answer with a regular expression.
 */
using System.Net.Http;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

namespace Enterprise.Tests.Services
{
    // Serves 006's web root on 8006 over the SQL Server stand-in.
    public class ServicesHost : WebHosts
    {
        public ServicesHost()
        {
            // The database has to be running before the host starts serving.
            TestDb.Init();
            Start("006_part/src", 8006);
        }
    }

    // The SOAP services of 006 through their endpoints, with the seeded administrator in the UserCredentials header.
    public class WebServicesTests : IClassFixture<ServicesHost>
    {
        static readonly HttpClient client = new HttpClient();

        /// <summary>
        /// The password defaults to the seeded administrator's; a test passes another to check
        /// refusal.
        /// </summary>
        static string Call(string service, string method, string body, string password = "admin")
        {
            // The body and method name go into the envelope unescaped, so callers pass ready-made
            // XML. The method element sits in the service namespace.
            string envelope = "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Header>"
                + "<UserCredentials xmlns=\"http://tempuri.org/\"><userName>ADMIN</userName><password>" + password + "</password></UserCredentials></soap:Header>"
                + "<soap:Body><" + method + " xmlns=\"http://tempuri.org/\">" + body + "</" + method + "></soap:Body></soap:Envelope>";
            StringContent content = new StringContent(envelope, Encoding.UTF8, "text/xml");
            // ASMX dispatches SOAP 1.1 requests by the SOAPAction header: the namespace plus the
            // method name, in quotes.
            content.Headers.Add("SOAPAction", "\"http://tempuri.org/" + method + "\"");
            // Reads the body whatever the HTTP status, so a SOAP fault comes back as text the
            // asserts can search.
            return client.PostAsync("http://127.0.0.1:8006/" + service, content).Result.Content.ReadAsStringAsync().Result;
        }

        static string[] Values(string xml, string element)
        {
            // Matches only elements written without attributes or prefix and holding text without
            // child elements. The text stays XML-escaped.
            MatchCollection m = Regex.Matches(xml, "<" + element + ">([^<]*)</" + element + ">");
            string[] r = new string[m.Count];
            for (int i = 0; i < m.Count; i++) r[i] = m[i].Groups[1].Value;
            return r;
        }

        [Fact]
        public void CheckConnection_AcceptsTheUserAndRefusesAWrongPassword()
        {
            // The shop service accepts the user. The plain service refuses the wrong password with
            // a message in the answer, not an HTTP error.
            Assert.Contains("Połaczenie OK.", Call("web-data.shop.asmx", "CheckConnection", ""));
            Assert.Contains("Błąd logowania.", Call("web-data.asmx", "CheckConnection", "", "wrong"));
        }

        [Fact]
        public void UpdatedSmsIsNoLongerToSend()
        {
            string queued = Call("web-data.asmx", "GetSmsToSend", "<ProfileID>SMS</ProfileID>");
            // SMS-2 is seeded as waiting to be sent for the SMS profile.
            Assert.Contains("SMS-2", Values(queued, "F_MailID"));
            // Sends the full record with status Sended.
            Call("web-data.asmx", "UpdateSMS", "<mail><F_MailID>SMS-2</F_MailID><F_Recipient>+48600300400</F_Recipient><F_Status>Sended</F_Status><F_isSMS>true</F_isSMS>"
                + "<F_ProfileID>SMS</F_ProfileID><F_SendDate>2026-01-02T10:00:00</F_SendDate><F_CREDATE>2026-01-01T10:00:00</F_CREDATE><F_UPDDATE>2026-01-02T10:00:00</F_UPDDATE>"
                + "<F_SendAfter>2026-01-01T10:00:00</F_SendAfter><F_ExpireDate>2027-01-01T10:00:00</F_ExpireDate></mail>");
            // After the update, SMS-2 is no longer listed as waiting.
            Assert.DoesNotContain("SMS-2", Values(Call("web-data.asmx", "GetSmsToSend", "<ProfileID>SMS</ProfileID>"), "F_MailID"));
        }

        [Fact]
        public void GetDataRunsTheConfiguredQueryWithTheCondition()
        {
            // The Conditions text is an SQL condition applied to the configured SHOP/ORDERS query;
            // customer 1 gives these two items.
            Assert.Equal(new[] { "Papier A4", "Toner" }, Values(Call("web-data.shop.asmx", "getData", "<CODE>SHOP</CODE><TYPE>ORDERS</TYPE><Conditions>o.[CustomerID] = 1</Conditions>"), "Item"));
            Assert.Equal(new[] { "Segregator" }, Values(Call("web-data.shop.asmx", "getItemsForCustomer", "<CODE>SHOP</CODE><CustomerID>2</CustomerID>"), "Item"));
        }

        [Fact]
        public void ExecRunsTheRemoteScriptWithTheDataSetsValues()
        {
            // A DataSet written as XML: an inline XSD schema followed by a diffgram with one row
            // T, CustomerID 3 and City Sopot.
            string data = "<Data><xs:schema id=\"D\" xmlns:xs=\"http://www.w3.org/2001/XMLSchema\" xmlns:msdata=\"urn:schemas-microsoft-com:xml-msdata\"><xs:element name=\"D\" msdata:IsDataSet=\"true\">"
                + "<xs:complexType><xs:choice maxOccurs=\"unbounded\"><xs:element name=\"T\"><xs:complexType><xs:sequence><xs:element name=\"CustomerID\" type=\"xs:int\" minOccurs=\"0\"/>"
                + "<xs:element name=\"City\" type=\"xs:string\" minOccurs=\"0\"/></xs:sequence></xs:complexType></xs:element></xs:choice></xs:complexType></xs:element></xs:schema>"
                + "<diffgr:diffgram xmlns:msdata=\"urn:schemas-microsoft-com:xml-msdata\" xmlns:diffgr=\"urn:schemas-microsoft-com:xml-diffgram-v1\"><D xmlns=\"\"><T diffgr:id=\"T1\" msdata:rowOrder=\"0\">"
                + "<CustomerID>3</CustomerID><City>Sopot</City></T></D></diffgr:diffgram></Data>";
            string result = Call("web-data.vision.asmx", "exec", "<CODE>CUSTOMER_CITY</CODE>" + data);
            // The script ran with the row's values; the answer carries the City and the script's
            // Code.
            Assert.Equal(new[] { "Sopot" }, Values(result, "City"));
            Assert.Equal(new[] { "CUSTOMER_CITY" }, Values(result, "Code"));
        }

        [Fact]
        public void ExecOfAnUnknownCodeAnswersNull()
        {
            // For an unknown code the method returns null, which comes back as an empty
            // execResponse with no execResult element.
            string result = Call("web-data.vision.asmx", "exec", "<CODE>NO_SUCH_SCRIPT</CODE>");
            Assert.Contains("<execResponse", result);
            Assert.DoesNotContain("execResult", result);
        }
    }
}
