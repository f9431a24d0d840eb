<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="RedAndChd.aspx.cs" Inherits="Bramero.Vision.red" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
        <arx:ARxLookAndFeel ID="ARxLookAndFeel1" runat="server" />
        <script type="text/javascript">
            window.name = '<%= HttpUtility.JavaScriptStringEncode(AddWN(Request.QueryString["wnq"], Guid.NewGuid().ToString("N").Substring(0, 8))) %>';
            var q = '<%= HttpUtility.JavaScriptStringEncode(Request.QueryString["q"]) %>';
            window.location.replace(q + (q.indexOf('?') < 0 ? '?' : '&') + 'wn=' + window.name);
        </script>
    </form>
</body>
</html>
