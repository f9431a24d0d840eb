<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="JsWindowClose.aspx.cs" Inherits="Bramero.Vision.JsWindowClose" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title></title>
</head>
<body>
    <form id="form1" runat="server">
    </form>
    <script type="text/javascript">
<% if (C == "2") { %>
        // In an iframe of the popup (C=2): the popup's opener is refreshed, the popup stays.
        if (window.parent.opener && !window.parent.opener.closed) window.parent.opener.location.reload();
<% } else { %>
        // The popup closes; the page that opened it is refreshed when it asked for it (A, O, DP).
<% if (A != "" || O != "" || DP != "") { %>
        if (window.opener && !window.opener.closed) window.opener.location.reload();
<% } %>
        window.close();
<% } %>
    </script>
</body>
</html>
