<%@ Page Language="C#" Inherits="telbevex.mylay.mylaycreat" AutoEventWireup="false" %>
