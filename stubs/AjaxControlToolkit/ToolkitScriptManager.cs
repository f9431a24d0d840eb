// Stand-in for AjaxControlToolkit.ToolkitScriptManager: the page's ASP.NET AJAX script manager.
using System.Web.UI;

namespace AjaxControlToolkit
{
    public class ToolkitScriptManager : ScriptManager
    {
    }
}
