<%@ Application Inherits="telbevex.Global" Language="C#" %>
