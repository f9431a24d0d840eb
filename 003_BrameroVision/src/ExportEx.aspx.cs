/*
 * Builds a separator-delimited text download of a form's grid data from session state on every
 * page load. The FID query string selects the session entry: a stored myObject2 is used if
 * present, otherwise the entry is read as myObject. Either way, the first table of its dataset
 * supplies the rows and its configured grid columns supply the header and column order.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Bramero.Vision.Lib;
using System.Data;
using System.Text;
using Bramero.Base.Data;
using Bramero.Vision.Lib.Data;

namespace Bramero.Vision
{
	public partial class ExportEx : System.Web.UI.Page
	{
		protected void Page_Load(object sender, EventArgs e)
		{
			ExportToExcel();
		}
		#region Private
		private void ExportToExcel()
		{
			string separator = ";";
			try
			{
				// Falls back to ";" if the settings lookup throws.
				separator = dtSYSettings.GetValue("CSV_SEPARATOR", ";", "VISION");
			}
			catch { }
			Context.Response.Clear();
			StringBuilder sb = new StringBuilder();
			myObject2 older = Session[FormID] as myObject2;
			DataTable dt = (older != null ? older.Dataset : this.myObject.Dataset).Tables[0];
			Configure configure = older != null ? older.myConfigure : myObject.myConfigure;
			foreach (dtVS_FormFields item in configure.GridColumns)
			{
				// An empty grid caption makes the header use the field caption instead.
				sb.Append(item.F_GridColCaption != "" ? item.F_GridColCaption : item.F_Caption);
				sb.Append(separator);
			}
			sb.Append("\r\n");
			foreach (DataRow dr in dt.Rows)
			{
				foreach (dtVS_FormFields item in configure.GridColumns)
				{
					// A failing cell lookup leaves the cell empty but still appends the separator,
					// so later columns stay aligned.
					try
					{
						// A value holding the separator, a quote or a line break is quoted, its quotes doubled.
						string value = dr[item.F_FieldName].ToString();
						sb.Append(value.IndexOfAny((separator + "\"\r\n").ToCharArray()) >= 0 ? "\"" + value.Replace("\"", "\"\"") + "\"" : value);
					}
					catch { }
					sb.Append(separator);
				}
				sb.Append("\r\n");
			}
			// Encoding.Default is the server's system code page, not UTF-8.
			byte[] data = Encoding.Default.GetBytes(sb.ToString());
			this.Context.Response.ContentType = "application/vnd.ms-excel";
			this.Context.Response.AppendHeader("Content-Disposition", "attachment;filename=" + DateTime.Now.ToShortDateString() + ".csv");
			this.Context.Response.OutputStream.Write(data, 0, data.Length);
			// Ending the response stops the rest of the page from rendering into the download.
			this.Context.Response.End();
		}
		/// <summary>
		/// Each char keeps only its low eight bits, one byte per char.
		/// </summary>
		private static void StringToByte(out byte[] b, string str)
		{
			b = new byte[str.Length];
			for (int i = 0; i < str.Length; i++)
				b[i] = (byte)str[i];
		}

		#endregion

		public string FormID
		{
			get
			{
				if (Request.QueryString["FID"] != null)
				{
					return Request.QueryString["FID"].ToString();
				}
				return "";
			}
		}
		public myObject myObject
		{
			get
			{
				myObject mObj;
				if (Session[FormID] == null)
				{
					mObj = null;
				}
				else
				{
					// A session entry of another type yields null instead of throwing.
					try
					{
						mObj = (myObject)Session[FormID];
					}
					catch
					{
						mObj = null;
					}
				}
				return mObj;
			}
		}
	}
}
