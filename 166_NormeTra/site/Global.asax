<%@ Application Language="C#" Inherits="NormeTra.Global" %>
