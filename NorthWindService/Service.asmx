<%@ WebService Language="C#" CodeBehind="src/Service.asmx.cs" Class="NorthWindService.Service" %>
