<%@ Page Language="C#" Inherits="telbevex.userReg" AutoEventWireup="false" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8" />
<title>userReg</title>
</head>
<body>
<form id="Form1" runat="server">
<asp:CustomValidator id="CustomValidator1" runat="server" ErrorMessage="CustomValidator" />
<input type="submit" id="Submit1" runat="server" value="提交" />
</form>
</body>
</html>
