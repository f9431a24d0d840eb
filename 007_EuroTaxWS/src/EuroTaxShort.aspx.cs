/*
 * Shows a short valuation of one vehicle from the EUROTAX web service, driven by query-string
 * values. Page_Load reads the type code, mileage and first registration date on every request, and
 * the policy date only on the first load, stopping at the first missing or unparseable value via
 * loadErr. getType fetches the vehicle type and its art code into Art, which calculateValue later
 * reads to decide how the net and gross figures are derived. calculateValue sends the valuation
 * request and fills the result labels, and btnGetData_Click reruns it on postback after checking
 * the policy date. Both service calls set up the same header through InitHeader.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Xml;
using System.Configuration;

namespace EuroTaxWS
{
    public partial class EuroTaxShort : System.Web.UI.Page
    {
        #region Declarations

        /// <summary>
        /// Request state rebuilt from the query string on every load, because instance fields do
        /// not survive postbacks; Day, Month and Year hold the parsed first registration date for
        /// calculateValue.
        /// </summary>
        int Eccode, MileAge, Day, Month, Year, ToSave;
        /// <summary>
        /// GroupID decides whether exception text and service error details are shown, which
        /// happens only for "SA"; Art is set by getType and stays null if that call fails.
        /// </summary>
        string GroupID, Art;

        #endregion

        #region Constructor

        protected void Page_Load(object sender, EventArgs e)
        {
            // Both checkboxes run the client script calculate() on click, so toggling them causes
            // no postback.
            chkMiladjret.Attributes.Add("onclick", "calculate();");
            chkMonadjret.Attributes.Add("onclick", "calculate();");

            if (Request.QueryString["GROUPID"] != null)
            {
                GroupID = Request.QueryString["GROUPID"].ToString();
            }
            else
                GroupID = "";

            // An absent or empty TOSAVE gives ToSave the value 1.
            if (Request.QueryString["TOSAVE"] != null && Request.QueryString["TOSAVE"] != "")
            {
                ToSave = int.Parse(Request.QueryString["TOSAVE"].ToString());
            }
            else
                ToSave = 1;

            btnSave.Attributes.Add("onclick", "save();");

            // Parameters are checked in a fixed order: TYPE, MILE, RDATE, then PDATE. The first
            // failure shows its message through loadErr and returns, so later values are never
            // read.
            if (Request.QueryString["TYPE"] != null && Request.QueryString["TYPE"] != "")
            {
                string vVal = Request.QueryString["TYPE"].ToString();
                if (!int.TryParse(vVal, out Eccode))
                {
                    loadErr(0, vVal);
                    return;
                }

                // getType runs on postbacks too, because Art must be set again before
                // btnGetData_Click calls calculateValue.
                getType();
            }
            else
            {
                loadErr(0, "");
                return;
            }

            if (Request.QueryString["MILE"] != null && Request.QueryString["MILE"] != "")
            {
                string vVal = Request.QueryString["MILE"].ToString();
                if (!int.TryParse(vVal, out MileAge))
                {
                    loadErr(1, vVal);
                    return;
                }

                // The raw text is HTML-encoded before display, while MileAge keeps the parsed
                // integer.
                lblMileAge.Text = HttpUtility.HtmlEncode(vVal);
            }
            else
            {
                loadErr(1, "");
                return;
            }

            if (Request.QueryString["RDATE"] != null && Request.QueryString["RDATE"] != "")
            {
                string vVal = Request.QueryString["RDATE"].ToString();
                DateTime vTmp = DateTime.Now;
                // DateTime.TryParse uses the server's current culture, so the same RDATE string
                // can parse differently depending on that setting.
                if (!DateTime.TryParse(vVal, out vTmp))
                {
                    loadErr(2, vVal);
                    return;
                }

                lblFirstRegistrationDate.Text = HttpUtility.HtmlEncode(vVal);
                Day = vTmp.Day;
                Month = vTmp.Month;
                Year = vTmp.Year;
            }
            else
            {
                loadErr(2, "");
                return;
            }

            // The policy date is read only on the first load; on postback the date control keeps
            // whatever the user entered.
            if (!IsPostBack)
            {
                if (Request.QueryString["PDATE"] != null && Request.QueryString["PDATE"] != "")
                {
                    string vVal = Request.QueryString["PDATE"].ToString();
                    DateTime vTmp = DateTime.Now;
                    if (!DateTime.TryParse(vVal, out vTmp))
                    {
                        loadErr(3, vVal);
                        return;
                    }

                    dtePolicyDate.ARxValue = vTmp;
                }
                else
                {
                    loadErr(3, "");
                    return;
                }

                // calculateValue reads the policy date back from the control, so the control must
                // be set before this call.
                calculateValue();
            }
        }

        #endregion

        #region Webservice Initialization

        /// <summary>
        /// Fills the service header with Polish country and language, the credentials from app
        /// settings and the requested version; each call site does this before its first request.
        /// </summary>
        private void InitHeader(ref pl.eurotax.net.ETGPLService s)
        {
            s.ETGPLHeader = new pl.eurotax.net.TypeETGPLHeader();
            s.ETGPLHeader.Country = pl.eurotax.net.TypeISOCountryLanguage.PL;
            s.ETGPLHeader.Language = pl.eurotax.net.TypeISOCountryLanguage.PL;
            s.ETGPLHeader.User = new pl.eurotax.net.TypeLoginData();
            s.ETGPLHeader.User.name = ConfigurationManager.AppSettings["EUROTAX_USERNAME"];
            s.ETGPLHeader.User.password = ConfigurationManager.AppSettings["EUROTAX_USERPASSWORD"];
            s.ETGPLHeader.User.signature = ConfigurationManager.AppSettings["EUROTAX_USERSIGNATURE"];
            s.ETGPLHeader.VersionRequest = pl.eurotax.net.TypeVersion.Item100;
        }

        #endregion

        #region Event Handling

        private void getType()
        {
            try
            {
                pl.eurotax.net.ETGPLService svc = new pl.eurotax.net.ETGPLService();
                svc.Url = ConfigurationManager.AppSettings["EUROTAX_URL"];
                InitHeader(ref svc);

                pl.eurotax.net.TypeResponse tr = svc.GetType(true, Eccode);

                XmlDataDocument vDoc = new XmlDataDocument();
                // A null XmlResolver keeps the parser from resolving external references in the
                // returned XML.
                vDoc.XmlResolver = null;
                vDoc.LoadXml(tr._return);
                // The response is XML. The label takes the text of the seventh f element and Art
                // takes the first, so a reply with fewer than seven f elements fails with an
                // exception and ends in the catch.
                lblVehicleType.Text = vDoc.GetElementsByTagName("f")[6].InnerText;
                Art = vDoc.GetElementsByTagName("f")[0].InnerText;

                pl.eurotax.net.TypeResponse arts = svc.GetArts(true);

                XmlDataDocument vDocArt = new XmlDataDocument();
                vDocArt.XmlResolver = null;
                vDocArt.LoadXml(arts._return);
                // Each r row pairs a code in its first child with a name in its second. The first
                // row whose code equals Art sets the label; with no match, lblArt keeps its
                // previous text.
                foreach (XmlNode row in vDocArt.GetElementsByTagName("r"))
                {
                    if (Art == row.ChildNodes[0].InnerText)
                    {
                        lblArt.Text = row.ChildNodes[1].InnerText;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception message is appended only when GroupID is "SA".
                lblError.Text = "Nie można połączyć się z usługą sieciową EUROTAX. " + (GroupID == "SA" ? ex.Message : "");
            }
        }

        /// <summary>
        /// Swaps the result panel for the error panel and shows a message chosen by vType: 0 for
        /// type, 1 for mileage, 2 for first registration date and 3 for policy date. Any other
        /// vType leaves lblErr unchanged.
        /// </summary>
        private void loadErr(int vType, string vVal)
        {
            divResult.Visible = false;
            divError.Visible = true;
            vVal = HttpUtility.HtmlEncode(vVal);
            switch (vType)
            {
                case 0:
                    lblErr.Text = ("Brak/błędnie zdefiniowany typ pojazdu: " + vVal);
                    break;
                case 1:
                    lblErr.Text = ("Brak/błędnie zdefiniowany przebieg: " + vVal);
                    break;
                case 2:
                    lblErr.Text = ("Brak/błędnie zdefiniowany data pierwszej rejestracji: " + vVal);
                    break;
                case 3:
                    lblErr.Text = ("Brak/błędnie zdefiniowany data polisy: " + vVal);
                    break;
            }
        }

        #endregion

        #region Control Event Handling

        protected void btnGetData_Click(object sender, EventArgs e)
        {
            DateTime vVal = DateTime.Now;
            vVal = (DateTime)dtePolicyDate.ARxValue;
            // Policy dates later than now are refused and the valuation is not rerun, so the
            // earlier result stays on screen.
            if (vVal > DateTime.Now)
            {
                lblError.Text = "Data wyceny nie może być starsza niż aktualna data.";
                return;
            }

            lblError.Text = "";
            calculateValue();
        }

        private void ShowError(int vValue, string vErr)
        {
            // The service code and message are added only when GroupID is "SA".
            lblError.Text = "Wystąpił błąd podczas pobierania danych. " + (GroupID == "SA" ? "Kod: " + vValue.ToString() + ", Komunikat: " + vErr : "");
        }

        private void calculateValue()
        {
            try
            {
                pl.eurotax.net.ETGPLService svc = new pl.eurotax.net.ETGPLService();
                svc.Url = ConfigurationManager.AppSettings["EUROTAX_URL"];
                InitHeader(ref svc);
                pl.eurotax.net.TypeValuationShortIn rq = new pl.eurotax.net.TypeValuationShortIn();
                // The request carries the type code, the valuation date from the policy date
                // control, the first registration date from Day, Month and Year, and the mileage.
                rq._eccode = Eccode;
                pl.eurotax.net.TypeDate dat = new pl.eurotax.net.TypeDate();
                DateTime vVal = (DateTime)dtePolicyDate.ARxValue;
                dat._d = vVal.Day;
                dat._m = vVal.Month;
                dat._y = vVal.Year;
                rq._dateval = dat;
                dat = new pl.eurotax.net.TypeDate();
                dat._d = Day;
                dat._m = Month;
                dat._y = Year;
                rq._datreg = dat;
                rq._mileage = MileAge;

                pl.eurotax.net.TypeResponseValuationShort tr = svc.GetValuationShort(rq);
                // A nonzero _code means the service rejected the request; the result labels keep
                // their previous values.
                if (tr._code != 0)
                {
                    ShowError(tr._code, tr._error);
                    return;
                }

                pl.eurotax.net.TypeValuationShortOut vOut = tr._shortout;
                string cMode = "(" + vOut._mode + ") ";
                // The label shows the mode letter in brackets followed by its description. A
                // letter not listed leaves only the bracketed letter, for example "(X) ".
                switch (vOut._mode)
                {
                    case "E":
                        cMode += "na podstawie notowania";
                        break;
                    case "N":
                        cMode += "na podstawie notowania";
                        break;
                    case "L":
                        cMode += "na podstawie notowania zbiorczego";
                        break;
                    case "V":
                        cMode += "brak notowania, ale wartość została skalkulowana";
                        break;
                    case "M":
                        cMode += "brak notowania";
                        break;
                    case "P":
                        cMode += "brak notowania, brak nowej ceny";
                        break;
                    case "O":
                        cMode += "pojazd powyżej 12 lat, pomijamy korektę ze względu na przebieg i korektę na datę pierwszej rejestracji";
                        break;
                }

                lblMode.Text = cMode;

                int notret = 0, notretgross = 0;

                // For Art "40", _notret is taken as the net figure and multiplied by 1.22, so
                // 10000 gives 12200. Any other Art, including null when getType failed, treats
                // _notret as gross and divides by 1.22, so 12200 * 100 / 122 gives 10000.
                // Math.Round on decimal rounds halves to even.
                if (Art == "40")
                {
                    notret = vOut._notret;
                    notretgross = int.Parse(Math.Round((decimal)((double)vOut._notret * 1.22), 0).ToString());
                }
                else
                {
                    notret = int.Parse(Math.Round((decimal)vOut._notret * 100 / 122, 0).ToString());
                    notretgross = vOut._notret;
                }
                lblNotret.Text = notret.ToString();
                lblNotretGross.Text = notretgross.ToString();

                lblMonadjret.Text = vOut._monadjret.ToString();
                lblMiladjret.Text = vOut._miladjret.ToString();

                int vMiladjret = 0; // wyłączamy korektę na przebieg
                int vMonadjret = 0;
                // In mode O the monthly adjustment stays 0 and its checkbox is not ticked, though
                // lblMonadjret still shows the service value.
                if (vOut._mode != "O")
                {
                    vMonadjret = vOut._monadjret;
                    chkMonadjret.Checked = true;
                }

                // Totals add only the adjustments kept above. With vMiladjret fixed at 0, a notret
                // of 10000 and a _monadjret of -500 give 9500.
                int cVehicleValue = notret + vMiladjret + vMonadjret;
                lblVehicleValue.Text = cVehicleValue.ToString();

                // The same adjustments are added unchanged to the gross figure, so 12200 with -500
                // gives 11700.
                int cVehicleValueGross = notretgross + vMiladjret + vMonadjret;
                lblVehicleValueGross.Text = cVehicleValueGross.ToString();
            }
            catch (Exception ex)
            {
                // The exception message is appended only when GroupID is "SA".
                lblError.Text = "Nie można się połączyć z usługą sieciową EUROTAX. " + (GroupID == "SA" ? ex.Message : "");
            }
        }

        #endregion
    }
}
