<%@ WebService Language="C#" Class="ShopData" %>
