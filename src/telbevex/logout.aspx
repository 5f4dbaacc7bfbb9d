<%@ Page Language="C#" Inherits="telbevex.logout" AutoEventWireup="false" %>
