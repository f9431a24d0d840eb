<%@ WebService Language="C#" CodeBehind="AutoComplete.asmx.cs" Class="Bramero.Vision.AutoComplete" %>
