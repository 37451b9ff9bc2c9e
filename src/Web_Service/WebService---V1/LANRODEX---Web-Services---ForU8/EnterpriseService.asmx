<%@ WebService Language="C#" CodeBehind="EnterpriseService.asmx.cs" Class="BraraTec.EnterpriseService" %>
