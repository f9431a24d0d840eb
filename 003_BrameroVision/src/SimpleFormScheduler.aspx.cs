using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Bramero.Base.Controls;
using Bramero.Base.Data;

namespace Bramero.Vision
{
    public partial class SimpleFormScheduler : VisionBasePage
    {
    }
}
