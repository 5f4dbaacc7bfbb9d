<%@ Page Language="C#" Inherits="telbevex.sysop.index" AutoEventWireup="false" %>
<%@ Register TagPrefix="uc" TagName="OpLeft" Src="opleft.ascx" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8" />
<title><%= WebName %> 会员中心</title>
</head>
<body>
<form id="Form1" runat="server">
<uc:OpLeft id="OpLeft1" runat="server" />
<h2>会员中心</h2>
<p>用户名: <asp:Label id="lblUserName" runat="server" /> 登录次数: <asp:Label id="lblLoginNum" runat="server" /></p>
<table>
<tr><td>出租信息:</td><td><asp:Label id="lblNum1" runat="server" /></td></tr>
<tr><td>出售信息:</td><td><asp:Label id="lblNum2" runat="server" /></td></tr>
<tr><td>求租信息:</td><td><asp:Label id="lblNum3" runat="server" /></td></tr>
<tr><td>求购信息:</td><td><asp:Label id="lblNum4" runat="server" /></td></tr>
<tr><td>合租信息:</td><td><asp:Label id="lblNum5" runat="server" /></td></tr>
</table>
</form>
</body>
</html>
