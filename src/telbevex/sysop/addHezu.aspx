<%@ Page Language="C#" Inherits="telbevex.sysop.addHezu" AutoEventWireup="false" %>
<%@ Register TagPrefix="uc" TagName="OpLeft" Src="opleft.ascx" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8" />
<title><%= WebName %> 发布合租</title>
</head>
<body>
<form id="Form1" runat="server">
<uc:OpLeft id="OpLeft1" runat="server" />
<h2>发布合租</h2>
<p><asp:Label id="lblMsg" runat="server" /></p>
<table>
<tr><td>类型:</td><td><asp:RadioButtonList id="RadioButtonList1" runat="server" RepeatDirection="Horizontal"><asp:ListItem Value="0" Selected="True">我有房啦</asp:ListItem><asp:ListItem Value="1">还没房呢</asp:ListItem></asp:RadioButtonList></td></tr>
<tr><td>区域:</td><td><asp:DropDownList id="dropArea" runat="server" /></td></tr>
<tr><td>户型:</td><td><asp:DropDownList id="dropHouseType" runat="server" /></td></tr>
<tr><td>中介:</td><td><select id="dropIsAgency" runat="server"><option value="0">否</option><option value="1">是</option></select></td></tr>
<tr><td>地址:</td><td><asp:TextBox id="Addr" runat="server" /></td></tr>
<tr><td>朝向:</td><td><select id="dropDirection" runat="server"><option>南</option><option>北</option><option>东</option><option>西</option><option>南北</option></select></td></tr>
<tr><td>楼层:</td><td><asp:TextBox id="Floor1" runat="server" /> / <asp:TextBox id="Floor2" runat="server" /></td></tr>
<tr><td>面积:</td><td><asp:TextBox id="Square" runat="server" />平方米</td></tr>
<tr><td>价格:</td><td><asp:TextBox id="Price" runat="server" />元</td></tr>
<tr><td>房源:</td><td><select id="dropFYHX" runat="server"><option>整套</option><option>单间</option><option>床位</option></select></td></tr>
<tr><td>装修情况:</td><td><select id="dropZXQK" runat="server"><option>简单装修</option><option>精装修</option><option>毛坯</option></select></td></tr>
<tr><td>基础设施:</td><td><input type="checkbox" name="chkJCSS" value="水" />水 <input type="checkbox" name="chkJCSS" value="电" />电 <input type="checkbox" name="chkJCSS" value="煤气" />煤气 <input type="checkbox" name="chkJCSS" value="暖气" />暖气</td></tr>
<tr><td>配套设施:</td><td><input type="checkbox" name="chkPTSS" value="电视" />电视 <input type="checkbox" name="chkPTSS" value="冰箱" />冰箱 <input type="checkbox" name="chkPTSS" value="洗衣机" />洗衣机 <input type="checkbox" name="chkPTSS" value="宽带" />宽带</td></tr>
<tr><td>交通情况:</td><td><asp:TextBox id="JTQK" runat="server" /></td></tr>
<tr><td>其它:</td><td><asp:TextBox id="Other" runat="server" TextMode="MultiLine" /></td></tr>
<tr><td>联系人:</td><td><asp:TextBox id="LinkMan" runat="server" /></td></tr>
<tr><td>电话:</td><td><asp:TextBox id="Tel1" runat="server" /></td></tr>
<tr><td>电话2:</td><td><asp:TextBox id="Tel2" runat="server" /></td></tr>
<tr><td>Email:</td><td><asp:TextBox id="Email" runat="server" /></td></tr>
<tr><td>有效期:</td><td><select id="dropExpire" runat="server"><option value="7">7天</option><option value="15">15天</option><option value="30" selected="selected">30天</option><option value="90">90天</option></select></td></tr>
<tr><td></td><td><asp:Button id="btnSubmit" runat="server" Text="发布" /></td></tr>
</table>
</form>
</body>
</html>
