<%@ Page Language="C#" AutoEventWireup="true" Inherits="NormeTra.showerror" %>
<html>
<head><title>EldeRen Server</title></head>
<body>
  <form id="form1" runat="server">
    <asp:ImageButton ID="ImageButton1" runat="server" PostBackUrl="default.aspx" AlternateText="Home" />
    <h1><asp:Label ID="lblTitle" runat="server" /></h1>
    <p><asp:Label ID="lblMessage" runat="server" /></p>
  </form>
</body>
</html>
