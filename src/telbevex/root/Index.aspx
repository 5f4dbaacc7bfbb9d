<%@ Page Language="C#" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8" />
<title>系统管理</title>
</head>
<body>
<% HttpCookie admin = Request.Cookies["JalrirexZjAdmin"]; %>
<h2>系统管理</h2>
<p>欢迎您，<%= admin == null ? "" : Server.HtmlEncode(admin["AdminName"]) %>（级别：<%= admin == null ? "" : Server.HtmlEncode(admin["Level"]) %>）</p>
</body>
</html>
