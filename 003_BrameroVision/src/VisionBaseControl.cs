/*
 * Base for the app's user controls. It adds wName, which returns the "wn" query-string value only
 * when MULTIPLE_WIN is on and "" otherwise.
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using Bramero.Tools;
using Bramero.Vision.Lib.Data;
using static Bramero.Vision.Lib.Shareds;
namespace Bramero.Vision
{
    public class VisionBaseControl : Bramero.Base.BaseClass.BaseControl
    {
        public VisionBaseControl()
        {
        }

        public string wName
        {
            get
            {
                // With multiple windows off, or no "wn" parameter present, the result is "", never
                // null.
                if (mySettings.MULTIPLE_WIN)
                {
                    if (Request.QueryString["wn"] != null)
                    {
                        return Request.QueryString["wn"].ToString();
                    }
                    else
                    {
                        return "";
                    }
                }
                else
                {
                    return "";
                }
            }
        }
    }
}
