<%@ Page Language="C#" %>
<!DOCTYPE html>
<html>
<head>
<meta charset="utf-8" />
<title>系统管理</title>
</head>
<body>
<% HttpCookie admin = Request.Cookies["JalrirexZjAdmin"];
   // a cookie whose values no longer match their signature was changed by the client
   if (admin != null && admin["Sign"] != core.check.Sign(admin["UserName"], admin["AdminName"], admin["Level"], admin["RightValue"]))
       admin = null; %>
<h2>系统管理</h2>
<p>欢迎您，<%= admin == null ? "" : Server.HtmlEncode(admin["AdminName"]) %>（级别：<%= admin == null ? "" : Server.HtmlEncode(admin["Level"]) %>）</p>
</body>
</html>
