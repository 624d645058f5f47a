<%@ Application Language="C#" CodeBehind="src/Global.asax.cs" Inherits="NorthWindService.Global" %>
