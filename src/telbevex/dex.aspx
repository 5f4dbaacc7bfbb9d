<%@ Page Language="C#" Inherits="telbevex.dex" AutoEventWireup="false" %>
<%@ Register TagPrefix="uc" TagName="Login" Src="uc/logins.ascx" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8" />
<title><%= WebName %></title>
</head>
<body>
<h1><%= WebName %></h1>
<uc:Login id="Login1" runat="server" />
<p><a href="list.aspx?type=1">出租信息</a> | <a href="list.aspx?type=2">出售信息</a> | <a href="needlist.aspx?type=1">求租信息</a> | <a href="needlist.aspx?type=2">求购信息</a> | <a href="Hezulist.aspx">合租信息</a> | <a href="Register.aspx">注册</a></p>

<h2>出租信息</h2>
<table>
<asp:Repeater id="Repeater1" runat="server"><ItemTemplate>
<tr><td><a href='<%# core.Url.GetHouseDetailUrl(Convert.ToInt32(Eval("ID"))) %>'><%# Server.HtmlEncode(Eval("Addr").ToString()) %></a></td><td><%# core.sell.GetAreaName(Convert.ToInt32(Eval("Area_ID"))) %></td><td><%# core.sell.GetHouseTypeByID(Convert.ToInt32(Eval("Ht_ID"))) %></td><td><%# core.sell.GetPrice(Convert.ToInt32(Eval("Price")), 1) %></td><td><%# Eval("AddTime", "{0:yyyy-MM-dd}") %></td></tr>
</ItemTemplate></asp:Repeater>
</table>

<h2>出售信息</h2>
<table>
<asp:Repeater id="Repeater2" runat="server"><ItemTemplate>
<tr><td><a href='<%# core.Url.GetHouseDetailUrl(Convert.ToInt32(Eval("ID"))) %>'><%# Server.HtmlEncode(Eval("Addr").ToString()) %></a></td><td><%# core.sell.GetAreaName(Convert.ToInt32(Eval("Area_ID"))) %></td><td><%# core.sell.GetHouseTypeByID(Convert.ToInt32(Eval("Ht_ID"))) %></td><td><%# core.sell.GetPrice(Convert.ToInt32(Eval("Price")), 2) %></td><td><%# Eval("AddTime", "{0:yyyy-MM-dd}") %></td></tr>
</ItemTemplate></asp:Repeater>
</table>

<h2>求租信息</h2>
<table>
<asp:Repeater id="Repeater3" runat="server"><ItemTemplate>
<tr><td><a href='<%# core.Url.GetNeedDetailUrl(Convert.ToInt32(Eval("ID"))) %>'><%# Server.HtmlEncode(Eval("Addr").ToString()) %></a></td><td><%# core.sell.GetAreaName(Convert.ToInt32(Eval("Area_ID"))) %></td><td><%# core.sell.GetHouseTypeByID(Convert.ToInt32(Eval("Ht_ID"))) %></td><td><%# core.sell.GetPrice(Convert.ToInt32(Eval("Price")), 1) %></td><td><%# Eval("AddTime", "{0:yyyy-MM-dd}") %></td></tr>
</ItemTemplate></asp:Repeater>
</table>

<h2>求购信息</h2>
<table>
<asp:Repeater id="Repeater4" runat="server"><ItemTemplate>
<tr><td><a href='<%# core.Url.GetNeedDetailUrl(Convert.ToInt32(Eval("ID"))) %>'><%# Server.HtmlEncode(Eval("Addr").ToString()) %></a></td><td><%# core.sell.GetAreaName(Convert.ToInt32(Eval("Area_ID"))) %></td><td><%# core.sell.GetHouseTypeByID(Convert.ToInt32(Eval("Ht_ID"))) %></td><td><%# core.sell.GetPrice(Convert.ToInt32(Eval("Price")), 2) %></td><td><%# Eval("AddTime", "{0:yyyy-MM-dd}") %></td></tr>
</ItemTemplate></asp:Repeater>
</table>

<h2>合租信息</h2>
<table>
<asp:Repeater id="Repeater5" runat="server"><ItemTemplate>
<tr><td><a href='<%# core.Url.GetHezuDetailUrl(Convert.ToInt32(Eval("ID"))) %>'><%# Server.HtmlEncode(Eval("Addr").ToString()) %></a></td><td><%# core.sell.GetAreaName(Convert.ToInt32(Eval("Area_ID"))) %></td><td><%# core.sell.GetHouseTypeByID(Convert.ToInt32(Eval("Ht_ID"))) %></td><td><%# core.sell.GetPrice(Convert.ToInt32(Eval("Price")), 1) %></td><td><%# Eval("AddTime", "{0:yyyy-MM-dd}") %></td></tr>
</ItemTemplate></asp:Repeater>
</table>
</body>
</html>
