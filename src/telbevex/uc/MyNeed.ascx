<%@ Control Language="C#" Inherits="telbevex.uc.usleft" AutoEventWireup="false" %>
<h3>求租信息</h3>
<ul>
<asp:Repeater id="Repeater3" runat="server"><ItemTemplate>
<li><a href='<%# core.Url.GetNeedDetailUrl(Convert.ToInt32(Eval("ID"))) %>'><%# Server.HtmlEncode(Eval("Addr").ToString()) %></a> <%# core.sell.GetPrice(Convert.ToInt32(Eval("Price")), 1) %></li>
</ItemTemplate></asp:Repeater>
</ul>
<h3>求购信息</h3>
<ul>
<asp:Repeater id="Repeater4" runat="server"><ItemTemplate>
<li><a href='<%# core.Url.GetNeedDetailUrl(Convert.ToInt32(Eval("ID"))) %>'><%# Server.HtmlEncode(Eval("Addr").ToString()) %></a> <%# core.sell.GetPrice(Convert.ToInt32(Eval("Price")), 2) %></li>
</ItemTemplate></asp:Repeater>
</ul>
