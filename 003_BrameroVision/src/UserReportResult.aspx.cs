/*
 * Shows a user report result in a single literal, fed through session. A ready HTML result stored
 * under "tmpSqlResult" is shown as it is. Otherwise the query text under "tmpSQL" is run on the
 * MSSQL connection, and its first table is rendered as an HTML table with a row-number column.
 * Each session key is removed once read, so each value is shown only once.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using System.Text;
using Bramero.Tools.DataAccess;
using Bramero.Base.Configuration;


namespace Bramero.Vision
{
    public partial class UserReportResult : VisionBasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // A prepared result takes precedence; when both keys are set, tmpSQL stays in session
            // for a later load.
            if (Session["tmpSqlResult"] != null)
            {
                this.litSqlResult.Text = Session["tmpSqlResult"].ToString();
                Session.Remove("tmpSqlResult");
                return;
            }
            else
            {
                if (Session["tmpSQL"] == null)
                {
                    // With neither key set, the literal keeps its markup content.
                    return;
                }
                string sql = Session["tmpSQL"].ToString();
                Session.Remove("tmpSQL");
                DataSet ds = new DataSet();
                
                try
                {
                    // The result table is named "t" and later read as Tables[0].
                    SqlHelper.FillDataset(Configure.ConnectionStringMSSQL, CommandType.Text, sql, ds, new[] { "t" });

                    StringBuilder sb = new StringBuilder();
                    sb.AppendLine(@"<table border=""1"" class=""ARxListLight"">");
                    sb.AppendLine(@"<tr>");
                    sb.AppendLine(@"<th>Nr</th>");
                    for (int i = 0; i < ds.Tables[0].Columns.Count; i++)
                    {
                        sb.Append(@"<th>").Append(HttpUtility.HtmlEncode(ds.Tables[0].Columns[i].ColumnName)).Append("</th>");
                    }
                    sb.AppendLine(@"</tr>");
                    for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                    {
                        sb.AppendLine(@"<tr>");
                        // Row numbers start at 1, and each cell is HTML-encoded; Convert.ToString
                        // turns DBNull into "".
                        sb.Append(@"<td>").Append(i + 1).Append("</td>");
                        for (int k = 0; k < ds.Tables[0].Columns.Count; k++)
                        {
                            sb.Append(@"<td>").Append(HttpUtility.HtmlEncode(Convert.ToString(ds.Tables[0].DefaultView[i][k]))).Append("</td>");
                        }
                        sb.AppendLine(@"</tr>");
                    }

                    sb.AppendLine(@"</table>");
                    this.litSqlResult.Text = sb.ToString();
                }
                catch (Exception ex)
                {
                    // Any exception, from the query or from rendering, replaces the table with the
                    // encoded message after the error prefix.
                    this.litSqlResult.Text = "Wystąpił błąd: " + HttpUtility.HtmlEncode(ex.Message);
                }
            }
        }
    }
}
