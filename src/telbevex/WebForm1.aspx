<%@ Page Language="C#" Inherits="telbevex.WebForm1" AutoEventWireup="false" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8" />
<title>出租信息</title>
</head>
<body>
<h2>出租信息</h2>
<table>
<asp:Repeater id="Repeater1" runat="server"><ItemTemplate>
<tr><td><a href='<%# core.Url.GetHouseDetailUrl(Convert.ToInt32(Eval("ID"))) %>'><%# Server.HtmlEncode(Eval("Addr").ToString()) %></a></td><td><%# core.sell.GetAreaName(Convert.ToInt32(Eval("Area_ID"))) %></td><td><%# core.sell.GetHouseTypeByID(Convert.ToInt32(Eval("Ht_ID"))) %></td><td><%# core.sell.GetPrice(Convert.ToInt32(Eval("Price")), 1) %></td><td><%# Eval("AddTime", "{0:yyyy-MM-dd}") %></td></tr>
</ItemTemplate></asp:Repeater>
</table>
</body>
</html>
