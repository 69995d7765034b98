<%@ WebService Language="C#" Class="gxchartnetservice.webchart" %>
