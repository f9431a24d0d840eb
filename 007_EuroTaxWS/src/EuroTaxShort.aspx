<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="EuroTaxShort.aspx.cs" Inherits="EuroTaxWS.EuroTaxShort" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>EUROTAX</title>
    <script type="text/javascript">
        function num(id) { return parseInt(document.getElementById(id).innerHTML, 10) || 0; }

        // Vehicle value = notation plus the adjustments ticked.
        function calculate() {
            var adj = 0;
            if (document.getElementById('chkMonadjret').checked) adj += num('lblMonadjret');
            if (document.getElementById('chkMiladjret').checked) adj += num('lblMiladjret');
            document.getElementById('lblVehicleValue').innerHTML = num('lblNotret') + adj;
            document.getElementById('lblVehicleValueGross').innerHTML = num('lblNotretGross') + adj;
        }

        // Hands the chosen value (net or gross) back to the window that opened the page.
        function save() {
            window.returnValue = document.getElementById('rbtnWithVAT').checked ? num('lblVehicleValueGross') : num('lblVehicleValue');
            window.close();
        }
    </script>
</head>
<body>
    <form id="form1" runat="server">
        <ajaxToolkit:ToolkitScriptManager ID="ToolkitScriptManager1" runat="server" />
        <div id="divResult" runat="server">
            <table>
                <tr><td>Rodzaj pojazdu:</td><td><asp:Label ID="lblArt" runat="server" /></td></tr>
                <tr><td>Typ pojazdu:</td><td><asp:Label ID="lblVehicleType" runat="server" /></td></tr>
                <tr><td>Przebieg:</td><td><asp:Label ID="lblMileAge" runat="server" /></td></tr>
                <tr><td>Data pierwszej rejestracji:</td><td><asp:Label ID="lblFirstRegistrationDate" runat="server" /></td></tr>
                <tr><td>Data wyceny:</td><td><arx:ARxDateEdit ID="dtePolicyDate" runat="server" />
                    <asp:Button ID="btnRefresh" runat="server" Text="Przelicz" OnClick="btnGetData_Click" /></td></tr>
                <tr><td>Tryb wyceny:</td><td><asp:Label ID="lblMode" runat="server" /></td></tr>
                <tr><td>Wartość z notowania netto:</td><td><asp:Label ID="lblNotret" runat="server" /></td></tr>
                <tr><td>Wartość z notowania brutto:</td><td><asp:Label ID="lblNotretGross" runat="server" /></td></tr>
                <tr><td>Korekta na datę pierwszej rejestracji:</td><td><asp:Label ID="lblMonadjret" runat="server" /> <asp:CheckBox ID="chkMonadjret" runat="server" /></td></tr>
                <tr><td>Korekta na przebieg:</td><td><asp:Label ID="lblMiladjret" runat="server" /> <asp:CheckBox ID="chkMiladjret" runat="server" /></td></tr>
                <tr><td>Wartość pojazdu netto:</td><td><asp:Label ID="lblVehicleValue" runat="server" /> <asp:RadioButton ID="rbtnWithoutVAT" runat="server" GroupName="VAT" /></td></tr>
                <tr><td>Wartość pojazdu brutto:</td><td><asp:Label ID="lblVehicleValueGross" runat="server" /> <asp:RadioButton ID="rbtnWithVAT" runat="server" GroupName="VAT" Checked="true" /></td></tr>
            </table>
            <asp:Label ID="lblError" runat="server" />
            <br />
            <input id="btnSave" runat="server" type="button" value="Zapisz" />
        </div>
        <div id="divError" runat="server" visible="false">
            <asp:Label ID="lblErr" runat="server" />
        </div>
    </form>
</body>
</html>
