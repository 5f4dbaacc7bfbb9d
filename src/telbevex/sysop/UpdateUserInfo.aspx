<%@ Page Language="C#" Inherits="telbevex.sysop.UpdateUserInfo" AutoEventWireup="false" %>
<%@ Register TagPrefix="uc" TagName="OpLeft" Src="opleft.ascx" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8" />
<title><%= WebName %> 修改资料</title>
</head>
<body>
<form id="Form1" runat="server">
<uc:OpLeft id="OpLeft1" runat="server" />
<h2>修改资料</h2>
<p><asp:Label id="lblMsg" runat="server" /></p>
<table>
<tr><td>用户名:</td><td><asp:Label id="lblUserName" runat="server" /></td></tr>
<tr><td>密码问题:</td><td><input type="text" id="txtQuestion" runat="server" /></td></tr>
<tr><td>答案:</td><td><input type="text" id="txtAnswer" runat="server" /></td></tr>
<tr><td>昵称:</td><td><input type="text" id="txtName" runat="server" /></td></tr>
<tr><td>性别:</td><td><asp:RadioButtonList id="radSex" runat="server" RepeatDirection="Horizontal"><asp:ListItem Value="1">男</asp:ListItem><asp:ListItem Value="2">女</asp:ListItem></asp:RadioButtonList></td></tr>
<tr><td>联系电话:</td><td><input type="text" id="txtTel1" runat="server" /></td></tr>
<tr><td>电话2:</td><td><input type="text" id="txtTel2" runat="server" /></td></tr>
<tr><td>Email:</td><td><input type="text" id="txtEmail" runat="server" /></td></tr>
<tr><td></td><td><input type="submit" id="btnSubmit" runat="server" value="修改" /></td></tr>
</table>
</form>
</body>
</html>
