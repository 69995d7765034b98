<%@ Page Language="C#" AutoEventWireup="false" Inherits="gxchartnetservice.getimage" %>
