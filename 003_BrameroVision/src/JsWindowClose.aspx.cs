/*
 * A page with an empty Page_Load that exposes the query-string parameters A, C, O and DP as public
 * string properties. Each property reads the request on every access and returns an empty string
 * when its parameter is absent.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls.WebParts;

namespace Bramero.Vision
{
    public partial class JsWindowClose : Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }

        public string A
        {
            get
            {
                // Checking for null first means a missing parameter yields "" rather than a null
                // reference.
                if (Request.QueryString["A"] != null)
                    return Request.QueryString["A"].ToString();
                return "";
            }
        }

        public string C
        {
            get
            {
                if (Request.QueryString["C"] != null)
                    return Request.QueryString["C"].ToString();
                return "";
            }
        }

        public string O
        {
            get
            {
                if (Request.QueryString["O"] != null)
                    return Request.QueryString["O"].ToString();
                return "";
            }
        }

        public string DP
        {
            get
            {
                if (Request.QueryString["DP"] != null)
                    return Request.QueryString["DP"].ToString();
                return "";
            }
        }
    }
}
