/*
 * A user control that exposes one report field and does no work of its own when it loads.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Bramero.Vision.Lib;
using Bramero.Base.Controls;

namespace Bramero.Vision
{
	// =======================================================================
	public partial class Report1 : System.Web.UI.UserControl
	{
		protected Bramero.Base.Controls.ARxReport ARxReport1;
		
		/// <summary>
		/// Left empty, so loading the control changes nothing on the report.
		/// </summary>
		protected void Page_Load(object sender, EventArgs e)
		{
						
		}

	}
	// =======================================================================
}
