<%@ Page Language="C#" AutoEventWireup="true" Inherits="NormeTra._default" %>
<html>
<head><title>EldeRen Server</title></head>
<body>
  <form id="form1" runat="server"></form>
</body>
</html>
