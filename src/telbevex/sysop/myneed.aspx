<%@ Page Language="C#" Inherits="telbevex.sysop.myneed" AutoEventWireup="false" %>
<%@ Register TagPrefix="uc" TagName="OpLeft" Src="opleft.ascx" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8" />
<title><%= WebName %> 我的求租求购</title>
</head>
<body>
<form id="Form1" runat="server">
<uc:OpLeft id="OpLeft1" runat="server" />
<h2>我的求租求购</h2>
<table>
<asp:Repeater id="Repeater1" runat="server"><ItemTemplate>
<tr><td><%# core.need.GetInfoType(Convert.ToByte(Eval("Type"))) %></td><td><a href='../<%# core.Url.GetNeedDetailUrl(Convert.ToInt32(Eval("ID"))) %>'><%# Server.HtmlEncode(Eval("Addr").ToString()) %></a></td><td><%# core.sell.GetAreaName(Convert.ToInt32(Eval("Area_ID"))) %></td><td><%# core.sell.GetHouseTypeByID(Convert.ToInt32(Eval("Ht_ID"))) %></td><td><%# core.sell.GetPrice(Convert.ToInt32(Eval("Price")), Convert.ToByte(Eval("Type"))) %></td><td><%# Eval("AddTime", "{0:yyyy-MM-dd}") %></td></tr>
</ItemTemplate></asp:Repeater>
</table>
<p><asp:Label id="lblPageInfo" runat="server" />
<asp:HyperLink id="lnkFirst" runat="server">首页</asp:HyperLink>
<asp:HyperLink id="lnkPrev" runat="server">上一页</asp:HyperLink>
<asp:HyperLink id="lnkNext" runat="server">下一页</asp:HyperLink>
<asp:HyperLink id="lnkLast" runat="server">尾页</asp:HyperLink></p>
</form>
</body>
</html>
