<%@ WebService Language="C#" Class="BrameroData" %>
