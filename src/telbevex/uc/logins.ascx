<%@ Control Language="C#" Inherits="telbevex.uc.uclogin" AutoEventWireup="false" %>
<form id="Form2" runat="server">
<asp:Panel id="panLogin" runat="server">
用户名: <asp:TextBox id="txtUserName" runat="server" />
密码: <asp:TextBox id="txtPassword" runat="server" TextMode="Password" />
<input type="image" id="imgLogin" runat="server" alt="登录" />
<a href="Register.aspx">注册</a>
</asp:Panel>
<asp:Panel id="panUserInfo" runat="server" Visible="false">
<asp:Label id="lblUserInfo" runat="server" />
</asp:Panel>
</form>
