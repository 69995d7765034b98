<%@ Page Language="C#" AutoEventWireup="false" Inherits="gxchartnetservice.WebForm1" %>
