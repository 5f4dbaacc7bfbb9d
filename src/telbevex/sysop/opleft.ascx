<%@ Control Language="C#" Inherits="telbevex.sysop.opleft" AutoEventWireup="false" %>
<ul>
<li><a href="index.aspx">会员中心</a></li>
<li><a href="addHezu.aspx">发布合租</a></li>
<li><a href="myhouse.aspx">我的出租出售</a></li>
<li><a href="myneed.aspx">我的求租求购</a></li>
<li><a href="myhezu.aspx">我的合租</a></li>
<li><a href="UpdateUserInfo.aspx">修改资料</a></li>
<li><asp:LinkButton id="LinkButton1" runat="server">生成我的家园</asp:LinkButton></li>
<li><asp:LinkButton id="LinkButton2" runat="server">我的家园</asp:LinkButton></li>
<li><a href="../logout.aspx">退出</a></li>
</ul>
