/*
 * Shows the trace items of an object kept in Session under a key made from the wnp and FID query
 * values. The myObject property returns that object and creates and stores it on first use.
 * Page_Load checks admin access and translates the button on the first load. The refresh click
 * reads the tracer's items, builds a legend of links to their titles and binds their prepared
 * bodies to the repeater.
 */
using System;
using System.Text;

using Bramero.Base.Configuration;
using Bramero.Vision.Lib;
using Bramero.Vision.Lib.Data;

namespace Bramero.Vision
{
    public partial class Tracer : VisionBasePage
    {
        /// <summary>
        /// Pobiera FID z QueryString
        /// </summary>
        public string FormID
        {
            get
            {
                // A missing FID yields an empty string, and that value is also used for the
                // session key and the configuration.
                if (Request.QueryString["FID"] != null)
                {
                    return Request.QueryString["FID"].ToString();
                }
                else
                {
                    return "";
                }
            }
        }
        /// <summary>
        /// Obiekt myObject
        /// </summary>
        public myObject myObject
        {
            get
            {
                myObject myControl;
                // The key is wName2 followed directly by FormID, so wnp "frm" and FID "12" give
                // "frm12".
                if (Session[this.wName2 + this.FormID] == null)
                {
                    // On first use in the session, the object is built with a configuration for
                    // this FID and the user's language and then stored, so later requests reuse
                    // the same instance.
                    myControl = new myObject(new Bramero.Vision.Lib.Configure(FormID, LoginUser.LangID));
                    Session[this.wName2 + this.FormID] = myControl;
                }
                else
                {
                    myControl = (myObject)Session[this.wName2 + this.FormID];
                }
                return myControl;
            }
            set
            {
                // Assigning replaces whatever is stored under the same key.
                Session[this.wName2 + this.FormID] = value;
            }
        }
        protected void Page_Load(object sender, System.EventArgs e)
        {
            // In the admin application, users outside the admin group are redirected to the
            // access-denied page.
            if (mySettings.APP_TYPE == mySettings.eAppType.ADMIN
                && LoginUser.GroupID != mySettings.AdminGroupID)
            {
                Response.Redirect("AccessDenied.aspx");
            }
            if (!IsPostBack)
            {
                // Translation runs only on the first load, not on postbacks.
                doTranslate();
            }
        }
        // -------------------------------------------------------------------
        //  Translate
        // -------------------------------------------------------------------
        #region "Translate"
        private void doTranslate()
        {
            // Buttons
            btnRefresh.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg._631_Refresh, btnRefresh.Text);
        }
        #endregion
        protected void btnRefresh_Click(object sender, EventArgs e)
        {
            // Pobranie elementów trace'a
            StringBuilder strOptions = new StringBuilder();
            strOptions.Append("<ul>");
            myTracer myTracer = this.myObject.Tracer;
            TracerItem[] items = myTracer.GetItems();
            // One repeater entry is made per trace item, and the legend link for entry i points to
            // "#i", so both follow the tracer's item order.
            item[] arrItem = new item[items.Length];
            for (int i = 0; i < items.Length; i++)
            {
                // The body goes through mySettings.prepare before binding, while the title goes
                // into the legend markup as it is.
                arrItem[i] = new item(mySettings.prepare(items[i].body));
                strOptions.Append("<li><a href=\"#").Append(i).Append("\">").Append(items[i].title).Append("</a></li>");
            }
            strOptions.Append("</ul>");
            // -------------------------------------------------------------------
            // Legend
            // -------------------------------------------------------------------
            this.litLegend.Text = strOptions.ToString();
            // -------------------------------------------------------------------
            // DataBinder
            // -------------------------------------------------------------------
            this.rep.DataSource = arrItem;
            // With no trace items, the legend is an empty list and the repeater renders nothing.
            this.rep.DataBind();
        }
        /// <summary>
        /// Wew. klasa do obsługi powtarzalności
        /// </summary>
        private class item
        {
            private string pValue = "";
            /// <summary>
            /// A public property is needed so that repeater templates can bind to the text by name.
            /// </summary>
            public string Value
            {
                get
                {
                    return pValue;
                }
                set
                {
                    pValue = value;
                }
            }
            public item(string _Value)
            {
                Value = _Value;
            }
        }
        /// <summary>
        /// Pobiera wName z QueryString
        /// </summary>
        public string wName2
        {
            get
            {
                // A missing wnp yields an empty string, so the session key then depends only on
                // FID.
                if (Request.QueryString["wnp"] != null)
                {
                    return Request.QueryString["wnp"].ToString();
                }
                else
                {
                    return "";
                }
            }
        }
    }
}
