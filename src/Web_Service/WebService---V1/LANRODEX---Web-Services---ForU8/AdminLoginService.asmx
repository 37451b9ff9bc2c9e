<%@ WebService Language="C#" CodeBehind="AdminLoginService.asmx.cs" Class="BraraTec.AdminLoginService" %>
