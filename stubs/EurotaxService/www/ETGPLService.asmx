<%@ WebService Language="C#" Class="EurotaxService.ETGPLService" %>
