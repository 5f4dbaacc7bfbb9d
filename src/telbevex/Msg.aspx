<%@ Page Language="C#" Inherits="telbevex.Msg" AutoEventWireup="false" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8" />
<title><%= WebName %></title>
</head>
<body>
<p><asp:Label id="lblMsg" runat="server" /></p>
</body>
</html>
