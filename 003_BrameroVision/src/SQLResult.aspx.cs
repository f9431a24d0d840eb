/*
 * Admin page that runs the SQL text in txtQuery against the MSSQL connection and renders the first
 * result table as HTML in litResult. On first load the query is prefilled as a TOP 10 select of
 * the table named by the Q query-string value and run at once. Later runs come from the button. A
 * failure shows the encoded exception message instead of the table.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;

using System.Data;
using System.Text;

using Bramero.Base.Configuration;
using Bramero.Tools.DataAccess;

using Bramero.Vision.Lib.Data;

namespace Bramero.Vision
{
	public partial class SQLResult : VisionAdminBasePage
	{
		#region Page published events

		protected void Page_Load(object sender, EventArgs e)
		{
			if (IsPostBack == false)
			{
				// Doubling ']' keeps a Q value like a]b inside one bracketed name, [a]]b]. A
				// missing Q gives the empty name [].
				txtQuery.Text = "SELECT TOP 10 * FROM [" + (Request.QueryString["Q"] ?? "").Replace("]", "]]") + "]";
				Run();
			}
		}

		private void Run()
		{
			string query = txtQuery.Text;

			DataSet ds = new DataSet();
			try
			{
				// Only Tables[0] is rendered below, so only the first result set is shown.
				SqlHelper.FillDataset(Configure.ConnectionStringMSSQL, CommandType.Text, query, ds, new string[] { "t" });

				StringBuilder sbOut = new StringBuilder();

				sbOut.AppendLine("<table border=\"1\" class=\"ARxListLight\">");
				//table headers
				sbOut.AppendLine("<tr>");
				sbOut.AppendLine("<th>Nr</th>");
				for (int j = 0; j < ds.Tables[0].Columns.Count; j++)
				{
					sbOut.Append("<th>").Append(HttpUtility.HtmlEncode(ds.Tables[0].Columns[j].ColumnName)).Append("</th>");
				}
				sbOut.AppendLine("</tr>");
				//body
				for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
				{
					sbOut.AppendLine("<tr>");
					// The Nr column is a 1-based row counter, not query data.
					sbOut.Append("<td>").Append(i + 1).Append("</td>");
					for (int j = 0; j < ds.Tables[0].Columns.Count; j++)
					{
						// DBNull gets a fixed italic marker, so it is told apart from an empty
						// string, which renders as an empty cell.
						sbOut.Append("<td>").Append(
							ds.Tables[0].DefaultView[i][j] == System.DBNull.Value ? "<i>&lt;NULL></i>" : HttpUtility.HtmlEncode(Convert.ToString(ds.Tables[0].DefaultView[i][j]))
							).Append("</td>");
					}

					sbOut.AppendLine("</tr>");
				}

				sbOut.AppendLine("</table>");

				litResult.Text = sbOut.ToString();
			}
			catch(Exception ex)
			{
				litResult.Text = "Wystąpił błąd: " + HttpUtility.HtmlEncode(ex.Message);
			}
		}

		#endregion Page published events

		#region Control published events

		protected void btnRun_Click(object sender, EventArgs e)
		{
			Run();			
		}

		#endregion Control published events
	}
}
