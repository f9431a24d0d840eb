<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="UserReports.aspx.cs" Inherits="Bramero.Vision.UserReports" MasterPageFile="~/Vision.master" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <arx:ARxDropDownList ID="ddlReports" runat="server" OnSelectedIndexChanged="ddlReports_SelectedIndexChanged" AutoPostBack="true" />
            <arx:ARxButton ID="btnReportShow" runat="server" OnClick="btnReportShow_Click" />
            <arx:ARxButton ID="btnRunSQL" runat="server" OnClick="btnRunSQL_Click" />
            <asp:PlaceHolder ID="phrParams" runat="server" />
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:MultiView ID="mvReport" runat="server" ActiveViewIndex="0">
        <asp:View ID="mvReportShow" runat="server">
            <arx:ARxButton ID="btnLoadReport" runat="server" OnClick="btnLoadReport_Click" />
            <arx:ARxButton ID="btnAddReport" runat="server" OnClick="btnAddReport_Click" />
            <arx:ARxTextBox ID="txtReportID" runat="server" />
            <asp:RequiredFieldValidator ID="rfvtxtReportID" runat="server" ControlToValidate="txtReportID" />
            <arx:ARxTextBox ID="txtReportName" runat="server" />
            <arx:ARxTextBox ID="txtSQLSelect" runat="server" />
            <arx:ARxButton ID="btnInsertTableToSelect" runat="server" OnClick="btnInsertTableToSelect_Click" />
            <arx:ARxButton ID="btnInsertFieldToSelect" runat="server" OnClick="btnInsertFieldToSelect_Click" />
            <arx:ARxButton ID="btnInsertSqlToSelect" runat="server" OnClick="btnInsertSqlToSelect_Click" />
            <arx:ARxButtonHTML ID="btnUserReporttables" runat="server" Text="UserReporttables" />
            <arx:ARxDropDownList ID="ddlTables" runat="server" OnSelectedIndexChanged="ddlTables_SelectedIndexChanged" AutoPostBack="true" />
            <arx:ARxDropDownList ID="ddlFields" runat="server" />
            <arx:ARxDropDownList ID="ddlParams" runat="server" />
            <arx:ARxDropDownList ID="ddlSqlValues" runat="server">
                <asp:ListItem Text="SELECT" Value="SELECT" />
                <asp:ListItem Text="DISTINCT" Value="DISTINCT" />
                <asp:ListItem Text="TOP 100" Value="TOP 100" />
                <asp:ListItem Text="FROM" Value="FROM" />
                <asp:ListItem Text="WHERE" Value="WHERE" />
                <asp:ListItem Text="AND" Value="AND" />
                <asp:ListItem Text="OR" Value="OR" />
                <asp:ListItem Text="NOT" Value="NOT" />
                <asp:ListItem Text="IN" Value="IN" />
                <asp:ListItem Text="LIKE" Value="LIKE" />
                <asp:ListItem Text="IS NULL" Value="IS NULL" />
                <asp:ListItem Text="IS NOT NULL" Value="IS NOT NULL" />
                <asp:ListItem Text="BETWEEN" Value="BETWEEN" />
                <asp:ListItem Text="INNER JOIN" Value="INNER JOIN" />
                <asp:ListItem Text="LEFT JOIN" Value="LEFT JOIN" />
                <asp:ListItem Text="ON" Value="ON" />
                <asp:ListItem Text="GROUP BY" Value="GROUP BY" />
                <asp:ListItem Text="ORDER BY" Value="ORDER BY" />
                <asp:ListItem Text="ASC" Value="ASC" />
                <asp:ListItem Text="DESC" Value="DESC" />
                <asp:ListItem Text="COUNT(*)" Value="COUNT(*)" />
                <asp:ListItem Text="SUM" Value="SUM" />
                <asp:ListItem Text="MIN" Value="MIN" />
                <asp:ListItem Text="MAX" Value="MAX" />
                <asp:ListItem Text="AVG" Value="AVG" />
                <asp:ListItem Text="" Value="" />
                <asp:ListItem Text="&lt;&gt;" Value="&lt;&gt;" />
                <asp:ListItem Text="&gt;" Value="&gt;" />
                <asp:ListItem Text="&lt;" Value="&lt;" />
                <asp:ListItem Text="&gt;" Value="" />
                <asp:ListItem Text="&lt;" Value="" />
                <asp:ListItem Text="(" Value="(" />
                <asp:ListItem Text=")" Value=")" />
                <asp:ListItem Text="," Value="," />
                <asp:ListItem Text="GETDATE()" Value="GETDATE()" />
            </arx:ARxDropDownList>
            <arx:ARxTextBox ID="txtSQLFrom" runat="server" />
            <arx:ARxButton ID="btnInsertTableToFrom" runat="server" OnClick="btnInsertTableToFrom_Click" />
            <arx:ARxTextBox ID="txtSQLWhere" runat="server" />
            <arx:ARxButton ID="btnInsertFieldToWhere" runat="server" OnClick="btnInsertFieldToWhere_Click" />
            <arx:ARxButton ID="btnInsertParam" runat="server" OnClick="btnInsertParam_Click" />
            <arx:ARxButton ID="btnInsertSqlToWhere" runat="server" OnClick="btnInsertSqlToWhere_Click" />
            <arx:ARxTextBox ID="txtSQLOrderBy" runat="server" />
            <arx:ARxButton ID="btnInsertFieldToOrderby" runat="server" OnClick="btnInsertFieldToOrderby_Click" />
            <arx:ARxButton ID="btnInsertSqlToOrderby" runat="server" OnClick="btnInsertSqlToOrderby_Click" />
            <arx:ARxCheckBox ID="chkIsPublic" runat="server" />
            <arx:ARxButton ID="btnSaveReport" runat="server" OnClick="btnSaveReport_Click" />
            <arx:ARxButton ID="btnDeleteReport" runat="server" OnClick="btnDeleteReport_Click" />
            <arx:ARxButton ID="btnCopyReport" runat="server" OnClick="btnCopyReport_Click" />
            <asp:Label ID="lblInfo" runat="server" />
        </asp:View>
    </asp:MultiView>
</asp:Content>
