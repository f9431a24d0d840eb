using System.Web;
using System.Web.Hosting;

namespace Bramero.Base.Tools
{
    /// <summary>What the current request tells of its caller and of the site serving it.</summary>
    public class WebTool
    {
        private readonly HttpApplication application;

        public WebTool(HttpApplication application)
        {
            this.application = application;
        }

        /// <summary>The caller's address; a proxy's X-Forwarded-For first.</summary>
        public string IPFrom
        {
            get
            {
                HttpRequest r = application.Context.Request;
                return string.IsNullOrEmpty(r.Headers["X-Forwarded-For"]) ? r.UserHostAddress : r.Headers["X-Forwarded-For"];
            }
        }

        public string UserAgent
        {
            get { return application.Context.Request.UserAgent; }
        }

        public string SiteName
        {
            get { return HostingEnvironment.SiteName; }
        }
    }
}
