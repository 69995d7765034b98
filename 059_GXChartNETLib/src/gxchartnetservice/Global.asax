<%@ Application Language="C#" Inherits="gxchartnetservice.Global" %>
