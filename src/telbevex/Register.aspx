<%@ Page Language="C#" Inherits="telbevex.Register" AutoEventWireup="false" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8" />
<title>会员注册</title>
</head>
<body>
<form id="Form1" runat="server">
<h2>会员注册</h2>
<p><asp:Label id="lblMsg" runat="server" /></p>
<table>
<tr><td>用户名:</td><td><input type="text" id="txtUserName" runat="server" /> <asp:LinkButton id="linkCheckUserName" runat="server">检查用户名</asp:LinkButton></td></tr>
<tr><td>密码:</td><td><input type="password" id="txtPassword" runat="server" /></td></tr>
<tr><td>确认密码:</td><td><input type="password" id="txtPassword2" runat="server" /></td></tr>
<tr><td>密码问题:</td><td><input type="text" id="txtQuestion" runat="server" /></td></tr>
<tr><td>答案:</td><td><input type="text" id="txtAnswer" runat="server" /></td></tr>
<tr><td>昵称:</td><td><input type="text" id="txtName" runat="server" /></td></tr>
<tr><td>性别:</td><td><input type="radio" name="radSex" value="1" checked="checked" />男 <input type="radio" name="radSex" value="2" />女</td></tr>
<tr><td>联系电话:</td><td><input type="text" id="txtTel1" runat="server" /></td></tr>
<tr><td>电话2:</td><td><input type="text" id="txtTel2" runat="server" /></td></tr>
<tr><td>Email:</td><td><input type="text" id="txtEmail" runat="server" /></td></tr>
<tr><td></td><td><input type="checkbox" id="chkAgreement" runat="server" />我已阅读并接受服务条款</td></tr>
<tr><td></td><td><input type="submit" id="btnSubmit" runat="server" value="注册" /></td></tr>
</table>
</form>
</body>
</html>
