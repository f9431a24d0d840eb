<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="LightListConfigure.aspx.cs" Inherits="Bramero.Vision.LightListConfigure" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <ajaxToolkit:ToolkitScriptManager ID="ScriptManager1" runat="server" />
        <arx:ARxButton ID="btnAddList" runat="server" OnClick="btnAddList_Click" Text="AddList" />
        <arx:ARxButton ID="btnAddNewField" runat="server" OnClick="btnAddNewField_OnClick" Text="AddNewField" />
        <arx:ARxButton ID="btnAddNewFilter" runat="server" OnClick="btnAddNewFilter_OnClick" Text="AddNewFilter" />
        <arx:ARxDropDownList ID="ddlLists" runat="server" OnSelectedIndexChanged="ddlLists_OnSelectedIndexChanged" AutoPostBack="true" />
        <arx:ARxButton ID="btnLoadList" runat="server" OnClick="btnLoadList_Click" Text="LoadList" />
        <arx:ARxTree ID="trvLists" runat="server" OnSelectedNodeChanged="trvLists_SelectedNodeChanged" />
        <span class="ARxTab<%= isActive(mvListConfigure, mvDTSYDocListSQL) %>">
        <asp:LinkButton ID="lbtnDTSYDocListSQL" runat="server" OnClick="lbtnDTSYDocListSQL_OnClick" Text="DTSYDocListSQL" />
        </span>
        <asp:LinkButton ID="lbtnDTSYDocListSQLFD" runat="server" OnClick="lbtnDTSYDocListSQLFD_OnClick" Text="DTSYDocListSQLFD" />
        <span class="ARxTab<%= isActive(mvListConfigure, mvDTSYDocListFilters) %>">
        <asp:LinkButton ID="lbtnDTSYDocListFilters" runat="server" OnClick="lbtnDTSYDocListFilters_OnClick" Text="DTSYDocListFilters" />
        </span>
        <asp:Panel ID="pnlTabPanel" runat="server" />
        <asp:MultiView ID="mvListConfigure" runat="server" ActiveViewIndex="0">
            <asp:View ID="mvDTSYDocListSQL" runat="server">
                <arx:ARxTextBox ID="txtDocType" runat="server" />
                <arx:ARxTextBox ID="txtCaption" runat="server" />
                <arx:ARxTextBox ID="txtDocSQL" runat="server" />
                <arx:ARxButton ID="btnInsertTableToSelect" runat="server" OnClick="btnInsertTableToSelect_Click" Text="InsertTableToSelect" />
                <arx:ARxButton ID="btnInsertFieldToSelect" runat="server" OnClick="btnInsertFieldToSelect_Click" Text="InsertFieldToSelect" />
                <arx:ARxButton ID="btnInsertSqlValuesToSelect" runat="server" OnClick="btnInsertSqlValuesToSelect_Click" Text="InsertSqlValuesToSelect" />
                <arx:ARxDropDownList ID="ddlTables" runat="server" OnSelectedIndexChanged="ddlTables_SelectedIndexChanged" AutoPostBack="true" />
                <arx:ARxDropDownList ID="ddlFields" runat="server" OnSelectedIndexChanged="ddlFields_OnSelectedIndexChanged" AutoPostBack="true" />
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
                <asp:Label ID="lblInfo" runat="server" />
                <arx:ARxButton ID="btnCheckSQL" runat="server" OnClick="btnCheckSQL_OnClick" Text="CheckSQL" />
                <arx:ARxButton ID="btnTestList" runat="server" OnClick="btnTestList_OnClick" Text="TestList" />
                <arx:ARxCheckBox ID="chkGroupOn" runat="server" />
                <arx:ARxCheckBox ID="chkNotAutoLoad" runat="server" />
                <arx:ARxCheckBox ID="chkAutoReload" runat="server" />
                <arx:ARxTextBox ID="txtDocSQLWhere" runat="server" />
                <arx:ARxButton ID="btnInsertFieldToWhere" runat="server" OnClick="btnInsertFieldToWhere_Click" Text="InsertFieldToWhere" />
                <arx:ARxButton ID="btnInsertSqlToWhere" runat="server" OnClick="btnInsertSqlToWhere_Click" Text="InsertSqlToWhere" />
                <arx:ARxTextBox ID="txtDocSQLOrderBy" runat="server" />
                <arx:ARxButton ID="btnInsertFieldToOrderby" runat="server" OnClick="btnInsertFieldToOrderby_Click" Text="InsertFieldToOrderby" />
                <arx:ARxButton ID="btnInsertSqlToOrderby" runat="server" OnClick="btnInsertSqlToOrderby_Click" Text="InsertSqlToOrderby" />
                <arx:ARxTextBox ID="txtDocSQLGroupBy" runat="server" />
                <arx:ARxButton ID="btnInsertFieldToGroupby" runat="server" OnClick="btnInsertFieldToGroupby_Click" Text="InsertFieldToGroupby" />
                <arx:ARxButton ID="btnInsertSqlToGroupby" runat="server" OnClick="btnInsertSqlToGroupby_Click" Text="InsertSqlToGroupby" />
                <arx:ARxTextBox ID="txtDocSQLIDValue" runat="server" />
                <arx:ARxTextBox ID="txtComment" runat="server" />
                <arx:ARxTextBox ID="txtButtons" runat="server" />
                <arx:ARxButton ID="btnSaveListSQL" runat="server" OnClick="btnSaveListSQL_OnClick" Text="SaveListSQL" />
                <arx:ARxButton ID="btnDeleteList" runat="server" OnClick="btnDeleteList_Click" Text="DeleteList" />
                <asp:Label ID="lblSaveInfo" runat="server" />
            </asp:View>
            <asp:View ID="mvDTSYDocListSQLFD" runat="server">
                <arx:ARxPanel ID="pnlFieldDisplay" runat="server">
                    <arx:ARxDropDownList ID="ddlFieldID" runat="server" />
                    <arx:ARxTextBox ID="txtFieldCaption" runat="server" />
                    <arx:ARxTextBox ID="txtFieldWidth" runat="server" />
                    <asp:RegularExpressionValidator ID="revTxtFieldWidth" runat="server" ControlToValidate="txtFieldWidth" />
                    <asp:RequiredFieldValidator ID="rfvTxtFieldWidth" runat="server" ControlToValidate="txtFieldWidth" />
                    <arx:ARxTextBox ID="txtFieldFormat" runat="server" />
                    <arx:ARxCheckBox ID="chkFieldVisible" runat="server" />
                    <arx:ARxDropDownList ID="ddlFieldJustification" runat="server">
                        <asp:ListItem Text="Left" Value="Left" />
                        <asp:ListItem Text="Center" Value="Center" />
                        <asp:ListItem Text="Right" Value="Right" />
                    </arx:ARxDropDownList>
                    <arx:ARxTextBox ID="txtFieldCalculate" runat="server" />
                    <arx:ARxDropDownList ID="ddlFieldFType" runat="server">
                        <asp:ListItem Text="String" Value="String" />
                        <asp:ListItem Text="Number" Value="Number" />
                        <asp:ListItem Text="Date" Value="Date" />
                        <asp:ListItem Text="Boolean" Value="Boolean" />
                    </arx:ARxDropDownList>
                    <arx:ARxTextBox ID="txtFieldSumaryDisplayFormat" runat="server" />
                    <arx:ARxTextBox ID="txtGroupSumaryDisplayFormat" runat="server" />
                    <arx:ARxDropDownList ID="ddlFieldSumaryType" runat="server">
                        <asp:ListItem Text="Brak" Value="0" />
                        <asp:ListItem Text="Suma" Value="1" />
                        <asp:ListItem Text="Liczba" Value="2" />
                        <asp:ListItem Text="Średnia" Value="3" />
                        <asp:ListItem Text="Min" Value="4" />
                        <asp:ListItem Text="Max" Value="5" />
                    </arx:ARxDropDownList>
                    <arx:ARxDropDownList ID="ddlGroupSumaryType" runat="server">
                        <asp:ListItem Text="Brak" Value="0" />
                        <asp:ListItem Text="Suma" Value="1" />
                        <asp:ListItem Text="Liczba" Value="2" />
                        <asp:ListItem Text="Średnia" Value="3" />
                        <asp:ListItem Text="Min" Value="4" />
                        <asp:ListItem Text="Max" Value="5" />
                    </arx:ARxDropDownList>
                    <arx:ARxTextBox ID="txtFieldRemarks" runat="server" />
                    <arx:ARxCheckBox ID="chkGroupSumaryColumnOnly" runat="server" />
                </arx:ARxPanel>
                <arx:ARxPanel ID="pnlFieldPosition" runat="server">
                    <arx:ARxNumericBox ID="nmrColOlder" runat="server" />
                    <asp:RegularExpressionValidator ID="revnmrColOlder" runat="server" ControlToValidate="nmrColOlder" />
                    <arx:ARxNumericBox ID="nmrColSetNmbr" runat="server" />
                    <asp:RegularExpressionValidator ID="revnmrColSetNmbr" runat="server" ControlToValidate="nmrColSetNmbr" />
                    <arx:ARxNumericBox ID="nmrColTop" runat="server" />
                    <asp:RegularExpressionValidator ID="revnmrColTop" runat="server" ControlToValidate="nmrColTop" />
                    <arx:ARxNumericBox ID="nmrColHeight" runat="server" />
                    <asp:RegularExpressionValidator ID="revnmrColHeight" runat="server" ControlToValidate="nmrColHeight" />
                    <arx:ARxCheckBox ID="chkColBold" runat="server" />
                    <arx:ARxTextBox ID="txtColBackColor" runat="server" />
                    <arx:ARxTextBox ID="txtColForeColor" runat="server" />
                    <arx:ARxButton ID="btnSaveListSQLFD" runat="server" OnClick="btnSaveListSQLFD_OnClick" Text="SaveListSQLFD" />
                    <arx:ARxButton ID="btnDeleteListSQLFD" runat="server" OnClick="btnDeleteListSQLFD_OnClick" Text="DeleteListSQLFD" />
                </arx:ARxPanel>
            </asp:View>
            <asp:View ID="mvDTSYDocListFilters" runat="server">
                <arx:ARxTextBox ID="txtLabelText" runat="server" />
                <arx:ARxNumericBox ID="txtFilterWidth" runat="server" />
                <arx:ARxNumericBox ID="txtLabelWidth" runat="server" />
                <arx:ARxNumericBox ID="txtFilterOrder" runat="server" />
                <arx:ARxDropDownList ID="ddlFilterType" runat="server">
                    <asp:ListItem Text="TXT" Value="TXT" />
                    <asp:ListItem Text="NTX" Value="NTX" />
                    <asp:ListItem Text="DTX" Value="DTX" />
                    <asp:ListItem Text="DDL" Value="DDL" />
                    <asp:ListItem Text="CHK" Value="CHK" />
                </arx:ARxDropDownList>
                <arx:ARxCheckBox ID="chkFilterVisible" runat="server" />
                <arx:ARxTextBox ID="txtDefaultValue" runat="server" />
                <arx:ARxTextBox ID="txtDataSource" runat="server" />
                <arx:ARxButton ID="btnInsertTableToDS" runat="server" OnClick="btnInsertTableToDS_Click" Text="InsertTableToDS" />
                <arx:ARxDropDownList ID="ddlTablesToDS" runat="server" OnSelectedIndexChanged="ddlTablesToDS_SelectedIndexChanged" AutoPostBack="true" />
                <arx:ARxButton ID="btnInsertFieldToDS" runat="server" OnClick="btnInsertFieldToDS_Click" Text="InsertFieldToDS" />
                <arx:ARxDropDownList ID="ddlFieldsToDS" runat="server" />
                <arx:ARxButton ID="btnInsertSqlValuesToDS" runat="server" OnClick="btnInsertSqlValuesToDS_Click" Text="InsertSqlValuesToDS" />
                <arx:ARxDropDownList ID="ddlSqlValuesToDS" runat="server">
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
                <arx:ARxTextBox ID="txtRoles" runat="server" />
                <arx:ARxButton ID="btnSaveListFilters" runat="server" OnClick="btnSaveListFilters_OnClick" Text="SaveListFilters" />
                <arx:ARxButton ID="btnDeleteListFilter" runat="server" OnClick="btnDeleteListFilter_OnClick" Text="DeleteListFilter" />
                <asp:Label ID="lblFInfo" runat="server" />
            </asp:View>
        </asp:MultiView>
    </form>
</body>
</html>
