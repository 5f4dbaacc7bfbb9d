<%@ Page Language="C#" Inherits="telbevex.root.login" AutoEventWireup="false" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8" />
<title><%= WebName %> 管理员登录</title>
</head>
<body>
<form id="Form1" runat="server">
<h2>管理员登录</h2>
用户名: <input type="text" id="tbUsername" runat="server" />
密码: <input type="password" id="tbPassword" runat="server" />
<input type="image" id="btnLogon" runat="server" alt="登录" />
</form>
</body>
</html>
