/*
 * Redirects to a link given in the query string, either base64 in B, which is decoded first, or
 * plain in L, which is used when B is empty. Each use is written to dtVS_History together with the
 * request URL. An "&W=" marker splits the link into a target and a trailing part, and that part is
 * stored in Session["ADDWHERE"] before the redirect. IsLocalUrl checks every redirect target, and
 * a link that fails the check leaves the page to render with no redirect.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Bramero.Base;

namespace Bramero.Vision
{
    /// <summary>
    /// Strona returnu
    /// </summary>
    public partial class Link : VisionBasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // B takes priority over L: L is only read when B is missing or empty.
            if (!string.IsNullOrEmpty(QS_B))
            {
                string cstLink = Decode(QS_B);
                Lib.Data.dtVS_History.DB_Add(LoginUser.UserID, LoginUser.DepID, Request.Url.ToString(), "LINK B", cstLink);
                // Example: "List.aspx?id=5&W=x>1" gives the target "List.aspx?id=5", and "x>1" is
                // stored in ADDWHERE. Only the first "&W=" is used as the split point.
                if (cstLink.Contains("&W="))
                {
                    string target = cstLink.Substring(0, cstLink.IndexOf("&W="));
                    // The session value is set only when the target passes the check, so a
                    // rejected link leaves ADDWHERE as it was.
                    if (IsLocalUrl(target))
                    {
                        Session["ADDWHERE"] = cstLink.Substring(cstLink.IndexOf("&W=") + 3);
                        Response.Redirect(target);
                    }
                }
                else
                {
                    if (IsLocalUrl(cstLink))
                        Response.Redirect(cstLink);
                }
            }
            else
                if (!string.IsNullOrEmpty(QS_L))
                {
                    // Same flow as the B branch, but the value is used as given, with no decoding,
                    // and is logged as "LINK L".
                    string cstLink = QS_L;
                    Lib.Data.dtVS_History.DB_Add(LoginUser.UserID, LoginUser.DepID, Request.Url.ToString(), "LINK L", cstLink);
                    if (cstLink.Contains("&W="))
                    {
                        string target = cstLink.Substring(0, cstLink.IndexOf("&W="));
                        if (IsLocalUrl(target))
                        {
                            Session["ADDWHERE"] = cstLink.Substring(cstLink.IndexOf("&W=") + 3);
                            Response.Redirect(target);
                        }
                    }
                    else
                    {
                        if (IsLocalUrl(cstLink))
                            Response.Redirect(cstLink);
                    }
                }
        }

        /// <summary>
        /// Czy link prowadzi w obrębie tej aplikacji
        /// </summary>
        /// <param name="url">Link</param>
        private bool IsLocalUrl(string url)
        {
            // Empty strings and any string with a control character are rejected before any
            // parsing.
            if (string.IsNullOrEmpty(url) || url.Any(char.IsControl))
                return false;
            Uri absolute;
            if (Uri.TryCreate(url, UriKind.Absolute, out absolute))
                return (absolute.Scheme == Uri.UriSchemeHttp || absolute.Scheme == Uri.UriSchemeHttps)
                    && string.Equals(absolute.Authority, Request.Url.Authority, StringComparison.OrdinalIgnoreCase);
            // Relative paths pass unless they start with "//", "/\" or "\", so "Default.aspx" is
            // true and "//other.host/x" is false.
            return !url.StartsWith("//") && !url.StartsWith("/\\") && !url.StartsWith("\\");
        }

        /// <summary>
        /// Link
        /// </summary>
        public string QS_L
        {
            get
            {
                // Like the other query string properties, this returns "" when the parameter is
                // missing, so callers can test with IsNullOrEmpty.
                if (Request.QueryString["L"] == null)
                    return "";
                else
                    return Request.QueryString["L"].ToString();
            }
        }

        /// <summary>
        /// Link base64
        /// </summary>
        public string QS_B
        {
            get
            {
                if (Request.QueryString["B"] == null)
                    return "";
                else
                    return Request.QueryString["B"].ToString();
            }
        }

        /// <summary>
        /// Form id
        /// </summary>
        public string FormID
        {
            get
            {
                if (Request.QueryString["FID"] == null)
                    return "";
                else
                    return Request.QueryString["FID"].ToString();
            }
        }

        #region Linki bezwzględne

        /// <summary>
        /// Link
        /// </summary>
        public string QS_Link
        {
            get
            {
                if (Request.QueryString["Link"] == null)
                    return "";
                else
                    return Request.QueryString["Link"].ToString();
            }
        }

        /// <summary>
        /// Link bezwzględny
        /// </summary>
        public string QS_LinkAbs
        {
            get
            {
                string ACC = Request.Url.Scheme + "://" + Request.Url.Authority + "/";
                return QS_Link.Replace(ACC, "").Replace("R=1", "");
            }
        }
        #endregion

        #region Kodowanie/dekodowanie

        /// <summary>
        /// Kodowanie linku
        /// </summary>
        /// <param name="str">String</param>
        public string Encode(string str)
        {
            return Base.BaseClass.Shareds.Base64Encode(str);
        }

        /// <summary>
        /// Dekodowanie linku
        /// </summary>
        /// <param name="str">String</param>
        public string Decode(string str)
        {
            // Page_Load uses this to read the B parameter.
            return Base.BaseClass.Shareds.Base64Decode(str);
        }
        #endregion
    }
}
