<%@ Page Language="C#" Inherits="telbevex.detailneed" AutoEventWireup="false" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8" />
<title><%= WebTitle %></title>
<meta name="keywords" content="<%= KeyWords %>" />
<meta name="description" content="<%= Description %>" />
</head>
<body>
<form id="Form1" runat="server">
<p><a href="dex.aspx">首页</a></p>
<h1><%= strTS %></h1>
<p><asp:Label id="lblMsg" runat="server" /></p>
<table>
<tr><td>编号:</td><td><asp:Label id="lblId" runat="server" /></td><td>类型:</td><td><asp:Label id="lblType" runat="server" /></td></tr>
<tr><td>区域:</td><td><asp:Label id="lblArea" runat="server" /></td><td>地址:</td><td><asp:Label id="lblAddr" runat="server" /></td></tr>
<tr><td>户型:</td><td><asp:Label id="lblHouseType" runat="server" /></td><td>房源:</td><td><asp:Label id="lblFYHX" runat="server" /></td></tr>
<tr><td>面积:</td><td><asp:Label id="lblSquare" runat="server" />平方米</td><td>价格:</td><td><asp:Label id="lblPrice" runat="server" /></td></tr>
<tr><td>装修情况:</td><td><asp:Label id="lblZXQK" runat="server" /></td><td>其它:</td><td><asp:Label id="lblOther" runat="server" /></td></tr>
<tr><td>联系人:</td><td><asp:Label id="lblLinkMan" runat="server" /></td><td>Email:</td><td><asp:Label id="lblEmail" runat="server" /></td></tr>
<tr><td>电话:</td><td><asp:Label id="lblTel1" runat="server" /></td><td>电话2:</td><td><asp:Label id="lblTel2" runat="server" /></td></tr>
<tr><td>有效期:</td><td><asp:Label id="lblExpire" runat="server" /></td><td>发布时间:</td><td><asp:Label id="lblAddTime" runat="server" /></td></tr>
</table>
</form>
</body>
</html>
